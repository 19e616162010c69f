/*
 * Holds nine in-memory streams for the form and releases them, along with its component container,
 * when the form is disposed.
 */
using System.IO;

namespace LorveNia
{
    public partial class FrmBankPayRec : MDIForm
    {

        private System.ComponentModel.IContainer components;
        private MemoryStream ms1;
        private MemoryStream ms7;
        private MemoryStream ms2;
        private MemoryStream ms3;
        private MemoryStream ms4;
        private MemoryStream ms5;
        private MemoryStream ms6;
        private MemoryStream com;
        private MemoryStream banner;
        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // Streams are released only on an explicit dispose; with false, only the base cleanup
            // runs.
            if (disposing)
            {
                ms1.Dispose();
                ms7.Dispose();
                ms2.Dispose();
                ms3.Dispose();
                ms4.Dispose();
                ms5.Dispose();
                ms6.Dispose();
                com.Dispose();
                banner.Dispose();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Base cleanup runs in both cases, after this form's own resources.
            base.Dispose(disposing);
        }

        #endregion

    }
}
