namespace Dordetra.ExchangeWebServices {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ExchangeServiceBinding", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseFolderType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseSubscriptionRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseNotificationEventType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecurrenceRangeBaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecurrencePatternBaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseItemIdType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BasePathToElementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseFolderIdType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseResponseMessageType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseRequestType))]
    public partial class ExchangeServiceBinding : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private ExchangeImpersonationType exchangeImpersonationField;
        
        private RequestServerVersion requestServerVersionValueField;
        
        private ServerVersionInfo serverVersionInfoValueField;
        
        /// <remarks/>
        public ExchangeServiceBinding() {
        }
        
        /// <remarks/>
        public ExchangeImpersonationType ExchangeImpersonation {
            get {
                return this.exchangeImpersonationField;
            }
            set {
                this.exchangeImpersonationField = value;
            }
        }
        
        /// <remarks/>
        public RequestServerVersion RequestServerVersionValue {
            get {
                return this.requestServerVersionValueField;
            }
            set {
                this.requestServerVersionValueField = value;
            }
        }
        
        /// <remarks/>
        public ServerVersionInfo ServerVersionInfoValue {
            get {
                return this.serverVersionInfoValueField;
            }
            set {
                this.serverVersionInfoValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("ExchangeImpersonation")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestServerVersionValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ServerVersionInfoValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/exchange/services/2006/messages/ResolveNames", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResolveNamesResponse", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
        public ResolveNamesResponseType ResolveNames([System.Xml.Serialization.XmlElementAttribute("ResolveNames", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")] ResolveNamesType ResolveNames1) {
            object[] results = this.Invoke("ResolveNames", new object[] {
                        ResolveNames1});
            return ((ResolveNamesResponseType)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("ExchangeImpersonation")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestServerVersionValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ServerVersionInfoValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/exchange/services/2006/messages/FindItem", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("FindItemResponse", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
        public FindItemResponseType FindItem([System.Xml.Serialization.XmlElementAttribute("FindItem", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")] FindItemType FindItem1) {
            object[] results = this.Invoke("FindItem", new object[] {
                        FindItem1});
            return ((FindItemResponseType)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("ExchangeImpersonation")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestServerVersionValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ServerVersionInfoValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/exchange/services/2006/messages/GetFolder", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetFolderResponse", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
        public GetFolderResponseType GetFolder([System.Xml.Serialization.XmlElementAttribute("GetFolder", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")] GetFolderType GetFolder1) {
            object[] results = this.Invoke("GetFolder", new object[] {
                        GetFolder1});
            return ((GetFolderResponseType)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("ExchangeImpersonation")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestServerVersionValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ServerVersionInfoValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/exchange/services/2006/messages/Subscribe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SubscribeResponse", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
        public SubscribeResponseType Subscribe([System.Xml.Serialization.XmlElementAttribute("Subscribe", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")] SubscribeType Subscribe1) {
            object[] results = this.Invoke("Subscribe", new object[] {
                        Subscribe1});
            return ((SubscribeResponseType)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("ExchangeImpersonation")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestServerVersionValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ServerVersionInfoValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/exchange/services/2006/messages/Unsubscribe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("UnsubscribeResponse", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
        public UnsubscribeResponseType Unsubscribe([System.Xml.Serialization.XmlElementAttribute("Unsubscribe", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")] UnsubscribeType Unsubscribe1) {
            object[] results = this.Invoke("Unsubscribe", new object[] {
                        Unsubscribe1});
            return ((UnsubscribeResponseType)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("ExchangeImpersonation")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestServerVersionValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ServerVersionInfoValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/exchange/services/2006/messages/GetEvents", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetEventsResponse", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
        public GetEventsResponseType GetEvents([System.Xml.Serialization.XmlElementAttribute("GetEvents", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")] GetEventsType GetEvents1) {
            object[] results = this.Invoke("GetEvents", new object[] {
                        GetEvents1});
            return ((GetEventsResponseType)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("ExchangeImpersonation")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestServerVersionValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ServerVersionInfoValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/exchange/services/2006/messages/GetItem", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetItemResponse", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
        public GetItemResponseType GetItem([System.Xml.Serialization.XmlElementAttribute("GetItem", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")] GetItemType GetItem1) {
            object[] results = this.Invoke("GetItem", new object[] {
                        GetItem1});
            return ((GetItemResponseType)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("ExchangeImpersonation")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestServerVersionValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ServerVersionInfoValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/exchange/services/2006/messages/CreateItem", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("CreateItemResponse", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
        public CreateItemResponseType CreateItem([System.Xml.Serialization.XmlElementAttribute("CreateItem", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")] CreateItemType CreateItem1) {
            object[] results = this.Invoke("CreateItem", new object[] {
                        CreateItem1});
            return ((CreateItemResponseType)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("ExchangeImpersonation")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestServerVersionValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ServerVersionInfoValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/exchange/services/2006/messages/DeleteItem", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("DeleteItemResponse", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
        public DeleteItemResponseType DeleteItem([System.Xml.Serialization.XmlElementAttribute("DeleteItem", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")] DeleteItemType DeleteItem1) {
            object[] results = this.Invoke("DeleteItem", new object[] {
                        DeleteItem1});
            return ((DeleteItemResponseType)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("ExchangeImpersonation")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestServerVersionValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ServerVersionInfoValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/exchange/services/2006/messages/UpdateItem", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("UpdateItemResponse", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
        public UpdateItemResponseType UpdateItem([System.Xml.Serialization.XmlElementAttribute("UpdateItem", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")] UpdateItemType UpdateItem1) {
            object[] results = this.Invoke("UpdateItem", new object[] {
                        UpdateItem1});
            return ((UpdateItemResponseType)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    [System.Xml.Serialization.XmlRootAttribute("ExchangeImpersonation", Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IsNullable=false)]
    public partial class ExchangeImpersonationType : System.Web.Services.Protocols.SoapHeader {
        
        private ConnectingSIDType connectingSIDField;
        
        /// <remarks/>
        public ConnectingSIDType ConnectingSID {
            get {
                return this.connectingSIDField;
            }
            set {
                this.connectingSIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class ConnectingSIDType {
        
        private string itemField;
        
        private ItemChoiceType itemElementNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PrimarySmtpAddress", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("PrincipalName", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("SID", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        /// <remarks/>
        PrimarySmtpAddress,
        
        /// <remarks/>
        PrincipalName,
        
        /// <remarks/>
        SID,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IsNullable=false)]
    public partial class RequestServerVersion : System.Web.Services.Protocols.SoapHeader {
        
        private ExchangeVersionType versionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ExchangeVersionType Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum ExchangeVersionType {
        
        /// <remarks/>
        Exchange2007,
        
        /// <remarks/>
        Exchange2007_SP1,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IsNullable=false)]
    public partial class ServerVersionInfo : System.Web.Services.Protocols.SoapHeader {
        
        private int majorVersionField;
        
        private bool majorVersionFieldSpecified;
        
        private int minorVersionField;
        
        private bool minorVersionFieldSpecified;
        
        private int majorBuildNumberField;
        
        private bool majorBuildNumberFieldSpecified;
        
        private int minorBuildNumberField;
        
        private bool minorBuildNumberFieldSpecified;
        
        private string versionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MajorVersion {
            get {
                return this.majorVersionField;
            }
            set {
                this.majorVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MajorVersionSpecified {
            get {
                return this.majorVersionFieldSpecified;
            }
            set {
                this.majorVersionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MinorVersion {
            get {
                return this.minorVersionField;
            }
            set {
                this.minorVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinorVersionSpecified {
            get {
                return this.minorVersionFieldSpecified;
            }
            set {
                this.minorVersionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MajorBuildNumber {
            get {
                return this.majorBuildNumberField;
            }
            set {
                this.majorBuildNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MajorBuildNumberSpecified {
            get {
                return this.majorBuildNumberFieldSpecified;
            }
            set {
                this.majorBuildNumberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MinorBuildNumber {
            get {
                return this.minorBuildNumberField;
            }
            set {
                this.minorBuildNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinorBuildNumberSpecified {
            get {
                return this.minorBuildNumberFieldSpecified;
            }
            set {
                this.minorBuildNumberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AddDelegateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AddDelegateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public AddDelegateResponseMessageType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AddDelegateResponseMessageType)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ConvertIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ConvertIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ConvertIdResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ConvertIdResponseType)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CopyFolderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CopyFolderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public CopyFolderResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CopyFolderResponseType)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CopyItemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CopyItemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public CopyItemResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CopyItemResponseType)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CreateAttachmentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CreateAttachmentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public CreateAttachmentResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CreateAttachmentResponseType)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CreateFolderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CreateFolderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public CreateFolderResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CreateFolderResponseType)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CreateItemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CreateItemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public CreateItemResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CreateItemResponseType)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CreateManagedFolderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CreateManagedFolderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public CreateManagedFolderResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CreateManagedFolderResponseType)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CreateUserConfigurationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CreateUserConfigurationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public CreateUserConfigurationResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CreateUserConfigurationResponseType)(this.results[0]));
            }
        }
    }
}
