// Tests of Dordetra's FindRecords, recurring exceptions, deletes, ResolveEmail and logging against the EWS stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using Dordetra.ExchangeWebServices;
using Xunit;

public class FindDeleteTests : IClassFixture<ExchangeFixture>
{
    readonly ExchangeFixture mFixture;
    /// <summary>
    /// The first eight hex digits of a fresh GUID. xUnit makes a new instance for each test, so
    /// every test appends its own tag to the names and subjects it adds, and its searches on the
    /// shared server match only its own items.
    /// </summary>
    readonly string mTag = Guid.NewGuid().ToString("N").Substring(0, 8);

    public FindDeleteTests(ExchangeFixture fixture)
    {
        mFixture = fixture;
    }

    // Adds an item of the type with the given fields (code, value, ...; a double, int or string value) and returns its id.
    static string Add(RalteTec.Dordetra d, int type, params object[] fields)
    {
        // A fresh update record of the given type is started before any field is set.
        d.ClearUpdateRecord(type);
        // Fields come in pairs of code and value. The value's runtime type picks the setter:
        // double, int, or otherwise a cast to string. For example, Add(d, 84, 3, "x") makes one
        // SetStringField(3, "x") call.
        for (int i = 0; i < fields.Length; i += 2)
        {
            if (fields[i + 1] is double) Assert.True(d.SetDoubleField((int)fields[i], (double)fields[i + 1]));
            else if (fields[i + 1] is int) Assert.True(d.SetIntField((int)fields[i], (int)fields[i + 1]));
            else Assert.True(d.SetStringField((int)fields[i], (string)fields[i + 1]));
        }
        // The commit returns the new item's id, and an empty id counts as failure.
        string id = d.CommitUpdateRecord();
        Assert.NotEqual("", id);
        return id;
    }

    [Fact]
    public void FindRecords_FindsContactsEventsAndTasks_AndUpdatesTheFoundItem()
    {
        RalteTec.Dordetra d = mFixture.Connect();
        string contact = Add(d, 65, 258, "Quill" + mTag, 256, "Ada" + mTag, 263, "Zeta Works " + mTag, 360, "user one");
        // Dates travel as OLE Automation doubles from ToOADate.
        Add(d, 68, 3, "Board review " + mTag, 10, new DateTime(2030, 3, 4, 9, 0, 0).ToOADate(), 12, new DateTime(2030, 3, 4, 10, 0, 0).ToOADate());
        string task = Add(d, 84, 3, "File taxes " + mTag);

        // Contacts match a whole field, ignoring case; surname and given name together must both match.
        Assert.Equal(1, d.FindRecords(65, "quill" + mTag, "", ""));
        // A successful FindRecords fills the find list, and index 0 of that list holds the one
        // match.
        Assert.Equal(contact, d.GetNthId(0, RalteTec.Dordetra.kFind_SourceList));
        Assert.Equal("Ada" + mTag, d.GetStringField(256, RalteTec.Dordetra.kFind_SourceList));
        Assert.Equal("user one", d.GetStringField(360, RalteTec.Dordetra.kFind_SourceList));
        Assert.Equal(1, d.FindRecords(65, "", "ADA" + mTag, ""));
        // Null and "" both leave a criterion out, so here only the company is matched.
        Assert.Equal(1, d.FindRecords(65, null, null, "zeta works " + mTag));
        Assert.Equal("Quill" + mTag, d.GetStringField(258, RalteTec.Dordetra.kFind_SourceList));
        Assert.Equal(1, d.FindRecords(65, "Quill" + mTag, "Ada" + mTag, ""));
        Assert.Equal(0, d.FindRecords(65, "Quill" + mTag, "Bea", ""));
        // "Quil" is only a prefix, and since contacts match whole fields nothing is found.
        Assert.Equal(0, d.FindRecords(65, "Quil", "", ""));

        // Events and tasks match a part of the subject.
        Assert.Equal(1, d.FindRecords(68, "REVIEW " + mTag, null, null));
        Assert.Equal("Board review " + mTag, d.GetStringField(3, RalteTec.Dordetra.kFind_SourceList));
        Assert.Equal(1, d.FindRecords(84, "taxes " + mTag, null, null));
        // Selecting the found task makes it the current find item, which
        // SetItemForUpdate_FromCurrentFindItem then takes as the update record.
        Assert.True(d.MoveToRecord(0, RalteTec.Dordetra.kFind_SourceList));

        Assert.True(d.SetItemForUpdate_FromCurrentFindItem(84));
        Assert.True(d.SetStringField(3, "Filed taxes " + mTag));
        Assert.True(d.SetIntField(100, 50));
        // Committing an item taken from the find list updates that item and returns its existing
        // id.
        Assert.Equal(task, d.CommitUpdateRecord());
        Assert.True(d.LoadUpdateRecord(84, task));
        Assert.Equal("Filed taxes " + mTag, d.GetStringField(3, RalteTec.Dordetra.kCurrentItem_SourceList));
        Assert.Equal(50, d.GetIntField(100, RalteTec.Dordetra.kCurrentItem_SourceList));

        // A failed search lists nothing and records the server's message.
        string s, l;
        // A failed search returns -1. Here type 66 fails with the server's folder-not-found
        // message.
        Assert.Equal(-1, d.FindRecords(66, "taxes", null, null));
        // GetLastErrorStr returns 1 while an error is recorded and puts its short text in s.
        Assert.Equal(1, d.GetLastErrorStr(out s, out l));
        Assert.Equal("The specified folder could not be found in the store.", s);
        // GetNthId gives "" for an index past the end, and the failed search left the list empty.
        Assert.Equal("", d.GetNthId(0, RalteTec.Dordetra.kFind_SourceList));
        d.Disconnect();
    }

