/*
 * Checks the ypu order lines before they are saved. It walks them from last to first and shows a
 * message for each code that is missing from yts and for each C or M line whose OSAmount is zero
 * or unreadable. A line with neither a code nor a description is removed. The result is false if
 * any message was shown and true otherwise.
 */
using System;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmSalesOrder : MDIForm
    {
        private bool IsHasProductCodeEmpty()
        {
            bool Res = true;
            string sCode = "";
            double dOSAmount = 0;

            // The filter is cleared so that Find searches every product.
            yts.RowFilter = "";

            // The walk runs backwards so that RemoveAt does not shift the indexes of lines not yet
            // visited.
            for (int i = this.ypu.Count - 1; i >= 0; i--)
            {
                try
                {
                    sCode = ypu[i].Row["Code"].ToString().Trim();
                }
                catch { }

                if (!string.IsNullOrEmpty(sCode))
                {
                    int index = yts.Find(sCode);
                    if (index == -1)
                    {
                        MessageBox.Show(FrmMain.GetWord("没下列编号") + ": '" + sCode + "'", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                        Res = false;
                    }

                    string sType = ypu[i].Row["type"].ToString().Trim();
                    // A type C or M line whose OSAmount is DBNull or not a double counts as zero
                    // and is reported.
                    if (sType == "C" || sType == "M")
                    {
                        try
                        {
                            dOSAmount = (double)ypu[i].Row["OSAmount"];
                        }
                        catch
                        {
                            dOSAmount = 0;
                        }

                        if (dOSAmount == 0)
                        {
                            MessageBox.Show(FrmMain.GetWord("金额为零") + " '" + sCode + "'", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                            Res = false;
                        }
                    }
                }
                else if (string.IsNullOrEmpty(ypu[i].Row["Descp"].ToString().Trim()))
                {
                    // Lines that have a code are never removed here, even when the code is
                    // unknown; they only make the result false.
                    this.BindingContext[ypu].RemoveAt(i);
                }
            }

            return Res;
        }
    }
}
