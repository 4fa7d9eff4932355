/*
 * Checks CompanyCollection's change tracking against BIRIM_TANIM_TABLE rows kept apart by company
 * code (920 and 921), so the two tests never share rows. Each test seeds rows through MainDb,
 * opens its own Database and loads a collection from a reader. It then edits the collection and
 * reads back what GetChanges reports and what AcceptChanges wrote. The connection is closed in
 * finally even when an assertion fails. Birim gives the collection the key and the four statements
 * it writes a row with.
 */
using System.Data.Common;
using System.Linq;
using LorsaLin;
using Xunit;

namespace Tests
{
    /// <summary>A unit of measure (BIRIM_TANIM_TABLE) as a caller of CompanyCollection writes its table class.</summary>
    public class Birim : CompanyTable
    {
        public double SIRKET_KOD { get; set; }
        public string BIRIM_KOD { get; set; }
        public string BIRIM_AD { get; set; }

        /// <summary>
        /// The key is the pair of company and unit code; the tests treat two Birim objects with
        /// equal pairs as the same row.
        /// </summary>
        public override object[] GetPrimaryKey() { return new object[] { SIRKET_KOD, BIRIM_KOD }; }

        public override DbDataReader FindByPrimaryKey(Database db)
        {
            return db.SetQuery("SELECT * FROM BIRIM_TANIM_TABLE WHERE SIRKET_KOD = :SIRKET_KOD AND BIRIM_KOD = :BIRIM_KOD", SIRKET_KOD, BIRIM_KOD);
        }

        public override int DeleteByPrimaryKey(Database db)
        {
            return db.ExecuteQuery("DELETE FROM BIRIM_TANIM_TABLE WHERE SIRKET_KOD = :SIRKET_KOD AND BIRIM_KOD = :BIRIM_KOD", SIRKET_KOD, BIRIM_KOD);
        }

        public override int InsertTable(Database db)
        {
            return db.ExecuteQuery("INSERT INTO BIRIM_TANIM_TABLE (SIRKET_KOD, BIRIM_KOD, BIRIM_AD) VALUES (:SIRKET_KOD, :BIRIM_KOD, :BIRIM_AD)", SIRKET_KOD, BIRIM_KOD, BIRIM_AD);
        }

        public override int UpdateTable(Database db)
        {
            // The values follow the order in which their :names appear in the text, so BIRIM_AD
            // comes first here, unlike in the other three statements.
            return db.ExecuteQuery("UPDATE BIRIM_TANIM_TABLE SET BIRIM_AD = :BIRIM_AD WHERE SIRKET_KOD = :SIRKET_KOD AND BIRIM_KOD = :BIRIM_KOD", BIRIM_AD, SIRKET_KOD, BIRIM_KOD);
        }
    }

    public class CompanyCollectionTests
    {
        /// <summary>
        /// Shows each loaded item as code=name, so an assertion catches a changed name as well as a
        /// missing row.
        /// </summary>
        static string[] Names(CompanyCollection<Birim> list) { return list.Cast<Birim>().Select(b => b.BIRIM_KOD + "=" + b.BIRIM_AD).ToArray(); }

        /// <summary>
        /// GetChanges hands back an ArrayList, so only the codes of the items in that state are
        /// compared.
        /// </summary>
        static string[] Names(System.Collections.ArrayList items) { return items.Cast<Birim>().Select(b => b.BIRIM_KOD).ToArray(); }

