using System.Web;		
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.Common;

namespace LorsaLin.Component
{
    /// <summary>
    /// GdsEventArgs tarafından GdsCommand için EventArgi için kullanılan üyeleri içerir.
    /// </summary>
    public class GdsEventArgs
    {
        private GdsViewType _GdsView;
        private bool _ShowGds;
        /// <summary>
        /// GdsView yapısını kontrol eder.
        /// </summary>
        public GdsViewType GdsView { get { return _GdsView; } set { _GdsView = value; } }
        /// <summary>
        /// GdsNavigation yapısını getirir.
        /// </summary>
        public bool ShowGds { get { return _ShowGds; } set { _ShowGds = value; } }

        /// <summary>
        /// Numbering starts at 1, so an unset GdsView holds 0, which is not one of these members.
        /// </summary>
        public enum GdsViewType { EnterCancel = 1, ModifyDeleteCancel, ModifyDeleteViewCancel, ViewCancel }
    }
}
