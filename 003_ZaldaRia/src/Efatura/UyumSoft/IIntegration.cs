/*
 * Declares the WCF service contract that a client proxy uses to call a remote invoice integration
 * service over SOAP. Each interface method is one request-reply operation, and its
 * OperationContract attribute fixes the SOAP Action the service dispatches on and the ReplyAction
 * of the answer. Each operation is also marked XmlSerializerFormat, so requests and replies are
 * written and read by XmlSerializer rather than DataContractSerializer. Its ServiceKnownType
 * attributes tell that serializer which concrete types may appear where a member is declared with
 * a wider type. The contract forbids sessions, so calls share no channel state, and any link
 * between calls, such as ids returned by one operation and passed to another, has to be carried by
 * the caller.
 */
namespace ZaldaRia.Efatura.UyumSoft {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [global::System.ServiceModel.ServiceContractAttribute(ConfigurationName="Efatura.UyumSoft.IIntegration", SessionMode=global::System.ServiceModel.SessionMode.NotAllowed)]
    public interface IIntegration {
        /// <summary>
        /// Takes no arguments, so the request body is only an empty wrapper element named after the
        /// operation, and the reply is read as a DateResponse. Its Action and ReplyAction name
        /// ICustomerServiceBase, not IIntegration. The four operations at the top of the interface
        /// share this form. The service dispatches on the literal Action text, so these strings
        /// must stay exactly as written even though the method lives on IIntegration. The order of
        /// the attributes above has no effect, because C# attaches attributes to a declaration as
        /// an unordered set.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICustomerServiceBase/GetSystemDate", ReplyAction="http://tempuri.org/ICustomerServiceBase/GetSystemDateResponse")]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        ZaldaRia.Efatura.UyumSoft.DateResponse GetSystemDate();
        
        /// <summary>
        /// Sends the caller's format text unchanged inside the request wrapper, in an element named
        /// format after the parameter, and returns the answer as a StringResponse. With WCF's
        /// default wrapped messages the parameter name is part of the wire format, so renaming
        /// format in this signature changes the XML the service receives, even though C# callers
        /// still compile. The contract itself sets no syntax for the format value. Like
        /// GetSystemDate, the Action uses the ICustomerServiceBase path, so this operation must not
        /// be moved under the IIntegration Action prefix.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICustomerServiceBase/GetSystemDateWithFormat", ReplyAction="http://tempuri.org/ICustomerServiceBase/GetSystemDateWithFormatResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        ZaldaRia.Efatura.UyumSoft.StringResponse GetSystemDateWithFormat(string format);
        
        /// <summary>
        /// Sends one DocumentAccessInfo object and returns a StringResponse. XmlSerializer writes
        /// the object's public fields and read-write properties, which also requires a public
        /// parameterless constructor on that type. The ServiceKnownType list matters when a member
        /// of DocumentAccessInfo is declared as a base type such as EntityBase and holds a subclass
        /// at run time, because XmlSerializer can only emit or read an xsi:type it was told about.
        /// Leaving a needed type out of the list makes the call throw while the message is being
        /// serialized.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICustomerServiceBase/GenerateDocumentUrl", ReplyAction="http://tempuri.org/ICustomerServiceBase/GenerateDocumentUrlResponse")]
        ZaldaRia.Efatura.UyumSoft.StringResponse GenerateDocumentUrl(ZaldaRia.Efatura.UyumSoft.DocumentAccessInfo documentAccessInfo);
        
        /// <summary>
        /// Posts a ProductInformationRequest and returns a FlagResponse. This is the last operation
        /// whose Action carries the ICustomerServiceBase path. From IsEInvoiceUser onward every
        /// Action and ReplyAction uses the IIntegration path. A new operation added to this
        /// interface has to choose the prefix the service expects, because WCF sends whatever
        /// Action string is written here and does not derive it from the interface name. Like every
        /// method here, the call is synchronous: it blocks the calling thread until the reply
        /// arrives or the binding's send timeout throws a TimeoutException.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICustomerServiceBase/RequestProductInformation", ReplyAction="http://tempuri.org/ICustomerServiceBase/RequestProductInformationResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        ZaldaRia.Efatura.UyumSoft.FlagResponse RequestProductInformation(ZaldaRia.Efatura.UyumSoft.ProductInformationRequest request);
        
        /// <summary>
        /// Sends two strings, vknTckn and alias, as sibling elements inside the IsEInvoiceUser
        /// wrapper, and returns a FlagResponse. Both parameters are plain strings, so swapping the
        /// arguments at a call site compiles and silently sends each value under the other element
        /// name. Parameter names are part of the wire contract, so the unusual name vknTckn must be
        /// kept as it is. The result type matches other yes-or-no style operations here, such as
        /// ValidateInvoice and SendDraft, so shared handling code can read all of them the same
        /// way.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/IsEInvoiceUser", ReplyAction="http://tempuri.org/IIntegration/IsEInvoiceUserResponse")]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        ZaldaRia.Efatura.UyumSoft.FlagResponse IsEInvoiceUser(string vknTckn, string alias);
        
