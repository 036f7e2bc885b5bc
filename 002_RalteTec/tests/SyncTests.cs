// Tests of Dordetra's connect, read, add and update jobs against the EWS stand-in (stubs/ExchangeServer).
using System;
using System.Threading;
using Xunit;

namespace RalteTec.Tests
{
    public class SyncTests : IClassFixture<ExchangeFixture>
    {
        readonly ExchangeFixture mFx;

        public SyncTests(ExchangeFixture fx)
        {
            mFx = fx;
        }

        // Lists the folder (all items) and moves to the item with this id; false when it is not listed.
        static bool Seek(RalteTec.Dordetra d, int type, string id, string excluded = "")
        {
            // A since-date of 1.0 lists every item not in an excluded category. If InitConduit
            // fails with -1, the loop never runs and Seek gives false.
            int n = d.InitConduit(type, excluded, 1.0, 0);
            for (int i = 0; i < n; i++)
                if (d.GetNthId(i, 0) == id) return d.MoveToRecord(i, 0);
            return false;
        }

        static string AddContact(RalteTec.Dordetra d, string surname, string category = null)
        {
            // The returned id is "" when the commit fails.
            Assert.True(d.ClearUpdateRecord(65));
            d.SetStringField(258, surname);
            if (category != null) d.SetStringField(8, category);
            return d.CommitUpdateRecord();
        }

        [Fact]
        public void Connect_Version_TimeZone_Disconnect()
        {
            RalteTec.Dordetra d = new RalteTec.Dordetra();
            Assert.False(d.Connect(mFx.Url, "alice", "wrong", "", ""));
            Assert.True(d.Connect(mFx.Url, "alice", "secret", "", ""));
            string info;
            Assert.True(d.GetVersionStr(out info));
            // The version string begins with the server's version name followed by its build
            // number.
            Assert.StartsWith("Exchange2007_SP1  (8.1.", info);
            Assert.True(d.SetTimeZone("W. Europe Standard Time"));
            Assert.False(d.SetTimeZone(""));
            SellazaLogClass log = RalteTec.Dordetra.mSellazaLogClass;
            // The shared log object is put back afterwards so other tests still have it.
            Assert.True(d.Disconnect());   // also clears the shared log object
            RalteTec.Dordetra.mSellazaLogClass = log;
            Assert.False(d.GetVersionStr(out info));
            // After Disconnect, GetVersionStr fails and puts this message in info.
            Assert.Equal("Error: Please connect to the Exchange 2007 first.", info);
        }

        [Fact]
        public void Connect_WithPrimarySmtpAddress_ActsOnThatMailbox()
        {
            // A connection with bob's primary SMTP address reads and writes bob's mailbox.
            RalteTec.Dordetra asBob = mFx.Connect("bob@example.test");
            string bobs = AddContact(asBob, "Impersonated");
            Assert.NotEqual("", bobs);
            Assert.True(Seek(asBob, 65, bobs));
            Assert.Equal("Impersonated", asBob.GetStringField(258, 0));
            RalteTec.Dordetra alice = mFx.Connect();
            // The mailboxes are kept apart in both directions: alice cannot see bob's contact, and
            // the bob connection cannot see alice's.
            Assert.False(Seek(alice, 65, bobs));
            Assert.False(Seek(asBob, 65, AddContact(alice, "Alices")));
            RalteTec.Dordetra bob = new RalteTec.Dordetra();
            // A direct login as bob sees the contact that was added through the SMTP address.
            Assert.True(bob.Connect(mFx.Url, "bob", "secret2", "", ""));
            Assert.True(Seek(bob, 65, bobs));
            // Connecting again replaces the previous mailbox.
            Assert.True(asBob.Connect(mFx.Url, "alice", "secret", "", ""));   // again, without a mailbox: alice's own
            Assert.False(Seek(asBob, 65, bobs));
        }

        [Fact]
        public void GetRecordCount_EachType()
        {
            RalteTec.Dordetra d = mFx.Connect();
            // Counts are taken first because the fixture's server is shared with other tests.
            int contacts = d.GetRecordCount(65), events = d.GetRecordCount(68), tasks = d.GetRecordCount(84);
            AddContact(d, "Counted");
            AddWeekly(d, "Counted", new DateTime(2031, 3, 3, 9, 0, 0));
            Assert.True(d.ClearUpdateRecord(84));
            d.SetStringField(3, "Counted");
            Assert.NotEqual("", d.CommitUpdateRecord());
            Assert.Equal(contacts + 1, d.GetRecordCount(65));
            Assert.Equal(events + 1, d.GetRecordCount(68));
            Assert.Equal(tasks + 1, d.GetRecordCount(84));
            Assert.Equal(0, d.GetRecordCount(77));
            // An unconnected Dordetra gives -1, while type 77 above gave 0.
            Assert.Equal(-1, new RalteTec.Dordetra().GetRecordCount(65));   // not connected
        }

