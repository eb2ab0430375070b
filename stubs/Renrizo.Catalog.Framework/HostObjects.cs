/*
 * Stand-in for the host's API assembly (Renrizo.Catalog.Framework), which is not to be had here:
 * plain implementations of its vendor, vehicle, cart, price check and order contracts, as the
 * example host and the tests hand them to the catalog, in a namespace of their own.
 */
namespace Renrizo.Catalog.Framework.Host
{
    using System.Collections.Generic;
    using Renrizo.Catalog.Framework.Interfaces;

    public class HostData : IHostData
    {
    }

    public class Vendor : IVendor
    {
        public string Name { get; set; }
        public string Qualifier { get; set; }
    }

    public class Vehicle : IVehicle
    {
        public int Year { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string Engine { get; set; }
        public string Qualifier { get; set; }
    }

    public class CartPart : ICartPart
    {
        public string PartNumber { get; set; }
        public string Description { get; set; }
        public string ManufacturerLineCode { get; set; }
        public string ManufacturerName { get; set; }
        public string UpcCode { get; set; }
        public decimal UnitList { get; set; }
        public decimal UnitCost { get; set; }
        public decimal UnitCore { get; set; }
        public decimal Quantity { get; set; }
    }

    public class Cart : ICart
    {
        public List<ICartPart> Parts { get; } = new List<ICartPart>();

        public ICartPart NewPartItem()
        {
            return new CartPart();
        }

        public void Add(ICartPart part)
        {
            Parts.Add(part);
        }
    }

    public class PartLocation : IPartLocation
    {
        public string Name { get; set; }
        public decimal QuantityAvailable { get; set; }
        public decimal UnitList { get; set; }
        public decimal UnitCost { get; set; }
        public decimal UnitCore { get; set; }
    }

    public class PriceCheckPart : IPriceCheckPart
    {
        public bool Found { get; set; }
        public string PartNumber { get; set; }
        public decimal QuantityRequested { get; set; }
        public List<IPartLocation> Locations { get; } = new List<IPartLocation>();

        public IPartLocation NewLocation()
        {
            return new PartLocation();
        }

        public void AddLocation(IPartLocation location)
        {
            Locations.Add(location);
        }
    }

    public class PriceCheck : IPriceCheck
    {
        public IList<IPriceCheckPart> Parts { get; } = new List<IPriceCheckPart>();
    }

    public class OrderPart : IOrderPart
    {
        public bool Found { get; set; }
        public string PartNumber { get; set; }
        public decimal QuantityRequested { get; set; }
        public string LocationName { get; set; }
        public string Description { get; set; }
        public decimal QuantityOrdered { get; set; }
        public decimal UnitList { get; set; }
        public decimal UnitCost { get; set; }
        public decimal UnitCore { get; set; }
    }

    public class Order : IOrder
    {
        public IList<IOrderPart> Parts { get; } = new List<IOrderPart>();
        public string OrderMessage { get; set; }
        public string PurchaseOrderNumber { get; set; }
        public string ConfirmationNumber { get; set; }
    }
}
