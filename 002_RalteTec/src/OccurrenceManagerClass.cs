using Dordetra.ExchangeWebServices;

namespace RalteTec
{
	/// <summary>
	/// Searches the occurrences of a recurring master in blocks of kRequestOccursCnt GetItem calls.
	/// The last block is cached between calls on the same instance.
	/// </summary>
	class OccurrenceManagerClass
	{
		/// <summary>
		/// This is the number of occurrences requested per GetItem call. mOccurrenceItemIds is
		/// sized from it once, in the constructor.
		/// </summary>
		static int kRequestOccursCnt = 4;

		private GetItemType mGetItemRequest;
		private OccurrenceItemIdType[] mOccurrenceItemIds;

		private GetItemResponseType mLastResponse;

		// used to determine when to match occurrences and retrieve another block of items IDs
		private int mOccurrenceItemIds_StartIndex;

		// ========== ========== ==========
		public OccurrenceManagerClass()
		{
			var unindexedFieldTuple = new PathToUnindexedFieldType {FieldURI = UnindexedFieldURIType.calendarStart};

			// Only ids plus the start time are requested, which is all the date comparison needs.
			mGetItemRequest = new GetItemType {ItemShape = new ItemResponseShapeType {BaseShape = DefaultShapeNamesType.IdOnly, AdditionalProperties = new PathToUnindexedFieldType[] { unindexedFieldTuple }}};
			mOccurrenceItemIds = new OccurrenceItemIdType[kRequestOccursCnt];
		}

		// ========== ========== ==========
		public int FindMatchingOccurrenceDateIndex(Dordetra dordetraClass, ItemIdType masterCalendarItemId, System.DateTime searchDate_LocalTime, int startOccurIndex, bool ignoreTime, bool reloadArray)
		{
			CalendarItemType returnCalItem;
			// Same search, with the matching calendar item discarded.
			return FindMatchingOccurrenceDate(dordetraClass, masterCalendarItemId, searchDate_LocalTime, startOccurIndex, ignoreTime, reloadArray, out returnCalItem);
		}