        [Fact]
        public void AddContact_ReadsBackEveryField()
        {
            RalteTec.Dordetra d = mFx.Connect();
            Assert.True(d.ClearUpdateRecord(65));
            string[][] fields =
            {
                new[] { "256", "Carol" }, new[] { "257", "Ann" }, new[] { "258", "Clark" }, new[] { "255", "Dr." },
                new[] { "259", "Jr." }, new[] { "260", "Caz" }, new[] { "263", "Clark Ltd" }, new[] { "264", "Sales" },
                new[] { "265", "Manager" }, new[] { "300", "1 Home Road" }, new[] { "301", "Hometown" },
                new[] { "303", "11111" }, new[] { "310", "2 Work Street" }, new[] { "311", "Worktown" },
                new[] { "304", "Homeland" }, new[] { "340", "+1 555 0100" }, new[] { "351", "+1 555 0199" },
                new[] { "270", "carol@clark.test" }, new[] { "273", "carol@im.test" }, new[] { "360", "user one" },
                new[] { "363", "user four" }, new[] { "280", "http://clark.test" }, new[] { "8", "Friends" },
            };
            // The field code is parsed from its string and reused as the assertion message, so a
            // failure names the field.
            foreach (string[] f in fields) Assert.True(d.SetStringField(int.Parse(f[0]), f[1]), f[0]);
            Assert.True(d.SetBoolField(289, true));
            Assert.True(d.SetDoubleField(281, new DateTime(1980, 2, 3).ToOADate()));
            // The setters return false for a field that the record's type does not have.
            Assert.False(d.SetIntField(100, 40));    // a task's field on a contact
            Assert.False(d.SetBoolField(19, true));  // an event's field on a contact
            string id = d.CommitUpdateRecord();
            Assert.NotEqual("", id);

            Assert.True(Seek(d, 65, id));
            // The failure message shows the field code and the value read back.
            foreach (string[] f in fields) Assert.True(f[1] == d.GetStringField(int.Parse(f[0]), 0), f[0] + ": " + d.GetStringField(int.Parse(f[0]), 0));
            // Field 1 reads back the item's id.
            Assert.Equal(id, d.GetStringField(1, 0));
            Assert.True(d.GetBoolField(289, 0));
            Assert.Equal(new DateTime(1980, 2, 3), DateTime.FromOADate(d.GetDoubleField(281, 0)));
            // Field 6 was not set by the test and still reads back positive.
            Assert.True(d.GetDoubleField(6, 0) > 0);
            Assert.False(d.GetBoolField(50, 0));     // a contact never recurs

            // Emptying a user field removes it.
            Assert.True(d.LoadUpdateRecord(65, id));
            Assert.True(d.SetStringField(360, ""));
            // Committing a loaded record returns its existing id.
            Assert.Equal(id, d.CommitUpdateRecord());
            Assert.True(Seek(d, 65, id));
            Assert.Equal("", d.GetStringField(360, 0));
            // Emptying field 360 leaves its neighbour 363 untouched.
            Assert.Equal("user four", d.GetStringField(363, 0));
        }

        [Fact]
        public void AddRecurringEvent_ReadsBack()
        {
            RalteTec.Dordetra d = mFx.Connect();
            DateTime start = new DateTime(2030, 3, 4, 9, 0, 0);   // a Monday
            Assert.True(d.ClearUpdateRecord(68));
            d.SetStringField(3, "Weekly review");
            d.SetStringField(20, "Room 1");
            d.SetDoubleField(10, start.ToOADate());
            d.SetDoubleField(12, start.AddHours(1).ToOADate());
            d.SetIntField(51, 1);
            d.SetIntField(52, 1);
            d.SetIntField(53, 0x02);
            d.SetIntField(60, 1);
            d.SetIntField(63, 5);
            d.SetDoubleField(61, start.Date.ToOADate());
            string id = d.CommitUpdateRecord();
            Assert.NotEqual("", id);

            Assert.True(Seek(d, 68, id));
            Assert.Equal("Weekly review", d.GetStringField(3, 0));
            Assert.Equal("Room 1", d.GetStringField(20, 0));
            Assert.Equal(start, DateTime.FromOADate(d.GetDoubleField(10, 0)));
            Assert.Equal(start.AddHours(1), DateTime.FromOADate(d.GetDoubleField(12, 0)));
            // Field 50 is true only for a recurring item. Contacts and tasks read false.
            Assert.True(d.GetBoolField(50, 0));
            Assert.Equal(1, d.GetIntField(51, 0));
            Assert.Equal(1, d.GetIntField(52, 0));
            Assert.Equal(0x02, d.GetIntField(53, 0));
            Assert.Equal(1, d.GetIntField(60, 0));
            Assert.Equal(5, d.GetIntField(63, 0));
        }

