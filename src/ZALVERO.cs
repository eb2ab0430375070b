/*
 * Implements the host's ICatalog contract for this vendor, holding the vendor and vehicle given at
 * construction and passing them to each operation. Fixed flags tell the host what the catalog can
 * do: price checks are supported and required, and the host shows progress for orders and price
 * checks. Blank manufacturers, ordering of unfound parts, alternates, locations, order messages
 * and delivery methods are not offered. Shopping opens a catalog window through a new controller
 * each time, while price checks and orders each create a fresh ZALVEROPartsOrderingComms and hand
 * it the request together with the vendor.
 */
#region Using Statements

using Renrizo.Catalog.Framework.Interfaces;
using Renrizo.Catalog.EltaNo.Controllers;
using Renrizo.Catalog.EltaNo.Model;
using Renrizo.Catalog.EltaNo.View;

#endregion

namespace Renrizo.Catalog.EltaNo
{
    /// <summary>
    /// Provides an implementation of ICatalog on which to send commands to the host
    /// </summary>
    public class ZALVERO : ICatalog
    {
        /// <summary>
        /// Set once in the constructor and supplied to every catalog call; nothing here checks them
        /// for null.
        /// </summary>
        private readonly IVendor vendor;
        private readonly IVehicle vehicle;

        /// <summary>
        /// Provides a constructor for this implementation
        /// </summary>
        /// <param name="vendor"></param>
        /// <param name="vehicle"></param>
        public ZALVERO(IVendor vendor, IVehicle vehicle)
        {
            this.vendor = vendor;
            this.vehicle = vehicle;
        }

        #region ICatalog

        /// <summary>
        /// Should blank manufacturer be supported on OrderParts.
        /// True if we allow blank manufacturer.
        /// </summary>
        public bool AllowsBlankManufacturerCode
        {
            // Fixed false, so orders must carry a manufacturer code.
            get { return false; }
        }

        /// <summary>
        /// True if the provider supports sending orders for parts not found in the price check. Will not
        /// include designative description though.
        /// </summary>
        public bool AllowsNotFoundPartsToBeOrdered
        {
            // Fixed false, so only parts found by the price check can be ordered.
            get { return false; }
        }
        
        /// <summary>
        /// Provides an implementation of IDeliveryMethod which can return a list of ship methods that the
        /// catalog supports.
        /// </summary>
        public IDeliveryMethod DeliveryMethod
        {
            get
            {
                // No delivery method object is offered, so callers get null rather than a list of
                // ship methods.
                return null;
            }
        }

        /// <summary>
        /// Indicates if the host or the catalog handles displaying a progress indicator for an order
        /// </summary>
        public bool HostShowsProgressOnOrder
        {
            get { return true; }
        }

        /// <summary>
        /// Indicates if the host or the catalog handles displaying a progress indicator for a price check
        /// </summary>
        public bool HostShowsProgressOnPriceCheck
        {
            get { return true; }
        }

        /// <summary>
        /// Supports a flag to test support for the provider being able to send quantity values to the price check
        /// portion of the catalog
        /// </summary>
        public bool RequiresPriceCheck
        {
            get { return true; }
        }

        /// <summary>
        /// Indicates if access to non-cached part locations is supported, such as source code
        /// </summary>
        public bool SupportsAlternateLocations
        {
            get { return false; }
        }

        /// <summary>
        /// Supports the interface method to support alternate parts
        /// </summary>
        public bool SupportsAlternateParts
        {
            get { return false; }
        }

        /// <summary>
        /// Supports the interface method to support part locations
        /// </summary>
        public bool SupportsLocation
        {
            get { return false; }
        }

        /// <summary>
        /// Supports the ability to send orders with comments to the vendor per catalog
        /// </summary>
        public bool SupportsOrderMessage
        {
            get { return false; }
        }

        /// <summary>
        /// Indicates if this cataolog supports price checks, or if it must rely on ordering.
        /// </summary>
        public bool SupportsPriceCheck
        {
            get { return true; }
        }

        /// <summary>
        /// Launches the catalog UI and returns true on completion. If the catalog does not support shopping
        /// this method should return false.
        /// </summary>
        /// <param name="cart">The current cart information</param>
        /// <returns></returns>
        public bool GoShopping(ICart cart)
        {
            // A new comms object, view and controller are built on every call, so nothing from an
            // earlier shopping session carries over.
            var controller = new ZALVEROCatalogController(new ZALVEROComms(), new ZALVEROCatalogView());
            var dlgResult = controller.ShowCatalog(cart, vendor, vehicle);
            // Only an OK dialog result counts as success; Cancel or any other result returns
            // false.
            return dlgResult == System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Launches the catalog and performs a price check
        /// </summary>
        /// <param name="priceCheck">The current priceCheck information</param>
        public void PriceCheck(IPriceCheck priceCheck)
        {
            // Results travel back through the priceCheck object itself; this method returns
            // nothing.
            var comms = new ZALVEROPartsOrderingComms();
            comms.PerformPriceCheck(priceCheck, vendor);
        }

        /// <summary>
        /// Launches the catalog, and submits the parts to the vendor for ordering
        /// </summary>
        /// <param name="order">The current order information</param>
        public void OrderParts(IOrder order)
        {
            // As with price checks, a new comms object handles each order and any outcome is
            // carried by the order object.
            var comms = new ZALVEROPartsOrderingComms();
            comms.PerformPartsOrdering(order, vendor);
        }

        #endregion
    }
}
