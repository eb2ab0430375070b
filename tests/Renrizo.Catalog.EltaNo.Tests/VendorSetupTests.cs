/*
 * Vendor setup through ZALVEROCatalogInfo.VendorSetup: the dialog, its checks and the login
 * checked against the ZALVERO stand-in.
 */
namespace Renrizo.Catalog.EltaNo.Tests
{
    using System.Windows.Forms;
    using Renrizo.Catalog.Framework.Common;
    using Renrizo.Catalog.Framework.Host;
    using Renrizo.Catalog.EltaNo.Helpers;
    using Renrizo.Catalog.EltaNo.View;
    using Xunit;

    public class VendorSetupTests
    {
        [Fact]
        public void EmptyFieldAndWrongPasswordKeepTheDialogOpenThenAKnownLoginIsStored()
        {
            // The service must be running before VendorSetup so the dialog's login check can reach
            // it; Start does nothing when it already runs.
            StandIn.Start();
            var vendor = new Vendor { Name = "ZALVERO" };
            bool result = false;
            string emptyError = null, wrongError = null;
            bool openAfterErrors = false;

            // VendorSetup blocks while its modal dialog shows, so the steps run from Drive's
            // timer, and result is assigned only once VendorSetup returns.
            Ui.Drive<ZALVEROVendorSetupView>(
                () => result = new ZALVEROCatalogInfo().VendorSetup(vendor, new HostData()),
                view =>
                {
                    Assert.True(Ui.Find<TextBox>(view, "txtPassword").UseSystemPasswordChar);
                    view.LoginId = "shop1";
                    view.Password = string.Empty;
                    // With the login filled but the password empty, OK must leave the completeness
                    // message in lblError.
                    Ui.Find<Button>(view, "btnOk").PerformClick();
                    emptyError = Ui.Find<Label>(view, "lblError").Text;
                    view.Password = "wrong";
                    Ui.Find<Button>(view, "btnOk").PerformClick();
                    wrongError = Ui.Find<Label>(view, "lblError").Text;
                    // This is read after both failed clicks, because neither error may close the
                    // dialog.
                    openAfterErrors = view.Visible;
                    view.Password = "secret1";
                    Ui.Find<Button>(view, "btnOk").PerformClick();
                });

            Assert.Equal(Resources.Resource.ZALVEROVendorSetupErrorCompleteAll, emptyError);
            Assert.Equal("The password does not match the login.", wrongError);
            Assert.True(openAfterErrors);
            Assert.True(result);
            // The qualifier is stored as a serialized ZALVEROVendorQualifier, and only its login
            // is compared here.
            Assert.Equal("shop1", vendor.Qualifier.Deserialize<ZALVEROVendorQualifier>().LoginId);
        }

        [Fact]
        public void ServiceDownShowsTheErrorAndCancelGivesFalse()
        {
            // Calling Start and then Stop leaves the service stopped even if an earlier test
            // started it, so the OK click cannot reach it.
            StandIn.Start();
            StandIn.Stop();
            var vendor = new Vendor { Name = "ZALVERO" };
            bool result = true;
            string error = null;
            bool open = false;
            try
            {
                Ui.Drive<ZALVEROVendorSetupView>(
                    () => result = new ZALVEROCatalogInfo().VendorSetup(vendor, new HostData()),
                    view =>
                    {
                        view.LoginId = "shop1";
                        view.Password = "secret1";
                        Ui.Find<Button>(view, "btnOk").PerformClick();
                        error = Ui.Find<Label>(view, "lblError").Text;
                        open = view.Visible;
                        Ui.Find<Button>(view, "btnCancel").PerformClick();
                    });
            }
            finally
            {
                // The restart keeps the service up for later tests, even when Drive throws.
                StandIn.Start();
            }

            // Only the presence of some error text is checked, not its wording.
            Assert.False(string.IsNullOrEmpty(error));
            Assert.True(open);
            Assert.False(result);
            // After a failed check and Cancel, no qualifier may be written to the vendor.
            Assert.Null(vendor.Qualifier);
        }
    }
}
