/*
 * Decides whether the program may run by checking an install date, a last-run date, a paid-until
 * date, transaction counts and a registration code, most of them stored as TripleDES-encrypted
 * Base64 text. Dates are kept partly through FrmMain helpers and partly in the db_property table.
 * That table is reached over the shared FrmMain.ConnectionStd ODBC connection, which is opened on
 * demand before queries and closed afterwards. EncryptL and DecryptL take key material from
 * FrmMain fields, while Encrypt takes strings from a native library. Each of them reloads _Key and
 * _IV before use, so those fields hold only what the last call set. The single odcCmd object is
 * reused across methods, so parameters added for an update are cleared once it runs.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace LorveNia
{
    public class MRegistration
    {
        /// <summary>
        /// Holds the TripleDES key as UTF-16 bytes of a key string. TripleDES needs 16 or 24 key
        /// bytes and 8 IV bytes, so the key string must be 8 or 12 characters and the IV string 4.
        /// </summary>
        private byte[] _Key = null;
        private byte[] _IV = null;
        /// <summary>
        /// Shared command reused by every database method here; its Connection and CommandText are
        /// reset before each use.
        /// </summary>
        private OdbcCommand odcCmd = new OdbcCommand();
        /// <summary>
        /// Used only by CheckRegister, which closes it before closing the connection.
        /// </summary>
        private OdbcDataReader odrRes;

        /// <summary>
        /// Native entry points returning the key and IV strings that Init_Key_IV passes through
        /// EncryptDecrypt.Decrypt before encoding them.
        /// </summary>
        [DllImport("PelmeDex.dll", EntryPoint = "RegisterKey")]
        private static extern string RegisterKey();

        [DllImport("PelmeDex.dll", EntryPoint = "RegisterKeyIV")]
        private static extern string RegisterKeyIV();

        #region " Key And IV Vectors "

        /// <summary>
        /// Loads _Key and _IV for Encrypt only. Any failure here, including the native library not
        /// loading, is caught by Encrypt, which then returns an empty string.
        /// </summary>
        private void Init_Key_IV()
        {
            EncryptDecrypt objDecrypt = new EncryptDecrypt();
            byte[] EncodedKey, EncodedIV;
            UnicodeEncoding UnicodeText = new UnicodeEncoding();
            EncodedKey = UnicodeText.GetBytes(objDecrypt.Decrypt(RegisterKey()));
            _Key = EncodedKey;
            EncodedIV = UnicodeText.GetBytes(objDecrypt.Decrypt(RegisterKeyIV()));
            _IV = EncodedIV;
        }

        /// <summary>
        /// Loads _Key and _IV for EncryptL and DecryptL from FrmMain.pszSteK1 and pszSteV1. If
        /// those strings change, every value stored under the old pair stops decrypting, and the
        /// date checks below deny.
        /// </summary>
        private void Init_Key_IVL()
        {
            byte[] EncodedKey, EncodedIV;
            UnicodeEncoding UnicodeText = new UnicodeEncoding();
            EncodedKey = UnicodeText.GetBytes(FrmMain.pszSteK1);
            _Key = EncodedKey;
            EncodedIV = UnicodeText.GetBytes(FrmMain.pszSteV1);
            _IV = EncodedIV;
        }
        #endregion

        /// <summary>
        /// Returns true while the licence period has not run out. The locally kept install date is
        /// checked first, then the db_property install date, whose result overrides the local one.
        /// On a first run, with no date anywhere and TotalTransactionGreater5000 false, today is
        /// recorded in both places. Example: installed 10 days ago with piExpiryDaysLic 30 gives an
        /// expiry 20 days ahead, so the result is true.
        /// </summary>
        public bool CheckInstallDate()
        {
            string szSQLInstalled = "";
            DateTime myDate;
            myDate = DateTime.Now;
            DateTime dtInstalledDate = myDate;
            DateTime dtExpieryDate;
            bool checkAllow = false;
            string szInstalledDate = string.Empty;
            string szLastDate = string.Empty;

            // The do/while body runs once. Each break jumps straight to saving the last-run date,
            // with checkAllow false.
            do
            {
                // A read failure leaves the string empty, which is then treated as no stored date.
                try
                {
                    szInstalledDate = FrmMain.GetInStallDate();
                }
                catch (Exception)
                {
                }

                try
                {
                    szLastDate = FrmMain.GetLastDate();
                }
                catch (Exception)
                {
                }

                if (!string.IsNullOrEmpty(szInstalledDate))
                {
                    // A stored last-run date later than today fails the check at once; a date
                    // equal to today passes.
                    if (!string.IsNullOrEmpty(szLastDate))
                    {
                        try
                        {
                            // dtInstalledDate briefly holds the last-run date here. A decrypt or
                            // parse failure denies.
                            dtInstalledDate = DateTime.Parse(DecryptL(szLastDate));
                        }
                        catch (Exception)
                        {
                            checkAllow = false;
                            break;
                        }
                        if (DateTime.Compare(dtInstalledDate, DateTime.Today) <= 0)
                        {
                            checkAllow = true;
                        }
                        else
                        {
                            checkAllow = false;
                            break;
                        }
                    }
                    try
                    {
                        dtInstalledDate = DateTime.Parse(DecryptL(szInstalledDate));
                        FrmMain.pdInstallDate = dtInstalledDate;
                    }
                    catch (Exception)
                    {
                        checkAllow = false;
                        break;
                    }

                    // Expiry is inclusive: on the expiry day Compare returns 0 and access is still
                    // allowed.
                    dtExpieryDate = dtInstalledDate.AddDays(FrmMain.piExpiryDaysLic);
                    if (DateTime.Compare(DateTime.Today, dtExpieryDate) <= 0)
                    {
                        checkAllow = true;
                    }
                    else
                    {
                        checkAllow = false;
                        break;
                    }
                }

                // Runs whenever no break occurred above, and its outcome replaces whatever the
                // local check set.
                if (FrmMain.ConnectionStd.State != ConnectionState.Open)
                {
                    FrmMain.ConnectionStd.Open();
                }

                odcCmd.Connection = FrmMain.ConnectionStd;
                odcCmd.CommandText = "Select property_value From db_property Where [property_name] = 'InstalledDate'";
                try
                {
                    szSQLInstalled = (string)odcCmd.ExecuteScalar();
                }
                catch (Exception)
                {
                }
                // Defaults to true, so a missing row, a null or a non-bool value (each throws on
                // the cast and is caught) blocks the first-run branch below.
                bool bTotalTransLocal = true;

                odcCmd.CommandText = "Select property_value From db_property Where [property_name] = 'TotalTransactionGreater5000'";
                try
                {
                    bTotalTransLocal = (bool)odcCmd.ExecuteScalar();
                }
                catch (Exception)
                {
                }

                if (!string.IsNullOrEmpty(szSQLInstalled))
                {
                    try
                    {
                        dtInstalledDate = DateTime.Parse(DecryptL(szSQLInstalled));
                    }
                    catch (Exception)
                    {
                        checkAllow = false;
                        break;
                    }

                    // A missing local date is restored from the database copy, and the local copy
                    // is then rewritten in either case.
                    if (string.IsNullOrEmpty(szInstalledDate))
                    {
                        szInstalledDate = szSQLInstalled;
                    }

                    FrmMain.SaveInStallDate(szInstalledDate);
                    FrmMain.pdInstallDate = dtInstalledDate;

                    dtExpieryDate = dtInstalledDate.AddDays(FrmMain.piExpiryDaysLic);
                    if (DateTime.Compare(DateTime.Today, dtExpieryDate) <= 0)
                    {
                        checkAllow = true;
                    }
                    else
                    {
                        checkAllow = false;
                    }
                    // An install date in the future also denies, even when the expiry test passed.
                    if (DateTime.Compare(DateTime.Today, dtInstalledDate) < 0)
                    {
                        checkAllow = false;
                    }
                    if (DateTime.Today.Year == 2014)
                    {
                        checkAllow = false;
                    }
                }
                else
                {
                    // With no database date the result is false unless this is a first run: flag
                    // false and no local date. A local date without a database date is therefore
                    // denied.
                    checkAllow = false;
                    if (!bTotalTransLocal && string.IsNullOrEmpty(szInstalledDate))
                    {
                        checkAllow = true;
                        // The first-run date is encrypted with EncryptL, the scheme DecryptL
                        // expects when it is read back on later runs.
                        szInstalledDate = EncryptL(DateTime.Today.ToShortDateString());
                        FrmMain.pdInstallDate = DateTime.Today;
                        FrmMain.SaveInStallDate(szInstalledDate);
                        odcCmd.CommandText = "Update db_property Set property_value = ? Where [property_name] = 'InstalledDate'";
                        odcCmd.Parameters.Add("@property_value", OdbcType.VarChar).Value = szInstalledDate;
                        try
                        {
                            odcCmd.ExecuteNonQuery();
                        }
                        catch (Exception)
                        {
                        }
                        // Cleared so the shared odcCmd does not carry this parameter into later
                        // commands. The separate command then sets TotalTransactionGreater5000 to
                        // true, so the first-run branch cannot run again.
                        odcCmd.Parameters.Clear();
                        OdbcCommand cmd = new OdbcCommand();
                        cmd.Connection = FrmMain.ConnectionStd;
                        cmd.CommandText = "Update db_property Set property_value = ? Where [property_name] = 'TotalTransactionGreater5000'";
                        cmd.Parameters.Add("@property_value", OdbcType.Bit).Value = true;
                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                FrmMain.ConnectionStd.Close();
            } while (1 > 2);

            // Reached on every path, including early breaks, so the last-run date is refreshed to
            // now even when access is denied.
            szLastDate = EncryptL(DateTime.Now.ToShortDateString());
            try
            {
                FrmMain.SaveLastDate(szLastDate);
            }
            catch (Exception)
            {
            }
            return checkAllow;
        }

        /// <summary>
        /// Runs the same checks as CheckInstallDate against the FrmMain-kept install and last-run
        /// dates, without consulting the database.
        /// </summary>
        public bool CheckInstallDateL()
        {
            DateTime myDate;
            myDate = DateTime.Now;
            DateTime dtInstalledDate = myDate;
            DateTime dtExpieryDate;
            bool checkAllow = false;
            string szInstalledDate = string.Empty;
            string szLastDate = string.Empty;

            do
            {
                try
                {
                    szInstalledDate = FrmMain.GetInStallDate();
                }
                catch (Exception)
                {
                }

                try
                {
                    szLastDate = FrmMain.GetLastDate();
                }
                catch (Exception)
                {
                }

                if (!string.IsNullOrEmpty(szInstalledDate))
                {
                    if (!string.IsNullOrEmpty(szLastDate))
                    {
                        try
                        {
                            dtInstalledDate = DateTime.Parse(DecryptL(szLastDate));
                        }
                        catch (Exception)
                        {
                            checkAllow = false;
                            break;
                        }
                        if (DateTime.Compare(dtInstalledDate, DateTime.Today) <= 0)
                        {
                            checkAllow = true;
                        }
                        else
                        {
                            checkAllow = false;
                            break;
                        }
                    }
                    try
                    {
                        dtInstalledDate = DateTime.Parse(DecryptL(szInstalledDate));
                        FrmMain.pdInstallDate = dtInstalledDate;
                    }
                    catch (Exception)
                    {
                        checkAllow = false;
                        break;
                    }

                    dtExpieryDate = dtInstalledDate.AddDays(FrmMain.piExpiryDaysLic);
                    if (DateTime.Compare(DateTime.Today, dtExpieryDate) <= 0)
                    {
                        checkAllow = true;
                    }
                    else
                    {
                        checkAllow = false;
                        break;
                    }
                }

                // With no local install date, today is recorded as the install date for later
                // runs.
                if (string.IsNullOrEmpty(szInstalledDate))
                {
                    szInstalledDate = EncryptL(DateTime.Today.ToShortDateString());
                    FrmMain.pdInstallDate = DateTime.Today;
                    FrmMain.SaveInStallDate(szInstalledDate);
                }
            } while (1 > 2);
            szLastDate = EncryptL(DateTime.Now.ToShortDateString());
            try
            {
                FrmMain.SaveLastDate(szLastDate);
            }
            catch (Exception)
            {
            }
            return checkAllow;
        }

        /// <summary>
        /// Returns false when the latest undeleted PO_EDT edt_dt value, decrypted with DecryptL, is
        /// more than 30 days past, or cannot be read or decrypted. If that date lies more than 30
        /// days ahead, PaidTillDate is rewritten to 30 days from today. Example: a date 40 days
        /// ahead gives an expiry 70 days ahead, beyond today plus 60, so the save runs.
        /// </summary>
        public bool CheckPaidDate()
        {
            string szSQLLast = "";
            DateTime day;
            day = DateTime.Now;
            DateTime dtLastDate = day;
            bool checkAllow = true;

            do
            {
                if (FrmMain.ConnectionStd.State != ConnectionState.Open)
                {
                    FrmMain.ConnectionStd.Open();
                }
                odcCmd.Connection = FrmMain.ConnectionStd;
                odcCmd.CommandText = "select MAX(edt_dt) From PO_EDT Where Delflag='No'";
                try
                {
                    // A null scalar makes ToString throw. The catch leaves szSQLLast empty, so the
                    // decrypt-and-parse below fails and denies.
                    szSQLLast = odcCmd.ExecuteScalar().ToString();
                }
                catch (Exception)
                {
                }
                try
                {
                    dtLastDate = DateTime.Parse(DecryptL(szSQLLast));
                }
                catch (Exception)
                {
                    checkAllow = false;
                    break;
                }

                DateTime dtExpiryDate;
                dtExpiryDate = dtLastDate.AddDays(30);
                // A today equal to the expiry day still passes.
                if (DateTime.Compare(DateTime.Today, dtExpiryDate) > 0)
                {
                    checkAllow = false;
                    break;
                }
                else
                {
                    if (DateTime.Compare(dtExpiryDate, DateTime.Today.AddDays(60)) > 0)
                    {
                        // SavePaidDate encrypts this text itself and closes ConnectionStd on its
                        // own.
                        SavePaidDate(DateTime.Today.AddDays(30).ToShortDateString());
                    }
                }
            } while (1 > 2);
            FrmMain.ConnectionStd.Close();
            return checkAllow;
        }

        /// <summary>
        /// Reads the stored PaidTillDate text, then asks a separate Oracle ODBC connection for an
        /// Admin_AllCompany Hold value equal to it and parses that value as the paid date. A
        /// failure in either query leaves the result at today. Opening either connection is outside
        /// any try, so that failure reaches the caller.
        /// </summary>
        public DateTime GetPaidDate()
        {
            string szSQLLast = "";
            DateTime day;
            day = DateTime.Today;
            DateTime dtPaidDate = day;

            if (FrmMain.ConnectionStd.State != ConnectionState.Open)
            {
                FrmMain.ConnectionStd.Open();
            }

            odcCmd.Connection = FrmMain.ConnectionStd;
            odcCmd.CommandText = "Select property_value From db_property Where [property_name] = 'PaidTillDate'";
            try
            {
                szSQLLast = odcCmd.ExecuteScalar().ToString();
            }
            catch (Exception)
            {
            }
            FrmMain.ConnectionStd.Close();

            OdbcConnection odcLocal = new OdbcConnection();
            OdbcCommand odcCmdLocal = new OdbcCommand();
            odcCmdLocal.Connection = odcLocal;
            odcLocal.ConnectionString = "Driver={Microsoft ODBC for Oracle};Server=" + FrmMain.psPort + ";UID=app_user;PWD=<password>;";
            odcCmdLocal.CommandText = "Select Hold From Admin_AllCompany Where DelFlag = 'No' And Hold = ?";
            // The stored text is compared as it is. SavePaidDate writes it encrypted, and it is
            // not decrypted here.
            odcCmdLocal.Parameters.Add("@Hold", OdbcType.VarChar).Value = szSQLLast;
            odcLocal.Open();
            try
            {
                dtPaidDate = DateTime.Parse(odcCmdLocal.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
            }
            odcLocal.Close();
            return dtPaidDate;
        }

        /// <summary>
        /// Encrypts the given date text with EncryptL and writes it to the PaidTillDate row; a
        /// failed update is ignored.
        /// </summary>
        public void SavePaidDate(string szInstalledDate)
        {
            string szInstalledDateTemp = EncryptL(szInstalledDate);
            do
            {
                if (FrmMain.ConnectionStd.State != ConnectionState.Open)
                {
                    FrmMain.ConnectionStd.Open();
                }
                odcCmd.Connection = FrmMain.ConnectionStd;
            } while (1 > 2);
            odcCmd.CommandText = "Update db_property Set property_value = ? Where [property_name] = 'PaidTillDate'";
            odcCmd.Parameters.Add("@property_value", OdbcType.VarChar).Value = szInstalledDateTemp;
            try
            {
                odcCmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
            }
            // Cleared because odcCmd is shared; a leftover parameter would be sent with the next
            // command run through it.
            odcCmd.Parameters.Clear();
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Returns false when there are more than 10000 undeleted Reserve_Cost rows or more than
        /// 2000 matching Spp_Cost rows; exactly 10000 still passes. Neither query is in a try, so a
        /// database error or a non-numeric count reaches the caller and leaves ConnectionStd open.
        /// </summary>
        public bool CheckTransactionDate()
        {
            bool checkAllow = true;
            do
            {
                if (FrmMain.ConnectionStd.State != ConnectionState.Open)
                {
                    FrmMain.ConnectionStd.Open();
                }
                odcCmd.Connection = FrmMain.ConnectionStd;
                odcCmd.CommandText = "Select Count(*) From Reserve_Cost Where DelFlag = 'No'";
                int iTotalTrans = int.Parse(odcCmd.ExecuteScalar().ToString());
                int iMaximumTrans = 10000;
                int iWarnTrans = 2000;
                if (iTotalTrans > iMaximumTrans)
                {
                    checkAllow = false;
                }

                odcCmd.CommandText = "Select Count(Category_Cd) From Spp_Cost Where DelFlag = 'No' And Record_Dt = '1-1-2000'";
                iTotalTrans = int.Parse(odcCmd.ExecuteScalar().ToString());
                if (iTotalTrans > iWarnTrans)
                {
                    checkAllow = false;
                }
                FrmMain.ConnectionStd.Close();
            } while (1 > 2);
            return checkAllow;
        }

        /// <summary>
        /// Follows the same steps as SavePaidDate, writing the InstalledDate row that
        /// CheckInstallDate reads back with DecryptL.
        /// </summary>
        public void SaveInstallDate(string szInstalledDate)
        {
            string szInstalledDateTemp = EncryptL(szInstalledDate);
            do
            {
                if (FrmMain.ConnectionStd.State != ConnectionState.Open)
                {
                    FrmMain.ConnectionStd.Open();
                }
                odcCmd.Connection = FrmMain.ConnectionStd;
            } while (1 > 2);
            odcCmd.CommandText = "Update db_property Set property_value = ? Where [property_name] = 'InstalledDate'";
            odcCmd.Parameters.Add("@property_value", OdbcType.VarChar).Value = szInstalledDateTemp;
            try
            {
                odcCmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
            }
            odcCmd.Parameters.Clear();
            FrmMain.ConnectionStd.Close();
        }

        public bool CheckRegister(int iVersion)
        {
            string szClientName = "";

            string szComputerName = "";

            string szRegDigit = "";

            bool CheckAllow = false;

            do
            {
                if (FrmMain.ConnectionStd.State != ConnectionState.Open)
                {
                    FrmMain.ConnectionStd.Open();
                }

                odcCmd.Connection = FrmMain.ConnectionStd;
                odcCmd.CommandText = "Select * From AdminSys";
                odrRes = odcCmd.ExecuteReader();
                // With several AdminSys rows, the last row read wins. A column that cannot be cast
                // to string, such as a null, stops the assignments for that row at that column.
                while (odrRes.Read())
                {
                    try
                    {
                        szClientName = (string)odrRes["User_Name"];
                        szComputerName = (string)odrRes["CommentS1"];
                        szRegDigit = (string)odrRes["Longitude_cd"];
                    }
                    catch (Exception)
                    {
                        CheckAllow = false;
                    }
                }
                odrRes.Close();

                FrmMain.ConnectionStd.Close();

                // The EncryptL form is tried first, and Encrypt with the native key is the
                // fallback.
                string dd = EncryptL(szClientName + szComputerName);
                if (string.Compare(dd, szRegDigit) == 0)
                {
                    CheckAllow = true;
                }
                else
                {
                    try
                    {
                        dd = Encrypt(szClientName + szComputerName);
                    }
                    catch (Exception)
                    {
                    }
                    if (string.Compare(dd, szRegDigit) == 0)
                    {
                        CheckAllow = true;
                    }
                }

                if (CheckAllow)
                {
                    string aa = "";
                    try
                    {
                        // An empty CommentS1 makes Substring throw, which leaves aa empty so the
                        // version test denies.
                        aa = szComputerName.Substring(0, 1);
                    }
                    catch (Exception)
                    {
                    }

                    if ((aa == "D" && iVersion == 1) || (aa == "I" && iVersion == 2))
                    {
                        CheckAllow = true;
                        break;
                    }
                    else if (aa == "E" || aa == "F")
                    {
                        CheckAllow = true;
                        break;
                    }
                    else
                    {
                        CheckAllow = false;
                        break;
                    }
                }
            } while (1 > 2);
            return CheckAllow;
        }

        /// <summary>
        /// Encrypts text as UTF-8 with TripleDES, in the provider's default CBC mode with PKCS7
        /// padding, using the FrmMain key pair, and returns Base64. Example: a 3-byte string pads
        /// to one 8-byte block, giving 12 Base64 characters.
        /// </summary>
        private string EncryptL(string text)
        {
            Init_Key_IVL();
            CryptoStream objCryptoStream;
            TripleDESCryptoServiceProvider objDES = new TripleDESCryptoServiceProvider();
            MemoryStream objMemStrm = new MemoryStream();

            //Create CryptoStream and Stream Writer objects
            objCryptoStream = new CryptoStream(objMemStrm, objDES.CreateEncryptor(_Key, _IV), CryptoStreamMode.Write);

            StreamWriter objWriter = new StreamWriter(objCryptoStream);

            //Write the Text to the stream through the StreamWriter Object
            objWriter.Write(text);
            // The writer must be flushed before FlushFinalBlock so its buffered characters reach
            // the cipher; FlushFinalBlock then writes the padded last block.
            objWriter.Flush();
            objCryptoStream.FlushFinalBlock();
            objMemStrm.Flush();
            // GetBuffer can be longer than the data written, so only Length bytes are encoded.
            return Convert.ToBase64String(objMemStrm.GetBuffer(), 0, (int)objMemStrm.Length);
        }

        /// <summary>
        /// Reverses EncryptL. Input that is not Base64, or that was made with another key, throws;
        /// every caller here wraps the call in a try and treats that as a failed check.
        /// </summary>
        private string DecryptL(string input)
        {
            Init_Key_IVL();
            byte[] btInputBytes;
            TripleDESCryptoServiceProvider objDES = new TripleDESCryptoServiceProvider();
            btInputBytes = Convert.FromBase64String(input);

            MemoryStream objMemStrm = new MemoryStream(btInputBytes);
            CryptoStream objCryptoStream;
            objCryptoStream = new CryptoStream(objMemStrm, objDES.CreateDecryptor(_Key, _IV), CryptoStreamMode.Read);

            StreamReader objReader;
            objReader = new StreamReader(objCryptoStream);

            return objReader.ReadToEnd();
        }

        /// <summary>
        /// Works like EncryptL but is keyed from the native library strings. When those cannot be
        /// loaded it returns an empty string instead of throwing.
        /// </summary>
        private string Encrypt(string text)
        {
            try
            {
                Init_Key_IV();
            }
            catch (Exception)
            {
                return "";
            }
            CryptoStream objCryptoStream;
            TripleDESCryptoServiceProvider objDES = new TripleDESCryptoServiceProvider();
            MemoryStream objMemStrm = new MemoryStream();

            //Create CryptoStream and Stream Writer objects
            objCryptoStream = new CryptoStream(objMemStrm, objDES.CreateEncryptor(_Key, _IV), CryptoStreamMode.Write);

            StreamWriter objWriter = new StreamWriter(objCryptoStream);

            //Write the Text to the stream through the StreamWriter Object
            objWriter.Write(text);
            objWriter.Flush();
            objCryptoStream.FlushFinalBlock();
            objMemStrm.Flush();
            return Convert.ToBase64String(objMemStrm.GetBuffer(), 0, (int)objMemStrm.Length);
        }
    }
}
