/*
 * Runs the catalog dialog for one vehicle. ShowCatalog stores the cart, vendor and vehicle, loads
 * the saved login qualifier and points the embedded browser at the catalog URL built by the model.
 * When the page sends back its XML, the picked parts are parsed into one list that the grid is
 * bound to, with a running item count; the transfer buttons are enabled only while that list has
 * entries. Transfer then copies each listed part into the cart and writes the qualifier, including
 * any account number found in the XML, back onto the vendor. Event handlers are wired once in the
 * constructor and rely on ShowCatalog having set the shared fields first.
 */
namespace Renrizo.Catalog.EltaNo.Controllers
{
    using System;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using Framework.Common;
    using Framework.Interfaces;
    using Renrizo.Catalog.EltaNo.Helpers;
    using Model;
    using Resources;
    using View;
    using Interfaces;

    /// <summary>
    /// ZALVERO Catalog Controller  
    /// </summary>
    public class ZALVEROCatalogController
    {
        private readonly ZALVEROCatalogView catalogShellView;
        private readonly IIMCCatalogModel zalveroCatalogComms;
        /// <summary>
        /// The single list shown in the grid; parsing, removal and transfer all work on this
        /// instance, and being readonly it is never replaced.
        /// </summary>
        private readonly IList<ZALVEROPartItem> zalveroPartsList;
        private ICart cart;
        /// <summary>
        /// Loaded from the vendor each time ShowCatalog runs, updated with the account number
        /// during parsing, and serialized back on transfer.
        /// </summary>
        private ZALVEROVendorQualifier zalveroVendorQualifier;
        private IVehicle vehicle;
        private IVendor vendor;

        public ZALVEROCatalogController(IIMCCatalogModel aCatalogZALVEROComms, ZALVEROCatalogView aCatalogShellView)
        {
            zalveroCatalogComms = aCatalogZALVEROComms;
            catalogShellView = aCatalogShellView;
            zalveroPartsList = new List<ZALVEROPartItem>();
            // The grid is bound to the list before any parts arrive, so it starts empty; the
            // remove handler relies on grid rows lining up with this list.
            aCatalogShellView.ZALVEROGridViewDataSource = zalveroPartsList;
            WireUpView();
        }

        /// <summary>
        /// Show ZALVERO Catalog Shell
        /// </summary>
        /// <param name="aCart"></param>
        /// <param name="aVendorSettings"></param>
        /// <param name="vehicleObject"></param>
        /// <returns></returns>
        public DialogResult ShowCatalog(ICart aCart, IVendor aVendorSettings, IVehicle vehicleObject)
        {
            cart = aCart;
            vendor = aVendorSettings;
            vehicle = vehicleObject;
            // The qualifier and the title depend on the vendor and vehicle set just above, and
            // ShowDialog blocks until the dialog closes, so all later work happens in the event
            // handlers.
            InitVendorQualifiers();
            SetViewWindowTitle();
            SetZALVEROWebBrowserUrl();
            return catalogShellView.ShowDialog();
        }

        /// <summary>
        /// Initialize the ZALVEROVendorQualifier property from the vendor settings
        /// VendorQualifier may contain the LoginId and Password for the current user
        /// VendorQualifier may also be null
        /// </summary>
        private void InitVendorQualifiers()
        {
            zalveroVendorQualifier = Utilities.DeserializeHandlingNull<ZALVEROVendorQualifier>(vendor.Qualifier);
        }

        /// <summary>
        /// Wire up the Event Handlers
        /// </summary>
        private void WireUpView()
        {

            catalogShellView.TransferBrowserButtonClicked += BtnBrowserTransferClick;
            catalogShellView.TransferClicked += BtnTransferClick;
            catalogShellView.PartsListRemoveEvent += ZALVEROPartsListboxRemoveClickedEvent;
            catalogShellView.SwitchViewClicked += CatalogShellViewSwitchViewClicked;
            catalogShellView.DocumentCompletedEvent += WebBrowserEltaNoDocumentCompleted;
        }

