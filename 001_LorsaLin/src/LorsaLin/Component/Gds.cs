/*
 * Renders hidden form fields and a client-side ShowGds script that either posts the page back or
 * opens the Gds.aspx dialog. On postback it reads the choice posted in the gds_secim field and
 * raises the matching event. OnInit writes the hidden fields and picks which script to emit, based
 * on whether a BeforeShow handler is attached. OnLoad parses the posted choice and runs BeforeShow
 * to decide whether to open the dialog, passing flags for the other attached handlers. It then
 * runs the chosen action handler and finally AfterShow. A designer supplies a fixed placeholder at
 * design time.
 */
using System;
using System.ComponentModel;
using System.Web.UI;

using FENVANEX.FonksiyonHesapla;

namespace LorsaLin.Component
{
	[Designer(typeof(GdsDesigner))]
        [ToolboxData("<{0}:Gds runat='server' />")]
		
	public class Gds : Control, INamingContainer	
	{
            /// <summary>
            /// Names of the hidden form fields, shared by the server code, the emitted script and
            /// the Gds.aspx query string.
            /// </summary>
            public static string GDS_Secim = "gds_secim";
            public static string GDS_Tip = "gds_tip";
            /// <summary>
            /// The numeric values travel as single digits in the choice field, so members must stay
            /// between 1 and 9 for the one-character parsing below to work.
            /// </summary>
            public enum GdsType { Enter=1, Modify=2, Delete=3, View=4, Copy=5, Cancel=6, BeforeShow=7 };

            /// <summary>
            /// Each event keeps its delegate in a private field so OnInit and OnLoad can test for
            /// null to learn whether anyone has subscribed.
            /// </summary>
            private GdsEvent beforeShowHandler;
            private GdsEvent enterHandler;
            private GdsEvent deleteHandler;
            private GdsEvent modifyHandler;
            private GdsEvent cancelHandler;
            private GdsEvent viewHandler;
            private GdsEvent copyHandler;
            private GdsEvent afterShowHandler;

            public delegate void GdsEvent(object source, GdsEventArgs e);
            public event GdsEvent OnBeforeShow { add { beforeShowHandler = beforeShowHandler + value; } remove { beforeShowHandler = beforeShowHandler - value; } }
            public event GdsEvent OnEnter { add { enterHandler = enterHandler + value; } remove { enterHandler = enterHandler - value; } }
            public event GdsEvent OnDelete { add { deleteHandler = deleteHandler + value; } remove { deleteHandler = deleteHandler - value; } }
            public event GdsEvent OnModify { add { modifyHandler = modifyHandler + value; } remove { modifyHandler = modifyHandler - value; } }
            public event GdsEvent OnCancel { add { cancelHandler = cancelHandler + value; } remove { cancelHandler = cancelHandler - value; } }
            public event GdsEvent OnView { add { viewHandler = viewHandler + value; } remove { viewHandler = viewHandler - value; } }
            public event GdsEvent OnCopy { add { copyHandler = copyHandler + value; } remove { copyHandler = copyHandler - value; } }
            public event GdsEvent OnAfterShow { add { afterShowHandler = afterShowHandler + value; } remove { afterShowHandler = afterShowHandler - value; } }

            private string _ValidatorGroup;
            private GdsType _Choice;

            public string ValidatorGroup
            {
                get { return _ValidatorGroup; }
                set { _ValidatorGroup = value; }
            }

            public GdsType Choice
            {
                get { return _Choice; }
                set { _Choice = value; }
            }

            /// <summary>
            /// Reads the posted choice without raising events. A one-character value such as "3"
            /// parses directly, while a longer one such as "e3" written by OnInit parses its second
            /// character; both give Delete.
            /// </summary>
            public GdsType GetLastChoice()
            {
                try
                {
                    string sValue = System.Web.HttpContext.Current.Request[GDS_Secim];
                    if (sValue.Length == 1) return (GdsType)int.Parse(sValue.Substring(0, 1));
                    return (GdsType)int.Parse(sValue.Substring(1, 1));
                }
                catch (Exception ex)
                {
                    // A missing field, a non-digit or any other failure is treated as Cancel.
                    return GdsType.Cancel;
                }
            }

