// The state of the stand-in for the UyumSoft e-invoice service (UyumSoft.asmx) and its GIB e-archive
// service (UyumSoftGib.asmx): the accounts that log in (user name, password, tax number, title), the
// registered e-invoice users with their aliases, the invoices sent through the service and the
// document links handed out. It starts from App_Data/uyumsoft.xml and is kept, in the same form, in
// run/uyumsoft/state.xml under the checkout, with each invoice's UBL XML and PDF beside it in
// run/uyumsoft/invoices (scripts/test.sh empties run/uyumsoft, so a test run starts from the data
// file alone). Every call checks the WS-Security UsernameToken header against the accounts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using ZaldaRia.Efatura.UyumSoft;

namespace Stubs
{
    public class UyumSoftAccount
    {
        [XmlAttribute] public string UserName;
        [XmlAttribute] public string Password;
        [XmlAttribute] public string TaxNumber;
        [XmlAttribute] public string Title;
    }

    public class UyumSoftAlias
    {
        [XmlAttribute] public string Name;
        [XmlAttribute] public DateTime Created;
    }

    /// <summary>A registered e-invoice user: its tax number and the aliases (mailboxes) it receives at.</summary>
    public class UyumSoftUser
    {
        [XmlAttribute] public string TaxNumber;
        [XmlElement("Alias")] public List<UyumSoftAlias> Aliases = new List<UyumSoftAlias>();
    }

    /// <summary>An invoice sent through the service: in its sender's outbox and, for an e-invoice
    /// delivered to a tax number that holds an account here, in that account's inbox. Its UBL XML
    /// and PDF are the files Id.xml and Id.pdf.</summary>
    public partial class UyumSoftInvoice
    {
        [XmlAttribute] public string Id;
        [XmlAttribute] public string Number;
        [XmlAttribute] public string LocalDocumentId;
        [XmlAttribute] public string Sender;
        [XmlAttribute] public string SenderTaxNumber;
        [XmlAttribute] public string ReceiverTaxNumber;
        [XmlAttribute] public string ReceiverAlias;
        /// <summary>The account whose inbox holds it; none when it went to no account here.</summary>
        [XmlAttribute] public string Receiver;
        [XmlAttribute] public string Profile;
        [XmlAttribute] public DateTime IssueDate;
        [XmlAttribute] public DateTime Created;
        [XmlAttribute] public InvoiceScenarioType Scenario;
        [XmlAttribute] public InvoiceStatus Status;
        [XmlAttribute] public string Message;
    }

    /// <summary>An address handed out by GenerateDocumentUrl: UyumSoftDocument.ashx?token=Token.</summary>
    public class UyumSoftLink
    {
        [XmlAttribute] public string Token;
        [XmlAttribute] public string InvoiceId;
        [XmlAttribute] public DocumentAccessFileType FileType;
    }

    /// <summary>wsse:Security with its UsernameToken, as the program's UyumSoftEndpointBehavior sends it.</summary>
    [XmlRoot("Security", Namespace = Wsse)]
    [XmlType(Namespace = Wsse)]
    public class UyumSoftSecurity : SoapHeader
    {
        public const string Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        [XmlElement(Namespace = Wsse)] public UyumSoftUsernameToken UsernameToken;
    }

    [XmlType(Namespace = UyumSoftSecurity.Wsse)]
    public class UyumSoftUsernameToken
    {
        [XmlElement(Namespace = UyumSoftSecurity.Wsse)] public string Username;
        [XmlElement(Namespace = UyumSoftSecurity.Wsse)] public UyumSoftPassword Password;
    }

    public class UyumSoftPassword
    {
        [XmlAttribute] public string Type;
        [XmlText] public string Value;
    }

    [XmlRoot("UyumSoft")]
    public partial class UyumSoftStore
    {
        /// <summary>The largest page the paged lists give, and their page when the query asks none.</summary>
        [XmlAttribute] public int MaxPageSize = 100;
        [XmlElement("Account")] public List<UyumSoftAccount> Accounts = new List<UyumSoftAccount>();
        [XmlElement("User")] public List<UyumSoftUser> Users = new List<UyumSoftUser>();
        [XmlElement("Invoice")] public List<UyumSoftInvoice> Invoices = new List<UyumSoftInvoice>();
        [XmlElement("Link")] public List<UyumSoftLink> Links = new List<UyumSoftLink>();

        static readonly object Sync = new object();
        static UyumSoftStore current;

        /// <summary>run/uyumsoft under the checkout (the application is stubs/Services in it).</summary>
        public static string Folder
        {
            get { return Path.GetFullPath(Path.Combine(HttpRuntime.AppDomainAppPath, "..", "..", "run", "uyumsoft")); }
        }

        static string StateFile { get { return Path.Combine(Folder, "state.xml"); } }

        /// <summary>Runs one call's work on the state, one call at a time, and keeps what it changed.</summary>
        public static T Use<T>(Func<UyumSoftStore, T> work)
        {
            lock (Sync)
            {
                if (current == null)
                {
                    string file = File.Exists(StateFile) ? StateFile : HttpRuntime.AppDomainAppPath + "App_Data/uyumsoft.xml";
                    using (var stream = File.OpenRead(file))
                        current = (UyumSoftStore)new XmlSerializer(typeof(UyumSoftStore)).Deserialize(stream);
                }
                T result = work(current);
                Directory.CreateDirectory(Folder);
                using (var stream = File.Create(StateFile))
                    new XmlSerializer(typeof(UyumSoftStore)).Serialize(stream, current);
                return result;
            }
        }

        /// <summary>The account the header names, when its password is right.</summary>
        public UyumSoftAccount Login(UyumSoftSecurity header)
        {
            if (header == null || header.UsernameToken == null || header.UsernameToken.Password == null)
                return null;
            return Accounts.FirstOrDefault(a => a.UserName == header.UsernameToken.Username && a.Password == header.UsernameToken.Password.Value);
        }

        public UyumSoftUser User(string taxNumber)
        {
            return Users.FirstOrDefault(u => u.TaxNumber == taxNumber);
        }

        /// <summary>The caller's invoice: one it sent, or (inbox) one it received.</summary>
        public UyumSoftInvoice Mine(UyumSoftAccount caller, string invoiceId, bool inbox)
        {
            return Invoices.FirstOrDefault(i => i.Id == invoiceId && (inbox ? i.Receiver : i.Sender) == caller.UserName);
        }

        public static string FilePath(string invoiceId, string extension)
        {
            return Path.Combine(Folder, "invoices", invoiceId + "." + extension);
        }

        public static void WriteFile(string invoiceId, string extension, byte[] data)
        {
            Directory.CreateDirectory(Path.Combine(Folder, "invoices"));
            File.WriteAllBytes(FilePath(invoiceId, extension), data);
        }
    }
}
