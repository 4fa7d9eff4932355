/*
 * A server control that emits a client-side counter which opens a popup near the end of the
 * ASP.NET session. OnInit sets the start value from the session timeout, along with the end value
 * and the popup address. OnLoad turns these into a script block and a startup call, each
 * registered once per page. TimerDesigner shows a placeholder table in the designer.
 */
using System;
using System.ComponentModel.Design;

namespace LorsaLin
{
    [System.ComponentModel.Designer(typeof(TimerDesigner))]
    public class Timer : System.Web.UI.Control, System.Web.UI.INamingContainer
    {
        private int _EndNumber;
        private int _StartNumber;
        private int _Inc;
        private string _Url;
        public int EndNumber
        {
            get
            {
                return _EndNumber;
            }
            set
            {
                _EndNumber = value;
            }
        }
        public int StartNumber
        {
            get
            {
                return _StartNumber;
            }
            set
            {
                _StartNumber = value;
            }
        }
        public int Inc
        {
            get
            {
                return _Inc;
            }
            set
            {
                _Inc = value;
            }
        }
        public string Url
        {
            get
            {
                return _Url;
            }
            set
            {
                _Url = value;
            }
        }
        /// <summary>
        /// Placeholder markup, used only by TimerDesigner at design time.
        /// </summary>
        internal string GetDesignCode()
        {
            return "<table><tr><td>CompanyTimer</td></tr></table>";
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Keyed by control type, so when a page holds several Timers only the first one emits
            // the counter.
            if (!Page.ClientScript.IsClientScriptBlockRegistered(GetType(), "timer_process"))
            {
                // The counter starts at the larger of the two numbers. It counts down when
                // StartNumber is larger and up otherwise. It ticks once a second and opens Url as
                // a 470x180 modal dialog (a window of that size where the browser has none) once it
                // is below 30. Example: a 20 minute Timeout starts at 1200, and the popup opens about
                // 1170 s after the page loads.
                string javascript = "var saniye =" + (StartNumber > EndNumber ? StartNumber : EndNumber) + ";" + " function geriSay() {  saniye" + (StartNumber > EndNumber ? "--;" : "++;") + " if (saniye < 30) {  var popurl='" + Url + 
                    "';if (window.showModalDialog) {window.showModalDialog(popurl,window,'dialogWidth=470px;dialogHeight=180px');} else {window.open(popurl,window,'height=180,width=470,toolbar=no,directories=no,status=no,menubar=no,scrollbars=yes,resizable=yes ,modal=yes');}     } else {  setTimeout('geriSay()',1000); }" + 
                    "}";
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "timer_process", javascript, true);
                // Starts the counter once the page has loaded the function defined in the block
                // above.
                javascript = "geriSay();";
                if (!Page.ClientScript.IsStartupScriptRegistered(GetType(), "timer_process2"))
                {
                    Page.ClientScript.RegisterStartupScript(GetType(), "timer_process2", javascript, true);
                }
            }
        }
        /// <summary>
        /// These assignments run after any values given in markup, so they replace those.
        /// Session.Timeout is in minutes, so a 20 minute timeout gives 1200. Session is read
        /// directly, so session state must be available.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            EndNumber = 1;
            StartNumber = System.Web.HttpContext.Current.Session.Timeout * 60;
            Url = "close.aspx";
        }
    }
    public class TimerDesigner : System.Web.UI.Design.ControlDesigner
    {
        /// <summary>
        /// Any failure, such as Component not being a Timer, becomes the designer's standard error
        /// markup instead of breaking the design surface.
        /// </summary>
        public override string GetDesignTimeHtml()
        {
            try
            {
                return ((Timer)Component).GetDesignCode();
            }
            catch (Exception e)
            {
                return GetErrorDesignTimeHtml(e);
            }
        }
    }
}
