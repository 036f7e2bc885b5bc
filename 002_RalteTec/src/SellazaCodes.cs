using System;
using Dordetra.ExchangeWebServices;

namespace RalteTec
{
    /// <summary>
    /// Names the conduit slots given by NotificationsClass.SellazaType_To_ArrayIndex.
    /// </summary>
    public class SellazaConduitIndex
    {
        public static string Index_ToString(int conduitIndex)
        {
            string retStr;
            switch (conduitIndex)
            {
                case 0:
                    retStr = "Contacts";
                    break;
                case 1:
                    retStr = "Calendar";
                    break;
                case 2:
                    retStr = "Tasks";
                    break;
                case 3:
                    retStr = "Notes";
                    break;
                default:
                    retStr = "Unknown conduit " + conduitIndex;
                    break;
            }
            return retStr;
        }
    }

    /// <summary>
    /// Weekday code of field 53: one bit per day, Sunday 0x01, Monday 0x02 up to Saturday 0x40,
    /// so several days can be given at once. All seven days (0x7F) stand for "Day", Monday to
    /// Friday (0x3E) for "Weekday" and Saturday with Sunday (0x41) for "WeekendDay".
    /// </summary>
    public class SellazaDaysOfWeek
    {
        // Indexed by the value of DayOfWeekType, Sunday (0) to WeekendDay (9).
        private static readonly int[] mDayCodes = { 0x01, 0x02, 0x04, 0x08, 0x10, 0x20, 0x40, 0x7F, 0x3E, 0x41 };

        public static int DayOfWeekType_To_SellazaWeekDays(DayOfWeekType dayOfWeekType)
        {
            return mDayCodes[(int)dayOfWeekType];
        }

        /// <summary>
        /// A code that is not a single day or one of the three day groups gives its first day,
        /// and 0 gives Sunday.
        /// </summary>
        public static DayOfWeekType SellazaWeekDays_To_DayOfWeekType(int sellazaWeekDays)
        {
            int i;
            for (i = mDayCodes.Length - 1; i >= 0; i--)
            {
                if (mDayCodes[i] == sellazaWeekDays)
                {
                    return (DayOfWeekType)i;
                }
            }
            for (i = 0; i < 7; i++)
            {
                if ((sellazaWeekDays & mDayCodes[i]) != 0)
                {
                    break;
                }
            }
            return (i < 7) ? (DayOfWeekType)i : DayOfWeekType.Sunday;
        }

        /// <summary>
        /// Gives the space-separated EWS list, e.g. 0x0A gives "Monday Wednesday". The three day
        /// groups are written by their group name. 0 gives "".
        /// </summary>
        public static string SellazaWeekDays_To_String(int sellazaWeekDays)
        {
            string retStr = "";
            int i;
            for (i = 7; i < mDayCodes.Length; i++)
            {
                if (mDayCodes[i] == sellazaWeekDays)
                {
                    return ((DayOfWeekType)i).ToString();
                }
            }
            for (i = 0; i < 7; i++)
            {
                if ((sellazaWeekDays & mDayCodes[i]) != 0)
                {
                    if (retStr.Length > 0)
                    {
                        retStr += " ";
                    }
                    retStr += ((DayOfWeekType)i).ToString();
                }
            }
            return retStr;
        }

        /// <summary>
        /// Reads a space-separated EWS list of day names and group names; unknown names are
        /// skipped and null gives 0.
        /// </summary>
        public static int String_To_SellazaWeekDays(string daysOfWeekStr)
        {
            int retI = 0;
            if (daysOfWeekStr != null)
            {
                foreach (string dayStr in daysOfWeekStr.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int i;
                    for (i = 0; i < mDayCodes.Length; i++)
                    {
                        if (dayStr == ((DayOfWeekType)i).ToString())
                        {
                            retI |= mDayCodes[i];
                        }
                    }
                }
            }
            return retI;
        }
    }

