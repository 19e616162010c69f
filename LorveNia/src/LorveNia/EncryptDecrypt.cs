namespace LorveNia
{
    /// <summary>
    /// Encrypts and decrypts the stored passwords (and the registration key and vector read from
    /// PelmeDex.dll) with the program's own cipher, MainForm.EncryptSetting and DecryptSetting
    /// (Triple DES keyed on this machine's name). Decrypt gives an empty string for text it cannot
    /// decrypt.
    /// </summary>
    public class EncryptDecrypt
    {
        public string Encrypt(string text)
        {
            return MainForm.EncryptSetting(text);
        }

        public string Decrypt(string text)
        {
            return MainForm.DecryptSetting(text);
        }
    }
}