		protected override void OnLoad(EventArgs e) 
		{
                    if (Page.IsPostBack)
                    {
                        GdsEventArgs ea = new GdsEventArgs();
                        ea.ShowGds = true;
                        string secim = System.Web.HttpContext.Current.Request[GDS_Secim];
                        string tip = System.Web.HttpContext.Current.Request[GDS_Tip];

                        // The empty value, the "aaaa" sentinel, the bare "e" echoed by OnInit and
                        // any value longer than one character all end processing here, and that
                        // early return also skips base.OnLoad.
                        if (!(secim.Length > 0))
                            secim = "aaaa";
                        if (secim.Equals("aaaa")) return;
                        if (secim.Equals("e")) return;

                        if (secim.Length > 1) return;
                        
                        // A digit outside the enum still casts without error; it then matches none
                        // of the handlers below, so only AfterShow runs.
                        Choice = (GdsType)int.Parse(secim);

                        if (Choice == GdsType.BeforeShow && beforeShowHandler != null)
                        {
                            // The type field holds the view number the client script stored from
                            // its ptype argument.
                            ea.GdsView = (GdsEventArgs.GdsViewType)int.Parse(tip);
                            beforeShowHandler(this, ea);
                            // Builds one query-string flag per action handler, E when attached and
                            // H when not, and passes them to Gds.aspx.
                            string str_giris="";
                            str_giris += "&giris=" + ((enterHandler != null) ? "E" : "H");
                            str_giris += "&degis=" + ((modifyHandler != null) ? "E" : "H");
                            str_giris += "&silme=" + ((deleteHandler != null) ? "E" : "H");
                            str_giris += "&vazgec=" + ((cancelHandler != null)? "E" : "H");
                            str_giris += "&gor=" + ((viewHandler != null) ? "E" : "H");
                            str_giris += "&kopya=" + ((copyHandler != null) ? "E" : "H");

                            // A BeforeShow handler can clear ShowGds to keep the dialog from
                            // opening. Otherwise a startup script opens Gds.aspx as a modal dialog
                            // where showModalDialog exists, and as a popup window elsewhere.
                            if (ea.ShowGds)
                            {
                                Page.ClientScript.RegisterStartupScript(Page.ClientScript.GetType(), "gds_yukle",
                                    "if (window.showModalDialog) {window.showModalDialog('Gds.aspx?" + GDS_Tip + "=" + ((int)ea.GdsView).ToString() + str_giris +
                                    "',window,'dialogWidth=230px;dialogHeight=220px');} else {window.open('Gds.aspx?" + GDS_Tip + "=" + ((int)ea.GdsView).ToString() + str_giris + "',window,'height=220,width=230,toolbar=no,directories=no,status=no,menubar=no,scrollbars=yes,resizable=yes ,modal=yes');}"
                                    , true);
                            }
                        }

                        // At most one of these action handlers fires, since Choice holds a single
                        // value; BeforeShow is not among them.
                        if (Choice == GdsType.Enter && enterHandler != null)
                            enterHandler(this, ea);

                        if (Choice == GdsType.Modify && modifyHandler != null)
                            modifyHandler(this, ea);

                        if (Choice == GdsType.Delete && deleteHandler != null)
                            deleteHandler(this, ea);

                        if (Choice == GdsType.View && viewHandler != null)
                            viewHandler(this, ea);

                        if (Choice == GdsType.Cancel && cancelHandler != null)
                            cancelHandler(this, ea);

                        if (Choice == GdsType.Copy && copyHandler != null)
                            copyHandler(this, ea);

                        // AfterShow runs on every postback that reaches this point, whatever the
                        // choice was.
                        if (afterShowHandler != null) afterShowHandler(this, ea);

                        Page.ClientScript.RegisterHiddenField(GDS_Tip, ea.GdsView.ToString());
                    }
                base.OnLoad(e);
		}

                /// <summary>
                /// Runs before OnLoad, so only handlers attached by the time it runs decide which
                /// script is emitted.
                /// </summary>
                protected override void OnInit(EventArgs e)
                {
                    string str_secim="";
                    try
                    {
                        // Prefixing "e" turns a missing value into "e" and a posted "5" into "e5".
                        // A value already echoed back as "e5" becomes "ee5" and is cut back to
                        // "e5", so the prefix never stacks.
                        str_secim = "e" + System.Web.HttpContext.Current.Request[GDS_Secim];
                        if (str_secim.Length > 2) str_secim = str_secim.Substring(1);
                     }
                    catch(Exception ex){
                        // If reading the request fails, the choice field carries the sentinel that
                        // OnLoad ignores.
                        str_secim="aaaa";
                    }
                    Page.ClientScript.RegisterHiddenField(GDS_Secim, str_secim);
                    Page.ClientScript.RegisterHiddenField(GDS_Tip, "1");
                    
                    // The script block is registered once per control type, so a second Gds on the
                    // same page reuses the first one's script and ValidatorGroup.
                    if (!Page.ClientScript.IsClientScriptBlockRegistered(this.GetType(), "gds_process"))
                    {
                        string providesstr = "function ShowGds(ptype,program){";
                        // With a BeforeShow handler, the script validates the group, stores the
                        // BeforeShow digit and ptype in the hidden fields, and submits the form so
                        // OnLoad can run that handler.
                        if (beforeShowHandler != null)
                        {
                            providesstr += "  var Page_IsValid = Page_ClientValidate('" + ValidatorGroup + "');";
                            providesstr += "if (Page_IsValid) {document.forms[0]." + GDS_Secim + ".value='" + Convert.ToInt16(GdsType.BeforeShow) + "';document.forms[0]." + GDS_Tip + ".value=ptype;document.forms[0].submit();};";
                        }
                        else
                        {
                            // Without one, after validation the dialog opens directly on the
                            // client with no postback.
                            providesstr += "  var Page_IsValid = Page_ClientValidate('" + ValidatorGroup + "');";
                            providesstr += " if (Page_IsValid) {if (window.showModalDialog) {window.showModalDialog('Gds.aspx?" + GDS_Tip + "='+ptype,window,'dialogWidth=230px;dialogHeight=220px');} else {window.open('Gds.aspx?" + GDS_Tip + "='+ptype,window,'height=220,width=230,toolbar=no,directories=no,status=no,menubar=no,scrollbars=yes,resizable=yes ,modal=yes');}}";
                        }
                        providesstr += "}";
                        Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "gds_process", providesstr, true);
                    }
                    base.OnInit(e);
                }



		protected override void Render(HtmlTextWriter writer) 
		{
                    base.Render(writer);
		}
		
		/// <summary>
		/// Placeholder markup shown in the designer instead of the runtime output.
		/// </summary>
		internal String GetDesignCode()
		{
                    return "<table><tr><td>" + "CompanyGDS" + "</td></tr></table>";
		}
	}

	/// <summary>
	/// Supplies design-time HTML for Gds, falling back to the designer's error markup if building
	/// it throws.
	/// </summary>
	public class GdsDesigner : System.Web.UI.Design.ControlDesigner
	{
		public override String GetDesignTimeHtml()	
		{
		    try
		    {
               return ((Gds)Component).GetDesignCode();
		    }
		    catch (Exception e)
		    {
               return GetErrorDesignTimeHtml(e); 
		    }
		    
		}
	}
}
