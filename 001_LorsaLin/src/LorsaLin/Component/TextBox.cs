/*
 * Extends the web TextBox so it can act as its own validator and apply input formatting chosen by
 * EditType. OnInit adds a caption label and, depending on Required and EditType, required, date or
 * regex validator children. Those validators are built from the property values in effect at that
 * moment, so EditType, Required, Caption, ErrorMessage and ValidationGroup must be set before
 * init. OnLoad raises OnOpenlist and, if the handler supplies a query, builds a lookup-popup
 * script and image. OnPreRender registers one shared block of client helper functions. Render
 * writes the label, the input, the image and the validators, placing them absolutely from the
 * control's LEFT and TOP style values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Globalization;

namespace LorsaLin.Component
{
   /// <summary>
   /// Carries lookup settings from an OnOpenlist handler back to OnLoad. The handler fills strsql,
   /// AciklamaEdit, OnCloseListjs and MinAramaKarSayisi on the instance it is given, and OnLoad
   /// reads them to build the popup script.
   /// </summary>
   public class OpenlistEventArgs:EventArgs
    {
       private string _AciklamaEdit;
       /// <summary>
       /// Client id of a second input that receives the text after "^^" in the popup's return
       /// value. When it is empty, only this box is filled.
       /// </summary>
       public string AciklamaEdit
       {
           get
           {
               return _AciklamaEdit;
           }
           set
           {
               _AciklamaEdit = value;
           }
       }
       /// <summary>
       /// Left empty unless the handler sets it. An empty value hides the lookup image in OnLoad.
       /// </summary>
       private string Fstrsql = "";
       public OpenlistEventArgs(string strsql,string pAciklamaEdit)
       {
           Fstrsql = strsql;
           _AciklamaEdit = pAciklamaEdit;
           OnCloseListjs = "";
       }
       public OpenlistEventArgs(string strsql, string pAciklamaEdit, string POnCloseListjs)
       {
           Fstrsql = strsql;
           _AciklamaEdit = pAciklamaEdit;

           OnCloseListjs = POnCloseListjs;
       }
       public string strsql
       {
           get
           {
               return Fstrsql;
           }
           set
           {
               Fstrsql = value;
           }
       }
	   private string Fclosejs = "";

       /// <summary>
       /// Script text appended verbatim inside the generated open function, after the return value
       /// is handled. It runs whether or not an item was picked.
       /// </summary>
       public string OnCloseListjs
       {
           get { return Fclosejs; }
           set { Fclosejs = value; }
       }

	   private int Fminaramakarakter = 0;
       /// <summary>
       /// Passed to the popup page as the minaramakarakter query parameter. It defaults to 0.
       /// </summary>
       public int MinAramaKarSayisi
       {
           get {return Fminaramakarakter; }
           set { Fminaramakarakter = value; }
       }

    }
    /// <summary>
    /// Argument object for ServerValidate handlers. Validate creates it with IsValid true,
    /// ErrorNumber 0 and an empty message, then copies back only IsValid and ErrorMessage;
    /// ErrorNumber is not read by the control.
    /// </summary>
    public class CompanyServerValidateEventArgs:EventArgs
    {
       private bool _IsValid;
       private int _ErrorNumber;
       public int ErrorNumber
       {
           get
           {
               return _ErrorNumber;
           }
           set
           {
               _ErrorNumber = value;
           }
       }
       public bool IsValid
       {
           get
           {
               return _IsValid;
           }
           set
           {
               _IsValid = value;
           }
       }
       public string ErrorMessage
       {
           get
           {
               return _ErrorMessage;
           }
           set
           {
               _ErrorMessage = value;
           }
       }
       private string _ErrorMessage="";
       public CompanyServerValidateEventArgs()
	   {

	   }
    }

    [ToolboxData("<{0}:TextBox runat='server' />")]
    public class TextBox : System.Web.UI.WebControls.TextBox, System.Web.UI.IValidator
    {
        /// <summary>
        /// When this event has handlers and the control is enabled, OnLoad adds a lookup image and
        /// its script. Render also shifts the validator positions 15px right to make room for the
        /// image.
        /// </summary>
        public event OpenlistEvent OnOpenlist;
        /// <summary>
        /// Raised only from Validate. With no handlers, Validate leaves IsValid as OnLoad set it
        /// (true), and Render never shows the stop image.
        /// </summary>
        public event ServerValidateEvent ServerValidate;

        public delegate void OpenlistEvent(object source, OpenlistEventArgs e);
        public delegate void ServerValidateEvent(object source, CompanyServerValidateEventArgs e);

        private TypeAlgain _Algain;
	   private System.Web.UI.WebControls.CustomValidator _CustomValidatorField;
       private TypeEdit _EditType;
       private bool _EnableClientScript;
       private string _ErrorMessage;
       private bool _IsValid;
       private System.Web.UI.WebControls.RegularExpressionValidator _RegularExpressionField;
       private bool _Required;
       private System.Web.UI.WebControls.RequiredFieldValidator _RequiredField;
       private string _ValidationExpression;
       private System.Web.UI.WebControls.Image _ImageButton;
	   private string _Caption;
	   /// <summary>
	   /// Caption label. It is created in the constructor, added as a child in OnInit, and rendered
	   /// just before the input.
	   /// </summary>
	   private System.Web.UI.WebControls.Label _LabelField;
	   private Color _LabelBackColor;
	   private Color _LabelForeColor;
        private string _ValidationGroup;
	   private int _NumberDecimalCount;
       public int NumberDecimalCount
       {
           get
           {
               return _NumberDecimalCount;
           }
           set
           {
               _NumberDecimalCount = value;
           }
       }
	   private bool _CaptionVisible;
       public bool CaptionVisible
       {
           get
           {
               return _CaptionVisible;
           }
           set
           {
               _CaptionVisible = value;
           }
       }
	   /// <summary>
	   /// Reads and writes the label's own Width. GetHtmlText uses it for the caption span width.
	   /// </summary>
	   public Unit LabelWidth
	   {
		   get
		   {
				return  _LabelField.Width;
		   }
		   set
		   {
			   _LabelField.Width=value;
		   }
	   }
	   /// <summary>
	   /// The constructor copies BackColor here once, so later BackColor changes do not affect the
	   /// caption unless this is set too.
	   /// </summary>
	   public Color  LabelBackColor
		{
		   get
		   {
				return _LabelBackColor;
		   }
		   set
		   {
			   _LabelBackColor=value;
		   }
	   }
	   public Color LabelForeColor
		{
		   get
		   {
				return _LabelForeColor;
		   }
		   set
		   {
			   _LabelForeColor=value;
		   }
	   }
        public string ValidationGroup
        {
            get
            {
                return _ValidationGroup;
            }
            set
            {
                _ValidationGroup = value;
            }
        }
        public TypeAlgain Algain
        {
            get
            {
                return _Algain;
            }
            set
            {
                _Algain = value;
            }
        }

        /// <summary>
        /// Picks the formatting, client key handlers and validators applied in OnInit.
        /// </summary>
        public TypeEdit EditType
        {
            get
            {
                return _EditType;
            }
            set
            {
                // Cleared first, so switching away from SPhone or SEmail drops the old pattern. A
                // ValidationExpression assigned before EditType is overwritten here.
                ValidationExpression = "";
                _EditType = value;
                if (_EditType == TypeEdit.SDate)
                {
                    // Goes through the MaxLength override, which also sets Width: 10*7+6 gives
                    // 76px. For SPhone, 13 gives 97px. Set Width after EditType to keep a custom
                    // width.
                    MaxLength = 10;
                }
                if (_EditType == TypeEdit.SPhone)
                {
                    MaxLength = 13;
                }
                if (_EditType == TypeEdit.SPhone)
                {
                    ValidationExpression = "((\\(\\d{3}\\) ?)|(\\d{3}-))?\\d{3}-\\d{4}";

                }
                if (_EditType == TypeEdit.SEmail)
                {
                    ValidationExpression = "\\w+([-+.]\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*";
                }
            }
        }

        /// <summary>
        /// Copied onto each validator when it is built in OnInit. Render also uses it to choose
        /// where the stop image goes.
        /// </summary>
        [System.ComponentModel.DefaultValue("true")]
        public bool EnableClientScript
        {
            get
            {
                return _EnableClientScript;
            }
            set
            {
                _EnableClientScript = value;
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string ErrorMessage
        {
            get
            {
                return _ErrorMessage;
            }
            set
            {
                _ErrorMessage = value;
            }
        }

        /// <summary>
        /// OnLoad resets this to true on every request. It changes only through Validate.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return _IsValid;
            }
            set
            {
                _IsValid = value;
            }
        }
        /// <summary>
        /// Has no fallback like GetDouble. Empty or non-integer text throws from Convert.ToInt32.
        /// </summary>
        public int GetInt()
        {
            return Convert.ToInt32(Text);
        }
        public string GetString()
        {
            return Text;
        }
        /// <summary>
        /// Reads fixed positions as dd?mm?yyyy without checking the separators. For example,
        /// "25/12/2023" gives 25 December 2023. Text that is too short or has an impossible date
        /// returns DateTime.MinValue, and so does any EditType other than SDate.
        /// </summary>
        public DateTime GetDate()
        {
            if (EditType == TypeEdit.SDate)
            {
                try
                {
                    return new DateTime(Convert.ToInt16(Text.Substring(6, 4)), Convert.ToInt16(Text.Substring(3, 2)), Convert.ToInt16(Text.Substring(0, 2)));
                }
                catch
                {
                    return DateTime.MinValue;
                }
            }
            else
                return DateTime.MinValue;
        }
        /// <summary>
        /// Parses with the current culture. Empty text counts as 0, and an unparsable value or a
        /// non-SNumber EditType also returns 0.
        /// </summary>
        public double GetDouble()
        {
            if (EditType == TypeEdit.SNumber)
            {
                try
                {
                    return Convert.ToDouble(IsNull() ? "0" : Text);
                }
                catch
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Setting this to true overwrites ErrorMessage with a fixed text, so a custom ErrorMessage
        /// must be assigned after Required. Setting it to false clears the message.
        /// </summary>
        public bool Required
        {
                get
                {
                    return _Required;
                }
                set
                {
                    _Required = value;
                    if (value)
                    {
                        ErrorMessage = "Bilgi Alanı Boş Geçilemez";
                    }
                    else
                    {
                        _ErrorMessage = "";
                    }

                }

        }
        /// <summary>
        /// Propagates to whichever validators already exist. Before OnInit they are null, so OnLoad
        /// copies Enabled onto them again.
        /// </summary>
        public override bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
                if (_RegularExpressionField != null)
                    _RegularExpressionField.Enabled = value;
                
                if (_CustomValidatorField != null)
                    _CustomValidatorField.Enabled = value;
                
                if (_RequiredField != null)
                    _RequiredField.Enabled = value;
            }
        }
	   /// <summary>
	   /// Width follows length at 7px per character plus 6px. For example, 20 gives 146px. Zero or
	   /// a negative value leaves Width unchanged.
	   /// </summary>
	   public override int MaxLength
	   {
		   get
		   {
				return base.MaxLength;
		   }
		   set
		   {
			   base.MaxLength=value;
			   if (MaxLength > 0)
			   {
				   this.Width= Unit.Pixel (MaxLength*7+6);
			   }

		   }
	   }

        [System.ComponentModel.DefaultValue("")]
        public string ValidationExpression
        {
            get
            {
                return _ValidationExpression;
            }
            set
            {
                _ValidationExpression = value;
            }
        }

	   public string Caption
	   {
		   get
		   {
			   return _Caption;
		   }
		   set
		   {
			   _Caption=value;
		   }
	   }
       /// <summary>
       /// Caption and the label colours are copied from ID, BackColor and ForeColor at
       /// construction. They do not track later changes to those properties. NumberDecimalCount
       /// defaults to 2 for the client-side number formatting.
       /// </summary>
       public TextBox()
        {
           _LabelField=new System.Web.UI.WebControls.Label();
			_LabelField.Font.Bold =true;
            EnableClientScript = true;
            ErrorMessage = "";
            Caption = this.ID;
            LabelBackColor = this.BackColor;
            LabelForeColor = this.ForeColor;
            CaptionVisible = true;
			NumberDecimalCount = 2;

        }

        /// <summary>
        /// Server side of the date check. The value is split on '/' and read as day/month/year, so
        /// "31/02/2024" or a value with fewer than three parts throws and is marked invalid. For
        /// EditTypes other than SDate the arguments are left unchanged.
        /// </summary>
        private void _CustomValidatorField_ServerValidate(object source, System.Web.UI.WebControls.ServerValidateEventArgs args)
        {
            if (EditType == TypeEdit.SDate)
            {
                try
                {
                    string[] datearray = args.Value.Split('/');
                    DateTime dd;
                    dd = new DateTime(Convert.ToInt16(datearray[2]), Convert.ToInt16(datearray[1]), Convert.ToInt16(datearray[0]));
                    args.IsValid = true;
                }
                catch
                {
                    args.IsValid = false;
                }
            }
        }
        /// <summary>
        /// Child ids are derived from ID with suffixes, so ID must be set before init.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
		    _LabelField .ID =this.ID +"_LBL";
            this.Controls.Add(_LabelField);

            // Registering itself lets Page.Validate call this control's Validate. OnUnload removes
            // it again.
            this.Page.Validators.Add(this);
            if (Required)
                {
				    _RequiredField=new System.Web.UI.WebControls.RequiredFieldValidator ();
				    _RequiredField.EnableClientScript = EnableClientScript;
				    _RequiredField.ID =this.ID +"_RFV";
				    _RequiredField.ControlToValidate=this.ID;
				    // Message format is "(Caption) ErrorMessage", and the same text is shown as
				    // the stop image's alt text.
				    _RequiredField.ErrorMessage="("+Caption+") "+ErrorMessage;
				    _RequiredField.Text=" <img src=\"images/stop.gif\" alt=\"("+Caption+") "+ErrorMessage+"\")\">";
				    _RequiredField.ValidationGroup =ValidationGroup;
				    _RequiredField.Display= System.Web.UI.WebControls.ValidatorDisplay.Dynamic;

					  this.Controls.Add(_RequiredField);
                }
            // DateFormat (shared script) inserts '/' after the 2nd and 5th characters and fills in
            // today's date on key codes 66/98.
            if (EditType == TypeEdit.SDate)
            {
                this.Attributes.Add("onkeypress", "DateFormat(this,event);");
            }
			if (EditType == TypeEdit.SNumber)
			{
                 this.Attributes.Add("onkeypress", "CheckNumber();");
                 // The culture's decimal separator is passed as both the input and output decimal
                 // mark, and its group separator as the separator. For example, with ',' and '.'
                 // and two decimals, "1234567,5" becomes "1.234.567,50".
                 this.Attributes.Add("onblur", "formatValue(this,'" + CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator + "', '" + CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator + "', '" + CultureInfo.CurrentCulture.NumberFormat.CurrencyGroupSeparator + "');");
				 // formatValue reads this attribute through getAttribute to trim or pad the
				 // decimals.
				 this.Attributes.Add("NumberDecimalCount",NumberDecimalCount.ToString ());
			}
            if (EditType == TypeEdit.SUpperText)
            {
                this.Attributes.Add("onChange", "javascript:this.value=this.value.toUpperCase();");
            }
            // Email input is lower-cased on change as well as SLowerText.
            if ((EditType == TypeEdit.SLowerText) || (EditType == TypeEdit.SEmail))
            {
                this.Attributes.Add("onChange", "javascript:this.value=this.value.toLowerCase();");
            }

            if (EditType == TypeEdit.SPhone)
            {
                this.Attributes.Add("onkeypress", "TelFormat(this,event);");
            }

            // SLeft adds no style and leaves the browser's default alignment.
            if (Algain == TypeAlgain.SRigth)
            {
                this.Style.Add("TEXT-ALIGN", "right");
            }
            if (Algain == TypeAlgain.SCenter)
            {
                this.Style.Add("TEXT-ALIGN", "center");
            }

            // Client validation runs CustomValidatorDate from the shared script, and the server
            // uses the handler above.
            if (EditType == TypeEdit.SDate)
            {
                _CustomValidatorField=new System.Web.UI.WebControls.CustomValidator();
                _CustomValidatorField.EnableClientScript=EnableClientScript;
                _CustomValidatorField.ServerValidate +=new System.Web.UI.WebControls.ServerValidateEventHandler (_CustomValidatorField_ServerValidate);
                _CustomValidatorField.ID=this.ID +"_CVF";
                _CustomValidatorField.ControlToValidate=this.ID;
                _CustomValidatorField.ClientValidationFunction="CustomValidatorDate";
                _CustomValidatorField.ErrorMessage="("+Caption+")Geçersiz tarih.Tarih dd/mm/yyyy formatında olmalıdır";
                _CustomValidatorField.Text=" <img src=\"images/stop.gif\" alt=\""+_CustomValidatorField.ErrorMessage+"\")\">";
                _CustomValidatorField.ValidationGroup =ValidationGroup;
                _CustomValidatorField.Display=System.Web.UI.WebControls.ValidatorDisplay.Dynamic ;

                this.Controls.Add(_CustomValidatorField);
            }
            // Uses ValidationExpression as it stands at init; the EditType setter filled it with
            // the phone or email pattern.
            if ((EditType == TypeEdit.SEmail) || (EditType == TypeEdit.SPhone))
            {
                _RegularExpressionField=new System.Web.UI.WebControls.RegularExpressionValidator();
                _RegularExpressionField.EnableClientScript=EnableClientScript;
                _RegularExpressionField.ID =this.ID +"_REF";
                _RegularExpressionField.ControlToValidate =this.ID;
                _RegularExpressionField.ValidationExpression=ValidationExpression;
                _RegularExpressionField.ValidationGroup =ValidationGroup;
                _RegularExpressionField.Display=System.Web.UI.WebControls.ValidatorDisplay.Dynamic ;
                if (EditType == TypeEdit.SPhone)
                {
                    _RegularExpressionField.ErrorMessage = "(" + Caption + ")Geçersiz Telefon (xxx)xxx-xxxx formatında olmalıdır";
                }
                if (EditType == TypeEdit.SEmail)
                {
                    _RegularExpressionField.ErrorMessage = "(" + Caption + ")Geçersiz Eposta adresi";
                }
                 _RegularExpressionField.Text = " <img src=\"images/stop.gif\" alt=\"" + _RegularExpressionField.ErrorMessage + "\")\">";
                this.Controls.Add(_RegularExpressionField);
            }
        }
        /// <summary>
        /// ToShortDateString follows the current culture. Dots are turned into slashes, so a
        /// dd.MM.yyyy culture gives "25/12/2023", the layout GetDate expects.
        /// </summary>
        public  void SetValue(DateTime pdeger)
        {
            Text=pdeger.Date .ToShortDateString () .Replace (".","/");
        }
        public  void SetValue(string  pdeger)
        {
            Text=pdeger  ;
        }
        /// <summary>
        /// Always writes two decimals with the current culture's separators, for example 1234.5 as
        /// "1,234.50" under invariant-style separators. NumberDecimalCount is not used here.
        /// </summary>
        public  void SetValue(double  pdeger)
        {
            Text= pdeger.ToString("#,##0.00");
        }

        /// <summary>
        /// Holds the helpers that every instance's attributes refer to. CustomValidatorDate
        /// rebuilds the value as month/day/year and rejects it when the resulting month differs, so
        /// 31/02 rolls into March and fails. openpopup opens openlist.aspx as a modal dialog and
        /// returns its value; where showModalDialog is missing it opens a window and returns ''.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            string script = "\r\n            function DateFormat(vDateName,event) {\r\n  var isNS4 = (navigator.appName=='Netscape')?1:0;\r\n  if(!isNS4){\r\n  if ((event.keyCode==66)||(event.keyCode==98))\r\n  {\r\n       var d1 = new Date();\r\n        var curr_year = d1.getFullYear();\r\n\r\n        var curr_month = d1.getMonth() + 1; \r\n        if (curr_month < 10)\r\n            curr_month = '0' + curr_month;\r\n\r\n        var curr_date = d1.getDate();\r\n        if (curr_date < 10)\r\n            curr_date = '0' + curr_date;\r\n\r\n     vDateName.value=curr_date+'/'+curr_month+'/'+curr_year;\r\n\r\n     return;\r\n  }\r\n if (event.keyCode!=8) {\r\n  if (vDateName.value !='') {\r\n   if (vDateName.value.length==2) {vDateName.value=vDateName.value+'/'}\r\n   if (vDateName.value.length==5) {vDateName.value=vDateName.value+'/'}\r\n  }\r\n }\r\n}\r\nelse\r\n{\r\n  if ((event.which==66)||(event.which==98))\r\n  {\r\n       var d1 = new Date();\r\n        var curr_year = d1.getFullYear();\r\n\r\n        var curr_month = d1.getMonth() + 1; \r\n        if (curr_month < 10)\r\n            curr_month = '0' + curr_month;\r\n\r\n        var curr_date = d1.getDate();\r\n        if (curr_date < 10)\r\n            curr_date = '0' + curr_date;\r\n\r\n     vDateName.value=curr_date+'/'+curr_month+'/'+curr_year;\r\n     return;\r\n  }\r\n if (event.which!=8) {\r\n  if (vDateName.value !='') {\r\n   if (vDateName.value.length==2) {vDateName.value=vDateName.value+'/'}\r\n   if (vDateName.value.length==5) {vDateName.value=vDateName.value+'/'}\r\n  }\r\n }\r\n\r\n\r\n\r\n}\r\n}\r\nfunction isDate(DateToCheck) {\r\n var arrDate = DateToCheck.split('/');\r\n var DAY = arrDate[0];\r\n var MONTH = arrDate[1];\r\n var YEAR = arrDate[2];\r\n var strDate = MONTH + '/' + DAY + '/' + YEAR;\r\n var testDate=new Date(strDate);\r\n if(testDate.getMonth()+1==MONTH){\r\n  return true;\r\n } \r\n else{\r\n  return false;\r\n }\r\n}\r\nfunction rpad(str,fill,leng) \r\n{ \r\n   var n = leng - str.length; \r\n   var out =''; \r\n   for (i =0; i < n; i++)  out = out + fill; \r\n   out=str+out; \r\n   return out; \r\n} \r\nfunction CheckNumber() {\r\nvar isNS4 = (navigator.appName=='Netscape')?1:0;\r\n  if(!isNS4){\r\n   if(event.keyCode < 44 || event.keyCode > 57) event.returnValue = false;\r\n  } else {\r\n   if(event.which < 44 || event.which > 57) return false;}\r\n}\r\nfunction formatValue(obj, inD, outD, sep)\r\n{\r\n  var xdecimalcount=obj.getAttribute('NumberDecimalCount'); \r\n  var decimalcount=parseInt(xdecimalcount);\r\n  nStr = obj.value;\r\n  nStr +='';\r\n  var dpos = nStr.indexOf(inD);\r\n  var nStrEnd = '';\r\n  if (dpos != -1) {\r\n     nStrEnd = outD + nStr.substring(dpos + 1, nStr.length).substring(0,decimalcount);\r\n     nStr = nStr.substring(0, dpos);\r\n     nStrEnd=rpad(nStrEnd,'0',decimalcount+1) ;\r\n  }\r\n  while (nStr.indexOf(sep)>-1)\r\n  {  \r\n     nStr=nStr.replace(sep,''); \r\n  }  \r\n  var rgx = /(\\d+)(\\d{3})/;\r\n  while (rgx.test(nStr)) {\r\n     nStr = nStr.replace(rgx, '$1' + sep + '$2');\r\n   }\r\n  obj.value= nStr + nStrEnd;\r\n}\r\nfunction TelFormat(xObj,event) {\r\n  var isNS4 = (((navigator.appName=='Netscape')?1:0)==1);\r\n  var xkeycode=false;\r\n    if(!isNS4){\r\n\r\n     if(event.keyCode < 45 || event.keyCode > 57) event.returnValue = false;\r\n      xkeycode=(event.keyCode!=8)\r\n    } else {\r\n     if(event.which < 45 || event.which > 57) return false;\r\n      xkeycode=(event.which!=8)}\r\n  if (xkeycode){\r\n  if (xObj.value !=''){\r\n  if (xObj.value.length==3) xObj.value='('+xObj.value+')';\r\n  if (xObj.value.length==8) xObj.value=xObj.value+'-';}}\r\n}\r\nfunction CustomValidatorDate(source, arguments) {\r\nvar arrDate = arguments.Value.split('/');\r\nvar DAY = arrDate[0];\r\nvar MONTH = arrDate[1];\r\nvar YEAR = arrDate[2];\r\nvar strDate = MONTH + '/' + DAY + '/' + YEAR;\r\nvar testDate=new Date(strDate);\r\n  if(testDate.getMonth()+1==MONTH){\r\n     arguments.IsValid = true;\r\n  } \r\n  else\r\n  {\r\n   arguments.IsValid = false;\r\n  }\r\n}\r\nfunction openpopup(pedit,paciklama,psql,pminaramakarakter){\r\n xobje='&deger_ata_field='+pedit+'&deger_ata_aciklama='+paciklama+'&minaramakarakter='+pminaramakarakter;\r\n var popurl='openlist.aspx?strsql='+psql+xobje;\r\nif (window.showModalDialog) {\r\n   var returnValue=window.showModalDialog(popurl,'Arama Penceresi','dialogWidth:650px;dialogHeight:500px');\r\n}\r\nelse\r\n{\r\n   var returnValue=window.open(popurl, window, 'height=500,width=650,toolbar=no,directories=no,status=no,menubar=no,scrollbars=yes,resizable=yes ,modal=yes');\r\n   return ''; \r\n}\r\n\r\n \r\n return returnValue;\r\n}\r\n\r\n            \r\n            \r\n            \r\n            ";

            base.OnPreRender(e);

            // Registered under one fixed key, so all TextBoxes on a page share a single copy.
            if (!Page.ClientScript.IsClientScriptBlockRegistered("companytextbox"))
            {
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "companytextbox", script, true);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Reset before anything else, so a failed result from the previous request is not
            // carried over.
            IsValid = true;
            base.OnLoad(e);
            if (_RegularExpressionField!=null)
			 _RegularExpressionField.Enabled = Enabled;

			if (_CustomValidatorField!=null)
			 _CustomValidatorField.Enabled = Enabled;
            if (_RequiredField != null)
             _RequiredField.Enabled = Enabled;
			// Raised on every load with empty arguments for the handler to fill. Handlers must
			// therefore be attached before OnLoad.
			if ((OnOpenlist!=null) && (Enabled) )
			{
				 OpenlistEventArgs e1 ;
				string script;
				e1=new OpenlistEventArgs ("","");
				OnOpenlist (this,e1);
				_ImageButton =new System.Web.UI.WebControls.Image ();
                _ImageButton.Style.Clear();
                _ImageButton.ImageUrl = "images/find.jpg";
				_ImageButton .ID =this.ID +"_OPB";

                // The query text reaches the page only as bytes run through MachineKey.Protect
                // with purpose "openlist" and URL-token encoded. The popup page has to unprotect
                // it with the same purpose. The popup returns "code^^description": "42^^Widget"
                // puts 42 here and Widget into AciklamaEdit, and a bare "^^" changes nothing.
                script = Environment.NewLine + " function " + this.ClientID + "open()" + Environment.NewLine + "{" + Environment.NewLine + " var xreturn=openpopup('" + this.ClientID + "','" + e1.AciklamaEdit + "','" + HttpServerUtility.UrlTokenEncode(System.Web.Security.MachineKey.Protect(System.Text.Encoding.UTF8.GetBytes(e1.strsql), "openlist")) + "','" + e1.MinAramaKarSayisi.ToString() + "');" + Environment.NewLine + " if (window.showModalDialog) {if (xreturn!='^^') {document.getElementById('" + this.ClientID + "').value=xreturn.substring(0, xreturn.indexOf('^^'));" + Environment.NewLine;
				if (e1.AciklamaEdit.Length >0) 
				{
					script = script + " document.getElementById('" + e1.AciklamaEdit  +"').value=xreturn.substring(xreturn.indexOf('^^')+2);" + Environment.NewLine + "";
				}
				script = script + Environment.NewLine + "};}; " + Environment.NewLine + e1.OnCloseListjs + Environment.NewLine + "}";
				// The key includes ClientID, so each instance gets its own open function.
				if (!Page.ClientScript.IsClientScriptBlockRegistered( GetType(), this.ClientID + "_open")) 
				{
                    Page.ClientScript.RegisterClientScriptBlock(this.GetType(), this.ClientID + "_open", script, true);
				}
				// The image is still added as a child when strsql is empty, but it stays hidden.
				_ImageButton.Visible = (e1.strsql.Length != 0);
				_ImageButton.Attributes.Add ("onclick",this.ClientID +"open();");

				this.Controls.Add (_ImageButton);
			}
        }

        /// <summary>
        /// Page can be null at unload, hence the check before removing the validator registration.
        /// </summary>
        protected override void OnUnload(EventArgs e)
        {
            if (this.Page != null)
            {
                this.Page.Validators.Remove(this);
            }
            base.OnUnload(e);
        }

        /// <summary>
        /// Rebuilds the label if it is missing so rendering never hits a null caption. An app
        /// setting equal to "E" switches the caption to CSS classes. Otherwise it uses explicit
        /// colours, with gray text when disabled; a failure reading the setting falls back to the
        /// colours.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
		if (_LabelField==null)
        {
		    _LabelField = new Label();
            _LabelField.ID = this.ID + "_LBL";
            this.Controls.Add(_LabelField);
		}
		_LabelField.Font.Bold = true;
        if (Enabled)
        {
            try
            {
                if (System.Configuration.ConfigurationSettings.AppSettings["texbox_image_class"] == "E") _LabelField.CssClass = "textbox_caption_enabled_true";
                else
                {
                    _LabelField.ForeColor = LabelForeColor;
                    _LabelField.BackColor = LabelBackColor;
                }
            }
            catch
            {
                _LabelField.ForeColor = LabelForeColor;
                _LabelField.BackColor = LabelBackColor;
            }
        }
        else
        {
            try
            {
                if (System.Configuration.ConfigurationSettings.AppSettings["texbox_image_class"] == "E") _LabelField.CssClass = "textbox_caption_enabled_false";
                else
                {
                    _LabelField.ForeColor = Color.Gray;
                    _LabelField.BackColor = LabelBackColor;
                }
            }
            catch
            {
                _LabelField.ForeColor = Color.Gray;
                _LabelField.BackColor = LabelBackColor;
            }
        }
            string imagestyle = "";
            string style = "";
            string labelstyle = "";
            string requirestyle = "";
            string refstyle = "";
            string dfstyle = "";
            string buttonstyle = "";
            string dtstyle = "";
            string buttonbuttonstyle = "";
            string captionstyle = "";
            int editwidthadd = 0;

		    if (CaptionVisible) _LabelField.Text  =Caption;
            if (OnOpenlist != null)
            {
               // The lookup image takes 15px, so validators and the error image are pushed right
               // by that amount.
               editwidthadd = 15;
            }

            int newleft;
            int xright;
			System.Web.UI.WebControls.Unit xleft;
            System.Web.UI.WebControls.Unit xleft2;
            System.Web.UI.WebControls.Unit xleft3;
			// Worked example: Width 100, LEFT "200px", lookup present. newleft is 100+2+200 = 302,
			// so the image sits at 302, the validators at 317 and the alternate error spot at 332.
			// A missing Width counts as 156.
			if (this.Style ["LEFT"] !=null) 
			{
                xright = _LabelField.Text.Length * 8;
				if (Width.Value ==0) 
				{
					newleft =156;
				}
				else 
				{
					newleft =Convert.ToInt16 (Width.Value);
				}
					// LEFT must be a whole pixel value such as "200px"; anything Convert.ToInt16
					// cannot read throws here.
					newleft =newleft + 2 + Convert.ToInt16 (this.Style["LEFT"].ToUpper ().Replace ("PX"," ").Trim());
				if (OnOpenlist != null)
				{
					xleft =Unit.Pixel ( newleft) ;
					imagestyle =" LEFT:"+xleft.ToString ();
				}
				xleft2 =Unit.Pixel ( newleft+editwidthadd );
				style =" LEFT:"+xleft2.ToString ();
				xleft3 =Unit.Pixel ( newleft+15+editwidthadd );
			    requirestyle=" LEFT:"+xleft3.ToString ();

                // Caption is placed left of the input by an estimated 8px per character. For
                // example, "Name" at LEFT 200 lands at 168.
                newleft = Convert.ToInt16(this.Style["LEFT"].ToUpper().Replace("PX", " ").Trim()) - xright;
                buttonbuttonstyle = Unit.Pixel(newleft).ToString();

           }
			// TOP is normalised to " TOP:n PX " and shared by every positioned part.
			if (this.Style ["TOP"] !=null) 
			{
				refstyle  =" TOP:"+Convert.ToString ( Convert.ToInt16 ( this.Style["TOP"].ToUpper ().Replace ("PX"," ").Trim()))+" PX ";
			}
			// Without LEFT or TOP, all styles stay empty and the parts flow inline.
			if ((style !="") || (refstyle != "") || (imagestyle != ""))
			{
				dfstyle = style + "; POSITION: absolute;"+refstyle  ;
				buttonstyle = requirestyle + "; POSITION: absolute;" + refstyle;
				dtstyle = imagestyle + "; POSITION: absolute;" + refstyle;
                captionstyle = buttonbuttonstyle + "; POSITION: absolute;" + refstyle;
			}

            _LabelField.Attributes.Add("STYLE", captionstyle);
            _LabelField.RenderControl(writer);
			try
            {
                base.Render(writer);
                // The same "E" setting adds a trailing div after the input.
                if (System.Configuration.ConfigurationSettings.AppSettings["texbox_image_class"] == "E") writer.Write("<div class='txtsag'></div>");
                
                if ((OnOpenlist != null) && (_ImageButton != null))
				{
					_ImageButton.Attributes.Add("STYLE",dtstyle + ";cursor:hand");
					_ImageButton.RenderControl (writer);
				}
                if (Required && (_RequiredField != null))
                {
					_RequiredField.Attributes.Add("STYLE",dfstyle);
                    _RequiredField.RenderControl(writer);
                }
			
				if (((EditType == TypeEdit.SPhone) ||  (EditType == TypeEdit.SEmail)) && (_RegularExpressionField != null))
				{
						_RegularExpressionField.Attributes.Add("STYLE",dfstyle);
                    _RegularExpressionField.RenderControl(writer);
				}
                if ((EditType == TypeEdit.SDate) && (_CustomValidatorField != null))
                {
					_CustomValidatorField.Attributes.Add("STYLE",dfstyle);
                    _CustomValidatorField.RenderControl(writer);
                    
				}
				// The stop image appears only after Validate reports a failure from a
				// ServerValidate handler. It uses the validator position when client script is on,
				// and the further-right spot otherwise.
				if ((ServerValidate != null) && (IsValid == false))
				{
					if (EnableClientScript == false)
					{
						labelstyle=  "STYLE='" + buttonstyle +"'" ;
					}
					else 
					{
                        labelstyle = "STYLE='" + dfstyle + "'";
					}

                    writer.Write(" <img src=\"images/stop.gif\"" + labelstyle + " alt=\"" + ErrorMessage + "\")\">");
				}
			}
			catch
			{
			}
       
        }

        /// <summary>
        /// IValidator entry point, called by Page.Validate. Every handler shares one argument
        /// object, so the last handler to set IsValid or ErrorMessage decides the result.
        /// </summary>
        public void Validate()
		{
			if(ServerValidate !=null )
			{
				IsValid = true;
				ErrorMessage = "";
				CompanyServerValidateEventArgs e;
				e=new CompanyServerValidateEventArgs ();
				e.ErrorMessage="";
				e.ErrorNumber =0;
				e.IsValid =true;
				ServerValidate (this ,e );
				ErrorMessage =e.ErrorMessage ;
				IsValid =e.IsValid ;
			}
		}


        /// <summary>
        /// Whitespace-only text counts as empty.
        /// </summary>
        public bool IsNull()
        {
            return (Text.Trim().Length == 0);
        }

        /// <summary>
        /// Empty text counts as a valid date here, although GetDate returns DateTime.MinValue for
        /// it. Any EditType other than SDate returns false.
        /// </summary>
        public bool IsDate()
        {
            if (!(EditType == TypeEdit.SDate))
                return false;
            if (IsNull())
                return true;
            try
            {
                DateTime dd;
                dd = new DateTime(Convert.ToInt16(Text.Substring(6, 4)), Convert.ToInt16(Text.Substring(3, 2)), Convert.ToInt16(Text.Substring(0, 2)));
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Empty text counts as numeric. The check uses the current culture and ignores EditType.
        /// </summary>
        public bool IsNumeric()
        {
            if (IsNull())
                return true;
            try
            {
                double xx;
                xx = Convert.ToDouble(Text);
                return true;
            }
            catch
            {
                return false;
            }
        }
        public bool IsNotNull()
        {
            return !(Text.Trim().Length == 0);
        }
        /// <summary>
        /// Text is HTML-encoded, but Caption and LabelWidth are inserted as they are.
        /// </summary>
        public string GetHtmlText()
        {

           return (CaptionVisible ? "<span " + (LabelWidth.IsEmpty?"":" style='width:"+LabelWidth.ToString()+"'") +"><b>" + Caption + "</b></span> " : "") + HttpUtility.HtmlEncode(Text)  ;


        }
         /// <summary>
         /// SLeft is 0, the default, and adds no alignment style.
         /// </summary>
         public enum TypeAlgain
        {
			 SRigth=1,
             SCenter=2,
             SLeft=0
        }
        /// <summary>
        /// SNone is 0, the default, so a new control gets no formatting or extra validators.
        /// </summary>
        public enum TypeEdit
        {
			SDate=5,
			SEmail=6 ,
            SLowerText=1,
			SNone=0,
		    SNumber=4,
		    SPhone=3,
            SUpperText=2
        }
    }
}