        /// <summary>
        /// Takes a PagedQueryContext named pagination and returns a SystemUsersResponse. Sessions
        /// are not allowed, so the service keeps nothing on the channel between calls. A caller
        /// that walks several pages must therefore put all of the paging state it needs into each
        /// PagedQueryContext it sends. FilterEInvoiceUsers returns the same response type, so code
        /// that consumes user lists can serve both operations. Only the input type differs between
        /// them, and the two inputs cannot be swapped for each other.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/GetEInvoiceUsers", ReplyAction="http://tempuri.org/IIntegration/GetEInvoiceUsersResponse")]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        ZaldaRia.Efatura.UyumSoft.SystemUsersResponse GetEInvoiceUsers(ZaldaRia.Efatura.UyumSoft.PagedQueryContext pagination);
        
        /// <summary>
        /// Takes a SystemUserFilterContext whose wire element is named context, and returns the
        /// same SystemUsersResponse type as GetEInvoiceUsers. The Action decides which of the two
        /// user queries runs on the service, and the argument type decides which one compiles. A
        /// refactor that merges the two methods would therefore need both Actions kept reachable.
        /// Failures come back to the caller as exceptions from the proxy: FaultException for SOAP
        /// faults and CommunicationException or TimeoutException for transport problems. They never
        /// come back as a null response.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/FilterEInvoiceUsers", ReplyAction="http://tempuri.org/IIntegration/FilterEInvoiceUsersResponse")]
        ZaldaRia.Efatura.UyumSoft.SystemUsersResponse FilterEInvoiceUsers(ZaldaRia.Efatura.UyumSoft.SystemUserFilterContext context);
        
        /// <summary>
        /// Sends one vknTckn string and returns a UserAliassesResponse. The spelling Aliasses
        /// appears in the method name, the Action, the ReplyAction and the return type. With
        /// wrapped messages the method name also sets the request wrapper element name. Correcting
        /// the spelling in any one of these places would stop the message matching what the service
        /// dispatches on or emits, so all of them must keep the exact form shown. The parameter
        /// name is identical to the one in IsEInvoiceUser, so the same value can be passed to both
        /// calls.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/GetUserAliasses", ReplyAction="http://tempuri.org/IIntegration/GetUserAliassesResponse")]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        ZaldaRia.Efatura.UyumSoft.UserAliassesResponse GetUserAliasses(string vknTckn);
        
        /// <summary>
        /// Sends an XsltViewType enum value and the XSLT text as a plain string named fileContent,
        /// and returns a FlagResponse. XmlSerializer writes the enum by member name, or by its
        /// XmlEnum value if the enum type defines one, and it escapes the markup in fileContent as
        /// element text. Large files therefore grow the SOAP body, and the binding's message size
        /// quotas apply to it. GetXsltView takes the same enum, so the value used here is the key
        /// for reading the stored content back.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/SetXsltView", ReplyAction="http://tempuri.org/IIntegration/SetXsltViewResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        ZaldaRia.Efatura.UyumSoft.FlagResponse SetXsltView(ZaldaRia.Efatura.UyumSoft.XsltViewType type, string fileContent);
        
        /// <summary>
        /// Takes only the XsltViewType selector and returns a StringElementResponse. That type
        /// differs from the StringResponse that GetSystemDateWithFormat and GenerateDocumentUrl
        /// return, so code that unpacks string results cannot assume one wrapper type for all of
        /// them. When XmlSerializer reads the reply, an enum name it does not know anywhere in the
        /// message makes deserialization throw rather than fall back to a default value. This
        /// matters if the service grows new view types before this contract is updated.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/GetXsltView", ReplyAction="http://tempuri.org/IIntegration/GetXsltViewResponse")]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        ZaldaRia.Efatura.UyumSoft.StringElementResponse GetXsltView(ZaldaRia.Efatura.UyumSoft.XsltViewType type);
        
        /// <summary>
        /// Sends one InvoiceType object graph and returns a FlagResponse. The whole graph is
        /// serialized into the request, so every nested value typed as a base class must appear in
        /// the ServiceKnownType list. The list here includes the amount, quantity, measure,
        /// numeric, text, code, date, time, indicator, identifier and binary object types. An
        /// invoice value of an unlisted derived type makes XmlSerializer throw on the client before
        /// anything is sent. Unlike SaveAsDraft and SendInvoice, this takes a single invoice rather
        /// than an array, and it returns no identities.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/ValidateInvoice", ReplyAction="http://tempuri.org/IIntegration/ValidateInvoiceResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        ZaldaRia.Efatura.UyumSoft.FlagResponse ValidateInvoice(ZaldaRia.Efatura.UyumSoft.InvoiceType invoice);
        
