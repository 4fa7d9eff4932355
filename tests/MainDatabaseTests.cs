/*
 * Runs the web services and the Oracle data layer against rows that MainDataFixture inserts once
 * for the whole class: a company, a customer, a staff user and a customer user, a depot, two
 * categories, two units with a conversion, two products, two stock movements and three database
 * accounts. Login calls UserControl, and each later test uses it or Token to get a TokenId for the
 * service it checks. Results are read from the SOAP answers through Field and from the tables
 * through MainDb, so both the reply and what the service wrote are checked.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Tests
{
    /// <summary>A company, its customer, two program users and their stock, made once.</summary>
    public class MainDataFixture
    {
        /// <summary>
        /// xUnit builds this once per class before the first test, so every test shares these
        /// company 1 rows; that is why AParameterNameEndsAtTheNearestSeparator writes its own rows
        /// under company 9.
        /// </summary>
        public MainDataFixture()
        {
            MainDb.Exec("INSERT INTO SIRKET_TANIM_TABLE (SIRKET_KOD, UZUN_AD1, UZUN_AD2, VERGI_DAIRE, VERGI_NO) VALUES (1, 'ZALDA', 'LOJISTIK', 'KADIKOY', '1234567890')");
            MainDb.Exec("INSERT INTO MUST_TANIM_TABLE (SIRKET_KOD, MUST_KOD, KISA_AD, UZUN_AD1, UZUN_AD2) VALUES (1, 'M001', 'ACME', 'ACME GIDA', 'A.S.')");
            // The staff user has an empty MUST_KOD and the next user carries M001, so the login
            // test reads SIRKET_ISMI from the company row for one and from the customer row for
            // the other.
            MainDb.Exec("INSERT INTO KULLANICI_TANIM_TABLE (KULLANICI_KOD, KULLANICI_SIFRE, SIRKET_KOD, MUST_KOD, EPOSTA, TELEFON, AD_SOYAD) VALUES ('ayse', 'gizli', 1, '', 'ayseétest.tr', '555', 'Ayşe Kaya')");
            MainDb.Exec("INSERT INTO KULLANICI_TANIM_TABLE (KULLANICI_KOD, KULLANICI_SIFRE, SIRKET_KOD, MUST_KOD, EPOSTA, TELEFON, AD_SOYAD) VALUES ('acme', 'acme1', 1, 'M001', 'acmeétest.tr', '556', 'Ali Acme')");
            MainDb.Exec("INSERT INTO STOK_DEPO_TANIM_TABLE VALUES (1, 'D1', 'ANA DEPO')");
            MainDb.Exec("INSERT INTO KATAGORI_TANIM_TABLE VALUES (1, 'K1', 'GIDA')");
            MainDb.Exec("INSERT INTO KATAGORI_TANIM_TABLE VALUES (1, 'K2', 'TEMIZLIK')");
            MainDb.Exec("INSERT INTO BIRIM_TANIM_TABLE VALUES (1, 'KG', 'KILOGRAM')");
            MainDb.Exec("INSERT INTO BIRIM_TANIM_TABLE VALUES (1, 'TON', 'TON')");
            MainDb.Exec("INSERT INTO BIRIM_DONUSUM_TABLE VALUES (1, 'TON', 'KG', 1, 1000)");
            // U1 belongs to customer M001 and U2 to M002, so a user logged in as M001 sees only U1
            // in StokUrunListesi.
            MainDb.Exec("INSERT INTO URUN_TANIM_TABLE (SIRKET_KOD, URUN_KOD, URUN_AD, URUN_UZUN_AD1, URUN_UZUN_AD2, KATAGORI_KOD, BIRIM_KOD, ILGILI_MUST_KOD, STOK_MIN_TUTAR, SATIS_AKTIF) VALUES (1, 'U1', 'UN', 'UN', '50 KG', 'K1', 'KG', 'M001', 10, 'E')");
            MainDb.Exec("INSERT INTO URUN_TANIM_TABLE (SIRKET_KOD, URUN_KOD, URUN_AD, URUN_UZUN_AD1, URUN_UZUN_AD2, KATAGORI_KOD, BIRIM_KOD, ILGILI_MUST_KOD, STOK_MIN_TUTAR, SATIS_AKTIF) VALUES (1, 'U2', 'SABUN', 'SABUN', '', 'K2', 'KG', 'M002', 5, 'E')");
            // :T binds to the DateTime passed after the SQL text; the header and the first detail
            // row share the reference R1 and the same date.
            MainDb.Exec("INSERT INTO STOK_HAREKET_HEADER_TABLE VALUES (1, 1, :T, 'R1', 'F-100')", new DateTime(2024, 3, 1));
            // R1 is a 'G' movement of 2 in TON and R2 a 'C' movement of 300 in KG, at different
            // dates, which the stock tests filter and sum.
            MainDb.Exec("INSERT INTO STOK_HAREKET_DETAY_TABLE (SIRKET_KOD, SUBE_KOD, ISLEM_TAR, ISLEM_REF, SIRA, MUST_KOD, DEPO_KODU, URUN_KOD, BIRIM_KOD, TUR, MIKTAR, BIRIM_FIYAT, TOPLAM_TUTAR) VALUES (1, 1, :T, 'R1', 1, 'M001', 'D1', 'U1', 'TON', 'G', 2, 100, 200)", new DateTime(2024, 3, 1));
            MainDb.Exec("INSERT INTO STOK_HAREKET_DETAY_TABLE (SIRKET_KOD, SUBE_KOD, ISLEM_TAR, ISLEM_REF, SIRA, MUST_KOD, DEPO_KODU, URUN_KOD, BIRIM_KOD, TUR, MIKTAR, BIRIM_FIYAT, TOPLAM_TUTAR) VALUES (1, 1, :T, 'R2', 1, 'M001', 'D1', 'U1', 'KG', 'C', 300, 1, 300)", new DateTime(2024, 4, 1));
            // These database accounts are what KullaniciKontrol logs in with; the ALTER USER
            // statements after them lock one and expire the other's password so each refusal can
            // be observed.
            MainDb.CreateUser("Ayşe Kaya", "Şifre1");
            MainDb.CreateUser("kilitli", "k1");
            MainDb.Exec("ALTER USER 'UGUSR_KILITLI' ACCOUNT LOCK");
            MainDb.CreateUser("eskimis", "e1");
            MainDb.Exec("ALTER USER 'UGUSR_ESKIMIS' PASSWORD EXPIRE");
        }

        /// <summary>
        /// Returns the TokenId even when the login fails, which FindSqlReturnsTheRowsOfTheQuery
        /// uses to show that a refused login's token grants nothing.
        /// </summary>
        public string Token(string user, string password)
        {
            return (string)Login(user, password).Element(Soap.Ns + "TokenId");
        }

        /// <summary>
        /// Arguments after the method name alternate parameter name and value; a null connection
        /// becomes the owner's connection string, while an empty string is passed on unchanged.
        /// </summary>
        public XElement Login(string user, string password, string connection = null)
        {
            return Soap.Call("Genel.asmx", "UserControl", "CompanyCode", "1", "UserName", user, "Password", password,
                "Connectionstring", connection ?? MainDb.Owner, "DeviceImeiNo", "IMEI1", "Language", 1, "DeviceType", "TEST",
                "LATITUDE", 41.0, "LONGITUDE", 29.0, "OldDeviceImeiNo", "");
        }
    }

    public class MainDatabaseTests : IClassFixture<MainDataFixture>
    {
        private readonly MainDataFixture data;
        public MainDatabaseTests(MainDataFixture data) { this.data = data; }

        /// <summary>
        /// Returns null when the answer has no such element, so a missing field fails the equality
        /// assertions instead of throwing.
        /// </summary>
        private static string Field(XElement e, string name) { return (string)e.Element(Soap.Ns + name); }

        [Fact]
        public void UserControlLogsInAndRecordsTheLogin()
        {
            var staff = data.Login("ayse", "gizli");
            // SIRKET_ISMI joins the company's two long name columns with a space.
            Assert.Equal("true", Field(staff, "Sucsess"));
            Assert.Equal("ZALDA LOJISTIK", Field(staff, "SIRKET_ISMI"));
            Assert.Equal("ayseétest.tr", Field(staff, "EPOSTA"));
            Assert.Equal("Ayşe Kaya", Field(staff, "AD_SOYAD"));
            // A successful login leaves a log row with STATUS 1 under the returned token; the
            // wrong password below still gets a token and a row, with STATUS 0.
            Assert.Equal("1", MainDb.Scalar("SELECT STATUS FROM INT_GIRIS_LOG_TABLE WHERE TOKEN_ID = :T", Field(staff, "TokenId")));

            var customer = data.Login("acme", "acme1");
            Assert.Equal("M001", Field(customer, "MUST_KOD"));
            // For a user with a customer code, the name comes from the customer's two long name
            // columns instead of the company's.
            Assert.Equal("ACME GIDA A.S.", Field(customer, "SIRKET_ISMI"));

            var wrong = data.Login("ayse", "yanlis");
            Assert.Equal("false", Field(wrong, "Sucsess"));
            Assert.Equal("SNK_KUL_1000", Field(wrong, "ErrorNo"));
            Assert.Equal("0", MainDb.Scalar("SELECT STATUS FROM INT_GIRIS_LOG_TABLE WHERE TOKEN_ID = :T", Field(wrong, "TokenId")));

            // An empty Connectionstring must still log in.
            Assert.Equal("true", Field(data.Login("ayse", "gizli", ""), "Sucsess"));
        }

        [Fact]
        public void UserControlLogsNoPasswordAndAnUnguessableToken()
        {
            foreach (var login in new[] { data.Login("ayse", "gizli"), data.Login("ayse", "yanlis") })
            {
                string token = Field(login, "TokenId");
                // Each token, from a successful or a refused login, must be 32 lowercase
                // hexadecimal characters.
                Assert.Matches("^[0-9a-f]{32}$", token);
                // The log keeps no password: the column reads back as DBNull rather than null,
                // because the row itself exists.
                Assert.Equal(DBNull.Value, MainDb.Scalar("SELECT PASSWORD FROM INT_GIRIS_LOG_TABLE WHERE TOKEN_ID = :T", token));
                // The ID goes through double so that an ID of 7 prints as 7; the test builds the
                // MD5 of the ID, an underscore and today's year, month and day, and requires the
                // token to differ from it, so the token cannot be worked out from the log row.
                string id = Convert.ToDouble(MainDb.Scalar("SELECT ID FROM INT_GIRIS_LOG_TABLE WHERE TOKEN_ID = :T", token)).ToString();
                var today = DateTime.Today;
                using (var md5 = System.Security.Cryptography.MD5.Create())
                    Assert.NotEqual(BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(id + "_" + today.Year + "_" + today.Month + "_" + today.Day))).Replace("-", "").ToLowerInvariant(), token);
            }
        }

        [Fact]
        public void FindSqlReturnsTheRowsOfTheQuery()
        {
            // Every FindSQL call uses the owner's connection string and an empty search, so only
            // the token and the SQL vary.
            Func<string, string, XElement> find = (token, sql) => Soap.Call("Genel.asmx", "FindSQL", "TokenId", token, "Connectionstring", MainDb.Owner, "sql", sql, "search", "");
            var r = find(data.Token("ayse", "gizli"), "SELECT KATAGORI_KOD, KATAGORI_AD FROM KATAGORI_TANIM_TABLE ORDER BY KATAGORI_KOD");
            // Rows are picked by local name anywhere in the answer, and ORDER BY fixes their order
            // for the array comparison.
            var rows = r.Descendants().Where(e => e.Name.LocalName == "KATAGORI_AD").Select(e => e.Value).ToArray();
            Assert.Equal(new[] { "GIDA", "TEMIZLIK" }, rows);
            Assert.Equal("true", Field(r, "Sucsess"));

            // An empty token, an unknown one and the token of a failed login must all be refused
            // with SNK_KUL_1004.
            foreach (string token in new[] { "", "yok", data.Token("ayse", "yanlis") })
            {
                var refused = find(token, "SELECT 1 FROM DUAL");
                Assert.Equal("false SNK_KUL_1004", Field(refused, "Sucsess") + " " + Field(refused, "ErrorNo"));
            }
        }

        [Fact]
        public void StockListsAnswerTheTokensCompany()
        {
            string token = data.Token("ayse", "gizli");
            var depo = Soap.Call("Musteri.asmx", "StokDepoListesi", "TokenId", token, "Connectionstring", MainDb.Owner);
            // Single requires exactly one depot row.
            Assert.Equal("ANA DEPO", depo.Descendants(Soap.Ns + "DEPO_ADI").Single().Value);

            var kategori = Soap.Call("Musteri.asmx", "StokKategoriListesi", "TokenId", token, "Connectionstring", MainDb.Owner);
            Assert.Equal(new[] { "GIDA", "TEMIZLIK" }, kategori.Descendants(Soap.Ns + "KATAGORI_AD").Select(e => e.Value).ToArray());

            var unknown = Soap.Call("Musteri.asmx", "StokDepoListesi", "TokenId", "yok", "Connectionstring", MainDb.Owner);
            Assert.Equal("SNK_KUL_1004", Field(unknown, "ErrorNo"));

            // An empty Connectionstring must answer the same categories as the owner's.
            var serverDb = Soap.Call("Musteri.asmx", "StokKategoriListesi", "TokenId", token, "Connectionstring", "");
            Assert.Equal(new[] { "GIDA", "TEMIZLIK" }, serverDb.Descendants(Soap.Ns + "KATAGORI_AD").Select(e => e.Value).ToArray());
        }

        [Fact]
        public void StokUrunListesiFiltersAndCountsStock()
        {
            // Categories K1 to K9 take in both K1 and K2, the empty MustKod and UrunKod filter
            // nothing, and the stock date lies after both movements, so both count toward the
            // balance.
            var input = new XElement(Soap.Ns + "inputparam",
                new XElement(Soap.Ns + "BasKategoriKod", "K1"), new XElement(Soap.Ns + "BitKategoriKod", "K9"),
                new XElement(Soap.Ns + "MustKod", ""), new XElement(Soap.Ns + "UrunKod", ""),
                new XElement(Soap.Ns + "StokDurumGetir", "true"), new XElement(Soap.Ns + "StokDurumTarih", "2024-12-31T00:00:00"),
                new XElement(Soap.Ns + "StokDurumDepoKod", "D1"), new XElement(Soap.Ns + "StokDurumSadeceStokTakiler", "false"));
            // Logged in as the M001 user, so U2, whose related customer is M002, is left out even
            // though its category is in range.
            var r = Soap.Call("Musteri.asmx", "StokUrunListesi", "TokenId", data.Token("acme", "acme1"), "Connectionstring", MainDb.Owner, "inputparam", input.Elements());
            var urun = r.Descendants(Soap.Ns + "StokUrun").Single();
            Assert.Equal("U1", Field(urun, "URUN_KOD"));
            Assert.Equal("UN 50 KG", Field(urun, "URUN_AD"));
            // STOK_DURUM is 2 from R1 minus 300 from R2, giving -298: the balance adds 'G' and
            // subtracts 'C' quantities as stored, without the TON to KG conversion.
            Assert.Equal(-298.0, (double)urun.Element(Soap.Ns + "STOK_DURUM"));
        }

        [Fact]
        public void StokHareketListesiConvertsUnitsWithinTheDates()
        {
            // The date range holds R1's date but not R2's, so exactly one movement comes back.
            var input = new XElement(Soap.Ns + "inputparam",
                new XElement(Soap.Ns + "MustKod", ""), new XElement(Soap.Ns + "UrunKod", "U1"),
                new XElement(Soap.Ns + "StokDurumGetir", "false"),
                new XElement(Soap.Ns + "BaslangicTarih", "2024-02-01T00:00:00"), new XElement(Soap.Ns + "BitisTarih", "2024-03-15T00:00:00"),
                new XElement(Soap.Ns + "DepoKod", "D1"));
            var r = Soap.Call("Musteri.asmx", "StokHareketListesi", "TokenId", data.Token("ayse", "gizli"), "Connectionstring", MainDb.Owner, "inputparam", input.Elements());
            var h = r.Descendants(Soap.Ns + "StokHareket").Single();
            Assert.Equal("R1", Field(h, "ISLEM_REF"));
            // R1's 2 TON is reported in KG through the conversion row of 1 TON to 1000 KG: 2 ×
            // 1000 = 2000.
            Assert.Equal(2000.0, (double)h.Element(Soap.Ns + "MIKTAR"));
            // FATURA_NO comes from the movement header and MUST_AD from the customer's short name.
            Assert.Equal("F-100", Field(h, "FATURA_NO"));
            Assert.Equal("ACME", Field(h, "MUST_AD"));
        }

        [Fact]
        public void AParameterNameEndsAtTheNearestSeparator()
        {
            MainDb.Exec("INSERT INTO BIRIM_TANIM_TABLE VALUES (9, 'LT', 'LITRE')");
            // The values bind in order, so each name must end at the comma or space right after it
            // for the first to reach BIRIM_AD and the second BIRIM_KOD; Exec returns the changed
            // row count, 1 here.
            Assert.Equal(1, MainDb.Exec("UPDATE BIRIM_TANIM_TABLE SET BIRIM_AD = :BIRIM_AD, BIRIM_KOD = :BIRIM_KOD WHERE SIRKET_KOD = 9", "LİTRE", "L"));
            // The dotted capital İ checks that non-ASCII text is stored and read back unchanged.
            Assert.Equal("LİTRE", MainDb.Scalar("SELECT BIRIM_AD FROM BIRIM_TANIM_TABLE WHERE SIRKET_KOD = 9 AND BIRIM_KOD = 'L'"));
        }

        [Fact]
        public void EachDatabaseOpensItsOwnConnectionStringAndAnyAdapterBindsItsParameters()
        {
            // The second instance, built with a changed password, is made after the first but
            // before it opens, so the open succeeds only if the first instance still uses its own
            // connection string.
            var db = new LorsaLin.Database(LorsaLin.Database.FProviderType.Oracle, MainDb.Owner);
            new LorsaLin.Database(LorsaLin.Database.FProviderType.Oracle, MainDb.Owner.Replace("Password=ZALDARIA", "Password=YANLIS"));
            db.ConnectionOpen();
            db.ConnectionClose();

            // A new catalog name per run keeps this SQL Server database apart from any other
            // test's.
            var sql = new LorsaLin.Database(LorsaLin.Database.FProviderType.SqlServer, System.Configuration.ConfigurationManager.AppSettings["MuhasebeConnectString"] + ";Initial Catalog=t" + Guid.NewGuid().ToString("N"));
            sql.ConnectionOpen();
            try
            {
                // SQL Server parameters use @ and bind in the order given, as the : parameters do
                // on Oracle.
                sql.ExecuteQuery("INSERT INTO MUHHESAP (MUHKOD, MUHADI1) VALUES (@K, @A)", "100", "KASA");
                sql.ExecuteQuery("INSERT INTO MUHHESAP (MUHKOD, MUHADI1) VALUES (@K, @A)", "102", "BANKA");
                var table = new System.Data.DataTable();
                // SetDataAdapter gets its values in an object array and must bind @K for the
                // adapter's select, so only the 102 row fills the table.
                sql.SetDataAdapter("SELECT MUHADI1 FROM MUHHESAP WHERE MUHKOD = @K", new object[] { "102" }).Fill(table);
                Assert.Equal(new[] { "BANKA" }, table.Rows.Cast<System.Data.DataRow>().Select(row => (string)row[0]));
            }
            finally { sql.ConnectionClose(); }
        }

        [Fact]
        public void BilgiGetirShowsTheCompanyForTheUser()
        {
            // The page is fetched with a user code in the query string and must show the company's
            // name, tax office and tax number and the user's name and contact details as one run
            // of text.
            string page = Soap.Get("bilgi_getir.aspx?KULLANICI=ayse");
            Assert.Contains("ZALDA LOJISTIK Vergi Dairesi: KADIKOY Vergi No: 1234567890 Kullanıcı: Ayşe Kaya İletişim: ayseétest.tr 555", page);
        }

        [Fact]
        public void KullaniciKontrolAnswersEachLoginRefusal()
        {
            // KullaniciKontrol takes the program user's own name and password, the ones the
            // fixture turned into database accounts.
            Func<string, string, XElement> check = (u, p) => Soap.Call("AracTakip.asmx", "KullaniciKontrol", "kullanicikodu", u, "kullanicisifre", p);
            Assert.Equal("true", Field(check("Ayşe Kaya", "Şifre1"), "Sucsess"));
            var wrong = check("Ayşe Kaya", "yanlis");
            // A wrong password answers with the database connection error number and message and
            // puts the specific reason in Error; the locked and expired accounts give their own
            // reasons there.
            Assert.Equal("SNK_DAT_1000", Field(wrong, "ErrorNo"));
            Assert.Equal("Database Bağlantı Hatası", Field(wrong, "ErrorMessage"));
            Assert.Equal("Kullanici Sifre Hatali", Field(wrong, "Error"));
            Assert.Equal("Kullanıcı KilitLenmis", Field(check("kilitli", "k1"), "Error"));
            Assert.Equal("Kullanıcı Expire Olmuş", Field(check("eskimis", "e1"), "Error"));
        }
    }
}
