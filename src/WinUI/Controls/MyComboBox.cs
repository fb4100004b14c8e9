/*
 * Gives the combo box a fixed light gray background while it is disabled. When it is enabled
 * again, the background goes back to the color it had before its first enabled-state change.
 */
namespace WinUI.Controls
{
    using System.Windows.Forms;
    using System.Drawing;

    public class MyComboBox : ComboBox
    {
        private Color? m_OriginalColor;

        protected override void OnEnabledChanged(System.EventArgs e)
        {
            base.OnEnabledChanged(e);

            SetEnableDisableColor(true);
        }

        private void SetEnableDisableColor(bool isEnableProperty)
        {
            Color desiredColor;
            // The color is captured only once, at the first enabled-state change, so BackColor
            // changes made later while the control is enabled are not remembered.
            if (!m_OriginalColor.HasValue)
            {
                m_OriginalColor = this.BackColor;
            }

            if (this.Enabled == true)
            {
                desiredColor = m_OriginalColor.Value;
            }
            else
            {
                desiredColor = Color.FromArgb(240, 240, 240);
            }

            // Skips the assignment when the color already matches.
            if (this.BackColor != desiredColor)
            {
                this.BackColor = desiredColor;
            }
        }
    }
}
