using System;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;

namespace LorveNia
{
	public partial class FrmPurchaseOrderRG1 : MDIForm
	{
		private void acfv()
		{
			checked
			{
				this.odbcInsertCommand1.Connection = FrmMain.ConnectionStd;
				this.odbcUpdateCommand1.Connection = FrmMain.ConnectionStd;
				this.odbcDeleteCommand1.Connection = FrmMain.ConnectionStd;
				this.odbcSelectCommand2.Connection = FrmMain.ConnectionStd;
				this.odbcSelectCommand1.Connection = FrmMain.ConnectionStd;
				this.odbcInsertCommand2.Connection = FrmMain.ConnectionStd;
				this.odbcInsertCommand3.Connection = FrmMain.ConnectionStd;
				this.odbcUpdateCommand2.Connection = FrmMain.ConnectionStd;
				this.odbcSelectCommand4.Connection = FrmMain.ConnectionStd;
				this.odbcInsertCommand4.Connection = FrmMain.ConnectionStd;
				this.odbcUpdateCommand3.Connection = FrmMain.ConnectionStd;
				this.odbcDeleteCommand2.Connection = FrmMain.ConnectionStd;
				this.odbcSelectCommand5.Connection = FrmMain.ConnectionStd;
				this.odbcUpdateCommand4.Connection = FrmMain.ConnectionStd;
				this.odbcSelectCommand6.Connection = FrmMain.ConnectionStd;
				this.odbcCommand13.Connection = FrmMain.ConnectionStd;
				this.odbcUpdateCommand5.Connection = FrmMain.ConnectionStd;
				this.odbcCommand9.Connection = FrmMain.ConnectionStd;
				this.odbcInsertCommand6.Connection = FrmMain.ConnectionStd;
				this.odbcUpdateCommand6.Connection = FrmMain.ConnectionStd;
				this.odbcCommand10.Connection = FrmMain.ConnectionStd;
				this.odbcInsertCommand7.Connection = FrmMain.ConnectionStd;
				this.odbcCommand11.Connection = FrmMain.ConnectionStd;
				this.odbcSelectCommand3.Connection = FrmMain.ConnectionStd;
				this.odbcSelectCommand10.Connection = FrmMain.ConnectionStd;
				this.odbcInsertCommand8.Connection = FrmMain.ConnectionStd;
				this.odbcUpdateCommand7.Connection = FrmMain.ConnectionStd;
				this.odbcDeleteCommand3.Connection = FrmMain.ConnectionStd;
				this.odbcSelectCommand11.Connection = FrmMain.ConnectionStd;
				this.odbcInsertCommand9.Connection = FrmMain.ConnectionStd;
				this.odbcUpdateCommand8.Connection = FrmMain.ConnectionStd;
				this.odbcDeleteCommand4.Connection = FrmMain.ConnectionStd;
				this.odbcSelectCommand12.Connection = FrmMain.ConnectionStd;
				this.odbcCommand12.Connection = FrmMain.ConnectionStd;
				this.odbcUpdateCommand9.Connection = FrmMain.ConnectionStd;
				this.odbcSelectCommand13.Connection = FrmMain.ConnectionStd;
				this.odbcSelectCommand14.Connection = FrmMain.ConnectionStd;
				this.odbcSelectCommand15.Connection = FrmMain.ConnectionStd;
				this.odbcCommand2.Connection = FrmMain.ConnectionStd;
				this.odbcSelectCommand16.Connection = FrmMain.ConnectionStd;
				this.odbcDeleteCommand5.Connection = FrmMain.ConnectionStd;
				this.odbcCommand3.Connection = FrmMain.ConnectionStd;
				this.odbcCommand4.Connection = FrmMain.ConnectionStd;
				this.odbcCommand5.Connection = FrmMain.ConnectionStd;
				this.odbcCommand6.Connection = FrmMain.ConnectionStd;
				this.odbcSelectCommand17.Connection = FrmMain.ConnectionStd;
				this.odbcSelectCommand18.Connection = FrmMain.ConnectionStd;
				this.odbcCommand7.Connection = FrmMain.ConnectionStd;
				this.odbcInsertCommand11.Connection = FrmMain.ConnectionStd;
				this.odbcInsertCommand12.Connection = FrmMain.ConnectionStd;
				this.odbcUpdateCommand10.Connection = FrmMain.ConnectionStd;
				this.odbcSelectCommand19.Connection = FrmMain.ConnectionStd;
				this.odbcSelectCommand20.Connection = FrmMain.ConnectionStd;
				this.odbcSelectCommand21.Connection = FrmMain.ConnectionStd;
				this.odbcSelectCommand22.Connection = FrmMain.ConnectionStd;
				this.odbcSelectCommand23.Connection = FrmMain.ConnectionStd;
				this.odbcSelectCommand24.Connection = FrmMain.ConnectionStd;
				this.odbcSelectCommand25.Connection = FrmMain.ConnectionStd;
				this.odbcInsertCommand13.Connection = FrmMain.ConnectionStd;
				this.odbcUpdateCommand11.Connection = FrmMain.ConnectionStd;
				this.odbcDeleteCommand7.Connection = FrmMain.ConnectionStd;
				this.odbcSelectCommand26.Connection = FrmMain.ConnectionStd;
				this.odbcSelectCommand27.Connection = FrmMain.ConnectionStd;
				this.odbcUpdateCommand12.Connection = FrmMain.ConnectionStd;
				this.odbcCommand8.Connection = FrmMain.ConnectionStd;
				this.odbcSelectCommand28.Connection = FrmMain.ConnectionStd;

				this.odbcSelectCommand28.CommandText = StringTable.Get(70482);
				this.odbcSelectCommand28.Parameters.Add(StringTable.Get(4542), OdbcType.VarChar);
				this.odbcCommand8.CommandText = StringTable.Get(71328);
				this.odbcCommand8.Parameters.Add(StringTable.Get(4542), OdbcType.VarChar);
				this.odbcCommand8.Parameters.Add(StringTable.Get(69892), OdbcType.Bit).Value = false;
				this.odbcSelectCommand21.CommandText = StringTable.Get(868317) + FrmMain.pszFalse + StringTable.Get(47325);
				this.odbcSelectCommand21.Parameters.Add(StringTable.Get(18157), OdbcType.NVarChar, 13);
				this.odbcSelectCommand23.CommandText = StringTable.Get(868317) + FrmMain.pszFalse + StringTable.Get(70497);
				this.odbcSelectCommand23.Parameters.Add(StringTable.Get(49854), OdbcType.NVarChar, 15);
				this.odbcSelectCommand22.CommandText = StringTable.Get(868317) + FrmMain.pszFalse + StringTable.Get(70443);
				this.odbcSelectCommand19.CommandText = StringTable.Get(867891);
				this.odbcSelectCommand19.Parameters.Add(StringTable.Get(40266), OdbcType.DateTime).Value = FrmMain.pdDate.AddDays(-30d);
				this.odbcCommand6.CommandText = StringTable.Get(847304);
				this.odbcCommand6.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
				this.odbcCommand5.CommandText = StringTable.Get(866603);
				this.odbcCommand5.Parameters.Add(StringTable.Get(42916), OdbcType.NVarChar, 15);
				this.odbcCommand4.CommandText = StringTable.Get(847243);
				this.odbcCommand4.Parameters.Add(StringTable.Get(42916), OdbcType.NVarChar, 15);
				this.odbcCommand3.CommandText = StringTable.Get(847269);
				this.odbcCommand3.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
				this.odbcUpdateCommand10.CommandText = StringTable.Get(866784);
				this.odbcUpdateCommand10.Parameters.Add(StringTable.Get(36219), OdbcType.Bit).Value = true;
				this.odbcUpdateCommand10.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
				this.dataAdapterManager.SetInsertCommand(StringTable.Get(42904), this.odbcInsertCommand6);
				this.dataAdapterManager.SetInsertCommand(StringTable.Get(42899), this.odbcInsertCommand7);
				if (FrmMain.piDatabase == 1)
				{
					if (FrmMain.pbDepartmentNo)
					{
						this.odbcSelectCommand14.CommandText = StringTable.Get(866748) + FrmMain.pszDepartmentNo + StringTable.Get(866405);
					}
					else
					{
						this.odbcSelectCommand14.CommandText = StringTable.Get(866310);
					}
					this.odbcSelectCommand15.CommandText = StringTable.Get(866533);
				}
				else
				{
					if (FrmMain.pbDepartmentNo)
					{
						this.odbcSelectCommand14.CommandText = StringTable.Get(866748) + FrmMain.pszDepartmentNo + StringTable.Get(867191);
					}
					else
					{
						this.odbcSelectCommand14.CommandText = StringTable.Get(867082);
					}
					this.odbcSelectCommand15.CommandText = StringTable.Get(867299);
				}
				this.odbcSelectCommand14.Parameters.Add(StringTable.Get(98009), OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365d);
				this.odbcSelectCommand15.Parameters.Add(StringTable.Get(98009), OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365d);
				this.odbcSelectCommand3.CommandText = StringTable.Get(745403);
				this.odbcSelectCommand3.Parameters.Add(StringTable.Get(107461), OdbcType.NVarChar, 20);
				this.odbcSelectCommand3.Parameters.Add(StringTable.Get(107517), OdbcType.NVarChar, 20);
				this.odbcSelectCommand16.CommandText = StringTable.Get(866935);
				this.odbcSelectCommand16.Parameters.Add(StringTable.Get(18157), OdbcType.NVarChar, 13);
				this.odbcCommand2.CommandText = StringTable.Get(96836);
				this.odbcCommand2.Parameters.Add(StringTable.Get(40268), OdbcType.NVarChar, 15);
				this.odbcCommand2.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
				if (FrmMain.piDatabase == 1)
				{
					this.dbSelectCommand1.CommandText = StringTable.Get(866944);
					this.dbSelectCommand4.CommandText = StringTable.Get(861322);
					if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
					{
						this.dbSelectCommand3.CommandText = StringTable.Get(860347);
					}
					else
					{
						this.dbSelectCommand3.CommandText = StringTable.Get(863268) + FrmMain.pszDepartmentNo + StringTable.Get(862219);
					}
				}
				else
				{
					this.dbSelectCommand1.CommandText = StringTable.Get(862223);
					this.dbSelectCommand4.CommandText = StringTable.Get(862729);
					if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
					{
						this.dbSelectCommand3.CommandText = StringTable.Get(874032);
					}
					else
					{
						this.dbSelectCommand3.CommandText = StringTable.Get(873037) + FrmMain.pszDepartmentNo + StringTable.Get(862219);
					}
				}
				this.dbCommandHelper.SetParameter(this.dbSelectCommand1, StringTable.Get(40268), DbType.String, 15);
				this.dbCommandHelper.SetParameter(this.dbSelectCommand3, StringTable.Get(17551), DbType.DateTime, 0);
				this.dbCommandHelper.SetParameter(this.dbSelectCommand3, StringTable.Get(17541), DbType.DateTime, 0);
				this.dbCommandHelper.SetParameter(this.dbSelectCommand4, StringTable.Get(98009), DbType.Date, 0);
				this.dbSelectCommand4.Parameters[StringTable.Get(98009)].Value = FrmMain.pdDate.AddYears(-1);
				this.odbcSelectCommand20.CommandText = StringTable.Get(876448);
				this.odbcSelectCommand20.Parameters.Add(StringTable.Get(40268), OdbcType.NVarChar, 15);
				this.odbcSelectCommand2.CommandText = StringTable.Get(874900);
				this.odbcSelectCommand2.Parameters.Add(StringTable.Get(40268), OdbcType.NVarChar, 15);
				this.odbcSelectCommand1.CommandText = StringTable.Get(738744);
				this.odbcSelectCommand1.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
				if (FrmMain.piDatabase == 1)
				{
					if (this.gliFormMode == 3)
					{
						this.dbSelectCommand2.CommandText = StringTable.Get(875312) + FrmMain.pszDistinctCustomer + StringTable.Get(870086) + FrmMain.pszFalse + StringTable.Get(870055) + FrmMain.pszFalse + StringTable.Get(868687);
					}
					else if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
					{
						this.dbSelectCommand2.CommandText = StringTable.Get(875312) + FrmMain.pszDistinctCustomer + StringTable.Get(870086) + FrmMain.pszFalse + StringTable.Get(870055) + FrmMain.pszFalse + StringTable.Get(868631);
					}
					else
					{
						this.dbSelectCommand2.CommandText = StringTable.Get(875312) + FrmMain.pszDistinctCustomer + StringTable.Get(870086) + FrmMain.pszFalse + StringTable.Get(870055) + FrmMain.pszFalse + StringTable.Get(868831) + FrmMain.pszDepartmentNo + StringTable.Get(868838);
					}
				}
				else if (this.gliFormMode == 3)
				{
					this.dbSelectCommand2.CommandText = StringTable.Get(875312) + FrmMain.pszDistinctCustomer + StringTable.Get(868739) + FrmMain.pszFalse + StringTable.Get(870055) + FrmMain.pszFalse + StringTable.Get(868687);
				}
				else if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
				{
					this.dbSelectCommand2.CommandText = StringTable.Get(875312) + FrmMain.pszDistinctCustomer + StringTable.Get(868739) + FrmMain.pszFalse + StringTable.Get(870055) + FrmMain.pszFalse + StringTable.Get(868631);
				}
				else
				{
					this.dbSelectCommand2.CommandText = StringTable.Get(875312) + FrmMain.pszDistinctCustomer + StringTable.Get(868739) + FrmMain.pszFalse + StringTable.Get(870055) + FrmMain.pszFalse + StringTable.Get(868831) + FrmMain.pszDepartmentNo + StringTable.Get(868838);
				}
				this.dbCommandHelper.SetParameter(this.dbSelectCommand2, StringTable.Get(17979), DbType.DateTime, 0);
				this.odbcSelectCommand10.CommandText = StringTable.Get(825305) + FrmMain.pszFalse + StringTable.Get(825312);
				this.odbcSelectCommand10.Parameters.Add(StringTable.Get(33428), OdbcType.NVarChar, 30);
				this.odbcSelectCommand10.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
				this.odbcSelectCommand4.CommandText = StringTable.Get(868382) + FrmMain.pszFalse + StringTable.Get(825045);
				this.odbcSelectCommand4.Parameters.Add(StringTable.Get(40268), OdbcType.NVarChar, 15);

				this.odbcInsertCommand4.CommandText = StringTable.Get(869227);
				this.odbcInsertCommand4.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
				this.odbcInsertCommand4.Parameters.Add(StringTable.Get(33032), OdbcType.Double);
				this.odbcInsertCommand4.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
				this.odbcInsertCommand4.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
				this.odbcInsertCommand4.Parameters.Add(StringTable.Get(36002), OdbcType.DateTime, 0);
				this.odbcInsertCommand4.Parameters.Add(StringTable.Get(40268), OdbcType.NVarChar, 15);
				this.odbcInsertCommand4.Parameters.Add(StringTable.Get(49854), OdbcType.NVarChar, 25);
				this.odbcInsertCommand4.Parameters.Add(StringTable.Get(36219), OdbcType.Bit);
				this.odbcInsertCommand4.Parameters.Add(StringTable.Get(33428), OdbcType.NVarChar, 30);
				this.odbcInsertCommand4.Parameters.Add(StringTable.Get(36120), OdbcType.DateTime, 0);
				this.odbcInsertCommand4.Parameters.Add(StringTable.Get(17979), OdbcType.DateTime, 0);
				this.odbcInsertCommand4.Parameters.Add(StringTable.Get(60374), OdbcType.NVarChar, 50);
				this.odbcInsertCommand4.Parameters.Add(StringTable.Get(33737), OdbcType.NVarChar, 50);
				this.odbcInsertCommand4.Parameters.Add(StringTable.Get(33685), OdbcType.NVarChar, 50);
				this.odbcInsertCommand4.Parameters.Add(StringTable.Get(33542), OdbcType.NVarChar, 50);
				this.odbcInsertCommand4.Parameters.Add(StringTable.Get(60306), OdbcType.NVarChar, 50);
				this.odbcInsertCommand4.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);

				this.odbcUpdateCommand3.CommandText = StringTable.Get(868970);
				this.odbcUpdateCommand3.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
				this.odbcUpdateCommand3.Parameters.Add(StringTable.Get(33032), OdbcType.Double);
				this.odbcUpdateCommand3.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
				this.odbcUpdateCommand3.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
				this.odbcUpdateCommand3.Parameters.Add(StringTable.Get(36002), OdbcType.DateTime, 0);
				this.odbcUpdateCommand3.Parameters.Add(StringTable.Get(40268), OdbcType.NVarChar, 15);
				this.odbcUpdateCommand3.Parameters.Add(StringTable.Get(49854), OdbcType.NVarChar, 25);
				this.odbcUpdateCommand3.Parameters.Add(StringTable.Get(36219), OdbcType.Bit);
				this.odbcUpdateCommand3.Parameters.Add(StringTable.Get(33428), OdbcType.NVarChar, 30);
				this.odbcUpdateCommand3.Parameters.Add(StringTable.Get(36120), OdbcType.DateTime, 0);
				this.odbcUpdateCommand3.Parameters.Add(StringTable.Get(17979), OdbcType.DateTime, 0);
				this.odbcUpdateCommand3.Parameters.Add(StringTable.Get(60374), OdbcType.NVarChar, 50);
				this.odbcUpdateCommand3.Parameters.Add(StringTable.Get(33737), OdbcType.NVarChar, 50);
				this.odbcUpdateCommand3.Parameters.Add(StringTable.Get(33685), OdbcType.NVarChar, 50);
				this.odbcUpdateCommand3.Parameters.Add(StringTable.Get(33542), OdbcType.NVarChar, 50);
				this.odbcUpdateCommand3.Parameters.Add(StringTable.Get(60306), OdbcType.NVarChar, 50);
				this.odbcUpdateCommand3.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
				this.odbcUpdateCommand3.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
				this.odbcDeleteCommand2.CommandText = StringTable.Get(823315);
				this.odbcDeleteCommand2.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
				this.odbcSelectCommand26.CommandText = StringTable.Get(871689);
				this.odbcSelectCommand26.Parameters.Add(StringTable.Get(40268), OdbcType.NVarChar, 15);
				this.odbcSelectCommand24.CommandText = StringTable.Get(823336) + FrmMain.pszFalse + StringTable.Get(825312);
				this.odbcSelectCommand24.Parameters.Add(StringTable.Get(33428), OdbcType.NVarChar, 30);
				this.odbcSelectCommand24.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
				this.odbcSelectCommand25.CommandText = StringTable.Get(823536) + FrmMain.pszFalse + StringTable.Get(825045);
				this.odbcSelectCommand25.Parameters.Add(StringTable.Get(40268), OdbcType.NVarChar, 15);

				this.odbcInsertCommand13.CommandText = StringTable.Get(871896);
				this.odbcInsertCommand13.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
				this.odbcInsertCommand13.Parameters.Add(StringTable.Get(33032), OdbcType.Double);
				this.odbcInsertCommand13.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
				this.odbcInsertCommand13.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
				this.odbcInsertCommand13.Parameters.Add(StringTable.Get(36002), OdbcType.DateTime, 0);
				this.odbcInsertCommand13.Parameters.Add(StringTable.Get(40268), OdbcType.NVarChar, 15);
				this.odbcInsertCommand13.Parameters.Add(StringTable.Get(49854), OdbcType.NVarChar, 25);
				this.odbcInsertCommand13.Parameters.Add(StringTable.Get(36219), OdbcType.Bit);
				this.odbcInsertCommand13.Parameters.Add(StringTable.Get(33428), OdbcType.NVarChar, 30);
				this.odbcInsertCommand13.Parameters.Add(StringTable.Get(16602), OdbcType.Double);
				this.odbcInsertCommand13.Parameters.Add(StringTable.Get(70930), OdbcType.Double);
				this.odbcInsertCommand13.Parameters.Add(StringTable.Get(85361), OdbcType.Double);
				this.odbcInsertCommand13.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);

