// The step that FrmAccPeriod's save runs after the "Accounting Period" row is saved: the twelve
// monthly periods of the accounting year (table AccPeriod, which FrmMain reads into dvPeriodAC for
// GetAccountPeriod) follow the year's new start date.
using System;
using System.Data;
using System.Data.Odbc;

namespace LorveNia
{
	public partial class FrmAccPeriod
	{
		private void Do_After(DateTime dtStart)
		{
			OdbcCommand cmd = new OdbcCommand("DELETE FROM AccPeriod", FrmMain.ConnectionStd);
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();
			cmd.ExecuteNonQuery();
			cmd.CommandText = "INSERT INTO AccPeriod (AccPeriod, PeriodAC, PeriodFrom, PeriodTo, DateBegin, DateEnd, IsLocked) VALUES (?, ?, ?, ?, ?, ?, ?)";
			for (int i = 1; i <= 12; i++)
			{
				DateTime dtFrom = dtStart.AddMonths(i - 1), dtTo = dtStart.AddMonths(i).AddDays(-1);
				cmd.Parameters.Clear();
				cmd.Parameters.AddWithValue("AccPeriod", i);
				cmd.Parameters.AddWithValue("PeriodAC", i);
				cmd.Parameters.AddWithValue("PeriodFrom", dtFrom);
				cmd.Parameters.AddWithValue("PeriodTo", dtTo);
				cmd.Parameters.AddWithValue("DateBegin", dtFrom);
				cmd.Parameters.AddWithValue("DateEnd", dtTo);
				cmd.Parameters.AddWithValue("IsLocked", false);
				cmd.ExecuteNonQuery();
			}
			FrmMain.dvPeriodAC.Table.Clear();
			cmd.Parameters.Clear();
			cmd.CommandText = "SELECT * FROM AccPeriod";
			using (OdbcDataReader reader = cmd.ExecuteReader())
				FrmMain.dvPeriodAC.Table.Load(reader);
		}
	}
}
