/*
 * Drives the Muhasebe accounting jobs in process on SQL Server, each test on a freshly named
 * catalog that its constructor connects to and Dispose disconnects from. Scalar and Exec open
 * their own LorsaLin.Database on the same catalog, to plant rows before a job and to read what the
 * job wrote after it. NewAccount makes the account, keyed by tax number, that the invoice and
 * collection tests post to. The last test runs the built example program under mono and reads its
 * printed results.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using DisaridanMuhasebe;
using LorsaLin;
using Xunit;

// LorsaLin.Database keeps its provider type and connection string in statics, so two tests that use
// it at the same time (here SqlServer, elsewhere Oracle) would swap each other's provider.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>The accounting jobs of DisaridanMuhasebe, in process, against the SQL Server stand-in that
    /// test.sh starts; each test has a new accounting database of its own.</summary>
    public class MuhasebeTests : IDisposable
    {
        const string VergiNo = "1234567890";
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own catalog name of "t"
        /// and 32 hex digits.
        /// </summary>
        private readonly string cs = ConfigurationManager.AppSettings["MuhasebeConnectString"] + ";Initial Catalog=t" + Guid.NewGuid().ToString("N");
        private readonly Muhasebe m;

        public MuhasebeTests()
        {
            m = new Muhasebe("SqlServer", cs);
            // Connecting here makes every test start with m connected; a failure stops the test
            // before its body runs.
            Assert.True(m.DatabaseBaglan().Sucsess);
        }

        /// <summary>
        /// Runs after each test, closing the job's connection even when the test failed.
        /// </summary>
        public void Dispose() { m.DatabaseKapat(); }

        private object Scalar(string sql, params object[] values)
        {
            var db = new Database(Database.FProviderType.SqlServer, cs);
            db.ConnectionOpen();
            try
            {
                var r = db.SetQuery(sql, values);
                return r.Read() ? r[0] : null;
            }
            finally { db.ConnectionClose(); }
        }

        private void Exec(string sql, params object[] values)
        {
            var db = new Database(Database.FProviderType.SqlServer, cs);
            db.ConnectionOpen();
            try { db.ExecuteQuery(sql, values); }
            finally { db.ConnectionClose(); }
        }

        private string NewAccount(string vergiNo)
        {
            // Makes a ledger account under prefix 120 with a fixed name and address, failing the
            // test with the job's Error text if it does not succeed.
            var r = m.CariKodYarat("120", vergiNo, "KADIKOY", "ACME GIDA", "MODA CAD. 1", "TR", "ISTANBUL", "KADIKOY", "34710", "2160000000", "", "info@acme.tr", "acme.tr");
            Assert.True(r.Sucsess, r.Error);
            return r.CariKod;
        }

        [Fact]
        public void DatabaseBaglanConnectsAndABadLoginAnswersSNKMUHDB00()
        {
            // Closing m first leaves only the new instance's attempt, made with the password
            // replaced, and that must fail with SNKMUHDB00.
            Assert.True(m.DatabaseKapat().Sucsess);
            var r = new Muhasebe("SqlServer", cs.Replace("Password=muhasebe", "Password=yanlis")).DatabaseBaglan();
            Assert.False(r.Sucsess);
            Assert.Equal("SNKMUHDB00", r.ErrorNo);
        }

        [Fact]
        public void CariKodYaratMakesTheNextCodeWithItsLedgerAccountCardAndAddress()
        {
            // On an empty catalog the first code under 120 is 120 0001.
            Assert.Equal("120 0001", NewAccount(VergiNo));
            // A card planted at 0041 makes the next code 0042, so numbering follows the highest
            // existing code, not the number of cards.
            Exec("INSERT INTO CARKART (CARKOD) VALUES (@CARKOD)", "120 0041");
            // The title is 83 characters and the address 161, to check how each is cut into
            // 80-character columns.
            string unvan = new string('U', 80) + "LTD", adres = new string('A', 80) + new string('B', 80) + "C";
            var r = m.CariKodYarat("120", VergiNo, "KADIKOY", unvan, adres, "TR", "ISTANBUL", "KADIKOY", "34710", "1", "2", "a@b.tr", "b.tr");
            Assert.True(r.Sucsess, r.Error);
            Assert.Equal("120 0042", r.CariKod);
            // The card's ledger code equals its account code, and the title's last 3 characters
            // land in CARUNVAN2.
            Assert.Equal("LTD", Scalar("SELECT CARUNVAN2 FROM CARKART WHERE CARKOD = @K AND CARMUHKODU = @M", r.CariKod, r.CariKod));
            // The ledger account's name holds the first 80 characters of the title.
            Assert.Equal(new string('U', 80), Scalar("SELECT MUHADI1 FROM MUHHESAP WHERE MUHKOD = @K", r.CariKod));
            // The address is cut into 80, 80 and 1 characters across three columns; the last two
            // are checked here.
            Assert.Equal(new string('B', 80), Scalar("SELECT ADRADRES2 FROM ADRESLER WHERE ADRKOD1 = @K", r.CariKod));
            Assert.Equal("C", Scalar("SELECT ADRADRES3 FROM ADRESLER WHERE ADRKOD1 = @K", r.CariKod));
        }

        [Fact]
        public void CariKodYaratLeavesNoPartOfTheAccountWhenARowFails()
        {
            // An address row left under the next code makes the third insert fail.
            Exec("INSERT INTO ADRESLER (ADRMODUL, ADRKOD1, ADRITEMNO) VALUES (@M, @K, @N)", 2, "120 0001", 1);
            // After the failure neither a lookup by tax number nor the ledger table shows the
            // account, so rows written before the failing insert were undone too.
            Assert.False(m.CariKodYarat("120", VergiNo, "", "ACME", "", "", "", "", "", "", "", "", "").Sucsess);
            Assert.Equal("", m.CariKodBul(VergiNo).CariKod);
            Assert.Null(Scalar("SELECT MUHKOD FROM MUHHESAP WHERE MUHKOD = @K", "120 0001"));
        }

        [Fact]
        public void CariKodBulFindsTheAccountByTaxNumberHoweverSpaced()
        {
            // Made with a spaced tax number, the account must be found by the unspaced one and by
            // a spaced one with a leading zero.
            string kod = NewAccount("123 456 78 90");
            var r = m.CariKodBul("1234567890");
            Assert.True(r.Sucsess);
            Assert.Equal(kod, r.CariKod);
            Assert.Equal("ACME GIDA", r.Unvan);
            Assert.Equal(kod, m.CariKodBul("0 1234 567 890").CariKod);
            var none = m.CariKodBul("9876543210");
            // An unknown tax number is not an error: the answer succeeds with an empty code.
            Assert.True(none.Sucsess);
            Assert.Equal("", none.CariKod);
        }

        [Fact]
        public void FaturaKesimYaratPostsTheInvoiceAndRaisesTheBalance()
        {
            string kod = NewAccount(VergiNo);
            // Both invoices post to one account, 1180 then 590, so the balance becomes 1770 and
            // the second invoice takes reference 2 in all three documents.
            Assert.True(m.FaturaKesimYarat(VergiNo, "F1", "20240315", "A", "000123", "", 1000, 180, 1180).Sucsess);
            var r = m.FaturaKesimYarat(VergiNo, "F2", "20240316", "A", "000124", "", 500, 90, 590);
            Assert.True(r.Sucsess, r.Error);
            Assert.Equal(new[] { 2, 2, 2 }, new[] { r.FatFisRefNo, r.CarFisRefNo, r.MuhFisRefNo });
            Assert.Equal(1770.0, Scalar("SELECT CARBAKIYE FROM CARKART WHERE CARKOD = @K", kod));
            Assert.Equal(kod, Scalar("SELECT FATFISCARKOD FROM FATFIS WHERE FATFISREFNO = @R AND FATFISCARREFNO = @C", 2, 2));
            // The yyyyMMdd date text is stored as that day.
            Assert.Equal(new DateTime(2024, 3, 16), Scalar("SELECT CARHARTAR FROM CARHAR WHERE CARHARREFNO = @R", 2));
            // The account line carries the gross 590, the line on 600 01 001 the net 500 and the
            // line on 391 01 001 the tax 90, so the entry balances: 590 = 500 + 90.
            Assert.Equal(590.0, Scalar("SELECT MUHHARTUTAR FROM MUHHAR WHERE MUHHARREFNO = @R AND MUHHARMUHKOD = @K", 2, kod));
            Assert.Equal(500.0, Scalar("SELECT MUHHARTUTAR FROM MUHHAR WHERE MUHHARREFNO = @R AND MUHHARMUHKOD = @K", 2, "600 01 001"));
            Assert.Equal(90.0, Scalar("SELECT MUHHARTUTAR FROM MUHHAR WHERE MUHHARREFNO = @R AND MUHHARMUHKOD = @K", 2, "391 01 001"));
        }

        [Fact]
        public void NakitTahsilatYaratPostsACollectionWithAReceiptNumberFromEvrakno()
        {
            string kod = NewAccount(VergiNo);
            Assert.True(m.FaturaKesimYarat(VergiNo, "F1", "20240315", "A", "000123", "", 1000, 180, 1180).Sucsess);
            // An empty series and number make the job draw the receipt number from the EVRAKNO
            // counter.
            var r = m.NakitTahsilatYarat(VergiNo, "T1", "20240320", "100 01 001", "", "", "NAKIT", 500);
            Assert.True(r.Sucsess, r.Error);
            // The 500 collected lowers the 1180 balance to 680.
            Assert.Equal(680.0, Scalar("SELECT CARBAKIYE FROM CARKART WHERE CARKOD = @K", kod));
            // The counter's first value is written as MK followed by six digits.
            Assert.Equal("MK000001", Scalar("SELECT CARFISEVRAKNO1 FROM CARFIS WHERE CARFISREFNO = @R", r.CarFisRefNo));
            Assert.Equal(500.0, Scalar("SELECT MUHHARTUTAR FROM MUHHAR WHERE MUHHARREFNO = @R AND MUHHARMUHKOD = @K", r.MuhFisRefNo, "100 01 001"));
            // A receipt number given is used as it is, and the counter stays.
            var given = m.NakitTahsilatYarat(VergiNo, "T2", "20240321", "100 01 001", "B", "77", "NAKIT", 80);
            Assert.Equal("B77", Scalar("SELECT CARFISEVRAKNO1 FROM CARFIS WHERE CARFISREFNO = @R", given.CarFisRefNo));
            // The EVRAKNO row with EVRNOMODUL 2 and EVRSIRANO 1 still holds 1, from the first
            // collection only.
            Assert.Equal(1, Scalar("SELECT EVRNO FROM EVRAKNO WHERE EVRNOMODUL = @M AND EVRSIRANO = @S", 2, 1));
        }

        [Fact]
        public void NakitTahsilatYaratRollsBackAllOfItOnAFailure()
        {
            string kod = NewAccount(VergiNo);
            // No counter account: the last ledger line fails after everything else was written.
            var r = m.NakitTahsilatYarat(VergiNo, "T1", "20240320", null, "", "", "NAKIT", 500);
            Assert.False(r.Sucsess);
            // The failure answers SNKMUH0000, and the balance, the counter and the collection
            // document are all back to nothing.
            Assert.Equal("SNKMUH0000", r.ErrorNo);
            Assert.Equal(0.0, Scalar("SELECT CARBAKIYE FROM CARKART WHERE CARKOD = @K", kod));
            Assert.Equal(0, Scalar("SELECT EVRNO FROM EVRAKNO WHERE EVRNOMODUL = @M AND EVRSIRANO = @S", 2, 1));
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM CARFIS WHERE CARFISCARKOD = @K", kod));
        }

        [Fact]
        public void ATaxNumberWithNoAccountPostsNothing()
        {
            NewAccount(VergiNo);
            // The unknown tax number fails with SNKMUH0000 and the collection fails too; nothing
            // reaches CARFIS, MUHHAR or the counter.
            var fatura = m.FaturaKesimYarat("9876543210", "F1", "20240315", "A", "000123", "", 1000, 180, 1180);
            Assert.False(fatura.Sucsess);
            Assert.Equal("SNKMUH0000", fatura.ErrorNo);
            var tahsilat = m.NakitTahsilatYarat("9876543210", "T1", "20240320", "100 01 001", "", "", "NAKIT", 500);
            Assert.False(tahsilat.Sucsess);
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM CARFIS"));
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM MUHHAR"));
            Assert.Equal(0, Scalar("SELECT EVRNO FROM EVRAKNO WHERE EVRNOMODUL = @M AND EVRSIRANO = @S", 2, 1));
        }

        [Fact]
        public void TheExampleRunsTheJobsOnItsCommandLine()
        {
            // The example must already be built; its path starts at the checkout root that
            // MainDb.Root finds.
            string exe = Path.Combine(MainDb.Root, "002_DisaridanMuhasebe", "example", "bin", "Debug", "net48", "MuhasebeOrnek.exe");
            // A random nine-digit tax number, from 100000000 up to 999999998.
            string vergiNo = new Random().Next(100000000, 999999999).ToString();
            // Quoted arguments keep their spaces, so "120 09" and the name and address each reach
            // the program as a single argument.
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" \"120 09\" " + vergiNo + " \"ORNEK NAKLIYAT\" \"MODA CAD. 1\" 20240315 A000001 1000 180 500 \"100 01 001\"");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            using (var p = Process.Start(start))
            {
                // Standard output is read to the end before waiting, so a full output pipe cannot
                // stall the child while the test waits for it to exit.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                // The whole output is the failure message, so a failed run shows what the program
                // printed.
                Assert.True(p.ExitCode == 0, output);
                // The code made under prefix 120 09 is taken from the output, and the lookup line
                // must print that same code followed by a space.
                string kod = Regex.Match(output, "CariKodYarat: Sucsess=True CariKod=(120 09 \\d{4})").Groups[1].Value;
                Assert.Contains("CariKodBul: Sucsess=True CariKod=" + kod + " ", output);
                Assert.Contains("FaturaKesimYarat: Sucsess=True", output);
                Assert.Contains("NakitTahsilatYarat: Sucsess=True", output);
            }
        }
    }
}
