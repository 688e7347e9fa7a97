/*
 * Creates or updates a permission and its weekly calendar entries, choosing the path by whether
 * iper_ID is set. On update, the calendar rows are replaced only when lstCalendarItems is not
 * null, then every permission field is overwritten. On insert, new IDs come from usp_GetSeedValue,
 * one for the permission and one for each calendar item. Both paths run in a single
 * TransactionScope and report through createResultDataTable. Errors from the seed lookups are
 * rethrown, so the base Execute captures them and the transaction rolls back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace TorveDex.Procedures
{
    public class usp_permissionSet : CProcedureBase
    {
        /// <summary>
        /// A null value selects the insert path; any value selects an update of that existing
        /// permission.
        /// </summary>
        private long? _iper_ID = null;
        private long? _ievn_ID = null;
        private long? _iusr_ID = null;
        private int _iper_Status = 0;
        private string _sper_Plate = null;
        private string _sper_CarColor = null;
        private string _sper_CarType = null;
        private string _sper_Owner = null;
        private string _sper_ContactInfo = null;
        /// <summary>
        /// Non-nullable dates: if left unset, the default DateTime value is written.
        /// </summary>
        private DateTime _dper_From;
        private DateTime _dper_To;
        private string _sper_Limitation = null;
        private string _sper_CustomData = null;
        private string _sper_Note = null;
        private int _iper_Type = 0;
        /// <summary>
        /// On update, null leaves the existing calendar untouched, while an empty list deletes
        /// every existing entry and adds none.
        /// </summary>
        private List<CPermissionCalendarItem> _lstCalendarItems = null;

        public long? iper_ID
        {
            get { return _iper_ID; }
            set { _iper_ID = value; }
        }
        public long? ievn_ID
        {
            get { return _ievn_ID; }
            set { _ievn_ID = value; }
        }
        public long? iusr_ID
        {
            get { return _iusr_ID; }
            set { _iusr_ID = value; }
        }
        public int iper_Status
        {
            get { return _iper_Status; }
            set { _iper_Status = value; }
        }
        public string sper_Plate
        {
            get { return _sper_Plate; }
            set { _sper_Plate = value; }
        }
        public string sper_CarColor
        {
            get { return _sper_CarColor; }
            set { _sper_CarColor = value; }
        }
        public string sper_CarType
        {
            get { return _sper_CarType; }
            set { _sper_CarType = value; }
        }
        public string sper_Owner
        {
            get { return _sper_Owner; }
            set { _sper_Owner = value; }
        }
        public string sper_ContactInfo
        {
            get { return _sper_ContactInfo; }
            set { _sper_ContactInfo = value; }
        }
        public DateTime dper_From
        {
            get { return _dper_From; }
            set { _dper_From = value; }
        }
        public DateTime dper_To
        {
            get { return _dper_To; }
            set { _dper_To = value; }
        }
        public string sper_Limitation
        {
            get { return _sper_Limitation; }
            set { _sper_Limitation = value; }
        }
        public string sper_CustomData
        {
            get { return _sper_CustomData; }
            set { _sper_CustomData = value; }
        }
        public string sper_Note
        {
            get { return _sper_Note; }
            set { _sper_Note = value; }
        }
        public int iper_Type
        {
            get { return _iper_Type; }
            set { _iper_Type = value; }
        }
        public List<CPermissionCalendarItem> lstCalendarItems
        {
            get { return _lstCalendarItems; }
            set { _lstCalendarItems = value; }
        }

        protected override void Execute(GalvoTixDataContext oDC)
        {
            using (TransactionScope oScope = new TransactionScope())
            {
                if (iper_ID != null)
                {
                    // Deletion is only queued here; nothing reaches the database until
                    // SubmitChanges runs below.
                    if (lstCalendarItems != null)
                    {
                        var t = from r in oDC.tblPermissionCalendars where r.per_ID == iper_ID.Value select r;
                        foreach (tblPermissionCalendar oEntity in t)
                        {
                            oDC.tblPermissionCalendars.DeleteOnSubmit(oEntity);
                        }
                    }
                    if (lstCalendarItems != null && lstCalendarItems.Count > 0)
                    {
                        foreach (CPermissionCalendarItem oItem in lstCalendarItems)
                        {
                            // Each calendar item makes its own seed lookup, so three items mean
                            // three calls for "pec" IDs.
                            usp_GetSeedValue oGSV = new usp_GetSeedValue();
                            oGSV.TableCode = "pec";
                            oGSV.Execute();
                            // The nested failure is rethrown so the whole scope rolls back instead
                            // of saving a partial calendar.
                            if (oGSV.oEx != null) throw oGSV.oEx;

                            tblPermissionCalendar oEntity = new tblPermissionCalendar()
                            {
                                pec_ID = oGSV.SeedValue,
                                per_ID = iper_ID.Value,
                                pec_DayOfWeek = (Byte)oItem.pec_DayOfWeek,
                                pec_FromHour = oItem.pec_FromHour,
                                pec_FromMinute = oItem.pec_FromMinute,
                                pec_ToHour = oItem.pec_ToHour,
                                pec_ToMinute = oItem.pec_ToMinute
                            };
                            oDC.tblPermissionCalendars.InsertOnSubmit(oEntity);
                        }
                    }

                    // Single throws when the permission ID does not exist; because the queued
                    // deletes and inserts are not yet submitted, nothing is written.
                    tblPermission oEntityP = oDC.tblPermissions.Where(r => r.per_ID == iper_ID.Value).Single();
                    {
                        oEntityP.per_CarColor = sper_CarColor;
                        oEntityP.per_CarType = sper_CarType;
                        oEntityP.per_ContactInfo = sper_ContactInfo;
                        oEntityP.per_CustomData = sper_CustomData;
                        oEntityP.per_From = dper_From;
                        oEntityP.per_Limitation = sper_Limitation;
                        // Only the modification date is refreshed; the creation date keeps its
                        // stored value.
                        oEntityP.per_ModificationDate = DateTime.Now;
                        oEntityP.per_Note = sper_Note;
                        oEntityP.per_Owner = sper_Owner;
                        oEntityP.per_Plate = sper_Plate;
                        oEntityP.per_Status = iper_Status;
                        oEntityP.per_To = dper_To;
                        // usr_ID is overwritten even when iusr_ID is null.
                        oEntityP.usr_ID = iusr_ID;
                        oEntityP.per_Type = iper_Type;
                    }
                    // One SubmitChanges sends the queued calendar deletes, the calendar inserts
                    // and the permission update together.
                    oDC.SubmitChanges();

                    CResult<long> oResult = new CResult<long>();
                    oResult.Function = (int)CProcedureOperation.opEdit;
                    // The edit result reports 1 as Code rather than the permission ID.
                    oResult.Code = 1;
                    oResult.Message = "Engedély sikeresen módosítva!";
                    oResult.ID_Name = "per_ID";

                    createResultDataTable(oResult);
                }
                else
                {//insert
                    // The new permission's ID is reserved before the entity is built, so the
                    // calendar rows can reference it before anything is submitted.
                    usp_GetSeedValue oGSV = new usp_GetSeedValue();
                    oGSV.TableCode = "per";
                    oGSV.Execute();
                    if (oGSV.oEx != null) throw oGSV.oEx;

                    tblPermission oEntity = new tblPermission()
                    {
                        per_CarColor = sper_CarColor,
                        per_CarType = sper_CarType,
                        per_ContactInfo = sper_ContactInfo,
                        per_CreateDate = DateTime.Now,
                        per_CustomData = sper_CustomData,
                        per_From = dper_From,
                        per_ID = oGSV.SeedValue,
                        per_Limitation = sper_Limitation,
                        per_ModificationDate = DateTime.Now,
                        per_Note = sper_Note,
                        per_Owner = sper_Owner,
                        per_Plate = sper_Plate,
                        per_Status = iper_Status,
                        per_To = dper_To,
                        usr_ID = iusr_ID,
                        per_Type = iper_Type
                    };
                    oDC.tblPermissions.InsertOnSubmit(oEntity);

                    if (lstCalendarItems != null && lstCalendarItems.Count > 0)
                    {
                        foreach (CPermissionCalendarItem oItem in lstCalendarItems)
                        {
                            usp_GetSeedValue oGSV2 = new usp_GetSeedValue();
                            oGSV2.TableCode = "pec";
                            oGSV2.Execute();
                            if (oGSV2.oEx != null) throw oGSV2.oEx;

                            tblPermissionCalendar oEntityC = new tblPermissionCalendar()
                            {
                                pec_ID = oGSV2.SeedValue,
                                per_ID = oGSV.SeedValue,
                                pec_DayOfWeek = (Byte)oItem.pec_DayOfWeek,
                                pec_FromHour = oItem.pec_FromHour,
                                pec_FromMinute = oItem.pec_FromMinute,
                                pec_ToHour = oItem.pec_ToHour,
                                pec_ToMinute = oItem.pec_ToMinute
                            };
                            oDC.tblPermissionCalendars.InsertOnSubmit(oEntityC);
                        }
                    }

                    // The permission and all of its calendar rows are inserted in one submit.
                    oDC.SubmitChanges();

                    CResult<long> oResult = new CResult<long>();
                    oResult.Function = (int)CProcedureOperation.opCreate;
                    // The insert result returns the newly assigned permission ID as Code.
                    oResult.Code = oGSV.SeedValue;
                    oResult.Message = "Új engedély sikeresen rögzítve!";
                    oResult.ID_Name = "per_ID";

                    createResultDataTable(oResult);
                }
                // Reached only when no exception was thrown above, so either path commits as a
                // whole.
                oScope.Complete();
            }
        }
    }
}
