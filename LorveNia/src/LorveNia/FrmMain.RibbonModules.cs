/*
 * Holds the main form's ribbon helpers, plus the update check, the settings reset and the string
 * ciphers. Ribbon group tooltips are built from each group's own caption. The ribbon font is
 * loaded from and saved to coConfig. A startup module name in pszModule is sent to one of the
 * Show* methods. Each Show* method either opens its module through its ribbon button or, when that
 * button is disabled, brings the module's existing tab to the front by matching the tab's text to
 * the button caption. The ciphers are static and need no form instance.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Utils;
using DevExpress.XtraBars;
using Microsoft.Win32;

namespace LorveNia
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Gives each of the twelve ribbon elements below a SuperToolTip holding one title item in
        /// ribbonFont. The title text is copied from the element's Text when this runs, so a later
        /// caption change does not update its tooltip.
        /// </summary>
        private void InitRibbonGroupToolTips()
        {
            SuperToolTip tip1 = new SuperToolTip();
            SuperToolTip tip2 = new SuperToolTip();
            SuperToolTip tip3 = new SuperToolTip();
            SuperToolTip tip4 = new SuperToolTip();
            SuperToolTip tip5 = new SuperToolTip();
            SuperToolTip tip6 = new SuperToolTip();
            SuperToolTip tip7 = new SuperToolTip();
            SuperToolTip tip8 = new SuperToolTip();
            SuperToolTip tip9 = new SuperToolTip();
            SuperToolTip tip10 = new SuperToolTip();
            SuperToolTip tip11 = new SuperToolTip();
            SuperToolTip tip12 = new SuperToolTip();
            ToolTipTitleItem title1 = new ToolTipTitleItem();
            ToolTipTitleItem title2 = new ToolTipTitleItem();
            ToolTipTitleItem title3 = new ToolTipTitleItem();
            ToolTipTitleItem title4 = new ToolTipTitleItem();
            ToolTipTitleItem title5 = new ToolTipTitleItem();
            ToolTipTitleItem title6 = new ToolTipTitleItem();
            ToolTipTitleItem title7 = new ToolTipTitleItem();
            ToolTipTitleItem title8 = new ToolTipTitleItem();
            ToolTipTitleItem title9 = new ToolTipTitleItem();
            ToolTipTitleItem title10 = new ToolTipTitleItem();
            ToolTipTitleItem title11 = new ToolTipTitleItem();
            ToolTipTitleItem title12 = new ToolTipTitleItem();
            title1.Font = ribbonFont;
            title2.Font = ribbonFont;
            title3.Font = ribbonFont;
            title4.Font = ribbonFont;
            title5.Font = ribbonFont;
            title6.Font = ribbonFont;
            title7.Font = ribbonFont;
            title8.Font = ribbonFont;
            title9.Font = ribbonFont;
            title10.Font = ribbonFont;
            title11.Font = ribbonFont;
            title12.Font = ribbonFont;
            tip1.Items.Add(title1);
            tip2.Items.Add(title2);
            tip3.Items.Add(title3);
            tip4.Items.Add(title4);
            tip5.Items.Add(title5);
            tip6.Items.Add(title6);
            tip7.Items.Add(title7);
            tip8.Items.Add(title8);
            tip9.Items.Add(title9);
            tip10.Items.Add(title10);
            tip11.Items.Add(title11);
            tip12.Items.Add(title12);
            // Each title repeats the caption of the element it is attached to in the block below,
            // so the pairs must stay in the same order when an element is added or removed.
            title1.Text = ripGroupUtility.Text;
            title2.Text = iyr.Text;
            title3.Text = iys.Text;
            title4.Text = ripGroupReports.Text;
            title5.Text = iyz.Text;
            title6.Text = iza.Text;
            title7.Text = izb.Text;
            title8.Text = izc.Text;
            title9.Text = ripGroupInventory.Text;
            title10.Text = ripGroupVideo.Text;
            title11.Text = izh.Text;
            title12.Text = ripGroupPurchase.Text;
            ripGroupUtility.SuperTip = tip1;
            iyr.SuperTip = tip2;
            iys.SuperTip = tip3;
            ripGroupReports.SuperTip = tip4;
            iyz.SuperTip = tip5;
            iza.SuperTip = tip6;
            izb.SuperTip = tip7;
            izc.SuperTip = tip8;
            ripGroupInventory.SuperTip = tip9;
            ripGroupVideo.SuperTip = tip10;
            izh.SuperTip = tip11;
            ripGroupPurchase.SuperTip = tip12;
        }

        /// <summary>
        /// Lets the user pick a ribbon font, saves its name and whole-point size to coConfig, and
        /// applies it to the ribbon's item, page header and group caption appearances. Cancelling
        /// the dialog leaves both the config and the ribbon unchanged.
        /// </summary>
        private void ChangeRibbonFont(object sender, ItemClickEventArgs e)
        {
            FontDialog fontDialog = new FontDialog();
            string fontName = "";
            string fontSize = "";
            char[] separator = new char[1];
            separator[0] = ',';
            string key = bv.axad(499693);
            string value = coConfig.GetValue(key);
            // Only the text before the first comma of a stored value is used. A missing or empty
            // value leaves fontName or fontSize as an empty string.
            if (!string.IsNullOrEmpty(value))
            {
                string[] parts = value.Split(separator);
                fontName = (string)parts.GetValue(0);
            }
            key = bv.axad(499587);
            value = coConfig.GetValue(key);
            if (!string.IsNullOrEmpty(value))
            {
                string[] parts = value.Split(separator);
                fontSize = (string)parts.GetValue(0);
            }
            // int.Parse throws on an empty or non-integer size, for example "9.5". The exception
            // is swallowed, so the dialog then opens with its own default font instead of the
            // saved one.
            try
            {
                fontDialog.Font = new Font(fontName, (float)int.Parse(fontSize), FontStyle.Regular, GraphicsUnit.Point);
            }
            catch
            {
            }
            if (fontDialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            // The size is cut to a whole number before it is saved and applied, so a choice of
            // 9.75 pt is stored as "9" and shown at 9 pt. This keeps the saved value readable by
            // the int.Parse above.
            int size = (int)fontDialog.Font.Size;
            coConfig.SetValue(bv.axad(499693), fontDialog.Font.Name);
            coConfig.SetValue(bv.axad(499587), size.ToString());
            Font font = new Font(fontDialog.Font.Name, (float)size, FontStyle.Regular, GraphicsUnit.Point);
            defaultBarAndDockingController1.Controller.AppearancesRibbon.Item.Font = font;
            defaultBarAndDockingController1.Controller.AppearancesRibbon.PageHeader.Font = font;
            defaultBarAndDockingController1.Controller.AppearancesRibbon.PageGroupCaption.Font = font;
        }

        /// <summary>
        /// Opens the module named by pszModule once the menu is ready (pbMenu). A name that matches
        /// no branch does nothing. Each branch also skips a module whose ribbon item is hidden with
        /// BarItemVisibility.Never.
        /// </summary>
        private void OpenStartupModule(object sender, EventArgs e)
        {
            if (!pbMenu)
            {
                return;
            }
            // A single ItemClickEventArgs is built from bbiMiscCategory's first link and passed to
            // every Show* method below, whichever module is chosen. bbiMiscCategory therefore
            // needs at least one link before this runs.
            BarItemLink link = bbiMiscCategory.Links[0];
            ItemClickEventArgs args = new ItemClickEventArgs(bbiMiscCategory, link);
            string module = pszModule;
            if (module == null)
            {
                return;
            }
            if (module == bv.axad(18608))
            {
                if (bbiMiscCategory.Visibility != BarItemVisibility.Never)
                {
                    ShowMiscCategory(sender, args);
                }
            }
            else if (module == bv.axad(19265))
            {
                if (bbiMiscBrand.Visibility != BarItemVisibility.Never)
                {
                    ShowMiscBrand(sender, args);
                }
            }
            else if (module == bv.axad(33087))
            {
                if (barButtonItemMiscDepX.Visibility != BarItemVisibility.Never)
                {
                    ShowMiscDepX(sender, args);
                }
            }
            else if (module == bv.axad(110628))
            {
                if (bbiMiscUnit.Visibility != BarItemVisibility.Never)
                {
                    ShowMiscUnit(sender, args);
                }
            }
            else if (module == bv.axad(504620))
            {
                if (bbiMiscStockTransact.Visibility != BarItemVisibility.Never)
                {
                    ShowMiscStockTransact(sender, args);
                }
            }
            else if (module == bv.axad(504615))
            {
                if (barTaxType.Visibility != BarItemVisibility.Never)
                {
                    ShowTaxType(sender, args);
                }
            }
            else if (module == bv.axad(504793))
            {
                if (barGSTRate.Visibility != BarItemVisibility.Never)
                {
                    ShowGSTRate(sender, args);
                }
            }
            else if (module == bv.axad(43905))
            {
                if (barButtonItemPRTrailer.Visibility != BarItemVisibility.Never)
                {
                    ShowPRTrailer(sender, args);
                }
            }
            else if (module == bv.axad(504785))
            {
                if (barCSTRate.Visibility != BarItemVisibility.Never)
                {
                    ShowCSTRate(sender, args);
                }
            }
            else if (module == bv.axad(84277))
            {
                if (barCustomer.Visibility != BarItemVisibility.Never)
                {
                    ShowCustomer(sender, args);
                }
            }
            else if (module == bv.axad(337605))
            {
                if (barCustomerDef.Visibility != BarItemVisibility.Never)
                {
                    ShowCustomerDef(sender, args);
                }
            }
            else if (module == bv.axad(504777))
            {
                if (bbiInventory.Visibility != BarItemVisibility.Never)
                {
                    ShowInventory(sender, args);
                }
            }
        }

        /// <summary>
        /// When the button is enabled, the module is opened through OpenMiscCategory. When it is
        /// disabled, the tab whose text exactly equals the button caption is selected instead, and
        /// nothing happens if no tab matches. The Show* methods below all follow this same pattern
        /// for their own button.
        /// </summary>
        private void ShowMiscCategory(object sender, ItemClickEventArgs e)
        {
            if (bbiMiscCategory.Enabled)
            {
                OpenMiscCategory(sender, e);
                return;
            }
            for (int i = 0; i < tabControl1.TabCount; i++)
            {
                if (tabControl1.TabPages[i].Text == bbiMiscCategory.Caption)
                {
                    // The flag is set before SelectedTab is assigned, so any handler triggered by
                    // the selection change already sees it as true.
                    bTabClicked = true;
                    tabControl1.SelectedTab = tabControl1.TabPages[i];
                    return;
                }
            }
        }

        private void ShowMiscBrand(object sender, ItemClickEventArgs e)
        {
            if (bbiMiscBrand.Enabled)
            {
                OpenMiscBrand(sender, e);
                return;
            }
            for (int i = 0; i < tabControl1.TabCount; i++)
            {
                if (tabControl1.TabPages[i].Text == bbiMiscBrand.Caption)
                {
                    bTabClicked = true;
                    tabControl1.SelectedTab = tabControl1.TabPages[i];
                    return;
                }
            }
        }

        private void ShowMiscDepX(object sender, ItemClickEventArgs e)
        {
            if (barButtonItemMiscDepX.Enabled)
            {
                OpenMiscDepX(sender, e);
                return;
            }
            for (int i = 0; i < tabControl1.TabCount; i++)
            {
                if (tabControl1.TabPages[i].Text == barButtonItemMiscDepX.Caption)
                {
                    bTabClicked = true;
                    tabControl1.SelectedTab = tabControl1.TabPages[i];
                    return;
                }
            }
        }

        private void ShowMiscUnit(object sender, ItemClickEventArgs e)
        {
            if (bbiMiscUnit.Enabled)
            {
                OpenMiscUnit(sender, e);
                return;
            }
            for (int i = 0; i < tabControl1.TabCount; i++)
            {
                if (tabControl1.TabPages[i].Text == bbiMiscUnit.Caption)
                {
                    bTabClicked = true;
                    tabControl1.SelectedTab = tabControl1.TabPages[i];
                    return;
                }
            }
        }

        private void ShowMiscStockTransact(object sender, ItemClickEventArgs e)
        {
            if (bbiMiscStockTransact.Enabled)
            {
                OpenMiscStockTransact(sender, e);
                return;
            }
            for (int i = 0; i < tabControl1.TabCount; i++)
            {
                if (tabControl1.TabPages[i].Text == bbiMiscStockTransact.Caption)
                {
                    bTabClicked = true;
                    tabControl1.SelectedTab = tabControl1.TabPages[i];
                    return;
                }
            }
        }

        private void ShowTaxType(object sender, ItemClickEventArgs e)
        {
            if (barTaxType.Enabled)
            {
                OpenTaxType(sender, e);
                return;
            }
            for (int i = 0; i < tabControl1.TabCount; i++)
            {
                if (tabControl1.TabPages[i].Text == barTaxType.Caption)
                {
                    bTabClicked = true;
                    tabControl1.SelectedTab = tabControl1.TabPages[i];
                    return;
                }
            }
        }

        private void ShowGSTRate(object sender, ItemClickEventArgs e)
        {
            if (barGSTRate.Enabled)
            {
                OpenGSTRate(sender, e);
                return;
            }
            for (int i = 0; i < tabControl1.TabCount; i++)
            {
                if (tabControl1.TabPages[i].Text == barGSTRate.Caption)
                {
                    bTabClicked = true;
                    tabControl1.SelectedTab = tabControl1.TabPages[i];
                    return;
                }
            }
        }

        private void ShowCSTRate(object sender, ItemClickEventArgs e)
        {
            if (barCSTRate.Enabled)
            {
                OpenCSTRate(sender, e);
                return;
            }
            for (int i = 0; i < tabControl1.TabCount; i++)
            {
                if (tabControl1.TabPages[i].Text == barCSTRate.Caption)
                {
                    bTabClicked = true;
                    tabControl1.SelectedTab = tabControl1.TabPages[i];
                    return;
                }
            }
        }

        private void ShowPRTrailer(object sender, ItemClickEventArgs e)
        {
            if (barButtonItemPRTrailer.Enabled)
            {
                OpenPRTrailer(sender, e);
                return;
            }
            for (int i = 0; i < tabControl1.TabCount; i++)
            {
                if (tabControl1.TabPages[i].Text == barButtonItemPRTrailer.Caption)
                {
                    bTabClicked = true;
                    tabControl1.SelectedTab = tabControl1.TabPages[i];
                    return;
                }
            }
        }

        private void ShowCustomer(object sender, ItemClickEventArgs e)
        {
            if (barCustomer.Enabled)
            {
                OpenCustomer(sender, e);
                return;
            }
            for (int i = 0; i < tabControl1.TabCount; i++)
            {
                if (tabControl1.TabPages[i].Text == barCustomer.Caption)
                {
                    bTabClicked = true;
                    tabControl1.SelectedTab = tabControl1.TabPages[i];
                    return;
                }
            }
        }

        private void ShowCustomerDef(object sender, ItemClickEventArgs e)
        {
            if (barCustomerDef.Enabled)
            {
                OpenCustomerDef(sender, e);
                return;
            }
            for (int i = 0; i < tabControl1.TabCount; i++)
            {
                if (tabControl1.TabPages[i].Text == barCustomerDef.Caption)
                {
                    bTabClicked = true;
                    tabControl1.SelectedTab = tabControl1.TabPages[i];
                    return;
                }
            }
        }

        /// <summary>
        /// Unlike the other Show* methods, this one opens the module by calling the button's click
        /// handler bbiInventory_ItemClick directly.
        /// </summary>
        private void ShowInventory(object sender, ItemClickEventArgs e)
        {
            if (bbiInventory.Enabled)
            {
                bbiInventory_ItemClick(sender, e);
                return;
            }
            for (int i = 0; i < tabControl1.TabCount; i++)
            {
                if (tabControl1.TabPages[i].Text == bbiInventory.Caption)
                {
                    bTabClicked = true;
                    tabControl1.SelectedTab = tabControl1.TabPages[i];
                    return;
                }
            }
        }

        /// <summary>
        /// Checks an XML feed for a newer version and offers to open the download link. A failed
        /// DNS lookup of the update host counts as being offline: a warning is shown and nothing
        /// else happens.
        /// </summary>
        private void CheckForUpdates()
        {
            try
            {
                Dns.GetHostEntry(bv.axad(494563));
            }
            catch
            {
                MessageBox.Show(this, bv.axad(504769), psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            Version latestVersion = null;
            string downloadUrl = "";
            try
            {
                string updateUrl = bv.axad(504813);
                // DTD processing is ignored and the resolver is null, so reading the feed does not
                // fetch any external DTD or entity.
                XmlTextReader xmlTextReader = new XmlTextReader(updateUrl);
                xmlTextReader.DtdProcessing = DtdProcessing.Ignore;
                xmlTextReader.XmlResolver = null;
                xmlTextReader.MoveToContent();
                string elementName = string.Empty;
                // The feed is read only if its root element has the expected name. Inside it, the
                // most recent start element name decides the meaning of each text node: one name
                // gives the version and another gives the download URL.
                if (xmlTextReader.NodeType == XmlNodeType.Element && xmlTextReader.Name == bv.axad(504711))
                {
                    while (xmlTextReader.Read())
                    {
                        if (xmlTextReader.NodeType == XmlNodeType.Element)
                        {
                            elementName = xmlTextReader.Name;
                        }
                        else if (xmlTextReader.NodeType == XmlNodeType.Text && xmlTextReader.HasValue)
                        {
                            if (elementName != null)
                            {
                                if (!(elementName == bv.axad(504765)))
                                {
                                    if (elementName == bv.axad(504757))
                                    {
                                        downloadUrl = xmlTextReader.Value;
                                    }
                                }
                                else
                                {
                                    // new Version throws on malformed text. The outer catch then
                                    // ends the read with latestVersion still null, or with the
                                    // value from an earlier match.
                                    latestVersion = new Version(xmlTextReader.Value);
                                }
                            }
                        }
                    }
                }
                if (xmlTextReader != null)
                {
                    xmlTextReader.Close();
                }
            }
            catch
            {
            }
            // currentVersionText is parsed outside the try, so it must hold a valid version
            // string. Version compares component by component, so 1.2.0 against 1.10.0 gives 2 <
            // 10, the result is negative and an update is offered. Against a null latestVersion
            // CompareTo returns a positive value, so an unread feed leads to the "no update"
            // message.
            Version currentVersion = new Version(currentVersionText);
            if (currentVersion.CompareTo(latestVersion) < 0)
            {
                if (DialogResult.Yes == MessageBox.Show(this, bv.axad(504745), psTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    Uri downloadUri;
                    // The link is launched only when it parses as an absolute http or https URI.
                    // An empty or other URL means answering Yes does nothing.
                    if (Uri.TryCreate(downloadUrl, UriKind.Absolute, out downloadUri)
                        && (downloadUri.Scheme == Uri.UriSchemeHttp || downloadUri.Scheme == Uri.UriSchemeHttps))
                    {
                        Process.Start(downloadUrl);
                    }
                }
                return;
            }
            MessageBox.Show(this, bv.axad(504407), psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Deletes a subkey tree under HKEY_CURRENT_USER, then recreates the config file as a
        /// minimal XML document and points a fresh Config at it. Each stage has its own catch, so a
        /// missing registry key does not stop the file reset.
        /// </summary>
        private void ResetSettings(object sender, ItemClickEventArgs e)
        {
            try
            {
                RegistryKey currentUser = Registry.CurrentUser;
                if (currentUser == null)
                {
                    return;
                }
                currentUser.DeleteSubKeyTree(bv.axad(504445));
            }
            catch
            {
            }
            try
            {
                // File.Delete does not throw when the file is absent. The writer then creates a
                // document with standalone="yes", containing a root element that holds one empty
                // child element.
                File.Delete(bv.axad(495717));
                XmlTextWriter xmlTextWriter = new XmlTextWriter(bv.axad(495717), Encoding.UTF8);
                xmlTextWriter.WriteStartDocument(true);
                xmlTextWriter.WriteStartElement(bv.axad(495636));
                xmlTextWriter.WriteStartElement(bv.axad(495622));
                xmlTextWriter.WriteEndElement();
                xmlTextWriter.WriteEndElement();
                xmlTextWriter.WriteEndDocument();
                xmlTextWriter.Close();
                // coConfig is replaced only after the file is fully written. If any earlier step
                // throws, the old Config object stays in use.
                coConfig = new Config();
                coConfig.cfgFile = bv.axad(495717);
            }
            catch
            {
            }
        }

        /// <summary>
        /// XORs each character with both its index and the string length. Because the length does
        /// not change, applying it twice gives back the input. Example: "AB" has length 2, so
        /// 'A'(65)^0^2 = 67 'C' and 'B'(66)^1^2 = 65 'A', giving "CA", and "CA" maps back to "AB".
        /// An empty string returns empty, and null throws.
        /// </summary>
        public static string CryptString(string s)
        {
            int length = s.Length;
            string text = string.Empty;
            for (int i = 0; i < length; i++)
            {
                text = string.Concat(text, (char)(s[i] ^ i ^ length));
            }
            return text;
        }

        /// <summary>
        /// Reverses EncryptString when pszPass is unchanged. The input is Base64-decoded and
        /// decrypted with TripleDES in ECB mode with PKCS7 padding. Any failure returns
        /// string.Empty, such as bad Base64, a wrong key or bad padding, so an empty result cannot
        /// be told apart from an empty decrypted text.
        /// </summary>
        public static string DecryptString(string Message)
        {
            try
            {
                string password = pszPass;
                byte[] result;
                UTF8Encoding encoding = new UTF8Encoding();
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                // The key is the 16-byte MD5 hash of the UTF-8 bytes of pszPass, used as a
                // two-part TripleDES key. Both methods derive it the same way, which is what lets
                // them round-trip.
                byte[] key = md5.ComputeHash(encoding.GetBytes(password));
                TripleDESCryptoServiceProvider tripleDes = new TripleDESCryptoServiceProvider();
                tripleDes.Key = key;
                tripleDes.Mode = CipherMode.ECB;
                tripleDes.Padding = PaddingMode.PKCS7;
                byte[] data = Convert.FromBase64String(Message);
                try
                {
                    ICryptoTransform cryptoTransform = tripleDes.CreateDecryptor();
                    result = cryptoTransform.TransformFinalBlock(data, 0, data.Length);
                }
                finally
                {
                    // Clear runs in finally so the key material is released even when the
                    // transform throws. The outer catch still turns that exception into an empty
                    // result.
                    tripleDes.Clear();
                    md5.Clear();
                }
                return encoding.GetString(result);
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Encrypts the UTF-8 bytes of the message with the same key and settings as DecryptString
        /// and returns Base64. PKCS7 always adds padding: a 5-byte message becomes 8 bytes, which
        /// is 12 Base64 characters, and a 16-byte message becomes 24 bytes, which is 32 characters.
        /// An empty message gives one padding block. Any exception, including a null message or
        /// pszPass, returns string.Empty.
        /// </summary>
        public static string EncryptString(string Message)
        {
            try
            {
                string password = pszPass;
                byte[] result;
                UTF8Encoding encoding = new UTF8Encoding();
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                byte[] key = md5.ComputeHash(encoding.GetBytes(password));
                TripleDESCryptoServiceProvider tripleDes = new TripleDESCryptoServiceProvider();
                tripleDes.Key = key;
                tripleDes.Mode = CipherMode.ECB;
                tripleDes.Padding = PaddingMode.PKCS7;
                byte[] data = encoding.GetBytes(Message);
                try
                {
                    ICryptoTransform cryptoTransform = tripleDes.CreateEncryptor();
                    result = cryptoTransform.TransformFinalBlock(data, 0, data.Length);
                }
                finally
                {
                    tripleDes.Clear();
                    md5.Clear();
                }
                return Convert.ToBase64String(result);
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
