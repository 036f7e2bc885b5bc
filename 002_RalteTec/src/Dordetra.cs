/*
 * Connects to an Exchange Web Services endpoint and reads items and date values from it. Connect
 * reads per-user registry settings (verbose logging, and an optional exception to certificate
 * errors for the endpoint's host). It then sets up the shared service binding with credentials and
 * optional impersonation, and tests the connection by fetching the deleted items folder id; that
 * id also seeds the notifications object. The read methods all call the server through that
 * binding, so Connect must succeed before them, and Disconnect ends notifications and drops the
 * binding. The verbose flag and the logger are static, so all instances share them.
 */
using System;
using System.Collections.Generic;
using System.Web.Services.Protocols;
using Dordetra.ExchangeWebServices;
using System.Web.Services.Description;
using Microsoft.Win32;

using System.Net;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.DirectoryServices;



namespace RalteTec {
    public partial class Dordetra {
        /// <summary>
        /// Static, so one Connect turns it on for every instance, and nothing here turns it off
        /// again. It gates the XML request and response logging in the read methods.
        /// </summary>
        public static bool mVerboseLogging;
        /// <summary>
        /// Static logger shared by all instances. Every use here checks it for null, so the code
        /// runs without one. Disconnect clears it, which stops logging for every instance until it
        /// is set again.
        /// </summary>
        public static SellazaLogClass mSellazaLogClass;

        #region Variables

        /// <summary>
        /// The m exchange service binding
        /// </summary>
        public ExchangeServiceBinding mExchangeServiceBinding;
        /// <summary>
        /// Set by SetTimeZone, and null whenever that is given a null or empty name.
        /// </summary>
        public TimeZoneType mTimeZoneType;
        /// <summary>
        /// These three values are passed as sourceList to GetDoubleField, which hands them on to
        /// GetCurrentItem to pick the item being read.
        /// </summary>
        public const int kMain_SourceList = 0;
        public const int kFind_SourceList = 1;
        public const int kCurrentItem_SourceList = 2;

        protected DistinguishedFolderIdNameType mCurrentConduit_EwsItemType;
        protected DateTime mFilterDate;
        protected int mConduitFlag;
        protected List<ItemType> mItemsList;
        protected int mCurrentItemIndex;
        protected ItemType mCurItem_Extended;
        protected List<ItemType> mFind_ItemsList;
        protected int mFindItem_Index;
        protected ItemType mFindItem_Extended;
        protected DistinguishedFolderIdNameType mAddUpdate_EwsItemType;

        protected ItemType mAddItem;
        protected CreateItemType mAdd_CreateItemType;
        protected UpdateItemType mUpdateItemType;
        protected ItemType mExistingItem;

        protected int mCurrentRecurType;
        protected RecurrencePatternBaseType mUpdateRecurrence;
        protected RecurrenceRangeBaseType mRecurrenceRange;

        protected NotificationsClass mNotificationClass;
        public NotificationsClass Notifications { get { return mNotificationClass; } }
        protected FolderIdType mDeletedFolderId;

        protected int mGetUsers_lastErr;
        #endregion Variables

        #region Connect_Methods

        /// <summary>
        /// Builds the create and update requests once, each with exactly one slot, so an add or
        /// update carries a single item. Updates save without sending, overwrite on conflict and
        /// send no meeting invitations or cancellations. The Specified flag must be true, or the
        /// XML serializer leaves SendToNone out of the request.
        /// </summary>
        public Dordetra() {
            mAdd_CreateItemType = new CreateItemType();
            mAdd_CreateItemType.Items = new NonEmptyArrayOfAllItemsType();
            mAdd_CreateItemType.Items.Items = new ItemType[1];

            mUpdateItemType = new UpdateItemType();
            mUpdateItemType.MessageDisposition = MessageDispositionType.SaveOnly;
            mUpdateItemType.ConflictResolution = ConflictResolutionType.AlwaysOverwrite;
            mUpdateItemType.ItemChanges = new ItemChangeType[1];
            mUpdateItemType.ItemChanges[0] = new ItemChangeType();
            mUpdateItemType.SendMeetingInvitationsOrCancellations = CalendarItemUpdateOperationType.SendToNone;
            mUpdateItemType.SendMeetingInvitationsOrCancellationsSpecified = true;
        }

