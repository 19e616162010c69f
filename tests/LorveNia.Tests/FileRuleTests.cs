using Xunit;

namespace LorveNia.Tests
{
    /// <summary>Rules of GeneralPurpose that the document screens' numbers rest on.</summary>
    public class FileRuleTests
    {
        /// <summary>
        /// The number that follows a document number: AddNumber and CheckNumber (through GetNextNumber) count the digits
        /// after the prefix on and keep their width ("INV0099" gives "INV0100"), an all-digit number keeps its leading
        /// zeros, a number with no digits at its end gives "" and no number at all gives "1".
        /// </summary>
        [Fact]
        public void TheNextDocumentNumberKeepsPrefixAndWidth()
        {
            FrmMain.piDatabase = 4;
            FrmMain.pDbfactory = new DbFactoryClass().GetDbFactory();
            GeneralPurpose purpose = new GeneralPurpose();
            foreach (System.Func<string, string> next in new System.Func<string, string>[] { purpose.AddNumber, purpose.GetNextNumber })
            {
                Assert.Equal("INV0100", next("INV0099"));
                Assert.Equal("INV1000", next("INV0999"));
                Assert.Equal("A100", next("A99"));
                Assert.Equal("0100", next("0099"));
                Assert.Equal("1000", next("999"));
                Assert.Equal("", next("A1 "));
                Assert.Equal("1", next(null));
            }
        }
    }
}
