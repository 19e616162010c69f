/*
 * Produces the next document number for a location and lists numbers missing from older documents.
 * The GetNewNumber getters read a stored number from the LOCATION table through the shared
 * odbcCommand on FrmMain.ConnectionStd1, put it in the shared field storedNumber, and call
 * CheckNumber, which writes the incremented value into the shared field nextNumber. Because these
 * shared fields carry the value from one step to the next, calls must not overlap. AddNumber
 * applies the same increment rules but takes and returns the value. Each GetMissingNumber method
 * loads older document numbers into a one-column DataTable and passes it to DeleteMissingNumber,
 * which steps between sorted neighbours with AddNumber and appends the skipped numbers to the
 * caller's ArrayList.
 */
using System;
using System.Data;
using DataGridNetPlus;
using System.Data.Odbc;
using System.Collections;

namespace LorveNia
{
    public partial class GeneralPurpose
    {
        /// <summary>
        /// Returns the number that follows LOCATION.FirstNo for location code ID, or for the
        /// current location FrmMain.pszLocation when ID is "ADJ". For example, a stored "0041"
        /// returns "0042", and a code with no row returns "".
        /// </summary>
        public string GetNewNumber(string ID)
        {
            // Resetting storedNumber means a failed query leaves "" for CheckNumber rather than
            // the value from an earlier call.
            storedNumber = "";

            // odbcCommand is a shared command object, so its connection, text and parameters are
            // all set again on every call.
            odbcCommand.Connection = FrmMain.ConnectionStd1 ;

            // The command keeps the parameters from its previous use, so clearing them is needed;
            // otherwise leftover parameters would be bound along with the new one.
            odbcCommand.Parameters.Clear();
            // Both branches run the same query and differ only in the code bound to the single ?
            // marker.
            if (ID != "ADJ")
            {
                odbcCommand.CommandText = "select FirstNo from LOCATION where OnCode = ?";
                odbcCommand.Parameters.Add("@OnCode", OdbcType.NVarChar).Value = ID ?? "";
            }
            else
            {
                odbcCommand.CommandText = "select FirstNo from LOCATION where OnCode = ?";
                odbcCommand.Parameters.Add("@OnCode", OdbcType.NVarChar).Value = FrmMain.pszLocation ?? "";
            }

            // The connection is opened only if it is closed, but it is closed after the query in
            // every case, so a caller that had it open finds it closed on return.
            if (FrmMain.ConnectionStd1.State == System.Data.ConnectionState.Closed)
                FrmMain.ConnectionStd1.Open();
            try
            {
                // ExecuteScalar returns null when no LOCATION row matches, so ToString throws and
                // the empty catch leaves storedNumber as "". A DBNull column also gives "". CheckNumber
                // then turns either case into the result "".
                storedNumber = odbcCommand.ExecuteScalar().ToString();
            }
            catch { }
            // Close still runs when the query failed, because the empty catch above swallows the
            // exception; Open itself is outside the try and can still throw.
            FrmMain.ConnectionStd1.Close();
 
            // CheckNumber reads the shared field storedNumber and writes the shared field nextNumber, so storedNumber must
            // be set just before this call.
            CheckNumber();

            if (nextNumber == null)
            {
                nextNumber = ("1");
            }

            return nextNumber;
        }

        /// <summary>
        /// Follows the same steps as GetNewNumber but reads the FirstBOM column, and ID is always
        /// used as given, with no "ADJ" substitution.
        /// </summary>
        public string GetNewNumberBOM(string ID)
        {
            storedNumber = "";


            odbcCommand.Connection = FrmMain.ConnectionStd1;

                odbcCommand.CommandText = "select FirstBOM from LOCATION where OnCode = ?";
            odbcCommand.Parameters.Clear();
            // A null ID is bound as "", so the lookup then matches only a row with an empty
            // OnCode, if there is one.
            odbcCommand.Parameters.Add("@OnCode", OdbcType.NVarChar).Value = ID ?? "";

            if (FrmMain.ConnectionStd1.State == System.Data.ConnectionState.Closed)
                FrmMain.ConnectionStd1.Open();
            // A missing row or a failing query is swallowed here, and CheckNumber then turns the
            // resulting "" into the result "".
            try
            {
                storedNumber = odbcCommand.ExecuteScalar().ToString();
            }
            catch { }
            FrmMain.ConnectionStd1.Close();

            CheckNumber();

            if (nextNumber == null)
            {
                nextNumber = ("1");
            }

            return nextNumber;
        }

