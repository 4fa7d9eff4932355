/*
 * Extends the standard web check box so GetValue returns a configurable string: CheckedValue when
 * ticked and UnCheckedValue otherwise, either of which stays null until set.
 */
using System.Web.UI;
using System.Web.UI.WebControls;

namespace LorsaLin.Component
{
	[ToolboxData("<{0}:CheckBox runat='server' />")]

	public class CheckBox : System.Web.UI.WebControls.CheckBox
	{
		private string _CheckedValue;
		private string _UnCheckedValue;

		public string CheckedValue
		{
			get { return _CheckedValue; }
			set { _CheckedValue = value; }
		}
		public string UnCheckedValue
		{
			get { return _UnCheckedValue; }
			set { _UnCheckedValue = value; }
		}

		public string GetValue()
		{
			return this.Checked ? this.CheckedValue : this.UnCheckedValue;
		}
	}
	}
