/*
 * Sets up the sales invoice form's data-access commands in ConfigureOleDb. Every OdbcCommand field
 * is pointed at the shared FrmMain.ConnectionStd connection, then given command text looked up by
 * number in StringTable and a list of typed parameters. Some texts depend on FrmMain settings:
 * piDatabase picks between two variants, psLanguage picks the company lookup text, and the
 * location, employee, department and supervisor flags shape the department lookup. A few
 * parameters get fixed values, several of them dates counted back from FrmMain.pdDate. Other form
 * code can rely on these commands only after this method runs, and because Parameters.Add appends,
 * a second run would double every parameter list.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Repository;


namespace LorveNia
{
    public partial class FrmSalesInvoiceC : MDIForm
    {

/// <summary>
/// The method works in one pass with two phases: first each command is bound to the shared
/// connection, then each command gets its text and parameters in turn. Setting Connection,
/// CommandText and Parameters only fills in properties. Opening the connection and running a
/// command happen when the commands are executed, not in these assignments.
/// </summary>
private void ConfigureOleDb()
{
// The local is a second reference to the same OdbcCommand object as objSelectStandardItemCommand,
// because OdbcCommand is a class. Assigning Connection through the alias therefore changes the
// field's command, and no copy is made.
OdbcCommand objSelectStandardItemCommand1 =  objSelectStandardItemCommand ;

		

		// FrmMain.ConnectionStd is read through the FrmMain type, so it is a static member. Every
		// command configured here ends up holding that one connection object rather than a
		// connection of its own.
		OdbcConnection strConnectionString1 = FrmMain.ConnectionStd;

// Assigning Connection does not open it. Whether the connection is open is decided by whatever
// code later executes the command.
objSelectStandardItemCommand1.Connection = strConnectionString1;


// Same alias pattern for objStandardItemCommand: the field's command receives the shared
// connection. This method assigns it no text and no parameters.
OdbcCommand objSelectStandardItemCommand2 =  objStandardItemCommand ;

		

		OdbcConnection strConnectionString2 = FrmMain.ConnectionStd;

// Re-reading FrmMain.ConnectionStd yields the same static member as before, so both aliased
// commands share one connection object.
objSelectStandardItemCommand2.Connection = strConnectionString2;


// objSelectEmployeeInformationCommand is reached through an alias in the same way. Its text and
// its parameter list are assigned later in this method.
OdbcCommand objSelectEmployeeInformationCommand1 =  objSelectEmployeeInformationCommand ;

		

		OdbcConnection strConnectionString3 = FrmMain.ConnectionStd;

objSelectEmployeeInformationCommand1.Connection = strConnectionString3;


// From here on, each command field is bound directly, with no alias. The connection has to be set
// on every command individually, because an OdbcCommand does not take its connection from any
// other command.
objDeleteInvoiceLineCommand.Connection = FrmMain.ConnectionStd;

objSelectQuotationSalesCommand.Connection = FrmMain.ConnectionStd;

objQuotationSalesCommand.Connection = FrmMain.ConnectionStd;

objItemLookupCommand.Connection = FrmMain.ConnectionStd;

objItemPriceCommand.Connection = FrmMain.ConnectionStd;

objItemCustomerPriceCommand.Connection = FrmMain.ConnectionStd;

objItemInvoiceCommand.Connection = FrmMain.ConnectionStd;

objItemDetailCommand.Connection = FrmMain.ConnectionStd;

// The invoice header insert and update commands both share the connection. Whatever transaction
// handling the caller uses has to account for that, since they run on the same object.
objInsertInvoiceHeaderCommand.Connection = FrmMain.ConnectionStd;

objUpdateInvoiceHeaderCommand.Connection = FrmMain.ConnectionStd;

objInvoiceByNoCommand.Connection = FrmMain.ConnectionStd;

objUpdateInvoiceStatusCommand.Connection = FrmMain.ConnectionStd;

objInvoiceStatusCommand.Connection = FrmMain.ConnectionStd;

objItemUnitCommand.Connection = FrmMain.ConnectionStd;

objInsertStockCommand.Connection = FrmMain.ConnectionStd;

objUpdateStockCommand.Connection = FrmMain.ConnectionStd;

objStockByLocationCommand.Connection = FrmMain.ConnectionStd;

objInsertStockBalanceCommand.Connection = FrmMain.ConnectionStd;

objUpdateStockBalanceCommand.Connection = FrmMain.ConnectionStd;

objStockBalanceCommand.Connection = FrmMain.ConnectionStd;

objInsertDocumentCommand.Connection = FrmMain.ConnectionStd;

objUpdateCostCommand.Connection = FrmMain.ConnectionStd;

objItemCostCommand.Connection = FrmMain.ConnectionStd;

objItemCostByGroupCommand.Connection = FrmMain.ConnectionStd;

objItemBalanceByGroupCommand.Connection = FrmMain.ConnectionStd;

objItemBalanceCommand.Connection = FrmMain.ConnectionStd;

objUpdateAmountCommand.Connection = FrmMain.ConnectionStd;

objDeleteAmountCommand.Connection = FrmMain.ConnectionStd;

// Ledger, ledger line, document and delivery line commands all share this same connection object,
// like every other command bound here.
objInsertLedgerCommand.Connection = FrmMain.ConnectionStd;

objInsertLedgerLineCommand.Connection = FrmMain.ConnectionStd;

objItemSerialCommand.Connection = FrmMain.ConnectionStd;

objSelectQuotationCommand.Connection = FrmMain.ConnectionStd;

objInsertDocumentLineCommand.Connection = FrmMain.ConnectionStd;

objInsertDeliveryLineCommand.Connection = FrmMain.ConnectionStd;

objUpdateItemQuantityCommand.Connection = FrmMain.ConnectionStd;

objInsertCustomerPriceCommand.Connection = FrmMain.ConnectionStd;

objUpdateCustomerPriceCommand.Connection = FrmMain.ConnectionStd;

objCustomerPriceCommand.Connection = FrmMain.ConnectionStd;

objCustomerBalanceCommand.Connection = FrmMain.ConnectionStd;

objCustomerCreditCommand.Connection = FrmMain.ConnectionStd;

objCurrencyComboCommand.Connection = FrmMain.ConnectionStd;

objEmployeeLookupCommand.Connection = FrmMain.ConnectionStd;

objGetLocationCommand.Connection = FrmMain.ConnectionStd;

objGetInvoiceFromNoSeriesCommand.Connection = FrmMain.ConnectionStd;

objGetNoSeriesDateCommand.Connection = FrmMain.ConnectionStd;

objDeleteDeliveryLineCommand.Connection = FrmMain.ConnectionStd;

objUpdateEmployeeNoSeriesLineCommand.Connection = FrmMain.ConnectionStd;

// The numbered objSalesInformationCommand fields are separate objects. Each one gets its own text
// and parameters further down, so they are not interchangeable.
objSalesInformationCommand4.Connection = FrmMain.ConnectionStd;

objCheckExistingSalesInformationCommand.Connection = FrmMain.ConnectionStd;

objSelectSalesOrderDateCommand.Connection = FrmMain.ConnectionStd;

objCompanyLookupCommand.Connection = FrmMain.ConnectionStd;

objSalesInformationCommand2.Connection = FrmMain.ConnectionStd;

objSalesInformationCommand3.Connection = FrmMain.ConnectionStd;

objSelectSalesOrderCommand.Connection = FrmMain.ConnectionStd;

// The field name objCheckSalesInformationCommook is used as declared. It receives a connection
// here and a preset date parameter later.
objCheckSalesInformationCommook.Connection = FrmMain.ConnectionStd;

objItemInformationCommand.Connection = FrmMain.ConnectionStd;

objInvoiceReferenceCommand.Connection = FrmMain.ConnectionStd;

objCustomerDetailCommand.Connection = FrmMain.ConnectionStd;

objDepartmentLookupCommand.Connection = FrmMain.ConnectionStd;

// Configuration of text and parameters starts here. For each command the text and the parameters
// are independent properties, so their relative order does not matter. Only the order among a
// command's own Add calls matters.
objItemTxLookupCommand.Connection = FrmMain.ConnectionStd;
// The text comes from StringTable by number, so this method does not show its content. Any change
// to the parameters below has to be checked against that table entry.
objItemTxLookupCommand.CommandText = StringTable.Get(47400);

// The ODBC provider binds parameters by position against the placeholders in the command text, not
// by name. The names fetched from StringTable therefore act only as labels, and the sequence of
// Add calls is what must match the text. The same holds for every command in this method.
objItemTxLookupCommand.Parameters.Add(StringTable.Get(32867), OdbcType.NVarChar, 15);

// The text is built from two table entries with FrmMain.pszFalse between them. Whatever pszFalse
// holds right now is fixed into the string. A later change to pszFalse does not reach this command
// unless the text is rebuilt.
objCustomerDetailCommand.CommandText =  StringTable.Get(47615) 	+ FrmMain.pszFalse 	+ StringTable.Get(47325);

// A single NVarChar parameter of size 13. The same name and size recur on several commands below,
// but each Add creates a separate parameter object in that command's own collection.
objCustomerDetailCommand.Parameters.Add(StringTable.Get(18157), OdbcType.NVarChar, 13);

// A piDatabase value of exactly 1 takes the first text. Every other value, including 0 or any
// unexpected number, falls through to the second.
if (FrmMain.piDatabase == 1)
		{ 

objItemInformationCommand.CommandText =    StringTable.Get(47329) ;

		}
else
		{ 

// The parameter list that follows is shared by both variants. Both texts must therefore take the
// same placeholders in the same order.
objItemInformationCommand.CommandText =    StringTable.Get(48127) ;

		}

// Five Double parameters, then one Int. With positional binding, the Int has to be the final
// placeholder in either text variant.
objItemInformationCommand.Parameters.Add(StringTable.Get(16602), OdbcType.Double);

objItemInformationCommand.Parameters.Add(StringTable.Get(16636), OdbcType.Double);

objItemInformationCommand.Parameters.Add(StringTable.Get(47864), OdbcType.Double);

objItemInformationCommand.Parameters.Add(StringTable.Get(47862), OdbcType.Double);

objItemInformationCommand.Parameters.Add(StringTable.Get(47852), OdbcType.Double);

// This Int name also closes many update and delete lists further down. Each of those commands
// keeps its own copy of it.
objItemInformationCommand.Parameters.Add(StringTable.Get(36886), OdbcType.Int);

// objCheckSalesInformationCommook gets two parameters. The first gets its value here and the
// second is left for later.
objCheckSalesInformationCommook.CommandText =  StringTable.Get(47770);

// The date is computed once, when this method runs, as FrmMain.pdDate minus 30 days. If pdDate is
// day D, the bound value is D minus 30 days with the same time of day. Should pdDate change
// afterwards, this value stays as it was unless it is set again. Add returns the new
// OdbcParameter, which is why Value can be assigned on the same line.
objCheckSalesInformationCommook.Parameters.Add(StringTable.Get(40266), OdbcType.DateTime).Value=  FrmMain.pdDate.AddDays(-30);
// No value is assigned to this parameter here, unlike the date before it.
objCheckSalesInformationCommook.Parameters.Add(StringTable.Get(18157), OdbcType.NVarChar, 13);


// objSalesInformationCommand3 takes a Bit followed by an Int.
objSalesInformationCommand3.CommandText =  StringTable.Get(42818);

// The Bit is fixed to true once, so only the Int after it varies between runs. Swapping these two
// Add calls would send true to the other placeholder, because binding is positional.
objSalesInformationCommand3.Parameters.Add(StringTable.Get(36219), OdbcType.Bit).Value = true;
objSalesInformationCommand3.Parameters.Add(StringTable.Get(36886), OdbcType.Int);

// objSalesInformationCommand2 takes a single 15-character NVarChar parameter. The same name is
// reused by the quotation and sales order commands below.
objSalesInformationCommand2.CommandText =  StringTable.Get(42779);

objSalesInformationCommand2.Parameters.Add(StringTable.Get(18031), OdbcType.NVarChar, 15);

// objCheckExistingSalesInformationCommand takes only the Int parameter that closes many of the
// update lists.
objCheckExistingSalesInformationCommand.CommandText =  StringTable.Get(42972);

objCheckExistingSalesInformationCommand.Parameters.Add(StringTable.Get(36886), OdbcType.Int);

// Registers objInsertDocumentCommand and objInsertDocumentLineCommand with
// objInsertCommandRegistry, each under a key looked up in StringTable. The key passed with the
// document command is the same table entry used as a parameter name on objInsertLedgerCommand and
// objInsertLedgerLineCommand.
objInsertCommandRegistry.SetInsertCommand(StringTable.Get(42904), objInsertDocumentCommand);
objInsertCommandRegistry.SetInsertCommand(StringTable.Get(42899), objInsertDocumentLineCommand);

// objSalesInformationCommand4 takes one 15-character NVarChar whose name is used by no other
// command here.
objSalesInformationCommand4.CommandText =  StringTable.Get(42894);

objSalesInformationCommand4.Parameters.Add(StringTable.Get(42916), OdbcType.NVarChar, 15);

// objUpdateEmployeeNoSeriesLineCommand takes only the shared Int parameter.
objUpdateEmployeeNoSeriesLineCommand.CommandText =    StringTable.Get(42591) ;

objUpdateEmployeeNoSeriesLineCommand.Parameters.Add(StringTable.Get(36886), OdbcType.Int);

// One piDatabase test here sets the text of two commands at once. Any value other than 1 selects
// both second variants together, so the two commands always switch as a pair.
if (FrmMain.piDatabase == 1)
		{ 

objGetInvoiceFromNoSeriesCommand.CommandText =  StringTable.Get(42622);
// Three copies of pszFalse are joined between four table entries. Between the two branches, only
// the final entry differs.
objGetNoSeriesDateCommand.CommandText =  StringTable.Get(42660) 	+ FrmMain.pszFalse 	+ StringTable.Get(41241) 	+ FrmMain.pszFalse 	+ StringTable.Get(41229) 	+ FrmMain.pszFalse 	+ StringTable.Get(41265);

		}
else 
		{ 

objGetInvoiceFromNoSeriesCommand.CommandText =  StringTable.Get(41426);
// Same leading pieces as the other branch. Only the last table entry changes.
objGetNoSeriesDateCommand.CommandText =  StringTable.Get(42660) 	+ FrmMain.pszFalse 	+ StringTable.Get(41241) 	+ FrmMain.pszFalse 	+ StringTable.Get(41229) 	+ FrmMain.pszFalse 	+ StringTable.Get(41010);

		}

// These dates are preset one year back, computed once when this method runs. If pdDate is day D,
// the value is D minus 365 days, which can land one calendar day off the same date a year earlier
// when a leap day falls in between. The values are set after the branch, so they apply to either
// text variant.
objGetNoSeriesDateCommand.Parameters.Add(StringTable.Get(41169), OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365);
// objGetInvoiceFromNoSeriesCommand takes two DateTime parameters, both set to the same
// one-year-back date. They are separate parameter objects, so reassigning one leaves the other
// unchanged.
objGetInvoiceFromNoSeriesCommand.Parameters.Add(StringTable.Get(4334), OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365);
objGetInvoiceFromNoSeriesCommand.Parameters.Add(StringTable.Get(18471), OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365);

// objQuotationSalesCommand takes one 15-character NVarChar under a name that also appears on the
// invoice header lists.
objQuotationSalesCommand.CommandText =     StringTable.Get(41161);

objQuotationSalesCommand.Parameters.Add(StringTable.Get(4345), OdbcType.NVarChar, 15);

// objSelectQuotationCommand takes two parameters, an NVarChar and then a DateTime. Neither gets a
// value here.
objSelectQuotationCommand.CommandText =    StringTable.Get(41184);

objSelectQuotationCommand.Parameters.Add(StringTable.Get(18031), OdbcType.NVarChar, 15);
objSelectQuotationCommand.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);

// objCheckSalesOrderCommand follows the same piDatabase split, where exactly 1 selects the first
// text.
if (FrmMain.piDatabase == 1)
		{ 

objCheckSalesOrderCommand.CommandText =    StringTable.Get(41123);

		}
else
		{ 

objCheckSalesOrderCommand.CommandText =    StringTable.Get(41657);

		}

// Unlike every other command in this method, this parameter is declared through
// objParameterHelper.SetParameter, using DbType.String and size 15 rather than Parameters.Add with
// an OdbcType.
objParameterHelper.SetParameter(objCheckSalesOrderCommand, StringTable.Get(18031), DbType.String, 15);

// objSelectSalesOrderCommand and objSelectQuotationSalesCommand each take the same single
// 15-character NVarChar name.
objSelectSalesOrderCommand.CommandText =    StringTable.Get(44174);

objSelectSalesOrderCommand.Parameters.Add(StringTable.Get(18031), OdbcType.NVarChar, 15);

objSelectQuotationSalesCommand.CommandText =    StringTable.Get(44756);
objSelectQuotationSalesCommand.Parameters.Add(StringTable.Get(18031), OdbcType.NVarChar, 15);

// Many item commands below use this same 40-character NVarChar name. Each command still needs its
// own Add call, because a parameter object can belong to only one command's collection.
objItemLookupCommand.CommandText =    StringTable.Get(43016);
objItemLookupCommand.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);

// Three parameters: the 40-character NVarChar, a 15-character NVarChar and a DateTime, in that
// order. The text has to list its placeholders in the same order.
objItemPriceCommand.CommandText =    StringTable.Get(43822);
objItemPriceCommand.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
objItemPriceCommand.Parameters.Add(StringTable.Get(43905), OdbcType.NVarChar, 15);
objItemPriceCommand.Parameters.Add(StringTable.Get(18471), OdbcType.DateTime, 0);

// objItemCustomerPriceCommand pairs the 40-character NVarChar with the 13-character one also used
// by objCustomerDetailCommand.
objItemCustomerPriceCommand.CommandText =    StringTable.Get(43964);
objItemCustomerPriceCommand.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
objItemCustomerPriceCommand.Parameters.Add(StringTable.Get(18157), OdbcType.NVarChar, 13);

// objItemInvoiceCommand pairs the 40-character NVarChar with a 15-character NVarChar.
objItemInvoiceCommand.CommandText =    StringTable.Get(43638);
objItemInvoiceCommand.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
objItemInvoiceCommand.Parameters.Add(StringTable.Get(18031), OdbcType.NVarChar, 15);

// The text joins three table entries with pszFalse between each pair, so two copies of pszFalse
// are fixed into it at this point.
objItemDetailCommand.CommandText =  StringTable.Get(43566) 	+ FrmMain.pszFalse 	+ StringTable.Get(54561) 	+ FrmMain.pszFalse 	+ StringTable.Get(54722);
objItemDetailCommand.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);

// objItemUnitCommand and objItemSerialCommand each take only the 40-character NVarChar.
objItemUnitCommand.CommandText =    StringTable.Get(54771);
objItemUnitCommand.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);

objItemSerialCommand.CommandText =    StringTable.Get(54296);
objItemSerialCommand.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);

// objSelectStandardItemCommand receives 39 parameters, and none of them is given a value here.
// objSelectEmployeeInformationCommand below declares the same 39 names, types and sizes in the
// same order, so the two lists can be compared entry by entry.
objSelectStandardItemCommand.CommandText =    StringTable.Get(55139);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(18336), OdbcType.Double);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(33032), OdbcType.Double);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(4525), OdbcType.NVarChar, 200);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(16512), OdbcType.Double);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(16555), OdbcType.Double);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(53514), OdbcType.Bit);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(53507), OdbcType.NVarChar, 2);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
// The DateTime parameters in this method mostly pass an explicit size of 0. This one follows that
// pattern.
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(18471), OdbcType.DateTime, 0);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(18031), OdbcType.NVarChar, 15);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(33428), OdbcType.NVarChar, 30);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(36219), OdbcType.Bit);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(16602), OdbcType.Double);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(16636), OdbcType.Double);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(18874), OdbcType.Double);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(17071), OdbcType.Double);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(18322), OdbcType.Double);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(53563), OdbcType.Double);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(53559), OdbcType.NVarChar, 1);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(17250), OdbcType.Double);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(17172), OdbcType.Double);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(53548), OdbcType.NVarChar, 25);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(18387), OdbcType.NVarChar, 15);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(53722), OdbcType.Bit);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(18361), OdbcType.Double);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(19774), OdbcType.Double);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(33108), OdbcType.NVarChar, 2);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(19815), OdbcType.NVarChar, 15);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(19751), OdbcType.NVarChar, 15);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(17936), OdbcType.NVarChar, 15);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(18393), OdbcType.NVarChar, 15);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(17979), OdbcType.DateTime, 0);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(53712), OdbcType.NVarChar, 15);
// This is the only NVarChar in the list declared without a size argument.
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(33656), OdbcType.NVarChar);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(33650), OdbcType.Double);
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(16655), OdbcType.DateTime, 0);
// This DateTime name closes many lists in this method, and it is added without a size argument.
objSelectStandardItemCommand.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);

// objSelectEmployeeInformationCommand has its own text, but it repeats
// objSelectStandardItemCommand's parameter list entry for entry and then adds one entry at the
// end.
objSelectEmployeeInformationCommand.CommandText =    StringTable.Get(53711);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(18336), OdbcType.Double);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(33032), OdbcType.Double);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(4525), OdbcType.NVarChar, 200);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(16512), OdbcType.Double);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(16555), OdbcType.Double);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(53514), OdbcType.Bit);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(53507), OdbcType.NVarChar, 2);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(18471), OdbcType.DateTime, 0);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(18031), OdbcType.NVarChar, 15);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(33428), OdbcType.NVarChar, 30);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(36219), OdbcType.Bit);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(16602), OdbcType.Double);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(16636), OdbcType.Double);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(18874), OdbcType.Double);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(17071), OdbcType.Double);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(18322), OdbcType.Double);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(53563), OdbcType.Double);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(53559), OdbcType.NVarChar, 1);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(17250), OdbcType.Double);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(17172), OdbcType.Double);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(53548), OdbcType.NVarChar, 25);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(18387), OdbcType.NVarChar, 15);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(53722), OdbcType.Bit);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(18361), OdbcType.Double);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(19774), OdbcType.Double);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(33108), OdbcType.NVarChar, 2);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(19815), OdbcType.NVarChar, 15);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(19751), OdbcType.NVarChar, 15);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(17936), OdbcType.NVarChar, 15);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(18393), OdbcType.NVarChar, 15);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(17979), OdbcType.DateTime, 0);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(53712), OdbcType.NVarChar, 15);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(33656), OdbcType.NVarChar);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(33650), OdbcType.Double);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(16655), OdbcType.DateTime, 0);
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
// This is the one entry beyond the shared 39: an Int in last position. The text for this command
// therefore needs one placeholder more than the standard item text, at its end.
objSelectEmployeeInformationCommand.Parameters.Add(StringTable.Get(36886), OdbcType.Int);

// objDeleteInvoiceLineCommand takes just the Int parameter that also ends many update lists.
objDeleteInvoiceLineCommand.CommandText =    StringTable.Get(54176);
objDeleteInvoiceLineCommand.Parameters.Add(StringTable.Get(36886), OdbcType.Int);

// objInsertInvoiceHeaderCommand gets 67 parameters. The update list below shares most of the names
// but is not a copy. It omits three of these entries, places two others at different positions,
// and adds a trailing Int. Each list has to be kept in step with its own text.
objInsertInvoiceHeaderCommand.CommandText =    StringTable.Get(53882);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(57337), OdbcType.Bit);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(18157), OdbcType.NVarChar, 13);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(20400), OdbcType.NVarChar, 15);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(16512), OdbcType.Double);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(16555), OdbcType.Double);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(20099), OdbcType.Int);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(32655), OdbcType.DateTime, 0);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(20122), OdbcType.Int);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(16780), OdbcType.Bit);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(57328), OdbcType.Double);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(20221), OdbcType.Double);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(36219), OdbcType.Bit);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(18120), OdbcType.Double);
// This name is the same one that objQuotationSalesCommand binds on its own.
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(4345), OdbcType.NVarChar, 15);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(4334), OdbcType.DateTime, 0);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(33350), OdbcType.Double);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(57324), OdbcType.DateTime, 0);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(20014), OdbcType.NVarChar, 15);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(20189), OdbcType.NVarChar, 15);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(18471), OdbcType.DateTime, 0);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(57317), OdbcType.Double);
// At 5000, this is the largest NVarChar size declared in this method. The update list declares the
// same size for the same name.
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(19669), OdbcType.NVarChar, 5000);
// In this list the 15-character NVarChar comes after the 5000-size entry. In the update list it
// sits much earlier.
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(18031), OdbcType.NVarChar, 15);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(33326), OdbcType.Double);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(18874), OdbcType.Double);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(53559), OdbcType.NVarChar, 1);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(19586), OdbcType.NVarChar, 15);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(20449), OdbcType.NVarChar, 100);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(20466), OdbcType.NVarChar, 100);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(20431), OdbcType.NVarChar, 50);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(20351), OdbcType.Double);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(20372), OdbcType.NVarChar, 100);
// Here this 15-character NVarChar follows the 100-character entry. The update list places it after
// the 30-character one instead.
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(19073), OdbcType.NVarChar, 15);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(20225), OdbcType.NVarChar, 50);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(35895), OdbcType.NVarChar, 50);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(20443), OdbcType.NVarChar, 50);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(20298), OdbcType.Double);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(57232), OdbcType.Double);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(19620), OdbcType.NVarChar, 15);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(20277), OdbcType.NVarChar, 10);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(35853), OdbcType.NVarChar, 100);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(35865), OdbcType.NVarChar, 100);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(17250), OdbcType.Double);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(16814), OdbcType.Bit);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(18092), OdbcType.NVarChar, 25);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(20148), OdbcType.NVarChar, 30);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(16761), OdbcType.NVarChar, 15);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(16723), OdbcType.Double);
// This Bit has no counterpart in the update list.
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(57230), OdbcType.Bit);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(18224), OdbcType.NVarChar, 1);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(32867), OdbcType.NVarChar, 15);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(36810), OdbcType.DateTime, 0);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(18210), OdbcType.NVarChar, 15);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(16655), OdbcType.DateTime, 0);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(57223), OdbcType.DateTime, 0);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(17979), OdbcType.DateTime, 0);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(33737), OdbcType.NVarChar, 50);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(33685), OdbcType.NVarChar, 50);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(33542), OdbcType.NVarChar, 50);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(57267), OdbcType.DateTime, 0);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(57256), OdbcType.DateTime, 0);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(57249), OdbcType.DateTime, 0);
// These two NVarChar entries appear only in the insert list.
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(56926), OdbcType.NVarChar, 15);
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(56918), OdbcType.NVarChar, 15);
// The list ends with the DateTime that closes many commands here. There is no trailing Int, unlike
// the update list.
objInsertInvoiceHeaderCommand.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);

// objUpdateInvoiceHeaderCommand gets 65 parameters, ordered to its own text rather than to the
// insert list.
objUpdateInvoiceHeaderCommand.CommandText =    StringTable.Get(56911);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(57337), OdbcType.Bit);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(18157), OdbcType.NVarChar, 13);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(20400), OdbcType.NVarChar, 15);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(16512), OdbcType.Double);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(16555), OdbcType.Double);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(20099), OdbcType.Int);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(32655), OdbcType.DateTime, 0);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(20122), OdbcType.Int);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(16780), OdbcType.Bit);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(57328), OdbcType.Double);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(20221), OdbcType.Double);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(36219), OdbcType.Bit);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(18120), OdbcType.Double);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(4345), OdbcType.NVarChar, 15);
// The 15-character NVarChar that the insert list carries much later sits here, directly after the
// 4345 entry.
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(18031), OdbcType.NVarChar, 15);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(4334), OdbcType.DateTime, 0);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(33350), OdbcType.Double);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(57324), OdbcType.DateTime, 0);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(20014), OdbcType.NVarChar, 15);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(20189), OdbcType.NVarChar, 15);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(18471), OdbcType.DateTime, 0);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(57317), OdbcType.Double);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(19669), OdbcType.NVarChar, 5000);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(33326), OdbcType.Double);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(18874), OdbcType.Double);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(53559), OdbcType.NVarChar, 1);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(19586), OdbcType.NVarChar, 15);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(20449), OdbcType.NVarChar, 100);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(20466), OdbcType.NVarChar, 100);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(20431), OdbcType.NVarChar, 50);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(20351), OdbcType.Double);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(20372), OdbcType.NVarChar, 100);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(20225), OdbcType.NVarChar, 50);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(35895), OdbcType.NVarChar, 50);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(20443), OdbcType.NVarChar, 50);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(20298), OdbcType.Double);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(57232), OdbcType.Double);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(19620), OdbcType.NVarChar, 15);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(20277), OdbcType.NVarChar, 10);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(35853), OdbcType.NVarChar, 100);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(35865), OdbcType.NVarChar, 100);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(17250), OdbcType.Double);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(16814), OdbcType.Bit);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(18092), OdbcType.NVarChar, 25);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(20148), OdbcType.NVarChar, 30);
// This NVarChar is also placed differently from the insert list, coming after the 30-character
// entry.
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(19073), OdbcType.NVarChar, 15);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(16761), OdbcType.NVarChar, 15);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(16723), OdbcType.Double);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(18224), OdbcType.NVarChar, 1);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(32867), OdbcType.NVarChar, 15);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(36810), OdbcType.DateTime, 0);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(18210), OdbcType.NVarChar, 15);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(16655), OdbcType.DateTime, 0);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(57223), OdbcType.DateTime, 0);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(17979), OdbcType.DateTime, 0);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(33737), OdbcType.NVarChar, 50);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(33685), OdbcType.NVarChar, 50);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(33542), OdbcType.NVarChar, 50);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(57267), OdbcType.DateTime, 0);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(57256), OdbcType.DateTime, 0);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(57249), OdbcType.DateTime, 0);
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
// The trailing Int has no match in the insert list and comes after the DateTime.
objUpdateInvoiceHeaderCommand.Parameters.Add(StringTable.Get(36886), OdbcType.Int);

// objInvoiceByNoCommand takes the single 15-character NVarChar that many invoice commands share.
objInvoiceByNoCommand.CommandText =    StringTable.Get(56236);
objInvoiceByNoCommand.Parameters.Add(StringTable.Get(18031), OdbcType.NVarChar, 15);

// objUpdateInvoiceStatusCommand takes six parameters. Its list ends with the same
// DateTime-then-Int pair as the header update.
objUpdateInvoiceStatusCommand.CommandText =    StringTable.Get(55939);
objUpdateInvoiceStatusCommand.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
objUpdateInvoiceStatusCommand.Parameters.Add(StringTable.Get(18031), OdbcType.NVarChar, 15);
objUpdateInvoiceStatusCommand.Parameters.Add(StringTable.Get(50454), OdbcType.DateTime, 0);
objUpdateInvoiceStatusCommand.Parameters.Add(StringTable.Get(50447), OdbcType.Bit);
objUpdateInvoiceStatusCommand.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
objUpdateInvoiceStatusCommand.Parameters.Add(StringTable.Get(36886), OdbcType.Int);

// objInvoiceReferenceCommand takes one 15-character NVarChar.
objInvoiceReferenceCommand.CommandText =    StringTable.Get(50432);
objInvoiceReferenceCommand.Parameters.Add(StringTable.Get(18031), OdbcType.NVarChar, 15);

// objInsertStockCommand is given ten parameters here and no CommandText. The list ends with the
// 40-character NVarChar rather than with an Int.
objInsertStockCommand.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
objInsertStockCommand.Parameters.Add(StringTable.Get(33032), OdbcType.Double);
objInsertStockCommand.Parameters.Add(StringTable.Get(50638), OdbcType.Double);
objInsertStockCommand.Parameters.Add(StringTable.Get(50631), OdbcType.Double);
objInsertStockCommand.Parameters.Add(StringTable.Get(4160), OdbcType.Double);
objInsertStockCommand.Parameters.Add(StringTable.Get(50684), OdbcType.Double);
objInsertStockCommand.Parameters.Add(StringTable.Get(50677), OdbcType.Double);
objInsertStockCommand.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
objInsertStockCommand.Parameters.Add(StringTable.Get(33151), OdbcType.Double);
objInsertStockCommand.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);

// objUpdateStockCommand gets eight parameters ending with the DateTime and then the Int. This
// method assigns it no CommandText either.
objUpdateStockCommand.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
objUpdateStockCommand.Parameters.Add(StringTable.Get(50663), OdbcType.Double);
objUpdateStockCommand.Parameters.Add(StringTable.Get(50576), OdbcType.Double);
objUpdateStockCommand.Parameters.Add(StringTable.Get(4160), OdbcType.Double);
objUpdateStockCommand.Parameters.Add(StringTable.Get(33055), OdbcType.Double);
objUpdateStockCommand.Parameters.Add(StringTable.Get(50631), OdbcType.Double);
objUpdateStockCommand.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
objUpdateStockCommand.Parameters.Add(StringTable.Get(36886), OdbcType.Int);

// objStockByLocationCommand takes two NVarChar parameters, of 40 and 15 characters.
objStockByLocationCommand.CommandText =    StringTable.Get(50570);
objStockByLocationCommand.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
objStockByLocationCommand.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);

// The stock balance insert repeats those two NVarChars and adds two Doubles.
objInsertStockBalanceCommand.CommandText =    StringTable.Get(50275);
objInsertStockBalanceCommand.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
objInsertStockBalanceCommand.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
objInsertStockBalanceCommand.Parameters.Add(StringTable.Get(4160), OdbcType.Double);
objInsertStockBalanceCommand.Parameters.Add(StringTable.Get(33151), OdbcType.Double);

// The stock balance update starts with the same two NVarChars, adds four Doubles, and ends with
// the Int.
objUpdateStockBalanceCommand.CommandText =    StringTable.Get(50389);
objUpdateStockBalanceCommand.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
objUpdateStockBalanceCommand.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
objUpdateStockBalanceCommand.Parameters.Add(StringTable.Get(33151), OdbcType.Double);
objUpdateStockBalanceCommand.Parameters.Add(StringTable.Get(51038), OdbcType.Double);
objUpdateStockBalanceCommand.Parameters.Add(StringTable.Get(51031), OdbcType.Double);
objUpdateStockBalanceCommand.Parameters.Add(StringTable.Get(51020), OdbcType.Double);
objUpdateStockBalanceCommand.Parameters.Add(StringTable.Get(36886), OdbcType.Int);

// objUpdateCostCommand gets six parameters, ending with the DateTime and the Int. This method
// assigns it no CommandText.
objUpdateCostCommand.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
objUpdateCostCommand.Parameters.Add(StringTable.Get(51013), OdbcType.NVarChar, 15);
objUpdateCostCommand.Parameters.Add(StringTable.Get(51068), OdbcType.Double);
objUpdateCostCommand.Parameters.Add(StringTable.Get(51048), OdbcType.Double);
objUpdateCostCommand.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
objUpdateCostCommand.Parameters.Add(StringTable.Get(36886), OdbcType.Int);

// The two cost commands end their texts with the same table entry after pszFalse, and they differ
// in their leading entry. The by-group variant takes a second, 15-character parameter.
objItemCostCommand.CommandText =  StringTable.Get(51040) 	+ FrmMain.pszFalse 	+ StringTable.Get(51135);
objItemCostCommand.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);

objItemCostByGroupCommand.CommandText =  StringTable.Get(51116) 	+ FrmMain.pszFalse 	+ StringTable.Get(51135);
objItemCostByGroupCommand.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
objItemCostByGroupCommand.Parameters.Add(StringTable.Get(17936), OdbcType.NVarChar, 15);

// This text ends with pszFalse itself, with no table entry after it.
objItemBalanceByGroupCommand.CommandText =  StringTable.Get(50914) 	+ FrmMain.pszFalse;
objItemBalanceByGroupCommand.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
objItemBalanceByGroupCommand.Parameters.Add(StringTable.Get(17936), OdbcType.NVarChar, 15);

// objDeleteAmountCommand takes only the Int.
objDeleteAmountCommand.CommandText =    StringTable.Get(49463);
objDeleteAmountCommand.Parameters.Add(StringTable.Get(36886), OdbcType.Int);

// Two Doubles come before the Int, so the Int is the last placeholder in this text.
objUpdateAmountCommand.CommandText =    StringTable.Get(49633);
objUpdateAmountCommand.Parameters.Add(StringTable.Get(49237), OdbcType.Double);
objUpdateAmountCommand.Parameters.Add(StringTable.Get(49231), OdbcType.Double);
objUpdateAmountCommand.Parameters.Add(StringTable.Get(36886), OdbcType.Int);

// objInsertLedgerCommand gets 27 parameters, ending with the shared DateTime, and none of them has
// a value here.
objInsertLedgerCommand.CommandText =    StringTable.Get(49217);
objInsertLedgerCommand.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
objInsertLedgerCommand.Parameters.Add(StringTable.Get(50112), OdbcType.NVarChar, 15);
objInsertLedgerCommand.Parameters.Add(StringTable.Get(50172), OdbcType.NVarChar, 15);
objInsertLedgerCommand.Parameters.Add(StringTable.Get(18157), OdbcType.NVarChar, 13);
objInsertLedgerCommand.Parameters.Add(StringTable.Get(50154), OdbcType.DateTime, 0);
objInsertLedgerCommand.Parameters.Add(StringTable.Get(36464), OdbcType.NVarChar, 100);
objInsertLedgerCommand.Parameters.Add(StringTable.Get(50144), OdbcType.NVarChar, 15);
objInsertLedgerCommand.Parameters.Add(StringTable.Get(18336), OdbcType.Double);
objInsertLedgerCommand.Parameters.Add(StringTable.Get(19628), OdbcType.NVarChar, 15);
objInsertLedgerCommand.Parameters.Add(StringTable.Get(50072), OdbcType.NVarChar, 15);
objInsertLedgerCommand.Parameters.Add(StringTable.Get(53507), OdbcType.NVarChar, 2);
objInsertLedgerCommand.Parameters.Add(StringTable.Get(36219), OdbcType.Bit);
objInsertLedgerCommand.Parameters.Add(StringTable.Get(50058), OdbcType.Double);
objInsertLedgerCommand.Parameters.Add(StringTable.Get(50050), OdbcType.Double);
objInsertLedgerCommand.Parameters.Add(StringTable.Get(50108), OdbcType.Double);
objInsertLedgerCommand.Parameters.Add(StringTable.Get(50100), OdbcType.Double);
objInsertLedgerCommand.Parameters.Add(StringTable.Get(50093), OdbcType.Double);
objInsertLedgerCommand.Parameters.Add(StringTable.Get(49753), OdbcType.NVarChar, 15);
objInsertLedgerCommand.Parameters.Add(StringTable.Get(49751), OdbcType.NVarChar, 20);
objInsertLedgerCommand.Parameters.Add(StringTable.Get(49728), OdbcType.NVarChar, 20);
objInsertLedgerCommand.Parameters.Add(StringTable.Get(49787), OdbcType.NVarChar, 15);
objInsertLedgerCommand.Parameters.Add(StringTable.Get(49783), OdbcType.NVarChar, 15);
// This parameter name is the same StringTable entry used above as the registry key for
// objInsertDocumentCommand. It appears again on objInsertLedgerLineCommand.
objInsertLedgerCommand.Parameters.Add(StringTable.Get(42904), OdbcType.NVarChar, 15);
objInsertLedgerCommand.Parameters.Add(StringTable.Get(49763), OdbcType.DateTime, 0);
objInsertLedgerCommand.Parameters.Add(StringTable.Get(18224), OdbcType.NVarChar, 1);
objInsertLedgerCommand.Parameters.Add(StringTable.Get(49694), OdbcType.NVarChar, 2);
objInsertLedgerCommand.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);

// objInsertLedgerLineCommand gets nine parameters, starting with the same two NVarChar names as
// the ledger insert.
objInsertLedgerLineCommand.CommandText =    StringTable.Get(49681);
objInsertLedgerLineCommand.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
objInsertLedgerLineCommand.Parameters.Add(StringTable.Get(42904), OdbcType.NVarChar, 15);
objInsertLedgerLineCommand.Parameters.Add(StringTable.Get(4525), OdbcType.NVarChar, 100);
objInsertLedgerLineCommand.Parameters.Add(StringTable.Get(51048), OdbcType.Double);
objInsertLedgerLineCommand.Parameters.Add(StringTable.Get(18336), OdbcType.Double);
objInsertLedgerLineCommand.Parameters.Add(StringTable.Get(53507), OdbcType.NVarChar, 2);
objInsertLedgerLineCommand.Parameters.Add(StringTable.Get(49854), OdbcType.NVarChar, 25);
objInsertLedgerLineCommand.Parameters.Add(StringTable.Get(16723), OdbcType.Double);
objInsertLedgerLineCommand.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);

// objInsertDeliveryLineCommand gets 32 parameters. Many of them repeat entries from
// objSelectStandardItemCommand's list, but in a different order.
objInsertDeliveryLineCommand.CommandText =    StringTable.Get(49841);
objInsertDeliveryLineCommand.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
objInsertDeliveryLineCommand.Parameters.Add(StringTable.Get(18336), OdbcType.Double);
objInsertDeliveryLineCommand.Parameters.Add(StringTable.Get(33032), OdbcType.Double);
objInsertDeliveryLineCommand.Parameters.Add(StringTable.Get(4525), OdbcType.NVarChar, 200);
objInsertDeliveryLineCommand.Parameters.Add(StringTable.Get(16512), OdbcType.Double);
objInsertDeliveryLineCommand.Parameters.Add(StringTable.Get(16555), OdbcType.Double);
objInsertDeliveryLineCommand.Parameters.Add(StringTable.Get(19815), OdbcType.NVarChar, 15);
objInsertDeliveryLineCommand.Parameters.Add(StringTable.Get(19751), OdbcType.NVarChar, 15);
objInsertDeliveryLineCommand.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
objInsertDeliveryLineCommand.Parameters.Add(StringTable.Get(53514), OdbcType.Bit);
objInsertDeliveryLineCommand.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
objInsertDeliveryLineCommand.Parameters.Add(StringTable.Get(18471), OdbcType.DateTime, 0);
objInsertDeliveryLineCommand.Parameters.Add(StringTable.Get(18031), OdbcType.NVarChar, 15);
objInsertDeliveryLineCommand.Parameters.Add(StringTable.Get(36219), OdbcType.Bit);
objInsertDeliveryLineCommand.Parameters.Add(StringTable.Get(16602), OdbcType.Double);
objInsertDeliveryLineCommand.Parameters.Add(StringTable.Get(16636), OdbcType.Double);
objInsertDeliveryLineCommand.Parameters.Add(StringTable.Get(53559), OdbcType.NVarChar, 1);
objInsertDeliveryLineCommand.Parameters.Add(StringTable.Get(17250), OdbcType.Double);
objInsertDeliveryLineCommand.Parameters.Add(StringTable.Get(17172), OdbcType.Double);
objInsertDeliveryLineCommand.Parameters.Add(StringTable.Get(53548), OdbcType.NVarChar, 25);
objInsertDeliveryLineCommand.Parameters.Add(StringTable.Get(18387), OdbcType.NVarChar, 15);
objInsertDeliveryLineCommand.Parameters.Add(StringTable.Get(53722), OdbcType.Bit);
objInsertDeliveryLineCommand.Parameters.Add(StringTable.Get(18361), OdbcType.Double);
objInsertDeliveryLineCommand.Parameters.Add(StringTable.Get(33108), OdbcType.NVarChar, 2);
objInsertDeliveryLineCommand.Parameters.Add(StringTable.Get(18393), OdbcType.NVarChar, 15);
objInsertDeliveryLineCommand.Parameters.Add(StringTable.Get(18210), OdbcType.NVarChar, 15);
objInsertDeliveryLineCommand.Parameters.Add(StringTable.Get(53507), OdbcType.NVarChar, 2);
objInsertDeliveryLineCommand.Parameters.Add(StringTable.Get(17936), OdbcType.NVarChar, 15);
objInsertDeliveryLineCommand.Parameters.Add(StringTable.Get(17979), OdbcType.DateTime, 0);
// Preset to true once. This is the only value assigned in this list, so the Double that follows is
// left unset.
objInsertDeliveryLineCommand.Parameters.Add(StringTable.Get(52473), OdbcType.Bit).Value = true;
objInsertDeliveryLineCommand.Parameters.Add(StringTable.Get(52465), OdbcType.Double);
objInsertDeliveryLineCommand.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);

// objUpdateItemQuantityCommand takes two Doubles, then the 40-character NVarChar.
objUpdateItemQuantityCommand.CommandText =    StringTable.Get(52463);
objUpdateItemQuantityCommand.Parameters.Add(StringTable.Get(53073), OdbcType.Double);
objUpdateItemQuantityCommand.Parameters.Add(StringTable.Get(53068), OdbcType.Double);
objUpdateItemQuantityCommand.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);

// The customer price insert order is Double, NVarChar 40, NVarChar 13, DateTime.
objInsertCustomerPriceCommand.CommandText =    StringTable.Get(53115);
objInsertCustomerPriceCommand.Parameters.Add(StringTable.Get(18361), OdbcType.Double);
objInsertCustomerPriceCommand.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
objInsertCustomerPriceCommand.Parameters.Add(StringTable.Get(18157), OdbcType.NVarChar, 13);
objInsertCustomerPriceCommand.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);

// The customer price update uses the same four names as the insert, but puts the DateTime second.
// Positional binding makes this order matter, so it must match this text and cannot be copied from
// the insert.
objUpdateCustomerPriceCommand.CommandText =    StringTable.Get(53026);
objUpdateCustomerPriceCommand.Parameters.Add(StringTable.Get(18361), OdbcType.Double);
objUpdateCustomerPriceCommand.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
objUpdateCustomerPriceCommand.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
objUpdateCustomerPriceCommand.Parameters.Add(StringTable.Get(18157), OdbcType.NVarChar, 13);

// objDeleteDeliveryLineCommand takes only the Int.
objDeleteDeliveryLineCommand.CommandText =    StringTable.Get(53135);
objDeleteDeliveryLineCommand.Parameters.Add(StringTable.Get(36886), OdbcType.Int);

// Here the piDatabase split changes the leading table entry. The entry after pszFalse is the same
// in both branches.
if (FrmMain.piDatabase == 1)
		{ 

objSelectSalesOrderDateCommand.CommandText =  StringTable.Get(52830) 	+ FrmMain.pszFalse 	+ StringTable.Get(51393);

		}
else
		{ 

objSelectSalesOrderDateCommand.CommandText =  StringTable.Get(51384) 	+ FrmMain.pszFalse 	+ StringTable.Get(51393);

		}

// The single DateTime parameter is added after the branch, so both text variants must take it.
objSelectSalesOrderDateCommand.Parameters.Add(StringTable.Get(17979), OdbcType.DateTime, 0);

// This is an ordinal string comparison of FrmMain.psLanguage against a table entry. Any other
// value, including null, takes the second text.
if (FrmMain.psLanguage == StringTable.Get(4583))
		{ 

objCompanyLookupCommand.CommandText =  StringTable.Get(62928) + FrmMain.pszFalse;

		}
else
		{ 

objCompanyLookupCommand.CommandText =  StringTable.Get(62639) + FrmMain.pszFalse;

		}

// sWhere starts empty, and one of the two branches below always replaces it. Only the first
// department lookup variant uses it.
string sWhere = "";
// The pbIsSOByLocation flag selects the value the filter is built from: pszLocation when it is
// true, psEmployee_id for any other value. Either value is joined into the text between two table
// entries rather than bound as a parameter, so it is frozen when this method runs.
if (FrmMain.pbIsSOByLocation == true)
		{ 

sWhere = StringTable.Get(30512)  +  FrmMain.pszLocation + StringTable.Get(5791);

		}
else
		{ 

// Both branches close with the same table entry and differ only in their opening entry and the
// value in between.
sWhere = StringTable.Get(30503)  +  FrmMain.psEmployee_id + StringTable.Get(5791);

		}

// The filtered text is used only when pbDepartmentNo is true and pbIsSupervisor is false. For
// example, with pbDepartmentNo true and pbIsSupervisor true, the second text is chosen and the
// sWhere built above goes unused.
if(FrmMain.pbDepartmentNo == true && FrmMain.pbIsSupervisor == false)
		{ 

// This text joins pszFalse and sWhere between table entries, so the location or employee value
// becomes part of the string itself.
objDepartmentLookupCommand.CommandText =  StringTable.Get(62343) 	+ FrmMain.pszFalse 	+ StringTable.Get(65358) 	+ sWhere 	+ StringTable.Get(65385);

		}
else
		{ 

// FrmMain.pszSalesAuthority is appended at the very end, so this text ends with whatever that
// value holds when this method runs.
objDepartmentLookupCommand.CommandText =  StringTable.Get(62990) 	+ FrmMain.pszFalse 	+ StringTable.Get(62423) 	+ FrmMain.pszSalesAuthority;

		}

// Both DateTime parameters are added after the branch and apply to either text. Both variants must
// therefore end up with these two placeholders, in this order.
objDepartmentLookupCommand.Parameters.Add(StringTable.Get(17551), OdbcType.DateTime, 0);

objDepartmentLookupCommand.Parameters.Add(StringTable.Get(17541), OdbcType.DateTime, 0);
}
    }
}