        /// <summary>
        /// Returns true only when the binding is set up and the deleted items folder id comes back.
        /// Every failure is logged and gives false rather than throwing. Each registry read has its
        /// own try, so a bad registry value doesn't stop the connection. A second call reuses the
        /// existing binding and overwrites its url, credentials and impersonation.
        /// </summary>
        public bool Connect(string urlStr, string authUserNameStr, string authPasswordStr,
                            string authDomainStr, string primarySmtpAddress) {
            bool retBool = false;

            try {
                // Any non-empty string value turns verbose logging on. A value of another type
                // makes the string cast throw, which the catch below logs.
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BradaVex");
                if (key != null) {
                    object value = key.GetValue("PPCLog");

                    if (value != null) {
                        string str = (string)value;

                        if ((str != null) && (str.Length > 0)) {
                            mVerboseLogging = true;
                        }
                    }
                    key.Close();
                }
            } catch (Exception ex) {
                LogException(ex, "Error reading verbose logging registry value. ", 0);
            }

            try {
                if (mSellazaLogClass != null) mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "Checking registry for settings");
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BradaVex");
                if (key != null) {
                    Object oValue = key.GetValue("IgnoreCertError");
                    if (oValue != null) {
                        if (mSellazaLogClass != null) mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "Value: " + oValue.ToString());
                        // The value is cast to int, so only a DWORD of 1 enables this. A string
                        // value throws here and is logged by the catch.
                        if ((int)oValue == 1) {
                            // The host stays null when urlStr is not an absolute URI. The callback
                            // then accepts only certificates that have no policy errors.
                            string ignoreCertHost = null;
                            Uri exchangeUri;
                            if (Uri.TryCreate(urlStr, UriKind.Absolute, out exchangeUri)) {
                                ignoreCertHost = exchangeUri.Host;
                            }
                            // The callback is set on ServicePointManager, so it applies to every
                            // HTTPS request in the process, not only to this binding. A
                            // certificate with errors passes only when the sender is an
                            // HttpWebRequest whose host matches the Exchange host, ignoring case.
                            // For example, a name mismatch on the Exchange host is accepted, but
                            // the same error on any other host is rejected.
                            ServicePointManager.ServerCertificateValidationCallback =
                                                        delegate(object senderX, X509Certificate certificate,
                                                         X509Chain chain, SslPolicyErrors sslPolicyErrors) {
                                                            if (sslPolicyErrors == SslPolicyErrors.None) {
                                                                return true;
                                                            }
                                                            HttpWebRequest request = senderX as HttpWebRequest;
                                                            return (request != null) && (ignoreCertHost != null) &&
                                                                string.Equals(request.RequestUri.Host, ignoreCertHost, StringComparison.OrdinalIgnoreCase);
                                                        };
                            if (mSellazaLogClass != null) mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "Ignoring invalid certificate errors");
                        }
                    }
                    key.Close();
                }
            } catch (Exception ex) {
                LogException(ex, "Error checking registry for settings", 0);
            }

            try {
                if (mSellazaLogClass != null) {
                    mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "__________________________________________________________________________________________________");
                    mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "");
                    if ((primarySmtpAddress != null) && (primarySmtpAddress.Length > 0)) {
                        mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "Connect(" + primarySmtpAddress + ") as " + authUserNameStr);
                    } else {
                        mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "Connect(" + authUserNameStr + ") as self");
                    }
                    mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "Url: " + urlStr + " domain: " + authDomainStr);
                }

                // The binding is created once and kept. The version, url, credentials and
                // impersonation below are reset on every call.
                if (mExchangeServiceBinding == null) {
                    mExchangeServiceBinding = new ExchangeServiceBinding();
                }
                if (mExchangeServiceBinding != null) {
                    mExchangeServiceBinding.RequestServerVersionValue = new RequestServerVersion();
                    // Requests use the Exchange 2007 SP1 schema. GetVersionStr checks the server's
                    // reported version against the same minimum.
                    mExchangeServiceBinding.RequestServerVersionValue.Version = ExchangeVersionType.Exchange2007_SP1;
                    mExchangeServiceBinding.Url = urlStr;
                    mExchangeServiceBinding.Credentials = new System.Net.NetworkCredential(authUserNameStr, authPasswordStr, authDomainStr);

                    // With an address, requests act on that mailbox through impersonation while
                    // authenticating as authUserNameStr. Without one, impersonation is cleared, so
                    // an earlier impersonated Connect does not carry over.
                    if ((primarySmtpAddress != null) && (primarySmtpAddress.Length > 0)) {
                        mExchangeServiceBinding.ExchangeImpersonation = new ExchangeImpersonationType();
                        mExchangeServiceBinding.ExchangeImpersonation.ConnectingSID = new ConnectingSIDType();
                        mExchangeServiceBinding.ExchangeImpersonation.ConnectingSID.ItemElementName = ItemChoiceType.PrimarySmtpAddress;

                        mExchangeServiceBinding.ExchangeImpersonation.ConnectingSID.Item = primarySmtpAddress;
                    } else {
                        mExchangeServiceBinding.ExchangeImpersonation = null;
                    }

                    // This is the first call to the server, so its result stands for the whole
                    // connection test. Notifications are created only when it returns an id.
                    mDeletedFolderId = GetDeletedFolderId();
                    if (mDeletedFolderId != null) {
                        retBool = true;
                        mNotificationClass = NotificationsClass.Create(this, mSellazaLogClass, mDeletedFolderId);
                    } else {
                        retBool = false;
                    }
                } else {
                    if (mSellazaLogClass != null) {
                        mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_ERROR, "Connect ExchangeServiceBinding null");
                    }
                }
            } catch (Exception ex) {
                LogException(ex, "Connect exception: ", 0);
            }
            return retBool;
        }

        /// <summary>
        /// Disconnects this instance.
        /// </summary>
        public bool Disconnect() {
            // Always returns true.
            bool retBool = true;

            if (mNotificationClass != null) {
                mNotificationClass.Notifications_EndAll();
            }

            if (mExchangeServiceBinding != null) {
                // After this, Connect must run again before any method that calls the server.
                mExchangeServiceBinding.Dispose();
                mExchangeServiceBinding = null;
            }
            // Clears the static logger for all instances, not just this one.
            mSellazaLogClass = null;
            return retBool;
        }

        /// <summary>
        /// Returns true only for a server at 2007 SP1 or later. retInfo is always set, to the
        /// version text or to an error message. ServerVersionInfoValue comes from earlier server
        /// responses through this binding, so it can be null before any call has run.
        /// </summary>
        public bool GetVersionStr(out string retInfo) {
            bool retBool = false;
            if (mExchangeServiceBinding != null) {
                if (mExchangeServiceBinding.ServerVersionInfoValue != null) {
                    retInfo = string.Format("{0}  ({1}.{2}.{3}.{4})", mExchangeServiceBinding.ServerVersionInfoValue.Version, mExchangeServiceBinding.ServerVersionInfoValue.MajorVersion, mExchangeServiceBinding.ServerVersionInfoValue.MinorVersion, mExchangeServiceBinding.ServerVersionInfoValue.MajorBuildNumber, mExchangeServiceBinding.ServerVersionInfoValue.MinorBuildNumber);
                    int majorExchangeVersion = mExchangeServiceBinding.ServerVersionInfoValue.MajorVersion;
                    int minorExchangeVersion = mExchangeServiceBinding.ServerVersionInfoValue.MinorVersion;
                    // Worked cases: 8.1 gives true, 8.0 gives false (the text gets an error line
                    // appended), and 14.0 gives true through the major >= 9 test.
                    if ((majorExchangeVersion >= 8 && minorExchangeVersion >= 1) || majorExchangeVersion >= 9) {
                        retBool = true;
                    } else {
                        retInfo = retInfo + "\nERROR: Exchange Server 2007 SP1 or greater is required.";
                    }
                } else {
                    retInfo = "Error: ServerVersionInfoValue is null.";
                }
            } else {
                retInfo = "Error: Please connect to the Exchange 2007 first.";
            }
            return retBool;
        }

        /// <summary>
        /// A non-empty name stores a new TimeZoneType and returns true. A null or empty name clears
        /// any stored zone and returns false, so passing empty cannot keep an older zone.
        /// </summary>
        public bool SetTimeZone(String newTimeZoneRegName) {
            bool retValue;
            if (newTimeZoneRegName != null) {
                if (newTimeZoneRegName.Length > 0) {
                    mTimeZoneType = new TimeZoneType();
                    mTimeZoneType.TimeZoneName = newTimeZoneRegName;
                    retValue = true;
                } else {
                    mTimeZoneType = null;
                    retValue = false;
                }
            } else {
                mTimeZoneType = null;
                retValue = false;
            }
            return retValue;
        }

        /// <summary>
        /// Logs the exception with the message and, when it is not 0, the field id, and records
        /// it as the last error for GetLastErrorStr. The last error is recorded even when logging
        /// is off.
        /// </summary>
        public void LogException(Exception ex, string msgStr, int fieldId) {
            if (mSellazaLogClass != null) {
                mSellazaLogClass.SellazaLogError(SellazaLogClass.LOG_ERROR, msgStr, ex, fieldId);
            }
            // The stored text joins msgStr and ex.Message with no separator, which is why callers
            // end msgStr with a space or a colon and space.
            SellazaLogClass.SetLastError(msgStr + ex.Message, ex.ToString());
        }

        #endregion Connect_Methods

        #region Find Methods

        /// <summary>
        /// Gets the exchange id of the deleted items folder
        /// </summary>
        public FolderIdType GetDeletedFolderId() {
            // Null is the failure result that Connect tests for.
            FolderIdType retFolderId = null;

            GetFolderType getFolder = new GetFolderType();

            DistinguishedFolderIdType distinguishedFolderId = new DistinguishedFolderIdType();
            distinguishedFolderId.Id = DistinguishedFolderIdNameType.deleteditems;
            getFolder.FolderIds = new BaseFolderIdType[] { distinguishedFolderId };

            FolderResponseShapeType format = new FolderResponseShapeType();
            // IdOnly limits the response to the folder id, the only value used.
            format.BaseShape = DefaultShapeNamesType.IdOnly;
            getFolder.FolderShape = format;

            try {
                GetFolderResponseType response = mExchangeServiceBinding.GetFolder(getFolder);

                ResponseMessageType[] responseMessages = response.ResponseMessages.Items;
                if (Dordetra.mVerboseLogging) {
                    if (mSellazaLogClass != null) {
                        mSellazaLogClass.LogXmlMessage("GetDeletedFolderId", getFolder, response, null);
                    }
                }

                // A non-success message leaves the result null. If more than one folder came back,
                // the last one's id would be kept.
                foreach (ResponseMessageType rmt in responseMessages) {
                    if (rmt.ResponseClass == ResponseClassType.Success) {
                        FolderInfoResponseMessageType firm = rmt as FolderInfoResponseMessageType;

                        foreach (BaseFolderType bft in firm.Folders) {
                            retFolderId = bft.FolderId;
                        }
                    }
                }
            } catch (Exception ex) {
                LogException(ex, "GetDeletedFolderId exception: ", 0);
            }
            return retFolderId;
        }

        /// <summary>
        /// Fetches one item by id in the requested shape, with the body as plain text. Unlike the
        /// other readers, it has no try here, so server and transport errors reach the caller. It
        /// returns null when the first response message is not an item info message, is
        /// unsuccessful or holds no items.
        /// </summary>
        public ItemType GetExtendedRecord(ItemIdType exchangeId, DefaultShapeNamesType desiredProperties) {
            ItemType retItem = null;
            GetItemType itemRequest = new GetItemType();

            itemRequest.ItemShape = new ItemResponseShapeType();
            itemRequest.ItemShape.BaseShape = desiredProperties;
            itemRequest.ItemShape.BodyTypeSpecified = true;
            itemRequest.ItemShape.BodyType = BodyTypeResponseType.Text;             //to get body cleanly

            // Found and loaded contacts are read here whatever type the current conduit has, so
            // every read beyond ids asks for the user fields; other items simply lack them.
            if (desiredProperties != DefaultShapeNamesType.IdOnly) {
                // Four string properties from the Address property set are requested by numeric
                // id. The switch gives slot i the id 32847 + i, so slot 0 gets 32847 and slot 3
                // gets 32850.
                int propCount = 4;
                itemRequest.ItemShape.AdditionalProperties = new BasePathToElementType[propCount];

                for (int i = 0; i < propCount; i++) {
                    PathToExtendedFieldType pathToExtendedProp = new PathToExtendedFieldType();
                    pathToExtendedProp.DistinguishedPropertySetId = DistinguishedPropertySetType.Address;
                    pathToExtendedProp.DistinguishedPropertySetIdSpecified = true;
                    switch (i) {
                        case 0:
                            pathToExtendedProp.PropertyId = 32847;
                            break;
                        case 1:
                            pathToExtendedProp.PropertyId = 32848;
                            break;
                        case 2:
                            pathToExtendedProp.PropertyId = 32849;
                            break;
                        case 3:
                            pathToExtendedProp.PropertyId = 32850;
                            break;
                    }
                    pathToExtendedProp.PropertyIdSpecified = true;
                    pathToExtendedProp.PropertyType = MapiPropertyTypeType.String;
                    itemRequest.ItemShape.AdditionalProperties[i] = pathToExtendedProp;
                }
            }

            // Exactly one id is sent, so only the first response message is read below.
            itemRequest.ItemIds = new ItemIdType[1];
            itemRequest.ItemIds[0] = exchangeId;
            GetItemResponseType response = mExchangeServiceBinding.GetItem(itemRequest);
            ItemInfoResponseMessageType itemInfoResponseMessageType = response.ResponseMessages.Items[0] as ItemInfoResponseMessageType;
            if (itemInfoResponseMessageType != null) {
                if ((itemInfoResponseMessageType.ResponseClass == ResponseClassType.Success) &&
                    (itemInfoResponseMessageType.Items.Items != null) &&
                    (itemInfoResponseMessageType.Items.Items.Length > 0)) {
                    retItem = itemInfoResponseMessageType.Items.Items[0];
                    if (Dordetra.mVerboseLogging) {
                        if (mSellazaLogClass != null) {
                            mSellazaLogClass.LogXmlMessage("GetExtendedRecord", null, null, itemInfoResponseMessageType);
                        }
                    }
                } else {
                    if (mSellazaLogClass != null) {
                        // The failing id and the server's MessageText are both logged to help
                        // trace why the read came back empty.
                        mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_ERROR, "GetExtendedRecord could not find record id: " + exchangeId);
                        mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_ERROR, itemInfoResponseMessageType.MessageText);
                    }
                }
            }
            return retItem;
        }

        /// <summary>
        /// Asks the server for the recurring master of an occurrence or exception and returns the
        /// master's id. Failures are logged and give null.
        /// </summary>
        public ItemIdType GetRecurringMasterFromOccurrenceId(ItemIdType occurrenceId) {
            ItemIdType retItemId = null;
            GetItemType itemRequest = new GetItemType();

            itemRequest.ItemShape = new ItemResponseShapeType();
            // Only the master's id is needed.
            itemRequest.ItemShape.BaseShape = DefaultShapeNamesType.IdOnly;

            // A RecurringMasterItemIdType asks the server to resolve the master from the
            // occurrence's id. The occurrence's change key is passed along with it.
            RecurringMasterItemIdType masterItemId = new RecurringMasterItemIdType();
            masterItemId.OccurrenceId = occurrenceId.Id;
            masterItemId.ChangeKey = occurrenceId.ChangeKey;
            itemRequest.ItemIds = new BaseItemIdType[] { masterItemId };

            try {
                GetItemResponseType response = mExchangeServiceBinding.GetItem(itemRequest);
                if (Dordetra.mVerboseLogging) {
                    if (mSellazaLogClass != null) {
                        mSellazaLogClass.LogXmlMessage("GetRecurringMasterFromOccurrenceId", itemRequest, response, null);
                    }
                }
                ItemInfoResponseMessageType itemInfoResponseMessageType = response.ResponseMessages.Items[0] as ItemInfoResponseMessageType;
                if (itemInfoResponseMessageType != null) {
                    if ((itemInfoResponseMessageType.ResponseClass == ResponseClassType.Success) &&
                        (itemInfoResponseMessageType.Items.Items != null) &&
                        (itemInfoResponseMessageType.Items.Items.Length > 0)) {
                        // Only the master's ItemIdType is returned, which carries its own id and
                        // change key.
                        retItemId = itemInfoResponseMessageType.Items.Items[0].ItemId;
                    } else {
                        if (mSellazaLogClass != null) {
                            mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_ERROR, "GetRecurringMasterFromOccurrenceId could not find master of id: " + occurrenceId.Id);
                            mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_ERROR, itemInfoResponseMessageType.MessageText);
                        }
                    }
                }
            } catch (Exception ex) {
                LogException(ex, "GetRecurringMasterFromOccurrenceId exception: ", 0);
            }
            return retItemId;
        }

        /// <summary>
        /// Returns a date field of the item chosen by sourceList as an OLE Automation date. It
        /// gives 0.0 when there is no item, when the field id is not handled or when the value is
        /// not specified. Most fields are converted to local time, but repeat start and repeat end
        /// are converted to UTC. The field id decides which item type is assumed: 12 reads a
        /// calendar item, 18 a task, and 281 and 282 a contact.
        /// </summary>
        public double GetDoubleField(int fieldId, int sourceList) {
            double retValue = 0.0;            // 12/30/1899 00:00:000
            DateTime dt;
            ItemType item = null;

            item = GetCurrentItem(sourceList);
            if (item != null) {
                switch (fieldId) {
                    case 6:    // CREATED
                        // The creation time is read without a Specified check, unlike the other
                        // fields.
                        dt = item.DateTimeCreated.ToLocalTime();
                        retValue = dt.ToOADate();
                        break;
                    case 7:    // MODIFIED
                        if (item.LastModifiedTimeSpecified) {
                            dt = item.LastModifiedTime.ToLocalTime();
                            retValue = dt.ToOADate();
                        }
                        break;
                    case 10:    // tdTimeStartDate
                        // DateTime(0) has zero ticks, and ToOADate returns 0.0 for that value, so
                        // an unset start still gives 0.0.
                        dt = new DateTime(0);
                        // The test is on the exact type. Any item that is not exactly a
                        // CalendarItemType is read as a task here.
                        if (item.GetType() == typeof(CalendarItemType)) {
                            if (((CalendarItemType)item).StartSpecified) {
                                dt = ((CalendarItemType)item).Start.ToLocalTime();
                            }
                        } else {
                            if (((TaskType)item).StartDateSpecified) {
                                dt = ((TaskType)item).StartDate.ToLocalTime();
                            }
                        }
                        retValue = dt.ToOADate();
                        break;
                    case 9:     // tdAlternateDate
                        // Only a calendar item with OriginalStart set gives a value. Every other
                        // item gives 0.0.
                        dt = new DateTime(0);
                        if ((item.GetType() == typeof(CalendarItemType)) &&
                            (((CalendarItemType)item).OriginalStartSpecified)) {
                            dt = ((CalendarItemType)item).OriginalStart.ToLocalTime();
                            retValue = dt.ToOADate();
                        }
                        break;
                    case 12:    // tdTimeEndDate
                        if (((CalendarItemType)item).EndSpecified) {
                            dt = ((CalendarItemType)item).End.ToLocalTime();
                            retValue = dt.ToOADate();
                        }
                        break;
                    case 15:    // tdTimeReminderDate
                        if (item.ReminderDueBySpecified) {
                            dt = item.ReminderDueBy.ToLocalTime();
                            retValue = dt.ToOADate();
                        }
                        break;
                    case 18:    // tdTimeDueDate
                        if (((TaskType)item).DueDateSpecified) {
                            dt = ((TaskType)item).DueDate.ToLocalTime();
                            retValue = dt.ToOADate();
                        }
                        break;
                    case 281:    // birthday
                        if (((ContactItemType)item).BirthdaySpecified) {
                            dt = ((ContactItemType)item).Birthday.ToLocalTime();
                            retValue = dt.ToOADate();
                        }
                        break;
                    case 282:    // anniversary
                        if (((ContactItemType)item).WeddingAnniversarySpecified) {
                            dt = ((ContactItemType)item).WeddingAnniversary.ToLocalTime();
                            retValue = dt.ToOADate();
                        }
                        break;
                    // Both fields come from the recurrence range (Item1) of a calendar item or
                    // task. Items with no recurrence, or of another type, give 0.0.
                    case 61:    // tdTimeRepeatStart
                    case 62:    // tdTimeRepeatEnd
                        if (item != null) {
                            RecurrenceRangeBaseType recurRange = null;
                            if (item.GetType() == typeof(CalendarItemType)) {
                                if (((CalendarItemType)item).Recurrence != null) {
                                    recurRange = ((CalendarItemType)item).Recurrence.Item1;
                                }
                            } else if (item.GetType() == typeof(TaskType)) {
                                if (((TaskType)item).Recurrence != null) {
                                    recurRange = ((TaskType)item).Recurrence.Item1;
                                }
                            }

                            if (recurRange != null) {
                                if (fieldId == 61) {
                                    // The repeat start is converted to UTC, not local time as the
                                    // other fields are.
                                    dt = recurRange.StartDate.ToUniversalTime();
                                    retValue = dt.ToOADate();
                                } else {
                                    // An end-date range gives its end date. A numbered range gives
                                    // a calendar item's end, taken from its last occurrence when
                                    // the item is a recurring master and from its own End
                                    // otherwise. For tasks with a numbered range, and for ranges
                                    // of any other type, the value stays 0.0.
                                    if (recurRange.GetType() == typeof(EndDateRecurrenceRangeType)) {
                                        dt = ((EndDateRecurrenceRangeType)recurRange).EndDate.ToUniversalTime();
                                        retValue = dt.ToOADate();
                                    } else if (recurRange.GetType() == typeof(NumberedRecurrenceRangeType)) {
                                        if (item.GetType() == typeof(CalendarItemType)) {
                                            if (((CalendarItemType)item).CalendarItemType1 == CalendarItemTypeType.RecurringMaster) {
                                                dt = ((CalendarItemType)item).LastOccurrence.End.ToUniversalTime();
                                                retValue = dt.ToOADate();
                                            } else {
                                                dt = ((CalendarItemType)item).End.ToUniversalTime();
                                                retValue = dt.ToOADate();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;
                }
            }
            return retValue;
        }

        #endregion GetDouble Methods

    }
}