        [Fact]
        public void ChangesAreTrackedAndWrittenThroughTheTableClass()
        {
            MainDb.Exec("DELETE FROM BIRIM_TANIM_TABLE WHERE SIRKET_KOD = :S", 920);
            MainDb.Exec("INSERT INTO BIRIM_TANIM_TABLE (SIRKET_KOD, BIRIM_KOD, BIRIM_AD) VALUES (:S, :K, :A)", 920, "KG", "KILO");
            MainDb.Exec("INSERT INTO BIRIM_TANIM_TABLE (SIRKET_KOD, BIRIM_KOD, BIRIM_AD) VALUES (:S, :K, :A)", 920, "LT", "LITRE");
            var db = new Database(Database.FProviderType.Oracle, MainDb.Owner);
            db.ConnectionOpen();
            try
            {
                var list = new CompanyCollection<Birim>();
                using (var r = db.SetQuery("SELECT * FROM BIRIM_TANIM_TABLE WHERE SIRKET_KOD = :S ORDER BY BIRIM_KOD", (object)920)) list.SetDataFromReader(r);
                Assert.Equal(new[] { "KG=KILO", "LT=LITRE" }, Names(list));

                // The same edits run twice: once to be undone by RejectChanges and once to be
                // written by AcceptChanges.
                System.Action change = () =>
                {
                    // The collection does not keep a second item with a key it already holds: the
                    // results show a single KG, and list[1] is still LT when it is removed.
                    list.Add(new Birim { SIRKET_KOD = 920, BIRIM_KOD = "KG", BIRIM_AD = "AYNI ANAHTAR" });
                    list.Add(new Birim { SIRKET_KOD = 920, BIRIM_KOD = "M", BIRIM_AD = "METRE" });
                    // Trace: [KG KILO, LT, M] becomes [KG KILOGRAM, LT, M]; removing LT leaves
                    // KG=KILOGRAM and M=METRE, with M added, KG updated and LT deleted.
                    list[0] = new Birim { SIRKET_KOD = 920, BIRIM_KOD = "KG", BIRIM_AD = "KILOGRAM" };
                    list.Remove(list[1]);
                };
                change();
                Assert.Equal(new[] { "KG=KILOGRAM", "M=METRE" }, Names(list));
                Assert.Equal(new[] { "M" }, Names(list.GetChanges(CompanyCollection<Birim>.ObjectStates.Added)));
                Assert.Equal(new[] { "KG" }, Names(list.GetChanges(CompanyCollection<Birim>.ObjectStates.Updated)));
                Assert.Equal(new[] { "LT" }, Names(list.GetChanges(CompanyCollection<Birim>.ObjectStates.Deleted)));

                // Undoing restores the loaded items and their names and also empties the deleted
                // list.
                list.RejectChanges();
                Assert.Equal(new[] { "KG=KILO", "LT=LITRE" }, Names(list));
                Assert.Empty(list.GetChanges(CompanyCollection<Birim>.ObjectStates.Deleted));

                change();
                // After writing, every item counts as Orginal (the name as it stands), so a second
                // AcceptChanges would write nothing.
                list.AcceptChanges(db);
                Assert.Equal(new[] { "KG", "M" }, Names(list.GetChanges(CompanyCollection<Birim>.ObjectStates.Orginal)));
                // A fresh collection read from the table proves the insert of M, the update of KG
                // and the delete of LT reached the database.
                var saved = new CompanyCollection<Birim>();
                using (var r = db.SetQuery("SELECT * FROM BIRIM_TANIM_TABLE WHERE SIRKET_KOD = :S ORDER BY BIRIM_KOD", (object)920)) saved.SetDataFromReader(r);
                Assert.Equal(new[] { "KG=KILOGRAM", "M=METRE" }, Names(saved));
            }
            finally
            {
                db.ConnectionClose();
            }
        }

        [Fact]
        public void AnItemRemovedAndAddedBackIsKept()
        {
            MainDb.Exec("DELETE FROM BIRIM_TANIM_TABLE WHERE SIRKET_KOD = :S", 921);
            MainDb.Exec("INSERT INTO BIRIM_TANIM_TABLE (SIRKET_KOD, BIRIM_KOD, BIRIM_AD) VALUES (:S, :K, :A)", 921, "KG", "KILO");
            var db = new Database(Database.FProviderType.Oracle, MainDb.Owner);
            db.ConnectionOpen();
            try
            {
                var list = new CompanyCollection<Birim>();
                using (var r = db.SetQuery("SELECT * FROM BIRIM_TANIM_TABLE WHERE SIRKET_KOD = :S", (object)921)) list.SetDataFromReader(r);
                var kg = (Birim)list[0];
                // The same object leaves and comes back with a new name; it must not be listed as
                // Deleted, and the new name must still reach the table.
                list.Remove(kg);
                kg.BIRIM_AD = "KILOGRAM";
                list.Add(kg);
                Assert.Empty(list.GetChanges(CompanyCollection<Birim>.ObjectStates.Deleted));
                list.AcceptChanges(db);
                Assert.Equal("KILOGRAM", MainDb.Scalar("SELECT BIRIM_AD FROM BIRIM_TANIM_TABLE WHERE SIRKET_KOD = :S AND BIRIM_KOD = :K", 921, "KG"));
            }
            finally
            {
                db.ConnectionClose();
            }
        }
    }
}
