/*
 * Stand-in for ZALVERO's shop-management web service and its punch-out page, which are not to be
 * had here. It listens on a loopback address and answers from a small data file of accounts and
 * parts (data.xml):
 *  - POST: the three operations of ZALVEROShopManagementPortType as SOAP 1.1, told apart by the
 *    body's wrapper element; the caller is the one named by the WS-Security UsernameToken.
 *    authenticateUser answers a status ("0" for a known login and password) and a status message;
 *    pricingAndAvailability and submitOrder answer upd1: elements, and a fault for an unknown
 *    login or a wrong password.
 *  - GET .../PunchoutPage.aspx: the punch-out page for the login and password (tUID, tPWD) and the
 *    vehicle in its address, listing the parts with a quantity box each; its Transfer button hands
 *    the picked parts to the hosting window as window.external.OnCopyToWO(xml).
 */
namespace ZALVEROService
{
    using System;
    using System.Collections.Specialized;
    using System.Globalization;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Threading;
    using System.Xml.Linq;

    /// <summary>
    /// Serves the stand-in service and page on one HTTP prefix.
    /// </summary>
    public class ServiceStandIn
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace ServiceNs = "http://shopmanagement.service.ml.zalvero.com";
        private static readonly XNamespace DataTypesNs = "http://shopmanagement.datatypes.ml.zalvero.com";
        private static readonly XNamespace Upd1 = "http://catalog/data";

        private readonly HttpListener listener = new HttpListener();
        private readonly XElement data;
        private int orderCount;

