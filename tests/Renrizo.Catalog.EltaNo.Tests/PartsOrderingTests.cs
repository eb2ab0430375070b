/*
 * Price checks and orders through the catalog ZALVEROCatalogInfo creates, against the ZALVERO
 * stand-in, and the rules they rest on.
 */
namespace Renrizo.Catalog.EltaNo.Tests
{
    using System.Linq;
    using System.Reflection;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Dispatcher;
    using System.Xml;
    using Renrizo.Catalog.Framework.Common;
    using Renrizo.Catalog.Framework.Host;
    using Renrizo.Catalog.Framework.Interfaces;
    using Renrizo.Catalog.EltaNo.Helpers;
    using Renrizo.Catalog.EltaNo.Model;
    using Renrizo.Catalog.EltaNo.PunchoutIntegratorService;
    using Xunit;

    public class PartsOrderingTests
    {
        private static ICatalog Catalog(Vendor vendor)
        {
            // An empty vehicle is passed: no test here checks anything that depends on the
            // vehicle.
            return new ZALVEROCatalogInfo().GetCatalog(vendor, new Framework.Host.Vehicle(), new HostData());
        }

        [Fact]
        public void PriceCheckFindsStockedPartsWithOneLocationPerStockedBranch()
        {
            var priceCheck = new PriceCheck();
            // "BP 1010" comes back as BP1010; OF220 has no stock at Main Street.
            foreach (var number in new[] { "BP 1010", "OF220", "XX999" })
            {
                priceCheck.Parts.Add(new PriceCheckPart { PartNumber = number, QuantityRequested = 2 });
            }

            Catalog(StandIn.Vendor()).PriceCheck(priceCheck);

            var parts = priceCheck.Parts.Cast<PriceCheckPart>().ToList();
            Assert.True(parts[0].Found);
            Assert.Equal(new[] { "Main Street", "Airport Road" }, parts[0].Locations.Select(l => l.Name));
            Assert.Equal(6m, parts[0].Locations[0].QuantityAvailable);
            Assert.Equal(54.99m, parts[0].Locations[0].UnitList);
            Assert.Equal(41.25m, parts[0].Locations[0].UnitCost);
            Assert.True(parts[1].Found);
            Assert.Equal(new[] { "Airport Road" }, parts[1].Locations.Select(l => l.Name));
            Assert.False(parts[2].Found);
            Assert.Empty(parts[2].Locations);
        }

        [Fact]
        public void OrderSetsEachPartsResultAndTheConfirmationNumber()
        {
            var order = new Order { PurchaseOrderNumber = "PO-1" };
            order.Parts.Add(new OrderPart { PartNumber = "BP1010", QuantityRequested = 2 });
            order.Parts.Add(new OrderPart { PartNumber = "AL 7788", QuantityRequested = 3 });
            order.Parts.Add(new OrderPart { PartNumber = "XX999", QuantityRequested = 1 });

            Catalog(StandIn.Vendor()).OrderParts(order);

            Assert.True(order.Parts[0].Found);
            Assert.Equal(2m, order.Parts[0].QuantityOrdered);
            Assert.Equal(54.99m, order.Parts[0].UnitList);
            Assert.Equal(41.25m, order.Parts[0].UnitCost);
            Assert.False(order.Parts[1].Found);
            Assert.Equal(45m, order.Parts[1].UnitCore);
            Assert.False(order.Parts[2].Found);
            Assert.StartsWith("ZO100200-", order.ConfirmationNumber);
        }

        [Fact]
        public void DotDecimalPricesReadTheSameInACommaDecimalCulture()
        {
            var priceCheck = new PriceCheck();
            var checkedPart = new PriceCheckPart { PartNumber = "BP1010", QuantityRequested = 1 };
            priceCheck.Parts.Add(checkedPart);
            var order = new Order();
            order.Parts.Add(new OrderPart { PartNumber = "BP1010", QuantityRequested = 1 });

            Ui.InCommaDecimalCulture(() =>
            {
                Catalog(StandIn.Vendor()).PriceCheck(priceCheck);
                Catalog(StandIn.Vendor()).OrderParts(order);
            });

            Assert.Equal(54.99m, checkedPart.Locations[0].UnitList);
            Assert.Equal(41.25m, order.Parts[0].UnitCost);
        }

        [Fact]
        public void OrderLinesAreNumberedByTens()
        {
            var order = new Order();
            order.Parts.Add(new OrderPart { PartNumber = "A" });
            order.Parts.Add(new OrderPart { PartNumber = "B" });
            order.Parts.Add(new OrderPart { PartNumber = "C" });

            var lines = (lineItemSubmitOrder[])typeof(ZALVEROPartsOrderingComms)
                .GetMethod("GetAllPartOrderRequest", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { order });

            // Line numbers are expected as text in steps of ten: the third part gets "30".
            Assert.Equal(new[] { "10", "20", "30" }, lines.Select(l => l.lineItemCoreAtt.lineItemNumber));
        }

