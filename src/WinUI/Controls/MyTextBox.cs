using System.Windows.Forms;

namespace WinUI.Controls
{
    /// <summary>
    /// A text box of the program's windows.
    /// </summary>
    public class MyTextBox : TextBox
    {
    }
}