        /// <summary>
        /// _Type selects the numbering column for the current location: 0 documents, 1 ALC, 2 PRC,
        /// 3 LoN, 4 contracts, 5 rentals, 6 transport and 7 RFI. Any other value keeps the command
        /// text from the previous use of odbcCommand.
        /// </summary>
        public string GetNewNumberLo(int _Type)
        {
            storedNumber = "";


            odbcCommand.Connection = FrmMain.ConnectionStd1;

            // The switch only picks the column; for example, _Type 4 reads FirstCont, and a stored
            // "C0009" returns "C0010".
            switch (_Type)
            {
                case 0: // LOCATION
                    odbcCommand.CommandText = "select FirstNo from LOCATION where OnCode = ?";
                    break;
                case 1: // PLC
                    odbcCommand.CommandText = "select FirstALC from LOCATION where OnCode = ?";
                     break;
                case 2: // PRCENTER
                    odbcCommand.CommandText = "select FirstPRC  from LOCATION where OnCode = ?";
                    break;
                case 3: // LoN
                    odbcCommand.CommandText = "select FirstLoN from LOCATION where OnCode = ?";
                    break;
                case 4: // Contracts
                    odbcCommand.CommandText = "select FirstCont from LOCATION where OnCode = ?";
                    break;
                case 5: // Rentals
                    odbcCommand.CommandText = "select FirstRent from LOCATION where OnCode = ?";
                    break;
                case 6: // Transport
                    odbcCommand.CommandText = "select FirstTran from LOCATION where OnCode = ?";
                    break;
                case 7: // RFI
                    odbcCommand.CommandText = "select RFI from LOCATION where OnCode = ?";
                    break;

            }
            // Every command text chosen above has one marker, so the list is cleared and exactly
            // one parameter is added after the switch.
            odbcCommand.Parameters.Clear();
            // All types are looked up for the current location FrmMain.pszLocation, not for a code
            // passed by the caller.
            odbcCommand.Parameters.Add("@OnCode", OdbcType.NVarChar).Value = FrmMain.pszLocation ?? "";

            if (FrmMain.ConnectionStd1.State == System.Data.ConnectionState.Closed)
                FrmMain.ConnectionStd1.Open();
            try
            {
                // As in the other getters, a missing row or a failing query leaves storedNumber as
                // "", and the method then returns "".
                storedNumber = odbcCommand.ExecuteScalar().ToString();
            }
            catch { }
            FrmMain.ConnectionStd1.Close();

            CheckNumber();

            if (nextNumber == null)
            {
                nextNumber = ("1");
            }

            return nextNumber;
        }


        /// <summary>
        /// Looks up FirstNo by both OnCode (_Dep) and Code (_Code). If several rows match,
        /// ExecuteScalar takes the first column of the first row.
        /// </summary>
        public string GetNewNumberDep(string _Dep,string _Code)
        {
            storedNumber = "";


            odbcCommand.Connection = FrmMain.ConnectionStd1;

            odbcCommand.CommandText = "select FirstNo from LOCATION where OnCode = ? and Code = ?";
            odbcCommand.Parameters.Clear();
            // ODBC binds by position, so these two Add calls must stay in the order of the two ?
            // markers: OnCode first, then Code.
            odbcCommand.Parameters.Add("@OnCode", OdbcType.NVarChar).Value = _Dep ?? "";
            odbcCommand.Parameters.Add("@Code", OdbcType.NVarChar).Value = _Code ?? "";

            if (FrmMain.ConnectionStd1.State == System.Data.ConnectionState.Closed)
                FrmMain.ConnectionStd1.Open();
            try
            {
                // A missing row or a failing query is swallowed here, so the result becomes "".
                storedNumber = odbcCommand.ExecuteScalar().ToString();
            }
            catch { }
            FrmMain.ConnectionStd1.Close();

            CheckNumber();

            if (nextNumber == null)
            {
                nextNumber = ("1");
            }

            return nextNumber;
        }


        /// <summary>
        /// Reads the FirstCheck column for ID, following the same steps as GetNewNumberBOM.
        /// </summary>
        public string GetNewNumberCheck(string ID)
        {

            storedNumber = "";


            odbcCommand.Connection = FrmMain.ConnectionStd1;

            odbcCommand.CommandText = "select FirstCheck from LOCATION where OnCode = ?";
            odbcCommand.Parameters.Clear();
            odbcCommand.Parameters.Add("@OnCode", OdbcType.NVarChar).Value = ID ?? "";

            if (FrmMain.ConnectionStd1.State == System.Data.ConnectionState.Closed)
                FrmMain.ConnectionStd1.Open();
            try
            {
                storedNumber = odbcCommand.ExecuteScalar().ToString();
            }
            catch { }
            FrmMain.ConnectionStd1.Close();

            CheckNumber();

            // Unlike the other getters, this one falls back to "" instead of "1" when nextNumber
            // is null.
            if (nextNumber == null)
            {
                nextNumber = "";
            }

            return nextNumber;
        }


        /// <summary>
        /// The number that follows the given one, as CheckNumber builds it ("0099" gives "0100").
        /// </summary>
        public string GetNextNumber(string number)
        {
            // Going through the shared fields means this call overwrites storedNumber and
            // nextNumber, which the getters above also use.
            storedNumber = number;
            CheckNumber();
            return nextNumber;
        }

