namespace LorveNia
{
    public partial class FrmCustomer
    {
        /// <summary>Carries the form and its maximized flag to the thread that runs ShowTabsAfterDelay.</summary>
        private sealed class ResizeState
        {
            public FrmCustomer frmCustomer;
            public bool bWindowState;

            public void Zoom_Method()
            {
                frmCustomer.ShowTabsAfterDelay(bWindowState);
            }
        }
    }
}
