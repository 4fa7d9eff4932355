#pragma warning disable 1591

namespace ZaldaRia.Efatura.UyumsoftGib {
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
    public enum GibArchiveInvoiceStatus {
        
        /// <remarks/>
        NotApproved,
        
        /// <remarks/>
        Deleted,
        
        /// <remarks/>
        Approved,
    }
    
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Efatura.UyumsoftGib.IGibArchiveInvoiceIntegration", SessionMode=System.ServiceModel.SessionMode.NotAllowed)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface IGibArchiveInvoiceIntegration {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGibArchiveInvoiceIntegration/Login", ReplyAction="http://tempuri.org/IGibArchiveInvoiceIntegration/LoginResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PagedQueryContext))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GibResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityBase))]
        GibLoginResponse Login(string userName, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGibArchiveInvoiceIntegration/LoginForCurrentCustomer", ReplyAction="http://tempuri.org/IGibArchiveInvoiceIntegration/LoginForCurrentCustomerRes" +
            "ponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PagedQueryContext))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GibResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityBase))]
        GibLoginResponse LoginForCurrentCustomer();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGibArchiveInvoiceIntegration/Logout", ReplyAction="http://tempuri.org/IGibArchiveInvoiceIntegration/LogoutResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PagedQueryContext))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GibResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityBase))]
        GibLoginResponse Logout(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGibArchiveInvoiceIntegration/GetInvoiceList", ReplyAction="http://tempuri.org/IGibArchiveInvoiceIntegration/GetInvoiceListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PagedQueryContext))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GibResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityBase))]
        GibArchiveInvoiceListResponse GetInvoiceList(string token, System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGibArchiveInvoiceIntegration/SaveInvoice", ReplyAction="http://tempuri.org/IGibArchiveInvoiceIntegration/SaveInvoiceResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PagedQueryContext))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GibResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityBase))]
        GibArchiveApiResponseOfString SaveInvoice(string token, GibArchiveInvoice invoiceModel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGibArchiveInvoiceIntegration/GetInvoiceHtml", ReplyAction="http://tempuri.org/IGibArchiveInvoiceIntegration/GetInvoiceHtmlResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PagedQueryContext))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GibResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityBase))]
        GibArchiveInvoiceHtmlResponse GetInvoiceHtml(string token, string invoiceId, string invoiceStatus);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGibArchiveInvoiceIntegration/GetInvoice", ReplyAction="http://tempuri.org/IGibArchiveInvoiceIntegration/GetInvoiceResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PagedQueryContext))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GibResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityBase))]
        GibArchiveInvoiceResponse GetInvoice(string token, string invoiceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGibArchiveInvoiceIntegration/GetInvoicePdf", ReplyAction="http://tempuri.org/IGibArchiveInvoiceIntegration/GetInvoicePdfResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PagedQueryContext))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GibResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityBase))]
        ByteArrayResponse GetInvoicePdf(string token, string invoiceId, string invoiceStatus);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGibArchiveInvoiceIntegration/DeleteInvoice", ReplyAction="http://tempuri.org/IGibArchiveInvoiceIntegration/DeleteInvoiceResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PagedQueryContext))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GibResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityBase))]
        GibArchiveApiResponseOfString DeleteInvoice(string token, GibArchiveInvoiceDeleteRequest invoicesToDelete);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGibArchiveInvoiceIntegration/DownloadInvoice", ReplyAction="http://tempuri.org/IGibArchiveInvoiceIntegration/DownloadInvoiceResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PagedQueryContext))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GibResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityBase))]
        ByteArrayResponse DownloadInvoice(string token, string ettn, string belgeTip, string onayDurumu);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGibArchiveInvoiceIntegration/QueryPhoneNumber", ReplyAction="http://tempuri.org/IGibArchiveInvoiceIntegration/QueryPhoneNumberResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PagedQueryContext))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GibResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityBase))]
        GibArchiveQueryPhoneNumberResponse QueryPhoneNumber(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGibArchiveInvoiceIntegration/SendSignSms", ReplyAction="http://tempuri.org/IGibArchiveInvoiceIntegration/SendSignSmsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PagedQueryContext))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GibResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityBase))]
        GibArchiveSignSmsResponse SendSignSms(string token, string phoneNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGibArchiveInvoiceIntegration/VerifySmsCode", ReplyAction="http://tempuri.org/IGibArchiveInvoiceIntegration/VerifySmsCodeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PagedQueryContext))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GibResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityBase))]
        GibArchiveSignSmsResponse VerifySmsCode(string token, string smsCode, string operationId, GibArchiveInvoiceToSign[] invoiceToSign);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGibArchiveInvoiceIntegration/LocalGetInvoiceList", ReplyAction="http://tempuri.org/IGibArchiveInvoiceIntegration/LocalGetInvoiceListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PagedQueryContext))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GibResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityBase))]
        ResponseOfPagedResponseOfOutboxGibArchiveInvoice LocalGetInvoiceList(GibArchiveInvoiceFilterContext context);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGibArchiveInvoiceIntegration/GetDraftInvoiceList", ReplyAction="http://tempuri.org/IGibArchiveInvoiceIntegration/GetDraftInvoiceListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PagedQueryContext))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GibResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityBase))]
        ResponseOfGibArchiveInvoiceListResponse GetDraftInvoiceList(string token, System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGibArchiveInvoiceIntegration/LocalGetInvoiceHtml", ReplyAction="http://tempuri.org/IGibArchiveInvoiceIntegration/LocalGetInvoiceHtmlResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PagedQueryContext))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GibResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityBase))]
        ResponseOfString LocalGetInvoiceHtml(string invoiceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGibArchiveInvoiceIntegration/LocalGetInvoiceXml", ReplyAction="http://tempuri.org/IGibArchiveInvoiceIntegration/LocalGetInvoiceXmlResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PagedQueryContext))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GibResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityBase))]
        ByteArrayResponse LocalGetInvoiceXml(string invoiceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGibArchiveInvoiceIntegration/LocalGetInvoicePdf", ReplyAction="http://tempuri.org/IGibArchiveInvoiceIntegration/LocalGetInvoicePdfResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PagedQueryContext))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GibResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityBase))]
        ByteArrayResponse LocalGetInvoicePdf(string invoiceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGibArchiveInvoiceIntegration/LocalGetInvoiceByDocumentIds", ReplyAction="http://tempuri.org/IGibArchiveInvoiceIntegration/LocalGetInvoiceByDocumentIdsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PagedQueryContext))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GibResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityBase))]
        ResponseOfListOfOutboxGibArchiveInvoice LocalGetInvoiceByDocumentIds(string[] documentIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGibArchiveInvoiceIntegration/GetIntegrationSetting", ReplyAction="http://tempuri.org/IGibArchiveInvoiceIntegration/GetIntegrationSettingResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PagedQueryContext))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GibResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityBase))]
        ResponseOfGibIntegrationSettingInfo GetIntegrationSetting();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGibArchiveInvoiceIntegration/SaveIntegrationSetting", ReplyAction="http://tempuri.org/IGibArchiveInvoiceIntegration/SaveIntegrationSettingResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PagedQueryContext))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GibResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityBase))]
        Response SaveIntegrationSetting(GibIntegrationSettingInfo setting);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGibArchiveInvoiceIntegration/QueueNotification", ReplyAction="http://tempuri.org/IGibArchiveInvoiceIntegration/QueueNotificationResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PagedQueryContext))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GibResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityBase))]
        FlagResponse QueueNotification(QueueInvoiceNotificationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGibArchiveInvoiceIntegration/GetInboxInvoiceList", ReplyAction="http://tempuri.org/IGibArchiveInvoiceIntegration/GetInboxInvoiceListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PagedQueryContext))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GibResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityBase))]
        ResponseOfPagedResponseOfInboxGibArchiveInvoice GetInboxInvoiceList(GibArchiveInvoiceFilterContext context);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGibArchiveInvoiceIntegration/CloneInvoice", ReplyAction="http://tempuri.org/IGibArchiveInvoiceIntegration/CloneInvoiceResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PagedQueryContext))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GibResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityBase))]
        FlagResponse CloneInvoice(string token, string invoiceId);
    }
}
#pragma warning restore 1591
