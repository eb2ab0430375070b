/*
 * The vendor setup dialog: login and password boxes, the password masked, and an error line that
 * SetErrorState fills. OK raises OkClicked and leaves closing to the listener, which sets
 * DialogResult; Cancel closes the dialog with Cancel.
 */
namespace Renrizo.Catalog.EltaNo.View
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Renrizo.Catalog.EltaNo.Interfaces;
    using Renrizo.Catalog.EltaNo.Resources;

    /// <summary>
    /// The vendor setup view.
    /// </summary>
    internal class ZALVEROVendorSetupView : Form, IVendorSetupView
    {
        private readonly TextBox txtLoginId;
        private readonly TextBox txtPassword;
        private readonly Label lblError;

        /// <summary>
        /// Initializes a new instance of the <see cref="ZALVEROVendorSetupView"/> class.
        /// </summary>
        public ZALVEROVendorSetupView()
        {
            txtLoginId = new TextBox { Name = "txtLoginId", Location = new Point(100, 12), Width = 200 };
            txtPassword = new TextBox { Name = "txtPassword", Location = new Point(100, 40), Width = 200, UseSystemPasswordChar = true };
            lblError = new Label { Name = "lblError", Location = new Point(12, 68), Size = new Size(290, 56), ForeColor = Color.Red, Visible = false };
            var btnOk = new Button { Name = "btnOk", Text = "&OK", Location = new Point(144, 128) };
            var btnCancel = new Button { Name = "btnCancel", Text = "&Cancel", Location = new Point(225, 128), DialogResult = DialogResult.Cancel };
            btnOk.Click += BtnOkClick;
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Login ID:", Location = new Point(12, 15), AutoSize = true },
                txtLoginId,
                new Label { Text = "Password:", Location = new Point(12, 43), AutoSize = true },
                txtPassword, lblError, btnOk, btnCancel
            });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(314, 162);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = Resource.ZALVEROVendorSetupStr;
        }

        /// <summary>
        /// Occurs when the ok button is clicked.
        /// </summary>
        public event EventHandler OkClicked;

        /// <summary>
        /// Gets or sets the login id.
        /// </summary>
        public string LoginId
        {
            get { return txtLoginId.Text; }
            set { txtLoginId.Text = value; }
        }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        public string Password
        {
            get { return txtPassword.Text; }
            set { txtPassword.Text = value; }
        }

        /// <summary>
        /// Shows an error message.
        /// </summary>
        /// <param name="errorMessage">The error message to display.</param>
        public void SetErrorState(string errorMessage)
        {
            lblError.Text = errorMessage;
            lblError.Visible = true;
        }

        /// <summary>
        /// The btn ok click.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event args.</param>
        public void BtnOkClick(object sender, EventArgs e)
        {
            if (OkClicked != null)
            {
                OkClicked(sender, e);
            }
        }
    }
}