        /// <summary>
        /// Takes an InboxInvoiceQueryModel and returns an InvoicesResponse. GetInboxInvoicesData
        /// accepts the very same query type but returns an InvoicesDataResponse, so one query
        /// object can drive either call. Which result comes back depends only on the method chosen.
        /// GetInboxInvoiceList uses a different query type, InboxInvoiceListQueryModel, and the two
        /// query types are not interchangeable at compile time. The LogRecordItem and
        /// InvoiceListItemBase entries in the known-type list let the reply carry subclasses
        /// wherever members are declared with those base types.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/GetInboxInvoices", ReplyAction="http://tempuri.org/IIntegration/GetInboxInvoicesResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        ZaldaRia.Efatura.UyumSoft.InvoicesResponse GetInboxInvoices(ZaldaRia.Efatura.UyumSoft.InboxInvoiceQueryModel query);
        
        /// <summary>
        /// Takes an InboxInvoiceListQueryModel and returns an InboxInvoiceListResponse. The outbox
        /// side mirrors this with OutboxInvoiceListQueryModel and OutboxInvoiceListResponse, so
        /// inbox and outbox list results are separate CLR types even if their XML happens to look
        /// alike. Code shared between the two directions needs adapting or generics over these
        /// types, not casts. The parameter is named query, matching the other query operations, so
        /// the request element name is the same across them and only the wrapper element differs.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/GetInboxInvoiceList", ReplyAction="http://tempuri.org/IIntegration/GetInboxInvoiceListResponse")]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        ZaldaRia.Efatura.UyumSoft.InboxInvoiceListResponse GetInboxInvoiceList(ZaldaRia.Efatura.UyumSoft.InboxInvoiceListQueryModel query);
        
        /// <summary>
        /// Sends one invoiceId string and returns an InvoiceResponse. GetOutboxInvoice has the same
        /// signature and return type, so the direction is chosen only by which method is called.
        /// This differs from GetInvoiceEnvelope and ChangeInvoiceArchiveStatus, which choose it
        /// with an isInbox flag. Passing an outbox id to this inbox call compiles and is sent
        /// unchanged, and the contract has no client-side check of which direction an id belongs
        /// to. Any such mismatch surfaces only in what the service returns or faults with.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/GetInboxInvoice", ReplyAction="http://tempuri.org/IIntegration/GetInboxInvoiceResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        ZaldaRia.Efatura.UyumSoft.InvoiceResponse GetInboxInvoice(string invoiceId);
        
        /// <summary>
        /// Takes the same InboxInvoiceQueryModel as GetInboxInvoices but returns an
        /// InvoicesDataResponse instead of an InvoicesResponse. The two operations share a query
        /// shape and differ in the result type and the Action string. The outbox pair,
        /// GetOutboxInvoices and GetOutboxInvoicesData, follows the same pattern with
        /// InvoiceQueryModel. When changing one side of a pair, keep the other in step, because
        /// callers may build a single query object and send it to both operations.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/GetInboxInvoicesData", ReplyAction="http://tempuri.org/IIntegration/GetInboxInvoicesDataResponse")]
        ZaldaRia.Efatura.UyumSoft.InvoicesDataResponse GetInboxInvoicesData(ZaldaRia.Efatura.UyumSoft.InboxInvoiceQueryModel query);
        
        /// <summary>
        /// Sends one invoiceId and returns an InvoiceDataResponse. The same response type is
        /// returned by GetOutboxInvoiceData, GetInboxInvoicePdf and GetOutboxInvoicePdf. Its CLR
        /// type therefore does not show which operation produced a given result, and code that
        /// stores or caches these results should record the source call next to them. The
        /// BinaryObjectType entry in the known-type list allows a binary-object member declared
        /// with a wider type to deserialize to that class.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/GetInboxInvoiceData", ReplyAction="http://tempuri.org/IIntegration/GetInboxInvoiceDataResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        ZaldaRia.Efatura.UyumSoft.InvoiceDataResponse GetInboxInvoiceData(string invoiceId);
        
        /// <summary>
        /// Sends an array of invoice ids and returns an InvoiceStatusResponse. XmlSerializer writes
        /// the array as an invoiceIds element holding one string child per entry, in array order,
        /// so duplicates are sent as duplicates and an empty array is sent as an empty element.
        /// QueryOutboxInvoiceStatus has the identical signature and return type. The inbox or
        /// outbox choice again rests only on the method called, and the status result type is
        /// shared between the two directions.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/QueryInboxInvoiceStatus", ReplyAction="http://tempuri.org/IIntegration/QueryInboxInvoiceStatusResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        ZaldaRia.Efatura.UyumSoft.InvoiceStatusResponse QueryInboxInvoiceStatus(string[] invoiceIds);
        
        /// <summary>
        /// Sends a string array whose parameter name is invoices, not invoiceIds as in the other
        /// id-array operations, so its wire element is named invoices. Renaming the parameter to
        /// match the others would change the XML the service receives while every caller still
        /// compiles. The call returns a FlagResponse. The contract sets no limit on the array
        /// length, so very large batches are limited only by the binding's message size quotas and
        /// timeouts.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/SetInvoicesTaken", ReplyAction="http://tempuri.org/IIntegration/SetInvoicesTakenResponse")]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        ZaldaRia.Efatura.UyumSoft.FlagResponse SetInvoicesTaken(string[] invoices);
        
