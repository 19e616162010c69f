/*
 * Builds parameterized ODBC UPDATE and INSERT commands for a fixed set of table names, and writes
 * an email message as a MIME text file with base64 attachments. The command methods take a command
 * object owned by the caller. For a recognized table name they overwrite its CommandText and
 * append parameters in placeholder order; the caller then sets the values and executes it.
 * createEmail writes the headers and a plain text part, then calls putAttachements once per
 * attachment path on the same StreamWriter, so each part lands between boundary lines. It reports
 * success as a boolean rather than throwing.
 */
using System;
using System.Data.Odbc;
using System.IO;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Text;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace LorveNia
{
    public partial class GeneralPurpose
    {
        /// <summary>
        /// Configures the command for an UPDATE of the table named by _File. The match is exact and
        /// case-sensitive, and a name other than "OICTH" or "OMATH" leaves the command untouched.
        /// Parameters.Add appends, so the command should arrive with an empty collection; otherwise
        /// earlier parameters would sit in front and take the first placeholders.
        /// </summary>
        public void SetUpdateCommand(string _File, OdbcCommand _OdbcCommand) 
        {
            if (_File == "OICTH")
            {
                // ODBC binds "?" placeholders by position, not by name, so the Add calls below
                // must follow the SET list exactly. The parameter names only serve as keys for
                // callers setting Value.
                _OdbcCommand.CommandText = "UPDATE OICTH SET Number = ?, AccountNum = ?, AccountName = ?, BillAddress = ?, Amount = ?, PayCash = ?, Refund = ?, PayByCheque = ? , PayByCash = ?, PayOthers = ?, D_Number = ?, D_MONTH = ?, D_YEAR = ?, AdvPaymentNum = ?, CenterCode = ?, Cheque1 = ?, Cheque1Amount = ?, Cheque2 = ?, Cheque2Amount = ?, Cheque3 = ?, Cheque3Amount = ?, Cheque4 = ?, Cheque4Amount = ?, Cheque5 = ?, Cheque5Amount = ?, Cheque1Bank = ?, Cheque2Bank = ?, Cheque3Bank = ?, Cheque4Bank = ?, Cheque5Bank = ?, RefundType = ?, RefundAmount = ?, RefundBank = ?, RefundLoc = ?, BillDate = ?, BillUid = ? WHERE id = ?";
                // The third argument is the size; for NVarChar it is the maximum length sent, so
                // "Number" carries at most 10 characters.
                _OdbcCommand.Parameters.Add("Number", OdbcType.NVarChar, 10);
                _OdbcCommand.Parameters.Add("AccountNum", OdbcType.NVarChar, 15);
                _OdbcCommand.Parameters.Add("AccountName", OdbcType.NVarChar, 200);
                // With no size given, the provider decides the length from the value assigned
                // later.
                _OdbcCommand.Parameters.Add("BillAddress", OdbcType.NVarChar);
                _OdbcCommand.Parameters.Add("Amount", OdbcType.Double);
                _OdbcCommand.Parameters.Add("PayCash", OdbcType.Double);
                _OdbcCommand.Parameters.Add("Refund", OdbcType.Double);
                _OdbcCommand.Parameters.Add("PayByCheque", OdbcType.Double);
                _OdbcCommand.Parameters.Add("PayByCash", OdbcType.Double);
                _OdbcCommand.Parameters.Add("PayOthers", OdbcType.Double);
                _OdbcCommand.Parameters.Add("D_Number", OdbcType.NVarChar, 15);
                _OdbcCommand.Parameters.Add("D_MONTH", OdbcType.Int);
                _OdbcCommand.Parameters.Add("D_YEAR", OdbcType.Int);
                _OdbcCommand.Parameters.Add("AdvPaymentNum", OdbcType.NVarChar, 15);
                _OdbcCommand.Parameters.Add("CenterCode", OdbcType.NVarChar);
                _OdbcCommand.Parameters.Add("Cheque1", OdbcType.Double);
                _OdbcCommand.Parameters.Add("Cheque1Amount", OdbcType.Double);
                _OdbcCommand.Parameters.Add("Cheque2", OdbcType.Double);
                _OdbcCommand.Parameters.Add("Cheque2Amount", OdbcType.Double);
                _OdbcCommand.Parameters.Add("Cheque3", OdbcType.Double);
                _OdbcCommand.Parameters.Add("Cheque3Amount", OdbcType.Double);
                _OdbcCommand.Parameters.Add("Cheque4", OdbcType.Double);
                _OdbcCommand.Parameters.Add("Cheque4Amount", OdbcType.Double);
                _OdbcCommand.Parameters.Add("Cheque5", OdbcType.Double);
                _OdbcCommand.Parameters.Add("Cheque5Amount", OdbcType.Double);
                _OdbcCommand.Parameters.Add("Cheque1Bank", OdbcType.Double);
                _OdbcCommand.Parameters.Add("Cheque2Bank", OdbcType.Double);
                _OdbcCommand.Parameters.Add("Cheque3Bank", OdbcType.Double);
                _OdbcCommand.Parameters.Add("Cheque4Bank", OdbcType.Double);
                _OdbcCommand.Parameters.Add("Cheque5Bank", OdbcType.Double);
                _OdbcCommand.Parameters.Add("RefundType", OdbcType.Double);
                _OdbcCommand.Parameters.Add("RefundAmount", OdbcType.Double);
                _OdbcCommand.Parameters.Add("RefundBank", OdbcType.Double);
                _OdbcCommand.Parameters.Add("RefundLoc", OdbcType.Double);
                _OdbcCommand.Parameters.Add("BillDate", OdbcType.DateTime);
                _OdbcCommand.Parameters.Add("BillUid", OdbcType.Int);
                // Added last because the WHERE clause's placeholder comes after every SET
                // placeholder; moving it up would shift every value one column over.
                _OdbcCommand.Parameters.Add("id", OdbcType.Int);
            }
            else if(  _File == "OMATH")
            {
                // Unlike the OMATH insert, this UPDATE leaves DocLine and BillDate out, so a row's
                // line number and bill date keep their stored values.
                _OdbcCommand.CommandText = "UPDATE OMATH SET DocNum = ?, DocDateDue = ?,Project = ?,PrjName = ?, TaxDays = ?, DueAmnt = ?, Ratio=?,LineSeq = ?, BranchCode=?, RelatedUID = ? WHERE id = ?";
                _OdbcCommand.Parameters.Add("DocNum", OdbcType.NVarChar, 10);
                // A size of 0 on a DateTime parameter sets no explicit length.
                _OdbcCommand.Parameters.Add("DocDateDue", OdbcType.DateTime, 0);
                _OdbcCommand.Parameters.Add("Project", OdbcType.NVarChar, 15);
                _OdbcCommand.Parameters.Add("PrjName", OdbcType.NVarChar, 100);
                _OdbcCommand.Parameters.Add("TaxDays", OdbcType.NVarChar, 200);
                _OdbcCommand.Parameters.Add("DueAmnt", OdbcType.Double);
                _OdbcCommand.Parameters.Add("Ratio", OdbcType.Double);
                _OdbcCommand.Parameters.Add("LineSeq", OdbcType.NVarChar);
                _OdbcCommand.Parameters.Add("BranchCode", OdbcType.NVarChar);
                _OdbcCommand.Parameters.Add("RelatedUID", OdbcType.NVarChar, 15);
                // Matches the trailing WHERE id placeholder, as in the OICTH branch.
                _OdbcCommand.Parameters.Add("id", OdbcType.Int);
            }
        }
        /// <summary>
        /// Configures the command for an INSERT into the table named by _File, using the same
        /// exact-match and append-only rules as SetUpdateCommand. An unrecognized name leaves
        /// CommandText and Parameters unchanged. No id column appears in any of the column lists.
        /// </summary>
        public void SetInsertCommand(string _File, OdbcCommand _OdbcCommand)
        {
            if(_File == "OMATH")
            {
                // Twelve columns and twelve placeholders; the twelve Add calls below follow the
                // column order one for one.
                _OdbcCommand.CommandText = "INSERT INTO OMATH(DocNum, DocLine , DocDateDue ,Project ,PrjName , TaxDays , DueAmnt , Ratio,LineSeq , BranchCode ,RelatedUID ,BillDate ) VALUES(?, ? , ? , ? , ? , ? , ? , ? , ? , ? , ? , ?)";
                _OdbcCommand.Parameters.Add("DocNum", OdbcType.NVarChar, 10);
                _OdbcCommand.Parameters.Add("DocLine", OdbcType.NVarChar, 2);
                _OdbcCommand.Parameters.Add("DocDateDue", OdbcType.DateTime, 0);
                _OdbcCommand.Parameters.Add("Project", OdbcType.NVarChar, 15);
                _OdbcCommand.Parameters.Add("PrjName", OdbcType.NVarChar, 100);
                _OdbcCommand.Parameters.Add("TaxDays", OdbcType.NVarChar, 200);
                _OdbcCommand.Parameters.Add("DueAmnt", OdbcType.Double);
                _OdbcCommand.Parameters.Add("Ratio", OdbcType.Double);
                _OdbcCommand.Parameters.Add("LineSeq", OdbcType.NVarChar);
                _OdbcCommand.Parameters.Add("BranchCode", OdbcType.NVarChar);
                _OdbcCommand.Parameters.Add("RelatedUID", OdbcType.NVarChar, 15);
                _OdbcCommand.Parameters.Add("BillDate", OdbcType.DateTime);
            }
            else if (_File == "ACA1" )
            {
                // Twelve columns starting with AcctCode, bound positionally by the twelve
                // parameters added next.
                _OdbcCommand.CommandText = "INSERT INTO ACA1(AcctCode,DocNum , DocLine , DocDate , AccountNum , AccountName , BillAddress , Amount , D_Number ,LineSeq , BranchCode ,BillDate ) VALUES(?,?, ? , ? , ? , ? , ? , ? , ? ,?, ?, ? )";
                _OdbcCommand.Parameters.Add("AcctCode", OdbcType.NVarChar, 10);
                _OdbcCommand.Parameters.Add("DocNum", OdbcType.NVarChar, 10);
                _OdbcCommand.Parameters.Add("DocLine", OdbcType.NVarChar, 2);
                _OdbcCommand.Parameters.Add("DocDate", OdbcType.DateTime, 0);
                _OdbcCommand.Parameters.Add("AccountNum", OdbcType.NVarChar, 15);
                _OdbcCommand.Parameters.Add("AccountName", OdbcType.NVarChar, 200);
                _OdbcCommand.Parameters.Add("BillAddress", OdbcType.Double);
                _OdbcCommand.Parameters.Add("Amount", OdbcType.Double);
                _OdbcCommand.Parameters.Add("D_Number", OdbcType.NVarChar, 15);
                _OdbcCommand.Parameters.Add("LineSeq", OdbcType.NVarChar);
                _OdbcCommand.Parameters.Add("BranchCode", OdbcType.NVarChar);
                _OdbcCommand.Parameters.Add("BillDate", OdbcType.DateTime);
			}
            else if (_File == "OPCH")
            {
                // Twenty-one columns and twenty-one placeholders, in the same column order as the
                // OINV branch. The parameters below follow this order, so a column added here
                // needs its parameter at the matching position.
                _OdbcCommand.CommandText = "INSERT INTO OPCH(DocNum,DocLine,DocDate,CardCode,CardName,Quantity,Price,DiscPrcnt,VatPrcnt,TotalPrice,ItemCode,ItemName,ItemDesc,BillAddress,CenterCode,VatStatus,LevyStatus,LineSeq,BranchCode,RelatedUID,BillDate) VALUES(?, ?, ?, ?, ?, ?, ?, ?, ? , ? , ? , ? , ? , ? , ? , ? , ? , ? , ? , ? , ?)";
                _OdbcCommand.Parameters.Add("DocNum", OdbcType.NVarChar, 10);
                _OdbcCommand.Parameters.Add("DocLine", OdbcType.Double);
                _OdbcCommand.Parameters.Add("DocDate", OdbcType.Double);
                _OdbcCommand.Parameters.Add("CardCode", OdbcType.Double);
                _OdbcCommand.Parameters.Add("CardName", OdbcType.NVarChar, 100);
                _OdbcCommand.Parameters.Add("Quantity", OdbcType.NVarChar, 13);
                _OdbcCommand.Parameters.Add("Price", OdbcType.NVarChar, 15);
                _OdbcCommand.Parameters.Add("DiscPrcnt", OdbcType.Bit);
                _OdbcCommand.Parameters.Add("VatPrcnt", OdbcType.Bit);
                _OdbcCommand.Parameters.Add("TotalPrice", OdbcType.Bit);
                _OdbcCommand.Parameters.Add("ItemCode", OdbcType.NVarChar);
                _OdbcCommand.Parameters.Add("ItemName", OdbcType.NVarChar);
                _OdbcCommand.Parameters.Add("ItemDesc", OdbcType.DateTime, 0);
                _OdbcCommand.Parameters.Add("BillAddress", OdbcType.DateTime, 0);
                _OdbcCommand.Parameters.Add("CenterCode", OdbcType.DateTime, 0);
                _OdbcCommand.Parameters.Add("VatStatus", OdbcType.Double);
                _OdbcCommand.Parameters.Add("LevyStatus", OdbcType.Double);
                _OdbcCommand.Parameters.Add("LineSeq", OdbcType.DateTime, 0);
                _OdbcCommand.Parameters.Add("BranchCode", OdbcType.Bit);
                _OdbcCommand.Parameters.Add("RelatedUID", OdbcType.NVarChar, 15);
                _OdbcCommand.Parameters.Add("BillDate", OdbcType.DateTime);
            }
            else if (_File == "OINV")
            {
                // Same column list as OPCH, differing only in the target table.
                _OdbcCommand.CommandText = "INSERT INTO OINV(DocNum,DocLine,DocDate,CardCode,CardName,Quantity,Price,DiscPrcnt,VatPrcnt,TotalPrice,ItemCode,ItemName,ItemDesc,BillAddress,CenterCode,VatStatus,LevyStatus,LineSeq,BranchCode,RelatedUID,BillDate) VALUES(?, ?, ? , ? , ? , ? , ? , ? , ? , ?, ?, ? , ?, ?, ?, ?, ?, ?, ?, ?, ? )";
                _OdbcCommand.Parameters.Add("DocNum", OdbcType.NVarChar, 10);
                _OdbcCommand.Parameters.Add("DocLine", OdbcType.Double);
                _OdbcCommand.Parameters.Add("DocDate", OdbcType.Double);
                _OdbcCommand.Parameters.Add("CardCode", OdbcType.Double);
                _OdbcCommand.Parameters.Add("CardName", OdbcType.NVarChar, 100);
                _OdbcCommand.Parameters.Add("Quantity", OdbcType.NVarChar, 13);
                _OdbcCommand.Parameters.Add("Price", OdbcType.NVarChar, 15);
                _OdbcCommand.Parameters.Add("DiscPrcnt", OdbcType.Bit);
                _OdbcCommand.Parameters.Add("VatPrcnt", OdbcType.Bit);
                _OdbcCommand.Parameters.Add("TotalPrice", OdbcType.Bit);
                _OdbcCommand.Parameters.Add("ItemCode", OdbcType.NVarChar);
                _OdbcCommand.Parameters.Add("ItemName", OdbcType.NVarChar);
                _OdbcCommand.Parameters.Add("ItemDesc", OdbcType.DateTime, 0);
                _OdbcCommand.Parameters.Add("BillAddress", OdbcType.DateTime, 0);
                _OdbcCommand.Parameters.Add("CenterCode", OdbcType.DateTime, 0);
                _OdbcCommand.Parameters.Add("VatStatus", OdbcType.Double);
                _OdbcCommand.Parameters.Add("LevyStatus", OdbcType.Double);
                _OdbcCommand.Parameters.Add("LineSeq", OdbcType.DateTime, 0);
                _OdbcCommand.Parameters.Add("BranchCode", OdbcType.Bit);
                _OdbcCommand.Parameters.Add("RelatedUID", OdbcType.NVarChar, 15);
                _OdbcCommand.Parameters.Add("BillDate", OdbcType.DateTime);
                // Parameters are bound by position, so these two come after BillDate, past the
                // last column listed in the INSERT.
                _OdbcCommand.Parameters.Add("Remarks", OdbcType.NVarChar, 50);
                _OdbcCommand.Parameters.Add("DueDate", OdbcType.DateTime, 0);
            }
        }
        /// <summary>
        /// Writes a MIME message to fileName and returns true, or returns false if any step throws,
        /// including a missing attachment or a null mailAttach. FileMode.Create replaces an
        /// existing file, and FileShare.None keeps others from opening it while it is written.
        /// </summary>
        public bool createEmail(string fileName,string mailFrom, string mailTo, string mailSubject , string mailText, 
                string[] mailAttach)
        {
            string att = string.Empty;
            FileStream aFile;
                StreamWriter sw;
                try
                {
                    aFile = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                    sw = new StreamWriter(aFile, Encoding.Default);
                    // The extra (char)13 puts a carriage return before the newline that WriteLine
                    // itself adds.
                    sw.WriteLine("From:" + mailFrom + (char)(13));
                    sw.WriteLine("To:" + mailTo + (char)(13));
                    sw.WriteLine("Subject:" + mailSubject);
                    // The date uses the current culture's short date format, with no time of day.
                    sw.WriteLine("Date:" + DateTime.Now.ToShortDateString());
                    sw.WriteLine("Mime-Version: 1.0");
                    sw.WriteLine("Related-Type: multipart/mixed;");
                    // This boundary string separates every part below, so the body text and
                    // attachment content must not contain a line equal to it.
                    sw.WriteLine("Content-Type: multipart/mixed; boundary=\"proconod_generated_document_50401f05df925\"");
                    // X-Unsent: 1 asks mail clients that honor it to open the file as an unsent
                    // draft rather than a received message.
                    sw.WriteLine("X-Unsent: 1");
                    sw.WriteLine("X-Priority: 3");
                    sw.WriteLine("X-MSMail-Priority: Normal");
                    sw.WriteLine("Importance: Normal");
                    // The blank line ends the headers; the preamble text that follows it is shown
                    // only by clients without MIME support.
                    sw.WriteLine("");
                    sw.WriteLine("This is a multi-part message in MIME format.");
                    sw.WriteLine("");
                    sw.WriteLine("--proconod_generated_document_50401f05df925");
                    sw.WriteLine("Content-Type: text/plain; charset=\"utf-8\"");
                    sw.WriteLine("Content-Transfer-Encoding: 7bit");
                    sw.WriteLine("Content-Disposition: inline");
                    sw.WriteLine("");
                    // mailText is written as is. Any line breaks inside it become part of the text
                    // part.
                    sw.WriteLine(mailText);
                    sw.WriteLine("");
                    // An empty array yields a message with the text part only, since the closing
                    // boundary is still written.
                    for (int i=0;i<mailAttach.Length;i++)
                    {
                        sw.WriteLine("--proconod_generated_document_50401f05df925");
                        // Takes the part after the last backslash as the shown name. For
                        // "C:\out\inv.pdf", LastIndexOf gives 6, so Substring(7, 14 - 6 - 1)
                        // returns "inv.pdf". With no backslash, LastIndexOf gives -1 and the whole
                        // path is used.
                        att = mailAttach[i].Substring(mailAttach[i].LastIndexOf("\\") + 1, mailAttach[i].Length - mailAttach[i].LastIndexOf("\\") - 1);
                        putAttachements(sw, mailAttach[i], att);
                    }
                    // The trailing "--" marks the closing boundary, after which no more parts are
                    // expected.
                    sw.WriteLine("--proconod_generated_document_50401f05df925--");     
                    // Flushing and closing the writer before returning true ensures the whole
                    // message is on disk.
                    sw.Flush();
                    sw.Close();
                    aFile.Close();
                    return true;
                }
                catch
                {  
                    return false;
                }         
        }
        /// <summary>
        /// Writes one attachment part's headers and its base64 body to sw. The caller has already
        /// written the opening boundary line. If the file cannot be opened or read, the exception
        /// reaches createEmail's catch, which returns false.
        /// </summary>
        private void putAttachements(StreamWriter sw,string Filename, string name)
        {
            byte[] array;
            FileStream fs = new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.None);
            // Every attachment is labelled application/pdf whatever its extension. The lines that
            // follow begin with a space, which continues the preceding header line.
            sw.WriteLine("Content-Type: application/pdf;");
            sw.WriteLine(" name=" + name);
            sw.WriteLine("Content-Transfer-Encoding: base64");
            sw.WriteLine("Content-Disposition: attachment;");
            sw.WriteLine(" filename=" + name);
            // The blank line separates this part's headers from its encoded content.
            sw.WriteLine("");
            // The whole file is loaded into memory at once; the int cast limits it to files under
            // 2 GB.
            array = new byte[(int)fs.Length];
            fs.Read(array,0, (int)fs.Length);
            // The base64 text is written as one unbroken line, followed by a blank line before the
            // next boundary.
            sw.WriteLine(Convert.ToBase64String(array));
            sw.WriteLine("");
            fs.Close();
        }
    }
}
