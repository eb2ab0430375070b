namespace Renrizo.Catalog.EltaNo.Interfaces
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// The Interface for the vendor Setup.
    /// </summary>
    internal interface IVendorSetupView
    {
        /// <summary>
        /// Gets or sets the login id.
        /// </summary>
        string LoginId { get; set; }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        string Password { get; set; }

        /// <summary>
        /// Sets the dialogResult.
        /// </summary>
        DialogResult DialogResult { get; set; }

        /// <summary>
        /// Occurs when the ok button is clicked.
        /// </summary>
        event EventHandler OkClicked;

        /// <summary>
        /// Displays an error message if an error occured while verifying credentials.
        /// </summary>
        /// <param name="errorMessage">The error message to display.</param>
        void SetErrorState(string errorMessage);
        
        /// <summary>
        /// The btn ok click.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event args.</param>
        void BtnOkClick(object sender, EventArgs e);

        /// <summary>
        /// The show dialog.
        /// </summary>
        /// <returns>The <see cref="DialogResult"/>.</returns>
        DialogResult ShowDialog();
    }
}
