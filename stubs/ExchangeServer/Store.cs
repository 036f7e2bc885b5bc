// Stand-in for an Exchange 2007 SP1 server's EWS endpoint, for runs and tests; not a real Exchange server.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;
using Dordetra.ExchangeWebServices;

namespace ExchangeServer
{
    /// <summary>
    /// Keeps accounts and their mailboxes in memory and answers EWS operations against them. Run
    /// finds a private method named after the operation by reflection, and that method returns one
    /// response message per folder, item or entry. Run then wraps those messages in the given
    /// response type and fills in the matching element names. Items are Entry records keyed by id,
    /// and a recurring calendar master keeps its modified and deleted occurrences. Every create,
    /// update, move or delete appends a numbered Change, and pull subscriptions read these changes
    /// back through watermarks that encode the number.
    /// </summary>
    class Account
    {
        public string User, Password, Smtp, Name;
        public Mailbox Box;
    }

    /// <summary>A stored item; a recurring master keeps its modified and deleted occurrences by original start.</summary>
    class Entry
    {
        public ItemType Item;
        public string Folder;
        public SortedDictionary<DateTime, CalendarItemType> Modified = new SortedDictionary<DateTime, CalendarItemType>();
        public List<DateTime> Deleted = new List<DateTime>();
    }

    /// <summary>One change of a mailbox, numbered; watermarks carry that number.</summary>
    class Change
    {
        public long Seq;
        public string Kind, Folder, OldFolder;
        public ItemIdType Id, OldId;
    }

    class Subscription
    {
        public string Id;
        public Mailbox Box;
        public long Start;
        public List<string> Folders = new List<string>(), Kinds = new List<string>();
    }

    class Mailbox
    {
        /// <summary>
        /// Only these five distinguished folders exist in this stub, so any other folder id, such
        /// as the inbox, gives ErrorFolderNotFound. A real Exchange mailbox has many more
        /// distinguished folders.
        /// </summary>
        public static readonly string[] FolderNames = { "contacts", "calendar", "tasks", "notes", "deleteditems" };
        public readonly string Smtp;
        public readonly Dictionary<string, Entry> Items = new Dictionary<string, Entry>();
        public readonly List<Change> Changes = new List<Change>();
        public long Seq;

        public Mailbox(string smtp) { Smtp = smtp; }

        public FolderIdType FolderId(string name)
        {
            return new FolderIdType { Id = Store.B64("folder|" + Smtp + "|" + name) };
        }
    }

    /// <summary>
    /// The mailboxes and the operations. Each operation method is named after its message element and
    /// returns one response message per folder, item or entry of the request. Callers hold the lock on this object.
    /// </summary>
    class Store
    {
        public readonly List<Account> Accounts = new List<Account>();
        readonly Dictionary<string, Subscription> subscriptions = new Dictionary<string, Subscription>();

        static readonly Dictionary<string, string> texts = new Dictionary<string, string>
        {
            { "ErrorItemNotFound", "The specified object was not found in the store." },
            { "ErrorFolderNotFound", "The specified folder could not be found in the store." },
            { "ErrorInvalidChangeKey", "The change key passed in the request does not match the current change key for the item." },
            { "ErrorCalendarOccurrenceIsDeletedFromRecurrence", "Occurrence with this index was previously deleted from the recurrence." },
            { "ErrorCalendarOccurrenceIndexIsOutOfRecurrenceRange", "Occurrence index is out of recurrence range." },
            { "ErrorCalendarInvalidRecurrence", "The recurrence pattern is invalid." },
            { "ErrorRecurrenceHasNoOccurrence", "The recurrence has no occurrences in the specified range." },
            { "ErrorInvalidPropertySet", "Set action is invalid for property." },
            { "ErrorInvalidPropertyDelete", "Delete action is invalid for property." },
            { "ErrorInvalidPropertyAppend", "Append action is invalid for property." },
            { "ErrorIncorrectUpdatePropertyCount", "An object within a change description must contain one and only one property to modify." },
            { "ErrorNameResolutionNoResults", "No results were found." },
            { "ErrorNameResolutionMultipleResults", "Multiple results were found." },
            { "ErrorSubscriptionNotFound", "The specified subscription was not found." },
            { "ErrorInvalidWatermark", "Watermark is invalid." },
            { "ErrorInvalidSubscriptionRequest", "Only pull subscriptions are offered by this server." },
            { "ErrorNonExistentMailbox", "The SMTP address has no mailbox associated with it." },
            { "ErrorInvalidRestriction", "The restriction is invalid." },
        };

