namespace LorveNia
{
	public partial class FrmInventory
	{
		/// <summary>
		/// The worker Form_SizeChanged (FrmInventory.Pages.cs) starts on its own thread after a resize: it waits
		/// and shows the tabs again through DelayedShowTabs, telling it whether the form is maximized.
		/// </summary>
		internal class ResizeWorker
		{
			public FrmInventory Form;
			public bool IsMaximized;

			public void Run()
			{
				Form.DelayedShowTabs(IsMaximized);
			}
		}
	}
}
