/*
 * Stand-in for the host's API assembly (Renrizo.Catalog.Framework): the host program that loads
 * the catalog plug-in ships the real one, which is not to be had here. It holds only the
 * contracts the plug-in uses: the catalog registration and catalog, the vendor and vehicle, the
 * shopping cart and the price check and order with their parts.
 */
namespace Renrizo.Catalog.Framework.Interfaces
{
    using System.Collections.Generic;
    using System.Drawing;

    /// <summary>
    /// Registers a catalog with the host.
    /// </summary>
    public interface ICatalogInfo
    {
        string Description { get; }
        string DisplayName { get; }
        Bitmap ImageUp { get; }
        Bitmap ImageDown { get; }
        ICatalog GetCatalog(IVendor vendor, IVehicle vehicle, IHostData hostData);
        bool VendorSetup(IVendor vendor, IHostData hostData);
    }

    /// <summary>
    /// A catalog for one vendor and vehicle.
    /// </summary>
    public interface ICatalog
    {
        bool AllowsBlankManufacturerCode { get; }
        bool AllowsNotFoundPartsToBeOrdered { get; }
        IDeliveryMethod DeliveryMethod { get; }
        bool HostShowsProgressOnOrder { get; }
        bool HostShowsProgressOnPriceCheck { get; }
        bool RequiresPriceCheck { get; }
        bool SupportsAlternateLocations { get; }
        bool SupportsAlternateParts { get; }
        bool SupportsLocation { get; }
        bool SupportsOrderMessage { get; }
        bool SupportsPriceCheck { get; }
        bool GoShopping(ICart cart);
        void PriceCheck(IPriceCheck priceCheck);
        void OrderParts(IOrder order);
    }

    /// <summary>
    /// The host's own data handed to a catalog.
    /// </summary>
    public interface IHostData
    {
    }

    /// <summary>
    /// The ship methods a catalog supports.
    /// </summary>
    public interface IDeliveryMethod
    {
    }

    /// <summary>
    /// A vendor as the host keeps it; the qualifier is the catalog's own settings text.
    /// </summary>
    public interface IVendor
    {
        string Name { get; }
        string Qualifier { get; set; }
    }

    /// <summary>
    /// The vehicle being worked on; the qualifier is the catalog's own vehicle text.
    /// </summary>
    public interface IVehicle
    {
        int Year { get; }
        string Make { get; }
        string Model { get; }
        string Engine { get; }
        string Qualifier { get; set; }
    }

    /// <summary>
    /// The host's shopping cart.
    /// </summary>
    public interface ICart
    {
        ICartPart NewPartItem();
        void Add(ICartPart part);
    }

    /// <summary>
    /// A part line of the cart.
    /// </summary>
    public interface ICartPart
    {
        string PartNumber { get; set; }
        string Description { get; set; }
        string ManufacturerLineCode { get; set; }
        string ManufacturerName { get; set; }
        string UpcCode { get; set; }
        decimal UnitList { get; set; }
        decimal UnitCost { get; set; }
        decimal UnitCore { get; set; }
        decimal Quantity { get; set; }
    }

    /// <summary>
    /// A price check of several parts.
    /// </summary>
    public interface IPriceCheck
    {
        IList<IPriceCheckPart> Parts { get; }
    }

    /// <summary>
    /// A part of a price check; the catalog adds one location per branch that stocks it.
    /// </summary>
    public interface IPriceCheckPart
    {
        bool Found { get; set; }
        string PartNumber { get; }
        decimal QuantityRequested { get; }
        IPartLocation NewLocation();
        void AddLocation(IPartLocation location);
    }

    /// <summary>
    /// A place a part is stocked, with its prices there.
    /// </summary>
    public interface IPartLocation
    {
        string Name { get; set; }
        decimal QuantityAvailable { get; set; }
        decimal UnitList { get; set; }
        decimal UnitCost { get; set; }
        decimal UnitCore { get; set; }
    }

    /// <summary>
    /// An order of several parts.
    /// </summary>
    public interface IOrder
    {
        IList<IOrderPart> Parts { get; }
        string OrderMessage { get; }
        string PurchaseOrderNumber { get; }
        string ConfirmationNumber { get; set; }
    }

    /// <summary>
    /// A part of an order, with what the vendor did with it.
    /// </summary>
    public interface IOrderPart
    {
        bool Found { get; set; }
        string PartNumber { get; }
        decimal QuantityRequested { get; }
        string LocationName { get; }
        string Description { get; }
        decimal QuantityOrdered { get; set; }
        decimal UnitList { get; set; }
        decimal UnitCost { get; set; }
        decimal UnitCore { get; set; }
    }
}