        public static Type ProxyType(string name)
        {
            return typeof(ItemType).Assembly.GetType(typeof(ItemType).Namespace + "." + name);
        }

        public Account FindAccount(string address)
        {
            if (address.StartsWith("SMTP:", StringComparison.OrdinalIgnoreCase)) address = address.Substring(5);
            return Accounts.FirstOrDefault(a => EwsStandIn.Eq(a.Smtp, address));
        }

        /// <summary>Runs an operation on a mailbox (null: the impersonated address has none) and builds its response.</summary>
        public object Run(string op, object request, Mailbox box, Type responseType)
        {
            List<ResponseMessageType> messages;
            if (box == null) messages = One(Msg(op, "ErrorNonExistentMailbox"));
            else messages = (List<ResponseMessageType>)GetType().GetMethod(op, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, new[] { request, box });
            var array = new ArrayOfResponseMessagesType { Items = messages.ToArray() };
            PropertyInfo names = typeof(ArrayOfResponseMessagesType).GetProperty("ItemsElementName");
            Array choice = Array.CreateInstance(names.PropertyType.GetElementType(), messages.Count);
            for (int i = 0; i < messages.Count; i++) choice.SetValue(Enum.Parse(choice.GetType().GetElementType(), op + "ResponseMessage"), i);
            names.SetValue(array, choice);
            object response = Activator.CreateInstance(responseType);
            responseType.GetProperty("ResponseMessages").SetValue(response, array);
            return response;
        }

        static List<ResponseMessageType> One(ResponseMessageType m)
        {
            return new List<ResponseMessageType> { m };
        }

        /// <summary>A response message of the type the element op+"ResponseMessage" has; code null is success.</summary>
        static ResponseMessageType Msg(string op, string code = null, ResponseClassType failure = ResponseClassType.Error)
        {
            Type type = typeof(ResponseMessageType);
            foreach (XmlElementAttribute a in typeof(ArrayOfResponseMessagesType).GetProperty("Items").GetCustomAttributes(typeof(XmlElementAttribute), false))
                if (a.ElementName == op + "ResponseMessage") type = a.Type;
            var m = (ResponseMessageType)Activator.CreateInstance(type);
            m.ResponseClass = code == null ? ResponseClassType.Success : failure;
            Fields.Put(m, "ResponseCode", code ?? "NoError");
            if (code != null) m.MessageText = texts.ContainsKey(code) ? texts[code] : code;
            return m;
        }