        /// <summary>
        /// Builds the number that follows storedNumber and stores it in nextNumber. An all-digit value is
        /// incremented and padded with zeros on the left to its old length, so "0099" gives "0100".
        /// If the new value is longer, it is kept as is, so "999" gives "1000". Otherwise the
        /// digits after the last non-digit character are incremented and the prefix is kept, so
        /// "INV0099" gives "INV0100" and "A99" gives "A100". An empty storedNumber, or one that ends in a
        /// non-digit (such as "A1 " with a trailing space), leaves nextNumber as "".
        /// </summary>
        private void CheckNumber()
        {
            // bFalse is set only when the value does not parse as a long. It selects the
            // prefix-and-suffix path and also ends the while loop. Every other path returns, so
            // the loop body runs at most once.
            bool bFalse = false;

            while (bFalse == false)
            {
                string num = storedNumber;
                // nextNumber is cleared first, so every path that does not build a number returns ""
                // rather than the number from an earlier call.
                nextNumber = "";

                // A null storedNumber yields "1"; GetNextNumber(null) reaches this case.
                if (num == null)
                {
                    int nNum = 1;
                    nextNumber = nNum.ToString();
                    return;
                }

                // The parse is only a test. It fails for text with letters, for "" and for
                // all-digit values beyond the long range, and all of these go to the suffix search
                // below. long.Parse also accepts surrounding whitespace and a sign, so " 12" takes
                // the numeric path and becomes "013".
                try
                {
                    long nn = long.Parse(num);
                }
                catch
                {
                    bFalse = true;
                } 

                // nMax is the original width: it is the target for zero padding and the index
                // where the suffix search starts.
                int nMax = num.Length;

                if (bFalse == false)
                {
                    long nNum = long.Parse(num);
                    // Example: "007" parses to 7 and gives "8", which is two characters short of
                    // nMax 3, so nAdd is 2 and the result is "008".
                    nextNumber = (nNum + 1).ToString();

                    // Padding applies only when the new value is shorter. The switch covers
                    // differences of 1 to 9 characters, and a larger difference leaves the value
                    // unpadded. A value of the same width, or one that grows such as "999", is
                    // returned as computed.
                    if (nextNumber.Length < nMax)
                    {
                        long nAdd = nMax - nextNumber.Length;

                        switch (nAdd)
                        {
                            case 1:
                                nextNumber = "0" + nextNumber;
                                return;
                            case 2:
                                nextNumber = "00" + nextNumber;
                                return;
                            case 3:
                                nextNumber = "000" + nextNumber;
                                return;
                            case 4:
                                nextNumber = "0000" + nextNumber;
                                return;
                            case 5:
                                nextNumber = "00000" + nextNumber;
                                return;
                            case 6:
                                nextNumber = "000000" + nextNumber;
                                return;
                            case 7:
                                nextNumber = "0000000" + nextNumber;
                                return;
                            case 8:
                                nextNumber = "00000000" + nextNumber;
                                return;
                            case 9:
                                nextNumber = "000000000" + nextNumber;
                                return;
                        }
                    }
                    return;
                }


                //fist search for a number
                for (int nLength = nMax - 1; nLength >= 0; nLength--)
                
                {
                    // Walks back from the last character and skips digits. The first non-digit
                    // found splits num into the prefix sa, which runs up to and includes that
                    // character, and the digit suffix snum1. With "" nMax is 0 and the loop never
                    // runs. With all digits there is no split. In both cases the while loop ends
                    // and nextNumber stays "".
                    if(char.IsNumber(char.Parse(num.Substring(nLength,1))))
                    {
                        continue;
                    }
                    // For "INV0099" the split is at 'V', index 2, giving sa "INV" and snum1
                    // "0099".
                    string sa = num.Substring(0,nLength + 1);
                    string snum1 = num.Substring(nLength + 1,(nMax - 1)-  nLength );
                    int ans = snum1.Length;
                    
                    // A value ending in a non-digit has no numeric suffix, so nextNumber stays "".
                    if (ans == 0)
                        return;
                    
                    // A suffix that starts with zero has that first zero replaced by "1" before
                    // the increment, so the width survives the parse. For "0099", "1099" becomes
                    // 1100, and the leading "1" shows no carry reached the front, so it turns back
                    // into "0" and gives "0100". For "0999", "1999" becomes 2000, the leading "2"
                    // shows the carry reached it, and it is written as "1", giving "1000".
                    if(long.Parse(snum1.Substring(0,1))==0)
                    {
                        ans = ans -1;
                        snum1 = "1" + snum1.Substring(1,ans);
                        long n1 = long.Parse(snum1) + 1;
                        snum1 = n1.ToString();
                        if(long.Parse(snum1.Substring(0,1))==1)
                        {
                            //a number of 0-9 had gone over,so add '0'
                            snum1 = "0" + snum1.Substring(1,ans);
                        }
                        else
                        {
                            snum1 = "1" + snum1.Substring(1,ans);
                        }
                            
                    }
                    else //the start of the number isn't 0  Strat Modif 20/12/2003
                    {
                        // Without a leading zero the suffix is incremented as is and may widen, so
                        // "B7" gives "B8" and "B9" gives "B10".
                        long n1 = long.Parse(snum1) + 1;
                        snum1 = n1.ToString();
                    }
                    // The prefix, including its last non-digit, is kept unchanged in front of the
                    // new suffix.
                    nextNumber = sa + snum1 ;
                    return;
                }
            }
        }

