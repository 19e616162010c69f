/*
 * Works out a monthly depreciation charge on a declining-balance schedule from an asset's cost, a
 * yearly rate and the number of months already booked. GetNextDepDecline first maps the month
 * count to a year of life from 1 to 20. It then rebuilds every earlier year's charge from the cost
 * and applies the rate to what is left. Each yearly figure is rounded with the decimal places and
 * midpoint mode read from FrmMain before it is subtracted for the next year, so rounded amounts
 * carry forward. The chosen year's charge is divided by twelve and rounded again, and no state is
 * kept between calls.
 */
using System;
using LorveNia;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class GeneralPurpose
    {
        /// <summary>
        /// Returns one twelfth of the declining-balance charge for the year that BookedMonths falls
        /// in. Cost is the original cost, not the current book value, because the method subtracts
        /// the earlier years itself. Rate is used as a plain multiplier, so a 20% rate has to be
        /// passed as 0.2, since 20 would multiply the cost twentyfold. A month count above 240
        /// leaves the year number at zero, matches no case and makes the method return 0.
        /// </summary>
        public double GetNextDepDecline(double Cost, double Rate, int BookedMonths)
        {

            // Stays 0 when no case below matches, which is how counts above 240 months come out as
            // 0 from the final division.
            double NextNextDepDecline = 0;
            // Converting the count to a double before dividing keeps the division by 12 from being
            // integer division, which would drop the part-year. Rounding to five places cannot
            // move a value onto a whole number, because any count that is not a multiple of 12
            // leaves a fraction of at least 1/12 (0.08333). For example, 13 months gives 1.08333
            // and 24 months gives exactly 2.
            double Years = Math.Round(double.Parse(BookedMonths.ToString()) / 12, 5);
            // Zero means the count is out of range; only the two branches below set it to a value
            // from 1 to 20.
            int YearNo = 0;
            // Zero and negative counts also satisfy this test, so they are charged as the first
            // year. A full 12 months is still year 1, because Years is exactly 1. Counts from 13
            // to 24 give year 2, since Ceiling lifts any part-year to the next whole year. Exactly
            // 240 months gives Years 20 and year 20, while 241 gives 20.08333, fails the second
            // test and leaves YearNo at 0.
            if (Years <= 1)
                YearNo = 1;
            else if (Years <= 20)
                YearNo = (int)Math.Ceiling(Years);

            // Each case N recomputes years 1 to N-1 from scratch and then applies Rate to the cost
            // less their sum. Before rounding, year N works out to Cost*Rate*(1-Rate)^(N-1).
            // Because each year is rounded before it is subtracted, the actual figures follow the
            // rounded schedule instead. The worked numbers below assume Cost 1000, Rate 0.2 and
            // two decimal places.
            switch (YearNo)
            {
                case 1:
                    // First year: the rate is applied to the whole cost, so 1000 at 0.2 gives 200.
                    // FrmMain.piDecimal is passed as the digits argument of Math.Round, which
                    // throws ArgumentOutOfRangeException for values outside 0 to 15.
                    // FrmMain.pMRound decides how exact midpoints such as 0.125 at two places are
                    // settled. Both are read on every call, so changing them changes the next
                    // result. A zero cost or zero rate gives 0, and a negative cost gives a
                    // negative charge.
                    NextNextDepDecline = Math.Round(Cost * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    break;
                case 2:
                    // Second year: the base is the cost less the unrounded first-year product
                    // Cost*Rate, whereas the later cases subtract the rounded FirstYear figure.
                    // The two agree whenever Cost*Rate needs no rounding, so (1000 - 200) * 0.2 =
                    // 160. With Rate 1 the base is Cost - Cost, so year 2 and every later year
                    // come out as 0.
                    NextNextDepDecline = Math.Round(((Cost - Cost * Rate) * Rate), FrmMain.piDecimal, FrmMain.pMRound);
                    break;
                case 3:
                    // From this case on, the earlier years are recomputed with the same formulas
                    // as the lower cases. Any change to one year's formula therefore has to be
                    // repeated in every case that contains that year. The locals carry a
                    // case-number suffix because all switch sections share one declaration space
                    // in C#, where a name can be declared only once.
                    double FirstYear3 = Math.Round(Cost * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SecondYear3 = Math.Round(((Cost - Cost * Rate) * Rate), FrmMain.piDecimal, FrmMain.pMRound);
                    // Third year: 1000 - (200 + 160) = 640, which at 0.2 gives 128.
                    NextNextDepDecline = Math.Round((Cost - (FirstYear3 + SecondYear3)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    break;
                case 4:
                    double FirstYear4 = Math.Round(Cost * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    // The second-year term keeps the unrounded-base form from case 2 in this case
                    // and in every case after it.
                    double SecondYear4 = Math.Round(((Cost - Cost * Rate) * Rate), FrmMain.piDecimal, FrmMain.pMRound);
                    double ThirdYear4 = Math.Round((Cost - (FirstYear4 + SecondYear4)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    // Fourth year: the first three years total 488, leaving 512, which gives
                    // 102.4.
                    NextNextDepDecline = Math.Round((Cost - (FirstYear4 + SecondYear4 + ThirdYear4)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    break;
                case 5:
                    // Only the case that matches runs its chain, so the work per call grows with
                    // the year: year 5 performs five roundings and year 20 performs twenty.
                    double FirstYear5 = Math.Round(Cost * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SecondYear5 = Math.Round(((Cost - Cost * Rate) * Rate), FrmMain.piDecimal, FrmMain.pMRound);
                    double ThirdYear5 = Math.Round((Cost - (FirstYear5 + SecondYear5)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FourthYear5 = Math.Round((Cost - (FirstYear5 + SecondYear5 + ThirdYear5)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    // Fifth year: 1000 - 590.4 = 409.6, which at 0.2 gives 81.92.
                    NextNextDepDecline = Math.Round((Cost - (FirstYear5 + SecondYear5 + ThirdYear5 + FourthYear5)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    break;
                case 6:
                    double FirstYear6 = Math.Round(Cost * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SecondYear6 = Math.Round(((Cost - Cost * Rate) * Rate), FrmMain.piDecimal, FrmMain.pMRound);
                    double ThirdYear6 = Math.Round((Cost - (FirstYear6 + SecondYear6)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FourthYear6 = Math.Round((Cost - (FirstYear6 + SecondYear6 + ThirdYear6)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FifthYear6 = Math.Round((Cost - (FirstYear6 + SecondYear6 + ThirdYear6 + FourthYear6)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    // Sixth year: 327.68 * 0.2 = 65.536, which rounds to 65.54 at two places.
                    NextNextDepDecline = Math.Round((Cost - (FirstYear6 + SecondYear6 + ThirdYear6 + FourthYear6 + FifthYear6)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    break;
                case 7:
                    double FirstYear7 = Math.Round(Cost * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SecondYear7 = Math.Round(((Cost - Cost * Rate) * Rate), FrmMain.piDecimal, FrmMain.pMRound);
                    double ThirdYear7 = Math.Round((Cost - (FirstYear7 + SecondYear7)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FourthYear7 = Math.Round((Cost - (FirstYear7 + SecondYear7 + ThirdYear7)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FifthYear7 = Math.Round((Cost - (FirstYear7 + SecondYear7 + ThirdYear7 + FourthYear7)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    // SixthYear7 holds the rounded 65.54, so the seventh-year base is 1000 -
                    // 737.86 = 262.14 rather than the unrounded 262.144. The charge is 52.428,
                    // which rounds to 52.43.
                    double SixthYear7 = Math.Round((Cost - (FirstYear7 + SecondYear7 + ThirdYear7 + FourthYear7 + FifthYear7)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    // Seventh year: the running example gives 52.43, the same value as SixthYear8
                    // in the next case, because each case repeats the identical chain.
                    NextNextDepDecline = Math.Round((Cost - (FirstYear7 + SecondYear7 + ThirdYear7 + FourthYear7 + FifthYear7 + SixthYear7)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    break;
                case 8:
                    double FirstYear8 = Math.Round(Cost * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SecondYear8 = Math.Round(((Cost - Cost * Rate) * Rate), FrmMain.piDecimal, FrmMain.pMRound);
                    double ThirdYear8 = Math.Round((Cost - (FirstYear8 + SecondYear8)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FourthYear8 = Math.Round((Cost - (FirstYear8 + SecondYear8 + ThirdYear8)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    // The sum inside each later term grows by one previous year per line, and
                    // every term in it is already rounded, so the rounding of each year flows into
                    // all later years.
                    double FifthYear8 = Math.Round((Cost - (FirstYear8 + SecondYear8 + ThirdYear8 + FourthYear8)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SixthYear8 = Math.Round((Cost - (FirstYear8 + SecondYear8 + ThirdYear8 + FourthYear8 + FifthYear8)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SventhYear8 = Math.Round((Cost - (FirstYear8 + SecondYear8 + ThirdYear8 + FourthYear8 + FifthYear8 + SixthYear8)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    // Eighth year: 1000 - 790.29 = 209.71, and 209.71 * 0.2 = 41.942, which rounds
                    // to 41.94.
                    NextNextDepDecline = Math.Round((Cost - (FirstYear8 + SecondYear8 + ThirdYear8 + FourthYear8 + FifthYear8 + SixthYear8 + SventhYear8)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    break;
                case 9:
                    double FirstYear9 = Math.Round(Cost * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SecondYear9= Math.Round(((Cost - Cost * Rate) * Rate), FrmMain.piDecimal, FrmMain.pMRound);
                    double ThirdYear9 = Math.Round((Cost - (FirstYear9 + SecondYear9)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FourthYear9= Math.Round((Cost - (FirstYear9 + SecondYear9 + ThirdYear9)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FifthYear9 = Math.Round((Cost - (FirstYear9 + SecondYear9 + ThirdYear9 + FourthYear9)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SixthYear9 = Math.Round((Cost - (FirstYear9 + SecondYear9 + ThirdYear9 + FourthYear9 + FifthYear9)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SventhYear9 = Math.Round((Cost - (FirstYear9 + SecondYear9 + ThirdYear9 + FourthYear9 + FifthYear9 + SixthYear9)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double EightYear9 = Math.Round((Cost - (FirstYear9 + SecondYear9 + ThirdYear9 + FourthYear9 + FifthYear9 + SixthYear9 + SventhYear9)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    // Ninth year: the first eight years total 832.23, leaving 167.77, which gives
                    // 33.554 and rounds to 33.55.
                    NextNextDepDecline = Math.Round((Cost - (FirstYear9 + SecondYear9 + ThirdYear9 + FourthYear9 + FifthYear9 + SixthYear9 + SventhYear9 + EightYear9)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    break;
                case 10:
                    double FirstYear10 = Math.Round(Cost * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SecondYear10 = Math.Round(((Cost - Cost * Rate) * Rate), FrmMain.piDecimal, FrmMain.pMRound);
                    double ThirdYear10 = Math.Round((Cost - (FirstYear10 + SecondYear10)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FourthYear10 = Math.Round((Cost - (FirstYear10 + SecondYear10 + ThirdYear10)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FifthYear10 = Math.Round((Cost - (FirstYear10 + SecondYear10 + ThirdYear10 + FourthYear10)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SixthYear10 = Math.Round((Cost - (FirstYear10 + SecondYear10 + ThirdYear10 + FourthYear10 + FifthYear10)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SventhYear10 = Math.Round((Cost - (FirstYear10 + SecondYear10 + ThirdYear10 + FourthYear10 + FifthYear10 + SixthYear10)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double EightYear10 = Math.Round((Cost - (FirstYear10 + SecondYear10 + ThirdYear10 + FourthYear10 + FifthYear10 + SixthYear10 + SventhYear10)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double NineYear10 = Math.Round((Cost - (FirstYear10 + SecondYear10 + ThirdYear10 + FourthYear10 + FifthYear10 + SixthYear10 + SventhYear10 + EightYear10)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    // Tenth year: 865.78 has been charged, leaving 134.22, which gives 26.844 and
                    // rounds to 26.84.
                    NextNextDepDecline = Math.Round((Cost - (FirstYear10 + SecondYear10 + ThirdYear10 + FourthYear10 + FifthYear10 + SixthYear10 + SventhYear10 + EightYear10 + NineYear10)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    break;
                case 11:
                    double FirstYear11 = Math.Round(Cost * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SecondYear11 = Math.Round(((Cost - Cost * Rate) * Rate), FrmMain.piDecimal, FrmMain.pMRound);
                    double ThirdYear11 = Math.Round((Cost - (FirstYear11 + SecondYear11)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FourthYear11 = Math.Round((Cost - (FirstYear11 + SecondYear11 + ThirdYear11)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FifthYear11 = Math.Round((Cost - (FirstYear11 + SecondYear11 + ThirdYear11 + FourthYear11)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SixthYear11 = Math.Round((Cost - (FirstYear11 + SecondYear11 + ThirdYear11 + FourthYear11 + FifthYear11)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SventhYear11 = Math.Round((Cost - (FirstYear11 + SecondYear11 + ThirdYear11 + FourthYear11 + FifthYear11 + SixthYear11)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double EightYear11 = Math.Round((Cost - (FirstYear11 + SecondYear11 + ThirdYear11 + FourthYear11 + FifthYear11 + SixthYear11 + SventhYear11)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double NineYear11 = Math.Round((Cost - (FirstYear11 + SecondYear11 + ThirdYear11 + FourthYear11 + FifthYear11 + SixthYear11 + SventhYear11 + EightYear11)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double TenYear11 = Math.Round((Cost - (FirstYear11 + SecondYear11 + ThirdYear11 + FourthYear11 + FifthYear11 + SixthYear11 + SventhYear11 + EightYear11 + NineYear11)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    // Eleventh year: 107.38 remains, which gives 21.476 and rounds to 21.48.
                    NextNextDepDecline = Math.Round((Cost - (FirstYear11 + SecondYear11 + ThirdYear11 + FourthYear11 + FifthYear11 + SixthYear11 + SventhYear11 + EightYear11 + NineYear11 + TenYear11)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    break;
                case 12:
                    double FirstYear12 = Math.Round(Cost * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SecondYear12 = Math.Round(((Cost - Cost * Rate) * Rate), FrmMain.piDecimal, FrmMain.pMRound);
                    double ThirdYear12 = Math.Round((Cost - (FirstYear12 + SecondYear12)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FourthYear12 = Math.Round((Cost - (FirstYear12 + SecondYear12 + ThirdYear12)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FifthYear12 = Math.Round((Cost - (FirstYear12 + SecondYear12 + ThirdYear12 + FourthYear12)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SixthYear12 = Math.Round((Cost - (FirstYear12 + SecondYear12 + ThirdYear12 + FourthYear12 + FifthYear12)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SventhYear12 = Math.Round((Cost - (FirstYear12 + SecondYear12 + ThirdYear12 + FourthYear12 + FifthYear12 + SixthYear12)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double EightYear12 = Math.Round((Cost - (FirstYear12 + SecondYear12 + ThirdYear12 + FourthYear12 + FifthYear12 + SixthYear12 + SventhYear12)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double NineYear12 = Math.Round((Cost - (FirstYear12 + SecondYear12 + ThirdYear12 + FourthYear12 + FifthYear12 + SixthYear12 + SventhYear12 + EightYear12)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double TenYear12 = Math.Round((Cost - (FirstYear12 + SecondYear12 + ThirdYear12 + FourthYear12 + FifthYear12 + SixthYear12 + SventhYear12 + EightYear12 + NineYear12)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double ElevenYear12 = Math.Round((Cost - (FirstYear12 + SecondYear12 + ThirdYear12 + FourthYear12 + FifthYear12 + SixthYear12 + SventhYear12 + EightYear12 + NineYear12 + TenYear12)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    // Twelfth year: 85.90 remains, which gives exactly 17.18, so no rounding is
                    // needed.
                    NextNextDepDecline = Math.Round((Cost - (FirstYear12 + SecondYear12 + ThirdYear12 + FourthYear12 + FifthYear12 + SixthYear12 + SventhYear12 + EightYear12 + NineYear12 + TenYear12 + ElevenYear12)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    break;
                case 13:
                    double FirstYear13 = Math.Round(Cost * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SecondYear13 = Math.Round(((Cost - Cost * Rate) * Rate), FrmMain.piDecimal, FrmMain.pMRound);
                    double ThirdYear13 = Math.Round((Cost - (FirstYear13 + SecondYear13)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FourthYear13 = Math.Round((Cost - (FirstYear13 + SecondYear13 + ThirdYear13)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FifthYear13 = Math.Round((Cost - (FirstYear13 + SecondYear13 + ThirdYear13 + FourthYear13)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SixthYear13 = Math.Round((Cost - (FirstYear13 + SecondYear13 + ThirdYear13 + FourthYear13 + FifthYear13)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SventhYear13 = Math.Round((Cost - (FirstYear13 + SecondYear13 + ThirdYear13 + FourthYear13 + FifthYear13 + SixthYear13)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double EightYear13 = Math.Round((Cost - (FirstYear13 + SecondYear13 + ThirdYear13 + FourthYear13 + FifthYear13 + SixthYear13 + SventhYear13)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double NineYear13 = Math.Round((Cost - (FirstYear13 + SecondYear13 + ThirdYear13 + FourthYear13 + FifthYear13 + SixthYear13 + SventhYear13 + EightYear13)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double TenYear13 = Math.Round((Cost - (FirstYear13 + SecondYear13 + ThirdYear13 + FourthYear13 + FifthYear13 + SixthYear13 + SventhYear13 + EightYear13 + NineYear13)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double ElevenYear13 = Math.Round((Cost - (FirstYear13 + SecondYear13 + ThirdYear13 + FourthYear13 + FifthYear13 + SixthYear13 + SventhYear13 + EightYear13 + NineYear13 + TenYear13)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    // The eleven-year sum here is 931.28 in the running example, the base that the
                    // next line's charge uses.
                    double TwevlelYear13 = Math.Round((Cost - (FirstYear13 + SecondYear13 + ThirdYear13 + FourthYear13 + FifthYear13 + SixthYear13 + SventhYear13 + EightYear13 + NineYear13 + TenYear13 + ElevenYear13)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);

                    // Thirteenth year: 68.72 remains, which gives 13.744 and rounds to 13.74.
                    NextNextDepDecline = Math.Round((Cost - (FirstYear13 + SecondYear13 + ThirdYear13 + FourthYear13 + FifthYear13 + SixthYear13 + SventhYear13 + EightYear13 + NineYear13 + TenYear13 + ElevenYear13 + TwevlelYear13)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    break;
                case 14:
                    double FirstYear14 = Math.Round(Cost * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SecondYear14 = Math.Round(((Cost - Cost * Rate) * Rate), FrmMain.piDecimal, FrmMain.pMRound);
                    double ThirdYear14 = Math.Round((Cost - (FirstYear14 + SecondYear14)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FourthYear14 = Math.Round((Cost - (FirstYear14 + SecondYear14 + ThirdYear14)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FifthYear14 = Math.Round((Cost - (FirstYear14 + SecondYear14 + ThirdYear14 + FourthYear14)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SixthYear14 = Math.Round((Cost - (FirstYear14 + SecondYear14 + ThirdYear14 + FourthYear14 + FifthYear14)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SventhYear14 = Math.Round((Cost - (FirstYear14 + SecondYear14 + ThirdYear14 + FourthYear14 + FifthYear14 + SixthYear14)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double EightYear14 = Math.Round((Cost - (FirstYear14 + SecondYear14 + ThirdYear14 + FourthYear14 + FifthYear14 + SixthYear14 + SventhYear14)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double NineYear14 = Math.Round((Cost - (FirstYear14 + SecondYear14 + ThirdYear14 + FourthYear14 + FifthYear14 + SixthYear14 + SventhYear14 + EightYear14)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double TenYear14 = Math.Round((Cost - (FirstYear14 + SecondYear14 + ThirdYear14 + FourthYear14 + FifthYear14 + SixthYear14 + SventhYear14 + EightYear14 + NineYear14)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double ElevenYear14 = Math.Round((Cost - (FirstYear14 + SecondYear14 + ThirdYear14 + FourthYear14 + FifthYear14 + SixthYear14 + SventhYear14 + EightYear14 + NineYear14 + TenYear14)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double TwevlelYear14 = Math.Round((Cost - (FirstYear14 + SecondYear14 + ThirdYear14 + FourthYear14 + FifthYear14 + SixthYear14 + SventhYear14 + EightYear14 + NineYear14 + TenYear14 + ElevenYear14)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);

                    // Fourteenth year: 54.98 remains, and 10.996 rounds up to 11.00. This shows
                    // that rounding can raise a year's figure as well as lower it, which in turn
                    // slightly lowers the base for every later year.
                    NextNextDepDecline = Math.Round((Cost - (FirstYear14 + SecondYear14 + ThirdYear14 + FourthYear14 + FifthYear14 + SixthYear14 + SventhYear14 + EightYear14 + NineYear14 + TenYear14 + ElevenYear14 + TwevlelYear14)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    break;

                case 15:
                    double FirstYear15 = Math.Round(Cost * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SecondYear15 = Math.Round(((Cost - Cost * Rate) * Rate), FrmMain.piDecimal, FrmMain.pMRound);
                    double ThirdYear15 = Math.Round((Cost - (FirstYear15 + SecondYear15)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FourthYear15 = Math.Round((Cost - (FirstYear15 + SecondYear15 + ThirdYear15)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FifthYear15 = Math.Round((Cost - (FirstYear15 + SecondYear15 + ThirdYear15 + FourthYear15)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SixthYear15 = Math.Round((Cost - (FirstYear15 + SecondYear15 + ThirdYear15 + FourthYear15 + FifthYear15)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SventhYear15 = Math.Round((Cost - (FirstYear15 + SecondYear15 + ThirdYear15 + FourthYear15 + FifthYear15 + SixthYear15)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double EightYear15 = Math.Round((Cost - (FirstYear15 + SecondYear15 + ThirdYear15 + FourthYear15 + FifthYear15 + SixthYear15 + SventhYear15)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double NineYear15 = Math.Round((Cost - (FirstYear15 + SecondYear15 + ThirdYear15 + FourthYear15 + FifthYear15 + SixthYear15 + SventhYear15 + EightYear15)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double TenYear15 = Math.Round((Cost - (FirstYear15 + SecondYear15 + ThirdYear15 + FourthYear15 + FifthYear15 + SixthYear15 + SventhYear15 + EightYear15 + NineYear15)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double ElevenYear15 = Math.Round((Cost - (FirstYear15 + SecondYear15 + ThirdYear15 + FourthYear15 + FifthYear15 + SixthYear15 + SventhYear15 + EightYear15 + NineYear15 + TenYear15)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double TwevlelYear15 = Math.Round((Cost - (FirstYear15 + SecondYear15 + ThirdYear15 + FourthYear15 + FifthYear15 + SixthYear15 + SventhYear15 + EightYear15 + NineYear15 + TenYear15 + ElevenYear15)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double ThirteenYear15 = Math.Round((Cost - (FirstYear15 + SecondYear15 + ThirdYear15 + FourthYear15 + FifthYear15 + SixthYear15 + SventhYear15 + EightYear15 + NineYear15 + TenYear15 + ElevenYear15 + TwevlelYear15)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);

                    // Fifteenth year: 956.02 has been charged, leaving 43.98, which gives 8.796
                    // and rounds to 8.80.
                    NextNextDepDecline = Math.Round((Cost - (FirstYear15 + SecondYear15 + ThirdYear15 + FourthYear15 + FifthYear15 + SixthYear15 + SventhYear15 + EightYear15 + NineYear15 + TenYear15 + ElevenYear15 + TwevlelYear15 + ThirteenYear15)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    break;
                case 16:
                    double FirstYear16 = Math.Round(Cost * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SecondYear16 = Math.Round(((Cost - Cost * Rate) * Rate), FrmMain.piDecimal, FrmMain.pMRound);
                    double ThirdYear16 = Math.Round((Cost - (FirstYear16 + SecondYear16)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FourthYear16 = Math.Round((Cost - (FirstYear16 + SecondYear16 + ThirdYear16)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FifthYear16 = Math.Round((Cost - (FirstYear16 + SecondYear16 + ThirdYear16 + FourthYear16)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SixthYear16 = Math.Round((Cost - (FirstYear16 + SecondYear16 + ThirdYear16 + FourthYear16 + FifthYear16)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SventhYear16 = Math.Round((Cost - (FirstYear16 + SecondYear16 + ThirdYear16 + FourthYear16 + FifthYear16 + SixthYear16)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double EightYear16 = Math.Round((Cost - (FirstYear16 + SecondYear16 + ThirdYear16 + FourthYear16 + FifthYear16 + SixthYear16 + SventhYear16)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double NineYear16 = Math.Round((Cost - (FirstYear16 + SecondYear16 + ThirdYear16 + FourthYear16 + FifthYear16 + SixthYear16 + SventhYear16 + EightYear16)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double TenYear16 = Math.Round((Cost - (FirstYear16 + SecondYear16 + ThirdYear16 + FourthYear16 + FifthYear16 + SixthYear16 + SventhYear16 + EightYear16 + NineYear16)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double ElevenYear16 = Math.Round((Cost - (FirstYear16 + SecondYear16 + ThirdYear16 + FourthYear16 + FifthYear16 + SixthYear16 + SventhYear16 + EightYear16 + NineYear16 + TenYear16)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double TwevlelYear16 = Math.Round((Cost - (FirstYear16 + SecondYear16 + ThirdYear16 + FourthYear16 + FifthYear16 + SixthYear16 + SventhYear16 + EightYear16 + NineYear16 + TenYear16 + ElevenYear16)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double ThirteenYear16 = Math.Round((Cost - (FirstYear16 + SecondYear16 + ThirdYear16 + FourthYear16 + FifthYear16 + SixthYear16 + SventhYear16 + EightYear16 + NineYear16 + TenYear16 + ElevenYear16 + TwevlelYear16)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FourteenYear16 = Math.Round((Cost - (FirstYear16 + SecondYear16 + ThirdYear16 + FourthYear16 + FifthYear16 + SixthYear16 + SventhYear16 + EightYear16 + NineYear16 + TenYear16 + ElevenYear16 + TwevlelYear16 + ThirteenYear16)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);


                    // Sixteenth year: 35.18 remains, which gives 7.036 and rounds to 7.04.
                    NextNextDepDecline = Math.Round((Cost - (FirstYear16 + SecondYear16 + ThirdYear16 + FourthYear16 + FifthYear16 + SixthYear16 + SventhYear16 + EightYear16 + NineYear16 + TenYear16 + ElevenYear16 + TwevlelYear16 + ThirteenYear16 + FourteenYear16)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    break;
                case 17:
                    double FirstYear17 = Math.Round(Cost * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SecondYear17 = Math.Round(((Cost - Cost * Rate) * Rate), FrmMain.piDecimal, FrmMain.pMRound);
                    double ThirdYear17 = Math.Round((Cost - (FirstYear17 + SecondYear17)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FourthYear17 = Math.Round((Cost - (FirstYear17 + SecondYear17 + ThirdYear17)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FifthYear17 = Math.Round((Cost - (FirstYear17 + SecondYear17 + ThirdYear17 + FourthYear17)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SixthYear17 = Math.Round((Cost - (FirstYear17 + SecondYear17 + ThirdYear17 + FourthYear17 + FifthYear17)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SventhYear17 = Math.Round((Cost - (FirstYear17 + SecondYear17 + ThirdYear17 + FourthYear17 + FifthYear17 + SixthYear17)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double EightYear17 = Math.Round((Cost - (FirstYear17 + SecondYear17 + ThirdYear17 + FourthYear17 + FifthYear17 + SixthYear17 + SventhYear17)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double NineYear17 = Math.Round((Cost - (FirstYear17 + SecondYear17 + ThirdYear17 + FourthYear17 + FifthYear17 + SixthYear17 + SventhYear17 + EightYear17)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double TenYear17 = Math.Round((Cost - (FirstYear17 + SecondYear17 + ThirdYear17 + FourthYear17 + FifthYear17 + SixthYear17 + SventhYear17 + EightYear17 + NineYear17)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double ElevenYear17 = Math.Round((Cost - (FirstYear17 + SecondYear17 + ThirdYear17 + FourthYear17 + FifthYear17 + SixthYear17 + SventhYear17 + EightYear17 + NineYear17 + TenYear17)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double TwevlelYear17 = Math.Round((Cost - (FirstYear17 + SecondYear17 + ThirdYear17 + FourthYear17 + FifthYear17 + SixthYear17 + SventhYear17 + EightYear17 + NineYear17 + TenYear17 + ElevenYear17)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double ThirteenYear17 = Math.Round((Cost - (FirstYear17 + SecondYear17 + ThirdYear17 + FourthYear17 + FifthYear17 + SixthYear17 + SventhYear17 + EightYear17 + NineYear17 + TenYear17 + ElevenYear17 + TwevlelYear17)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FourteenYear17 = Math.Round((Cost - (FirstYear17 + SecondYear17 + ThirdYear17 + FourthYear17 + FifthYear17 + SixthYear17 + SventhYear17 + EightYear17 + NineYear17 + TenYear17 + ElevenYear17 + TwevlelYear17 + ThirteenYear17)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    // This is the longest chain so far in which every operand is a rounded figure,
                    // so the sum matches adding the rounded yearly charges by hand.
                    double FifteenYear17 = Math.Round((Cost - (FirstYear17 + SecondYear17 + ThirdYear17 + FourthYear17 + FifthYear17 + SixthYear17 + SventhYear17 + EightYear17 + NineYear17 + TenYear17 + ElevenYear17 + TwevlelYear17 + ThirteenYear17+FourteenYear17)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);

                    // Seventeenth year: 28.14 remains, which gives 5.628 and rounds to 5.63.
                    NextNextDepDecline = Math.Round((Cost - (FirstYear17 + SecondYear17 + ThirdYear17 + FourthYear17 + FifthYear17 + SixthYear17 + SventhYear17 + EightYear17 + NineYear17 + TenYear17 + ElevenYear17 + TwevlelYear17 + ThirteenYear17 + FourteenYear17+FifteenYear17)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    break;
                case 18:
                    double FirstYear18 = Math.Round(Cost * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SecondYear18 = Math.Round(((Cost - Cost * Rate) * Rate), FrmMain.piDecimal, FrmMain.pMRound);
                    double ThirdYear18 = Math.Round((Cost - (FirstYear18 + SecondYear18)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FourthYear18 = Math.Round((Cost - (FirstYear18 + SecondYear18 + ThirdYear18)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FifthYear18 = Math.Round((Cost - (FirstYear18 + SecondYear18 + ThirdYear18 + FourthYear18)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SixthYear18 = Math.Round((Cost - (FirstYear18 + SecondYear18 + ThirdYear18 + FourthYear18 + FifthYear18)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SventhYear18 = Math.Round((Cost - (FirstYear18 + SecondYear18 + ThirdYear18 + FourthYear18 + FifthYear18 + SixthYear18)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double EightYear18 = Math.Round((Cost - (FirstYear18 + SecondYear18 + ThirdYear18 + FourthYear18 + FifthYear18 + SixthYear18 + SventhYear18)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double NineYear18 = Math.Round((Cost - (FirstYear18 + SecondYear18 + ThirdYear18 + FourthYear18 + FifthYear18 + SixthYear18 + SventhYear18 + EightYear18)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double TenYear18 = Math.Round((Cost - (FirstYear18 + SecondYear18 + ThirdYear18 + FourthYear18 + FifthYear18 + SixthYear18 + SventhYear18 + EightYear18 + NineYear18)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double ElevenYear18 = Math.Round((Cost - (FirstYear18 + SecondYear18 + ThirdYear18 + FourthYear18 + FifthYear18 + SixthYear18 + SventhYear18 + EightYear18 + NineYear18 + TenYear18)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double TwevlelYear18 = Math.Round((Cost - (FirstYear18 + SecondYear18 + ThirdYear18 + FourthYear18 + FifthYear18 + SixthYear18 + SventhYear18 + EightYear18 + NineYear18 + TenYear18 + ElevenYear18)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double ThirteenYear18 = Math.Round((Cost - (FirstYear18 + SecondYear18 + ThirdYear18 + FourthYear18 + FifthYear18 + SixthYear18 + SventhYear18 + EightYear18 + NineYear18 + TenYear18 + ElevenYear18 + TwevlelYear18)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FourteenYear18 = Math.Round((Cost - (FirstYear18 + SecondYear18 + ThirdYear18 + FourthYear18 + FifthYear18 + SixthYear18 + SventhYear18 + EightYear18 + NineYear18 + TenYear18 + ElevenYear18 + TwevlelYear18 + ThirteenYear18)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FifteenYear18 = Math.Round((Cost - (FirstYear18 + SecondYear18 + ThirdYear18 + FourthYear18 + FifthYear18 + SixthYear18 + SventhYear18 + EightYear18 + NineYear18 + TenYear18 + ElevenYear18 + TwevlelYear18 + ThirteenYear18 + FourteenYear18)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SixteenYear18 = Math.Round((Cost - (FirstYear18 + SecondYear18 + ThirdYear18 + FourthYear18 + FifthYear18 + SixthYear18 + SventhYear18 + EightYear18 + NineYear18 + TenYear18 + ElevenYear18 + TwevlelYear18 + ThirteenYear18 + FourteenYear18 + FifteenYear18)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);

                    // Eighteenth year: 977.49 has been charged, leaving 22.51, which gives 4.502
                    // and rounds to 4.50.
                    NextNextDepDecline = Math.Round((Cost - (FirstYear18 + SecondYear18 + ThirdYear18 + FourthYear18 + FifthYear18 + SixthYear18 + SventhYear18 + EightYear18 + NineYear18 + TenYear18 + ElevenYear18 + TwevlelYear18 + ThirteenYear18 + FourteenYear18 + FifteenYear18 + SixteenYear18)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    break;
                case 19:
                    double FirstYear19 = Math.Round(Cost * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SecondYear19 = Math.Round(((Cost - Cost * Rate) * Rate), FrmMain.piDecimal, FrmMain.pMRound);
                    double ThirdYear19 = Math.Round((Cost - (FirstYear19 + SecondYear19)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FourthYear19 = Math.Round((Cost - (FirstYear19 + SecondYear19 + ThirdYear19)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FifthYear19 = Math.Round((Cost - (FirstYear19 + SecondYear19 + ThirdYear19 + FourthYear19)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SixthYear19 = Math.Round((Cost - (FirstYear19 + SecondYear19 + ThirdYear19 + FourthYear19 + FifthYear19)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SventhYear19 = Math.Round((Cost - (FirstYear19 + SecondYear19 + ThirdYear19 + FourthYear19 + FifthYear19 + SixthYear19)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double EightYear19 = Math.Round((Cost - (FirstYear19 + SecondYear19 + ThirdYear19 + FourthYear19 + FifthYear19 + SixthYear19 + SventhYear19)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double NineYear19 = Math.Round((Cost - (FirstYear19 + SecondYear19 + ThirdYear19 + FourthYear19 + FifthYear19 + SixthYear19 + SventhYear19 + EightYear19)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double TenYear19 = Math.Round((Cost - (FirstYear19 + SecondYear19 + ThirdYear19 + FourthYear19 + FifthYear19 + SixthYear19 + SventhYear19 + EightYear19 + NineYear19)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double ElevenYear19 = Math.Round((Cost - (FirstYear19 + SecondYear19 + ThirdYear19 + FourthYear19 + FifthYear19 + SixthYear19 + SventhYear19 + EightYear19 + NineYear19 + TenYear19)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double TwevlelYear19 = Math.Round((Cost - (FirstYear19 + SecondYear19 + ThirdYear19 + FourthYear19 + FifthYear19 + SixthYear19 + SventhYear19 + EightYear19 + NineYear19 + TenYear19 + ElevenYear19)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double ThirteenYear19 = Math.Round((Cost - (FirstYear19 + SecondYear19 + ThirdYear19 + FourthYear19 + FifthYear19 + SixthYear19 + SventhYear19 + EightYear19 + NineYear19 + TenYear19 + ElevenYear19 + TwevlelYear19)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FourteenYear19 = Math.Round((Cost - (FirstYear19 + SecondYear19 + ThirdYear19 + FourthYear19 + FifthYear19 + SixthYear19 + SventhYear19 + EightYear19 + NineYear19 + TenYear19 + ElevenYear19 + TwevlelYear19 + ThirteenYear19)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FifteenYear19 = Math.Round((Cost - (FirstYear19 + SecondYear19 + ThirdYear19 + FourthYear19 + FifthYear19 + SixthYear19 + SventhYear19 + EightYear19 + NineYear19 + TenYear19 + ElevenYear19 + TwevlelYear19 + ThirteenYear19 + FourteenYear19)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SixteenYear19 = Math.Round((Cost - (FirstYear19 + SecondYear19 + ThirdYear19 + FourthYear19 + FifthYear19 + SixthYear19 + SventhYear19 + EightYear19 + NineYear19 + TenYear19 + ElevenYear19 + TwevlelYear19 + ThirteenYear19 + FourteenYear19 + FifteenYear19)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SeventeenYear19 = Math.Round((Cost - (FirstYear19 + SecondYear19 + ThirdYear19 + FourthYear19 + FifthYear19 + SixthYear19 + SventhYear19 + EightYear19 + NineYear19 + TenYear19 + ElevenYear19 + TwevlelYear19 + ThirteenYear19 + FourteenYear19 + FifteenYear19 + SixteenYear19)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);


                    // Nineteenth year: 18.01 remains, which gives 3.602 and rounds to 3.60.
                    NextNextDepDecline = Math.Round((Cost - (FirstYear19 + SecondYear19 + ThirdYear19 + FourthYear19 + FifthYear19 + SixthYear19 + SventhYear19 + EightYear19 + NineYear19 + TenYear19 + ElevenYear19 + TwevlelYear19 + ThirteenYear19 + FourteenYear19 + FifteenYear19 + SixteenYear19 + SeventeenYear19)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    break;
                case 20:
                    double FirstYear20 = Math.Round(Cost * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SecondYear20 = Math.Round(((Cost - Cost * Rate) * Rate), FrmMain.piDecimal, FrmMain.pMRound);
                    double ThirdYear20 = Math.Round((Cost - (FirstYear20 + SecondYear20)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FourthYear20 = Math.Round((Cost - (FirstYear20 + SecondYear20 + ThirdYear20)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FifthYear20 = Math.Round((Cost - (FirstYear20 + SecondYear20 + ThirdYear20 + FourthYear20)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SixthYear20 = Math.Round((Cost - (FirstYear20 + SecondYear20 + ThirdYear20 + FourthYear20 + FifthYear20)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SventhYear20 = Math.Round((Cost - (FirstYear20 + SecondYear20 + ThirdYear20 + FourthYear20 + FifthYear20 + SixthYear20)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double EightYear20 = Math.Round((Cost - (FirstYear20 + SecondYear20 + ThirdYear20 + FourthYear20 + FifthYear20 + SixthYear20 + SventhYear20)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double NineYear20 = Math.Round((Cost - (FirstYear20 + SecondYear20 + ThirdYear20 + FourthYear20 + FifthYear20 + SixthYear20 + SventhYear20 + EightYear20)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double TenYear20 = Math.Round((Cost - (FirstYear20 + SecondYear20 + ThirdYear20 + FourthYear20 + FifthYear20 + SixthYear20 + SventhYear20 + EightYear20 + NineYear20)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double ElevenYear20 = Math.Round((Cost - (FirstYear20 + SecondYear20 + ThirdYear20 + FourthYear20 + FifthYear20 + SixthYear20 + SventhYear20 + EightYear20 + NineYear20 + TenYear20)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double TwevlelYear20 = Math.Round((Cost - (FirstYear20 + SecondYear20 + ThirdYear20 + FourthYear20 + FifthYear20 + SixthYear20 + SventhYear20 + EightYear20 + NineYear20 + TenYear20 + ElevenYear20)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double ThirteenYear20 = Math.Round((Cost - (FirstYear20 + SecondYear20 + ThirdYear20 + FourthYear20 + FifthYear20 + SixthYear20 + SventhYear20 + EightYear20 + NineYear20 + TenYear20 + ElevenYear20 + TwevlelYear20)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FourteenYear20 = Math.Round((Cost - (FirstYear20 + SecondYear20 + ThirdYear20 + FourthYear20 + FifthYear20 + SixthYear20 + SventhYear20 + EightYear20 + NineYear20 + TenYear20 + ElevenYear20 + TwevlelYear20 + ThirteenYear20)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double FifteenYear20 = Math.Round((Cost - (FirstYear20 + SecondYear20 + ThirdYear20 + FourthYear20 + FifthYear20 + SixthYear20 + SventhYear20 + EightYear20 + NineYear20 + TenYear20 + ElevenYear20 + TwevlelYear20 + ThirteenYear20 + FourteenYear20)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SixteenYear20 = Math.Round((Cost - (FirstYear20 + SecondYear20 + ThirdYear20 + FourthYear20 + FifthYear20 + SixthYear20 + SventhYear20 + EightYear20 + NineYear20 + TenYear20 + ElevenYear20 + TwevlelYear20 + ThirteenYear20 + FourteenYear20 + FifteenYear20)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double SeventeenYear20 = Math.Round((Cost - (FirstYear20 + SecondYear20 + ThirdYear20 + FourthYear20 + FifthYear20 + SixthYear20 + SventhYear20 + EightYear20 + NineYear20 + TenYear20 + ElevenYear20 + TwevlelYear20 + ThirteenYear20 + FourteenYear20 + FifteenYear20 + SixteenYear20)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    double EighteenYear20 = Math.Round((Cost - (FirstYear20 + SecondYear20 + ThirdYear20 + FourthYear20 + FifthYear20 + SixthYear20 + SventhYear20 + EightYear20 + NineYear20 + TenYear20 + ElevenYear20 + TwevlelYear20 + ThirteenYear20 + FourteenYear20 + FifteenYear20 + SixteenYear20 + SeventeenYear20)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);

                    // Twentieth year, the last one this switch handles: 14.41 remains, which gives
                    // 2.882 and rounds to 2.88. After twenty years, 985.59 of the example's 1000
                    // has been charged. Any later month count returns 0 here, so the remaining
                    // amount is not spread by this method.
                    NextNextDepDecline = Math.Round((Cost - (FirstYear20 + SecondYear20 + ThirdYear20 + FourthYear20 + FifthYear20 + SixthYear20 + SventhYear20 + EightYear20 + NineYear20 + TenYear20 + ElevenYear20 + TwevlelYear20 + ThirteenYear20 + FourteenYear20 + FifteenYear20 + SixteenYear20 + SeventeenYear20 + EighteenYear20)) * Rate, FrmMain.piDecimal, FrmMain.pMRound);
                    break;
            }          

            // Spreads the yearly charge evenly over twelve months and rounds once more. In the
            // example, year 1 gives 200 / 12 = 16.666..., returned as 16.67, and year 20 gives
            // 2.88 / 12 = 0.24. Because this rounding is separate from the yearly one, twelve
            // monthly figures need not add back to the yearly figure: 12 * 16.67 = 200.04. When no
            // case matched, 0 / 12 is returned as 0.
            return Math.Round(NextNextDepDecline / 12, FrmMain.piDecimal, FrmMain.pMRound);
        }
    }

}
