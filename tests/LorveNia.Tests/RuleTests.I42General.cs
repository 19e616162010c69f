using System;
using System.Data;
using System.Globalization;
using System.Threading;
using Xunit;

namespace LorveNia.Tests
{
    /// <summary>Rules of GeneralPurpose that the documents' printouts rest on: an amount spelled in words.</summary>
    public class AmountInWordsTests
    {
        /// <summary>
        /// StrNumber spells an amount with the words of the label table (FormLabel, through GetWord): the whole part,
        /// word 1100, the decimals and word 1101; in English a thousands group of zeros adds no thousand, and a
        /// thousand million keeps its million; in the other languages ten million keeps its million.
        /// </summary>
        [Fact]
        public void AnAmountIsSpelledWithItsScaleWords()
        {
            Assert.Equal("One million Baht", Spell("En", "en-US", "1000000"));
            Assert.Equal("One thousand million Baht", Spell("En", "en-US", "1000000000"));
            Assert.Equal("Tenmillion Baht", Spell("TH", "en-GB", "10000000"));
        }

        /// <summary>StrNumber under a culture whose decimal separator is a comma spells the decimals as in any other.</summary>
        [Fact]
        public void AnAmountWithDecimalsIsSpelledUnderACommaCulture()
        {
            Assert.Equal("One thousand two hundred thirty four Baht fifty Satang", Spell("En", "de-DE", "1234,5"));
        }

        static string Spell(string language, string culture, string amount)
        {
            DataTable labels = new DataTable("FormLabel");
            labels.Columns.Add("ID");
            labels.Columns.Add("MsgText");
            labels.Columns.Add("MsgTextEN");
            string[] units = { "one", "two", "three", "four", "five", "six", "seven", "eight", "nine" };
            string[] tens = { "ten", "twenty", "thirty", "forty", "fifty", "sixty", "seventy", "eighty", "ninety" };
            for (int i = 0; i < 9; i++)
            {
                labels.Rows.Add("value" + (i + 1), "", units[i]);
                labels.Rows.Add("value0" + (i + 1) + "0", "", tens[i]);
            }
            labels.Rows.Add("1100", "", "Baht");
            labels.Rows.Add("1101", "", "Satang");
            labels.Rows.Add("1103", "", "hundred");
            labels.Rows.Add("1105", "", "million");
            labels.Rows.Add("1106", "", "thousand");
            FrmMain.piDatabase = 4;
            FrmMain.pDbfactory = new DbFactoryClass().GetDbFactory();
            DataView words = FrmMain.dataView1;
            string oldLanguage = FrmMain.psLanguage;
            CultureInfo oldCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                FrmMain.dataView1 = new DataView(labels, "", "ID", DataViewRowState.CurrentRows);
                FrmMain.psLanguage = language;
                Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
                string spelled = new GeneralPurpose().StrNumber(amount);
                return string.Join(" ", spelled.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = oldCulture;
                FrmMain.psLanguage = oldLanguage;
                FrmMain.dataView1 = words;
            }
        }
    }
}
