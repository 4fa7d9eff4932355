/*
 * Declares plain result types that extend LorrimexReturn, each adding settable properties for
 * codes or reference numbers that callers fill in and read back.
 */
using Lorrimex.Main;
using LorsaLin;

namespace DisaridanMuhasebe
{
    public class CariKodBulResult : LorrimexReturn
    {
        public string CariKod { get; set; }
        public string Unvan { get; set; }
        public string Unvan2 { get; set; }
        public string VergiDaire { get; set; }
        public string VergiNo { get; set; }

        /// <summary>
        /// Only CariKod gets a starting value, so it is non-null on a new object, while Unvan,
        /// Unvan2, VergiDaire and VergiNo stay null until set.
        /// </summary>
        public CariKodBulResult()
        {
            CariKod = "";
        }
    }

    public class YeniCariKodResult : LorrimexReturn
    {
        public string CariKod { get; set; }

        public YeniCariKodResult()
        {
            CariKod = "";
        }
    }

    public class FaturaKesimMuhasebe : LorrimexReturn
    {
        /// <summary>
        /// The reference numbers here and in the two classes below are plain ints, so any left
        /// unset reads as 0.
        /// </summary>
        public int FatFisRefNo { get; set; }
        public int MuhFisRefNo { get; set; }
        public int CarFisRefNo { get; set; }
    }

    public class NakitTahsilatMuhasebe : LorrimexReturn
    {
        public int MuhFisRefNo { get; set; }
        public int CarFisRefNo { get; set; }
    }

    public class NakitOdemeMuhasebe : LorrimexReturn
    {
        public int MuhFisRefNo { get; set; }
        public int CarFisRefNo { get; set; }
    }
}
