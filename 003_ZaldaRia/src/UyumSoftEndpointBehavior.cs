using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Xml;

namespace ZaldaRia
{
    /// <summary>
    /// Puts the client's ClientCredentials user name and password into every request as a
    /// WS-Security UsernameToken header with the password in plain text. The endpoints are plain
    /// HTTP with no transport or message security, so this header is how the service learns who
    /// calls. The credentials are read when each message goes out, so they may be set before or
    /// after the behavior is added.
    /// </summary>
    public class UyumSoftEndpointBehavior : IEndpointBehavior
    {
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.MessageInspectors.Add(new UyumSoftMessageInspector(endpoint.Behaviors.Find<ClientCredentials>()));
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }

    /// <summary>
    /// Adds the UsernameToken header to each request; replies pass unchanged.
    /// </summary>
    public class UyumSoftMessageInspector : IClientMessageInspector
    {
        ClientCredentials credentials;

        public UyumSoftMessageInspector(ClientCredentials credentials)
        {
            this.credentials = credentials;
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            request.Headers.Add(new UyumSoftSecurityHeader(credentials.UserName.UserName, credentials.UserName.Password));
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }
    }

    /// <summary>
    /// wsse:Security holding one wsse:UsernameToken: Username, and Password with the
    /// PasswordText type. It is not marked mustUnderstand.
    /// </summary>
    public class UyumSoftSecurityHeader : MessageHeader
    {
        public const string WsseNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        public const string PasswordTextType = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordText";

        string userName;
        string password;

        public UyumSoftSecurityHeader(string userName, string password)
        {
            this.userName = userName;
            this.password = password;
        }

        public override string Name
        {
            get { return "Security"; }
        }

        public override string Namespace
        {
            get { return WsseNamespace; }
        }

        protected override void OnWriteStartHeader(XmlDictionaryWriter writer, MessageVersion messageVersion)
        {
            writer.WriteStartElement("wsse", Name, Namespace);
            WriteHeaderAttributes(writer, messageVersion);
        }

        protected override void OnWriteHeaderContents(XmlDictionaryWriter writer, MessageVersion messageVersion)
        {
            writer.WriteStartElement("wsse", "UsernameToken", WsseNamespace);
            writer.WriteElementString("wsse", "Username", WsseNamespace, userName);
            writer.WriteStartElement("wsse", "Password", WsseNamespace);
            writer.WriteAttributeString("Type", PasswordTextType);
            writer.WriteString(password);
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
    }
}
