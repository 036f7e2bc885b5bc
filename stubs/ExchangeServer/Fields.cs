// Stand-in for an Exchange 2007 SP1 server's EWS endpoint, for runs and tests; not a real Exchange server.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Dordetra.ExchangeWebServices;

namespace ExchangeServer
{
    /// <summary>
    /// Field paths (item:Subject, contacts:PhoneNumber[BusinessPhone], extended properties) applied to
    /// the proxy's item objects by reflection over their schema element names, restrictions, and the
    /// occurrence dates of a recurrence pattern.
    /// </summary>
    static class Fields
    {
        static readonly Dictionary<string, PropertyInfo> members = new Dictionary<string, PropertyInfo>();

        /// <summary>Value of a member, or null when the proxy lacks it or its ...Specified flag is false.</summary>
        public static object Get(object o, string name)
        {
            PropertyInfo p = o == null ? null : o.GetType().GetProperty(name);
            return p == null ? null : Value(o, p);
        }

        /// <summary>Sets a member (and its ...Specified flag) when the proxy has it; a string names an enum value.</summary>
        public static void Put(object o, string name, object v)
        {
            PropertyInfo p = o.GetType().GetProperty(name);
            if (p == null) return;
            if (v is string && p.PropertyType.IsEnum) v = Enum.Parse(p.PropertyType, (string)v);
            Assign(o, p, v);
        }

        static object Value(object o, PropertyInfo p)
        {
            PropertyInfo spec = o.GetType().GetProperty(p.Name + "Specified");
            if (spec != null && !(bool)spec.GetValue(o)) return null;
            return p.GetValue(o);
        }

        static void Assign(object o, PropertyInfo p, object v)
        {
            p.SetValue(o, v == null && p.PropertyType.IsValueType ? Activator.CreateInstance(p.PropertyType) : v);
            PropertyInfo spec = o.GetType().GetProperty(p.Name + "Specified");
            if (spec != null) spec.SetValue(o, v != null);
        }

        /// <summary>The property of t that carries the schema element (its XmlElement name, else its own name).</summary>
        public static PropertyInfo Member(Type t, string element)
        {
            string key = t.FullName + "|" + element;
            lock (members)
            {
                PropertyInfo found;
                if (members.TryGetValue(key, out found)) return found;
                foreach (PropertyInfo p in t.GetProperties())
                {
                    var xe = p.GetCustomAttributes(typeof(XmlElementAttribute), true).Cast<XmlElementAttribute>().FirstOrDefault();
                    var xa = p.GetCustomAttributes(typeof(XmlArrayAttribute), true).Cast<XmlArrayAttribute>().FirstOrDefault();
                    string name = xe != null && !string.IsNullOrEmpty(xe.ElementName) ? xe.ElementName
                                : xa != null && !string.IsNullOrEmpty(xa.ElementName) ? xa.ElementName : p.Name;
                    if (name == element && !Attribute.IsDefined(p, typeof(XmlIgnoreAttribute))) { found = p; break; }
                }
                members[key] = found;
                return found;
            }
        }

        /// <summary>The schema name of an enum value, e.g. "contacts:PhysicalAddress:Street".</summary>
        public static string EnumName(object e)
        {
            FieldInfo f = e.GetType().GetField(e.ToString());
            var a = f == null ? null : (XmlEnumAttribute)Attribute.GetCustomAttribute(f, typeof(XmlEnumAttribute));
            return a != null ? a.Name : e.ToString();
        }

        static string Element(PathToUnindexedFieldType u)
        {
            string uri = EnumName(u.FieldURI);
            return uri.Substring(uri.LastIndexOf(':') + 1);
        }

        /// <summary>contacts:PhoneNumber → PhoneNumbers (member Value); contacts:PhysicalAddress:Street → PhysicalAddresses (member Street).</summary>
        static string CollectionName(PathToIndexedFieldType x, out string member)
        {
            string[] parts = EnumName(x.FieldURI).Split(':');
            member = parts.Length > 2 ? parts[2] : "Value";
            return parts.Length < 2 ? "" : parts[1] + (parts[1].EndsWith("s") ? "es" : "s");
        }

        static object Entry(Array entries, string key)
        {
            if (entries != null)
                foreach (object en in entries)
                    if (EnumName(en.GetType().GetProperty("Key").GetValue(en)) == key) return en;
            return null;
        }

        static ExtendedPropertyType Ext(ItemType item, PathToExtendedFieldType p)
        {
            if (item == null || p == null || item.ExtendedProperty == null) return null;
            return item.ExtendedProperty.FirstOrDefault(x => x.ExtendedFieldURI != null && Same(x.ExtendedFieldURI, p));
        }

