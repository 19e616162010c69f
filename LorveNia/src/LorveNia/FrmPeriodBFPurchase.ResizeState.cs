namespace LorveNia
{
    public partial class FrmPeriodBFPurchase
    {
        /// <summary>Carries the form and its maximized flag to the thread that runs ShowTabAfterDelay.</summary>
        private sealed class ResizeState
        {
            public FrmPeriodBFPurchase Target;
            public bool IsMaximized;

            public void Run()
            {
                Target.ShowTabAfterDelay(IsMaximized);
            }
        }
    }
}