        /// <summary>
        /// AddNumber uses the same rules as CheckNumber, but it takes the number as an argument and
        /// returns the result instead of using storedNumber and nextNumber. For example, "PO009" gives "PO010",
        /// "12" gives "13", and null gives "1". A value ending in a non-digit returns "".
        /// </summary>
        public string AddNumber(string _Number)
        {
            bool bFalse = false;

            // As in CheckNumber, the body runs at most once: every path returns, or sets bFalse
            // and leaves through the suffix search.
            while (bFalse == false)
            {
                string num = _Number;

                if (num == null)
                {
                    int nNum = 1;
                    _Number = nNum.ToString();
                    return _Number;
                }

                // The parse only tests the value. Text with letters, "" and values beyond the long
                // range fail here and go to the suffix search.
                try
                {
                    long nn = long.Parse(num);
                }
                catch 
                {
                    bFalse = true;
                } 

                int nMax = num.Length;

                if(bFalse == false)
                {
                    long nNum = long.Parse(num);
                    _Number = (nNum + 1).ToString();

                    // Zeros restore the original width, so "0099" gives "0100". Differences over
                    // nine characters are not covered by the switch, and the value is returned
                    // unpadded.
                    if(_Number.Length < nMax)
                    {
                        long nAdd = nMax - _Number.Length;

                        switch (nAdd)
                        {
		                    case 1:
                                _Number = "0" + _Number;
                                return _Number;
		                    case 2:
                                _Number = "00" + _Number;
                                return _Number;
		                    case 3:
                                _Number = "000" + _Number;
                                return _Number;
		                    case 4:
                                _Number = "0000" + _Number;
                                return _Number;
		                    case 5:
                                _Number = "00000" + _Number;
                                return _Number;
		                    case 6:
                                _Number = "000000" + _Number;
                                return _Number;
		                    case 7:
                                _Number = "0000000" + _Number;
                                return _Number;
		                    case 8:
                                _Number = "00000000" + _Number;
                                return _Number;
		                    case 9:
                                _Number = "000000000" + _Number;
                                return _Number;
                        }
                    }
                    return _Number;
                }


                //fist search for a number
                for (int nLength = nMax - 1; nLength >= 0; nLength--)
                {
                    // The backward scan stops at the last non-digit. Everything up to it is kept
                    // as the prefix, and the digits after it are incremented below.
                    if (char.IsNumber(char.Parse(num.Substring(nLength, 1)))) 
                    {
                        continue;
                    }
                    string sa = num.Substring(0, nLength + 1);
                    string snum1 = num.Substring(nLength + 1, (nMax - 1) - nLength);
                    int ans = snum1.Length;

                    if (ans == 0)
                        return "";

                    // The same leading-zero rule as CheckNumber applies, so "PO009" goes through
                    // "1009" to 1010, then to "010", and gives "PO010".
                    if (long.Parse(snum1.Substring(0, 1)) == 0)
                    {
                        ans = ans - 1;
                        snum1 = "1" + snum1.Substring(1, ans);
                        long n1 = long.Parse(snum1) + 1;
                        snum1 = n1.ToString();
                        if (long.Parse(snum1.Substring(0, 1)) == 1)
                        {
                            //a number of 0-9 had gone over,so add '0'
                            snum1 = "0" + snum1.Substring(1, ans);
                        }
                        else
                        {
                            snum1 = "1" + snum1.Substring(1, ans);
                        }

                    }
                    else //the start of the number isn't 0  Strat Modif 20/12/2003
                    {
                        long n1 = long.Parse(snum1) + 1;
                        snum1 = n1.ToString();
                    }
                    _Number = sa + snum1;
                    return _Number;
                }
            }

            // Reached when the suffix search finds no non-digit, which happens for an empty
            // _Number or an all-digit value beyond the long range.
            return "";
        }


