using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UserDesigner;
using Microsoft.VisualBasic;

namespace LorveNia
{
    /// <summary>
    /// The report designer window the report screens open on a report layout (xrDesignPanel):
    /// Save stores the layout as report iID, Save As stores it as a new report of kind szRepType
    /// under a name the user gives, which szNewName then returns so the screen can reselect it.
    /// </summary>
    public class ReportDesigner : Form
    {
        public XRDesignPanel xrDesignPanel = new XRDesignPanel();
        public int iID;
        public string szRepType = "", szNewName = "";
        private readonly GeneralPurpose gp = new GeneralPurpose();

        public ReportDesigner()
        {
            ToolStrip toolStrip = new ToolStrip();
            toolStrip.Items.Add(FrmMain.GetWord("Save"), null, delegate { gp.SaveReport(xrDesignPanel.Report, iID); });
            toolStrip.Items.Add(FrmMain.GetWord("Save As"), null, SaveAs);
            xrDesignPanel.Dock = DockStyle.Fill;
            Controls.Add(xrDesignPanel);
            Controls.Add(toolStrip);
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(900, 600);
        }

        private void SaveAs(object sender, EventArgs e)
        {
            string name = Interaction.InputBox(FrmMain.GetWord("Name"), Text, "", -1, -1).Trim();
            if (name.Length > 0)
            {
                gp.SaveReportNew(xrDesignPanel.Report, name, szRepType);
                szNewName = name;
            }
        }
    }
}
