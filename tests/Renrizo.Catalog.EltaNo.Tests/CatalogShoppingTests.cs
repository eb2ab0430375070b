/*
 * Shopping in the punch-out catalog: the catalog dialog, the parts the page hands over at
 * OnCopyToWO, the cart page and the transfer into the host's cart. Mono's WebBrowser draws no page
 * and runs no script, so the tests fetch the page from the stand-in and hand its xml over as the
 * page's Transfer script does.
 */
namespace Renrizo.Catalog.EltaNo.Tests
{
    using System;
    using System.Linq;
    using System.Net;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using Renrizo.Catalog.Framework.Host;
    using Renrizo.Catalog.EltaNo.Model;
    using Renrizo.Catalog.EltaNo.View;
    using Xunit;

    public class CatalogShoppingTests
    {
        public CatalogShoppingTests()
        {
            // Mono's null web browser engine is switched off when an earlier browser is finalized,
            // even after a new browser has switched it on, and the new one's navigation then
            // fails; the browsers of earlier tests' dialogs are finalized first.
            GC.Collect();
            // Collect only queues the dead browsers for finalization. Waiting makes their
            // finalizers run here, before this test creates its own browser, and not during its
            // navigation.
            GC.WaitForPendingFinalizers();
        }

        [Fact]
        public void HandedOverPartsGoIntoTheCart()
        {
            var vendor = StandIn.Vendor();
            var vehicle = new Vehicle { Year = 2012, Make = "Ford", Model = "Focus", Engine = "2.0L" };
            var address = new ZALVEROComms().SetZALVEROWebBrowserUrl(vendor, vehicle);
            var cart = new Cart();
            var shopped = false;
            string title = null;

            Ui.Drive<ZALVEROCatalogView>(
                () => shopped = new ZALVEROCatalogInfo().GetCatalog(vendor, vehicle, new HostData()).GoShopping(cart),
                view =>
                {
                    title = view.Text;
                    // Quantities 2, 0 and 1 go to the first three page rows. The zero row stays in
                    // the xml, but the cart is expected to hold only the first and third parts, so
                    // the view must leave out zero quantities. BP1010 gets quantity 2 and the
                    // customer price 41.25 as its unit cost.
                    view.OnCopyToWO(PageHandOver(address, "2", "0", "1"));
                });

            Assert.True(shopped);
            // The title is expected to end with the resource's vehicle text and then year, make,
            // model and engine joined by spaces, here "2012 Ford Focus 2.0L".
            Assert.EndsWith("ZALVERO" + Resources.Resource.ZALVEROCatalogTitleVehicleAddition + "2012 Ford Focus 2.0L", title);
            Assert.Equal(new[] { "BP1010", "AL7788" }, cart.Parts.Select(p => p.PartNumber));
            Assert.Equal(2m, cart.Parts[0].Quantity);
            Assert.Equal(41.25m, cart.Parts[0].UnitCost);
            Assert.Equal("Front brake pad set", cart.Parts[0].Description);
            // Shopping is expected to write both qualifiers: the vehicle's as xml with a Model
            // element, and the vendor's with shop1 in it.
            Assert.Contains("<Model>Focus</Model>", vehicle.Qualifier);
            Assert.Contains("shop1", vendor.Qualifier);
        }

        [Fact]
        public void PartsWithoutQuantityAreNotListedAndTheCartPageWorksUntilCancel()
        {
            var vendor = StandIn.Vendor();
            var vehicle = new Vehicle { Year = 2012, Make = "Ford", Model = "Focus" };
            // Four rows get 0, 3 and 1.5 and, for the fourth, no Quantity element at all, so only
            // the second and third rows should be listed.
            var handOver = PageHandOver(new ZALVEROComms().SetZALVEROWebBrowserUrl(vendor, vehicle), "0", "3", "1.5", null);
            var qualifier = vendor.Qualifier;
            var cart = new Cart();
            // It starts true, so the final false can only come from GoShopping returning false
            // after Cancel.
            var shopped = true;
            int rowsListed = 0, rowsLeft = 0, tabShown = -1;
            string count = null, countLeft = null;
            bool transferEnabled = false;

            Ui.Drive<ZALVEROCatalogView>(
                () => shopped = new ZALVEROCatalogInfo().GetCatalog(vendor, vehicle, new HostData()).GoShopping(cart),
                view =>
                {
                    var grid = Ui.Find<DataGridView>(view, "dataGridViewParts");
                    var transfer = Ui.Find<Button>(view, "btnTransfer");
                    // Transfer is disabled by hand first, so reading Enabled after the hand-over
                    // shows that the hand-over itself switched it on.
                    transfer.Enabled = false;
                    // The page's script is run by hand: the transfer click it replays is then off.
                    typeof(ZALVEROCatalogView).GetField("TransferClicked", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(view, null);
                    view.OnCopyToWO(handOver.Replace("<Quantity>1</Quantity>", string.Empty));
                    rowsListed = grid.Rows.Count;
                    count = Ui.Find<Label>(view, "lblNumberOfItems").Text;
                    transferEnabled = transfer.Enabled;
                    Ui.Find<Button>(view, "buttonSwitchView").PerformClick();
                    tabShown = Ui.Find<TabControl>(view, "tabControlContainer").SelectedIndex;
                    view.Refresh();
                    // OnCellContentClick is protected, so it is invoked by reflection. Cell (0, 0)
                    // is the first column of the first listed row, the quantity 3 part. Removing
                    // it is expected to leave one row and 1.5 items.
                    typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 0) });
                    rowsLeft = grid.Rows.Count;
                    countLeft = Ui.Find<Label>(view, "lblNumberOfItems").Text;
                    // Cancel ends GoShopping. The cart is expected to stay empty and the vendor's
                    // qualifier unchanged, even though parts were listed.
                    Ui.Find<Button>(view, "btnCancel").PerformClick();
                });