        //This function gets the document numbers missing between the _gJournal 
        //document number and the last encrypt date+365 days
        //in the WORKING DATASET
        public void GetMissingNumberGL(ArrayList arl1, string _GJournal,string _BookID )
        {
            // Builds its own command on FrmMain.ConnectionStd, so it does not touch the shared
            // odbcCommand used by the number getters.
            System.Data.Odbc.OdbcCommand cmd1 = new System.Data.Odbc.OdbcCommand();
            cmd1.Connection = FrmMain.ConnectionStd;

            // ODBC binds the ? markers by position, not by the parameter names used below. The
            // six Add calls are matched in order to the six markers from left to right.
            cmd1.CommandText = FrmMain.postPRocess1 +
                " SELECT DOCID FROM GLJOURNALENTRY " +
                " WHERE Encrypttime < ? and ONBOOK = ?" +
                " and GJournal =  ?" +
                " UNION" +
                " SELECT DOCID FROM GLJOURNALSETTLE" +
                " WHERE EntryTime < ? AND ONBOOK = ? " +
                " AND GJournal = ? " +
                " ORDER BY DOCID DESC";


            // The cutoff is FrmMain.pdDate minus 365 days, and only rows stamped before it are
            // read. The same cutoff is bound again for the fourth marker, in the settle half of
            // the UNION.
            cmd1.Parameters.Add(FrmMain.DateEntryGlobal, OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365);

            cmd1.Parameters.Add(FrmMain.pszBookIDGlobal, OdbcType.NVarChar).Value = _BookID;
            cmd1.Parameters.Add(FrmMain.MemberLoanGLJournal, OdbcType.NVarChar).Value = _GJournal;

            cmd1.Parameters.Add(FrmMain.DateEntryGlobal1, OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365);
            cmd1.Parameters.Add(FrmMain.MemberLoanOnbook, OdbcType.NVarChar).Value = _BookID;
            cmd1.Parameters.Add("@GJournal", OdbcType.NVarChar).Value = _GJournal;

            // The table is created with one string column named DOCID, and Load fills it from the
            // query column of that name. The string type makes DeleteMissingNumber sort and
            // compare the numbers as text. Because the UNION drops duplicates, a number present in
            // both tables appears once.
            System.Data.DataTable dt2 = new System.Data.DataTable();
            System.Data.DataColumn col2 = new System.Data.DataColumn("DOCID");
            col2.DataType = System.Type.GetType("System.String");
            dt2.Columns.Add(col2);

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            // A failing query is swallowed. dt2 then stays empty, and no numbers are added to
            // arl1.
            try
            {
                dt2.Load(cmd1.ExecuteReader());
            }
            catch
            {
            }

            FrmMain.ConnectionDb.Close();

            // arl1 is appended to, not cleared, so the gaps from several calls collect in one
            // list.
            DeleteMissingNumber(arl1, dt2);
        }

        //This function gets the document numbers missing between the _gJournal 
        //document number and the last encrypt date+365 days
        //in the WORKING DATASET
        public void GetMissingNumberBank(ArrayList arl1,string _GJournal, string _BookID)
        {
            System.Data.Odbc.OdbcCommand cmd1 = new System.Data.Odbc.OdbcCommand();
            cmd1.Connection = FrmMain.ConnectionStd;

            cmd1.CommandText = FrmMain.postPRocess2 +
                " SELECT DOCID FROM BankJournalEntry " +
                " WHERE Encrypttime < ? and ONBOOK = ?" +
                " and BankJournal = ?" +
                " ORDER BY DOCID DESC";
            
            // Uses BankJournalEntry alone, with three markers bound in order: the date cutoff, the
            // book, then the journal.
            cmd1.Parameters.Add(FrmMain.DateEntryGlobal, OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365);

            cmd1.Parameters.Add(FrmMain.pszBookIDGlobal, OdbcType.NVarChar).Value = _BookID;
            cmd1.Parameters.Add(FrmMain.pszSettleJournalGlobalRead, OdbcType.NVarChar).Value = _GJournal;

            System.Data.DataTable dt2 = new System.Data.DataTable();
            System.Data.DataColumn col2 = new System.Data.DataColumn("DOCID");
            col2.DataType = System.Type.GetType("System.String");
            dt2.Columns.Add(col2);

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            try
            {
                // A failure here is swallowed, and an empty dt2 adds nothing to arl1.
                dt2.Load(cmd1.ExecuteReader());
            }
            catch
            {
            }

            FrmMain.ConnectionDb.Close();

            DeleteMissingNumber(arl1, dt2);
        }

        //This function gets the document numbers missing between the BILL 
        //document number and the last encrypt date+365 days
        //in the WORKING DATASET. No Book
        public void GetMissingNumberBill(ArrayList arl1)
        {
            System.Data.Odbc.OdbcCommand cmd1 = new System.Data.Odbc.OdbcCommand();
            cmd1.Connection = FrmMain.ConnectionStd;

            // BillSundry numbers are read with no book or journal filter, so the date cutoff is
            // the only parameter.
            cmd1.CommandText = FrmMain.postPRocess +
                " SELECT BillNo AS DOCID FROM BillSundry " +
                " WHERE Encrypttime < ? " +
                " ORDER BY BillNo DESC";
            
            // Only bills stamped before FrmMain.pdDate minus 365 days are read. The BillNo values
            // are aliased to DOCID so they fill the prepared column.
            cmd1.Parameters.Add(FrmMain.BillSaleEncrypt, OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365);

            System.Data.DataTable dt2 = new System.Data.DataTable();
            System.Data.DataColumn col2 = new System.Data.DataColumn("DOCID");
            col2.DataType = System.Type.GetType("System.String");
            dt2.Columns.Add(col2);

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            try
            {
                dt2.Load(cmd1.ExecuteReader());
            }
            catch
            {
            }

            FrmMain.ConnectionDb.Close();

            DeleteMissingNumber(arl1, dt2);
        }

