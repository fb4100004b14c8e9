using System.Windows.Forms;

namespace WinUI.Controls
{
    /// <summary>
    /// A page of the main window, shown under its tab.
    /// </summary>
    public class BasePage : UserControl
    {
        public BasePage(BaseForm parent)
        {
            ParentBaseForm = parent;
        }

        /// <summary>
        /// The window that shows the page's messages.
        /// </summary>
        public BaseForm ParentBaseForm { get; private set; }

        /// <summary>
        /// Called each time the page's tab is shown.
        /// </summary>
        public virtual void OnDisplayed()
        {
        }
    }
}
