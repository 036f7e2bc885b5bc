// Dordetra
// NotificationsClass
//   mDordetra
//
// mDeletedFolderId = restrict to deleted items
//
using System;
using System.Collections.Generic;
using Dordetra.ExchangeWebServices;

namespace RalteTec
{
	/// <summary>
	/// Collects item ids from pull subscriptions, per conduit, for the sync code to drain. Each
	/// conduit has two subscription slots: [conduitIndex, 0] for create/modify events and
	/// [conduitIndex, 1] for delete/move events.
	/// </summary>
	public class NotificationsClass
	{
		/// <summary>
		/// Supplies the service binding and the item lookups used below. It is dereferenced without
		/// a null check, so it must be set before any subscription call.
		/// </summary>
		protected Dordetra mDordetra; // main class controller
		/// <summary>
		/// Every log call below checks this for null, so logging is optional.
		/// </summary>
		public SellazaLogClass mSellazaLogClass;      // log class controler
		/// <summary>
		/// These two values are also the second index into mSubscribe_ResponseMessage. Callers must
		/// pass 0 or 1, and every entry point rejects anything else.
		/// </summary>
		public const int kAddUpdate_NotificationType = 0;
		public const int kMoveDelete_NotificationType = 1;

		// By default this is deleted Items
		// but should support public folders.
		protected FolderIdType mDeletedFolderId;

		// We need to keep the subscribe response to retrieve the notifications.
		// We only reuire one response per conduit because we only watch 1 folder each.
		private SubscribeResponseMessageType[,] mSubscribe_ResponseMessage = new SubscribeResponseMessageType[4,2];

		// we will want to keep a list of modified items and 
		// build the modified/delete sync lists after we receive the items
		//
		// The modified list will be all items added or updated.
		// The deleted list will be all items added (and not in the skip list).
		// Skip items are the items moved FROM the deleted item to another folder.
		// We are doing a notification on the deleted folder so we will recive
		// creation events but they are actually moves to the deleted folder.
		//
		protected List<string>[]     mNotifications_ModifiedItemsList = new List<string>[4];
		/// <summary>
		/// A null entry means no delete/move subscription has been started for that conduit.
		/// Notifications_Start creates the list and keeps it across later subscriptions.
		/// </summary>
		protected List<string>[]     mNotifications_DeletedItemsList  = new List<string>[4];
		/// <summary>
		/// Each id here cancels exactly one later delete for the same id, and is removed when it is
		/// used.
		/// </summary>
		public List<string>[]      mNotifications_SkipDeletedItemsList = new List<string>[4];

		// ========== ========== ==========
		private NotificationsClass(Dordetra mainDordetra, SellazaLogClass mainSellazaLogClass)
		{
			// Private constructor, so instances are only created from inside this class.
			mDordetra = mainDordetra;
			mSellazaLogClass = mainSellazaLogClass;
		}

		// ========== ========== ==========
		public static NotificationsClass Create(Dordetra mainDordetra, SellazaLogClass mainSellazaLogClass, FolderIdType deletedFolderId)
		{
			NotificationsClass notificationsClass = new NotificationsClass(mainDordetra, mainSellazaLogClass);
			notificationsClass.mDeletedFolderId = deletedFolderId;
			return notificationsClass;
		}