        [Fact]
        public void AddTask_ReadsBack()
        {
            RalteTec.Dordetra d = mFx.Connect();
            DateTime due = new DateTime(2030, 5, 6);
            Assert.True(d.ClearUpdateRecord(84));
            d.SetStringField(3, "File report");
            d.SetDoubleField(18, due.ToOADate());
            d.SetIntField(100, 40);
            d.SetIntField(5, 1);
            string id = d.CommitUpdateRecord();
            Assert.NotEqual("", id);

            Assert.True(Seek(d, 84, id));
            Assert.Equal("File report", d.GetStringField(3, 0));
            Assert.Equal(due, DateTime.FromOADate(d.GetDoubleField(18, 0)));
            Assert.Equal(40, d.GetIntField(100, 0));
            Assert.Equal(1, d.GetIntField(5, 0));
            Assert.False(d.GetBoolField(50, 0));
        }

        [Fact]
        public void InitConduit_FilterDate_ExcludedCategories()
        {
            RalteTec.Dordetra d = mFx.Connect("bob@example.test");
            string before = AddContact(d, "Earlier", "Private");
            // The sleeps put "since" strictly after "before" and before the two later contacts.
            Thread.Sleep(50);
            double since = DateTime.Now.ToOADate();
            Thread.Sleep(50);
            string work = AddContact(d, "Later", "Work");
            string priv = AddContact(d, "Later", "Private");

            // Only the two contacts added after "since" are listed.
            Assert.Equal(2, d.InitConduit(65, "", since, 0));
            Assert.Equal(priv, d.GetNthId(0, 0));   // newest first
            Assert.Equal(work, d.GetNthId(1, 0));
            Assert.True(d.MoveToRecord(1, 0));
            Assert.Equal("Later", d.GetStringField(258, 0));
            Assert.False(d.MoveToRecord(2, 0));
            // Index 2 is past the end, so MoveToRecord fails and GetNthId gives "".
            Assert.Equal("", d.GetNthId(2, 0));

            // Empty entries and trailing commas are ignored. "Private" excludes priv and leaves
            // work.
            Assert.Equal(1, d.InitConduit(65, "Other,,Private,", since, 0));
            Assert.Equal(work, d.GetNthId(0, 0));
            Assert.Equal(2, d.InitConduit(65, "private", since, 0));   // categories match case-sensitively
            Assert.True(Seek(d, 65, before));
            // "before" is listed by date 1.0 but hidden once "Private" is excluded.
            Assert.False(Seek(d, 65, before, "Private"));
            Assert.Equal(-1, d.InitConduit(65, "", 0.0, 0));           // no date: nothing listed
            // A since-date in the future lists nothing, giving 0 rather than the -1 returned for
            // 0.0.
            Assert.Equal(0, d.InitConduit(65, "", DateTime.Now.AddDays(1).ToOADate(), 0));
        }

        [Fact]
        public void InitConduit_Calendar_AppendsModifiedOccurrences()
        {
            RalteTec.Dordetra d = mFx.Connect();
            string id = AddWeekly(d, "Standup", new DateTime(2031, 1, 6, 8, 0, 0));
            // The series runs 6, 13, 20 and 27 Jan. The call loads the 13 Jan occurrence, which
            // the next setter changes.
            Assert.True(d.FindExceptionIndex(id, new DateTime(2031, 1, 13).ToOADate()) > 0);
            d.SetStringField(3, "Standup moved");
            Assert.NotEqual("", d.CommitUpdateRecord());

            int n = d.InitConduit(68, "", 1.0, 0);
            // Every calendar item counted by GetRecordCount is listed, and the one modified
            // occurrence is appended after them.
            Assert.Equal(d.GetRecordCount(68) + 1, n);
            Assert.True(d.MoveToRecord(n - 1, 0));
            Assert.Equal("Standup moved", d.GetStringField(3, 0));
            // Only the subject changed, so the occurrence keeps its 08:00 start on 13 Jan.
            Assert.Equal(new DateTime(2031, 1, 13, 8, 0, 0), DateTime.FromOADate(d.GetDoubleField(10, 0)));
        }

