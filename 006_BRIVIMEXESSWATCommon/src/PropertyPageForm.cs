using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.Common
{
    /// <summary>
    /// A form shown inside a property-manager page, as one group of it.
    /// </summary>
    public class PropertyPageForm : Form
    {
        /// <summary>Unique on its page; the group's ID is ResourceId + 1000.</summary>
        public int ResourceId { get; set; }

        /// <summary>The menu item the page was started from (first form only).</summary>
        public AppFolder.enmMenuItems UiInstanceKey { get; set; }

        /// <summary>The page that shows this form (first form only).</summary>
        public IPropertyManagerPage2 PropertyPage { get; set; }
    }
}