        /// <summary>
        /// Sends an array of DocumentResponseInfo objects named responses and returns a
        /// FlagResponse. The method name already ends in Response, so the ReplyAction and the reply
        /// wrapper end in ResponseResponse. That doubled suffix follows WCF's rule of appending
        /// Response to the operation name and must be left as it is. Each array entry is serialized
        /// in full, so the known types apply to every member of every entry, not only to the array
        /// itself.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/SendDocumentResponse", ReplyAction="http://tempuri.org/IIntegration/SendDocumentResponseResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        ZaldaRia.Efatura.UyumSoft.FlagResponse SendDocumentResponse(ZaldaRia.Efatura.UyumSoft.DocumentResponseInfo[] responses);
        
        /// <summary>
        /// Sends invoice ids and returns a DocumentResponseStatusResponse. This is the status query
        /// that pairs by name with SendDocumentResponse, but the two share no state on the channel
        /// because sessions are not allowed. A caller that wants to follow up on responses it sent
        /// must keep the relevant invoice ids itself and pass them here. The ids go out as an
        /// invoiceIds array element, with the same repeated-child shape as the other id-array
        /// operations.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/QueryDocumentResponseStatus", ReplyAction="http://tempuri.org/IIntegration/QueryDocumentResponseStatusResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        ZaldaRia.Efatura.UyumSoft.DocumentResponseStatusResponse QueryDocumentResponseStatus(string[] invoiceIds);
        
        /// <summary>
        /// Takes an InvoiceQueryModel and returns an InvoicesResponse, the same result type as
        /// GetInboxInvoices. The query type differs from the inbox one, InboxInvoiceQueryModel, so
        /// the two directions cannot share a query object even though their results can be handled
        /// by the same code. GetOutboxInvoicesData accepts this same InvoiceQueryModel. A filter
        /// built once can therefore be sent to both outbox queries to get the two result shapes.
        /// </summary>
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/GetOutboxInvoices", ReplyAction="http://tempuri.org/IIntegration/GetOutboxInvoicesResponse")]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        ZaldaRia.Efatura.UyumSoft.InvoicesResponse GetOutboxInvoices(ZaldaRia.Efatura.UyumSoft.InvoiceQueryModel query);
        
        /// <summary>
        /// Takes an OutboxInvoiceListQueryModel and returns an OutboxInvoiceListResponse, the
        /// outbox counterpart of GetInboxInvoiceList. Neither its query nor its result type is
        /// shared with the inbox list call, so a change to one list model does not carry over to
        /// the other. Because the operation name sets the wrapper element names, the request is
        /// wrapped in GetOutboxInvoiceList and the reply in GetOutboxInvoiceListResponse, in the
        /// tempuri namespace.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/GetOutboxInvoiceList", ReplyAction="http://tempuri.org/IIntegration/GetOutboxInvoiceListResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        ZaldaRia.Efatura.UyumSoft.OutboxInvoiceListResponse GetOutboxInvoiceList(ZaldaRia.Efatura.UyumSoft.OutboxInvoiceListQueryModel query);
        
        /// <summary>
        /// Sends one invoiceId and returns an InvoiceResponse, the outbox twin of GetInboxInvoice.
        /// With XmlSerializerFormat, a null invoiceId is written with no value, so the client does
        /// not reject it. Whether the service accepts it is decided on the far side and shows up as
        /// a fault or as response content. Callers that need a guaranteed id should check it before
        /// calling, because nothing in this contract does.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/GetOutboxInvoice", ReplyAction="http://tempuri.org/IIntegration/GetOutboxInvoiceResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        ZaldaRia.Efatura.UyumSoft.InvoiceResponse GetOutboxInvoice(string invoiceId);
        
        /// <summary>
        /// Takes an InvoiceQueryModel and returns an InvoicesDataResponse, the same result type as
        /// GetInboxInvoicesData. Together with GetOutboxInvoices it forms the outbox pair that
        /// shares one query model and differs in the returned type. If the service changes the data
        /// result shape, both the inbox and outbox data calls are affected, because they
        /// deserialize into the one InvoicesDataResponse class.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/GetOutboxInvoicesData", ReplyAction="http://tempuri.org/IIntegration/GetOutboxInvoicesDataResponse")]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        ZaldaRia.Efatura.UyumSoft.InvoicesDataResponse GetOutboxInvoicesData(ZaldaRia.Efatura.UyumSoft.InvoiceQueryModel query);
        
        /// <summary>
        /// Sends one invoiceId and returns an InvoiceDataResponse. This is the single-invoice
        /// outbox counterpart of GetInboxInvoiceData and shares its result type with both PDF
        /// operations. The parameter element is named invoiceId, as in every single-id operation
        /// here, so one helper that builds id strings can serve all of them. The Action alone
        /// selects outbox data rather than inbox data or a PDF.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/GetOutboxInvoiceData", ReplyAction="http://tempuri.org/IIntegration/GetOutboxInvoiceDataResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        ZaldaRia.Efatura.UyumSoft.InvoiceDataResponse GetOutboxInvoiceData(string invoiceId);
        
