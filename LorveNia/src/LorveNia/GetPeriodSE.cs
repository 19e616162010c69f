using System;

namespace LorveNia
{
    /// <summary>
    /// Works out the first and last day of a period for the report screens: Process takes an
    /// accounting period number, "Current" or "[CURRENTPERIOD]" (the period holding today) or
    /// "Daily" (today), and sets StartDate and EndDate from FrmMain's period table. A key it does
    /// not know (the hidden ones among them) gives today.
    /// </summary>
    public class GetPeriodSE
    {
        public DateTime StartDate = DateTime.Today, EndDate = DateTime.Today;

        public void Process(string period)
        {
            StartDate = EndDate = DateTime.Today;
            int number;
            if (period == "Current" || period == "[CURRENTPERIOD]")
            {
                number = FrmMain.GetAccountPeriod(DateTime.Today);
            }
            else if (!int.TryParse(period, out number))
            {
                return;
            }
            for (int i = 0; i < FrmMain.dvPeriodAC.Count; i++)
            {
                if (FrmMain.dvPeriodAC[i]["AccPeriod"].ToString() == number.ToString())
                {
                    StartDate = (DateTime)FrmMain.dvPeriodAC[i]["DateBegin"];
                    EndDate = (DateTime)FrmMain.dvPeriodAC[i]["DateEnd"];
                    return;
                }
            }
        }
    }
}