				this.odbcUpdateCommand11.CommandText = StringTable.Get(871445);
				this.odbcUpdateCommand11.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
				this.odbcUpdateCommand11.Parameters.Add(StringTable.Get(33032), OdbcType.Double);
				this.odbcUpdateCommand11.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
				this.odbcUpdateCommand11.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
				this.odbcUpdateCommand11.Parameters.Add(StringTable.Get(36002), OdbcType.DateTime, 0);
				this.odbcUpdateCommand11.Parameters.Add(StringTable.Get(40268), OdbcType.NVarChar, 15);
				this.odbcUpdateCommand11.Parameters.Add(StringTable.Get(49854), OdbcType.NVarChar, 25);
				this.odbcUpdateCommand11.Parameters.Add(StringTable.Get(36219), OdbcType.Bit);
				this.odbcUpdateCommand11.Parameters.Add(StringTable.Get(33428), OdbcType.NVarChar, 30);
				this.odbcUpdateCommand11.Parameters.Add(StringTable.Get(16602), OdbcType.Double);
				this.odbcUpdateCommand11.Parameters.Add(StringTable.Get(70930), OdbcType.Double);
				this.odbcUpdateCommand11.Parameters.Add(StringTable.Get(85361), OdbcType.Double);
				this.odbcUpdateCommand11.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
				this.odbcUpdateCommand11.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
				this.odbcDeleteCommand7.CommandText = StringTable.Get(583183);
				this.odbcDeleteCommand7.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
				this.odbcSelectCommand27.CommandText = StringTable.Get(872290);
				this.odbcSelectCommand27.Parameters.Add(StringTable.Get(40268), OdbcType.NVarChar, 15);

