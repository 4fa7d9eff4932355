// Example of 002_DisaridanMuhasebe: connects a Muhasebe to the accounting database of App.config
// (ConnectString) and runs CariKodYarat, CariKodBul, FaturaKesimYarat and NakitTahsilatYarat on the
// values given on the command line, printing each result. The invoice's ledger slip is numbered
// FATURANO, the collection's FATURANO-T; the collection's receipt number is drawn from EVRAKNO.
using System;
using System.Configuration;
using System.Globalization;
using DisaridanMuhasebe;
using Lorrimex.Main;

namespace MuhasebeOrnek
{
    static class Program
    {
        static int Main(string[] a)
        {
            if (a.Length != 10)
            {
                Console.Error.WriteLine("usage: MuhasebeOrnek.exe ANAHESAPNO VERGINO UNVAN ADRES TARIH(yyyyMMdd) FATURANO TUTAR KDV TAHSILAT KASAHESAPNO");
                return 2;
            }
            double tutar = double.Parse(a[6], CultureInfo.InvariantCulture), kdv = double.Parse(a[7], CultureInfo.InvariantCulture);
            var m = new Muhasebe("SqlServer", ConfigurationManager.AppSettings["ConnectString"]);
            if (!Print("DatabaseBaglan", m.DatabaseBaglan(), "")) return 1;
            YeniCariKodResult yeni = m.CariKodYarat(a[0], a[1], "", a[2], a[3], "", "", "", "", "", "", "", "");
            Print("CariKodYarat", yeni, "CariKod=" + yeni.CariKod);
            CariKodBulResult bul = m.CariKodBul(a[1]);
            Print("CariKodBul", bul, "CariKod=" + bul.CariKod + " Unvan=" + bul.Unvan);
            FaturaKesimMuhasebe fatura = m.FaturaKesimYarat(a[1], a[5], a[4], "", a[5], "", tutar, kdv, tutar + kdv);
            Print("FaturaKesimYarat", fatura, "FatFisRefNo=" + fatura.FatFisRefNo + " CarFisRefNo=" + fatura.CarFisRefNo + " MuhFisRefNo=" + fatura.MuhFisRefNo);
            NakitTahsilatMuhasebe tahsilat = m.NakitTahsilatYarat(a[1], a[5] + "-T", a[4], a[9], "", "", "NAKİT TAHSİLAT", double.Parse(a[8], CultureInfo.InvariantCulture));
            Print("NakitTahsilatYarat", tahsilat, "CarFisRefNo=" + tahsilat.CarFisRefNo + " MuhFisRefNo=" + tahsilat.MuhFisRefNo);
            Print("DatabaseKapat", m.DatabaseKapat(), "");
            return yeni.Sucsess && bul.Sucsess && fatura.Sucsess && tahsilat.Sucsess ? 0 : 1;
        }

        static bool Print(string job, LorrimexReturn r, string values)
        {
            Console.WriteLine(job + ": Sucsess=" + r.Sucsess + (values == "" ? "" : " " + values)
                + (r.Sucsess ? "" : " ErrorNo=" + r.ErrorNo + " ErrorMessage=" + r.ErrorMessage + " Error=" + r.Error));
            return r.Sucsess;
        }
    }
}
