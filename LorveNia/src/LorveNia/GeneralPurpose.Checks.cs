/*
 * Checks whether records exist in the ODBC database behind FrmMain.ConnectionStd1, fills
 * caller-supplied ArrayLists with MiscTable entries for combo boxes, reads one control definition,
 * and spells out an amount with currency words. Each database method points the shared odbcCommand
 * at that connection and opens it if it is closed. It then runs SQL joined from bv.axad fragments
 * and caller values passed through SqlText, and closes the connection on normal return. Because
 * the command, the reader and the connection are shared, calls must run one at a time, and each
 * call overwrites the command's text. The Check methods turn a scalar result into a bool, and the
 * combo methods append rows to the caller's list.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;

namespace LorveNia
{
    public partial class GeneralPurpose
    {
        /// <summary>
        /// Doubles every single quote so a caller value can sit inside a quoted SQL literal, for
        /// example O'Neil becomes O''Neil; null is returned as null, and concatenating null adds
        /// nothing to the query text.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region GetProcedureFunction
        /// <summary>
        /// Picks one of sixty query shapes by _Table (0 to 59) and splices the escaped code into
        /// it. The result is true only when the query returns a value that int.Parse accepts. Cases
        /// 3 and 4 build the same text, as do cases 8 and 33. Some shapes also splice
        /// FrmMain.pszFalse, either before the code or after a fragment that follows it.
        /// </summary>
        public bool CheckExisting(int _Table, string _Code)
        {
            Boolean Result = false;

            // The connection is shared; it is opened only when closed and is always closed again
            // before this method returns.
            if (FrmMain.ConnectionStd1.State == ConnectionState.Closed)
                FrmMain.ConnectionStd1.Open();

            odbcCommand.Connection = FrmMain.ConnectionStd1;

            // -1 marks that no value was parsed; it keeps that value whenever the parse below
            // throws.
            int ReturnResult = -1;
            string SafeCode = SqlText(_Code);

            switch (_Table)
            {
                case 0:
                    odbcCommand.CommandText = bv.axad(785023) + FrmMain.pszFalse + bv.axad(784906) + SafeCode + bv.axad(5791);
                    break;
                case 1:
                    odbcCommand.CommandText = bv.axad(784958) + SafeCode + bv.axad(5791);
                    break;
                case 2:
                    odbcCommand.CommandText = bv.axad(785105) + SafeCode + bv.axad(5791);
                    break;
                case 3:
                    odbcCommand.CommandText = bv.axad(785132) + SafeCode + bv.axad(785031) + SafeCode + bv.axad(5791);
                    break;
                case 4:
                    odbcCommand.CommandText = bv.axad(785132) + SafeCode + bv.axad(785031) + SafeCode + bv.axad(5791);
                    break;
                case 5:
                    odbcCommand.CommandText = bv.axad(785077) + FrmMain.pszFalse + bv.axad(779585) + SafeCode + bv.axad(5791);
                    break;
                case 6:
                    odbcCommand.CommandText = bv.axad(779636) + SafeCode + bv.axad(5791);
                    break;
                case 7:
                    odbcCommand.CommandText = bv.axad(779579) + SafeCode + bv.axad(5791);
                    break;
                case 8:
                    odbcCommand.CommandText = bv.axad(779760) + SafeCode + bv.axad(5791);
                    break;
                case 9:
                    odbcCommand.CommandText = bv.axad(779661) + SafeCode + bv.axad(5791);
                    break;
                case 10:
                    odbcCommand.CommandText = bv.axad(779359) + SafeCode + bv.axad(5791);
                    break;
                case 11:
                    odbcCommand.CommandText = bv.axad(779371) + SafeCode + bv.axad(5791);
                    break;
                case 12:
                    odbcCommand.CommandText = bv.axad(779269) + SafeCode + bv.axad(5791);
                    break;
                case 13:
                    odbcCommand.CommandText = bv.axad(779477) + FrmMain.pszFalse + bv.axad(779416) + SafeCode + bv.axad(5791);
                    break;
                case 14:
                    odbcCommand.CommandText = bv.axad(779401) + SafeCode + bv.axad(5791);
                    break;
                case 15:
                    odbcCommand.CommandText = bv.axad(780127) + SafeCode + bv.axad(5791);
                    break;
                case 16:
                    odbcCommand.CommandText = bv.axad(780136) + SafeCode + bv.axad(5791);
                    break;
                case 17:
                    odbcCommand.CommandText = bv.axad(780095) + SafeCode + bv.axad(5791);
                    break;
                case 18:
                    odbcCommand.CommandText = bv.axad(780226) + SafeCode + bv.axad(780170) + FrmMain.pszFalse;
                    break;
                case 19:
                    odbcCommand.CommandText = bv.axad(780223) + SafeCode + bv.axad(780170) + FrmMain.pszFalse;
                    break;
                case 20:
                    odbcCommand.CommandText = bv.axad(779844) + SafeCode + bv.axad(780170) + FrmMain.pszFalse;
                    break;
                case 21:
                    odbcCommand.CommandText = bv.axad(779791) + SafeCode + bv.axad(780170) + FrmMain.pszFalse;
                    break;
                case 22:
                    odbcCommand.CommandText = bv.axad(779990) + SafeCode + bv.axad(5791);
                    break;
                case 23:
                    odbcCommand.CommandText = bv.axad(779934) + SafeCode + bv.axad(5791);
                    break;
                case 24:
                    odbcCommand.CommandText = bv.axad(779942) + SafeCode + bv.axad(780170) + FrmMain.pszFalse;
                    break;
                case 25:
                    odbcCommand.CommandText = bv.axad(778619) + FrmMain.pszFalse + bv.axad(784906) + SafeCode + bv.axad(5791);
                    break;
                case 26:
                    odbcCommand.CommandText = bv.axad(778519) + SafeCode + bv.axad(5791);
                    break;
                case 27:
                    odbcCommand.CommandText = bv.axad(778715) + SafeCode + bv.axad(5791);
                    break;
                case 28:
                    odbcCommand.CommandText = bv.axad(778738) + SafeCode + bv.axad(780170) + FrmMain.pszFalse;
                    break;
                case 29:
                    odbcCommand.CommandText = bv.axad(778626) + SafeCode + bv.axad(780170) + FrmMain.pszFalse;
                    break;
                case 30:
                    odbcCommand.CommandText = bv.axad(778325) + SafeCode + bv.axad(5791);
                    break;
                case 31:
                    odbcCommand.CommandText = bv.axad(778339) + SafeCode + bv.axad(5791);
                    break;
                case 32:
                    odbcCommand.CommandText = bv.axad(778300) + SafeCode + bv.axad(5791);
                    break;
                case 33:
                    odbcCommand.CommandText = bv.axad(779760) + SafeCode + bv.axad(5791);
                    break;
                case 34:
                    odbcCommand.CommandText = bv.axad(778441) + SafeCode + bv.axad(5791);
                    break;
                case 35:
                    odbcCommand.CommandText = bv.axad(778394) + SafeCode + bv.axad(5791);
                    break;
                case 36:
                    odbcCommand.CommandText = bv.axad(778423) + SafeCode + bv.axad(5791);
                    break;
                case 37:
                    odbcCommand.CommandText = bv.axad(779076) + SafeCode + bv.axad(5791);
                    break;
                case 38:
                    odbcCommand.CommandText = bv.axad(779016) + SafeCode + bv.axad(5791);
                    break;
                case 39:
                    odbcCommand.CommandText = bv.axad(779227) + SafeCode + bv.axad(5791);
                    break;
                case 40:
                    odbcCommand.CommandText = bv.axad(779243) + SafeCode + bv.axad(5791);
                    break;
                case 41:
                    odbcCommand.CommandText = bv.axad(779140) + SafeCode + bv.axad(5791);
                    break;
                case 42:
                    odbcCommand.CommandText = bv.axad(778824) + SafeCode + bv.axad(5791);
                    break;
                case 43:
                    odbcCommand.CommandText = bv.axad(778782) + SafeCode + bv.axad(5791);
                    break;
                case 44:
                    odbcCommand.CommandText = bv.axad(778799) + SafeCode + bv.axad(5791);
                    break;
                case 45:
                    odbcCommand.CommandText = bv.axad(779007) + SafeCode + bv.axad(5791);
                    break;
                case 46:
                    odbcCommand.CommandText = bv.axad(778895) + SafeCode + bv.axad(5791);
                    break;
                case 47:
                    odbcCommand.CommandText = bv.axad(781663) + SafeCode + bv.axad(5791);
                    break;
                case 48:
                    odbcCommand.CommandText = bv.axad(781673) + SafeCode + bv.axad(5791);
                    break;
                case 49:
                    odbcCommand.CommandText = bv.axad(781627) + SafeCode + bv.axad(5791);
                    break;
                case 50:
                    odbcCommand.CommandText = bv.axad(781776) + SafeCode + bv.axad(5791);
                    break;
                case 51:
                    odbcCommand.CommandText = bv.axad(781801) + SafeCode + bv.axad(5791);
                    break;
                case 52:
                    odbcCommand.CommandText = bv.axad(781696) + SafeCode + bv.axad(5791);
                    break;
                case 53:
                    odbcCommand.CommandText = bv.axad(781394) + SafeCode + bv.axad(5791);
                    break;
                case 54:
                    odbcCommand.CommandText = bv.axad(781410) + SafeCode + bv.axad(5791);
                    break;
                case 55:
                    odbcCommand.CommandText = bv.axad(781363) + SafeCode + bv.axad(5791);
                    break;
                case 56:
                    odbcCommand.CommandText = bv.axad(781516) + SafeCode + bv.axad(5791);
                    break;
                case 57:
                    odbcCommand.CommandText = bv.axad(781456) + SafeCode + bv.axad(5791);
                    break;
                case 58:
                    odbcCommand.CommandText = bv.axad(782171) + SafeCode + bv.axad(5791);
                    break;
                case 59:
                    odbcCommand.CommandText = bv.axad(782184) + SafeCode + bv.axad(5791);
                    break;
            }

            // No rows gives a null scalar, so ToString throws; a database NULL gives an empty
            // string that int.Parse rejects. Both land in the catch and yield false. Any parsed
            // number, including 0, yields true.
            try
            {
                ReturnResult = int.Parse(odbcCommand.ExecuteScalar().ToString());
                Result = true;
            }
            catch
            {
                Result = false;
            }
            // ReturnResult differs from -1 only after a successful parse, which has already set
            // Result to true.
            if (ReturnResult != -1)
                Result = true;

            FrmMain.ConnectionStd1.Close();

            return Result;
        }

        /// <summary>
        /// Same pattern as table 5 of CheckExisting, with a second condition that adds the escaped
        /// _Reference. True only when the scalar parses as an integer.
        /// </summary>
        public bool CheckDupTax(string _Code, string _Reference)
        {
            Boolean Result = false;

            if (FrmMain.ConnectionStd1.State == ConnectionState.Closed)
                FrmMain.ConnectionStd1.Open();

            odbcCommand.Connection = FrmMain.ConnectionStd1;

            int ReturnResult = -1;

            odbcCommand.CommandText = bv.axad(785077) + FrmMain.pszFalse + bv.axad(779585) + SqlText(_Code) + bv.axad(782142) + SqlText(_Reference) + bv.axad(5791);

            try
            {
                ReturnResult = int.Parse(odbcCommand.ExecuteScalar().ToString());
                Result = true;
            }
            catch
            {
                Result = false;
            }
            if (ReturnResult != -1)
                Result = true;

            FrmMain.ConnectionStd1.Close();

            return Result;
        }

        /// <summary>
        /// Like CheckDupTax, but joins _Reference through a different fragment, so the second
        /// condition differs. True only when the scalar parses as an integer.
        /// </summary>
        public bool CheckDupTaxCus(string _Code, string _Reference)
        {
            Boolean Result = false;

            if (FrmMain.ConnectionStd1.State == ConnectionState.Closed)
                FrmMain.ConnectionStd1.Open();

            odbcCommand.Connection = FrmMain.ConnectionStd1;

            int ReturnResult = -1;

            odbcCommand.CommandText = bv.axad(785077) + FrmMain.pszFalse + bv.axad(779585) + SqlText(_Code) + bv.axad(782114) + SqlText(_Reference) + bv.axad(5791);

            try
            {
                ReturnResult = int.Parse(odbcCommand.ExecuteScalar().ToString());
                Result = true;
            }
            catch
            {
                Result = false;
            }
            if (ReturnResult != -1)
                Result = true;

            FrmMain.ConnectionStd1.Close();

            return Result;
        }
        
        /// <summary>
        /// Extends CheckDupTaxCus with a third condition on the escaped _GLTran value. The scalar
        /// must parse as an integer for the result to be true.
        /// </summary>
        public bool CheckDupTaxCus1(string _Code, string _Reference, string _GLTran)
        {
            Boolean Result = false;

            if (FrmMain.ConnectionStd1.State == ConnectionState.Closed)
                FrmMain.ConnectionStd1.Open();

            odbcCommand.Connection = FrmMain.ConnectionStd1;

            int ReturnResult = -1;

            odbcCommand.CommandText = bv.axad(785077) + FrmMain.pszFalse + bv.axad(779585) + SqlText(_Code) + bv.axad(782114) + SqlText(_Reference) + bv.axad(782295) + SqlText(_GLTran) + bv.axad(5791);

            try
            {
                ReturnResult = int.Parse(odbcCommand.ExecuteScalar().ToString());
                Result = true;
            }
            catch
            {
                Result = false;
            }
            if (ReturnResult != -1)
                Result = true;

            FrmMain.ConnectionStd1.Close();

            return Result;
        }
        #endregion

        /// <summary>
        /// Two-step test: the account matches first if it equals the single value returned by a
        /// fixed query. Otherwise it matches if a filtered lookup returns any non-null string.
        /// </summary>
        public Boolean CheckAccount(string AccNo)
        {
            string TempRecord = "";

            Boolean Result = false;

            if (FrmMain.ConnectionStd1.State == ConnectionState.Closed)
                FrmMain.ConnectionStd1.Open();

            odbcCommand.Connection = FrmMain.ConnectionStd1;

            odbcCommand.CommandText = bv.axad(782277);

            try
            {
                // A non-string scalar, such as a database NULL, makes the cast throw; the empty
                // catch then leaves TempRecord as "".
                TempRecord = (string)odbcCommand.ExecuteScalar();
            }
            catch
            { }

            // Early exit must close the connection itself, because the normal close at the end is
            // skipped.
            if (AccNo == TempRecord)
            {
                FrmMain.ConnectionStd1.Close();
                return true;
            }

            // Reuses the same command and open connection for the second query, so the first
            // query's text is simply overwritten.
            odbcCommand.CommandText = bv.axad(782228) + FrmMain.pszFalse + bv.axad(782241) + SqlText(AccNo) + bv.axad(5791);

            try
            {
                TempRecord = (string)odbcCommand.ExecuteScalar();

                // No matching row gives null, which means false; a NULL column value fails the
                // cast and also ends as false through the catch.
                if (TempRecord == null)
                    Result = false;
                else
                    Result = true;
            }
            catch
            { Result = false; }

            FrmMain.ConnectionStd1.Close();

            return Result;
        }

        /// <summary>
        /// Counts or looks up attachments for a reference and record type. The reference appears
        /// four times in one clause, and the scalar must parse as an integer for the result to be
        /// true.
        /// </summary>
        public Boolean CheckAttached(string _ReferenceNo, string _RecordType)
        {
            Boolean Result = false;

            if (FrmMain.ConnectionStd1.State == ConnectionState.Closed)
                FrmMain.ConnectionStd1.Open();

            odbcCommand.Connection = FrmMain.ConnectionStd1;

            int ReturnResult = -1;

            string InvoiceNumber;
            string SafeReferenceNo = SqlText(_ReferenceNo);

            // Builds a clause that tests the same escaped reference in four positions, then
            // appends it after the record-type condition on the next line.
            InvoiceNumber = bv.axad(781910) + SafeReferenceNo + bv.axad(781895) + SafeReferenceNo + bv.axad(781928) + SafeReferenceNo + bv.axad(781842) + SafeReferenceNo + bv.axad(781829);
            odbcCommand.CommandText = bv.axad(781881) + FrmMain.pszFalse + bv.axad(782026) + SqlText(_RecordType) + bv.axad(301346) + InvoiceNumber;

            try
            {
                ReturnResult = int.Parse(odbcCommand.ExecuteScalar().ToString());
                Result = true;
            }
            catch
            {
                Result = false;
            }
            if (ReturnResult != -1)
                Result = true;

            FrmMain.ConnectionStd1.Close();

            return Result;
        }

        /// <summary>Some screens pass a hidden string's id where the others pass bv.axad(id).</summary>
        public void SetComboBoxData(int id, ArrayList list) { SetComboBoxData(bv.axad(id), list); }

        /// <summary>
        /// Fills _ArrayList for a combo box keyed by MisType, and never clears the list first.
        /// Eight MisType keys select fixed queries. Any other value is escaped and embedded into a
        /// generic query, so unknown types still run SQL.
        /// </summary>
        public void SetComboBoxData(String MisType, ArrayList _ArrayList)
        {
            odbcCommand.Connection = FrmMain.ConnectionStd1;

            if (MisType == bv.axad(30124))
                odbcCommand.CommandText = bv.axad(782078) + FrmMain.pszFalse + bv.axad(781959);
            else if (MisType == bv.axad(29780))
                odbcCommand.CommandText = bv.axad(782005) + FrmMain.pszFalse + bv.axad(780658);
            else if (MisType == bv.axad(602601))
                odbcCommand.CommandText = bv.axad(780642);
            else if (MisType == bv.axad(96521))
                odbcCommand.CommandText = bv.axad(780548);
            else if (MisType == bv.axad(343493))
                odbcCommand.CommandText = bv.axad(780750) + FrmMain.pszFalse + bv.axad(780694);
            else if (MisType == bv.axad(84989))
                odbcCommand.CommandText = bv.axad(780679) + FrmMain.pszFalse + bv.axad(780694);
            else if (MisType == bv.axad(780365))
                odbcCommand.CommandText = bv.axad(492888);
            else if (MisType == bv.axad(30115))
                odbcCommand.CommandText = bv.axad(780352) + FrmMain.pszFalse + bv.axad(780295);
            else
                odbcCommand.CommandText = bv.axad(780334) + SqlText(MisType) + bv.axad(780525);

            // The connection is opened after the command text is chosen but before the reader
            // runs; the leading entries below do not touch the database.
            if (FrmMain.ConnectionStd1.State == ConnectionState.Closed)
                FrmMain.ConnectionStd1.Open();

            // Adds a blank first choice with an empty key, whose label comes from FrmMain.GetWord.
            // The eight listed MisType values get no such entry here.
            if (MisType != bv.axad(29784) && MisType != bv.axad(85908) && MisType != bv.axad(522265) && MisType != bv.axad(337218) && MisType != bv.axad(71445) && MisType != bv.axad(63614) && MisType != bv.axad(71432) && MisType != bv.axad(71439))
                _ArrayList.Add(new MiscTable(string.Empty, FrmMain.GetWord(bv.axad(34905))));

            // This type is in the exclusion list above, so it gets exactly one leading entry. Its
            // label comes from another GetWord key, falling back to the standard blank label when
            // that word is empty.
            if (MisType == bv.axad(29784))
            {
                string PullString = FrmMain.GetWord(bv.axad(492798));

                if (string.IsNullOrEmpty(PullString))
                    _ArrayList.Add(new MiscTable(string.Empty, FrmMain.GetWord(bv.axad(34905))));
                else
                    _ArrayList.Add(new MiscTable(string.Empty, PullString));
            }

            // The reader holds the shared command's connection until it is closed; a second reader
            // cannot open before odbcReader.Close.
            odbcReader = odbcCommand.ExecuteReader();

            // Column 0 is the key. The display text comes from column 1 when the language matches
            // key 4583 or the type is one of the eight fixed-query types; otherwise it comes from
            // column 2. A row whose cast or read throws is skipped without notice.
            while (odbcReader.Read())
            {
                try
                {
                    if (FrmMain.psLanguage == bv.axad(4583) | MisType == bv.axad(96521) | MisType == bv.axad(343493) | MisType == bv.axad(84989) | MisType == bv.axad(30124) | MisType == bv.axad(602601) | MisType == bv.axad(29780) | MisType == bv.axad(780365) | MisType == bv.axad(30115))
                        _ArrayList.Add(new MiscTable((string)odbcReader[0], odbcReader.GetString(1)));
                    else
                        _ArrayList.Add(new MiscTable((string)odbcReader[0], odbcReader.GetString(2)));
                }
                catch
                { }
            }

            // Must close before the second query below can open another reader on the same
            // command.
            odbcReader.Close();

            // This type appends the rows of a second, language-dependent query after the first
            // result set. Those rows always use columns 0 and 1.
            if (MisType == bv.axad(780365))
            {
                if (FrmMain.psLanguage == bv.axad(4583))
                    odbcCommand.CommandText = bv.axad(780445);
                else
                    odbcCommand.CommandText = bv.axad(781134);

                odbcReader = odbcCommand.ExecuteReader();

                while (odbcReader.Read())
                {
                    try
                    {
                        _ArrayList.Add(new MiscTable((string)odbcReader[0], odbcReader.GetString(1)));
                    }
                    catch
                    { }
                }
                odbcReader.Close();
            }

            FrmMain.ConnectionStd1.Close();
        }

        /// <summary>
        /// Appends report choices of RepType to _ArrayList without clearing it and without a blank
        /// entry. The query differs by FrmMain.psLanguage in one fragment. Keys are column 0,
        /// converted with ToString and trimmed; labels are column 1.
        /// </summary>
        public void SetComboBoxRep(String RepType, ArrayList _ArrayList)
        {
            odbcCommand.Connection = FrmMain.ConnectionStd1;

            if (FrmMain.psLanguage == bv.axad(4583))
                odbcCommand.CommandText = bv.axad(781057) + FrmMain.pszFalse + bv.axad(781259) + FrmMain.pszFalse + bv.axad(781311) + SqlText(RepType) + bv.axad(781293);
            else
                odbcCommand.CommandText = bv.axad(781057) + FrmMain.pszFalse + bv.axad(781200) + FrmMain.pszFalse + bv.axad(781311) + SqlText(RepType) + bv.axad(781293);

            if (FrmMain.ConnectionStd1.State == ConnectionState.Closed)
                FrmMain.ConnectionStd1.Open();

            odbcReader = odbcCommand.ExecuteReader();

            while (odbcReader.Read())
            {
                try
                {
                    // ToString plus Trim accepts a non-string key column and drops padding; a
                    // failed read of column 1 skips the row.
                    _ArrayList.Add(new MiscTable(odbcReader[0].ToString().Trim(), odbcReader.GetString(1)));
                }
                catch
                { }
            }

            odbcReader.Close();


            FrmMain.ConnectionStd1.Close();
        }

        /// <summary>
        /// Like SetComboBoxRep, with an extra filter on the escaped ReportTag. The two language
        /// branches also differ in the fragment that precedes RepType, not only in the language
        /// fragment.
        /// </summary>
        public void SetComboBoxRepTag(String RepType, ArrayList _ArrayList, String ReportTag)
        {
            odbcCommand.Connection = FrmMain.ConnectionStd1;

            if (FrmMain.psLanguage == bv.axad(4583))
                odbcCommand.CommandText = bv.axad(781057) + FrmMain.pszFalse + bv.axad(781259) + FrmMain.pszFalse + bv.axad(781191) + SqlText(RepType) + bv.axad(781236) + SqlText(ReportTag) + bv.axad(781293);
            else
                odbcCommand.CommandText = bv.axad(781057) + FrmMain.pszFalse + bv.axad(781200) + FrmMain.pszFalse + bv.axad(781311) + SqlText(RepType) + bv.axad(781236) + SqlText(ReportTag) + bv.axad(781293);

            if (FrmMain.ConnectionStd1.State == ConnectionState.Closed)
                FrmMain.ConnectionStd1.Open();

            odbcReader = odbcCommand.ExecuteReader();

            while (odbcReader.Read())
            {
                try
                {
                    _ArrayList.Add(new MiscTable(odbcReader[0].ToString().Trim(), odbcReader.GetString(1)));
                }
                catch
                { }
            }

            odbcReader.Close();


            FrmMain.ConnectionStd1.Close();
        }

        /// <summary>
        /// Rebuilds _ArrayList from a DataView with no database access. The list is cleared and
        /// given the blank leading entry, then gets one entry per row from two named columns. A row
        /// missing either column is skipped.
        /// </summary>
        public void SetComboBoxItemDetail(DataView _DataView1, ArrayList _ArrayList)
        {
            _ArrayList.Clear();
            _ArrayList.Add(new MiscTable(string.Empty, FrmMain.GetWord(bv.axad(34905))));

            for (int i = 0; i < _DataView1.Count; i++)
            {
                try
                {
                    _ArrayList.Add(new MiscTable(_DataView1[i][bv.axad(4542)].ToString(), _DataView1[i][bv.axad(4525)].ToString()));
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Returns a control definition's scalar as text, or "" when the query fails or finds no
        /// row. A null scalar makes ToString throw, and the empty catch keeps the initial "".
        /// </summary>
        public string GetControlDef(String ID)
        {
            string TempRecord ="";

            odbcCommand.Connection = FrmMain.ConnectionStd1;

            odbcCommand.CommandText = bv.axad(780888) + SqlText(ID) + bv.axad(780916) + FrmMain.pszFalse;

            if (FrmMain.ConnectionStd1.State == ConnectionState.Closed)
                FrmMain.ConnectionStd1.Open();

            try
            {
                TempRecord = odbcCommand.ExecuteScalar().ToString();
            }
            catch
            { }

            FrmMain.ConnectionStd1.Close();

            return TempRecord;
        }

        /// <summary>
        /// Spells an amount in words with currency names. The whole part and the fractional digits
        /// are each passed to StrIntergerPart, then joined with the currency's unit names. The
        /// layout depends on whether the current culture matches one key and the application
        /// language differs from another.
        /// </summary>
        public string StrNumber(string sNumber, object _Currency)
        {
            string _Answer = string.Empty, n2P = string.Empty, n3P = string.Empty, TenPart, Part1, Part2;
            bool IsSimplifiedCN = false;
            int iLocation;

            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
            if (culture.Name == bv.axad(5037))
                IsSimplifiedCN = true;

            double tempA = 0;

            // Text that double.Parse rejects, including null, leaves the amount at 0, so it is
            // spelled as zero rather than raising an error.
            try
            {
                tempA = double.Parse(sNumber);
            }
            catch
            {
            }

            Double Part1Value = tempA;

            // Whole units come from the floor, so 12.5 gives "12" and 7 gives "7".
            TenPart = Math.Floor(Part1Value).ToString();

            // The fraction branch runs only when a fractional part exists. 12.5 enters it because
            // 12 < 12.5, while 7 skips it and leaves n2P empty. The fraction digits are whatever
            // follows the separator found in the formatted number.
            if (Math.Floor(Part1Value) < Part1Value)
            {
                string StrNumber2 = Part1Value.ToString(bv.axad(18363));
                iLocation = StrNumber2.IndexOf(bv.axad(316397));
                n2P = (StrNumber2.Substring(iLocation +1 , StrNumber2.Length - (iLocation+1)));
            }

            n3P = StrIntergerPart(TenPart);

            string Dollars = string.Empty;
            string Cents = string.Empty;

            // A named currency takes its unit and sub-unit words from the row
            // FrmMain.GetCurrencyDes returns; when no row is found, both stay empty. With no
            // currency given, the default words come from GetWord.
            if(!string.IsNullOrEmpty(_Currency.ToString()))
            {
                DataRow dr = FrmMain.GetCurrencyDes(_Currency.ToString());

                if (dr != null)
                {
                    Dollars = dr[bv.axad(18608)].ToString();
                    Cents = dr[bv.axad(19265)].ToString();
                }
            }
            else
            {
                Dollars = FrmMain.GetWord(bv.axad(780826));
                Cents = FrmMain.GetWord(bv.axad(780828));
            }


            // With a fraction, the answer is whole words, unit name, fraction words, then sub-unit
            // name. When the whole part's words are empty, only the fraction and sub-unit are
            // written.
            if (!string.IsNullOrEmpty(n2P))
            {
                Part2 = StrIntergerPart(n2P);

                if (!string.IsNullOrEmpty(n3P))
                {
                    // In this culture and language combination, the parts are joined with no
                    // separator except before the sub-unit name, and no capitalisation is applied.
                    if(IsSimplifiedCN && FrmMain.psLanguage != bv.axad(4583))
                        _Answer = n3P + Dollars + Part2 + bv.axad(4589) + Cents;
                    else
                    {
                        // The other layout trims the whole-unit words, separates the parts, and
                        // upper-cases only the first character of the whole answer.
                        _Answer = n3P.Trim() + bv.axad(4589) + Dollars + Part2 + bv.axad(4589) + Cents;
                        Part1 = _Answer.Substring(0, 1);
                        _Answer = Part1.ToUpper() + _Answer.Substring(1, (_Answer.Length - 1));
                    }
                }
                else if (IsSimplifiedCN && FrmMain.psLanguage != bv.axad(4583))
                    _Answer = Part2 + bv.axad(4589) + Cents;
                else
                {
                    _Answer = Part2 + bv.axad(4589) + Cents;
                    Part1 = _Answer.Substring(0, 1);
                    _Answer = Part1.ToUpper() + _Answer.Substring(1, (_Answer.Length - 1));
                }
            }
            else
            {
                // A whole amount without a fraction gets the unit name plus one extra fragment in
                // this culture layout. Otherwise it gets the unit name only, with the first
                // character upper-cased.
                if (IsSimplifiedCN && FrmMain.psLanguage != bv.axad(4583))
                    _Answer = n3P + Dollars + bv.axad(780822);
                else
                {
                    _Answer = n3P.Trim() + bv.axad(4589) + Dollars;
                    Part1 = _Answer.Substring(0, 1);
                    _Answer = Part1.ToUpper() + _Answer.Substring(1, (_Answer.Length - 1));
                }
            }


            return _Answer;

        }

    }
}
