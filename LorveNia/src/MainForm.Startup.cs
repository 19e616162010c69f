/*
 * Starts the application and colors its window chrome from the active skin. Main sets up Windows
 * Forms, the DevExpress grid localizer and GDI+ painting, stores the first command-line argument
 * in Note, then runs a MainForm. ApplySkinColors sets DefaultFont and ControlDarkColor, then
 * chooses a background for MdiClient and StatusStrip children by matching the skin name against
 * looked-up strings, recording ChromeTextColor and ChromeBackColor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils.Paint;
using DevExpress.XtraGrid.Localization;
using Microsoft.Win32;

public partial class MainForm : Form
{
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main(string[] args)
    {
        Application.EnableVisualStyles();
        Application.DoEvents();
        // Assigned before Application.Run, so grids the form creates afterwards use this
        // localizer.
        GridLocalizer.Active = new LorveNia.XtraGridLocalizer();
        XPaint.ForceGDIPlusPaint();
        if (args.Length > 0)
        {
            // Only the first argument is kept; any others are ignored.
            Note = args[0].ToString();
        }
        Application.Run(new MainForm());
    }

    void ApplySkinColors()
    {
        DefaultFont = new System.Drawing.Font(StringTable.Lookup(687124), 9F, System.Drawing.FontStyle.Regular,
            System.Drawing.GraphicsUnit.Point);
        // The color is translated through the current skin, so it follows the skin rather than the
        // system palette.
        ControlDarkColor = CommonSkins.GetSkin(LookAndFeel.LookAndFeel).TranslateColor(SystemColors.ControlDark);
        string a = LookAndFeel.LookAndFeel.SkinName;
        foreach (Control o in Controls)
        {

            // The comparison is on the exact type, so subclasses of these controls are not
            // recolored.
            if ((o.GetType() == typeof(System.Windows.Forms.MdiClient)) | (o.GetType() == typeof(System.Windows.Forms.StatusStrip)))
            {
                if (a == StringTable.Lookup(1681217))
                {
                    o.BackColor = Color.DarkGray;
                    ChromeTextColor = Color.White;
                }
                else if (a == StringTable.Lookup(688847))
                {
                    o.BackColor = Color.FromArgb(207, 213, 222);
                    ChromeTextColor = SystemColors.ControlText;
                }
                else if (a == StringTable.Lookup(1681222))
                {
                    o.BackColor = Color.FromArgb(82, 82, 82);
                    ChromeTextColor = System.Drawing.Color.White;
                }
                else if (a == StringTable.Lookup(1681244))
                {
                    o.BackColor = Color.FromArgb(117, 117, 117);
                    ChromeTextColor = SystemColors.ControlText;
                }
                else if (a == StringTable.Lookup(1681326) | a == StringTable.Lookup(1681283))
                {
                    o.BackColor = Color.LightGray;
                    ChromeTextColor = SystemColors.ControlText;
                }
                else if (a == StringTable.Lookup(1681295))
                {
                    o.BackColor = Color.FromArgb(226, 212, 183);
                    ChromeTextColor = SystemColors.ControlText;
                }
                else if (a == StringTable.Lookup(1681304) | a == StringTable.Lookup(1681387))
                {
                    o.BackColor = Color.FromArgb(226, 212, 183);
                    ChromeTextColor = SystemColors.ControlText;
                }
                else
                {
                    // Skin names that match no case get the same dark gray with white text as the
                    // first case.
                    o.BackColor = Color.DarkGray;
                    ChromeTextColor = Color.White;
                }
                // When several controls match, the last one visited sets the chrome colors; when
                // none match, they stay unchanged.
                ChromeBackColor = o.BackColor;
            }
        }
    }
}
