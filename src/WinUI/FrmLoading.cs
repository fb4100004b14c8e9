/*
 * Builds a small dialog that runs the Loading control from construction until the form closes,
 * replacing the designer's single-line border with none.
 */
using System.Windows.Forms;

namespace WinUI {
    public partial class FrmLoading : BaseForm {
        public FrmLoading() {
            InitializeComponent();
            loading1.BorderStyle = BorderStyle.None;
            loading1.Text = "Nalagam...";
            loading1.Start();
        }

        private void FrmLoading_FormClosed(object sender, FormClosedEventArgs e) {
            loading1.Stop();
        }
    }
}