    /// <summary>
    /// Recurrence codes of field 51: 0 daily, 1 weekly, 2 absolute monthly, 3 relative monthly,
    /// 5 absolute yearly, 6 relative yearly.
    /// </summary>
    public class SellazaRecurType
    {
        /// <summary>
        /// Returns a new pattern for the code, or null for any other code. Patterns with an
        /// interval start at 1, the interval the yearly patterns always have.
        /// </summary>
        public static RecurrencePatternBaseType CreateRecurrencePatternType(int sellazaRecurType)
        {
            RecurrencePatternBaseType retPattern = null;
            switch (sellazaRecurType)
            {
                case 0:
                    retPattern = new DailyRecurrencePatternType();
                    ((DailyRecurrencePatternType)retPattern).Interval = 1;
                    break;
                case 1:
                    retPattern = new WeeklyRecurrencePatternType();
                    ((WeeklyRecurrencePatternType)retPattern).Interval = 1;
                    break;
                case 2:
                    retPattern = new AbsoluteMonthlyRecurrencePatternType();
                    ((AbsoluteMonthlyRecurrencePatternType)retPattern).Interval = 1;
                    break;
                case 3:
                    retPattern = new RelativeMonthlyRecurrencePatternType();
                    ((RelativeMonthlyRecurrencePatternType)retPattern).Interval = 1;
                    break;
                case 5:
                    retPattern = new AbsoluteYearlyRecurrencePatternType();
                    break;
                case 6:
                    retPattern = new RelativeYearlyRecurrencePatternType();
                    break;
            }
            return retPattern;
        }
    }

    /// <summary>
    /// Range codes of field 60: 0 ends by a fixed date, 1 repeats a number of times, 2 has no end.
    /// </summary>
    public class SellazaRecurDurationType
    {
        /// <summary>
        /// Returns a new range for the code, or null for any other code.
        /// </summary>
        public static RecurrenceRangeBaseType CreateRecurrenceRangeType(int sellazaDurationType)
        {
            RecurrenceRangeBaseType retRange = null;
            switch (sellazaDurationType)
            {
                case 0:
                    retRange = new EndDateRecurrenceRangeType();
                    break;
                case 1:
                    retRange = new NumberedRecurrenceRangeType();
                    break;
                case 2:
                    retRange = new NoEndRecurrenceRangeType();
                    break;
            }
            return retRange;
        }

        /// <summary>
        /// Returns the code of the range, or -1 for any other range type.
        /// </summary>
        public static int RecurrenceRangeBaseType_To_SellazaRecurDurationType(RecurrenceRangeBaseType recurrenceRange)
        {
            int retI = -1;
            if (recurrenceRange.GetType() == typeof(EndDateRecurrenceRangeType))
            {
                retI = 0;
            }
            else if (recurrenceRange.GetType() == typeof(NumberedRecurrenceRangeType))
            {
                retI = 1;
            }
            else if (recurrenceRange.GetType() == typeof(NoEndRecurrenceRangeType))
            {
                retI = 2;
            }
            return retI;
        }
    }

    /// <summary>
    /// Names of field codes for log lines.
    /// </summary>
    public class DordetraCodes
    {
        /// <summary>
        /// Gives the phone field codes 340 to 356 their Exchange phone key name with the code, and
        /// any other code as its number.
        /// </summary>
        public static string GetCodeStr(int fieldId)
        {
            string retStr;
            switch (fieldId)
            {
                case 340: retStr = "BusinessPhone"; break;
                case 341: retStr = "HomePhone"; break;
                case 342: retStr = "OtherTelephone"; break;
                case 343: retStr = "BusinessPhone2"; break;
                case 344: retStr = "HomePhone2"; break;
                case 345: retStr = "CompanyMainPhone"; break;
                case 346: retStr = "BusinessFax"; break;
                case 347: retStr = "HomeFax"; break;
                case 348: retStr = "OtherFax"; break;
                case 349: retStr = "Pager"; break;
                case 350: retStr = "RadioPhone"; break;
                case 351: retStr = "MobilePhone"; break;
                case 352: retStr = "CarPhone"; break;
                case 353: retStr = "AssistantPhone"; break;
                case 354: retStr = "TtyTddPhone"; break;
                case 355: retStr = "Telex"; break;
                case 356: retStr = "Isdn"; break;
                default: retStr = null; break;
            }
            return (retStr != null) ? retStr + " (" + fieldId + ")" : fieldId.ToString();
        }
    }
}
