using System.Configuration;

namespace gd
{
    /// <summary>
    /// The user setting that FrmPurchaseReq passes as its module key (RefreshColor) and, without
    /// department numbering, in place of a department when it asks for a new number.
    /// </summary>
    internal sealed class Password : ApplicationSettingsBase
    {
        private static readonly Password defaultInstance = (Password)Synchronized(new Password());

        public static Password Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string PasswordString
        {
            get { return (string)this["PasswordString"]; }
            set { this["PasswordString"] = value; }
        }
    }
}
