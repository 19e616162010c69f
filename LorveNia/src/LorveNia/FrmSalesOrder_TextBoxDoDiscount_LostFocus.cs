/*
 * Reformats six text boxes as numbers with two decimals and thousands separators. Text that
 * double.Parse rejects becomes 0.00; for example, 1234.5 becomes 1,234.50 under a culture that
 * groups digits with commas.
 */
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmSalesOrder : MDIForm
    {
        private void FormatDiscountTextBoxes()
        {
            double dValue = 0;

            foreach (TextBox tbDiscount in new TextBox[] { tbSalesLedNo, tbCreditLimit, tbForeignRate, tbTaxRegNo, tbShipAgent, tbDocNo })
            {
                try
                {
                    dValue = double.Parse(tbDiscount.Text);
                }
                catch
                {
                    dValue = 0;
                }

                tbDiscount.Text = dValue.ToString("#,##0.00");
            }
        }
    }
}
