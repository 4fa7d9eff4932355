/*
 * Tests that request the example site's pages the way a browser does and check the markup and
 * results of the LorsaLin controls. Client gives every request UTF-8 decoding and a script-capable
 * user agent. Post rebuilds a postback from a fresh Default.aspx's hidden fields. Save adds the
 * save button and valid field values under the caller's overrides. Result pulls the page's outcome
 * text from its Sonuc span. DesignTimeHtml builds designers without running their constructors, so
 * their design markup can be read outside a designer host.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Net;
using System.Reflection.Emit;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.UI.Design;
using LorsaLin.Component;
using Xunit;

namespace Tests
{
    /// <summary>LorsaLin's web controls in the example site (001_LorsaLin/web at /lorsalin) that
    /// scripts/test.sh serves, asked for as a browser asks.</summary>
    public class LorsaLinControlTests
    {
        // Mono's ASP.NET renders validators' client side only for a browser that runs script.
        const string Browser = "Mozilla/5.0 (X11; Linux x86_64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/120.0 Safari/537.36";

        static WebClient Client()
        {
            // UTF-8 decoding keeps the Turkish captions and messages intact for the string
            // comparisons.
            var wc = new WebClient { Encoding = Encoding.UTF8 };
            wc.Headers[HttpRequestHeader.UserAgent] = Browser;
            return wc;
        }

        static string Get(string path)
        {
            using (var wc = Client()) return wc.DownloadString(Soap.SiteUrl + "lorsalin/" + path);
        }

        /// <summary>Posts Default.aspx back as its form does: the fields a fresh page holds, with these
        /// names and values over them. (Not System.Web's HttpUtility: under Mono it sets up the web
        /// configuration, after which ConfigurationManager.AppSettings reads no App.config.)</summary>
        static string Post(params string[] nameValues)
        {
            var form = new NameValueCollection();
            // Matches hidden inputs only when their attributes come in name, id, value order. For
            // a repeated name, the first value wins. Values are HTML-decoded because the page
            // encodes them.
            foreach (Match m in Regex.Matches(Get("Default.aspx"), "<input type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                if (form[m.Groups[1].Value] == null) form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            // Pairs are read two at a time, name then value, and overwrite any hidden field of the
            // same name.
            for (int i = 0; i < nameValues.Length; i += 2) form[nameValues[i]] = nameValues[i + 1];
            // UploadValues posts the collection form-encoded, and the answer is decoded as UTF-8.
            using (var wc = Client()) return Encoding.UTF8.GetString(wc.UploadValues(Soap.SiteUrl + "lorsalin/Default.aspx", form));
        }

        static string Save(params string[] nameValues)
        {
            // The save button and a valid form: the leap day 29/02/2024, unit KG, and 1.234,50 in
            // Turkish number format, which the page reads as 1234,5.
            var fields = new[] { "Kaydet", "Kaydet", "Tarih", "29/02/2024", "Birim", "KG", "Tutar", "1.234,50" };
            // The defaults go first, so a name the caller repeats is assigned again later and
            // wins; Save("Tarih", "30/02/2024") posts 30/02/2024.
            return Post(Concat(fields, nameValues));
        }

        static string[] Concat(string[] a, string[] b) { var r = new string[a.Length + b.Length]; a.CopyTo(r, 0); b.CopyTo(r, a.Length); return r; }

        /// <summary>
        /// Returns "" when the span is missing or empty, because a failed match's group value is
        /// empty.
        /// </summary>
        static string Result(string page) { return Regex.Match(page, "<span id=\"Sonuc\">([^<]*)</span>").Groups[1].Value; }

        [Fact]
        public void GdsRaisesTheEventOfTheChoicePostedFromItsDialog()
        {
            // BeforeShow runs first; the example's handler offers only Enter/Cancel while no unit is chosen.
            Assert.Contains("function ShowGds(ptype,program){  var Page_IsValid = Page_ClientValidate('');if (Page_IsValid) {", Get("Default.aspx"));
            // Posting choice 7 with gds_tip 3 makes the page answer with a dialog address that
            // allows every button.
            Assert.Contains("Gds.aspx?gds_tip=1&giris=E&degis=E&silme=E&vazgec=E&gor=E&kopya=E", Post("gds_secim", "7", "gds_tip", "3"));
            // With silme=H, the dialog leaves out one of the buttons.
            string dialog = Get("Gds.aspx?gds_tip=3&giris=E&degis=E&silme=H&vazgec=E&gor=E&kopya=E");
            Assert.Contains("w.document.forms[0].gds_secim.value = secim;", dialog);
            // Only four numbered buttons remain, in this order.
            Assert.Equal(new[] { "2", "4", "5", "6" }, Regex.Matches(dialog, @"onclick=""sec\((\d)\);""").Cast<Match>().Select(m => m.Groups[1].Value));
            // Each choice is posted as its enum's integer value and comes back as the name of the
            // event raised.
            foreach (Gds.GdsType choice in new[] { Gds.GdsType.Enter, Gds.GdsType.Modify, Gds.GdsType.Delete, Gds.GdsType.View, Gds.GdsType.Copy, Gds.GdsType.Cancel })
                Assert.Equal("Gds: " + choice, Result(Post("gds_secim", ((int)choice).ToString())));
            // The page echoes a handled choice back as "e2", which raises nothing again.
            Assert.Equal("", Result(Post("gds_secim", "e2")));
        }

        [Fact]
        public void TextBoxRendersCaptionFormattingAndValidatorsOfItsEditType()
        {
            string page;
            // A separate client is used so that the response headers of this download can be read.
            using (var wc = Client())
            {
                page = wc.DownloadString(Soap.SiteUrl + "lorsalin/Default.aspx");
                // A browser reads the Turkish captions right only when the answer names UTF-8.
                Assert.Equal("text/html; charset=utf-8", wc.ResponseHeaders[HttpResponseHeader.ContentType]);
            }
            Assert.Contains("<span id=\"Tarih_LBL\" class=\"textbox_caption_enabled_true\" style=\"font-weight:bold;\">Tarih</span><input type=\"text\" maxlength=\"10\" name=\"Tarih\" id=\"Tarih\" onkeypress=\"DateFormat(this,event);\"", page);
            Assert.Contains("class=\"aspNetDisabled textbox_caption_enabled_false\" style=\"font-weight:bold;\">Açıklama</span>", page);
            Assert.Contains("id=\"Birim\" onChange=\"javascript:this.value=this.value.toUpperCase();\"", page);
            Assert.Contains("id=\"Eposta\" onChange=\"javascript:this.value=this.value.toLowerCase();\"", page);
            // The amount field formats with ',' as decimal separator and '.' for thousands, keeps
            // two decimals, and is right-aligned.
            Assert.Contains("id=\"Tutar\" onkeypress=\"CheckNumber();\" onblur=\"formatValue(this,&#39;,&#39;, &#39;,&#39;, &#39;.&#39;);\" NumberDecimalCount=\"2\" style=\"TEXT-ALIGN:right;\"", page);
            Assert.Contains("maxlength=\"13\" name=\"Telefon\" id=\"Telefon\" onkeypress=\"TelFormat(this,event);\"", page);
            Assert.Contains("Tarih_RFV.errormessage = \"(Tarih) Bilgi Alanı Boş Geçilemez\";", page);
            Assert.Contains("Tarih_CVF.clientvalidationfunction = \"CustomValidatorDate\";", page);
            Assert.Contains("Eposta_REF.validationexpression = \"\\\\w+([-+.]\\\\w+)*@\\\\w+([-.]\\\\w+)*\\\\.\\\\w+([-.]\\\\w+)*\";", page);
            Assert.Contains("Telefon_REF.validationexpression = \"((\\\\(\\\\d{3}\\\\) ?)|(\\\\d{3}-))?\\\\d{3}-\\\\d{4}\";", page);
            Assert.Contains(".textbox_caption_enabled_true", Get("lorsalin.css"));

            // On the server: each failed validator shows its stop image, and valid values are read in the page's culture.
            string failed = Save("Tarih", "30/02/2024", "Tutar", "-3", "Eposta", "ali", "Telefon", "12");
            foreach (string id in new[] { "Tarih_CVF", "Eposta_REF", "Telefon_REF" })
                Assert.Contains("<span id=\"" + id + "\" style=\"color:Red;\"> <img src=\"images/stop.gif\"", failed);
            // The negative-amount check shows its message as the image's alt text.
            Assert.Contains("<img src=\"images/stop.gif\"STYLE='' alt=\"(Tutar) Eksi olamaz\")\">", failed);
            // With no Onay field posted, the checkbox reads as H.
            Assert.Equal("Kaydedildi: tarih=2024-02-29 birim=KG tutar=1234,5 onay=H", Result(Save("Eposta", "ali@example.com", "Telefon", "212-555-0101")));
        }

        [Fact]
        public void TextBoxLookupListsItsQueryAndHandsTheChoiceBack()
        {
            // Clearing company 910's units first means reruns start from the same rows.
            MainDb.Exec("DELETE FROM BIRIM_TANIM_TABLE WHERE SIRKET_KOD = :S", 910);
            // The single quotes in the name test how quotes are escaped in the list's script.
            MainDb.Exec("INSERT INTO BIRIM_TANIM_TABLE (SIRKET_KOD, BIRIM_KOD, BIRIM_AD) VALUES (:S, :K, :A)", 910, "LT910", "Litre 'sıvı'");
            string page = Get("Default.aspx");
            Assert.Contains("<img id=\"Birim_OPB\" onclick=\"Birimopen();\" src=\"images/find.jpg\"", page);
            // The page carries the handler's query only as the machine key protects it.
            Assert.DoesNotContain("BIRIM_TANIM_TABLE", page);
            // Takes the protected query token from the popup call; the token holds only letters,
            // digits, '-' and '_', so it passes unchanged through the URL.
            string sql = Regex.Match(page, "openpopup\\('Birim','BirimAd','([-_0-9A-Za-z]+)','0'\\)").Groups[1].Value;

            // minaramakarakter=3 sets the shortest search the list will run.
            string list = "openlist.aspx?strsql=" + Uri.EscapeDataString(sql) + "&deger_ata_field=Birim&deger_ata_aciklama=BirimAd&minaramakarakter=3";
            // Two characters are below that minimum, so nothing is listed.
            Assert.DoesNotContain("LT910", Get(list + "&ara=LT"));
            // Three characters search, and the lowercase "lt9" still finds LT910.
            string found = Get(list + "&ara=lt9");
            Assert.Contains("onclick=\"sec(&#39;LT910&#39;,&#39;Litre \\u0027sıvı\\u0027&#39;);\"", found);
            Assert.Contains("d.getElementById('Birim').value = kod;", found);
            Assert.Contains("window.returnValue = kod + '^^' + ad;", found);
            // The unit chosen from the list is saved like a typed one.
            Assert.Contains("birim=LT910 ", Result(Save("Birim", "LT910")));
        }

        [Fact]
        public void CheckBoxGivesItsCheckedAndUncheckedValue()
        {
            // A checked box posts "on" and reads as E; an absent field reads as H.
            Assert.EndsWith("onay=E", Result(Save("Onay", "on")));
            Assert.EndsWith("onay=H", Result(Save()));
        }

        [Fact]
        public void ValidationSummaryListsFailedValidatorsUnderAClosableHeader()
        {
            // A fresh page has not validated anything, so the summary is empty.
            Assert.DoesNotContain("<li>", Get("Default.aspx"));
            // The empty date fails the required check, and the amount and e-mail fail as before.
            string page = Save("Tarih", "", "Tutar", "-3", "Eposta", "ali");
            // Matches the summary div by its id and its position attribute as spelled, and
            // captures its inner HTML.
            string summary = Regex.Match(page, "<div id=\"Ozet\"[^>]*position=\"BottomRigth\"[^>]*>(.*?)</div>", RegexOptions.Singleline).Groups[1].Value;
            Assert.Contains("<td align=Center>Hatalar</td><td style='border-left:1px;cursor: hand'  width=10px onclick='setvalidatorvisiblefalse(&quot;Ozet&quot;);'", summary);
            // The header reaches the validators' script as one string: it holds no double quote.
            Assert.Matches(new Regex("^Ozet.headertext = \"<table [^\"]*</Table>\";$", RegexOptions.Multiline), Get("Default.aspx"));
            // Failed validators are listed in page order under the header.
            Assert.Contains("<ul><li>(Tarih) Bilgi Alanı Boş Geçilemez</li><li>(Tutar) Eksi olamaz</li><li>(E-posta)Geçersiz Eposta adresi</li></ul>", summary);
            Assert.Contains("function setvalidatorvisiblefalse(pobject)", page);
            // A failed validation stops the save, so no "Kaydedildi" result appears.
            Assert.DoesNotContain("Kaydedildi", Result(page));
        }

        [Fact]
        public void TimerCountsTheSessionDownToItsClosePage()
        {
            string page = Get("Default.aspx");
            // Counts down from 1200 seconds; below 30, it opens close.aspx in a modal dialog where
            // the browser has one, and a plain window otherwise.
            Assert.Contains("var saniye =1200; function geriSay() {  saniye--; if (saniye < 30) {  var popurl='close.aspx';if (window.showModalDialog) {window.showModalDialog(popurl,window,'dialogWidth=470px;dialogHeight=180px');} else {window.open(popurl,window,'height=180,width=470,", page);
            // The countdown is started by a call at the start of a script line.
            Assert.Matches(new Regex("^geriSay\\(\\);", RegexOptions.Multiline), page);
            Assert.Contains("Oturumunuzun süresi dolmak üzere", Get("close.aspx"));
        }

        [Fact]
        public void MessageBoxAlertsItsMessage()
        {
            // Only a save sets the message, so a fresh page has no alert.
            Assert.DoesNotContain("alert(", Get("Default.aspx"));
            // The quotes around the saved unit are escaped inside the single-quoted alert string.
            Assert.Contains("alert('\\'KG\\' kaydedildi');", Save());
        }

        /// <summary>Mono's System.Design holds only stubs of the web designers (even ControlDesigner's
        /// constructor throws NotImplementedException), so the designer is made without its
        /// constructor and given its control through ComponentDesigner.Initialize, called non-virtually.</summary>
        static string DesignTimeHtml(Type designer, IComponent control)
        {
            // Creates the designer with every field at its default and no constructor run.
            var d = (ControlDesigner)FormatterServices.GetUninitializedObject(designer);
            // skipVisibility true and the test module as owner let the method call Initialize
            // without access checks.
            var init = new DynamicMethod("init", null, new[] { typeof(ComponentDesigner), typeof(IComponent) }, typeof(LorsaLinControlTests).Module, true);
            var il = init.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Ldarg_1);
            // OpCodes.Call runs ComponentDesigner's own Initialize; Callvirt would route to the
            // most derived override instead.
            il.Emit(OpCodes.Call, typeof(ComponentDesigner).GetMethod("Initialize"));
            il.Emit(OpCodes.Ret);
            // The dynamic method is static, so Invoke gets a null target and the designer and
            // control as its two arguments.
            init.Invoke(null, new object[] { d, control });
            return d.GetDesignTimeHtml();
        }

        [Fact]
        public void DesignersShowTheirDesignMarkup()
        {
            // Each designer shows a one-cell table naming its control.
            Assert.Equal("<table><tr><td>CompanyGDS</td></tr></table>", DesignTimeHtml(typeof(GdsDesigner), new Gds()));
            Assert.Equal("<table><tr><td>CompanyTimer</td></tr></table>", DesignTimeHtml(typeof(LorsaLin.TimerDesigner), new LorsaLin.Timer()));
            Assert.Equal("<table><tr><td>CompanyMessageBox</td></tr></table>", DesignTimeHtml(typeof(MessageBoxDesigner), new LorsaLin.Component.MessageBox()));
        }
    }
}