        /// <summary>
        /// Sends invoice ids as an invoiceIds array and returns an InvoiceStatusResponse, the same
        /// type GetInboxInvoiceStatus-style querying yields through QueryInboxInvoiceStatus.
        /// GetOutboxInvoiceStatusWithLogs takes the same array but returns the larger
        /// InvoiceStatusWithLogResponse. Choosing between the two decides whether log records come
        /// back, which affects reply size for big batches. The LogRecordItem known type is listed
        /// on both operations.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/QueryOutboxInvoiceStatus", ReplyAction="http://tempuri.org/IIntegration/QueryOutboxInvoiceStatusResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        ZaldaRia.Efatura.UyumSoft.InvoiceStatusResponse QueryOutboxInvoiceStatus(string[] invoiceIds);
        
        /// <summary>
        /// Sends invoice ids and returns an InvoiceGtbInfoResponse. The name segment Gtb appears in
        /// the method, the Action and the return type, and it must match the service exactly. No
        /// isInbox flag or direction-specific twin exists for this query, so the same call is used
        /// whatever kind of invoice the ids refer to. The ids are sent as an invoiceIds array with
        /// one element per entry.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/QueryInvoiceGtbResponses", ReplyAction="http://tempuri.org/IIntegration/QueryInvoiceGtbResponsesResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        ZaldaRia.Efatura.UyumSoft.InvoiceGtbInfoResponse QueryInvoiceGtbResponses(string[] invoiceIds);
        
        /// <summary>
        /// Sends an array of InvoiceInfo named invoices and returns an InvoiceIdentitiesResponse.
        /// SendInvoice has exactly the same parameter and return types, so the only thing telling
        /// the service to save drafts rather than send is this Action string. Swapping the Action
        /// strings of the two methods would still compile and would swap their effect. The returned
        /// identities are what SendDraft, CancelDraft and the other id-array operations later take
        /// as plain strings.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/SaveAsDraft", ReplyAction="http://tempuri.org/IIntegration/SaveAsDraftResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        ZaldaRia.Efatura.UyumSoft.InvoiceIdentitiesResponse SaveAsDraft(ZaldaRia.Efatura.UyumSoft.InvoiceInfo[] invoices);
        
        /// <summary>
        /// Same signature as SaveAsDraft: an InvoiceInfo array in, an InvoiceIdentitiesResponse
        /// out. The Action ending in SendInvoice is what distinguishes the two on the wire. The
        /// whole array travels in one SOAP message, so the batch size is bounded by the binding's
        /// quotas and send timeout. A failure of the message as a whole raises an exception for the
        /// entire call instead of returning a partial response. CompressedSendInvoice offers the
        /// same result type for a BinaryRequestData payload instead of the object array.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/SendInvoice", ReplyAction="http://tempuri.org/IIntegration/SendInvoiceResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        ZaldaRia.Efatura.UyumSoft.InvoiceIdentitiesResponse SendInvoice(ZaldaRia.Efatura.UyumSoft.InvoiceInfo[] invoices);
        
        /// <summary>
        /// Takes a BinaryRequestData named data and returns the same InvoiceIdentitiesResponse as
        /// SaveAsDraft. The contract does not say how the invoices are packed into that object, so
        /// the caller must build it in the form the service expects. Nothing on the client side
        /// checks that form before sending. Compared with SaveAsDraft, only the argument type and
        /// the Action differ, so the two draft-saving paths can share the code that reads their
        /// results.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/CompressedSaveAsDraft", ReplyAction="http://tempuri.org/IIntegration/CompressedSaveAsDraftResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        ZaldaRia.Efatura.UyumSoft.InvoiceIdentitiesResponse CompressedSaveAsDraft(ZaldaRia.Efatura.UyumSoft.BinaryRequestData data);
        
        /// <summary>
        /// Takes a BinaryRequestData and returns an InvoiceIdentitiesResponse, the binary-payload
        /// counterpart of SendInvoice. The same BinaryRequestData type is used for
        /// CompressedSaveAsDraft. The same payload object can therefore be passed to either
        /// operation, and the Action decides whether it is sent or saved as drafts. Code choosing
        /// between the two should select the method deliberately, because a mix-up compiles without
        /// complaint.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/CompressedSendInvoice", ReplyAction="http://tempuri.org/IIntegration/CompressedSendInvoiceResponse")]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        ZaldaRia.Efatura.UyumSoft.InvoiceIdentitiesResponse CompressedSendInvoice(ZaldaRia.Efatura.UyumSoft.BinaryRequestData data);
        
