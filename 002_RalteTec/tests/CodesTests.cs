/*
 * Tests that integer codes written with SetIntField come back unchanged from GetIntField, and that
 * logging and error handover work. RoundTrip clears an update record, sets the recurrence type and
 * then the field under test, copies the built item into the existing-item slot, and reads the
 * field back from the current-item source list. The last two tests write to temporary files and
 * check the log text.
 */
using System.IO;
using Dordetra.ExchangeWebServices;
using RalteTec;
using Xunit;

public class CodesTests
{
    // Reads back the item built by the Set*Field calls as the existing item (source list 2).
    private class ReadBackDordetra : RalteTec.Dordetra
    {
        public void ReadAddItemBack()
        {
            // After this assignment, reads from kCurrentItem_SourceList see exactly what the
            // Set*Field calls built, with no server round trip.
            mExistingItem = mAddItem;
        }
    }

    private static int RoundTrip(int recurType, int fieldId, int value)
    {
        ReadBackDordetra d = new ReadBackDordetra();
        d.ClearUpdateRecord(68);
        // Every call sets field 51 before the field under test, so each value is checked within a
        // recurrence of the given type.
        d.SetIntField(51, recurType);
        d.SetIntField(fieldId, value);
        d.ReadAddItemBack();
        return d.GetIntField(fieldId, RalteTec.Dordetra.kCurrentItem_SourceList);
    }

    [Fact]
    public void RecurrenceCodes_RoundTrip()
    {
        foreach (int recurType in new int[] { 0, 1, 2, 3, 5, 6 })
        {
            Assert.Equal(recurType, RoundTrip(recurType, 51, recurType));
        }
    }

    [Fact]
    public void WeekdayCodes_RoundTrip()
    {
        // Weekly patterns take any set of days; relative patterns one day or one day group.
        for (int days = 1; days <= 0x7F; days++)
        {
            // Counting from 1 to 0x7F covers every non-empty combination of the seven day bits.
            Assert.Equal(days, RoundTrip(1, 53, days));
        }
        // Each single bit, all days, and two mixed masks are checked against recurrence types 3
        // and 6.
        foreach (int days in new int[] { 0x01, 0x02, 0x04, 0x08, 0x10, 0x20, 0x40, 0x7F, 0x3E, 0x41 })
        {
            Assert.Equal(days, RoundTrip(3, 53, days));
            Assert.Equal(days, RoundTrip(6, 53, days));
        }
    }

    [Fact]
    public void RangeCodes_RoundTrip()
    {
        foreach (int rangeType in new int[] { 0, 1, 2 })
        {
            Assert.Equal(rangeType, RoundTrip(0, 60, rangeType));
        }
    }

    [Fact]
    public void Log_WritesOnlyLinesUpToItsLevel()
    {
        string path = Path.GetTempFileName();
        SellazaLogClass log = new SellazaLogClass(SellazaLogClass.LOG_ERROR);
        log.SetLogPath(path);
        log.SellazaLog(LogClass.LogLevel.Error, "kept line");
        log.SellazaLog(SellazaLogClass.LOG_INFO, "dropped line");
        // The file is read before deletion because the asserts run on the copied text.
        string text = File.ReadAllText(path);
        File.Delete(path);
        Assert.Contains("kept line", text);
        Assert.DoesNotContain("dropped line", text);
    }

    [Fact]
    public void FailingCall_IsLoggedAndHandedOverOnce()
    {
        string path = Path.GetTempFileName();
        RalteTec.Dordetra d = new RalteTec.Dordetra();
        d.SetLogPath(path);
        try
        {
            // The logger is static, so this message goes to the path set through d above.
            RalteTec.Dordetra.mSellazaLogClass.LogXmlMessage("Request dump", new GetItemType(), null, null);
            // A contact has no recurrence, so the recurrence cast throws inside SetIntField.
            d.ClearUpdateRecord(65);
            d.SetIntField(51, 0);

            string shortStr, longStr;
            Assert.Equal(1, d.GetLastErrorStr(out shortStr, out longStr));
            Assert.StartsWith("SetIntField exception: ", shortStr);
            Assert.Contains("InvalidCastException", longStr);
            // A second call returns 0 with an empty short string, which shows the first call
            // consumed the error.
            Assert.Equal(0, d.GetLastErrorStr(out shortStr, out longStr));
            Assert.Equal("", shortStr);

            string text = File.ReadAllText(path);
            Assert.Contains("<GetItemType", text);
            Assert.Contains("SetIntField exception: ", text);
            Assert.Contains("(fieldId: 51)", text);
        }
        finally
        {
            d.SetLogPath("");
            File.Delete(path);
        }
    }
}
