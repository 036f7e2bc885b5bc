namespace Dordetra.ExchangeWebServices {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum AffectedTaskOccurrencesType {
        
        /// <remarks/>
        AllOccurrences,
        
        /// <remarks/>
        SpecifiedOccurrenceOnly,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum AggregateType {
        
        /// <remarks/>
        Minimum,
        
        /// <remarks/>
        Maximum,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum BodyTypeResponseType {
        
        /// <remarks/>
        Best,
        
        /// <remarks/>
        HTML,
        
        /// <remarks/>
        Text,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum BodyTypeType {
        
        /// <remarks/>
        HTML,
        
        /// <remarks/>
        Text,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum CalendarItemCreateOrDeleteOperationType {
        
        /// <remarks/>
        SendToNone,
        
        /// <remarks/>
        SendOnlyToAll,
        
        /// <remarks/>
        SendToAllAndSaveCopy,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum CalendarItemTypeType {
        
        /// <remarks/>
        Single,
        
        /// <remarks/>
        Occurrence,
        
        /// <remarks/>
        Exception,
        
        /// <remarks/>
        RecurringMaster,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum CalendarItemUpdateOperationType {
        
        /// <remarks/>
        SendToNone,
        
        /// <remarks/>
        SendOnlyToAll,
        
        /// <remarks/>
        SendOnlyToChanged,
        
        /// <remarks/>
        SendToAllAndSaveCopy,
        
        /// <remarks/>
        SendToChangedAndSaveCopy,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum CalendarPermissionLevelType {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        Owner,
        
        /// <remarks/>
        PublishingEditor,
        
        /// <remarks/>
        Editor,
        
        /// <remarks/>
        PublishingAuthor,
        
        /// <remarks/>
        Author,
        
        /// <remarks/>
        NoneditingAuthor,
        
        /// <remarks/>
        Reviewer,
        
        /// <remarks/>
        Contributor,
        
        /// <remarks/>
        FreeBusyTimeOnly,
        
        /// <remarks/>
        FreeBusyTimeAndSubjectAndLocation,
        
        /// <remarks/>
        Custom,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum CalendarPermissionReadAccessType {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        TimeOnly,
        
        /// <remarks/>
        TimeAndSubjectAndLocation,
        
        /// <remarks/>
        FullDetails,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum ConflictResolutionType {
        
        /// <remarks/>
        NeverOverwrite,
        
        /// <remarks/>
        AutoResolve,
        
        /// <remarks/>
        AlwaysOverwrite,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum ConnectionFailureCauseType {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        UserBusy,
        
        /// <remarks/>
        NoAnswer,
        
        /// <remarks/>
        Unavailable,
        
        /// <remarks/>
        Other,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum ContactSourceType {
        
        /// <remarks/>
        ActiveDirectory,
        
        /// <remarks/>
        Store,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum ContainmentComparisonType {
        
        /// <remarks/>
        Exact,
        
        /// <remarks/>
        IgnoreCase,
        
        /// <remarks/>
        IgnoreNonSpacingCharacters,
        
        /// <remarks/>
        Loose,
        
        /// <remarks/>
        IgnoreCaseAndNonSpacingCharacters,
        
        /// <remarks/>
        LooseAndIgnoreCase,
        
        /// <remarks/>
        LooseAndIgnoreNonSpace,
        
        /// <remarks/>
        LooseAndIgnoreCaseAndIgnoreNonSpace,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum ContainmentModeType {
        
        /// <remarks/>
        FullString,
        
        /// <remarks/>
        Prefixed,
        
        /// <remarks/>
        Substring,
        
        /// <remarks/>
        PrefixOnWords,
        
        /// <remarks/>
        ExactPhrase,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum DayOfWeekIndexType {
        
        /// <remarks/>
        First,
        
        /// <remarks/>
        Second,
        
        /// <remarks/>
        Third,
        
        /// <remarks/>
        Fourth,
        
        /// <remarks/>
        Last,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum DayOfWeekType {
        
        /// <remarks/>
        Sunday,
        
        /// <remarks/>
        Monday,
        
        /// <remarks/>
        Tuesday,
        
        /// <remarks/>
        Wednesday,
        
        /// <remarks/>
        Thursday,
        
        /// <remarks/>
        Friday,
        
        /// <remarks/>
        Saturday,
        
        /// <remarks/>
        Day,
        
        /// <remarks/>
        Weekday,
        
        /// <remarks/>
        WeekendDay,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum DefaultShapeNamesType {
        
        /// <remarks/>
        IdOnly,
        
        /// <remarks/>
        Default,
        
        /// <remarks/>
        AllProperties,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void AddDelegateCompletedEventHandler(object sender, AddDelegateCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void ConvertIdCompletedEventHandler(object sender, ConvertIdCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void CopyFolderCompletedEventHandler(object sender, CopyFolderCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void CopyItemCompletedEventHandler(object sender, CopyItemCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void CreateAttachmentCompletedEventHandler(object sender, CreateAttachmentCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void CreateFolderCompletedEventHandler(object sender, CreateFolderCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void CreateItemCompletedEventHandler(object sender, CreateItemCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void CreateManagedFolderCompletedEventHandler(object sender, CreateManagedFolderCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void CreateUserConfigurationCompletedEventHandler(object sender, CreateUserConfigurationCompletedEventArgs e);
}