    [Fact]
    public void RecurringExceptions_ChangeAnOccurrence_AndDeleteOthers()
    {
        RalteTec.Dordetra d = mFixture.Connect();
        DateTime start = new DateTime(2031, 5, 5, 9, 0, 0);
        // Daily, five times from 5 May 2031.
        string master = Add(d, 68, 3, "Standup " + mTag, 10, start.ToOADate(), 12, start.AddHours(1).ToOADate(),
            51, 0, 52, 1, 60, 1, 63, 5, 61, start.ToOADate());

        // The series runs 5, 6, 7, 8, 9 May, so 7 May is occurrence 3. The 15:00 time still finds
        // the 09:00 occurrence. The call also makes that occurrence the current update record,
        // which the setters below change.
        Assert.Equal(3, d.FindExceptionIndex(master, new DateTime(2031, 5, 7, 15, 0, 0).ToOADate()));
        // Field 66 of the loaded occurrence is still empty at this point.
        Assert.Equal("", d.GetStringField(66, RalteTec.Dordetra.kCurrentItem_SourceList));
        Assert.True(d.SetStringField(3, "Standup moved " + mTag));
        Assert.True(d.SetDoubleField(10, new DateTime(2031, 5, 7, 11, 0, 0).ToOADate()));
        Assert.True(d.SetDoubleField(12, new DateTime(2031, 5, 7, 12, 0, 0).ToOADate()));
        string exception = d.CommitUpdateRecord();
        Assert.NotEqual("", exception);

        // The calendar conduit lists the changed occurrence after the masters; it names its master.
        int count = d.InitConduit(68, "", DateTime.Now.AddHours(-1).ToOADate(), 0);
        int i = 0;
        while (i < count && d.GetNthId(i, RalteTec.Dordetra.kMain_SourceList) != exception) i++;
        Assert.True(d.MoveToRecord(i, RalteTec.Dordetra.kMain_SourceList));
        Assert.Equal("Standup moved " + mTag, d.GetStringField(3, RalteTec.Dordetra.kMain_SourceList));
        Assert.Equal(master, d.GetStringField(66, RalteTec.Dordetra.kMain_SourceList));
        Assert.Equal(new DateTime(2031, 5, 7, 11, 0, 0), DateTime.FromOADate(d.GetDoubleField(10, RalteTec.Dordetra.kMain_SourceList)));
        Assert.Equal(new DateTime(2031, 5, 7, 12, 0, 0), DateTime.FromOADate(d.GetDoubleField(12, RalteTec.Dordetra.kMain_SourceList)));

        // The fifth occurrence comes from the second block of occurrence requests.
        Assert.Equal(5, d.FindExceptionIndex(master, new DateTime(2031, 5, 9).ToOADate()));
        // Without a loaded appointment nothing is deleted.
        d.ClearUpdateRecord(68);
        Assert.Equal(-1, d.DeleteExceptionsFromStr_UseExistingItem("2031-05-09"));

        // Dates already modified, unreadable or outside the series are skipped; the others become deleted occurrences.
        Assert.True(d.LoadUpdateRecord(68, master));
        // Field 64 lists modified occurrences and field 65 deleted ones, each as "yyyy-MM-dd
        // HH:mm:ss" followed by a tab.
        Assert.Equal("2031-05-07 00:00:00\t", d.GetStringField(64, RalteTec.Dordetra.kCurrentItem_SourceList));
        Assert.Equal("", d.GetStringField(65, RalteTec.Dordetra.kCurrentItem_SourceList));
        // Traced: 9 May is deleted; 7 May is skipped because it is already modified; "bad date" is
        // skipped; 1 June is skipped because the series ends on 9 May; 6 May is deleted. The
        // result 0 means success.
        Assert.Equal(0, d.DeleteExceptionsFromStr_UseExistingItem("2031-05-09\t2031-05-07\tbad date\t2031-06-01\t2031-05-06\t"));
        // The master is loaded again to read what the server stored. The deleted dates come back
        // in date order, not in the order given.
        Assert.True(d.LoadUpdateRecord(68, master));
        Assert.Equal("2031-05-06 00:00:00\t2031-05-09 00:00:00\t", d.GetStringField(65, RalteTec.Dordetra.kCurrentItem_SourceList));
        Assert.Equal("2031-05-07 00:00:00\t", d.GetStringField(64, RalteTec.Dordetra.kCurrentItem_SourceList));

        // A deleted occurrence is passed over; a day without one is not found.
        Assert.Equal(4, d.FindExceptionIndex(master, new DateTime(2031, 5, 8).ToOADate()));
        Assert.True(d.FindExceptionIndex(master, new DateTime(2031, 5, 9).ToOADate()) < 0);

        // Weekly on Mondays: a Wednesday between occurrences is not found, and the Monday after it still is.
        DateTime monday = new DateTime(2031, 9, 1, 9, 0, 0);
        // Eight weekly occurrences from Monday 1 Sep 2031: 1, 8, 15, 22 and 29 Sep, then 6, 13 and
        // 20 Oct.
        string weekly = Add(d, 68, 3, "Weekly " + mTag, 10, monday.ToOADate(), 12, monday.AddHours(1).ToOADate(),
            51, 1, 52, 1, 53, 0x02, 60, 1, 63, 8, 61, monday.ToOADate());
        Assert.True(d.LoadUpdateRecord(68, weekly));
        // 1 Sep and 13 Oct are occurrences and get deleted. 1 Oct is a Wednesday and is skipped.
        // The last entry is read without a trailing tab.
        Assert.Equal(0, d.DeleteExceptionsFromStr_UseExistingItem("2031-09-01\t2031-10-01\t2031-10-13"));
        Assert.True(d.LoadUpdateRecord(68, weekly));
        Assert.Equal("2031-09-01 00:00:00\t2031-10-13 00:00:00\t", d.GetStringField(65, RalteTec.Dordetra.kCurrentItem_SourceList));
        d.Disconnect();
    }
}

