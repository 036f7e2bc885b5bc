using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using Dordetra.ExchangeWebServices;
using System.DirectoryServices;
using System.Security.Principal;

namespace RalteTec
{
    public partial class Dordetra
    {
        #region Private functions

        #region Set Field handling

        /// <summary>
        /// Save text field data in update structure
        /// </summary>
        /// <param name="fieldId"></param>
        /// <param name="newValue"></param>
        /// <returns>Success or failure</returns>
        public bool SetIntField(int fieldId, int newValue)
        {
            bool bDone = false;
            SetItemFieldType setEvent = null;

            try
            {
                // bDone is set before the switch; an unknown fieldId or an exception returns false.
                bDone = true;

                switch (fieldId)
                {
                    // -------- Priority VTxt=Priority "Test"
                    case 5:
                        // Normal is the starting value, so a value of 0 or any unknown code still
                        // writes Normal on a new item.
                        ImportanceChoicesType level = ImportanceChoicesType.Normal;

                        // Both 0 and 2 give Normal, 1 is High and 3 is Low. Any other value falls
                        // through and also leaves Normal.
                        switch (newValue)
                        {
                            case 0:
                                // default of normal so change not required
                                break;
                            case 1:
                                level = ImportanceChoicesType.High;
                                break;
                            case 2:
                                level = ImportanceChoicesType.Normal;
                                break;
                            case 3:
                                level = ImportanceChoicesType.Low;
                                break;
                        }
                        // A non-null mAddItem means a new item is being built and fields are
                        // written onto it directly. Otherwise the code assumes mExistingItem is
                        // set and records only real changes.
                        if (mAddItem != null)
                        {
                            mAddItem.ImportanceSpecified = true;
                            mAddItem.Importance = level;
                        }
                        else
                            // existing item being modified
                            if (mExistingItem.Importance != level)
                            {
                                setEvent = new SetItemFieldType();
                                setEvent.Item1 = new ItemType();
                                // ImportanceSpecified must be true, or the XML serializer omits
                                // Importance and the update carries no value.
                                setEvent.Item1.ImportanceSpecified = true;
                                setEvent.Item1.Importance = level;
                                setEvent.Item = new PathToUnindexedFieldType();
                                ((PathToUnindexedFieldType)setEvent.Item).FieldURI =
                                    UnindexedFieldURIType.itemImportance;
                                // Each queued SetItemField pairs a bare item carrying just the new
                                // value with the field path it targets. The path must match the
                                // property set on Item1, or the server update is rejected.
                                PushChangeItem(setEvent);
                            }
                        break;

                    // -------- PercentCompleted/Status VText=Status "Has team started " VText=% "0"
                    case 100:
                        // Values of 1 to 100 are applied. Values over 100 are logged and dropped.
                        // Zero and negative values take the else branch below.
                        if (newValue > 0)
                        {
                            if (newValue > 100)
                            {
                                if (mSellazaLogClass != null)
                                {
                                    mSellazaLogClass.SellazaLog(LogClass.LogLevel.Error,
                                                        "PercentCompleted Int too large, maximum of 100: " + newValue);
                                }
                            }
                            else
                            {
                                if (mAddItem != null)
                                {
                                    ((TaskType)mAddItem).PercentCompleteSpecified = true;
                                    ((TaskType)mAddItem).PercentComplete = newValue;
                                }
                                else
                                {
                                    // This reads PercentComplete without checking whether it was
                                    // specified. An existing task whose value was not returned
                                    // compares as 0.
                                    if ((int)((TaskType)mExistingItem).PercentComplete != newValue)
                                    {
                                        setEvent = new SetItemFieldType();
                                        setEvent.Item1 = new TaskType();
                                        ((TaskType)setEvent.Item1).PercentCompleteSpecified = true;
                                        ((TaskType)setEvent.Item1).PercentComplete = newValue;
                                        setEvent.Item = new PathToUnindexedFieldType();
                                        ((PathToUnindexedFieldType)setEvent.Item).FieldURI =
                                            UnindexedFieldURIType.taskPercentComplete;
                                        PushChangeItem(setEvent);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // For a new task a value of 0 or less stores 0 without setting
                            // PercentCompleteSpecified, so the field is not sent. For an existing
                            // task it changes nothing, so a task cannot be reset to 0 this way.
                            if (mAddItem != null)
                            {
                                // Defaults are not supported for PercentComplete 
                                ((TaskType)mAddItem).PercentComplete = 0;
                            }
                        }
                        break;

                    // -------- Reminder time in minutes
                    case 17:
                        if (mAddItem != null)
                        {
                            // Always is specified as ReminderSpecified is a boolean set in a different place
                            mAddItem.ReminderMinutesBeforeStart = newValue.ToString();
                        }
                        else
                        {
                            int oldValue;

                            // Bug #1821 ignore blank field errors
                            if (mExistingItem.ReminderMinutesBeforeStart != null)
                            {
                                oldValue = Convert.ToInt32(mExistingItem.ReminderMinutesBeforeStart);
                            }
                            else
                            {
                                oldValue = 0;
                            }

                            if (oldValue != newValue)
                            {
                                setEvent = new SetItemFieldType();
                                setEvent.Item1 = new ItemType();
                                // Always is specified as ReminderSpecified is a boolean set in a different place
                                setEvent.Item1.ReminderMinutesBeforeStart = newValue.ToString();
                                setEvent.Item = new PathToUnindexedFieldType();
                                ((PathToUnindexedFieldType)setEvent.Item ).FieldURI =
                                    UnindexedFieldURIType.itemReminderMinutesBeforeStart;
                                PushChangeItem(setEvent);
                            }
                        }
                        break;

                    // ------------Recurrence Fields -----------
                    // Recurrence Type
                    // 51  0 - 7 for "0=Daily, 1=Weekly, 2=Absolute Monthly, 3=Relative Monthly, 4=Absolute Yearly, 5=Rel. Yearly"
                    // Recurrence Interval
                    // 52   "This setting can be used to specify how often a occurrences will occur. For example, event repeats on a daily, weekly, and monthly. The value defines how often the value specified on the dialog is repeated. For example, if the Recur field value is set to "text=Monthly" and the Recur Interval field is set to '2', then the event repeats every two months."
                    // Day Of Week Index
                    // 53   "This setting should only be used to specify one or more days on which the event occurs each week. For example, event repeats on Mondays, Tuesdays, and Thursdays each week. The value 1 (Sunday) through 7 (Saturday) can be used. By using '8', you indicate the last day of the week (Saturday). You can specify more than one day in the field value by using commas to separate the discrete values. Example: 0,2,3,4 specifies Sunday, Tuesday, Wednesday and Thursday. "
                    // Day of Month
                    // 54   "This setting should only be used to specify a repeating occurrence of the Day Of Month boxes on the Absolute Monthly and Absolute Yearly panes. This setting should be accompanied by the Month field and a Recur field set to measure absolute months or absolute years. In the absence of the Month field, the client will use the month of the event. If there is no event date, January will be used."
                    // Month
                    // 55   "0 - 11 for "0=January, 1=February, 2=March, 3=April, 4=May, 5=June, 6=July, 7=August, 8=September, 9=October, 10=November, 11=December".  This setting indicates the month in which the recurring occurrence should occur."
                    // Week Of Month
                    // 56   "0 - 4 for "0=First occurrence, 1=Second occurrence, 2=Third occurrence, 3=Fourth occurrence, 4=Last occurrence". 
                    case 51:
                    // All six recurrence fields share one pattern object. Each call fills in just
                    // one property of it.
                    case 52:
                    case 53:
                    case 54:
                    case 55:
                    case 56:
                        // Just collect the values here and create an object later to be used for all fields
                        RecurrencePatternBaseType updRec = null;

                        // if this is the type of recurrance, get the type, else use the type found earlier
                        if (fieldId == 51)
                        {
                            // mCurrentRecurType lives beyond this call. Fields 52 to 56 cast the
                            // pattern according to the type stored here, so field 51 must be set
                            // before them. If it is not, they use whatever type an earlier item
                            // left behind.
                            mCurrentRecurType = newValue;
                        }

                        if (mAddItem != null)
                        {
                            // When adding a new event we already have an empty recurrence pattern object 
                            if (fieldId == 51)
                            {
                                // create the pattern object
                                updRec = SellazaRecurType.CreateRecurrencePatternType(mCurrentRecurType);
                                if (updRec == null)
                                {
                                    if (mSellazaLogClass != null)
                                    {
                                        mSellazaLogClass.SellazaLog(LogClass.LogLevel.Error,
                                                            "SetIntField - Unknown Recurrence type: " +
                                                            mCurrentRecurType);
                                    }
                                }
                            }
                            else
                            {
                                if (mAddItem != null)
                                {
                                    // Any item type other than CalendarItemType is cast to
                                    // TaskType here. A contact or other type would throw, and the
                                    // catch would log it.
                                    if (mAddItem.GetType() == typeof(CalendarItemType))
                                    {
                                        // For a new item, fields 52 to 56 edit the pattern already
                                        // attached to the Recurrence created under field 51. When
                                        // Recurrence is null, updRec stays null and the value is
                                        // silently dropped.
                                        if (((CalendarItemType)mAddItem).Recurrence != null)
                                        {
                                            // If Recurrence object is having a fake value then this wouldn't have been sent
                                            updRec = ((CalendarItemType)mAddItem).Recurrence.Item;
                                        }
                                    }
                                    else
                                    {
                                        if (((TaskType)mAddItem).Recurrence != null)
                                        {
                                            // If Recurrence object is having a fake value then this wouldn't have been sent
                                            updRec = ((TaskType)mAddItem).Recurrence.Item;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (fieldId == 51)
                            {
                                // create the pattern object
                                updRec = SellazaRecurType.CreateRecurrencePatternType(mCurrentRecurType);
                                // For an existing item the pattern is kept in mUpdateRecurrence,
                                // and later calls for fields 52 to 56 fill in that same object. It
                                // is stored even when null, so after an unknown type those later
                                // fields do nothing.
                                mUpdateRecurrence = updRec;
                                if (updRec == null)
                                {
                                    if (mSellazaLogClass != null)
                                    {
                                        mSellazaLogClass.SellazaLog(LogClass.LogLevel.Error,
                                                            "SetIntField - Unknown Recurrence type: " +
                                                            mCurrentRecurType);
                                    }
                                }
                            }
                            else
                            {
                                // Reuses the pattern created by the last field 51 call for an
                                // existing item. If field 51 was never set, this is null and the
                                // switch below skips every assignment.
                                updRec = mUpdateRecurrence;
                            }
                        }

                        // For each field set the required field
                        switch (fieldId)
                        {
                            // Recurrence Type
                            case 51:
                                // Only a new item gets its Recurrence wrapper here: RecurrenceType
                                // for calendar items and TaskRecurrenceType otherwise. An existing
                                // item's pattern is only kept in mUpdateRecurrence.
                                if (mAddItem != null)
                                {
                                    if (updRec != null)
                                    {
                                        if (mAddItem.GetType() == typeof(CalendarItemType))
                                        {
                                            ((CalendarItemType)mAddItem).Recurrence = new RecurrenceType();
                                            ((CalendarItemType)mAddItem).Recurrence.Item = updRec;
                                        }
                                        else
                                        {
                                            ((TaskType)mAddItem).Recurrence = new TaskRecurrenceType();
                                            ((TaskType)mAddItem).Recurrence.Item = updRec;
                                        }
                                    }
                                }
                                break;

                            // Recurrence Interval
                            case 52:
                                if (updRec != null)
                                {
                                    // The cast follows mCurrentRecurType. If the pattern object
                                    // was made for a different type, the cast throws and the
                                    // exception is logged.
                                    switch (mCurrentRecurType)
                                    {
                                        case 0:
                                            ((DailyRecurrencePatternType)updRec).Interval = newValue;
                                            break;
                                        case 1:
                                            ((WeeklyRecurrencePatternType)updRec).Interval = newValue;
                                            break;
                                        case 2:
                                            ((AbsoluteMonthlyRecurrencePatternType)updRec).Interval = newValue;
                                            break;
                                        case 3:
                                            ((RelativeMonthlyRecurrencePatternType)updRec).Interval = newValue;
                                            break;
                                        case 5: // Yearly type is only supported with value 1
                                        case 6:
                                            if (newValue != 1)
                                            {
                                                if (mSellazaLogClass != null)
                                                {
                                                    mSellazaLogClass.SellazaLog(LogClass.LogLevel.Error,
                                                                        "SetIntField - Yearly Recurrence do not support any interval other than 1");
                                                }
                                            }
                                            // For recurrence types 5 and 6 the interval is never
                                            // stored. Clearing updRec here means no later case in
                                            // this call touches the pattern. A value other than 1
                                            // is logged, but the call still returns true.
                                            updRec = null; // Do not handle specified values, but used assigned values
                                            break;
                                    }
                                }
                                break;

                            // Day Of Week Index
                            case 53:
                                if (updRec != null)
                                {
                                    // Only weekly (1), relative monthly (3) and type 6 use days of
                                    // the week. For the other types the value is ignored.
                                    switch (mCurrentRecurType)
                                    {
                                        case 1:
                                            ((WeeklyRecurrencePatternType)updRec).DaysOfWeek = SellazaDaysOfWeek.SellazaWeekDays_To_String(newValue);
                                            break;
                                        case 3:
                                            ((RelativeMonthlyRecurrencePatternType)updRec).DaysOfWeek = SellazaDaysOfWeek.SellazaWeekDays_To_DayOfWeekType(newValue);
                                            break;
                                        case 6:
                                            ((RelativeYearlyRecurrencePatternType)updRec).DaysOfWeek = SellazaDaysOfWeek.SellazaWeekDays_To_String(newValue);
                                            break;
                                    }
                                }
                                break;

                            // Day of Month
                            case 54:
                                if (updRec != null)
                                {
                                    // Day of month applies only to types 2 and 5. The value is
                                    // passed through without a range check.
                                    switch (mCurrentRecurType)
                                    {
                                        case 2:
                                            ((AbsoluteMonthlyRecurrencePatternType)updRec).DayOfMonth =
                                                newValue;
                                            break;
                                        case 5:
                                            ((AbsoluteYearlyRecurrencePatternType)updRec).DayOfMonth =
                                                newValue;
                                            break;
                                    }
                                }
                                break;

                            // Month
                            case 55:
                                if (updRec != null)
                                {
                                    // Month is converted from the index with
                                    // SellazaIndex_To_MonthNamesType and applies only to the
                                    // yearly types 5 and 6.
                                    switch (mCurrentRecurType)
                                    {
                                        case 5:
                                            ((AbsoluteYearlyRecurrencePatternType)updRec).Month =
                                                SellazaIndex_To_MonthNamesType(newValue);
                                            break;
                                        case 6:
                                            ((RelativeYearlyRecurrencePatternType)updRec).Month =
                                                SellazaIndex_To_MonthNamesType(newValue);
                                            break;
                                    }
                                }
                                break;

                            // Week Of Month
                            case 56:
                                if (updRec != null)
                                {
                                    // Week of month applies only to types 3 and 6.
                                    switch (mCurrentRecurType)
                                    {
                                        case 3:
                                            ((RelativeMonthlyRecurrencePatternType)updRec).DayOfWeekIndex =
                                                SellazaIndex_To_DayOfWeekIndex(newValue);
                                            break;
                                        case 6:
                                            ((RelativeYearlyRecurrencePatternType)updRec).DayOfWeekIndex =
                                                SellazaIndex_To_DayOfWeekIndex(newValue);
                                            break;
                                    }
                                }
                                break;
                        }
                        break;

                    // ------------Recurrence Range Fields -----------
                    // Range Type
                    // 60  "0=Ends by a fixed date, 1=Repeats a specific number of times, 2=End with no fixed date"
                    // 63  "The actual number of occurrences that take place. The value on 'Range Type' should be set to END_COUNT_DATE (0X34211) if this setting has a value. Else desire behaviour for the client may change as per the value of the Range Type (if it is not set to END_COUNT_DATE (0X34211))."
                    case 60:
                    case 63:
                        RecurrenceRangeBaseType updRange = null;
                        // Just collect the values here and create an object later to be used for all fields
                        if (mAddItem != null)
                        {
                            // When adding a new event we already have an empty recurrence range object 
                            if (fieldId == 60)
                            {
                                // create the range object
                                updRange = SellazaRecurDurationType.CreateRecurrenceRangeType(newValue);
                            }
                            else
                            {
                                // The else-if leaves updRange null for any type other than
                                // calendar or task, so field 63 does nothing there.
                                if (mAddItem.GetType() == typeof(CalendarItemType))
                                {
                                    if (((CalendarItemType)mAddItem).Recurrence != null)
                                    {
                                        // If Recurrence object is having a fake value then this wouldn't have been sent
                                        updRange = ((CalendarItemType)mAddItem).Recurrence.Item1;
                                    }
                                }
                                else if (mAddItem.GetType() == typeof(TaskType))
                                {
                                    if (((TaskType)mAddItem).Recurrence != null)
                                    {
                                        // If Recurrence object is having a fake value then this wouldn't have been sent
                                        updRange = ((TaskType)mAddItem).Recurrence.Item1;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (fieldId == 60)
                            {
                                // create the range object
                                updRange = SellazaRecurDurationType.CreateRecurrenceRangeType(newValue);
                                // The range for an existing item is kept for a later field 63
                                // call, the same way as the pattern. Setting field 60 first is
                                // required, or the count has no object to land on.
                                mRecurrenceRange = updRange;
                                if (updRange == null)
                                {
                                    if (mSellazaLogClass != null)
                                    {
                                        mSellazaLogClass.SellazaLog(LogClass.LogLevel.Error,
                                                            "SetIntField - Unknown RecurrenceRange type: " +
                                                            newValue);
                                    }
                                }
                            }
                            else
                            {
                                updRange = mRecurrenceRange;
                            }
                        }

                        // For each field set the required field
                        switch (fieldId)
                        {
                            // Range Type
                            case 60:
                                if (mAddItem != null)
                                {
                                    if (updRange != null)
                                    {
                                        // Any type other than calendar or task is skipped, so the
                                        // range is not attached.
                                        if (mAddItem.GetType() == typeof(CalendarItemType))
                                        {
                                            if (((CalendarItemType)mAddItem).Recurrence != null)
                                            {
                                                ((CalendarItemType)mAddItem).Recurrence.Item1 = updRange;
                                            }
                                        }
                                        else
                                        {
                                            if (mAddItem.GetType() == typeof(TaskType))
                                            {
                                                if (((TaskType)mAddItem).Recurrence != null)
                                                {
                                                    ((TaskType)mAddItem).Recurrence.Item1 = updRange;
                                                }
                                            }
                                        }
                                    }
                                }
                                break;

                            // The actual number of occurrences that take place. The value on Recurring Type should be set to END_COUNT_DATE (0x34211) if this property is specified.
                            case 63:
                                if (updRange != null)
                                {
                                    // Only a numbered range takes an occurrence count. For the
                                    // end-date and no-end ranges, field 63 is ignored.
                                    if (updRange.GetType() == typeof(NumberedRecurrenceRangeType))
                                    {
                                        ((NumberedRecurrenceRangeType)updRange).NumberOfOccurrences = newValue;
                                    }
                                }
                                break;
                        }
                        break;

                    // An unknown field returns false and is logged.
                    default:
                        bDone = false;
                        if (mSellazaLogClass != null)
                        {
                            mSellazaLogClass.SellazaLog(LogClass.LogLevel.Error, "Unknown Int set fieldId: " + fieldId);
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                // The exception is logged with the field id and swallowed, so callers see only the
                // return value.
                LogException(e, "SetIntField exception: ", fieldId);
                bDone = false;
            }
            return bDone;
        }

        /// <summary>
        /// Get a bool field
        /// </summary>
        /// <param name="fieldId"></param>
        /// <param name="sourceList">Backup currentItem to use if not 0</param>
        /// <returns></returns>
        public bool GetBoolField(int fieldId, int sourceList)
        {
            bool bResult = false;
            // -1 = Current, 0 = Existing, 1 = Adding, 
            ItemType checkItem = null;

            // sourceList picks which item is read: -1 is current, 0 is existing and 1 is adding. A
            // null result makes every field read false.
            checkItem = GetCurrentItem(sourceList);

            if (checkItem != null)
            {
                switch (fieldId)
                {
                    // -------- Private VText=Private "True"
                    case 289:
                        bResult = false;
                        // Any item is cast to ContactItemType. Sensitivity only counts when it was
                        // specified and is Private; anything else reads false.
                        if (((ContactItemType)checkItem).SensitivitySpecified &&
                            ((ContactItemType)checkItem).Sensitivity == SensitivityChoicesType.Private)
                        {
                            bResult = true;
                        }
                        break;

                    // -------- All day event VText=AllDayEvent "True"
                    case 19: 
                        // Is always returned as empty !!!
                        // ([Sellaza:AllDayEvent]) apparently not working reliably for COM port
                        // http://support.microsoft.com/kb/902615
                        if (checkItem.GetType() == typeof(CalendarItemType)) // otherwise contact types break
                        {
                            // An unspecified all-day flag reads as false rather than as the
                            // default of the bool.
                            if (((CalendarItemType)checkItem).IsAllDayEventSpecified)
                            {
                                bResult = ((CalendarItemType)checkItem).IsAllDayEvent;
                            }
                            else
                            {
                                bResult = false;
                            }
                        }
                        else
                        {
                            bResult = false;
                        }
                        break;

                    // -------- Reminder. Matches VText=Reminder "True"
                    case 14: 
                        // Not returned in response unless there is data !!!
                        if (checkItem.ReminderIsSetSpecified)
                        {
                            bResult = checkItem.ReminderIsSet;
                        }
                        else
                        {
                            bResult = false;
                        }
                        break;

                    // -------- Recurring VText=Recurring "True"
                    case 50: 
                        // Is always returned as empty !!!
                        // ([Sellaza:AllDayEvent]) apparently not working reliably for COM port
                        // http://support.microsoft.com/kb/902615
                        // Nothing is returned in XML always, so we should look for the presence of object instead
                        if (checkItem.GetType() == typeof(CalendarItemType))
                        {
                            if (((CalendarItemType)checkItem).Recurrence != null)
                            {
                                bResult = true;
                            }
                            else
                            {
                                bResult = false;
                            }
                        }
                        else if (checkItem.GetType() == typeof(TaskType))
                        {
                            if (((TaskType)checkItem).Recurrence != null)
                            {
                                bResult = true;
                            }
                            else
                            {
                                bResult = false;
                            }
                        }
                        break;
                    // An unknown fieldId is logged and reads false, the same as an unset flag.
                    default:
                        if (mSellazaLogClass != null)
                        {
                            mSellazaLogClass.SellazaLog(LogClass.LogLevel.Error, "Unknown bool fieldId: " + fieldId);
                        }
                        break;
                }
            }

            return bResult;
        }

        /// <summary>
        /// Save bool field
        /// </summary>
        /// <param name="fieldId"></param>
        /// <param name="newValue"></param>
        /// <returns></returns>
        public bool SetBoolField(int fieldId, bool newValue)
        {
            bool bDone = false;
            SetItemFieldType setEvent = null;

            try
            {
                bDone = true;

                switch (fieldId)
                {
                    //Is all day event
                    // -------- All day event VText=AllDayEvent "True"
                    case 19:
                        // On a new item the flag and its Specified partner are always set
                        // together, so even false is sent explicitly.
                        if (mAddItem != null)
                        {
                            // Always is specified as AllDayEventSpecified is a boolean set in a different place
                            ((CalendarItemType)mAddItem).IsAllDayEventSpecified = true;
                            ((CalendarItemType)mAddItem).IsAllDayEvent = newValue;
                        }
                        else
                            // existing item being modified
                            if (((CalendarItemType)mExistingItem).IsAllDayEvent != newValue)
                            {
                                setEvent = new SetItemFieldType();
                                setEvent.Item1 = new CalendarItemType();
                                ((CalendarItemType)setEvent.Item1).IsAllDayEvent = newValue;
                                ((CalendarItemType)setEvent.Item1).IsAllDayEventSpecified = true;
                                setEvent.Item = new PathToUnindexedFieldType();
                                ((PathToUnindexedFieldType)setEvent.Item).FieldURI =
                                    UnindexedFieldURIType.calendarIsAllDayEvent;
                                PushChangeItem(setEvent);
                            }
                        break;

                    // -------- Private (Contact/Post send to calendar) VText=Private "True"
                    // ContactItemType has to be used as all other are derived from this
                    // Other classes need to reference this if these properties are required.
                    case 289:
                        SensitivityChoicesType sensitivity = SensitivityChoicesType.Normal;
                        if (newValue)
                        {
                            sensitivity = SensitivityChoicesType.Private;
                        }

                        if (mAddItem != null)
                        {
                            ((ContactItemType)mAddItem).SensitivitySpecified = true;
                            ((ContactItemType)mAddItem).Sensitivity = sensitivity;
                        }
                        else
                            // existing item being modified
                            if (((ContactItemType)mExistingItem).Sensitivity != sensitivity)
                            {
                                setEvent = new SetItemFieldType();
                                setEvent.Item1 = new ContactItemType();
                                ((ContactItemType)setEvent.Item1).Sensitivity = sensitivity;
                                ((ContactItemType)setEvent.Item1).SensitivitySpecified = true;
                                setEvent.Item = new PathToUnindexedFieldType();
                                ((PathToUnindexedFieldType)setEvent.Item).FieldURI =
                                    UnindexedFieldURIType.itemSensitivity;
                                PushChangeItem(setEvent);
                            }
                        break;

                    // -------- Reminder. Matches VText=Reminder "True"
                    case 14:
                        if (mAddItem != null)
                        {
                            // Always is specified as ReminderSpecified is a boolean set in a different place
                            mAddItem.ReminderIsSetSpecified = true;
                            mAddItem.ReminderIsSet = newValue;
                        }
                        else
                            // existing item being modified
                            if (mExistingItem.ReminderIsSet != newValue)
                            {
                                setEvent = new SetItemFieldType();
                                setEvent.Item1 = new ItemType();
                                setEvent.Item1.ReminderIsSet = newValue;
                                setEvent.Item1.ReminderIsSetSpecified = true;
                                setEvent.Item = new PathToUnindexedFieldType();
                                ((PathToUnindexedFieldType)setEvent.Item ).FieldURI =
                                    UnindexedFieldURIType.itemReminderIsSet;
                                PushChangeItem(setEvent);
                            }
                        break;

                    // -------- Recurring VText=Recurring "True"
                    case 50: 
                        // Nothing is returned in XML always, so we should look for the presence of object instead
                        if (mAddItem != null)
                        {
                            // Item types other than calendar are cast to TaskType.
                            if (mAddItem.GetType() == typeof(CalendarItemType))
                            {
                                ((CalendarItemType)mAddItem).IsRecurring = newValue;
                            }
                            else
                            {
                                ((TaskType)mAddItem).IsRecurring = newValue;
                            }
                        }
                        break;
                    default:
                        bDone = false;
                        if (mSellazaLogClass != null)
                        {
                            mSellazaLogClass.SellazaLog(LogClass.LogLevel.Error, "Unknown SetBoolField fieldId: " + fieldId);
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                LogException(e, "SetBoolField exception: ", fieldId);
                bDone = false;
            }
            return bDone;
        }

        #endregion


        #region Log Path handling

        /// <summary>
        /// A non-empty path turns logging on, creating the logger on first use. A null or empty
        /// path drops the logger, which turns all logging off. The method always returns true.
        /// </summary>
        public bool SetLogPath(String sLogPath)
        {
            if (sLogPath != null && sLogPath != "")
            {
                if (mSellazaLogClass == null)
                    mSellazaLogClass = new SellazaLogClass(5);
                if (mSellazaLogClass != null)
                    mSellazaLogClass.SetLogPath(sLogPath);
            }
            else
            {
                // After this, every log call in the class is skipped, because each one checks for
                // null first.
                if (mSellazaLogClass != null) mSellazaLogClass = null;
            }
            return true;
        }


        #endregion


        /// <summary>
        /// Get a count of the records in the type providede
        /// </summary>
        /// <param name="iType">Type of entry to count</param>
        /// <returns>Number of records found</returns>
        public int GetRecordCount(int iType)
        {
            // The result is -1 when there is no service binding, the server reports failure, or an
            // exception occurs. It is 0 when the folder is empty.
            int iCount = -1;

            try
            {
                if (mExchangeServiceBinding != null)
                {
                    // Get a Folder Id
                    DistinguishedFolderIdNameType type = SellazaTypeToEwsType(iType);

                    // Prepare request
                    FindItemType findItem = new FindItemType();
                    findItem.ItemShape = new ItemResponseShapeType();
                    // IdOnly asks for no item properties, because only the number of returned
                    // items matters here.
                    findItem.ItemShape.BaseShape = DefaultShapeNamesType.IdOnly;
                    // Shallow counts only items directly in the folder, not in subfolders or
                    // deleted items.
                    findItem.Traversal = ItemQueryTraversalType.Shallow;

                    // Exactly one distinguished folder is searched, so only the first response
                    // message is read.
                    findItem.ParentFolderIds = new BaseFolderIdType[1];
                    DistinguishedFolderIdType findFolder = new DistinguishedFolderIdType();
                    findFolder.Id = type;
                    findItem.ParentFolderIds[0] = findFolder;

                    // Send and receive response
                    FindItemResponseType response = mExchangeServiceBinding.FindItem(findItem);

                    if (mVerboseLogging)
                    {
                        if (mSellazaLogClass != null) 
                            mSellazaLogClass.LogXmlMessage("GetRecordCount", findItem, response, null);
                    }

                    // Process the response data
                    FindItemResponseMessageType responseMessage = response.ResponseMessages.Items[0] as FindItemResponseMessageType; 
                    if (responseMessage.ResponseClass == ResponseClassType.Success)
                    {
                        ArrayOfRealItemsType items = responseMessage.RootFolder.Item as ArrayOfRealItemsType;
                        // A null Items array means the folder is empty, so 0 is returned rather
                        // than -1.
                        if (items.Items != null)
                        {
                            // The count comes from the array returned in one response. If the
                            // server pages or caps the result, the count is what came back rather
                            // than the folder total.
                            iCount = items.Items.Length;
                        }
                        else
                        {
                            iCount = 0;
                            if (mSellazaLogClass != null) 
                                mSellazaLogClass.SellazaLog(LogClass.LogLevel.Normal, "No items");
                        }
                    }
                    else
                    {
                        if (mSellazaLogClass != null) 
                            mSellazaLogClass.SellazaLog(LogClass.LogLevel.Error,
                                                "GetRecordCount failed.");
                    }
                }
            }
            catch (Exception e)
            {
                LogException(e, "GetRecordCount exception: ", 0);
                // Resetting to -1 makes a failure partway through never return a partial count.
                iCount = -1;
            }

            // The final count is logged on every path, including -1.
            if (mSellazaLogClass != null) 
                mSellazaLogClass.SellazaLog(LogClass.LogLevel.Normal,
                                    "GetRecordCount() cnt: " + iCount);

            return iCount;
        }
        #endregion

        /// <summary>
        /// Convert a Sellaza Type to a FolderIdType
        /// </summary>
        /// <param name="iType"></param>
        /// <returns></returns>
        public DistinguishedFolderIdNameType SellazaTypeToEwsType(int iType)
        {
            // Voicemail is the fallback folder for any type with no mapping below.
            DistinguishedFolderIdNameType type = DistinguishedFolderIdNameType.voicemail;
            switch (iType)
            {
                case 65:
                    type = DistinguishedFolderIdNameType.contacts;
                    break;
                // Types 68 and 69 both map to the calendar.
                case 68:
                case 69:
                    type = DistinguishedFolderIdNameType.calendar;
                    break;
                case 84:
                    type = DistinguishedFolderIdNameType.tasks;
                    break;
                case 77:
                    type = DistinguishedFolderIdNameType.notes;
                    break;
                // Types 66 and 67 have no folder. They fall to the default, are logged, and get
                // the voicemail fallback.
                case 66:
                case 67:
                default:
                    if (mSellazaLogClass != null) mSellazaLogClass.SellazaLog(LogClass.LogLevel.Error, "Unhandled Sellaza type!");
                    break;
            }
            return type;
        }

    }
}
