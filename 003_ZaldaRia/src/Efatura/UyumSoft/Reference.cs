#pragma warning disable 1591

namespace ZaldaRia.Efatura.UyumSoft {
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="http://tempuri.org/")]
    public enum InvoiceDeliveryType {
        
        /// <remarks/>
        Paper,
        
        /// <remarks/>
        Electronic,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="http://tempuri.org/")]
    public enum InvoiceListSortingColumn {
        
        /// <remarks/>
        Default,
        
        /// <remarks/>
        Id,
        
        /// <remarks/>
        CreateDate,
        
        /// <remarks/>
        ExecutionDate,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="http://tempuri.org/")]
    public enum InvoiceScenarioChoosen {
        
        /// <remarks/>
        Automated,
        
        /// <remarks/>
        eInvoice,
        
        /// <remarks/>
        eArchive,
        
        /// <remarks/>
        MusteArchive,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="http://tempuri.org/")]
    public enum InvoiceScenarioType {
        
        /// <remarks/>
        eInvoice,
        
        /// <remarks/>
        eArchive,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="http://tempuri.org/")]
    public enum InvoiceStatus {
        
        /// <remarks/>
        NotPrepared,
        
        /// <remarks/>
        NotSend,
        
        /// <remarks/>
        Draft,
        
        /// <remarks/>
        Canceled,
        
        /// <remarks/>
        Queued,
        
        /// <remarks/>
        Processing,
        
        /// <remarks/>
        SentToGib,
        
        /// <remarks/>
        Approved,
        
        /// <remarks/>
        WaitingForAprovement,
        
        /// <remarks/>
        Declined,
        
        /// <remarks/>
        Return,
        
        /// <remarks/>
        EArchivedCanceled,
        
        /// <remarks/>
        Error,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="http://tempuri.org/")]
    public enum InvoiceTipType {
        
        /// <remarks/>
        Sales,
        
        /// <remarks/>
        Return,
        
        /// <remarks/>
        Tax,
        
        /// <remarks/>
        Exception,
        
        /// <remarks/>
        TaxBase,
        
        /// <remarks/>
        ExportSaved,
        
        /// <remarks/>
        Sgk,
        
        /// <remarks/>
        Broker,
        
        /// <remarks/>
        HksSales,
        
        /// <remarks/>
        HksBroker,
        
        /// <remarks/>
        WithholdingReturn,
        
        /// <remarks/>
        Accomodation,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="http://tempuri.org/")]
    public enum InvoiceTypes {
        
        /// <remarks/>
        BaseInvoice,
        
        /// <remarks/>
        ComercialInvoice,
        
        /// <remarks/>
        InvoiceWithPassanger,
        
        /// <remarks/>
        Export,
        
        /// <remarks/>
        eArchive,
        
        /// <remarks/>
        Hks,
        
        /// <remarks/>
        PublicAdministration,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="http://www.w3.org/2000/09/xmldsig#", IncludeInSchema=false)]
    public enum ItemsChoiceType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("##any:")]
        Item,
        
        /// <remarks/>
        X509CRL,
        
        /// <remarks/>
        X509Certificate,
        
        /// <remarks/>
        X509IssuerSerial,
        
        /// <remarks/>
        X509SKI,
        
        /// <remarks/>
        X509SubjectName,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="http://www.w3.org/2000/09/xmldsig#", IncludeInSchema=false)]
    public enum ItemsChoiceType1 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("##any:")]
        Item,
        
        /// <remarks/>
        PGPKeyID,
        
        /// <remarks/>
        PGPKeyPacket,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="http://www.w3.org/2000/09/xmldsig#", IncludeInSchema=false)]
    public enum ItemsChoiceType2 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("##any:")]
        Item,
        
        /// <remarks/>
        KeyName,
        
        /// <remarks/>
        KeyValue,
        
        /// <remarks/>
        MgmtData,
        
        /// <remarks/>
        PGPData,
        
        /// <remarks/>
        RetrievalMethod,
        
        /// <remarks/>
        SPKIData,
        
        /// <remarks/>
        X509Data,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="http://tempuri.org/")]
    public enum PhoneType {
        
        /// <remarks/>
        Bookkeeper,
        
        /// <remarks/>
        Controller,
        
        /// <remarks/>
        Direct,
        
        /// <remarks/>
        Fax,
        
        /// <remarks/>
        InvestorRelations,
        
        /// <remarks/>
        Main,
        
        /// <remarks/>
        Switchboard,
        
        /// <remarks/>
        Other,
    }
    
    /// <remarks/>
    [System.FlagsAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="http://tempuri.org/")]
    public enum ProductType {
        
        /// <remarks/>
        eInvoice = 1,
        
        /// <remarks/>
        eArchive = 2,
        
        /// <remarks/>
        eDespatch = 4,
        
        /// <remarks/>
        eMM = 8,
        
        /// <remarks/>
        eSMM = 16,
        
        /// <remarks/>
        gibArchiveInvoice = 32,
        
        /// <remarks/>
        eLedger = 64,
        
        /// <remarks/>
        eForeignExchange = 128,
        
        /// <remarks/>
        eGuestCheck = 256,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="http://tempuri.org/")]
    public enum QuerySortMode {
        
        /// <remarks/>
        Default,
        
        /// <remarks/>
        Ascending,
        
        /// <remarks/>
        Descending,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="http://tempuri.org/")]
    public enum SystemDocumentType {
        
        /// <remarks/>
        OutboxInvoice,
        
        /// <remarks/>
        Voucher,
        
        /// <remarks/>
        ProducerReceipt,
        
        /// <remarks/>
        InboxInvoice,
        
        /// <remarks/>
        OutboxDespatch,
        
        /// <remarks/>
        InboxDespatch,
        
        /// <remarks/>
        GuestCheck,
        
        /// <remarks/>
        ForeignExchange,
        
        /// <remarks/>
        GibArchive,
        
        /// <remarks/>
        Ticket,
        
        /// <remarks/>
        PassengerList,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9157")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="http://tempuri.org/")]
    public enum XsltViewType {
        
        /// <remarks/>
        Invoice,
        
        /// <remarks/>
        AproveInvoice,
        
        /// <remarks/>
        CancelInvoice,
        
        /// <remarks/>
        eArchiveDefaultInvoice,
        
        /// <remarks/>
        eArchiveInternetSalesInvoice,
        
        /// <remarks/>
        EmailBody,
        
        /// <remarks/>
        Ticket,
        
        /// <remarks/>
        PassengerList,
        
        /// <remarks/>
        eDespatch,
        
        /// <remarks/>
        eReceiptAdvice,
        
        /// <remarks/>
        Voucher,
        
        /// <remarks/>
        CancelEmailBody,
        
        /// <remarks/>
        XmlToUblTransformator,
        
        /// <remarks/>
        VoucherEmailBody,
        
        /// <remarks/>
        VoucherCancelEmailBody,
        
        /// <remarks/>
        ProducerReceipt,
        
        /// <remarks/>
        InboxInvoiceEmailBody,
        
        /// <remarks/>
        ProducerReceiptEmailBody,
        
        /// <remarks/>
        ProducerReceiptCancelEmailBody,
        
        /// <remarks/>
        SmsBody,
        
        /// <remarks/>
        OutboxDespatchEmailBody,
        
        /// <remarks/>
        OutboxDespatchCancelEmailBody,
        
        /// <remarks/>
        InboxDespatchEmailBody,
        
        /// <remarks/>
        ReconciliationRecordMail,
        
        /// <remarks/>
        GuestCheck,
        
        /// <remarks/>
        ForeignExchangeSale,
        
        /// <remarks/>
        ForeignExchangeBuy,
        
        /// <remarks/>
        ForeignExchangeMetalSale,
        
        /// <remarks/>
        ForeignExchangeMetalBuy,
    }
}
#pragma warning restore 1591
