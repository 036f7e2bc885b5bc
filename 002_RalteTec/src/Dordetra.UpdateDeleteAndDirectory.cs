/*
 * Sends a pending item update to an Exchange Web Services (EWS) server, deletes items and
 * recurring-event occurrences, resolves names to e-mail addresses, and lists mailboxes and users
 * from the directory over LDAP. All EWS calls go through mExchangeServiceBinding and write to the
 * optional logger mSellazaLogClass, with full XML dumps only when mVerboseLogging is set. The
 * delete paths add each item id to the per-type skip list in mNotificationClass before the request
 * is sent. Purge first ends both notification streams for the type, then queries the folder,
 * filters by category and hands the survivors to DeleteList. When no logger is present, server
 * failures are stored through the static SellazaLogClass.SetLastError, and GetLastErrorStr reads
 * them back.
 */
using System;
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using System.Collections;
using Dordetra.ExchangeWebServices;
using System.DirectoryServices;
using System.Collections.Generic;


namespace RalteTec
{	
	public partial class Dordetra
	{
		/// <summary>
		/// Sends mUpdateItemType and returns the id of the updated item. It returns an empty string
		/// when the request is null, holds no update, the server reports failure, or an exception
		/// is thrown. The out parameter stays null unless the UpdateItem call itself returned a
		/// response.
		/// </summary>
		private string Commit_UpdateCurrentRecord(out ArrayOfResponseMessagesType returnArrayOfResponseMessagesType)
		{
			string exchange_uid = "";
			UpdateItemResponseType UpdateItemResponse = null;
			SetItemFieldType setItemFieldType = null;
			
			// Runs before the null check on mUpdateItemType; LogCurrentCommitItem catches its own
			// exceptions, so a logging failure does not stop the commit.
			LogCurrentCommitItem();
			returnArrayOfResponseMessagesType = null;
			
			if (mUpdateItemType != null)
			{				
				try
				{
					// Setup the update-ability params if needed
					if (mUpdateRecurrence != null)
					{
						// Now set the Recurrence for appropriate types
						if (mAddUpdate_EwsItemType == DistinguishedFolderIdNameType.calendar)
						{
							// The recurrence pattern (mUpdateRecurrence) and its range
							// (mRecurrenceRange) travel together in one SetItemField change on
							// calendar:Recurrence. For folder types other than calendar and tasks,
							// no recurrence change is pushed.
							setItemFieldType = new SetItemFieldType();
							setItemFieldType.Item1 = new CalendarItemType();
							((CalendarItemType) setItemFieldType.Item1).Recurrence     = new RecurrenceType();
							((CalendarItemType) setItemFieldType.Item1).Recurrence.Item   = mUpdateRecurrence;
							((CalendarItemType) setItemFieldType.Item1).Recurrence.Item1  = mRecurrenceRange;
							setItemFieldType.Item = new PathToUnindexedFieldType();
							((PathToUnindexedFieldType)     setItemFieldType.Item).FieldURI = UnindexedFieldURIType.calendarRecurrence;
							PushChangeItem(setItemFieldType);
						}
						else if (mAddUpdate_EwsItemType == DistinguishedFolderIdNameType.tasks)
						{
							// Tasks use TaskRecurrenceType and the task:Recurrence field, but
							// otherwise build the same shape as the calendar branch.
							setItemFieldType = new SetItemFieldType();
							setItemFieldType.Item1 = new TaskType();
							((TaskType) setItemFieldType.Item1).Recurrence     = new TaskRecurrenceType();
							((TaskType) setItemFieldType.Item1).Recurrence.Item   = mUpdateRecurrence; 
							((TaskType) setItemFieldType.Item1).Recurrence.Item1  = mRecurrenceRange;
							setItemFieldType.Item = new PathToUnindexedFieldType();
							((PathToUnindexedFieldType)     setItemFieldType.Item).FieldURI = UnindexedFieldURIType.taskRecurrence;
							PushChangeItem(setItemFieldType);
						}
						// A missing range is only logged at info level; the recurrence change
						// already pushed still carries a null range.
						if (mRecurrenceRange == null)
						{
							if (mSellazaLogClass != null) mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "Error: No RecurrenceRange was specified, please set at least RecurDurationType and RecurDurationStartDate");
						}
					}
					// Only the first update slot of the first change is checked. Because the time
					// zone change below sits inside this branch, a time zone on its own never
					// causes a request to be sent.
					if (mUpdateItemType.ItemChanges[0].Updates[0] != null)
					{
						if ((mAddUpdate_EwsItemType == DistinguishedFolderIdNameType.calendar) && (mTimeZoneType != null))
						{
							// The meeting time zone is added only for calendar items and only when
							// mTimeZoneType was set.
							setItemFieldType = new SetItemFieldType();
							setItemFieldType.Item1 = new CalendarItemType();
							((CalendarItemType) setItemFieldType.Item1).MeetingTimeZone = mTimeZoneType;
							setItemFieldType.Item = new PathToUnindexedFieldType();
							((PathToUnindexedFieldType)     setItemFieldType.Item).FieldURI = UnindexedFieldURIType.calendarMeetingTimeZone;
							PushChangeItem(setItemFieldType);
						}
						// Sent after every PushChangeItem call, so the request already holds the
						// recurrence and time zone changes.
						UpdateItemResponse = mExchangeServiceBinding.UpdateItem(mUpdateItemType);
						returnArrayOfResponseMessagesType = UpdateItemResponse.ResponseMessages;
						// Success is judged from the first response message only, and the id
						// returned is that of the first item in it.
						if ((UpdateItemResponse.ResponseMessages.Items.Length > 0) && (UpdateItemResponse.ResponseMessages.Items[0].ResponseClass == ResponseClassType.Success))
						{	// UPDATE ITEM SUCCESS PROCESSING
							ItemInfoResponseMessageType updateItemResponseMessageType = UpdateItemResponse.ResponseMessages.Items[0] as ItemInfoResponseMessageType;
							exchange_uid = updateItemResponseMessageType.Items.Items[0].ItemId.Id; 

							if ((mSellazaLogClass != null) && mVerboseLogging)
							{
								mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "CommitUpdateRecord UPDATE " +
									"\nId: " + updateItemResponseMessageType.Items.Items[0].ItemId.Id +
									",\nChangeKey: " + updateItemResponseMessageType.Items.Items[0].ItemId.ChangeKey);
								mSellazaLogClass.LogXmlMessage("CommitUpdateRecord Update", mUpdateItemType, null, null);
							}
						}
						else // UPDATE ITEM FAILURE PROCESSING
						{
							if (mSellazaLogClass != null) 
							{
								mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_ERROR, "Update Item Bad Response: " + UpdateItemResponse.ResponseMessages.Items[0].MessageText);
								mSellazaLogClass.LogXmlMessage("CommitUpdateRecord Update fail", mUpdateItemType, UpdateItemResponse, null);
							}
							else
							{
								// With no logger, the server's message text is stored as both the
								// short and the long description of the last error.
								SellazaLogClass.SetLastError(UpdateItemResponse.ResponseMessages.Items[0].MessageText, UpdateItemResponse.ResponseMessages.Items[0].MessageText);
							}
						}
					}
					else
					{
						if (mSellazaLogClass != null) mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "No updates to Commit");
					}
				}
				catch (Exception ex)
				{
					// The dump includes the request and whatever response was received before the
					// exception, which is null if UpdateItem itself threw.
					LogException(ex, "UpdateItem exception: ", 0);
					if (mSellazaLogClass != null) mSellazaLogClass.LogXmlMessage("UpdateItem Exception", mUpdateItemType, UpdateItemResponse, null);
				}
			}
			else
			{
				if (mSellazaLogClass != null) mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_ERROR, "Commit_UpdateCurrentRecord Null item (mUpdateItemType)!");
			}
			return exchange_uid;
		} // end of Commit_UpdateCurrentRecord

		/// <summary>
		/// Deletes the items in the distinguished folder for iType, except those tagged with a
		/// listed category. It returns the number deleted: 0 when the folder is empty or every item
		/// is spared, and -1 when the query fails or an exception is thrown.
		/// </summary>
		public int Purge(int iType, string excludedCategoriesStr)
		{
			int records_deleted = -1;
			// Splitting drops only empty entries, not spaces: "Work,,Home" gives two names, while
			// "Work, Home" keeps " Home" with its leading space.
			var excludedCategories = excludedCategoriesStr.Split(
				new [] {','}, 
				StringSplitOptions.RemoveEmptyEntries);
			try
			{
				// Stop tracking deleted items or we would fill up the message queue causing multiple long delays
				if (mNotificationClass != null)
				{
					// Both notification streams are ended so the deletions do not flood the queue;
					// this method does not restart them.
					mNotificationClass.Notifications_End(iType, NotificationsClass.kAddUpdate_NotificationType);
					mNotificationClass.Notifications_End(iType, NotificationsClass.kMoveDelete_NotificationType);
				}
				if (mExchangeServiceBinding != null)
				{
					DistinguishedFolderIdNameType queryEwsType = SellazaTypeToEwsType(iType);
				
					FindItemType request = new FindItemType();
					request.ItemShape = new ItemResponseShapeType();
					// Only ids and categories are requested, because only those are needed to
					// filter and delete.
					request.ItemShape.BaseShape = DefaultShapeNamesType.IdOnly;
					request.ItemShape.AdditionalProperties = new BasePathToElementType[1];

					PathToUnindexedFieldType pathToCategories = null;

                    pathToCategories = new PathToUnindexedFieldType();
                    pathToCategories.FieldURI = UnindexedFieldURIType.itemCategories;
                
					request.ItemShape.AdditionalProperties[0] = pathToCategories;		
					// Shallow traversal returns the folder's regular items, not soft-deleted or
					// associated ones. No paging view is set, so a single FindItem call supplies
					// the whole list.
					request.Traversal = ItemQueryTraversalType.Shallow;
					request.ParentFolderIds = new BaseFolderIdType[1];
					DistinguishedFolderIdType folderType = new DistinguishedFolderIdType();
					folderType.Id = queryEwsType;
					request.ParentFolderIds[0] = folderType;

					FindItemResponseType findItemResponse = mExchangeServiceBinding.FindItem(request);
					if (mVerboseLogging && (mSellazaLogClass != null)) mSellazaLogClass.LogXmlMessage("Purge", request, findItemResponse, null);
					// Only the first response message is examined, since the request names a
					// single folder.
					FindItemResponseMessageType responseMessageType = findItemResponse.ResponseMessages.Items[0] as FindItemResponseMessageType;
					if (responseMessageType.ResponseClass == ResponseClassType.Success)
					{	// Query SUCCESS
						records_deleted = 0;
						ArrayOfRealItemsType arrayOfRealItemsType = responseMessageType.RootFolder.Item as ArrayOfRealItemsType;
						if (arrayOfRealItemsType.Items != null)
						{
						    var itemsList = new List<ItemType>(arrayOfRealItemsType.Items);

						    if (excludedCategories != null)
						    {
						        var itemsCnt = itemsList.Count;
						        var excludedCategoriesCnt = excludedCategories.Length; 
						        // The loop walks backwards so that RemoveAt(i) shifts only entries
						        // already visited. With [A,B,C] and B excluded: C is kept at i=2,
						        // B is removed at i=1, and A is kept at i=0.
						        for (int i = itemsCnt-1; i >= 0; i--)
						        {
						            var categories = itemsList[i].Categories;
						            // An item with no categories can never match an exclusion, so
						            // it is always deleted.
						            if (categories != null)
						            {
						                bool match = false;
						                for (int j = 0; (j < excludedCategoriesCnt) && !match; j++)
						                {
						                    // Array IList.Contains uses string equality, so the
						                    // match is exact and case-sensitive: "work" does not
						                    // spare an item tagged "Work".
						                    match = ((IList) categories).Contains(excludedCategories[j]);
						                }
						                if (match)
						                {
						                    itemsList.RemoveAt(i);
						                }
						            }
						        }
						    }
                            // When every item is spared nothing is sent: a server rejects an empty id list.
                            if (itemsList.Count > 0) records_deleted = DeleteList(iType, itemsList, queryEwsType);
					    }
						else
						{
							if (mSellazaLogClass != null) mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "No items");
						}
					}
					else
					{	// Query FAILURE
						if (mSellazaLogClass != null) mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_ERROR, "GetRecordCount failed.");
					}
				}
			}
			catch (Exception ex)
			{
				LogException(ex, "Purge exception: ", 0);
			}
			// The count logged is the value returned, including -1 after a failure.
			if (mSellazaLogClass != null) mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "GetRecordCount() cnt: " + records_deleted);
			return records_deleted;
		} // end of Purge

		/// <summary>
		/// Deletes every item in itemsList with one DeleteItem request. It returns the list size
		/// when the first response message reports success, and -1 on failure or exception. The
		/// count is not confirmed item by item.
		/// </summary>
		public int DeleteList(int iType, List<ItemType> itemsList, DistinguishedFolderIdNameType ewsItemType)
		{
			int cnt = -1;
			try
			{
				int i;
				int trash_cnt = itemsList.Count;
				
				DeleteItemType deleteRequest = new DeleteItemType();
				deleteRequest.ItemIds = new BaseItemIdType[trash_cnt];
				
				for (i=0; i<trash_cnt; i++)
				{
					// Ids are recorded in the type's skip list while the request is built, before
					// it is sent. Nothing is recorded when that slot in the list array is null.
					deleteRequest.ItemIds[i] = itemsList[i].ItemId;

					// The server may delete each item separatly, so update our table with the item id.
					if (mNotificationClass != null)
					{
						int arrayIndex = NotificationsClass.SellazaType_To_ArrayIndex(iType);
						if (mNotificationClass.mNotifications_SkipDeletedItemsList[arrayIndex] != null)
						{
						    mNotificationClass.mNotifications_SkipDeletedItemsList[arrayIndex].Add(itemsList[i].ItemId.Id);
						}
					}
				}
				// Don't send item cancel notices
				if (ewsItemType == DistinguishedFolderIdNameType.calendar)
				{
					// The Specified flag must be set as well, or XmlSerializer leaves the
					// SendMeetingCancellations value out of the request.
					deleteRequest.SendMeetingCancellationsSpecified = true;
					deleteRequest.SendMeetingCancellations = CalendarItemCreateOrDeleteOperationType.SendToNone;
				}
				else if (ewsItemType == DistinguishedFolderIdNameType.tasks)
				{
					// Task deletes apply to all occurrences of a recurring task, not to a single
					// one.
					deleteRequest.AffectedTaskOccurrencesSpecified = true;
					deleteRequest.AffectedTaskOccurrences = AffectedTaskOccurrencesType.AllOccurrences; 
				}

				DeleteItemResponseType deleteItemResponse = mExchangeServiceBinding.DeleteItem(deleteRequest);
				if (mVerboseLogging && (mSellazaLogClass != null)) mSellazaLogClass.LogXmlMessage("DeleteList", deleteRequest, deleteItemResponse, null);

				if ((deleteItemResponse.ResponseMessages.Items.Length > 0) && (deleteItemResponse.ResponseMessages.Items[0].ResponseClass == ResponseClassType.Success))
				{
					cnt = itemsList.Count;
					if (mSellazaLogClass != null) mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "DeleteList Items deleted: " +cnt);
				}
				else
				{
					if (mSellazaLogClass != null) 
					{
						mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_ERROR, "DeleteList Bad Response: " + deleteItemResponse.ResponseMessages.Items[0].MessageText);
						// Here the last error is stored only when a logger exists, the opposite of
						// the update and exception-delete paths.
						SellazaLogClass.SetLastError(deleteItemResponse.ResponseMessages.Items[0].MessageText, deleteItemResponse.ResponseMessages.Items[0].MessageText);
					}
				}	
			}
			catch (Exception ex)
			{
				LogException(ex, "DeleteList exception: ", 0);
			}
			return cnt;
		}

		/// <summary>
		/// Deletes one item by its id string and returns true only when the first response message
		/// reports success. No change key is sent, and an exception yields false.
		/// </summary>
		public bool DeleteById(int iType, string exchangeId)
		{
			bool retBool = false;
			try
			{
				DeleteItemType deleteRequest = new DeleteItemType();
				deleteRequest.ItemIds = new BaseItemIdType[1];
				ItemIdType itemId = new ItemIdType();
				itemId.Id = exchangeId;
				deleteRequest.ItemIds[0] = itemId;
				
				// The server may delete each item separatly, so update our table.
				if (mNotificationClass != null)
				{
					// The id is added to the skip list before the request is sent and stays there
					// whatever the outcome of the delete.
					int arrayIndex = NotificationsClass.SellazaType_To_ArrayIndex(iType);
					if (mNotificationClass.mNotifications_SkipDeletedItemsList[arrayIndex] != null)
					{
						mNotificationClass.mNotifications_SkipDeletedItemsList[arrayIndex].Add(exchangeId);
					}
				}
				
				// Don't send item cancel notices
				if (iType == 68)
				{
					deleteRequest.SendMeetingCancellationsSpecified = true;
					deleteRequest.SendMeetingCancellations = CalendarItemCreateOrDeleteOperationType.SendToNone;
				}
				else if (iType == 84)
				{
					deleteRequest.AffectedTaskOccurrencesSpecified = true;
					deleteRequest.AffectedTaskOccurrences = AffectedTaskOccurrencesType.AllOccurrences; 
				}

				DeleteItemResponseType deleteItemResponse = mExchangeServiceBinding.DeleteItem(deleteRequest);
				// Only the response is dumped; the request argument is passed as null.
				if (mVerboseLogging && (mSellazaLogClass != null)) mSellazaLogClass.LogXmlMessage("DeleteById", null, deleteItemResponse, null);
				if ((deleteItemResponse.ResponseMessages.Items.Length > 0) && (deleteItemResponse.ResponseMessages.Items[0].ResponseClass == ResponseClassType.Success))
				{
					retBool = true;
					if (mSellazaLogClass != null)
					{
						// itemId.ChangeKey is never assigned in this method, so nothing useful
						// follows "ChangeKey" in this log line.
						mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "DeleteById Contact: Id " + itemId.Id + ", ChangeKey " + itemId.ChangeKey);
					}
				}
			}
			catch (Exception ex)
			{
				LogException(ex, "DeleteById exception: ", 0);
			}
			return retBool;
		}

		/*
		 * Convert a tab seperated string of date times into delete exceptions for the mExistingItem
		 * which must be an appointment.
		 */
		public int DeleteExceptionsFromStr_UseExistingItem(string tabSeparatedDateStr)
		{
			// Returns -1 unless mExistingItem's runtime type is exactly CalendarItemType; a
			// subclass fails the GetType equality test.
			int cnt = -1;
			
			if ((mExistingItem != null) && (mExistingItem.GetType() ==  typeof(CalendarItemType)))
			{
				cnt = DeleteExceptionsFromStr((CalendarItemType) mExistingItem, tabSeparatedDateStr);
			}
			return cnt;
		}

		/// <summary>
		/// Turns tab-separated dates into deletions of single occurrences of a recurring master. It
		/// drops dates that are already deleted or modified, sorts the rest, finds each one's
		/// instance index, and sends a single soft delete with no cancellation notices.
		/// </summary>
		protected int DeleteExceptionsFromStr(CalendarItemType masterCalendarItem, string tabSeparatedDateStr)
		{
			int cnt = 0;
			OccurrenceManagerClass occurrenceManagerClass = new OccurrenceManagerClass();
			OccurrenceItemIdType occurrenceItemId;
			DateTime newDateTime, existingOccursDate;
			bool alreadyExceptionedOrModified;
			int i, max,j,exceptionsCnt,minIndex;
			bool noSeekBack = true;
			
			try
			{
				// Weed out any dates already excepted or modified
				ArrayList arrayList = new ArrayList();
				char[] c = {'\t'};
				// Empty entries between consecutive tabs are discarded before parsing.
				string[] tabStr = tabSeparatedDateStr.Split(c, StringSplitOptions.RemoveEmptyEntries);
				max = tabStr.Length;
				for (i=0; i<max; i++)
				{
					alreadyExceptionedOrModified = false;
					try
					{
						// DateTime.Parse follows the current culture. An entry that fails becomes
						// MinValue and is skipped, and it is logged only when it is longer than
						// two characters, so short fragments are ignored silently.
						newDateTime = DateTime.Parse(tabStr[i]);
					}
					catch (Exception ex)
					{
						newDateTime = DateTime.MinValue;
						if ((tabStr[i] != null) && (tabStr[i].Length > 2))
						{
							LogException(ex, "DeleteExceptionsFromStr bad date: " + tabStr[i], 0);
						}
					}
					if (newDateTime > DateTime.MinValue)
					{
						if (masterCalendarItem.DeletedOccurrences != null)
						{
							exceptionsCnt = masterCalendarItem.DeletedOccurrences.Length;
						}
						else
						{
							exceptionsCnt = 0;
						}
						for (j=0; (j<exceptionsCnt) && !alreadyExceptionedOrModified; j++)
						{
							// The existing occurrence's date part (midnight) is compared with the
							// full parsed value. Only input whose time is midnight can match and
							// be filtered out here.
							existingOccursDate = masterCalendarItem.DeletedOccurrences[j].Start.Date;
							if (existingOccursDate.CompareTo(newDateTime) == 0)
							{
								alreadyExceptionedOrModified = true;
							}
						}
						if (!alreadyExceptionedOrModified)
						{
							if (masterCalendarItem.ModifiedOccurrences != null)
							{
								exceptionsCnt = masterCalendarItem.ModifiedOccurrences.Length;
							}
							else
							{
								exceptionsCnt = 0;
							}
							for (j=0; (j<exceptionsCnt) && !alreadyExceptionedOrModified; j++)
							{
								// Modified occurrences are matched on OriginalStart, the slot the
								// occurrence had before it was moved.
								existingOccursDate = masterCalendarItem.ModifiedOccurrences[j].OriginalStart.Date;
								if (existingOccursDate.CompareTo(newDateTime) == 0)
								{
									alreadyExceptionedOrModified = true;
								}
							}
						}
						if (!alreadyExceptionedOrModified)
						{
							arrayList.Add(newDateTime);
						}
					}
				}
				
				// Bail if all the existing exceptions already exist.
				arrayList.Sort();
				max = arrayList.Count;
				if (max > 0)
				{	
					DeleteItemType deleteRequest = new DeleteItemType();
					deleteRequest.ItemIds = new BaseItemIdType[max];

					// Instance indexes in EWS are 1-based, so the search starts at 1.
					minIndex = 1;
					for (i=0; i<max; i++)
					{
						newDateTime = (DateTime) arrayList[i];
						// Don't walk the beginning of the events list over and over for each date, start where
						// we left off.
						exceptionsCnt = occurrenceManagerClass.FindMatchingOccurrenceDateIndex(this, masterCalendarItem.ItemId, newDateTime, minIndex, true, noSeekBack);
						noSeekBack = false;	// The first date should be the earliest, so we don't need to go backwards once set to false.
						// When no index is found, slot i of ItemIds stays null, and the request is
						// still sent with that slot empty.
						if (exceptionsCnt > 0)
						{
							occurrenceItemId = new OccurrenceItemIdType();
							// The master id and change key are taken from mExistingItem, not from
							// the masterCalendarItem parameter.
							occurrenceItemId.RecurringMasterId = mExistingItem.ItemId.Id;
							occurrenceItemId.ChangeKey = mExistingItem.ItemId.ChangeKey;
							occurrenceItemId.InstanceIndex = exceptionsCnt;
							deleteRequest.ItemIds[i] = occurrenceItemId;
							minIndex = exceptionsCnt;
						}
						else
						{
							if (mSellazaLogClass != null) mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_ERROR, "Could not find Excpetion index in master event: " + newDateTime.ToString());
						}
					}
					// Soft delete with no cancellation notices, applied to every occurrence in the
					// request.
					deleteRequest.DeleteType = DisposalType.SoftDelete;
					deleteRequest.SendMeetingCancellationsSpecified = true;
					deleteRequest.SendMeetingCancellations = CalendarItemCreateOrDeleteOperationType.SendToNone;

					DeleteItemResponseType deleteItemResponse = mExchangeServiceBinding.DeleteItem(deleteRequest);
					if (mVerboseLogging && (mSellazaLogClass != null)) mSellazaLogClass.LogXmlMessage("DeleteExceptionsFromStr", null, deleteItemResponse, null);

					if ((deleteItemResponse.ResponseMessages.Items.Length > 0) && (deleteItemResponse.ResponseMessages.Items[0].ResponseClass == ResponseClassType.Success))
					{
						if (mSellazaLogClass != null) mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "Deleted Exceptions: " + tabSeparatedDateStr);
					}
					else
					{
						if (mSellazaLogClass != null) 
						{
							// Failure is logged at info level; the last error is set only when
							// there is no logger.
							mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "DeleteExceptionsFromStr failed" + deleteItemResponse.ResponseMessages.Items[0].MessageText);
						}
						else
						{
							SellazaLogClass.SetLastError(deleteItemResponse.ResponseMessages.Items[0].MessageText, deleteItemResponse.ResponseMessages.Items[0].MessageText);
						}
					}
				}
			}
			catch (Exception ex)
			{
				LogException(ex, "DeleteExceptionsFromStr exception: ", 0);
			}
			
			return cnt;
		}
	
		public int GetLastErrorStr(out string sShortDescription, out string sLongDescription)
		{
			// The last error is held statically in SellazaLogClass, so it is shared by all
			// instances and reflects whichever call set it most recently.
			return SellazaLogClass.GetLastErrorStr(out sShortDescription, out sLongDescription);
		}

		/*
		 * Returns empty string if not found.
		 */
		public string ResolveEmail(string strIn)
		{
			// Returns the first non-empty address among the resolutions. Any response class other
			// than Error is accepted, so a Warning result still yields an address.
			string retStr = "";
			if ((strIn != null) && (strIn.Length > 0))
			{
				if (mExchangeServiceBinding != null)
				{	
					ResolveNamesType resolveNamesType = new ResolveNamesType();
					resolveNamesType.ReturnFullContactData = true;
					resolveNamesType.UnresolvedEntry = strIn;
					ResolveNamesResponseType resolveNamesResponseType = mExchangeServiceBinding.ResolveNames(resolveNamesType);
					if (mVerboseLogging && (mSellazaLogClass != null)) mSellazaLogClass.LogXmlMessage("ResolveEmail", resolveNamesType, resolveNamesResponseType, null);
		
					if ((resolveNamesResponseType.ResponseMessages.Items.Length > 0) && (resolveNamesResponseType.ResponseMessages.Items[0].ResponseClass != ResponseClassType.Error))
					{	// Query SUCCESS
						ResolveNamesResponseMessageType resolveNamesResponseMessageType = resolveNamesResponseType.ResponseMessages.Items[0] as ResolveNamesResponseMessageType;
						foreach (ResolutionType resolutionType in resolveNamesResponseMessageType.ResolutionSet.Resolution)
						{
							retStr = resolutionType.Mailbox.EmailAddress;
							// The loop stops at the first resolution with a non-empty address; if
							// none has one, the result stays empty.
							if (retStr.Length > 0) break;
						}
					}
				}
			}
			return retStr;
		} // end of ResolveEmail

		
		/*	sPattern - pattern of email name to send back.
			Returns:
			Hashtable of (guid, mail) pairs
		*/ 
		public Hashtable GetMailBoxes(string sPattern)
		{
			// Keys are directory-entry Guids and values are mail attribute values. An exception
			// partway through the loop returns the pairs gathered so far.
			Hashtable htList = new Hashtable();

			// An empty pattern becomes "*", which matches any mailnickname.
			if (sPattern == "" || sPattern.Length <= 0)
				sPattern = "*";

			try
			{
				DirectorySearcher searcher = new DirectorySearcher();
				// No search root is given, so the searcher binds to the default directory context.
				// The pattern is escaped with '*' kept, so "sm*" matches nicknames that start with
				// "sm".
				searcher.Filter = String.Format("(& (mailnickname={0})(objectClass=user))", EscapeLdapPattern(sPattern));
				searcher.SearchScope = SearchScope.Subtree;

				// email address will be returned in our search results
				// add any other attributes that you'd want to search on.
				searcher.PropertiesToLoad.Add("mail");
				// Results carry property names only, which is why the mail value is read through
				// GetDirectoryEntry below.
				searcher.PropertyNamesOnly = true;

				// sort the list by their e-mail addresses
				searcher.Sort.Direction = SortDirection.Ascending;
				searcher.Sort.PropertyName = "mail";


				// find all matches
				SearchResultCollection results = searcher.FindAll();
				if (mVerboseLogging && mSellazaLogClass != null) mSellazaLogClass.LogDumpSearch("GetMailBoxes", searcher, results);
			
				foreach (SearchResult result in results)
				{
					// Each GetDirectoryEntry call binds to the directory object again, so every
					// result costs two binds.
					htList.Add(result.GetDirectoryEntry().Guid, result.GetDirectoryEntry().Properties["mail"].Value);
				}

			}
			catch (Exception ex)
			{
				LogException(ex, "GetMailBoxes exception: ", 0);
			}
			
			return htList;
		} // end of GetMailBoxes

		/*
		 * Escapes LDAP filter metacharacters (RFC 4515) in a search pattern,
		 * leaving '*' in place so that wildcard patterns keep working.
		 */
		private static string EscapeLdapPattern(string value)
		{
			// The backslash is replaced first, so the backslashes added by the later replacements
			// are not escaped again. For example, "a(b)" becomes "a\28b\29".
			return value.Replace("\\", "\\5c")
				.Replace("(", "\\28")
				.Replace(")", "\\29")
				.Replace("\0", "\\00");
		}

		public int GetUsers_LastErrCode()
		{
			// The value is 0 after a GetUsers call that succeeded, and is set again by every call.
			return(mGetUsers_lastErr);
		}
		
		/**
		 * GetUsers
		 *
		 * Queries LDAP based on the specified pathname string for a list of user details
		 * including (returned in this order)
		 *	- displayname		'common name' / display name
		 *	- mail				Primary email address
		 *	- name				user name
		 *
		 * @param [in] path - the path for the LDAP server, e.g. "LDAP://ldapserver:389/dc=organization,dc=com"
		 * @param [in] authUserNameStr - the user name to authenticate with
		 * @param [in] authPasswordStr - the password to authenticate with
		 *
		 * @return string - either an error message (if GetUsers_LastErrCode returns non-zero),
		 * or, a list of user details delimited by '<tab>' and '<newline>' characters)
		 */
		
		public string GetUsers(string path, string authUserNameStr, string authPasswordStr)
		{
			string returnStr = "";
			string commonName, emailAddress, userName, uid;
			
			int intLastErr = 0;      // 0 is success
			SearchResultCollection results = null;
			
			try
			{
				// Binds to the given LDAP path with the supplied credentials, using secure
				// authentication.
				DirectoryEntry dirEntry = new DirectoryEntry(path, authUserNameStr, authPasswordStr, AuthenticationTypes.Secure);
				DirectorySearcher searcher = new DirectorySearcher(dirEntry);
				// Matches person user objects only, so other object types are excluded.
				searcher.Filter = "(&(objectClass=user)(objectCategory=Person))";
				
				searcher.PropertiesToLoad.Add("mail");
				searcher.PropertiesToLoad.Add("uid");
				searcher.PropertiesToLoad.Add("name");
				searcher.PropertiesToLoad.Add("displayname"); // note that this is intentionally common name
				
				results = searcher.FindAll();
				
				if (mVerboseLogging && mSellazaLogClass != null) mSellazaLogClass.LogDumpSearch("GetUsers", searcher, results);
				
				
				foreach (SearchResult sr in results)
				{
					// build result string in the format that garsatroDirectory expects; TAB separated, with new lines between resulting rows
					
					emailAddress   = "";
					commonName     = "";
					userName       = "";
					
					ResultPropertyCollection rpc = sr.Properties;
					// Each attribute can hold several values; every inner loop keeps the last one
					// it sees.
					foreach (string propName in rpc.PropertyNames)
					{
						if (propName.CompareTo("mail") == 0)
						{
							foreach (object myCollection in rpc["mail"])
							{
								emailAddress = (string)myCollection;
							}
						}
						else if (propName.CompareTo("uid") == 0)
						{
							foreach (object myCollection in rpc["uid"])
							{
								uid = (string)myCollection;
							}
						}
						else if (propName.CompareTo("displayname") == 0)
						{
							foreach (object myCollection in rpc["displayname"])
							{
								commonName = (string)myCollection;
							}
						}
						else if (propName.CompareTo("name") == 0)
						{
							foreach (object myCollection in rpc["name"])
							{
								userName = (string)myCollection;
							}
						}
					}
					// Users with no mail value are left out. Each kept user adds one row of the
					// form "display\tmail\tname\n".
					if (emailAddress.Length > 0)
					{
						returnStr += String.Format ("{0}\t{1}\t{2}\n", commonName, emailAddress, userName);
					}
				}
			}
			catch (Exception ex)
			{
				LogException(ex, "GetUsers exception: ", 0);
				// On an exception, the rows built so far are replaced by the exception message,
				// and the exception's hash code becomes the error code.
				returnStr   = ex.Message;
				intLastErr  = ex.GetHashCode();
			} 
			
			finally
			{
				// The result collection is disposed whether or not the search succeeded.
				if (results != null)
				{
					results.Dispose();
				}
			}
			// Stored after the finally block runs, so GetUsers_LastErrCode reflects only the
			// latest call.
			mGetUsers_lastErr = intLastErr;
			
			return returnStr;
		} // end of GetUsers
		
		
		/// <summary>
		/// Fetches one item with all properties and logs its subject, the id passed in and the id
		/// returned, so the two ids can be compared. It has no try/catch, so a failing GetItem call
		/// propagates to the caller.
		/// </summary>
		public void Debug_DumpItem(ItemIdType itemId)
		{
			ItemType item = null;
			GetItemType getItemType = new GetItemType();
			getItemType.ItemShape = new ItemResponseShapeType();
			getItemType.ItemShape.BaseShape = DefaultShapeNamesType.AllProperties;
			getItemType.ItemIds = new ItemIdType[1];
			getItemType.ItemIds[0] = itemId;

			GetItemResponseType getItemResponse = mExchangeServiceBinding.GetItem(getItemType);
			ItemInfoResponseMessageType itemInfoResponseMessageType = getItemResponse.ResponseMessages.Items[0] as ItemInfoResponseMessageType;
			
			// If the first response message is not an ItemInfoResponseMessageType, nothing is
			// logged.
			if (itemInfoResponseMessageType != null)
			{
				if ((itemInfoResponseMessageType.ResponseClass == ResponseClassType.Success) 
					&& (itemInfoResponseMessageType.Items.Items != null)
					&& (itemInfoResponseMessageType.Items.Items.Length > 0))
				{
					item = itemInfoResponseMessageType.Items.Items[0];
					if (mSellazaLogClass != null)
					{
						mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "Debug_DumpItem Subject: " + item.Subject);
						mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "Debug_DumpItem passed in id: " + itemId.Id);
						mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "Debug_DumpItem found id: " + item.ItemId.Id);
					}
				}
				else
				{
					if (mSellazaLogClass != null) 
					{
						mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_ERROR, "GetExtendedRecord could not find record id: " + itemId.Id);
						mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_ERROR, itemInfoResponseMessageType.MessageText);
					}
				}
			}
		} // end of Debug_DumpItem
		
		/// <summary>
		/// Logs the pending add item and update request before a commit: a one-line summary
		/// normally, or a full dump when verbose logging is on. It does nothing without a logger.
		/// </summary>
		public void LogCurrentCommitItem() 
		{
			string label = "";
			if (mSellazaLogClass != null) 
			{
				try 
				{
					if (mAddItem != null) 
					{
						if (!mVerboseLogging) 
						{
							mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "Add item - " + LogItemBasicsStr(mAddItem));
						}
						else 
						{
							mSellazaLogClass.DumpItem("Add Item", mAddItem, false);
						}
					}
					// Reading ItemChanges[0] requires mUpdateItemType to be non-null and to hold a
					// change. Otherwise the exception is caught and logged at the end of this
					// method.
					if (mUpdateItemType.ItemChanges[0].Updates != null) 
					{
						if (!mVerboseLogging) 
						{
							// The change target is cast to ItemIdType, so a different target type
							// throws and ends logging through the catch.
							if ((mUpdateItemType.ItemChanges[0].Item != null) && (((ItemIdType) mUpdateItemType.ItemChanges[0].Item).Id != null))
							{
								mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "Update item Id: " + ((ItemIdType) mUpdateItemType.ItemChanges[0].Item).Id.ToString());
							}
							else
							{
								mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "Update unknown item Id");
							}
						}
						else 
						{
							mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "Update items: ");
							foreach (ItemChangeDescriptionType itemChangeDescriptionType in mUpdateItemType.ItemChanges[0].Updates) 
							{
								// For each change, verbose mode logs the field URI when the path
								// is unindexed, and dumps the new item value when the change is a
								// SetItemField.
								if (itemChangeDescriptionType.Item.GetType() == typeof(PathToUnindexedFieldType)) 
								{
									label = ((PathToUnindexedFieldType) itemChangeDescriptionType.Item).FieldURI.ToString();
									mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, label);
								}
								if (itemChangeDescriptionType.GetType() == typeof(SetItemFieldType)) 
								{
									mSellazaLogClass.DumpItem("Update Items", ((SetItemFieldType) itemChangeDescriptionType).Item1, false);
								}
							}
						}
					}
				}
				catch (Exception ex) 
				{
					LogException(ex, "LogCurrentCommitItem exception (duh): ", 0);
				}
			}
		} // end of LogCurrentCommitItem

		public string LogItemBasicsStr(ItemType item) 
		{			
			// Builds a one-line summary: the calendar kind, times and subject; or the given,
			// middle and surname; or the task subject and start; followed by the id. Types are
			// matched exactly, so a subclass gets only the id.
			string retStr = "";
			if (item != null) 
			{
				if (item.GetType() == typeof(CalendarItemType)) 
				{
					if (((CalendarItemType) item).CalendarItemType1Specified) 
					{
						retStr += ((CalendarItemType) item).CalendarItemType1.ToString();
					}
					retStr += " Start: " + ((CalendarItemType) item).Start.ToString();
					retStr += " End: " + ((CalendarItemType) item).End.ToString();
					if (item.Subject != null) 
					{
						retStr += " Event: " + item.Subject;
					}
				}
				if (item.GetType() == typeof(ContactItemType)) 
				{
					if (((ContactItemType) item).GivenName != null) 
					{
						retStr += ((ContactItemType) item).GivenName + " ";
					}
					if (((ContactItemType) item).MiddleName != null) 
					{
						retStr += ((ContactItemType) item).MiddleName + " ";
					}
					if (((ContactItemType) item).Surname != null) 
					{
						retStr += ((ContactItemType) item).Surname + " ";
					}
				} 
				else if (item.GetType() == typeof(TaskType)) 
				{
					if (item.Subject != null) 
					{
						retStr += " Task: " + item.Subject;
					}
					retStr += " Start: " + ((TaskType) item).StartDate.ToString();
				}
				if (item.ItemId != null) 
				{
					// "Id:" has no leading space. A contact reads "Given Surname Id: x" because
					// each name adds a trailing space, while a calendar item reads "Event:
					// SubjectId: x".
					retStr += "Id: " + item.ItemId.Id;
				}
			}
			else 
			{
				// A null item yields "null item" instead of an empty string.
				retStr = "null item";
			}
			return retStr;
		} // end of LogItemBasicsStr
		
	} // end of DordetraClass
	
} // End of namespace
