namespace Dordetra.ExchangeWebServices {
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContactItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CalendarItemType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class ItemType {
        
        private ItemIdType itemIdField;
        
        private string subjectField;
        
        private SensitivityChoicesType sensitivityField;
        
        private bool sensitivitySpecifiedField;
        
        private BodyType bodyField;
        
        private string[] categoriesField;
        
        private ImportanceChoicesType importanceField;
        
        private bool importanceSpecifiedField;
        
        private System.DateTime dateTimeCreatedField;
        
        private bool dateTimeCreatedSpecifiedField;
        
        private System.DateTime reminderDueByField;
        
        private bool reminderDueBySpecifiedField;
        
        private bool reminderIsSetField;
        
        private bool reminderIsSetSpecifiedField;
        
        private string reminderMinutesBeforeStartField;
        
        private ExtendedPropertyType[] extendedPropertyField;
        
        private System.DateTime lastModifiedTimeField;
        
        private bool lastModifiedTimeSpecifiedField;
        
        /// <remarks/>
        public ItemIdType ItemId {
            get {
                return this.itemIdField;
            }
            set {
                this.itemIdField = value;
            }
        }
        
        /// <remarks/>
        public string Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
        
        /// <remarks/>
        public SensitivityChoicesType Sensitivity {
            get {
                return this.sensitivityField;
            }
            set {
                this.sensitivityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SensitivitySpecified {
            get {
                return this.sensitivitySpecifiedField;
            }
            set {
                this.sensitivitySpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public BodyType Body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("String", IsNullable=false)]
        public string[] Categories {
            get {
                return this.categoriesField;
            }
            set {
                this.categoriesField = value;
            }
        }
        
        /// <remarks/>
        public ImportanceChoicesType Importance {
            get {
                return this.importanceField;
            }
            set {
                this.importanceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImportanceSpecified {
            get {
                return this.importanceSpecifiedField;
            }
            set {
                this.importanceSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DateTimeCreated {
            get {
                return this.dateTimeCreatedField;
            }
            set {
                this.dateTimeCreatedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateTimeCreatedSpecified {
            get {
                return this.dateTimeCreatedSpecifiedField;
            }
            set {
                this.dateTimeCreatedSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime ReminderDueBy {
            get {
                return this.reminderDueByField;
            }
            set {
                this.reminderDueByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReminderDueBySpecified {
            get {
                return this.reminderDueBySpecifiedField;
            }
            set {
                this.reminderDueBySpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public bool ReminderIsSet {
            get {
                return this.reminderIsSetField;
            }
            set {
                this.reminderIsSetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReminderIsSetSpecified {
            get {
                return this.reminderIsSetSpecifiedField;
            }
            set {
                this.reminderIsSetSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public string ReminderMinutesBeforeStart {
            get {
                return this.reminderMinutesBeforeStartField;
            }
            set {
                this.reminderMinutesBeforeStartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ExtendedProperty")]
        public ExtendedPropertyType[] ExtendedProperty {
            get {
                return this.extendedPropertyField;
            }
            set {
                this.extendedPropertyField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime LastModifiedTime {
            get {
                return this.lastModifiedTimeField;
            }
            set {
                this.lastModifiedTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastModifiedTimeSpecified {
            get {
                return this.lastModifiedTimeSpecifiedField;
            }
            set {
                this.lastModifiedTimeSpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class CalendarItemType : ItemType {
        
        private System.DateTime recurrenceIdField;
        
        private bool recurrenceIdSpecifiedField;
        
        private System.DateTime startField;
        
        private bool startSpecifiedField;
        
        private System.DateTime endField;
        
        private bool endSpecifiedField;
        
        private System.DateTime originalStartField;
        
        private bool originalStartSpecifiedField;
        
        private bool isAllDayEventField;
        
        private bool isAllDayEventSpecifiedField;
        
        private string locationField;
        
        private bool isRecurringField;
        
        private bool isRecurringSpecifiedField;
        
        private CalendarItemTypeType calendarItemType1Field;
        
        private bool calendarItemType1SpecifiedField;
        
        private RecurrenceType recurrenceField;
        
        private OccurrenceInfoType lastOccurrenceField;
        
        private OccurrenceInfoType[] modifiedOccurrencesField;
        
        private DeletedOccurrenceInfoType[] deletedOccurrencesField;
        
        private TimeZoneType meetingTimeZoneField;
        
        /// <remarks/>
        public System.DateTime RecurrenceId {
            get {
                return this.recurrenceIdField;
            }
            set {
                this.recurrenceIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RecurrenceIdSpecified {
            get {
                return this.recurrenceIdSpecifiedField;
            }
            set {
                this.recurrenceIdSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartSpecified {
            get {
                return this.startSpecifiedField;
            }
            set {
                this.startSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime End {
            get {
                return this.endField;
            }
            set {
                this.endField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndSpecified {
            get {
                return this.endSpecifiedField;
            }
            set {
                this.endSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime OriginalStart {
            get {
                return this.originalStartField;
            }
            set {
                this.originalStartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OriginalStartSpecified {
            get {
                return this.originalStartSpecifiedField;
            }
            set {
                this.originalStartSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public bool IsAllDayEvent {
            get {
                return this.isAllDayEventField;
            }
            set {
                this.isAllDayEventField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsAllDayEventSpecified {
            get {
                return this.isAllDayEventSpecifiedField;
            }
            set {
                this.isAllDayEventSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        /// <remarks/>
        public bool IsRecurring {
            get {
                return this.isRecurringField;
            }
            set {
                this.isRecurringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsRecurringSpecified {
            get {
                return this.isRecurringSpecifiedField;
            }
            set {
                this.isRecurringSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CalendarItemType")]
        public CalendarItemTypeType CalendarItemType1 {
            get {
                return this.calendarItemType1Field;
            }
            set {
                this.calendarItemType1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CalendarItemType1Specified {
            get {
                return this.calendarItemType1SpecifiedField;
            }
            set {
                this.calendarItemType1SpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public RecurrenceType Recurrence {
            get {
                return this.recurrenceField;
            }
            set {
                this.recurrenceField = value;
            }
        }
        
        /// <remarks/>
        public OccurrenceInfoType LastOccurrence {
            get {
                return this.lastOccurrenceField;
            }
            set {
                this.lastOccurrenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Occurrence", IsNullable=false)]
        public OccurrenceInfoType[] ModifiedOccurrences {
            get {
                return this.modifiedOccurrencesField;
            }
            set {
                this.modifiedOccurrencesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("DeletedOccurrence", IsNullable=false)]
        public DeletedOccurrenceInfoType[] DeletedOccurrences {
            get {
                return this.deletedOccurrencesField;
            }
            set {
                this.deletedOccurrencesField = value;
            }
        }
        
        /// <remarks/>
        public TimeZoneType MeetingTimeZone {
            get {
                return this.meetingTimeZoneField;
            }
            set {
                this.meetingTimeZoneField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class ContactItemType : ItemType {
        
        private string fileAsField;
        
        private string givenNameField;
        
        private string middleNameField;
        
        private string nicknameField;
        
        private CompleteNameType completeNameField;
        
        private string companyNameField;
        
        private EmailAddressDictionaryEntryType[] emailAddressesField;
        
        private PhysicalAddressDictionaryEntryType[] physicalAddressesField;
        
        private PhoneNumberDictionaryEntryType[] phoneNumbersField;
        
        private string assistantNameField;
        
        private System.DateTime birthdayField;
        
        private bool birthdaySpecifiedField;
        
        private string businessHomePageField;
        
        private string[] childrenField;
        
        private string departmentField;
        
        private ImAddressDictionaryEntryType[] imAddressesField;
        
        private string jobTitleField;
        
        private string managerField;
        
        private string mileageField;
        
        private string professionField;
        
        private string spouseNameField;
        
        private string surnameField;
        
        private System.DateTime weddingAnniversaryField;
        
        private bool weddingAnniversarySpecifiedField;
        
        /// <remarks/>
        public string FileAs {
            get {
                return this.fileAsField;
            }
            set {
                this.fileAsField = value;
            }
        }
        
        /// <remarks/>
        public string GivenName {
            get {
                return this.givenNameField;
            }
            set {
                this.givenNameField = value;
            }
        }
        
        /// <remarks/>
        public string MiddleName {
            get {
                return this.middleNameField;
            }
            set {
                this.middleNameField = value;
            }
        }
        
        /// <remarks/>
        public string Nickname {
            get {
                return this.nicknameField;
            }
            set {
                this.nicknameField = value;
            }
        }
        
        /// <remarks/>
        public CompleteNameType CompleteName {
            get {
                return this.completeNameField;
            }
            set {
                this.completeNameField = value;
            }
        }
        
        /// <remarks/>
        public string CompanyName {
            get {
                return this.companyNameField;
            }
            set {
                this.companyNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Entry", IsNullable=false)]
        public EmailAddressDictionaryEntryType[] EmailAddresses {
            get {
                return this.emailAddressesField;
            }
            set {
                this.emailAddressesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Entry", IsNullable=false)]
        public PhysicalAddressDictionaryEntryType[] PhysicalAddresses {
            get {
                return this.physicalAddressesField;
            }
            set {
                this.physicalAddressesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Entry", IsNullable=false)]
        public PhoneNumberDictionaryEntryType[] PhoneNumbers {
            get {
                return this.phoneNumbersField;
            }
            set {
                this.phoneNumbersField = value;
            }
        }
        
        /// <remarks/>
        public string AssistantName {
            get {
                return this.assistantNameField;
            }
            set {
                this.assistantNameField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Birthday {
            get {
                return this.birthdayField;
            }
            set {
                this.birthdayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BirthdaySpecified {
            get {
                return this.birthdaySpecifiedField;
            }
            set {
                this.birthdaySpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        public string BusinessHomePage {
            get {
                return this.businessHomePageField;
            }
            set {
                this.businessHomePageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("String", IsNullable=false)]
        public string[] Children {
            get {
                return this.childrenField;
            }
            set {
                this.childrenField = value;
            }
        }
        
        /// <remarks/>
        public string Department {
            get {
                return this.departmentField;
            }
            set {
                this.departmentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Entry", IsNullable=false)]
        public ImAddressDictionaryEntryType[] ImAddresses {
            get {
                return this.imAddressesField;
            }
            set {
                this.imAddressesField = value;
            }
        }
        
        /// <remarks/>
        public string JobTitle {
            get {
                return this.jobTitleField;
            }
            set {
                this.jobTitleField = value;
            }
        }
        
        /// <remarks/>
        public string Manager {
            get {
                return this.managerField;
            }
            set {
                this.managerField = value;
            }
        }
        
        /// <remarks/>
        public string Mileage {
            get {
                return this.mileageField;
            }
            set {
                this.mileageField = value;
            }
        }
        
        /// <remarks/>
        public string Profession {
            get {
                return this.professionField;
            }
            set {
                this.professionField = value;
            }
        }
        
        /// <remarks/>
        public string SpouseName {
            get {
                return this.spouseNameField;
            }
            set {
                this.spouseNameField = value;
            }
        }
        
        /// <remarks/>
        public string Surname {
            get {
                return this.surnameField;
            }
            set {
                this.surnameField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime WeddingAnniversary {
            get {
                return this.weddingAnniversaryField;
            }
            set {
                this.weddingAnniversaryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WeddingAnniversarySpecified {
            get {
                return this.weddingAnniversarySpecifiedField;
            }
            set {
                this.weddingAnniversarySpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class TaskType : ItemType {
        
        private System.DateTime dueDateField;
        
        private bool dueDateSpecifiedField;
        
        private bool isCompleteField;
        
        private bool isCompleteSpecifiedField;
        
        private bool isRecurringField;
        
        private bool isRecurringSpecifiedField;
        
        private double percentCompleteField;
        
        private bool percentCompleteSpecifiedField;
        
        private TaskRecurrenceType recurrenceField;
        
        private System.DateTime startDateField;
        
        private bool startDateSpecifiedField;
        
        /// <remarks/>
        public System.DateTime DueDate {
            get {
                return this.dueDateField;
            }
            set {
                this.dueDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DueDateSpecified {
            get {
                return this.dueDateSpecifiedField;
            }
            set {
                this.dueDateSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public bool IsComplete {
            get {
                return this.isCompleteField;
            }
            set {
                this.isCompleteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsCompleteSpecified {
            get {
                return this.isCompleteSpecifiedField;
            }
            set {
                this.isCompleteSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public bool IsRecurring {
            get {
                return this.isRecurringField;
            }
            set {
                this.isRecurringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsRecurringSpecified {
            get {
                return this.isRecurringSpecifiedField;
            }
            set {
                this.isRecurringSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public double PercentComplete {
            get {
                return this.percentCompleteField;
            }
            set {
                this.percentCompleteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PercentCompleteSpecified {
            get {
                return this.percentCompleteSpecifiedField;
            }
            set {
                this.percentCompleteSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public TaskRecurrenceType Recurrence {
            get {
                return this.recurrenceField;
            }
            set {
                this.recurrenceField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartDateSpecified {
            get {
                return this.startDateSpecifiedField;
            }
            set {
                this.startDateSpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class BodyType {
        
        private BodyTypeType bodyType1Field;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("BodyType")]
        public BodyTypeType BodyType1 {
            get {
                return this.bodyType1Field;
            }
            set {
                this.bodyType1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecurringMasterItemIdType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OccurrenceItemIdType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ItemIdType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public abstract partial class BaseItemIdType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class ItemIdType : BaseItemIdType {
        
        private string idField;
        
        private string changeKeyField;
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ChangeKey {
            get {
                return this.changeKeyField;
            }
            set {
                this.changeKeyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class OccurrenceItemIdType : BaseItemIdType {
        
        private string recurringMasterIdField;
        
        private string changeKeyField;
        
        private int instanceIndexField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RecurringMasterId {
            get {
                return this.recurringMasterIdField;
            }
            set {
                this.recurringMasterIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ChangeKey {
            get {
                return this.changeKeyField;
            }
            set {
                this.changeKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int InstanceIndex {
            get {
                return this.instanceIndexField;
            }
            set {
                this.instanceIndexField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class RecurringMasterItemIdType : BaseItemIdType {
        
        private string occurrenceIdField;
        
        private string changeKeyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OccurrenceId {
            get {
                return this.occurrenceIdField;
            }
            set {
                this.occurrenceIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ChangeKey {
            get {
                return this.changeKeyField;
            }
            set {
                this.changeKeyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class ArrayOfRealItemsType {
        
        private ItemType[] itemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CalendarItem", typeof(CalendarItemType))]
        [System.Xml.Serialization.XmlElementAttribute("Contact", typeof(ContactItemType))]
        [System.Xml.Serialization.XmlElementAttribute("Item", typeof(ItemType))]
        [System.Xml.Serialization.XmlElementAttribute("Task", typeof(TaskType))]
        public ItemType[] Items {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class NonEmptyArrayOfAllItemsType {
        
        private ItemType[] itemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CalendarItem", typeof(CalendarItemType))]
        [System.Xml.Serialization.XmlElementAttribute("Contact", typeof(ContactItemType))]
        [System.Xml.Serialization.XmlElementAttribute("Item", typeof(ItemType))]
        [System.Xml.Serialization.XmlElementAttribute("Task", typeof(TaskType))]
        public ItemType[] Items {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class ItemResponseShapeType {
        
        private DefaultShapeNamesType baseShapeField;
        
        private BodyTypeResponseType bodyTypeField;
        
        private bool bodyTypeSpecifiedField;
        
        private BasePathToElementType[] additionalPropertiesField;
        
        /// <remarks/>
        public DefaultShapeNamesType BaseShape {
            get {
                return this.baseShapeField;
            }
            set {
                this.baseShapeField = value;
            }
        }
        
        /// <remarks/>
        public BodyTypeResponseType BodyType {
            get {
                return this.bodyTypeField;
            }
            set {
                this.bodyTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BodyTypeSpecified {
            get {
                return this.bodyTypeSpecifiedField;
            }
            set {
                this.bodyTypeSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ExtendedFieldURI", typeof(PathToExtendedFieldType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FieldURI", typeof(PathToUnindexedFieldType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("IndexedFieldURI", typeof(PathToIndexedFieldType), IsNullable=false)]
        public BasePathToElementType[] AdditionalProperties {
            get {
                return this.additionalPropertiesField;
            }
            set {
                this.additionalPropertiesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class EmailAddressType {
        
        private string emailAddressField;
        
        /// <remarks/>
        public string EmailAddress {
            get {
                return this.emailAddressField;
            }
            set {
                this.emailAddressField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class CompleteNameType {
        
        private string titleField;
        
        private string firstNameField;
        
        private string middleNameField;
        
        private string lastNameField;
        
        private string suffixField;
        
        private string nicknameField;
        
        private string yomiFirstNameField;
        
        private string yomiLastNameField;
        
        /// <remarks/>
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        /// <remarks/>
        public string MiddleName {
            get {
                return this.middleNameField;
            }
            set {
                this.middleNameField = value;
            }
        }
        
        /// <remarks/>
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        /// <remarks/>
        public string Suffix {
            get {
                return this.suffixField;
            }
            set {
                this.suffixField = value;
            }
        }
        
        /// <remarks/>
        public string Nickname {
            get {
                return this.nicknameField;
            }
            set {
                this.nicknameField = value;
            }
        }
        
        /// <remarks/>
        public string YomiFirstName {
            get {
                return this.yomiFirstNameField;
            }
            set {
                this.yomiFirstNameField = value;
            }
        }
        
        /// <remarks/>
        public string YomiLastName {
            get {
                return this.yomiLastNameField;
            }
            set {
                this.yomiLastNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class EmailAddressDictionaryEntryType {
        
        private EmailAddressKeyType keyField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public EmailAddressKeyType Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class ImAddressDictionaryEntryType {
        
        private ImAddressKeyType keyField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ImAddressKeyType Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class PhoneNumberDictionaryEntryType {
        
        private PhoneNumberKeyType keyField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PhoneNumberKeyType Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class PhysicalAddressDictionaryEntryType {
        
        private string streetField;
        
        private string cityField;
        
        private string stateField;
        
        private string countryOrRegionField;
        
        private string postalCodeField;
        
        private PhysicalAddressKeyType keyField;
        
        /// <remarks/>
        public string Street {
            get {
                return this.streetField;
            }
            set {
                this.streetField = value;
            }
        }
        
        /// <remarks/>
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        /// <remarks/>
        public string State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        /// <remarks/>
        public string CountryOrRegion {
            get {
                return this.countryOrRegionField;
            }
            set {
                this.countryOrRegionField = value;
            }
        }
        
        /// <remarks/>
        public string PostalCode {
            get {
                return this.postalCodeField;
            }
            set {
                this.postalCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PhysicalAddressKeyType Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PathToExtendedFieldType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PathToIndexedFieldType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PathToUnindexedFieldType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public abstract partial class BasePathToElementType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class PathToUnindexedFieldType : BasePathToElementType {
        
        private UnindexedFieldURIType fieldURIField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public UnindexedFieldURIType FieldURI {
            get {
                return this.fieldURIField;
            }
            set {
                this.fieldURIField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class PathToIndexedFieldType : BasePathToElementType {
        
        private DictionaryURIType fieldURIField;
        
        private string fieldIndexField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DictionaryURIType FieldURI {
            get {
                return this.fieldURIField;
            }
            set {
                this.fieldURIField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FieldIndex {
            get {
                return this.fieldIndexField;
            }
            set {
                this.fieldIndexField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class PathToExtendedFieldType : BasePathToElementType {
        
        private DistinguishedPropertySetType distinguishedPropertySetIdField;
        
        private bool distinguishedPropertySetIdSpecifiedField;
        
        private string propertyTagField;
        
        private int propertyIdField;
        
        private bool propertyIdSpecifiedField;
        
        private MapiPropertyTypeType propertyTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DistinguishedPropertySetType DistinguishedPropertySetId {
            get {
                return this.distinguishedPropertySetIdField;
            }
            set {
                this.distinguishedPropertySetIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DistinguishedPropertySetIdSpecified {
            get {
                return this.distinguishedPropertySetIdSpecifiedField;
            }
            set {
                this.distinguishedPropertySetIdSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PropertyTag {
            get {
                return this.propertyTagField;
            }
            set {
                this.propertyTagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int PropertyId {
            get {
                return this.propertyIdField;
            }
            set {
                this.propertyIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropertyIdSpecified {
            get {
                return this.propertyIdSpecifiedField;
            }
            set {
                this.propertyIdSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public MapiPropertyTypeType PropertyType {
            get {
                return this.propertyTypeField;
            }
            set {
                this.propertyTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class ExtendedPropertyType {
        
        private PathToExtendedFieldType extendedFieldURIField;
        
        private object itemField;
        
        /// <remarks/>
        public PathToExtendedFieldType ExtendedFieldURI {
            get {
                return this.extendedFieldURIField;
            }
            set {
                this.extendedFieldURIField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Value", typeof(string))]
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ItemChangeDescriptionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeleteItemFieldType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetItemFieldType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public abstract partial class ChangeDescriptionType {
        
        private BasePathToElementType itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ExtendedFieldURI", typeof(PathToExtendedFieldType))]
        [System.Xml.Serialization.XmlElementAttribute("FieldURI", typeof(PathToUnindexedFieldType))]
        [System.Xml.Serialization.XmlElementAttribute("IndexedFieldURI", typeof(PathToIndexedFieldType))]
        public BasePathToElementType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeleteItemFieldType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetItemFieldType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class ItemChangeDescriptionType : ChangeDescriptionType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class SetItemFieldType : ItemChangeDescriptionType {
        
        private ItemType item1Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CalendarItem", typeof(CalendarItemType))]
        [System.Xml.Serialization.XmlElementAttribute("Contact", typeof(ContactItemType))]
        [System.Xml.Serialization.XmlElementAttribute("Item", typeof(ItemType))]
        [System.Xml.Serialization.XmlElementAttribute("Task", typeof(TaskType))]
        public ItemType Item1 {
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class DeleteItemFieldType : ItemChangeDescriptionType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class ItemChangeType {
        
        private BaseItemIdType itemField;
        
        private ItemChangeDescriptionType[] updatesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemId", typeof(ItemIdType))]
        [System.Xml.Serialization.XmlElementAttribute("OccurrenceItemId", typeof(OccurrenceItemIdType))]
        [System.Xml.Serialization.XmlElementAttribute("RecurringMasterItemId", typeof(RecurringMasterItemIdType))]
        public BaseItemIdType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("DeleteItemField", typeof(DeleteItemFieldType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SetItemField", typeof(SetItemFieldType), IsNullable=false)]
        public ItemChangeDescriptionType[] Updates {
            get {
                return this.updatesField;
            }
            set {
                this.updatesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class RestrictionType {
        
        private SearchExpressionType itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("And", typeof(AndType))]
        [System.Xml.Serialization.XmlElementAttribute("Contains", typeof(ContainsExpressionType))]
        [System.Xml.Serialization.XmlElementAttribute("IsGreaterThanOrEqualTo", typeof(IsGreaterThanOrEqualToType))]
        public SearchExpressionType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContainsExpressionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TwoOperandExpressionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IsGreaterThanOrEqualToType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MultipleOperandBooleanExpressionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AndType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public abstract partial class SearchExpressionType {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AndType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public abstract partial class MultipleOperandBooleanExpressionType : SearchExpressionType {
        
        private SearchExpressionType[] itemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("And", typeof(AndType))]
        [System.Xml.Serialization.XmlElementAttribute("Contains", typeof(ContainsExpressionType))]
        [System.Xml.Serialization.XmlElementAttribute("IsGreaterThanOrEqualTo", typeof(IsGreaterThanOrEqualToType))]
        public SearchExpressionType[] Items {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class AndType : MultipleOperandBooleanExpressionType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class ContainsExpressionType : SearchExpressionType {
        
        private BasePathToElementType itemField;
        
        private ConstantValueType constantField;
        
        private ContainmentModeType containmentModeField;
        
        private bool containmentModeSpecifiedField;
        
        private ContainmentComparisonType containmentComparisonField;
        
        private bool containmentComparisonSpecifiedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ExtendedFieldURI", typeof(PathToExtendedFieldType))]
        [System.Xml.Serialization.XmlElementAttribute("FieldURI", typeof(PathToUnindexedFieldType))]
        [System.Xml.Serialization.XmlElementAttribute("IndexedFieldURI", typeof(PathToIndexedFieldType))]
        public BasePathToElementType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        public ConstantValueType Constant {
            get {
                return this.constantField;
            }
            set {
                this.constantField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ContainmentModeType ContainmentMode {
            get {
                return this.containmentModeField;
            }
            set {
                this.containmentModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ContainmentModeSpecified {
            get {
                return this.containmentModeSpecifiedField;
            }
            set {
                this.containmentModeSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ContainmentComparisonType ContainmentComparison {
            get {
                return this.containmentComparisonField;
            }
            set {
                this.containmentComparisonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ContainmentComparisonSpecified {
            get {
                return this.containmentComparisonSpecifiedField;
            }
            set {
                this.containmentComparisonSpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IsGreaterThanOrEqualToType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public abstract partial class TwoOperandExpressionType : SearchExpressionType {
        
        private BasePathToElementType itemField;
        
        private FieldURIOrConstantType fieldURIOrConstantField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ExtendedFieldURI", typeof(PathToExtendedFieldType))]
        [System.Xml.Serialization.XmlElementAttribute("FieldURI", typeof(PathToUnindexedFieldType))]
        [System.Xml.Serialization.XmlElementAttribute("IndexedFieldURI", typeof(PathToIndexedFieldType))]
        public BasePathToElementType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        public FieldURIOrConstantType FieldURIOrConstant {
            get {
                return this.fieldURIOrConstantField;
            }
            set {
                this.fieldURIOrConstantField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class IsGreaterThanOrEqualToType : TwoOperandExpressionType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class FieldURIOrConstantType {
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Constant", typeof(ConstantValueType))]
        [System.Xml.Serialization.XmlElementAttribute("ExtendedFieldURI", typeof(PathToExtendedFieldType))]
        [System.Xml.Serialization.XmlElementAttribute("FieldURI", typeof(PathToUnindexedFieldType))]
        [System.Xml.Serialization.XmlElementAttribute("IndexedFieldURI", typeof(PathToIndexedFieldType))]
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
    public partial class ConstantValueType {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class FieldOrderType {
        
        private BasePathToElementType itemField;
        
        private SortDirectionType orderField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ExtendedFieldURI", typeof(PathToExtendedFieldType))]
        [System.Xml.Serialization.XmlElementAttribute("FieldURI", typeof(PathToUnindexedFieldType))]
        [System.Xml.Serialization.XmlElementAttribute("IndexedFieldURI", typeof(PathToIndexedFieldType))]
        public BasePathToElementType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SortDirectionType Order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class RecurrenceType {
        
        private RecurrencePatternBaseType itemField;
        
        private RecurrenceRangeBaseType item1Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AbsoluteMonthlyRecurrence", typeof(AbsoluteMonthlyRecurrencePatternType))]
        [System.Xml.Serialization.XmlElementAttribute("AbsoluteYearlyRecurrence", typeof(AbsoluteYearlyRecurrencePatternType))]
        [System.Xml.Serialization.XmlElementAttribute("DailyRecurrence", typeof(DailyRecurrencePatternType))]
        [System.Xml.Serialization.XmlElementAttribute("RelativeMonthlyRecurrence", typeof(RelativeMonthlyRecurrencePatternType))]
        [System.Xml.Serialization.XmlElementAttribute("RelativeYearlyRecurrence", typeof(RelativeYearlyRecurrencePatternType))]
        [System.Xml.Serialization.XmlElementAttribute("WeeklyRecurrence", typeof(WeeklyRecurrencePatternType))]
        public RecurrencePatternBaseType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EndDateRecurrence", typeof(EndDateRecurrenceRangeType))]
        [System.Xml.Serialization.XmlElementAttribute("NoEndRecurrence", typeof(NoEndRecurrenceRangeType))]
        [System.Xml.Serialization.XmlElementAttribute("NumberedRecurrence", typeof(NumberedRecurrenceRangeType))]
        public RecurrenceRangeBaseType Item1 {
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class TaskRecurrenceType {
        
        private RecurrencePatternBaseType itemField;
        
        private RecurrenceRangeBaseType item1Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AbsoluteMonthlyRecurrence", typeof(AbsoluteMonthlyRecurrencePatternType))]
        [System.Xml.Serialization.XmlElementAttribute("AbsoluteYearlyRecurrence", typeof(AbsoluteYearlyRecurrencePatternType))]
        [System.Xml.Serialization.XmlElementAttribute("DailyRecurrence", typeof(DailyRecurrencePatternType))]
        [System.Xml.Serialization.XmlElementAttribute("RelativeMonthlyRecurrence", typeof(RelativeMonthlyRecurrencePatternType))]
        [System.Xml.Serialization.XmlElementAttribute("RelativeYearlyRecurrence", typeof(RelativeYearlyRecurrencePatternType))]
        [System.Xml.Serialization.XmlElementAttribute("WeeklyRecurrence", typeof(WeeklyRecurrencePatternType))]
        public RecurrencePatternBaseType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EndDateRecurrence", typeof(EndDateRecurrenceRangeType))]
        [System.Xml.Serialization.XmlElementAttribute("NoEndRecurrence", typeof(NoEndRecurrenceRangeType))]
        [System.Xml.Serialization.XmlElementAttribute("NumberedRecurrence", typeof(NumberedRecurrenceRangeType))]
        public RecurrenceRangeBaseType Item1 {
            get {
                return this.item1Field;
            }
            set {
                this.item1Field = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RelativeYearlyRecurrencePatternType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AbsoluteYearlyRecurrencePatternType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IntervalRecurrencePatternBaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RelativeMonthlyRecurrencePatternType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AbsoluteMonthlyRecurrencePatternType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WeeklyRecurrencePatternType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DailyRecurrencePatternType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public abstract partial class RecurrencePatternBaseType {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RelativeMonthlyRecurrencePatternType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AbsoluteMonthlyRecurrencePatternType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WeeklyRecurrencePatternType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DailyRecurrencePatternType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public abstract partial class IntervalRecurrencePatternBaseType : RecurrencePatternBaseType {
        
        private int intervalField;
        
        /// <remarks/>
        public int Interval {
            get {
                return this.intervalField;
            }
            set {
                this.intervalField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class RelativeYearlyRecurrencePatternType : RecurrencePatternBaseType {
        
        private string daysOfWeekField;
        
        private DayOfWeekIndexType dayOfWeekIndexField;
        
        private MonthNamesType monthField;
        
        /// <remarks/>
        public string DaysOfWeek {
            get {
                return this.daysOfWeekField;
            }
            set {
                this.daysOfWeekField = value;
            }
        }
        
        /// <remarks/>
        public DayOfWeekIndexType DayOfWeekIndex {
            get {
                return this.dayOfWeekIndexField;
            }
            set {
                this.dayOfWeekIndexField = value;
            }
        }
        
        /// <remarks/>
        public MonthNamesType Month {
            get {
                return this.monthField;
            }
            set {
                this.monthField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class AbsoluteYearlyRecurrencePatternType : RecurrencePatternBaseType {
        
        private int dayOfMonthField;
        
        private MonthNamesType monthField;
        
        /// <remarks/>
        public int DayOfMonth {
            get {
                return this.dayOfMonthField;
            }
            set {
                this.dayOfMonthField = value;
            }
        }
        
        /// <remarks/>
        public MonthNamesType Month {
            get {
                return this.monthField;
            }
            set {
                this.monthField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class RelativeMonthlyRecurrencePatternType : IntervalRecurrencePatternBaseType {
        
        private DayOfWeekType daysOfWeekField;
        
        private DayOfWeekIndexType dayOfWeekIndexField;
        
        /// <remarks/>
        public DayOfWeekType DaysOfWeek {
            get {
                return this.daysOfWeekField;
            }
            set {
                this.daysOfWeekField = value;
            }
        }
        
        /// <remarks/>
        public DayOfWeekIndexType DayOfWeekIndex {
            get {
                return this.dayOfWeekIndexField;
            }
            set {
                this.dayOfWeekIndexField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class AbsoluteMonthlyRecurrencePatternType : IntervalRecurrencePatternBaseType {
        
        private int dayOfMonthField;
        
        /// <remarks/>
        public int DayOfMonth {
            get {
                return this.dayOfMonthField;
            }
            set {
                this.dayOfMonthField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class WeeklyRecurrencePatternType : IntervalRecurrencePatternBaseType {
        
        private string daysOfWeekField;
        
        /// <remarks/>
        public string DaysOfWeek {
            get {
                return this.daysOfWeekField;
            }
            set {
                this.daysOfWeekField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class DailyRecurrencePatternType : IntervalRecurrencePatternBaseType {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NumberedRecurrenceRangeType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EndDateRecurrenceRangeType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoEndRecurrenceRangeType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public abstract partial class RecurrenceRangeBaseType {
        
        private System.DateTime startDateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class NoEndRecurrenceRangeType : RecurrenceRangeBaseType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class EndDateRecurrenceRangeType : RecurrenceRangeBaseType {
        
        private System.DateTime endDateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class NumberedRecurrenceRangeType : RecurrenceRangeBaseType {
        
        private int numberOfOccurrencesField;
        
        /// <remarks/>
        public int NumberOfOccurrences {
            get {
                return this.numberOfOccurrencesField;
            }
            set {
                this.numberOfOccurrencesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class OccurrenceInfoType {
        
        private ItemIdType itemIdField;
        
        private System.DateTime startField;
        
        private System.DateTime endField;
        
        private System.DateTime originalStartField;
        
        /// <remarks/>
        public ItemIdType ItemId {
            get {
                return this.itemIdField;
            }
            set {
                this.itemIdField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime End {
            get {
                return this.endField;
            }
            set {
                this.endField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime OriginalStart {
            get {
                return this.originalStartField;
            }
            set {
                this.originalStartField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class DeletedOccurrenceInfoType {
        
        private System.DateTime startField;
        
        /// <remarks/>
        public System.DateTime Start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class TimeZoneType {
        
        private string timeZoneNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TimeZoneName {
            get {
                return this.timeZoneNameField;
            }
            set {
                this.timeZoneNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum SensitivityChoicesType {
        
        /// <remarks/>
        Normal,
        
        /// <remarks/>
        Personal,
        
        /// <remarks/>
        Private,
        
        /// <remarks/>
        Confidential,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum ImportanceChoicesType {
        
        /// <remarks/>
        Low,
        
        /// <remarks/>
        Normal,
        
        /// <remarks/>
        High,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum MonthNamesType {
        
        /// <remarks/>
        January,
        
        /// <remarks/>
        February,
        
        /// <remarks/>
        March,
        
        /// <remarks/>
        April,
        
        /// <remarks/>
        May,
        
        /// <remarks/>
        June,
        
        /// <remarks/>
        July,
        
        /// <remarks/>
        August,
        
        /// <remarks/>
        September,
        
        /// <remarks/>
        October,
        
        /// <remarks/>
        November,
        
        /// <remarks/>
        December,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum SortDirectionType {
        
        /// <remarks/>
        Ascending,
        
        /// <remarks/>
        Descending,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum ImAddressKeyType {
        
        /// <remarks/>
        ImAddress1,
        
        /// <remarks/>
        ImAddress2,
        
        /// <remarks/>
        ImAddress3,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum EmailAddressKeyType {
        
        /// <remarks/>
        EmailAddress1,
        
        /// <remarks/>
        EmailAddress2,
        
        /// <remarks/>
        EmailAddress3,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum PhoneNumberKeyType {
        
        /// <remarks/>
        AssistantPhone,
        
        /// <remarks/>
        BusinessFax,
        
        /// <remarks/>
        BusinessPhone,
        
        /// <remarks/>
        BusinessPhone2,
        
        /// <remarks/>
        Callback,
        
        /// <remarks/>
        CarPhone,
        
        /// <remarks/>
        CompanyMainPhone,
        
        /// <remarks/>
        HomeFax,
        
        /// <remarks/>
        HomePhone,
        
        /// <remarks/>
        HomePhone2,
        
        /// <remarks/>
        Isdn,
        
        /// <remarks/>
        MobilePhone,
        
        /// <remarks/>
        OtherFax,
        
        /// <remarks/>
        OtherTelephone,
        
        /// <remarks/>
        Pager,
        
        /// <remarks/>
        PrimaryPhone,
        
        /// <remarks/>
        RadioPhone,
        
        /// <remarks/>
        Telex,
        
        /// <remarks/>
        TtyTddPhone,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum PhysicalAddressKeyType {
        
        /// <remarks/>
        Business,
        
        /// <remarks/>
        Home,
        
        /// <remarks/>
        Other,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum DistinguishedPropertySetType {
        
        /// <remarks/>
        Meeting,
        
        /// <remarks/>
        Appointment,
        
        /// <remarks/>
        Common,
        
        /// <remarks/>
        PublicStrings,
        
        /// <remarks/>
        Address,
        
        /// <remarks/>
        InternetHeaders,
        
        /// <remarks/>
        CalendarAssistant,
        
        /// <remarks/>
        UnifiedMessaging,
        
        /// <remarks/>
        Task,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum MapiPropertyTypeType {
        
        /// <remarks/>
        ApplicationTime,
        
        /// <remarks/>
        ApplicationTimeArray,
        
        /// <remarks/>
        Binary,
        
        /// <remarks/>
        BinaryArray,
        
        /// <remarks/>
        Boolean,
        
        /// <remarks/>
        CLSID,
        
        /// <remarks/>
        CLSIDArray,
        
        /// <remarks/>
        Currency,
        
        /// <remarks/>
        CurrencyArray,
        
        /// <remarks/>
        Double,
        
        /// <remarks/>
        DoubleArray,
        
        /// <remarks/>
        Error,
        
        /// <remarks/>
        Float,
        
        /// <remarks/>
        FloatArray,
        
        /// <remarks/>
        Integer,
        
        /// <remarks/>
        IntegerArray,
        
        /// <remarks/>
        Long,
        
        /// <remarks/>
        LongArray,
        
        /// <remarks/>
        Null,
        
        /// <remarks/>
        Object,
        
        /// <remarks/>
        ObjectArray,
        
        /// <remarks/>
        Short,
        
        /// <remarks/>
        ShortArray,
        
        /// <remarks/>
        SystemTime,
        
        /// <remarks/>
        SystemTimeArray,
        
        /// <remarks/>
        String,
        
        /// <remarks/>
        StringArray,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum UnindexedFieldURIType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("item:Subject")]
        itemSubject,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("item:Categories")]
        itemCategories,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("item:Importance")]
        itemImportance,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("item:Body")]
        itemBody,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("item:Sensitivity")]
        itemSensitivity,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("item:ReminderDueBy")]
        itemReminderDueBy,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("item:ReminderIsSet")]
        itemReminderIsSet,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("item:ReminderMinutesBeforeStart")]
        itemReminderMinutesBeforeStart,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("item:LastModifiedTime")]
        itemLastModifiedTime,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("calendar:Start")]
        calendarStart,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("calendar:End")]
        calendarEnd,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("calendar:IsAllDayEvent")]
        calendarIsAllDayEvent,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("calendar:Location")]
        calendarLocation,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("calendar:MeetingTimeZone")]
        calendarMeetingTimeZone,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("calendar:Recurrence")]
        calendarRecurrence,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("task:DueDate")]
        taskDueDate,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("task:PercentComplete")]
        taskPercentComplete,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("task:Recurrence")]
        taskRecurrence,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("task:StartDate")]
        taskStartDate,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("contacts:AssistantName")]
        contactsAssistantName,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("contacts:Birthday")]
        contactsBirthday,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("contacts:BusinessHomePage")]
        contactsBusinessHomePage,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("contacts:CompanyName")]
        contactsCompanyName,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("contacts:Department")]
        contactsDepartment,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("contacts:FileAs")]
        contactsFileAs,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("contacts:GivenName")]
        contactsGivenName,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("contacts:JobTitle")]
        contactsJobTitle,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("contacts:Manager")]
        contactsManager,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("contacts:MiddleName")]
        contactsMiddleName,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("contacts:Mileage")]
        contactsMileage,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("contacts:Nickname")]
        contactsNickname,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("contacts:Profession")]
        contactsProfession,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("contacts:SpouseName")]
        contactsSpouseName,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("contacts:Surname")]
        contactsSurname,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("contacts:WeddingAnniversary")]
        contactsWeddingAnniversary,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum DictionaryURIType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("item:InternetMessageHeader")]
        itemInternetMessageHeader,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("contacts:ImAddress")]
        contactsImAddress,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("contacts:PhysicalAddress:Street")]
        contactsPhysicalAddressStreet,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("contacts:PhysicalAddress:City")]
        contactsPhysicalAddressCity,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("contacts:PhysicalAddress:State")]
        contactsPhysicalAddressState,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("contacts:PhysicalAddress:CountryOrRegion")]
        contactsPhysicalAddressCountryOrRegion,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("contacts:PhysicalAddress:PostalCode")]
        contactsPhysicalAddressPostalCode,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("contacts:PhoneNumber")]
        contactsPhoneNumber,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("contacts:EmailAddress")]
        contactsEmailAddress,
    }
}
