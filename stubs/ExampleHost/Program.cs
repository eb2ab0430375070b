/*
 * Example host: stands in for the shop-management program that loads the catalog plug-in, and
 * does its part and no more. It creates ZALVEROCatalogInfo and runs the job named by its first
 * argument, printing what came back:
 *   setup                          vendor setup (the dialog)
 *   pricecheck PART[:QTY] ...      price check
 *   order PART[:QTY][@BRANCH] ...  order
 *   shop YEAR MAKE MODEL [ENGINE]  shopping in the punch-out catalog, then the cart
 * The vendor's qualifier is kept between runs in ExampleHost.vendor.xml in the current folder.
 */
namespace ExampleHost
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using Renrizo.Catalog.EltaNo;
    using Renrizo.Catalog.Framework.Host;

    internal static class Program
    {
        private const string VendorFile = "ExampleHost.vendor.xml";

        [STAThread]
        private static int Main(string[] args)
        {
            var verb = args.Length > 0 ? args[0] : string.Empty;
            var info = new ZALVEROCatalogInfo();
            var vendor = new Vendor { Name = info.DisplayName.Trim(), Qualifier = File.Exists(VendorFile) ? File.ReadAllText(VendorFile) : null };
            switch (verb)
            {
                case "setup":
                    var ok = info.VendorSetup(vendor, new HostData());
                    Console.WriteLine("VendorSetup: {0}", ok);
                    if (ok)
                    {
                        File.WriteAllText(VendorFile, vendor.Qualifier);
                    }

                    Console.WriteLine("Vendor qualifier: {0}", vendor.Qualifier);
                    return 0;
                case "pricecheck":
                    var priceCheck = new PriceCheck();
                    foreach (var arg in args.Skip(1))
                    {
                        var fields = arg.Split(':');
                        priceCheck.Parts.Add(new PriceCheckPart { PartNumber = fields[0], QuantityRequested = Quantity(fields) });
                    }

                    info.GetCatalog(vendor, new Vehicle(), new HostData()).PriceCheck(priceCheck);
                    foreach (PriceCheckPart part in priceCheck.Parts)
                    {
                        Console.WriteLine("{0}: Found={1}", part.PartNumber, part.Found);
                        foreach (var location in part.Locations)
                        {
                            Console.WriteLine("  {0}: available {1}, list {2}, cost {3}, core {4}", location.Name, location.QuantityAvailable, location.UnitList, location.UnitCost, location.UnitCore);
                        }
                    }

                    return 0;
                case "order":
                    var order = new Order { PurchaseOrderNumber = "PO-" + DateTime.Now.ToString("yyMMddHHmm") };
                    foreach (var arg in args.Skip(1))
                    {
                        var branch = arg.Split('@');
                        var fields = branch[0].Split(':');
                        order.Parts.Add(new OrderPart { PartNumber = fields[0], QuantityRequested = Quantity(fields), LocationName = branch.Length > 1 ? branch[1] : null });
                    }

                    info.GetCatalog(vendor, new Vehicle(), new HostData()).OrderParts(order);
                    foreach (var part in order.Parts)
                    {
                        Console.WriteLine("{0}: Found={1}, ordered {2}, list {3}, cost {4}, core {5}", part.PartNumber, part.Found, part.QuantityOrdered, part.UnitList, part.UnitCost, part.UnitCore);
                    }

                    Console.WriteLine("Confirmation number: {0}", order.ConfirmationNumber);
                    return 0;
                case "shop":
                    var vehicle = new Vehicle
                    {
                        Year = args.Length > 1 ? int.Parse(args[1]) : 0,
                        Make = args.Length > 2 ? args[2] : null,
                        Model = args.Length > 3 ? args[3] : null,
                        Engine = args.Length > 4 ? args[4] : null
                    };
                    var cart = new Cart();
                    var shopped = info.GetCatalog(vendor, vehicle, new HostData()).GoShopping(cart);
                    Console.WriteLine("GoShopping: {0}", shopped);
                    foreach (var part in cart.Parts)
                    {
                        Console.WriteLine("{0} {1} {2}: quantity {3}, list {4}, cost {5}, core {6}", part.ManufacturerLineCode, part.PartNumber, part.Description, part.Quantity, part.UnitList, part.UnitCost, part.UnitCore);
                    }

                    if (shopped)
                    {
                        File.WriteAllText(VendorFile, vendor.Qualifier);
                    }

                    return 0;
                default:
                    Console.WriteLine("usage: setup | pricecheck PART[:QTY] ... | order PART[:QTY][@BRANCH] ... | shop YEAR MAKE MODEL [ENGINE]");
                    return 2;
            }
        }

        private static decimal Quantity(string[] fields)
        {
            return fields.Length > 1 ? decimal.Parse(fields[1], CultureInfo.InvariantCulture) : 1;
        }
    }
}
