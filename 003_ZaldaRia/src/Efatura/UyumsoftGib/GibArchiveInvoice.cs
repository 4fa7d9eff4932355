using System;
using System.Web;
using System.Web.Services;
using System.Data.OracleClient;
using System.Web.Configuration;
using System.Configuration.Provider;
using System.Xml.Serialization;


namespace ZaldaRia.Efatura.UyumsoftGib
{
    #region Uyumsoft Web Servis
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class GibArchiveInvoice : object, System.ComponentModel.INotifyPropertyChanged
    {

        private string aliciAdiField;

        private string aliciSoyadiField;

        private string aliciUnvanField;

        private string belgeNumarasiField;

        private string binaAdiField;

        private string binaNoField;

        private string bulvarcaddesokakField;

        private string dovzTLkurField;

        private string epostaField;

        private string faturaTarihiField;

        private string faturaTipiField;

        private string faturaUuidField;

        private string faxField;

        private string fisNoField;

        private string fisTarihiField;

        private string fisSaatiField;

        private string fisTipiField;

        private string hangiTipField;

        private string hataField;

        private string hesaplanankdvField;

        private GibArchiveInvoiceIadeTable[] iadeTableField;

        private string irsaliyeNumarasiField;

        private string irsaliyeTarihiField;

        private string kapiNoField;

        private string kasabaKoyField;

        private string mahalleSemtIlceField;

        private GibArchiveInvoiceLine[] malHizmetTableField;

        private string malhizmetToplamTutariField;

        private string matrahField;

        private string notField;

        private string odenecekTutarField;

        private string okcSeriNoField;

        private string paraBirimiField;

        private string postaKoduField;

        private string saatField;

        private string sehirField;

        private string siparisNumarasiField;

        private string siparisTarihiField;

        private string telField;

        private string tipField;

        private string toplamIskontoField;

        private string ulkeField;

        private string vergiCesidiField;

        private string vergiDairesiField;

        private string vergilerDahilToplamTutarField;

        private string vergilerToplamiField;

        private string vknTcknField;

        private string zRaporNoField;

        private string websitesiField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string aliciAdi
        {
            get
            {
                return this.aliciAdiField;
            }
            set
            {
                this.aliciAdiField = value;
                this.RaisePropertyChanged("aliciAdi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string aliciSoyadi
        {
            get
            {
                return this.aliciSoyadiField;
            }
            set
            {
                this.aliciSoyadiField = value;
                this.RaisePropertyChanged("aliciSoyadi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string aliciUnvan
        {
            get
            {
                return this.aliciUnvanField;
            }
            set
            {
                this.aliciUnvanField = value;
                this.RaisePropertyChanged("aliciUnvan");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string belgeNumarasi
        {
            get
            {
                return this.belgeNumarasiField;
            }
            set
            {
                this.belgeNumarasiField = value;
                this.RaisePropertyChanged("belgeNumarasi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string binaAdi
        {
            get
            {
                return this.binaAdiField;
            }
            set
            {
                this.binaAdiField = value;
                this.RaisePropertyChanged("binaAdi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public string binaNo
        {
            get
            {
                return this.binaNoField;
            }
            set
            {
                this.binaNoField = value;
                this.RaisePropertyChanged("binaNo");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public string bulvarcaddesokak
        {
            get
            {
                return this.bulvarcaddesokakField;
            }
            set
            {
                this.bulvarcaddesokakField = value;
                this.RaisePropertyChanged("bulvarcaddesokak");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public string dovzTLkur
        {
            get
            {
                return this.dovzTLkurField;
            }
            set
            {
                this.dovzTLkurField = value;
                this.RaisePropertyChanged("dovzTLkur");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public string eposta
        {
            get
            {
                return this.epostaField;
            }
            set
            {
                this.epostaField = value;
                this.RaisePropertyChanged("eposta");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
        public string faturaTarihi
        {
            get
            {
                return this.faturaTarihiField;
            }
            set
            {
                this.faturaTarihiField = value;
                this.RaisePropertyChanged("faturaTarihi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 10)]
        public string faturaTipi
        {
            get
            {
                return this.faturaTipiField;
            }
            set
            {
                this.faturaTipiField = value;
                this.RaisePropertyChanged("faturaTipi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 11)]
        public string faturaUuid
        {
            get
            {
                return this.faturaUuidField;
            }
            set
            {
                this.faturaUuidField = value;
                this.RaisePropertyChanged("faturaUuid");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 12)]
        public string fax
        {
            get
            {
                return this.faxField;
            }
            set
            {
                this.faxField = value;
                this.RaisePropertyChanged("fax");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 13)]
        public string fisNo
        {
            get
            {
                return this.fisNoField;
            }
            set
            {
                this.fisNoField = value;
                this.RaisePropertyChanged("fisNo");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 14)]
        public string fisTarihi
        {
            get
            {
                return this.fisTarihiField;
            }
            set
            {
                this.fisTarihiField = value;
                this.RaisePropertyChanged("fisTarihi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 15)]
        public string fisSaati
        {
            get
            {
                return this.fisSaatiField;
            }
            set
            {
                this.fisSaatiField = value;
                this.RaisePropertyChanged("fisSaati");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 16)]
        public string fisTipi
        {
            get
            {
                return this.fisTipiField;
            }
            set
            {
                this.fisTipiField = value;
                this.RaisePropertyChanged("fisTipi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 17)]
        public string hangiTip
        {
            get
            {
                return this.hangiTipField;
            }
            set
            {
                this.hangiTipField = value;
                this.RaisePropertyChanged("hangiTip");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 18)]
        public string hata
        {
            get
            {
                return this.hataField;
            }
            set
            {
                this.hataField = value;
                this.RaisePropertyChanged("hata");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 19)]
        public string hesaplanankdv
        {
            get
            {
                return this.hesaplanankdvField;
            }
            set
            {
                this.hesaplanankdvField = value;
                this.RaisePropertyChanged("hesaplanankdv");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("iadeTable", Order = 20)]
        public GibArchiveInvoiceIadeTable[] iadeTable
        {
            get
            {
                return this.iadeTableField;
            }
            set
            {
                this.iadeTableField = value;
                this.RaisePropertyChanged("iadeTable");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 21)]
        public string irsaliyeNumarasi
        {
            get
            {
                return this.irsaliyeNumarasiField;
            }
            set
            {
                this.irsaliyeNumarasiField = value;
                this.RaisePropertyChanged("irsaliyeNumarasi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 22)]
        public string irsaliyeTarihi
        {
            get
            {
                return this.irsaliyeTarihiField;
            }
            set
            {
                this.irsaliyeTarihiField = value;
                this.RaisePropertyChanged("irsaliyeTarihi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 23)]
        public string kapiNo
        {
            get
            {
                return this.kapiNoField;
            }
            set
            {
                this.kapiNoField = value;
                this.RaisePropertyChanged("kapiNo");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 24)]
        public string kasabaKoy
        {
            get
            {
                return this.kasabaKoyField;
            }
            set
            {
                this.kasabaKoyField = value;
                this.RaisePropertyChanged("kasabaKoy");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 25)]
        public string mahalleSemtIlce
        {
            get
            {
                return this.mahalleSemtIlceField;
            }
            set
            {
                this.mahalleSemtIlceField = value;
                this.RaisePropertyChanged("mahalleSemtIlce");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("malHizmetTable", Order = 26)]
        public GibArchiveInvoiceLine[] malHizmetTable
        {
            get
            {
                return this.malHizmetTableField;
            }
            set
            {
                this.malHizmetTableField = value;
                this.RaisePropertyChanged("malHizmetTable");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 27)]
        public string malhizmetToplamTutari
        {
            get
            {
                return this.malhizmetToplamTutariField;
            }
            set
            {
                this.malhizmetToplamTutariField = value;
                this.RaisePropertyChanged("malhizmetToplamTutari");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 28)]
        public string matrah
        {
            get
            {
                return this.matrahField;
            }
            set
            {
                this.matrahField = value;
                this.RaisePropertyChanged("matrah");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 29)]
        public string not
        {
            get
            {
                return this.notField;
            }
            set
            {
                this.notField = value;
                this.RaisePropertyChanged("not");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 30)]
        public string odenecekTutar
        {
            get
            {
                return this.odenecekTutarField;
            }
            set
            {
                this.odenecekTutarField = value;
                this.RaisePropertyChanged("odenecekTutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 31)]
        public string okcSeriNo
        {
            get
            {
                return this.okcSeriNoField;
            }
            set
            {
                this.okcSeriNoField = value;
                this.RaisePropertyChanged("okcSeriNo");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 32)]
        public string paraBirimi
        {
            get
            {
                return this.paraBirimiField;
            }
            set
            {
                this.paraBirimiField = value;
                this.RaisePropertyChanged("paraBirimi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 33)]
        public string postaKodu
        {
            get
            {
                return this.postaKoduField;
            }
            set
            {
                this.postaKoduField = value;
                this.RaisePropertyChanged("postaKodu");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 34)]
        public string saat
        {
            get
            {
                return this.saatField;
            }
            set
            {
                this.saatField = value;
                this.RaisePropertyChanged("saat");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 35)]
        public string sehir
        {
            get
            {
                return this.sehirField;
            }
            set
            {
                this.sehirField = value;
                this.RaisePropertyChanged("sehir");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 36)]
        public string siparisNumarasi
        {
            get
            {
                return this.siparisNumarasiField;
            }
            set
            {
                this.siparisNumarasiField = value;
                this.RaisePropertyChanged("siparisNumarasi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 37)]
        public string siparisTarihi
        {
            get
            {
                return this.siparisTarihiField;
            }
            set
            {
                this.siparisTarihiField = value;
                this.RaisePropertyChanged("siparisTarihi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 38)]
        public string tel
        {
            get
            {
                return this.telField;
            }
            set
            {
                this.telField = value;
                this.RaisePropertyChanged("tel");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 39)]
        public string tip
        {
            get
            {
                return this.tipField;
            }
            set
            {
                this.tipField = value;
                this.RaisePropertyChanged("tip");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 40)]
        public string toplamIskonto
        {
            get
            {
                return this.toplamIskontoField;
            }
            set
            {
                this.toplamIskontoField = value;
                this.RaisePropertyChanged("toplamIskonto");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 41)]
        public string ulke
        {
            get
            {
                return this.ulkeField;
            }
            set
            {
                this.ulkeField = value;
                this.RaisePropertyChanged("ulke");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 42)]
        public string vergiCesidi
        {
            get
            {
                return this.vergiCesidiField;
            }
            set
            {
                this.vergiCesidiField = value;
                this.RaisePropertyChanged("vergiCesidi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 43)]
        public string vergiDairesi
        {
            get
            {
                return this.vergiDairesiField;
            }
            set
            {
                this.vergiDairesiField = value;
                this.RaisePropertyChanged("vergiDairesi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 44)]
        public string vergilerDahilToplamTutar
        {
            get
            {
                return this.vergilerDahilToplamTutarField;
            }
            set
            {
                this.vergilerDahilToplamTutarField = value;
                this.RaisePropertyChanged("vergilerDahilToplamTutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 45)]
        public string vergilerToplami
        {
            get
            {
                return this.vergilerToplamiField;
            }
            set
            {
                this.vergilerToplamiField = value;
                this.RaisePropertyChanged("vergilerToplami");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 46)]
        public string vknTckn
        {
            get
            {
                return this.vknTcknField;
            }
            set
            {
                this.vknTcknField = value;
                this.RaisePropertyChanged("vknTckn");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 47)]
        public string zRaporNo
        {
            get
            {
                return this.zRaporNoField;
            }
            set
            {
                this.zRaporNoField = value;
                this.RaisePropertyChanged("zRaporNo");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 48)]
        public string websitesi
        {
            get
            {
                return this.websitesiField;
            }
            set
            {
                this.websitesiField = value;
                this.RaisePropertyChanged("websitesi");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GibArchiveSignSmsResponse))]
    public partial class GibArchiveApiResponseOfGibArchiveSmsOperationId : GibResponse
    {

        private GibArchiveSmsOperationId dataField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public GibArchiveSmsOperationId data
        {
            get
            {
                return this.dataField;
            }
            set
            {
                this.dataField = value;
                base.RaisePropertyChanged("data");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class GibArchiveSignSmsResponse : GibArchiveApiResponseOfGibArchiveSmsOperationId
    {
    }
     

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GibArchiveQueryPhoneNumberResponse))]
    public partial class GibArchiveApiResponseOfGibArchiveQueryPhoneNumber : GibResponse
    {

        private GibArchiveQueryPhoneNumber dataField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public GibArchiveQueryPhoneNumber data
        {
            get
            {
                return this.dataField;
            }
            set
            {
                this.dataField = value;
                base.RaisePropertyChanged("data");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class GibArchiveQueryPhoneNumberResponse : GibArchiveApiResponseOfGibArchiveQueryPhoneNumber
    {
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GibArchiveInvoiceResponse))]
    public partial class GibArchiveApiResponseOfGibArchiveInvoice : GibResponse
    {

        private GibArchiveInvoice dataField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public GibArchiveInvoice data
        {
            get
            {
                return this.dataField;
            }
            set
            {
                this.dataField = value;
                base.RaisePropertyChanged("data");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class GibArchiveInvoiceResponse : GibArchiveApiResponseOfGibArchiveInvoice
    {
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GibArchiveInvoiceHtmlResponse))]
    public partial class GibArchiveApiResponseOfString : GibResponse
    {

        private string dataField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string data
        {
            get
            {
                return this.dataField;
            }
            set
            {
                this.dataField = value;
                base.RaisePropertyChanged("data");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class GibArchiveInvoiceHtmlResponse : GibArchiveApiResponseOfString
    {
    }


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class GibArchiveInvoiceIntegrationClient : System.ServiceModel.ClientBase<IGibArchiveInvoiceIntegration>, IGibArchiveInvoiceIntegration
    {

        public GibArchiveInvoiceIntegrationClient()
        {
        }

        public GibArchiveInvoiceIntegrationClient(string endpointConfigurationName)
            :
                base(endpointConfigurationName)
        {
        }

        public GibArchiveInvoiceIntegrationClient(string endpointConfigurationName, string remoteAddress)
            :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public GibArchiveInvoiceIntegrationClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress)
            :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public GibArchiveInvoiceIntegrationClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress)
            :
                base(binding, remoteAddress)
        {
        }

        public GibLoginResponse Login(string userName, string password)
        {
            return base.Channel.Login(userName, password);
        }

        public GibLoginResponse LoginForCurrentCustomer()
        {
            return base.Channel.LoginForCurrentCustomer();
        }

        public GibLoginResponse Logout(string token)
        {
            return base.Channel.Logout(token);
        }

        public GibArchiveInvoiceListResponse GetInvoiceList(string token, System.DateTime startDate, System.DateTime endDate)
        {
            return base.Channel.GetInvoiceList(token, startDate, endDate);
        }

        public GibArchiveApiResponseOfString SaveInvoice(string token, GibArchiveInvoice invoiceModel)
        {
            return base.Channel.SaveInvoice(token, invoiceModel);
        }

        public GibArchiveInvoiceHtmlResponse GetInvoiceHtml(string token, string invoiceId, string invoiceStatus)
        {
            return base.Channel.GetInvoiceHtml(token, invoiceId, invoiceStatus);
        }

        public GibArchiveInvoiceResponse GetInvoice(string token, string invoiceId)
        {
            return base.Channel.GetInvoice(token, invoiceId);
        }

        public ByteArrayResponse GetInvoicePdf(string token, string invoiceId, string invoiceStatus)
        {
            return base.Channel.GetInvoicePdf(token, invoiceId, invoiceStatus);
        }

        public GibArchiveApiResponseOfString DeleteInvoice(string token, GibArchiveInvoiceDeleteRequest invoicesToDelete)
        {
            return base.Channel.DeleteInvoice(token, invoicesToDelete);
        }

        public ByteArrayResponse DownloadInvoice(string token, string ettn, string belgeTip, string onayDurumu)
        {
            return base.Channel.DownloadInvoice(token, ettn, belgeTip, onayDurumu);
        }

        public GibArchiveQueryPhoneNumberResponse QueryPhoneNumber(string token)
        {
            return base.Channel.QueryPhoneNumber(token);
        }

        public GibArchiveSignSmsResponse SendSignSms(string token, string phoneNumber)
        {
            return base.Channel.SendSignSms(token, phoneNumber);
        }

        public GibArchiveSignSmsResponse VerifySmsCode(string token, string smsCode, string operationId, GibArchiveInvoiceToSign[] invoiceToSign)
        {
            return base.Channel.VerifySmsCode(token, smsCode, operationId, invoiceToSign);
        }

        public ResponseOfPagedResponseOfOutboxGibArchiveInvoice LocalGetInvoiceList(GibArchiveInvoiceFilterContext context)
        {
            return base.Channel.LocalGetInvoiceList(context);
        }

        public ResponseOfGibArchiveInvoiceListResponse GetDraftInvoiceList(string token, System.DateTime startDate, System.DateTime endDate)
        {
            return base.Channel.GetDraftInvoiceList(token, startDate, endDate);
        }

        public ResponseOfString LocalGetInvoiceHtml(string invoiceId)
        {
            return base.Channel.LocalGetInvoiceHtml(invoiceId);
        }

        public ByteArrayResponse LocalGetInvoiceXml(string invoiceId)
        {
            return base.Channel.LocalGetInvoiceXml(invoiceId);
        }

        public ByteArrayResponse LocalGetInvoicePdf(string invoiceId)
        {
            return base.Channel.LocalGetInvoicePdf(invoiceId);
        }

        public ResponseOfListOfOutboxGibArchiveInvoice LocalGetInvoiceByDocumentIds(string[] documentIds)
        {
            return base.Channel.LocalGetInvoiceByDocumentIds(documentIds);
        }

        public ResponseOfGibIntegrationSettingInfo GetIntegrationSetting()
        {
            return base.Channel.GetIntegrationSetting();
        }

        public Response SaveIntegrationSetting(GibIntegrationSettingInfo setting)
        {
            return base.Channel.SaveIntegrationSetting(setting);
        }

        public FlagResponse QueueNotification(QueueInvoiceNotificationRequest request)
        {
            return base.Channel.QueueNotification(request);
        }

        public ResponseOfPagedResponseOfInboxGibArchiveInvoice GetInboxInvoiceList(GibArchiveInvoiceFilterContext context)
        {
            return base.Channel.GetInboxInvoiceList(context);
        }

        public FlagResponse CloneInvoice(string token, string invoiceId)
        {
            return base.Channel.CloneInvoice(token, invoiceId);
        }
    }
    #endregion

}