        //This function gets the document numbers missing between the PO 
        //document number and the last encrypt date+365 days
        //in the WORKING DATASET
        public void GetMissingNumberPO(ArrayList arl1,string _POReturn)
        {
            System.Data.Odbc.OdbcCommand cmd1 = new System.Data.Odbc.OdbcCommand();
            cmd1.Connection = FrmMain.ConnectionStd;
            // With FrmMain.pbDepartmentNo set, the EMPLOYEEID join limits POs to employees of
            // department FrmMain.pszDepartmentNo. Otherwise all POs up to _POReturn that are older
            // than the cutoff are read.
            if(FrmMain.pbDepartmentNo)
            {
                cmd1.CommandText = FrmMain.postPRocess  +
                    " SELECT PO.POnumber AS DOCID FROM PO INNER JOIN EMPLOYEEID ON PO.employee_id = EMPLOYEEID.employee_id " +
                    " WHERE PO.POnumber <= ? and PO.ENCRYPTTIME < ? and EMPLOYEEID.DEPTNO = ?" +
                    " ORDER BY PO.POnumber DESC";
            }
            else
            {
                cmd1.CommandText = FrmMain.postPRocess +
                    " SELECT POnumber AS DOCID FROM PO " +
                    " WHERE POnumber <= ? and ENCRYPTTIME < ? " +
                    " ORDER BY POnumber DESC";
            }

        // The parameters follow marker order: the PO number bound first, then the date cutoff,
        // then the department only when its third marker is in the text.
        cmd1.Parameters.Add(FrmMain.PONumberPO, OdbcType.NVarChar).Value = _POReturn;
        cmd1.Parameters.Add(FrmMain.PO0EncryptTime, OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365);
            if (FrmMain.pbDepartmentNo)
            {
                cmd1.Parameters.Add("@DeptNo", OdbcType.NVarChar).Value = FrmMain.pszDepartmentNo ?? "";
            }

            System.Data.DataTable dt2 = new System.Data.DataTable();
            System.Data.DataColumn col2 = new System.Data.DataColumn("DOCID");
            col2.DataType = System.Type.GetType("System.String");
            dt2.Columns.Add(col2);

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            try
            {
                dt2.Load(cmd1.ExecuteReader());
            }
            catch
            {
            }

            FrmMain.ConnectionDb.Close();

            DeleteMissingNumber(arl1, dt2);
        }

        //This function gets the document numbers missing between the POR 
        //document number and the last encrypt date+365 days
        //in the WORKING DATASET. No Book,No Location
        public void GetMissingNumberPOR(ArrayList arl1)
        {
            System.Data.Odbc.OdbcCommand cmd1 = new System.Data.Odbc.OdbcCommand();
            cmd1.Connection = FrmMain.ConnectionStd;

                    // PO returns have no number bound or filter, so every PORETURN row older than
                    // the cutoff is read.
                    cmd1.CommandText = FrmMain.postPRocess  +
                    " SELECT PORNUMBER AS DOCID FROM PORETURN " +
                    " WHERE ENCRYPTTIME < ? " +
                    " ORDER BY PORNUMBER DESC";

            
            cmd1.Parameters.Add(FrmMain.PO0EncryptTime, OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365);

            System.Data.DataTable dt2 = new System.Data.DataTable();
            System.Data.DataColumn col2 = new System.Data.DataColumn("DOCID");
            col2.DataType = System.Type.GetType("System.String");
            dt2.Columns.Add(col2);

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            try
            {
                dt2.Load(cmd1.ExecuteReader());
            }
            catch
            {
            }

            FrmMain.ConnectionDb.Close();

            DeleteMissingNumber(arl1, dt2);
        }

