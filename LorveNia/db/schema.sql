-- LorveNia: the tables and columns that the start (FrmMain.jbz and what it calls) reads and
-- writes, in PostgreSQL, plus the rows of one company. Unquoted names, so the given SQL finds them.
-- No registration key: AdminSys holds the company but no key (the licence check stays in force).

CREATE TABLE IF NOT EXISTS CompInfo (STDBOpt integer);
CREATE TABLE IF NOT EXISTS AdminSys (User_Name varchar(100), CommentS1 varchar(100), Longitude_cd varchar(200));
CREATE TABLE IF NOT EXISTS SystemInformation (
  Server boolean, ZeroStock boolean, Exclusive boolean, Perpetual boolean, IsParallel boolean, IsEmpty boolean, Stock boolean,
  Decimal integer, Cost integer, ReportLine integer, CompanyID varchar(20), Company varchar(100),
  Address1 varchar(100), Address1_1 varchar(100), Address1_2 varchar(100), Address1_3 varchar(100), Address1_4 varchar(100), Address1_5 varchar(100), Address1_6 varchar(100),
  Address2 varchar(100), Address2_1 varchar(100), Address2_2 varchar(100), Address2_3 varchar(100), Address2_4 varchar(100), Address2_5 varchar(100), Address2_6 varchar(100),
  Address3 varchar(100), Address3_1 varchar(100), Address3_2 varchar(100), Address3_3 varchar(100), Address3_4 varchar(100), Address3_5 varchar(100), Address3_6 varchar(100),
  Address4 varchar(100), Address4_1 varchar(100), Address4_2 varchar(100), Address4_3 varchar(100), Address4_4 varchar(100), Address4_5 varchar(100), Address4_6 varchar(100),
  Address5 varchar(100), Address5_1 varchar(100), Address5_2 varchar(100), Address5_3 varchar(100), Address5_4 varchar(100), Address5_5 varchar(100), Address5_6 varchar(100),
  Fax varchar(50), Taxcode varchar(50));
CREATE TABLE IF NOT EXISTS Item (ID varchar(25) PRIMARY KEY);
CREATE TABLE IF NOT EXISTS ControlPara (PNoteInfo varchar(100), PText varchar(100));
CREATE TABLE IF NOT EXISTS AccInformation (ID varchar(25), Type varchar(10), AccName varchar(100), AccNameEN varchar(100));
CREATE TABLE IF NOT EXISTS AccPeriod (AccPeriod integer, PeriodAC integer, PeriodFrom date, PeriodTo date, DateBegin date, DateEnd date, IsLocked boolean);
CREATE TABLE IF NOT EXISTS ControlDef (ID varchar(50), ControlName varchar(100), IsActive boolean, Type varchar(20));
CREATE TABLE IF NOT EXISTS InventoryBarcode (Barcode varchar(25), IV_ITEM_ID varchar(25));
CREATE TABLE IF NOT EXISTS InventoryManyUnits (ItemID varchar(25), IV_ITEM_ID varchar(25), IV_BARCODE varchar(25), IV_DESC_EN varchar(100),
  Description varchar(100), UnitOfMeasure varchar(20), Unit varchar(20), Price numeric(18,4), ITEM_SET_QTY numeric(18,4));
CREATE TABLE IF NOT EXISTS MiscTable (MainType varchar(5), Code varchar(25), Description varchar(100), DescriptionVie varchar(100), Value varchar(50), Code17 varchar(50));
CREATE TABLE IF NOT EXISTS MiscGroupType (Code varchar(25), Description varchar(100));
CREATE TABLE IF NOT EXISTS MiscGroupAlloc (AllocateCode varchar(25));
-- The login (FrmLogin, opened by rBBActLogIn): its settings, users, locations and departments.
CREATE TABLE IF NOT EXISTS Company_Setup (Is_Central_Date boolean, Is_Department_No boolean);
CREATE TABLE IF NOT EXISTS Employee (Employee_Id varchar(25), Employee_Password varchar(50), Position_Id varchar(25), Department_No varchar(25),
  Is_Cost boolean, Is_Discount boolean, Is_Price boolean, Is_Hide_Price boolean);
CREATE TABLE IF NOT EXISTS Location (Location_Id varchar(25), Location_Name varchar(100), Location_Name_Eng varchar(100));
-- The period setup (FrmAccPeriod): the accounting year's row, whose start date the twelve AccPeriod rows follow.
CREATE TABLE IF NOT EXISTS PeriodDetail (PeriodDetail_id integer, YearPeriod varchar(50), DateStart timestamp, DateEnd timestamp,
  USERID varchar(25), TimeStamp timestamp);
