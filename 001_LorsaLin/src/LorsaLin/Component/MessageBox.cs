/*
 * Shows a message in a browser alert when the page loads, and only when Message is non-empty. The
 * alert is sent as a startup script during pre-render.
 */
using System;
using System.ComponentModel;
using System.Web.UI;

namespace LorsaLin.Component
{
    /// <summary>
    /// Shows Message to the user in the browser's alert box when the page loads.
    /// </summary>
    [Designer(typeof(MessageBoxDesigner))]
    [ToolboxData("<{0}:MessageBox runat='server' />")]
    public class MessageBox : Control
    {
        private string _Message;
        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (!string.IsNullOrEmpty(Message))
            {
                // Backslashes are escaped first so that the backslashes added later are not
                // doubled. For example, It's + CRLF + ok becomes alert('It\'s\nok'). The ClientID
                // in the key lets each instance register its own alert.
                Page.ClientScript.RegisterStartupScript(GetType(), "messagebox_" + ClientID, "alert('" + Message.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "").Replace("\n", "\\n") + "');", true);
            }
        }

        internal string GetDesignCode()
        {
            return "<table><tr><td>CompanyMessageBox</td></tr></table>";
        }
    }
}