        //This function gets the document numbers missing between the SO 
        //document number and the last encrypt date+365 days
        //in the WORKING DATASET
        public void GetMissingNumberSO(ArrayList arl1,string _SOReturn)
        {
            System.Data.Odbc.OdbcCommand cmd1 = new System.Data.Odbc.OdbcCommand();
            cmd1.Connection = FrmMain.ConnectionStd;
            // oFilter holds the value for the third marker. It stays null when department
            // numbering is off, and the query then has only two markers.
            object oFilter = null;
           
            if (FrmMain.pbDepartmentNo)
            {
                // There are three filters. With pbIsSONumberBySales, orders are limited to the
                // current employee. Otherwise pbIsSOByLocation limits them by the current
                // location, and if it is off they are limited by department code. The last two
                // both compare the ONCODE column and differ only in the bound value.
                if (FrmMain.pbIsSONumberBySales)
                {
                    cmd1.CommandText = FrmMain.postPRocess + " SELECT SONUMBER AS DOCID FROM SO " +
                                " WHERE SONUMBER <= ? AND ENCRYPTTIME < ? AND EMPLOYEE_ID = ?" +
                                " AND BACKORDER = 0 ORDER BY SONUMBER DESC";
                    oFilter = FrmMain.psEmployee_id;
                }
                else
                {
                    if (FrmMain.pbIsSOByLocation)
                    {
                        cmd1.CommandText = FrmMain.postPRocess  + " SELECT SONUMBER AS DOCID FROM SO " +
                            " WHERE SONUMBER <= ? AND ENCRYPTTIME < ? AND ONCODE = ?" +
                            " AND BACKORDER = 0 ORDER BY SONUMBER DESC";
                        oFilter = FrmMain.pszLocation;
                    }
                    else
                    {

                        cmd1.CommandText = FrmMain.postPRocess  + " SELECT SONUMBER AS DOCID FROM SO " +
                            " WHERE SONUMBER <= ? AND ENCRYPTTIME < ? AND ONCODE = ?" +
                            " AND BACKORDER = 0 ORDER BY SONUMBER DESC";
                        oFilter = FrmMain.pszDepartmentNo;
                    }
                }
            }
 
            else
            {
                // Without department numbering, only orders up to _SOReturn that are older than
                // the cutoff are read, with no third filter.
                cmd1.CommandText = FrmMain.postPRocess + " SELECT SONUMBER AS DOCID FROM SO " +
                    " WHERE SONUMBER <= ? AND ENCRYPTTIME < ? AND BACKORDER = 0 ORDER BY SONUMBER DESC";
            }

            cmd1.Parameters.Add(FrmMain.SONumberSO, OdbcType.NVarChar).Value = _SOReturn;
            cmd1.Parameters.Add(FrmMain.SO1EncryptTime, OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365);
            if (FrmMain.pbDepartmentNo)
            {
                // Added only when pbDepartmentNo is set, matching the third marker in that text. A
                // null filter is bound as "".
                cmd1.Parameters.Add("@Filter", OdbcType.NVarChar).Value = oFilter ?? "";
            }

            System.Data.DataTable dt2 = new System.Data.DataTable();
            System.Data.DataColumn col2 = new System.Data.DataColumn("DOCID");
            col2.DataType = System.Type.GetType("System.String");
            dt2.Columns.Add(col2);

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            try
            {
                dt2.Load(cmd1.ExecuteReader());
            }
            catch
            {
            }

            FrmMain.ConnectionDb.Close();

            DeleteMissingNumber(arl1, dt2);
        }

        //This function gets the document numbers missing between the SOQ 
        //document number and the last encrypt date+365 days
        //in the WORKING DATASET
        public void GetMissingNumberSOQ(ArrayList arl1,string _SOReturn)
        {
            System.Data.Odbc.OdbcCommand cmd1 = new System.Data.Odbc.OdbcCommand();
            cmd1.Connection = FrmMain.ConnectionStd;

            // Same as the unfiltered GetMissingNumberSO query, except that it reads rows with
            // BACKORDER = 1 instead of 0.
            cmd1.CommandText = FrmMain.postPRocess +
                " SELECT SONUMBER AS DOCID FROM SO WHERE SONUMBER <=? AND ENCRYPTTIME < ? AND BACKORDER = 1 ORDER BY SONUMBER DESC";

            cmd1.Parameters.Add(FrmMain.SONumberSO, OdbcType.NVarChar).Value = _SOReturn;
            cmd1.Parameters.Add(FrmMain.SO1EncryptTime, OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365);


            System.Data.DataTable dt2 = new System.Data.DataTable();
            System.Data.DataColumn col2 = new System.Data.DataColumn("DOCID");
            col2.DataType = System.Type.GetType("System.String");
            dt2.Columns.Add(col2);

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            try
            {
                dt2.Load(cmd1.ExecuteReader());
            }
            catch
            {
            }

            FrmMain.ConnectionDb.Close();

            DeleteMissingNumber(arl1, dt2);
        }

        //This function gets the document numbers missing between the SOD 
        //document number and the last encrypt date+365 days
        //in the WORKING DATASET
        public void GetMissingNumberSOD(ArrayList arl1)
        {
            System.Data.Odbc.OdbcCommand cmd1 = new System.Data.Odbc.OdbcCommand();
            cmd1.Connection = FrmMain.ConnectionStd;

            // Only SOD rows with BACKORDER = 0 that are older than the cutoff are read in this
            // first pass.
            cmd1.CommandText = FrmMain.postPRocess +
                " SELECT SODNUMBER AS DOCID FROM SOD WHERE ENCRYPTTIME < ? AND BACKORDER = 0 ORDER BY SODNUMBER DESC";

            cmd1.Parameters.Add(FrmMain.SODEncryptSOD, OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365);

            System.Data.DataTable dt2 = new System.Data.DataTable();
            System.Data.DataColumn col2 = new System.Data.DataColumn("DOCID");
            col2.DataType = System.Type.GetType("System.String");
            dt2.Columns.Add(col2);

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            try
            {
                dt2.Load(cmd1.ExecuteReader());
            }
            catch
            {
            }

            // The second query reuses cmd1 and its single date parameter, which fits the one
            // marker here. Load appends its rows to dt2, so the gaps are found over the SOD and
            // CASHTABLE numbers together. Each query has its own try, so one failing still keeps
            // the other's rows.
            cmd1.CommandText = FrmMain.postPRocess +
            " SELECT DOCID FROM CASHTABLE WHERE IN_DOC = '//SOD' AND ENTRYTIME < ? ORDER BY DOCID DESC";

            try
            {
                dt2.Load(cmd1.ExecuteReader());
            }
            catch
            {
            }

            FrmMain.ConnectionDb.Close();

            DeleteMissingNumber(arl1, dt2);
        }

