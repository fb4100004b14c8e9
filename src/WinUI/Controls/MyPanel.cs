using System.Windows.Forms;

namespace WinUI.Controls
{
    /// <summary>
    /// A panel of the program's windows.
    /// </summary>
    public class MyPanel : Panel
    {
    }
}