// Deletes and Purge change whole folders, so they get a stand-in of their own.
public class DeleteTests : IClassFixture<ExchangeFixture>
{
    readonly ExchangeFixture mFixture;

    public DeleteTests(ExchangeFixture fixture)
    {
        mFixture = fixture;
    }

    /// <summary>
    /// The categories string goes into field 8. The commit's id is returned unchecked, so "" means
    /// the add failed.
    /// </summary>
    static string AddTask(RalteTec.Dordetra d, string subject, string categories)
    {
        d.ClearUpdateRecord(84);
        d.SetStringField(3, subject);
        d.SetStringField(8, categories);
        return d.CommitUpdateRecord();
    }

    /// <summary>
    /// Builds items that carry only an id, the form DeleteList takes.
    /// </summary>
    static List<ItemType> Items(params string[] ids)
    {
        List<ItemType> list = new List<ItemType>();
        foreach (string id in ids) list.Add(new ItemType { ItemId = new ItemIdType { Id = id } });
        return list;
    }

    [Fact]
    public void DeleteByIdDeleteListAndPurge_RemoveItems_SparingExcludedCategories()
    {
        RalteTec.Dordetra d = mFixture.Connect();
        string kept = AddTask(d, "kept", "Private,Keep");
        string[] tasks = { AddTask(d, "one", ""), AddTask(d, "two", "Other"), AddTask(d, "three", "keep"), AddTask(d, "four", "") };

        Assert.True(d.DeleteById(84, tasks[0]));
        // A deleted id can no longer be loaded.
        Assert.False(d.LoadUpdateRecord(84, tasks[0]));
        Assert.Equal(4, d.GetRecordCount(84));
        // DeleteList returns the number of items it deleted.
        Assert.Equal(1, d.DeleteList(84, Items(tasks[1]), DistinguishedFolderIdNameType.tasks));
        Assert.Equal(3, d.GetRecordCount(84));

        // Categories match exactly, so "keep" does not spare a task.
        Assert.Equal(2, d.Purge(84, "Keep,"));
        // A since-date of 1.0 lists every item, and only "kept" remains.
        Assert.Equal(1, d.InitConduit(84, "", 1.0, 0));
        Assert.Equal(kept, d.GetNthId(0, RalteTec.Dordetra.kMain_SourceList));
        // Without the trailing comma "Keep" is still excluded, so nothing more is deleted.
        Assert.Equal(0, d.Purge(84, "Keep"));
        // Type 77 deletes nothing and gives 0.
        Assert.Equal(0, d.Purge(77, ""));
        // Deleting an already deleted id gives false.
        Assert.False(d.DeleteById(84, tasks[0]));
        d.Disconnect();
    }