		// ========== ========== ==========
		public bool Notification_AddDeletedItem(int conduitIndex, ItemIdType itemId)
		{
			// Returns true when the id counts as a delete, even if it was already in the list.
			// Returns false when a skip entry consumed it.
			int stringIndex = -1;
			bool passesFilter = false;
			// check to see if this is the skip list first
			if (mNotifications_SkipDeletedItemsList[conduitIndex] != null)
			{
				// Only the first matching skip entry is removed. If an id appears twice in the
				// skip list, it suppresses two deletes.
				stringIndex = mNotifications_SkipDeletedItemsList[conduitIndex].IndexOf(itemId.Id);
				if (stringIndex >= 0)
				{
					passesFilter = false;
					mNotifications_SkipDeletedItemsList[conduitIndex].RemoveAt(stringIndex);
				}
				else
				{
					passesFilter = true; // no match make it delete
				}
			}
			else
			{
				// With no skip list, every id passes. The deleted list must still exist, or the
				// IndexOf below throws.
				passesFilter = true; // no skip list make it delete
			}

			if (passesFilter)
			{
				stringIndex = mNotifications_DeletedItemsList[conduitIndex].IndexOf(itemId.Id);
				// The list holds each id at most once, so repeated delete and move events for one
				// item produce one entry.
				if (stringIndex == -1) // not in list, we need to add it
				{
					mNotifications_DeletedItemsList[conduitIndex].Add(itemId.Id);
					if (mSellazaLogClass != null)
					{
						mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "  \\->Add Id: " + itemId.Id);
					}
				}
				else
				{
					if (mSellazaLogClass != null)
					{
						mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "  " + "\\->Already in list; Id: " + itemId.Id);
					}
				}
			}
			return passesFilter;
		}


		// ========== ========== ==========
		public void Notification_AddItem(int conduitIndex, ItemIdType itemId)
		{
			// check to see if it is already in the list.

			if (mNotifications_ModifiedItemsList[conduitIndex].IndexOf(itemId.Id) == -1)
			{
				// The caller must make sure this conduit's modified list exists, since there is no
				// null check here. A pull guarantees this: only the create/modify subscription
				// delivers these events, and its events are read only when the list exists.
				mNotifications_ModifiedItemsList[conduitIndex].Add(itemId.Id);
				if (mSellazaLogClass != null)
				{
					mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "  \\->Add Id: " + itemId.Id);
				}
			}
			else
			{
				if (mSellazaLogClass != null)
				{
					mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "  " + "\\->Already in list; Id: " + itemId.Id);
				}
			}
		}

		/// <summary>
		/// Drains one id per call, taking from the end, so ids come out newest first. It returns an
		/// empty string when nothing is left, and callers should loop until they get "".
		/// </summary>
		public string GetNextDeleted(int iType)
		{
			string returnString = "";
			int listCount;
			// iType must be one of the four values mapped by SellazaType_To_ArrayIndex. Any other
			// value gives -1, and the array access throws.
			int arrayIndex = SellazaType_To_ArrayIndex(iType);
			if (mNotifications_DeletedItemsList[arrayIndex] != null)
			{
				listCount = mNotifications_DeletedItemsList[arrayIndex].Count;
				if (listCount > 0)
				{
					returnString = mNotifications_DeletedItemsList[arrayIndex][listCount - 1];
					// The id is removed as soon as it is handed out, so a failed sync of that id
					// will not see it again.
					mNotifications_DeletedItemsList[arrayIndex].RemoveAt(listCount - 1); // remove after entry is returned.
					if (mSellazaLogClass != null)
						mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "Delete return Id: " + returnString );
				}
			}
			else
			{
				if (mSellazaLogClass != null)
				{
					mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "Empty deleted item list:" + SellazaConduitIndex.Index_ToString(arrayIndex));
				}
			}
			return returnString;
		}

		// ========== ========== ==========
		public void LogPendingUpdateItems()
		{
			int i;
			int j;
			int listCount;
			// A single id object is reused for every lookup. ChangeKey is cleared each time so
			// that only Id is sent.
			ItemIdType ItemId = new ItemIdType();
			if (mSellazaLogClass != null)
			{
				mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "--- --- --- --- ---\nDump Items to update:");
				for (i = 0; i < 4; i++) // for each conduit
				{
					if (mNotifications_ModifiedItemsList[i] != null)
					{
						listCount = mNotifications_ModifiedItemsList[i].Count;
						if (listCount > 0)
						{
							mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, listCount + " Items modified for " + SellazaConduitIndex.Index_ToString(i));
							for (j = 0; j < listCount; j++)
							{
								ItemId.ChangeKey = null;
								ItemId.Id =  mNotifications_ModifiedItemsList[i][j];
								// This makes one server round trip per listed id. The lookup can
								// return null for items whose id changed after a move.
								ItemType item = mDordetra.GetExtendedRecord(ItemId, DefaultShapeNamesType.Default);
								mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO,   "Id: " + ItemId.Id);
								if (item != null)
								{
									mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO,  " Subject: " + item.Subject);
								}
								else
								{
									mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO,  " Item not found (moves change id)");
								}
							}
						}
					}
					if (mNotifications_DeletedItemsList[i] != null)
					{
						listCount = mNotifications_DeletedItemsList[i].Count;
						if (listCount > 0)
						{
							mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, listCount + " Deleted Items for " + SellazaConduitIndex.Index_ToString(i));
							for (j = 0; j < listCount; j++)
							{
								ItemId.ChangeKey = null;
								ItemId.Id = mNotifications_DeletedItemsList[i][j];
								mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "Id: " + ItemId.Id);
								ItemType item = mDordetra.GetExtendedRecord(ItemId, DefaultShapeNamesType.Default);
								if (item != null)
								{
									mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, " Subject: " + item.Subject);
								}
								else
								{
									mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, " Item not found (moves change id)");
								}
							}
						}
					}
				}
			}
		}

		// ========== ========== ==========
		public static int SellazaType_To_ArrayIndex(int iType)
		{
			// Maps the four conduit type codes to array slots 0 to 3. Any other code returns -1,
			// which the Start, Pull and End methods treat as "do nothing".
			int rVal;
			switch (iType)
			{
				case 65:
					rVal = 0;
					break;

				case 68:
					rVal = 1;
					break;

				case 84:
					rVal = 2;
					break;

				case 77:
					rVal = 3;
					break;

				default:
					rVal = -1;
					break;
			}
			return rVal;
		}

		// ========== ========== ==========
		public int Notifications_Start(int iType, int notificationType)
		{
			// Returns 0 on success and also when nothing was done: an unknown type, an
			// out-of-range notificationType, a null binding, or an existing subscription. Returns
			// -1 only when the subscribe call fails or throws.
			SubscribeType SubscribeRequest;
			SubscribeResponseType SubscribeResponse;
			PullSubscriptionRequestType PullSubscribe;
			BaseFolderIdType[] folderIds;
			DistinguishedFolderIdType distinguishedFolderIdType;
			NotificationEventTypeType[] eventTypes;
			DistinguishedFolderIdNameType ewsFolderType;

			int result = 0;

			int conduitIndex = SellazaType_To_ArrayIndex(iType);

			try
			{
				if ((conduitIndex >= 0) &&
					(mDordetra.mExchangeServiceBinding != null) &&
					(notificationType >= kAddUpdate_NotificationType) &&
					(notificationType <= kMoveDelete_NotificationType))
				{
					// which folder do we watch
					ewsFolderType = mDordetra.SellazaTypeToEwsType(iType);

					// A second Start on the same slot does nothing. Notifications_End must clear
					// the slot before a new subscription can be made.
					if (mSubscribe_ResponseMessage[conduitIndex, notificationType] == null)
					{
						SubscribeRequest = new SubscribeType();
						PullSubscribe = new PullSubscriptionRequestType();
						// We are only watching 1 folder for each conduit.
						folderIds = new BaseFolderIdType[1];
						// We are watching a special folder (ie calendar) (need to support public folders)
						distinguishedFolderIdType = new DistinguishedFolderIdType();
						distinguishedFolderIdType.Id = ewsFolderType;
						folderIds[0] = distinguishedFolderIdType;
						PullSubscribe.FolderIds = folderIds;
						// The event pair depends on notificationType. The create/modify slot and
						// the delete/move slot each need their own Start call.
						eventTypes = new NotificationEventTypeType[2];
						// We have the choice to watch for the creation&modified or delete&moved events
						// We will do both to be safe (ie. dupliate checks are done in moves and delete code)
						if (notificationType == kAddUpdate_NotificationType)
						{
							eventTypes[0] = NotificationEventTypeType.CreatedEvent;
							eventTypes[1] = NotificationEventTypeType.ModifiedEvent;
							PullSubscribe.EventTypes = eventTypes;

							// create the modified list.
							mNotifications_ModifiedItemsList[conduitIndex] = new List<string>();
						}
						else if (notificationType == kMoveDelete_NotificationType)
						{
							eventTypes[0] = NotificationEventTypeType.DeletedEvent;
							eventTypes[1] = NotificationEventTypeType.MovedEvent;
							PullSubscribe.EventTypes = eventTypes;

							// create the delete and skip list.
							if (mNotifications_DeletedItemsList[conduitIndex] == null)
							{
								// The delete and skip lists are created only when missing, so ids
								// already collected survive a resubscribe. The modified list above
								// is replaced on every new subscription.
								mNotifications_DeletedItemsList[conduitIndex] = new List<string>();
							}
							if (mNotifications_SkipDeletedItemsList[conduitIndex] == null)
							{
								mNotifications_SkipDeletedItemsList[conduitIndex] = new List<string>();
							}
						}
						// This is the timeout value on the pull subscription request.
						PullSubscribe.Timeout = 30;
						SubscribeRequest.Item = PullSubscribe;

						// NOTE: the call is associated with the binding.
						SubscribeResponse = mDordetra.mExchangeServiceBinding.Subscribe(SubscribeRequest);
						// Only the first response message is examined, because the request names a
						// single folder.
						if ((SubscribeResponse.ResponseMessages.Items.Length != 0) &&
							(SubscribeResponse.ResponseMessages.Items[0].ResponseClass == ResponseClassType.Success))
						{
							mSubscribe_ResponseMessage[conduitIndex, notificationType] = SubscribeResponse.ResponseMessages.Items[0] as SubscribeResponseMessageType;
							if (mSellazaLogClass != null)
							{
								// "{0}" is concatenated into the text and not formatted, so it
								// appears literally in the log before the id.
								mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "Subscribed for Pull notifications: {0}" + mSubscribe_ResponseMessage[conduitIndex, notificationType].SubscriptionId);
							}
						}
						else
						{
							result = -1;
							mSubscribe_ResponseMessage[conduitIndex, notificationType] = null;
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				if (mSellazaLogClass != null)
				{
					mSellazaLogClass.SellazaLogError(SellazaLogClass.LOG_ERROR, "Notifications_Start exception: ", ex, 0);
				}
				result = -1;
			}
			return result;
		}

		// ========== ========== ==========
		public int Notifications_Pull(int iType, int notificationType)
		{
			// Returns the count of collected ids for the requested list after the pull, 0 when the
			// slot has no subscription, or -1 on an invalid argument or an exception.
			int result = -1;

			int conduitIndex = SellazaType_To_ArrayIndex(iType);

			try
			{
				if ((conduitIndex >= 0) &&
					(notificationType >= kAddUpdate_NotificationType) &&
					(notificationType <= kMoveDelete_NotificationType))
				{
					DistinguishedFolderIdNameType ewsFolderType = mDordetra.SellazaTypeToEwsType(iType);

					GetEventsType GetEventsRequest = new GetEventsType();
					if (mSubscribe_ResponseMessage[conduitIndex, notificationType] != null)
					{
						// Sending the stored watermark makes the server return only events after
						// the last one processed.
						GetEventsRequest.SubscriptionId = mSubscribe_ResponseMessage[conduitIndex, notificationType].SubscriptionId;
						GetEventsRequest.Watermark = mSubscribe_ResponseMessage[conduitIndex, notificationType].Watermark;

						GetEventsResponseType GetEventsResponse = mDordetra.mExchangeServiceBinding.GetEvents(GetEventsRequest);

						if (GetEventsResponse.ResponseMessages.Items.Length != 0)
						{
							if (GetEventsResponse.ResponseMessages.Items[0].ResponseClass == ResponseClassType.Success)
							{
								result = (GetEventsResponse.ResponseMessages.Items).Length; // best guess of # of events.
 
								GetEventsResponseMessageType getEventsResponseMessage = GetEventsResponse.ResponseMessages.Items[0] as GetEventsResponseMessageType;

								// Each subscription's events go to its own list, so that list must exist.
								if (((notificationType == kAddUpdate_NotificationType) ? mNotifications_ModifiedItemsList[conduitIndex] : mNotifications_DeletedItemsList[conduitIndex]) != null)
								{
									for (int i = 0; i < getEventsResponseMessage.Notification.ItemsElementName.Length; i++)
									{
										BaseNotificationEventType baseNotificationEventType = getEventsResponseMessage.Notification.Items[i];

										// The watermark advances on every event, including status
										// events, so the next pull resumes after this one.
										mSubscribe_ResponseMessage[conduitIndex, notificationType].Watermark = baseNotificationEventType.Watermark;

										ItemsChoiceType itemsChoiceType = getEventsResponseMessage.Notification.ItemsElementName[i];
										if (mSellazaLogClass != null)
										{
											if (itemsChoiceType != ItemsChoiceType.StatusEvent)
											{
												mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "Notifications_Pull: " + itemsChoiceType.ToString());
												mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "  \\->Watermark: " + baseNotificationEventType.Watermark);
											}
										}

										if ((itemsChoiceType == ItemsChoiceType.CreatedEvent) ||
											(itemsChoiceType == ItemsChoiceType.DeletedEvent))
										{
											BaseObjectChangedEventType baseObjectChangedEventType = getEventsResponseMessage.Notification.Items[i] as BaseObjectChangedEventType;
											// Only plain item ids are collected. Folder events are
											// logged and skipped.
											if (baseObjectChangedEventType.Item.GetType() == typeof(ItemIdType))
											{
												if (itemsChoiceType == ItemsChoiceType.DeletedEvent)
												{
													Notification_AddDeletedItem(conduitIndex, (ItemIdType)baseObjectChangedEventType.Item);
												}
												else
												{
													Notification_AddItem(conduitIndex, (ItemIdType)baseObjectChangedEventType.Item);
												}
											}
											else
											{
												if (mSellazaLogClass != null)
												{
													mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, " Changed object???: " + baseObjectChangedEventType.Item.GetType().ToString());
												}
											}
										}
										else if (itemsChoiceType == ItemsChoiceType.ModifiedEvent)
										{
											ModifiedEventType modifiedEventType = getEventsResponseMessage.Notification.Items[i] as ModifiedEventType;

											if (modifiedEventType.Item.GetType() == typeof(ItemIdType))
											{
												Notification_AddItem(conduitIndex, (ItemIdType)modifiedEventType.Item);
											}
											else
											{
												if (mSellazaLogClass != null)
												{
													mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, " Modified object???: " + modifiedEventType.Item.GetType().ToString());
												}
											}
										}
										else if (itemsChoiceType == ItemsChoiceType.MovedEvent)
										{
											MovedCopiedEventType movedCopiedEventType = getEventsResponseMessage.Notification.Items[i] as MovedCopiedEventType;

											if (movedCopiedEventType.Item.GetType() == typeof(ItemIdType))
											{
												// we only test the parent fold, because the item 
												// was prob created in the deleted folder, and then moved somewhere else.
												if (movedCopiedEventType.ParentFolderId.Id.CompareTo(mDeletedFolderId.Id) == 0)
												{
													// skip the item if it is in the item list (if skip needed)
													Notification_AddDeletedItem(conduitIndex, (ItemIdType)movedCopiedEventType.Item1);
												}
												else
												{
													if (mSellazaLogClass != null)
													{
														mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "Moved item, but not to deleted Folder.");
													}
												}
											}
											else
											{
												if (mSellazaLogClass != null)
												{
													mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, " Moved object: " + movedCopiedEventType.Item.GetType().ToString());
												}
											}
										}
									}
								}
								else
								{
									if (mSellazaLogClass != null)
									{
										mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_ERROR, "mNotifications_ItemsList[conduitIndex] is null");
									}
								}
							}
						}
						if (notificationType == kAddUpdate_NotificationType)
						{
							// This overwrites the event count set earlier, so the caller gets the
							// pending list size and not the number of events.
							result = mNotifications_ModifiedItemsList[conduitIndex].Count;
						}
						else
						{
							result = mNotifications_DeletedItemsList[conduitIndex].Count;
						}
					}
					else
					{
						result = 0; // no subscribe create/update notifications for this folder type.
					}
				}
			}
			catch (System.Exception ex)
			{
				if (mSellazaLogClass != null)
				{
					mSellazaLogClass.SellazaLogError(SellazaLogClass.LOG_ERROR, "Notifications_Pullexception: ", ex, 0);
				}
				result = -1;
			}

			return result;
		}

		// ========== ========== ==========
		public int Notifications_End(int iType, int notificationType)
		{
			int result = 0;
			int conduitIndex = SellazaType_To_ArrayIndex(iType);

			try
			{
				if ((conduitIndex >= 0) &&
					(notificationType >= kAddUpdate_NotificationType) &&
					(notificationType <= kMoveDelete_NotificationType))
				{
					// Returns 0 when there was nothing to end, and -1 only if the unsubscribe call
					// throws.
					if (mSubscribe_ResponseMessage[conduitIndex, notificationType] != null)
					{
						UnsubscribeType Request = new UnsubscribeType();

						Request.SubscriptionId = mSubscribe_ResponseMessage[conduitIndex, notificationType].SubscriptionId;

						UnsubscribeResponseType Response = mDordetra.mExchangeServiceBinding.Unsubscribe(Request);
						if (Response.ResponseMessages.Items.Length != 0)
						{
							if (Response.ResponseMessages.Items[0].ResponseClass == ResponseClassType.Success)
							{
								// Print the unsubscribe messages.
								Console.WriteLine("Subscribtion {0} unsubscribed successfully", Request.SubscriptionId);
							}
						}
						// The slot is cleared even when the server reports failure, so Start can
						// subscribe again.
						mSubscribe_ResponseMessage[conduitIndex, notificationType] = null;
					}
				}
			}
			catch (System.Exception ex)
			{
				if (mSellazaLogClass != null)
				{
					mSellazaLogClass.SellazaLogError(SellazaLogClass.LOG_ERROR, "Notifications_End exception: ", ex, 0);
				}
				result = -1;
			}
			return result;
		}

		// ========== ========== ==========
		public int Notifications_EndAll()
		{
			// Always returns 0. Individual failures are only logged inside Notifications_End.
			int result = 0;

			// cleanup all conduits
			Notifications_End(65, kAddUpdate_NotificationType);
			// Ends both subscription slots for each of the four conduit types.
			Notifications_End(65, kMoveDelete_NotificationType);
			Notifications_End(68, kAddUpdate_NotificationType);
			Notifications_End(68, kMoveDelete_NotificationType);
			Notifications_End(84, kAddUpdate_NotificationType);
			Notifications_End(84, kMoveDelete_NotificationType);
			Notifications_End(77, kAddUpdate_NotificationType);
			Notifications_End(77, kMoveDelete_NotificationType);

			return result;
		}
	}
}
