using System.Windows.Forms;

namespace WinUI.Controls
{
    /// <summary>
    /// A group box of the program's windows.
    /// </summary>
    public class MyGroupBox : GroupBox
    {
    }
}
