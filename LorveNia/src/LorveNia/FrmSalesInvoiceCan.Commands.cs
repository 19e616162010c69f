/*
 * Prepares the form's 46 ODBC commands by pointing each at the shared FrmMain.ConnectionStd, then
 * giving each its SQL text and an ordered list of typed parameters. Several commands change shape
 * by iFormType (1, 2 or 3) and by the user's department and supervisor flags, so one form class
 * builds different SQL and parameter lists per mode. User and location values from FrmMain are
 * copied into the SQL text when this runs, so later changes to them need another setup. Parameters
 * are appended with Add, so this must run once per form instance before any of these commands
 * execute.
 */
using System;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.XtraCharts;

namespace LorveNia
{
    public partial class FrmSalesInvoiceCan : MDIForm
    {
        private void SetUpCommand()
        {
            // odbcCommand1 through odbcCommand46 all receive the same connection object, so they
            // share its open or closed state. ADO.NET commands need that connection open when they
            // execute. The order of these assignments does not matter, since each only sets a
            // reference.
            this.odbcCommand3.Connection = FrmMain.ConnectionStd;
            this.odbcCommand4.Connection = FrmMain.ConnectionStd;
            this.odbcCommand5.Connection = FrmMain.ConnectionStd;
            this.odbcCommand6.Connection = FrmMain.ConnectionStd;
            this.odbcCommand8.Connection = FrmMain.ConnectionStd;
            this.odbcCommand7.Connection = FrmMain.ConnectionStd;
            this.odbcCommand9.Connection = FrmMain.ConnectionStd;
            this.odbcCommand10.Connection = FrmMain.ConnectionStd;
            this.odbcCommand11.Connection = FrmMain.ConnectionStd;
            this.odbcCommand12.Connection = FrmMain.ConnectionStd;
            this.odbcCommand13.Connection = FrmMain.ConnectionStd;
            this.odbcCommand14.Connection = FrmMain.ConnectionStd;
            this.odbcCommand15.Connection = FrmMain.ConnectionStd;
            this.odbcCommand16.Connection = FrmMain.ConnectionStd;
            this.odbcCommand17.Connection = FrmMain.ConnectionStd;
            this.odbcCommand18.Connection = FrmMain.ConnectionStd;
            this.odbcCommand19.Connection = FrmMain.ConnectionStd;
            this.odbcCommand20.Connection = FrmMain.ConnectionStd;
            this.odbcCommand21.Connection = FrmMain.ConnectionStd;
            this.odbcCommand22.Connection = FrmMain.ConnectionStd;
            this.odbcCommand23.Connection = FrmMain.ConnectionStd;
            this.odbcCommand24.Connection = FrmMain.ConnectionStd;
            this.odbcCommand25.Connection = FrmMain.ConnectionStd;
            this.odbcCommand26.Connection = FrmMain.ConnectionStd;
            this.odbcCommand27.Connection = FrmMain.ConnectionStd;
            this.odbcCommand28.Connection = FrmMain.ConnectionStd;
            this.odbcCommand29.Connection = FrmMain.ConnectionStd;
            this.odbcCommand30.Connection = FrmMain.ConnectionStd;
            this.odbcCommand1.Connection = FrmMain.ConnectionStd;
            this.odbcCommand2.Connection = FrmMain.ConnectionStd;
            this.odbcCommand31.Connection = FrmMain.ConnectionStd;
            this.odbcCommand32.Connection = FrmMain.ConnectionStd;
            this.odbcCommand33.Connection = FrmMain.ConnectionStd;
            this.odbcCommand34.Connection = FrmMain.ConnectionStd;
            this.odbcCommand35.Connection = FrmMain.ConnectionStd;
            this.odbcCommand36.Connection = FrmMain.ConnectionStd;
            this.odbcCommand37.Connection = FrmMain.ConnectionStd;
            this.odbcCommand38.Connection = FrmMain.ConnectionStd;
            this.odbcCommand39.Connection = FrmMain.ConnectionStd;
            this.odbcCommand40.Connection = FrmMain.ConnectionStd;
            this.odbcCommand41.Connection = FrmMain.ConnectionStd;
            this.odbcCommand42.Connection = FrmMain.ConnectionStd;
            this.odbcCommand43.Connection = FrmMain.ConnectionStd;
            this.odbcCommand44.Connection = FrmMain.ConnectionStd;
            this.odbcCommand45.Connection = FrmMain.ConnectionStd;
            this.odbcCommand46.Connection = FrmMain.ConnectionStd;

            // Builds the row filter used only by the restricted-user branch of odbcCommand42. With
            // pbIsSOByLocation set and pszLocation "L01", szSearch becomes " WHERE SOH.Location_id
            // = 'L01'", which limits rows to one location. Otherwise it matches rows whose
            // location is linked to the current employee in Location_Employee, so one user can see
            // several locations. The values are copied into the text at this point rather than
            // bound as parameters.
            string szSearch = "";
            if (FrmMain.pbIsSOByLocation)
            {
                // Only the single location held in FrmMain.pszLocation at setup time is matched;
                // switching location later leaves this text unchanged.
                szSearch = " WHERE SOH.Location_id = '" + FrmMain.pszLocation + "'";
            }
            else
            {
                // Uses psEmployee_id as it stands when this runs; the EXISTS test passes for every
                // location that has a Location_Employee row for that employee.
                szSearch = " WHERE EXISTS (SELECT * FROM Location_Employee E WHERE SOH.Location_id = E.Location_id AND E.Employee_id = '" + FrmMain.psEmployee_id + "'";
            }
            // Both form-type branches make the same choice: users with unrestricted access get
            // text built with pszSalesAuthorityTax, and restricted users get the szSearch location
            // filter.
            if (iFormType == 1)
            {
                // Access counts as unrestricted when department-number mode is off or the user is
                // a supervisor. Example: pbDepartmentNo true and pbIsSupervisor false skips this
                // branch, and the restricted user gets the szSearch filter. Any other combination
                // of the two flags takes this branch.
                if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
                {
                    this.odbcCommand42.CommandText =
                        "" + FrmMain.pszFalse +
                        "" + FrmMain.pszFalse +
                        "" + FrmMain.pszSalesAuthorityTax +
                        "";
                }
                else
                {
                    this.odbcCommand42.CommandText =
                        "" + FrmMain.pszFalse +
                        "" + FrmMain.pszFalse +
                        "" + szSearch +
                        "";
                }
            }
            else
            {
                if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
                {
                    this.odbcCommand42.CommandText =
                        "" + FrmMain.pszFalse +
                        "" + FrmMain.pszFalse +
                        "" + FrmMain.pszSalesAuthorityTax +
                        "";
                }
                else
                {
                    this.odbcCommand42.CommandText =
                        "" + FrmMain.pszFalse +
                        "" + FrmMain.pszFalse +
                        "" + szSearch +
                        "";
                }
            }

            // OdbcCommand binds by position, not by name, so these two DateTime values fill the
            // first two '?' markers in the assembled text, in the order they are added. Unlike
            // odbcCommand40, no values are set here.
            this.odbcCommand42.Parameters.Add("@LastUpdateDate1", OdbcType.DateTime);
            this.odbcCommand42.Parameters.Add("@LastUpdateDate2", OdbcType.DateTime);

            // Five positional parameters: a 10-character string, a bit, a date, and two
            // 15-character strings. Their order must match the '?' markers in the text.
            this.odbcCommand41.CommandText = "";
            this.odbcCommand41.Parameters.Add("", OdbcType.NVarChar, 10);
            this.odbcCommand41.Parameters.Add("", OdbcType.Bit);
            this.odbcCommand41.Parameters.Add("", OdbcType.DateTime);
            this.odbcCommand41.Parameters.Add("", OdbcType.NVarChar, 15);
            this.odbcCommand41.Parameters.Add("", OdbcType.NVarChar, 15);

            // Like the other commands here, this one uses '?' markers, bound by position to the
            // four parameters added below (@DepositPaid, @DepositDate, @IsProjectHDR, @SI_No).
            this.odbcCommand40.CommandText = "UPDATE SO_Header SET DepositPaid = ?, DepositDate = ?, IsProjectHDR = ? " +
                                                    "WHERE SI_No = ?";

            // Default values are stored once at setup and are reused on each execution unless
            // overwritten. DepositPaid and IsProjectHDR start false, so running the update with
            // only @SI_No set clears both flags on that invoice.
            this.odbcCommand40.Parameters.Add("@DepositPaid", OdbcType.Bit).Value = false;
            // AddDays(30) is computed from FrmMain.pdDate at setup. If pdDate is day D, the
            // default deposit date is D + 30, and a later change to pdDate does not change this
            // stored value.
            this.odbcCommand40.Parameters.Add("@DepositDate", OdbcType.DateTime).Value = FrmMain.pdDate.AddDays(30);
            this.odbcCommand40.Parameters.Add("@IsProjectHDR", OdbcType.Bit).Value = false;
            // @SI_No has no default value, so it must be set before each run to pick which
            // SO_Header row the update changes. A value that matches no row updates nothing.
            this.odbcCommand40.Parameters.Add("@SI_No", OdbcType.NVarChar, 15);

            // Four Double values followed by an Int. The trailing Int fills the last '?' marker, a
            // pattern repeated by odbcCommand13, 19, 30, 33, 37 and 45.
            this.odbcCommand39.CommandText = "";
            this.odbcCommand39.Parameters.Add("", OdbcType.Double);
            this.odbcCommand39.Parameters.Add("", OdbcType.Double);
            this.odbcCommand39.Parameters.Add("", OdbcType.Double);
            this.odbcCommand39.Parameters.Add("", OdbcType.Double);
            this.odbcCommand39.Parameters.Add("", OdbcType.Int);

            // One 15-character string parameter, the same size as the SI_No key bound in
            // odbcCommand40 and odbcCommand25.
            this.odbcCommand4.CommandText = "";
            this.odbcCommand4.Parameters.Add("", OdbcType.NVarChar, 15);

            // odbcCommand15 is registered with generalPurpose as an insert command. Its
            // connection is set above, but its text and parameters are not set in this method.
            this.generalPurpose.SetInsertCommand("", this.odbcCommand15);

            // Two string parameters in fixed order, 15 then 40 characters; swapping them would
            // bind each value to the other marker.
            this.odbcCommand3.CommandText = "";
            this.odbcCommand3.Parameters.Add("", OdbcType.NVarChar, 15);
            this.odbcCommand3.Parameters.Add("", OdbcType.NVarChar, 40);

            // A single 40-character string parameter; odbcCommand23 below has the same shape.
            this.odbcCommand9.CommandText = "";
            this.odbcCommand9.Parameters.Add("", OdbcType.NVarChar, 40);

            this.odbcCommand23.CommandText = "";
            this.odbcCommand23.Parameters.Add("", OdbcType.NVarChar, 40);

            this.odbcCommand5.CommandText = "";
            this.odbcCommand5.Parameters.Add("", OdbcType.NVarChar, 15);

            // Six positional parameters. A size of 0 on a DateTime parameter leaves the size to be
            // taken from the value, so the third parameter binds like the size-less DateTime two
            // places after it.
            this.odbcCommand8.CommandText = "";
            this.odbcCommand8.Parameters.Add("", OdbcType.NVarChar, 10);
            this.odbcCommand8.Parameters.Add("", OdbcType.NVarChar, 15);
            this.odbcCommand8.Parameters.Add("", OdbcType.DateTime, 0);
            this.odbcCommand8.Parameters.Add("", OdbcType.Bit);
            this.odbcCommand8.Parameters.Add("", OdbcType.DateTime);
            this.odbcCommand8.Parameters.Add("", OdbcType.Int);

            // odbcCommand10 gets ten parameters in both modes, but their types differ from the
            // seventh position on. Form type 2 ends with Double, DateTime, Double and a
            // 40-character string. Other types end with two Doubles, a DateTime and an Int. Each
            // list must match the markers of the text the command runs with in that mode.
            if (iFormType == 2)
            {
                this.odbcCommand10.Parameters.Add("", OdbcType.NVarChar, 10);
                this.odbcCommand10.Parameters.Add("", OdbcType.Double);
                this.odbcCommand10.Parameters.Add("", OdbcType.Double);
                this.odbcCommand10.Parameters.Add("", OdbcType.Double);
                this.odbcCommand10.Parameters.Add("", OdbcType.Double);
                this.odbcCommand10.Parameters.Add("", OdbcType.Double);
                this.odbcCommand10.Parameters.Add("", OdbcType.Double);
                this.odbcCommand10.Parameters.Add("", OdbcType.DateTime);
                this.odbcCommand10.Parameters.Add("", OdbcType.Double);
                this.odbcCommand10.Parameters.Add("", OdbcType.NVarChar, 40);
            }
            else
            {
                this.odbcCommand10.Parameters.Add("", OdbcType.NVarChar, 10);
                this.odbcCommand10.Parameters.Add("", OdbcType.Double);
                this.odbcCommand10.Parameters.Add("", OdbcType.Double);
                this.odbcCommand10.Parameters.Add("", OdbcType.Double);
                this.odbcCommand10.Parameters.Add("", OdbcType.Double);
                this.odbcCommand10.Parameters.Add("", OdbcType.Double);
                this.odbcCommand10.Parameters.Add("", OdbcType.Double);
                this.odbcCommand10.Parameters.Add("", OdbcType.Double);
                this.odbcCommand10.Parameters.Add("", OdbcType.DateTime);
                this.odbcCommand10.Parameters.Add("", OdbcType.Int);
            }

            // odbcCommand11, 12 and 13 start with the same two strings (40, then 15 characters).
            // odbcCommand12 adds two Doubles, and odbcCommand13 adds four Doubles and an Int, so
            // values for those two leading strings bind in the same order for all three.
            this.odbcCommand11.CommandText = "";
            this.odbcCommand11.Parameters.Add("", OdbcType.NVarChar, 40);
            this.odbcCommand11.Parameters.Add("", OdbcType.NVarChar, 15);

            this.odbcCommand12.CommandText = "";
            this.odbcCommand12.Parameters.Add("", OdbcType.NVarChar, 40);
            this.odbcCommand12.Parameters.Add("", OdbcType.NVarChar, 15);
            this.odbcCommand12.Parameters.Add("", OdbcType.Double);
            this.odbcCommand12.Parameters.Add("", OdbcType.Double);

            this.odbcCommand13.CommandText = "";
            this.odbcCommand13.Parameters.Add("", OdbcType.NVarChar, 40);
            this.odbcCommand13.Parameters.Add("", OdbcType.NVarChar, 15);
            this.odbcCommand13.Parameters.Add("", OdbcType.Double);
            this.odbcCommand13.Parameters.Add("", OdbcType.Double);
            this.odbcCommand13.Parameters.Add("", OdbcType.Double);
            this.odbcCommand13.Parameters.Add("", OdbcType.Double);
            this.odbcCommand13.Parameters.Add("", OdbcType.Int);

            // Six parameters: 10- and 15-character strings, two Doubles, a DateTime and a trailing
            // Int.
            this.odbcCommand16.Parameters.Add("", OdbcType.NVarChar, 10);
            this.odbcCommand16.Parameters.Add("", OdbcType.NVarChar, 15);
            this.odbcCommand16.Parameters.Add("", OdbcType.Double);
            this.odbcCommand16.Parameters.Add("", OdbcType.Double);
            this.odbcCommand16.Parameters.Add("", OdbcType.DateTime);
            this.odbcCommand16.Parameters.Add("", OdbcType.Int);

            // The text is built with FrmMain.pszFalse as it stands at setup. odbcCommand32 and
            // odbcCommand43 are built the same way, so those three commands always embed one
            // shared value.
            this.odbcCommand17.CommandText = "" + FrmMain.pszFalse + "";
            this.odbcCommand17.Parameters.Add("", OdbcType.NVarChar, 40);

            // A single Int parameter.
            this.odbcCommand20.CommandText = "";
            this.odbcCommand20.Parameters.Add("", OdbcType.Int);

            // Two Doubles and a trailing Int, bound in that order.
            this.odbcCommand19.CommandText = "";
            this.odbcCommand19.Parameters.Add("", OdbcType.Double);
            this.odbcCommand19.Parameters.Add("", OdbcType.Double);
            this.odbcCommand19.Parameters.Add("", OdbcType.Int);

            // A bit, a date and an Int. The bit comes first, so its value must be set in the first
            // slot.
            this.odbcCommand28.CommandText = "";
            this.odbcCommand28.Parameters.Add("", OdbcType.Bit);
            this.odbcCommand28.Parameters.Add("", OdbcType.DateTime);
            this.odbcCommand28.Parameters.Add("", OdbcType.Int);

            // Form types 1 and 2 get two string parameters, and type 3 gets one. For any other
            // iFormType value the command text and parameters are left as they were before this
            // method ran. NVarChar without a size lets the size follow each value's length.
            if (iFormType == 1)
            {
                this.odbcCommand24.CommandText = "";
                this.odbcCommand24.Parameters.Add("", OdbcType.NVarChar);
                this.odbcCommand24.Parameters.Add("", OdbcType.NVarChar);
            }
            else if (iFormType == 2)
            {
                this.odbcCommand24.CommandText = "";
                this.odbcCommand24.Parameters.Add("", OdbcType.NVarChar);
                this.odbcCommand24.Parameters.Add("", OdbcType.NVarChar);
            }
            else if (iFormType == 3)
            {
                this.odbcCommand24.CommandText = "";
                this.odbcCommand24.Parameters.Add("", OdbcType.NVarChar);
            }

            // A DateTime then an Int.
            this.odbcCommand29.CommandText = "";
            this.odbcCommand29.Parameters.Add("", OdbcType.DateTime);
            this.odbcCommand29.Parameters.Add("", OdbcType.Int);

            // Uses the same access test as odbcCommand42. Unrestricted users get text ending in
            // pszSalesAuthority. Restricted users get their own psEmployee_id copied into the
            // text, so results depend on who was logged in when the form was set up.
            if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
            {
                this.odbcCommand25.CommandText = "" + FrmMain.pszSalesAuthority;
            }
            else
            {
                this.odbcCommand25.CommandText = "" + FrmMain.psEmployee_id + "";
            }
            // Added after either text branch, so both versions of the command take the same single
            // @SI_No value of up to 15 characters.
            this.odbcCommand25.Parameters.Add("@SI_No", OdbcType.NVarChar, 15);

            // Form type 2 binds two Doubles before the 40-character string, and other types bind
            // one. Setting values by position must follow the mode, or the string lands in a
            // numeric slot.
            if (iFormType == 2)
            {
                this.odbcCommand26.CommandText = "";
                this.odbcCommand26.Parameters.Add("", OdbcType.Double);
                this.odbcCommand26.Parameters.Add("", OdbcType.Double);
                this.odbcCommand26.Parameters.Add("", OdbcType.NVarChar, 40);
            }
            else
            {
                this.odbcCommand26.CommandText = "";
                this.odbcCommand26.Parameters.Add("", OdbcType.Double);
                this.odbcCommand26.Parameters.Add("", OdbcType.NVarChar, 40);
            }

            // Twenty-one positional parameters. Only @DepositPaid, at position 13, has a name,
            // which allows Parameters["@DepositPaid"] to reach it without counting. The name does
            // not affect binding, which stays positional.
            this.odbcCommand27.CommandText = "";
            this.odbcCommand27.Parameters.Add("", OdbcType.NVarChar, 10);
            this.odbcCommand27.Parameters.Add("", OdbcType.NVarChar, 15);
            this.odbcCommand27.Parameters.Add("", OdbcType.DateTime, 0);
            this.odbcCommand27.Parameters.Add("", OdbcType.NVarChar, 40);
            this.odbcCommand27.Parameters.Add("", OdbcType.NVarChar, 200);
            this.odbcCommand27.Parameters.Add("", OdbcType.Double);
            this.odbcCommand27.Parameters.Add("", OdbcType.Double);
            this.odbcCommand27.Parameters.Add("", OdbcType.Double);
            this.odbcCommand27.Parameters.Add("", OdbcType.Double);
            this.odbcCommand27.Parameters.Add("", OdbcType.Double);
            this.odbcCommand27.Parameters.Add("", OdbcType.Double);
            this.odbcCommand27.Parameters.Add("", OdbcType.Bit);
            this.odbcCommand27.Parameters.Add("@DepositPaid", OdbcType.Bit);
            this.odbcCommand27.Parameters.Add("", OdbcType.NVarChar, 2);
            this.odbcCommand27.Parameters.Add("", OdbcType.NVarChar, 2);
            this.odbcCommand27.Parameters.Add("", OdbcType.Double);
            this.odbcCommand27.Parameters.Add("", OdbcType.NVarChar, 15);
            this.odbcCommand27.Parameters.Add("", OdbcType.NVarChar, 15);
            this.odbcCommand27.Parameters.Add("", OdbcType.Bit);
            this.odbcCommand27.Parameters.Add("", OdbcType.NVarChar, 15);
            this.odbcCommand27.Parameters.Add("", OdbcType.DateTime);

            // Three Doubles, a DateTime, then a trailing Int.
            this.odbcCommand30.CommandText = "";
            this.odbcCommand30.Parameters.Add("", OdbcType.Double);
            this.odbcCommand30.Parameters.Add("", OdbcType.Double);
            this.odbcCommand30.Parameters.Add("", OdbcType.Double);
            this.odbcCommand30.Parameters.Add("", OdbcType.DateTime);
            this.odbcCommand30.Parameters.Add("", OdbcType.Int);

            // Thirty-four positional parameters. @DepositPaid sits at position 14 and is the only
            // named one. Adding or removing any entry shifts every later value onto a different
            // marker.
            this.odbcCommand1.CommandText = "";
            this.odbcCommand1.Parameters.Add("", OdbcType.NVarChar, 10);
            this.odbcCommand1.Parameters.Add("", OdbcType.Double);
            this.odbcCommand1.Parameters.Add("", OdbcType.Double);
            this.odbcCommand1.Parameters.Add("", OdbcType.NVarChar, 200);
            this.odbcCommand1.Parameters.Add("", OdbcType.Double);
            this.odbcCommand1.Parameters.Add("", OdbcType.Double);
            this.odbcCommand1.Parameters.Add("", OdbcType.NVarChar, 40);
            this.odbcCommand1.Parameters.Add("", OdbcType.Bit);
            this.odbcCommand1.Parameters.Add("", OdbcType.NVarChar, 2);
            this.odbcCommand1.Parameters.Add("", OdbcType.NVarChar, 15);
            this.odbcCommand1.Parameters.Add("", OdbcType.DateTime, 0);
            this.odbcCommand1.Parameters.Add("", OdbcType.NVarChar, 15);
            this.odbcCommand1.Parameters.Add("", OdbcType.NVarChar, 30);
            this.odbcCommand1.Parameters.Add("@DepositPaid", OdbcType.Bit);
            this.odbcCommand1.Parameters.Add("", OdbcType.Double);
            this.odbcCommand1.Parameters.Add("", OdbcType.Double);
            this.odbcCommand1.Parameters.Add("", OdbcType.Double);
            this.odbcCommand1.Parameters.Add("", OdbcType.Double);
            this.odbcCommand1.Parameters.Add("", OdbcType.Double);
            this.odbcCommand1.Parameters.Add("", OdbcType.Double);
            this.odbcCommand1.Parameters.Add("", OdbcType.NVarChar, 1);
            this.odbcCommand1.Parameters.Add("", OdbcType.Double);
            this.odbcCommand1.Parameters.Add("", OdbcType.Double);
            this.odbcCommand1.Parameters.Add("", OdbcType.NVarChar, 25);
            this.odbcCommand1.Parameters.Add("", OdbcType.NVarChar, 15);
            this.odbcCommand1.Parameters.Add("", OdbcType.Bit);
            this.odbcCommand1.Parameters.Add("", OdbcType.Double);
            this.odbcCommand1.Parameters.Add("", OdbcType.Double);
            this.odbcCommand1.Parameters.Add("", OdbcType.NVarChar, 2);
            this.odbcCommand1.Parameters.Add("", OdbcType.NVarChar, 15);
            this.odbcCommand1.Parameters.Add("", OdbcType.NVarChar, 15);
            this.odbcCommand1.Parameters.Add("", OdbcType.NVarChar, 15);
            this.odbcCommand1.Parameters.Add("", OdbcType.NVarChar, 15);
            this.odbcCommand1.Parameters.Add("", OdbcType.DateTime);

            // Fifty-eight positional parameters, the longest list here. The named ones sit at
            // fixed positions: @DepositPaid 14, @SI_No 16, @IsProjectHDR 48 and @DepositDate 55.
            // The fourth of these must be counted 55 from the start, so inserting an entry earlier
            // moves all four.
            this.odbcCommand2.CommandText = "";
            this.odbcCommand2.Parameters.Add("", OdbcType.NVarChar, 10);
            this.odbcCommand2.Parameters.Add("", OdbcType.Bit);
            this.odbcCommand2.Parameters.Add("", OdbcType.NVarChar, 13);
            this.odbcCommand2.Parameters.Add("", OdbcType.NVarChar, 15);
            this.odbcCommand2.Parameters.Add("", OdbcType.Double);
            this.odbcCommand2.Parameters.Add("", OdbcType.Double);
            this.odbcCommand2.Parameters.Add("", OdbcType.Int);
            this.odbcCommand2.Parameters.Add("", OdbcType.DateTime, 0);
            this.odbcCommand2.Parameters.Add("", OdbcType.Int);
            this.odbcCommand2.Parameters.Add("", OdbcType.Bit);
            this.odbcCommand2.Parameters.Add("", OdbcType.Double);
            this.odbcCommand2.Parameters.Add("", OdbcType.Double);
            this.odbcCommand2.Parameters.Add("", OdbcType.NVarChar, 15);
            this.odbcCommand2.Parameters.Add("@DepositPaid", OdbcType.Bit);
            this.odbcCommand2.Parameters.Add("", OdbcType.Double);
            this.odbcCommand2.Parameters.Add("@SI_No", OdbcType.NVarChar, 15);
            this.odbcCommand2.Parameters.Add("", OdbcType.DateTime, 0);
            this.odbcCommand2.Parameters.Add("", OdbcType.Double);
            this.odbcCommand2.Parameters.Add("", OdbcType.DateTime, 0);
            this.odbcCommand2.Parameters.Add("", OdbcType.NVarChar, 15);
            this.odbcCommand2.Parameters.Add("", OdbcType.NVarChar, 15);
            this.odbcCommand2.Parameters.Add("", OdbcType.DateTime, 0);
            this.odbcCommand2.Parameters.Add("", OdbcType.Double);
            // This string parameter is declared with a size of 5000 characters, far larger than
            // the other string parameters in this list.
            this.odbcCommand2.Parameters.Add("", OdbcType.NVarChar, 5000);
            this.odbcCommand2.Parameters.Add("", OdbcType.NVarChar, 15);
            this.odbcCommand2.Parameters.Add("", OdbcType.Double);
            this.odbcCommand2.Parameters.Add("", OdbcType.Double);
            this.odbcCommand2.Parameters.Add("", OdbcType.NVarChar, 1);
            this.odbcCommand2.Parameters.Add("", OdbcType.NVarChar, 15);
            this.odbcCommand2.Parameters.Add("", OdbcType.NVarChar, 100);
            this.odbcCommand2.Parameters.Add("", OdbcType.NVarChar, 100);
            this.odbcCommand2.Parameters.Add("", OdbcType.NVarChar, 50);
            this.odbcCommand2.Parameters.Add("", OdbcType.Double);
            this.odbcCommand2.Parameters.Add("", OdbcType.NVarChar, 100);
            this.odbcCommand2.Parameters.Add("", OdbcType.NVarChar, 15);
            this.odbcCommand2.Parameters.Add("", OdbcType.NVarChar, 50);
            this.odbcCommand2.Parameters.Add("", OdbcType.NVarChar, 50);
            this.odbcCommand2.Parameters.Add("", OdbcType.Double);
            this.odbcCommand2.Parameters.Add("", OdbcType.Double);
            this.odbcCommand2.Parameters.Add("", OdbcType.NVarChar, 15);
            this.odbcCommand2.Parameters.Add("", OdbcType.NVarChar, 10);
            this.odbcCommand2.Parameters.Add("", OdbcType.Double);
            this.odbcCommand2.Parameters.Add("", OdbcType.Bit);
            this.odbcCommand2.Parameters.Add("", OdbcType.NVarChar, 25);
            this.odbcCommand2.Parameters.Add("", OdbcType.NVarChar, 30);
            this.odbcCommand2.Parameters.Add("", OdbcType.NVarChar, 15);
            this.odbcCommand2.Parameters.Add("", OdbcType.Double);
            this.odbcCommand2.Parameters.Add("@IsProjectHDR", OdbcType.Bit);
            this.odbcCommand2.Parameters.Add("", OdbcType.NVarChar, 1);
            this.odbcCommand2.Parameters.Add("", OdbcType.NVarChar, 15);
            this.odbcCommand2.Parameters.Add("", OdbcType.DateTime, 0);
            this.odbcCommand2.Parameters.Add("", OdbcType.NVarChar, 15);
            this.odbcCommand2.Parameters.Add("", OdbcType.DateTime, 0);
            this.odbcCommand2.Parameters.Add("", OdbcType.DateTime, 0);
            this.odbcCommand2.Parameters.Add("@DepositDate", OdbcType.DateTime, 0);
            this.odbcCommand2.Parameters.Add("", OdbcType.NVarChar, 15);
            this.odbcCommand2.Parameters.Add("", OdbcType.NVarChar, 15);
            this.odbcCommand2.Parameters.Add("", OdbcType.DateTime);

            // The text embeds FrmMain.pszFalse as it stands at setup, and one 15-character string
            // parameter is bound.
            this.odbcCommand32.CommandText = "" + FrmMain.pszFalse + "";
            this.odbcCommand32.Parameters.Add("", OdbcType.NVarChar, 15);

            // A 10-character string, a Double, a DateTime and a trailing Int.
            this.odbcCommand31.CommandText = "";
            this.odbcCommand31.Parameters.Add("", OdbcType.NVarChar, 10);
            this.odbcCommand31.Parameters.Add("", OdbcType.Double);
            this.odbcCommand31.Parameters.Add("", OdbcType.DateTime);
            this.odbcCommand31.Parameters.Add("", OdbcType.Int);

            // One 40-character string followed by three 15-character strings. The three strings
            // share a type and size, so a value in the wrong slot would still bind without error.
            this.odbcCommand34.CommandText = "";
            this.odbcCommand34.Parameters.Add("", OdbcType.NVarChar, 40);
            this.odbcCommand34.Parameters.Add("", OdbcType.NVarChar, 15);
            this.odbcCommand34.Parameters.Add("", OdbcType.NVarChar, 15);
            this.odbcCommand34.Parameters.Add("", OdbcType.NVarChar, 15);

            // A Double then an Int, the same shape as odbcCommand37 and odbcCommand45.
            this.odbcCommand33.CommandText = "";
            this.odbcCommand33.Parameters.Add("", OdbcType.Double);
            this.odbcCommand33.Parameters.Add("", OdbcType.Int);

            // A 15-character string followed by two DateTime values; odbcCommand36 below has the
            // same parameter shape.
            this.odbcCommand35.CommandText = "";
            this.odbcCommand35.Parameters.Add("", OdbcType.NVarChar, 15);
            this.odbcCommand35.Parameters.Add("", OdbcType.DateTime, 0);
            this.odbcCommand35.Parameters.Add("", OdbcType.DateTime, 0);

            this.odbcCommand36.CommandText = "";
            this.odbcCommand36.Parameters.Add("", OdbcType.NVarChar, 15);
            this.odbcCommand36.Parameters.Add("", OdbcType.DateTime, 0);
            this.odbcCommand36.Parameters.Add("", OdbcType.DateTime, 0);

            // A Double then an Int, bound in that order.
            this.odbcCommand37.CommandText = "";
            this.odbcCommand37.Parameters.Add("", OdbcType.Double);
            this.odbcCommand37.Parameters.Add("", OdbcType.Int);

            // A single Int parameter, like odbcCommand44 and odbcCommand46.
            this.odbcCommand38.CommandText = "";
            this.odbcCommand38.Parameters.Add("", OdbcType.Int);

            // Text built with FrmMain.pszFalse at setup, plus one 15-character string parameter.
            this.odbcCommand43.CommandText = "" + FrmMain.pszFalse + "";
            this.odbcCommand43.Parameters.Add("", OdbcType.NVarChar, 15);

            this.odbcCommand44.CommandText = "";
            this.odbcCommand44.Parameters.Add("", OdbcType.Int);

            // A Double then an Int, matching odbcCommand33 and odbcCommand37.
            this.odbcCommand45.CommandText = "";
            this.odbcCommand45.Parameters.Add("", OdbcType.Double);
            this.odbcCommand45.Parameters.Add("", OdbcType.Int);

            // The last command set up; one Int parameter.
            this.odbcCommand46.CommandText = "";
            this.odbcCommand46.Parameters.Add("", OdbcType.Int);
        }
    }
}
