/*
 * Prepares this form's ODBC command objects before any of them runs. InitializeCommands gives each
 * command the shared FrmMain.ConnectionStd, a command text looked up in the ItemsObject.aszLocals
 * table, and an ordered list of typed parameters whose names also come from that table. Some texts
 * are chosen by FrmMain.piDatabase or FrmMain.psLanguage. Others are built by joining table
 * entries with FrmMain.pszFalse, FrmMain.pszSalesAuthority and the form fields strMulArtGroup and
 * strMulArtGroupSelect, so those values must be set before the method runs and are fixed into the
 * text from then on. Only name, type and size are declared here; no parameter value is set. The
 * ODBC provider binds parameters by their position in the collection, so the order of each
 * command's Add calls is part of its contract with its command text.
 */
using System;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmInventory : MDIForm
    {
        /// <summary>
        /// Wires up commands only: it opens no connection and executes nothing. Every
        /// Parameters.Add appends to the command's collection, so running this a second time on the
        /// same form would give each command a doubled list and push every value one whole list
        /// away from its placeholder. The lists line up with their texts only when the method has
        /// run exactly once for the form instance.
        /// </summary>
        private void InitializeCommands()
        {
            // Each command receives a reference to the same connection object, not a copy, so all
            // of them depend on one open or closed state. A command used before this assignment
            // has no connection to run on.
            this.OdbcCmdInsertInventoryRowArt.Connection = FrmMain.ConnectionStd;
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Connection = FrmMain.ConnectionStd;
            this.OdbcCmdInventoryRowArtMeasureUnit.Connection = FrmMain.ConnectionStd;
            this.OdbcCmdInventoryRowImage.Connection = FrmMain.ConnectionStd;
            this.OdbcCmdGoodsCharact.Connection = FrmMain.ConnectionStd;
            this.OdbcCmdInsertInventoryRowMeasureUnit.Connection = FrmMain.ConnectionStd;
            this.OdbcCmdInventoryRowMeasureUnit.Connection = FrmMain.ConnectionStd;
            this.OdbcCmdInventoryRowMainUnitOfMeasure.Connection = FrmMain.ConnectionStd;
            this.OdbcCmdInsertInventoryRowClientArt.Connection = FrmMain.ConnectionStd;
            this.OdbcCmdInsertInventoryRowProducer.Connection = FrmMain.ConnectionStd;
            this.OdbcCmdInsertInventoryRowGoods.Connection = FrmMain.ConnectionStd;
            this.OdbcCmdInventoryRowLevel5.Connection = FrmMain.ConnectionStd;
            this.OdbcCmdProdLevel5.Connection = FrmMain.ConnectionStd;
            this.OdbcCmdDictionaryUpdate.Connection = FrmMain.ConnectionStd;
            // The two OdbcAggiunta commands use the same shared connection as the OdbcCmd-prefixed
            // ones; the prefix makes no difference to how they are wired.
            this.OdbcAggiuntaEAN.Connection = FrmMain.ConnectionStd;
            this.OdbcCmdInsertInventoryRowLevel5.Connection = FrmMain.ConnectionStd;
            this.OdbcCmdInsertInventoryRowAltCodArt.Connection = FrmMain.ConnectionStd;
            this.OdbcCmdInventoryRowAltArt.Connection = FrmMain.ConnectionStd;
            this.OdbcCmdInsertInventoryRowMultipliciProd.Connection = FrmMain.ConnectionStd;
            this.OdbcCmdInventoryRowArtStatus.Connection = FrmMain.ConnectionStd;
            this.OdbcCmdInsertInventoryRowMultipliciProdObsolete.Connection = FrmMain.ConnectionStd;
            this.OdbcCmdInsertInventoryRowMultipliciStatus.Connection = FrmMain.ConnectionStd;
            this.OdbcCmdInventoryRowMultipliciProdObsolete.Connection = FrmMain.ConnectionStd;
            this.OdbcCmdInsertInventoryRowStatusesMul.Connection = FrmMain.ConnectionStd;
            this.OdbcCmdInsertInventoryRowMultipliciProdStatus.Connection = FrmMain.ConnectionStd;
            this.OdbcCmdInventoryRowArtOwner.Connection = FrmMain.ConnectionStd;
            this.OdbcCmdInsertInventoryRowProdObsolete.Connection = FrmMain.ConnectionStd;
            this.OdbcCmdProductGroupStatus.Connection = FrmMain.ConnectionStd;
            this.OdbcCmdInsertInventoryRowMultipliciMulArt.Connection = FrmMain.ConnectionStd;
            this.OdbcCmdStatusGroupSelect.Connection = FrmMain.ConnectionStd;
            this.OdbcCmdProductGroupStatusSelect.Connection = FrmMain.ConnectionStd;
            this.OdbcCmdMulArtGroups.Connection = FrmMain.ConnectionStd;
            this.OdbcCmdMulArtSubFamilies.Connection = FrmMain.ConnectionStd;
            this.OdbcCmdMulArtFamilies.Connection = FrmMain.ConnectionStd;
            this.OdbcCmdMeasureUnit.Connection = FrmMain.ConnectionStd;
            this.OdbcCmdStatusGroup.Connection = FrmMain.ConnectionStd;
            // This is the last connection assignment. Command texts and parameter lists follow,
            // one command at a time.
            this.OdbcAggiuntaCatSconto.Connection = FrmMain.ConnectionStd;
            // Two texts exist for this command. FrmMain.piDatabase equal to 1 picks the first; any
            // other value, including 4, picks the second. The method adds no parameters to this
            // command, so whichever text is chosen is paired with an empty parameter collection
            // here.
            if (FrmMain.piDatabase == 1)
            {
                this.OdbcAggiuntaCatSconto.CommandText = ItemsObject.aszLocals[1067418];
            }
            else
            {
                this.OdbcAggiuntaCatSconto.CommandText = ItemsObject.aszLocals[1067425];
            }
            // The Int parameter named by aszLocals[36886] recurs throughout this method. It is
            // either the only parameter or the last one of many commands, so it is the value most
            // of these commands share.
            this.OdbcCmdMeasureUnit.CommandText = ItemsObject.aszLocals[1067110];
            // Int, Double, Bit and DateTime parameters are fixed-width, so these Add calls give a
            // type and no size.
            this.OdbcCmdMeasureUnit.Parameters.Add(ItemsObject.aszLocals[36886], System.Data.Odbc.OdbcType.Int);
            // Two parameters in fixed order: a 40-character NVarChar under aszLocals[4542], then a
            // DateTime under aszLocals[36750].
            this.OdbcCmdInventoryRowArtOwner.CommandText = ItemsObject.aszLocals[1067046];
            // aszLocals[4542] is declared NVarChar with size 40 in every command of this method
            // that uses it. The size limits how much of a longer string value the provider sends.
            this.OdbcCmdInventoryRowArtOwner.Parameters.Add(ItemsObject.aszLocals[4542], System.Data.Odbc.OdbcType.NVarChar, 40);
            this.OdbcCmdInventoryRowArtOwner.Parameters.Add(ItemsObject.aszLocals[36750], System.Data.Odbc.OdbcType.DateTime);
            // This command, the next three and OdbcAggiuntaEAN share one shape: the single
            // NVarChar 40 parameter under aszLocals[4542]. Each text must therefore expect exactly
            // one placeholder.
            this.OdbcCmdInventoryRowArtMeasureUnit.CommandText = ItemsObject.aszLocals[1067237];
            this.OdbcCmdInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[4542], System.Data.Odbc.OdbcType.NVarChar, 40);
            this.OdbcCmdInventoryRowImage.CommandText = ItemsObject.aszLocals[1067842];
            this.OdbcCmdInventoryRowImage.Parameters.Add(ItemsObject.aszLocals[4542], System.Data.Odbc.OdbcType.NVarChar, 40);
            // The text is assembled from two table entries with FrmMain.pszFalse between them. The
            // value pszFalse holds when this method runs is copied into the text, and a later
            // change to pszFalse leaves this command as it was.
            this.OdbcCmdGoodsCharact.CommandText = ItemsObject.aszLocals[1068013] + FrmMain.pszFalse + ItemsObject.aszLocals[4589];
            this.OdbcCmdGoodsCharact.Parameters.Add(ItemsObject.aszLocals[4542], System.Data.Odbc.OdbcType.NVarChar, 40);
            this.OdbcCmdInventoryRowArtStatus.CommandText = ItemsObject.aszLocals[1067717];
            this.OdbcCmdInventoryRowArtStatus.Parameters.Add(ItemsObject.aszLocals[4542], System.Data.Odbc.OdbcType.NVarChar, 40);
            // OdbcCmdInsertInventoryRowArt has the longest list in the method: 64 parameters.
            // Because binding is positional, inserting, removing or swapping any Add below moves
            // every later value into the wrong placeholder. The count and order must match the
            // placeholders in aszLocals[1078605] exactly.
            this.OdbcCmdInsertInventoryRowArt.CommandText = ItemsObject.aszLocals[1078605];
            // The NVarChar 10 under aszLocals[36834] opens this list. It also opens the Art
            // measure-unit, ClientArt, Producer, both Level5-read, MultipliciProd,
            // MultipliciProdObsolete and MultipliciStatus lists.
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[36834], System.Data.Odbc.OdbcType.NVarChar, 10);
            // The table entries act only as labels. The provider matches by position, so a
            // mistyped name does not change which placeholder a value reaches, while an
            // out-of-order Add does.
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[57373], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[33108], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[19265], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[18608], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[33087], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[33032], System.Data.Odbc.OdbcType.Double);
            // The three NVarChar 200 parameters here (aszLocals 4525, 58531, 59208) are the widest
            // strings in this command. OdbcCmdInsertInventoryRowMultipliciProd declares
            // aszLocals[4525] with size 50, so the same name does not fix the same size across
            // commands.
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[4525], System.Data.Odbc.OdbcType.NVarChar, 200);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[58531], System.Data.Odbc.OdbcType.NVarChar, 200);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[59208], System.Data.Odbc.OdbcType.NVarChar, 200);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[50638], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[4160], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[33151], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[33055], System.Data.Odbc.OdbcType.Double);
            // This list holds eight Bit parameters spread among Doubles and strings. Each has to
            // stay at its own position, because a boolean shifted into a neighbour's slot takes
            // that neighbour's place.
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[53514], System.Data.Odbc.OdbcType.Bit);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[4542], System.Data.Odbc.OdbcType.NVarChar, 40);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[114079], System.Data.Odbc.OdbcType.NVarChar, 15);
            // The DateTime parameters in this command use the two-argument Add. The measure-unit
            // variant below declares aszLocals[17551] and [17541] with an explicit size of 0
            // instead. Either form adds a DateTime parameter at this position.
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[33037], System.Data.Odbc.OdbcType.DateTime);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[50631], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[18279], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[53722], System.Data.Odbc.OdbcType.Bit);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[85016], System.Data.Odbc.OdbcType.Bit);
            // This VarChar is declared without a size. In ADO.NET, a parameter whose Size is never
            // set takes its size from the value assigned, so this string is not capped the way the
            // NVarChar parameters are. It is also the only non-Unicode string type in the list.
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[33656], System.Data.Odbc.OdbcType.VarChar);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[114062], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[114107], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[19815], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[19751], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[114190], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[114180], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[85014], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[52473], System.Data.Odbc.OdbcType.Bit);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[64448], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[18387], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[58779], System.Data.Odbc.OdbcType.NVarChar, 15);
            // aszLocals[113750] is declared NVarChar 13, in this command and its measure-unit
            // counterpart only, so at most 13 characters of a longer value are sent.
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[113750], System.Data.Odbc.OdbcType.NVarChar, 13);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[17551], System.Data.Odbc.OdbcType.DateTime);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[17541], System.Data.Odbc.OdbcType.DateTime);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[114223], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[59188], System.Data.Odbc.OdbcType.Bit);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[114213], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[114377], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[85005], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[113753], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[57353], System.Data.Odbc.OdbcType.Double);
            // aszLocals[64282] is a one-character NVarChar. For a longer string, only its first
            // character is sent.
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[64282], System.Data.Odbc.OdbcType.NVarChar, 1);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[114387], System.Data.Odbc.OdbcType.Bit);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[114426], System.Data.Odbc.OdbcType.Bit);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[85055], System.Data.Odbc.OdbcType.Bit);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[111512], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[114420], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[114402], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[61169], System.Data.Odbc.OdbcType.Double);
            // The three NVarChar 30 parameters in this stretch, aszLocals 19219, 59261 and 19423,
            // sit between Doubles and the final DateTime. Keeping their relative order matters as
            // much as the order of the numeric ones.
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[59201], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[19219], System.Data.Odbc.OdbcType.NVarChar, 30);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[114068], System.Data.Odbc.OdbcType.NVarChar, 100);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[114324], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[114366], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[114102], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[114082], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[36405], System.Data.Odbc.OdbcType.NVarChar, 20);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[36552], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[59261], System.Data.Odbc.OdbcType.NVarChar, 30);
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[19423], System.Data.Odbc.OdbcType.NVarChar, 30);
            // The list closes with the DateTime under aszLocals[36750]. Unlike the measure-unit
            // variant, no Int aszLocals[36886] follows it here.
            this.OdbcCmdInsertInventoryRowArt.Parameters.Add(ItemsObject.aszLocals[36750], System.Data.Odbc.OdbcType.DateTime);
            // OdbcCmdInsertInventoryRowArtMeasureUnit is built from the Art list minus nine
            // entries (aszLocals 57373, 33032, 50638, 4160, 33151, 33055, 4542, 33037 and 50631),
            // with one Int under aszLocals[36886] appended: 64 − 9 + 1 = 56 parameters. The
            // surviving entries keep their relative order. The two lists are declared separately,
            // so editing one does not change the other.
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.CommandText = ItemsObject.aszLocals[1078995];
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[36834], System.Data.Odbc.OdbcType.NVarChar, 10);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[33108], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[19265], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[18608], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[33087], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[4525], System.Data.Odbc.OdbcType.NVarChar, 200);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[58531], System.Data.Odbc.OdbcType.NVarChar, 200);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[59208], System.Data.Odbc.OdbcType.NVarChar, 200);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[53514], System.Data.Odbc.OdbcType.Bit);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[114079], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[18279], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[53722], System.Data.Odbc.OdbcType.Bit);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[85016], System.Data.Odbc.OdbcType.Bit);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[33656], System.Data.Odbc.OdbcType.VarChar);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[114062], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[114107], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[19815], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[19751], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[114190], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[114180], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[85014], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[52473], System.Data.Odbc.OdbcType.Bit);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[64448], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[18387], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[58779], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[113750], System.Data.Odbc.OdbcType.NVarChar, 13);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[17551], System.Data.Odbc.OdbcType.DateTime, 0);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[17541], System.Data.Odbc.OdbcType.DateTime, 0);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[114223], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[59188], System.Data.Odbc.OdbcType.Bit);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[114213], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[114377], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[85005], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[113753], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[57353], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[64282], System.Data.Odbc.OdbcType.NVarChar, 1);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[114387], System.Data.Odbc.OdbcType.Bit);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[114426], System.Data.Odbc.OdbcType.Bit);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[85055], System.Data.Odbc.OdbcType.Bit);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[111512], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[114420], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[114402], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[61169], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[59201], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[19219], System.Data.Odbc.OdbcType.NVarChar, 30);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[114068], System.Data.Odbc.OdbcType.NVarChar, 100);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[114324], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[114366], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[114102], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[114082], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[36405], System.Data.Odbc.OdbcType.NVarChar, 20);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[36552], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[59261], System.Data.Odbc.OdbcType.NVarChar, 30);
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[19423], System.Data.Odbc.OdbcType.NVarChar, 30);
            // Up to this DateTime the list follows OdbcCmdInsertInventoryRowArt's ending. Only the
            // Int below extends it.
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[36750], System.Data.Odbc.OdbcType.DateTime);
            // This appended Int is the last placeholder this command's text expects. It is also
            // the one parameter that OdbcCmdInsertInventoryRowArt lacks.
            this.OdbcCmdInsertInventoryRowArtMeasureUnit.Parameters.Add(ItemsObject.aszLocals[36886], System.Data.Odbc.OdbcType.Int);
            // A four-parameter list: NVarChar 40, NVarChar 15, then two Doubles.
            this.OdbcCmdInsertInventoryRowMeasureUnit.CommandText = ItemsObject.aszLocals[50275];
            this.OdbcCmdInsertInventoryRowMeasureUnit.Parameters.Add(ItemsObject.aszLocals[4542], System.Data.Odbc.OdbcType.NVarChar, 40);
            this.OdbcCmdInsertInventoryRowMeasureUnit.Parameters.Add(ItemsObject.aszLocals[18279], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowMeasureUnit.Parameters.Add(ItemsObject.aszLocals[4160], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowMeasureUnit.Parameters.Add(ItemsObject.aszLocals[33151], System.Data.Odbc.OdbcType.Double);
            // Repeats the four parameters of OdbcCmdInsertInventoryRowMeasureUnit in the same
            // order and adds the Int aszLocals[36886] as a fifth. The same pattern, a base list
            // plus a trailing Int, pairs ClientArt with Producer, InventoryRowLevel5 with
            // ProdLevel5, InsertInventoryRowLevel5 with AltCodArt, and MultipliciProdObsolete with
            // MultipliciStatus.
            this.OdbcCmdInventoryRowMeasureUnit.CommandText = ItemsObject.aszLocals[1078183];
            this.OdbcCmdInventoryRowMeasureUnit.Parameters.Add(ItemsObject.aszLocals[4542], System.Data.Odbc.OdbcType.NVarChar, 40);
            this.OdbcCmdInventoryRowMeasureUnit.Parameters.Add(ItemsObject.aszLocals[18279], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInventoryRowMeasureUnit.Parameters.Add(ItemsObject.aszLocals[4160], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInventoryRowMeasureUnit.Parameters.Add(ItemsObject.aszLocals[33151], System.Data.Odbc.OdbcType.Double);
            // This is the only addition over the insert variant above, so the text in
            // aszLocals[1078183] needs five values where the other needs four.
            this.OdbcCmdInventoryRowMeasureUnit.Parameters.Add(ItemsObject.aszLocals[36886], System.Data.Odbc.OdbcType.Int);
            // Binds only the Int under aszLocals[36886].
            this.OdbcCmdInventoryRowMainUnitOfMeasure.CommandText = ItemsObject.aszLocals[1077764];
            this.OdbcCmdInventoryRowMainUnitOfMeasure.Parameters.Add(ItemsObject.aszLocals[36886], System.Data.Odbc.OdbcType.Int);
            // Eight parameters: NVarChar 10, 15 and 40, a Double, two DateTimes with explicit size
            // 0, an NVarChar 15, and a closing DateTime under aszLocals[36750].
            this.OdbcCmdInsertInventoryRowClientArt.CommandText = ItemsObject.aszLocals[1077971];
            this.OdbcCmdInsertInventoryRowClientArt.Parameters.Add(ItemsObject.aszLocals[36834], System.Data.Odbc.OdbcType.NVarChar, 10);
            this.OdbcCmdInsertInventoryRowClientArt.Parameters.Add(ItemsObject.aszLocals[4916], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowClientArt.Parameters.Add(ItemsObject.aszLocals[4542], System.Data.Odbc.OdbcType.NVarChar, 40);
            this.OdbcCmdInsertInventoryRowClientArt.Parameters.Add(ItemsObject.aszLocals[110635], System.Data.Odbc.OdbcType.Double);
            // The two DateTimes under aszLocals[110642] and [110637] must keep this order. Both
            // have the same type, so swapping them would pass the two values to each other's
            // placeholders without any type mismatch.
            this.OdbcCmdInsertInventoryRowClientArt.Parameters.Add(ItemsObject.aszLocals[110642], System.Data.Odbc.OdbcType.DateTime, 0);
            this.OdbcCmdInsertInventoryRowClientArt.Parameters.Add(ItemsObject.aszLocals[110637], System.Data.Odbc.OdbcType.DateTime, 0);
            this.OdbcCmdInsertInventoryRowClientArt.Parameters.Add(ItemsObject.aszLocals[110628], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowClientArt.Parameters.Add(ItemsObject.aszLocals[36750], System.Data.Odbc.OdbcType.DateTime);
            // Declared with the same eight parameters as OdbcCmdInsertInventoryRowClientArt, in
            // the same order, plus the trailing Int. Its text comes from a different table entry.
            this.OdbcCmdInsertInventoryRowProducer.CommandText = ItemsObject.aszLocals[1080650];
            this.OdbcCmdInsertInventoryRowProducer.Parameters.Add(ItemsObject.aszLocals[36834], System.Data.Odbc.OdbcType.NVarChar, 10);
            this.OdbcCmdInsertInventoryRowProducer.Parameters.Add(ItemsObject.aszLocals[4916], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowProducer.Parameters.Add(ItemsObject.aszLocals[4542], System.Data.Odbc.OdbcType.NVarChar, 40);
            this.OdbcCmdInsertInventoryRowProducer.Parameters.Add(ItemsObject.aszLocals[110635], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowProducer.Parameters.Add(ItemsObject.aszLocals[110642], System.Data.Odbc.OdbcType.DateTime, 0);
            this.OdbcCmdInsertInventoryRowProducer.Parameters.Add(ItemsObject.aszLocals[110637], System.Data.Odbc.OdbcType.DateTime, 0);
            this.OdbcCmdInsertInventoryRowProducer.Parameters.Add(ItemsObject.aszLocals[110628], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowProducer.Parameters.Add(ItemsObject.aszLocals[36750], System.Data.Odbc.OdbcType.DateTime);
            // Because of this trailing Int, the command needs nine values where its ClientArt
            // counterpart needs eight.
            this.OdbcCmdInsertInventoryRowProducer.Parameters.Add(ItemsObject.aszLocals[36886], System.Data.Odbc.OdbcType.Int);
            // Binds only the Int under aszLocals[36886], like several commands further down.
            this.OdbcCmdInsertInventoryRowGoods.CommandText = ItemsObject.aszLocals[1080819];
            this.OdbcCmdInsertInventoryRowGoods.Parameters.Add(ItemsObject.aszLocals[36886], System.Data.Odbc.OdbcType.Int);
            // Built the same way as OdbcCmdGoodsCharact: two table entries around
            // FrmMain.pszFalse, whose value is copied into the text at the time of this call.
            this.OdbcCmdInsertInventoryRowProdObsolete.CommandText = ItemsObject.aszLocals[825305] + FrmMain.pszFalse + ItemsObject.aszLocals[825312];
            // The NVarChar 30 under aszLocals[33428] comes first, then the Int. The two
            // Level5-read commands also declare aszLocals[33428] with size 30.
            this.OdbcCmdInsertInventoryRowProdObsolete.Parameters.Add(ItemsObject.aszLocals[33428], System.Data.Odbc.OdbcType.NVarChar, 30);
            this.OdbcCmdInsertInventoryRowProdObsolete.Parameters.Add(ItemsObject.aszLocals[36886], System.Data.Odbc.OdbcType.Int);
            // Ten parameters. The DateTime under aszLocals[36002] is given size 0, while the
            // closing aszLocals[36750] DateTime uses the two-argument form.
            this.OdbcCmdInventoryRowLevel5.CommandText = ItemsObject.aszLocals[1080716];
            this.OdbcCmdInventoryRowLevel5.Parameters.Add(ItemsObject.aszLocals[36834], System.Data.Odbc.OdbcType.NVarChar, 10);
            this.OdbcCmdInventoryRowLevel5.Parameters.Add(ItemsObject.aszLocals[19265], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInventoryRowLevel5.Parameters.Add(ItemsObject.aszLocals[18608], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInventoryRowLevel5.Parameters.Add(ItemsObject.aszLocals[33032], System.Data.Odbc.OdbcType.Double);
            // aszLocals[4542] sits fifth here, after the Double, not first as in most shorter
            // commands. Each text depends on its own order, not on a shared one.
            this.OdbcCmdInventoryRowLevel5.Parameters.Add(ItemsObject.aszLocals[4542], System.Data.Odbc.OdbcType.NVarChar, 40);
            this.OdbcCmdInventoryRowLevel5.Parameters.Add(ItemsObject.aszLocals[18279], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInventoryRowLevel5.Parameters.Add(ItemsObject.aszLocals[36002], System.Data.Odbc.OdbcType.DateTime, 0);
            this.OdbcCmdInventoryRowLevel5.Parameters.Add(ItemsObject.aszLocals[40268], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInventoryRowLevel5.Parameters.Add(ItemsObject.aszLocals[33428], System.Data.Odbc.OdbcType.NVarChar, 30);
            this.OdbcCmdInventoryRowLevel5.Parameters.Add(ItemsObject.aszLocals[36750], System.Data.Odbc.OdbcType.DateTime);
            // OdbcCmdProdLevel5 has the ten OdbcCmdInventoryRowLevel5 parameters in the same
            // order, plus the Int. It therefore needs eleven values, and the last one is an Int.
            this.OdbcCmdProdLevel5.CommandText = ItemsObject.aszLocals[1080354];
            this.OdbcCmdProdLevel5.Parameters.Add(ItemsObject.aszLocals[36834], System.Data.Odbc.OdbcType.NVarChar, 10);
            this.OdbcCmdProdLevel5.Parameters.Add(ItemsObject.aszLocals[19265], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdProdLevel5.Parameters.Add(ItemsObject.aszLocals[18608], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdProdLevel5.Parameters.Add(ItemsObject.aszLocals[33032], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdProdLevel5.Parameters.Add(ItemsObject.aszLocals[4542], System.Data.Odbc.OdbcType.NVarChar, 40);
            this.OdbcCmdProdLevel5.Parameters.Add(ItemsObject.aszLocals[18279], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdProdLevel5.Parameters.Add(ItemsObject.aszLocals[36002], System.Data.Odbc.OdbcType.DateTime, 0);
            this.OdbcCmdProdLevel5.Parameters.Add(ItemsObject.aszLocals[40268], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdProdLevel5.Parameters.Add(ItemsObject.aszLocals[33428], System.Data.Odbc.OdbcType.NVarChar, 30);
            this.OdbcCmdProdLevel5.Parameters.Add(ItemsObject.aszLocals[36750], System.Data.Odbc.OdbcType.DateTime);
            this.OdbcCmdProdLevel5.Parameters.Add(ItemsObject.aszLocals[36886], System.Data.Odbc.OdbcType.Int);
            // Binds only the Int under aszLocals[36886].
            this.OdbcCmdDictionaryUpdate.CommandText = ItemsObject.aszLocals[823315];
            this.OdbcCmdDictionaryUpdate.Parameters.Add(ItemsObject.aszLocals[36886], System.Data.Odbc.OdbcType.Int);
            // The text is chosen by comparing FrmMain.psLanguage with a table entry using string
            // ==, which is an ordinal, case-sensitive comparison. Any value that does not have the
            // same characters in the same case takes the else branch.
            if (FrmMain.psLanguage==ItemsObject.aszLocals[4583])
            {
                this.OdbcAggiuntaEAN.CommandText = ItemsObject.aszLocals[1081194];
            }
            else
            {
                this.OdbcAggiuntaEAN.CommandText = ItemsObject.aszLocals[1080935];
            }
            // Added after the branch, so both text choices share this one NVarChar 40 parameter
            // and each must expect exactly one placeholder.
            this.OdbcAggiuntaEAN.Parameters.Add(ItemsObject.aszLocals[4542], System.Data.Odbc.OdbcType.NVarChar, 40);
            // Five parameters: NVarChar 40, NVarChar 15, two Doubles, NVarChar 30.
            this.OdbcCmdInsertInventoryRowLevel5.CommandText = ItemsObject.aszLocals[1079561];
            this.OdbcCmdInsertInventoryRowLevel5.Parameters.Add(ItemsObject.aszLocals[4542], System.Data.Odbc.OdbcType.NVarChar, 40);
            this.OdbcCmdInsertInventoryRowLevel5.Parameters.Add(ItemsObject.aszLocals[18387], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowLevel5.Parameters.Add(ItemsObject.aszLocals[16602], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowLevel5.Parameters.Add(ItemsObject.aszLocals[85014], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowLevel5.Parameters.Add(ItemsObject.aszLocals[19219], System.Data.Odbc.OdbcType.NVarChar, 30);
            // The same five parameters as OdbcCmdInsertInventoryRowLevel5, in the same order, plus
            // the trailing Int, with its own text.
            this.OdbcCmdInsertInventoryRowAltCodArt.CommandText = ItemsObject.aszLocals[1079785];
            this.OdbcCmdInsertInventoryRowAltCodArt.Parameters.Add(ItemsObject.aszLocals[4542], System.Data.Odbc.OdbcType.NVarChar, 40);
            this.OdbcCmdInsertInventoryRowAltCodArt.Parameters.Add(ItemsObject.aszLocals[18387], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowAltCodArt.Parameters.Add(ItemsObject.aszLocals[16602], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowAltCodArt.Parameters.Add(ItemsObject.aszLocals[85014], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowAltCodArt.Parameters.Add(ItemsObject.aszLocals[19219], System.Data.Odbc.OdbcType.NVarChar, 30);
            this.OdbcCmdInsertInventoryRowAltCodArt.Parameters.Add(ItemsObject.aszLocals[36886], System.Data.Odbc.OdbcType.Int);
            // Binds only the Int under aszLocals[36886].
            this.OdbcCmdInventoryRowAltArt.CommandText = ItemsObject.aszLocals[1079366];
            this.OdbcCmdInventoryRowAltArt.Parameters.Add(ItemsObject.aszLocals[36886], System.Data.Odbc.OdbcType.Int);
            // OdbcCmdInsertInventoryRowMultipliciProd has 18 parameters. Some names carry
            // different sizes here than in the Art commands: aszLocals[4525] is 50 here and 200
            // there, and aszLocals[33108] is 2 here and 15 there. Values longer than the sizes
            // declared here are limited to them when this command sends them.
            this.OdbcCmdInsertInventoryRowMultipliciProd.CommandText = ItemsObject.aszLocals[1003851];
            this.OdbcCmdInsertInventoryRowMultipliciProd.Parameters.Add(ItemsObject.aszLocals[36834], System.Data.Odbc.OdbcType.NVarChar, 10);
            this.OdbcCmdInsertInventoryRowMultipliciProd.Parameters.Add(ItemsObject.aszLocals[40268], System.Data.Odbc.OdbcType.NVarChar, 15);
            // The DateTime under aszLocals[98009] appears only in this command within this method.
            this.OdbcCmdInsertInventoryRowMultipliciProd.Parameters.Add(ItemsObject.aszLocals[98009], System.Data.Odbc.OdbcType.DateTime, 0);
            this.OdbcCmdInsertInventoryRowMultipliciProd.Parameters.Add(ItemsObject.aszLocals[4542], System.Data.Odbc.OdbcType.NVarChar, 40);
            this.OdbcCmdInsertInventoryRowMultipliciProd.Parameters.Add(ItemsObject.aszLocals[4525], System.Data.Odbc.OdbcType.NVarChar, 50);
            // The five Doubles from aszLocals[16602] to [33032] form one run of the same type. A
            // reordering inside this run passes wrong numbers without any type mismatch to signal
            // it.
            this.OdbcCmdInsertInventoryRowMultipliciProd.Parameters.Add(ItemsObject.aszLocals[16602], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowMultipliciProd.Parameters.Add(ItemsObject.aszLocals[16636], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowMultipliciProd.Parameters.Add(ItemsObject.aszLocals[57592], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowMultipliciProd.Parameters.Add(ItemsObject.aszLocals[18361], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowMultipliciProd.Parameters.Add(ItemsObject.aszLocals[18336], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowMultipliciProd.Parameters.Add(ItemsObject.aszLocals[33032], System.Data.Odbc.OdbcType.Double);
            // Two Bit flags in a row. Swapping them would swap their values without any type
            // error, so their order is fixed by the text.
            this.OdbcCmdInsertInventoryRowMultipliciProd.Parameters.Add(ItemsObject.aszLocals[111595], System.Data.Odbc.OdbcType.Bit);
            this.OdbcCmdInsertInventoryRowMultipliciProd.Parameters.Add(ItemsObject.aszLocals[36219], System.Data.Odbc.OdbcType.Bit);
            // aszLocals[53507] and aszLocals[33108] are both two-character NVarChar parameters, so
            // at most two characters of each value are sent.
            this.OdbcCmdInsertInventoryRowMultipliciProd.Parameters.Add(ItemsObject.aszLocals[53507], System.Data.Odbc.OdbcType.NVarChar, 2);
            this.OdbcCmdInsertInventoryRowMultipliciProd.Parameters.Add(ItemsObject.aszLocals[33108], System.Data.Odbc.OdbcType.NVarChar, 2);
            this.OdbcCmdInsertInventoryRowMultipliciProd.Parameters.Add(ItemsObject.aszLocals[50447], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowMultipliciProd.Parameters.Add(ItemsObject.aszLocals[18279], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowMultipliciProd.Parameters.Add(ItemsObject.aszLocals[36750], System.Data.Odbc.OdbcType.DateTime);
            // Six parameters ending in the DateTime under aszLocals[36750]. aszLocals[85033], an
            // NVarChar 40, appears only here and in OdbcCmdInsertInventoryRowMultipliciStatus.
            this.OdbcCmdInsertInventoryRowMultipliciProdObsolete.CommandText = ItemsObject.aszLocals[1079396];
            this.OdbcCmdInsertInventoryRowMultipliciProdObsolete.Parameters.Add(ItemsObject.aszLocals[36834], System.Data.Odbc.OdbcType.NVarChar, 10);
            this.OdbcCmdInsertInventoryRowMultipliciProdObsolete.Parameters.Add(ItemsObject.aszLocals[16602], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowMultipliciProdObsolete.Parameters.Add(ItemsObject.aszLocals[4542], System.Data.Odbc.OdbcType.NVarChar, 40);
            this.OdbcCmdInsertInventoryRowMultipliciProdObsolete.Parameters.Add(ItemsObject.aszLocals[85033], System.Data.Odbc.OdbcType.NVarChar, 40);
            this.OdbcCmdInsertInventoryRowMultipliciProdObsolete.Parameters.Add(ItemsObject.aszLocals[18387], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowMultipliciProdObsolete.Parameters.Add(ItemsObject.aszLocals[36750], System.Data.Odbc.OdbcType.DateTime);
            // The same six parameters in the same order, then the Int, giving seven.
            this.OdbcCmdInsertInventoryRowMultipliciStatus.CommandText = ItemsObject.aszLocals[1079522];
            this.OdbcCmdInsertInventoryRowMultipliciStatus.Parameters.Add(ItemsObject.aszLocals[36834], System.Data.Odbc.OdbcType.NVarChar, 10);
            this.OdbcCmdInsertInventoryRowMultipliciStatus.Parameters.Add(ItemsObject.aszLocals[16602], System.Data.Odbc.OdbcType.Double);
            this.OdbcCmdInsertInventoryRowMultipliciStatus.Parameters.Add(ItemsObject.aszLocals[4542], System.Data.Odbc.OdbcType.NVarChar, 40);
            this.OdbcCmdInsertInventoryRowMultipliciStatus.Parameters.Add(ItemsObject.aszLocals[85033], System.Data.Odbc.OdbcType.NVarChar, 40);
            this.OdbcCmdInsertInventoryRowMultipliciStatus.Parameters.Add(ItemsObject.aszLocals[18387], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowMultipliciStatus.Parameters.Add(ItemsObject.aszLocals[36750], System.Data.Odbc.OdbcType.DateTime);
            this.OdbcCmdInsertInventoryRowMultipliciStatus.Parameters.Add(ItemsObject.aszLocals[36886], System.Data.Odbc.OdbcType.Int);
            // Binds only the Int under aszLocals[36886].
            this.OdbcCmdInventoryRowMultipliciProdObsolete.CommandText = ItemsObject.aszLocals[99630];
            this.OdbcCmdInventoryRowMultipliciProdObsolete.Parameters.Add(ItemsObject.aszLocals[36886], System.Data.Odbc.OdbcType.Int);
            // Here FrmMain.piDatabase is tested against 4 rather than 1. A value of 4 picks the
            // first text, and every other value, including 1, picks the second.
            if (FrmMain.piDatabase==4)
            {
                this.OdbcCmdInsertInventoryRowStatusesMul.CommandText = ItemsObject.aszLocals[1080089];
            }
            else
            {
                this.OdbcCmdInsertInventoryRowStatusesMul.CommandText = ItemsObject.aszLocals[1080290];
            }
            // The three NVarChar 15 parameters are added in the order aszLocals[18608], [19265],
            // [33087]. That is not the 19265-before-18608 order used in
            // OdbcCmdInsertInventoryRowArt. Both text variants of this command share this one
            // order.
            this.OdbcCmdInsertInventoryRowStatusesMul.Parameters.Add(ItemsObject.aszLocals[18608], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowStatusesMul.Parameters.Add(ItemsObject.aszLocals[19265], System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcCmdInsertInventoryRowStatusesMul.Parameters.Add(ItemsObject.aszLocals[33087], System.Data.Odbc.OdbcType.NVarChar, 15);
            // The same piDatabase == 4 test as the command above, evaluated separately. With the
            // same rule in both branches, the two commands always switch texts together.
            if (FrmMain.piDatabase==4)
            {
                this.OdbcCmdInsertInventoryRowMultipliciProdStatus.CommandText = ItemsObject.aszLocals[1079921];
            }
            else
            {
                this.OdbcCmdInsertInventoryRowMultipliciProdStatus.CommandText = ItemsObject.aszLocals[1080040];
            }
            // Both text variants take an NVarChar 40 and then a size-0 DateTime under
            // aszLocals[110637].
            this.OdbcCmdInsertInventoryRowMultipliciProdStatus.Parameters.Add(ItemsObject.aszLocals[4542], System.Data.Odbc.OdbcType.NVarChar, 40);
            this.OdbcCmdInsertInventoryRowMultipliciProdStatus.Parameters.Add(ItemsObject.aszLocals[110637], System.Data.Odbc.OdbcType.DateTime, 0);
            // OdbcCmdStatusGroup binds a VarBinary under aszLocals[4216] before the Int. No size
            // is given, so the size is inferred from the byte array assigned as its value.
            this.OdbcCmdStatusGroup.CommandText = ItemsObject.aszLocals[1074541];
            this.OdbcCmdStatusGroup.Parameters.Add(ItemsObject.aszLocals[4216], System.Data.Odbc.OdbcType.VarBinary);
            this.OdbcCmdStatusGroup.Parameters.Add(ItemsObject.aszLocals[36886], System.Data.Odbc.OdbcType.Int);
            // Binds only the Int under aszLocals[36886].
            this.OdbcCmdProductGroupStatus.CommandText = ItemsObject.aszLocals[1074483];
            this.OdbcCmdProductGroupStatus.Parameters.Add(ItemsObject.aszLocals[36886], System.Data.Odbc.OdbcType.Int);
            // One NVarChar 40 parameter under aszLocals[4542].
            this.OdbcCmdInsertInventoryRowMultipliciMulArt.CommandText = ItemsObject.aszLocals[1074627];
            this.OdbcCmdInsertInventoryRowMultipliciMulArt.Parameters.Add(ItemsObject.aszLocals[4542], System.Data.Odbc.OdbcType.NVarChar, 40);
            // One test picks the texts of two commands: piDatabase equal to 1 selects one pair,
            // and any other value, including 4, selects the other. In both branches the
            // OdbcCmdProductGroupStatusSelect text embeds FrmMain.pszSalesAuthority between two
            // table entries, copying its current value into the text.
            if (FrmMain.piDatabase==1)
            {
                this.OdbcCmdStatusGroupSelect.CommandText = ItemsObject.aszLocals[1074605];
                this.OdbcCmdProductGroupStatusSelect.CommandText = ItemsObject.aszLocals[1073924] + FrmMain.pszSalesAuthority + ItemsObject.aszLocals[1076416];
            }
            else
            {
                this.OdbcCmdStatusGroupSelect.CommandText = ItemsObject.aszLocals[1076849];
                this.OdbcCmdProductGroupStatusSelect.CommandText = ItemsObject.aszLocals[1086860] + FrmMain.pszSalesAuthority + ItemsObject.aszLocals[1085707];
            }
            // The parameters are added after the branch, so every variant of both Select commands
            // gets the same three, in order: NVarChar 40, then size-0 DateTimes under
            // aszLocals[17551] and [17541].
            this.OdbcCmdStatusGroupSelect.Parameters.Add(ItemsObject.aszLocals[4542], System.Data.Odbc.OdbcType.NVarChar, 40);
            this.OdbcCmdStatusGroupSelect.Parameters.Add(ItemsObject.aszLocals[17551], System.Data.Odbc.OdbcType.DateTime, 0);
            this.OdbcCmdStatusGroupSelect.Parameters.Add(ItemsObject.aszLocals[17541], System.Data.Odbc.OdbcType.DateTime, 0);
            this.OdbcCmdProductGroupStatusSelect.Parameters.Add(ItemsObject.aszLocals[4542], System.Data.Odbc.OdbcType.NVarChar, 40);
            this.OdbcCmdProductGroupStatusSelect.Parameters.Add(ItemsObject.aszLocals[17551], System.Data.Odbc.OdbcType.DateTime, 0);
            this.OdbcCmdProductGroupStatusSelect.Parameters.Add(ItemsObject.aszLocals[17541], System.Data.Odbc.OdbcType.DateTime, 0);
            // A three-way choice on FrmMain.piDatabase (1, 4, or anything else) replaces only the
            // middle fixed piece of the OdbcCmdMulArtGroups text. aszLocals[286742] and
            // aszLocals[1088934] open and close it in every branch. For piDatabase 4 the text is
            // entry 286742 + strMulArtGroup + entry 1089202 + strMulArtGroupSelect + entry
            // 1088934. Both form fields are copied in as they stand at this call; a null field
            // contributes nothing, because string concatenation treats null as empty.
            if (FrmMain.piDatabase == 1)
            {
                this.OdbcCmdMulArtGroups.CommandText = ItemsObject.aszLocals[286742] + this.strMulArtGroup + ItemsObject.aszLocals[1085627] + this.strMulArtGroupSelect + ItemsObject.aszLocals[1088934];
            }
            else if (FrmMain.piDatabase == 4)
            {
                this.OdbcCmdMulArtGroups.CommandText = ItemsObject.aszLocals[286742] + this.strMulArtGroup + ItemsObject.aszLocals[1089202] + this.strMulArtGroupSelect + ItemsObject.aszLocals[1088934];
            }
            else
            {
                this.OdbcCmdMulArtGroups.CommandText = ItemsObject.aszLocals[286742] + this.strMulArtGroup + ItemsObject.aszLocals[1088127] + this.strMulArtGroupSelect + ItemsObject.aszLocals[1088934];
            }
            // Six parameters shared by all three text variants: NVarChar 40, two size-0 DateTimes,
            // an NVarChar 20 under aszLocals[107461], then two more size-0 DateTimes.
            this.OdbcCmdMulArtGroups.Parameters.Add(ItemsObject.aszLocals[4542], System.Data.Odbc.OdbcType.NVarChar, 40);
            this.OdbcCmdMulArtGroups.Parameters.Add(ItemsObject.aszLocals[300935], System.Data.Odbc.OdbcType.DateTime, 0);
            this.OdbcCmdMulArtGroups.Parameters.Add(ItemsObject.aszLocals[300978], System.Data.Odbc.OdbcType.DateTime, 0);
            // aszLocals[107461] is the only size-20 NVarChar besides aszLocals[36405] in the Art
            // commands. It separates the two DateTime pairs, so the pairs cannot be moved past it
            // without reordering the text.
            this.OdbcCmdMulArtGroups.Parameters.Add(ItemsObject.aszLocals[107461], System.Data.Odbc.OdbcType.NVarChar, 20);
            this.OdbcCmdMulArtGroups.Parameters.Add(ItemsObject.aszLocals[300971], System.Data.Odbc.OdbcType.DateTime, 0);
            this.OdbcCmdMulArtGroups.Parameters.Add(ItemsObject.aszLocals[300966], System.Data.Odbc.OdbcType.DateTime, 0);
            // OdbcCmdMulArtFamilies takes the same two DateTime entries as the two Select
            // commands, aszLocals[17551] then [17541], but without their leading NVarChar 40. Its
            // text needs exactly two placeholders.
            this.OdbcCmdMulArtFamilies.CommandText = ItemsObject.aszLocals[1083192];
            this.OdbcCmdMulArtFamilies.Parameters.Add(ItemsObject.aszLocals[17551], System.Data.Odbc.OdbcType.DateTime, 0);
            this.OdbcCmdMulArtFamilies.Parameters.Add(ItemsObject.aszLocals[17541], System.Data.Odbc.OdbcType.DateTime, 0);
        }
    }
}