        /// <summary>The string value of the extended property with this tag (e.g. "0x3A45"), or null.</summary>
        public static string Tagged(ItemType item, string tag)
        {
            ExtendedPropertyType x = Ext(item, new PathToExtendedFieldType { PropertyTag = tag });
            return x == null ? null : x.Item as string;
        }

        static bool Same(PathToExtendedFieldType a, PathToExtendedFieldType b)
        {
            if (a.PropertyTag != null || b.PropertyTag != null)
                return a.PropertyTag != null && b.PropertyTag != null && Tag(a.PropertyTag) == Tag(b.PropertyTag);
            bool sameSet = a.DistinguishedPropertySetIdSpecified == b.DistinguishedPropertySetIdSpecified
                && (!a.DistinguishedPropertySetIdSpecified || a.DistinguishedPropertySetId == b.DistinguishedPropertySetId);
            bool sameId = a.PropertyIdSpecified == b.PropertyIdSpecified && (!a.PropertyIdSpecified || a.PropertyId == b.PropertyId);
            return sameSet && sameId;
        }

        static int Tag(string t)
        {
            t = t.Trim();
            return t.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Convert.ToInt32(t.Substring(2), 16) : int.Parse(t, CultureInfo.InvariantCulture);
        }

        /// <summary>The value a field path (the only kind restrictions and sort orders use here) names on an item, or null.</summary>
        public static object Get(ItemType item, BasePathToElementType path)
        {
            PropertyInfo p = Member(item.GetType(), Element((PathToUnindexedFieldType)path));
            return p == null ? null : Value(item, p);
        }

        /// <summary>
        /// SetItemField: copies the value that the path names from the given item onto the stored one.
        /// Returns a response code on failure, null on success.
        /// </summary>
        public static string Copy(ItemType to, ItemType from, BasePathToElementType path)
        {
            if (from == null) return "ErrorIncorrectUpdatePropertyCount";
            var u = path as PathToUnindexedFieldType;
            if (u != null)
            {
                PropertyInfo fp = Member(from.GetType(), Element(u)), tp = Member(to.GetType(), Element(u));
                if (fp == null || tp == null || !tp.PropertyType.IsAssignableFrom(fp.PropertyType)) return "ErrorInvalidPropertySet";
                object v = Value(from, fp);
                if (v == null) return "ErrorIncorrectUpdatePropertyCount";
                Assign(to, tp, v);
                return null;
            }
            var x = path as PathToIndexedFieldType;
            if (x != null)
            {
                string member, name = CollectionName(x, out member);
                PropertyInfo fc = Member(from.GetType(), name), tc = Member(to.GetType(), name);
                if (fc == null || tc == null) return "ErrorInvalidPropertySet";
                object src = Entry((Array)fc.GetValue(from), x.FieldIndex);
                PropertyInfo mp = src == null ? null : src.GetType().GetProperty(member);
                object v = mp == null ? null : Value(src, mp);
                if (v == null) return "ErrorIncorrectUpdatePropertyCount";
                var entries = (Array)tc.GetValue(to);
                object dst = Entry(entries, x.FieldIndex);
                if (dst == null)
                {
                    dst = Activator.CreateInstance(src.GetType());
                    PropertyInfo k = src.GetType().GetProperty("Key");
                    k.SetValue(dst, k.GetValue(src));
                    Array grown = Array.CreateInstance(tc.PropertyType.GetElementType(), entries == null ? 1 : entries.Length + 1);
                    if (entries != null) entries.CopyTo(grown, 0);
                    grown.SetValue(dst, grown.Length - 1);
                    tc.SetValue(to, grown);
                }
                Assign(dst, mp, v);
                return null;
            }
            var e = path as PathToExtendedFieldType;
            if (e == null) return "ErrorInvalidPropertySet";
            ExtendedPropertyType given = Ext(from, e);
            if (given == null) return "ErrorIncorrectUpdatePropertyCount";
            Clear(to, e);
            to.ExtendedProperty = (to.ExtendedProperty ?? new ExtendedPropertyType[0]).Concat(new[] { given }).ToArray();
            return null;
        }

