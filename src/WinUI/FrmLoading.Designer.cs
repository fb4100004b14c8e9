namespace WinUI {
    partial class FrmLoading {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.loading1 = new WinUI.Controls.Loading();
            this.SuspendLayout();
            // 
            // loading1
            // 
            this.loading1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.loading1.Location = new System.Drawing.Point(12, 12);
            this.loading1.Name = "loading1";
            this.loading1.Size = new System.Drawing.Size(114, 16);
            this.loading1.TabIndex = 9;
            // 
            // FrmLoading
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(138, 41);
            this.ControlBox = false;
            this.Controls.Add(this.loading1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmLoading";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmLoading_FormClosed);
            this.ResumeLayout(false);
        }

        private WinUI.Controls.Loading loading1;
    }
}
