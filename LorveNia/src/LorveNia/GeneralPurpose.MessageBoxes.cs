using System.Windows.Forms;

namespace LorveNia
{
    /// <summary>
    /// The message boxes of GeneralPurpose: each shows its LorveNiaEnum member's name, underscores
    /// as spaces, under FrmMain.psTitle.
    /// </summary>
    public partial class GeneralPurpose
    {
        /// <summary>The English language as FrmMain.psLanguage holds it (LanguageEnglish_ItemClick sets "ENG").</summary>
        public const string gsAMERICAN = "ENG";

        /// <summary>Shows a warning with an OK button.</summary>
        public DialogResult SendMessageBox(LorveNiaEnum.ErrorMessage msg)
        {
            return MessageBox.Show(msg.ToString().Replace('_', ' '), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

        /// <summary>Asks a question with Yes and No buttons; callers test the answer for Yes or No.</summary>
        public DialogResult SendMessageBoxR(LorveNiaEnum.ErrorMessageR msg)
        {
            return MessageBox.Show(msg.ToString().Replace('_', ' '), FrmMain.psTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
        }
    }
}
