/*
 * Tests NotificationsClass pull subscriptions on a Dordetra's Notifications object. Each item type
 * gets two subscriptions, chosen by the second argument: kind 0 collects created or changed ids,
 * and kind 1 collects deleted or moved ids. A second Dordetra, or a raw DeleteItem sent through
 * its mExchangeServiceBinding, makes changes as another client. Notifications_Pull returns a
 * count, and GetNextDeleted then hands out deleted ids one at a time until it returns "". Deletes
 * made through the same Dordetra are recorded in mNotifications_SkipDeletedItemsList and left out.
 * Purge, Notifications_End and Disconnect end subscriptions, and ended ones are written to
 * Console.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Dordetra.ExchangeWebServices;
using Xunit;

public class NotificationTests : IClassFixture<ExchangeFixture>
{
    private readonly ExchangeFixture mFixture;

    public NotificationTests(ExchangeFixture fixture)
    {
        mFixture = fixture;
    }

    private static string AddContact(RalteTec.Dordetra d, string givenName)
    {
        d.ClearUpdateRecord(65);
        d.SetStringField(256, givenName);
        d.SetStringField(258, "Notified");
        return d.CommitUpdateRecord();
    }

    private static RalteTec.NotificationsClass StartBoth(RalteTec.Dordetra d)
    {
        // Notifications_Start returns 0 on success.
        Assert.Equal(0, d.Notifications.Notifications_Start(65, 0));
        Assert.Equal(0, d.Notifications.Notifications_Start(65, 1));
        return d.Notifications;
    }

    // Another client moves an item to Deleted Items instead of deleting it outright.
    private static void MoveToDeletedItems(RalteTec.Dordetra other, string id)
    {
        // The item is moved through the raw EWS binding rather than DeleteById, so no skip entry
        // is recorded for it.
        DeleteItemResponseType response = other.mExchangeServiceBinding.DeleteItem(new DeleteItemType
        {
            DeleteType = DisposalType.MoveToDeletedItems,
            ItemIds = new BaseItemIdType[] { new ItemIdType { Id = id } }
        });
        Assert.Equal(ResponseClassType.Success, response.ResponseMessages.Items[0].ResponseClass);
    }

    private static string[] Lines(StringWriter output)
    {
        // Empty lines are dropped, so the trailing newline adds no entry.
        return output.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
    }

    [Fact]
    public void Pull_CollectsChangedAndDeletedIds_NewestDeletedFirst()
    {
        RalteTec.Dordetra mine = mFixture.Connect();
        RalteTec.Dordetra other = mFixture.Connect();
        RalteTec.NotificationsClass notifications = StartBoth(mine);

        string added = AddContact(mine, "Added");
        string removed = AddContact(other, "Removed");
        string moved = AddContact(other, "Moved");
        Assert.True(mine.LoadUpdateRecord(65, added));
        Assert.True(mine.SetStringField(263, "Changed Co"));
        Assert.NotEqual("", mine.CommitUpdateRecord());
        Assert.True(other.DeleteById(65, removed));
        MoveToDeletedItems(other, moved);

        // Kind 0 counts the three contacts created after Start. The later change to "added" does
        // not add a fourth.
        Assert.Equal(3, notifications.Notifications_Pull(65, 0));
        // Kind 1 counts the outright delete and the move to Deleted Items.
        Assert.Equal(2, notifications.Notifications_Pull(65, 1));
        // "moved" changed last, so it comes out first.
        Assert.Equal(moved, notifications.GetNextDeleted(65));
        Assert.Equal(removed, notifications.GetNextDeleted(65));
        Assert.Equal("", notifications.GetNextDeleted(65));
        mine.Disconnect();
        other.Disconnect();
    }

    [Fact]
    public void OwnDeletes_AreSkippedOnce_OthersAreReported()
    {
        RalteTec.Dordetra mine = mFixture.Connect();
        RalteTec.Dordetra other = mFixture.Connect();
        RalteTec.NotificationsClass notifications = StartBoth(mine);

        string byId = AddContact(mine, "ById");
        string byList = AddContact(mine, "ByList");
        string byOther = AddContact(mine, "ByOther");
        string byPurge = AddContact(mine, "ByPurge");
        Assert.True(mine.DeleteById(65, byId));
        List<ItemType> list = new List<ItemType> { new ItemType { ItemId = new ItemIdType { Id = byList } } };
        Assert.Equal(1, mine.DeleteList(65, list, DistinguishedFolderIdNameType.contacts));
        Assert.True(other.DeleteById(65, byOther));

        // The deletes of byId and byList came from mine and are skipped, which leaves only
        // byOther.
        Assert.Equal(1, notifications.Notifications_Pull(65, 1));
        // Each skip entry is used up once it is matched, so the list ends empty.
        Assert.Empty(notifications.mNotifications_SkipDeletedItemsList[0]);
        Assert.Equal(byOther, notifications.GetNextDeleted(65));
        Assert.Equal("", notifications.GetNextDeleted(65));

        // Purge stops the type's subscriptions before deleting, so its deletes never come back.
        Assert.True(mine.Purge(65, "") >= 1);
        // Purge ended the subscriptions, so they are started again, after the purge's deletes.
        StartBoth(mine);
        Assert.Equal(0, notifications.Notifications_Pull(65, 1));
        Assert.Equal("", notifications.GetNextDeleted(65));
        // The purged item can no longer be fetched.
        Assert.Null(mine.GetExtendedRecord(new ItemIdType { Id = byPurge }, DefaultShapeNamesType.IdOnly));
        mine.Disconnect();
        other.Disconnect();
    }

    [Fact]
    public void EndAndDisconnect_Unsubscribe()
    {
        RalteTec.Dordetra mine = mFixture.Connect();
        RalteTec.Dordetra other = mFixture.Connect();
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        // Console is redirected because NotificationsClass writes one line for each ended
        // subscription.
        Console.SetOut(output);
        try
        {
            RalteTec.NotificationsClass notifications = StartBoth(mine);
            Assert.Equal(0, notifications.Notifications_End(65, 0));
            // Pulling from an ended subscription gives 0.
            Assert.Equal(0, notifications.Notifications_Pull(65, 0));
            // So far only the End of kind 0 has written a line.
            Assert.Single(Lines(output));
            // Disconnect ends the kind 1 subscription and writes the second line.
            Assert.True(mine.Disconnect());
        }
        finally
        {
            Console.SetOut(console);
        }
        // NotificationsClass reports each subscription the server confirmed as ended.
        string[] lines = Lines(output);
        Assert.Equal(2, lines.Length);
        foreach (string line in lines)
        {
            // The second space-separated word of each line is taken as the subscription id.
            string id = line.Split(' ')[1];
            // Asking for events with that id through another connection proves the server no
            // longer knows it.
            GetEventsResponseType events = other.mExchangeServiceBinding.GetEvents(new GetEventsType { SubscriptionId = id, Watermark = "AAAAAAAAAAA=" });
            Assert.Equal(ResponseCodeType.ErrorSubscriptionNotFound, events.ResponseMessages.Items[0].ResponseCode);
        }
        other.Disconnect();

        // Connected again, to bob's mailbox, the notifications know bob's Deleted Items folder;
        // the delete/move subscription works without the create/modify one.
        Assert.True(mine.Connect(mFixture.Url, "bob", "secret2", "", ""));
        string moved = AddContact(mine, "MovedAfterReconnect");
        // Only kind 1 is started.
        Assert.Equal(0, mine.Notifications.Notifications_Start(65, 1));
        RalteTec.NotificationsClass again = mine.Notifications;
        RalteTec.Dordetra bob = mFixture.Connect("bob@example.test");
        MoveToDeletedItems(bob, moved);
        Assert.Equal(1, again.Notifications_Pull(65, 1));
        Assert.Equal(moved, again.GetNextDeleted(65));
        mine.Disconnect();
        bob.Disconnect();
    }
}