        /// <summary>DeleteItemField: clears what the path names. Returns a response code on failure, null on success.</summary>
        public static string Clear(ItemType to, BasePathToElementType path)
        {
            var u = path as PathToUnindexedFieldType;
            if (u != null)
            {
                PropertyInfo tp = Member(to.GetType(), Element(u));
                if (tp == null) return "ErrorInvalidPropertyDelete";
                Assign(to, tp, null);
                return null;
            }
            var x = path as PathToIndexedFieldType;
            if (x != null)
            {
                string member;
                PropertyInfo tc = Member(to.GetType(), CollectionName(x, out member));
                if (tc == null) return "ErrorInvalidPropertyDelete";
                var entries = (Array)tc.GetValue(to);
                object dst = Entry(entries, x.FieldIndex);
                if (dst == null) return null;
                if (member != "Value")
                {
                    // A physical address loses one part; the entry goes when no part is left.
                    Assign(dst, dst.GetType().GetProperty(member), null);
                    if (dst.GetType().GetProperties().Any(p => p.PropertyType == typeof(string) && p.GetValue(dst) != null)) return null;
                }
                object[] rest = entries.Cast<object>().Where(o => o != dst).ToArray();
                Array left = rest.Length == 0 ? null : Array.CreateInstance(tc.PropertyType.GetElementType(), rest.Length);
                if (left != null) Array.Copy(rest, left, rest.Length);
                tc.SetValue(to, left);
                return null;
            }
            var e = path as PathToExtendedFieldType;
            if (e == null) return "ErrorInvalidPropertyDelete";
            if (to.ExtendedProperty != null)
            {
                ExtendedPropertyType[] rest = to.ExtendedProperty.Where(p => p.ExtendedFieldURI == null || !Same(p.ExtendedFieldURI, e)).ToArray();
                to.ExtendedProperty = rest.Length == 0 ? null : rest;
            }
            return null;
        }

        /// <summary>Evaluates a restriction on an item; NotSupportedException for expressions the stand-in does not know.</summary>
        public static bool Match(SearchExpressionType x, ItemType item)
        {
            // Only And, Contains and IsGreaterThanOrEqualTo against a constant are evaluated here.
            // Any other restriction, such as Or, Not or IsEqualTo, throws NotSupportedException,
            // whereas Exchange evaluates those.
            if (x is AndType) return ((AndType)x).Items.All(i => Match(i, item));
            var c = x as ContainsExpressionType;
            if (c != null)
            {
                string text = Get(item, c.Item) as string;
                string k = c.Constant == null ? null : c.Constant.Value;
                if (text == null || k == null) return false;
                // Only the IgnoreCase comparisons change the result here. Every other
                // ContainmentComparison value compares ordinally.
                StringComparison cmp = c.ContainmentComparisonSpecified && c.ContainmentComparison.ToString().Contains("IgnoreCase")
                    ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
                // Every containment mode other than FullString is a plain substring test in this
                // stub, so Prefixed and PrefixOnWords also match text found in the middle of a
                // word. Exchange limits those modes to the start of the string or of a word.
                if (!c.ContainmentModeSpecified || c.ContainmentMode == ContainmentModeType.FullString) return string.Equals(text, k, cmp);
                return text.IndexOf(k, cmp) >= 0;
            }
            var two = x as IsGreaterThanOrEqualToType;
            if (two != null && two.FieldURIOrConstant != null)
            {
                // The library compares a time (item:LastModifiedTime) with a constant.
                var left = Get(item, two.Item) as DateTime?;
                var k = two.FieldURIOrConstant.Item as ConstantValueType;
                return left != null && k != null && k.Value != null
                    && left.Value >= Utc(XmlConvert.ToDateTime(k.Value, XmlDateTimeSerializationMode.RoundtripKind), false);
            }
            throw new NotSupportedException("The restriction " + x.GetType().Name + " is not supported by this server.");
        }

        static DateTime Utc(DateTime d, bool dateOnly)
        {
            return d.Kind == DateTimeKind.Local && !dateOnly ? d.ToUniversalTime() : DateTime.SpecifyKind(d, DateTimeKind.Utc);
        }

        /// <summary>Stores every time of a proxy object graph as UTC; times without a zone are taken as UTC.</summary>
        public static void Utc(object o)
        {
            if (o is Array)
            {
                foreach (object x in (Array)o) Utc(x);
                return;
            }
            if (o == null || o.GetType().Namespace != typeof(ItemType).Namespace || o.GetType().IsEnum) return;
            foreach (PropertyInfo p in o.GetType().GetProperties())
            {
                if (!p.CanWrite || p.GetIndexParameters().Length > 0) continue;
                if (p.PropertyType == typeof(DateTime))
                {
                    var xe = p.GetCustomAttributes(typeof(XmlElementAttribute), true).Cast<XmlElementAttribute>().FirstOrDefault();
                    p.SetValue(o, Utc((DateTime)p.GetValue(o), xe != null && xe.DataType == "date"));
                }
                else if (!p.PropertyType.IsValueType && p.PropertyType != typeof(string)) Utc(p.GetValue(o));
            }
        }

