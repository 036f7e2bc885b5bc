namespace Dordetra.ExchangeWebServices {
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetFolderType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FindItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UpdateItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeleteItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResolveNamesType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SubscribeType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetEventsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnsubscribeType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public abstract partial class BaseRequestType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class GetFolderType : BaseRequestType {
        
        private FolderResponseShapeType folderShapeField;
        
        private BaseFolderIdType[] folderIdsField;
        
        /// <remarks/>
        public FolderResponseShapeType FolderShape {
            get {
                return this.folderShapeField;
            }
            set {
                this.folderShapeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("DistinguishedFolderId", typeof(DistinguishedFolderIdType), Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FolderId", typeof(FolderIdType), Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IsNullable=false)]
        public BaseFolderIdType[] FolderIds {
            get {
                return this.folderIdsField;
            }
            set {
                this.folderIdsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class FindItemType : BaseRequestType {
        
        private ItemResponseShapeType itemShapeField;
        
        private RestrictionType restrictionField;
        
        private FieldOrderType[] sortOrderField;
        
        private BaseFolderIdType[] parentFolderIdsField;
        
        private ItemQueryTraversalType traversalField;
        
        /// <remarks/>
        public ItemResponseShapeType ItemShape {
            get {
                return this.itemShapeField;
            }
            set {
                this.itemShapeField = value;
            }
        }
        
        /// <remarks/>
        public RestrictionType Restriction {
            get {
                return this.restrictionField;
            }
            set {
                this.restrictionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("FieldOrder", Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IsNullable=false)]
        public FieldOrderType[] SortOrder {
            get {
                return this.sortOrderField;
            }
            set {
                this.sortOrderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("DistinguishedFolderId", typeof(DistinguishedFolderIdType), Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FolderId", typeof(FolderIdType), Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IsNullable=false)]
        public BaseFolderIdType[] ParentFolderIds {
            get {
                return this.parentFolderIdsField;
            }
            set {
                this.parentFolderIdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ItemQueryTraversalType Traversal {
            get {
                return this.traversalField;
            }
            set {
                this.traversalField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class GetItemType : BaseRequestType {
        
        private ItemResponseShapeType itemShapeField;
        
        private BaseItemIdType[] itemIdsField;
        
        /// <remarks/>
        public ItemResponseShapeType ItemShape {
            get {
                return this.itemShapeField;
            }
            set {
                this.itemShapeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ItemId", typeof(ItemIdType), Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OccurrenceItemId", typeof(OccurrenceItemIdType), Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("RecurringMasterItemId", typeof(RecurringMasterItemIdType), Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IsNullable=false)]
        public BaseItemIdType[] ItemIds {
            get {
                return this.itemIdsField;
            }
            set {
                this.itemIdsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class CreateItemType : BaseRequestType {
        
        private TargetFolderIdType savedItemFolderIdField;
        
        private NonEmptyArrayOfAllItemsType itemsField;
        
        private CalendarItemCreateOrDeleteOperationType sendMeetingInvitationsField;
        
        private bool sendMeetingInvitationsFieldSpecified;
        
        /// <remarks/>
        public TargetFolderIdType SavedItemFolderId {
            get {
                return this.savedItemFolderIdField;
            }
            set {
                this.savedItemFolderIdField = value;
            }
        }
        
        /// <remarks/>
        public NonEmptyArrayOfAllItemsType Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public CalendarItemCreateOrDeleteOperationType SendMeetingInvitations {
            get {
                return this.sendMeetingInvitationsField;
            }
            set {
                this.sendMeetingInvitationsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SendMeetingInvitationsSpecified {
            get {
                return this.sendMeetingInvitationsFieldSpecified;
            }
            set {
                this.sendMeetingInvitationsFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class UpdateItemType : BaseRequestType {
        
        private ItemChangeType[] itemChangesField;
        
        private ConflictResolutionType conflictResolutionField;
        
        private MessageDispositionType messageDispositionField;
        
        private bool messageDispositionFieldSpecified;
        
        private CalendarItemUpdateOperationType sendMeetingInvitationsOrCancellationsField;
        
        private bool sendMeetingInvitationsOrCancellationsFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ItemChange", Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IsNullable=false)]
        public ItemChangeType[] ItemChanges {
            get {
                return this.itemChangesField;
            }
            set {
                this.itemChangesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ConflictResolutionType ConflictResolution {
            get {
                return this.conflictResolutionField;
            }
            set {
                this.conflictResolutionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public MessageDispositionType MessageDisposition {
            get {
                return this.messageDispositionField;
            }
            set {
                this.messageDispositionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MessageDispositionSpecified {
            get {
                return this.messageDispositionFieldSpecified;
            }
            set {
                this.messageDispositionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public CalendarItemUpdateOperationType SendMeetingInvitationsOrCancellations {
            get {
                return this.sendMeetingInvitationsOrCancellationsField;
            }
            set {
                this.sendMeetingInvitationsOrCancellationsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SendMeetingInvitationsOrCancellationsSpecified {
            get {
                return this.sendMeetingInvitationsOrCancellationsFieldSpecified;
            }
            set {
                this.sendMeetingInvitationsOrCancellationsFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class DeleteItemType : BaseRequestType {
        
        private BaseItemIdType[] itemIdsField;
        
        private DisposalType deleteTypeField;
        
        private CalendarItemCreateOrDeleteOperationType sendMeetingCancellationsField;
        
        private bool sendMeetingCancellationsFieldSpecified;
        
        private AffectedTaskOccurrencesType affectedTaskOccurrencesField;
        
        private bool affectedTaskOccurrencesFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ItemId", typeof(ItemIdType), Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OccurrenceItemId", typeof(OccurrenceItemIdType), Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("RecurringMasterItemId", typeof(RecurringMasterItemIdType), Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IsNullable=false)]
        public BaseItemIdType[] ItemIds {
            get {
                return this.itemIdsField;
            }
            set {
                this.itemIdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DisposalType DeleteType {
            get {
                return this.deleteTypeField;
            }
            set {
                this.deleteTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public CalendarItemCreateOrDeleteOperationType SendMeetingCancellations {
            get {
                return this.sendMeetingCancellationsField;
            }
            set {
                this.sendMeetingCancellationsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SendMeetingCancellationsSpecified {
            get {
                return this.sendMeetingCancellationsFieldSpecified;
            }
            set {
                this.sendMeetingCancellationsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AffectedTaskOccurrencesType AffectedTaskOccurrences {
            get {
                return this.affectedTaskOccurrencesField;
            }
            set {
                this.affectedTaskOccurrencesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AffectedTaskOccurrencesSpecified {
            get {
                return this.affectedTaskOccurrencesFieldSpecified;
            }
            set {
                this.affectedTaskOccurrencesFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class ResolveNamesType : BaseRequestType {
        
        private string unresolvedEntryField;
        
        private bool returnFullContactDataField;
        
        /// <remarks/>
        public string UnresolvedEntry {
            get {
                return this.unresolvedEntryField;
            }
            set {
                this.unresolvedEntryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ReturnFullContactData {
            get {
                return this.returnFullContactDataField;
            }
            set {
                this.returnFullContactDataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class SubscribeType : BaseRequestType {
        
        private BaseSubscriptionRequestType itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PullSubscriptionRequest", typeof(PullSubscriptionRequestType))]
        public BaseSubscriptionRequestType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class GetEventsType : BaseRequestType {
        
        private string subscriptionIdField;
        
        private string watermarkField;
        
        /// <remarks/>
        public string SubscriptionId {
            get {
                return this.subscriptionIdField;
            }
            set {
                this.subscriptionIdField = value;
            }
        }
        
        /// <remarks/>
        public string Watermark {
            get {
                return this.watermarkField;
            }
            set {
                this.watermarkField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class UnsubscribeType : BaseRequestType {
        
        private string subscriptionIdField;
        
        /// <remarks/>
        public string SubscriptionId {
            get {
                return this.subscriptionIdField;
            }
            set {
                this.subscriptionIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetFolderResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FindItemResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetItemResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateItemResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UpdateItemResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeleteItemResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResolveNamesResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SubscribeResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetEventsResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnsubscribeResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConvertIdResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CopyFolderResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CopyItemResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateAttachmentResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateFolderResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateManagedFolderResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateUserConfigurationResponseType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class BaseResponseMessageType {
        
        private ArrayOfResponseMessagesType responseMessagesField;
        
        /// <remarks/>
        public ArrayOfResponseMessagesType ResponseMessages {
            get {
                return this.responseMessagesField;
            }
            set {
                this.responseMessagesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class GetFolderResponseType : BaseResponseMessageType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class FindItemResponseType : BaseResponseMessageType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class GetItemResponseType : BaseResponseMessageType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class CreateItemResponseType : BaseResponseMessageType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class UpdateItemResponseType : BaseResponseMessageType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class DeleteItemResponseType : BaseResponseMessageType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class ResolveNamesResponseType : BaseResponseMessageType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class SubscribeResponseType : BaseResponseMessageType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class GetEventsResponseType : BaseResponseMessageType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class UnsubscribeResponseType : BaseResponseMessageType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class ConvertIdResponseType : BaseResponseMessageType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class CopyFolderResponseType : BaseResponseMessageType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class CopyItemResponseType : BaseResponseMessageType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class CreateAttachmentResponseType : BaseResponseMessageType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class CreateFolderResponseType : BaseResponseMessageType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class CreateManagedFolderResponseType : BaseResponseMessageType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class CreateUserConfigurationResponseType : BaseResponseMessageType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class ArrayOfResponseMessagesType {
        
        private ResponseMessageType[] itemsField;
        
        private ItemsChoiceType3[] itemsElementNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CreateItemResponseMessage", typeof(ItemInfoResponseMessageType))]
        [System.Xml.Serialization.XmlElementAttribute("DeleteItemResponseMessage", typeof(ResponseMessageType))]
        [System.Xml.Serialization.XmlElementAttribute("FindItemResponseMessage", typeof(FindItemResponseMessageType))]
        [System.Xml.Serialization.XmlElementAttribute("GetEventsResponseMessage", typeof(GetEventsResponseMessageType))]
        [System.Xml.Serialization.XmlElementAttribute("GetFolderResponseMessage", typeof(FolderInfoResponseMessageType))]
        [System.Xml.Serialization.XmlElementAttribute("GetItemResponseMessage", typeof(ItemInfoResponseMessageType))]
        [System.Xml.Serialization.XmlElementAttribute("ResolveNamesResponseMessage", typeof(ResolveNamesResponseMessageType))]
        [System.Xml.Serialization.XmlElementAttribute("SubscribeResponseMessage", typeof(SubscribeResponseMessageType))]
        [System.Xml.Serialization.XmlElementAttribute("UnsubscribeResponseMessage", typeof(ResponseMessageType))]
        [System.Xml.Serialization.XmlElementAttribute("UpdateItemResponseMessage", typeof(UpdateItemResponseMessageType))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public ResponseMessageType[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType3[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages", IncludeInSchema=false)]
    public enum ItemsChoiceType3 {
        
        /// <remarks/>
        CreateItemResponseMessage,
        
        /// <remarks/>
        DeleteItemResponseMessage,
        
        /// <remarks/>
        FindItemResponseMessage,
        
        /// <remarks/>
        GetEventsResponseMessage,
        
        /// <remarks/>
        GetFolderResponseMessage,
        
        /// <remarks/>
        GetItemResponseMessage,
        
        /// <remarks/>
        ResolveNamesResponseMessage,
        
        /// <remarks/>
        SubscribeResponseMessage,
        
        /// <remarks/>
        UnsubscribeResponseMessage,
        
        /// <remarks/>
        UpdateItemResponseMessage,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ItemInfoResponseMessageType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UpdateItemResponseMessageType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FolderInfoResponseMessageType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FindItemResponseMessageType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResolveNamesResponseMessageType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SubscribeResponseMessageType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetEventsResponseMessageType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AddDelegateResponseMessageType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class ResponseMessageType {
        
        private string messageTextField;
        
        private ResponseCodeType responseCodeField;
        
        private bool responseCodeFieldSpecified;
        
        private ResponseClassType responseClassField;
        
        /// <remarks/>
        public string MessageText {
            get {
                return this.messageTextField;
            }
            set {
                this.messageTextField = value;
            }
        }
        
        /// <remarks/>
        public ResponseCodeType ResponseCode {
            get {
                return this.responseCodeField;
            }
            set {
                this.responseCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResponseCodeSpecified {
            get {
                return this.responseCodeFieldSpecified;
            }
            set {
                this.responseCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ResponseClassType ResponseClass {
            get {
                return this.responseClassField;
            }
            set {
                this.responseClassField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public enum ResponseCodeType {
        
        /// <remarks/>
        NoError,
        
        /// <remarks/>
        ErrorAccessDenied,
        
        /// <remarks/>
        ErrorAccountDisabled,
        
        /// <remarks/>
        ErrorAddDelegatesFailed,
        
        /// <remarks/>
        ErrorAddressSpaceNotFound,
        
        /// <remarks/>
        ErrorADOperation,
        
        /// <remarks/>
        ErrorADSessionFilter,
        
        /// <remarks/>
        ErrorADUnavailable,
        
        /// <remarks/>
        ErrorAutoDiscoverFailed,
        
        /// <remarks/>
        ErrorAffectedTaskOccurrencesRequired,
        
        /// <remarks/>
        ErrorAttachmentSizeLimitExceeded,
        
        /// <remarks/>
        ErrorAvailabilityConfigNotFound,
        
        /// <remarks/>
        ErrorBatchProcessingStopped,
        
        /// <remarks/>
        ErrorCalendarCannotMoveOrCopyOccurrence,
        
        /// <remarks/>
        ErrorCalendarCannotUpdateDeletedItem,
        
        /// <remarks/>
        ErrorCalendarCannotUseIdForOccurrenceId,
        
        /// <remarks/>
        ErrorCalendarCannotUseIdForRecurringMasterId,
        
        /// <remarks/>
        ErrorCalendarDurationIsTooLong,
        
        /// <remarks/>
        ErrorCalendarEndDateIsEarlierThanStartDate,
        
        /// <remarks/>
        ErrorCalendarFolderIsInvalidForCalendarView,
        
        /// <remarks/>
        ErrorCalendarInvalidAttributeValue,
        
        /// <remarks/>
        ErrorCalendarInvalidDayForTimeChangePattern,
        
        /// <remarks/>
        ErrorCalendarInvalidDayForWeeklyRecurrence,
        
        /// <remarks/>
        ErrorCalendarInvalidPropertyState,
        
        /// <remarks/>
        ErrorCalendarInvalidPropertyValue,
        
        /// <remarks/>
        ErrorCalendarInvalidRecurrence,
        
        /// <remarks/>
        ErrorCalendarInvalidTimeZone,
        
        /// <remarks/>
        ErrorCalendarIsDelegatedForAccept,
        
        /// <remarks/>
        ErrorCalendarIsDelegatedForDecline,
        
        /// <remarks/>
        ErrorCalendarIsDelegatedForRemove,
        
        /// <remarks/>
        ErrorCalendarIsDelegatedForTentative,
        
        /// <remarks/>
        ErrorCalendarIsNotOrganizer,
        
        /// <remarks/>
        ErrorCalendarIsOrganizerForAccept,
        
        /// <remarks/>
        ErrorCalendarIsOrganizerForDecline,
        
        /// <remarks/>
        ErrorCalendarIsOrganizerForRemove,
        
        /// <remarks/>
        ErrorCalendarIsOrganizerForTentative,
        
        /// <remarks/>
        ErrorCalendarOccurrenceIndexIsOutOfRecurrenceRange,
        
        /// <remarks/>
        ErrorCalendarOccurrenceIsDeletedFromRecurrence,
        
        /// <remarks/>
        ErrorCalendarOutOfRange,
        
        /// <remarks/>
        ErrorCalendarMeetingRequestIsOutOfDate,
        
        /// <remarks/>
        ErrorCalendarViewRangeTooBig,
        
        /// <remarks/>
        ErrorCannotCreateCalendarItemInNonCalendarFolder,
        
        /// <remarks/>
        ErrorCannotCreateContactInNonContactFolder,
        
        /// <remarks/>
        ErrorCannotCreatePostItemInNonMailFolder,
        
        /// <remarks/>
        ErrorCannotCreateTaskInNonTaskFolder,
        
        /// <remarks/>
        ErrorCannotDeleteObject,
        
        /// <remarks/>
        ErrorCannotOpenFileAttachment,
        
        /// <remarks/>
        ErrorCannotDeleteTaskOccurrence,
        
        /// <remarks/>
        ErrorCannotSetCalendarPermissionOnNonCalendarFolder,
        
        /// <remarks/>
        ErrorCannotSetNonCalendarPermissionOnCalendarFolder,
        
        /// <remarks/>
        ErrorCannotSetPermissionUnknownEntries,
        
        /// <remarks/>
        ErrorCannotUseFolderIdForItemId,
        
        /// <remarks/>
        ErrorCannotUseItemIdForFolderId,
        
        /// <remarks/>
        ErrorChangeKeyRequired,
        
        /// <remarks/>
        ErrorChangeKeyRequiredForWriteOperations,
        
        /// <remarks/>
        ErrorConnectionFailed,
        
        /// <remarks/>
        ErrorContentConversionFailed,
        
        /// <remarks/>
        ErrorCorruptData,
        
        /// <remarks/>
        ErrorCreateItemAccessDenied,
        
        /// <remarks/>
        ErrorCreateManagedFolderPartialCompletion,
        
        /// <remarks/>
        ErrorCreateSubfolderAccessDenied,
        
        /// <remarks/>
        ErrorCrossMailboxMoveCopy,
        
        /// <remarks/>
        ErrorDataSizeLimitExceeded,
        
        /// <remarks/>
        ErrorDataSourceOperation,
        
        /// <remarks/>
        ErrorDelegateAlreadyExists,
        
        /// <remarks/>
        ErrorDelegateCannotAddOwner,
        
        /// <remarks/>
        ErrorDelegateMissingConfiguration,
        
        /// <remarks/>
        ErrorDelegateNoUser,
        
        /// <remarks/>
        ErrorDelegateValidationFailed,
        
        /// <remarks/>
        ErrorDeleteDistinguishedFolder,
        
        /// <remarks/>
        ErrorDeleteItemsFailed,
        
        /// <remarks/>
        ErrorDistinguishedUserNotSupported,
        
        /// <remarks/>
        ErrorDuplicateInputFolderNames,
        
        /// <remarks/>
        ErrorDuplicateUserIdsSpecified,
        
        /// <remarks/>
        ErrorEmailAddressMismatch,
        
        /// <remarks/>
        ErrorEventNotFound,
        
        /// <remarks/>
        ErrorExpiredSubscription,
        
        /// <remarks/>
        ErrorFolderCorrupt,
        
        /// <remarks/>
        ErrorFolderNotFound,
        
        /// <remarks/>
        ErrorFolderPropertRequestFailed,
        
        /// <remarks/>
        ErrorFolderSave,
        
        /// <remarks/>
        ErrorFolderSaveFailed,
        
        /// <remarks/>
        ErrorFolderSavePropertyError,
        
        /// <remarks/>
        ErrorFolderExists,
        
        /// <remarks/>
        ErrorFreeBusyGenerationFailed,
        
        /// <remarks/>
        ErrorGetServerSecurityDescriptorFailed,
        
        /// <remarks/>
        ErrorImpersonateUserDenied,
        
        /// <remarks/>
        ErrorImpersonationDenied,
        
        /// <remarks/>
        ErrorImpersonationFailed,
        
        /// <remarks/>
        ErrorIncorrectSchemaVersion,
        
        /// <remarks/>
        ErrorIncorrectUpdatePropertyCount,
        
        /// <remarks/>
        ErrorIndividualMailboxLimitReached,
        
        /// <remarks/>
        ErrorInsufficientResources,
        
        /// <remarks/>
        ErrorInternalServerError,
        
        /// <remarks/>
        ErrorInternalServerTransientError,
        
        /// <remarks/>
        ErrorInvalidAccessLevel,
        
        /// <remarks/>
        ErrorInvalidAttachmentId,
        
        /// <remarks/>
        ErrorInvalidAttachmentSubfilter,
        
        /// <remarks/>
        ErrorInvalidAttachmentSubfilterTextFilter,
        
        /// <remarks/>
        ErrorInvalidAuthorizationContext,
        
        /// <remarks/>
        ErrorInvalidChangeKey,
        
        /// <remarks/>
        ErrorInvalidClientSecurityContext,
        
        /// <remarks/>
        ErrorInvalidCompleteDate,
        
        /// <remarks/>
        ErrorInvalidCrossForestCredentials,
        
        /// <remarks/>
        ErrorInvalidDelegatePermission,
        
        /// <remarks/>
        ErrorInvalidDelegateUserId,
        
        /// <remarks/>
        ErrorInvalidExcludesRestriction,
        
        /// <remarks/>
        ErrorInvalidExpressionTypeForSubFilter,
        
        /// <remarks/>
        ErrorInvalidExtendedProperty,
        
        /// <remarks/>
        ErrorInvalidExtendedPropertyValue,
        
        /// <remarks/>
        ErrorInvalidFolderId,
        
        /// <remarks/>
        ErrorInvalidFolderTypeForOperation,
        
        /// <remarks/>
        ErrorInvalidFractionalPagingParameters,
        
        /// <remarks/>
        ErrorInvalidFreeBusyViewType,
        
        /// <remarks/>
        ErrorInvalidId,
        
        /// <remarks/>
        ErrorInvalidIdEmpty,
        
        /// <remarks/>
        ErrorInvalidIdMalformed,
        
        /// <remarks/>
        ErrorInvalidIdMalformedEwsLegacyIdFormat,
        
        /// <remarks/>
        ErrorInvalidIdMonikerTooLong,
        
        /// <remarks/>
        ErrorInvalidIdNotAnItemAttachmentId,
        
        /// <remarks/>
        ErrorInvalidIdReturnedByResolveNames,
        
        /// <remarks/>
        ErrorInvalidIdStoreObjectIdTooLong,
        
        /// <remarks/>
        ErrorInvalidIdTooManyAttachmentLevels,
        
        /// <remarks/>
        ErrorInvalidIdXml,
        
        /// <remarks/>
        ErrorInvalidIndexedPagingParameters,
        
        /// <remarks/>
        ErrorInvalidInternetHeaderChildNodes,
        
        /// <remarks/>
        ErrorInvalidItemForOperationCreateItemAttachment,
        
        /// <remarks/>
        ErrorInvalidItemForOperationCreateItem,
        
        /// <remarks/>
        ErrorInvalidItemForOperationAcceptItem,
        
        /// <remarks/>
        ErrorInvalidItemForOperationDeclineItem,
        
        /// <remarks/>
        ErrorInvalidItemForOperationCancelItem,
        
        /// <remarks/>
        ErrorInvalidItemForOperationExpandDL,
        
        /// <remarks/>
        ErrorInvalidItemForOperationRemoveItem,
        
        /// <remarks/>
        ErrorInvalidItemForOperationSendItem,
        
        /// <remarks/>
        ErrorInvalidItemForOperationTentative,
        
        /// <remarks/>
        ErrorInvalidManagedFolderProperty,
        
        /// <remarks/>
        ErrorInvalidManagedFolderQuota,
        
        /// <remarks/>
        ErrorInvalidManagedFolderSize,
        
        /// <remarks/>
        ErrorInvalidMergedFreeBusyInterval,
        
        /// <remarks/>
        ErrorInvalidNameForNameResolution,
        
        /// <remarks/>
        ErrorInvalidOperation,
        
        /// <remarks/>
        ErrorInvalidNetworkServiceContext,
        
        /// <remarks/>
        ErrorInvalidOofParameter,
        
        /// <remarks/>
        ErrorInvalidPagingMaxRows,
        
        /// <remarks/>
        ErrorInvalidParentFolder,
        
        /// <remarks/>
        ErrorInvalidPercentCompleteValue,
        
        /// <remarks/>
        ErrorInvalidPermissionSettings,
        
        /// <remarks/>
        ErrorInvalidUserInfo,
        
        /// <remarks/>
        ErrorInvalidPropertyAppend,
        
        /// <remarks/>
        ErrorInvalidPropertyDelete,
        
        /// <remarks/>
        ErrorInvalidPropertyForExists,
        
        /// <remarks/>
        ErrorInvalidPropertyForOperation,
        
        /// <remarks/>
        ErrorInvalidPropertyRequest,
        
        /// <remarks/>
        ErrorInvalidPropertySet,
        
        /// <remarks/>
        ErrorInvalidPropertyUpdateSentMessage,
        
        /// <remarks/>
        ErrorInvalidProxySecurityContext,
        
        /// <remarks/>
        ErrorInvalidPullSubscriptionId,
        
        /// <remarks/>
        ErrorInvalidPushSubscriptionUrl,
        
        /// <remarks/>
        ErrorInvalidRecipients,
        
        /// <remarks/>
        ErrorInvalidRecipientSubfilter,
        
        /// <remarks/>
        ErrorInvalidRecipientSubfilterComparison,
        
        /// <remarks/>
        ErrorInvalidRecipientSubfilterOrder,
        
        /// <remarks/>
        ErrorInvalidRecipientSubfilterTextFilter,
        
        /// <remarks/>
        ErrorInvalidReferenceItem,
        
        /// <remarks/>
        ErrorInvalidRequest,
        
        /// <remarks/>
        ErrorInvalidRestriction,
        
        /// <remarks/>
        ErrorInvalidRoutingType,
        
        /// <remarks/>
        ErrorInvalidScheduledOofDuration,
        
        /// <remarks/>
        ErrorInvalidSecurityDescriptor,
        
        /// <remarks/>
        ErrorInvalidSendItemSaveSettings,
        
        /// <remarks/>
        ErrorInvalidSerializedAccessToken,
        
        /// <remarks/>
        ErrorInvalidServerVersion,
        
        /// <remarks/>
        ErrorInvalidSid,
        
        /// <remarks/>
        ErrorInvalidSmtpAddress,
        
        /// <remarks/>
        ErrorInvalidSubfilterType,
        
        /// <remarks/>
        ErrorInvalidSubfilterTypeNotAttendeeType,
        
        /// <remarks/>
        ErrorInvalidSubfilterTypeNotRecipientType,
        
        /// <remarks/>
        ErrorInvalidSubscription,
        
        /// <remarks/>
        ErrorInvalidSubscriptionRequest,
        
        /// <remarks/>
        ErrorInvalidSyncStateData,
        
        /// <remarks/>
        ErrorInvalidTimeInterval,
        
        /// <remarks/>
        ErrorInvalidUserOofSettings,
        
        /// <remarks/>
        ErrorInvalidUserPrincipalName,
        
        /// <remarks/>
        ErrorInvalidUserSid,
        
        /// <remarks/>
        ErrorInvalidUserSidMissingUPN,
        
        /// <remarks/>
        ErrorInvalidValueForProperty,
        
        /// <remarks/>
        ErrorInvalidWatermark,
        
        /// <remarks/>
        ErrorIrresolvableConflict,
        
        /// <remarks/>
        ErrorItemCorrupt,
        
        /// <remarks/>
        ErrorItemNotFound,
        
        /// <remarks/>
        ErrorItemPropertyRequestFailed,
        
        /// <remarks/>
        ErrorItemSave,
        
        /// <remarks/>
        ErrorItemSavePropertyError,
        
        /// <remarks/>
        ErrorLegacyMailboxFreeBusyViewTypeNotMerged,
        
        /// <remarks/>
        ErrorLocalServerObjectNotFound,
        
        /// <remarks/>
        ErrorLogonAsNetworkServiceFailed,
        
        /// <remarks/>
        ErrorMailboxConfiguration,
        
        /// <remarks/>
        ErrorMailboxDataArrayEmpty,
        
        /// <remarks/>
        ErrorMailboxDataArrayTooBig,
        
        /// <remarks/>
        ErrorMailboxLogonFailed,
        
        /// <remarks/>
        ErrorMailboxMoveInProgress,
        
        /// <remarks/>
        ErrorMailboxStoreUnavailable,
        
        /// <remarks/>
        ErrorMailRecipientNotFound,
        
        /// <remarks/>
        ErrorManagedFolderAlreadyExists,
        
        /// <remarks/>
        ErrorManagedFolderNotFound,
        
        /// <remarks/>
        ErrorManagedFoldersRootFailure,
        
        /// <remarks/>
        ErrorMeetingSuggestionGenerationFailed,
        
        /// <remarks/>
        ErrorMessageDispositionRequired,
        
        /// <remarks/>
        ErrorMessageSizeExceeded,
        
        /// <remarks/>
        ErrorMimeContentConversionFailed,
        
        /// <remarks/>
        ErrorMimeContentInvalid,
        
        /// <remarks/>
        ErrorMimeContentInvalidBase64String,
        
        /// <remarks/>
        ErrorMissingArgument,
        
        /// <remarks/>
        ErrorMissingEmailAddress,
        
        /// <remarks/>
        ErrorMissingEmailAddressForManagedFolder,
        
        /// <remarks/>
        ErrorMissingInformationEmailAddress,
        
        /// <remarks/>
        ErrorMissingInformationReferenceItemId,
        
        /// <remarks/>
        ErrorMissingItemForCreateItemAttachment,
        
        /// <remarks/>
        ErrorMissingManagedFolderId,
        
        /// <remarks/>
        ErrorMissingRecipients,
        
        /// <remarks/>
        ErrorMissingUserIdInformation,
        
        /// <remarks/>
        ErrorMoreThanOneAccessModeSpecified,
        
        /// <remarks/>
        ErrorMoveCopyFailed,
        
        /// <remarks/>
        ErrorMoveDistinguishedFolder,
        
        /// <remarks/>
        ErrorNameResolutionMultipleResults,
        
        /// <remarks/>
        ErrorNameResolutionNoMailbox,
        
        /// <remarks/>
        ErrorNameResolutionNoResults,
        
        /// <remarks/>
        ErrorNoCalendar,
        
        /// <remarks/>
        ErrorNoDestinationCASDueToKerberosRequirements,
        
        /// <remarks/>
        ErrorNoDestinationCASDueToSSLRequirements,
        
        /// <remarks/>
        ErrorNoDestinationCASDueToVersionMismatch,
        
        /// <remarks/>
        ErrorNoFolderClassOverride,
        
        /// <remarks/>
        ErrorNoFreeBusyAccess,
        
        /// <remarks/>
        ErrorNonExistentMailbox,
        
        /// <remarks/>
        ErrorNonPrimarySmtpAddress,
        
        /// <remarks/>
        ErrorNoPropertyTagForCustomProperties,
        
        /// <remarks/>
        ErrorNoPublicFolderReplicaAvailable,
        
        /// <remarks/>
        ErrorNoRespondingCASInDestinationSite,
        
        /// <remarks/>
        ErrorNotDelegate,
        
        /// <remarks/>
        ErrorNotEnoughMemory,
        
        /// <remarks/>
        ErrorObjectTypeChanged,
        
        /// <remarks/>
        ErrorOccurrenceCrossingBoundary,
        
        /// <remarks/>
        ErrorOccurrenceTimeSpanTooBig,
        
        /// <remarks/>
        ErrorOperationNotAllowedWithPublicFolderRoot,
        
        /// <remarks/>
        ErrorParentFolderIdRequired,
        
        /// <remarks/>
        ErrorParentFolderNotFound,
        
        /// <remarks/>
        ErrorPasswordChangeRequired,
        
        /// <remarks/>
        ErrorPasswordExpired,
        
        /// <remarks/>
        ErrorPropertyUpdate,
        
        /// <remarks/>
        ErrorPropertyValidationFailure,
        
        /// <remarks/>
        ErrorProxiedSubscriptionCallFailure,
        
        /// <remarks/>
        ErrorProxyCallFailed,
        
        /// <remarks/>
        ErrorProxyGroupSidLimitExceeded,
        
        /// <remarks/>
        ErrorProxyRequestNotAllowed,
        
        /// <remarks/>
        ErrorProxyRequestProcessingFailed,
        
        /// <remarks/>
        ErrorProxyTokenExpired,
        
        /// <remarks/>
        ErrorPublicFolderRequestProcessingFailed,
        
        /// <remarks/>
        ErrorPublicFolderServerNotFound,
        
        /// <remarks/>
        ErrorQueryFilterTooLong,
        
        /// <remarks/>
        ErrorQuotaExceeded,
        
        /// <remarks/>
        ErrorReadEventsFailed,
        
        /// <remarks/>
        ErrorReadReceiptNotPending,
        
        /// <remarks/>
        ErrorRecurrenceEndDateTooBig,
        
        /// <remarks/>
        ErrorRecurrenceHasNoOccurrence,
        
        /// <remarks/>
        ErrorRemoveDelegatesFailed,
        
        /// <remarks/>
        ErrorRequestAborted,
        
        /// <remarks/>
        ErrorRequestStreamTooBig,
        
        /// <remarks/>
        ErrorRequiredPropertyMissing,
        
        /// <remarks/>
        ErrorResolveNamesInvalidFolderType,
        
        /// <remarks/>
        ErrorResolveNamesOnlyOneContactsFolderAllowed,
        
        /// <remarks/>
        ErrorResponseSchemaValidation,
        
        /// <remarks/>
        ErrorRestrictionTooLong,
        
        /// <remarks/>
        ErrorRestrictionTooComplex,
        
        /// <remarks/>
        ErrorResultSetTooBig,
        
        /// <remarks/>
        ErrorInvalidExchangeImpersonationHeaderData,
        
        /// <remarks/>
        ErrorSavedItemFolderNotFound,
        
        /// <remarks/>
        ErrorSchemaValidation,
        
        /// <remarks/>
        ErrorSearchFolderNotInitialized,
        
        /// <remarks/>
        ErrorSendAsDenied,
        
        /// <remarks/>
        ErrorSendMeetingCancellationsRequired,
        
        /// <remarks/>
        ErrorSendMeetingInvitationsOrCancellationsRequired,
        
        /// <remarks/>
        ErrorSendMeetingInvitationsRequired,
        
        /// <remarks/>
        ErrorSentMeetingRequestUpdate,
        
        /// <remarks/>
        ErrorSentTaskRequestUpdate,
        
        /// <remarks/>
        ErrorServerBusy,
        
        /// <remarks/>
        ErrorServiceDiscoveryFailed,
        
        /// <remarks/>
        ErrorStaleObject,
        
        /// <remarks/>
        ErrorSubscriptionAccessDenied,
        
        /// <remarks/>
        ErrorSubscriptionDelegateAccessNotSupported,
        
        /// <remarks/>
        ErrorSubscriptionNotFound,
        
        /// <remarks/>
        ErrorSyncFolderNotFound,
        
        /// <remarks/>
        ErrorTimeIntervalTooBig,
        
        /// <remarks/>
        ErrorTimeoutExpired,
        
        /// <remarks/>
        ErrorToFolderNotFound,
        
        /// <remarks/>
        ErrorTokenSerializationDenied,
        
        /// <remarks/>
        ErrorUpdatePropertyMismatch,
        
        /// <remarks/>
        ErrorUnableToGetUserOofSettings,
        
        /// <remarks/>
        ErrorUnsupportedSubFilter,
        
        /// <remarks/>
        ErrorUnsupportedCulture,
        
        /// <remarks/>
        ErrorUnsupportedMapiPropertyType,
        
        /// <remarks/>
        ErrorUnsupportedMimeConversion,
        
        /// <remarks/>
        ErrorUnsupportedPathForQuery,
        
        /// <remarks/>
        ErrorUnsupportedPathForSortGroup,
        
        /// <remarks/>
        ErrorUnsupportedPropertyDefinition,
        
        /// <remarks/>
        ErrorUnsupportedQueryFilter,
        
        /// <remarks/>
        ErrorUnsupportedRecurrence,
        
        /// <remarks/>
        ErrorUnsupportedTypeForConversion,
        
        /// <remarks/>
        ErrorUpdateDelegatesFailed,
        
        /// <remarks/>
        ErrorVoiceMailNotImplemented,
        
        /// <remarks/>
        ErrorVirusDetected,
        
        /// <remarks/>
        ErrorVirusMessageDeleted,
        
        /// <remarks/>
        ErrorWebRequestInInvalidState,
        
        /// <remarks/>
        ErrorWin32InteropError,
        
        /// <remarks/>
        ErrorWorkingHoursSaveFailed,
        
        /// <remarks/>
        ErrorWorkingHoursXmlMalformed,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum ResponseClassType {
        
        /// <remarks/>
        Success,
        
        /// <remarks/>
        Warning,
        
        /// <remarks/>
        Error,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UpdateItemResponseMessageType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class ItemInfoResponseMessageType : ResponseMessageType {
        
        private ArrayOfRealItemsType itemsField;
        
        /// <remarks/>
        public ArrayOfRealItemsType Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class UpdateItemResponseMessageType : ItemInfoResponseMessageType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class FolderInfoResponseMessageType : ResponseMessageType {
        
        private BaseFolderType[] foldersField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Folder", typeof(FolderType), Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IsNullable=false)]
        public BaseFolderType[] Folders {
            get {
                return this.foldersField;
            }
            set {
                this.foldersField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class FindItemResponseMessageType : ResponseMessageType {
        
        private FindItemParentType rootFolderField;
        
        /// <remarks/>
        public FindItemParentType RootFolder {
            get {
                return this.rootFolderField;
            }
            set {
                this.rootFolderField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class ResolveNamesResponseMessageType : ResponseMessageType {
        
        private ArrayOfResolutionType resolutionSetField;
        
        /// <remarks/>
        public ArrayOfResolutionType ResolutionSet {
            get {
                return this.resolutionSetField;
            }
            set {
                this.resolutionSetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class SubscribeResponseMessageType : ResponseMessageType {
        
        private string subscriptionIdField;
        
        private string watermarkField;
        
        /// <remarks/>
        public string SubscriptionId {
            get {
                return this.subscriptionIdField;
            }
            set {
                this.subscriptionIdField = value;
            }
        }
        
        /// <remarks/>
        public string Watermark {
            get {
                return this.watermarkField;
            }
            set {
                this.watermarkField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class GetEventsResponseMessageType : ResponseMessageType {
        
        private NotificationType notificationField;
        
        /// <remarks/>
        public NotificationType Notification {
            get {
                return this.notificationField;
            }
            set {
                this.notificationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class AddDelegateResponseMessageType : ResponseMessageType {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DistinguishedFolderIdType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FolderIdType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public abstract partial class BaseFolderIdType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class DistinguishedFolderIdType : BaseFolderIdType {
        
        private DistinguishedFolderIdNameType idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DistinguishedFolderIdNameType Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class FolderIdType : BaseFolderIdType {
        
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
            }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class TargetFolderIdType {
        
        private BaseFolderIdType itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DistinguishedFolderId", typeof(DistinguishedFolderIdType))]
        [System.Xml.Serialization.XmlElementAttribute("FolderId", typeof(FolderIdType))]
        public BaseFolderIdType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum DistinguishedFolderIdNameType {
        
        /// <remarks/>
        calendar,
        
        /// <remarks/>
        contacts,
        
        /// <remarks/>
        deleteditems,
        
        /// <remarks/>
        drafts,
        
        /// <remarks/>
        inbox,
        
        /// <remarks/>
        journal,
        
        /// <remarks/>
        notes,
        
        /// <remarks/>
        outbox,
        
        /// <remarks/>
        sentitems,
        
        /// <remarks/>
        tasks,
        
        /// <remarks/>
        msgfolderroot,
        
        /// <remarks/>
        publicfoldersroot,
        
        /// <remarks/>
        root,
        
        /// <remarks/>
        junkemail,
        
        /// <remarks/>
        searchfolders,
        
        /// <remarks/>
        voicemail,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class FolderResponseShapeType {
        
        private DefaultShapeNamesType baseShapeField;
        
        /// <remarks/>
        public DefaultShapeNamesType BaseShape {
            get {
                return this.baseShapeField;
            }
            set {
                this.baseShapeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FolderType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public abstract partial class BaseFolderType {
        
        private FolderIdType folderIdField;
        
        /// <remarks/>
        public FolderIdType FolderId {
            get {
                return this.folderIdField;
            }
            set {
                this.folderIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class FolderType : BaseFolderType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class FindItemParentType {
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Items", typeof(ArrayOfRealItemsType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class ArrayOfResolutionType {
        
        private ResolutionType[] resolutionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Resolution")]
        public ResolutionType[] Resolution {
            get {
                return this.resolutionField;
            }
            set {
                this.resolutionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class ResolutionType {
        
        private EmailAddressType mailboxField;
        
        /// <remarks/>
        public EmailAddressType Mailbox {
            get {
                return this.mailboxField;
            }
            set {
                this.mailboxField = value;
            }
        }
            }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PullSubscriptionRequestType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public abstract partial class BaseSubscriptionRequestType {
        
        private BaseFolderIdType[] folderIdsField;
        
        private NotificationEventTypeType[] eventTypesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("DistinguishedFolderId", typeof(DistinguishedFolderIdType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FolderId", typeof(FolderIdType), IsNullable=false)]
        public BaseFolderIdType[] FolderIds {
            get {
                return this.folderIdsField;
            }
            set {
                this.folderIdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("EventType", IsNullable=false)]
        public NotificationEventTypeType[] EventTypes {
            get {
                return this.eventTypesField;
            }
            set {
                this.eventTypesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class PullSubscriptionRequestType : BaseSubscriptionRequestType {
        
        private int timeoutField;
        
        /// <remarks/>
        public int Timeout {
            get {
                return this.timeoutField;
            }
            set {
                this.timeoutField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum NotificationEventTypeType {
        
        /// <remarks/>
        CopiedEvent,
        
        /// <remarks/>
        CreatedEvent,
        
        /// <remarks/>
        DeletedEvent,
        
        /// <remarks/>
        ModifiedEvent,
        
        /// <remarks/>
        MovedEvent,
        
        /// <remarks/>
        NewMailEvent,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class NotificationType {
        
        private BaseNotificationEventType[] itemsField;
        
        private ItemsChoiceType[] itemsElementNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CopiedEvent", typeof(MovedCopiedEventType))]
        [System.Xml.Serialization.XmlElementAttribute("CreatedEvent", typeof(BaseObjectChangedEventType))]
        [System.Xml.Serialization.XmlElementAttribute("DeletedEvent", typeof(BaseObjectChangedEventType))]
        [System.Xml.Serialization.XmlElementAttribute("ModifiedEvent", typeof(ModifiedEventType))]
        [System.Xml.Serialization.XmlElementAttribute("MovedEvent", typeof(MovedCopiedEventType))]
        [System.Xml.Serialization.XmlElementAttribute("NewMailEvent", typeof(BaseObjectChangedEventType))]
        [System.Xml.Serialization.XmlElementAttribute("StatusEvent", typeof(BaseNotificationEventType))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public BaseNotificationEventType[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IncludeInSchema=false)]
    public enum ItemsChoiceType {
        
        /// <remarks/>
        CopiedEvent,
        
        /// <remarks/>
        CreatedEvent,
        
        /// <remarks/>
        DeletedEvent,
        
        /// <remarks/>
        ModifiedEvent,
        
        /// <remarks/>
        MovedEvent,
        
        /// <remarks/>
        NewMailEvent,
        
        /// <remarks/>
        StatusEvent,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseObjectChangedEventType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ModifiedEventType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MovedCopiedEventType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class BaseNotificationEventType {
        
        private string watermarkField;
        
        /// <remarks/>
        public string Watermark {
            get {
                return this.watermarkField;
            }
            set {
                this.watermarkField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ModifiedEventType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MovedCopiedEventType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class BaseObjectChangedEventType : BaseNotificationEventType {
        
        private object itemField;
        
        private FolderIdType parentFolderIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FolderId", typeof(FolderIdType))]
        [System.Xml.Serialization.XmlElementAttribute("ItemId", typeof(ItemIdType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        public FolderIdType ParentFolderId {
            get {
                return this.parentFolderIdField;
            }
            set {
                this.parentFolderIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class ModifiedEventType : BaseObjectChangedEventType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class MovedCopiedEventType : BaseObjectChangedEventType {
        
        private object item1Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OldFolderId", typeof(FolderIdType))]
        [System.Xml.Serialization.XmlElementAttribute("OldItemId", typeof(ItemIdType))]
        public object Item1 {
            get {
                return this.item1Field;
            }
            set {
                this.item1Field = value;
            }
        }
            }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum DisposalType {
        
        /// <remarks/>
        HardDelete,
        
        /// <remarks/>
        SoftDelete,
        
        /// <remarks/>
        MoveToDeletedItems,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum MessageDispositionType {
        
        /// <remarks/>
        SaveOnly,
        
        /// <remarks/>
        SendOnly,
        
        /// <remarks/>
        SendAndSaveCopy,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum ItemQueryTraversalType {
        
        /// <remarks/>
        Shallow,
        
        /// <remarks/>
        SoftDeleted,
    }
}
