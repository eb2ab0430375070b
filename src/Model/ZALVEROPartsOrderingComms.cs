/*
 * Runs price checks and part orders against the distributor's punch-out service. Each public
 * method does the same steps in order: it resets the parts' Found flags, deserializes the vendor
 * qualifier to get the login and account, builds request lines from the caller's parts, and then
 * calls the service through the proxy from GetZALVEROPunchoutService. The parts are filled in by
 * the handler given to that proxy. The handler loads the message body into an XmlDocument and
 * reads each line element into a lineItem or lineItemDetail through TraverseNodes. It then copies
 * prices, branch stock and Found flags onto every part whose number matches once spaces are
 * ignored. The order path also stores the confirmation number.
 */
namespace Renrizo.Catalog.EltaNo.Model
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Renrizo.Catalog.Framework.Common;
    using Renrizo.Catalog.Framework.Interfaces;
    using Renrizo.Catalog.EltaNo.Helpers;
    using Renrizo.Catalog.EltaNo.PunchoutIntegratorService;
    
    /// <summary>
    /// Contains communication methods with ZALVERO services for draft orders.
    /// </summary>
    internal class ZALVEROPartsOrderingComms : BaseComm
    {
        /// <summary>
        /// Performs the price check.
        /// </summary>
        /// <param name="partsList">The parts list.</param>
        /// <param name="vendor">The vendor qualifiers.</param>
        public void PerformPriceCheck(IPriceCheck partsList, IVendor vendor)
        {
            // An empty list is rejected before any flag is reset or any service call is made.
            if (partsList.Parts.Count < 1)
            {
                throw new CatalogException(ZALVEROCommsResource.PartsListEmptyStr);
            }

            // Every part starts as not found and only parts matched by a response line are set
            // again, so a part number the service never returns stays Found = false.
            InitializePriceCheckPartsStatus(partsList);
            var vendorQualifier = vendor.Qualifier.Deserialize<ZALVEROVendorQualifier>();
            // Each part becomes one request line carrying its number as both part and SKU number,
            // with empty line and ordered-as numbers.
            var lineItems = GetPriceCheckAvailabilityRequest(partsList);
            // The proxy takes the banner by ref and C# cannot pass a property by ref, so the
            // account number is copied to a local first.
            var banner = vendorQualifier.AccountNumber;
            lineItem[] responseLineItems;
            property[] properties = null;

            // The lambda captures partsList so the handler can write pricing straight onto the
            // caller's parts; the proxy is stored in the inherited PunchoutIntegratorService
            // property and replaced on every call.
            PunchoutIntegratorService = GetZALVEROPunchoutService(vendorQualifier.LoginId, vendorQualifier.Password, new EventHandler<MessageInspectorArgs>((sender, e) => OnPriceCheckResponseReceived(e, partsList)));
            // Pricing reaches partsList through the handler set above, which parses the response
            // message itself.
            PunchoutIntegratorService.pricingAndAvailability(ref banner, lineItems, ref properties, out responseLineItems);
        }

        /// <summary>
        /// Perform Parts Ordering.
        /// </summary>
        /// <param name="orderPartsList">The parts list.</param>
        /// <param name="vendor">The vendor qualifier.</param>
        public void PerformPartsOrdering(IOrder orderPartsList, IVendor vendor)
        {
            // Same empty-list guard as the price check: nothing is sent for an order with no
            // parts.
            if (orderPartsList.Parts.Count < 1)
            {
                throw new CatalogException(ZALVEROCommsResource.PartsListEmptyStr);
            }

            // Resetting Found first means a part is marked only if the order response echoes it
            // back and its flag is zero.
            InitializeOrderPartsStatus(orderPartsList);
            var vendorQualifier = vendor.Qualifier.Deserialize<ZALVEROVendorQualifier>();
            var lineItemSubmitOrders = GetAllPartOrderRequest(orderPartsList);
            property[] properties = null;
            
            // The handler captures orderPartsList so both the line results and the confirmation
            // number land on the caller's order.
            PunchoutIntegratorService = GetZALVEROPunchoutService(vendorQualifier.LoginId, vendorQualifier.Password, new EventHandler<MessageInspectorArgs>((sender, e) => OnOrderResponseReceived(e, orderPartsList)));
            string orderConfirmationNumber;
            lineItemDetail[] returnLineItem;
            codeType[] unshippedReasonCode;
            // The account number, order message and purchase order number go first, followed by an
            // empty string and two nulls; line results and the confirmation number are applied by
            // OnOrderResponseReceived from the message.
            PunchoutIntegratorService.submitOrder(
                vendorQualifier.AccountNumber,
                orderPartsList.OrderMessage,
                orderPartsList.PurchaseOrderNumber,
                string.Empty,
                null,
                null,
                lineItemSubmitOrders,
                ref properties,
                out orderConfirmationNumber,
                out returnLineItem,
                out unshippedReasonCode);
        }

        /// <summary>
        /// Retrieves the GetPriceAndAvailability response
        /// </summary>
        /// <param name="e">The event args</param>
        /// <param name="partsList">The parts request</param>
        private static void OnPriceCheckResponseReceived(MessageInspectorArgs e, IPriceCheck partsList)
        {
            var xmlMessageDoc = new System.Xml.XmlDocument();
            // Only the SOAP body is loaded: GetReaderAtBodyContents starts past the envelope and
            // ReadSubtree confines the reader to the current element. Under Mono the reader of a
            // rebuilt fault starts before that element, so it is moved onto it first.
            var bodyReader = e.Message.GetReaderAtBodyContents();
            bodyReader.MoveToContent();
            xmlMessageDoc.Load(bodyReader.ReadSubtree());
            // GetElementsByTagName matches the qualified name, so only elements written with the
            // upd1 prefix are found; the same elements under another prefix would give an empty
            // list and leave every part not found.
            System.Xml.XmlNodeList xmlNodeList = xmlMessageDoc.GetElementsByTagName(string.Format("{0}:{1}", new object[] { "upd1", ZALVEROCommsResource.XmlPartPriceAvailabilityStr }));
            // A list of lineItem sends TraverseNodes down its price-check branch.
            var lineItems = new List<lineItem>();
            // The document's own name table is passed so the namespace manager built inside shares
            // its atomized names.
            TraverseNodes(xmlNodeList, xmlMessageDoc.NameTable, "upd1", lineItems);
            InsertPricingInfoIntoPartsList(partsList, lineItems.ToArray());
        }

        /// <summary>
        /// Handles the OrderPart response.
        /// </summary>
        /// <param name="e">The event args.</param>
        /// <param name="orderPartsList">The part request.</param>
        private static void OnOrderResponseReceived(MessageInspectorArgs e, IOrder orderPartsList)
        {
            var xmlMessageDoc = new System.Xml.XmlDocument();
            var bodyReader = e.Message.GetReaderAtBodyContents();
            bodyReader.MoveToContent();
            xmlMessageDoc.Load(bodyReader.ReadSubtree());

            // Line results and the order number are found by separate element names, both looked
            // up with the upd1 prefix.
            System.Xml.XmlNodeList partOrderNodeList = xmlMessageDoc.GetElementsByTagName(string.Format("{0}:{1}", new object[] { "upd1", ZALVEROCommsResource.XmlPartOrderOutStr }));
            System.Xml.XmlNodeList transactionIdNodeList = xmlMessageDoc.GetElementsByTagName(string.Format("{0}:{1}", new object[] { "upd1", ZALVEROCommsResource.XmlZALVEROOrderNumberStr }));

            // A list of lineItemDetail sends TraverseNodes down its order branch.
            var lineItemDetails = new List<lineItemDetail>();
            TraverseNodes(partOrderNodeList, xmlMessageDoc.NameTable, "upd1", lineItemDetails);

            InsertPartOrderingInfoIntoPartsList(orderPartsList, lineItemDetails.ToArray());

            // With no order-number element, ConfirmationNumber keeps whatever value it had.
            if (transactionIdNodeList.Count > 0)
            {
                // Only trailing newlines, tabs and spaces are trimmed and leading whitespace is
                // kept; e.g. "A123\n\t" becomes "A123".
                orderPartsList.ConfirmationNumber = transactionIdNodeList[0].InnerText.TrimEnd(new[] { '\n', '\t', ' ' });
            }
        }

        /// <summary>
        /// Gets the price check availability request.
        /// </summary>
        /// <param name="partsList">The parts list.</param>
        /// <returns>Defines a part that we want to price check.</returns>
        private static lineItemCoreAtt[] GetPriceCheckAvailabilityRequest(IPriceCheck partsList)
        {
            // Quantity is cast to int before being sent as text; ToArray runs the projection once,
            // here.
            return partsList.Parts.Select(l => new lineItemCoreAtt { ZALVEROSkuNumber = l.PartNumber, partNumber = l.PartNumber, qtyRequested = ((int)l.QuantityRequested).ToString(), lineItemNumber = string.Empty, orderedAsNumber = string.Empty }).ToArray();
        }

        /// <summary>
        /// Gets the order part request.
        /// </summary>
        /// <param name="partsList">The parts list.</param>
        /// <returns>An array of part requests to order.</returns>
        private static lineItemSubmitOrder[] GetAllPartOrderRequest(IOrder partsList)
        {
            // The counter is local to this call and advanced inside the Select, so lines are
            // numbered 10, 20, 30… in part order every time; ToArray runs the projection before
            // the method returns.
            int index = 1;
            // Each part's LocationName is sent as the plant to order from and its Description as
            // the line comment; the part number fills the part, SKU and ordered-as fields alike.
            return partsList.Parts.Select(p => new lineItemSubmitOrder
               {
                   lineItemCoreAtt = new lineItemCoreAtt
                   {
                       lineItemNumber = (index++ * 10).ToString(),
                       partNumber = p.PartNumber,
                       ZALVEROSkuNumber = p.PartNumber,
                       orderedAsNumber = p.PartNumber,
                       qtyRequested = ((int)p.QuantityRequested).ToString()
                   },                   
                   plantRequestedFrom = p.LocationName,
                   LineItemOrderComment = p.Description
               }).ToArray();
        }

        /// <summary>
        /// Inserts the pricing info into parts list.
        /// </summary>
        /// <param name="partsList">The parts list.</param>
        /// <param name="response">The response.</param>
        private static void InsertPricingInfoIntoPartsList(IPriceCheck partsList, lineItem[] response)
        {
            // A null array is ignored, leaving every part not found from the earlier reset.
            if (response != null)
            {
                Array.ForEach(
                    response,
                    lineItem =>
                    {
                        // Every part with a matching number is updated, so duplicate entries of
                        // one number in the list each receive the same locations.
                        foreach (int i in FindPartIndeces(partsList, lineItem.partNumber))
                        {
                            InsertNewPriceCheckPartInfo(lineItem, partsList.Parts[i]);
                        }
                    });
            }
        }

        /// <summary>
        /// Initializes the part status for each part in the part request.
        /// </summary>
        /// <param name="partsList">The part request.</param>
        private static void InitializePriceCheckPartsStatus(IPriceCheck partsList)
        {
            // initially all parts are found to be false, then we will check if they have been found
            // in the response.
            foreach (var part in partsList.Parts)
            {
                part.Found = false;
            }
        }

        /// <summary>
        /// Initializes the part status for each part in the part request.
        /// </summary>
        /// <param name="partsList">The part request.</param>
        private static void InitializeOrderPartsStatus(IOrder partsList)
        {
            // initially all parts are found to be false, then we will check if they have been found
            // in the response.
            foreach (var part in partsList.Parts)
            {
                part.Found = false;
            }
        }

        /// <summary>
        /// Inserts the part ordering info into parts list.
        /// </summary>
        /// <param name="partsList">The parts list.</param>
        /// <param name="response">The response.</param>
        private static void InsertPartOrderingInfoIntoPartsList(IOrder partsList, lineItemDetail[] response)
        {
            // The array comes from a list that TraverseNodes fills, so it may be empty, leaving
            // every part not found.
            Array.ForEach(
                response,
                lineItemDetail =>
                {
                    // The part number used for matching is read from the nested lineItemCoreAtt
                    // block.
                    if (lineItemDetail.lineItemCoreAtt != null)
                    {
                        foreach (int i in FindPartIndeces(partsList, lineItemDetail.lineItemCoreAtt.partNumber))
                        {
                            InsertNewOrderPartInfo(lineItemDetail, partsList.Parts[i]);
                        }
                    }
                });
        }

        /// <summary>
        /// Inserts the new price check part info.
        /// </summary>
        /// <param name="lineItem">The line item.</param>
        /// <param name="part">The part.</param>
        private static void InsertNewPriceCheckPartInfo(lineItem lineItem, IPriceCheckPart part)
        {
            // userArea holds only branches with quantity above zero, because GetInventoryBalances
            // drops the rest, so the sum is positive exactly when at least one branch lists stock.
            // Example: branches reporting 3 and 0 keep only the 3, the sum is 3, and Found is
            // true.
            var availableQuantity = lineItem.userArea.Sum(ua => int.Parse(ua.availableQuantity));
            part.Found = availableQuantity > 0;
            if (part.Found)
            {
                // One location per stocked branch is created; every location gets the same
                // line-level list, customer and core prices, converted from float to decimal.
                Array.ForEach(
                    lineItem.userArea,
                    inventoryBalance =>
                    {
                        // The part creates the location, and AddLocation attaches it only after
                        // its fields are set.
                        var location = part.NewLocation();
                        location.Name = inventoryBalance.branch;
                        location.QuantityAvailable = decimal.Parse(inventoryBalance.availableQuantity);
                        location.UnitList = (decimal)lineItem.listPrice;
                        location.UnitCost = (decimal)lineItem.customerPrice;
                        location.UnitCore = (decimal)lineItem.corePrice;
                        part.AddLocation(location);
                    });
            }
            else
            {
                part.Found = false;
            }
        }

        /// <summary>
        /// Inserts the new order part info.
        /// </summary>
        /// <param name="lineItemDetail">The line item detail.</param>
        /// <param name="part">The part.</param>
        private static void InsertNewOrderPartInfo(lineItemDetail lineItemDetail, IOrderPart part)
        {
            // The ordered quantity is the service's echoed qtyRequested; int.Parse requires it to
            // be integer text, and a line without core attributes counts as 0.
            int quantityOrdered = lineItemDetail.lineItemCoreAtt != null ? int.Parse(lineItemDetail.lineItemCoreAtt.qtyRequested) : 0;
            // Found means flag 0. GetByte turns a missing or unreadable flag into 0, so such a
            // line also counts as found.
            part.Found = lineItemDetail.flag == 0;
            part.QuantityOrdered = quantityOrdered;
            // Prices come from GetPrice, which gives 0 for missing or unreadable text, so an
            // absent price shows as 0 on the part.
            part.UnitList = (decimal)lineItemDetail.listPrice;
            part.UnitCost = (decimal)lineItemDetail.customerPrice;
            part.UnitCore = (decimal)lineItemDetail.corePrice;
        }

        /// <summary>
        /// Finds the index of the part's entry in the list response received from the ZALVERO PartsOrderingService
        /// </summary>
        /// <param name="partsList">The initial parts entry list.</param>
        /// <param name="partNum">The part number.</param>
        /// <returns>An enumerable of integers.</returns>
        private static IEnumerable FindPartIndeces(IPriceCheck partsList, string partNum)
        {
            // Yields positions lazily, in list order, for every part whose number equals partNum
            // once all spaces are removed on both sides; e.g. "AB 12" matches "AB12". The result
            // is a non-generic IEnumerable, so callers unbox each index through foreach (int i).
            int index = 0;
            foreach (var part in partsList.Parts)
            {
                if (part.PartNumber.Replace(" ", string.Empty) == partNum.Replace(" ", string.Empty))
                {
                    yield return index;
                }

                index++;
            }
        }

        /// <summary>
        /// Finds the index of the part's entry in the list response received from the ZALVERO PartsOrderingService
        /// </summary>
        /// <param name="partsList">The initial parts entry list.</param>
        /// <param name="partNum">The part number.</param>
        /// <returns>An enumerable of integers.</returns>
        private static IEnumerable FindPartIndeces(IOrder partsList, string partNum)
        {
            // Same space-insensitive matching as the price-check overload, over an order's parts.
            int index = 0;
            foreach (var part in partsList.Parts)
            {
                if (part.PartNumber.Replace(" ", string.Empty) == partNum.Replace(" ", string.Empty))
                {
                    yield return index;
                }

                index++;
            }
        }

        /// <summary>
        /// Traverses response nodes and retrieves the associated properties.
        /// </summary>
        /// <typeparam name="T">The Type of property.</typeparam>
        /// <param name="nodes">The nodes.</param>
        /// <param name="xmlNameTable">The xml name table. The name table contains the names created by an XmlReader from an input stream, a user created XmlNamespaceManager, and all the names that we have set.</param>
        /// <param name="nspace">The name space.</param>
        /// <param name="lineItems">The price info obtained with in the nodes.</param>
        private static void TraverseNodes<T>(System.Xml.XmlNodeList nodes, System.Xml.XmlNameTable xmlNameTable, string nspace, T lineItems)
        {
            // One namespace manager serves every node, so the upd1 prefix in each XPath query
            // resolves to the service's data-type namespace.
            var nsManager = GetXmlNamespaceManager(nspace, xmlNameTable);
            // The branch is chosen from the runtime type of the list: an IList<lineItem> means
            // price-check lines with branch stock, and anything else is treated as an
            // IList<lineItemDetail>.
            var isPriceCheck = lineItems is IList<lineItem>;
            foreach (System.Xml.XmlNode node in nodes)
            {
                if (isPriceCheck)
                {
                    var lineItem = GetLineItem(node, nspace, nsManager);
                    // Branch stock rows are the node's direct upd1 user-area children; their
                    // filtered list becomes the line's userArea.
                    System.Xml.XmlNodeList inventoryBalanceList = node.SelectNodes(string.Format("{0}:{1}", new object[] { nspace, ZALVEROCommsResource.XmlUserAreaStr }), nsManager);
                    lineItem.userArea = GetInventoryBalances(nspace, nsManager, inventoryBalanceList).ToArray();
                    (lineItems as IList<lineItem>).Add(lineItem);
                }
                else
                {
                    // Order lines carry no branch list; instead each detail includes its nested
                    // core-attribute block.
                    var lineItemDetail = GetLineItemDetail(node, nspace, nsManager);
                    (lineItems as IList<lineItemDetail>).Add(lineItemDetail);
                }
            }
        }

        /// <summary>
        /// Gets the xml name space manager.
        /// </summary>
        /// <param name="nspace">The name space.</param>
        /// <param name="xmlNameTable">The xml name table.</param>
        /// <returns>A <see cref="System.Xml.XmlNamespaceManager"/></returns>
        private static System.Xml.XmlNamespaceManager GetXmlNamespaceManager(string nspace, System.Xml.XmlNameTable xmlNameTable)
        {
            var nsManager = new System.Xml.XmlNamespaceManager(xmlNameTable);
            // XPath prefixes resolve through this mapping rather than through the prefixes written
            // in the response, so SelectNodes finds elements in this namespace whatever prefix the
            // response uses, unlike the GetElementsByTagName lookups.
            nsManager.AddNamespace(nspace, ZALVEROCommsResource.ZalveroDataTypeNamespace);
            return nsManager;
        }

        /// <summary>
        /// Gets the inventory in a balance list within the user area xml node.
        /// </summary>
        /// <param name="nspace">The name space.</param>
        /// <param name="nsManager">The namespace manager.</param>
        /// <param name="nodeList">The node list.</param>
        /// <returns>A list of inventory balances.</returns>
        private static List<InventoryBalance> GetInventoryBalances(string nspace, System.Xml.XmlNamespaceManager nsManager, System.Xml.XmlNodeList nodeList)
        {
            var outputList = new List<InventoryBalance>();
            if (nodeList != null)
            {
                // A null node list gives an empty result.
                outputList.AddRange(nodeList.Cast<System.Xml.XmlNode>().Select(node =>
                    new InventoryBalance
                    {
                        branch = GetValue(node, nspace, ZALVEROCommsResource.XmlBranchStr, nsManager),
                        availableQuantity = GetValue(node, nspace, ZALVEROCommsResource.XmlAvailableQuantityStr, nsManager),
                    }));
            }

            // Branches with zero or negative stock are dropped; int.Parse requires each quantity
            // to be integer text. Example: quantities "4" and "0" keep only the first.
            return outputList.Where(ib => int.Parse(ib.availableQuantity) > 0).ToList();
        }

        /// <summary>
        /// Gets the xml inner text of the specified node path.
        /// </summary>
        /// <param name="node">The parent node.</param>
        /// <param name="nspace">The namespace.</param>
        /// <param name="nodeName">The name of the node in which we want the value.</param>
        /// <param name="nsManager">The XmlNamespaceManager.</param>
        /// <returns>Returns the xml contents of the node specified.</returns>
        private static string GetValue(System.Xml.XmlNode node, string nspace, string nodeName, System.Xml.XmlNamespaceManager nsManager)
        {
            // Paths are relative to node: nodeName X gives "upd1:X", a direct child. A caller may
            // put a nested path after the prefix, as GetLineItemAttribute does.
            var path = string.Format("{0}:{1}", new object[] { nspace, nodeName });
            return node.XmlInnerText(path, nsManager, nspace);
        }

        /// <summary>
        /// Builds a list of Line items.
        /// </summary>
        /// <param name="node">The node containing response info.</param>
        /// <param name="nspace">The name space.</param>
        /// <param name="nsManager">The namespace manager.</param>
        /// <returns>A list of <see cref="lineItem"/></returns>
        private static lineItem GetLineItem(System.Xml.XmlNode node, string nspace, System.Xml.XmlNamespaceManager nsManager)
        {
            // Text fields are copied as returned; prices pass through GetPrice and the flag
            // through GetByte, so missing values become 0 instead of throwing.
            return new lineItem
            {
                partNumber = GetValue(node, nspace, ZALVEROCommsResource.XmlPartNumberStr, nsManager),
                ZALVEROSkuNumber = GetValue(node, nspace, ZALVEROCommsResource.XmlSkuNumberStr, nsManager),
                orderedAsNumber = GetValue(node, nspace, ZALVEROCommsResource.XmlOrderedAsNumberStr, nsManager),
                qtyRequested = GetValue(node, nspace, ZALVEROCommsResource.XmlQtyRequestedStr, nsManager),
                partDescription = GetValue(node, nspace, ZALVEROCommsResource.XmlPartDescriptionStr, nsManager),
                brandOrManufacturer = GetValue(node, nspace, ZALVEROCommsResource.XmlBrandOrManufacturerStr, nsManager),
                customerPrice = GetPrice(GetValue(node, nspace, ZALVEROCommsResource.XmlCustomerPriceStr, nsManager)),
                listPrice = GetPrice(GetValue(node, nspace, ZALVEROCommsResource.XmlListPriceStr, nsManager)),
                corePrice = GetPrice(GetValue(node, nspace, ZALVEROCommsResource.XmlCorePriceStr, nsManager)),
                flag = GetByte(GetValue(node, nspace, ZALVEROCommsResource.XmlFlagStr, nsManager))
            };
        }

        /// <summary>
        /// Gets the line item detail.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="nspace">The namespace.</param>
        /// <param name="nsManager">The namespace manager.</param>
        /// <returns>A <see cref="lineItemDetail"/></returns>
        private static lineItemDetail GetLineItemDetail(System.Xml.XmlNode node, string nspace, System.Xml.XmlNamespaceManager nsManager)
        {
            // Prices and the flag are mapped the same way as in GetLineItem, with the shipping
            // plant and the nested core-attribute fields added.
            return new lineItemDetail
            {
                brandOrManufacturer = GetValue(node, nspace, ZALVEROCommsResource.XmlBrandOrManufacturerStr, nsManager),
                corePrice = GetPrice(GetValue(node, nspace, ZALVEROCommsResource.XmlCorePriceStr, nsManager)),
                customerPrice = GetPrice(GetValue(node, nspace, ZALVEROCommsResource.XmlCustomerPriceStr, nsManager)),
                listPrice = GetPrice(GetValue(node, nspace, ZALVEROCommsResource.XmlListPriceStr, nsManager)),
                flag = GetByte(GetValue(node, nspace, ZALVEROCommsResource.XmlFlagStr, nsManager)),
                partDescription = GetValue(node, nspace, ZALVEROCommsResource.XmlPartDescriptionStr, nsManager),
                plantShippedFrom = GetValue(node, nspace, ZALVEROCommsResource.XmlPlantShippedFromStr, nsManager),
                lineItemCoreAtt = GetLineItemAttribute(nspace, node, nsManager)
            };
        }

        /// <summary>
        /// Always returns a new lineItemCoreAtt, so every parsed order line has this block set.
        /// </summary>
        private static lineItemCoreAtt GetLineItemAttribute(string nspace, System.Xml.XmlNode node, System.Xml.XmlNamespaceManager nsManager)
        {
            // This is the middle of a two-step path: GetValue adds the leading prefix, so each
            // field is read from "upd1:<core>/upd1:<field>", a child of the node's core-attribute
            // element.
            var lineItemCoreAttribute = ZALVEROCommsResource.XmlLineItemCoreAttStr + "/" + nspace + ":";

            return new lineItemCoreAtt
            {
                ZALVEROSkuNumber = GetValue(node, nspace, lineItemCoreAttribute + ZALVEROCommsResource.XmlSkuNumberStr, nsManager),
                lineItemNumber = GetValue(node, nspace, lineItemCoreAttribute + ZALVEROCommsResource.XmlLineItemNumberStr, nsManager),
                orderedAsNumber = GetValue(node, nspace, lineItemCoreAttribute + ZALVEROCommsResource.XmlOrderedAsNumberStr, nsManager),
                partNumber = GetValue(node, nspace, lineItemCoreAttribute + ZALVEROCommsResource.XmlPartNumberStr, nsManager),
                qtyRequested = GetValue(node, nspace, lineItemCoreAttribute + ZALVEROCommsResource.XmlQtyRequestedStr, nsManager)
            };
        }

        /// <summary>
        /// Gets the byte converted from a string value.
        /// </summary>
        /// <param name="flag">The string Convert to a byte.</param>
        /// <returns>A byte value</returns>
        private static sbyte GetByte(string flag)
        {
            sbyte value;
            // Empty, non-numeric or out-of-range text (outside -128 to 127) gives 0; e.g. "1"
            // gives 1 and "200" gives 0.
            if (!string.IsNullOrEmpty(flag) && sbyte.TryParse(flag, out value))
            {
                return value;
            }

            return 0;
        }

        /// <summary>
        /// Gets the price converted from a string value.
        /// </summary>
        /// <param name="price">The string convert to a price.</param>
        /// <returns>The price from a string value</returns>
        private static float GetPrice(string price)
        {
            float value;
            // Dollar signs are removed before parsing the service's dot-decimal text whatever the
            // current culture; e.g. "$12.50" gives 12.5, while empty or unreadable text gives 0.
            if (!string.IsNullOrEmpty(price) && float.TryParse(price.Replace("$", string.Empty), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }

            return 0.00f;
        }
    }
}
