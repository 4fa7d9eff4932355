using System;
using System.Xml.Serialization;


namespace ZaldaRia.Efatura.UyumsoftGib
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GibArchiveApiResponseOfGibArchiveSmsOperationId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GibArchiveSignSmsResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GibArchiveApiResponseOfGibArchiveQueryPhoneNumber))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GibArchiveQueryPhoneNumberResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GibArchiveApiResponseOfGibArchiveInvoice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GibArchiveInvoiceResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GibArchiveApiResponseOfString))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GibArchiveInvoiceHtmlResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GibLoginResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GibArchiveInvoiceListResponse))]
    public partial class GibResponse : object, System.ComponentModel.INotifyPropertyChanged
    {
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
    public partial class GibLoginResponse : GibResponse
    {
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class GibArchiveInvoiceListResponse : GibResponse
    {
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FlagResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ByteArrayResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResponseOfString))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResponseOfGibIntegrationSettingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResponseOfGibArchiveInvoiceListResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResponseOfListOfOutboxGibArchiveInvoice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResponseOfPagedResponseOfOutboxGibArchiveInvoice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResponseOfPagedResponseOfInboxGibArchiveInvoice))]
    public partial class Response : object, System.ComponentModel.INotifyPropertyChanged
    {

        private bool isSuccededField;

        private string messageField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public bool IsSucceded
        {
            get
            {
                return this.isSuccededField;
            }
            set
            {
                this.isSuccededField = value;
                this.RaisePropertyChanged("IsSucceded");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string Message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
                this.RaisePropertyChanged("Message");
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
    public partial class FlagResponse : Response
    {
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class ByteArrayResponse : Response
    {
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class ResponseOfString : Response
    {
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class ResponseOfGibIntegrationSettingInfo : Response
    {
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class ResponseOfGibArchiveInvoiceListResponse : Response
    {
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class ResponseOfListOfOutboxGibArchiveInvoice : Response
    {
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class ResponseOfPagedResponseOfOutboxGibArchiveInvoice : Response
    {
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class ResponseOfPagedResponseOfInboxGibArchiveInvoice : Response
    {

        private PagedResponseOfInboxGibArchiveInvoice valueField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public PagedResponseOfInboxGibArchiveInvoice Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
                base.RaisePropertyChanged("Value");
            }
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class PagedResponseOfInboxGibArchiveInvoice : object, System.ComponentModel.INotifyPropertyChanged
    {

        private InboxGibArchiveInvoice[] itemsField;

        private int totalPagesField;

        [System.Xml.Serialization.XmlArrayAttribute(Order = 0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public InboxGibArchiveInvoice[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
                this.RaisePropertyChanged("Items");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public int TotalPages
        {
            get
            {
                return this.totalPagesField;
            }
            set
            {
                this.totalPagesField = value;
                this.RaisePropertyChanged("TotalPages");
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
    public partial class InboxGibArchiveInvoice : object, System.ComponentModel.INotifyPropertyChanged
    {

        private string invoiceNumberField;

        private System.DateTime invoiceDateField;

        private string targetVknTcknField;

        private string targetTitleField;

        private string currenyCodeField;

        private decimal taxableAmountField;

        private decimal taxAmountField;

        private decimal payableAmountField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string InvoiceNumber
        {
            get
            {
                return this.invoiceNumberField;
            }
            set
            {
                this.invoiceNumberField = value;
                this.RaisePropertyChanged("InvoiceNumber");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public System.DateTime InvoiceDate
        {
            get
            {
                return this.invoiceDateField;
            }
            set
            {
                this.invoiceDateField = value;
                this.RaisePropertyChanged("InvoiceDate");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string TargetVknTckn
        {
            get
            {
                return this.targetVknTcknField;
            }
            set
            {
                this.targetVknTcknField = value;
                this.RaisePropertyChanged("TargetVknTckn");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string TargetTitle
        {
            get
            {
                return this.targetTitleField;
            }
            set
            {
                this.targetTitleField = value;
                this.RaisePropertyChanged("TargetTitle");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string CurrenyCode
        {
            get
            {
                return this.currenyCodeField;
            }
            set
            {
                this.currenyCodeField = value;
                this.RaisePropertyChanged("CurrenyCode");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public decimal TaxableAmount
        {
            get
            {
                return this.taxableAmountField;
            }
            set
            {
                this.taxableAmountField = value;
                this.RaisePropertyChanged("TaxableAmount");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public decimal TaxAmount
        {
            get
            {
                return this.taxAmountField;
            }
            set
            {
                this.taxAmountField = value;
                this.RaisePropertyChanged("TaxAmount");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public decimal PayableAmount
        {
            get
            {
                return this.payableAmountField;
            }
            set
            {
                this.payableAmountField = value;
                this.RaisePropertyChanged("PayableAmount");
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GibArchiveInvoiceFilterContext))]
    public partial class PagedQueryContext : object, System.ComponentModel.INotifyPropertyChanged
    {

        private int pageIndexField;

        private int pageSizeField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public int PageIndex
        {
            get
            {
                return this.pageIndexField;
            }
            set
            {
                this.pageIndexField = value;
                this.RaisePropertyChanged("PageIndex");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public int PageSize
        {
            get
            {
                return this.pageSizeField;
            }
            set
            {
                this.pageSizeField = value;
                this.RaisePropertyChanged("PageSize");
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
    public partial class GibArchiveInvoiceFilterContext : PagedQueryContext
    {

        private System.DateTime createStartDateField;

        private System.DateTime createEndDateField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public System.DateTime CreateStartDate
        {
            get
            {
                return this.createStartDateField;
            }
            set
            {
                this.createStartDateField = value;
                base.RaisePropertyChanged("CreateStartDate");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public System.DateTime CreateEndDate
        {
            get
            {
                return this.createEndDateField;
            }
            set
            {
                this.createEndDateField = value;
                base.RaisePropertyChanged("CreateEndDate");
            }
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class EntityBase
    {
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class GibArchiveInvoiceLine
    {
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class GibArchiveInvoiceIadeTable
    {
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class GibArchiveSmsOperationId
    {
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class GibArchiveQueryPhoneNumber
    {
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class GibArchiveInvoiceDeleteRequest
    {
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class GibArchiveInvoiceToSign
    {
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class GibIntegrationSettingInfo
    {
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class QueueInvoiceNotificationRequest
    {
    }
}