        /// <summary>A deep copy through the serializer.</summary>
        public static T Clone<T>(T o) where T : class
        {
            XmlSerializer s = EwsStandIn.Serializer(o.GetType(), null);
            var sb = new StringBuilder();
            using (var w = new StringWriter(sb)) s.Serialize(w, o);
            var c = (T)s.Deserialize(new StringReader(sb.ToString()));
            Utc(c);
            return c;
        }

        /// <summary>Start times of the occurrences of a recurring master, in order, deleted ones included.</summary>
        public static IEnumerable<DateTime> Occurrences(CalendarItemType m)
        {
            object pattern = m.Recurrence == null ? null : m.Recurrence.Item;
            RecurrenceRangeBaseType range = m.Recurrence == null ? null : m.Recurrence.Item1;
            if (pattern == null || range == null) yield break;
            DateTime first = range.StartDate.Date;
            var endDate = range as EndDateRecurrenceRangeType;
            var numbered = range as NumberedRecurrenceRangeType;
            // A range with no end date and no count produces occurrences for at most 100 years
            // after its start in this stub. Exchange treats such a series as having no end.
            DateTime last = endDate != null ? endDate.EndDate.Date : first.AddYears(100);
            int max = numbered != null ? numbered.NumberOfOccurrences : int.MaxValue;
            int n = 0;
            // Days are walked one by one from the range start. A numbered range stops once
            // NumberOfOccurrences matching days have been yielded.
            for (DateTime d = first; n < max && d <= last; d = d.AddDays(1))
                if (Matches(pattern, d, first))
                {
                    n++;
                    // Days count in the server's local zone, as a meeting time zone would have them.
                    yield return DateTime.SpecifyKind(d + m.Start.ToLocalTime().TimeOfDay, DateTimeKind.Local).ToUniversalTime();
                }
        }

        static bool Matches(object p, DateTime d, DateTime first)
        {
            object iv = Get(p, "Interval");
            int interval = iv == null ? 1 : Math.Max(1, Convert.ToInt32(iv));
            int months = (d.Year - first.Year) * 12 + d.Month - first.Month;
            switch (p.GetType().Name)
            {
                case "DailyRecurrencePatternType":
                    return (d - first).Days % interval == 0;
                case "WeeklyRecurrencePatternType":
                    return (d - first.AddDays(-(int)first.DayOfWeek)).Days / 7 % interval == 0 && DayIn(Get(p, "DaysOfWeek"), d);
                case "AbsoluteMonthlyRecurrencePatternType":
                    return months % interval == 0 && d.Day == DayOfMonth(p, d);
                case "RelativeMonthlyRecurrencePatternType":
                    return months % interval == 0 && NthDay(p, d);
                case "AbsoluteYearlyRecurrencePatternType":
                    return d.Month == Month(p) && d.Day == DayOfMonth(p, d);
                case "RelativeYearlyRecurrencePatternType":
                    return d.Month == Month(p) && NthDay(p, d);
            }
            return false;
        }

        static int DayOfMonth(object p, DateTime d)
        {
            return Math.Min(Convert.ToInt32(Get(p, "DayOfMonth") ?? 1), DateTime.DaysInMonth(d.Year, d.Month));
        }

        static int Month(object p)
        {
            return Array.IndexOf(CultureInfo.InvariantCulture.DateTimeFormat.MonthNames, Convert.ToString(Get(p, "Month"))) + 1;
        }

        static bool DayIn(object days, DateTime d)
        {
            string s = days is IEnumerable && !(days is string) ? string.Join(" ", ((IEnumerable)days).Cast<object>()) : Convert.ToString(days);
            bool weekend = d.DayOfWeek == DayOfWeek.Saturday || d.DayOfWeek == DayOfWeek.Sunday;
            foreach (string w in s.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries))
                if (w == d.DayOfWeek.ToString() || w == "Day" || (w == "Weekday" && !weekend) || (w == "WeekendDay" && weekend)) return true;
            return false;
        }

        static bool NthDay(object p, DateTime d)
        {
            List<DateTime> days = Enumerable.Range(1, DateTime.DaysInMonth(d.Year, d.Month))
                .Select(i => new DateTime(d.Year, d.Month, i)).Where(x => DayIn(Get(p, "DaysOfWeek"), x)).ToList();
            string index = Convert.ToString(Get(p, "DayOfWeekIndex"));
            int i2 = index == "Last" ? days.Count - 1 : Array.IndexOf(new[] { "First", "Second", "Third", "Fourth" }, index);
            return i2 >= 0 && i2 < days.Count && days[i2] == d.Date;
        }
    }
}
