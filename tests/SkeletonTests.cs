/*
 * Runs two conversions of the program in-process. It then calls the running site over SOAP through
 * Soap, to check that each web service publishes its WSDL and that Genel.asmx's ApplicationGrant
 * answers with both flags true.
 */
using System;
using Xunit;

namespace Tests
{
    public class RuleTests
    {
        [Fact]
        public void OracleAccountIsDerivedFromTheUserNameAndPassword()
        {
            var db = new LorsaLin.Database(LorsaLin.Database.FProviderType.Oracle, "");
            // The expected account drops the space and the dot, maps the Turkish letters to ASCII
            // and puts UGUSR_ in front; the expected password is the input reversed, with ç read
            // as c.
            Assert.Equal("UGUSR_AliOzSIGCU", db.OracleUser("Ali Öz.ŞİĞÇÜ"));
            Assert.Equal("1 yac", db.OraclePassword("çay 1"));
        }

        [Fact]
        public void TarihOlusturReadsYyyyMmDd()
        {
            var m = new DisaridanMuhasebe.Muhasebe();
            Assert.Equal(new DateTime(2024, 2, 29), m.TarihOlustur("20240229"));
            // 2023 is no leap year, so 29 February is expected to throw rather than roll over into
            // March.
            Assert.Throws<ArgumentOutOfRangeException>(() => m.TarihOlustur("20230229"));
        }
    }

    public class SiteTests
    {
        [Theory]
        [InlineData("Genel.asmx")]
        [InlineData("Musteri.asmx")]
        [InlineData("AracTakip.asmx")]
        [InlineData("WhatsApp.asmx")]
        [InlineData("Service1.asmx")]
        public void EachServiceAnswersItsWsdl(string service)
        {
            Assert.Contains("wsdl:definitions", Soap.Get(service + "?wsdl"));
        }

        [Fact]
        public void ApplicationGrantAnswersItsGrant()
        {
            var r = Soap.Call("Genel.asmx", "ApplicationGrant", "TokenId", "t", "ConnetionString", "", "form_name", "f", "form_desc", "d");
            Assert.Equal("true", (string)r.Element(Soap.Ns + "Sucsess"));
            Assert.Equal("true", (string)r.Element(Soap.Ns + "Giris"));
        }
    }
}
