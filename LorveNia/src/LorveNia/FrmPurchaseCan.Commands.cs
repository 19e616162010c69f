/*
 * Sets up the form's ODBC commands in one pass. Every command is first bound to the shared
 * FrmMain.ConnectionStd. Each then gets its command text and an ordered parameter list, with most
 * texts and all parameter names after the first block looked up from StringTable by numeric key.
 * Two inputs steer the choices made here: the form's pnCommandType, and FrmMain's department
 * settings (pbDepartmentNo, pbIsSupervisor, pszDepartmentNo). A few FrmMain values, such as
 * pszFalse, the department number and a date 30 days past pdDate, are fixed into texts or
 * parameter values at this moment. Most parameters get only a name and type here, so a value must
 * be assigned before each command runs.
 */
namespace LorveNia {
public partial class FrmPurchaseCan {
    /// <summary>
    /// Must run after pnCommandType is set and after FrmMain's connection, date, pszFalse and
    /// department fields hold their values, because all of them are read here rather than when a
    /// command executes. Parameters.Add appends to each collection, so running this method twice on
    /// the same command objects would leave each one with a doubled parameter list. Branches below
    /// pick different texts and layouts, so code that fills parameter values must follow the same
    /// pnCommandType and department choices.
    /// </summary>
    private void InitializeCommands() {
        // Each command stores a reference to the connection object FrmMain.ConnectionStd holds
        // right now. If FrmMain later swaps in a different object, these commands keep pointing at
        // this one until reassigned. The block covers commands 1, 2 and 5 through 52. Some of
        // them, such as OdbcCommand8 and OdbcCommand17, get only this connection in this method.
        this.OdbcCommand5.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand6.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand7.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand8.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand10.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand9.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand11.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand12.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand13.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand14.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand15.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand16.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand17.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand18.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand19.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand20.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand21.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand22.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand23.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand24.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand25.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand26.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand27.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand28.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand29.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand30.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand31.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand32.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand33.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand34.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand35.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand36.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand37.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand38.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand39.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand40.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand41.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand1.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand2.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand43.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand42.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand44.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand45.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand46.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand47.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand48.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand50.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand49.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand51.Connection = FrmMain.ConnectionStd;
        this.OdbcCommand52.Connection = FrmMain.ConnectionStd;
        // pnCommandType 1 selects the CanOrNon procedure family. Any other value, including 2 and
        // 3, falls to the OrDamage family. Inside each family the department test picks the plain
        // variant or the Grp variant.
        if (this.pnCommandType == 1) {
            // No department filter applies when pbDepartmentNo is false or the user is a
            // supervisor. For example, pbDepartmentNo true with pbIsSupervisor false reaches the
            // else branch and the Grp procedure. Both flags being true stays on the plain variant.
            if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor) {
                // The call's arguments run: pszFalse, the literal 1, the date, the VAT flag, two
                // dealer codes, pszFalse again, PkId and SaveUser. The two pszFalse values are
                // spliced in as text at setup. Only the six @ placeholders are supplied by the
                // parameters added after the if/else.
                this.OdbcCommand47.CommandText = "dbo.p_PurchaseCanOrNonM " + FrmMain.pszFalse + ",1, @DateCreate, @IncludeVAT, @DealerCode, @DealerCode2, " + FrmMain.pszFalse + ", @PkId, @SaveUser";
            } else {
                // The Grp variant splices FrmMain.pszDepartmentNo in as an extra argument between
                // the second pszFalse and @PkId. The number is fixed into the text here, so a
                // later change to the department is not seen by this command until the text is
                // rebuilt. The @ placeholders and their count are unchanged, so one parameter list
                // serves all four texts.
                this.OdbcCommand47.CommandText = "dbo.p_PurchaseCanOrNonMGrp " + FrmMain.pszFalse + ",1, @DateCreate, @IncludeVAT, @DealerCode, @DealerCode2, " + FrmMain.pszFalse + ", " + FrmMain.pszDepartmentNo + ", @PkId, @SaveUser";
            }
        } else {
            if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor) {
                // Same argument layout as the CanOrNon call above; only the procedure name
                // differs.
                this.OdbcCommand47.CommandText = "dbo.p_PurchaseOrDamageM " + FrmMain.pszFalse + ",1, @DateCreate, @IncludeVAT, @DealerCode, @DealerCode2, " + FrmMain.pszFalse + ", @PkId, @SaveUser";
            } else {
                this.OdbcCommand47.CommandText = "dbo.p_PurchaseOrDamageMGrp " + FrmMain.pszFalse + ",1, @DateCreate, @IncludeVAT, @DealerCode, @DealerCode2, " + FrmMain.pszFalse + ", " + FrmMain.pszDepartmentNo + ", @PkId, @SaveUser";
            }
        }
        // These are added once after the branches, so whichever of the four texts was chosen
        // shares this list. OdbcCommand matches parameters by position rather than by name. The
        // Add order (DateCreate, IncludeVAT, DealerCode, DealerCode2, PkId, SaveUser) must
        // therefore follow the placeholder order in the text; reordering either side would shift
        // every later value.
        this.OdbcCommand47.Parameters.Add("@DateCreate", global::System.Data.Odbc.OdbcType.DateTime);
        this.OdbcCommand47.Parameters.Add("@IncludeVAT", global::System.Data.Odbc.OdbcType.Bit);
        // DealerCode, DealerCode2 and SaveUser are declared without a size, so the length comes
        // from whatever value is assigned.
        this.OdbcCommand47.Parameters.Add("@DealerCode", global::System.Data.Odbc.OdbcType.NVarChar);
        this.OdbcCommand47.Parameters.Add("@DealerCode2", global::System.Data.Odbc.OdbcType.NVarChar);
        this.OdbcCommand47.Parameters.Add("@PkId", global::System.Data.Odbc.OdbcType.Int);
        this.OdbcCommand47.Parameters.Add("@SaveUser", global::System.Data.Odbc.OdbcType.NVarChar);
        // Registers OdbcCommand17 with OdbcCommandGroup as the insert command under the key looked
        // up by StringTable 42904. That same key is used as an NVarChar 15 parameter name on
        // OdbcCommand46, OdbcCommand40 and OdbcCommand41.
        this.OdbcCommandGroup.SetInsertCommand(StringTable.Get(42904), this.OdbcCommand17);
        // From here on, parameter names come from StringTable by numeric key, and most command
        // texts do too. A key tends to keep one type across commands: key 4542 is always NVarChar
        // 40 and key 36886 is always Int. Matching keys across commands therefore share a shape,
        // though not necessarily a position.
        this.OdbcCommand46.CommandText = StringTable.Get(550458);
        // OdbcCommand46 takes five parameters in this order: NVarChar 10, Bit, DateTime, then two
        // NVarChar 15 values. Key 305216 here is also the leading Bit on OdbcCommand29 and
        // OdbcCommand30.
        this.OdbcCommand46.Parameters.Add(StringTable.Get(36834), global::System.Data.Odbc.OdbcType.NVarChar, 10);
        this.OdbcCommand46.Parameters.Add(StringTable.Get(305216), global::System.Data.Odbc.OdbcType.Bit);
        this.OdbcCommand46.Parameters.Add(StringTable.Get(36750), global::System.Data.Odbc.OdbcType.DateTime);
        this.OdbcCommand46.Parameters.Add(StringTable.Get(42904), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        this.OdbcCommand46.Parameters.Add(StringTable.Get(50172), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        this.OdbcCommand45.CommandText = StringTable.Get(586083);
        // This value is fixed to false at setup, while the other parameters on OdbcCommand45 are
        // only declared. Key 36219 is likewise preset to false on OdbcCommand10 and OdbcCommand50.
        // It is left without a value on OdbcCommand28, OdbcCommand1 and OdbcCommand2, so those
        // must be set before they run.
        this.OdbcCommand45.Parameters.Add(StringTable.Get(36219), global::System.Data.Odbc.OdbcType.Bit).Value = ((object)(false));
        // AddDays(30) is evaluated once, here. Whatever date FrmMain.pdDate holds at setup, the
        // stored value is that date plus 30 days. It does not follow later changes to pdDate
        // unless this parameter is reassigned. The same key 17979 carries no preset value on
        // OdbcCommand1 and OdbcCommand2.
        this.OdbcCommand45.Parameters.Add(StringTable.Get(17979), global::System.Data.Odbc.OdbcType.DateTime).Value = ((object)(FrmMain.pdDate.AddDays(30)));
        // Key 49854 has no declared size here. OdbcCommand7 and OdbcCommand48 declare it as 15 and
        // OdbcCommand2 as 20, while OdbcCommand37 and OdbcCommand38 also give none.
        this.OdbcCommand45.Parameters.Add(StringTable.Get(49854), global::System.Data.Odbc.OdbcType.NVarChar);
        this.OdbcCommand45.Parameters.Add(StringTable.Get(40268), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        this.OdbcCommand44.CommandText = StringTable.Get(586205);
        // OdbcCommand44 takes four Double values followed by the Int key 36886. Its first two
        // keys, 16602 and 16636, also appear as a pair on OdbcCommand28 and OdbcCommand1.
        this.OdbcCommand44.Parameters.Add(StringTable.Get(16602), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand44.Parameters.Add(StringTable.Get(16636), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand44.Parameters.Add(StringTable.Get(47864), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand44.Parameters.Add(StringTable.Get(47862), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand44.Parameters.Add(StringTable.Get(36886), global::System.Data.Odbc.OdbcType.Int);
        // OdbcCommand6 takes a single NVarChar 15. OdbcCommand5 below takes that same key first
        // and then the NVarChar 40 key 4542, so positions differ between the two.
        this.OdbcCommand6.CommandText = StringTable.Get(585751);
        this.OdbcCommand6.Parameters.Add(StringTable.Get(40268), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        this.OdbcCommand5.CommandText = StringTable.Get(585973);
        this.OdbcCommand5.Parameters.Add(StringTable.Get(40268), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        this.OdbcCommand5.Parameters.Add(StringTable.Get(4542), global::System.Data.Odbc.OdbcType.NVarChar, 40);
        // OdbcCommand11 and OdbcCommand25 have different texts but the same single NVarChar 40
        // parameter.
        this.OdbcCommand11.CommandText = StringTable.Get(54771);
        this.OdbcCommand11.Parameters.Add(StringTable.Get(4542), global::System.Data.Odbc.OdbcType.NVarChar, 40);
        this.OdbcCommand25.CommandText = StringTable.Get(54296);
        this.OdbcCommand25.Parameters.Add(StringTable.Get(4542), global::System.Data.Odbc.OdbcType.NVarChar, 40);
        this.OdbcCommand7.CommandText = StringTable.Get(586607);
        this.OdbcCommand7.Parameters.Add(StringTable.Get(49854), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        // OdbcCommand10 has five parameters. Only the third, key 36219, is preset to false; the
        // other four, including Bit key 110836, need values before execution.
        this.OdbcCommand10.CommandText = StringTable.Get(586631);
        this.OdbcCommand10.Parameters.Add(StringTable.Get(36834), global::System.Data.Odbc.OdbcType.NVarChar, 10);
        this.OdbcCommand10.Parameters.Add(StringTable.Get(110836), global::System.Data.Odbc.OdbcType.Bit);
        this.OdbcCommand10.Parameters.Add(StringTable.Get(36219), global::System.Data.Odbc.OdbcType.Bit).Value = ((object)(false));
        this.OdbcCommand10.Parameters.Add(StringTable.Get(36750), global::System.Data.Odbc.OdbcType.DateTime);
        this.OdbcCommand10.Parameters.Add(StringTable.Get(36886), global::System.Data.Odbc.OdbcType.Int);
        // Only the parameter list of OdbcCommand12 is built here; its text is not set in this
        // method. pnCommandType 2 gives ten parameters ending with DateTime 36750 and Int 36886.
        // Any other value gives eleven, ending with Double 33151 and NVarChar 40 key 4542. Code
        // filling values must follow the current type's layout, because shared keys move: 50663 is
        // second under type 2 and third otherwise, and 33151 is seventh versus tenth.
        if (this.pnCommandType == 2) {
            this.OdbcCommand12.Parameters.Add(StringTable.Get(36834), global::System.Data.Odbc.OdbcType.NVarChar, 10);
            this.OdbcCommand12.Parameters.Add(StringTable.Get(50663), global::System.Data.Odbc.OdbcType.Double);
            this.OdbcCommand12.Parameters.Add(StringTable.Get(93784), global::System.Data.Odbc.OdbcType.Double);
            this.OdbcCommand12.Parameters.Add(StringTable.Get(50576), global::System.Data.Odbc.OdbcType.Double);
            this.OdbcCommand12.Parameters.Add(StringTable.Get(93781), global::System.Data.Odbc.OdbcType.Double);
            this.OdbcCommand12.Parameters.Add(StringTable.Get(4160), global::System.Data.Odbc.OdbcType.Double);
            this.OdbcCommand12.Parameters.Add(StringTable.Get(33151), global::System.Data.Odbc.OdbcType.Double);
            this.OdbcCommand12.Parameters.Add(StringTable.Get(33055), global::System.Data.Odbc.OdbcType.Double);
            this.OdbcCommand12.Parameters.Add(StringTable.Get(36750), global::System.Data.Odbc.OdbcType.DateTime);
            this.OdbcCommand12.Parameters.Add(StringTable.Get(36886), global::System.Data.Odbc.OdbcType.Int);
        } else {
            this.OdbcCommand12.Parameters.Add(StringTable.Get(36834), global::System.Data.Odbc.OdbcType.NVarChar, 10);
            this.OdbcCommand12.Parameters.Add(StringTable.Get(33032), global::System.Data.Odbc.OdbcType.Double);
            this.OdbcCommand12.Parameters.Add(StringTable.Get(50663), global::System.Data.Odbc.OdbcType.Double);
            this.OdbcCommand12.Parameters.Add(StringTable.Get(50638), global::System.Data.Odbc.OdbcType.Double);
            this.OdbcCommand12.Parameters.Add(StringTable.Get(50631), global::System.Data.Odbc.OdbcType.Double);
            this.OdbcCommand12.Parameters.Add(StringTable.Get(4160), global::System.Data.Odbc.OdbcType.Double);
            this.OdbcCommand12.Parameters.Add(StringTable.Get(50684), global::System.Data.Odbc.OdbcType.Double);
            this.OdbcCommand12.Parameters.Add(StringTable.Get(50677), global::System.Data.Odbc.OdbcType.Double);
            this.OdbcCommand12.Parameters.Add(StringTable.Get(36750), global::System.Data.Odbc.OdbcType.DateTime);
            this.OdbcCommand12.Parameters.Add(StringTable.Get(33151), global::System.Data.Odbc.OdbcType.Double);
            this.OdbcCommand12.Parameters.Add(StringTable.Get(4542), global::System.Data.Odbc.OdbcType.NVarChar, 40);
        }
        // OdbcCommand13, 14 and 15 all begin with the same two keys, 4542 and then 18279.
        // OdbcCommand14 adds Doubles 4160 and 33151. OdbcCommand15 adds 33151, three more Doubles
        // and the Int key 36886.
        this.OdbcCommand13.CommandText = StringTable.Get(50570);
        this.OdbcCommand13.Parameters.Add(StringTable.Get(4542), global::System.Data.Odbc.OdbcType.NVarChar, 40);
        this.OdbcCommand13.Parameters.Add(StringTable.Get(18279), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        this.OdbcCommand14.CommandText = StringTable.Get(50275);
        this.OdbcCommand14.Parameters.Add(StringTable.Get(4542), global::System.Data.Odbc.OdbcType.NVarChar, 40);
        this.OdbcCommand14.Parameters.Add(StringTable.Get(18279), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        this.OdbcCommand14.Parameters.Add(StringTable.Get(4160), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand14.Parameters.Add(StringTable.Get(33151), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand15.CommandText = StringTable.Get(514131);
        this.OdbcCommand15.Parameters.Add(StringTable.Get(4542), global::System.Data.Odbc.OdbcType.NVarChar, 40);
        this.OdbcCommand15.Parameters.Add(StringTable.Get(18279), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        this.OdbcCommand15.Parameters.Add(StringTable.Get(33151), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand15.Parameters.Add(StringTable.Get(51038), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand15.Parameters.Add(StringTable.Get(51031), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand15.Parameters.Add(StringTable.Get(51020), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand15.Parameters.Add(StringTable.Get(36886), global::System.Data.Odbc.OdbcType.Int);
        // OdbcCommand18 gets six parameters but no text in this method. It starts with NVarChar 10
        // key 36834 and ends with DateTime then Int, like several others here.
        this.OdbcCommand18.Parameters.Add(StringTable.Get(36834), global::System.Data.Odbc.OdbcType.NVarChar, 10);
        this.OdbcCommand18.Parameters.Add(StringTable.Get(93775), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        this.OdbcCommand18.Parameters.Add(StringTable.Get(93760), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand18.Parameters.Add(StringTable.Get(51048), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand18.Parameters.Add(StringTable.Get(36750), global::System.Data.Odbc.OdbcType.DateTime);
        this.OdbcCommand18.Parameters.Add(StringTable.Get(36886), global::System.Data.Odbc.OdbcType.Int);
        // The text is built from two StringTable pieces with FrmMain.pszFalse between them, so it
        // depends on pszFalse at setup time. Unlike most commands here, the Int key 36886 comes
        // first and the NVarChar 40 key second.
        this.OdbcCommand19.CommandText = StringTable.Get(586270) + FrmMain.pszFalse + StringTable.Get(51135);
        this.OdbcCommand19.Parameters.Add(StringTable.Get(36886), global::System.Data.Odbc.OdbcType.Int);
        this.OdbcCommand19.Parameters.Add(StringTable.Get(4542), global::System.Data.Odbc.OdbcType.NVarChar, 40);
        // OdbcCommand22 takes only the Int key. OdbcCommand21 puts two Double values before that
        // same Int.
        this.OdbcCommand22.CommandText = StringTable.Get(49463);
        this.OdbcCommand22.Parameters.Add(StringTable.Get(36886), global::System.Data.Odbc.OdbcType.Int);
        this.OdbcCommand21.CommandText = StringTable.Get(49633);
        this.OdbcCommand21.Parameters.Add(StringTable.Get(49237), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand21.Parameters.Add(StringTable.Get(49231), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand21.Parameters.Add(StringTable.Get(36886), global::System.Data.Odbc.OdbcType.Int);
        // OdbcCommand29 takes a Bit, a DateTime and an Int, in that order.
        this.OdbcCommand29.CommandText = StringTable.Get(549796);
        this.OdbcCommand29.Parameters.Add(StringTable.Get(305216), global::System.Data.Odbc.OdbcType.Bit);
        this.OdbcCommand29.Parameters.Add(StringTable.Get(36750), global::System.Data.Odbc.OdbcType.DateTime);
        this.OdbcCommand29.Parameters.Add(StringTable.Get(36886), global::System.Data.Odbc.OdbcType.Int);
        // Like OdbcCommand19, the text wraps FrmMain.pszFalse between two StringTable pieces. Its
        // two NVarChar parameters, 63693 and 53548, have no declared size.
        this.OdbcCommand30.CommandText = StringTable.Get(586401) + FrmMain.pszFalse + StringTable.Get(589075);
        this.OdbcCommand30.Parameters.Add(StringTable.Get(305216), global::System.Data.Odbc.OdbcType.Bit);
        this.OdbcCommand30.Parameters.Add(StringTable.Get(36750), global::System.Data.Odbc.OdbcType.DateTime);
        this.OdbcCommand30.Parameters.Add(StringTable.Get(63693), global::System.Data.Odbc.OdbcType.NVarChar);
        this.OdbcCommand30.Parameters.Add(StringTable.Get(53548), global::System.Data.Odbc.OdbcType.NVarChar);
        // Only pnCommandType values 1, 2 and 3 give OdbcCommand26 any text or parameters; any
        // other value leaves it with neither from this method. Types 1 and 2 use different texts
        // but the same two parameters, 53548 then 40268. Type 3 takes a single key, 99872,
        // instead.
        if (this.pnCommandType == 1) {
            this.OdbcCommand26.CommandText = StringTable.Get(589108);
            this.OdbcCommand26.Parameters.Add(StringTable.Get(53548), global::System.Data.Odbc.OdbcType.NVarChar);
            this.OdbcCommand26.Parameters.Add(StringTable.Get(40268), global::System.Data.Odbc.OdbcType.NVarChar);
        } else if (this.pnCommandType == 2) {
            this.OdbcCommand26.CommandText = StringTable.Get(588977);
            this.OdbcCommand26.Parameters.Add(StringTable.Get(53548), global::System.Data.Odbc.OdbcType.NVarChar);
            this.OdbcCommand26.Parameters.Add(StringTable.Get(40268), global::System.Data.Odbc.OdbcType.NVarChar);
        } else if (this.pnCommandType == 3) {
            this.OdbcCommand26.CommandText = StringTable.Get(589359);
            this.OdbcCommand26.Parameters.Add(StringTable.Get(99872), global::System.Data.Odbc.OdbcType.NVarChar);
        }
        // OdbcCommand31 takes a DateTime followed by the Int key.
        this.OdbcCommand31.CommandText = StringTable.Get(588223);
        this.OdbcCommand31.Parameters.Add(StringTable.Get(36750), global::System.Data.Odbc.OdbcType.DateTime);
        this.OdbcCommand31.Parameters.Add(StringTable.Get(36886), global::System.Data.Odbc.OdbcType.Int);
        // This uses the same department test as the OdbcCommand47 choice. Without a department
        // filter a fixed text is used. Otherwise pszDepartmentNo is spliced between two
        // StringTable pieces and frozen into the text. Either way the single NVarChar 15 parameter
        // added after the branch applies.
        if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor) {
            this.OdbcCommand27.CommandText = StringTable.Get(91548);
        } else {
            this.OdbcCommand27.CommandText = StringTable.Get(91757) + FrmMain.pszDepartmentNo + StringTable.Get(90354);
        }
        this.OdbcCommand27.Parameters.Add(StringTable.Get(40268), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        // OdbcCommand28 takes 21 parameters in this fixed order. Many of its keys also appear on
        // OdbcCommand1, for example 36834, 4525 at 200 characters and 53507 at 2, but in a
        // different order. Values therefore cannot be copied between the two commands by index.
        // Key 98009 is declared as DateTime with size 0 here, as on OdbcCommand1 and OdbcCommand2.
        this.OdbcCommand28.CommandText = StringTable.Get(562203);
        this.OdbcCommand28.Parameters.Add(StringTable.Get(36834), global::System.Data.Odbc.OdbcType.NVarChar, 10);
        this.OdbcCommand28.Parameters.Add(StringTable.Get(40268), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        this.OdbcCommand28.Parameters.Add(StringTable.Get(98009), global::System.Data.Odbc.OdbcType.DateTime, 0);
        this.OdbcCommand28.Parameters.Add(StringTable.Get(4542), global::System.Data.Odbc.OdbcType.NVarChar, 40);
        this.OdbcCommand28.Parameters.Add(StringTable.Get(4525), global::System.Data.Odbc.OdbcType.NVarChar, 200);
        this.OdbcCommand28.Parameters.Add(StringTable.Get(16602), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand28.Parameters.Add(StringTable.Get(16636), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand28.Parameters.Add(StringTable.Get(57592), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand28.Parameters.Add(StringTable.Get(18361), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand28.Parameters.Add(StringTable.Get(18336), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand28.Parameters.Add(StringTable.Get(33032), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand28.Parameters.Add(StringTable.Get(111595), global::System.Data.Odbc.OdbcType.Bit);
        this.OdbcCommand28.Parameters.Add(StringTable.Get(36219), global::System.Data.Odbc.OdbcType.Bit);
        this.OdbcCommand28.Parameters.Add(StringTable.Get(53507), global::System.Data.Odbc.OdbcType.NVarChar, 2);
        this.OdbcCommand28.Parameters.Add(StringTable.Get(33108), global::System.Data.Odbc.OdbcType.NVarChar, 2);
        this.OdbcCommand28.Parameters.Add(StringTable.Get(50447), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand28.Parameters.Add(StringTable.Get(18279), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        this.OdbcCommand28.Parameters.Add(StringTable.Get(18387), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        this.OdbcCommand28.Parameters.Add(StringTable.Get(53722), global::System.Data.Odbc.OdbcType.Bit);
        this.OdbcCommand28.Parameters.Add(StringTable.Get(99872), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        this.OdbcCommand28.Parameters.Add(StringTable.Get(36750), global::System.Data.Odbc.OdbcType.DateTime);
        // OdbcCommand32 takes three Doubles, 16602, 18874 and 93508, and then the DateTime and Int
        // pair. The three Double keys also appear on OdbcCommand1, spread among its other
        // parameters.
        this.OdbcCommand32.CommandText = StringTable.Get(587886);
        this.OdbcCommand32.Parameters.Add(StringTable.Get(16602), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand32.Parameters.Add(StringTable.Get(18874), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand32.Parameters.Add(StringTable.Get(93508), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand32.Parameters.Add(StringTable.Get(36750), global::System.Data.Odbc.OdbcType.DateTime);
        this.OdbcCommand32.Parameters.Add(StringTable.Get(36886), global::System.Data.Odbc.OdbcType.Int);
        // The text is assembled around FrmMain.pszFalse. The command takes one NVarChar 15
        // parameter, key 19073, which is used by no other command in this method.
        this.OdbcCommand34.CommandText = StringTable.Get(561890) + FrmMain.pszFalse + StringTable.Get(65452);
        this.OdbcCommand34.Parameters.Add(StringTable.Get(19073), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        // OdbcCommand33 takes NVarChar 10, a Double, DateTime and Int, in that order.
        this.OdbcCommand33.CommandText = StringTable.Get(564508);
        this.OdbcCommand33.Parameters.Add(StringTable.Get(36834), global::System.Data.Odbc.OdbcType.NVarChar, 10);
        this.OdbcCommand33.Parameters.Add(StringTable.Get(16602), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand33.Parameters.Add(StringTable.Get(36750), global::System.Data.Odbc.OdbcType.DateTime);
        this.OdbcCommand33.Parameters.Add(StringTable.Get(36886), global::System.Data.Odbc.OdbcType.Int);
        // OdbcCommand36 takes four NVarChar values: the 40-character key 4542 followed by three
        // 15-character keys.
        this.OdbcCommand36.CommandText = StringTable.Get(63782);
        this.OdbcCommand36.Parameters.Add(StringTable.Get(4542), global::System.Data.Odbc.OdbcType.NVarChar, 40);
        this.OdbcCommand36.Parameters.Add(StringTable.Get(36322), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        this.OdbcCommand36.Parameters.Add(StringTable.Get(36280), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        this.OdbcCommand36.Parameters.Add(StringTable.Get(18279), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        // pnCommandType 2 picks a different text, but both texts receive the same three parameters
        // in the same order: Double 33151, Double 51038 and Int 36886.
        if (this.pnCommandType == 2) {
            this.OdbcCommand35.CommandText = StringTable.Get(321562);
        } else {
            this.OdbcCommand35.CommandText = StringTable.Get(63935);
        }
        this.OdbcCommand35.Parameters.Add(StringTable.Get(33151), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand35.Parameters.Add(StringTable.Get(51038), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand35.Parameters.Add(StringTable.Get(36886), global::System.Data.Odbc.OdbcType.Int);
        // OdbcCommand37 and OdbcCommand38 differ only in text. Each takes one unsized NVarChar
        // parameter under key 49854.
        this.OdbcCommand37.CommandText = StringTable.Get(587973);
        this.OdbcCommand37.Parameters.Add(StringTable.Get(49854), global::System.Data.Odbc.OdbcType.NVarChar);
        this.OdbcCommand38.CommandText = StringTable.Get(588503);
        this.OdbcCommand38.Parameters.Add(StringTable.Get(49854), global::System.Data.Odbc.OdbcType.NVarChar);
        // OdbcCommand39 takes only the Int key.
        this.OdbcCommand39.CommandText = StringTable.Get(582923);
        this.OdbcCommand39.Parameters.Add(StringTable.Get(36886), global::System.Data.Odbc.OdbcType.Int);
        // OdbcCommand40 and OdbcCommand41 share an identical parameter list: an NVarChar 15 and
        // two DateTime values of size 0. Only their texts differ, so one set of values fits either
        // command.
        this.OdbcCommand40.CommandText = StringTable.Get(582959);
        this.OdbcCommand40.Parameters.Add(StringTable.Get(42904), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        this.OdbcCommand40.Parameters.Add(StringTable.Get(49763), global::System.Data.Odbc.OdbcType.DateTime, 0);
        this.OdbcCommand40.Parameters.Add(StringTable.Get(351024), global::System.Data.Odbc.OdbcType.DateTime, 0);
        this.OdbcCommand41.CommandText = StringTable.Get(564373);
        this.OdbcCommand41.Parameters.Add(StringTable.Get(42904), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        this.OdbcCommand41.Parameters.Add(StringTable.Get(49763), global::System.Data.Odbc.OdbcType.DateTime, 0);
        this.OdbcCommand41.Parameters.Add(StringTable.Get(351024), global::System.Data.Odbc.OdbcType.DateTime, 0);
        // OdbcCommand1 takes 35 parameters. Its position-based binding makes the order of these
        // Add calls the contract for any code that fills or reads them.
        this.OdbcCommand1.CommandText = StringTable.Get(90990);
        this.OdbcCommand1.Parameters.Add(StringTable.Get(36834), global::System.Data.Odbc.OdbcType.NVarChar, 10);
        this.OdbcCommand1.Parameters.Add(StringTable.Get(18336), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand1.Parameters.Add(StringTable.Get(33032), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand1.Parameters.Add(StringTable.Get(4525), global::System.Data.Odbc.OdbcType.NVarChar, 200);
        this.OdbcCommand1.Parameters.Add(StringTable.Get(16512), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand1.Parameters.Add(StringTable.Get(16555), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand1.Parameters.Add(StringTable.Get(19815), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        this.OdbcCommand1.Parameters.Add(StringTable.Get(4542), global::System.Data.Odbc.OdbcType.NVarChar, 40);
        this.OdbcCommand1.Parameters.Add(StringTable.Get(53514), global::System.Data.Odbc.OdbcType.Bit);
        this.OdbcCommand1.Parameters.Add(StringTable.Get(53507), global::System.Data.Odbc.OdbcType.NVarChar, 2);
        this.OdbcCommand1.Parameters.Add(StringTable.Get(18279), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        this.OdbcCommand1.Parameters.Add(StringTable.Get(98009), global::System.Data.Odbc.OdbcType.DateTime, 0);
        this.OdbcCommand1.Parameters.Add(StringTable.Get(40268), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        this.OdbcCommand1.Parameters.Add(StringTable.Get(36219), global::System.Data.Odbc.OdbcType.Bit);
        this.OdbcCommand1.Parameters.Add(StringTable.Get(16602), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand1.Parameters.Add(StringTable.Get(16636), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand1.Parameters.Add(StringTable.Get(18874), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand1.Parameters.Add(StringTable.Get(18322), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand1.Parameters.Add(StringTable.Get(93508), global::System.Data.Odbc.OdbcType.Double);
        // Key 93552 allows a single character. It is declared the same way on OdbcCommand2.
        this.OdbcCommand1.Parameters.Add(StringTable.Get(93552), global::System.Data.Odbc.OdbcType.NVarChar, 1);
        this.OdbcCommand1.Parameters.Add(StringTable.Get(50447), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand1.Parameters.Add(StringTable.Get(17250), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand1.Parameters.Add(StringTable.Get(17172), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand1.Parameters.Add(StringTable.Get(18387), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        this.OdbcCommand1.Parameters.Add(StringTable.Get(53722), global::System.Data.Odbc.OdbcType.Bit);
        this.OdbcCommand1.Parameters.Add(StringTable.Get(18361), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand1.Parameters.Add(StringTable.Get(33108), global::System.Data.Odbc.OdbcType.NVarChar, 2);
        this.OdbcCommand1.Parameters.Add(StringTable.Get(18393), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        this.OdbcCommand1.Parameters.Add(StringTable.Get(17979), global::System.Data.Odbc.OdbcType.DateTime, 0);
        this.OdbcCommand1.Parameters.Add(StringTable.Get(93545), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand1.Parameters.Add(StringTable.Get(93467), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand1.Parameters.Add(StringTable.Get(93462), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand1.Parameters.Add(StringTable.Get(93452), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand1.Parameters.Add(StringTable.Get(60844), global::System.Data.Odbc.OdbcType.Double);
        // The DateTime key 36750 closes OdbcCommand1, OdbcCommand28 and OdbcCommand2 alike.
        this.OdbcCommand1.Parameters.Add(StringTable.Get(36750), global::System.Data.Odbc.OdbcType.DateTime);
        // OdbcCommand2 has the longest list in this method, 47 parameters. It mixes Bit flags, Int
        // counts, Doubles and NVarChar fields from 1 to 5000 characters.
        this.OdbcCommand2.CommandText = StringTable.Get(93499);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(36834), global::System.Data.Odbc.OdbcType.NVarChar, 10);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(57337), global::System.Data.Odbc.OdbcType.Bit);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(18157), global::System.Data.Odbc.OdbcType.NVarChar, 13);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(20400), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(16512), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(16555), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(20099), global::System.Data.Odbc.OdbcType.Int);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(94122), global::System.Data.Odbc.OdbcType.Bit);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(17979), global::System.Data.Odbc.OdbcType.DateTime, 0);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(20122), global::System.Data.Odbc.OdbcType.Int);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(16780), global::System.Data.Odbc.OdbcType.Bit);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(57328), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(20221), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(64495), global::System.Data.Odbc.OdbcType.Bit);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(36219), global::System.Data.Odbc.OdbcType.Bit);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(97854), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(32867), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(18393), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(97968), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(98009), global::System.Data.Odbc.OdbcType.DateTime, 0);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(97826), global::System.Data.Odbc.OdbcType.Double);
        // Key 98000 has the largest declared length here, 5000 characters. Every other NVarChar in
        // this method is at most 200.
        this.OdbcCommand2.Parameters.Add(StringTable.Get(98000), global::System.Data.Odbc.OdbcType.NVarChar, 5000);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(40268), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(97846), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(18874), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(93508), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(94115), global::System.Data.Odbc.OdbcType.Bit);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(93552), global::System.Data.Odbc.OdbcType.NVarChar, 1);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(19586), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(20449), global::System.Data.Odbc.OdbcType.NVarChar, 100);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(20466), global::System.Data.Odbc.OdbcType.NVarChar, 100);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(20431), global::System.Data.Odbc.OdbcType.NVarChar, 50);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(20351), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(20372), global::System.Data.Odbc.OdbcType.NVarChar, 100);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(16761), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(16723), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(20225), global::System.Data.Odbc.OdbcType.NVarChar, 50);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(20443), global::System.Data.Odbc.OdbcType.NVarChar, 50);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(97922), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(57232), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(19620), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(20277), global::System.Data.Odbc.OdbcType.NVarChar, 10);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(17250), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(16814), global::System.Data.Odbc.OdbcType.Bit);
        // Key 49854 is declared with length 20 on this command, unlike the 15 used on OdbcCommand7
        // and OdbcCommand48.
        this.OdbcCommand2.Parameters.Add(StringTable.Get(49854), global::System.Data.Odbc.OdbcType.NVarChar, 20);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(20148), global::System.Data.Odbc.OdbcType.NVarChar, 30);
        this.OdbcCommand2.Parameters.Add(StringTable.Get(36750), global::System.Data.Odbc.OdbcType.DateTime);
        // OdbcCommand43 takes a Double then the Int key. OdbcCommand42 takes the Int key alone.
        this.OdbcCommand43.CommandText = StringTable.Get(582852);
        this.OdbcCommand43.Parameters.Add(StringTable.Get(50447), global::System.Data.Odbc.OdbcType.Double);
        this.OdbcCommand43.Parameters.Add(StringTable.Get(36886), global::System.Data.Odbc.OdbcType.Int);
        this.OdbcCommand42.CommandText = StringTable.Get(582789);
        this.OdbcCommand42.Parameters.Add(StringTable.Get(36886), global::System.Data.Odbc.OdbcType.Int);
        // Like the other concatenated texts, this one embeds FrmMain.pszFalse as read at setup. It
        // takes a single NVarChar 15 under key 49854.
        this.OdbcCommand48.CommandText = StringTable.Get(583509) + FrmMain.pszFalse + StringTable.Get(583565);
        this.OdbcCommand48.Parameters.Add(StringTable.Get(49854), global::System.Data.Odbc.OdbcType.NVarChar, 15);
        // OdbcCommand50 mirrors OdbcCommand10's layout without the Bit key 110836. Key 36219 is
        // preset to false here too, now in second position.
        this.OdbcCommand50.CommandText = StringTable.Get(583587);
        this.OdbcCommand50.Parameters.Add(StringTable.Get(36834), global::System.Data.Odbc.OdbcType.NVarChar, 10);
        this.OdbcCommand50.Parameters.Add(StringTable.Get(36219), global::System.Data.Odbc.OdbcType.Bit).Value = ((object)(false));
        this.OdbcCommand50.Parameters.Add(StringTable.Get(36750), global::System.Data.Odbc.OdbcType.DateTime);
        this.OdbcCommand50.Parameters.Add(StringTable.Get(36886), global::System.Data.Odbc.OdbcType.Int);
        // OdbcCommand49 takes only the Int key.
        this.OdbcCommand49.CommandText = StringTable.Get(583183);
        this.OdbcCommand49.Parameters.Add(StringTable.Get(36886), global::System.Data.Odbc.OdbcType.Int);
        // OdbcCommand51 gets its text but no parameters in this method.
        this.OdbcCommand51.CommandText = StringTable.Get(583205);
        // OdbcCommand52 takes only the Int key 36886.
        this.OdbcCommand52.CommandText = StringTable.Get(563219);
        this.OdbcCommand52.Parameters.Add(StringTable.Get(36886), global::System.Data.Odbc.OdbcType.Int);
    }
}
}
