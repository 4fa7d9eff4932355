/*
 * Extends the ASP.NET validation summary into a floating, bordered panel with a gradient
 * background, a header row and a click-to-close cell. The colour setters rebuild the header markup
 * and inline style as soon as they change, and OnLoad and Render rebuild them again so the output
 * matches the final values. At init the control registers a shared client script that fades the
 * panel out when closed. Unless Position is None, it also registers a startup script that moves
 * every validation summary on the page to its chosen corner on each mouse move. That script reads
 * the position, StartColorStr and EndColorStr attributes this control writes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace LorsaLin.Component
{
    [ToolboxData("<{0}:ValidationSummary runat=server></{0}:ValidationSummary>")]
    public class ValidationSummary : System.Web.UI.WebControls.ValidationSummary
    {
        /// <summary>
        /// Member names reach the browser as strings through the position attribute and are
        /// compared there with the literal strings in the client script, so a renamed member would
        /// no longer match.
        /// </summary>
        public enum ValidatorPosition
        {
            None,
            BottomLeft,
            BottomRigth,
            TopLeft,
            TopRigth
        }

        private Color _BackColorEnd;
        private string _ErrorHeader;

        private ValidatorPosition _Position;
        public ValidatorPosition Position
        {
            get
            {
                return _Position;
            }
            set
            {
                _Position = value;
            }
        }
        /// <summary>
        /// Builds HeaderText as a one-row bordered table: the error title centred, then a narrow
        /// cell whose click calls the client function setvalidatorvisiblefalse with this control's
        /// ClientID. The markup depends on ErrorHeader, BorderColor and ClientID, so it is rebuilt
        /// when either property changes and again at load.
        /// </summary>
        private void SetHeaderText()
        {
            HeaderText = "<table" + " " +
               " style='" + "BORDER-RIGHT: " + ColorTranslator.ToHtml(BorderColor) + " 1px " + "solid; BORDER-TOP: " + ColorTranslator.ToHtml(BorderColor) + " 1px " + "solid; BORDER-LEFT: " + ColorTranslator.ToHtml(BorderColor) + " 1px solid;  BORDER-BOTTOM: " + ColorTranslator.ToHtml(BorderColor) + " 1px solid'" + " " +
               " Width=100%><tr><td align=Center>" + this.ErrorHeader +
               "</td><td style='" + "border-left:1px;cursor: " + "hand'" + " " +
               " width=10px onclick=" + "'" + "setvalidatorvisiblefalse(&quot;" + ClientID + "&quot;);'" + " " +
               " ><b>x</b></td></tr></Table>";
        }
        /// <summary>
        /// Writes a gradient filter from BackColor to BackColorEnd, plus absolute positioning and a
        /// high z-index, so the panel floats above the page wherever the client script places it.
        /// </summary>
        private void SetStyle()
        {
            this.Style.Add("filter", "progid:DXImageTransform.Microsoft.Gradient(GradientType=0,StartColorStr='" + ColorTranslator.ToHtml(BackColor) + "', EndColorStr='" + ColorTranslator.ToHtml(BackColorEnd) + "')");
            this.Style.Add("z-index", "9999");
            this.Style.Add("position", "absolute");
        }
        public string ErrorHeader
        {
            get
            {
                return _ErrorHeader;
            }
            set
            {
                _ErrorHeader = value;
                SetHeaderText();
            }
        }

        public Color BackColorEnd
        {
            get
            {
                return _BackColorEnd;
            }
            set
            {
                _BackColorEnd = value;
                SetStyle();
            }
        }
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                SetStyle();
            }
        }
        public override Color BorderColor
        {
            get
            {
                return base.BorderColor;
            }
            set
            {
                base.BorderColor = value;
                SetHeaderText();
                SetStyle();
            }
        }

        /// <summary>
        /// Defaults are a pinkish border and gradient start fading to white, 45% width and the
        /// bottom-right corner. ErrorHeader is set first, so its SetHeaderText runs before any
        /// border colour is set; the BorderColor assignment just after rebuilds the header with the
        /// real colour.
        /// </summary>
        public ValidationSummary()
            : base()
        {
            ErrorHeader = "Hatalar";
            BorderColor = ColorTranslator.FromHtml("#FFDCC8C8");
            BackColor = ColorTranslator.FromHtml("#FFDCC8C8");
            BackColorEnd = ColorTranslator.FromHtml("#FFFFFFFF");
            ForeColor = System.Drawing.Color.Black;
            Width = Unit.Percentage(45);
            BorderWidth = Unit.Pixel(1);
            Position = ValidatorPosition.BottomRigth;
        }


        protected override void Render(System.Web.UI.HtmlTextWriter writer)
        {
            // Reapplied here so the inline style carries the colours as they stand at render time.
            SetStyle();
            base.Render(writer);
        }



        /// <summary>
        /// Registers the page-wide helper functions once. Then, unless Position is None, it
        /// registers the startup script that positions the summaries.
        /// </summary>
        private void RegisterScript()
        {
            string javascript = "";
            // Colours are stored as attributes because setvalidatortyle rebuilds the gradient
            // filter from el.StartColorStr and el.EndColorStr after the fade transition has
            // replaced it.
            this.Attributes.Add("StartColorStr", ColorTranslator.ToHtml(BackColor));
            this.Attributes.Add("EndColorStr", ColorTranslator.ToHtml(BackColorEnd));
            // The block is added once per page, so several summaries share one copy of these
            // functions and of the global el.
            if (!Page.ClientScript.IsClientScriptBlockRegistered("companyvalidator"))
            {
                // setvalidatorvisiblefalse fades the clicked summary out over one second. After a
                // 1000 ms timeout, setvalidatortyle makes it visible again with its gradient,
                // clears its contents and repositions it. CompanyMousemove walks
                // Page_ValidationSummaries and places each summary 7 px from its chosen corner,
                // treating a missing position as BottomRigth. Example: in a 1000 px wide window a
                // 450 px summary gets left = 1000 - 450 - 7 = 543. Most branches skip the update
                // when the checked coordinate is already in place.
                javascript = "var el;  " + "\r\n" +
"function setvalidatortyle()" + "\r\n" +
"{" + "\r\n" +
"   var isNS4 = (((navigator.appName=='Netscape')?1:0)==1);" + "\r\n" +
"   if (!isNS4)" + "\r\n" +
"   {" + "\r\n" +
"" + "\r\n" +
"      el.style.visibility='visible'; " + "\r\n" +
"      el.style.filter='progid:DXImageTransform.Microsoft.Gradient(GradientType=0,StartColorStr='+el.StartColorStr+', EndColorStr='+el.EndColorStr+')';" + "\r\n" +
"   } " + "\r\n" +
"   el.innerHTML='';" + "\r\n" +
"   el.height=0;" + "\r\n" +
"   CompanyMousemove(el) " + "\r\n" +
"}  " + "\r\n" +
"function setvalidatorvisiblefalse(pobject)" + "\r\n" +
"{" + "\r\n" +
"   var isNS4 = (navigator.appName=='Netscape')?1:0;" + "\r\n" +
"   if (!isNS4)" + "\r\n" +
"   {" + "\r\n" +
"       el = document.getElementById(pobject);" + "\r\n" +
"       el.style.filter='blendTrans(duration=1)';" + "\r\n" +
"       el.filters.blendTrans.apply();" + "\r\n" +
"       el.style.visibility='hidden';" + "\r\n" +
"       el.filters.blendTrans.play();" + "\r\n" +
"    }" + "\r\n" +
"" + "\r\n" +
"       setTimeout('setvalidatortyle()',1000); " + "\r\n" +
"}" + "\r\n" +
"function CompanyMousemove(e)" + "\r\n" +
"{" + "\r\n" +
"if (typeof(Page_ValidationSummaries) == 'undefined') return;" + "\r\n" +
"     var summary, sums, s,position;" + "\r\n" +
"     for (sums = 0; sums < Page_ValidationSummaries.length; sums++) " + "\r\n" +
"     {" + "\r\n" +
"        summary = Page_ValidationSummaries[sums];" + "\r\n" +
"        position=summary.position;" + "\r\n" +
"        if (summary.position==null)" + "\r\n" +
"        {" + "\r\n" +
"           position='BottomRigth';" + "\r\n" +
"        }" + "\r\n" +
"        if (position=='BottomRigth')" + "\r\n" +
"        {" + "\r\n" +
"            if (!(document.documentElement.clientWidth-summary.clientWidth-7-summary.style.left==0))" + "\r\n" +
"            {" + "\r\n" +
"               summary.style.left=document.documentElement.clientWidth-summary.clientWidth-7;" + "\r\n" +
"               summary.style.top=document.documentElement.clientHeight-summary.clientHeight-7;" + "\r\n" +
"            }" + "\r\n" +
"        } " + "\r\n" +
"        if (position=='BottomLeft')" + "\r\n" +
"        {" + "\r\n" +
"            if (!(document.documentElement.clientHeight-summary.clientHeight-7-summary.style.top==0))" + "\r\n" +
"            {" + "\r\n" +
"               summary.style.left=7;" + "\r\n" +
"               summary.style.top=document.documentElement.clientHeight-summary.clientHeight-7;" + "\r\n" +
"            }" + "\r\n" +
"        }  " + "\r\n" +
"        if (position=='TopRigth')" + "\r\n" +
"        {" + "\r\n" +
"            if (!(document.documentElement.clientWidth-summary.clientWidth-7-summary.style.left==0))" + "\r\n" +
"            {" + "\r\n" +
"               summary.style.left=document.documentElement.clientWidth-summary.clientWidth-7;" + "\r\n" +
"               summary.style.top=7;" + "\r\n" +
"            }" + "\r\n" +
"        }" + "\r\n" +
"        if (position=='TopLeft')" + "\r\n" +
"        {" + "\r\n" +
"               summary.style.left=7;" + "\r\n" +
"               summary.style.top=7;" + "\r\n" +
"        }  " + "\r\n" +
"     }  " + "\r\n" +
"" + "\r\n" +
"} "
;
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "companyvalidator", javascript, true);
            }
            // With Position None this control adds no repositioning script, though the close
            // behaviour above still works.
            if (Position == ValidatorPosition.None) return;
            // Positions the summaries once at startup. It then hooks mouse move on the body in
            // browsers with document.all, or on the window in browsers with document.layers, so
            // the summaries are repositioned as the mouse moves.
            javascript =
                @"
                     
                       CompanyMousemove(null);
                       if (document.all)
                       {
                         document.body.onmousemove = CompanyMousemove;
                       }
                       if (document.layers)
                       {
                         window.captureEvents(Event.MOUSEMOVE);
                         window.onmousemove = CompanyMousemove;
                       }
                   



";
            // Registered once per page, so further summaries that use a position add no second
            // handler.
            if (!Page.ClientScript.IsStartupScriptRegistered(Page.ClientScript.GetType(), "validationevent"))
            {
                Page.ClientScript.RegisterStartupScript(Page.ClientScript.GetType(), "validationevent", javascript, true);
            }
        }
        protected override void OnInit(EventArgs e)
        {
            RegisterScript();
            base.OnInit(e);
        }
        protected override void OnLoad(EventArgs e)
        {
            // Rebuilt here because the ClientID that the close cell passes to the client script
            // depends on where the control sits among the page's naming containers.
            SetHeaderText();
            // Rendered as an HTML attribute that CompanyMousemove reads as summary.position. For
            // example, TopLeft puts the panel at left 7, top 7.
            Attributes.Add("position", Position.ToString());
            base.OnLoad(e);
        }
    }
}