        [Fact]
        public void UpdateContact_RetriesOnceAfterStaleChangeKey()
        {
            RalteTec.Dordetra d = mFx.Connect();
            string id = AddContact(d, "Stale");
            Assert.True(d.LoadUpdateRecord(65, id));
            d.SetStringField(258, "Fresh");
            d.SetStringField(263, "New Co");
            d.SetStringField(300, "3 New Road");
            d.SetStringField(341, "+1 555 0111");
            d.SetStringField(271, "fresh@example.test");
            d.SetStringField(361, "user two");

            RalteTec.Dordetra other = mFx.Connect();
            Assert.True(other.LoadUpdateRecord(65, id));
            other.SetStringField(265, "Changed elsewhere");
            // The other connection commits first and changes the item's change key, leaving d's
            // loaded copy stale.
            Assert.Equal(id, other.CommitUpdateRecord());

            string shortErr, longErr;
            // This read clears any error left by earlier calls.
            d.GetLastErrorStr(out shortErr, out longErr);
            // The first update fails on the stale change key, and the commit still returns the
            // same id.
            Assert.Equal(id, d.CommitUpdateRecord());
            Assert.Equal(1, d.GetLastErrorStr(out shortErr, out longErr));   // the first try, without a log object
            Assert.Contains("change key", shortErr);
            Assert.True(Seek(d, 65, id));
            Assert.Equal("Fresh", d.GetStringField(258, 0));
            Assert.Equal("New Co", d.GetStringField(263, 0));
            Assert.Equal("3 New Road", d.GetStringField(300, 0));
            Assert.Equal("+1 555 0111", d.GetStringField(341, 0));
            Assert.Equal("fresh@example.test", d.GetStringField(271, 0));
            Assert.Equal("user two", d.GetStringField(361, 0));
            // Both d's retried fields and the other connection's change end up on the item.
            Assert.Equal("Changed elsewhere", d.GetStringField(265, 0));
        }

        [Fact]
        public void UpdateEventAndTask()
        {
            RalteTec.Dordetra d = mFx.Connect();
            string ev = AddWeekly(d, "Planning", new DateTime(2031, 2, 3, 10, 0, 0));
            Assert.True(d.LoadUpdateRecord(68, ev));
            d.SetStringField(3, "Planning daily");
            d.SetIntField(51, 0);
            d.SetIntField(52, 2);
            d.SetIntField(60, 1);
            d.SetIntField(63, 3);
            // The recurrence fields are rewritten on the loaded event and read back below.
            d.SetDoubleField(61, new DateTime(2031, 2, 3).ToOADate());
            Assert.Equal(ev, d.CommitUpdateRecord());
            Assert.True(Seek(d, 68, ev));
            Assert.Equal("Planning daily", d.GetStringField(3, 0));
            Assert.Equal(0, d.GetIntField(51, 0));
            Assert.Equal(2, d.GetIntField(52, 0));
            Assert.Equal(3, d.GetIntField(63, 0));

            Assert.True(d.ClearUpdateRecord(84));
            d.SetStringField(3, "Half done");
            // The task is created with only a subject, and fields 100 and 18 are added by the
            // update that follows.
            string task = d.CommitUpdateRecord();
            Assert.True(d.LoadUpdateRecord(84, task));
            d.SetIntField(100, 100);
            d.SetDoubleField(18, new DateTime(2031, 6, 1).ToOADate());
            Assert.Equal(task, d.CommitUpdateRecord());
            Assert.True(Seek(d, 84, task));
            Assert.Equal(100, d.GetIntField(100, 0));
            Assert.Equal(new DateTime(2031, 6, 1), DateTime.FromOADate(d.GetDoubleField(18, 0)));
        }

        static string AddWeekly(RalteTec.Dordetra d, string subject, DateTime start)
        {
            Assert.True(d.ClearUpdateRecord(68));
            d.SetStringField(3, subject);
            d.SetDoubleField(10, start.ToOADate());
            d.SetDoubleField(12, start.AddMinutes(30).ToOADate());
            d.SetIntField(51, 1);
            d.SetIntField(52, 1);
            // start.DayOfWeek is cast by number to the EWS DayOfWeekType, and SellazaDaysOfWeek
            // turns that into the value for field 53.
            d.SetIntField(53, SellazaDaysOfWeek.DayOfWeekType_To_SellazaWeekDays((global::Dordetra.ExchangeWebServices.DayOfWeekType)start.DayOfWeek));
            d.SetIntField(60, 1);
            d.SetIntField(63, 4);
            d.SetDoubleField(61, start.Date.ToOADate());
            // The series starts on start's date and has four occurrences, for example 6, 13, 20
            // and 27 Jan 2031 for the standup.
            return d.CommitUpdateRecord();
        }
    }
}