		// ========== ========== ==========
		// FindMatchingOccurrenceDate - Use GetItem to get current date & time of current occurrence
		//
		public int FindMatchingOccurrenceDate(Dordetra dordetraClass, ItemIdType masterCalendarItemId, System.DateTime searchDate_LocalTime, int startOccurIndex, bool ignoreTime, bool inReloadArray, out CalendarItemType returnCalendarItem)
		{
			// Returns the matching occurrence index. It returns -1 when the block ran out, or the
			// last occurrence checked was deleted. It returns -2 once an occurrence starts after
			// the search date, -5 on an exception, and -1 if a read error stopped the search.
			int i;
			int occurrence_index = -1;
			bool itemReadOk = true;
			bool doWeNeedToReload = true;
			int currOccurrenceIndex = startOccurIndex;
			// This is a local copy, so a forced reload happens at most once per call.
			var reloadArray = inReloadArray;

			try
			{
				// test the dates/times as UTC
				var searchDate_UTC = ignoreTime ? searchDate_LocalTime.Date : searchDate_LocalTime.ToUniversalTime();

				returnCalendarItem = null;

				// only retrieve a block of item Ids if we didn't already retrieve these items
				// (we may need to reload the array if we aren't finding the right occurrence)
				while (doWeNeedToReload)
				{
					// only retrieve a block of item Ids if we didn't already retrieve these items
					// (we may need to reload the array if we aren't finding the right occurrence)
					if (((0 == mOccurrenceItemIds_StartIndex) || (currOccurrenceIndex < mOccurrenceItemIds_StartIndex) || (currOccurrenceIndex >= (mOccurrenceItemIds_StartIndex + kRequestOccursCnt))) || reloadArray)
					{
						// Build a block of Ids into the masterCalendarItemId structure
						this.BuildIdRequestArray(masterCalendarItemId, currOccurrenceIndex);

						// Complete the GetItem request structure
						mGetItemRequest.ItemIds = mOccurrenceItemIds;

						// make the request
						mLastResponse = dordetraClass.mExchangeServiceBinding.GetItem(mGetItemRequest);

						// clear the reload request (only should be done once)
						reloadArray = false;
						if (Dordetra.mVerboseLogging)
						{
							if (Dordetra.mSellazaLogClass != null)
							{
								Dordetra.mSellazaLogClass.LogXmlMessage("FindMatchingOccuenceDate", mGetItemRequest, mLastResponse, null);
							}
						}
					}

					if (mLastResponse != null)
					{
						// The scan begins at the caller's offset inside the block. For example,
						// with the block at 5 and the index at 7, it starts at slot 2.
						for (i = (currOccurrenceIndex - mOccurrenceItemIds_StartIndex); i < kRequestOccursCnt; i++)
						{
							ResponseMessageType responseMessageType = mLastResponse.ResponseMessages.Items[i];

							// check for the deleted occurrence case
							// ie. System can't find specific ocurrence you asked for
							//
							if (responseMessageType.ResponseCode == ResponseCodeType.ErrorCalendarOccurrenceIsDeletedFromRecurrence)
							{
								// A deleted occurrence is skipped. If it is the last one checked
								// in the block, the search moves on to the next block.
								occurrence_index = -1;
							}
							else
							{
								if (responseMessageType.ResponseCode != ResponseCodeType.NoError)
								{
									// Setting it false stops both the scan and the reload loop.
									itemReadOk = false;
									SellazaLogClass.SetLastError(responseMessageType.MessageText, responseMessageType.MessageText);
									break;
								}
								else
								{
									// Each response is assumed to hold one calendar item, because
									// ItemIds requests one occurrence per slot.
									CalendarItemType testAppointment = (CalendarItemType)((ItemInfoResponseMessageType)(responseMessageType)).Items.Items[0];
									
									// test the dates/times as UTC
									var testStart = ignoreTime ? testAppointment.Start.ToLocalTime().Date : testAppointment.Start;

									if (testStart == searchDate_UTC)
									{
										// occurrence found, break out.
										occurrence_index = mOccurrenceItemIds_StartIndex + i;
										returnCalendarItem = testAppointment;
										break;
									}
									else
									{
										// Outlook visial basic stops testing when the current
										// occurrence is a later date. (Doesn't test all the occurrences).
										if (testStart > searchDate_UTC)
										{
											// occurrence not found - later date, break out.
											occurrence_index = -2;
											// Occurrences come in start order, so a later start
											// means no later index can match.
											doWeNeedToReload = false;
											break;
										}
									}
								}
							}
						}

						// increment the occurrence counter
						// NOTE: only effective if we didn't find the occurrence.
						//       or rollover processing increments this for us.
						if (((-1 == occurrence_index) && (itemReadOk)))
						{
							// "next 4"
							currOccurrenceIndex = mOccurrenceItemIds_StartIndex + kRequestOccursCnt;
						}
						else
						{
							// Reached on a match, on -2, or on a read error.
							doWeNeedToReload = false;
						}
					}
					else
					{
						// error exit
						doWeNeedToReload = false;
					}
				}
			}
			catch (System.Exception exc)
			{
				// The -5 result lets callers tell an exception apart from "not found" (-1 and -2).
				dordetraClass.LogException(exc, "FindMatchingOccuenceDate exception: ", 0);
				returnCalendarItem = null;
				occurrence_index = -5;
			}
			return occurrence_index;
		}
		
		// ========== ========== ==========
		protected void BuildIdRequestArray(ItemIdType masterCalendarItemId, int startOccurIndex)
		{
			// This overwrites the shared id array and records its starting index.
			// FindMatchingOccurrenceDate relies on that index for its cache test.
			int i;
			int currentOccurrenceItemIndex = startOccurIndex;

			// assign the "starting occurrence" array index into the current array (so we can test later)
			mOccurrenceItemIds_StartIndex = startOccurIndex;

			for (i = 0; i < kRequestOccursCnt; i++)
			{
				// Consecutive instance indexes are used. For example, a start of 5 requests
				// occurrences 5, 6, 7 and 8.
				mOccurrenceItemIds[i] = new OccurrenceItemIdType
					{
						// we need to retrieve the current occurrence date and time. (via GetItem)
						RecurringMasterId = masterCalendarItemId.Id,
						ChangeKey = masterCalendarItemId.ChangeKey,
						InstanceIndex = currentOccurrenceItemIndex++
					};
			}
		}
	}
}