-- The bank deposit (FrmBankDeposit): its codes, the customers' and vendors' contacts and tax ids, and the grid's columns.
CREATE TABLE IF NOT EXISTS tbl_Misc (MiscCode varchar(25), MiscType varchar(10), Value1 varchar(100), Value2 varchar(100), Value3 varchar(100),
  Value4 varchar(100), AsciiName varchar(100), LocalName varchar(100));
CREATE TABLE IF NOT EXISTS tbl_Vendor (VendId varchar(25), ContactOnly varchar(100));
CREATE TABLE IF NOT EXISTS tbl_Customer (CustId varchar(25), ContactOnly varchar(100));
CREATE TABLE IF NOT EXISTS tbl_Purchase (VendId varchar(25), TaxId varchar(25), PINo varchar(25), PInoType varchar(10), TaxType1 varchar(25), TaxRate1 varchar(25));
CREATE TABLE IF NOT EXISTS tbl_Sales (CustId varchar(25), TaxId varchar(25), PINo varchar(25), PInoType varchar(10), TaxType1 varchar(25), TaxRate1 varchar(25));
CREATE TABLE IF NOT EXISTS tbl_ZGlobal (MiscCode varchar(25), ColName varchar(50), iColNum int);
ALTER TABLE MiscTable ADD COLUMN IF NOT EXISTS Misc_Type varchar(25), ADD COLUMN IF NOT EXISTS Misc_Code varchar(25),
  ADD COLUMN IF NOT EXISTS Misc_Desc varchar(100), ADD COLUMN IF NOT EXISTS Misc_Desc_Eng varchar(100);

-- One company. Server stays false: the licence agreement (FrmFileLicense) is shown as the code says.
INSERT INTO CompInfo (STDBOpt) SELECT 0 WHERE NOT EXISTS (SELECT 1 FROM CompInfo);
INSERT INTO SystemInformation (Server, ZeroStock, Exclusive, Perpetual, IsParallel, IsEmpty, Stock, Decimal, Cost, ReportLine, CompanyID, Company)
  SELECT false, false, false, true, false, false, false, 2, 2, 17, 'C001', 'Sample Company' WHERE NOT EXISTS (SELECT 1 FROM SystemInformation);
INSERT INTO AdminSys (User_Name) SELECT 'Sample Company' WHERE NOT EXISTS (SELECT 1 FROM AdminSys);
-- One location and one user for the login.
INSERT INTO PeriodDetail (PeriodDetail_id, YearPeriod, DateStart, DateEnd)
  SELECT 1, 'Accounting Period', '2026-01-01', '2026-12-31' WHERE NOT EXISTS (SELECT 1 FROM PeriodDetail);
INSERT INTO Location (Location_Id, Location_Name, Location_Name_Eng) SELECT 'L01', 'Main Store', 'Main Store' WHERE NOT EXISTS (SELECT 1 FROM Location);
INSERT INTO Employee (Employee_Id, Employee_Password, Position_Id, Is_Cost, Is_Discount, Is_Price, Is_Hide_Price)
  SELECT 'E001', '', 'P01', true, true, true, false WHERE NOT EXISTS (SELECT 1 FROM Employee);