        //This function gets the document numbers missing between the TAX 
        //document number and the last encrypt date+365 days
        //in the WORKING DATASET
        public void GetMissingNumberTax(ArrayList arl1)
        {
            System.Data.Odbc.OdbcCommand cmd1 = new System.Data.Odbc.OdbcCommand();
            cmd1.Connection = FrmMain.ConnectionStd;

            // The three flag conditions are concatenated into the text from FrmMain.pszFalse,
            // while the date cutoff is bound as the only parameter.
            string sText = " SELECT TAXINVOICENO AS DOCID FROM SO WHERE NORMALSO = '" + FrmMain.pszFalse + "'" +
                " AND ENCRYPTTIME < ? AND BACKORDER = '" + FrmMain.pszFalse + "' AND CANCELLED = '" + FrmMain.pszFalse + "'" +
                " ORDER BY TAXINVOICENO DESC";

            cmd1.CommandText = FrmMain.postPRocess +
            sText;

            cmd1.Parameters.Add(FrmMain.TAXEncryptSO, OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365);

            System.Data.DataTable dt2 = new System.Data.DataTable();
            System.Data.DataColumn col2 = new System.Data.DataColumn("DOCID");
            col2.DataType = System.Type.GetType("System.String");
            dt2.Columns.Add(col2);

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            try
            {
                dt2.Load(cmd1.ExecuteReader());
            }
            catch
            {
            }

            // Reuses cmd1 with its date parameter for the one marker. The CORRESPONDENCE rows are
            // appended to dt2 and merged with the tax invoice numbers before the gap search.
            cmd1.CommandText = " SELECT DOCID FROM CORRESPONDENCE WHERE IN_DOC = '//TAX' " +
                "AND ENTRYTIME < ? ORDER BY DOCID DESC";

            try
            {
                dt2.Load(cmd1.ExecuteReader());
            }
            catch
            {
            }

            FrmMain.ConnectionDb.Close();

            DeleteMissingNumber(arl1, dt2);
        }

        //This function gets the document numbers missing between the WH 
        //document number and the last encrypt date+365 days
        //in the WORKING DATASET.No Book
        public void GetMissingNumberWHLo(ArrayList arl1,bool _In)
        {
            System.Data.Odbc.OdbcCommand cmd1 = new System.Data.Odbc.OdbcCommand();
            cmd1.Connection = FrmMain.ConnectionStd;
            // _In chooses the source table: true reads TRFTOWH and false reads TRFFROMWH. Both are
            // filtered only by the date cutoff.
            if(_In)
            {
                cmd1.CommandText = FrmMain.postPRocess +
                    " SELECT TR0NumberWH AS DOCID FROM TRFTOWH WHERE ENCRYPTTIME < ? ORDER BY TR0NumberWH DESC";
            }
            else
            {
                cmd1.CommandText = FrmMain.postPRocess +
                " SELECT TR0NumberWH AS DOCID FROM TRFFROMWH  WHERE ENCRYPTTIME < ? ORDER BY TR0NumberWH DESC";
            }
            
            cmd1.Parameters.Add(FrmMain.WHEncryptWHD, OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365);

            System.Data.DataTable dt2 = new System.Data.DataTable();
            System.Data.DataColumn col2 = new System.Data.DataColumn("DOCID");
            col2.DataType = System.Type.GetType("System.String");
            dt2.Columns.Add(col2);

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            try
            {
                dt2.Load(cmd1.ExecuteReader());
            }
            catch
            {
            }

            FrmMain.ConnectionDb.Close();

            DeleteMissingNumber(arl1, dt2);
        }

        /// <summary>
        /// Adds to arl1 the document numbers missing between neighbouring numbers of dt's first
        /// column (sorted as text, stepped by AddNumber, same width); a gap stops after 100.
        /// </summary>
        void DeleteMissingNumber(ArrayList arl1, DataTable dt)
        {
            // Sorting the DefaultView orders the rows by the first column without reordering dt
            // itself.
            DataView dv = dt.DefaultView;
            dv.Sort = dt.Columns[0].ColumnName;
            // Each neighbouring pair is checked. For example, a sorted "0003" and "0007" add
            // "0004", "0005" and "0006".
            for (int i = 0; i + 1 < dv.Count; i++)
            {
                // A DBNull value gives "", for which AddNumber returns "", so that pair adds
                // nothing.
                string next = dv[i + 1][0].ToString(), n = AddNumber(dv[i][0].ToString());
                // The walk stops after 100 numbers, when AddNumber returns "", when the width
                // changes, or on reaching next. Because the sort is textual, "9" and "10" form the
                // pair ("10", "9"), and pairs of different widths add nothing. Duplicates also add
                // nothing, since the successor is not below next.
                for (int j = 0; j < 100 && n != "" && n.Length == next.Length && string.Compare(n, next) < 0; j++, n = AddNumber(n))
                    arl1.Add(n);
            }
        }
    }
}
