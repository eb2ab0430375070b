/*
 * Registers the catalog with the host: it supplies the resource-backed name, description and
 * button images, creates a ZALVERO catalog for a given vendor and vehicle, and runs vendor setup.
 * Setup builds a fresh ZALVEROComms model and setup view, hands both to
 * ZALVEROVendorSetupController, and reports success only when the dialog ends with OK.
 */
namespace Renrizo.Catalog.EltaNo
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using Renrizo.Catalog.Framework.Interfaces;
    using Renrizo.Catalog.EltaNo.Controllers;
    using Renrizo.Catalog.EltaNo.Helpers;
    using Renrizo.Catalog.EltaNo.Interfaces;
    using Renrizo.Catalog.EltaNo.Model;
    using Renrizo.Catalog.EltaNo.Resources;
    using Renrizo.Catalog.EltaNo.View;
    using Res = Renrizo.Catalog.EltaNo.Resources.Resource;
    
    /// <summary>
    /// ZALVEROCatalogInfo class, Creates the ZALVEROCatalog object.
    /// </summary>
    public class ZALVEROCatalogInfo : ICatalogInfo
    {
        /// <summary>
        /// Gets the description of the catalog.
        /// </summary>
        public string Description
        {
            get { return Res.CatalogDescription; }
        }

        /// <summary>
        /// Gets the name of the catalog.
        /// </summary>
        public string DisplayName
        {
            get { return Res.DisplayName; }
        }

        /// <summary>
        /// Gets the up image.
        /// </summary>
        public Bitmap ImageUp
        {
            get { return Res.ProLinkImageUp; }
        }

        /// <summary>
        /// Gets the down image.
        /// </summary>
        public Bitmap ImageDown
        {
            get { return Res.ProLinkImageDown; }
        }

        /// <summary>
        /// Returns this class of ZALVERO.
        /// </summary>
        /// <param name="vendor">The vendor object.</param>
        /// <param name="vehicle">The vehicle object.</param>
        /// <param name="hostData">Not used by this catalog.</param>
        /// <returns>Returns a catalog object.</returns>
        public ICatalog GetCatalog(IVendor vendor, IVehicle vehicle, IHostData hostData)
        {
            // A new catalog object is built on every call from the vendor and vehicle alone.
            return new ZALVERO(vendor, vehicle);
        }

        /// <summary>
        /// Implementation of <see cref="ICatalogInfo"/>. Launches a window to ask for the vendor qualifier information
        /// used for authentication.
        /// </summary>
        /// <param name="vendor">Vendor setup information.</param>
        /// <param name="hostData">Not used by this catalog.</param>
        /// <returns>True if the setup dialog was confirmed, otherwise false.</returns>
        public bool VendorSetup(IVendor vendor, IHostData hostData)
        {
            try
            {
                var zalveroModel = new ZALVEROComms(); ////A model for accessing content necessary for setup.
                var setupController = new ZALVEROVendorSetupController(zalveroModel, new ZALVEROVendorSetupView());
                // The controller receives the vendor so the dialog can work with its setup
                // information; any result other than OK, including Cancel, gives false.
                var result = setupController.ShowVendorSetupDialog(vendor);
                return result == DialogResult.OK;
            }
            catch (Exception e)
            {
                // Any exception from building the model, the view or the dialog is shown to the
                // user and written to the trace with its stack. It is reported as a failed setup
                // instead of reaching the host.
                MessageBox.Show(e.Message);
                System.Diagnostics.Trace.Write(e.ToString());
                return false;
            }
        }
    }
}