        /// <summary>
        /// Sends invoice ids and returns a FlagResponse. The ids are plain strings, so the contract
        /// cannot check that they came from SaveAsDraft or CompressedSaveAsDraft. The caller
        /// carries them across calls, because the forbidden session rules out any server-side
        /// memory of earlier requests on this channel. CancelDraft takes the same array shape, so a
        /// mistaken method choice would act on the same ids with the opposite effect.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/SendDraft", ReplyAction="http://tempuri.org/IIntegration/SendDraftResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        ZaldaRia.Efatura.UyumSoft.FlagResponse SendDraft(string[] invoiceIds);
        
        /// <summary>
        /// Sends invoice ids as an invoiceIds array and returns a FlagResponse, the same shape as
        /// SendDraft. The two operations differ only by method name and Action. A FlagResponse
        /// covers the whole batch as one result object, so any per-id detail depends on what
        /// FlagResponse itself contains. Callers needing per-invoice states afterwards can pass the
        /// same ids to the status query operations.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/CancelDraft", ReplyAction="http://tempuri.org/IIntegration/CancelDraftResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        ZaldaRia.Efatura.UyumSoft.FlagResponse CancelDraft(string[] invoiceIds);
        
        /// <summary>
        /// Sends one invoiceId and returns an InvoiceViewResponse. GetOutboxInvoiceView and
        /// GetOutboxInvoiceResponseView return the same type, so three different requests produce
        /// results of one CLR class. Anything that caches or displays these views should keep track
        /// of which call filled them. Only the inbox side has a single view operation here. The
        /// outbox side has two.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/GetInboxInvoiceView", ReplyAction="http://tempuri.org/IIntegration/GetInboxInvoiceViewResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        ZaldaRia.Efatura.UyumSoft.InvoiceViewResponse GetInboxInvoiceView(string invoiceId);
        
        /// <summary>
        /// Sends one invoiceId and returns an InvoiceViewResponse, the outbox counterpart of
        /// GetInboxInvoiceView. The Action and the wrapper element name are the only differences
        /// from the inbox call. The operation's known types include IndicatorType, IdentifierType
        /// and EntityBase, so view results that carry such members as wider types deserialize to
        /// the right classes.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/GetOutboxInvoiceView", ReplyAction="http://tempuri.org/IIntegration/GetOutboxInvoiceViewResponse")]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        ZaldaRia.Efatura.UyumSoft.InvoiceViewResponse GetOutboxInvoiceView(string invoiceId);
        
        /// <summary>
        /// Sends one invoiceId and returns an InvoiceViewResponse. This is the only ResponseView
        /// operation in the contract: there is no inbox twin, so no inbox method can stand in for
        /// it. The id passed must refer to an outbox invoice. The contract cannot enforce that,
        /// because the id is an unqualified string, so a wrong id shows up only in what the service
        /// returns.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/GetOutboxInvoiceResponseView", ReplyAction="http://tempuri.org/IIntegration/GetOutboxInvoiceResponseViewResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        ZaldaRia.Efatura.UyumSoft.InvoiceViewResponse GetOutboxInvoiceResponseView(string invoiceId);
        
        /// <summary>
        /// Sends invoice ids and returns an InvoiceStatusWithLogResponse. This carries more than
        /// the InvoiceStatusResponse of QueryInboxInvoiceStatus, and the listed LogRecordItem known
        /// type lets log entries typed as a base or wider type deserialize to that class. Larger
        /// batches therefore produce larger replies than the plain status query. The client's
        /// receive quota on the binding is what limits them.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/GetInboxInvoiceStatusWithLogs", ReplyAction="http://tempuri.org/IIntegration/GetInboxInvoiceStatusWithLogsResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        ZaldaRia.Efatura.UyumSoft.InvoiceStatusWithLogResponse GetInboxInvoiceStatusWithLogs(string[] invoiceIds);
        
        /// <summary>
        /// Sends invoice ids and returns an InvoiceStatusWithLogResponse, the outbox twin of
        /// GetInboxInvoiceStatusWithLogs with the identical signature. Both directions deserialize
        /// into one result class, so shared code can process either. The method chosen remains the
        /// only record of which direction the statuses came from.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/GetOutboxInvoiceStatusWithLogs", ReplyAction="http://tempuri.org/IIntegration/GetOutboxInvoiceStatusWithLogsResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        ZaldaRia.Efatura.UyumSoft.InvoiceStatusWithLogResponse GetOutboxInvoiceStatusWithLogs(string[] invoiceIds);
        
        /// <summary>
        /// Sends invoice ids and returns a Response rather than a FlagResponse like SendDraft and
        /// CancelDraft. Code that expects a flag-style result from every command-style call must
        /// treat this one separately. The ids are sent exactly as given, with no client-side
        /// filtering. This means ids repeated in the array appear repeatedly in the request.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/RetrySendInvoices", ReplyAction="http://tempuri.org/IIntegration/RetrySendInvoicesResponse")]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        ZaldaRia.Efatura.UyumSoft.Response RetrySendInvoices(string[] invoiceIds);
        