        public static string B64(string s)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(s));
        }

        static string NewId()
        {
            return B64("item|" + Guid.NewGuid().ToString("N"));
        }

        static string NewKey()
        {
            return "CQAAABYAAA" + Convert.ToBase64String(Guid.NewGuid().ToByteArray()).Substring(0, 12);
        }

        static DateTime Now()
        {
            long t = DateTime.UtcNow.Ticks;
            return new DateTime(t - t % TimeSpan.TicksPerMillisecond, DateTimeKind.Utc);
        }

        static string OccurrenceId(string master, DateTime start)
        {
            return B64("occ|" + master + "|" + start.Ticks);
        }

        /// <summary>The master id an occurrence id carries (and its original start), or null for other ids.</summary>
        static string ParseOccurrenceId(string id, out DateTime start)
        {
            start = DateTime.MinValue;
            string s;
            try { s = Encoding.UTF8.GetString(Convert.FromBase64String(id)); }
            catch (FormatException) { return null; }
            string[] p = s.Split('|');
            if (p.Length != 3 || p[0] != "occ") return null;
            start = new DateTime(long.Parse(p[2]), DateTimeKind.Utc);
            return p[1];
        }

        static string Mark(long seq)
        {
            return Convert.ToBase64String(BitConverter.GetBytes(seq));
        }

        static bool Mark(string mark, out long seq)
        {
            seq = 0;
            try
            {
                byte[] b = Convert.FromBase64String(mark ?? "");
                if (b.Length != 8) return false;
                seq = BitConverter.ToInt64(b, 0);
                return true;
            }
            catch (FormatException) { return false; }
        }

        static void Raise(Mailbox box, string kind, string folder, ItemIdType id, string oldFolder = null, ItemIdType oldId = null)
        {
            box.Changes.Add(new Change
            {
                Seq = ++box.Seq, Kind = kind, Folder = folder, OldFolder = oldFolder,
                Id = new ItemIdType { Id = id.Id, ChangeKey = id.ChangeKey }, OldId = oldId
            });
        }

        /// <summary>The name of the mailbox folder a folder id names, or null.</summary>
        static string Folder(BaseFolderIdType f, Mailbox box)
        {
            var d = f as DistinguishedFolderIdType;
            var id = f as FolderIdType;
            return Mailbox.FolderNames.FirstOrDefault(n => d != null ? d.Id.ToString() == n : id != null && box.FolderId(n).Id == id.Id);
        }

        /// <summary>
        /// The entry an item id names (ItemId, OccurrenceItemId or RecurringMasterItemId); occurrence is the
        /// original start when the id names an occurrence. Returns a response code on failure.
        /// </summary>
        static string Find(Mailbox box, BaseItemIdType id, out Entry e, out DateTime? occurrence)
        {
            e = null;
            occurrence = null;
            var byIndex = id as OccurrenceItemIdType;
            var master = id as RecurringMasterItemIdType;
            string key = byIndex != null ? byIndex.RecurringMasterId : master != null ? master.OccurrenceId : (id as ItemIdType)?.Id;
            DateTime start = DateTime.MinValue;
            string masterId = key == null ? null : ParseOccurrenceId(key, out start);
            if (masterId != null)
            {
                key = masterId;
                occurrence = start;
            }
            if (key == null || !box.Items.TryGetValue(key, out e)) return "ErrorItemNotFound";
            if (master != null)
            {
                bool isOccurrence = occurrence != null;
                occurrence = null;
                return isOccurrence ? null : "ErrorItemNotFound";
            }
            if (byIndex != null)
            {
                var cal = e.Item as CalendarItemType;
                if (occurrence != null || cal == null || cal.Recurrence == null) return "ErrorItemNotFound";
                DateTime[] nth = byIndex.InstanceIndex < 1 ? new DateTime[0] : Fields.Occurrences(cal).Skip(byIndex.InstanceIndex - 1).Take(1).ToArray();
                if (nth.Length == 0) return "ErrorCalendarOccurrenceIndexIsOutOfRecurrenceRange";
                occurrence = nth[0];
            }
            if (occurrence != null && e.Deleted.Contains(occurrence.Value)) return "ErrorCalendarOccurrenceIsDeletedFromRecurrence";
            return null;
        }

        /// <summary>The stored item, its modified occurrence, or an occurrence made from the master.</summary>
        static ItemType Item(Entry e, DateTime? occurrence)
        {
            if (occurrence == null) return e.Item;
            CalendarItemType x;
            if (e.Modified.TryGetValue(occurrence.Value, out x))
            {
                // Occurrences share the change key of their master.
                x.ItemId.ChangeKey = e.Item.ItemId.ChangeKey;
                return x;
            }
            var m = (CalendarItemType)e.Item;
            x = Fields.Clone(m);
            x.Recurrence = null;
            x.ModifiedOccurrences = null;
            x.DeletedOccurrences = null;
            x.LastOccurrence = null;
            Fields.Put(x, "End", occurrence.Value + (m.End - m.Start));
            Fields.Put(x, "Start", occurrence.Value);
            Fields.Put(x, "OriginalStart", occurrence.Value);
            Fields.Put(x, "CalendarItemType1", "Occurrence");
            x.ItemId = new ItemIdType { Id = OccurrenceId(m.ItemId.Id, occurrence.Value), ChangeKey = m.ItemId.ChangeKey };
            return x;
        }

        /// <summary>What a response carries of an item: IdOnly, or all (without extended properties), plus the properties asked for.</summary>
        static ItemType Shape(ItemType src, ItemResponseShapeType shape, bool find)
        {
            ItemType o;
            if (shape != null && shape.BaseShape == DefaultShapeNamesType.IdOnly)
            {
                o = (ItemType)Activator.CreateInstance(src.GetType());
                o.ItemId = new ItemIdType { Id = src.ItemId.Id, ChangeKey = src.ItemId.ChangeKey };
            }
            else
            {
                o = Fields.Clone(src);
                o.ExtendedProperty = null;
                // FindItem leaves out what only GetItem gives.
                if (find)
                    foreach (string name in new[] { "Body", "ModifiedOccurrences", "DeletedOccurrences" })
                        Fields.Put(o, name, null);
            }
            if (shape != null && shape.AdditionalProperties != null)
                foreach (BasePathToElementType p in shape.AdditionalProperties) Fields.Copy(o, src, p);
            return o;
        }

        /// <summary>A recurring calendar item needs a pattern, a range and at least one occurrence.</summary>
        static string Check(ItemType item)
        {
            var cal = item as CalendarItemType;
            if (cal == null || cal.Recurrence == null) return null;
            if (cal.Recurrence.Item == null || cal.Recurrence.Item1 == null) return "ErrorCalendarInvalidRecurrence";
            return Fields.Occurrences(cal).Any() ? null : "ErrorRecurrenceHasNoOccurrence";
        }

        /// <summary>What the server computes: contact names, calendar item type and occurrence lists, task completion.</summary>
        static void Derive(Entry e)
        {
            var c = e.Item as ContactItemType;
            if (c != null)
                c.CompleteName = new CompleteNameType
                {
                    Title = Fields.Tagged(c, "0x3A45"), FirstName = c.GivenName, MiddleName = c.MiddleName,
                    LastName = c.Surname, Suffix = Fields.Tagged(c, "0x3A05"), Nickname = c.Nickname
                };
            var cal = e.Item as CalendarItemType;
            if (cal != null)
            {
                bool master = cal.Recurrence != null;
                TimeSpan length = cal.End - cal.Start;
                if (master)
                {
                    // The master starts at its first occurrence.
                    DateTime first = Fields.Occurrences(cal).First();
                    Fields.Put(cal, "Start", first);
                    Fields.Put(cal, "End", first + length);
                }
                Fields.Put(cal, "CalendarItemType1", master ? "RecurringMaster" : "Single");
                Func<DateTime, OccurrenceInfoType> info = start =>
                {
                    CalendarItemType x;
                    e.Modified.TryGetValue(start, out x);
                    return new OccurrenceInfoType
                    {
                        ItemId = new ItemIdType { Id = OccurrenceId(cal.ItemId.Id, start), ChangeKey = cal.ItemId.ChangeKey },
                        Start = x == null ? start : x.Start, End = x == null ? start + length : x.End, OriginalStart = start
                    };
                };
                cal.ModifiedOccurrences = e.Modified.Count == 0 ? null : e.Modified.Keys.Select(info).ToArray();
                cal.DeletedOccurrences = e.Deleted.Count == 0 ? null : e.Deleted.OrderBy(d => d).Select(d => new DeletedOccurrenceInfoType { Start = d }).ToArray();
                DateTime[] left = master && !(cal.Recurrence.Item1 is NoEndRecurrenceRangeType)
                    ? Fields.Occurrences(cal).Where(d => !e.Deleted.Contains(d)).ToArray() : new DateTime[0];
                cal.LastOccurrence = left.Length == 0 ? null : info(left[left.Length - 1]);
            }
            var t = e.Item as TaskType;
            if (t != null)
            {
                object percent = Fields.Get(t, "PercentComplete");
                Fields.Put(t, "PercentComplete", percent == null ? 0.0 : Convert.ToDouble(percent));
                Fields.Put(t, "IsComplete", percent != null && Convert.ToDouble(percent) >= 100);
            }
        }

        static ArrayOfRealItemsType IdOnly(ItemType item)
        {
            return new ArrayOfRealItemsType { Items = new[] { Shape(item, new ItemResponseShapeType { BaseShape = DefaultShapeNamesType.IdOnly }, false) } };
        }

        List<ResponseMessageType> GetFolder(GetFolderType req, Mailbox box)
        {
            var r = new List<ResponseMessageType>();
            foreach (BaseFolderIdType f in req.FolderIds)
            {
                string name = Folder(f, box);
                if (name == null)
                {
                    r.Add(Msg("GetFolder", "ErrorFolderNotFound"));
                    continue;
                }
                var m = (FolderInfoResponseMessageType)Msg("GetFolder");
                // Only the folder id is returned, whatever shape was asked for. A real server also
                // returns the shape's properties, such as the display name and item counts.
                m.Folders = new[] { new FolderType { FolderId = box.FolderId(name) } };
                r.Add(m);
            }
            return r;
        }

        List<ResponseMessageType> FindItem(FindItemType req, Mailbox box)
        {
            var r = new List<ResponseMessageType>();
            foreach (BaseFolderIdType f in req.ParentFolderIds)
            {
                string name = Folder(f, box);
                if (name == null)
                {
                    r.Add(Msg("FindItem", "ErrorFolderNotFound"));
                    continue;
                }
                // The request's paging view and traversal are ignored, so every matching item is
                // returned. The root folder also gets no TotalItemsInView or
                // IncludesLastItemInRange, which a real server sets.
                IEnumerable<ItemType> items = box.Items.Values.Where(e => e.Folder == name).Select(e => e.Item);
                try
                {
                    if (req.Restriction != null && req.Restriction.Item != null)
                        items = items.Where(i => Fields.Match(req.Restriction.Item, i)).ToList();
                }
                catch (Exception ex) when (ex is NotSupportedException || ex is FormatException)
                {
                    r.Add(Msg("FindItem", "ErrorInvalidRestriction"));
                    continue;
                }
                IOrderedEnumerable<ItemType> sorted = null;
                foreach (FieldOrderType s in req.SortOrder ?? new FieldOrderType[0])
                {
                    Func<ItemType, object> key = i => Fields.Get(i, s.Item);
                    bool down = s.Order == SortDirectionType.Descending;
                    sorted = sorted == null ? (down ? items.OrderByDescending(key, Comparer<object>.Default) : items.OrderBy(key, Comparer<object>.Default))
                                            : (down ? sorted.ThenByDescending(key, Comparer<object>.Default) : sorted.ThenBy(key, Comparer<object>.Default));
                }
                ItemType[] found = (sorted ?? items).Select(i => Shape(i, req.ItemShape, true)).ToArray();
                var m = (FindItemResponseMessageType)Msg("FindItem");
                m.RootFolder = new FindItemParentType { Item = new ArrayOfRealItemsType { Items = found.Length == 0 ? null : found } };
                r.Add(m);
            }
            return r;
        }

        List<ResponseMessageType> GetItem(GetItemType req, Mailbox box)
        {
            var r = new List<ResponseMessageType>();
            foreach (BaseItemIdType id in req.ItemIds)
            {
                Entry e;
                DateTime? occurrence;
                string code = Find(box, id, out e, out occurrence);
                if (code != null)
                {
                    r.Add(Msg("GetItem", code));
                    continue;
                }
                var m = (ItemInfoResponseMessageType)Msg("GetItem");
                m.Items = new ArrayOfRealItemsType { Items = new[] { Shape(Item(e, occurrence), req.ItemShape, false) } };
                r.Add(m);
            }
            return r;
        }

        List<ResponseMessageType> CreateItem(CreateItemType req, Mailbox box)
        {
            var r = new List<ResponseMessageType>();
            string folder = req.SavedItemFolderId == null || req.SavedItemFolderId.Item == null ? null : Folder(req.SavedItemFolderId.Item, box);
            foreach (ItemType it in req.Items.Items)
            {
                // Without a target folder an item goes to the default folder of its kind.
                string name = req.SavedItemFolderId != null ? folder
                            : it is ContactItemType ? "contacts" : it is CalendarItemType ? "calendar" : it is TaskType ? "tasks" : null;
                Fields.Utc(it);
                string code = name == null ? "ErrorFolderNotFound" : Check(it);
                if (code != null)
                {
                    r.Add(Msg("CreateItem", code));
                    continue;
                }
                DateTime now = Now();
                it.ItemId = new ItemIdType { Id = NewId(), ChangeKey = NewKey() };
                Fields.Put(it, "DateTimeCreated", now);
                Fields.Put(it, "LastModifiedTime", now);
                if (Fields.Get(it, "Importance") == null) Fields.Put(it, "Importance", "Normal");
                if (Fields.Get(it, "Sensitivity") == null) Fields.Put(it, "Sensitivity", "Normal");
                var e = new Entry { Item = it, Folder = name };
                Derive(e);
                box.Items[it.ItemId.Id] = e;
                Raise(box, "CreatedEvent", name, it.ItemId);
                var m = (ItemInfoResponseMessageType)Msg("CreateItem");
                m.Items = IdOnly(it);
                r.Add(m);
            }
            return r;
        }

        List<ResponseMessageType> UpdateItem(UpdateItemType req, Mailbox box)
        {
            var r = new List<ResponseMessageType>();
            foreach (ItemChangeType change in req.ItemChanges)
            {
                Entry e;
                DateTime? occurrence;
                string code = Find(box, change.Item, out e, out occurrence);
                var key = code == null ? Fields.Get(change.Item, "ChangeKey") as string : null;
                // The change key is compared whatever ConflictResolution the request names. A real
                // server given AlwaysOverwrite applies the update even when the change key is
                // stale.
                if (key != null && key != e.Item.ItemId.ChangeKey) code = "ErrorInvalidChangeKey";
                ItemType work = null;
                if (code == null)
                {
                    work = Fields.Clone(Item(e, occurrence));
                    foreach (ItemChangeDescriptionType d in change.Updates ?? new ItemChangeDescriptionType[0])
                    {
                        var set = d as SetItemFieldType;
                        // A change that is neither a set nor a delete, which means an append,
                        // always fails here. A real server accepts AppendToItemField for
                        // properties such as the body.
                        code = set != null ? Fields.Copy(work, set.Item1, d.Item) : d is DeleteItemFieldType ? Fields.Clear(work, d.Item) : "ErrorInvalidPropertyAppend";
                        if (code != null) break;
                    }
                }
                if (code == null && occurrence == null) code = Check(work);
                if (code != null)
                {
                    r.Add(Msg("UpdateItem", code));
                    continue;
                }
                Fields.Utc(work);
                DateTime now = Now();
                Fields.Put(work, "LastModifiedTime", now);
                Fields.Put(e.Item, "LastModifiedTime", now);
                if (occurrence == null)
                {
                    e.Item = work;
                    // A new recurrence pattern drops the exceptions of the old one.
                    if ((change.Updates ?? new ItemChangeDescriptionType[0]).Any(d => d.Item is PathToUnindexedFieldType && ((PathToUnindexedFieldType)d.Item).FieldURI == UnindexedFieldURIType.calendarRecurrence))
                    {
                        e.Modified.Clear();
                        e.Deleted.Clear();
                    }
                }
                else
                {
                    // An updated occurrence becomes a modified occurrence (an exception) of its master.
                    Fields.Put(work, "CalendarItemType1", "Exception");
                    e.Modified[occurrence.Value] = (CalendarItemType)work;
                }
                e.Item.ItemId.ChangeKey = NewKey();
                if (occurrence != null) work.ItemId = new ItemIdType { Id = OccurrenceId(e.Item.ItemId.Id, occurrence.Value), ChangeKey = e.Item.ItemId.ChangeKey };
                Derive(e);
                Raise(box, "ModifiedEvent", e.Folder, e.Item.ItemId);
                var m = (ItemInfoResponseMessageType)Msg("UpdateItem");
                m.Items = IdOnly(work);
                r.Add(m);
            }
            return r;
        }

        List<ResponseMessageType> DeleteItem(DeleteItemType req, Mailbox box)
        {
            var r = new List<ResponseMessageType>();
            foreach (BaseItemIdType id in req.ItemIds)
            {
                Entry e;
                DateTime? occurrence;
                string code = Find(box, id, out e, out occurrence);
                if (code != null)
                {
                    r.Add(Msg("DeleteItem", code));
                    continue;
                }
                if (occurrence != null)
                {
                    // A deleted occurrence stays in its master's list of deleted occurrences.
                    e.Modified.Remove(occurrence.Value);
                    e.Deleted.Add(occurrence.Value);
                    e.Item.ItemId.ChangeKey = NewKey();
                    Fields.Put(e.Item, "LastModifiedTime", Now());
                    Derive(e);
                    Raise(box, "ModifiedEvent", e.Folder, e.Item.ItemId);
                }
                else
                {
                    ItemIdType old = e.Item.ItemId;
                    box.Items.Remove(old.Id);
                    if (req.DeleteType == DisposalType.MoveToDeletedItems && e.Folder != "deleteditems")
                    {
                        // Moved items get a new id in the deleted-items folder.
                        string from = e.Folder;
                        e.Folder = "deleteditems";
                        e.Item.ItemId = new ItemIdType { Id = NewId(), ChangeKey = NewKey() };
                        box.Items[e.Item.ItemId.Id] = e;
                        Raise(box, "MovedEvent", e.Folder, e.Item.ItemId, from, old);
                    }
                    else Raise(box, "DeletedEvent", e.Folder, old);
                }
                r.Add(Msg("DeleteItem"));
            }
            return r;
        }

        /// <summary>Matches the accounts (address, or a word of the name or user starting with the entry) and the addresses of the mailbox's contacts.</summary>
        List<ResponseMessageType> ResolveNames(ResolveNamesType req, Mailbox box)
        {
            string q = (req.UnresolvedEntry ?? "").Trim();
            bool exact = q.StartsWith("SMTP:", StringComparison.OrdinalIgnoreCase);
            if (exact) q = q.Substring(5);
            Func<string, bool> starts = s => !exact && q.Length > 0 && s != null && s.Split(' ').Concat(new[] { s }).Any(w => w.StartsWith(q, StringComparison.OrdinalIgnoreCase));
            var found = new List<ResolutionType>();
            foreach (Account a in Accounts)
                if (EwsStandIn.Eq(a.Smtp, q) || starts(a.Name) || starts(a.User) || starts(a.Smtp))
                    found.Add(new ResolutionType { Mailbox = new EmailAddressType { EmailAddress = a.Smtp } });
            foreach (ContactItemType c in box.Items.Values.Where(x => x.Folder == "contacts").Select(x => x.Item).OfType<ContactItemType>())
            {
                string value = (c.EmailAddresses ?? new EmailAddressDictionaryEntryType[0]).Select(x => x.Value)
                    .Select(v => v != null && v.StartsWith("SMTP:", StringComparison.OrdinalIgnoreCase) ? v.Substring(5) : v).FirstOrDefault(v => !string.IsNullOrEmpty(v));
                if (value != null && (EwsStandIn.Eq(value, q) || starts(c.GivenName) || starts(c.Surname)))
                    found.Add(new ResolutionType { Mailbox = new EmailAddressType { EmailAddress = value } });
            }
            if (found.Count == 0) return One(Msg("ResolveNames", "ErrorNameResolutionNoResults"));
            var m = (ResolveNamesResponseMessageType)Msg("ResolveNames", found.Count > 1 ? "ErrorNameResolutionMultipleResults" : null, ResponseClassType.Warning);
            m.ResolutionSet = new ArrayOfResolutionType { Resolution = found.ToArray() };
            return One(m);
        }

        List<ResponseMessageType> Subscribe(SubscribeType req, Mailbox box)
        {
            var pull = req.Item as PullSubscriptionRequestType;
            // Only pull subscriptions are accepted, while a real server also offers push
            // subscriptions. The pull request's timeout is ignored, so a subscription here lasts
            // until Unsubscribe; on a real server it expires when GetEvents is not called within
            // the timeout.
            if (pull == null) return One(Msg("Subscribe", "ErrorInvalidSubscriptionRequest"));
            var s = new Subscription { Id = NewId(), Box = box, Start = box.Seq };
            foreach (BaseFolderIdType f in pull.FolderIds ?? new BaseFolderIdType[0])
            {
                string name = Folder(f, box);
                if (name == null) return One(Msg("Subscribe", "ErrorFolderNotFound"));
                s.Folders.Add(name);
            }
            foreach (NotificationEventTypeType t in pull.EventTypes ?? new NotificationEventTypeType[0]) s.Kinds.Add(t.ToString());
            var mark = Fields.Get(pull, "Watermark") as string;
            if (mark != null && !Mark(mark, out s.Start)) return One(Msg("Subscribe", "ErrorInvalidWatermark"));
            subscriptions[s.Id] = s;
            var m = (SubscribeResponseMessageType)Msg("Subscribe");
            m.SubscriptionId = s.Id;
            m.Watermark = Mark(s.Start);
            return One(m);
        }

        List<ResponseMessageType> GetEvents(GetEventsType req, Mailbox box)
        {
            Subscription s;
            long from;
            if (req.SubscriptionId == null || !subscriptions.TryGetValue(req.SubscriptionId, out s)) return One(Msg("GetEvents", "ErrorSubscriptionNotFound"));
            if (!Mark(req.Watermark, out from)) return One(Msg("GetEvents", "ErrorInvalidWatermark"));
            from = Math.Max(from, s.Start);
            List<Change> changes = s.Box.Changes.Where(c => c.Seq > from && s.Kinds.Contains(c.Kind)
                && (s.Folders.Contains(c.Folder) || (c.OldFolder != null && s.Folders.Contains(c.OldFolder)))).ToList();
            var events = new List<BaseNotificationEventType>();
            var names = new List<string>();
            foreach (Change c in changes.Take(50))
            {
                BaseObjectChangedEventType ev = c.Kind == "ModifiedEvent" ? new ModifiedEventType()
                    : c.Kind == "MovedEvent" ? new MovedCopiedEventType() : new BaseObjectChangedEventType();
                ev.Watermark = Mark(c.Seq);
                ev.Item = c.Id;
                ev.ParentFolderId = s.Box.FolderId(c.Folder);
                var moved = ev as MovedCopiedEventType;
                if (moved != null) moved.Item1 = c.OldId;
                events.Add(ev);
                names.Add(c.Kind);
            }
            if (events.Count == 0)
            {
                events.Add(new BaseNotificationEventType { Watermark = Mark(Math.Max(from, s.Box.Seq)) });
                names.Add("StatusEvent");
            }
            var n = new NotificationType { Items = events.ToArray() };
            PropertyInfo choice = typeof(NotificationType).GetProperty("ItemsElementName");
            Array kinds = Array.CreateInstance(choice.PropertyType.GetElementType(), names.Count);
            for (int i = 0; i < names.Count; i++) kinds.SetValue(Enum.Parse(kinds.GetType().GetElementType(), names[i]), i);
            choice.SetValue(n, kinds);
            var m = (GetEventsResponseMessageType)Msg("GetEvents");
            m.Notification = n;
            return One(m);
        }

        List<ResponseMessageType> Unsubscribe(UnsubscribeType req, Mailbox box)
        {
            return One(req.SubscriptionId != null && subscriptions.Remove(req.SubscriptionId) ? Msg("Unsubscribe") : Msg("Unsubscribe", "ErrorSubscriptionNotFound"));
        }
    }
}
