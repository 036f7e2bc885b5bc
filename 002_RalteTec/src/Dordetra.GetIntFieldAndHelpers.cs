/*
 * Reads fields of the current Exchange Web Services item as integer codes and builds the change
 * descriptions used to update extended properties. GetIntField fetches the item through
 * GetCurrentItem(sourceList), switches on a numeric field id, and converts importance, task
 * completion and recurrence pattern or range data into integers using the private converters near
 * the end. The Update helpers compare a new value with the stored one and return a set or delete
 * change, or null when nothing differs. PushChangeItem queues such a change on the first
 * ItemChange of the shared mUpdateItemType, which must already exist. The Sellaza code helpers
 * turn numeric field ids into EWS key enums and return false with a placeholder key for ids they
 * do not know.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Web.Services.Protocols;

using Dordetra.ExchangeWebServices;

namespace RalteTec
{
    public partial class Dordetra 
    {

        #region Local helper functions
        // push a change into the delayed update pot 
        protected void PushChangeItem(ItemChangeDescriptionType itemChange)
        {
            // Only ItemChanges[0] ever receives updates, so every pushed change targets the same
            // item, and mUpdateItemType with at least one ItemChange must be set up before the
            // first call. Changes keep the order in which they were pushed.
            if (mUpdateItemType.ItemChanges[0].Updates == null)
            {
                mUpdateItemType.ItemChanges[0].Updates = new ItemChangeDescriptionType[] { itemChange };
            }
            else
            {
                // Array.Resize allocates a new array one slot longer and copies the old entries
                // into it. The local reference must therefore be written back to Updates before
                // the last slot is filled. Each push copies the whole array, so an Updates array
                // holding 2 changes becomes length 3, with itemChange at index 2.
                ItemChangeDescriptionType[] oldUpdates = mUpdateItemType.ItemChanges[0].Updates;
                Array.Resize(ref oldUpdates, mUpdateItemType.ItemChanges[0].Updates.Length + 1);
                mUpdateItemType.ItemChanges[0].Updates = oldUpdates;
                mUpdateItemType.ItemChanges[0].Updates[(mUpdateItemType.ItemChanges[0].Updates.Length) - 1] = itemChange;
            }
        }

        // Add an extended property to an item
        protected void AddExtendedProperty(ItemType destItem, string tagStr, string newValue)
        {
            // A null item or a null or empty value adds nothing, so no empty string property is
            // ever attached by this method. No check is made for an entry with the same tag, so
            // adding a tag twice leaves two entries.
            if ((destItem != null) && (newValue != null) && (newValue.Length > 0))
            {
                ExtendedPropertyType extendedProp = new ExtendedPropertyType();
                extendedProp.ExtendedFieldURI = new PathToExtendedFieldType();
                // The property is addressed by the raw tag string alone and typed as String.
                // tagStr is passed through unchecked.
                extendedProp.ExtendedFieldURI.PropertyTag = tagStr;
                extendedProp.ExtendedFieldURI.PropertyType = MapiPropertyTypeType.String;
                extendedProp.Item = (Object)newValue;

                // The append follows the same resize-and-write-back pattern as PushChangeItem. The
                // new property always ends up last in the array.
                if (destItem.ExtendedProperty == null)
                {
                    destItem.ExtendedProperty = new ExtendedPropertyType[1] { extendedProp };
                }
                else
                {
                    ExtendedPropertyType[] oldArray = destItem.ExtendedProperty;
                    Array.Resize(ref oldArray, oldArray.Length + 1);
                    oldArray[(oldArray.Length) - 1] = extendedProp;
                    destItem.ExtendedProperty = oldArray;
                }
            }
        }

        /// <summary>
        /// Returns a SetItemFieldType change when newValue is non-empty and differs from
        /// existingString under String.Equals, which is an ordinal, case-sensitive comparison. For
        /// example, "abc" against "ABC" yields a change, while "abc" against "abc" yields null. A
        /// null or empty newValue also returns null, and no delete change is produced.
        /// </summary>
        protected ItemChangeDescriptionType UpdateExtendedProperty(string existingString, string tagStr, string newValue)
        {
            ItemChangeDescriptionType newItemChange = null;
            if ((newValue != null) && (newValue.Length > 0))
            {
                if (newValue == null) newValue = "";
                if ((existingString == null) || (existingString.Equals(newValue) == false))

                {
                    // A set change carries two things that must agree: Item1 is an item holding
                    // the new property value, and Item is the path that names the property to set.
                    // Both use the same tag and the String type.
                    newItemChange = new SetItemFieldType();
                    (newItemChange as SetItemFieldType).Item1 = new ContactItemType(); // must match the type of sourceList

                    // AddExtendedProperty skips empty values, but the outer check already
                    // guarantees a non-empty value here, so Item1 always receives exactly one
                    // property.
                    AddExtendedProperty((newItemChange as SetItemFieldType).Item1, tagStr, newValue);

                    newItemChange.Item = new PathToExtendedFieldType();
                    (newItemChange.Item as PathToExtendedFieldType).PropertyTag = tagStr;
                    (newItemChange.Item as PathToExtendedFieldType).PropertyType = MapiPropertyTypeType.String;
                }
            }
            return newItemChange;
        }

        // Set/add extended properties
        protected void AddExtendedUserProperty(ItemType destItem, int propertyId, string newValue)
        {
            // The property is addressed by the Address distinguished property set plus a numeric
            // id rather than by a tag. Under the XmlSerializer convention, each field is emitted
            // only when its matching ...Specified flag is true, so those flags are set alongside
            // the values.
            if ((destItem != null) && (newValue != null) && (newValue.Length > 0))
            {
                ExtendedPropertyType extendedProp = new ExtendedPropertyType();
                extendedProp.ExtendedFieldURI = new PathToExtendedFieldType();
                extendedProp.ExtendedFieldURI.DistinguishedPropertySetId = DistinguishedPropertySetType.Address;
                extendedProp.ExtendedFieldURI.DistinguishedPropertySetIdSpecified = true;
                extendedProp.ExtendedFieldURI.PropertyId = propertyId;
                extendedProp.ExtendedFieldURI.PropertyIdSpecified = true;
                extendedProp.ExtendedFieldURI.PropertyType = MapiPropertyTypeType.String;
                extendedProp.Item = (Object)newValue;

                // Like AddExtendedProperty, this appends without looking for an existing entry
                // with the same id.
                if (destItem.ExtendedProperty == null)
                {
                    destItem.ExtendedProperty = new ExtendedPropertyType[1] { extendedProp };
                }
                else
                {
                    ExtendedPropertyType[] oldArray = destItem.ExtendedProperty;
                    Array.Resize(ref oldArray, oldArray.Length + 1);
                    oldArray[(oldArray.Length) - 1] = extendedProp;
                    destItem.ExtendedProperty = oldArray;
                }
            }
        }

        /// <summary>
        /// Scans the item's extended properties in order and returns the value text of the first
        /// one whose PropertyId is specified and equals propertyId. The distinguished property set
        /// is not compared, so only the id decides the match. It returns "" for a null item, a
        /// missing array or no match, never null, and callers such as UpdateExtendedUserProperty
        /// rely on that.
        /// </summary>
        protected string GetExtendedUserProperty(ItemType extendedSourceItem, int propertyId)
        {
            string returnS = "";
            if ((extendedSourceItem != null) && (extendedSourceItem.ExtendedProperty != null))
            {
                for (int i = 0; i < extendedSourceItem.ExtendedProperty.Length; i++)
                {
                    if ((extendedSourceItem.ExtendedProperty[i].ExtendedFieldURI != null) &&
                        (extendedSourceItem.ExtendedProperty[i].ExtendedFieldURI.PropertyIdSpecified) && 
                        (extendedSourceItem.ExtendedProperty[i].ExtendedFieldURI.PropertyId == propertyId))
                    {
                        // The break makes the first match win, so later entries with the same id
                        // are ignored.
                        returnS = extendedSourceItem.ExtendedProperty[i].Item.ToString();
                        break;
                    }
                }
            }
            return returnS;
        }

        /// <summary>
        /// Compares through GetExtendedUserProperty, which never returns null. A null newValue
        /// becomes "", so a null or empty value against a missing property gives no change and
        /// returns null, and against a present one gives a delete change. A null existingItem
        /// also returns null.
        /// </summary>
        protected ItemChangeDescriptionType UpdateExtendedUserProperty(ItemType existingItem, int propertyId, string newValue)
        {
            ItemChangeDescriptionType newItemChange = null;

            if (existingItem != null)
            {
                // existingS is "" when the property is absent, so a missing and an empty stored
                // value are treated alike.
                string existingS = GetExtendedUserProperty(existingItem, propertyId);

                if (newValue == null) newValue = "";
                if (newValue.Length == 0)
                {
                    // AddExtendedUserProperty skips an empty value, so a set change would carry no
                    // property; the property is deleted instead.
                    if (existingS.Length > 0) newItemChange = DeleteExtendedUserProperty(propertyId);
                }
                else if ((existingS == null) || (existingS.Equals(newValue) == false))
                {
                    // The set change mirrors UpdateExtendedProperty, but Item1 carries the value
                    // through AddExtendedUserProperty. The path repeats the same Address set, id
                    // and String type, so it names exactly the property carried in Item1. For
                    // example, stored "10" with new "12" gives a set change, and new "10" gives
                    // null.
                    newItemChange = new SetItemFieldType();
                    (newItemChange as SetItemFieldType).Item1 = new ContactItemType(); // must match the type of sourceList
                    AddExtendedUserProperty((newItemChange as SetItemFieldType).Item1, propertyId, newValue);

                    newItemChange.Item = new PathToExtendedFieldType();
                    (newItemChange.Item as PathToExtendedFieldType).DistinguishedPropertySetId = DistinguishedPropertySetType.Address;
                    (newItemChange.Item as PathToExtendedFieldType).DistinguishedPropertySetIdSpecified = true;
                    (newItemChange.Item as PathToExtendedFieldType).PropertyId = propertyId;
                    (newItemChange.Item as PathToExtendedFieldType).PropertyIdSpecified = true;
                    (newItemChange.Item as PathToExtendedFieldType).PropertyType = MapiPropertyTypeType.String;
                }
            }
            return newItemChange;
        }

        /// <summary>
        /// Builds a delete change that carries only a path. That path uses the same Address set, id
        /// and String type as the set branch of UpdateExtendedUserProperty, so both refer to one
        /// property. It does not look at any item, and it returns a new object on every call.
        /// </summary>
        protected DeleteItemFieldType DeleteExtendedUserProperty( int propertyId)
        {
            DeleteItemFieldType newItemChange = new DeleteItemFieldType();
            newItemChange.Item = new PathToExtendedFieldType();
            (newItemChange.Item as PathToExtendedFieldType).DistinguishedPropertySetId = DistinguishedPropertySetType.Address;
            (newItemChange.Item as PathToExtendedFieldType).DistinguishedPropertySetIdSpecified = true;
            (newItemChange.Item as PathToExtendedFieldType).PropertyId = propertyId;
            (newItemChange.Item as PathToExtendedFieldType).PropertyIdSpecified = true;
            (newItemChange.Item as PathToExtendedFieldType).PropertyType = MapiPropertyTypeType.String;
            return newItemChange;
        }
        
        //////////////////////////////////////////////////////////////////////////////////////////////
        // Codes related to PhoneNumbers
        //
        protected bool SellazaCodeToPhoneNumberKeyType(int fieldId, out PhoneNumberKeyType retTargetPhoneNumberKey)
        {
            // Maps the 17 consecutive codes 340 to 356 one-to-one onto phone number keys. An out
            // parameter must be assigned on every path, so the default branch stores Callback only
            // as a placeholder and returns false. Callers have to test the returned bool before
            // they use the key.
            bool retB = true;
            switch (fieldId)
            {
                case 340:
                    retTargetPhoneNumberKey = PhoneNumberKeyType.BusinessPhone;
                    break;
                case 341:
                    retTargetPhoneNumberKey = PhoneNumberKeyType.HomePhone;
                    break;
                case 342:
                    retTargetPhoneNumberKey = PhoneNumberKeyType.OtherTelephone;
                    break;
                case 343:
                    retTargetPhoneNumberKey = PhoneNumberKeyType.BusinessPhone2;
                    break;
                case 344:
                    retTargetPhoneNumberKey = PhoneNumberKeyType.HomePhone2;
                    break;
                case 345:
                    retTargetPhoneNumberKey = PhoneNumberKeyType.CompanyMainPhone;
                    break;
                case 346:
                    retTargetPhoneNumberKey = PhoneNumberKeyType.BusinessFax;
                    break;
                case 347:
                    retTargetPhoneNumberKey = PhoneNumberKeyType.HomeFax;
                    break;
                case 348:
                    retTargetPhoneNumberKey = PhoneNumberKeyType.OtherFax;
                    break;
                case 349:
                    retTargetPhoneNumberKey = PhoneNumberKeyType.Pager;
                    break;
                case 350:
                    retTargetPhoneNumberKey = PhoneNumberKeyType.RadioPhone;
                    break;
                case 351:
                    retTargetPhoneNumberKey = PhoneNumberKeyType.MobilePhone;
                    break;
                case 352:
                    retTargetPhoneNumberKey = PhoneNumberKeyType.CarPhone;
                    break;
                case 353:
                    retTargetPhoneNumberKey = PhoneNumberKeyType.AssistantPhone;
                    break;
                case 354:
                    retTargetPhoneNumberKey = PhoneNumberKeyType.TtyTddPhone;
                    break;
                case 355:
                    retTargetPhoneNumberKey = PhoneNumberKeyType.Telex;
                    break;
                case 356:
                    retTargetPhoneNumberKey = PhoneNumberKeyType.Isdn;
                    break;
                default:
                    retB = false;
                    retTargetPhoneNumberKey = PhoneNumberKeyType.Callback;
                    break;
            }
            return retB;
        }

        /// <summary>
        /// Returns the index of the first entry whose Key equals the target, or -1 for a null array
        /// or no match. For example, with entries keyed HomePhone and MobilePhone, searching for
        /// MobilePhone gives 1 and searching for Pager gives -1.
        /// </summary>
        protected int GetIndexMatchingPhoneType(PhoneNumberDictionaryEntryType[] phoneArray, PhoneNumberKeyType targetPhoneNumberKey)
        {
            int retI = -1;
            if (phoneArray != null)
            {
                for (int i = 0; i < phoneArray.Length; i++)
                {
                    if (phoneArray[i].Key == targetPhoneNumberKey)
                    {
                        retI = i;
                        break;
                    }
                }
            }
            return retI;
        }
        
        /// <summary>
        /// Maps codes 270, 271 and 272 onto EmailAddress1 to EmailAddress3. Any other id returns
        /// false with EmailAddress3, which is also the valid result for 272, so only the bool tells
        /// the two cases apart.
        /// </summary>
        protected bool SellazaCode_To_EmailAddressKeyType(int fieldId, out EmailAddressKeyType matchingKeyType)
        {
            bool retB = true;
            switch (fieldId)
            {
                case 270:
                    matchingKeyType = EmailAddressKeyType.EmailAddress1;
                    break;
                case 271:
                    matchingKeyType = EmailAddressKeyType.EmailAddress2;
                    break;
                case 272:
                    matchingKeyType = EmailAddressKeyType.EmailAddress3;
                    break;
                default:
                    retB = false;
                    matchingKeyType = EmailAddressKeyType.EmailAddress3;
                    break;
            }
            return retB;
        }

        /// <summary>
        /// Maps codes 273, 274 and 275 onto ImAddress1 to ImAddress3. The placeholder ImAddress3
        /// for unknown ids equals the valid result for 275, so callers must check the bool.
        /// </summary>
        protected bool SellazaCode_To_IMKeyType(int fieldId, out ImAddressKeyType matchingKeyType)
        {
            bool retB = true;
            switch (fieldId)
            {
                case 273:
                    matchingKeyType = ImAddressKeyType.ImAddress1;
                    break;
                case 274:
                    matchingKeyType = ImAddressKeyType.ImAddress2;
                    break;
                case 275:
                    matchingKeyType = ImAddressKeyType.ImAddress3;
                    break;
                default:
                    retB = false;
                    matchingKeyType = ImAddressKeyType.ImAddress3;
                    break;
            }
            return retB;
        }

        protected bool SellazaCode_To_PhysicalAddress(int fieldId, out PhysicalAddressKeyType matchingKeyType)
        {
            bool retB = true;
            // Ranges rather than single codes choose the key: 300 to 309 give Home, 310 to 319
            // give Business and 320 to 327 give Other. For example, 315 gives Business with true,
            // while 328 gives false with the placeholder Business, the same key a valid 310 to 319
            // code returns.
            if ((fieldId >= 300) && (fieldId <= 309))
            {
                matchingKeyType = PhysicalAddressKeyType.Home;
            }
            else if ((fieldId >= 310) && (fieldId <= 319))
            {
                matchingKeyType = PhysicalAddressKeyType.Business;
            }
            else if ((fieldId >= 320) && (fieldId <= 327))
            {
                matchingKeyType = PhysicalAddressKeyType.Other;
            }
            else
            {
                retB = false;
                matchingKeyType = PhysicalAddressKeyType.Business;
            }
            return retB;
        }

        #endregion

        /// <summary>
        /// Returns 0 when GetCurrentItem yields null or when a branch finds nothing to report.
        /// Fields 60 and 63 differ and report -1 in that case. Only the field ids in the switch are
        /// handled, and any other id is logged.
        /// </summary>
        public int GetIntField(int fieldId, int sourceList)
        {
            int retI = 0;

            ItemType workingItem = null;
            workingItem = this.GetCurrentItem(sourceList);
            if (workingItem != null)
            {

                switch (fieldId)
                {
                    // Important 5
                    case 5:
                        // Importance is coded High 1, Normal 2, Low 3. Any other value leaves the
                        // default 0.
                        switch (workingItem.Importance)
                        {
                            case ImportanceChoicesType.High:
                                retI = 1;
                                break;
                            case ImportanceChoicesType.Normal:
                                retI = 2;
                                break;
                            case ImportanceChoicesType.Low:
                                retI = 3;
                                break;
                        }
                        break;

                    // Task: PercentSpecific 100
                    case 100:
                        // Field 100 reads the current item through TaskType, so it expects a task.
                        // An explicit percentage takes precedence over the completion flag.
                        if ((workingItem as TaskType).PercentCompleteSpecified)
                        {
                            // The cast to int drops any fractional part, so 42.7 percent would
                            // read as 42.
                            retI = (int)(workingItem as TaskType).PercentComplete;
                        }
                        else if ((workingItem as TaskType).IsCompleteSpecified)
                        {
                            // Without a percentage, a specified IsComplete of true reads as 100
                            // and false reads as 0. If neither value is specified, the result is
                            // also 0.
                            if ((workingItem as TaskType).IsComplete)
                            {
                                retI = 100;
                            }
                            else
                            {
                                retI = 0;
                            }
                        }
                        else
                        {
                            retI = 0;
                        }
                        break;

                    // Remind Minutes 17
                    case 17:
                        // The reminder setting is converted with Convert.ToInt32 and returned as
                        // minutes before start.
                        retI = System.Convert.ToInt32(workingItem.ReminderMinutesBeforeStart);
                        break;

                    // Recurrence 51 - 56
                    case 51:
                    case 52:
                    case 53:
                    case 54:
                    case 55:
                    case 56:
                        // The recurrence pattern is read only when the runtime type is exactly
                        // CalendarItemType or TaskType. The GetType() equality test means derived
                        // types do not match. Items without a recurrence leave the pattern null,
                        // so fields 51 to 56 then return 0.
                        RecurrencePatternBaseType workingPatternBaseType = null;
                        if(workingItem.GetType() == typeof(CalendarItemType))
                        {
                            if ((workingItem as CalendarItemType).Recurrence != null)
                            {
                                workingPatternBaseType =  (workingItem as CalendarItemType).Recurrence.Item;
                            }
                        }
                        else if (workingItem.GetType() == typeof(TaskType))
                        {
                            if ((workingItem as TaskType).Recurrence != null)
                            {
                                workingPatternBaseType = (workingItem as TaskType).Recurrence.Item;
                            }
                        }

                        if (workingPatternBaseType != null)
                        {
                        switch (fieldId)
                        {
                            // Recurring Type 51
                            case 51:
                                // Pattern types are coded Daily 0, Weekly 1, AbsoluteMonthly 2,
                                // RelativeMonthly 3, AbsoluteYearly 5 and RelativeYearly 6. Code 4
                                // is never produced here, and any other pattern type gives -1.
                                if (workingPatternBaseType.GetType() == typeof(DailyRecurrencePatternType))
                                {
                                    retI = 0;
                                }
                                else if (workingPatternBaseType.GetType() ==  typeof( WeeklyRecurrencePatternType))
                                {
                                    retI = 1;
                                }
                                else if (workingPatternBaseType.GetType() ==  typeof( AbsoluteMonthlyRecurrencePatternType))
                                {
                                    retI = 2;
                                }
                                else if (workingPatternBaseType.GetType() ==  typeof( RelativeMonthlyRecurrencePatternType))
                                {
                                    retI = 3;
                                }
                                else if (workingPatternBaseType.GetType() ==  typeof( AbsoluteYearlyRecurrencePatternType))
                                {
                                    retI = 5;
                                }
                                else if (workingPatternBaseType.GetType() ==  typeof( RelativeYearlyRecurrencePatternType))
                                {
                                    retI = 6;
                                }
                                else
                                {
                                    retI = -1;
                                }
                                break;

                            // Recur Interval 52
                            case 52:
                                // Daily, weekly and both monthly patterns report their own
                                // Interval. Both yearly kinds report a fixed 1, and any other
                                // pattern leaves 0.
                                if (workingPatternBaseType.GetType() == typeof(DailyRecurrencePatternType))
                                {
                                    retI = (workingPatternBaseType as DailyRecurrencePatternType).Interval;
                                }
                                else if (workingPatternBaseType.GetType() ==  typeof( WeeklyRecurrencePatternType))
                                {
                                    retI = (workingPatternBaseType as WeeklyRecurrencePatternType).Interval;
                                }
                                else if (workingPatternBaseType.GetType() ==  typeof( AbsoluteMonthlyRecurrencePatternType))
                                {
                                    retI = (workingPatternBaseType as AbsoluteMonthlyRecurrencePatternType).Interval;
                                }
                                else if (workingPatternBaseType.GetType() ==  typeof( RelativeMonthlyRecurrencePatternType))
                                {
                                    retI = (workingPatternBaseType as RelativeMonthlyRecurrencePatternType).Interval;
                                }
                                else if (workingPatternBaseType.GetType() ==  typeof( AbsoluteYearlyRecurrencePatternType))
                                {
                                    retI = 1;
                                }
                                else if (workingPatternBaseType.GetType() ==  typeof( RelativeYearlyRecurrencePatternType))
                                {
                                    retI = 1;
                                }
                                break;

                            // DayNum, Sunday -> Saturday 53
                            case 53:
                                // Only weekly, relative monthly and relative yearly patterns carry
                                // days of the week here. Weekly and relative yearly pass
                                // DaysOfWeek through String_To_SellazaWeekDays, while relative
                                // monthly uses DayOfWeekType_To_SellazaWeekDays. Other patterns
                                // leave 0.
                                if (workingPatternBaseType.GetType() == typeof(WeeklyRecurrencePatternType))
                                {
                                    retI = SellazaDaysOfWeek.String_To_SellazaWeekDays((workingPatternBaseType as WeeklyRecurrencePatternType).DaysOfWeek);
                                }
                                else if (workingPatternBaseType.GetType() ==  typeof( RelativeMonthlyRecurrencePatternType))
                                {
                                    retI = SellazaDaysOfWeek.DayOfWeekType_To_SellazaWeekDays((workingPatternBaseType as RelativeMonthlyRecurrencePatternType).DaysOfWeek);
                                }
                                else if (workingPatternBaseType.GetType() ==  typeof( RelativeYearlyRecurrencePatternType))
                                {
                                    retI = SellazaDaysOfWeek.String_To_SellazaWeekDays((workingPatternBaseType as RelativeYearlyRecurrencePatternType).DaysOfWeek);
                                }
                                break;

                            // Day of the month 54
                            case 54:
                                // The day of the month exists only on the absolute monthly and
                                // absolute yearly patterns, and other patterns leave 0.
                                if (workingPatternBaseType.GetType() == typeof(AbsoluteMonthlyRecurrencePatternType))
                                {
                                    retI = (workingPatternBaseType as AbsoluteMonthlyRecurrencePatternType).DayOfMonth;
                                }
                                else if (workingPatternBaseType.GetType() ==  typeof( AbsoluteYearlyRecurrencePatternType))
                                {
                                    retI = (workingPatternBaseType as AbsoluteYearlyRecurrencePatternType).DayOfMonth;
                                }
                                break;

                            // Relative month 55
                            case 55:
                                // The month is read only from yearly patterns and converted to a 1
                                // to 12 index by MonthNamesType_To_SellazaIndex.
                                if (workingPatternBaseType.GetType() == typeof(AbsoluteYearlyRecurrencePatternType))
                                {
                                    retI = MonthNamesType_To_SellazaIndex((workingPatternBaseType as AbsoluteYearlyRecurrencePatternType).Month);
                                }
                                else if (workingPatternBaseType.GetType() ==  typeof( RelativeYearlyRecurrencePatternType))
                                {
                                    retI = MonthNamesType_To_SellazaIndex((workingPatternBaseType as RelativeYearlyRecurrencePatternType).Month);
                                }
                                break;

                            // DayOfWeekIndex 56
                            case 56:
                                // The week position is read only from relative patterns and
                                // converted to 1 to 5, where 5 means Last, by
                                // DayOfWeekIndex_To_SellazaIndex.
                                if (workingPatternBaseType.GetType() == typeof(RelativeMonthlyRecurrencePatternType))
                                {
                                    retI = DayOfWeekIndex_To_SellazaIndex((workingPatternBaseType as RelativeMonthlyRecurrencePatternType).DayOfWeekIndex);
                                }
                                else if (workingPatternBaseType.GetType() ==  typeof( RelativeYearlyRecurrencePatternType))
                                {
                                    retI = DayOfWeekIndex_To_SellazaIndex((workingPatternBaseType as RelativeYearlyRecurrencePatternType).DayOfWeekIndex);
                                }
                                break;
                        }
                        }
                        break;

                    // RecurrenceRangeBaseType 60, 63
                    case 60:
                    case 63:
                        // Unlike the other fields, 60 and 63 start from -1, so an item without a
                        // recurrence or range reads -1 instead of 0.
                        retI = -1;
                        if (workingItem != null)
                        {
                        RecurrenceRangeBaseType workingRangeBaseType = null;
                        if (workingItem.GetType() == typeof(CalendarItemType))
                        {
                            if ((workingItem as CalendarItemType).Recurrence != null)
                            {
                                // Recurrence.Item1 holds the range part of the recurrence, while
                                // Recurrence.Item, used for fields 51 to 56, holds the pattern.
                                workingRangeBaseType = (workingItem as CalendarItemType).Recurrence.Item1;
                            }
                                }
                                else if (workingItem.GetType() == typeof(TaskType))
                                {
                                    if ((workingItem as TaskType).Recurrence != null)
                                    {
                                        workingRangeBaseType = (workingItem as TaskType).Recurrence.Item1;
                                    }
                                }

                                if (workingRangeBaseType != null)
                                {
                                    if (fieldId == 60)
                                    {
                                        // Field 60 turns the whole range object into a duration
                                        // code through SellazaRecurDurationType.
                                        retI = SellazaRecurDurationType.RecurrenceRangeBaseType_To_SellazaRecurDurationType(workingRangeBaseType);
                                    }
                                    else if (fieldId == 63)
                                    {
                                        // Field 63 reports an occurrence count only for a numbered
                                        // range. For example, a range of 10 occurrences reads 10,
                                        // and any other range type keeps -1.
                                        if (workingRangeBaseType.GetType() == typeof(NumberedRecurrenceRangeType))
                                        {
                                            retI = (workingRangeBaseType as NumberedRecurrenceRangeType).NumberOfOccurrences;
                                        }
                                    }
                                }
                        }
                        break;

                    default:
                        // Unknown field ids are logged only when a logger is set. The result stays
                        // 0 either way.
                        if (mSellazaLogClass != null)
                        {
                            mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_ERROR, "Unknown Int fieldId: " + fieldId);
                        }
                        break;
                }
            }

            return retI;
        }

        /// <summary>
        /// Maps First to Fourth onto 1 to 4 and Last onto 5, and any other value gives 0.
        /// SellazaIndex_To_DayOfWeekIndex reverses this exactly for 1 to 5.
        /// </summary>
        private int DayOfWeekIndex_To_SellazaIndex(DayOfWeekIndexType dayOfWeekIndex)
        {
            int retI = 0;
            switch (dayOfWeekIndex)
            {
                case DayOfWeekIndexType.First:
                    retI = 1;
                    break;
                case DayOfWeekIndexType.Second:
                    retI = 2;
                    break;
                case DayOfWeekIndexType.Third:
                    retI = 3;
                    break;
                case DayOfWeekIndexType.Fourth:
                    retI = 4;
                    break;
                case DayOfWeekIndexType.Last:
                    retI = 5;
                    break;
            }
            return retI;
        }

        /// <summary>
        /// This is the reverse of DayOfWeekIndex_To_SellazaIndex. Values outside 1 to 5 are logged
        /// and treated as Last, so for example 0 or 6 still produce a valid index.
        /// </summary>
        private DayOfWeekIndexType SellazaIndex_To_DayOfWeekIndex(int sellazaWeekIndex)
        {
            DayOfWeekIndexType retI;
            // Every case, the default included, assigns retI, so the declaration needs no initial
            // value. The log text gives the accepted range as 1 to 4 with 5 for last.
            switch (sellazaWeekIndex)
            {
                case 1:
                    {
                        retI = DayOfWeekIndexType.First;
                    }
                    break;
                case 2:
                    {
                        retI = DayOfWeekIndexType.Second;
                    }
                    break;
                case 3:
                    {
                        retI = DayOfWeekIndexType.Third;
                    }
                    break;
                case 4:
                    {
                        retI = DayOfWeekIndexType.Fourth;
                    }
                    break;
                case 5:
                    {
                        retI = DayOfWeekIndexType.Last;
                    }
                    break;
                default:
                    {
                        retI = DayOfWeekIndexType.Last;
                        if (mSellazaLogClass != null)
                        {
                            mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_ERROR, "SellazaIndex_To_DayOfWeekIndex - Instance out of range [1..4, 5=last]: " + sellazaWeekIndex.ToString());
                        }
                    }
                    break;
            }
            return retI;
        }

        /// <summary>
        /// Maps January to December onto 1 to 12, and any other value gives 0. Passing that 0 to
        /// SellazaIndex_To_MonthNamesType would come back as December, so the round trip holds only
        /// for real months.
        /// </summary>
        private int MonthNamesType_To_SellazaIndex(MonthNamesType monthType)
        {
            int retI = 0;
            switch (monthType)
            {
                case MonthNamesType.January:
                    retI = 1;
                    break;
                case MonthNamesType.February:
                    retI = 2;
                    break;
                case MonthNamesType.March:
                    retI = 3;
                    break;
                case MonthNamesType.April:
                    retI = 4;
                    break;
                case MonthNamesType.May:
                    retI = 5;
                    break;
                case MonthNamesType.June:
                    retI = 6;
                    break;
                case MonthNamesType.July:
                    retI = 7;
                    break;
                case MonthNamesType.August:
                    retI = 8;
                    break;
                case MonthNamesType.September:
                    retI = 9;
                    break;
                case MonthNamesType.October:
                    retI = 10;
                    break;
                case MonthNamesType.November:
                    retI = 11;
                    break;
                case MonthNamesType.December:
                    retI = 12;
                    break;
            }
            return retI;
        }

        /// <summary>
        /// This is the reverse of MonthNamesType_To_SellazaIndex. Values outside 1 to 12 are
        /// logged and become December, so 0 and 13 both turn into December without an error.
        /// </summary>
        private MonthNamesType SellazaIndex_To_MonthNamesType(int sellazaMonthIndex)
        {
            MonthNamesType retI;
            // Each of the twelve cases assigns retI, and so does the default, which allows the
            // declaration without a value.
            switch (sellazaMonthIndex)
            {
                case 1:
                    {
                        retI = MonthNamesType.January;
                    }
                    break;
                case 2:
                    {
                        retI = MonthNamesType.February;
                    }
                    break;
                case 3:
                    {
                        retI = MonthNamesType.March;
                    }
                    break;
                case 4:
                    {
                        retI = MonthNamesType.April;
                    }
                    break;
                case 5:
                    {
                        retI = MonthNamesType.May;
                    }
                    break;
                case 6:
                    {
                        retI = MonthNamesType.June;
                    }
                    break;
                case 7:
                    {
                        retI = MonthNamesType.July;
                    }
                    break;
                case 8:
                    {
                        retI = MonthNamesType.August;
                    }
                    break;
                case 9:
                    {
                        retI = MonthNamesType.September;
                    }
                    break;
                case 10:
                    {
                        retI = MonthNamesType.October;
                    }
                    break;
                case 11:
                    {
                        retI = MonthNamesType.November;
                    }
                    break;
                case 12:
                    {
                        retI = MonthNamesType.December;
                    }
                    break;
                default:
                    {
                        retI = MonthNamesType.December;
                        if (mSellazaLogClass != null)
                        {
                            mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_ERROR, "SellazaIndex_To_MonthNamesType - Month out of range [1..12]: " + sellazaMonthIndex.ToString());
                        }
                    }
                    break;
            }
            return retI;
        }
    }
}
