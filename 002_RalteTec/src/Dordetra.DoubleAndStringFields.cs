/*
 * Reads and writes single fields of an Exchange Web Services item, chosen by integer field ids,
 * for the partial class Dordetra. SetDoubleField turns an OLE Automation date into a DateTime.
 * When mAddItem is set, it writes the date straight into that new item. Otherwise it compares the
 * date with mExistingItem and hands a one-field change description to PushChangeItem. Recurrence
 * range dates are written into the range object itself and do not go through PushChangeItem.
 * GetStringField takes the item from GetCurrentItem, maps each id to one property or lookup, and
 * returns an empty string when nothing matches.
 */
using System;
using System.Net.Security;
using System.Web.Services.Protocols;
using System.Security.Cryptography.X509Certificates;
using ExchangeWebServices = global::Dordetra.ExchangeWebServices;

namespace RalteTec
{
    public partial class Dordetra
    {
            /// <summary>
            /// Returns true when fieldId is one of the handled ids and no exception occurred, even
            /// if nothing was written. Being a handled id means the type checks, year checks or the
            /// compare found no change. Add mode is decided only by mAddItem being non-null, so it
            /// takes precedence over mExistingItem. In update mode each changed field becomes its
            /// own change description.
            /// </summary>
            public bool SetDoubleField(int fieldId, double newValue)
        {
            // Stays false if the date conversion throws, because the assignment to true comes
            // after it.
            bool success = false;

            // Only the update-mode branches build a change description here. Add mode writes into
            // mAddItem directly and leaves this null.
            global::Dordetra.ExchangeWebServices.ItemChangeDescriptionType aChange = null;

            try
            {
                // newValue is an OLE Automation date: whole days since 30 Dec 1899 plus a fraction
                // of a day, so 1.5 is 31 Dec 1899 12:00. FromOADate throws for values outside its
                // range; the catch below then logs and the method returns false, because success
                // is only set after the conversion. The date is local time (as the getters return
                // it), so it is marked local and goes to the server with its UTC offset.
                DateTime dt = DateTime.SpecifyKind(DateTime.FromOADate(newValue), DateTimeKind.Local);
                // From here on the result is true unless the default case or the catch block
                // resets it.
                success = true;

                switch (fieldId)
                {
                    case 281:   // Birthday
                        dt = DateTime.SpecifyKind(dt, DateTimeKind.Local);

                        // The year check skips dates up to 1900. An input of 0 becomes 30 Dec 1899
                        // (year 1899) and leaves Birthday unset on the new contact.
                        if (mAddItem != null)   // We are in add mode (constructing a new item)
                        {
                            // The exact type is compared, so an item of any other type is silently
                            // left alone and the method still returns true.
                            if (typeof(global::Dordetra.ExchangeWebServices.ContactItemType) == mAddItem.GetType())
                                if (dt.Year > 1900)
                                {
                                    ((global::Dordetra.ExchangeWebServices.ContactItemType)mAddItem).BirthdaySpecified = true;
                                    ((global::Dordetra.ExchangeWebServices.ContactItemType)mAddItem).Birthday = dt;
                                }
                        }
                        else    // We are in update mode...set the values if they change
                        {
                            if (typeof(global::Dordetra.ExchangeWebServices.ContactItemType) == mExistingItem.GetType())
                            {
                                // When the stored contact has no birthday this holds DateTime's
                                // default, year 1. It then fails the year test below on its own.
                                DateTime dt1 = ((global::Dordetra.ExchangeWebServices.ContactItemType)mExistingItem).Birthday;

                                // A change is considered when either side has a real year.
                                // Example: stored year 1 and new 1899 gives no change. Stored 1975
                                // and new 1899 passes, and the 1899 value is sent.
                                if (dt1.Year > 1900 || dt.Year > 1900)
                                {
                                    // Converted to UTC before the compare because DateTime
                                    // equality looks only at ticks, not Kind. The stored value is
                                    // compared against this UTC form.
                                    dt = dt.ToUniversalTime();
                                    if (dt1 != dt)
                                    {
                                        // The change carries a new contact holding only the one
                                        // field. The Specified flag must be set, or the serializer
                                        // leaves the value out.
                                        aChange = new ExchangeWebServices.SetItemFieldType();
                                        ((ExchangeWebServices.SetItemFieldType)aChange).Item1 = new ExchangeWebServices.ContactItemType();
                                        ((ExchangeWebServices.ContactItemType)((ExchangeWebServices.SetItemFieldType)aChange).Item1).BirthdaySpecified = true;
                                        ((ExchangeWebServices.ContactItemType)((ExchangeWebServices.SetItemFieldType)aChange).Item1).Birthday = dt;
                                        // The unindexed field path tells the server which property
                                        // of the attached item to update.
                                        aChange.Item = new ExchangeWebServices.PathToUnindexedFieldType();
                                        ((ExchangeWebServices.PathToUnindexedFieldType)aChange.Item).FieldURI = ExchangeWebServices.UnindexedFieldURIType.contactsBirthday;
                                        // The change is queued here. This method sends nothing
                                        // itself.
                                        PushChangeItem(aChange);
                                    }
                                }
                            }
                        }
                        break;

                    case 282:   // Wedding anniversary
                        dt = DateTime.SpecifyKind(dt, DateTimeKind.Local);

                        if (mAddItem != null)   // We are in add mode (constructing a new item)
                        {
                            if (typeof(global::Dordetra.ExchangeWebServices.ContactItemType) == mAddItem.GetType())
                                if (dt.Year > 1900)
                                {
                                    ((global::Dordetra.ExchangeWebServices.ContactItemType)mAddItem).WeddingAnniversarySpecified = true;
                                    ((global::Dordetra.ExchangeWebServices.ContactItemType)mAddItem).WeddingAnniversary = dt;
                                }
                        }
                        else    // We are in update mode...set the values if they change
                        {
                            if (typeof(global::Dordetra.ExchangeWebServices.ContactItemType) == mExistingItem.GetType())
                            {
                                DateTime dt1 = ((global::Dordetra.ExchangeWebServices.ContactItemType)mExistingItem).WeddingAnniversary;

                                // Same year rule and UTC compare as Birthday, applied to
                                // WeddingAnniversary.
                                if (dt1.Year > 1900 || dt.Year > 1900)
                                {
                                    dt = dt.ToUniversalTime();
                                    if (dt1 != dt)
                                    {
                                        aChange = new ExchangeWebServices.SetItemFieldType();
                                        ((ExchangeWebServices.SetItemFieldType)aChange).Item1 = new ExchangeWebServices.ContactItemType();
                                        ((ExchangeWebServices.ContactItemType)((ExchangeWebServices.SetItemFieldType)aChange).Item1).WeddingAnniversarySpecified = true;
                                        ((ExchangeWebServices.ContactItemType)((ExchangeWebServices.SetItemFieldType)aChange).Item1).WeddingAnniversary = dt;
                                        aChange.Item = new ExchangeWebServices.PathToUnindexedFieldType();
                                        ((ExchangeWebServices.PathToUnindexedFieldType)aChange.Item).FieldURI = ExchangeWebServices.UnindexedFieldURIType.contactsWeddingAnniversary;
                                        PushChangeItem(aChange);
                                    }
                                }
                            }
                        }
                        break;

                    case 10:    // Start date/time
                        // Values of 0 or below do nothing at all, in either mode, and the method
                        // still returns true.
                        if (newValue > 0)
                        {
                            if (mAddItem != null)   // We are in add mode (constructing a new item)
                            {
                                // Any add item that is not exactly a calendar item is cast to a
                                // task. Another type makes the cast throw, which the catch turns
                                // into false.
                                if (typeof(global::Dordetra.ExchangeWebServices.CalendarItemType) == mAddItem.GetType())
                                {
                                    ((global::Dordetra.ExchangeWebServices.CalendarItemType)mAddItem).StartSpecified = true;
                                    ((global::Dordetra.ExchangeWebServices.CalendarItemType)mAddItem).Start = dt;
                                }
                                else
                                {
                                    ((global::Dordetra.ExchangeWebServices.TaskType)mAddItem).StartDateSpecified = true;
                                    ((global::Dordetra.ExchangeWebServices.TaskType)mAddItem).StartDate = dt;
                                }
                            }
                            else    // We are in update mode...set the values if they change
                            {
                                if (typeof(global::Dordetra.ExchangeWebServices.CalendarItemType) == mExistingItem.GetType())
                                {
                                    DateTime dt1 = ((global::Dordetra.ExchangeWebServices.CalendarItemType)mExistingItem).Start;
                                    // Unlike the contact dates, the new local value is compared
                                    // with the stored Start without a UTC conversion.
                                    if (dt1 != dt)
                                    {
                                        aChange = new ExchangeWebServices.SetItemFieldType();
                                        ((ExchangeWebServices.SetItemFieldType)aChange).Item1 = new ExchangeWebServices.CalendarItemType();
                                        ((ExchangeWebServices.CalendarItemType)((ExchangeWebServices.SetItemFieldType)aChange).Item1).Start = dt;
                                        ((ExchangeWebServices.CalendarItemType)((ExchangeWebServices.SetItemFieldType)aChange).Item1).StartSpecified = true;
                                        aChange.Item = new ExchangeWebServices.PathToUnindexedFieldType();
                                        ((ExchangeWebServices.PathToUnindexedFieldType)aChange.Item).FieldURI = ExchangeWebServices.UnindexedFieldURIType.calendarStart;
                                        PushChangeItem(aChange);
                                    }
                                }
                                else
                                {
                                    // Every non-calendar existing item is treated as a task here.
                                    DateTime dt1 = ((global::Dordetra.ExchangeWebServices.TaskType)mExistingItem).StartDate;
                                    if (dt1 != dt)
                                    {
                                        aChange = new ExchangeWebServices.SetItemFieldType();
                                        ((ExchangeWebServices.SetItemFieldType)aChange).Item1 = new ExchangeWebServices.TaskType();
                                        ((ExchangeWebServices.TaskType)((ExchangeWebServices.SetItemFieldType)aChange).Item1).StartDate = dt;
                                        ((ExchangeWebServices.TaskType)((ExchangeWebServices.SetItemFieldType)aChange).Item1).StartDateSpecified = true;
                                        aChange.Item = new ExchangeWebServices.PathToUnindexedFieldType();
                                        ((ExchangeWebServices.PathToUnindexedFieldType)aChange.Item).FieldURI = ExchangeWebServices.UnindexedFieldURIType.taskStartDate;
                                        PushChangeItem(aChange);
                                    }
                                }
                            }
                        }
                        break;

                    case 12:    // End date/time
                        // No type check here. A non-calendar item makes the cast throw, and the
                        // catch returns false.
                        if (mAddItem != null)   // We are in add mode (constructing a new item)
                        {
                            ((global::Dordetra.ExchangeWebServices.CalendarItemType)mAddItem).EndSpecified = true;
                            ((global::Dordetra.ExchangeWebServices.CalendarItemType)mAddItem).End = dt;
                        }
                        else    // We are in update mode...set the values if they change
                        {
                            DateTime dt1 = ((global::Dordetra.ExchangeWebServices.CalendarItemType)mExistingItem).End;
                            // The change is queued only when the stored End differs in ticks.
                            if (dt1 != dt)
                            {
                                aChange = new ExchangeWebServices.SetItemFieldType();
                                ((ExchangeWebServices.SetItemFieldType)aChange).Item1 = new ExchangeWebServices.CalendarItemType();
                                ((ExchangeWebServices.CalendarItemType)((ExchangeWebServices.SetItemFieldType)aChange).Item1).End = dt;
                                ((ExchangeWebServices.CalendarItemType)((ExchangeWebServices.SetItemFieldType)aChange).Item1).EndSpecified = true;
                                aChange.Item = new ExchangeWebServices.PathToUnindexedFieldType();
                                ((ExchangeWebServices.PathToUnindexedFieldType)aChange.Item).FieldURI = ExchangeWebServices.UnindexedFieldURIType.calendarEnd;
                                PushChangeItem(aChange);
                            }
                        }
                        break;

                    case 15:    // Alarm date/time
                        {
                            if (mAddItem != null)   // We are in add mode (constructing a new item)
                            {
                                // Calendar alarms are not set through this id. The error is
                                // logged, nothing changes, and success stays true.
                                if (typeof(global::Dordetra.ExchangeWebServices.CalendarItemType) == mAddItem.GetType())
                                {
                                    if (null != mSellazaLogClass)
                                        mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_ERROR, "Error: Use kAlarmReminderMinutesId for setting Event Alarm time");
                                }
                                else
                                {
                                    ((global::Dordetra.ExchangeWebServices.TaskType)mAddItem).ReminderDueBySpecified = true;
                                    ((global::Dordetra.ExchangeWebServices.TaskType)mAddItem).ReminderDueBy = dt;
                                }
                            }
                            else    // We are in update mode...set the values if they change
                            {
                                if (typeof(global::Dordetra.ExchangeWebServices.CalendarItemType) == mExistingItem.GetType())
                                {
                                    if (null != mSellazaLogClass)
                                        mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_ERROR, "Error: Use kAlarmReminderMinutesId for updating Event Alarm time");
                                }
                                else
                                {
                                    DateTime dt1 = ((global::Dordetra.ExchangeWebServices.TaskType)mExistingItem).ReminderDueBy;
                                    // Task reminders compare the stored ReminderDueBy with the new
                                    // value and queue the itemReminderDueBy path on a difference.
                                    if (dt1 != dt)
                                    {
                                        aChange = new ExchangeWebServices.SetItemFieldType();
                                        ((ExchangeWebServices.SetItemFieldType)aChange).Item1 = new ExchangeWebServices.TaskType();
                                        ((ExchangeWebServices.TaskType)((ExchangeWebServices.SetItemFieldType)aChange).Item1).ReminderDueBy = dt;
                                        ((ExchangeWebServices.TaskType)((ExchangeWebServices.SetItemFieldType)aChange).Item1).ReminderDueBySpecified = true;
                                        aChange.Item = new ExchangeWebServices.PathToUnindexedFieldType();
                                        ((ExchangeWebServices.PathToUnindexedFieldType)aChange.Item).FieldURI = ExchangeWebServices.UnindexedFieldURIType.itemReminderDueBy;
                                        PushChangeItem(aChange);
                                    }
                                }
                            }
                        }
                        break;

                    case 18:    // Task due date
                        // A positive value sets the due date. Zero or negative clears it instead,
                        // as the else branch below shows.
                        if (newValue > 0)
                        {
                            if (mAddItem != null)   // We are in add mode (constructing a new item)
                            {
                                ((global::Dordetra.ExchangeWebServices.TaskType)mAddItem).DueDateSpecified = true;
                                ((global::Dordetra.ExchangeWebServices.TaskType)mAddItem).DueDate = dt;
                            }
                            else    // We are in update mode...set the values if they change
                            {
                                DateTime dt1 = ((global::Dordetra.ExchangeWebServices.TaskType)mExistingItem).DueDate;
                                if (dt1 != dt)
                                {
                                    aChange = new ExchangeWebServices.SetItemFieldType();
                                    ((ExchangeWebServices.SetItemFieldType)aChange).Item1 = new ExchangeWebServices.TaskType();
                                    ((ExchangeWebServices.TaskType)((ExchangeWebServices.SetItemFieldType)aChange).Item1).DueDate = dt;
                                    ((ExchangeWebServices.TaskType)((ExchangeWebServices.SetItemFieldType)aChange).Item1).DueDateSpecified = true;
                                    aChange.Item = new ExchangeWebServices.PathToUnindexedFieldType();
                                    ((ExchangeWebServices.PathToUnindexedFieldType)aChange.Item).FieldURI = ExchangeWebServices.UnindexedFieldURIType.taskDueDate;
                                    PushChangeItem(aChange);
                                }
                            }
                        }
                        else
                        {
                            // Clearing works only in update mode. In add mode, leaving DueDate
                            // unset already means no due date.
                            if (mExistingItem != null)  // We are in update mode...delete the DueDate element if it is in the existing item
                            {
                                // A delete is queued only if the stored task actually has a due
                                // date, so clearing twice sends nothing.
                                if (((global::Dordetra.ExchangeWebServices.TaskType)mExistingItem).DueDateSpecified)
                                {
                                    // A delete change carries just the field path and no item.
                                    aChange = new ExchangeWebServices.DeleteItemFieldType();
                                    aChange.Item = new ExchangeWebServices.PathToUnindexedFieldType();
                                    ((ExchangeWebServices.PathToUnindexedFieldType)aChange.Item).FieldURI = ExchangeWebServices.UnindexedFieldURIType.taskDueDate;
                                    PushChangeItem(aChange);
                                }

                            }
                        }
                        break;

                    case 61:    // Recurrence range begin
                    case 62:    // Recurrence range end
                        {
                            // Stays null when there is no recurrence or no range. Both inner cases
                            // then do nothing, and the method returns true.
                            global::Dordetra.ExchangeWebServices.RecurrenceRangeBaseType recurRange = null;

                            if (mAddItem != null)   // We are in add mode (constructing a new item)
                            {
                                if (typeof(global::Dordetra.ExchangeWebServices.CalendarItemType) == mAddItem.GetType())
                                {
                                    // In add mode the range comes from the new item's own
                                    // Recurrence. Recurrence must have been set on it before this
                                    // call.
                                    if (((global::Dordetra.ExchangeWebServices.CalendarItemType)mAddItem).Recurrence != null)
                                        recurRange = ((global::Dordetra.ExchangeWebServices.CalendarItemType)mAddItem).Recurrence.Item1;
                                }
                                else if (typeof(global::Dordetra.ExchangeWebServices.TaskType) == mAddItem.GetType())
                                {
                                    if (((global::Dordetra.ExchangeWebServices.TaskType)mAddItem).Recurrence != null)
                                        recurRange = ((global::Dordetra.ExchangeWebServices.TaskType)mAddItem).Recurrence.Item1;
                                }
                            }
                            else
                            {
                                // In update mode the shared mRecurrenceRange field is used. Edits
                                // here change that object and queue no change description.
                                recurRange = mRecurrenceRange;
                            }

                            switch (fieldId)
                            {
                                case 61:
                                    if (recurRange != null)
                                        recurRange.StartDate = dt;
                                    break;

                                case 62:
                                    // The end date is written only for end-date ranges. Other
                                    // range types ignore it silently.
                                    if (recurRange != null && typeof(global::Dordetra.ExchangeWebServices.EndDateRecurrenceRangeType) == recurRange.GetType())
                                        ((global::Dordetra.ExchangeWebServices.EndDateRecurrenceRangeType)recurRange).EndDate = dt;
                                    break;
                            }
                        }
                        break;

                    default:
                        // Unknown ids return false and are logged when a logger exists.
                        success = false;
                        if (null != mSellazaLogClass)
                            mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_ERROR, "Unknown SetDoubleField fieldId: " + fieldId);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged, not rethrown, and return false.
                LogException(ex, "SetDoubleField exception: ", fieldId);
                // All exceptions end here, are logged with the field id, and are not rethrown.
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Returns the text of one field of the item picked by sourceList. The result is "" when
        /// there is no item or no match, and null when the underlying property is null. Exceptions,
        /// such as a contact-only id on a non-contact item, are not caught here and reach the
        /// caller.
        /// </summary>
        public string GetStringField(int fieldId, int sourceList)
        {
            // Default result for every case that breaks instead of returning. Case 288 also builds
            // its result in it.
            string retVal = "";
            ExchangeWebServices.ItemType item = null;
            int x, c;
            ExchangeWebServices.PhysicalAddressDictionaryEntryType pa = null;

            // When GetCurrentItem gives null, the switch is skipped and "" is returned.
            item = GetCurrentItem(sourceList);
            if (item != null)
            {
                ExchangeWebServices.PhysicalAddressKeyType pakt;
                // The address entry is found before the switch, for any id the address mapping
                // accepts. The address cases below then only read pa.
                if (SellazaCode_To_PhysicalAddress(fieldId, out pakt))
                {
                    // This cast runs only for ids the address mapping accepts, so it needs a
                    // contact item.
                    ExchangeWebServices.PhysicalAddressDictionaryEntryType[] addresses = ((ExchangeWebServices.ContactItemType)item).PhysicalAddresses;
                    if (addresses != null)
                    {
                        // Takes the first entry with the mapped key. If none matches, pa stays
                        // null and the address cases return "".
                        for (x = 0; x < addresses.Length; ++x)
                            if (addresses[x].Key == pakt)
                            {
                                pa = addresses[x];
                                break;
                            }
                    }
                }

                ExchangeWebServices.CompleteNameType completeName;
                ExchangeWebServices.EmailAddressKeyType eakt;
                ExchangeWebServices.PhoneNumberKeyType pnkt;
                ExchangeWebServices.ImAddressKeyType imkt;

                switch (fieldId)
                {
                    case 1:
                        // Returns the item id text.
                        return item.ItemId.Id;

                    case 3:
                        return item.Subject;

                    case 8:
                        // Categories are joined with a comma and no space, so ["A","B"] gives
                        // "A,B". Null categories give "".
                        if (item.Categories != null)
                            return string.Join(",", item.Categories);
                        break;

                    case 20:
                        // Only calendar items have a location. Other item types fall through to
                        // "".
                        if (typeof(ExchangeWebServices.CalendarItemType) == item.GetType())
                            return ((ExchangeWebServices.CalendarItemType)item).Location;
                        break;

                    case 4:
                        if (item.Body != null)
                        {
                            // HTML bodies are returned as stored.
                            if (item.Body.BodyType1 == ExchangeWebServices.BodyTypeType.HTML)
                                return item.Body.Value;

                            // Other bodies get each "\n" replaced by "\r\n", so "a\nb" becomes
                            // "a\r\nb".
                            if (item.Body.Value != null)
                                return item.Body.Value.Replace("\n", "\r\n");
                            // A body without text gives null. This differs from a missing body,
                            // which gives "".
                            return null;
                        }
                        break;

                    case 255:
                    case 256:
                    case 257:
                    case 258:
                    case 259:
                    case 260:
                    case 261:
                    case 262:
                        // All eight name parts read the contact's CompleteName. When it is null,
                        // each of them returns "".
                        completeName = ((ExchangeWebServices.ContactItemType)item).CompleteName;
                        if (completeName != null)
                        {
                            switch (fieldId)
                            {
                                case 255:
                                    return completeName.Title;
                                case 256:
                                    return completeName.FirstName;
                                case 257:
                                    return completeName.MiddleName;
                                case 258:
                                    return completeName.LastName;
                                case 259:
                                    return completeName.Suffix;
                                case 260:
                                    return completeName.Nickname;
                                case 261:
                                    return completeName.YomiFirstName;
                                case 262:
                                    return completeName.YomiLastName;
                            }
                        }
                        break;

                    // These single-property contact cases cast without a type check and return the
                    // property as is, including null.
                    case 263:
                        return ((ExchangeWebServices.ContactItemType)item).CompanyName;

                    case 264:
                        return ((ExchangeWebServices.ContactItemType)item).Department;

                    case 265:
                        return ((ExchangeWebServices.ContactItemType)item).JobTitle;

                    case 283:
                        return ((ExchangeWebServices.ContactItemType)item).Mileage;

                    case 284:
                        return ((ExchangeWebServices.ContactItemType)item).Profession;

                    case 285:
                        return ((ExchangeWebServices.ContactItemType)item).AssistantName;

                    case 286:
                        return ((ExchangeWebServices.ContactItemType)item).Manager;

                    case 287:
                        return ((ExchangeWebServices.ContactItemType)item).SpouseName;

                    case 288:
                        // Children are joined with ", ", so ["Ann","Bo"] gives "Ann, Bo". The
                        // separator is added only after a non-empty result, so ["", "Bo"] gives
                        // "Bo".
                        if (((ExchangeWebServices.ContactItemType)item).Children != null)
                        {
                            c = ((ExchangeWebServices.ContactItemType)item).Children.Length;
                            for (x = 0; x < c; ++x)
                            {
                                if (retVal.Length > 0)
                                    retVal += ", ";
                                retVal += ((ExchangeWebServices.ContactItemType)item).Children[x];
                            }
                        }
                        break;

                    // Three address groups use ids ten apart (300–304, 310–314, 320–324). Which
                    // address is read depends on the key that the mapping found for fieldId.
                    case 300:
                    case 310:
                    case 320:
                        if (null != pa)
                            return pa.Street;
                        break;

                    case 301:
                    case 311:
                    case 321:
                        if (null != pa)
                            return pa.City;
                        break;

                    case 302:
                    case 312:
                    case 322:
                        if (null != pa)
                            return pa.State;
                        break;

                    case 303:
                    case 313:
                    case 323:
                        if (null != pa)
                            return pa.PostalCode;
                        break;

                    case 304:
                    case 314:
                    case 324:
                        if (null != pa)
                            return pa.CountryOrRegion;
                        break;

                    case 270:
                    case 271:
                    case 272:
                        // The first email entry with the mapped key is passed through
                        // ResolveEmail. If the mapping fails, emails are null, or no key matches,
                        // the result is "".
                        if (SellazaCode_To_EmailAddressKeyType(fieldId, out eakt) && ((ExchangeWebServices.ContactItemType)item).EmailAddresses != null)
                        {
                            c = ((ExchangeWebServices.ContactItemType)item).EmailAddresses.Length;
                            for (x = 0; x < c; ++x)
                                if (((ExchangeWebServices.ContactItemType)item).EmailAddresses[x].Key == eakt)
                                    return ResolveEmail(((ExchangeWebServices.ContactItemType)item).EmailAddresses[x].Value);
                        }
                        break;

                    case 340:
                    case 341:
                    case 342:
                    case 343:
                    case 344:
                    case 345:
                    case 346:
                    case 347:
                    case 348:
                    case 349:
                    case 350:
                    case 351:
                    case 352:
                    case 353:
                    case 354:
                    case 355:
                    case 356:
                        // Null phone numbers return "" at once.
                        if (((ExchangeWebServices.ContactItemType)item).PhoneNumbers == null)
                            return "";

                        c = ((ExchangeWebServices.ContactItemType)item).PhoneNumbers.Length;
                        // The first number whose key matches the mapped key is returned. No match
                        // gives "".
                        if (SellazaCodeToPhoneNumberKeyType(fieldId, out pnkt))
                        {
                            for (x = 0; x < c; ++x)
                                if (((ExchangeWebServices.ContactItemType)item).PhoneNumbers[x].Key == pnkt)
                                    return ((ExchangeWebServices.ContactItemType)item).PhoneNumbers[x].Value;
                        }
                        else
                        {
                            // An id in this range that the mapping rejects is logged and gives "".
                            if (null != mSellazaLogClass)
                                mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_ERROR, "Bad Phone Exchange mapping for fieldId: " + fieldId);
                        }
                        break;

                    case 273:
                    case 274:
                    case 275:
                        // Same pattern for IM addresses: first matching key, otherwise "".
                        if (SellazaCode_To_IMKeyType(fieldId, out imkt) && null != ((ExchangeWebServices.ContactItemType)item).ImAddresses)
                        {
                            c = ((ExchangeWebServices.ContactItemType)item).ImAddresses.Length;
                            for (x = 0; x < c; ++x)
                                if (((ExchangeWebServices.ContactItemType)item).ImAddresses[x].Key == imkt)
                                    return ((ExchangeWebServices.ContactItemType)item).ImAddresses[x].Value;
                        }
                        break;

                    case 280:    // Contact - Web Page
                        return ((ExchangeWebServices.ContactItemType)item).BusinessHomePage;

                    case 360:    // Contact - User-Defined Fields 1-4
                        // Ids 360 to 363 pass the consecutive numbers 32847 to 32850 to
                        // GetExtendedUserProperty.
                        return GetExtendedUserProperty(item, 32847);

                    case 361:
                        return GetExtendedUserProperty(item, 32848);

                    case 362:
                        return GetExtendedUserProperty(item, 32849);

                    case 363:
                        return GetExtendedUserProperty(item, 32850);

                    case 66:
                        // Only calendar items whose type is specified and equal to Exception look
                        // up their recurring master.
                        if (typeof(global::Dordetra.ExchangeWebServices.CalendarItemType) == item.GetType())
                            if (((global::Dordetra.ExchangeWebServices.CalendarItemType)item).CalendarItemType1Specified)
                                if (((global::Dordetra.ExchangeWebServices.CalendarItemType)item).CalendarItemType1 == global::Dordetra.ExchangeWebServices.CalendarItemTypeType.Exception)
                                {
                                    // When no master id is found, the result falls through to "".
                                    ExchangeWebServices.ItemIdType masterItemId = GetRecurringMasterFromOccurrenceId(item.ItemId);
                                    if (null != masterItemId)
                                        return masterItemId.Id;
                                }
                        break;

                    case 64:
                        if (typeof(global::Dordetra.ExchangeWebServices.CalendarItemType) == item.GetType())
                            if (((global::Dordetra.ExchangeWebServices.CalendarItemType)item).ModifiedOccurrences != null)
                            {
                                int i;
                                string retStr = "";
                                // Each modified occurrence adds its start in local time. Only the
                                // date varies in the pattern, the time part is fixed text, and
                                // each entry ends with a tab. An empty array gives "".
                                for (i = 0; i < ((global::Dordetra.ExchangeWebServices.CalendarItemType)item).ModifiedOccurrences.Length; ++i)
                                {
                                    global::Dordetra.ExchangeWebServices.OccurrenceInfoType occ = ((global::Dordetra.ExchangeWebServices.CalendarItemType)item).ModifiedOccurrences[i];
                                    retStr += occ.Start.ToLocalTime().ToString("yyyy-MM-dd 00:00:00") + "\t";
                                }
                                return retStr;
                            }
                        break;

                    case 65:
                        if (typeof(global::Dordetra.ExchangeWebServices.CalendarItemType) == item.GetType())
                            if (((global::Dordetra.ExchangeWebServices.CalendarItemType)item).DeletedOccurrences != null)
                            {
                                int i;
                                string retStr = "";
                                // Deleted occurrences use the same tab-terminated, date-only
                                // format as the modified list above.
                                for (i = 0; i < ((global::Dordetra.ExchangeWebServices.CalendarItemType)item).DeletedOccurrences.Length; ++i)
                                {
                                    global::Dordetra.ExchangeWebServices.DeletedOccurrenceInfoType occ = ((global::Dordetra.ExchangeWebServices.CalendarItemType)item).DeletedOccurrences[i];
                                    retStr += occ.Start.ToLocalTime().ToString("yyyy-MM-dd 00:00:00") + "\t";
                                }
                                return retStr;
                            }
                        break;

                    default:
                        // Unknown ids are logged and return "".
                        if (null != mSellazaLogClass)
                            mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_ERROR, "Unknown String fieldId: " + fieldId);
                        break;
                }
            }

            // Reached on every break path, giving "" or the joined children text.
            return retVal;
        }
    }
}
