/*
 * Turns amounts into words through FrmMain.GetWord keys, reads next codes and check numbers from
 * stored procedures over ConnectionStd1, and loads, saves and deletes report layouts. StrNumber
 * splits a number into its whole part and two decimal digits and passes each to StrIntergerPart,
 * which walks the digits from the left and picks keys by place. The code-reading methods share the
 * class's odbcCommand and storedNumber fields, so each call overwrites the previous call's command
 * text and result. Layouts go out through udp_report_* procedures as text when FrmMain.piDatabase
 * is 1 or 2 and as bytes otherwise, and CreateReport reads them back with the same split. Each
 * database method opens its connection if it is closed and closes it again at the end; the JPEG
 * helpers re-encode an image and show it in a picture control.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows;
using System.Drawing.Imaging;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using System.Data.Common;
using System.Data.Odbc;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;

namespace LorveNia
{
    public partial class GeneralPurpose
    {
        /// <summary>
        /// Returns the whole part in words and, if there are cents, the key-1100 word, the cent
        /// words and the key-1101 word. Here sFraction and dFraction hold the whole part and
        /// sInteger holds the decimals. Example: 1234.5 gives whole part "1234" and decimals "50",
        /// and each goes through StrIntergerPart.
        /// </summary>
        public string StrNumber(string sNumber)
        {
            // sengine is true only when the current culture name is exactly en-US. Together with a
            // psLanguage other than "En", it selects the forms below that join words without
            // spaces and skip capitalizing.
            bool sengine = false;
            string  sUSA = System.Globalization.CultureInfo.CurrentCulture.Name;
            if (sUSA == "en-US")
            {
                sengine = true;
            }
            double dInteger = 0;
            // Double.Parse follows the current culture's separators. The empty catch leaves
            // dInteger at 0, so unparsable input is spelled as zero.
            try
            {
               dInteger = System.Double.Parse(sNumber);
            }
            catch
            {
            }
            // Floor gives the whole part, for example Floor(1234.5) = 1234, and ToString writes it
            // in the current culture.
            double dFraction = System.Math.Floor(dInteger);
            string sFraction = dFraction.ToString();
            string sInteger = "";
            // Only a value with a non-zero fraction gets decimals. The f2 invariant format rounds
            // to two places and always uses '.', so exactly two digits follow the dot: 7.25 gives
            // "25" and 7.5 gives "50". 7.999 formats as "8.00", so it yields whole part 7 with
            // decimals "00".
            if (System.Math.Floor(dInteger) < dInteger)
            {
                string sInput = dInteger.ToString("f2", CultureInfo.InvariantCulture);
                int ipos = sInput.IndexOf(".");
                sInteger = sInput.Substring(ipos + 1, sInput.Length - (ipos + 1));
            }
            // The whole part's words are computed first because every outcome below starts from
            // them.
            string strFraction = StrIntergerPart(sFraction);
                       
            if (!string.IsNullOrEmpty(sInteger))
            {
                string strInteger = StrIntergerPart(sInteger);
                if (!string.IsNullOrEmpty(strFraction))
                {                    
                    // With an en-US culture and a non-English language, the parts are joined with
                    // no space before key 1100, matching the unspaced output of StrIntergerPart's
                    // non-English branch. Otherwise the whole part is trimmed of the leading space
                    // that the English branch adds, and the first character is upper-cased.
                    if (sengine && FrmMain.psLanguage != "En")
                    {
                        sFraction = strFraction + FrmMain.GetWord("1100") + strInteger + " " + FrmMain.GetWord("1101");
                    }
                    else
                    {
                        sFraction = strFraction.Trim() + " " + FrmMain.GetWord("1100") + strInteger + " " + FrmMain.GetWord("1101");
                        // Only the first character is upper-cased, using the current culture's
                        // ToUpper. If the text starts with a space, which happens when the trimmed
                        // whole part is empty, the text is unchanged.
                        string sFirstSen = sFraction.Substring(0, 1);
                        sFraction = sFirstSen.ToUpper() + sFraction.Substring(1, sFraction.Length - 1);
                    }
                   
                }
                else
                {
                    // This branch is reached when the whole part's words are empty, so only the
                    // cents and key 1101 remain. Both branches build the same text, and the second
                    // also capitalizes it.
                    if (sengine && FrmMain.psLanguage != "En")
                    {
                        sFraction = strInteger + " " + FrmMain.GetWord("1101");
                    }
                    else
                    {
                        sFraction = strInteger + " " + FrmMain.GetWord("1101");
                        string sFirstSen = sFraction.Substring(0, 1);
                        sFraction = sFirstSen.ToUpper() + sFraction.Substring(1, sFraction.Length - 1);
                    }
                  
                }
            }
            else
            {
                // With no decimals, the en-US non-English form appends key 1100 and a literal "0",
                // while the other form ends with key 1100 alone.
                if (sengine && FrmMain.psLanguage != "En")
                {
                    sFraction = strFraction  + FrmMain.GetWord("1100") + "0";
                }
                else
                {
                    sFraction = strFraction.Trim() + " " + FrmMain.GetWord("1100");
                    string sFirstSen = sFraction.Substring(0, 1);
                    sFraction = sFirstSen.ToUpper() + sFraction.Substring(1, sFraction.Length - 1);
                }
               
            }
            return sFraction;
        }
        /// <summary>
        /// Treats sLements as a digit string and walks it left to right while iCount counts down
        /// the place of the current digit (1 = units). Each place yields a word built from
        /// FrmMain.GetWord keys, and only places 1 to 12 have cases. Every digit goes through
        /// int.Parse, so the input must contain digits only.
        /// </summary>
        private string StrIntergerPart(string sLements)
        {
            bool sengine = false;
            string  sUSA = System.Globalization.CultureInfo.CurrentCulture.Name;
            if (sUSA == "en-US")
            {
                sengine = true;
            }
            int iLength = sLements.Length;
            int iCount = iLength;

            string strResult = "";
            // strNumber keeps the last tens digit seen and is never cleared, so it carries into
            // the units place of its group and can be "0".
            string strNumber = "";
            string strWord = "";
            string strDigit;
            int iWord;
            string strPosition;
            string strWordPosition;

            // In the English branch, digits form groups of three (hundreds, tens, units). Each
            // word is prefixed with a space, so the result starts with one.
            if (FrmMain.psLanguage == "En")
            {
                for (int i = 0; i <= iLength - 1; i++)
                {
                    strDigit = sLements.Substring(i, 1);
                    strPosition = "value" + strDigit;
                    iWord = iCount;
                    switch (iWord)
                    {
                        // At the hundreds place of each group, the result is the digit word plus
                        // key 1103, or nothing for a 0.
                        case 3:
                        case 6:
                        case 9:
                        case 12:
                            if (int.Parse(strDigit) != 0)
                            {
                                strWord = FrmMain.GetWord(strPosition) + " " + FrmMain.GetWord("1103");
                            }
                            else
                            {
                                strWord = "";
                            }
                            break;
                        // The tens place emits nothing. Its digit is kept so the units place can
                        // read the two digits together.
                        case 2:
                        case 5:
                        case 8:
                        case 11:
                            strNumber = strDigit;
                            strWord = "";
                            break;
                        // For a 0 at the units place, the key is "value0" + tens + "0", so tens 3
                        // gives "value030". For a non-zero digit after a tens digit, a two-digit
                        // value under 20 uses one key made of "value0" and both digits (1203 ends
                        // with "value003"). Otherwise the tens key and the unit key are joined, so
                        // 34 gives "value030" then "value4". When no tens digit has been seen yet,
                        // only "value" + digit is used, so the leading 1 of 1234 gives "value1".
                        case 1:
                        case 4:
                        case 7:
                        case 10:
                            if (int.Parse(strDigit) == 0)
                            {
                                strPosition = "value0" + strNumber + strDigit;
                                strWord = FrmMain.GetWord(strPosition);
                            }
                            else
                            {
                                strPosition = "value0" + strNumber + "0";
                                strWordPosition = "value" + strDigit;
                                if (!string.IsNullOrEmpty(strNumber))
                                {
                                    if (int.Parse(strNumber + strDigit) < 20)
                                    {
                                        strWordPosition = "value0" + strNumber + strDigit;
                                        strWord = FrmMain.GetWord(strWordPosition);
                                    }
                                    else
                                    {
                                        strWord = FrmMain.GetWord(strPosition) + " " + FrmMain.GetWord(strWordPosition);
                                    }
                                }
                                else
                                {
                                    strWord = FrmMain.GetWord(strWordPosition);
                                }
                            }
                            // Group-name words follow the units of a group. Place 4 and place 10
                            // both add 1106 after a non-zero group, and place 7 always adds 1105,
                            // so place 10 reads as thousand million.
                            if ((iCount == 4 || iCount == 10) && sLements.Substring(Math.Max(0, i - 2), Math.Min(i, 2) + 1).Trim('0') != "")
                            {
                                strWord = strWord + " " + FrmMain.GetWord("1106");
                            }
                            if (iCount == 7)
                            {
                                strWord = strWord + " " + FrmMain.GetWord("1105");
                            }
                            break;
                    }
                    // Every place appends a space and its word, even an empty one, so tens places
                    // and zero places leave runs of spaces in the result.
                    strResult = strResult + " " + strWord;
                    iCount--;
                }
            }
            else
            {
                // In the other-language branch, places 4, 5 and 6 (and 10, 11, 12) each give their
                // digit word followed by their own key: 1106, 1104 and 1100. Places 1–3 and 7–9
                // are read as hundreds, tens and units, and the words are joined with no
                // separator.
                for (int i = 0; i <= iLength - 1; i++)
                {
                    strDigit = sLements.Substring(i, 1);
                    strPosition = "value" + strDigit;
                    iWord = iCount;
                    switch (iWord)
                    {
                        // The hundreds place works as in the English branch, but with no space
                        // before key 1103.
                        case 3:
                        case 9:
                            if (int.Parse(strDigit) != 0)
                            {
                                strWord = FrmMain.GetWord(strPosition) + FrmMain.GetWord("1103");
                            }
                            else
                            {
                                strWord = "";
                            }
                            break;
                        case 4:
                        case 10:
                            if (int.Parse(strDigit) != 0)
                            {
                                strWord = FrmMain.GetWord(strPosition) + FrmMain.GetWord("1106");
                            }
                            else
                            {
                                strWord = "";
                            }
                            break;
                        case 5:
                        case 11:
                            if (int.Parse(strDigit) != 0)
                            {
                                strWord = FrmMain.GetWord(strPosition) + FrmMain.GetWord("1104");
                            }
                            else
                            {
                                strWord = "";
                            }
                            break;
                        case 6:
                        case 12:
                            if (int.Parse(strDigit) != 0)
                            {
                                strWord = FrmMain.GetWord(strPosition) + FrmMain.GetWord("1100");
                            }
                            else
                            {
                                strWord = "";
                            }
                            break;
                        case 2:
                        case 8:
                            strNumber = strDigit;
                            strWord = "";
                            break;
                        case 1:
                        case 7:
                            // The units logic matches the English branch and applies at place 1
                            // and place 7.
                            if (int.Parse(strDigit) == 0)
                            {
                                strPosition = "value0" + strNumber + strDigit;
                                strWord = FrmMain.GetWord(strPosition);
                            }
                            else
                            {
                                strPosition = "value0" + strNumber + "0";
                                strWordPosition = "value" + strDigit;
                                if (!string.IsNullOrEmpty(strNumber))
                                {
                                    if (int.Parse(strNumber + strDigit) < 20)
                                    {
                                        strWordPosition = "value0" + strNumber + strDigit;
                                        strWord = FrmMain.GetWord(strWordPosition);
                                    }
                                    else
                                    {
                                        // With an en-US culture, at place 1, a units digit 1 after
                                        // a tens digit of 2 or more gives only the tens word and a
                                        // hyphen, with no unit word. For example, 21 gives
                                        // GetWord("value020") + "-".
                                        if (sengine && iCount == 1 && strDigit == "1")
                                        {
                                            strWord = FrmMain.GetWord(strPosition) + "-";
                                        }
                                        else
                                        {
                                            strWord = FrmMain.GetWord(strPosition) + FrmMain.GetWord(strWordPosition);
                                        }
                                    }
                                }
                                else
                                {
                                    strWord = FrmMain.GetWord(strWordPosition);
                                }
                            }
                            // In this branch, word 1105 is added at place 7 when any digit from
                            // place 7 upward is non-zero.
                            if (iCount == 7 && sLements.Substring(0, i + 1).Trim('0') != "")
                            {
                                strWord = strWord + FrmMain.GetWord("1105");
                            }
                            break;
                    }
                    // Words are appended directly, with no space between them.
                    strResult = strResult + strWord;
                    iCount--;
                }
            }
            
            return strResult;
        }
        /// <summary>
        /// Doubles each single quote so the value stays inside the quoted literal of the EXEC text;
        /// for example, it's becomes it''s. A null passes through, and concatenating null yields an
        /// empty literal ''.
        /// </summary>
        private static string EscapeSqlText(string sValue)
        {
            if (sValue == null)
            {
                return null;
            }
            return sValue.Replace("'", "''");
        }
        /// <summary>
        /// Runs sp_get_code for ID, or sp_get_code_dep with FrmMain.pszLocation when ID is "MBD",
        /// and returns the scalar as text. A null result or any execute error is swallowed and
        /// gives "", but an error from Open is not caught. The connection is closed afterward even
        /// if it was already open on entry.
        /// </summary>
        public string GetLastNumber(string ID)
        {
            storedNumber = "";
            if (ID != "MBD")
            {
                odbcCommand.CommandText = "EXEC sp_get_code '" + EscapeSqlText(ID) + "'";
            }
            else
            {
                odbcCommand.CommandText = "EXEC sp_get_code_dep '" + EscapeSqlText(FrmMain.pszLocation) + "'";
            }

            odbcCommand.Connection = FrmMain.ConnectionStd1;
            if (FrmMain.ConnectionStd1.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd1.Open();
            }
            try
            {
                storedNumber = odbcCommand.ExecuteScalar().ToString();
            }
            catch
            {
            }
            FrmMain.ConnectionStd1.Close();
            return storedNumber;
        }
        /// <summary>
        /// Follows the same flow as GetLastNumber, calling sp_get_code_dep_new with the department
        /// and code as two quoted arguments.
        /// </summary>
        public string GetLastNumberDep(string _Dep, string _Code)
        {
            storedNumber = "";
            odbcCommand.CommandText = "EXEC sp_get_code_dep_new '" + EscapeSqlText(_Dep) + "', '" + EscapeSqlText(_Code) + "'";
            odbcCommand.Connection = FrmMain.ConnectionStd1;
            if (FrmMain.ConnectionStd1.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd1.Open();
            }
            try
            {
                storedNumber = odbcCommand.ExecuteScalar().ToString();
            }
            catch
            {
            }
            FrmMain.ConnectionStd1.Close();
            return storedNumber;
        }
        /// <summary>
        /// Reads config/report/&lt;ID&gt; from FrmMain.coConfig and returns the text before the
        /// first comma. For example, "12,34" gives "12", a value without a comma is returned whole,
        /// and a missing or empty value gives "".
        /// </summary>
        public string GetLastReport(string ID)
        {
            string strString = "";
            char[] charLocal = new char[1];
            char[] charLocalString = charLocal;
            int i = 0;

            // Copies the single character of "," into the one-slot separator array used by Split.
            foreach (char ch in ",")
            {
                charLocalString[i] = ch;
                i++;
            }

            string[] xsreportdefx;

            string strKeyReport = @"config/report/"+ID+"";
            string strValue = FrmMain.coConfig.GetValue(strKeyReport);
          
            if (string.IsNullOrEmpty(strValue))
            {
                return strString;
            }
            xsreportdefx = strValue.Split(charLocalString);

            strString = (string)xsreportdefx.GetValue(0);

            return strString;
        }
        DbCommand _reportLayoutCommand;
        /// <summary>
        /// The command CreateReport reads a saved layout with, by its @ID parameter, on
        /// ConnectionDb2. It has no CommandText (the layouts are written by stored procedures),
        /// so CreateReport does not load a layout.
        /// </summary>
        DbCommand ReportLayoutCommand
        {
            get
            {
                if (_reportLayoutCommand == null)
                {
                    _reportLayoutCommand = Dbprovider.GetCommand();
                    _reportLayoutCommand.Connection = FrmMain.ConnectionDb2;
                    DbParameter id = _reportLayoutCommand.CreateParameter();
                    id.ParameterName = "@ID";
                    _reportLayoutCommand.Parameters.Add(id);
                }
                return _reportLayoutCommand;
            }
        }

        /// <summary>
        /// Fetches the layout for _ID on ConnectionDb2 and loads it into report. For piDatabase 1
        /// or 2, the scalar result is read as text and turned into UTF-8 bytes, matching the text
        /// SaveReport writes for those databases. Otherwise the first column of each row is read as
        /// bytes, and the last row read wins. Read and load errors are swallowed, so the caller
        /// gets no signal of a failure.
        /// </summary>
        public void CreateReport(XtraReport report, int _ID)
        {
            bool bFirstBytes;
            byte[] bytes = new Byte[0];

            DbParameter DbP1 = ReportLayoutCommand.Parameters["@ID"];
            DbP1.Value = _ID;
                        
            // The single | on bools gives the same result as || here, because both sides are plain
            // comparisons.
            bFirstBytes = (FrmMain.piDatabase == 1 | FrmMain.piDatabase == 2);

            if (FrmMain.ConnectionDb2.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionDb2.Open();
            }

            if (bFirstBytes)
            {
                string strBytes = "";

                try
                {
                    strBytes = ReportLayoutCommand.ExecuteScalar().ToString();
                }
                catch
                {
                }
                bytes = System.Text.UTF8Encoding.UTF8.GetBytes(strBytes);
            }
            else
            {
                DbDataReader sqlReader = ReportLayoutCommand.ExecuteReader();
                int intSize = 0;
                while (sqlReader.Read())
                {
                    try
                    {
                        // GetBytes with a null buffer returns the field's length, so the first
                        // call sizes the array and the second call fills it.
                        intSize = (int)sqlReader.GetBytes(0, 0, null, 0, int.MaxValue);
                        bytes = new byte[intSize];
                        sqlReader.GetBytes(0, 0, bytes, 0, intSize);
                    }
                    catch
                    {
                    }
                }
                sqlReader.Close();
            }
            
            FrmMain.ConnectionDb2.Close();
            // If nothing was read, bytes is empty; the empty stream is still passed to LoadLayout,
            // and any exception it throws is swallowed.
            MemoryStream mem = new MemoryStream(bytes);
            mem.Position = 0;
            try
            {
                report.LoadLayout(mem);
            }
            catch
            {

            }
            mem.Close();
        }
        /// <summary>
        /// Serializes report's layout and sends it to udp_report_update on ConnectionStd1, together
        /// with the employee id, GetTimeStamp's value and _ID. Execute errors are shown in a
        /// warning box titled FrmMain.psTitle instead of being thrown.
        /// </summary>
        public void SaveReport(XtraReport report, int _ID)
        {
            OdbcCommand odbcCmdInsert = new OdbcCommand();
            odbcCmdInsert.Connection = FrmMain.ConnectionStd1;
            odbcCmdInsert.CommandText = "udp_report_update";

            // OdbcCommand binds parameters by position, not by name, so the order of these Add
            // calls has to match the procedure's argument order.
            odbcCmdInsert.Parameters.Add("@Employee_id", OdbcType.NVarChar, 10).Value = FrmMain.psEmployee_id;

            // Only piDatabase 4 declares the layout as VarBinary. The value itself is text for
            // databases 1 and 2 and bytes for all others.
            if (FrmMain.piDatabase == 4)
            {
                odbcCmdInsert.Parameters.Add("@xml_data", OdbcType.VarBinary);
            }
            else 
            {
                odbcCmdInsert.Parameters.Add("@xml_data", OdbcType.NVarChar);
            }

            odbcCmdInsert.Parameters.Add("@Update_Date", OdbcType.DateTime).Value = GetTimeStamp();
            odbcCmdInsert.Parameters.Add("@ID", OdbcType.Int).Value = _ID;
            

            if (FrmMain.ConnectionStd1.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd1.Open();
            }

            
            MemoryStream stream = new MemoryStream();
            // Databases 1 and 2 receive the layout as a string, read back by StreamReader with its
            // default encoding detection; CreateReport turns it into UTF-8 bytes when loading.
            // Other databases receive the raw bytes.
            if (FrmMain.piDatabase == 1 | FrmMain.piDatabase == 2)
            {
                report.SaveLayout(stream);                
                // SaveLayout leaves the stream at its end, so Position must be reset to 0 before
                // reading it back.
                stream.Position = 0;
                StreamReader sr = new StreamReader(stream);
                string srs = sr.ReadToEnd();
                odbcCmdInsert.Parameters["@xml_data"].Value = srs;
            }
            else
            {
                report.SaveLayout(stream);
                stream.Position = 0;
                Byte[] bytes = new Byte[stream.Length];
                int i_Length = (int)stream.Length;
                // A single Read is enough for a MemoryStream, which returns all the requested
                // bytes it holds.
                stream.Read(bytes, 0, i_Length);
                odbcCmdInsert.Parameters["@xml_data"].Value = bytes;
            }
            
            try
            {
                odbcCmdInsert.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            stream.Close();
            FrmMain.ConnectionStd1.Close(); 
        }
        public void SaveReportNew(XtraReport report, string _Name, string _RepType)
        {
            OdbcCommand odbcCmdInsert = new OdbcCommand();
            odbcCmdInsert.Connection = FrmMain.ConnectionStd1;
            odbcCmdInsert.CommandText = "udp_report_update_new";

            odbcCmdInsert.Parameters.Add("@Employee_id", OdbcType.NVarChar, 10).Value = FrmMain.psEmployee_id;
            odbcCmdInsert.Parameters.Add("@RepType", OdbcType.NVarChar, 3).Value = _RepType;
            odbcCmdInsert.Parameters.Add("@Name", OdbcType.NVarChar, 50).Value = _Name;
            
            if (FrmMain.piDatabase == 4)
            {
                odbcCmdInsert.Parameters.Add("@xml_data", OdbcType.VarBinary);
            }
            else
            {
                odbcCmdInsert.Parameters.Add("@xml_data", OdbcType.NVarChar);
            }

            // Because parameters bind by position, @isDefault must stay between @xml_data and
            // @isOther.
            if (FrmMain.psLanguage == "En")
            {
                odbcCmdInsert.Parameters.Add("@isDefault", OdbcType.Bit).Value = true;
            }
            else
            {
                odbcCmdInsert.Parameters.Add("@isDefault", OdbcType.Bit).Value = false;
            }

            odbcCmdInsert.Parameters.Add("@isOther", OdbcType.Bit).Value = false;
            odbcCmdInsert.Parameters.Add("@Update_Date", OdbcType.DateTime).Value = GetTimeStamp();          
            if (FrmMain.ConnectionStd1.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd1.Open();
            }

            
            MemoryStream stream = new MemoryStream();
            if (FrmMain.piDatabase == 1 | FrmMain.piDatabase == 2)
            {
                report.SaveLayout(stream);                
                stream.Position = 0;
                StreamReader sr = new StreamReader(stream);
                string srs = sr.ReadToEnd();
                odbcCmdInsert.Parameters["@xml_data"].Value = srs;
            }
            else
            {
                report.SaveLayout(stream);
                stream.Position = 0;
                Byte[] bytes = new Byte[stream.Length];
                int i_Length = (int)stream.Length;
                stream.Read(bytes, 0, i_Length);
                odbcCmdInsert.Parameters["@xml_data"].Value = bytes;
            }
            
            try
            {
                odbcCmdInsert.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            stream.Close(); 
            FrmMain.ConnectionStd1.Close();
        }
        /// <summary>
        /// Works like SaveReport but also sends report.Tag as text to udp_report_update_tag. Tag
        /// must not be null, since ToString is called on it while the parameters are built, before
        /// the connection is opened.
        /// </summary>
        public void SaveReportTag(XtraReport report, int _ID)
        {
            OdbcCommand odbcCmdInsert = new OdbcCommand();
            odbcCmdInsert.Connection = FrmMain.ConnectionStd1;
            odbcCmdInsert.CommandText = "udp_report_update_tag";

            odbcCmdInsert.Parameters.Add("@Employee_id", OdbcType.NVarChar, 10).Value = FrmMain.psEmployee_id;

            if (FrmMain.piDatabase == 4)
            {
                odbcCmdInsert.Parameters.Add("@xml_data", OdbcType.VarBinary);
            }
            else
            {
                odbcCmdInsert.Parameters.Add("@xml_data", OdbcType.NVarChar);
            }
            odbcCmdInsert.Parameters.Add("@Tag", OdbcType.NVarChar).Value = report.Tag.ToString();
            odbcCmdInsert.Parameters.Add("@Update_Date", OdbcType.DateTime).Value = GetTimeStamp();
            odbcCmdInsert.Parameters.Add("@ID", OdbcType.Int).Value = _ID;


            if (FrmMain.ConnectionStd1.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd1.Open();
            }


            MemoryStream stream = new MemoryStream();
            if (FrmMain.piDatabase == 1 | FrmMain.piDatabase == 2)
            {
                report.SaveLayout(stream);
                stream.Position = 0;
                StreamReader sr = new StreamReader(stream);
                string srs = sr.ReadToEnd();
                odbcCmdInsert.Parameters["@xml_data"].Value = srs;
            }
            else
            {
                report.SaveLayout(stream);
                stream.Position = 0;
                Byte[] bytes = new Byte[stream.Length];
                int i_Length = (int)stream.Length;
                stream.Read(bytes, 0, i_Length);
                odbcCmdInsert.Parameters["@xml_data"].Value = bytes;
            }

            try
            {
                odbcCmdInsert.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            stream.Close();
            FrmMain.ConnectionStd1.Close();
        }
        public void SaveReportNewTag(XtraReport report, string _Name, string _RepType)
        {
            OdbcCommand odbcCmdInsert = new OdbcCommand();
            odbcCmdInsert.Connection = FrmMain.ConnectionStd1;
            odbcCmdInsert.CommandText = "udp_report_update_new_tag";

            odbcCmdInsert.Parameters.Add("@Employee_id", OdbcType.NVarChar, 10).Value = FrmMain.psEmployee_id;
            odbcCmdInsert.Parameters.Add("@RepType", OdbcType.NVarChar, 3).Value = _RepType;
            odbcCmdInsert.Parameters.Add("@Name", OdbcType.NVarChar, 50).Value = _Name;

            if (FrmMain.piDatabase == 4)
            {
                odbcCmdInsert.Parameters.Add("@xml_data", OdbcType.VarBinary);
            }
            else
            {
                odbcCmdInsert.Parameters.Add("@xml_data", OdbcType.NVarChar);
            }

            if (FrmMain.psLanguage == "En")
            {
                odbcCmdInsert.Parameters.Add("@isDefault", OdbcType.Bit).Value = true;
            }
            else
            {
                odbcCmdInsert.Parameters.Add("@isDefault", OdbcType.Bit).Value = false;
            }

            odbcCmdInsert.Parameters.Add("@isOther", OdbcType.Bit).Value = false;
            odbcCmdInsert.Parameters.Add("@Tag", OdbcType.NVarChar).Value = report.Tag.ToString();
            odbcCmdInsert.Parameters.Add("@Update_Date", OdbcType.DateTime).Value = GetTimeStamp();
            if (FrmMain.ConnectionStd1.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd1.Open();
            }


            MemoryStream stream = new MemoryStream();
            if (FrmMain.piDatabase == 1 | FrmMain.piDatabase == 2)
            {
                report.SaveLayout(stream);
                stream.Position = 0;
                StreamReader sr = new StreamReader(stream);
                string srs = sr.ReadToEnd();
                odbcCmdInsert.Parameters["@xml_data"].Value = srs;
            }
            else
            {
                report.SaveLayout(stream);
                stream.Position = 0;
                Byte[] bytes = new Byte[stream.Length];
                int i_Length = (int)stream.Length;
                stream.Read(bytes, 0, i_Length);
                odbcCmdInsert.Parameters["@xml_data"].Value = bytes;
            }

            try
            {
                odbcCmdInsert.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            stream.Close();
            FrmMain.ConnectionStd1.Close();
        }
        /// <summary>
        /// Deletes the report whose MiscTable is selected in _comboBox by calling udp_delete_report
        /// with its Code, then removes the entry at the selected index from _arlReports and
        /// rebinds. The combo must be bound to _arlReports in the same order, and an item must be
        /// selected because Code is read from it. The list entry is removed even when the delete
        /// raised an error, since that error is only displayed.
        /// </summary>
        public void DeleteReport(ArrayList _arlReports, ArrayList _arlReports1, ComboBox _comboBox)
        {
            MiscTable miscTable = new MiscTable();
            miscTable = (MiscTable)_comboBox.SelectedItem;
            OdbcCommand odbcCmdInsert = new OdbcCommand();
            odbcCmdInsert.Connection = FrmMain.ConnectionStd1;

            odbcCmdInsert.CommandText = "udp_delete_report " + miscTable.Code;
            if (FrmMain.ConnectionStd1.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd1.Open();
            }
            try
            {
                odbcCmdInsert.ExecuteNonQuery();
            }
            catch (Exception e)
            {

                MessageBox.Show(e.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            FrmMain.ConnectionStd1.Close();
            // The index is read before anything changes the selection. The combo points at
            // _arlReports1 while _arlReports is modified, then is bound back so it shows the
            // shortened list, and the selection resets to the first item.
            int i_Pos = _comboBox.SelectedIndex;
            _comboBox.SelectedIndex = 0;
            _comboBox.DataSource = _arlReports1;
            if (i_Pos != -1)
            {
                _arlReports.RemoveAt(i_Pos);
            }
            _comboBox.DataSource = _arlReports;
            _comboBox.SelectedIndex = 0;
        }
        /// <summary>
        /// Re-encodes _InImage as JPEG at quality 15, on Encoder.Quality's 0–100 scale, and shows
        /// the decoded result in the DevExpress PictureEdit, so the control displays the compressed
        /// image.
        /// </summary>
        public void SaveJpegX(Image _InImage, PictureEdit _PictureBox1)
        {

            long lQuality = 15;
            EncoderParameter myEncoderParameter = new EncoderParameter(Encoder.Quality, lQuality);
            // If no JPEG encoder is installed, GetEncoderInfo returns null, and that null is what
            // Save receives.
            ImageCodecInfo myImageCodecInfo = GetEncoderInfo("image/jpeg");
            EncoderParameters myEncoderParameters = new EncoderParameters(1);
            myEncoderParameters.Param[0] = myEncoderParameter;
            MemoryStream stream = new MemoryStream();
            _InImage.Save(stream, myImageCodecInfo, myEncoderParameters);
            // The stream stays open because an Image created by FromStream needs its stream for
            // the whole life of the image.
            _PictureBox1.Image = Image.FromStream(stream);
            
        }
        /// <summary>
        /// Does the same as SaveJpegX, but for a WinForms PictureBox.
        /// </summary>
        public void SaveJpeg(Image _InImage, PictureBox _PictureBox1)
        {
            long lQuality = 15;
            EncoderParameter myEncoderParameter = new EncoderParameter(Encoder.Quality, lQuality);
            ImageCodecInfo myImageCodecInfo = GetEncoderInfo("image/jpeg");
            EncoderParameters myEncoderParameters = new EncoderParameters(1);
            myEncoderParameters.Param[0] = myEncoderParameter;
            MemoryStream stream = new MemoryStream();
            _InImage.Save(stream, myImageCodecInfo, myEncoderParameters);
            _PictureBox1.Image = Image.FromStream(stream);
        }
        /// <summary>
        /// Scans the installed GDI+ encoders in order and returns the first whose MimeType matches
        /// exactly (case-sensitive), or null if none does.
        /// </summary>
        public static ImageCodecInfo GetEncoderInfo(String mimeType)
        {
            int j;
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }
        /// <summary>
        /// Follows the same flow as GetLastNumber using sp_get_check_numberInc, sharing the
        /// odbcCommand and storedNumber fields, and returns "" when the call fails or yields null.
        /// </summary>
        public string GetLastNumberCheck(string ID)
        {
            storedNumber = "";
            odbcCommand.CommandText = "EXEC sp_get_check_numberInc '" + EscapeSqlText(ID) + "'";
            odbcCommand.Connection = FrmMain.ConnectionStd1;
            if (FrmMain.ConnectionStd1.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd1.Open();
            }
            try
            {
                storedNumber = odbcCommand.ExecuteScalar().ToString();
            }
            catch
            {
            }
            FrmMain.ConnectionStd1.Close();
            return storedNumber;
        }        
    }
}
