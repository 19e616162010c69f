/*
 * Prepares the ODBC commands that FrmPurchaseRT uses against the stock tables, all in one method,
 * InitCommands. It first points each listed cusCommand at the shared FrmMain.ConnectionStd. It
 * then gives many of those commands their SQL text and declares their parameter slots by type and
 * size. The ODBC provider binds '?' placeholders by position, so the order of the Parameters.Add
 * calls decides which value fills which placeholder; the names passed to Add are only labels.
 * Several query texts are picked from global settings as they stand at this call:
 * FrmMain.piDatabase, FrmMain.pbPerpetual, namDBOperations, and the department and supervisor
 * flags.
 */
using System;
using System.Windows.Forms;
using System.Data.Odbc;

namespace LorveNia
{
    public partial class FrmPurchaseRT : MDIForm
    {
        /// <summary>
        /// Run this before any of these commands executes, because it supplies their connection
        /// and, for most of them, their SQL. Run it once per form instance: Parameters.Add appends
        /// to the collection and never clears it, so a second call would leave each command with
        /// its slots declared twice and shift every positional binding.
        /// </summary>
        private void InitCommands()
        {
            // The commands receive the connection object that FrmMain.ConnectionStd holds at this
            // moment, so opening or closing that object affects all of them together. If
            // FrmMain.ConnectionStd is later set to a different object, these commands keep the
            // old one.
            cusCommand17.Connection = FrmMain.ConnectionStd;
            cusCommand16.Connection = FrmMain.ConnectionStd;
            cusCommand21.Connection = FrmMain.ConnectionStd;
            cusCommand2.Connection = FrmMain.ConnectionStd;
            cusCommand1.Connection = FrmMain.ConnectionStd;
            cusCommand27.Connection = FrmMain.ConnectionStd;
            cusCommand4.Connection = FrmMain.ConnectionStd;
            cusCommand5.Connection = FrmMain.ConnectionStd;
            cusCommand6.Connection = FrmMain.ConnectionStd;
            cusCommand28.Connection = FrmMain.ConnectionStd;
            cusCommand7.Connection = FrmMain.ConnectionStd;
            cusCommand36.Connection = FrmMain.ConnectionStd;
            cusCommand8.Connection = FrmMain.ConnectionStd;
            cusCommand19.Connection = FrmMain.ConnectionStd;
            cusCommand9.Connection = FrmMain.ConnectionStd;
            cusCommand10.Connection = FrmMain.ConnectionStd;
            cusCommand11.Connection = FrmMain.ConnectionStd;
            cusCommand12.Connection = FrmMain.ConnectionStd;
            cusCommand13.Connection = FrmMain.ConnectionStd;
            cusCommand20.Connection = FrmMain.ConnectionStd;
            cusCommand22.Connection = FrmMain.ConnectionStd;
            cusCommand23.Connection = FrmMain.ConnectionStd;
            cusCommand32.Connection = FrmMain.ConnectionStd;
            cusCommand24.Connection = FrmMain.ConnectionStd;
            cusCommand14.Connection = FrmMain.ConnectionStd;
            cusCommand18.Connection = FrmMain.ConnectionStd;
            cusCommand26.Connection = FrmMain.ConnectionStd;
            cusCommand42.Connection = FrmMain.ConnectionStd;
            cusCommand29.Connection = FrmMain.ConnectionStd;
            cusCommand3.Connection = FrmMain.ConnectionStd;
            cusCommand55.Connection = FrmMain.ConnectionStd;
            cusCommand30.Connection = FrmMain.ConnectionStd;
            cusCommand31.Connection = FrmMain.ConnectionStd;
            cusCommand34.Connection = FrmMain.ConnectionStd;
            cusCommand35.Connection = FrmMain.ConnectionStd;
            cusCommand33.Connection = FrmMain.ConnectionStd;
            cusCommand41.Connection = FrmMain.ConnectionStd;
            cusCommand43.Connection = FrmMain.ConnectionStd;
            cusCommand44.Connection = FrmMain.ConnectionStd;
            cusCommand25.Connection = FrmMain.ConnectionStd;
            cusCommand38.Connection = FrmMain.ConnectionStd;
            cusCommand39.Connection = FrmMain.ConnectionStd;
            cusCommand40.Connection = FrmMain.ConnectionStd;
            cusCommand15.Connection = FrmMain.ConnectionStd;
            cusCommand45.Connection = FrmMain.ConnectionStd;
            cusCommand46.Connection = FrmMain.ConnectionStd;
            cusCommand37.Connection = FrmMain.ConnectionStd;

            // Reads the whole stocktrns row for one stocktrnsid. The single Int slot fills the
            // only placeholder.
            cusCommand40.CommandText = @"SELECT * FROM stocktrns WHERE stocktrnsid = ?;";
            cusCommand40.Parameters.Add("stocktrnsid", OdbcType.Int);
            // Returns the locations rows for one stock code. The slot is declared with a maximum
            // length of 15 characters, matching the other stkcode slots in this method.
            cusCommand39.CommandText = @"SELECT * FROM locations WHERE stkcode = ?;";
            cusCommand39.Parameters.Add("stkcode", OdbcType.NVarChar,  15);
            // Returns four totals for one stocktrnsid, with the second and fourth negated. For
            // example, qty2 values of 3 and 2 give -5 in the second column. When no row matches,
            // SQL SUM yields NULL, so every column comes back as DBNull rather than 0, and readers
            // must allow for that.
            cusCommand38.CommandText = @"SELECT SUM(qty1), -SUM(qty2), SUM(c_qty1), -SUM(c_qty2) FROM stocktrns WHERE stocktrnsid = ?;";
            cusCommand38.Parameters.Add("stocktrnsid", OdbcType.Int);
            // Registers cusCommand14 and cusCommand42 with tableAdapterManager as the insert
            // commands for the "stocktrans" and "locations" keys. Their connections were set
            // above; their text is not set in this method.
            this.tableAdapterManager.SetInsertCommand("stocktrans", cusCommand14);
            this.tableAdapterManager.SetInsertCommand("locations", cusCommand42);
            // Chooses the row-cap syntax by database kind: piDatabase 1 gets the LIMIT form, and
            // any other value gets TOP 100. Both forms cap the result at 100 stockmasters rows.
            if (FrmMain.piDatabase == 1)
                cusCommand25.CommandText = @"SELECT limit 100 * FROM stockmasters WHERE create_trns > ?;";
            else
                cusCommand25.CommandText = @"SELECT TOP 100 * FROM stockmasters WHERE create_trns > ?;";
            // The cutoff is computed once, here, as FrmMain.pdDate minus 365 days. If pdDate is
            // day D, only stockmasters rows whose create_trns is after D-365 are returned. A later
            // change to pdDate does not move this cutoff unless the parameter value is set again.
            cusCommand25.Parameters.Add("p1", OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365);
            // Reads the cost price category for one stock code.
            cusCommand55.CommandText = @"SELECT pricecat_cost FROM stockmasters WHERE stkcode = ?;";
            cusCommand55.Parameters.Add("stkcode", OdbcType.NVarChar, 15);
            cusCommand55.Parameters.Add("", OdbcType.DateTime);
            // Reads only the stored image column of one stock master, so the picture can be
            // fetched without the rest of the row.
            cusCommand2.CommandText = @"SELECT stkimage FROM stockmasters WHERE stkcode = ?;";
            cusCommand2.Parameters.Add("stkcode", OdbcType.NVarChar, 15);
            // pbPerpetual picks how the balance quantity is found. In the perpetual form, SUM(qty)
            // OVER (PARTITION BY stkcode ORDER BY logdatetime) gives a running total of movements
            // into a location. ORDER BY stockmovementsid DESC LIMIT 1 then keeps the running total
            // on the newest movement id. For example, movements of +10, -3 and +5, with ids rising
            // in time order, give running totals of 10, 7 and 12, so balqty is 12. The other form
            // reads the stored qoh column directly. The perpetual form returns units as a third
            // column, so code that reads by ordinal sees balqty and active at different positions
            // in the two forms.
            if (FrmMain.pbPerpetual)
                cusCommand1.CommandText = @"SELECT stockmasters.description, stockmasters.description2, stockmasters.units, qty_f AS balqty, stockmasters.active FROM stockmasters LEFT OUTER JOIN (SELECT stkcode, stockmovementsid, SUM(qty) OVER (PARTITION BY stkcode ORDER BY logdatetime) AS qty_f FROM stockmovements WHERE stkcode = ? AND toloccode = ?) AS ai ON stockmasters.stkcode = ai.stkcode ORDER BY stockmovementsid DESC LIMIT 1;";
            else
                cusCommand1.CommandText = @"SELECT stockmasters.description, stockmasters.description2, stockmasters.qoh as balqty, stockmasters.active FROM stockmasters WHERE stockmasters.stkcode = ?;";
            cusCommand1.Parameters.Add("Column1", OdbcType.NVarChar, 40);
            // Only stocktrns rows with stktype 1 and the given prodcode are updated. The
            // assignment is assembled by placing FrmMain.pszFalse in front of "+qty1".
            cusCommand28.CommandText = @"UPDATE stocktrns SET " + FrmMain.pszFalse + @"+qty1 WHERE stktype = 1 and prodcode = ?;";
            cusCommand28.Parameters.Add("prodcode", OdbcType.NVarChar, 15);
            // Adds user_stkloc rows for one stock code. The LEFT OUTER JOIN to user_stkloc,
            // filtered by user_stkloc.username IS NULL, keeps only username and location pairs
            // that have no user_stkloc row yet, so running it again adds nothing for pairs already
            // present. The inserted rows take FrmMain.pszFalse for mana_rec and mana_rel, and
            // start reordlevel and reorderqty at 0.
            cusCommand27.CommandText = @"INSERT INTO user_stkloc (stkcode, username, loccode, mana_rec, mana_rel, reordlevel, reorderqty) SELECT ?, username, loccode, " + FrmMain.pszFalse + @", " + FrmMain.pszFalse + @", 0, 0 FROM users LEFT OUTER JOIN locations ON users.username = locations.loccode LEFT OUTER JOIN user_stkloc ON users.username=user_stkloc.username AND locations.loccode = user_stkloc.loccode WHERE user_stkloc.username IS NULL;";
            cusCommand27.Parameters.Add("stkcode", OdbcType.NVarChar, 13);
            // The text of this command is FrmMain.pszFalse alone. Its two string slots are filled
            // by position.
            cusCommand7.CommandText = "" + FrmMain.pszFalse + "";
            cusCommand7.Parameters.Add("", OdbcType.NVarChar, 30);
            cusCommand7.Parameters.Add("", OdbcType.NVarChar, 40);
            // Rewrites the descriptive fields of one stock master. The stock code is the last
            // placeholder, after the seven SET values, so its value must come last in the
            // parameter collection.
            cusCommand36.CommandText = @"UPDATE stockmasters SET description = ?, description2 = ?, units = ?, image = ?, creppno = ?, discountcategory = ?, create_trns = ? WHERE stkcode = ?;";
            cusCommand36.Parameters.Add("Column1", OdbcType.NVarChar, 10);
            cusCommand36.Parameters.Add("Column2", OdbcType.NVarChar, 15);
            cusCommand36.Parameters.Add("Column3", OdbcType.DateTime, 0);
            cusCommand36.Parameters.Add("Column4", OdbcType.Bit);
            cusCommand36.Parameters.Add("Column5", OdbcType.Bit);
            cusCommand36.Parameters.Add("Column6", OdbcType.DateTime);
            cusCommand36.Parameters.Add("Column7", OdbcType.Int);
            // Lists the transaction numbers and dates in replenishsp for one stock code.
            cusCommand37.CommandText = @"SELECT transno, trandate FROM replenishsp WHERE stkcode = ?;";
            cusCommand37.Parameters.Add("stkcode", OdbcType.NVarChar, 15);
            // Reads the category of one stock master by stock code.
            cusCommand19.CommandText = @"SELECT category FROM stockmasters WHERE stkcode = ?;";
            cusCommand19.Parameters.Add("Column1", OdbcType.NVarChar, 40);
            // Only the parameter slots of cusCommand17 are set up here; its CommandText stays
            // empty in this method. Its 32 slots have the same types, sizes and order as the first
            // 32 slots of cusCommand16 below, so one set of values can be loaded into either
            // command position by position.
            cusCommand17.CommandText = "";
            cusCommand17.Parameters.Add("Column1", OdbcType.NVarChar, 10);
            cusCommand17.Parameters.Add("Column2", OdbcType.Double);
            cusCommand17.Parameters.Add("Column3", OdbcType.Double);
            cusCommand17.Parameters.Add("Column4", OdbcType.NVarChar, 200);
            cusCommand17.Parameters.Add("Column5", OdbcType.Double);
            cusCommand17.Parameters.Add("Column6", OdbcType.Double);
            cusCommand17.Parameters.Add("Column7", OdbcType.NVarChar, 15);
            cusCommand17.Parameters.Add("Column8", OdbcType.NVarChar, 40);
            cusCommand17.Parameters.Add("Column9", OdbcType.Bit);
            cusCommand17.Parameters.Add("Column10", OdbcType.NVarChar, 2);
            cusCommand17.Parameters.Add("Column11", OdbcType.NVarChar, 15);
            cusCommand17.Parameters.Add("Column12", OdbcType.DateTime, 0);
            cusCommand17.Parameters.Add("Column13", OdbcType.NVarChar, 15);
            cusCommand17.Parameters.Add("Column14", OdbcType.Bit);
            cusCommand17.Parameters.Add("Column15", OdbcType.Double);
            cusCommand17.Parameters.Add("Column16", OdbcType.Double);
            cusCommand17.Parameters.Add("Column17", OdbcType.Double);
            cusCommand17.Parameters.Add("Column18", OdbcType.Double);
            cusCommand17.Parameters.Add("Column19", OdbcType.Double);
            cusCommand17.Parameters.Add("Column20", OdbcType.NVarChar, 1);
            cusCommand17.Parameters.Add("Column21", OdbcType.Double);
            cusCommand17.Parameters.Add("Column22", OdbcType.Double);
            cusCommand17.Parameters.Add("Column23", OdbcType.Double);
            cusCommand17.Parameters.Add("Column24", OdbcType.NVarChar, 15);
            cusCommand17.Parameters.Add("Column25", OdbcType.Bit);
            cusCommand17.Parameters.Add("Column26", OdbcType.Double);
            cusCommand17.Parameters.Add("Column27", OdbcType.NVarChar, 2);
            cusCommand17.Parameters.Add("Column28", OdbcType.NVarChar, 15);
            cusCommand17.Parameters.Add("Column29", OdbcType.NVarChar, 15);
            cusCommand17.Parameters.Add("Column30", OdbcType.NVarChar, 15);
            cusCommand17.Parameters.Add("Column31", OdbcType.DateTime, 0);
            cusCommand17.Parameters.Add("p4", OdbcType.DateTime);
            // Inserts a new stock master. The six placeholders take, by position, stkcode,
            // description, creppno, image, stkrowno and stkcolno, in the order of the column list.
            cusCommand16.CommandText = @"INSERT INTO stockmasters (stkcode, description, creppno, image, stkrowno, stkcolno) VALUES(?, ?, ?, ?, ?, ?);";
            cusCommand16.Parameters.Add("Column1", OdbcType.NVarChar, 10);
            cusCommand16.Parameters.Add("Column2", OdbcType.Double);
            cusCommand16.Parameters.Add("Column3", OdbcType.Double);
            cusCommand16.Parameters.Add("Column4", OdbcType.NVarChar, 200);
            cusCommand16.Parameters.Add("Column5", OdbcType.Double);
            cusCommand16.Parameters.Add("Column6", OdbcType.Double);
            cusCommand16.Parameters.Add("Column7", OdbcType.NVarChar, 15);
            cusCommand16.Parameters.Add("Column8", OdbcType.NVarChar, 40);
            cusCommand16.Parameters.Add("Column9", OdbcType.Bit);
            cusCommand16.Parameters.Add("Column10", OdbcType.NVarChar, 2);
            cusCommand16.Parameters.Add("Column11", OdbcType.NVarChar, 15);
            cusCommand16.Parameters.Add("Column12", OdbcType.DateTime, 0);
            cusCommand16.Parameters.Add("Column13", OdbcType.NVarChar, 15);
            cusCommand16.Parameters.Add("Column14", OdbcType.Bit);
            cusCommand16.Parameters.Add("Column15", OdbcType.Double);
            cusCommand16.Parameters.Add("Column16", OdbcType.Double);
            cusCommand16.Parameters.Add("Column17", OdbcType.Double);
            cusCommand16.Parameters.Add("Column18", OdbcType.Double);
            cusCommand16.Parameters.Add("Column19", OdbcType.Double);
            cusCommand16.Parameters.Add("Column20", OdbcType.NVarChar, 1);
            cusCommand16.Parameters.Add("Column21", OdbcType.Double);
            cusCommand16.Parameters.Add("Column22", OdbcType.Double);
            cusCommand16.Parameters.Add("Column23", OdbcType.Double);
            cusCommand16.Parameters.Add("Column24", OdbcType.NVarChar, 15);
            cusCommand16.Parameters.Add("Column25", OdbcType.Bit);
            cusCommand16.Parameters.Add("Column26", OdbcType.Double);
            cusCommand16.Parameters.Add("Column27", OdbcType.NVarChar, 2);
            cusCommand16.Parameters.Add("Column28", OdbcType.NVarChar, 15);
            cusCommand16.Parameters.Add("Column29", OdbcType.NVarChar, 15);
            cusCommand16.Parameters.Add("Column30", OdbcType.NVarChar, 15);
            cusCommand16.Parameters.Add("Column31", OdbcType.DateTime, 0);
            cusCommand16.Parameters.Add("Column32", OdbcType.DateTime);
            cusCommand16.Parameters.Add("Column33", OdbcType.Int);
            // Looks up the location code recorded on one stock movement by its id.
            cusCommand21.CommandText = @"SELECT loccode FROM stockmovements WHERE stockmovementsid = ?;";
            cusCommand21.Parameters.Add("Column1", OdbcType.Int);
            // For cusCommand4, only typed slots are declared here, including one NVarChar of 5000
            // for long text; the text stays empty in this method. Its slot order matters, because
            // values bind by position.
            cusCommand4.CommandText = "";
            cusCommand4.Parameters.Add("", OdbcType.NVarChar, 10);
            cusCommand4.Parameters.Add("", OdbcType.Bit);
            cusCommand4.Parameters.Add("", OdbcType.NVarChar, 13);
            cusCommand4.Parameters.Add("", OdbcType.NVarChar, 15);
            cusCommand4.Parameters.Add("", OdbcType.Double);
            cusCommand4.Parameters.Add("", OdbcType.Double);
            cusCommand4.Parameters.Add("", OdbcType.Int);
            cusCommand4.Parameters.Add("", OdbcType.Bit);
            cusCommand4.Parameters.Add("", OdbcType.DateTime, 0);
            cusCommand4.Parameters.Add("", OdbcType.Int);
            cusCommand4.Parameters.Add("", OdbcType.Bit);
            cusCommand4.Parameters.Add("", OdbcType.Double);
            cusCommand4.Parameters.Add("", OdbcType.Double);
            cusCommand4.Parameters.Add("", OdbcType.Bit);
            cusCommand4.Parameters.Add("", OdbcType.Bit);
            cusCommand4.Parameters.Add("", OdbcType.Double);
            cusCommand4.Parameters.Add("", OdbcType.NVarChar, 15);
            cusCommand4.Parameters.Add("", OdbcType.NVarChar, 15);
            cusCommand4.Parameters.Add("", OdbcType.DateTime, 0);
            cusCommand4.Parameters.Add("", OdbcType.DateTime, 0);
            cusCommand4.Parameters.Add("", OdbcType.Double);
            cusCommand4.Parameters.Add("", OdbcType.NVarChar, 5000);
            cusCommand4.Parameters.Add("", OdbcType.NVarChar, 15);
            cusCommand4.Parameters.Add("", OdbcType.Double);
            cusCommand4.Parameters.Add("", OdbcType.NVarChar, 1);
            cusCommand4.Parameters.Add("", OdbcType.NVarChar, 15);
            cusCommand4.Parameters.Add("", OdbcType.NVarChar, 100);
            cusCommand4.Parameters.Add("", OdbcType.NVarChar, 100);
            cusCommand4.Parameters.Add("", OdbcType.NVarChar, 50);
            cusCommand4.Parameters.Add("", OdbcType.Double);
            cusCommand4.Parameters.Add("", OdbcType.NVarChar, 100);
            cusCommand4.Parameters.Add("", OdbcType.NVarChar, 15);
            cusCommand4.Parameters.Add("", OdbcType.Double);
            cusCommand4.Parameters.Add("", OdbcType.NVarChar, 50);
            cusCommand4.Parameters.Add("", OdbcType.NVarChar, 50);
            cusCommand4.Parameters.Add("", OdbcType.NVarChar, 50);
            cusCommand4.Parameters.Add("", OdbcType.Double);
            cusCommand4.Parameters.Add("", OdbcType.Double);
            cusCommand4.Parameters.Add("", OdbcType.NVarChar, 15);
            cusCommand4.Parameters.Add("", OdbcType.NVarChar, 10);
            cusCommand4.Parameters.Add("", OdbcType.Double);
            cusCommand4.Parameters.Add("", OdbcType.Bit);
            cusCommand4.Parameters.Add("", OdbcType.NVarChar, 25);
            cusCommand4.Parameters.Add("", OdbcType.NVarChar, 30);
            cusCommand4.Parameters.Add("", OdbcType.NVarChar, 50);
            cusCommand4.Parameters.Add("", OdbcType.NVarChar, 50);
            cusCommand4.Parameters.Add("", OdbcType.NVarChar, 50);
            cusCommand4.Parameters.Add("", OdbcType.DateTime, 0);
            cusCommand4.Parameters.Add("", OdbcType.DateTime, 0);
            cusCommand4.Parameters.Add("", OdbcType.DateTime, 0);
            cusCommand4.Parameters.Add("", OdbcType.NVarChar, 15);
            cusCommand4.Parameters.Add("", OdbcType.NVarChar, 15);
            cusCommand4.Parameters.Add("", OdbcType.DateTime);
            // cusCommand6 has a similar slot list to cusCommand4 but not the same order. For
            // instance, it ends with a DateTime and then an Int, where cusCommand4 ends with two
            // NVarChar 15 slots and then a DateTime. Values cannot be copied between the two by
            // position alone.
            cusCommand6.CommandText = "";
            cusCommand6.Parameters.Add("", OdbcType.NVarChar, 10);
            cusCommand6.Parameters.Add("", OdbcType.Bit);
            cusCommand6.Parameters.Add("", OdbcType.NVarChar, 13);
            cusCommand6.Parameters.Add("", OdbcType.NVarChar, 15);
            cusCommand6.Parameters.Add("", OdbcType.Double);
            cusCommand6.Parameters.Add("", OdbcType.Double);
            cusCommand6.Parameters.Add("", OdbcType.Int);
            cusCommand6.Parameters.Add("", OdbcType.Bit);
            cusCommand6.Parameters.Add("", OdbcType.DateTime, 0);
            cusCommand6.Parameters.Add("", OdbcType.Int);
            cusCommand6.Parameters.Add("", OdbcType.Bit);
            cusCommand6.Parameters.Add("", OdbcType.Double);
            cusCommand6.Parameters.Add("", OdbcType.Double);
            cusCommand6.Parameters.Add("", OdbcType.Bit);
            cusCommand6.Parameters.Add("", OdbcType.Bit);
            cusCommand6.Parameters.Add("", OdbcType.Double);
            cusCommand6.Parameters.Add("", OdbcType.NVarChar, 15);
            cusCommand6.Parameters.Add("", OdbcType.NVarChar, 15);
            cusCommand6.Parameters.Add("", OdbcType.NVarChar, 15);
            cusCommand6.Parameters.Add("", OdbcType.DateTime, 0);
            cusCommand6.Parameters.Add("", OdbcType.DateTime, 0);
            cusCommand6.Parameters.Add("", OdbcType.NVarChar, 15);
            cusCommand6.Parameters.Add("", OdbcType.Double);
            cusCommand6.Parameters.Add("", OdbcType.Double);
            cusCommand6.Parameters.Add("", OdbcType.NVarChar, 5000);
            cusCommand6.Parameters.Add("", OdbcType.Double);
            cusCommand6.Parameters.Add("", OdbcType.Double);
            cusCommand6.Parameters.Add("", OdbcType.Double);
            cusCommand6.Parameters.Add("", OdbcType.Bit);
            cusCommand6.Parameters.Add("", OdbcType.NVarChar, 1);
            cusCommand6.Parameters.Add("", OdbcType.NVarChar, 15);
            cusCommand6.Parameters.Add("", OdbcType.NVarChar, 100);
            cusCommand6.Parameters.Add("", OdbcType.NVarChar, 100);
            cusCommand6.Parameters.Add("", OdbcType.NVarChar, 50);
            cusCommand6.Parameters.Add("", OdbcType.Double);
            cusCommand6.Parameters.Add("", OdbcType.NVarChar, 100);
            cusCommand6.Parameters.Add("", OdbcType.NVarChar, 50);
            cusCommand6.Parameters.Add("", OdbcType.NVarChar, 50);
            cusCommand6.Parameters.Add("", OdbcType.NVarChar, 50);
            cusCommand6.Parameters.Add("", OdbcType.Double);
            cusCommand6.Parameters.Add("", OdbcType.Double);
            cusCommand6.Parameters.Add("", OdbcType.NVarChar, 15);
            cusCommand6.Parameters.Add("", OdbcType.NVarChar, 10);
            cusCommand6.Parameters.Add("", OdbcType.Double);
            cusCommand6.Parameters.Add("", OdbcType.Bit);
            cusCommand6.Parameters.Add("", OdbcType.NVarChar, 25);
            cusCommand6.Parameters.Add("", OdbcType.NVarChar, 30);
            cusCommand6.Parameters.Add("", OdbcType.NVarChar, 50);
            cusCommand6.Parameters.Add("", OdbcType.NVarChar, 50);
            cusCommand6.Parameters.Add("", OdbcType.NVarChar, 50);
            cusCommand6.Parameters.Add("", OdbcType.DateTime, 0);
            cusCommand6.Parameters.Add("", OdbcType.DateTime, 0);
            cusCommand6.Parameters.Add("", OdbcType.DateTime, 0);
            cusCommand6.Parameters.Add("", OdbcType.DateTime);
            cusCommand6.Parameters.Add("", OdbcType.Int);
            // No CommandText is assigned to cusCommand9 in this method; only its ten slots are
            // declared, beginning with a 10-character string and six doubles.
            cusCommand9.Parameters.Add("", OdbcType.NVarChar, 10);
            cusCommand9.Parameters.Add("", OdbcType.Double);
            cusCommand9.Parameters.Add("", OdbcType.Double);
            cusCommand9.Parameters.Add("", OdbcType.Double);
            cusCommand9.Parameters.Add("", OdbcType.Double);
            cusCommand9.Parameters.Add("", OdbcType.Double);
            cusCommand9.Parameters.Add("", OdbcType.Double);
            cusCommand9.Parameters.Add("", OdbcType.DateTime);
            cusCommand9.Parameters.Add("", OdbcType.Double);
            cusCommand9.Parameters.Add("", OdbcType.NVarChar, 40);
            // cusCommand10, cusCommand11 and cusCommand12 each start with the same two string
            // slots, 40 and then 15 characters. The later ones add numeric slots after those two.
            cusCommand10.CommandText = "";
            cusCommand10.Parameters.Add("", OdbcType.NVarChar, 40);
            cusCommand10.Parameters.Add("", OdbcType.NVarChar, 15);
            cusCommand11.CommandText = "";
            cusCommand11.Parameters.Add("", OdbcType.NVarChar, 40);
            cusCommand11.Parameters.Add("", OdbcType.NVarChar, 15);
            cusCommand11.Parameters.Add("", OdbcType.Double);
            cusCommand11.Parameters.Add("", OdbcType.Double);
            cusCommand12.CommandText = "";
            cusCommand12.Parameters.Add("", OdbcType.NVarChar, 40);
            cusCommand12.Parameters.Add("", OdbcType.NVarChar, 15);
            cusCommand12.Parameters.Add("", OdbcType.Double);
            cusCommand12.Parameters.Add("", OdbcType.Double);
            cusCommand12.Parameters.Add("", OdbcType.Double);
            cusCommand12.Parameters.Add("", OdbcType.Double);
            cusCommand12.Parameters.Add("", OdbcType.Int);
            // No CommandText is assigned to cusCommand18 in this method; only its slots are
            // declared.
            cusCommand18.Parameters.Add("", OdbcType.NVarChar, 10);
            cusCommand18.Parameters.Add("", OdbcType.NVarChar, 15);
            cusCommand18.Parameters.Add("", OdbcType.Double);
            cusCommand18.Parameters.Add("", OdbcType.Double);
            cusCommand18.Parameters.Add("", OdbcType.DateTime);
            cusCommand18.Parameters.Add("", OdbcType.Int);
            // The text of cusCommand20, cusCommand22 and cusCommand23 is FrmMain.pszFalse alone,
            // with one or two slots each.
            cusCommand20.CommandText = "" + FrmMain.pszFalse + "";
            cusCommand20.Parameters.Add("", OdbcType.NVarChar, 40);
            cusCommand22.CommandText = "" + FrmMain.pszFalse + "";
            cusCommand22.Parameters.Add("", OdbcType.NVarChar, 40);
            cusCommand22.Parameters.Add("", OdbcType.NVarChar, 15);
            cusCommand23.CommandText = "" + FrmMain.pszFalse + "";
            cusCommand23.Parameters.Add("", OdbcType.Int);
            cusCommand24.CommandText = "";
            cusCommand24.Parameters.Add("", OdbcType.Int);
            // Sets the price and create_trns of one stock master. The placeholders bind by
            // position as price, then create_trns, then stkcode.
            cusCommand32.CommandText = @"UPDATE stockmasters SET price = ?, create_trns = ? WHERE stkcode = ?;";
            cusCommand32.Parameters.Add("Column1", OdbcType.Double);
            cusCommand32.Parameters.Add("Column2", OdbcType.Double);
            cusCommand32.Parameters.Add("Column3", OdbcType.Int);
            // For cusCommand5, only typed slots are declared, and its text stays empty here. The
            // list ends with a sized DateTime followed by an unsized DateTime.
            cusCommand5.CommandText = "";
            cusCommand5.Parameters.Add("", OdbcType.NVarChar, 10);
            cusCommand5.Parameters.Add("", OdbcType.Double);
            cusCommand5.Parameters.Add("", OdbcType.Double);
            cusCommand5.Parameters.Add("", OdbcType.NVarChar, 200);
            cusCommand5.Parameters.Add("", OdbcType.Double);
            cusCommand5.Parameters.Add("", OdbcType.Double);
            cusCommand5.Parameters.Add("", OdbcType.NVarChar, 15);
            cusCommand5.Parameters.Add("", OdbcType.NVarChar, 40);
            cusCommand5.Parameters.Add("", OdbcType.Bit);
            cusCommand5.Parameters.Add("", OdbcType.NVarChar, 15);
            cusCommand5.Parameters.Add("", OdbcType.DateTime, 0);
            cusCommand5.Parameters.Add("", OdbcType.NVarChar, 15);
            cusCommand5.Parameters.Add("", OdbcType.Bit);
            cusCommand5.Parameters.Add("", OdbcType.Double);
            cusCommand5.Parameters.Add("", OdbcType.Double);
            cusCommand5.Parameters.Add("", OdbcType.Double);
            cusCommand5.Parameters.Add("", OdbcType.NVarChar, 1);
            cusCommand5.Parameters.Add("", OdbcType.Double);
            cusCommand5.Parameters.Add("", OdbcType.Double);
            cusCommand5.Parameters.Add("", OdbcType.NVarChar, 25);
            cusCommand5.Parameters.Add("", OdbcType.NVarChar, 15);
            cusCommand5.Parameters.Add("", OdbcType.Bit);
            cusCommand5.Parameters.Add("", OdbcType.Double);
            cusCommand5.Parameters.Add("", OdbcType.NVarChar, 2);
            cusCommand5.Parameters.Add("", OdbcType.NVarChar, 15);
            cusCommand5.Parameters.Add("", OdbcType.Double);
            cusCommand5.Parameters.Add("", OdbcType.NVarChar, 2);
            cusCommand5.Parameters.Add("", OdbcType.NVarChar, 15);
            cusCommand5.Parameters.Add("", OdbcType.NVarChar, 15);
            cusCommand5.Parameters.Add("", OdbcType.DateTime, 0);
            cusCommand5.Parameters.Add("", OdbcType.DateTime);
            // The text of cusCommand31 and cusCommand30 is three copies of FrmMain.pszFalse joined
            // together. Each has two DateTime slots.
            cusCommand31.CommandText = "" + FrmMain.pszFalse + "" + FrmMain.pszFalse + "" + FrmMain.pszFalse + "";
            cusCommand31.Parameters.Add("", OdbcType.DateTime, 0);
            cusCommand31.Parameters.Add("", OdbcType.DateTime, 0);
            cusCommand30.CommandText = "" + FrmMain.pszFalse + "" + FrmMain.pszFalse + "" + FrmMain.pszFalse + "";
            cusCommand30.Parameters.Add("", OdbcType.DateTime, 0);
            cusCommand30.Parameters.Add("", OdbcType.DateTime, 0);
            // namDBOperations chooses between two query shapes for the movement list. Value 1
            // takes creppno from stockmasters as the sixteenth column. Any other value joins
            // stocksheadrows and stocksheadcols and puts stocksheadcols.colno in that same
            // position. Code that reads by ordinal therefore gets a different meaning in column
            // sixteen depending on this setting.
            if (namDBOperations == 1)
            {
                // The list is unrestricted when the department flag is off or the user is a
                // supervisor. Only a non-supervisor with the department flag on gets the branch
                // that adds locations and user_stkloc. That branch keeps only movements at
                // locations linked to FrmMain.pszDepartmentNo. The value is embedded as a string
                // literal, with null treated as empty and each single quote doubled, so ab'c is
                // written as 'ab''c' and stays inside the literal. All branches keep movements
                // after the date parameter, with mbflag not 'D' and stktype 2, and order them
                // newest id first.
                if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
                    cusCommand15.CommandText = @"SELECT stockmovements.stockmovementsid, stockmasters.stkcode, stockmasters.description, stockmasters.units, stockmovements.transno, stocktrns.orderno, stockmovements.prd, stockmovements.trandate, stockmasters.decimalpoint, stocktrns.qty1 AS qty, stockmovements.discountpercent, stockmovements.standardcost, stockmovements.loccode, stockmovements.trantime, stockmovements.stocktrnsid, stockmasters.creppno, stockmasters.image, stockmasters.price, stocktrns.stktype AS type FROM stockmovements INNER JOIN stockmasters ON stockmovements.stkcode = stockmasters.stkcode INNER JOIN stockcategory ON stockmasters.categoryid = stockcategory.categoryid INNER JOIN user_stockcategory ON stockcategory.categoryid = user_stockcategory.categoryid INNER JOIN stocktrns ON stockmovements.stocktrnsid = stocktrns.stocktrnsid WHERE (((stockmovements.trandate>?) AND (stockmasters.mbflag <> 'D')) AND (stocktrns.stktype = 2)) ORDER BY stockmovements.stockmovementsid DESC;";
                else
                    cusCommand15.CommandText = @"SELECT stockmovements.stockmovementsid, stockmasters.stkcode, stockmasters.description, stockmasters.units, stockmovements.transno, stocktrns.orderno, stockmovements.prd, stockmovements.trandate, stockmasters.decimalpoint, stocktrns.qty1 AS qty, stockmovements.discountpercent, stockmovements.standardcost, stockmovements.loccode, stockmovements.trantime, stockmovements.stocktrnsid, stockmasters.creppno, stockmasters.image, stockmasters.price, stocktrns.stktype AS type FROM stockmovements INNER JOIN stockmasters ON stockmovements.stkcode = stockmasters.stkcode INNER JOIN stockcategory ON stockmasters.categoryid = stockcategory.categoryid INNER JOIN user_stockcategory ON stockcategory.categoryid = user_stockcategory.categoryid INNER JOIN stocktrns ON stockmovements.stocktrnsid = stocktrns.stocktrnsid INNER JOIN locations ON stockmovements.loccode = locations.loccode INNER JOIN user_stkloc ON locations.loccode = user_stkloc.loccode WHERE (((stockmovements.trandate>?) AND (stockmasters.mbflag <> 'D')) AND (stocktrns.stktype = 2) AND (user_stkloc.username = '" + (FrmMain.pszDepartmentNo ?? string.Empty).Replace("'", "''") + "')) ORDER BY stockmovements.stockmovementsid DESC;";
            }
            else
            {
                // In this shape, every join is INNER. A movement whose stock master has no
                // matching stocksheadrows or stocksheadcols row, or no category row in
                // user_stockcategory, is left out of the list entirely.
                if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
                    cusCommand15.CommandText = @"SELECT stockmovements.stockmovementsid, stockmasters.stkcode, stockmasters.description, stockmasters.units, stockmovements.transno, stocktrns.orderno, stockmovements.prd, stockmovements.trandate, stockmasters.decimalpoint, stocktrns.qty1 AS qty, stockmovements.discountpercent, stockmovements.standardcost, stockmovements.loccode, stockmovements.trantime, stockmovements.stocktrnsid, stocksheadcols.colno, stockmasters.image, stockmasters.price, stocktrns.stktype AS type FROM ((((stockmovements INNER JOIN stockmasters ON stockmovements.stkcode = stockmasters.stkcode) INNER JOIN stockcategory ON stockmasters.categoryid = stockcategory.categoryid) INNER JOIN user_stockcategory ON stockcategory.categoryid = user_stockcategory.categoryid) INNER JOIN stocktrns ON stockmovements.stocktrnsid = stocktrns.stocktrnsid) INNER JOIN stocksheadrows ON stockmasters.stkrowno = stocksheadrows.stocksheadrowsid) INNER JOIN stocksheadcols ON stockmasters.stkcolno = stocksheadcols.stocksheadcolsid WHERE (((stockmovements.trandate>?) AND (stockmasters.mbflag <> 'D')) AND (stocktrns.stktype = 2)) ORDER BY stockmovements.stockmovementsid DESC;";
                else
                    cusCommand15.CommandText = @"SELECT stockmovements.stockmovementsid, stockmasters.stkcode, stockmasters.description, stockmasters.units, stockmovements.transno, stocktrns.orderno, stockmovements.prd, stockmovements.trandate, stockmasters.decimalpoint, stocktrns.qty1 AS qty, stockmovements.discountpercent, stockmovements.standardcost, stockmovements.loccode, stockmovements.trantime, stockmovements.stocktrnsid, stocksheadcols.colno, stockmasters.image, stockmasters.price, stocktrns.stktype AS type FROM ((((((stockmovements INNER JOIN stockmasters ON stockmovements.stkcode = stockmasters.stkcode) INNER JOIN stockcategory ON stockmasters.categoryid = stockcategory.categoryid) INNER JOIN user_stockcategory ON stockcategory.categoryid = user_stockcategory.categoryid) INNER JOIN stocktrns ON stockmovements.stocktrnsid = stocktrns.stocktrnsid) INNER JOIN stocksheadrows ON stockmasters.stkrowno = stocksheadrows.stocksheadrowsid) INNER JOIN stocksheadcols ON stockmasters.stkcolno = stocksheadcols.stocksheadcolsid) INNER JOIN locations ON stockmovements.loccode = locations.loccode INNER JOIN user_stkloc ON locations.loccode = user_stkloc.loccode WHERE (((stockmovements.trandate>?) AND (stockmasters.mbflag <> 'D')) AND (stocktrns.stktype = 2) AND (user_stkloc.username = '" + (FrmMain.pszDepartmentNo ?? string.Empty).Replace("'", "''") + "')) ORDER BY stockmovements.stockmovementsid DESC;";
            }
            // The first slot fills the trandate > ? placeholder. Only movements strictly after
            // that date and time are listed, so a movement stamped exactly at the cutoff is
            // excluded.
            cusCommand15.Parameters.Add("Column1", OdbcType.DateTime, 0);
            cusCommand15.Parameters.Add("", OdbcType.DateTime, 0);
            // The same department rule as cusCommand15 applies here. Supervisors, or users with
            // the department flag off, get the plain text. Other users get FrmMain.pszDepartmentNo
            // appended, with null treated as empty and single quotes doubled.
            if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
                cusCommand45.CommandText = "" + FrmMain.pszFalse + "";
            else
                cusCommand45.CommandText = "" + FrmMain.pszFalse + "" + (FrmMain.pszDepartmentNo ?? string.Empty).Replace("'", "''") + "";
            // Chooses the text of cusCommand46 by database kind, following the same piDatabase
            // test used for cusCommand25.
            if (FrmMain.piDatabase == 1)
                cusCommand46.CommandText = "" + FrmMain.pszFalse + "";
            else
                cusCommand46.CommandText = "" + FrmMain.pszFalse + "";
            // This single DateTime slot is declared without a size and fills the command's date
            // placeholder by position.
            cusCommand46.Parameters.Add("", OdbcType.DateTime, 0);
        }
    }
}
