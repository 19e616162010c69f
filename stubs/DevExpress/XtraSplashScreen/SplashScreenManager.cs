// Stand-in for DevExpress.XtraSplashScreen (not to be had here): ShowWaitForm shows a new form of the
// given type, without a border, in the middle of the parent form, on the same thread; CloseWaitForm
// closes it. There is no fading and no separate splash thread.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraSplashScreen
{
	public class SplashScreenManager
	{
		readonly Form parent;
		readonly Type formType;
		Form shown;

		public SplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut)
		{
			parent = parentForm;
			formType = splashFormType;
		}

		/// <summary>Milliseconds the form stays after CloseWaitForm (not used).</summary>
		public int ClosingDelay { get; set; }

		public void ShowWaitForm()
		{
			if (shown != null && !shown.IsDisposed) return;
			shown = (Form)Activator.CreateInstance(formType);
			shown.FormBorderStyle = FormBorderStyle.None;
			shown.ShowInTaskbar = false;
			shown.StartPosition = FormStartPosition.Manual;
			shown.Show();
			var r = parent != null && parent.Visible ? parent.Bounds : Screen.PrimaryScreen.WorkingArea;
			shown.Location = new Point(r.Left + (r.Width - shown.Width) / 2, r.Top + (r.Height - shown.Height) / 2);
			shown.Refresh();
		}

		public void CloseWaitForm()
		{
			if (shown != null && !shown.IsDisposed) shown.Close();
			shown = null;
		}
	}
}
