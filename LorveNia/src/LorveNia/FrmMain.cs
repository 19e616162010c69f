/*
 * Starts the Windows Forms application and tints the main window's MDI area and status bar to suit
 * the active DevExpress skin. Main sets up visual styles, grid localization and GDI+ painting,
 * keeps an optional first argument in pszDatabase, then runs FrmMain. ApplySkinColors reads the
 * skin name and stores the chosen font and colors in shared fields.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using DevExpress.XtraBars.Ribbon;
using DevExpress.Skins;
using DevExpress.LookAndFeel;

namespace LorveNia
{
	public partial class FrmMain : Form
	{
		/// <summary>
		/// Windows Forms needs a single-threaded apartment for COM-based features such as the
		/// clipboard and common dialogs.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.DoEvents();
			// Grids created after this point use this localizer, so it is set before the form
			// exists.
			DevExpress.XtraGrid.Localization.GridLocalizer.Active = new XtraGridLocalizer();
			DevExpress.Utils.Paint.XPaint.ForceGDIPlusPaint(); 

			// Only the first argument is kept, and any extra arguments are ignored.
			if (args.Length > 0) 
				pszDatabase = args[0].ToString();

			Application.Run(new FrmMain());
		}

		private void ApplySkinColors()
		{
			pfFont = new Font("MS Sans Serif", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);

			Skin vgDarkSkin;
			vgDarkSkin = CommonSkins.GetSkin(defaultLookAndFeel1.LookAndFeel);
			// ControlDark is passed through the skin, so pcSkillColor follows the active skin
			// rather than the system palette.
			pcSkillColor = vgDarkSkin.TranslateColor(System.Drawing.SystemColors.ControlDark);
			string skinName = defaultLookAndFeel1.LookAndFeel.SkinName;
			// Only the form's direct children are visited, so nested controls are left unchanged.
			foreach (Control control in this.Controls)
			{
				if (control.GetType() == typeof(MdiClient) | control.GetType() == typeof(StatusStrip))
				{
					// Names must match exactly; any other skin falls through to dark gray with
					// white text.
					if (skinName == ("Metropolis Dark"))
					{
						control.BackColor = System.Drawing.Color.DarkGray;
						pcForeColor = System.Drawing.Color.White;
					}
					else if (skinName == ("Office 2010 Silver"))
					{
						control.BackColor = System.Drawing.Color.FromArgb(207, 213, 222);
						pcForeColor = SystemColors.ControlText;
					}
					else if (skinName == ("Office 2007 Black"))
					{
						control.BackColor = System.Drawing.Color.FromArgb(82, 82, 82);
						pcForeColor = System.Drawing.Color.White;
					}
					else if (skinName == ("Office 2007 Blue"))
					{
						control.BackColor = System.Drawing.Color.FromArgb(117, 117, 117);
						pcForeColor = SystemColors.ControlText;
					}
					else if (skinName == ("Office 2007 Silver") | skinName == ("Office 2007 Gray"))
					{
						control.BackColor = System.Drawing.Color.LightGray;
						pcForeColor = SystemColors.ControlText;
					}
					else if (skinName == ("Office 2007 Green"))
					{
						control.BackColor = System.Drawing.Color.FromArgb(226, 212, 183);
						pcForeColor = SystemColors.ControlText;
					}
					else if (skinName == ("Office 2007 Pink") | skinName == ("Office 2007 Blue"))
					{
						control.BackColor = System.Drawing.Color.FromArgb(226, 212, 183);
						pcForeColor = SystemColors.ControlText;
					}
					else
					{
						control.BackColor = System.Drawing.Color.DarkGray;
						pcForeColor = System.Drawing.Color.White;
					}
					// Every matching control gets the same color for a given skin, so whichever
					// one sets this last gives the same value.
					pcButtonColor = control.BackColor;
				}
			}
		}

	}
}