        [Fact]
        public void EmptyPriceCheckOrOrderThrowsCatalogException()
        {
            var catalog = Catalog(StandIn.Vendor());

            // An empty parts list is expected to throw with the resource's empty-list text as its
            // message; for the order only the exception type is checked.
            var priceCheckError = Assert.Throws<CatalogException>(() => catalog.PriceCheck(new PriceCheck()));
            Assert.Equal(ZALVEROCommsResource.PartsListEmptyStr, priceCheckError.Message);
            Assert.Throws<CatalogException>(() => catalog.OrderParts(new Order()));
        }

        [Fact]
        public void FaultForAnUnknownLoginLeavesPartsNotFoundWithoutThrowing()
        {
            var catalog = Catalog(StandIn.Vendor("nobody", "x"));
            var priceCheck = new PriceCheck();
            // Found is set true up front, so the later false shows that the catalog cleared it on
            // the fault.
            priceCheck.Parts.Add(new PriceCheckPart { PartNumber = "BP1010", QuantityRequested = 1, Found = true });
            var order = new Order();
            order.Parts.Add(new OrderPart { PartNumber = "BP1010", QuantityRequested = 1, Found = true });

            catalog.PriceCheck(priceCheck);
            catalog.OrderParts(order);

            Assert.False(priceCheck.Parts[0].Found);
            Assert.False(order.Parts[0].Found);
            Assert.Null(order.ConfirmationNumber);
        }

        [Fact]
        public void OrderLineWithoutFlagCountsAsFound()
        {
            var order = new Order();
            order.Parts.Add(new OrderPart { PartNumber = "BP1010" });
            // The hand-made body has no Flag element, a list price with a dollar sign and a
            // thousands comma, and an order number followed by a newline and a tab.
            var body = "<r xmlns:upd1='http://catalog/data'><upd1:PartOrderOut><upd1:CoreAttribute><upd1:PartNumber>BP1010</upd1:PartNumber>"
                + "<upd1:QtyRequested>4</upd1:QtyRequested></upd1:CoreAttribute><upd1:ListPrice>$1,234.50</upd1:ListPrice></upd1:PartOrderOut>"
                + "<upd1:OrderNumber>A123\n\t</upd1:OrderNumber></r>";
            var message = Message.CreateMessage(MessageVersion.Soap11, string.Empty, XmlReader.Create(new System.IO.StringReader(body)));

            typeof(ZALVEROPartsOrderingComms).GetMethod("OnOrderResponseReceived", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { new MessageInspectorArgs { Message = message }, order });

            // A line without a Flag counts as found. Its requested quantity 4 becomes
            // QuantityOrdered, "$1,234.50" gives 1234.5, and the order number is trimmed to
            // "A123".
            Assert.True(order.Parts[0].Found);
            Assert.Equal(4m, order.Parts[0].QuantityOrdered);
            Assert.Equal(1234.5m, order.Parts[0].UnitList);
            Assert.Equal("A123", order.ConfirmationNumber);
        }

        [Fact]
        public void MessageInspectorRebuildsAFaultWithItsCodeAndTextAndHandsItToTheHandler()
        {
            var inspector = new MessageInspector("shop1", "secret1");
            Message seen = null;
            inspector.OnMessageInspected += (sender, e) => seen = e.Message;
            var reply = Fault("Client", "Unknown login");

            ((IClientMessageInspector)inspector).AfterReceiveReply(ref reply, null);

            // int.MaxValue only lifts the buffer limit for reading the fault.
            var fault = MessageFault.CreateFault(seen, int.MaxValue);
            Assert.Equal("Client", fault.Code.Name);
            Assert.Equal("Unknown login", fault.Reason.GetMatchingTranslation().Text);
            // The handler got a message that still reads as a fault with the original code and
            // text, while the reply is expected to be no fault any more.
            Assert.False(reply.IsFault);

            // With empty code and text and no handler subscribed, the reply itself is expected to
            // become a fault with "Error" and "Unknown Error" in their place.
            var unsubscribed = Fault(string.Empty, string.Empty);
            ((IClientMessageInspector)new MessageInspector("a", "b")).AfterReceiveReply(ref unsubscribed, null);
            var rebuilt = MessageFault.CreateFault(unsubscribed, int.MaxValue);
            Assert.Equal("Error", rebuilt.Code.Name);
            Assert.Equal("Unknown Error", rebuilt.Reason.GetMatchingTranslation().Text);
        }

        private static Message Fault(string code, string text)
        {
            // Code and text are put into the xml unescaped, so callers must pass text with no
            // markup characters.
            var envelope = "<s:Envelope xmlns:s='http://schemas.xmlsoap.org/soap/envelope/'><s:Body><s:Fault><faultcode>" + code
                + "</faultcode><faultstring>" + text + "</faultstring></s:Fault></s:Body></s:Envelope>";
            return Message.CreateMessage(XmlReader.Create(new System.IO.StringReader(envelope)), int.MaxValue, MessageVersion.Soap11);
        }
    }
}