    [Fact]
    public void ResolveEmail_GivesTheFirstAddressFound()
    {
        RalteTec.Dordetra d = mFixture.Connect();
        d.ClearUpdateRecord(65);
        d.SetStringField(256, "Carol");
        d.SetStringField(258, "Baxter");
        d.SetStringField(270, "carol@corp.test");
        Assert.NotEqual("", d.CommitUpdateRecord());

        Assert.Equal("bob@example.test", d.ResolveEmail("Bob"));
        // The "SMTP:" prefix is accepted in front of an address.
        Assert.Equal("alice@example.test", d.ResolveEmail("SMTP:alice@example.test"));
        // Carol's address comes from the contact committed above.
        Assert.Equal("carol@corp.test", d.ResolveEmail("carol@corp.test"));
        // Several matches come back as a warning, and the first one wins.
        Assert.Equal("bob@example.test", d.ResolveEmail("Ba"));
        Assert.Equal("", d.ResolveEmail("nobody"));
        // Empty input resolves to "".
        Assert.Equal("", d.ResolveEmail(""));
        d.Disconnect();
    }

    [Fact]
    public void Log_RecordsTheLastError_AndXmlOnlyWhenPPCLogIsSet()
    {
        string path = Path.GetTempFileName();
        // mSellazaLogClass and mVerboseLogging are static and shared by every Dordetra. The
        // finally block restores them so later tests are not affected.
        RalteTec.SellazaLogClass saved = RalteTec.Dordetra.mSellazaLogClass;
        Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\BradaVex");
        // Starting without PPCLog means the first connection logs errors but not XML.
        key.DeleteValue("PPCLog", false);
        string s, l;
        try
        {
            RalteTec.Dordetra d = mFixture.Connect();
            Assert.True(d.SetLogPath(path));
            string gone = AddTask(d, "gone", "");
            Assert.True(d.DeleteById(84, gone));
            d.GetLastErrorStr(out s, out l);   // clears what earlier calls left
            // The task was already deleted, so DeleteList fails with -1.
            Assert.Equal(-1, d.DeleteList(84, Items(gone), DistinguishedFolderIdNameType.tasks));
            Assert.Equal(1, d.GetLastErrorStr(out s, out l));
            Assert.Contains("not found", s);
            // Reading the error clears it, so a second read gives 0 and "".
            Assert.Equal(0, d.GetLastErrorStr(out s, out l));
            Assert.Equal("", s);
            string log = File.ReadAllText(path);
            Assert.Contains("DeleteList Bad Response", log);
            Assert.DoesNotContain("Request:", log);

            // Connect reads PPCLog; from then on requests and responses go to the log as XML.
            key.SetValue("PPCLog", "1");
            // A new connection is needed because Connect reads PPCLog.
            d = mFixture.Connect();
            Assert.Equal("bob@example.test", d.ResolveEmail("bob"));
            log = File.ReadAllText(path);
            Assert.Contains("ResolveEmail:", log);
            Assert.Contains("Request:", log);
            Assert.Contains(">bob</UnresolvedEntry>", log);
            Assert.Contains("<EmailAddress>bob@example.test</EmailAddress>", log);
        }
        finally
        {
            key.DeleteValue("PPCLog", false);
            RalteTec.Dordetra.mVerboseLogging = false;
            RalteTec.Dordetra.mSellazaLogClass = saved;
            File.Delete(path);
        }
    }
}
