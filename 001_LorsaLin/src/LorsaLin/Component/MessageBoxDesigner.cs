/*
 * Supplies a MessageBox's design-time HTML from its GetDesignCode, or the standard error HTML if
 * that call throws.
 */
using System;
using System.ComponentModel;
using System.Web.UI.Design;
using System.Web.UI;


namespace LorsaLin.Component
{
    public class MessageBoxDesigner : ControlDesigner
    {
        public override string GetDesignTimeHtml()
        {
            try
            {
                return ((MessageBox)Component).GetDesignCode();
            }
            catch (Exception ex)
            {
                return this.GetErrorDesignTimeHtml(ex);
            }
        }
    }
}