        /// <summary>
        /// Event handler called when document inside the browser is completed.
        /// Removes the MechanicNet entries from the mainNav navigation element.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WebBrowserEltaNoDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // The browser can refuse access to the page's document; that exception is swallowed,
            // and the page is then shown unchanged.
            try
            {
                var browser = sender as WebBrowser;
                if (browser != null && browser.Document != null)
                {
                    // Entries under the page's mainNav element whose text starts with MechanicNet
                    // are blanked out, except those whose inner HTML is exactly that word, so bare
                    // text items stay; entries with no text, such as image-only links, stay too.
                    var element = browser.Document.GetElementById("mainNav");
                    if (element != null)
                    {
                        foreach (HtmlElement li in element.All)
                            if (li.InnerText != null && li.InnerText.StartsWith("MechanicNet") && li.InnerHtml != "MechanicNet")
                            {
                                li.OuterHtml = "";
                            }
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        /// <summary>
        /// Save ZALVERO part information to cart
        /// </summary>
        private void SaveZALVEROPartsToCart()
        {
            // Each listed part becomes a new cart item; the SKU-derived part number fills both
            // PartNumber and UpcCode, and prices and quantity are copied as parsed.
            foreach (var part in zalveroPartsList)
            {
                var partFromCart = cart.NewPartItem();
                partFromCart.PartNumber = part.PartNumber;
                partFromCart.Description = part.PartDescription;
                partFromCart.ManufacturerLineCode = part.LineCode;
                partFromCart.ManufacturerName = part.ManufacturerName;
                partFromCart.UpcCode = part.PartNumber;
                partFromCart.UnitList = part.UnitList;
                partFromCart.UnitCost = part.UnitCost;
                partFromCart.UnitCore = part.UnitCore;
                partFromCart.Quantity = part.Quantity;
                cart.Add(partFromCart);
            }
        }

        /// <summary>
        /// Sets the view's title from the vendor and the vehicle
        /// </summary>
        private void SetViewWindowTitle()
        {
                SetViewWindowTitle(vehicle.Year.ToString(), vehicle.Make, vehicle.Model, vehicle.Engine);
        }

        private void SetViewWindowTitle(string vehYear, string vehMake, string vehModel, string vehEngine)
        {
            string titleText = Resource.CatalogDescription;
            // The store name is added only when it isn't empty, and the vehicle text only when a
            // model is known; a vendor with an empty name and no model gives just the catalog
            // description.
            titleText = vendor.Name == String.Empty ? titleText : titleText + Resource.ZALVEROCatalogTitleStoreAddition + 
                vendor.Name;

            if (String.IsNullOrEmpty(vehModel) == false)
            {
                titleText += Resource.ZALVEROCatalogTitleVehicleAddition + vehYear + " " + vehMake + 
                    " " + vehModel + " " + vehEngine;
            }

            catalogShellView.Text = titleText;
        }

        /// <summary>
        /// Generates ZALVERO's punchout url and sets web browser source to the punchout url
        /// </summary>
        private void SetZALVEROWebBrowserUrl()
        {
            Cursor.Current = Cursors.WaitCursor;
            // The wait cursor is shown while the model builds the punchout URL for this vendor and
            // vehicle.
            catalogShellView.SetWebBrowserUrl(zalveroCatalogComms.SetZALVEROWebBrowserUrl(vendor, vehicle));
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Initialize View data grid view with the list of part items tracked by the ZALVERO Catalog
        /// </summary>
        private void SetViewData()
        {
            // Quantities are decimals, so the count is shown to one decimal place: items of 2 and
            // 1.5 give "Number of Items: 3.5".
            var numberOfItems = zalveroPartsList.Sum(lst => lst.Quantity);
            catalogShellView.NumberOfItems = string.Format("Number of Items: {0:0.0}", numberOfItems);
            // Assigning the same list again is what refreshes the grid after the list changes.
            catalogShellView.ZALVEROGridViewDataSource = zalveroPartsList;
        }

        /// <summary>
        /// Toogles the Item display
        /// </summary>
        private void CatalogShellViewSwitchViewClicked(object sender, EventArgs e)
        {
            // Passes the current number of parts to the view, which switches the item display.
            catalogShellView.SetViewButton(zalveroPartsList.Count);
        }

        /// <summary>
        /// Handles remove clicked event from within the parts list.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZALVEROPartsListboxRemoveClickedEvent(object sender, ZALVEROPartsEventArgs e)
        {
            // e.Index is used directly as a list position, so it must come from a grid row bound
            // to this list; an index out of range throws.
            int index = e.Index;
            ZALVEROPartItem removeItem = zalveroPartsList[index];
            zalveroPartsList.Remove(removeItem);
            SetViewData();
            // Transfer stays enabled only while at least one part is left.
            catalogShellView.TransferButtonEnabled = zalveroPartsList.Count > 0;
        }

        /// <summary>
        /// Transfer Button Click Event, persists the ZALVERO part items into the cart
        /// and saves the vendor qualifier
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnTransferClick(object sender, EventArgs e)
        {
            // Parts go to the cart first; then the qualifier, with any account number picked up
            // from the XML, is stored on the vendor.
            SaveZALVEROPartsToCart();
            vendor.Qualifier = Utilities.Serialize(zalveroVendorQualifier);
        }

        /// <summary>
        /// Transfer Event thats initable from the embedded browswer. Shows the transferred
        /// parts in the grid and saves the vehicle qualifier
        /// </summary>
        /// <param name="xmlString"></param>
        private void BtnBrowserTransferClick(string xmlString)
        {
            // Called with the XML the page hands over; the parts are listed first, and then the
            // model saves the vehicle's qualifier.
            DisplayPartsInDataGridView(xmlString);
            zalveroCatalogComms.SaveVehicleQualifier(vehicle);
        }

        private void DisplayPartsInDataGridView(string partXml)
        {
            ProcessXmlIntoZALVEROParts(zalveroPartsList, partXml);
            SetViewData();
            // The chained assignment sets both the Transfer and SwitchView buttons from the same
            // test, so both turn off when parsing leaves the list empty.
            catalogShellView.TransferButtonEnabled = catalogShellView.SwitchViewButtonEnabled = zalveroPartsList.Count > 0;
        }

        private static void AddRemoveItem(IList<ZALVEROPartItem> zalveroPartItemList, ZALVEROPartItem zalveroPartItem)
        {
            // List.Remove matches using the item type's equality. With a quantity above zero, an
            // equal entry already in the list is replaced and the item moves to the end. With zero
            // or less it is only dropped, which includes quantities that were missing or
            // unparsable.
            if (zalveroPartItem.Quantity > 0)
            {
                zalveroPartItemList.Remove(zalveroPartItem);   // Explicitly Remove it 
                zalveroPartItemList.Add(zalveroPartItem);
            }
            else
            {
                zalveroPartItemList.Remove(zalveroPartItem);
            }
        }

        private void ProcessXmlIntoZALVEROParts(IList<ZALVEROPartItem> zalveroPartItemList, string partXml)
        {
            var document = new XmlDocument();
            // With no resolver, LoadXml does not fetch DTDs or other external resources named in
            // the XML; text that is not well-formed still throws XmlException.
            document.XmlResolver = null;
            document.LoadXml(partXml);

            var nodeList = document.SelectNodes(ZALVEROCommsResource.XmlPartOrderInPath);
            var account = document.SelectSingleNode(string.Format("{0}/{1}", ZALVEROCommsResource.ItemStr, ZALVEROCommsResource.AccountNumberStr));
            // When no account node matches, the account number already in the qualifier is kept.
            if (account != null)
            {
                zalveroVendorQualifier.AccountNumber = account.InnerText;
            }

            if (nodeList != null)
            {
                ZALVEROPartItem zalveroPartItem;
                foreach (XmlNode xmlNode in nodeList)
                {
                    // PartNumber and Sku are both read from the SKU element; absent elements give
                    // empty strings or 0, following XmlHelper's fallbacks.
                    zalveroPartItem = new ZALVEROPartItem
                                      {
                                          LineCode = XmlHelper.XmlInnerText(xmlNode, ZALVEROCommsResource.LineCodeStr),
                                          PartNumber = XmlHelper.XmlInnerText(xmlNode, ZALVEROCommsResource.SKUStr),
                                          Sku = XmlHelper.XmlInnerText(xmlNode, ZALVEROCommsResource.SKUStr),
                                          OrderedAsNumber =
                                              XmlHelper.XmlInnerText(xmlNode, ZALVEROCommsResource.OrderedAsNumberStr),
                                          PartDescription =
                                              XmlHelper.XmlInnerText(xmlNode, ZALVEROCommsResource.DescriptionStr),
                                          ManufacturerName =
                                              XmlHelper.XmlInnerText(xmlNode, ZALVEROCommsResource.ManufacturerNameStr),
                                          Quantity = XmlHelper.XmlInnerDecimal(xmlNode, ZALVEROCommsResource.QuantityStr),
                                          DeliveryBranch =
                                              XmlHelper.XmlInnerText(xmlNode, ZALVEROCommsResource.DeliveryBranchStr),
                                          UnitList = XmlHelper.XmlInnerDecimal(xmlNode, ZALVEROCommsResource.UnitListStr),
                                          UnitCost = XmlHelper.XmlInnerDecimal(xmlNode, ZALVEROCommsResource.UnitCostStr),
                                          UnitCore = XmlHelper.XmlInnerDecimal(xmlNode, ZALVEROCommsResource.UnitCoreStr)
                                      };

                    AddRemoveItem(zalveroPartItemList, zalveroPartItem);
                }
            }
        }

    }
}
