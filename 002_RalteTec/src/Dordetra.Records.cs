/*
 * Loads, searches, steps through and writes Exchange Web Services items for a caller that works
 * one record at a time. InitConduit and FindRecords fill two separate lists of summary items,
 * mItemsList and mFind_ItemsList. MoveToRecord picks an index in either list and clears that
 * list's cache, and GetCurrentItem then fetches the full record for that index on first use.
 * Before a commit, one staging call must run: ClearUpdateRecord for a new item, or
 * LoadUpdateRecord, SetItemForUpdate_FromCurrentFindItem or FindExceptionIndex for an existing
 * one. Each of these resets the shared fields mAddItem and mExistingItem and the first change
 * entry in mUpdateItemType. CommitUpdateRecord then creates the item when mAddItem is set, and
 * otherwise updates the staged item, retrying once with a fresh ChangeKey.
 */
using System;
using System.Web.Services.Protocols;
using System.Xml;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace RalteTec
{
	public partial class Dordetra
	{
		////////////////
		// Public methods 

		public int InitConduit( int iType, string excludedCategoriesStr, double filterDate, int conduitFlag )
		{
			// Result codes: -1 when no query runs (filterDate not positive, or no service binding)
			// or the server answers with a non-success class; -2 on any exception; otherwise the
			// number of items kept after category exclusion, plus, for type 68, the modified
			// occurrences appended below.
			int newItems = -1;
			// The cache, index and list are reset first, so a call that queries nothing leaves no
			// stale main list for MoveToRecord, GetNthId or GetCurrentItem to read.
			mCurItem_Extended = null;
			mCurrentItemIndex = 0;
			mItemsList = null;
			try 
			{
				// Parse the Excluded_Categories setting
				char[] separators = { ',' };
				String[] excludedCategories;
				// Empty entries are dropped, so "Personal,,Holiday," gives the two names Personal
				// and Holiday. Names are not trimmed, so "Personal, Holiday" yields " Holiday"
				// with a leading space. A null setting throws here, and the call returns -2.
				excludedCategories = excludedCategoriesStr.Split( separators, StringSplitOptions.RemoveEmptyEntries ); 

				// filterDate is an OLE Automation date, a day count with the time of day as the
				// fraction.
				DateTime fd = System.DateTime.FromOADate(filterDate);
				// A filter date up to and including this cutoff, which is OLE value 4.0, still
				// runs the query but without the modified-time filter. So a filterDate of 2.0
				// fetches the whole folder, while 4.5 filters.
				DateTime fdMin = new DateTime(1900, 1, 3);
				global::Dordetra.ExchangeWebServices.ConstantValueType cvType;
				// Kept in a field for later calls; it also becomes the distinguished folder id
				// that the query below searches.
				mCurrentConduit_EwsItemType = SellazaTypeToEwsType( iType );
				// A filterDate of 0 or less skips the server call entirely and leaves the result
				// at -1 with a null list.
				if(filterDate > 0)
				{
					// Without a binding, nothing is queried or logged and the result stays -1.
					if(null != mExchangeServiceBinding)
					{
						// Find master items - folder only (no exceptions) 
						global::Dordetra.ExchangeWebServices.FindItemType findItemRequest = new global::Dordetra.ExchangeWebServices.FindItemType();
						findItemRequest.ItemShape = new global::Dordetra.ExchangeWebServices.ItemResponseShapeType();
						// FindItem returns summary items. The full record for each item is fetched
						// later, one at a time, through GetExtendedRecord.
						findItemRequest.ItemShape.BaseShape = global::Dordetra.ExchangeWebServices.DefaultShapeNamesType.AllProperties;
						findItemRequest.Traversal = global::Dordetra.ExchangeWebServices.ItemQueryTraversalType.Shallow;
						findItemRequest.ParentFolderIds = new global::Dordetra.ExchangeWebServices.BaseFolderIdType[1];
						// CompareTo must be strictly greater, so a filter date exactly at the
						// cutoff is treated as no filter.
						if(fd.CompareTo(fdMin) > 0)
						{
							// Filter 
							global::Dordetra.ExchangeWebServices.FieldURIOrConstantType fuoctype;
							global::Dordetra.ExchangeWebServices.IsGreaterThanOrEqualToType isgttype;

							global::Dordetra.ExchangeWebServices.PathToUnindexedFieldType ptupType;
							global::Dordetra.ExchangeWebServices.AndType andtp;
							global::Dordetra.ExchangeWebServices.RestrictionType rstctn;
							// Range
							ptupType = new global::Dordetra.ExchangeWebServices.PathToUnindexedFieldType();
							ptupType.FieldURI = global::Dordetra.ExchangeWebServices.UnindexedFieldURIType.itemLastModifiedTime;
							cvType = new global::Dordetra.ExchangeWebServices.ConstantValueType();
							// The local filter time is converted to UTC and written in round-trip
							// XML form, so the server compares it as an absolute instant. For
							// example, local midnight in a zone at UTC+2 is sent as 22:00 of the
							// previous day with a Z suffix.
							cvType.Value = System.Xml.XmlConvert.ToString( fd.ToUniversalTime(), System.Xml.XmlDateTimeSerializationMode.RoundtripKind );
							fuoctype = new global::Dordetra.ExchangeWebServices.FieldURIOrConstantType();
							fuoctype.Item = cvType;
							isgttype = new global::Dordetra.ExchangeWebServices.IsGreaterThanOrEqualToType();
							isgttype.FieldURIOrConstant = fuoctype;
							isgttype.Item = ptupType;
							andtp = new global::Dordetra.ExchangeWebServices.AndType();
							andtp.Items = new global::Dordetra.ExchangeWebServices.SearchExpressionType[1];
							andtp.Items[0] = isgttype;
							rstctn = new global::Dordetra.ExchangeWebServices.RestrictionType();
							// The restriction holds the single LastModifiedTime >= filter
							// comparison, so only items changed at or after the filter time come
							// back.
							rstctn.Item = isgttype;
							findItemRequest.Restriction = rstctn;
						}
						global::Dordetra.ExchangeWebServices.FieldOrderType[] so = new global::Dordetra.ExchangeWebServices.FieldOrderType[1];
						so[0] = new global::Dordetra.ExchangeWebServices.FieldOrderType();
						// Newest changes come first, whether or not a filter was applied. The
						// order of mItemsList, and therefore the meaning of each index the caller
						// uses, follows this sort.
						so[0].Order = global::Dordetra.ExchangeWebServices.SortDirectionType.Descending;
						global::Dordetra.ExchangeWebServices.PathToUnindexedFieldType ptuType = new global::Dordetra.ExchangeWebServices.PathToUnindexedFieldType();
						ptuType.FieldURI = global::Dordetra.ExchangeWebServices.UnindexedFieldURIType.itemLastModifiedTime;
						so[0].Item = ptuType;
						findItemRequest.SortOrder = so;
						global::Dordetra.ExchangeWebServices.DistinguishedFolderIdType mRootFolderId = new global::Dordetra.ExchangeWebServices.DistinguishedFolderIdType();
						mRootFolderId.Id = mCurrentConduit_EwsItemType;
						
						findItemRequest.ParentFolderIds[0] = mRootFolderId;

						// A SOAP or network failure throws here, and the outer catch turns it into
						// -2.
						global::Dordetra.ExchangeWebServices.FindItemResponseType findItemResponse = mExchangeServiceBinding.FindItem(findItemRequest);
						if(true == mVerboseLogging)
						{
							if(mSellazaLogClass != null)
							{
								mSellazaLogClass.LogXmlMessage("InitConduit", findItemRequest, findItemResponse, null);
							}
						}
						
						// This is the expected result from an unfiltered query
						global::Dordetra.ExchangeWebServices.FindItemResponseMessageType findItemResponseMessage = findItemResponse.ResponseMessages.Items[0] as global::Dordetra.ExchangeWebServices.FindItemResponseMessageType;
						// Only the first response message is read, because the request names one
						// folder. Any class other than Success, including Warning, goes to the
						// error branch and leaves the result at -1.
						if( global::Dordetra.ExchangeWebServices.ResponseClassType.Success == findItemResponseMessage.ResponseClass )
						{
							// Get pointer to the found items
							global::Dordetra.ExchangeWebServices.ArrayOfRealItemsType arrayOfRealItems = findItemResponseMessage.RootFolder.Item as global::Dordetra.ExchangeWebServices.ArrayOfRealItemsType;
							// If the search return found data
							if( arrayOfRealItems.Items != null) // count of data
							{
								// The list is a new copy of the returned array, so the removals
								// below do not touch the response object.
								mItemsList = new System.Collections.Generic.List<global::Dordetra.ExchangeWebServices.ItemType>(arrayOfRealItems.Items);
								
								// Remove categories if any are defined
								if(excludedCategories != null)
								{
									// Iterate the list backwards
									int mArrayCnt = mItemsList.Count - 1;
									
									// Parse through each excludedCategory
									int excludedCounter;
									int j;
									int mExcludedCategoriesCnt = excludedCategories.Length;
									
									// Iterate backwards because we will be removing items from the array
									for(int i = mArrayCnt; i >= 0; i--) 
									{
										// Each item's categories are compared with each excluded
										// name using exact, case-sensitive string equality. Items
										// with no categories are always kept.
										String[] cats = mItemsList[i].Categories;
										if(cats != null)
										{
											// Exclusion Counting Loop
											excludedCounter= 0;
											for (j = 0; j < mExcludedCategoriesCnt; j++)
											{
												if( ((System.Collections.IList)cats).Contains( excludedCategories[j] ) )
												{
													// One match is enough to remove the item. With
													// excluded names A and B, an item tagged B and C is
													// dropped.
													excludedCounter++;
												}
											}
											
											// If any item exist in cats that exist in the excluded array, it should get excluded from the sync
											if(excludedCounter > 0 ) 
											{
												// Remove item from mItemsList array
												mItemsList.RemoveAt(i);
											}
										}
									}
								}
								// This count is taken after exclusions, so it can be 0 even though
								// the server returned items.
								newItems = mItemsList.Count;
							}
							else
							{
								// A successful reply with no items array gives a null list and 0,
								// so MoveToRecord then rejects every index.
								mItemsList = null;
								newItems = 0;
							}
						}
						else //if ErrorTimeoutExpired / ErrorSchemaValidation / ErrorInvalidDateTime etc.
						{
							// The main list stays null and the result stays -1; the server's
							// message text is not logged.
							if(mSellazaLogClass != null)
							{
								mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_ERROR, "InitConduit failed.");
							}
						}
					}
				}
				else
				{
                    if (mSellazaLogClass != null)
                    {
                        mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "FindItem skipped (0.0)- no items available for MoveToRecord");
                    }
						
				}
			}
			catch ( Exception e ) 
			{
				// mItemsList is not reset here, so an exception raised after the list was built
				// leaves it readable while the caller sees -2.
				this.LogException ( e, "InitConduit exception: ", 0);
				newItems = -2; 
			}
            
            if (mSellazaLogClass != null)
            {
                // The count is reported only when a list exists and holds items; -1, -2 and 0 all
                // log as zero.
                if (mItemsList != null && newItems > 0)
                {
                    // The type code is printed as a character; for example, 68 appears as D.
                    mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, String.Format("+++ Conduit: {0} - Update Count = {1} +++", (Char)(iType), newItems ));
                }
                else
                {
                    mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, String.Format("--- Conduit: {0} - Update Count = 0 ---", (Char)(iType)));
                }
            }

			// Only type 68 expands recurring masters, and for it every listed item is read as a
			// calendar item.
			if (68 == iType)
			{
				try
				{
					// Adding Exception Logic
	                if (null != mItemsList && newItems > 0)
					{
						global::Dordetra.ExchangeWebServices.CalendarItemType caltype;
						// The bound is the count before expansion, so the appended occurrences are
						// not themselves scanned.
						for (int c =0; c < newItems; c++)
						{
							// Search for recurring items
							caltype = mItemsList[c] as global::Dordetra.ExchangeWebServices.CalendarItemType;
							// Both the Specified flag and the RecurringMaster value are needed.
							// Single items, occurrences and items without a calendar type are left
							// as they are.
							if (caltype.CalendarItemType1Specified && (global::Dordetra.ExchangeWebServices.CalendarItemTypeType.RecurringMaster == caltype.CalendarItemType1))
							{
								if(mVerboseLogging && mSellazaLogClass != null)
								{
									mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "Init - Recurring Master Id:" + caltype.ItemId.Id + "\n" + "Change Key:" + caltype.ItemId.ChangeKey);
								}
								// A separate full fetch of the master is made to read its
								// ModifiedOccurrences list.
								global::Dordetra.ExchangeWebServices.CalendarItemType eventExtended = this.GetExtendedRecord(caltype.ItemId, global::Dordetra.ExchangeWebServices.DefaultShapeNamesType.AllProperties) as global::Dordetra.ExchangeWebServices.CalendarItemType;
								if(eventExtended.ModifiedOccurrences != null)
								{
									// add the exceptions, too...
									global::Dordetra.ExchangeWebServices.OccurrenceInfoType oc = null;
									int cnt = eventExtended.ModifiedOccurrences.Length;
									for(int o = 0; o < cnt ; o++)
									{
										// Each modified occurrence is fetched with IdOnly, so the
										// appended entry carries little beyond its id and change
										// key. GetCurrentItem later fetches its full record like
										// any other item.
										oc = eventExtended.ModifiedOccurrences[o];
										// Get the Exception Items 
										global::Dordetra.ExchangeWebServices.ItemType exc = this.GetExtendedRecord(oc.ItemId, global::Dordetra.ExchangeWebServices.DefaultShapeNamesType.IdOnly);
										// Add to Current List mItemsList
										this.mItemsList.Add(exc);
										if(mVerboseLogging && mSellazaLogClass != null)
										{
											mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, " \\->" + "Init - Excpetion Id:" + exc.ItemId.Id + "\n    " + "Change Key:" + exc.ItemId.ChangeKey);
										}
									}
								}
							}
						}
						// The final count includes the appended occurrences. Three items, one of
						// them a master with two modified occurrences, give 5.
						newItems = this.mItemsList.Count;
						if (mSellazaLogClass != null)
						{
							mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "InitConduit after adding Exceptions cnt=" + newItems.ToString());
						}
					}
				}
				catch ( Exception e )
				{
					// A master or exception that cannot be fetched ends the call like any other exception.
					this.LogException ( e, "InitConduit exception: ", 0);
					// Any occurrences appended before the failure remain in mItemsList, even
					// though the result is -2.
					newItems = -2;
				}
			}
			return newItems;
		}
		
		// A method that returns true for success, false for failure
		public bool MoveToRecord(int iIndex, int sourceList)
		{
			// Selects a row in either list. An index out of range, a null list, the current-item
			// source or an unknown source all return false.
			bool retVal = false;
			switch(sourceList)
			{
				case kMain_SourceList:
					try
					{
						// Clear any cached item
						mCurItem_Extended = null;
						// The cached full record was cleared before this range test, so even a
						// rejected move forces the next GetCurrentItem to fetch again.
						if( mItemsList != null && iIndex >= 0 && iIndex < mItemsList.Count)
						{
							// For example, index 2 of a 3-item list is stored. GetCurrentItem
							// later uses it without a further range check.
							mCurrentItemIndex = iIndex;
							retVal = true;
						}
					}
					catch ( Exception e ) 
					{
						this.LogException( e, "MoveToRecord exception: ", 0); 
					}
				break;
				case kFind_SourceList:
					try
					{
						// Clear any cached item
						mFindItem_Extended = null;
						// The find list keeps its own index and cache, so moving here leaves the
						// main list position untouched.
						if( mFind_ItemsList != null && iIndex >= 0 && iIndex < mFind_ItemsList.Count)
						{
							mFindItem_Index = iIndex;
							retVal = true;
						}
					}
					catch ( Exception e ) 
					{
						this.LogException( e, "MoveToRecord exception: ", 0); 
						
					}
				break;
				case kCurrentItem_SourceList:
					// Cannot Move to a planned/existing record
				break;
			}
			return retVal;
		}

		// A method that returns the id associated with a specific record (empty string on failure)
		public string GetNthId(int iIndex, int sourceList)
		{
			// The id is read straight from the summary item, so no server call is made.
			// Out-of-range indexes, a null list, the current-item source and unknown sources all
			// return the empty string.
			string nthID = "";
			switch(sourceList)
			{
				case kMain_SourceList:
					try
					{
						if( mItemsList != null && iIndex >= 0 && iIndex < mItemsList.Count)
						{
							// Only the Id is returned; the ChangeKey stays on the item.
							nthID = mItemsList[iIndex].ItemId.Id;
						}
					}
					catch ( Exception e ) 
					{
						this.LogException( e, "GetNthId exception: ", 0); 
					}
				break;
				case kFind_SourceList:
					try
					{
						if( mFind_ItemsList != null && iIndex >= 0 && iIndex < mFind_ItemsList.Count)
						{
							nthID = mFind_ItemsList[iIndex].ItemId.Id;
						}
					}
					catch ( Exception e ) 
					{
						this.LogException( e, "GetNthId exception: ", 0); 
					}
				break;
				case kCurrentItem_SourceList:
					// ID of an unsaved report has no meaningful retval
				break;
			}
			return (nthID);
		}
		
		// Get a reference to the cached item (see MoveToRecord)
		protected global::Dordetra.ExchangeWebServices.ItemType GetCurrentItem( int sourceList )
		{
			// Returns null when the list is null or the selected slot holds null. For either list,
			// the full record is fetched once per position and cached until MoveToRecord, or a
			// reload of that list, clears the cache.
			global::Dordetra.ExchangeWebServices.ItemType retVal = null;
			global::Dordetra.ExchangeWebServices.ItemType mFoundItem;
			switch(sourceList)
			{
				case kMain_SourceList:
					if( mCurItem_Extended == null )
					{
						if( mItemsList != null )
						{
							// Obtain the item
							mFoundItem = mItemsList[mCurrentItemIndex];
							if(mFoundItem != null)
							{
								// The fetched record is cached even when null. Because the cache
								// test is for null, a null result is fetched again on the next
								// call.
								retVal = GetExtendedRecord(mFoundItem.ItemId, global::Dordetra.ExchangeWebServices.DefaultShapeNamesType.AllProperties);
								mCurItem_Extended = retVal;
								if(mSellazaLogClass != null)
								{
									mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "GetCurrentItem item - " + LogItemBasicsStr(retVal));
								}
							}
						}
					}
					else
					{
						retVal = mCurItem_Extended;
					}
				break;
				case kFind_SourceList:
					if( mFindItem_Extended == null )
					{
						if( mFind_ItemsList != null )
						{
							// Works like the main-list case, but this fetch is not logged.
							mFoundItem = mFind_ItemsList[mFindItem_Index];
							if(mFoundItem != null)
							{
								retVal = GetExtendedRecord(mFoundItem.ItemId, global::Dordetra.ExchangeWebServices.DefaultShapeNamesType.AllProperties);
								mFindItem_Extended = retVal;
							}
						}
					}
					else
					{
						retVal = mFindItem_Extended;
					}
				break;
				case kCurrentItem_SourceList:
					// Returns whatever LoadUpdateRecord, SetItemForUpdate_FromCurrentFindItem or
					// FindExceptionIndex staged, without a fetch; after ClearUpdateRecord this is
					// null.
					retVal = mExistingItem;
				break;
			}
			return (retVal);
		}

		public bool MoveToRecordById(string sID)
		{
			// Lookup by id is not supported. Every call returns false and leaves both positions
			// unchanged.
			return false;
		}

		// false on error - Prepare for addition or update 
		public bool ClearUpdateRecord( int iType  )
		{
			// Stages a new, empty item for CommitUpdateRecord to create. For the three supported
			// folders mAddItem becomes non-null, so the commit takes the add path.
			bool retVal = true;
			try
			{
				// mUpdateItemType, with at least one ItemChanges entry, must already exist,
				// because its Updates are cleared below.
				mAddItem = null;
				mExistingItem = null; // No point in keeping this around.

				// prepare for updates - clean out all changes
				mUpdateItemType.ItemChanges[0].Updates = null;

				// Get Prepared in case updates involve just changing a recurrence (e.g. changing the end time)
				mUpdateRecurrence = null;
				mRecurrenceRange = null;

				// The folder type decides both which item class is built here and which folder
				// Commit_AddRecord saves into.
				mAddUpdate_EwsItemType = SellazaTypeToEwsType( iType );
				// Instantiate a corresponding EWS object
				switch ( mAddUpdate_EwsItemType )
				{
					case global::Dordetra.ExchangeWebServices.DistinguishedFolderIdNameType.calendar:
						// A new calendar item starts with the machine's local standard time zone
						// name. Commit_AddRecord replaces that zone when mTimeZoneType has been
						// set.
						TimeZone tz = TimeZone.CurrentTimeZone;
						global::Dordetra.ExchangeWebServices.CalendarItemType ct = new global::Dordetra.ExchangeWebServices.CalendarItemType();
						ct.MeetingTimeZone = new global::Dordetra.ExchangeWebServices.TimeZoneType();
						ct.MeetingTimeZone.TimeZoneName = tz.StandardName;
						mAddItem = ct;
					break;
						
					case global::Dordetra.ExchangeWebServices.DistinguishedFolderIdNameType.contacts:
                        mAddItem = new global::Dordetra.ExchangeWebServices.ContactItemType();
					break;
						
					case global::Dordetra.ExchangeWebServices.DistinguishedFolderIdNameType.tasks:
                        mAddItem = new global::Dordetra.ExchangeWebServices.TaskType();
                            break;

					default:
						// Any other folder type leaves nothing staged and returns false.
						retVal = false;
						mAddItem = null;
						break;
				}
			}
			catch ( Exception e ) 
			{
				this.LogException( e, "ClearUpdateRecord exception: ", 0);
			}
			return (retVal);
		}
		
		// true success, false failure -- Get ready to work with an existing record - called after MoveToRecord()
		public bool LoadUpdateRecord ( int iType, string idStr )
		{	
			// Stages an existing item, found by id, for update. Success means the full record was
			// fetched and its id, with the ChangeKey from that fetch, became the target of the
			// single change entry.
			bool retVal = false;
			global::Dordetra.ExchangeWebServices.ItemIdType itemId = new global::Dordetra.ExchangeWebServices.ItemIdType();
			try
			{
				mAddItem = null;
				mExistingItem = null;
				// prepare for updates - clean out all changes
				mUpdateItemType.ItemChanges[0].Updates = null;

				mUpdateRecurrence = null;
				mRecurrenceRange = null;

				mAddUpdate_EwsItemType = SellazaTypeToEwsType( iType );

				itemId.Id = idStr;
				// The record is fetched from the server here, so the ChangeKey targeted comes from
				// this fetch. A null return leaves the result false and nothing targeted.
				mExistingItem = GetExtendedRecord ( itemId, global::Dordetra.ExchangeWebServices.DefaultShapeNamesType.AllProperties );

				if( null != mExistingItem )
				{
					retVal = true;
					// mAddItem stays null, so CommitUpdateRecord will update this item rather than
					// create a new one.
					mUpdateItemType.ItemChanges[0].Item = mExistingItem.ItemId;
				}
			}
			catch ( Exception e )
			{
				this.LogException( e, "LoadUpdateRecord exception: ", 0);
			}
			return(retVal);
		}

		// true success, false failure -- Get ready to work with an existing record that came from a search- Called after FindRecords
		public bool SetItemForUpdate_FromCurrentFindItem( int iType )
		{	
			// Stages an item the same way LoadUpdateRecord does, but the item is the current row
			// of the find list.
			bool retVal = false;
			try
			{
				mAddItem = null;
				mExistingItem = null;
				mUpdateItemType.ItemChanges[0].Updates = null;
				mUpdateRecurrence = null;
				mRecurrenceRange = null;
				mAddUpdate_EwsItemType = SellazaTypeToEwsType( iType );
				
				// A record already fetched for the current find row is reused, which avoids a
				// second server call. Otherwise GetCurrentItem fetches it and also fills
				// mFindItem_Extended.
				if (mFindItem_Extended != null)
				{
					mExistingItem = mFindItem_Extended;
				}else
				{	
					// Cache mFindItem_Extended to obtain the id of the record to update
					mExistingItem = GetCurrentItem (kFind_SourceList);
				}

				// A null find list, or a null fetch, leaves the result false and the change entry
				// untouched.
				if( null != mExistingItem )
				{
					retVal = true;
					mUpdateItemType.ItemChanges[0].Item = mExistingItem.ItemId;
				}
			}   
			catch ( Exception e )
			{
				this.LogException( e, "SetItemForUpdate_FromCurrentFindItem exception: ", 0);
			}
			return(retVal);
		}
		// FIND

        // -1 error - >=0 the number of records found - Provide filter strings for desired records
		// !!QNX assumed all valid fields were present, UI -> Conduit was responsible for ORs of the words

        public int FindRecords(int iType, string criteriaStr1, string criteriaStr2, string criteriaStr3)
        {
            // Result: the number of items found, 0 when the server returns none, and -1 on a
            // non-success response or on any exception.
            int retVal = -1;
            
            global::Dordetra.ExchangeWebServices.FindItemType findItemRequest = null;
            
			global::Dordetra.ExchangeWebServices.FindItemResponseType findItemResponse = null;
            // The find list, its index and its cache are reset before the query, so a failed
            // search leaves no earlier results behind.
            mFind_ItemsList = null;
            mFindItem_Index = 0;
            mFindItem_Extended = null;
            try
            {
                findItemRequest = new global::Dordetra.ExchangeWebServices.FindItemType();
                findItemRequest.ItemShape = new global::Dordetra.ExchangeWebServices.ItemResponseShapeType();
                findItemRequest.ItemShape.BaseShape = global::Dordetra.ExchangeWebServices.DefaultShapeNamesType.AllProperties;
                findItemRequest.Traversal = global::Dordetra.ExchangeWebServices.ItemQueryTraversalType.Shallow;
                findItemRequest.ParentFolderIds = new global::Dordetra.ExchangeWebServices.BaseFolderIdType[1];

                global::Dordetra.ExchangeWebServices.DistinguishedFolderIdType mRootFolderId = new global::Dordetra.ExchangeWebServices.DistinguishedFolderIdType();
                // The same type code chooses the folder here and the filter in the switch below.
                mRootFolderId.Id = SellazaTypeToEwsType(iType);
                
				findItemRequest.ParentFolderIds[0] = mRootFolderId;

                // Restrict the scope of the match by folder type
                global::Dordetra.ExchangeWebServices.RestrictionType restriction = null;

                global::Dordetra.ExchangeWebServices.PathToUnindexedFieldType mUnindexedField = null;
				
				global::Dordetra.ExchangeWebServices.ConstantValueType cvType;
				global::Dordetra.ExchangeWebServices.FindItemResponseMessageType findItemResponseMessage = null;
				//
                switch (iType)
                {
                    // Type 65 searches contact name fields: criteriaStr1 is the surname,
                    // criteriaStr2 the given name, and criteriaStr3 the company.
                    case 65:
                        bool hasFirst, hasLast, hasComp;
						// When we create this collection, know whether or not to and the items
						global::Dordetra.ExchangeWebServices.ContainsExpressionType cntSurnameExpression = null;
						global::Dordetra.ExchangeWebServices.ContainsExpressionType cntGivenExpression = null;
						global::Dordetra.ExchangeWebServices.ContainsExpressionType cntCompanyExpression = null;

                        // A null or empty string counts as absent.
                        hasLast = ((criteriaStr1 != null) && (criteriaStr1.Length > 0));
                        hasFirst = ((criteriaStr2 != null) && (criteriaStr2.Length > 0));
                        hasComp = ((criteriaStr3 != null) && (criteriaStr3.Length > 0));

						// if first and last have text, do the "and" inside the subfilter
                        if( hasLast || hasFirst)
                        {
							 
                            restriction = new global::Dordetra.ExchangeWebServices.RestrictionType();
                            if (hasLast)
                            {
                                mUnindexedField = new global::Dordetra.ExchangeWebServices.PathToUnindexedFieldType();
                                mUnindexedField.FieldURI = global::Dordetra.ExchangeWebServices.UnindexedFieldURIType.contactsSurname;
                                cntSurnameExpression = new global::Dordetra.ExchangeWebServices.ContainsExpressionType();
                                cntSurnameExpression.Item = mUnindexedField;
                                cntSurnameExpression.ContainmentComparison = global::Dordetra.ExchangeWebServices.ContainmentComparisonType.IgnoreCase;
                                cntSurnameExpression.ContainmentComparisonSpecified = true;
                                // FullString with IgnoreCase matches the whole field value
                                // regardless of case, so "smith" finds Smith but not Smithson.
                                cntSurnameExpression.ContainmentMode = global::Dordetra.ExchangeWebServices.ContainmentModeType.FullString;
                                cntSurnameExpression.ContainmentModeSpecified = true;

                                cvType = new global::Dordetra.ExchangeWebServices.ConstantValueType();
                                cvType.Value = criteriaStr1;
                                cntSurnameExpression.Constant = cvType;
                            }
                            if (hasFirst)
                            {
                                // Cotains (BES used strict equal)
                                mUnindexedField = new global::Dordetra.ExchangeWebServices.PathToUnindexedFieldType();
                                mUnindexedField.FieldURI = global::Dordetra.ExchangeWebServices.UnindexedFieldURIType.contactsGivenName;
                                cntGivenExpression = new global::Dordetra.ExchangeWebServices.ContainsExpressionType();
                                cntGivenExpression.Item = mUnindexedField;
                                cntGivenExpression.ContainmentComparison = global::Dordetra.ExchangeWebServices.ContainmentComparisonType.IgnoreCase;
                                cntGivenExpression.ContainmentComparisonSpecified = true;
                                cntGivenExpression.ContainmentMode = global::Dordetra.ExchangeWebServices.ContainmentModeType.FullString;
                                cntGivenExpression.ContainmentModeSpecified = true;
                                cvType = new global::Dordetra.ExchangeWebServices.ConstantValueType();
                                cvType.Value = criteriaStr2;
                                cntGivenExpression.Constant = cvType;
                            }
                            // When both names are present they are combined with And; a single
                            // name becomes the restriction on its own.
                            if (  hasLast && hasFirst )
                            {
								global::Dordetra.ExchangeWebServices.AndType mAnd = new global::Dordetra.ExchangeWebServices.AndType();
																	
								mAnd.Items = new global::Dordetra.ExchangeWebServices.SearchExpressionType[2];
                                mAnd.Items[0] = cntSurnameExpression;
                                mAnd.Items[1] = cntGivenExpression;
                                restriction.Item = mAnd;
                            }
                            else if( hasLast ) // Search by Last Name assigned above
                            {
                                restriction.Item = cntSurnameExpression;
                            }
                            else
                            {
                                restriction.Item = cntGivenExpression;
                            }
                        }
                        // Company only
                        else if (hasComp)
                        {
                            // Cotains (BES used strict equal)
                           
							restriction = new global::Dordetra.ExchangeWebServices.RestrictionType();
                            // The company is used only when neither name is given; when a name is
                            // present, criteriaStr3 is ignored.
                            mUnindexedField = new global::Dordetra.ExchangeWebServices.PathToUnindexedFieldType();
                            mUnindexedField.FieldURI = global::Dordetra.ExchangeWebServices.UnindexedFieldURIType.contactsCompanyName;
                            cntCompanyExpression = new global::Dordetra.ExchangeWebServices.ContainsExpressionType();
                            cntCompanyExpression.Item = mUnindexedField;
                            cntCompanyExpression.ContainmentComparison = global::Dordetra.ExchangeWebServices.ContainmentComparisonType.IgnoreCase;
                            cntCompanyExpression.ContainmentComparisonSpecified = true;
                            cntCompanyExpression.ContainmentMode = global::Dordetra.ExchangeWebServices.ContainmentModeType.FullString;
                            cntCompanyExpression.ContainmentModeSpecified = true;
                            cvType = new global::Dordetra.ExchangeWebServices.ConstantValueType();
                            cvType.Value = criteriaStr3;
                            cntCompanyExpression.Constant = cvType;
                            restriction.Item = cntCompanyExpression;
                        }
                    break;
                
                    // Types 68 and 84 both search the subject field with criteriaStr1;
                    // criteriaStr2 and criteriaStr3 are ignored.
                    case 68:
                        // This is Subject from EWS, formerly 'Summary' in MAPI
                        if (criteriaStr1 != null && criteriaStr1.Length > 0)
                        {
                            // Cotains(BES used strict equal)
                            restriction = new global::Dordetra.ExchangeWebServices.RestrictionType();
                            mUnindexedField = new global::Dordetra.ExchangeWebServices.PathToUnindexedFieldType();
                            mUnindexedField.FieldURI = global::Dordetra.ExchangeWebServices.UnindexedFieldURIType.itemSubject;
                            global::Dordetra.ExchangeWebServices.ContainsExpressionType cntExpression = new global::Dordetra.ExchangeWebServices.ContainsExpressionType();
                            cntExpression.Item = mUnindexedField;
                            cntExpression.ContainmentComparison = global::Dordetra.ExchangeWebServices.ContainmentComparisonType.IgnoreCase;
                            cntExpression.ContainmentComparisonSpecified = true;
                            // Substring mode matches anywhere in the subject, so "lunch" finds
                            // "Team Lunch Friday".
                            cntExpression.ContainmentMode = global::Dordetra.ExchangeWebServices.ContainmentModeType.Substring;
                            cntExpression.ContainmentModeSpecified = true;
                            cvType = new global::Dordetra.ExchangeWebServices.ConstantValueType();
                            cvType.Value = criteriaStr1;
                            cntExpression.Constant = cvType;
                            restriction.Item = cntExpression;
                        }
                    break;
                    case 84:
                        // This is Subject from EWS, formerly 'Summary' in MAPI
                        if (criteriaStr1 != null && criteriaStr1.Length > 0)
                        {
                            // Cotains(BES used strict equal)
                            restriction = new global::Dordetra.ExchangeWebServices.RestrictionType();
                            mUnindexedField = new global::Dordetra.ExchangeWebServices.PathToUnindexedFieldType();
                            mUnindexedField.FieldURI = global::Dordetra.ExchangeWebServices.UnindexedFieldURIType.itemSubject;
                            global::Dordetra.ExchangeWebServices.ContainsExpressionType cntExpression = new global::Dordetra.ExchangeWebServices.ContainsExpressionType();
                            cntExpression.Item = mUnindexedField;
                            cntExpression.ContainmentComparison = global::Dordetra.ExchangeWebServices.ContainmentComparisonType.IgnoreCase;
                            cntExpression.ContainmentComparisonSpecified = true;
                            cntExpression.ContainmentMode = global::Dordetra.ExchangeWebServices.ContainmentModeType.Substring;
                            cntExpression.ContainmentModeSpecified = true;
                            cvType = new global::Dordetra.ExchangeWebServices.ConstantValueType();
                            cvType.Value = criteriaStr1;
                            cntExpression.Constant = cvType;
                            restriction.Item = cntExpression;
                        }
                        break;
                }
                // With no usable criteria, or a type not handled by the switch, no restriction is
                // sent and every item in the folder is returned.
                if ( restriction != null )
                {
                    findItemRequest.Restriction = restriction; 
                }
                else 
                {
                    if (mSellazaLogClass != null)
                    {
                        mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "FindRecords: No filter, all items of the requested type.");
                    }
                }
				
                // There is no null check on the binding here; a null binding throws, is caught
                // below, and gives -1.
                findItemResponse = mExchangeServiceBinding.FindItem(findItemRequest);
                if (true == mVerboseLogging)
                {
                    if (mSellazaLogClass != null)
                    {
                        mSellazaLogClass.LogXmlMessage("FindRecords", findItemRequest, findItemResponse, null);
                    }
                }

                // Only the first response message is read, matching the one folder named in the
                // request.
                findItemResponseMessage = findItemResponse.ResponseMessages.Items[0] as global::Dordetra.ExchangeWebServices.FindItemResponseMessageType;
                if (global::Dordetra.ExchangeWebServices.ResponseClassType.Success == findItemResponseMessage.ResponseClass)
                {
                    global::Dordetra.ExchangeWebServices.ArrayOfRealItemsType arrayOfRealItems = findItemResponseMessage.RootFolder.Item as global::Dordetra.ExchangeWebServices.ArrayOfRealItemsType;
                    // If the search return found data
                    if (arrayOfRealItems.Items != null) // count of data
                    {
						// Search results get no category exclusion and no sort, so they keep the
						// order the server returns.
						mFind_ItemsList = new System.Collections.Generic.List<global::Dordetra.ExchangeWebServices.ItemType>(arrayOfRealItems.Items);
						retVal = mFind_ItemsList.Count;
                    }
                    else
                    {
                        retVal = 0;
                        if (mSellazaLogClass != null)
                        {
                            mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "FindRecords: No items");
                        }
                    }
                }
                else //if ErrorTimeoutExpired / ErrorSchemaValidation / ErrorInvalidDateTime 
                {
                    if (mSellazaLogClass != null)
                    {
                        mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_ERROR, "FindRecords Bad Response: " + findItemResponseMessage.MessageText);
                    }
                    // The server message is recorded as the last error even when no log class
                    // exists, and the result stays -1.
                    SellazaLogClass.SetLastError(findItemResponseMessage.MessageText, findItemResponseMessage.MessageText);
                }
            }
            catch (Exception e)
            {
                this.LogException(e, "FindRecords exception - " + criteriaStr1 + ":", 0);
                if (mSellazaLogClass != null)
                {
                    // Both request and response are logged. The response is null when FindItem
                    // itself threw.
                    mSellazaLogClass.LogXmlMessage("FindRecords", findItemRequest, findItemResponse, null);
                }
            }
            return (retVal);
        }
		public int FindExceptionIndex(string masterIdStr, double targetDate)
        {
            // Finds the occurrence of a recurring master that falls on a given day and, when one
            // is found, stages it for update. The result is whatever the occurrence search
            // returns, or -1 on an exception.
            int retVal = -1;
            
            try
            {	
				global::Dordetra.ExchangeWebServices.CalendarItemType occurrenceResult;
				
				OccurrenceManagerClass OM = new OccurrenceManagerClass();
				
				global::Dordetra.ExchangeWebServices.ItemIdType masterItemId = new global::Dordetra.ExchangeWebServices.ItemIdType();
	            int ExceptionCnt = 1;	// should only be 1 - Use 1 to stop checking after the first find - Actualy never more than 1		            
	           
	            // FindItem
	            DateTime dtTargetDate = System.DateTime.FromOADate(targetDate);
				masterItemId.Id = masterIdStr;
                //remove the hours, minutes and seconds
	            dtTargetDate = dtTargetDate.Date;
                // A positive result means occurrenceResult holds the matching occurrence.
                retVal = OM.FindMatchingOccurrenceDate(this, masterItemId, dtTargetDate, ExceptionCnt, true, true, out occurrenceResult);
                if(retVal > 0)
				{	
					// These assignments match the resets in LoadUpdateRecord. Because mAddItem
					// ends up null, the next CommitUpdateRecord updates this occurrence.
					this.mExistingItem = occurrenceResult;
					this.mUpdateItemType.ItemChanges[0].Item = this.mExistingItem.ItemId;
					// The type is set to calendar directly, since occurrenceResult is a calendar
					// item.
					this.mAddUpdate_EwsItemType = global::Dordetra.ExchangeWebServices.DistinguishedFolderIdNameType.calendar;
					this.mAddItem = null;
					this.mUpdateItemType.ItemChanges[0].Updates = null;
					this.mUpdateRecurrence = null;
					this.mRecurrenceRange = null; 
				}
            }
            catch ( Exception e ) 
			{
				this.LogException( e, "FindRecords_Exceptions exception - " + masterIdStr + ":", 0); 
			}
            return (retVal);
        }
        
		public string CommitUpdateRecord()
		{
			// Returns the item id on success and the empty string on failure. Which path runs
			// depends only on whether mAddItem is set.
			string retVal = "";
			if(null != mAddItem)
			{
				retVal = Commit_AddRecord ( );
			}
			else
			{
				global::Dordetra.ExchangeWebServices.ArrayOfResponseMessagesType msgs = null;
				// msgs carries the server's response messages, which are used below to tell a
				// stale ChangeKey apart from other failures.
				retVal = Commit_UpdateCurrentRecord ( out msgs );
				try
				{
					//If we send 2x changes to the item, we will need do this
					if ( retVal.Length == 0 )									// Update failed
					{
						if(null != msgs)
						{	if(mSellazaLogClass != null)
							{
								mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "Get the ChangeKey and try again.................");
							}
							
							// Only these two ChangeKey errors lead to a retry, and only once. Any
							// other failure returns the empty string.
							if (	(global::Dordetra.ExchangeWebServices.ResponseCodeType.ErrorChangeKeyRequiredForWriteOperations == msgs.Items[0].ResponseCode)
								||	(global::Dordetra.ExchangeWebServices.ResponseCodeType.ErrorInvalidChangeKey == msgs.Items[0].ResponseCode)	)
							{
								// get the updated ChangeKey, and update the update, then try again.
								global::Dordetra.ExchangeWebServices.ItemIdType itemId;
								// This cast yields the same ItemIdType object that the change
								// entry holds, so clearing its ChangeKey also changes what the
								// update will send.
								itemId = (global::Dordetra.ExchangeWebServices.ItemIdType)this.mUpdateItemType.ItemChanges[0].Item;
								// itemId.Id remains the same
								itemId.ChangeKey = null;

								// get the latest record. However, we do not want all the content - just need the ChangeKey.
								global::Dordetra.ExchangeWebServices.ItemType it = this.GetExtendedRecord ( itemId, global::Dordetra.ExchangeWebServices.DefaultShapeNamesType.IdOnly );
								((global::Dordetra.ExchangeWebServices.ItemIdType)(this.mUpdateItemType.ItemChanges[0].Item)).ChangeKey = it.ItemId.ChangeKey;
								
								// The retry reuses the staged changes with the fresh ChangeKey. If
								// it fails again, its empty result is returned without another
								// attempt.
								retVal = Commit_UpdateCurrentRecord ( out msgs );
								if(retVal.Length > 0)
								{
									if(mSellazaLogClass != null)
									{
										mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^");
										mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "The Record was updated after getting an updated ChangeKey (BES will do this)");
										mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^");
									}
								}
							}
						}
					}
				}
				catch ( Exception e ) 
				{
					// An exception during the retry is logged, and the value from the last
					// completed commit attempt is returned.
					this.LogException( e, "CommitUpdateRecord exception: ", 0);
				}
			}
			return(retVal);
		}

		// Helper Routines
		//////

		// New item id on success, empty string on failure - Perform an Add operation
		private string Commit_AddRecord ( )
		{
			// Creates mAddItem in the folder given by mAddUpdate_EwsItemType and returns the new
			// id. It returns the empty string when nothing is staged, when the server refuses, or
			// when a call throws.
			string retVal = "";
			global::Dordetra.ExchangeWebServices.CreateItemResponseType createItemResponse = null;
			LogCurrentCommitItem(); // Log current object here

			if( null != mAddItem )
			{
				try
				{
					// mAdd_CreateItemType is a field reused by every add. Its Items array must
					// already have a first slot, which is overwritten below.
					mAdd_CreateItemType.SavedItemFolderId = new global::Dordetra.ExchangeWebServices.TargetFolderIdType();
					global::Dordetra.ExchangeWebServices.DistinguishedFolderIdType di = new global::Dordetra.ExchangeWebServices.DistinguishedFolderIdType();
					switch ( mAddUpdate_EwsItemType )
					{
						case global::Dordetra.ExchangeWebServices.DistinguishedFolderIdNameType.calendar:
							di.Id = global::Dordetra.ExchangeWebServices.DistinguishedFolderIdNameType.calendar;
							
							// Specify whether this service sends meeting messages when an item is created.
							mAdd_CreateItemType.SendMeetingInvitationsSpecified = true;
							// SendToNone creates the calendar item without sending meeting
							// requests to attendees.
							mAdd_CreateItemType.SendMeetingInvitations = global::Dordetra.ExchangeWebServices.CalendarItemCreateOrDeleteOperationType.SendToNone;
                            
							// if we have a timezone to set
							if ( mTimeZoneType != null )
							{
								((global::Dordetra.ExchangeWebServices.CalendarItemType)mAddItem).MeetingTimeZone = mTimeZoneType;
							}
						break;

						case global::Dordetra.ExchangeWebServices.DistinguishedFolderIdNameType.contacts:
							di.Id = global::Dordetra.ExchangeWebServices.DistinguishedFolderIdNameType.contacts;
							break;
						case global::Dordetra.ExchangeWebServices.DistinguishedFolderIdNameType.tasks:
							di.Id = global::Dordetra.ExchangeWebServices.DistinguishedFolderIdNameType.tasks;
							
							// For tasks the Specified flag is cleared, so the invitation setting
							// is left out of the request.
							mAdd_CreateItemType.SendMeetingInvitationsSpecified = false;
							mAdd_CreateItemType.SendMeetingInvitations = global::Dordetra.ExchangeWebServices.CalendarItemCreateOrDeleteOperationType.SendToNone;
						
							// Log the Task passed to mAdd_CreateItemType
							if (mSellazaLogClass != null)
							{
								mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, this.mAdd_CreateItemType.ToString());
							}
                            break;
						
					}
					mAdd_CreateItemType.SavedItemFolderId.Item = di;
					mAdd_CreateItemType.Items.Items[0] = mAddItem;
					
					createItemResponse = mExchangeServiceBinding.CreateItem(mAdd_CreateItemType);
					
					// Success is judged on the first response message only.
					if ( createItemResponse.ResponseMessages.Items.Length > 0 && createItemResponse.ResponseMessages.Items[0].ResponseClass == global::Dordetra.ExchangeWebServices.ResponseClassType.Success )
					{
						global::Dordetra.ExchangeWebServices.ItemType rit = (createItemResponse.ResponseMessages.Items[0] as global::Dordetra.ExchangeWebServices.ItemInfoResponseMessageType).Items.Items[0];
						retVal = rit.ItemId.Id;
						// After a successful add, mAddItem holds the new id together with its
						// ChangeKey.
						mAddItem.ItemId = rit.ItemId; // returns it just like we passed it in...
						if(mSellazaLogClass != null)
						{
							mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_INFO, "Commit_AddRecord Id: " + retVal + "\n" + "ChangeKey: " + rit.ItemId.ChangeKey);
							if (true == mVerboseLogging)
							{
								mSellazaLogClass.LogXmlMessage("CommitUpdateRecord Add", mAdd_CreateItemType, null, null);
							}	
						}
					}
					else 
					{
						if(mSellazaLogClass != null)
						{
							mSellazaLogClass.SellazaLog(SellazaLogClass.LOG_ERROR, "CommitUpdateRecord Bad Response: " + createItemResponse.ResponseMessages.Items[0].MessageText);
							mSellazaLogClass.LogXmlMessage("CommitUpdateRecord Add fail", mAdd_CreateItemType, createItemResponse, null);
						}
						else
						{
							// The last error is set only when there is no log class; when a log
							// class exists, the message goes to the log instead.
							SellazaLogClass.SetLastError( createItemResponse.ResponseMessages.Items[0].MessageText, createItemResponse.ResponseMessages.Items[0].MessageText );
						}
					}
				}
				catch ( Exception e )
				{
                    this.LogException( e, "CreateItem exception: ", 0);
                    if (mSellazaLogClass != null)
					{
						mSellazaLogClass.LogXmlMessage("CommitUpdateRecord add exception", mAdd_CreateItemType, createItemResponse, null);
					}
				}
			}
			return(retVal);
		}
	}
}