        /// <summary>
        /// Sends invoice ids and returns a CloneInvoiceServiceResponse, a result type used by no
        /// other operation in this contract. Any new ids it reports have to be read from that
        /// response before being passed to calls such as SendDraft. The service keeps no session
        /// with the client that could supply them implicitly.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/CloneInvoices", ReplyAction="http://tempuri.org/IIntegration/CloneInvoicesResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        ZaldaRia.Efatura.UyumSoft.CloneInvoiceServiceResponse CloneInvoices(string[] invoiceIds);
        
        /// <summary>
        /// Sends one EArchiveCancelInvoiceContext named request and returns a FlagResponse. Unlike
        /// the other cancel-style call, CancelDraft, it takes a structured context rather than a
        /// bare id array. Every piece of information the cancel needs must therefore be set on that
        /// object before the call. XmlSerializer writes the object's public state only, so values
        /// held in private fields of the context never reach the service.
        /// </summary>
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/CancelEArchiveInvoice", ReplyAction="http://tempuri.org/IIntegration/CancelEArchiveInvoiceResponse")]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        ZaldaRia.Efatura.UyumSoft.FlagResponse CancelEArchiveInvoice(ZaldaRia.Efatura.UyumSoft.EArchiveCancelInvoiceContext request);
        
        /// <summary>
        /// Sends one invoiceId and returns an InvoiceDataResponse, the same type as
        /// GetInboxInvoiceData. The result class does not show whether the content is a PDF or the
        /// raw invoice data, and only the Action chosen decides that. Binary content in the reply
        /// is embedded in the SOAP XML, so large documents grow the message, and the client
        /// binding's maximum received message size must be high enough to accept them.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/GetInboxInvoicePdf", ReplyAction="http://tempuri.org/IIntegration/GetInboxInvoicePdfResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        ZaldaRia.Efatura.UyumSoft.InvoiceDataResponse GetInboxInvoicePdf(string invoiceId);
        
        /// <summary>
        /// Sends one invoiceId and returns an InvoiceDataResponse, the outbox counterpart of
        /// GetInboxInvoicePdf. Four operations share this result type: the inbox and outbox data
        /// calls and the two PDF calls. Code that saves the payload to a file should take the file
        /// kind from the method it called, not from the response type.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/GetOutboxInvoicePdf", ReplyAction="http://tempuri.org/IIntegration/GetOutboxInvoicePdfResponse")]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        ZaldaRia.Efatura.UyumSoft.InvoiceDataResponse GetOutboxInvoicePdf(string invoiceId);
        
        /// <summary>
        /// Sends an invoiceIds array and two booleans, isInbox and isArchived, and returns a
        /// FlagResponse. The booleans are adjacent and of the same type, so passing them in the
        /// wrong order compiles and sends each value under the other element name. For example, a
        /// call written as (ids, true, false) sends isInbox true and isArchived false, and
        /// transposing the last two arguments silently reverses both. One call applies its
        /// direction and archive flag to every id in the array.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/ChangeInvoiceArchiveStatus", ReplyAction="http://tempuri.org/IIntegration/ChangeInvoiceArchiveStatusResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        ZaldaRia.Efatura.UyumSoft.FlagResponse ChangeInvoiceArchiveStatus(string[] invoiceIds, bool isInbox, bool isArchived);
        
        /// <summary>
        /// Sends an AliasType value named type and returns a ByteArrayResponse. XmlSerializer
        /// writes the enum by its member name or XmlEnum value. A value cast from an integer that
        /// matches no member cannot be serialized and throws on the client before sending. How the
        /// returned bytes are to be read is not defined by this contract.
        /// GetSystemUsersCompressedListOld has the same signature.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/GetSystemUsersCompressedList", ReplyAction="http://tempuri.org/IIntegration/GetSystemUsersCompressedListResponse")]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        ZaldaRia.Efatura.UyumSoft.ByteArrayResponse GetSystemUsersCompressedList(ZaldaRia.Efatura.UyumSoft.AliasType type);
        
        /// <summary>
        /// Identical in parameter and return types to GetSystemUsersCompressedList. Only the method
        /// name, and so the Action and the wrapper element names, differ. The service therefore
        /// picks its behaviour from the Action text alone, and a caller switching between the two
        /// changes nothing but the method invoked. Both take the same AliasType, so one enum value
        /// can be sent to either.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/GetSystemUsersCompressedListOld", ReplyAction="http://tempuri.org/IIntegration/GetSystemUsersCompressedListOldResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        ZaldaRia.Efatura.UyumSoft.ByteArrayResponse GetSystemUsersCompressedListOld(ZaldaRia.Efatura.UyumSoft.AliasType type);
        
        /// <summary>
        /// Sends one FileUploadRequest named request and returns a StringElementResponse, the same
        /// result type as GetXsltView. The upload content travels inside the SOAP body as part of
        /// that object's serialized state. File size therefore directly affects message size and
        /// how long the send takes against the binding's timeout. The single string-element result
        /// is all this contract says the call gives back.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/ImportExistingInvoice", ReplyAction="http://tempuri.org/IIntegration/ImportExistingInvoiceResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        ZaldaRia.Efatura.UyumSoft.StringElementResponse ImportExistingInvoice(ZaldaRia.Efatura.UyumSoft.FileUploadRequest request);
        