            Assert.Equal(2, rowsListed);
            // The count is 3 + 1.5 = 4.5; the zero and missing quantities add nothing.
            Assert.Equal("Number of Items: 4.5", count);
            Assert.True(transferEnabled);
            Assert.Equal(1, tabShown);
            Assert.Equal(1, rowsLeft);
            Assert.Equal("Number of Items: 1.5", countLeft);
            Assert.False(shopped);
            Assert.Empty(cart.Parts);
            Assert.Equal(qualifier, vendor.Qualifier);
        }

        [Fact]
        public void HandOverListingNothingLeavesTransferDisabledAndTheDialogOpen()
        {
            var vendor = StandIn.Vendor();
            var vehicle = new Vehicle { Year = 2012, Make = "Ford", Model = "Focus" };
            var handOver = PageHandOver(new ZALVEROComms().SetZALVEROWebBrowserUrl(vendor, vehicle), "0");
            bool transferEnabled = true, open = false;

            Ui.Drive<ZALVEROCatalogView>(
                () => new ZALVEROCatalogInfo().GetCatalog(vendor, vehicle, new HostData()).GoShopping(new Cart()),
                view =>
                {
                    view.OnCopyToWO(handOver);
                    transferEnabled = Ui.Find<Button>(view, "btnTransfer").Enabled;
                    open = view.Visible;
                });

            // With nothing listed, Transfer stays disabled and the hand-over does not close the
            // dialog.
            Assert.False(transferEnabled);
            Assert.True(open);
        }

        [Fact]
        public void HandedOverPricesAndQuantitiesReadTheSameInACommaDecimalCulture()
        {
            var vendor = StandIn.Vendor();
            var vehicle = new Vehicle { Year = 2012, Make = "Ford", Model = "Focus" };
            var handOver = PageHandOver(new ZALVEROComms().SetZALVEROWebBrowserUrl(vendor, vehicle), "1.5");
            var cart = new Cart();

            // The quantity and the list price arrive with a dot decimal. Read in a comma-decimal
            // culture, "1.5" would parse as 15, so both are expected to be read with the invariant
            // culture.
            Ui.InCommaDecimalCulture(() => Ui.Drive<ZALVEROCatalogView>(
                () => new ZALVEROCatalogInfo().GetCatalog(vendor, vehicle, new HostData()).GoShopping(cart),
                view => view.OnCopyToWO(handOver)));

            Assert.Equal(1.5m, cart.Parts[0].Quantity);
            Assert.Equal(54.99m, cart.Parts[0].UnitList);
        }

        [Fact]
        public void ProductCellWithNoPartSizesAndPaintsBlank()
        {
            using (var grid = new DataGridView { Size = new System.Drawing.Size(200, 100) })
            using (var bitmap = new System.Drawing.Bitmap(200, 100))
            {
                grid.Columns.Add(new DataGridViewProductColumn());
                grid.Rows.Add();

                Assert.Equal(2, grid.Rows[0].Cells[0].PreferredSize.Height);
                // No assertion follows: the test passes as long as painting a product cell with no
                // part does not throw.
                grid.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, 200, 100));
            }
        }

        /// <summary>
        /// Fetches the punch-out page and makes the xml its Transfer script hands over, with the
        /// given quantity text for each listed part in turn; null leaves the quantity out.
        /// </summary>
        private static string PageHandOver(string address, params string[] quantities)
        {
            var page = new WebClient().DownloadString(address);
            // The regex takes each row's data-item attribute in page order, one per quantity
            // given, and HtmlDecode undoes the page's encoding. The {q} placeholder then gets the
            // quantity text as given, e.g. "1.5"; for null the whole Quantity element is removed.
            var items = Regex.Matches(page, "data-item=\"([^\"]*)\"").Cast<Match>().Take(quantities.Length)
                .Select((m, i) => WebUtility.HtmlDecode(m.Groups[1].Value).Replace("<Quantity>{q}</Quantity>", quantities[i] == null ? string.Empty : "<Quantity>" + quantities[i] + "</Quantity>"));
            // The items are wrapped the way the Transfer script wraps them, but unlike that
            // script, rows with quantity 0 stay in.
            return "<Order><PunchInOrder>" + string.Concat(items) + "</PunchInOrder></Order>";
        }
    }
}
