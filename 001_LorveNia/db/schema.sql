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
-- The repair screen (FrmRepairEQ, LorveNiaSQL): the company's address, the customers, and the repairs with their lines
-- (RepairNo, Date as FrmRepairSC's SQL names them; the due, receive and finish dates that its lists read).
CREATE TABLE IF NOT EXISTS Customer (Code varchar(25), CoName varchar(100), Inactive boolean);
CREATE TABLE IF NOT EXISTS RepairInformation (RepairNo varchar(25), Date timestamp, DueDate timestamp, RefNo varchar(25),
  CustomerCode varchar(25), ReceiveDate timestamp, FinishDate timestamp);
CREATE TABLE IF NOT EXISTS RepairDetail (RepairNo varchar(25), Name varchar(100), Qty numeric(18,4), Price numeric(18,4),
  Amount numeric(18,4), DetailDate timestamp);
