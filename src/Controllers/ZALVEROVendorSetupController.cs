/*
 * Edits and checks the supplier login kept in the vendor's qualifier. ShowVendorSetupDialog loads
 * the stored login ID and password into the dialog and shows it modally. The OK handler, wired
 * once in the constructor, requires both fields and authenticates them through the model behind a
 * wait message. Only on status "0" does it save the values back onto the vendor and let the dialog
 * close with OK; any other status or an exception shows an error and keeps the dialog open.
 */
using System;
using System.Windows.Forms;
using Renrizo.Catalog.Framework.Common;
using Renrizo.Catalog.Framework.Interfaces;
using Renrizo.Catalog.EltaNo.Helpers; 
using Renrizo.Catalog.EltaNo.Interfaces;
using Renrizo.Catalog.EltaNo.Resources;

namespace Renrizo.Catalog.EltaNo.Controllers
{
    internal class ZALVEROVendorSetupController
    {
        private readonly IIMCVendorSetupModel zalveroComms;
        private readonly IVendorSetupView zalveroVendorSetupView;
        private ZALVEROVendorQualifier zalveroVendorQualifier;
        private IVendor vendor;

        public ZALVEROVendorSetupController(IIMCVendorSetupModel aZALVEROComms, 
            EltaNo.View.ZALVEROVendorSetupView aZALVEROVendorSetupView)
        {
            zalveroComms = aZALVEROComms;
            zalveroVendorSetupView = aZALVEROVendorSetupView;
            zalveroVendorSetupView.OkClicked += OnOk;
        }

        public DialogResult ShowVendorSetupDialog(IVendor aVendorSettings)
        {
            vendor = aVendorSettings;
            zalveroVendorQualifier = Utilities.DeserializeHandlingNull<ZALVEROVendorQualifier>(
                                                                                    vendor.Qualifier);
            zalveroVendorSetupView.LoginId = zalveroVendorQualifier.LoginId;
            zalveroVendorSetupView.Password = zalveroVendorQualifier.Password;
            return zalveroVendorSetupView.ShowDialog();
        }

        private void SaveValuesIntoVendorQualifer()
        {
            zalveroVendorQualifier.LoginId = zalveroVendorSetupView.LoginId;
            zalveroVendorQualifier.Password = zalveroVendorSetupView.Password;
            // The qualifier is serialized back as a whole, so fields it already held, such as an
            // account number, are kept alongside the new login.
            vendor.Qualifier = Utilities.Serialize(zalveroVendorQualifier);
        }

        private string Validate()
        {
            var errors = String.Empty;
            // Either field being empty gives the same complete-all message; the text is not
            // trimmed, so spaces count as input.
            if (zalveroVendorSetupView.Password.Length == 0 || zalveroVendorSetupView.LoginId.Length == 0)
            {
                errors = Resource.ZALVEROVendorSetupErrorCompleteAll;
            }
            return errors;
        }

        private void AuthenticateUser(out string status, out string statusMessage)
        {
            status = zalveroComms.AuthenticateUser(
                                        zalveroVendorSetupView.LoginId, zalveroVendorSetupView.Password, out statusMessage);
        }

        private void OnOk(object sender, EventArgs e)
        {
            var errors = Validate();
            if (errors == String.Empty)
            {

                try
                {
                    string statusMessage = null;
                    string status = null;
                    // The lambda assigns status and statusMessage through out, and both are read
                    // on the next line.
                    Factory.GetWaitMessage("Authenticating User...").CallAction(() => AuthenticateUser(out status, out statusMessage));
                    if (status != "0")
                    {
                        // Only "0" counts as success; a missing status message falls back to the
                        // invalid-credential text.
                        zalveroVendorSetupView.SetErrorState(statusMessage ?? Resource.StoreErrorCode_InvalidZALVEROCredential);
                    }
                    else
                    {
                        SaveValuesIntoVendorQualifer();
                        zalveroVendorSetupView.DialogResult = DialogResult.OK;
                    }

                }
                catch (Exception ex)
                {
                    zalveroVendorSetupView.SetErrorState(ex.Message);
                    System.Diagnostics.Trace.Write("Error calling ZALVERO PunchoutService.AuthenticateUser\n" + ex);
                    // DialogResult None keeps the modal dialog open so the login can be corrected.
                    zalveroVendorSetupView.DialogResult = DialogResult.None;
                }
            }
            else
            {
                zalveroVendorSetupView.SetErrorState(errors); 
            }
        }
    }
}
