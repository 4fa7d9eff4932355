#pragma warning disable 1591

namespace ZaldaRia.BankaSubeOku {
    using System;
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="BankaSubeOku.bankaSubeOkuPortType")]
    public interface bankaSubeOkuPortType {
        
        /// <summary>
        /// ReplyAction "*" lets a reply with any action match this operation. SupportFaults makes
        /// SOAP faults use XmlSerializer too. MessageParameter binds the return value to the
        /// bankaSubeOkuReturn element.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/bankaSubeOku", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="bankaSubeOkuReturn")]
        Cvp bankaSubeOku(string islemTipi, string bankaKodu, string subeKodu);
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TUMCvp))]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Cvp {
        
        private string hataField;
        
        public string hata {
            get {
                return this.hataField;
            }
            set {
                this.hataField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class TUMCvp : Cvp {
        
        /// <summary>
        /// The declared return type is Cvp, so callers must type-check the result to reach this
        /// array. The XmlInclude on Cvp is what lets the serializer build a TUMCvp.
        /// </summary>
        private BankaSubeleri[] bankaSubeleriField;
        
        /// <summary>
        /// With XmlElement on an array, each item is a repeated bankaSubeleri sibling with no
        /// wrapper element. When none arrive, the property stays null rather than holding an empty
        /// array.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("bankaSubeleri")]
        public BankaSubeleri[] bankaSubeleri {
            get {
                return this.bankaSubeleriField;
            }
            set {
                this.bankaSubeleriField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class BankaSubeleri {
        
        private Banka bankaField;
        
        private Sube[] subeField;
        
        public Banka banka {
            get {
                return this.bankaField;
            }
            set {
                this.bankaField = value;
            }
        }
        
        /// <summary>
        /// Sube items are also unwrapped, repeated sube elements. The property is null when the
        /// bank has none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("sube")]
        public Sube[] sube {
            get {
                return this.subeField;
            }
            set {
                this.subeField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Banka {
        
        private string bKdField;
        
        private string bAdField;
        
        public string bKd {
            get {
                return this.bKdField;
            }
            set {
                this.bKdField = value;
            }
        }
        
        public string bAd {
            get {
                return this.bAdField;
            }
            set {
                this.bAdField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Sube {
        
        /// <summary>
        /// Each Sube carries its own bKd alongside the Banka it is grouped under.
        /// </summary>
        private string bKdField;
        
        private string sKdField;
        
        private string sAdField;
        
        private string sIlKdField;
        
        public string bKd {
            get {
                return this.bKdField;
            }
            set {
                this.bKdField = value;
            }
        }
        
        public string sKd {
            get {
                return this.sKdField;
            }
            set {
                this.sKdField = value;
            }
        }
        
        public string sAd {
            get {
                return this.sAdField;
            }
            set {
                this.sAdField = value;
            }
        }
        
        public string sIlKd {
            get {
                return this.sIlKdField;
            }
            set {
                this.sIlKdField = value;
            }
        }
    }
    
    public partial class bankaSubeOkuClient : System.ServiceModel.ClientBase<bankaSubeOkuPortType>, bankaSubeOkuPortType {
        
        /// <summary>
        /// Uses the endpoint configured for the contract's ConfigurationName,
        /// BankaSubeOku.bankaSubeOkuPortType.
        /// </summary>
        public bankaSubeOkuClient() {
        }
        
        /// <summary>
        /// Picks a named endpoint element, for when configuration holds more than one endpoint for
        /// this contract.
        /// </summary>
        public bankaSubeOkuClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// The Channel is created on first access. Faults and communication failures from the call
        /// surface as exceptions, not as a returned Cvp.
        /// </summary>
        public Cvp bankaSubeOku(string islemTipi, string bankaKodu, string subeKodu) {
            return base.Channel.bankaSubeOku(islemTipi, bankaKodu, subeKodu);
        }
    }
}
#pragma warning restore 1591