        /// <summary>
        /// Prepares the stand-in to listen on the prefix, e.g. http://127.0.0.1:18090/.
        /// </summary>
        public ServiceStandIn(string prefix, string dataFile)
        {
            listener.Prefixes.Add(prefix);
            data = XElement.Load(dataFile);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var status = 200;
            var contentType = "text/xml; charset=utf-8";
            string body;
            try
            {
                if (context.Request.HttpMethod == "GET")
                {
                    contentType = "text/html; charset=utf-8";
                    body = PunchoutPage(context.Request.Url.AbsolutePath, context.Request.QueryString, out status);
                }
                else
                {
                    body = Answer(XDocument.Load(context.Request.InputStream), out status);
                }
            }
            catch (Exception e)
            {
                status = 500;
                body = Fault("Server", e.Message);
            }

            var bytes = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private string Answer(XDocument request, out int status)
        {
            status = 200;
            var token = request.Descendants().FirstOrDefault(e => e.Name.LocalName == "UsernameToken");
            var login = Text(token, "Username");
            var password = Text(token, "Password");
            var operation = request.Descendants(Soap + "Body").Elements().First();
            var account = data.Elements("account").FirstOrDefault(a => (string)a.Attribute("login") == login);
            var passwordMatches = account != null && (string)account.Attribute("password") == password;

            if (operation.Name.LocalName == "authenticateUserRequest")
            {
                var message = account == null ? string.Format("Unknown login '{0}'.", login)
                    : passwordMatches ? "Login accepted." : "The password does not match the login.";
                return Envelope(new XElement(
                    ServiceNs + "authenticateUserResponse",
                    new XElement(DataTypesNs + "status", account == null ? "1" : passwordMatches ? "0" : "2"),
                    new XElement(DataTypesNs + "statusMessage", message)));
            }

            if (!passwordMatches)
            {
                status = 500;
                return Fault("Client", account == null ? string.Format("Unknown login '{0}'.", login) : "The password does not match the login.");
            }

            switch (operation.Name.LocalName)
            {
                case "pricingAndAvailabilityRequest":
                    return Envelope(new XElement(
                        ServiceNs + "pricingAndAvailabilityResponse",
                        new XAttribute(XNamespace.Xmlns + "upd1", Upd1.NamespaceName),
                        operation.Elements().Where(e => e.Name.LocalName == "part").Select(PriceAvailability)));
                case "submitOrderRequest":
                    var orderNumber = string.Format("ZO{0}-{1:yyMMddHHmmss}-{2}", account.Attribute("number").Value, DateTime.UtcNow, Interlocked.Increment(ref orderCount));
                    return Envelope(new XElement(
                        ServiceNs + "submitOrderResponse",
                        new XAttribute(XNamespace.Xmlns + "upd1", Upd1.NamespaceName),
                        new XElement(Upd1 + "OrderNumber", orderNumber),
                        operation.Elements().Where(e => e.Name.LocalName == "partOrderIn").Select(OrderLine)));
                default:
                    status = 500;
                    return Fault("Client", "Unknown operation " + operation.Name.LocalName);
            }
        }

        /// <summary>
        /// One line of prices and stock per branch; an unknown part has no stock.
        /// </summary>
        private XElement PriceAvailability(XElement requested)
        {
            var partNumber = Text(requested, "partNumber");
            var part = FindPart(partNumber);
            return new XElement(
                Upd1 + "PartPriceAvailability",
                PartFields(part, partNumber),
                new XElement(Upd1 + "QtyRequested", Text(requested, "qtyRequested")),
                new XElement(Upd1 + "Flag", part == null ? 1 : 0),
                part == null ? null : part.Elements("stock").Select(s => new XElement(
                    Upd1 + "UserArea",
                    new XElement(Upd1 + "Branch", s.Attribute("branch").Value),
                    new XElement(Upd1 + "AvailableQuantity", s.Attribute("quantity").Value))));
        }

        /// <summary>
        /// One ordered line: flag 0 where a branch, the requested one first, stocks the quantity,
        /// 1 for an unknown part and 2 where no branch stocks enough.
        /// </summary>
        private XElement OrderLine(XElement line)
        {
            var core = line.Elements().First(e => e.Name.LocalName == "lineItemCoreAtt");
            var partNumber = Text(core, "partNumber");
            var quantity = int.Parse(Text(core, "qtyRequested"), CultureInfo.InvariantCulture);
            var plant = Text(line, "plantRequestedFrom");
            var part = FindPart(partNumber);
            var branch = part == null ? null : part.Elements("stock")
                .OrderBy(s => (string)s.Attribute("branch") == plant ? 0 : 1)
                .FirstOrDefault(s => (int)s.Attribute("quantity") >= quantity);
            return new XElement(
                Upd1 + "PartOrderOut",
                new XElement(
                    Upd1 + "CoreAttribute",
                    new XElement(Upd1 + "LineItemNumber", Text(core, "lineItemNumber")),
                    new XElement(Upd1 + "PartNumber", part == null ? partNumber : part.Attribute("number").Value),
                    new XElement(Upd1 + "SKUNumber", Text(core, "ZALVEROSkuNumber")),
                    new XElement(Upd1 + "OrderedAs", Text(core, "orderedAsNumber")),
                    new XElement(Upd1 + "QtyRequested", quantity)),
                PartFields(part, partNumber),
                new XElement(Upd1 + "Plant", branch == null ? plant : branch.Attribute("branch").Value),
                new XElement(Upd1 + "Flag", part == null ? 1 : branch == null ? 2 : 0));
        }

        private static object[] PartFields(XElement part, string partNumber)
        {
            return new object[]
            {
                new XElement(Upd1 + "PartNumber", part == null ? partNumber : part.Attribute("number").Value),
                new XElement(Upd1 + "Description", part == null ? string.Empty : part.Attribute("description").Value),
                new XElement(Upd1 + "BrandOrManufacturer", part == null ? string.Empty : part.Attribute("brand").Value),
                new XElement(Upd1 + "ListPrice", Price(part, "list")),
                new XElement(Upd1 + "CustomerPrice", Price(part, "customer")),
                new XElement(Upd1 + "CorePrice", Price(part, "core"))
            };
        }

        private static string Price(XElement part, string name)
        {
            return part == null ? "$0.00" : "$" + ((decimal)part.Attribute(name)).ToString("0.00", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Finds a part of the data file by its number, spaces and case aside.
        /// </summary>
        private XElement FindPart(string partNumber)
        {
            Func<string, string> key = n => (n ?? string.Empty).Replace(" ", string.Empty).ToUpperInvariant();
            return data.Elements("part").FirstOrDefault(p => key(p.Attribute("number").Value) == key(partNumber));
        }

        private static string Text(XElement parent, string localName)
        {
            var element = parent == null ? null : parent.Elements().FirstOrDefault(e => e.Name.LocalName == localName);
            return element == null ? string.Empty : element.Value.Trim();
        }

        private static string Envelope(XElement body)
        {
            return new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap.NamespaceName), new XElement(Soap + "Body", body)).ToString(SaveOptions.DisableFormatting);
        }

        private static string Fault(string code, string text)
        {
            return Envelope(new XElement(Soap + "Fault", new XElement("faultcode", code), new XElement("faultstring", text)));
        }

        private string PunchoutPage(string path, NameValueCollection query, out int status)
        {
            status = 404;
            if (!path.EndsWith("/PunchoutPage.aspx", StringComparison.OrdinalIgnoreCase))
            {
                return "<html><body>Not found</body></html>";
            }

            status = 403;
            var account = data.Elements("account").FirstOrDefault(a => (string)a.Attribute("login") == query["tUID"] && (string)a.Attribute("password") == query["tPWD"]);
            if (account == null)
            {
                return "<html><body>Unknown login or wrong password.</body></html>";
            }

            status = 200;
            var vehicle = string.Join(" ", new[] { "yearKey", "makeCode", "modelCode", "engineCode" }.Select(k => query[k]).Where(v => !string.IsNullOrEmpty(v)));
            var page = new StringBuilder();
            page.Append("<html><head><title>ZALVERO punch-out</title><script>\n");
            page.Append("function transfer(){var xml='<Order><PunchInOrder>';var rows=document.getElementsByTagName('tr');\n");
            page.Append("for(var i=0;i<rows.length;i++){var box=rows[i].getElementsByTagName('input');var n=box.length?Number(box[0].value):0;\n");
            page.Append("if(n>0){xml+=rows[i].getAttribute('data-item').replace('{q}',n);}}\n");
            page.Append("window.external.OnCopyToWO(xml+'</PunchInOrder></Order>');}\n</script></head><body>\n");
            page.AppendFormat("<h1>Parts for {0}</h1><p>Account {1}</p><table>\n", WebUtility.HtmlEncode(vehicle), WebUtility.HtmlEncode(account.Attribute("number").Value));
            foreach (var part in data.Elements("part"))
            {
                var stock = part.Elements("stock").FirstOrDefault(s => (int)s.Attribute("quantity") > 0) ?? part.Elements("stock").First();
                var item = new XElement(
                    "Item",
                    new XElement("LineCode", part.Attribute("brand").Value.Substring(0, 3).ToUpperInvariant()),
                    new XElement("SKU", part.Attribute("number").Value),
                    new XElement("OrderedAs", part.Attribute("number").Value),
                    new XElement("Description", part.Attribute("description").Value),
                    new XElement("Brand", part.Attribute("brand").Value),
                    new XElement("Quantity", "{q}"),
                    new XElement("Branch", stock.Attribute("branch").Value),
                    new XElement("UnitList", part.Attribute("list").Value),
                    new XElement("UnitCost", part.Attribute("customer").Value),
                    new XElement("UnitCore", part.Attribute("core").Value),
                    new XElement("AccountNumber", account.Attribute("number").Value));
                page.AppendFormat(
                    "<tr data-item=\"{0}\"><td>{1}</td><td>{2}</td><td>{3}</td><td><input size=\"3\" value=\"0\"></td></tr>\n",
                    WebUtility.HtmlEncode(item.ToString(SaveOptions.DisableFormatting)),
                    WebUtility.HtmlEncode(part.Attribute("number").Value),
                    WebUtility.HtmlEncode(part.Attribute("description").Value),
                    WebUtility.HtmlEncode(part.Attribute("customer").Value));
            }

            page.Append("</table><button onclick=\"transfer()\">Transfer</button></body></html>\n");
            return page.ToString();
        }
    }
}
