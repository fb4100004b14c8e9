/*
 * Collects a subject, an optional reply e-mail and a message, and passes them to SendComment. The
 * constructor replaces the designer captions with translated strings. Sending checks the subject
 * first, then the message, and stops with a warning at the first one that is blank. The form shows
 * SendComment's error text on failure and an info message on success.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WinUI.Controls;

namespace WinUI
{
    public class FrmContactUs : BaseForm
    {
        #region Variables
        private IContainer components;
        private Label lblSubject;
        private MyTextBox txtSubject;
        private MyTextBox txtMessage;
        private Label lblMessage;
        private MyTextBox txtEmail;
        private Label lblEmail;
        private Label lblOptionalEmail;
        private NiceLine niceLine1;
        private Controls.Button.Button btnClose;
        private Controls.Button.Button btnSend;
        private Controls.Button.Button btnClear;
        #endregion

        #region Button Events
        /// <summary>
        /// The designer also gives this button DialogResult Cancel.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Trimming is used only for this check; whitespace-only input is rejected, but the
            // untrimmed text is what gets sent.
            if (string.IsNullOrEmpty(txtSubject.Text.Trim()))
            {
                this.ShowWarning(Translation.ContactUs_Warning_SubjectEmpty);
                return;
            }

            if (string.IsNullOrEmpty(txtMessage.Text.Trim()))
            {
                this.ShowWarning(Translation.ContactUs_Warning_MessageEmpty);
                return;
            }

            string error;
            // The e-mail is passed as entered, so it may be empty.
            if (!SendComment(this, txtSubject.Text, txtEmail.Text, txtMessage.Text, out error))
            {
                ShowError(Translation.ContactUs_Error_ErrorSendingMessage, error);
                return;
            }

            // On success the fields are not cleared and the form stays open.
            ShowInfo(Translation.ContactUs_Info_MessageSuccessfullySent);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            txtSubject.Text = string.Empty;
            txtEmail.Text = string.Empty;
            txtMessage.Text = string.Empty;
        }
        #endregion

        /// <summary>
        /// Each caption set by the designer is overwritten here, so the visible text comes from
        /// Translation.
        /// </summary>
        public FrmContactUs()
        {
            InitializeComponent();

            btnClear.Text = Translation.Common_Button_Clear;
            btnSend.Text = Translation.Common_Button_Send;
            btnClose.Text = Translation.Common_Button_Close;
            Text = Translation.ContactUs_Title;
            lblSubject.Text = Translation.ContactUs_Subject;
            lblEmail.Text = Translation.ContactUs_Email;
            lblMessage.Text = Translation.ContactUs_Message;
            lblOptionalEmail.Text = Translation.ContactUs_Email_OptionalField;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            lblSubject = new System.Windows.Forms.Label();
            txtSubject = new WinUI.Controls.MyTextBox();
            txtMessage = new WinUI.Controls.MyTextBox();
            lblMessage = new System.Windows.Forms.Label();
            txtEmail = new WinUI.Controls.MyTextBox();
            lblEmail = new System.Windows.Forms.Label();
            lblOptionalEmail = new System.Windows.Forms.Label();
            niceLine1 = new WinUI.Controls.NiceLine();
            btnClose = new WinUI.Controls.Button.Button();
            btnSend = new WinUI.Controls.Button.Button();
            btnClear = new WinUI.Controls.Button.Button();
            SuspendLayout();
            // 
            // lblSubject
            // 
            lblSubject.AutoSize = true;
            lblSubject.Location = new System.Drawing.Point(12, 9);
            lblSubject.Name = "lblSubject";
            lblSubject.Size = new System.Drawing.Size(47, 13);
            lblSubject.TabIndex = 0;
            lblSubject.Text = "Zadeva:";
            // 
            // txtSubject
            // 
            txtSubject.Location = new System.Drawing.Point(113, 6);
            txtSubject.Name = "txtSubject";
            txtSubject.Size = new System.Drawing.Size(369, 20);
            txtSubject.TabIndex = 0;
            // 
            // txtMessage
            // 
            txtMessage.Location = new System.Drawing.Point(113, 58);
            txtMessage.Multiline = true;
            txtMessage.Name = "txtMessage";
            txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtMessage.Size = new System.Drawing.Size(369, 110);
            txtMessage.TabIndex = 2;
            // 
            // lblMessage
            // 
            lblMessage.AutoSize = true;
            lblMessage.Location = new System.Drawing.Point(12, 58);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new System.Drawing.Size(54, 13);
            lblMessage.TabIndex = 3;
            lblMessage.Text = "Sporočilo:";
            // 
            // txtEmail
            // 
            txtEmail.Location = new System.Drawing.Point(113, 32);
            txtEmail.Name = "txtEmail";
            txtEmail.Size = new System.Drawing.Size(187, 20);
            txtEmail.TabIndex = 1;
            // 
            // lblEmail
            // 
            lblEmail.AutoSize = true;
            lblEmail.Location = new System.Drawing.Point(12, 35);
            lblEmail.Name = "lblEmail";
            lblEmail.Size = new System.Drawing.Size(95, 13);
            lblEmail.TabIndex = 4;
            lblEmail.Text = "Elektronska pošta:";
            // 
            // lblOptionalEmail
            // 
            lblOptionalEmail.AutoSize = true;
            lblOptionalEmail.ForeColor = System.Drawing.Color.FromArgb(0, 21, 110);
            lblOptionalEmail.Location = new System.Drawing.Point(306, 35);
            lblOptionalEmail.Name = "lblOptionalEmail";
            lblOptionalEmail.Size = new System.Drawing.Size(160, 13);
            lblOptionalEmail.TabIndex = 6;
            lblOptionalEmail.Text = "izpolnite samo, če želite odgovor";
            // 
            // niceLine1
            // 
            niceLine1.Location = new System.Drawing.Point(12, 197);
            niceLine1.Name = "niceLine1";
            niceLine1.Size = new System.Drawing.Size(470, 15);
            niceLine1.TabIndex = 138;
            // 
            // btnClose
            // 
            btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnClose.Location = new System.Drawing.Point(407, 215);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(75, 23);
            btnClose.TabIndex = 5;
            btnClose.Text = "Zapri";
            btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnClose.Click += new System.EventHandler(btnClose_Click);
            // 
            // btnSend
            // 
            btnSend.DialogResult = System.Windows.Forms.DialogResult.None;
            btnSend.Location = new System.Drawing.Point(407, 171);
            btnSend.Name = "btnSend";
            btnSend.Size = new System.Drawing.Size(75, 23);
            btnSend.TabIndex = 4;
            btnSend.Text = "Pošlji";
            btnSend.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnSend.Click += new System.EventHandler(btnSend_Click);
            // 
            // btnClear
            // 
            btnClear.DialogResult = System.Windows.Forms.DialogResult.None;
            btnClear.Location = new System.Drawing.Point(326, 171);
            btnClear.Name = "btnClear";
            btnClear.Size = new System.Drawing.Size(75, 23);
            btnClear.TabIndex = 3;
            btnClear.Text = "Počisti";
            btnClear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnClear.Click += new System.EventHandler(btnClear_Click);
            // 
            // FrmContactUs
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(495, 247);
            Controls.Add(btnClear);
            Controls.Add(btnSend);
            Controls.Add(niceLine1);
            Controls.Add(btnClose);
            Controls.Add(lblOptionalEmail);
            Controls.Add(txtEmail);
            Controls.Add(lblEmail);
            Controls.Add(lblMessage);
            Controls.Add(txtMessage);
            Controls.Add(txtSubject);
            Controls.Add(lblSubject);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "FrmContactUs";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Pišite nam";
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
