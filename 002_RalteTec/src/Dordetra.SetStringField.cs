/*
 * Turns one string value, picked by a numeric field code, into an edit of an Exchange Web Services
 * item held by the Dordetra class. When mAddItem is set, the value is written straight onto that
 * new item and nothing is queued. Otherwise the value is compared with the matching field of
 * mExistingItem, and only a real difference produces a SetItemFieldType or DeleteItemFieldType
 * change that goes to PushChangeItem. Address, e-mail, phone and instant-messaging codes first
 * pass through the SellazaCode_To_* mapping methods, which choose the dictionary key they edit.
 * Unknown codes and thrown exceptions are logged and reported as a false return.
 */
using System;
using System.Web;
using System.Resources;
using System.Net.Cache;
using System.IO;
using System.Security.Principal;
using System.DirectoryServices;
using Dordetra;
using Dordetra.ExchangeWebServices;
using RalteTec;

namespace RalteTec
{
    public partial class Dordetra
    {
        /// <summary>
        /// Returns true when the code was handled, and that includes codes that change nothing in
        /// the current mode. It returns false only for an unrecognised code or an exception.
        /// Branches generally test mAddItem first and otherwise read mExistingItem, so
        /// mExistingItem must be non-null whenever mAddItem is null and the case reads from it.
        /// newValue may be null. Most update branches turn null into an empty string before
        /// comparing, and most add branches store it as given.
        /// </summary>
        public bool SetStringField(int fieldId, string newValue)
        {
            // Starts true, so codes that are accepted but change nothing still report success,
            // such as 288 or item id 1 on an existing item. Only the default case and the catch
            // clause set it to false.
            bool success = true;
            // Set by the address, e-mail and IM branches when a set change must be sent. Their
            // comparisons never leave this flag and fieldDeleteFlag true at the same time.
            bool fieldOperationFlag;
            // Marks a null or empty new value where an entry for the key already exists, which
            // turns the edit into a DeleteItemFieldType removal.
            bool fieldDeleteFlag;
            // Scratch values shared by several cases: i indexes searches, cnt holds a dictionary
            // length, and j holds a phone index on the add path.
            int cnt, i, j;
            // Physical address entry for the mapped key, found or created before the switch. The
            // street, city, state, postal code, country and whole-address cases use it.
            PhysicalAddressDictionaryEntryType item = null;
            // Filled by SellazaCode_To_PhysicalAddress and reused as the indexed FieldIndex for
            // every address change.
            PhysicalAddressKeyType addressKey;
            string tempText;
            // Current value of the field on mExistingItem, read only on the update path to compare
            // with newValue.
            string oldValue = null;
            // The one change produced by most cases; if it is non-null after the switch, it is
            // queued once by PushChangeItem. Cases that queue several changes themselves either
            // reset it to null or leave only their last change in it.
            ItemChangeDescriptionType change = null;

            // Any exception is caught below, logged and turned into a false return. That includes
            // an InvalidCastException when the item is not the type a case casts it to. Changes
            // already handed to PushChangeItem before the throw stay queued.
            try
            {
                // Map physical address keys
                if(SellazaCode_To_PhysicalAddress(fieldId, out addressKey) == true)
                {
                    // Get the item with the requested address type
                    PhysicalAddressDictionaryEntryType[] array = null;
                    // The search reads the new item when one is being added and the existing item
                    // otherwise. Both are cast to ContactItemType, so address codes apply only to
                    // contacts.
                    if(mAddItem != null)
                    {
                        array = ((ContactItemType)mAddItem).PhysicalAddresses;
                    }
                    else
                    {
                        array = ((ContactItemType)mExistingItem).PhysicalAddresses;
                    }
                    // Linear search for the first non-null entry whose Key equals addressKey. A
                    // null array or no match leaves item null, and the update cases read that as
                    // no current address of this type.
                    if(array != null)
                        for(i = 0; i < array.Length; i++)
                            if(array[i] != null)
                                if(array[i].Key == addressKey)
                                {
                                    item = array[i];
                                    break;
                                }
                    // Create address item if adding a new item
                    if(mAddItem != null && fieldId != 309 && fieldId != 319 && fieldId != 327 && item == null)
                    {
                        // On the add path a missing entry is created up front, so the field cases
                        // can write into item directly. The whole-address delete codes 309, 319
                        // and 327 are excluded from this, so they never create an entry.
                        item = new PhysicalAddressDictionaryEntryType();
                        item.Key = addressKey;
                        // With no array yet, a one-slot array is created and attached to the item.
                        // The check below then finds array[0] null and stores the entry there
                        // without resizing.
                        if(array == null)
                        {
                            array = new PhysicalAddressDictionaryEntryType[1];
                            ((ContactItemType)mAddItem).PhysicalAddresses = array;
                        }
                        // A null first slot is reused; otherwise the array grows by one and the
                        // entry is placed at the end.
                        if(array[0] == null)
                        {
                            // Update the array with a single item, no need to resize
                            array[0] = item;
                        }
                        else
                        {
                            // Update the multiple entry array 
                            System.Array.Resize(ref array, array.Length+1);
                            ((ContactItemType)mAddItem).PhysicalAddresses = array;
                            // Array.Resize returns a new array, which is why the resized array was
                            // written back to PhysicalAddresses just above; without that step the
                            // item would keep the old, shorter array. Example: a two-entry array
                            // becomes three long, and the new entry lands at index 2.
                            array[array.Length-1] = item;
                        }
                    }
                }

                // Each case handles one field code or a group of codes. The add path mostly writes
                // newValue onto mAddItem and breaks. The update path compares with mExistingItem
                // and leaves a change for the push after the switch.
                switch(fieldId)
                {
                    case 1:     // Item id
                        // The item id is written only when adding, and mAddItem.ItemId must
                        // already exist. For an existing item this code is accepted and ignored.
                        if(mAddItem != null)
                        {
                            mAddItem.ItemId.Id = newValue;
                        }
                        break; 
                    case 3:     // Subject
                        if(mAddItem != null)
                        {
                            // When adding, the subject is stored exactly as given, null included;
                            // the null-to-empty rule below applies only to updates.
                            mAddItem.Subject = newValue;
                            break;
                        }
                        // Get the current values.
                        oldValue = mExistingItem.Subject;
                        // Null becomes an empty string so it can be compared and sent. Because of
                        // this, clearing a subject sends an empty string rather than a delete.
                        if (newValue == null)
                        {
                            newValue = "";
                        }

                        // Example: current "Plan" and new "Plan" stop here with no change. Current
                        // "Plan" and new "plan" go on to build a change, because Equals is ordinal
                        // and case-sensitive. Current null and new "" also build a change.
                        if ((oldValue != null) && (oldValue.Equals(newValue)))
                        {
                            // No change in value so on-op.
                            break;
                        }

                        // The change pairs a bare ItemType holding only the new subject with an
                        // unindexed path naming the subject field, so the server updates that one
                        // property.
                        change = new SetItemFieldType();
                        ((SetItemFieldType)change).Item1 = new ItemType();

                        ((SetItemFieldType)change).Item1.Subject = newValue;
                        ((SetItemFieldType)change).Item = new PathToUnindexedFieldType();
                        ((PathToUnindexedFieldType)((SetItemFieldType)change).Item).FieldURI = UnindexedFieldURIType.itemSubject;

                        break;

                    case 8:     // Categories
                        // Categories travel as one comma-separated string. Splitting drops empty
                        // pieces but keeps surrounding spaces, so "Red, Blue" becomes "Red" and "
                        // Blue".
                        string[] separator = {","};

                        if (mAddItem != null)
                        {
                            // When adding, a null or empty string leaves Categories untouched
                            // instead of setting an empty list.
                            if (newValue != null)
                            {
                                if (newValue.Length > 0)
                                {
                                    mAddItem.Categories = newValue.Split(separator,System.StringSplitOptions.RemoveEmptyEntries);
                                }
                            }
                            break;
                        }

                        // Get the current values.
                        if (mExistingItem.Categories != null)
                        {
                            // The current list is joined with plain commas, so the comparison is
                            // textual. "A,B" matches the list A, B. "A,,B" does not match and
                            // sends a change, even though it splits to the same two categories.
                            oldValue = String.Join(",",mExistingItem.Categories);
                        }
                        else
                        {
                            // No categories compare as an empty string, so clearing an already
                            // empty list sends nothing.
                            oldValue = "";
                        }

                        if (newValue == null)
                        {
                            newValue = "";
                        }

                        if (oldValue.Equals(newValue))
                        {
                            // No change in value so on-op.
                            break;
                        }

                        // A new value of "" splits into an empty array, so this set change
                        // replaces the categories with none.
                        change = new SetItemFieldType();
                        ((SetItemFieldType)change).Item1 = new ItemType();

                        ((SetItemFieldType)change).Item1.Categories = newValue.Split(separator,System.StringSplitOptions.RemoveEmptyEntries);
                        ((SetItemFieldType)change).Item = new PathToUnindexedFieldType();
                        ((PathToUnindexedFieldType)((SetItemFieldType)change).Item).FieldURI = UnindexedFieldURIType.itemCategories;
                        break;

                    case 4:     // Body
                        if(mAddItem != null)
                        {
                            // A Body object is created on first use. Later calls overwrite its
                            // value and always mark it plain text.
                            if(mAddItem.Body == null)
                            {
                                mAddItem.Body = new BodyType();
                            }
                            mAddItem.Body.Value = newValue;
                            mAddItem.Body.BodyType1 = BodyTypeType.Text;

                            break;
                        }

                        // Get the current values.
                        if(mExistingItem.Body == null || mExistingItem.Body.Value == null)
                        {
                            // A missing body, or a body without a value, counts as an empty
                            // string.
                            oldValue = "";
                        }
                        else
                        {
                            oldValue = mExistingItem.Body.Value;
                        }

                        // Here null is not turned into "" first, so a null new value never equals
                        // the old value and produces a set change whose body value is null.
                        if (oldValue.Equals(newValue))
                        {
                            // No change in value so on-op.
                            break;
                        }

                        // The replacement body is always marked plain text, whatever format the
                        // existing body had.
                        change = new SetItemFieldType();
                        ((SetItemFieldType)change).Item1 = new ItemType();

                        ((SetItemFieldType)change).Item1.Body = new BodyType();
                        ((SetItemFieldType)change).Item1.Body.Value = newValue;
                        ((SetItemFieldType)change).Item1.Body.BodyType1 = BodyTypeType.Text;
                        ((SetItemFieldType)change).Item = new PathToUnindexedFieldType();
                        ((PathToUnindexedFieldType)((SetItemFieldType)change).Item).FieldURI = UnindexedFieldURIType.itemBody;

                        break;

                    case 20:    // Location
                        if(mAddItem != null)
                        {
                            // Only an item whose runtime type is exactly CalendarItemType takes a
                            // location. Any other item, a subclass included, is skipped and the
                            // call still returns true.
                            if (mAddItem.GetType() != typeof(CalendarItemType))
                            {
                                break;
                            }
                            ((CalendarItemType)mAddItem).Location = newValue;
                        }
                        else
                        {
                            // The same exact-type check guards the update path, reading the
                            // existing item instead of the new one.
                            if (mExistingItem.GetType() != typeof(CalendarItemType))
                            {
                                break;
                            }

                            // Get the current values.
                            oldValue = ((CalendarItemType)mExistingItem).Location;

                            // Null becomes "" as in the subject case, so a null current location
                            // never matches and produces a set change.
                            if (newValue == null)
                            {
                                newValue = "";
                            }

                            if ((oldValue != null) && (oldValue.Equals(newValue)))
                            {
                                // No change in value so on-op.
                                break;
                            }

                            // Location belongs to calendar items, so the change carries a
                            // CalendarItemType and the calendarLocation path instead of a plain
                            // ItemType.
                            change = new SetItemFieldType();
                            ((SetItemFieldType)change).Item1 = new CalendarItemType();

                            ((CalendarItemType)((SetItemFieldType)change).Item1).Location = newValue;
                            ((SetItemFieldType)change).Item = new PathToUnindexedFieldType();
                            ((PathToUnindexedFieldType)((SetItemFieldType)change).Item).FieldURI = UnindexedFieldURIType.calendarLocation;
                        }

                        break;

                    case 280:   // Business home page
                        if ((newValue != null) && (newValue.Length > 4))
                        {
                            tempText =  newValue.Substring(0, 4);
                            // CompareTo is a culture-sensitive comparison, and any result other
                            // than zero counts as a missing scheme.
                            if(tempText.CompareTo("http") != 0)
                            {
                                newValue = "http://" + newValue;
                            }
                        }

                        // When adding, the possibly prefixed value is stored directly, and null
                        // stays null.
                        if(mAddItem != null)
                        {
                            ((ContactItemType)mAddItem).BusinessHomePage = newValue;
                            break;
                        }
                        else
                        {
                            oldValue = ((ContactItemType)mExistingItem).BusinessHomePage;
                        }

                        if (newValue == null)
                        {
                            newValue = "";
                        }

                        if ((oldValue != null) && (oldValue.Equals(newValue)))
                        {
                            // No change in value so on-op.
                            break;
                        }

                        // The page is sent through a ContactItemType carrying only this property,
                        // with the contactsBusinessHomePage path.
                        change = new SetItemFieldType();
                        ((SetItemFieldType)change).Item1 = new ContactItemType();

                        ((ContactItemType)((SetItemFieldType)change).Item1).BusinessHomePage = newValue;
                        ((SetItemFieldType)change).Item = new PathToUnindexedFieldType();
                        ((PathToUnindexedFieldType)((SetItemFieldType)change).Item).FieldURI = UnindexedFieldURIType.contactsBusinessHomePage;

                        break;

                    case 256:   // Given name
                        // Codes 256, 257, 258, 254, 260, 263, 264, 265, 283, 284, 285, 286 and 287
                        // follow the subject pattern on contact properties. They assign directly
                        // when adding; when updating they turn null into "", compare ordinally,
                        // and build a ContactItemType set change with the matching contacts path.
                        if(mAddItem != null)
                        {
                            ((ContactItemType)mAddItem).GivenName = newValue;
                            break;
                        }

                        // Get the current values.
                        oldValue = ((ContactItemType)mExistingItem).GivenName;

                        // Null becomes "", so erasing a given name sends an empty set change
                        // rather than a delete.
                        if (newValue == null)
                        {
                            newValue = "";
                        }

                        // Example: current "Ann" and new null become "Ann" versus "", which
                        // differ, so an empty given name is sent.
                        if ((oldValue != null) && (oldValue.Equals(newValue)))
                        {
                            // No change in value so on-op.
                            break;
                        }

                        // Each change object holds one property on a fresh ContactItemType, so
                        // other contact fields in the payload stay unset and are not touched.
                        change = new SetItemFieldType();
                        ((SetItemFieldType)change).Item1 = new ContactItemType();

                        ((ContactItemType)((SetItemFieldType)change).Item1).GivenName = newValue;
                        ((SetItemFieldType)change).Item = new PathToUnindexedFieldType();
                        ((PathToUnindexedFieldType)((SetItemFieldType)change).Item).FieldURI = UnindexedFieldURIType.contactsGivenName;

                        break;

                    case 257:   // Middle name
                        // The middle name follows the given-name pattern; the add path stores null
                        // as null.
                        if(mAddItem != null)
                        {
                            ((ContactItemType)mAddItem).MiddleName = newValue;
                            break;
                        }

                        // Get the current values.
                        oldValue = ((ContactItemType)mExistingItem).MiddleName;

                        if (newValue == null)
                        {
                            newValue = "";
                        }

                        // A null stored middle name never equals the normalised new value, so even
                        // "" produces a set change here.
                        if ((oldValue != null) && (oldValue.Equals(newValue)))
                        {
                            // No change in value so on-op.
                            break;
                        }

                        change = new SetItemFieldType();
                        ((SetItemFieldType)change).Item1 = new ContactItemType();

                        ((ContactItemType)((SetItemFieldType)change).Item1).MiddleName = newValue;
                        ((SetItemFieldType)change).Item = new PathToUnindexedFieldType();
                        ((PathToUnindexedFieldType)((SetItemFieldType)change).Item).FieldURI = UnindexedFieldURIType.contactsMiddleName;

                        break;

                    case 258:   // Surname
                        // The surname is assigned directly when adding, with no normalisation or
                        // comparison.
                        if(mAddItem != null)
                        {
                            ((ContactItemType)mAddItem).Surname  = newValue;
                            break;
                        }

                        // Get the current values.
                        oldValue = ((ContactItemType)mExistingItem).Surname;

                        if (newValue == null)
                        {
                            newValue = "";
                        }

                        // Example: stored "Lee" and new "Lee" send nothing; stored "Lee" and new
                        // "Li" send a set change with the contactsSurname path.
                        if ((oldValue != null) && (oldValue.Equals(newValue)))
                        {
                            // No change in value so on-op.
                            break;
                        }

                        change = new SetItemFieldType();
                        ((SetItemFieldType)change).Item1 = new ContactItemType();

                        ((ContactItemType)((SetItemFieldType)change).Item1).Surname = newValue;
                        ((SetItemFieldType)change).Item = new PathToUnindexedFieldType();
                        ((PathToUnindexedFieldType)((SetItemFieldType)change).Item).FieldURI = UnindexedFieldURIType.contactsSurname;

                        break;

                    case 254:   // File as
                        // The file-as value is stored exactly as given on the new contact; the
                        // server's own handling of an empty or null value is not decided here.
                        if(mAddItem != null)
                        {
                            ((ContactItemType)mAddItem).FileAs = newValue;
                            break;
                        }

                        // Get the current values.
                        oldValue = ((ContactItemType)mExistingItem).FileAs;

                        if (newValue == null)
                        {
                            newValue = "";
                        }

                        if ((oldValue != null) && (oldValue.Equals(newValue)))
                        {
                            // No change in value so on-op.
                            break;
                        }

                        // The file-as change uses the contactsFileAs unindexed path with only that
                        // property filled in.
                        change = new SetItemFieldType();
                        ((SetItemFieldType)change).Item1 = new ContactItemType();

                        ((ContactItemType)((SetItemFieldType)change).Item1).FileAs = newValue;
                        ((SetItemFieldType)change).Item = new PathToUnindexedFieldType();
                        ((PathToUnindexedFieldType)((SetItemFieldType)change).Item).FieldURI = UnindexedFieldURIType.contactsFileAs;

                        break;

                    case 260:   // Nickname
                        // The nickname follows the same add-then-compare pattern as the other name
                        // fields.
                        if(mAddItem != null)
                        {
                            ((ContactItemType)mAddItem).Nickname = newValue;
                            break;
                        }

                        // Get the current values.
                        oldValue = ((ContactItemType)mExistingItem).Nickname;

                        if (newValue == null)
                        {
                            newValue = "";
                        }

                        if ((oldValue != null) && (oldValue.Equals(newValue)))
                        {
                            // No change in value so on-op.
                            break;
                        }

                        change = new SetItemFieldType();
                        ((SetItemFieldType)change).Item1 = new ContactItemType();

                        ((ContactItemType)((SetItemFieldType)change).Item1).Nickname = newValue;
                        ((SetItemFieldType)change).Item = new PathToUnindexedFieldType();
                        ((PathToUnindexedFieldType)((SetItemFieldType)change).Item).FieldURI = UnindexedFieldURIType.contactsNickname;
                        break;
                    case 255:   // Extended property 0x3a45
                        // When adding, the value goes into an extended property tagged "0x3a45"
                        // through AddExtendedProperty, not into a typed field.
                        if(mAddItem != null)
                        {
                            AddExtendedProperty(mAddItem,"0x3a45",newValue); 
                            break;
                        }

                        // Get the current values.
                        if (((ContactItemType)mExistingItem).CompleteName != null)
                        {
                            oldValue = ((ContactItemType)mExistingItem).CompleteName.Title;
                        }
                        else
                        {
                            oldValue = "";
                        }

                        // UpdateExtendedProperty receives the old value, the tag and the new
                        // value. If it returns non-null, its result is queued after the switch
                        // like any other change.
                        change = UpdateExtendedProperty(oldValue,"0x3a45",newValue);
                        break;
                    case 259:   // Extended property 0x3a05
                        // Same as case 255, but with tag "0x3a05" and the current value read from
                        // CompleteName.Suffix.
                        if(mAddItem != null)
                        {
                            AddExtendedProperty(mAddItem,"0x3a05",newValue);
                            break;
                        }

                        // Get the current values.
                        if(((ContactItemType)mExistingItem).CompleteName != null)
                        {
                            oldValue = ((ContactItemType)mExistingItem).CompleteName.Suffix;
                        }
                        else
                        {
                            oldValue = "";
                        }

                        change = UpdateExtendedProperty(oldValue,"0x3a05",newValue);
                        break;

                    case 261:   // Home address id
                        // Home and business address ids are written only when adding. On an
                        // existing item these codes are accepted and nothing is sent.
                        if(mAddItem != null)
                        {
                            AddExtendedProperty(mAddItem,"0x802C",newValue);
                        }
                        break;
                    case 262:   // Business address id
                        if(mAddItem != null)
                        {
                            AddExtendedProperty(mAddItem,"0x802D",newValue);
                        }
                        break;
                    case 360:
                            // Codes 360 to 363 each pair with a fixed numeric extended user
                            // property. The update path passes the whole existing item to
                            // UpdateExtendedUserProperty, rather than an old value as cases 255
                            // and 259 do.
                            if (mAddItem != null)
                        {
                            AddExtendedUserProperty(mAddItem,32847,newValue);
                            break;
                        }
                        change = UpdateExtendedUserProperty(mExistingItem,32847,newValue);
                        break;
                    case 361:
                        // Same pattern as 360, using user property 32848.
                        if (mAddItem != null)
                        {
                            AddExtendedUserProperty(mAddItem,32848,newValue);
                            break;
                        }
                        change = UpdateExtendedUserProperty(mExistingItem,32848,newValue);
                        break;
                    case 362:
                            // Same pattern as 360, using user property 32849.
                            if (mAddItem != null)
                        {
                            AddExtendedUserProperty(mAddItem,32849,newValue);
                            break;
                        }
                        change = UpdateExtendedUserProperty(mExistingItem,32849,newValue);
                        break;
                    case 363:
                            // Same pattern as 360, using user property 32850.
                            if (mAddItem != null)
                        {
                            AddExtendedUserProperty(mAddItem,32850,newValue);
                            break;
                        }
                        change = UpdateExtendedUserProperty(mExistingItem,32850,newValue);
                        break;

                    case 263:   // Company name
                        // The company name is stored directly when adding; on update it is
                        // compared and sent like the name fields.
                        if(mAddItem != null)
                        {
                            ((ContactItemType)mAddItem).CompanyName = newValue;
                            break;
                        }

                        // Get the current values.
                        oldValue = ((ContactItemType)mExistingItem).CompanyName;

                        if (newValue == null)
                        {
                            newValue = "";
                        }

                        // Example: stored "Acme" and new "ACME" differ under the ordinal
                        // comparison, so a change is sent.
                        if ((oldValue != null) && (oldValue.Equals(newValue)))
                        {
                            // No change in value so on-op.
                            break;
                        }

                        change = new SetItemFieldType();
                        ((SetItemFieldType)change).Item1 = new ContactItemType();

                        ((ContactItemType)((SetItemFieldType)change).Item1).CompanyName  = newValue;
                        ((SetItemFieldType)change).Item = new PathToUnindexedFieldType();
                        ((PathToUnindexedFieldType)((SetItemFieldType)change).Item).FieldURI = UnindexedFieldURIType.contactsCompanyName;

                        break;

                    case 264:   // Department
                        // The department follows the same pattern and is sent with the
                        // contactsDepartment path.
                        if(mAddItem != null)
                        {
                            ((ContactItemType)mAddItem).Department = newValue;
                            break;
                        }

                        // Get the current values.
                        oldValue = ((ContactItemType)mExistingItem).Department;

                        if (newValue == null)
                        {
                            newValue = "";
                        }

                        if ((oldValue != null) && (oldValue.Equals(newValue)))
                        {
                            // No change in value so on-op.
                            break;
                        }

                        change = new SetItemFieldType();
                        ((SetItemFieldType)change).Item1 = new ContactItemType();

                        ((ContactItemType)((SetItemFieldType)change).Item1).Department = newValue;
                        ((SetItemFieldType)change).Item = new PathToUnindexedFieldType();
                        ((PathToUnindexedFieldType)((SetItemFieldType)change).Item).FieldURI = UnindexedFieldURIType.contactsDepartment;

                        break;

                    case 265:   // Job title
                        // The job title follows the same pattern; a null stored title always leads
                        // to a set change.
                        if(mAddItem != null)
                        {
                            ((ContactItemType)mAddItem).JobTitle = newValue;
                            break;
                        }

                        // Get the current values.
                        oldValue = ((ContactItemType)mExistingItem).JobTitle;

                        if (newValue == null)
                        {
                            newValue = "";
                        }

                        if ((oldValue != null) && (oldValue.Equals(newValue)))
                        {
                            // No change in value so on-op.
                            break;
                        }

                        change = new SetItemFieldType();
                        ((SetItemFieldType)change).Item1 = new ContactItemType();

                        ((ContactItemType)((SetItemFieldType)change).Item1).JobTitle = newValue;
                        ((SetItemFieldType)change).Item = new PathToUnindexedFieldType();
                        ((PathToUnindexedFieldType)((SetItemFieldType)change).Item).FieldURI = UnindexedFieldURIType.contactsJobTitle;

                        break;

                    case 283:   // Mileage
                        // Mileage is a free-form string on the contact, compared and sent like the
                        // name fields.
                        if(mAddItem != null)
                        {
                            ((ContactItemType)mAddItem).Mileage = newValue;
                            break;
                        }

                        // Get the current values.
                        oldValue = ((ContactItemType)mExistingItem).Mileage;

                        if (newValue == null)
                        {
                            newValue = "";
                        }

                        if ((oldValue != null) && (oldValue.Equals(newValue)))
                        {
                            // No change in value so on-op.
                            break;
                        }

                        change = new SetItemFieldType();
                        ((SetItemFieldType)change).Item1 = new ContactItemType();

                        ((ContactItemType)((SetItemFieldType)change).Item1).Mileage = newValue;
                        ((SetItemFieldType)change).Item = new PathToUnindexedFieldType();
                        ((PathToUnindexedFieldType)((SetItemFieldType)change).Item).FieldURI = UnindexedFieldURIType.contactsMileage;

                        break;
                    case 284:   // Profession
                        // The profession follows the same pattern, with the contactsProfession
                        // path.
                        if(mAddItem != null)
                        {
                            ((ContactItemType)mAddItem).Profession  = newValue;
                            break;
                        }

                        // Get the current values.
                        oldValue = ((ContactItemType)mExistingItem).Profession;

                        if (newValue == null)
                        {
                            newValue = "";
                        }

                        if ((oldValue != null) && (oldValue.Equals(newValue)))
                        {
                            // No change in value so on-op.
                            break;
                        }

                        change = new SetItemFieldType();
                        ((SetItemFieldType)change).Item1 = new ContactItemType();

                        ((ContactItemType)((SetItemFieldType)change).Item1).Profession  = newValue;
                        ((SetItemFieldType)change).Item = new PathToUnindexedFieldType();
                        ((PathToUnindexedFieldType)((SetItemFieldType)change).Item).FieldURI = UnindexedFieldURIType.contactsProfession;

                        break;
                    case 285:   // Assistant name
                        // The assistant name follows the same pattern, with the
                        // contactsAssistantName path.
                        if(mAddItem != null)
                        {
                            ((ContactItemType)mAddItem).AssistantName = newValue;
                            break;
                        }

                        // Get the current values.
                        oldValue = ((ContactItemType)mExistingItem).AssistantName;

                        if (newValue == null)
                        {
                            newValue = "";
                        }

                        if ((oldValue != null) && (oldValue.Equals(newValue)))
                        {
                            // No change in value so on-op.
                            break;
                        }

                        change = new SetItemFieldType();
                        ((SetItemFieldType)change).Item1 = new ContactItemType();

                        ((ContactItemType)((SetItemFieldType)change).Item1).AssistantName = newValue;
                        ((SetItemFieldType)change).Item = new PathToUnindexedFieldType();
                        ((PathToUnindexedFieldType)((SetItemFieldType)change).Item).FieldURI = UnindexedFieldURIType.contactsAssistantName;

                        break;
                    case 286:   // Manager
                        // The manager is a plain string property here, handled like the name
                        // fields.
                        if(mAddItem != null)
                        {
                            ((ContactItemType)mAddItem).Manager = newValue;
                            break;
                        }

                        // Get the current values.
                        oldValue = ((ContactItemType)mExistingItem).Manager;

                        if (newValue == null)
                        {
                            newValue = "";
                        }

                        if ((oldValue != null) && (oldValue.Equals(newValue)))
                        {
                            // No change in value so on-op.
                            break;
                        }

                        change = new SetItemFieldType();
                        ((SetItemFieldType)change).Item1 = new ContactItemType();

                        ((ContactItemType)((SetItemFieldType)change).Item1).Manager = newValue;
                        ((SetItemFieldType)change).Item = new PathToUnindexedFieldType();
                        ((PathToUnindexedFieldType)((SetItemFieldType)change).Item).FieldURI = UnindexedFieldURIType.contactsManager;

                        break;
                    case 287:   // Spouse name
                        // The spouse name is the last typed contact string handled by this
                        // pattern.
                        if(mAddItem != null)
                        {
                            ((ContactItemType)mAddItem).SpouseName = newValue;
                            break;
                        }

                        // Get the current values.
                        oldValue = ((ContactItemType)mExistingItem).SpouseName;

                        if (newValue == null)
                        {
                            newValue = "";
                        }

                        if ((oldValue != null) && (oldValue.Equals(newValue)))
                        {
                            // No change in value so on-op.
                            break;
                        }

                        change = new SetItemFieldType();
                        ((SetItemFieldType)change).Item1 = new ContactItemType();

                        ((ContactItemType)((SetItemFieldType)change).Item1).SpouseName = newValue;
                        ((SetItemFieldType)change).Item = new PathToUnindexedFieldType();
                        ((PathToUnindexedFieldType)((SetItemFieldType)change).Item).FieldURI = UnindexedFieldURIType.contactsSpouseName;

                        break;

                    // The three codes in each address group pick the address type through
                    // SellazaCode_To_PhysicalAddress; item and addressKey were set before the
                    // switch.
                    case 300:   // Street
                    case 310:
                    case 320:
                        // When adding, item was found or created before the switch, so it is null
                        // only if the address mapping failed. The street is then written directly
                        // onto that entry.
                        if(mAddItem != null)
                        {
                            if(item != null)
                            {
                                item.Street = newValue;
                            }
                            break;
                        }

                        // Get the current values.
                        fieldOperationFlag = false;
                        // Both flags start false, and the checks below choose set, delete or
                        // nothing. With an entry whose street is "A": new "B" sets, new "A" does
                        // nothing, and new "" or null deletes. With no entry: new "B" sets and new
                        // "" does nothing.
                        fieldDeleteFlag = false;
                        if(item!=null)
                        {
                            // A null or empty new value against an existing entry becomes a
                            // delete, even when that entry's street is already null.
                            if ((newValue != null) && (newValue.Length > 0)) 
                            {
                                if( (item.Street == null) || (!newValue.Equals(item.Street)) )
                                {
                                    // Value changed
                                    fieldOperationFlag = true; 
                                }
                                else
                                {
                                    // No change in value so on-op.
                                    fieldOperationFlag = false; 
                                }
                            }
                            else
                            {
                                fieldDeleteFlag = true;
                            }
                        }
                        else
                        {
                            // No previous value but there is a new value
                            if ((newValue != null) && (newValue.Length > 0)) 
                            {
                                // With no entry of this address type, a set change creates the
                                // street under addressKey.
                                fieldOperationFlag = true; 
                            }
                        }

                        if(fieldOperationFlag == true)
                        {
                            // The set change carries a ContactItemType with a one-entry address
                            // dictionary holding only the key and street. Its indexed path uses
                            // the key's enum name as FieldIndex, so the server updates that one
                            // field of that one address.
                            change = new SetItemFieldType();
                            ((SetItemFieldType)change).Item1 = new ContactItemType();

                            ((ContactItemType)((SetItemFieldType)change).Item1).PhysicalAddresses = new PhysicalAddressDictionaryEntryType[1];
                            ((ContactItemType)((SetItemFieldType)change).Item1).PhysicalAddresses[0] = new PhysicalAddressDictionaryEntryType();
                            ((ContactItemType)((SetItemFieldType)change).Item1).PhysicalAddresses[0].Key = addressKey;
                            ((ContactItemType)((SetItemFieldType)change).Item1).PhysicalAddresses[0].Street = newValue;
                            ((SetItemFieldType)change).Item = new PathToIndexedFieldType();
                            ((PathToIndexedFieldType)((SetItemFieldType)change).Item).FieldURI = DictionaryURIType.contactsPhysicalAddressStreet;
                            ((PathToIndexedFieldType)((SetItemFieldType)change).Item).FieldIndex = addressKey.ToString();    // Sets the dictionary index field key
                        }
                        // The delete needs no item payload, only the same indexed path naming the
                        // street field and the address key.
                        if(fieldDeleteFlag == true)
                        {
                            change = new DeleteItemFieldType();
                            ((DeleteItemFieldType)change).Item = new PathToIndexedFieldType();
                            ((PathToIndexedFieldType)((DeleteItemFieldType)change).Item).FieldURI = DictionaryURIType.contactsPhysicalAddressStreet;
                            ((PathToIndexedFieldType)((DeleteItemFieldType)change).Item).FieldIndex = addressKey.ToString();    // Sets the dictionary index field key
                        }
                        break;

                    case 301:   // City
                    case 311:
                    case 321:
                        // When adding, the city goes onto the entry prepared before the switch;
                        // the other address fields of that entry are left as they were.
                        if(mAddItem != null)
                        {
                            if(item != null)
                            {
                                item.City = newValue;
                            }
                            break;
                        }

                        // Get the current values.
                        fieldOperationFlag = false;
                        // The city uses the same set, delete or nothing decision as the street.
                        fieldDeleteFlag = false;
                        if(item!=null)
                        {
                            if ((newValue != null) && (newValue.Length > 0)) 
                            {
                                // The comparison is ordinal and case-sensitive, so a change in
                                // letter case alone sends a set change.
                                if( (item.City == null) || (!newValue.Equals(item.City)) )
                                {
                                    // Value changed
                                    fieldOperationFlag = true; 
                                }
                                else
                                {
                                    // No change in value so on-op.
                                    fieldOperationFlag = false; 
                                }
                            }
                            else
                            {
                                fieldDeleteFlag = true;
                            }
                        }
                        else
                        {
                            // No previous value but there is a new value
                            if ((newValue != null) && (newValue.Length > 0)) 
                            {
                                fieldOperationFlag = true; 
                            }
                        }

                        if(fieldOperationFlag == true)
                        {
                            // Like the street change, only the city is filled in the one-entry
                            // address dictionary, indexed by the address key.
                            change = new SetItemFieldType();
                            ((SetItemFieldType)change).Item1 = new ContactItemType();

                            ((ContactItemType)((SetItemFieldType)change).Item1).PhysicalAddresses = new PhysicalAddressDictionaryEntryType[1];
                            ((ContactItemType)((SetItemFieldType)change).Item1).PhysicalAddresses[0] = new PhysicalAddressDictionaryEntryType();
                            ((ContactItemType)((SetItemFieldType)change).Item1).PhysicalAddresses[0].Key = addressKey;
                            ((ContactItemType)((SetItemFieldType)change).Item1).PhysicalAddresses[0].City = newValue;
                            ((SetItemFieldType)change).Item = new PathToIndexedFieldType();
                            ((PathToIndexedFieldType)((SetItemFieldType)change).Item).FieldURI = DictionaryURIType.contactsPhysicalAddressCity;
                            ((PathToIndexedFieldType)((SetItemFieldType)change).Item).FieldIndex = addressKey.ToString();  // Sets the dictionary index field key
                        }
                        if(fieldDeleteFlag == true)
                        {
                            // An empty city on an existing address removes just the city field,
                            // leaving the rest of the address in place.
                            change = new DeleteItemFieldType();
                            ((DeleteItemFieldType)change).Item = new PathToIndexedFieldType();
                            ((PathToIndexedFieldType)((DeleteItemFieldType)change).Item).FieldURI = DictionaryURIType.contactsPhysicalAddressCity;
                            ((PathToIndexedFieldType)((DeleteItemFieldType)change).Item).FieldIndex = addressKey.ToString();    // Sets the dictionary index field key
                        }
                        break;

                    case 302:   // State
                    case 312:
                    case 322:
                        // The state is written onto the prepared entry when adding, and null stays
                        // null.
                        if(mAddItem != null)
                        {
                            if(item != null)
                            {
                                item.State = newValue;
                            }
                            break;
                        }

                        // Get the current values.
                        fieldOperationFlag = false;
                        // The state uses the same three-way decision as the street and city.
                        fieldDeleteFlag = false;
                        if(item!=null)
                        {
                            if ((newValue != null) && (newValue.Length > 0)) 
                            {
                                if( (item.State == null) || (!newValue.Equals(item.State)) )
                                {
                                    // Value changed
                                    fieldOperationFlag = true; 
                                }
                                else
                                {
                                    // No change in value so on-op.
                                    fieldOperationFlag = false; 
                                }
                            }
                            else
                            {
                                fieldDeleteFlag = true;
                            }
                        }
                        else
                        {
                            // No previous value but there is a new value
                            if ((newValue != null) && (newValue.Length > 0)) 
                            {
                                fieldOperationFlag = true; 
                            }
                        }

                        if(fieldOperationFlag == true)
                        {
                            // The set change fills only State in a single address entry keyed by
                            // addressKey, with the contactsPhysicalAddressState path.
                            change = new SetItemFieldType();
                            ((SetItemFieldType)change).Item1 = new ContactItemType();

                            ((ContactItemType)((SetItemFieldType)change).Item1).PhysicalAddresses = new PhysicalAddressDictionaryEntryType[1];
                            ((ContactItemType)((SetItemFieldType)change).Item1).PhysicalAddresses[0] = new PhysicalAddressDictionaryEntryType();
                            ((ContactItemType)((SetItemFieldType)change).Item1).PhysicalAddresses[0].Key = addressKey;
                            ((ContactItemType)((SetItemFieldType)change).Item1).PhysicalAddresses[0].State = newValue;
                            ((SetItemFieldType)change).Item = new PathToIndexedFieldType();
                            ((PathToIndexedFieldType)((SetItemFieldType)change).Item).FieldURI = DictionaryURIType.contactsPhysicalAddressState;
                            ((PathToIndexedFieldType)((SetItemFieldType)change).Item).FieldIndex = addressKey.ToString();    // Sets the dictionary index field key
                        }
                        if(fieldDeleteFlag == true)
                        {
                            // A null or empty state on an existing address is sent as a delete of
                            // that one field.
                            change = new DeleteItemFieldType();
                            ((DeleteItemFieldType)change).Item = new PathToIndexedFieldType();
                            ((PathToIndexedFieldType)((DeleteItemFieldType)change).Item).FieldURI = DictionaryURIType.contactsPhysicalAddressState;
                            ((PathToIndexedFieldType)((DeleteItemFieldType)change).Item).FieldIndex = addressKey.ToString();    // Sets the dictionary index field key
                        }
                        break;

                    case 303:   // Postal code
                    case 313:
                    case 323:
                        // The postal code is written onto the prepared entry when adding.
                        if(mAddItem != null)
                        {
                            if(item != null)
                            {
                                item.PostalCode = newValue;
                            }
                            break;
                        }

                        // Get the current values.
                        fieldOperationFlag = false;
                        fieldDeleteFlag = false;
                        if(item!=null)
                        {
                            if ((newValue != null) && (newValue.Length > 0)) 
                            {
                                // Example: stored postal code null and new "123" count as changed
                                // and send a set change.
                                if( (item.PostalCode == null) || (!newValue.Equals(item.PostalCode)) )
                                {
                                    // Value changed
                                    fieldOperationFlag = true; 
                                }
                                else
                                {
                                    // No change in value so on-op.
                                    fieldOperationFlag = false; 
                                }
                            }
                            else
                            {
                                fieldDeleteFlag = true;
                            }
                        }
                        else
                        {
                            // No previous value but there is a new value
                            if ((newValue != null) && (newValue.Length > 0)) 
                            {
                                fieldOperationFlag = true; 
                            }
                        }

                        if(fieldOperationFlag == true)
                        {
                            // Only PostalCode is filled in the one-entry address dictionary,
                            // indexed by the address key.
                            change = new SetItemFieldType();
                            ((SetItemFieldType)change).Item1 = new ContactItemType();

                            ((ContactItemType)((SetItemFieldType)change).Item1).PhysicalAddresses = new PhysicalAddressDictionaryEntryType[1];
                            ((ContactItemType)((SetItemFieldType)change).Item1).PhysicalAddresses[0] = new PhysicalAddressDictionaryEntryType();
                            ((ContactItemType)((SetItemFieldType)change).Item1).PhysicalAddresses[0].Key = addressKey;
                            ((ContactItemType)((SetItemFieldType)change).Item1).PhysicalAddresses[0].PostalCode = newValue;
                            ((SetItemFieldType)change).Item = new PathToIndexedFieldType();
                            ((PathToIndexedFieldType)((SetItemFieldType)change).Item).FieldURI = DictionaryURIType.contactsPhysicalAddressPostalCode;
                            ((PathToIndexedFieldType)((SetItemFieldType)change).Item).FieldIndex = addressKey.ToString();    // Sets the dictionary index field key
                        }
                        if(fieldDeleteFlag == true)
                        {
                            // A null or empty postal code on an existing address deletes that
                            // field alone.
                            change = new DeleteItemFieldType();
                            ((DeleteItemFieldType)change).Item = new PathToIndexedFieldType();
                            ((PathToIndexedFieldType)((DeleteItemFieldType)change).Item).FieldURI = DictionaryURIType.contactsPhysicalAddressPostalCode;
                            ((PathToIndexedFieldType)((DeleteItemFieldType)change).Item).FieldIndex = addressKey.ToString();    // Sets the dictionary index field key
                        }
                        break;

                    case 304:   // Country or region
                    case 314:
                    case 324:
                        // The country or region is written onto the prepared entry when adding.
                        if(mAddItem != null)
                        {
                            if(item != null)
                            {
                                item.CountryOrRegion = newValue;
                            }
                            break;
                        }

                        // Get the current values.
                        fieldOperationFlag = false;
                        fieldDeleteFlag = false;
                        if(item!=null)
                        {
                            if ((newValue != null) && (newValue.Length > 0)) 
                            {
                                // Equal values, compared ordinally, send nothing; any difference
                                // sends a set change.
                                if( (item.CountryOrRegion == null) || (!newValue.Equals(item.CountryOrRegion)) )
                                {
                                    // Value changed
                                    fieldOperationFlag = true; 
                                }
                                else
                                {
                                    // No change in value so on-op.
                                    fieldOperationFlag = false; 
                                }
                            }
                            else
                            {
                                fieldDeleteFlag = true;
                            }
                        }
                        else
                        {
                            // No previous value but there is a new value
                            if ((newValue != null) && (newValue.Length > 0)) 
                            {
                                fieldOperationFlag = true; 
                            }
                        }

                        if(fieldOperationFlag == true)
                        {
                            // Only CountryOrRegion is filled in the one-entry address dictionary,
                            // indexed by the address key.
                            change = new SetItemFieldType();
                            ((SetItemFieldType)change).Item1 = new ContactItemType();

                            ((ContactItemType)((SetItemFieldType)change).Item1).PhysicalAddresses = new PhysicalAddressDictionaryEntryType[1];
                            ((ContactItemType)((SetItemFieldType)change).Item1).PhysicalAddresses[0] = new PhysicalAddressDictionaryEntryType();
                            ((ContactItemType)((SetItemFieldType)change).Item1).PhysicalAddresses[0].Key = addressKey;
                            ((ContactItemType)((SetItemFieldType)change).Item1).PhysicalAddresses[0].CountryOrRegion = newValue;
                            ((SetItemFieldType)change).Item = new PathToIndexedFieldType();
                            ((PathToIndexedFieldType)((SetItemFieldType)change).Item).FieldURI = DictionaryURIType.contactsPhysicalAddressCountryOrRegion;
                            ((PathToIndexedFieldType)((SetItemFieldType)change).Item).FieldIndex = addressKey.ToString();    // Sets the dictionary index field key
                        }
                        if(fieldDeleteFlag == true)
                        {
                            // A null or empty country on an existing address deletes that field
                            // alone.
                            change = new DeleteItemFieldType();
                            ((DeleteItemFieldType)change).Item = new PathToIndexedFieldType();
                            ((PathToIndexedFieldType)((DeleteItemFieldType)change).Item).FieldURI = DictionaryURIType.contactsPhysicalAddressCountryOrRegion;
                            ((PathToIndexedFieldType)((DeleteItemFieldType)change).Item).FieldIndex = addressKey.ToString();    // Sets the dictionary index field key
                        }
                        break;

                    case 309:   // Delete whole address
                    case 319:
                    case 327:
                        // Runs only when an entry for this address key was found and mExistingItem
                        // is set. Otherwise nothing is sent and the call still returns true.
                        if ((item != null) && (mExistingItem != null))
                        {
                            {
                                // Delete the street address field
                                change = new DeleteItemFieldType();
                                ((DeleteItemFieldType)change).Item = new PathToIndexedFieldType();
                                ((PathToIndexedFieldType)((DeleteItemFieldType)change).Item).FieldURI = DictionaryURIType.contactsPhysicalAddressStreet;
                                ((PathToIndexedFieldType)((DeleteItemFieldType)change).Item).FieldIndex = addressKey.ToString();    // Sets the dictionary index field key
                                // Each address field gets its own DeleteItemFieldType on the same
                                // indexed key. Every block overwrites change, so each of the first
                                // four deletes is queued right after it is built.
                                PushChangeItem(change);
                            }
                            {
                                // Delete the city
                                change = new DeleteItemFieldType();
                                ((DeleteItemFieldType)change).Item = new PathToIndexedFieldType();
                                ((PathToIndexedFieldType)((DeleteItemFieldType)change).Item).FieldURI = DictionaryURIType.contactsPhysicalAddressCity;
                                ((PathToIndexedFieldType)((DeleteItemFieldType)change).Item).FieldIndex = addressKey.ToString();    // Sets the dictionary index field key
                                // The city delete is queued second, after the street.
                                PushChangeItem(change);
                            }
                            {
                                // Delete the state
                                change = new DeleteItemFieldType();
                                ((DeleteItemFieldType)change).Item = new PathToIndexedFieldType();
                                ((PathToIndexedFieldType)((DeleteItemFieldType)change).Item).FieldURI = DictionaryURIType.contactsPhysicalAddressState;
                                ((PathToIndexedFieldType)((DeleteItemFieldType)change).Item).FieldIndex = addressKey.ToString();    // Sets the dictionary index field key
                                // The state delete is queued third.
                                PushChangeItem(change);
                            }
                            {
                                // Delete the zip
                                change = new DeleteItemFieldType();
                                ((DeleteItemFieldType)change).Item = new PathToIndexedFieldType();
                                ((PathToIndexedFieldType)((DeleteItemFieldType)change).Item).FieldURI = DictionaryURIType.contactsPhysicalAddressPostalCode;
                                ((PathToIndexedFieldType)((DeleteItemFieldType)change).Item).FieldIndex = addressKey.ToString();    // Sets the dictionary index field key
                                // The postal code delete is queued fourth.
                                PushChangeItem(change);
                            }
                            {
                                // Delete the country
                                change = new DeleteItemFieldType();
                                ((DeleteItemFieldType)change).Item = new PathToIndexedFieldType();
                                ((PathToIndexedFieldType)((DeleteItemFieldType)change).Item).FieldURI = DictionaryURIType.contactsPhysicalAddressCountryOrRegion;
                                ((PathToIndexedFieldType)((DeleteItemFieldType)change).Item).FieldIndex = addressKey.ToString();    // Sets the dictionary index field key
                            }
                        }
                        // The country delete is left in change and queued by the push after the
                        // switch. This gives five deletes in the order street, city, state, postal
                        // code, country.
                        break;
                    case 270:   // E-mail addresses
                    case 271:
                    case 272:
                        // E-mail codes 270, 271 and 272 each map to one EmailAddressKeyType. If
                        // the mapping fails, the case does nothing and the call still returns
                        // true.
                        EmailAddressDictionaryEntryType email = null;
                        EmailAddressKeyType emailKey;
                        if(SellazaCode_To_EmailAddressKeyType(fieldId, out emailKey) == true)
                        {
                            if(mAddItem != null)
                            {
                                // When adding, null and empty values add no entry and no user
                                // properties.
                                if(newValue == null)
                                {
                                    break;
                                }
                                if(newValue.Length != 0)
                                {
                                    email = new EmailAddressDictionaryEntryType();
                                    // The first e-mail creates a one-entry array, and later ones
                                    // grow the array by one. There is no search by key, so adding
                                    // the same code twice leaves two entries with that key.
                                    if(((ContactItemType)mAddItem).EmailAddresses == null)
                                    {
                                        ((ContactItemType)mAddItem).EmailAddresses = new EmailAddressDictionaryEntryType[1];
                                        ((ContactItemType)mAddItem).EmailAddresses[0] = email;
                                    }
                                    else
                                    {
                                        // Update the multiple entry array 
                                        EmailAddressDictionaryEntryType[] array1 = ((ContactItemType)mAddItem).EmailAddresses;
                                        // Array.Resize returns a new array, which is why the
                                        // result is written back to EmailAddresses after the new
                                        // entry is stored.
                                        Array.Resize<EmailAddressDictionaryEntryType>(ref array1, array1.Length + 1);
                                        array1[array1.Length - 1] = email;
                                        ((ContactItemType)mAddItem).EmailAddresses = array1;
                                    }
                                    // The key and value are set after the entry is placed in the
                                    // array. The array holds the same object, so the entry in the
                                    // array receives them.
                                    email.Key = emailKey;
                                    email.Value = newValue;
                                    if(newValue.Length > 0)
                                    {
                                        // The parenthesised form, for example "(x)" for "x", is
                                        // stored in a second user property next to the raw value.
                                        tempText = "(" + newValue + ")";
                                    }
                                    else
                                    {
                                        tempText = "";
                                    }

                                    // Set the CDID type for the email
                                    switch(fieldId)
                                    {
                                        // Each e-mail code owns a pair of user properties. Code
                                        // 270 uses 32900 for the raw value and 32896 for the
                                        // parenthesised one, 271 uses 32916 and 32912, and 272
                                        // uses 32932 and 32928.
                                        case 270:
                                            AddExtendedUserProperty(mAddItem,32900,newValue);
                                            AddExtendedUserProperty(mAddItem,32896,tempText);
                                            break;
                                        case 271:
                                            AddExtendedUserProperty(mAddItem,32916,newValue);
                                            AddExtendedUserProperty(mAddItem,32912,tempText);
                                            break;
                                         case 272:
                                            AddExtendedUserProperty(mAddItem,32932,newValue);
                                            AddExtendedUserProperty(mAddItem,32928,tempText);
                                            break;
                                    }

                                }
                                break;
                            }
                            // Find out if there is a current entry
                            cnt = 0;
                            // Existing e-mails are searched by key. A null dictionary gives a
                            // count of zero, so the loop is skipped and email stays null.
                            if(((ContactItemType)mExistingItem).EmailAddresses != null)
                            {
                                cnt = ((ContactItemType)mExistingItem).EmailAddresses.Length;
                            }
                            for(i = 0; i < cnt; i++)
                            {
                                if(((ContactItemType)mExistingItem).EmailAddresses[i].Key == emailKey)
                                {
                                    email = ((ContactItemType)mExistingItem).EmailAddresses[i];
                                    break;
                                }
                            }

                            // Same three-way decision as the address fields. A changed or new
                            // non-empty value sets; a null or empty value deletes an existing
                            // entry; anything else sends nothing.
                            fieldOperationFlag = false;
                            fieldDeleteFlag = false;
                            if(email != null)
                            {
                                if ((newValue != null) && (newValue.Length > 0)) 
                                {
                                    if( (email.Value == null) || (!newValue.Equals(email.Value)) )
                                    {
                                        // Value changed
                                        fieldOperationFlag = true; 
                                    }
                                    else
                                    {
                                        // No change in value so on-op.
                                        fieldOperationFlag = false; 
                                    }
                                }
                                else
                                {
                                    fieldDeleteFlag = true;
                                }
                            }
                            else
                            {
                                // No previous value but there is a new value
                                if((newValue != null) && (newValue.Length > 0))
                                {
                                    fieldOperationFlag = true; 
                                }
                            }

                            if(fieldOperationFlag == true)
                            {
                                // A fresh entry is built for the change instead of editing the one
                                // found, so mExistingItem is not modified.
                                change = new SetItemFieldType();
                                ((SetItemFieldType)change).Item1 = new ContactItemType();

                                email = new EmailAddressDictionaryEntryType();
                                email.Key = emailKey;
                                email.Value = newValue;
                                ((ContactItemType)((SetItemFieldType)change).Item1).EmailAddresses = new EmailAddressDictionaryEntryType[1];
                                ((ContactItemType)((SetItemFieldType)change).Item1).EmailAddresses[0] = email;
                                ((SetItemFieldType)change).Item = new PathToIndexedFieldType();
                                // Set the email field index
                                ((PathToIndexedFieldType)((SetItemFieldType)change).Item).FieldURI = DictionaryURIType.contactsEmailAddress;
                                ((PathToIndexedFieldType)((SetItemFieldType)change).Item).FieldIndex = emailKey.ToString();    // Sets the dictionary index field key
                                // This case produces three changes while change can hold only one,
                                // so the e-mail set is queued at once, followed by the two user
                                // property updates.
                                PushChangeItem(change);

                                // Set the CDID type for the email
                                tempText = "(" + newValue + ")";
                                // newValue is non-empty on this path, so the parenthesised form is
                                // always built from it.
                                switch(fieldId)
                                {
                                    case 270:
                                        change = UpdateExtendedUserProperty(mExistingItem,32900,newValue);
                                        PushChangeItem(change);
                                        change = UpdateExtendedUserProperty(mExistingItem,32896,tempText);
                                        PushChangeItem(change);
                                        break;
                                    case 271:
                                        change = UpdateExtendedUserProperty(mExistingItem,32916,newValue);
                                        PushChangeItem(change);
                                        change = UpdateExtendedUserProperty(mExistingItem,32912,tempText);
                                        PushChangeItem(change);
                                        break;
                                    case 272:
                                        change = UpdateExtendedUserProperty(mExistingItem,32932,newValue);
                                        PushChangeItem(change);
                                        change = UpdateExtendedUserProperty(mExistingItem,32928,tempText);
                                        PushChangeItem(change);
                                        break;
                                }
                                // change is cleared so the push after the switch does not queue
                                // the last user property update a second time.
                                change = null;
                                break;
                            }
                            if(fieldDeleteFlag == true)
                            {
                                // A delete removes the e-mail entry for this key, then both user
                                // properties of that slot, each queued in turn.
                                change = new DeleteItemFieldType();
                                ((DeleteItemFieldType)change).Item = new PathToIndexedFieldType();
                                // Set the email field index
                                ((PathToIndexedFieldType)((DeleteItemFieldType)change).Item).FieldURI = DictionaryURIType.contactsEmailAddress;
                                ((PathToIndexedFieldType)((DeleteItemFieldType)change).Item).FieldIndex = emailKey.ToString();    // Sets the dictionary index field key
                                PushChangeItem(change);

                                // Set the CDID type for the email
                                switch(fieldId)
                                {
                                    case 270:
                                        change = DeleteExtendedUserProperty(32900);
                                        PushChangeItem(change);
                                        change = DeleteExtendedUserProperty(32896);
                                        PushChangeItem(change);
                                        break;
                                    case 271:
                                        change = DeleteExtendedUserProperty(32916);
                                        PushChangeItem(change);
                                        change = DeleteExtendedUserProperty(32912);
                                        PushChangeItem(change);
                                        break;
                                    case 272:
                                        change = DeleteExtendedUserProperty(32932);
                                        PushChangeItem(change);
                                        change = DeleteExtendedUserProperty(32928);
                                        PushChangeItem(change);
                                        break;
                                }
                                // Cleared for the same reason as after the set: everything for
                                // this case is already queued.
                                change = null;
                                break;
                            }
                        }
                        // When neither flag is set, as with an unchanged e-mail or an empty value
                        // and no entry, nothing is queued.
                        break;

                    case 340:   // Phone numbers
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
                        // Seventeen phone codes share one path. SellazaCodeToPhoneNumberKeyType
                        // picks the dictionary key, and a failed mapping is logged.
                        PhoneNumberDictionaryEntryType pnumber = null;
                        PhoneNumberKeyType phoneNumberKey;
                        if(SellazaCodeToPhoneNumberKeyType(fieldId, out phoneNumberKey) != false)
                        {
                            // Unlike e-mail and IM, the add path reuses an entry that already has
                            // this phone key. Setting the same code twice therefore overwrites
                            // instead of duplicating, and a null value is stored as given.
                            if(mAddItem != null)
                            {
                                if(((ContactItemType)mAddItem).PhoneNumbers == null)
                                {
                                    // First time so just set entry
                                    ((ContactItemType)mAddItem).PhoneNumbers = new PhoneNumberDictionaryEntryType[1];
                                    // With no phone list yet, a one-entry array is created, and
                                    // its entry is filled in below.
                                    pnumber = new PhoneNumberDictionaryEntryType();
                                    ((ContactItemType)mAddItem).PhoneNumbers[0] = pnumber;
                                }
                                else
                                {
                                    // GetIndexMatchingPhoneType returns a non-negative index for
                                    // an entry with this key. Otherwise pnumber stays null and a
                                    // new slot is appended.
                                    j = GetIndexMatchingPhoneType(((ContactItemType)mAddItem).PhoneNumbers, phoneNumberKey);
                                    if(j >= 0)
                                    {
                                        pnumber = ((ContactItemType)mAddItem).PhoneNumbers[j];
                                    }
                                    if(pnumber == null)
                                    {
                                        // Update the multiple entry array 
                                        pnumber = new PhoneNumberDictionaryEntryType();
                                        PhoneNumberDictionaryEntryType[] array1 = ((ContactItemType)mAddItem).PhoneNumbers;
                                        // Array.Resize returns a new array, so the result is
                                        // written back to PhoneNumbers after the new entry is
                                        // stored in its last slot.
                                        Array.Resize<PhoneNumberDictionaryEntryType>(ref array1, array1.Length + 1);
                                        array1[array1.Length-1] = pnumber;
                                        ((ContactItemType)mAddItem).PhoneNumbers = array1;
                                    }
                                }
                                if(pnumber != null)
                                {
                                    // The key is set every time. That is redundant for a reused
                                    // entry and needed for a new one.
                                    pnumber.Key = phoneNumberKey;
                                    pnumber.Value = newValue;
                                }
                                break;
                            }
                            // Null becomes "" so the comparison and the empty check below work on
                            // a string.
                            if(newValue == null)
                            {
                                newValue = "";
                            }

                            // i stays non-negative only when the stored value equals the new one.
                            // A differing or null stored value resets i to -1, which makes a
                            // change.
                            i = GetIndexMatchingPhoneType(((ContactItemType)mExistingItem).PhoneNumbers, phoneNumberKey);
                            if(i >= 0)
                            {
                                pnumber = ((ContactItemType)mExistingItem).PhoneNumbers[i];
                                if( (pnumber.Value==null) || (!pnumber.Value.Equals(newValue)) )
                                {
                                    // No existing match 
                                    i = -1;
                                }
                            }

                            // Example: stored "123" and new "123" send nothing. Stored "123" and
                            // new "456" send a set change. New "" sends a delete, even when no
                            // entry with this key exists.
                            if(i == -1)
                            {
                                if(newValue.Length > 0)
                                {
                                    // The set change carries a one-entry phone dictionary with the
                                    // key and value, and an indexed path whose FieldIndex is the
                                    // key's enum name.
                                    change = new SetItemFieldType();
                                    ((SetItemFieldType)change).Item1 = new ContactItemType();

                                    ((ContactItemType)((SetItemFieldType)change).Item1).PhoneNumbers = new PhoneNumberDictionaryEntryType[1];
                                    pnumber = new PhoneNumberDictionaryEntryType();
                                    pnumber.Key = phoneNumberKey;
                                    pnumber.Value = newValue;
                                    ((ContactItemType)((SetItemFieldType)change).Item1).PhoneNumbers[0] = pnumber;
                                    ((SetItemFieldType)change).Item = new PathToIndexedFieldType();
                                    // Set the dictionary phone index field
                                    ((PathToIndexedFieldType)((SetItemFieldType)change).Item).FieldURI = DictionaryURIType.contactsPhoneNumber;
                                    ((PathToIndexedFieldType)((SetItemFieldType)change).Item).FieldIndex = phoneNumberKey.ToString();    // Sets the dictionary index field key
                                }
                                else
                                {
                                    // An empty value removes the phone entry for this key through
                                    // the same indexed path.
                                    change = new DeleteItemFieldType();
                                    ((DeleteItemFieldType)change).Item = new PathToIndexedFieldType();
                                    // Set the dictionary phone index field
                                    ((PathToIndexedFieldType)((DeleteItemFieldType)change).Item).FieldURI = DictionaryURIType.contactsPhoneNumber;
                                    ((PathToIndexedFieldType)((DeleteItemFieldType)change).Item).FieldIndex = phoneNumberKey.ToString();    // Sets the dictionary index field key
                                }
                            }
                        }
                        else
                        {
                            // A failed phone mapping is only logged, and success stays true.
                            if(mSellazaLogClass != null)
                            {
                                mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_ERROR,"Bad Phone Exchange mapping for set fieldId: " + DordetraCodes.GetCodeStr(fieldId));
                            }
                        }
                        break;

                    case 273:   // Instant messaging addresses
                    case 274:
                    case 275:
                        ImAddressDictionaryEntryType imAddress = null;
                        ImAddressKeyType imKey;
                        // IM codes 273, 274 and 275 each map to one ImAddressKeyType. A failed
                        // mapping skips the case and still returns true.
                        if(SellazaCode_To_IMKeyType(fieldId, out imKey) != false)
                        {
                            if(mAddItem != null)
                            {
                                // The IM add path appends a new entry on every call, null value
                                // included, without looking for an existing key.
                                imAddress = new ImAddressDictionaryEntryType();
                                if(((ContactItemType)mAddItem).ImAddresses == null)
                                {
                                    ((ContactItemType)mAddItem).ImAddresses = new ImAddressDictionaryEntryType[1];
                                    ((ContactItemType)mAddItem).ImAddresses[0] = imAddress;
                                }
                                else
                                {
                                    // Update the multiple entry array 
                                    ImAddressDictionaryEntryType[] array1 = ((ContactItemType)mAddItem).ImAddresses;
                                    // As with the other dictionaries, the resized array is written
                                    // back to ImAddresses, because Array.Resize returns a new
                                    // array.
                                    Array.Resize<ImAddressDictionaryEntryType>(ref array1, array1.Length + 1);
                                    array1[array1.Length - 1] = imAddress;
                                    ((ContactItemType)mAddItem).ImAddresses = array1;
                                }
                                if(imAddress != null)
                                {
                                    imAddress.Key = imKey;
                                    imAddress.Value = newValue;
                                }
                                
                                break;
                            }

                            // Find out if there is a current entry
                            cnt = 0;
                            // Existing IM addresses are searched by key. A null dictionary gives a
                            // count of zero, so imAddress stays null.
                            if(((ContactItemType)mExistingItem).ImAddresses != null)
                            {
                                cnt = ((ContactItemType)mExistingItem).ImAddresses.Length;
                            }
                            for(i = 0; i < cnt; i++)
                            {
                                if(((ContactItemType)mExistingItem).ImAddresses[i].Key == imKey)
                                {
                                    imAddress = ((ContactItemType)mExistingItem).ImAddresses[i];
                                    break;
                                }
                            }

                            fieldOperationFlag = false;
                            fieldDeleteFlag = false;
                            // Same three-way decision as e-mail: set when the value is new or
                            // changed, delete when it is emptied, and nothing otherwise.
                            if(imAddress != null)
                            {
                                if ((newValue != null) && (newValue.Length > 0)) 
                                {
                                    if( (imAddress.Value == null) || (!newValue.Equals(imAddress.Value)) )
                                    {
                                        // Value changed
                                        fieldOperationFlag = true; 
                                    }
                                    else
                                    {
                                        // No change in value so on-op.
                                        fieldOperationFlag = false; 
                                    }
                                }
                                else
                                {
                                    fieldDeleteFlag = true;
                                }

                            }
                            else
                            {
                                // No previous value but there is a new value
                                if((newValue != null) && (newValue.Length > 0))
                                {
                                    fieldOperationFlag = true; 
                                }
                            }

                            if(fieldOperationFlag == true)
                            {
                                // The set change carries a fresh one-entry IM dictionary indexed
                                // by the key, and it is queued by the push after the switch.
                                change = new SetItemFieldType();
                                ((SetItemFieldType)change).Item1 = new ContactItemType();

                                imAddress = new ImAddressDictionaryEntryType();
                                imAddress.Key = imKey;
                                imAddress.Value = newValue;
                                ((ContactItemType)((SetItemFieldType)change).Item1).ImAddresses = new ImAddressDictionaryEntryType[1];
                                ((ContactItemType)((SetItemFieldType)change).Item1).ImAddresses[0] = imAddress;
                                ((SetItemFieldType)change).Item = new PathToIndexedFieldType();
                                ((PathToIndexedFieldType)((SetItemFieldType)change).Item).FieldURI = DictionaryURIType.contactsImAddress;
                                ((PathToIndexedFieldType)((SetItemFieldType)change).Item).FieldIndex = imKey.ToString();    // Sets the dictionary index field key
                            }
                            if(fieldDeleteFlag == true)
                            {
                                // The delete names only the indexed IM path for this key and is
                                // queued after the switch.
                                change = new DeleteItemFieldType();
                                ((DeleteItemFieldType)change).Item = new PathToIndexedFieldType();
                                ((PathToIndexedFieldType)((DeleteItemFieldType)change).Item).FieldURI = DictionaryURIType.contactsImAddress;
                                ((PathToIndexedFieldType)((DeleteItemFieldType)change).Item).FieldIndex = imKey.ToString();    // Sets the dictionary index field key
                            }
                        }
                        break;

                    case 70:    // Recurring calendar item
                        // This applies only when adding, and newValue is not used. The item is
                        // marked as an exception of a recurring series, with OriginalStart and
                        // RecurrenceId both copied from Start, so Start should be set before this
                        // code is applied. Each Specified flag is set because XmlSerializer leaves
                        // out the value-type property it guards when the flag is false.
                        if(mAddItem != null)
                        {
                            ((CalendarItemType)mAddItem).CalendarItemType1Specified = true;
                            ((CalendarItemType)mAddItem).CalendarItemType1  = CalendarItemTypeType.Exception;

                            ((CalendarItemType)mAddItem).OriginalStartSpecified = true;
                            ((CalendarItemType)mAddItem).OriginalStart = ((CalendarItemType)mAddItem).Start;

                            ((CalendarItemType)mAddItem).RecurrenceIdSpecified = true;
                            ((CalendarItemType)mAddItem).RecurrenceId = ((CalendarItemType)mAddItem).Start;
                        }
                        break;
                    /* Not necessary */
                    case 288:
                        // Code 288 is accepted and ignored, and the call returns true.
                        break;
                    default:
                        // Any code not listed above is a failure. success becomes false, and the
                        // code is logged when a logger is present.
                        success = false;
                        if (mSellazaLogClass != null)
                            mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_ERROR,"Unknown SetStringField fieldId: " + fieldId);
                        break;
                }
                // The one pending change from the chosen case is queued here. Cases that queued
                // everything themselves left change null or kept only their last change in it.
                if(change != null)
                {
                    PushChangeItem(change);
                }
            }
            catch (Exception e)
            {
                // A failure in any case is logged together with the field code and reported by
                // returning false; the exception is not rethrown.
                LogException(e,"SetStringField exception: ", fieldId);
                success = false;
            }
            return success;
        }
    }
}
