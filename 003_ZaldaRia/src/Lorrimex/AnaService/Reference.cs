namespace ZaldaRia.Lorrimex.AnaService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class Language : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string dilTanimField;
        
        private int diller_KodField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string Dil_Tanim {
            get {
                return this.dilTanimField;
            }
            set {
                this.dilTanimField = value;
                this.RaisePropertyChanged("Dil_Tanim");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int Diller_Kod {
            get {
                return this.diller_KodField;
            }
            set {
                this.diller_KodField = value;
                this.RaisePropertyChanged("Diller_Kod");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class CompanyReturn : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string sonucField;
        
        private CompanyInfo sirketInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string Sonuc {
            get {
                return this.sonucField;
            }
            set {
                this.sonucField = value;
                this.RaisePropertyChanged("Sonuc");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public CompanyInfo SirketInfo {
            get {
                return this.sirketInfoField;
            }
            set {
                this.sirketInfoField = value;
                this.RaisePropertyChanged("SirketInfo");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class CompanyInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int kullanicini_GorebilecegiSirketSayisiField;
        
        private int kullanicinin_SistemdeAyniAndaAcabilecegiAdetField;
        
        private string dB_KULLANICI_ADIField;
        
        private string sIF_DECRYPT_KEYField;
        
        private string oRACLE_ENCRYPT_KEYField;
        
        private string sirket_SqlDbAdiField;
        
        private string sirket_ConnectStringField;
        
        private string doviz1Field;
        
        private string doviz2Field;
        
        private int sirket_KodField;
        
        private string sirket_IsmiField;
        
        private string sirket_Vergi_NoField;
        
        private string sirket_Vergi_DaireField;
        
        private System.Nullable<SirketAcilisTipEnum> sirket_AcilisTipiField;
        
        private System.DateTime registeredDate_XRegField;
        
        private string registeredUser_XUserField;
        
        private System.Nullable<System.DateTime> lastUpdateDate_XLastField;
        
        private string lastUpdateUser_XUserField;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int KullanicininGorebilecegiSirketSayisi {
            get {
                return this.kullanicini_GorebilecegiSirketSayisiField;
            }
            set {
                this.kullanicini_GorebilecegiSirketSayisiField = value;
                this.RaisePropertyChanged("KullanicininGorebilecegiSirketSayisi");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int KullanicininSistemdeAyniAndaAcabilecegiAdet {
            get {
                return this.kullanicinin_SistemdeAyniAndaAcabilecegiAdetField;
            }
            set {
                this.kullanicinin_SistemdeAyniAndaAcabilecegiAdetField = value;
                this.RaisePropertyChanged("KullanicininSistemdeAyniAndaAcabilecegiAdet");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string DB_KULLANICI_ADI {
            get {
                return this.dB_KULLANICI_ADIField;
            }
            set {
                this.dB_KULLANICI_ADIField = value;
                this.RaisePropertyChanged("DB_KULLANICI_ADI");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string SIF_DECRYPT_KEY {
            get {
                return this.sIF_DECRYPT_KEYField;
            }
            set {
                this.sIF_DECRYPT_KEYField = value;
                this.RaisePropertyChanged("SIF_DECRYPT_KEY");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string ORACLE_ENCRYPT_KEY {
            get {
                return this.oRACLE_ENCRYPT_KEYField;
            }
            set {
                this.oRACLE_ENCRYPT_KEYField = value;
                this.RaisePropertyChanged("ORACLE_ENCRYPT_KEY");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string Sirket_SqlDbAdi {
            get {
                return this.sirket_SqlDbAdiField;
            }
            set {
                this.sirket_SqlDbAdiField = value;
                this.RaisePropertyChanged("Sirket_SqlDbAdi");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string Sirket_ConnectString {
            get {
                return this.sirket_ConnectStringField;
            }
            set {
                this.sirket_ConnectStringField = value;
                this.RaisePropertyChanged("Sirket_ConnectString");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string Doviz1 {
            get {
                return this.doviz1Field;
            }
            set {
                this.doviz1Field = value;
                this.RaisePropertyChanged("Doviz1");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string Doviz2 {
            get {
                return this.doviz2Field;
            }
            set {
                this.doviz2Field = value;
                this.RaisePropertyChanged("Doviz2");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public int Sirket_Kod {
            get {
                return this.sirket_KodField;
            }
            set {
                this.sirket_KodField = value;
                this.RaisePropertyChanged("Sirket_Kod");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string Sirket_Ismi {
            get {
                return this.sirket_IsmiField;
            }
            set {
                this.sirket_IsmiField = value;
                this.RaisePropertyChanged("Sirket_Ismi");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string Sirket_Vergi_No {
            get {
                return this.sirket_Vergi_NoField;
            }
            set {
                this.sirket_Vergi_NoField = value;
                this.RaisePropertyChanged("Sirket_Vergi_No");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string Sirket_Vergi_Daire {
            get {
                return this.sirket_Vergi_DaireField;
            }
            set {
                this.sirket_Vergi_DaireField = value;
                this.RaisePropertyChanged("Sirket_Vergi_Daire");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public System.Nullable<SirketAcilisTipEnum> Sirket_AcilisTipi {
            get {
                return this.sirket_AcilisTipiField;
            }
            set {
                this.sirket_AcilisTipiField = value;
                this.RaisePropertyChanged("Sirket_AcilisTipi");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public System.DateTime RegisteredDate_XReg {
            get {
                return this.registeredDate_XRegField;
            }
            set {
                this.registeredDate_XRegField = value;
                this.RaisePropertyChanged("RegisteredDate_XReg");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string RegisteredUser_XUser {
            get {
                return this.registeredUser_XUserField;
            }
            set {
                this.registeredUser_XUserField = value;
                this.RaisePropertyChanged("RegisteredUser_XUser");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=18)]
        public System.Nullable<System.DateTime> LastUpdateDate_XLast {
            get {
                return this.lastUpdateDate_XLastField;
            }
            set {
                this.lastUpdateDate_XLastField = value;
                this.RaisePropertyChanged("LastUpdateDate_XLast");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public string LastUpdateUser_XUser {
            get {
                return this.lastUpdateUser_XUserField;
            }
            set {
                this.lastUpdateUser_XUserField = value;
                this.RaisePropertyChanged("LastUpdateUser_XUser");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public enum SirketAcilisTipEnum {
        
        PROD,
        
        TEST,
        
        DEMO,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/")]
    public interface CompanySoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Languages", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        LanguagesResponse Languages(LanguagesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserControl", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UserControlResponse UserControl(UserControlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetErrorDesc", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetErrorDescResponse GetErrorDesc(GetErrorDescRequest request);
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class LanguagesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Languages", Namespace="http://tempuri.org/", Order=0)]
        public LanguagesRequestBody Body;
        
        public LanguagesRequest() {
        }
        
        public LanguagesRequest(LanguagesRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class LanguagesRequestBody {
        
        public LanguagesRequestBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class LanguagesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="LanguagesResponse", Namespace="http://tempuri.org/", Order=0)]
        public LanguagesResponseBody Body;
        
        public LanguagesResponse() {
        }
        
        public LanguagesResponse(LanguagesResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class LanguagesResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public Language[] LanguagesResult;
        
        public LanguagesResponseBody() {
        }
        
        public LanguagesResponseBody(Language[] LanguagesResult) {
            this.LanguagesResult = LanguagesResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UserControlRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UserControl", Namespace="http://tempuri.org/", Order=0)]
        public UserControlRequestBody Body;
        
        public UserControlRequest() {
        }
        
        public UserControlRequest(UserControlRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class UserControlRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string CompanyCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int Language;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string DeviceImeiNo;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string DeviceType;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public double LATITUDE;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public double LONGITUDE;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string OldDeviceImeiNo;
        
        public UserControlRequestBody() {
        }
        
        public UserControlRequestBody(string CompanyCode, int Language, string DeviceImeiNo, string DeviceType, double LATITUDE, double LONGITUDE, string OldDeviceImeiNo) {
            this.CompanyCode = CompanyCode;
            this.Language = Language;
            this.DeviceImeiNo = DeviceImeiNo;
            this.DeviceType = DeviceType;
            this.LATITUDE = LATITUDE;
            this.LONGITUDE = LONGITUDE;
            this.OldDeviceImeiNo = OldDeviceImeiNo;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UserControlResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UserControlResponse", Namespace="http://tempuri.org/", Order=0)]
        public UserControlResponseBody Body;
        
        public UserControlResponse() {
        }
        
        public UserControlResponse(UserControlResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class UserControlResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public CompanyReturn UserControlResult;
        
        public UserControlResponseBody() {
        }
        
        public UserControlResponseBody(CompanyReturn UserControlResult) {
            this.UserControlResult = UserControlResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetErrorDescRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetErrorDesc", Namespace="http://tempuri.org/", Order=0)]
        public GetErrorDescRequestBody Body;
        
        public GetErrorDescRequest() {
        }
        
        public GetErrorDescRequest(GetErrorDescRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetErrorDescRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string ErrorNo;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int Language;
        
        public GetErrorDescRequestBody() {
        }
        
        public GetErrorDescRequestBody(string ErrorNo, int Language) {
            this.ErrorNo = ErrorNo;
            this.Language = Language;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetErrorDescResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetErrorDescResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetErrorDescResponseBody Body;
        
        public GetErrorDescResponse() {
        }
        
        public GetErrorDescResponse(GetErrorDescResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetErrorDescResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetErrorDescResult;
        
        public GetErrorDescResponseBody() {
        }
        
        public GetErrorDescResponseBody(string GetErrorDescResult) {
            this.GetErrorDescResult = GetErrorDescResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class CompanySoapClient : System.ServiceModel.ClientBase<CompanySoap>, CompanySoap {
        
        public CompanySoapClient() {
        }
        
        public CompanySoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public CompanySoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CompanySoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CompanySoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LanguagesResponse CompanySoap.Languages(LanguagesRequest request) {
            return base.Channel.Languages(request);
        }
        
        public Language[] Languages() {
            LanguagesRequest inValue = new LanguagesRequest();
            inValue.Body = new LanguagesRequestBody();
            LanguagesResponse retVal = ((CompanySoap)(this)).Languages(inValue);
            return retVal.Body.LanguagesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UserControlResponse CompanySoap.UserControl(UserControlRequest request) {
            return base.Channel.UserControl(request);
        }
        
        public CompanyReturn UserControl(string CompanyCode, int Language, string DeviceImeiNo, string DeviceType, double LATITUDE, double LONGITUDE, string OldDeviceImeiNo) {
            UserControlRequest inValue = new UserControlRequest();
            inValue.Body = new UserControlRequestBody();
            inValue.Body.CompanyCode = CompanyCode;
            inValue.Body.Language = Language;
            inValue.Body.DeviceImeiNo = DeviceImeiNo;
            inValue.Body.DeviceType = DeviceType;
            inValue.Body.LATITUDE = LATITUDE;
            inValue.Body.LONGITUDE = LONGITUDE;
            inValue.Body.OldDeviceImeiNo = OldDeviceImeiNo;
            UserControlResponse retVal = ((CompanySoap)(this)).UserControl(inValue);
            return retVal.Body.UserControlResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetErrorDescResponse CompanySoap.GetErrorDesc(GetErrorDescRequest request) {
            return base.Channel.GetErrorDesc(request);
        }
        
        public string GetErrorDesc(string ErrorNo, int Language) {
            GetErrorDescRequest inValue = new GetErrorDescRequest();
            inValue.Body = new GetErrorDescRequestBody();
            inValue.Body.ErrorNo = ErrorNo;
            inValue.Body.Language = Language;
            GetErrorDescResponse retVal = ((CompanySoap)(this)).GetErrorDesc(inValue);
            return retVal.Body.GetErrorDescResult;
        }
    }
}
