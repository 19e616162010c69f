namespace LorveNia
{
    public partial class MDIForm
    {
        /// <summary>Asks FrmMain to set its toolbar to the given state (see GeneralPurpose.RefreshColor).</summary>
        protected void funUpdateRefreshToolbarText(LorveNiaEnum.RefreshToolbarText value)
        {
            new GeneralPurpose().RefreshColor(this, value, "");
        }
    }
}