-- The year-end update (FrmAccUpdateYearEndAC) reads the periods in the order of their begin date.
ALTER TABLE PeriodDetail ADD COLUMN IF NOT EXISTS begin_date timestamp;
-- The repair screen (FrmRepairEQ, LorveNiaSQL): the company's address, the customers, and the repairs with their lines
-- (RepairNo, Date as FrmRepairSC's SQL names them; the due, receive and finish dates that its lists read).
CREATE TABLE IF NOT EXISTS Customer (Code varchar(25), CoName varchar(100), Inactive boolean);
CREATE TABLE IF NOT EXISTS RepairInformation (RepairNo varchar(25), Date timestamp, DueDate timestamp, RefNo varchar(25),
  CustomerCode varchar(25), ReceiveDate timestamp, FinishDate timestamp);
CREATE TABLE IF NOT EXISTS RepairDetail (RepairNo varchar(25), Name varchar(100), Qty numeric(18,4), Price numeric(18,4),
  Amount numeric(18,4), DetailDate timestamp);
-- Tables and columns that the screens' plain SQL names, as a new user's commands run them.
-- Inventory aging (FrmInventoryAging: ia1..ia4, whole days) and the customer reports (FrmCustomerReports: the backlog limits).
CREATE TABLE IF NOT EXISTS Company (ia1 integer, ia2 integer, ia3 integer, ia4 integer, SetupCode integer,
  PL integer, APControl integer, ARControl integer, Nondeductible integer);
-- The customer aging (FrmCustomerAging): the age ranges of the option row AGERNG.
CREATE TABLE IF NOT EXISTS Option (Code varchar(25), OP_1 varchar(25), OP_2 varchar(25), OP_3 varchar(25), OP_4 varchar(25));
-- The currency screen (FrmCurrency): the currencies and their dated rates.
CREATE TABLE IF NOT EXISTS Currency (curr_code varchar(10), curr_symbol varchar(10), curr_name varchar(100));
CREATE TABLE IF NOT EXISTS Currency_Rate (ID serial, EmployeeID varchar(25), Code varchar(10), Description varchar(100),
  curr_rate numeric(18,6), inv_curr_rate numeric(18,6), effec_date timestamp, TimeStamp timestamp);
-- The customer definitions (FrmCustomerDef) and their lookups.
CREATE TABLE IF NOT EXISTS CustomerDef (CustomerDefID serial, cust_no varchar(10), customer_id varchar(25), ac1name1 varchar(100),
  ac1address2 varchar(100), ac1address3 varchar(100), ac1address4 varchar(100), ac1address5 varchar(100), cr_limit numeric(18,4),
  sales_on_stop varchar(15), customertypes_id varchar(15), area_id varchar(15), CustomerTermsType_id varchar(15), taxtypes_id varchar(15),
  customersalesmen_id varchar(15), VAT_Table_id varchar(15), first_ip varchar(50), maintain_date timestamp);
CREATE TABLE IF NOT EXISTS CustomerTermsType (CustomerTermsType_id varchar(15), title varchar(100));
CREATE TABLE IF NOT EXISTS Areas (area_id varchar(15), title varchar(100));
CREATE TABLE IF NOT EXISTS TradeStaff (tradestaff_id varchar(15), title varchar(100));
-- The zip codes (FrmZipCode): countries, states and zip codes.
CREATE TABLE IF NOT EXISTS tlb_Country (cntname varchar(100), cntarab varchar(100));
CREATE TABLE IF NOT EXISTS tlb_StateMaster (state_code varchar(10), ct_state varchar(100), ct_state_arab varchar(100));
CREATE TABLE IF NOT EXISTS tlb_Zipcode (zip_id serial, zip_code varchar(10), state_code varchar(10), country_code varchar(10), zip_name varchar(100),
  city varchar(100), ct_state varchar(100), ct_state_arab varchar(100), effect_from timestamp, emp_id varchar(10), modify_dt timestamp);
-- The change of codes (FrmFileChangeCode): the ledger codes.
CREATE TABLE IF NOT EXISTS t_ledgcode (code varchar(25), ledg_name varchar(100));
-- The inventory enquiry (FrmInventoryEQ): the item accounts and the stock by location.
CREATE TABLE IF NOT EXISTS tItemAccount (scItem varchar(25), scMark1 varchar(5), scMark3 integer);
CREATE TABLE IF NOT EXISTS tInventory (scItem varchar(25), scLocation varchar(25), nQTY numeric(18,4));
-- The employees (FrmEmployee): the closed flag and passport the list filters on, zip codes and departments.
ALTER TABLE Employee ADD COLUMN IF NOT EXISTS Clsd integer DEFAULT 0, ADD COLUMN IF NOT EXISTS Passport varchar(50);
CREATE TABLE IF NOT EXISTS Zip_Code_Info (Zip_Code varchar(10), Province_Code varchar(10));
CREATE TABLE IF NOT EXISTS Department_Info (Serial_Number varchar(25), Department_Name_THAI varchar(100), Department_Name_ENGLISH varchar(100), Status integer);
-- The inventory budget (FrmInventoryBud): its codes and budgets.
CREATE TABLE IF NOT EXISTS misc_type (type varchar(25), code varchar(25), description varchar(100), description_ch varchar(100));
CREATE TABLE IF NOT EXISTS t_taxtype (code varchar(25), ledgcode varchar(25), name varchar(100), taxcat varchar(25));
-- The bank deposit return (FrmBankDepositRT, LorveNiaRes' SQL): the deposit and withdrawal lines (BDDT_), taxes and suppliers.
CREATE TABLE IF NOT EXISTS BankDepositDetail (BDDT_No varchar(25), BDDT_Number varchar(25), BDDT_Bank varchar(25), BDDT_BranchCode varchar(25),
  BDDT_AccNumber varchar(50), BDDT_AccName varchar(100), BDDT_AccType varchar(25), BDDT_BankRef varchar(50), BDDT_ChqNumber varchar(50),
  BDDT_Type varchar(25), BDDT_CashType varchar(25), BDDT_BankProv varchar(50), BDDT_SourceType varchar(25), BDDT_MRTRef varchar(50),
  BDDT_MRTRefID integer, BDDT_Sequence varchar(10), BDDT_BankBookID varchar(25), BDDT_CurrencyRate numeric(18,6), BDDT_Currency varchar(10),
  BDDT_ChqDate timestamp, BDDT_DbDate timestamp, BDDT_ExportTime timestamp, BDDT_Status varchar(10), BDDT_Link varchar(50),
  BDDT_Remark varchar(50), BDDT_Exp varchar(50), BDDT_GLFrom varchar(25), BDDT_GLTo varchar(25), BDDT_DocType varchar(25),
  BDDT_ReconcileOnly boolean, BDDT_BDDTRef varchar(50), BDDT_BDDTRefID integer, BDDT_Printed boolean, BDDT_SourceTranType varchar(25),
  BDDT_SourceTranTypeID integer, BDDT_CreatedBy varchar(25), BDDT_POSID varchar(25), BDDT_UsrID integer, BDDT_Amount numeric(18,4));
CREATE TABLE IF NOT EXISTS TaxTable (TaxCode varchar(25));
ALTER TABLE TaxTable ADD COLUMN IF NOT EXISTS TaxName varchar(100), ADD COLUMN IF NOT EXISTS TaxRate numeric(18,4), ADD COLUMN IF NOT EXISTS Type varchar(10);
CREATE TABLE IF NOT EXISTS Supplier (Code varchar(25), CoName varchar(100), Inactive boolean);
-- The purchase history (FrmPurchaseCSHis, CommandSQL): the history lines by store and the closed lines (AK columns as its grid binds them).
CREATE TABLE IF NOT EXISTS SCHis (AKSCFromSNo varchar(20), Department integer, AKStockNo varchar(25), AKStockDate timestamp, AKShelfNo varchar(25),
  AKShelfQty numeric(18,4), AKModelNo varchar(50), AKPartNo varchar(50), AKTransDocNoDesc varchar(100), AKTransLocation varchar(25),
  AKTransRemark1 varchar(100), AKTransSCodeTo varchar(25));
CREATE TABLE IF NOT EXISTS SCS (AKClosed boolean, AKDepartment integer, AKStockNo varchar(25), AKStockDate timestamp, AKShelfNo varchar(25),
  AKShelfQty numeric(18,4), AKModelNo varchar(50), AKPartNo varchar(50), AKTransDocNoDesc varchar(100), AKTransLocation varchar(25),
  AKTransRemark1 varchar(100), AKTransSCodeTo varchar(25));
-- The purchase adjustment (FrmPurchaseAdj, LorveNiaStrings.SQL_VENDOR): the vendors, as the purchase screens' SQL reads them.
CREATE TABLE IF NOT EXISTS VendorTable (AccountID varchar(25), AccountName varchar(100), InActive boolean, Department varchar(25));
-- The kit disassembly's loads (FrmInventoryDis, LorveNiaEnum.SQLStock, SQLMaster, SQLMasterKit): the item sets, the inventory sorted by name
-- and the kits, with the columns dsInventory names for them.
CREATE TABLE IF NOT EXISTS ItemSet (item_code varchar(25), LngID varchar(10));
CREATE TABLE IF NOT EXISTS Inventory (Name varchar(20));
CREATE TABLE IF NOT EXISTS InventoryKitDis (RefNo varchar(25), Name varchar(20), Qty numeric(18,4), LngID varchar(10));
-- The deposit return's lines by their number (FrmBankDepositRT, clsDepositTransfer.psPrimaryKeyName, its status update).
ALTER TABLE BankDepositDetail ADD COLUMN IF NOT EXISTS BankPaymentRTNo integer;
-- The year-end update's periods (FrmAccUpdateYearEndAC): each period's end date and its year, as it writes them to InventoryCost.
ALTER TABLE PeriodDetail ADD COLUMN IF NOT EXISTS end_date timestamp, ADD COLUMN IF NOT EXISTS period_year integer;
-- The item's quantity (LorveNiaEnum.SQLItemUpdate's quantity; FrmSalesInvoiceCan.mwo puts a returned quantity back on it).
ALTER TABLE Item ADD COLUMN IF NOT EXISTS quantity numeric(18,4);
-- Sales and purchase screens
-- IfNull as the given SQL calls it (FrmPurchaseRTCSC: IfNull(RT.VoidAc, False)).
CREATE OR REPLACE FUNCTION ifnull(anyelement, anyelement) RETURNS anyelement LANGUAGE sql IMMUTABLE AS 'SELECT COALESCE($1, $2)';
-- The customer and vendor history (FrmCustomerHis): the invoices of the period, not voided, with their lines (the pivot's
-- name and total, the drill-down's type, amount and code, the detail grids' columns).
CREATE TABLE IF NOT EXISTS Sales (InvoiceNo varchar(25));
ALTER TABLE Sales ADD COLUMN IF NOT EXISTS InvoiceDate timestamp, ADD COLUMN IF NOT EXISTS Void boolean DEFAULT false,
  ADD COLUMN IF NOT EXISTS CustomerCode varchar(25), ADD COLUMN IF NOT EXISTS ShortName varchar(100), ADD COLUMN IF NOT EXISTS Total numeric(18,4),
  ADD COLUMN IF NOT EXISTS Amount numeric(18,4), ADD COLUMN IF NOT EXISTS TransType varchar(10);
CREATE TABLE IF NOT EXISTS SalesDetail (InvoiceNo varchar(25));
ALTER TABLE SalesDetail ADD COLUMN IF NOT EXISTS Void boolean DEFAULT false, ADD COLUMN IF NOT EXISTS ItemCode varchar(25),
  ADD COLUMN IF NOT EXISTS Description varchar(100), ADD COLUMN IF NOT EXISTS LocationCode varchar(25), ADD COLUMN IF NOT EXISTS Qty numeric(18,4),
  ADD COLUMN IF NOT EXISTS SubTotal numeric(18,4);
CREATE TABLE IF NOT EXISTS Purchase (InvoiceNo varchar(25));
ALTER TABLE Purchase ADD COLUMN IF NOT EXISTS InvoiceDate timestamp, ADD COLUMN IF NOT EXISTS Void boolean DEFAULT false,
  ADD COLUMN IF NOT EXISTS VendorCode varchar(25), ADD COLUMN IF NOT EXISTS ShortName varchar(100), ADD COLUMN IF NOT EXISTS Total numeric(18,4),
  ADD COLUMN IF NOT EXISTS Amount numeric(18,4), ADD COLUMN IF NOT EXISTS TransType varchar(10);
CREATE TABLE IF NOT EXISTS PurchaseDetail (InvoiceNo varchar(25));
ALTER TABLE PurchaseDetail ADD COLUMN IF NOT EXISTS Void boolean DEFAULT false, ADD COLUMN IF NOT EXISTS ItemCode varchar(25),
  ADD COLUMN IF NOT EXISTS Description varchar(100), ADD COLUMN IF NOT EXISTS LocationCode varchar(25), ADD COLUMN IF NOT EXISTS Qty numeric(18,4),
  ADD COLUMN IF NOT EXISTS SubTotal numeric(18,4);
-- The purchase return cost changes (FrmPurchaseRTCSC): the cost-change lines (TaxTypeId 'TC') by date with their item, and the
-- lines its Delete buttons remove by user and number.
CREATE TABLE IF NOT EXISTS PurchaseRetCS (InventoryId varchar(25), UserIdentity varchar(25), TaxDate timestamp, TaxTypeId varchar(10),
  VoidAc boolean DEFAULT false, DiscRate numeric(18,4), SalesID varchar(25), PurchaseAmount numeric(18,4), TaxAmount numeric(18,4),
  TaxType varchar(10), LastEditby varchar(25), QtyOut numeric(18,4), InventoryUnit varchar(20), ExcTax numeric(18,4),
  WarehouseId varchar(25), AmountB numeric(18,4), DiscountStr numeric(18,4));
CREATE TABLE IF NOT EXISTS PurchaseRetCSCDetail (InventoryIdR varchar(25), UserIdentity varchar(25));
ALTER TABLE Inventory ADD COLUMN IF NOT EXISTS InventoryId varchar(25), ADD COLUMN IF NOT EXISTS GroupInventory varchar(25),
  ADD COLUMN IF NOT EXISTS Description varchar(100);
-- File screens
-- The document-number series (GeneralPurpose.GetNewNumber*, SaveLastNumber*): the last numbers LOCATION keeps by OnCode (and Code for a
-- department), and the last numbers saved to tblConfig (FIELD1 the series, FIELD2 the number, FIELD3 the location or code).
ALTER TABLE Location ADD COLUMN IF NOT EXISTS OnCode varchar(25), ADD COLUMN IF NOT EXISTS Code varchar(25), ADD COLUMN IF NOT EXISTS FirstNo varchar(25),
  ADD COLUMN IF NOT EXISTS FirstBOM varchar(25), ADD COLUMN IF NOT EXISTS FirstALC varchar(25), ADD COLUMN IF NOT EXISTS FirstPRC varchar(25),
  ADD COLUMN IF NOT EXISTS FirstLoN varchar(25), ADD COLUMN IF NOT EXISTS FirstCont varchar(25), ADD COLUMN IF NOT EXISTS FirstRent varchar(25),
  ADD COLUMN IF NOT EXISTS FirstTran varchar(25), ADD COLUMN IF NOT EXISTS RFI varchar(25), ADD COLUMN IF NOT EXISTS FirstCheck varchar(25);
CREATE TABLE IF NOT EXISTS tblConfig (FIELD1 varchar(50));
ALTER TABLE tblConfig ADD COLUMN IF NOT EXISTS FIELD2 varchar(50), ADD COLUMN IF NOT EXISTS FIELD3 varchar(50);
-- The change of a ledger code to a new one (FrmFileChangeCode.codechange_newcode): the tables whose code columns it renames.
CREATE TABLE IF NOT EXISTS voucher (cust_code varchar(25)); ALTER TABLE voucher ADD COLUMN IF NOT EXISTS cust_code varchar(25);
CREATE TABLE IF NOT EXISTS invoice (cust_code varchar(25)); ALTER TABLE invoice ADD COLUMN IF NOT EXISTS cust_code varchar(25);
CREATE TABLE IF NOT EXISTS trans (ledg_code varchar(25)); ALTER TABLE trans ADD COLUMN IF NOT EXISTS ledg_code varchar(25);
CREATE TABLE IF NOT EXISTS inv4 (cust_code varchar(25)); ALTER TABLE inv4 ADD COLUMN IF NOT EXISTS cust_code varchar(25);
CREATE TABLE IF NOT EXISTS inv5 (cust_code varchar(25)); ALTER TABLE inv5 ADD COLUMN IF NOT EXISTS cust_code varchar(25);
CREATE TABLE IF NOT EXISTS endana (ledg_code varchar(25)); ALTER TABLE endana ADD COLUMN IF NOT EXISTS ledg_code varchar(25);
CREATE TABLE IF NOT EXISTS open_b (ledg_code varchar(25)); ALTER TABLE open_b ADD COLUMN IF NOT EXISTS ledg_code varchar(25);
CREATE TABLE IF NOT EXISTS aspay (ledg_code varchar(25)); ALTER TABLE aspay ADD COLUMN IF NOT EXISTS ledg_code varchar(25);
CREATE TABLE IF NOT EXISTS aspay0 (ledg_code varchar(25)); ALTER TABLE aspay0 ADD COLUMN IF NOT EXISTS ledg_code varchar(25);
CREATE TABLE IF NOT EXISTS asrec0 (ledg_code varchar(25)); ALTER TABLE asrec0 ADD COLUMN IF NOT EXISTS ledg_code varchar(25);
CREATE TABLE IF NOT EXISTS stock (ledg_code varchar(25)); ALTER TABLE stock ADD COLUMN IF NOT EXISTS ledg_code varchar(25);
CREATE TABLE IF NOT EXISTS stockout (ledg_code varchar(25)); ALTER TABLE stockout ADD COLUMN IF NOT EXISTS ledg_code varchar(25);
CREATE TABLE IF NOT EXISTS stockin (ledg_code varchar(25)); ALTER TABLE stockin ADD COLUMN IF NOT EXISTS ledg_code varchar(25);
-- The change of password (FrmFilePassword): the user found by code in Employee (select *), the stored password it checks (Passworde)
-- and the id by which its plain SQL writes the new one to u03.
ALTER TABLE Employee ADD COLUMN IF NOT EXISTS code varchar(25), ADD COLUMN IF NOT EXISTS Passworde varchar(100), ADD COLUMN IF NOT EXISTS id integer;
CREATE TABLE IF NOT EXISTS u03 (employee_id integer); ALTER TABLE u03 ADD COLUMN IF NOT EXISTS password varchar(100);
-- The change of a code to an existing ledger's (FrmFileChangeCode.codechange_avcode, up to its ProEditor-only tables): the further tables it renames in.
CREATE TABLE IF NOT EXISTS emp_master (tax_name varchar(25)); ALTER TABLE emp_master ADD COLUMN IF NOT EXISTS tax_name varchar(25);
CREATE TABLE IF NOT EXISTS specialItem (ledg_code varchar(25)); ALTER TABLE specialItem ADD COLUMN IF NOT EXISTS ledg_code varchar(25);
CREATE TABLE IF NOT EXISTS tk1 (cust_code varchar(25)); ALTER TABLE tk1 ADD COLUMN IF NOT EXISTS cust_code varchar(25);
CREATE TABLE IF NOT EXISTS rec (customer varchar(25)); ALTER TABLE rec ADD COLUMN IF NOT EXISTS customer varchar(25);
CREATE TABLE IF NOT EXISTS rec0 (customer varchar(25)); ALTER TABLE rec0 ADD COLUMN IF NOT EXISTS customer varchar(25);
CREATE TABLE IF NOT EXISTS b1 (cust_code varchar(25)); ALTER TABLE b1 ADD COLUMN IF NOT EXISTS cust_code varchar(25);
CREATE TABLE IF NOT EXISTS b2 (cust_code varchar(25)); ALTER TABLE b2 ADD COLUMN IF NOT EXISTS cust_code varchar(25);
CREATE TABLE IF NOT EXISTS b3 (cust_code varchar(25)); ALTER TABLE b3 ADD COLUMN IF NOT EXISTS cust_code varchar(25);
CREATE TABLE IF NOT EXISTS tax (cust_code varchar(25)); ALTER TABLE tax ADD COLUMN IF NOT EXISTS cust_code varchar(25);
CREATE TABLE IF NOT EXISTS apsetto (ledg_code varchar(25)); ALTER TABLE apsetto ADD COLUMN IF NOT EXISTS ledg_code varchar(25);
CREATE TABLE IF NOT EXISTS aptax (ledg_code varchar(25)); ALTER TABLE aptax ADD COLUMN IF NOT EXISTS ledg_code varchar(25);
CREATE TABLE IF NOT EXISTS aptax0 (ledg_code varchar(25)); ALTER TABLE aptax0 ADD COLUMN IF NOT EXISTS ledg_code varchar(25);
CREATE TABLE IF NOT EXISTS arrec (ledg_code varchar(25)); ALTER TABLE arrec ADD COLUMN IF NOT EXISTS ledg_code varchar(25);
CREATE TABLE IF NOT EXISTS arsetto (ledg_code varchar(25)); ALTER TABLE arsetto ADD COLUMN IF NOT EXISTS ledg_code varchar(25);
CREATE TABLE IF NOT EXISTS artax (ledg_code varchar(25)); ALTER TABLE artax ADD COLUMN IF NOT EXISTS ledg_code varchar(25);
CREATE TABLE IF NOT EXISTS artax0 (ledg_code varchar(25)); ALTER TABLE artax0 ADD COLUMN IF NOT EXISTS ledg_code varchar(25);
-- Setup screens
-- The miscellaneous codes (FrmMiscellaneous): the codes of each type (Misc_type), their creator, editor and time stamp.
CREATE TABLE IF NOT EXISTS Misc_data_tb_acc (Misc_id serial, Creator_id varchar(10), Editor_id varchar(10), Misc_no varchar(15),
  Misc_name varchar(100), Misc_code varchar(100), Misc_type varchar(15), Timestamp timestamp);
-- Inventory screens
-- The price adjustment (FrmInventoryPriceG): its control value, the adjustments (a new one unposted; InventoryControl, which the data set
-- takes as a Boolean, as 0/1, since the ODBC driver gives a PostgreSQL boolean as the text '1') and the stock at each location.
CREATE TABLE IF NOT EXISTS tblControl (ControlID varchar(50), ControlValue varchar(100));
CREATE TABLE IF NOT EXISTS tblInventoryAdj (ItemAdjustmentID serial, RevisionBy varchar(10), CompanyID varchar(15), InventoryLocationID varchar(15),
  InventoryItemID varchar(15), InventoryQuantity double precision, UnitCost double precision, NewUnitCost double precision,
  NewQuantity double precision, NewAverageUnitCost double precision, AdjustedUnitCost double precision, SalesTypeID varchar(15),
  EffectivePeriodFrom timestamp, EffectivePeriodTo timestamp, CurrencyID varchar(15), InventoryControl smallint, RevisionDate timestamp,
  PostedFlag boolean DEFAULT false, Date timestamp, Account varchar(25));
CREATE TABLE IF NOT EXISTS tblStockAtLocation (CompanyID varchar(15), InventoryLocationID varchar(15), InventoryItemID varchar(15),
  Description varchar(100), Description2 varchar(100), QuantityOnHand double precision, AverageUnitCost double precision, SalesPrice double precision);
-- The commission scheme (FrmInventoryCom): its bands (FirstMoney, FirstMoney1..9) and their rates, the limits, by scheme code (ItemCode);
-- its flags as 0/1 (the ODBC driver gives a PostgreSQL boolean as the text '1', which the data set's Boolean columns refuse).
CREATE TABLE IF NOT EXISTS CommissionScheme (uuid serial, ItemCode varchar(1), Checked smallint, Fixed smallint,
  FirstMoney double precision, FirstMoney1 double precision, FirstMoney2 double precision, FirstMoney3 double precision, FirstMoney4 double precision,
  FirstMoney5 double precision, FirstMoney6 double precision, FirstMoney7 double precision, FirstMoney8 double precision, FirstMoney9 double precision,
  FirstRate double precision, FirstRate1 double precision, FirstRate2 double precision, FirstRate3 double precision, FirstRate4 double precision,
  FirstRate5 double precision, FirstRate6 double precision, FirstRate7 double precision, FirstRate8 double precision, FirstRate9 double precision,
  SalesUnitCom double precision, PurchaseUnitCom double precision, UseLimit smallint, Timestamp timestamp);
-- The inventory aging (FrmInventoryAging): the stock lines it ages by their initial date (por_CompanyID, which its summary compares
-- with 1, takes the age range), and the requisition lines its search lists by date.
CREATE TABLE IF NOT EXISTS InventoryIMView (ITE_CIN integer, POR_Status boolean, POR_Surplus boolean, POR_Shortage boolean, por_CompanyID integer,
  por_Number varchar(25), por_TotalPriceHome double precision, por_InitialDate timestamp);
CREATE TABLE IF NOT EXISTS requisitiondetail (ren_CIN integer, ren_Date timestamp, ren_Number varchar(25));
-- Bank screens
-- The bank reports (FrmBankReportsM, pLoadBank): the bank books' amounts and their lines by process type, posted and dated.
CREATE TABLE IF NOT EXISTS BANK_R1 (BKR_ID varchar(25), CHR_CODE varchar(25), BBH_NAME varchar(100), PLM_COST numeric(18,4),
  BKR_PROCTYPE varchar(5), BKR_ACTIVE boolean, BKR_POST boolean, BKR_INAC boolean, DAT_DATE timestamp, DAT_MK_DATE timestamp);
CREATE TABLE IF NOT EXISTS BANK_DETAIL_R1 (BKR_ID varchar(25), BDR_DESC varchar(100), BDR_SEQ integer, BDR_AMOUNT_LOCAL numeric(18,4),
  BDR_VAT_TYPE varchar(25), BDR_VAT_RATE numeric(18,4), BDR_REMARK varchar(100), BDR_BASE numeric(18,4), BDR_DISCOUNT numeric(18,4),
  BDR_NETEXVAT numeric(18,4), BDR_VAT_AMT_BAHT numeric(18,4), BDR_NETINCVAT numeric(18,4), LCB_CODE_CURRENT varchar(10),
  BKR_PROCTYPE varchar(5), BKR_ACTIVE boolean, BKR_POST boolean, BKR_INAC boolean, DAT_DATE timestamp, DAT_MK_DATE timestamp);
-- The bank reports by date, customer and area (FrmBankReportsM, pSetChangeDsource 0-3): the debtors' receipts and payments, the
-- customers' codes and flags, and the codes of MISC_TABLE they name.
CREATE TABLE IF NOT EXISTS DEBTOR (CST_CODE varchar(25), PLM_CODE varchar(25), DEA_PERIOD varchar(10), PLM_SUEB numeric(18,4),
  PLM_COST numeric(18,4), DEA_TYPE varchar(5), DEA_ACTIVE boolean, DEA_POST boolean, DAT_DATE timestamp, DAT_MK_DATE timestamp);
ALTER TABLE Customer ADD COLUMN IF NOT EXISTS CST_CODE varchar(25), ADD COLUMN IF NOT EXISTS CST_NAME varchar(100),
  ADD COLUMN IF NOT EXISTS CST_INAC boolean, ADD COLUMN IF NOT EXISTS CST_ACTIVE boolean, ADD COLUMN IF NOT EXISTS BCP_CODE varchar(25);
CREATE TABLE IF NOT EXISTS MISC_TABLE (PLM_CODE varchar(25), PLM_NAME varchar(100), PLM_INAC boolean);
-- The deposit return's entry text (FrmBankDepositRT_Click reads Details from the row its query reads, BankDepositDetail.*).
ALTER TABLE BankDepositDetail ADD COLUMN IF NOT EXISTS Details varchar(100);
-- The bank reports' expense summary (FrmBankReportsM, case 14): the customers' posted invoices (their flags compared with 0 and 1)
-- and credit notes (compared with FrmMain.pszFalse).
CREATE TABLE IF NOT EXISTS INVOICE (CST_CODE varchar(25));
ALTER TABLE INVOICE ADD COLUMN IF NOT EXISTS CST_CODE varchar(25), ADD COLUMN IF NOT EXISTS PLM_COST numeric(18,4),
  ADD COLUMN IF NOT EXISTS INV_ACTIVE integer, ADD COLUMN IF NOT EXISTS INV_POST integer, ADD COLUMN IF NOT EXISTS DAT_DATE timestamp;
CREATE TABLE IF NOT EXISTS CREDIT_NOTE (CST_CODE varchar(25), PLM_COST numeric(18,4), CTN_ACTIVE boolean, CTN_POST boolean, DAT_DATE timestamp);
-- The deposit return's code lists (FrmBankDepositRT's Load: MiscTable rows of main type CurrencyCode, ReportType, PBSTTax,
-- ServiceTax) need main types longer than five characters.
ALTER TABLE MiscTable ALTER COLUMN MainType TYPE varchar(25);
-- The deposit return's save writes the entry's location (clsDepositTransfer.psLocationCode) into the row its query reads.
ALTER TABLE BankDepositDetail ADD COLUMN IF NOT EXISTS LocationCode varchar(25);
