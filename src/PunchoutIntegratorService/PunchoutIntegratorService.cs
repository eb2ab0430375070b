namespace Renrizo.Catalog.EltaNo.PunchoutIntegratorService {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://shopmanagement.datatypes.ml.zalvero.com")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.2022")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class lineItemCoreAtt : object, System.ComponentModel.INotifyPropertyChanged {
        private string lineItemNumberField;
        private string partNumberField;
        private string zalveRoSkuNumberField;
        private string orderedAsNumberField;
        private string qtyRequestedField;
        private property[] propertiesField;
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string lineItemNumber {
            get {
                return this.lineItemNumberField;
            }
            set {
                this.lineItemNumberField = value;
                this.RaisePropertyChanged("lineItemNumber");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string partNumber {
            get {
                return this.partNumberField;
            }
            set {
                this.partNumberField = value;
                this.RaisePropertyChanged("partNumber");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ZALVEROSkuNumber {
            get {
                return this.zalveRoSkuNumberField;
            }
            set {
                this.zalveRoSkuNumberField = value;
                this.RaisePropertyChanged("ZALVEROSkuNumber");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string orderedAsNumber {
            get {
                return this.orderedAsNumberField;
            }
            set {
                this.orderedAsNumberField = value;
                this.RaisePropertyChanged("orderedAsNumber");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=4)]
        public string qtyRequested {
            get {
                return this.qtyRequestedField;
            }
            set {
                this.qtyRequestedField = value;
                this.RaisePropertyChanged("qtyRequested");
            }
        }
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public property[] properties {
            get {
                return this.propertiesField;
            }
            set {
                this.propertiesField = value;
                this.RaisePropertyChanged("properties");
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://shopmanagement.datatypes.ml.zalvero.com")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.2022")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class lineItemSubmitOrder : object, System.ComponentModel.INotifyPropertyChanged {
        private lineItemCoreAtt lineItemCoreAttField;
        private string plantRequestedFromField;
        private string lineItemOrderCommentField;
        private property[] propertiesField;
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public lineItemCoreAtt lineItemCoreAtt {
            get {
                return this.lineItemCoreAttField;
            }
            set {
                this.lineItemCoreAttField = value;
                this.RaisePropertyChanged("lineItemCoreAtt");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string plantRequestedFrom {
            get {
                return this.plantRequestedFromField;
            }
            set {
                this.plantRequestedFromField = value;
                this.RaisePropertyChanged("plantRequestedFrom");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string LineItemOrderComment {
            get {
                return this.lineItemOrderCommentField;
            }
            set {
                this.lineItemOrderCommentField = value;
                this.RaisePropertyChanged("LineItemOrderComment");
            }
        }
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public property[] properties {
            get {
                return this.propertiesField;
            }
            set {
                this.propertiesField = value;
                this.RaisePropertyChanged("properties");
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://shopmanagement.datatypes.ml.zalvero.com")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.2022")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class customerAddress : object, System.ComponentModel.INotifyPropertyChanged {
        private string addressLine1Field;
        private string addressLine2Field;
        private string addressLine3Field;
        private string cityField;
        private string stateField;
        private string countryField;
        private string zipField;
        private property[] propertiesField;
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string addressLine1 {
            get {
                return this.addressLine1Field;
            }
            set {
                this.addressLine1Field = value;
                this.RaisePropertyChanged("addressLine1");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string addressLine2 {
            get {
                return this.addressLine2Field;
            }
            set {
                this.addressLine2Field = value;
                this.RaisePropertyChanged("addressLine2");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string addressLine3 {
            get {
                return this.addressLine3Field;
            }
            set {
                this.addressLine3Field = value;
                this.RaisePropertyChanged("addressLine3");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string city {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
                this.RaisePropertyChanged("city");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
                this.RaisePropertyChanged("state");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
                this.RaisePropertyChanged("country");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string zip {
            get {
                return this.zipField;
            }
            set {
                this.zipField = value;
                this.RaisePropertyChanged("zip");
            }
        }
        [System.Xml.Serialization.XmlArrayAttribute(Order=7)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public property[] properties {
            get {
                return this.propertiesField;
            }
            set {
                this.propertiesField = value;
                this.RaisePropertyChanged("properties");
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="submitOrderRequest", WrapperNamespace="http://shopmanagement.service.ml.zalvero.com")]
    public class submitOrderRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://shopmanagement.datatypes.ml.zalvero.com", Order=0)]
        public string accountNumber;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://shopmanagement.datatypes.ml.zalvero.com", Order=1)]
        public string orderComment;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://shopmanagement.datatypes.ml.zalvero.com", Order=2)]
        public string PONumber;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://shopmanagement.datatypes.ml.zalvero.com", Order=3)]
        public string shipment;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://shopmanagement.datatypes.ml.zalvero.com", Order=4)]
        public contact shipTo;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://shopmanagement.datatypes.ml.zalvero.com", Order=5)]
        public customerAddress customerAddress;
        [System.Xml.Serialization.XmlElementAttribute("partOrderIn")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://shopmanagement.datatypes.ml.zalvero.com", Order=6)]
        public lineItemSubmitOrder[] partOrderIn;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://shopmanagement.datatypes.ml.zalvero.com", Order=7)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public property[] properties;
        public submitOrderRequest() {
        }
        public submitOrderRequest(string accountNumber, string orderComment, string PONumber, string shipment, contact shipTo, customerAddress customerAddress, lineItemSubmitOrder[] partOrderIn,
                    property[] properties) {
            this.accountNumber = accountNumber;
            this.orderComment = orderComment;
            this.PONumber = PONumber;
            this.shipment = shipment;
            this.shipTo = shipTo;
            this.customerAddress = customerAddress;
            this.partOrderIn = partOrderIn;
            this.properties = properties;
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="submitOrderResponse", WrapperNamespace="http://shopmanagement.service.ml.zalvero.com")]
    public class submitOrderResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://shopmanagement.datatypes.ml.zalvero.com", Order=0)]
        public string ZALVEROOrderNumber;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://shopmanagement.datatypes.ml.zalvero.com", Order=1)]
        public string plantRequestedFrom;
        [System.Xml.Serialization.XmlElementAttribute("partOrderOut")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://shopmanagement.datatypes.ml.zalvero.com", Order=2)]
        public lineItemDetail[] partOrderOut;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://shopmanagement.datatypes.ml.zalvero.com", Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public property[] properties;
        [System.Xml.Serialization.XmlArrayItemAttribute("message")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://shopmanagement.datatypes.ml.zalvero.com", Order=4)]
        public codeType[] messages;
        public submitOrderResponse() {
        }
        public submitOrderResponse(string ZALVEROOrderNumber, string plantRequestedFrom, lineItemDetail[] partOrderOut, property[] properties, codeType[] messages) {
            this.ZALVEROOrderNumber = ZALVEROOrderNumber;
            this.plantRequestedFrom = plantRequestedFrom;
            this.partOrderOut = partOrderOut;
            this.properties = properties;
            this.messages = messages;
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="pricingAndAvailabilityRequest", WrapperNamespace="http://shopmanagement.service.ml.zalvero.com")]
    public class pricingAndAvailabilityRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://shopmanagement.datatypes.ml.zalvero.com", Order=0)]
        public string accountNumber;
        [System.Xml.Serialization.XmlElementAttribute("part")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://shopmanagement.datatypes.ml.zalvero.com", Order=1)]
        public lineItemCoreAtt[] part;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://shopmanagement.datatypes.ml.zalvero.com", Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public property[] properties;
        public pricingAndAvailabilityRequest() {
        }
        public pricingAndAvailabilityRequest(string accountNumber, lineItemCoreAtt[] part, property[] properties) {
            this.accountNumber = accountNumber;
            this.part = part;
            this.properties = properties;
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="pricingAndAvailabilityResponse", WrapperNamespace="http://shopmanagement.service.ml.zalvero.com")]
    public class pricingAndAvailabilityResponse {
        [System.Xml.Serialization.XmlArrayItemAttribute("message")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://shopmanagement.datatypes.ml.zalvero.com", Order=0)]
        public codeType[] messages;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://shopmanagement.datatypes.ml.zalvero.com", Order=1)]
        public string accountNumber;
        [System.Xml.Serialization.XmlElementAttribute("partPriceAvailability")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://shopmanagement.datatypes.ml.zalvero.com", Order=2)]
        public lineItem[] partPriceAvailability;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://shopmanagement.datatypes.ml.zalvero.com", Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public property[] properties;
        public pricingAndAvailabilityResponse() {
        }
        public pricingAndAvailabilityResponse(codeType[] messages, string accountNumber, lineItem[] partPriceAvailability, property[] properties) {
            this.messages = messages;
            this.accountNumber = accountNumber;
            this.partPriceAvailability = partPriceAvailability;
            this.properties = properties;
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="authenticateUserRequest", WrapperNamespace="http://shopmanagement.service.ml.zalvero.com")]
    public class authenticateUserRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://shopmanagement.datatypes.ml.zalvero.com", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public property[] properties;
        public authenticateUserRequest() {
        }
        public authenticateUserRequest(property[] properties) {
            this.properties = properties;
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="authenticateUserResponse", WrapperNamespace="http://shopmanagement.service.ml.zalvero.com")]
    public class authenticateUserResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://shopmanagement.datatypes.ml.zalvero.com", Order=0)]
        public string status;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://shopmanagement.datatypes.ml.zalvero.com", Order=1)]
        public string statusMessage;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://shopmanagement.datatypes.ml.zalvero.com", Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public property[] properties;
        public authenticateUserResponse() {
        }
        public authenticateUserResponse(string status, string statusMessage, property[] properties) {
            this.status = status;
            this.statusMessage = statusMessage;
            this.properties = properties;
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class MCShopManagementPortTypeClient : System.ServiceModel.ClientBase<ZALVEROShopManagementPortType>, ZALVEROShopManagementPortType {
        public MCShopManagementPortTypeClient() {
        }
        public MCShopManagementPortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        public MCShopManagementPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        public MCShopManagementPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        public MCShopManagementPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        submitOrderResponse ZALVEROShopManagementPortType.submitOrder(submitOrderRequest request) {
            return base.Channel.submitOrder(request);
        }
        public string submitOrder(string accountNumber, string orderComment, string PONumber, string shipment, contact shipTo, customerAddress customerAddress, lineItemSubmitOrder[] partOrderIn, ref property[] properties, out string plantRequestedFrom, out lineItemDetail[] partOrderOut, out codeType[] messages) {
            submitOrderRequest inValue = new submitOrderRequest();
            inValue.accountNumber = accountNumber;
            inValue.orderComment = orderComment;
            inValue.PONumber = PONumber;
            inValue.shipment = shipment;
            inValue.shipTo = shipTo;
            inValue.customerAddress = customerAddress;
            inValue.partOrderIn = partOrderIn;
            inValue.properties = properties;
            submitOrderResponse retVal = ((ZALVEROShopManagementPortType)(this)).submitOrder(inValue);
            plantRequestedFrom = retVal.plantRequestedFrom;
            partOrderOut = retVal.partOrderOut;
            properties = retVal.properties;
            messages = retVal.messages;
            return retVal.ZALVEROOrderNumber;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        pricingAndAvailabilityResponse ZALVEROShopManagementPortType.pricingAndAvailability(pricingAndAvailabilityRequest request) {
            return base.Channel.pricingAndAvailability(request);
        }
        public codeType[] pricingAndAvailability(ref string accountNumber, lineItemCoreAtt[] part, ref property[] properties, out lineItem[] partPriceAvailability) {
            pricingAndAvailabilityRequest inValue = new pricingAndAvailabilityRequest();
            inValue.accountNumber = accountNumber;
            inValue.part = part;
            inValue.properties = properties;
            pricingAndAvailabilityResponse retVal = ((ZALVEROShopManagementPortType)(this)).pricingAndAvailability(inValue);
            accountNumber = retVal.accountNumber;
            partPriceAvailability = retVal.partPriceAvailability;
            properties = retVal.properties;
            return retVal.messages;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        authenticateUserResponse ZALVEROShopManagementPortType.authenticateUser(authenticateUserRequest request) {
            return base.Channel.authenticateUser(request);
        }
        public string authenticateUser(ref property[] properties, out string statusMessage) {
            authenticateUserRequest inValue = new authenticateUserRequest();
            inValue.properties = properties;
            authenticateUserResponse retVal = ((ZALVEROShopManagementPortType)(this)).authenticateUser(inValue);
            statusMessage = retVal.statusMessage;
            properties = retVal.properties;
            return retVal.status;
        }
    }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://shopmanagement.datatypes.ml.zalvero.com")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.2022")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class property {
    }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://shopmanagement.datatypes.ml.zalvero.com")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.2022")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class contact {
    }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://shopmanagement.datatypes.ml.zalvero.com")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.2022")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class codeType {
    }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://shopmanagement.datatypes.ml.zalvero.com")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.2022")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class lineItem : object, System.ComponentModel.INotifyPropertyChanged {
        private string partNumberField;
        private string zalveRoSkuNumberField;
        private string orderedAsNumberField;
        private string qtyRequestedField;
        private string partDescriptionField;
        private string brandOrManufacturerField;
        private float customerPriceField;
        private float listPriceField;
        private float corePriceField;
        private sbyte flagField;
        private InventoryBalance[] userAreaField;
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string partNumber {
            get {
                return this.partNumberField;
            }
            set {
                this.partNumberField = value;
                this.RaisePropertyChanged("partNumber");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ZALVEROSkuNumber {
            get {
                return this.zalveRoSkuNumberField;
            }
            set {
                this.zalveRoSkuNumberField = value;
                this.RaisePropertyChanged("ZALVEROSkuNumber");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string orderedAsNumber {
            get {
                return this.orderedAsNumberField;
            }
            set {
                this.orderedAsNumberField = value;
                this.RaisePropertyChanged("orderedAsNumber");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string qtyRequested {
            get {
                return this.qtyRequestedField;
            }
            set {
                this.qtyRequestedField = value;
                this.RaisePropertyChanged("qtyRequested");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string partDescription {
            get {
                return this.partDescriptionField;
            }
            set {
                this.partDescriptionField = value;
                this.RaisePropertyChanged("partDescription");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string brandOrManufacturer {
            get {
                return this.brandOrManufacturerField;
            }
            set {
                this.brandOrManufacturerField = value;
                this.RaisePropertyChanged("brandOrManufacturer");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public float customerPrice {
            get {
                return this.customerPriceField;
            }
            set {
                this.customerPriceField = value;
                this.RaisePropertyChanged("customerPrice");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public float listPrice {
            get {
                return this.listPriceField;
            }
            set {
                this.listPriceField = value;
                this.RaisePropertyChanged("listPrice");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public float corePrice {
            get {
                return this.corePriceField;
            }
            set {
                this.corePriceField = value;
                this.RaisePropertyChanged("corePrice");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public sbyte flag {
            get {
                return this.flagField;
            }
            set {
                this.flagField = value;
                this.RaisePropertyChanged("flag");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("userArea", Order=10)]
        public InventoryBalance[] userArea {
            get {
                return this.userAreaField;
            }
            set {
                this.userAreaField = value;
                this.RaisePropertyChanged("userArea");
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://shopmanagement.datatypes.ml.zalvero.com")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.2022")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class lineItemDetail : object, System.ComponentModel.INotifyPropertyChanged {
        private lineItemCoreAtt lineItemCoreAttField;
        private string brandOrManufacturerField;
        private string partDescriptionField;
        private string plantShippedFromField;
        private float customerPriceField;
        private float listPriceField;
        private float corePriceField;
        private sbyte flagField;
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public lineItemCoreAtt lineItemCoreAtt {
            get {
                return this.lineItemCoreAttField;
            }
            set {
                this.lineItemCoreAttField = value;
                this.RaisePropertyChanged("lineItemCoreAtt");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string brandOrManufacturer {
            get {
                return this.brandOrManufacturerField;
            }
            set {
                this.brandOrManufacturerField = value;
                this.RaisePropertyChanged("brandOrManufacturer");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string partDescription {
            get {
                return this.partDescriptionField;
            }
            set {
                this.partDescriptionField = value;
                this.RaisePropertyChanged("partDescription");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string plantShippedFrom {
            get {
                return this.plantShippedFromField;
            }
            set {
                this.plantShippedFromField = value;
                this.RaisePropertyChanged("plantShippedFrom");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public float customerPrice {
            get {
                return this.customerPriceField;
            }
            set {
                this.customerPriceField = value;
                this.RaisePropertyChanged("customerPrice");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public float listPrice {
            get {
                return this.listPriceField;
            }
            set {
                this.listPriceField = value;
                this.RaisePropertyChanged("listPrice");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public float corePrice {
            get {
                return this.corePriceField;
            }
            set {
                this.corePriceField = value;
                this.RaisePropertyChanged("corePrice");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public sbyte flag {
            get {
                return this.flagField;
            }
            set {
                this.flagField = value;
                this.RaisePropertyChanged("flag");
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://shopmanagement.datatypes.ml.zalvero.com")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.2022")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class InventoryBalance : object, System.ComponentModel.INotifyPropertyChanged {
        private string branchField;
        private string availableQuantityField;
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string branch {
            get {
                return this.branchField;
            }
            set {
                this.branchField = value;
                this.RaisePropertyChanged("branch");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string availableQuantity {
            get {
                return this.availableQuantityField;
            }
            set {
                this.availableQuantityField = value;
                this.RaisePropertyChanged("availableQuantity");
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