				this.odbcInsertCommand1.CommandText = StringTable.Get(872242);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(18336), OdbcType.Double);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(33032), OdbcType.Double);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(4525), OdbcType.NVarChar, 200);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(16512), OdbcType.Double);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(16555), OdbcType.Double);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(19815), OdbcType.NVarChar, 15);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(53514), OdbcType.Bit);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(53507), OdbcType.NVarChar, 2);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(98009), OdbcType.DateTime, 0);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(40268), OdbcType.NVarChar, 15);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(36219), OdbcType.Bit);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(16602), OdbcType.Double);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(16636), OdbcType.Double);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(18874), OdbcType.Double);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(18322), OdbcType.Double);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(93508), OdbcType.Double);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(93552), OdbcType.NVarChar, 1);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(50447), OdbcType.Double);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(17250), OdbcType.Double);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(17172), OdbcType.Double);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(18387), OdbcType.NVarChar, 15);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(53722), OdbcType.Bit);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(18361), OdbcType.Double);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(33108), OdbcType.NVarChar, 2);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(18393), OdbcType.NVarChar, 15);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(17979), OdbcType.DateTime, 0);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(93545), OdbcType.Double);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(93467), OdbcType.Double);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(93462), OdbcType.Double);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(93452), OdbcType.Double);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(60844), OdbcType.Double);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(17936), OdbcType.NVarChar, 15);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(52473), OdbcType.Bit);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(33650), OdbcType.Double);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(16655), OdbcType.DateTime, 0);
				this.odbcInsertCommand1.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);

				this.odbcUpdateCommand1.CommandText = StringTable.Get(870878);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(18336), OdbcType.Double);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(33032), OdbcType.Double);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(4525), OdbcType.NVarChar, 200);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(16512), OdbcType.Double);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(16555), OdbcType.Double);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(19815), OdbcType.NVarChar, 15);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(53514), OdbcType.Bit);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(53507), OdbcType.NVarChar, 2);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(98009), OdbcType.DateTime, 0);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(40268), OdbcType.NVarChar, 15);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(36219), OdbcType.Bit);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(16602), OdbcType.Double);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(16636), OdbcType.Double);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(18874), OdbcType.Double);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(18322), OdbcType.Double);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(93508), OdbcType.Double);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(93552), OdbcType.NVarChar, 1);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(50447), OdbcType.Double);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(17250), OdbcType.Double);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(17172), OdbcType.Double);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(18387), OdbcType.NVarChar, 15);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(53722), OdbcType.Bit);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(18361), OdbcType.Double);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(33108), OdbcType.NVarChar, 2);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(18393), OdbcType.NVarChar, 15);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(17979), OdbcType.DateTime, 0);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(93545), OdbcType.Double);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(93467), OdbcType.Double);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(93462), OdbcType.Double);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(93452), OdbcType.Double);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(60844), OdbcType.Double);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(17936), OdbcType.NVarChar, 15);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(33650), OdbcType.Double);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(16655), OdbcType.DateTime, 0);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
				this.odbcUpdateCommand1.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
				this.odbcUpdateCommand12.CommandText = StringTable.Get(871353);
				this.odbcUpdateCommand12.Parameters.Add(StringTable.Get(16602), OdbcType.Double);
				this.odbcUpdateCommand12.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
				this.odbcDeleteCommand1.CommandText = StringTable.Get(737458);
				this.odbcDeleteCommand1.Parameters.Add(StringTable.Get(36886), OdbcType.Int);

				this.odbcInsertCommand2.CommandText = StringTable.Get(870989);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(57337), OdbcType.Bit);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(18157), OdbcType.NVarChar, 13);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(20400), OdbcType.NVarChar, 15);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(16512), OdbcType.Double);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(16555), OdbcType.Double);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(20099), OdbcType.Int);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(94122), OdbcType.Bit);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(17979), OdbcType.DateTime, 0);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(20122), OdbcType.Int);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(16780), OdbcType.Bit);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(57328), OdbcType.Double);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(20221), OdbcType.Double);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(64495), OdbcType.Bit);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(36219), OdbcType.Bit);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(97854), OdbcType.Double);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(32867), OdbcType.NVarChar, 15);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(18393), OdbcType.NVarChar, 15);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(97968), OdbcType.NVarChar, 15);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(98009), OdbcType.DateTime, 0);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(97826), OdbcType.Double);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(98000), OdbcType.NVarChar, 5000);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(40268), OdbcType.NVarChar, 15);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(97846), OdbcType.Double);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(18874), OdbcType.Double);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(93508), OdbcType.Double);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(94115), OdbcType.Bit);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(93552), OdbcType.NVarChar, 1);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(19586), OdbcType.NVarChar, 15);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(20449), OdbcType.NVarChar, 100);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(20466), OdbcType.NVarChar, 100);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(20431), OdbcType.NVarChar, 50);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(20351), OdbcType.Double);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(20372), OdbcType.NVarChar, 100);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(16761), OdbcType.NVarChar, 15);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(16723), OdbcType.Double);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(20225), OdbcType.NVarChar, 50);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(35895), OdbcType.NVarChar, 50);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(20443), OdbcType.NVarChar, 50);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(97922), OdbcType.Double);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(57232), OdbcType.Double);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(19620), OdbcType.NVarChar, 15);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(20277), OdbcType.NVarChar, 10);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(17250), OdbcType.Double);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(16814), OdbcType.Bit);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(49854), OdbcType.NVarChar, 20);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(20148), OdbcType.NVarChar, 30);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(84861), OdbcType.DateTime);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(57223), OdbcType.DateTime);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(57324), OdbcType.DateTime);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(32655), OdbcType.DateTime);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(33737), OdbcType.NVarChar, 50);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(33685), OdbcType.NVarChar, 50);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(33542), OdbcType.NVarChar, 50);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(57267), OdbcType.DateTime, 0);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(57256), OdbcType.DateTime, 0);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(57249), OdbcType.DateTime, 0);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(111578), OdbcType.Bit);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(56926), OdbcType.NVarChar, 15);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(56918), OdbcType.NVarChar, 15);
				this.odbcInsertCommand2.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);

				this.odbcUpdateCommand2.CommandText = StringTable.Get(882432);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(57337), OdbcType.Bit);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(18157), OdbcType.NVarChar, 13);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(20400), OdbcType.NVarChar, 15);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(16512), OdbcType.Double);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(16555), OdbcType.Double);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(20099), OdbcType.Int);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(94122), OdbcType.Bit);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(32655), OdbcType.DateTime, 0);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(20122), OdbcType.Int);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(16780), OdbcType.Bit);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(57328), OdbcType.Double);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(20221), OdbcType.Double);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(64495), OdbcType.Bit);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(36219), OdbcType.Bit);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(97854), OdbcType.Double);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(32867), OdbcType.NVarChar, 15);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(18393), OdbcType.NVarChar, 15);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(97968), OdbcType.NVarChar, 15);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(40268), OdbcType.NVarChar, 15);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(98009), OdbcType.DateTime, 0);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(57324), OdbcType.DateTime, 0);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(16761), OdbcType.NVarChar, 15);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(16723), OdbcType.Double);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(97826), OdbcType.Double);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(98000), OdbcType.NVarChar, 5000);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(97846), OdbcType.Double);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(18874), OdbcType.Double);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(93508), OdbcType.Double);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(94115), OdbcType.Bit);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(84861), OdbcType.DateTime, 0);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(93552), OdbcType.NVarChar, 1);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(19586), OdbcType.NVarChar, 15);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(20449), OdbcType.NVarChar, 100);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(20466), OdbcType.NVarChar, 100);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(20431), OdbcType.NVarChar, 50);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(20351), OdbcType.Double);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(20372), OdbcType.NVarChar, 100);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(20225), OdbcType.NVarChar, 50);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(35895), OdbcType.NVarChar, 50);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(20443), OdbcType.NVarChar, 50);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(97922), OdbcType.Double);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(57232), OdbcType.Double);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(19620), OdbcType.NVarChar, 15);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(20277), OdbcType.NVarChar, 10);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(17250), OdbcType.Double);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(16814), OdbcType.Bit);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(49854), OdbcType.NVarChar, 25);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(20148), OdbcType.NVarChar, 30);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(99872), OdbcType.NVarChar, 15);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(57223), OdbcType.DateTime, 0);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(33737), OdbcType.NVarChar, 50);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(33685), OdbcType.NVarChar, 50);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(33542), OdbcType.NVarChar, 50);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(57267), OdbcType.DateTime, 0);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(57256), OdbcType.DateTime, 0);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(57249), OdbcType.DateTime, 0);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(111578), OdbcType.Bit);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
				this.odbcUpdateCommand2.Parameters.Add(StringTable.Get(36886), OdbcType.Int);

				this.odbcSelectCommand5.CommandText = StringTable.Get(54771);
				this.odbcSelectCommand5.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
				this.odbcUpdateCommand4.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
				this.odbcUpdateCommand4.Parameters.Add(StringTable.Get(50663), OdbcType.Double);
				this.odbcUpdateCommand4.Parameters.Add(StringTable.Get(93784), OdbcType.Double);
				this.odbcUpdateCommand4.Parameters.Add(StringTable.Get(50576), OdbcType.Double);
				this.odbcUpdateCommand4.Parameters.Add(StringTable.Get(93781), OdbcType.Double);
				this.odbcUpdateCommand4.Parameters.Add(StringTable.Get(4160), OdbcType.Double);
				this.odbcUpdateCommand4.Parameters.Add(StringTable.Get(33151), OdbcType.Double);
				this.odbcUpdateCommand4.Parameters.Add(StringTable.Get(33055), OdbcType.Double);
				this.odbcUpdateCommand4.Parameters.Add(StringTable.Get(33037), OdbcType.DateTime, 0);
				this.odbcUpdateCommand4.Parameters.Add(StringTable.Get(50631), OdbcType.Double);
				this.odbcUpdateCommand4.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
				this.odbcUpdateCommand4.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
				this.odbcSelectCommand6.CommandText = StringTable.Get(50570);
				this.odbcSelectCommand6.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
				this.odbcSelectCommand6.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
				this.odbcCommand13.CommandText = StringTable.Get(313877);
				this.odbcCommand13.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
				this.odbcCommand13.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
				this.odbcCommand13.Parameters.Add(StringTable.Get(4160), OdbcType.Double);
				this.odbcCommand13.Parameters.Add(StringTable.Get(33151), OdbcType.Double);
				this.odbcUpdateCommand5.CommandText = StringTable.Get(514131);
				this.odbcUpdateCommand5.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
				this.odbcUpdateCommand5.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
				this.odbcUpdateCommand5.Parameters.Add(StringTable.Get(33151), OdbcType.Double);
				this.odbcUpdateCommand5.Parameters.Add(StringTable.Get(51038), OdbcType.Double);
				this.odbcUpdateCommand5.Parameters.Add(StringTable.Get(51031), OdbcType.Double);
				this.odbcUpdateCommand5.Parameters.Add(StringTable.Get(51020), OdbcType.Double);
				this.odbcUpdateCommand5.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
				this.odbcUpdateCommand6.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
				this.odbcUpdateCommand6.Parameters.Add(StringTable.Get(93775), OdbcType.NVarChar, 15);
				this.odbcUpdateCommand6.Parameters.Add(StringTable.Get(93760), OdbcType.Double);
				this.odbcUpdateCommand6.Parameters.Add(StringTable.Get(51048), OdbcType.Double);
				this.odbcUpdateCommand6.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
				this.odbcUpdateCommand6.Parameters.Add(StringTable.Get(36886), OdbcType.Int);

				this.odbcInsertCommand3.CommandText = StringTable.Get(880801);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(18336), OdbcType.Double);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(33032), OdbcType.Double);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(111094), OdbcType.Double);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(4525), OdbcType.NVarChar, 200);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(16512), OdbcType.Double);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(16555), OdbcType.Double);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(19815), OdbcType.NVarChar, 15);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(53514), OdbcType.Bit);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(98009), OdbcType.DateTime, 0);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(40268), OdbcType.NVarChar, 15);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(36219), OdbcType.Bit);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(16602), OdbcType.Double);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(16636), OdbcType.Double);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(57592), OdbcType.Double);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(93552), OdbcType.NVarChar, 1);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(17250), OdbcType.Double);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(17172), OdbcType.Double);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(49854), OdbcType.NVarChar, 25);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(18387), OdbcType.NVarChar, 15);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(53722), OdbcType.Bit);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(18361), OdbcType.Double);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(18393), OdbcType.NVarChar, 15);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(33108), OdbcType.NVarChar, 2);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(17979), OdbcType.DateTime, 0);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(50447), OdbcType.Double);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(99872), OdbcType.NVarChar, 15);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(93545), OdbcType.Double);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(93467), OdbcType.Double);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(93462), OdbcType.Double);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(93452), OdbcType.Double);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(60844), OdbcType.Double);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(53507), OdbcType.NVarChar, 2);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(17936), OdbcType.NVarChar, 15);
				this.odbcInsertCommand3.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
				this.odbcSelectCommand11.CommandText = StringTable.Get(881314);
				this.odbcSelectCommand11.Parameters.Add(StringTable.Get(40268), OdbcType.NVarChar, 15);
				this.odbcSelectCommand11.Parameters.Add(StringTable.Get(49854), OdbcType.NVarChar, 20);

				this.odbcInsertCommand8.CommandText = StringTable.Get(883786);
				this.odbcInsertCommand8.Parameters.Add(StringTable.Get(53548), OdbcType.NVarChar);
				this.odbcInsertCommand8.Parameters.Add(StringTable.Get(41169), OdbcType.DateTime, 0);
				this.odbcInsertCommand8.Parameters.Add(StringTable.Get(40268), OdbcType.NVarChar, 15);
				this.odbcInsertCommand8.Parameters.Add(StringTable.Get(4525), OdbcType.NVarChar);
				this.odbcInsertCommand8.Parameters.Add(StringTable.Get(36619), OdbcType.Double);
				this.odbcInsertCommand8.Parameters.Add(StringTable.Get(18336), OdbcType.Double);
				this.odbcInsertCommand8.Parameters.Add(StringTable.Get(17172), OdbcType.Double);
				this.odbcInsertCommand8.Parameters.Add(StringTable.Get(16723), OdbcType.Double);
				this.odbcInsertCommand8.Parameters.Add(StringTable.Get(17250), OdbcType.Double);
				this.odbcInsertCommand8.Parameters.Add(StringTable.Get(113444), OdbcType.NVarChar);
				this.odbcInsertCommand8.Parameters.Add(StringTable.Get(113618), OdbcType.NVarChar);
				this.odbcInsertCommand8.Parameters.Add(StringTable.Get(113609), OdbcType.Double);
				this.odbcInsertCommand8.Parameters.Add(StringTable.Get(93467), OdbcType.Double);
				this.odbcInsertCommand8.Parameters.Add(StringTable.Get(18157), OdbcType.NVarChar);
				this.odbcInsertCommand8.Parameters.Add(StringTable.Get(113606), OdbcType.NVarChar);
				this.odbcInsertCommand8.Parameters.Add(StringTable.Get(113662), OdbcType.NVarChar);
				this.odbcInsertCommand8.Parameters.Add(StringTable.Get(63739), OdbcType.Bit);
				this.odbcInsertCommand8.Parameters.Add(StringTable.Get(16761), OdbcType.NVarChar);
				this.odbcInsertCommand8.Parameters.Add(StringTable.Get(49854), OdbcType.NVarChar);
				this.odbcInsertCommand8.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar);

				this.odbcUpdateCommand7.CommandText = StringTable.Get(884584);
				this.odbcUpdateCommand7.Parameters.Add(StringTable.Get(53548), OdbcType.NVarChar);
				this.odbcUpdateCommand7.Parameters.Add(StringTable.Get(41169), OdbcType.DateTime, 0);
				this.odbcUpdateCommand7.Parameters.Add(StringTable.Get(40268), OdbcType.NVarChar, 15);
				this.odbcUpdateCommand7.Parameters.Add(StringTable.Get(4525), OdbcType.NVarChar);
				this.odbcUpdateCommand7.Parameters.Add(StringTable.Get(36619), OdbcType.Double);
				this.odbcUpdateCommand7.Parameters.Add(StringTable.Get(18336), OdbcType.Double);
				this.odbcUpdateCommand7.Parameters.Add(StringTable.Get(17172), OdbcType.Double);
				this.odbcUpdateCommand7.Parameters.Add(StringTable.Get(16723), OdbcType.Double);
				this.odbcUpdateCommand7.Parameters.Add(StringTable.Get(17250), OdbcType.Double);
				this.odbcUpdateCommand7.Parameters.Add(StringTable.Get(113444), OdbcType.NVarChar);
				this.odbcUpdateCommand7.Parameters.Add(StringTable.Get(113618), OdbcType.NVarChar);
				this.odbcUpdateCommand7.Parameters.Add(StringTable.Get(113609), OdbcType.Double);
				this.odbcUpdateCommand7.Parameters.Add(StringTable.Get(93467), OdbcType.Double);
				this.odbcUpdateCommand7.Parameters.Add(StringTable.Get(18157), OdbcType.NVarChar);
				this.odbcUpdateCommand7.Parameters.Add(StringTable.Get(113606), OdbcType.NVarChar);
				this.odbcUpdateCommand7.Parameters.Add(StringTable.Get(113662), OdbcType.NVarChar);
				this.odbcUpdateCommand7.Parameters.Add(StringTable.Get(63739), OdbcType.Bit);
				this.odbcUpdateCommand7.Parameters.Add(StringTable.Get(16761), OdbcType.NVarChar);
				this.odbcUpdateCommand7.Parameters.Add(StringTable.Get(49854), OdbcType.NVarChar);
				this.odbcUpdateCommand7.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar);
				this.odbcUpdateCommand7.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
				this.odbcDeleteCommand3.CommandText = StringTable.Get(884263);
				this.odbcDeleteCommand3.Parameters.Add(StringTable.Get(36886), OdbcType.Int);

				this.odbcSelectCommand12.CommandText = StringTable.Get(65331) + FrmMain.pszFalse + StringTable.Get(65452);
				this.odbcSelectCommand12.Parameters.Add(StringTable.Get(19073), OdbcType.NVarChar, 15);
				this.odbcInsertCommand9.CommandText = StringTable.Get(65117);
				this.odbcInsertCommand9.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
				this.odbcInsertCommand9.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
				this.odbcInsertCommand9.Parameters.Add(StringTable.Get(36322), OdbcType.NVarChar, 15);
				this.odbcInsertCommand9.Parameters.Add(StringTable.Get(36280), OdbcType.NVarChar, 15);
				this.odbcInsertCommand9.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
				this.odbcInsertCommand9.Parameters.Add(StringTable.Get(19073), OdbcType.NVarChar, 15);
				this.odbcInsertCommand9.Parameters.Add(StringTable.Get(36219), OdbcType.Bit);
				this.odbcInsertCommand9.Parameters.Add(StringTable.Get(16602), OdbcType.Double);
				this.odbcInsertCommand9.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
				this.odbcUpdateCommand8.CommandText = StringTable.Get(65272);
				this.odbcUpdateCommand8.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
				this.odbcUpdateCommand8.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
				this.odbcUpdateCommand8.Parameters.Add(StringTable.Get(36322), OdbcType.NVarChar, 15);
				this.odbcUpdateCommand8.Parameters.Add(StringTable.Get(36280), OdbcType.NVarChar, 15);
				this.odbcUpdateCommand8.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
				this.odbcUpdateCommand8.Parameters.Add(StringTable.Get(19073), OdbcType.NVarChar, 15);
				this.odbcUpdateCommand8.Parameters.Add(StringTable.Get(36219), OdbcType.Bit);
				this.odbcUpdateCommand8.Parameters.Add(StringTable.Get(16602), OdbcType.Double);
				this.odbcUpdateCommand8.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
				this.odbcUpdateCommand8.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
				this.odbcDeleteCommand4.CommandText = StringTable.Get(63755);
				this.odbcDeleteCommand4.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
				this.odbcSelectCommand13.CommandText = StringTable.Get(63782);
				this.odbcSelectCommand13.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
				this.odbcSelectCommand13.Parameters.Add(StringTable.Get(36322), OdbcType.NVarChar, 15);
				this.odbcSelectCommand13.Parameters.Add(StringTable.Get(36280), OdbcType.NVarChar, 15);
				this.odbcSelectCommand13.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
				this.odbcCommand12.CommandText = StringTable.Get(511196);
				this.odbcCommand12.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
				this.odbcCommand12.Parameters.Add(StringTable.Get(36322), OdbcType.NVarChar, 15);
				this.odbcCommand12.Parameters.Add(StringTable.Get(36280), OdbcType.NVarChar, 15);
				this.odbcCommand12.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
				this.odbcCommand12.Parameters.Add(StringTable.Get(4160), OdbcType.Double);
				this.odbcUpdateCommand9.CommandText = StringTable.Get(884472);
				this.odbcUpdateCommand9.Parameters.Add(StringTable.Get(33151), OdbcType.Double);
				this.odbcUpdateCommand9.Parameters.Add(StringTable.Get(51038), OdbcType.Double);
				this.odbcUpdateCommand9.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
				this.odbcDeleteCommand5.CommandText = StringTable.Get(53135);
				this.odbcDeleteCommand5.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
				if (FrmMain.piDatabase == 1)
				{
					this.odbcSelectCommand17.CommandText = StringTable.Get(884358) + FrmMain.pszFalse + StringTable.Get(51393);
				}
				else
				{
					this.odbcSelectCommand17.CommandText = StringTable.Get(883706) + FrmMain.pszFalse + StringTable.Get(51393);
				}
				this.odbcSelectCommand17.Parameters.Add(StringTable.Get(17979), OdbcType.DateTime, 0);
				if (FrmMain.psLanguage == StringTable.Get(4583))
				{
					this.odbcSelectCommand18.CommandText = StringTable.Get(877615);
				}
				else
				{
					this.odbcSelectCommand18.CommandText = StringTable.Get(878200);
				}
				this.odbcCommand7.CommandText = StringTable.Get(876953);
				this.odbcCommand7.Parameters.Add(StringTable.Get(18157), OdbcType.NVarChar, 13);
				this.odbcCommand7.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
				this.odbcCommand7.Parameters.Add(StringTable.Get(352202), OdbcType.NVarChar, 13);
				this.odbcCommand7.Parameters.Add(StringTable.Get(107461), OdbcType.NVarChar, 20);

				this.odbcInsertCommand11.CommandText = StringTable.Get(49217);
				this.odbcInsertCommand11.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
				this.odbcInsertCommand11.Parameters.Add(StringTable.Get(50112), OdbcType.NVarChar, 15);
				this.odbcInsertCommand11.Parameters.Add(StringTable.Get(50172), OdbcType.NVarChar, 15);
				this.odbcInsertCommand11.Parameters.Add(StringTable.Get(18157), OdbcType.NVarChar, 13);
				this.odbcInsertCommand11.Parameters.Add(StringTable.Get(50154), OdbcType.DateTime, 0);
				this.odbcInsertCommand11.Parameters.Add(StringTable.Get(36464), OdbcType.NVarChar, 100);
				this.odbcInsertCommand11.Parameters.Add(StringTable.Get(50144), OdbcType.NVarChar, 15);
				this.odbcInsertCommand11.Parameters.Add(StringTable.Get(18336), OdbcType.Double);
				this.odbcInsertCommand11.Parameters.Add(StringTable.Get(19628), OdbcType.NVarChar, 15);
				this.odbcInsertCommand11.Parameters.Add(StringTable.Get(50072), OdbcType.NVarChar, 15);
				this.odbcInsertCommand11.Parameters.Add(StringTable.Get(53507), OdbcType.NVarChar, 2);
				this.odbcInsertCommand11.Parameters.Add(StringTable.Get(36219), OdbcType.Bit);
				this.odbcInsertCommand11.Parameters.Add(StringTable.Get(50058), OdbcType.Double);
				this.odbcInsertCommand11.Parameters.Add(StringTable.Get(50050), OdbcType.Double);
				this.odbcInsertCommand11.Parameters.Add(StringTable.Get(50108), OdbcType.Double);
				this.odbcInsertCommand11.Parameters.Add(StringTable.Get(50100), OdbcType.Double);
				this.odbcInsertCommand11.Parameters.Add(StringTable.Get(50093), OdbcType.Double);
				this.odbcInsertCommand11.Parameters.Add(StringTable.Get(49753), OdbcType.NVarChar, 15);
				this.odbcInsertCommand11.Parameters.Add(StringTable.Get(49751), OdbcType.NVarChar, 20);
				this.odbcInsertCommand11.Parameters.Add(StringTable.Get(49728), OdbcType.NVarChar, 20);
				this.odbcInsertCommand11.Parameters.Add(StringTable.Get(49787), OdbcType.NVarChar, 15);
				this.odbcInsertCommand11.Parameters.Add(StringTable.Get(49783), OdbcType.NVarChar, 15);
				this.odbcInsertCommand11.Parameters.Add(StringTable.Get(42904), OdbcType.NVarChar, 15);
				this.odbcInsertCommand11.Parameters.Add(StringTable.Get(49763), OdbcType.DateTime, 0);
				this.odbcInsertCommand11.Parameters.Add(StringTable.Get(18224), OdbcType.NVarChar, 1);
				this.odbcInsertCommand11.Parameters.Add(StringTable.Get(49694), OdbcType.NVarChar, 2);
				this.odbcInsertCommand11.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);

				this.odbcInsertCommand12.CommandText = StringTable.Get(49681);
				this.odbcInsertCommand12.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
				this.odbcInsertCommand12.Parameters.Add(StringTable.Get(42904), OdbcType.NVarChar, 15);
				this.odbcInsertCommand12.Parameters.Add(StringTable.Get(4525), OdbcType.NVarChar, 100);
				this.odbcInsertCommand12.Parameters.Add(StringTable.Get(51048), OdbcType.Double);
				this.odbcInsertCommand12.Parameters.Add(StringTable.Get(18336), OdbcType.Double);
				this.odbcInsertCommand12.Parameters.Add(StringTable.Get(53507), OdbcType.NVarChar, 2);
				this.odbcInsertCommand12.Parameters.Add(StringTable.Get(49854), OdbcType.NVarChar, 25);
				this.odbcInsertCommand12.Parameters.Add(StringTable.Get(16723), OdbcType.Double);
				this.odbcInsertCommand12.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
			}
		}
	}
}