        /// <summary>
        /// Sends one QueueInvoiceNotificationRequest and returns a FlagResponse. Everything about
        /// the notification has to be carried in that request object, because the operation has no
        /// other parameters and the contract allows no session state. The reply confirms the call
        /// as a whole through the shared FlagResponse type used by many command-style operations
        /// here.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/QueueInvoiceNotification", ReplyAction="http://tempuri.org/IIntegration/QueueInvoiceNotificationResponse")]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        ZaldaRia.Efatura.UyumSoft.FlagResponse QueueInvoiceNotification(ZaldaRia.Efatura.UyumSoft.QueueInvoiceNotificationRequest request);
        
        /// <summary>
        /// Sends an invoiceId and an isInbox flag and returns an EnvelopeResponse. Unlike the
        /// paired inbox and outbox operations elsewhere in this contract, this one takes the
        /// direction as data. Calling it with the wrong flag value for an id still compiles and is
        /// sent. A caller that already knows the direction through an inbox-only or outbox-only
        /// call must carry that knowledge into this boolean explicitly.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/GetInvoiceEnvelope", ReplyAction="http://tempuri.org/IIntegration/GetInvoiceEnvelopeResponse")]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        ZaldaRia.Efatura.UyumSoft.EnvelopeResponse GetInvoiceEnvelope(string invoiceId, bool isInbox);
        
        /// <summary>
        /// Takes no arguments and returns a FlagResponse, so the request body is only the empty
        /// TestConnection wrapper. No argument can be malformed, which means a fault or exception
        /// from this call comes from the endpoint address, binding, credentials or the service
        /// itself. As with every operation here, a transport failure throws from the proxy, and the
        /// channel may enter the Faulted state and need replacing before further calls.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/TestConnection", ReplyAction="http://tempuri.org/IIntegration/TestConnectionResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        ZaldaRia.Efatura.UyumSoft.FlagResponse TestConnection();
        
        /// <summary>
        /// Sends two DateTime values, startDate and endDate, and returns a SummaryReportResponse.
        /// XmlSerializer writes each DateTime as xs:dateTime according to its Kind: Utc gets a
        /// trailing Z, Local gets the machine's offset, and Unspecified gets no zone at all. The
        /// same clock time can therefore mean different instants depending on how the caller built
        /// the values. Both parameters are non-nullable, so both are always sent. The contract does
        /// not check that startDate is before endDate.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/GetSummaryReport", ReplyAction="http://tempuri.org/IIntegration/GetSummaryReportResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        ZaldaRia.Efatura.UyumSoft.SummaryReportResponse GetSummaryReport(System.DateTime startDate, System.DateTime endDate);
        
        /// <summary>
        /// Takes no arguments and returns a ResponseOfWhoAmIInfo, the only result type of that name
        /// in this contract. With no request content, the answer can depend only on the endpoint
        /// and on whatever identity the binding supplies. That makes it a cheap way to inspect the
        /// client's configured identity, alongside TestConnection for plain reachability.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/WhoAmI", ReplyAction="http://tempuri.org/IIntegration/WhoAmIResponse")]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        ZaldaRia.Efatura.UyumSoft.ResponseOfWhoAmIInfo WhoAmI();
        
        /// <summary>
        /// Sends invoice ids and returns a FlagResponse. It shares the id-array-in, flag-out shape
        /// with SendDraft and CancelDraft, so a wrong method choice compiles and acts on the same
        /// ids. The ids go out in the order given, and the whole batch gets one FlagResponse rather
        /// than one result per id.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/MoveToDraftStatus", ReplyAction="http://tempuri.org/IIntegration/MoveToDraftStatusResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        ZaldaRia.Efatura.UyumSoft.FlagResponse MoveToDraftStatus(string[] invoiceIds);
        
        /// <summary>
        /// Sends an invoiceIds array and a targetBranchAlias string and returns a FlagResponse. The
        /// alias is one string for the whole call, so invoices bound for different targets need
        /// separate calls. Both parameter names are part of the request XML, so renaming either
        /// changes the wire format. The alias is sent unchecked on the client side. One way to
        /// obtain alias values is GetUserAliasses.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.LogRecordItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.QuantityType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.AmountType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.EntityBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.NumericType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IdentifierType))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/TransferInboxInvoiceToAnotherBranch", ReplyAction="http://tempuri.org/IIntegration/TransferInboxInvoiceToAnotherBranchResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.InvoiceListItemBase))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.BinaryObjectType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.MeasureType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TextType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.CodeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.TimeType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.DateType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZaldaRia.Efatura.UyumSoft.IndicatorType))]
        ZaldaRia.Efatura.UyumSoft.FlagResponse TransferInboxInvoiceToAnotherBranch(string[] invoiceIds, string targetBranchAlias);
    }
}
