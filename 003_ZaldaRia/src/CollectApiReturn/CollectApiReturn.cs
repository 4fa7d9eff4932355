/*
 * Plain data holders for service responses. BaseReturn carries the shared success flag and
 * message, and each derived *Return type adds its payload: flat strings (AddPhoneReturn), a nested
 * object (StatusReturn with Status, SendMessageReturn with SendMessage) or an array of items
 * (PhoneListReturn with PhoneList, ContactReturn with Contact). Every value sits in a private
 * field behind a public get/set pair with no checks, so nothing is validated or normalised here.
 * The lower-case property names and public setters let a serializer that binds by property name,
 * such as JavaScriptSerializer from the imported namespace, fill these objects directly.
 */
using System.Web.Script.Serialization;

namespace CollectApiReturn
{
    // Base returned for most responses
    public class BaseReturn
    {
        /// <summary>
        /// success starts false and message starts null, so an instance whose fields were never set
        /// reads as a failed response with no text.
        /// </summary>
        private bool _success = false;
        private string _message = null;
        public bool success
        {
            get
            {
                return _success;
            }
            set
            {
                _success = value;
            }
        }

        public string message
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
            }
        }
    }


    /// <summary>
    /// Adds four string fields on top of the base flag and message; all stay null until assigned,
    /// and status is free text rather than an enum, so any value is accepted.
    /// </summary>
    public class AddPhoneReturn: BaseReturn
    {
        private string _id;
        private string _pid;
        private string _number;
        private string _status;

        
        public string id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }


        public string pid
        {
            get
            {
                return _pid;
            }
            set
            {
                _pid = value;
            }
        }


        public string number
        {
            get
            {
                return _number;
            }
            set
            {
                _number = value;
            }
        }


        public string status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }
    }
    /// <summary>
    /// data is null, not an empty array, until it is set, so callers must check it before looping
    /// over the items.
    /// </summary>
    public class PhoneListReturn : BaseReturn
    {
        private PhoneList[] _data;

        public PhoneList[] data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }
    }

    /// <summary>
    /// One item of PhoneListReturn.data; every field except multi_device is a string, so ids and
    /// numbers keep whatever formatting they are given.
    /// </summary>
    public class PhoneList
    {
        private string _id;
        private string _number;
        private string _status;
        private string _whatsapp;
        private string _name;
        private string _type;
        /// <summary>
        /// A bool field, so it reads false when never set, unlike the string fields, which read
        /// null.
        /// </summary>
        private bool _multi_device;

        public string id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public string number
        {
            get
            {
                return _number;
            }
            set
            {
                _number = value;
            }
        }

        // Account status
        public string status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }

        public string whatsapp
        {
            get
            {
                return _whatsapp;
            }
            set
            {
                _whatsapp = value;
            }
        }

        // Account name
        public string name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        // Account type
        public string type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }


        // Whether multi_device is enabled or not
        public bool multi_device
        {
            get
            {
                return _multi_device;
            }
            set
            {
                _multi_device = value;
            }
        }
    }

    /// <summary>
    /// Wraps a nested Status object; both status and number stay null until assigned, and this
    /// number is stored separately from Status.number, so the two values can differ.
    /// </summary>
    public class StatusReturn:BaseReturn
    {
        private Status _status;
        private string _number;

        public Status status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }

        // Captured phone number
        public string number
        {
            get
            {
                return _number;
            }
            set
            {
                _number = value;
            }
        }
    }


    /// <summary>
    /// Holds the state flags behind StatusReturn.status. The five booleans default to false and the
    /// strings default to null. Status does not derive from BaseReturn, so its message is
    /// independent of the message on the wrapping StatusReturn.
    /// </summary>
    public class Status
    {
        private bool _loggedIn;
        private bool _isQr;
        private bool _loading;
        private bool _connRetry;
        private string _message;
        private string _version;
        private string _update;
        private string _number;
        private bool _multidevice;

        public bool loggedIn
        {
            get
            {
                return _loggedIn;
            }
            set
            {
                _loggedIn = value;
            }
        }

        public bool isQr
        {
            get
            {
                return _isQr;
            }
            set
            {
                _isQr = value;
            }
        }

        public bool loading
        {
            get
            {
                return _loading;
            }
            set
            {
                _loading = value;
            }
        }


        public bool connRetry
        {
            get
            {
                return _connRetry;
            }
            set
            {
                _connRetry = value;
            }
        }

        public string message
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
            }
        }


        public string version
        {
            get
            {
                return _version;
            }
            set
            {
                _version = value;
            }
        }


        public string update
        {
            get
            {
                return _update;
            }
            set
            {
                _update = value;
            }
        }


        // Captured phone number
        public string number
        {
            get
            {
                return _number;
            }
            set
            {
                _number = value;
            }
        }


        public bool multidevice
        {
            get
            {
                return _multidevice;
            }
            set
            {
                _multidevice = value;
            }
        }

    }

    /// <summary>
    /// Adds nothing to BaseReturn, so it carries only success and message.
    /// </summary>
    public class QRCodeReturn : BaseReturn
    {

    }
    public class SendMessageReturn:BaseReturn
    {
        /// <summary>
        /// Has no access modifier, so it is private like the other backing fields.
        /// </summary>
        SendMessage _data;

        public SendMessage data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
         }
    }

    /// <summary>
    /// Payload of SendMessageReturn; both ids are kept as strings and are null until set.
    /// </summary>
    public class SendMessage
    {
        private string _chatId;
        private string _msgId;

        public string chatId
        {
            get
            {
                return _chatId;
            }
            set
            {
                _chatId = value;
            }
        }

        public string msgId
        {
            get
            {
                return _msgId;
            }
            set
            {
                _msgId = value;
            }
        }
    }

    public class ContactReturn : BaseReturn
    {
        /// <summary>
        /// Same shape as PhoneListReturn: data stays null until it is assigned rather than starting
        /// empty.
        /// </summary>
        private Contact[] _data;

        public Contact[] data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }
    }

    /// <summary>
    /// One entry of ContactReturn.data; all three fields are strings with no format rules applied.
    /// </summary>
    public class Contact
    {
        private string _id;
        private string _name;
        private string _type;

        public string id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public string name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public string type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }
    }
}
