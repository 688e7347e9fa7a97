/*
 * Writes parking stays for one plate to tblParkings through Execute, which overrides the
 * CProcedureBase hook and receives a GalvoTixDataContext. An arrival first stamps prk_TimeOUT with
 * the current clock on the plate's rows that have neither an out event nor an out time, then
 * inserts a new open row and reports its prk_ID. A departure closes either the row named by
 * iprk_ID or, when that is null or -1, the latest open row for the plate. Closing fills the out
 * event, the out time, the minutes spent, the fee and the lead-out state. Each path ends by
 * passing a CResult to createResultDataTable.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Linq;
using System.Data;
using System.Data.SqlServerCe;

namespace TorveDex.Procedures
{
    /// <summary>
    /// Records a parking event for one plate: an arrival when iDirection is 1, otherwise a
    /// departure that closes an existing stay. All writes run in one transaction scope, so a
    /// failure leaves no partial change.
    /// </summary>
    public class usp_parkingSet : CProcedureBase
    {
        #region Properties
        private string _sprk_PlateNumber;
        public string sprk_PlateNumber
        {
            get { return _sprk_PlateNumber; }
            set { _sprk_PlateNumber = value; }
        }
        private int? _iprk_EventID;
        public int? iprk_EventID
        {
            get { return _iprk_EventID; }
            set { _iprk_EventID = value; }
        }
        private DateTime _dprk_EventTime;
        public DateTime dprk_EventTime
        {
            get { return _dprk_EventTime; }
            set { _dprk_EventTime = value; }
        }
        private int? _iprk_ParkingFee;
        public int? iprk_ParkingFee
        {
            get { return _iprk_ParkingFee; }
            set { _iprk_ParkingFee = value; }
        }
        private int? _iprk_LeadOutState;
        public int? iprk_LeadOutState
        {
            get { return _iprk_LeadOutState; }
            set { _iprk_LeadOutState = value; }
        }
        private int? _iprk_ID;
        public int? iprk_ID
        {
            get { return _iprk_ID; }
            set { _iprk_ID = value; }
        }
        private int? _iprk_TimeSpentIn;
        public int? iprk_TimeSpentIn
        {
            get { return _iprk_TimeSpentIn; }
            set { _iprk_TimeSpentIn = value; }
        }
        private int _iDirection;
        public int iDirection
        {
            get { return _iDirection; }
            set { _iDirection = value; }
        }

        #endregion
        protected override void Execute(GalvoTixDataContext oDC)
        {
            using (System.Transactions.TransactionScope ts = new System.Transactions.TransactionScope())
            {

                // Any iDirection other than 1, including 0 or negative values, is handled as a
                // departure.
                if (iDirection == 1)
                {
                    // These rows get a wall-clock out time, not dprk_EventTime, and keep a null
                    // prk_EventOUT.
                    var plateinout = from r in oDC.tblParkings
                                     where r.prk_PlateNumber == sprk_PlateNumber
                                     where r.prk_EventOUT == null
                                     where r.prk_TimeOUT == null
                                     select r;

                    // Changes to these tracked rows are saved by the same SubmitChanges call as
                    // the insert below.
                    foreach (tblParking prk in plateinout)
                        prk.prk_TimeOUT = DateTime.Now;

                    tblParking oparking = new tblParking()
                    {
                        prk_PlateNumber = sprk_PlateNumber,
                        prk_EventIN = iprk_EventID,
                        prk_TimeIN = dprk_EventTime,
                        prk_Description = null,
                        prk_EventOUT = null,
                        prk_TimeOUT = null,
                        prk_TimeSpentIn = null,
                        prk_LeadOutState = iprk_LeadOutState
                    };

                    oDC.tblParkings.InsertOnSubmit(oparking);
                    oDC.SubmitChanges();

                    // Code is read from oparking after SubmitChanges, so it holds whatever prk_ID
                    // the insert left on the object.
                    CResult<long> res = new CResult<long>() { Function = (int)CProcedureOperation.opCreate, Code = oparking.prk_ID, Message = "Új parkolás sikeresen rögzítve!", ID_Name = "prk_ID" };

                    createResultDataTable<long>(res);
                }
                else
                {
                    string sMessage = "";
                    long? id = null;
                    // ts1 stays zero when the row has no prk_TimeIN, so the computed time spent is
                    // then 0 minutes.
                    TimeSpan ts1 = TimeSpan.Zero;

                    // The value -1 is treated like null: both fall through to the search by plate
                    // number.
                    if (iprk_ID != null && iprk_ID != -1)
                    {
                        // Single throws if no row has this ID, which aborts the scope with no
                        // writes.
                        tblParking oparking = oDC.tblParkings.Single(p => p.prk_ID == iprk_ID);
                        id = oparking.prk_ID;

                        if (iprk_TimeSpentIn == null)
                        {
                            // Example: arrival at 10:00 and an event at 11:30 give 90 minutes; the
                            // int cast truncates toward zero, and an event time earlier than the
                            // arrival yields a negative count.
                            if (oparking.prk_TimeIN != null) ts1 = new TimeSpan(dprk_EventTime.Ticks - oparking.prk_TimeIN.Value.Ticks);
                            oparking.prk_TimeSpentIn = (int)ts1.TotalMinutes;
                        }
                        else oparking.prk_TimeSpentIn = iprk_TimeSpentIn;

                        oparking.prk_EventOUT = iprk_EventID;
                        oparking.prk_TimeOUT = dprk_EventTime;

                        // Comparing a null fee yields false, so a null or negative iprk_ParkingFee
                        // leaves the stored fee unchanged.
                        if (iprk_ParkingFee >= 0) oparking.prk_ParkingFee = iprk_ParkingFee;


                        oparking.prk_LeadOutState = iprk_LeadOutState;

                        oDC.SubmitChanges();
                        sMessage = "Parkolás sikeresen rögzítve!";
                    }
                    else
                    {
                        // Unlike the arrival query, this one ignores prk_TimeOUT, so rows that an
                        // arrival stamped with a wall-clock out time still count as open here.
                        var plateinout = from r in oDC.tblParkings
                                         where r.prk_PlateNumber == sprk_PlateNumber
                                         where r.prk_EventOUT == null
                                         select r;

                        if (plateinout.Any())
                        {
                            // Of several open rows, only the one with the latest prk_TimeIN is
                            // closed; the others stay open.
                            var oparking = plateinout.OrderByDescending(r => r.prk_TimeIN).First();
                            id = oparking.prk_ID;

                            if (iprk_TimeSpentIn == null)
                            {
                                if (oparking.prk_TimeIN != null) ts1 = new TimeSpan(dprk_EventTime.Ticks - oparking.prk_TimeIN.Value.Ticks);
                                oparking.prk_TimeSpentIn = (int)ts1.TotalMinutes;
                            }
                            else oparking.prk_TimeSpentIn = iprk_TimeSpentIn;

                            oparking.prk_EventOUT = iprk_EventID;
                            oparking.prk_TimeOUT = dprk_EventTime;
                            if (iprk_ParkingFee >= 0) oparking.prk_ParkingFee = iprk_ParkingFee;

                            oparking.prk_LeadOutState = iprk_LeadOutState;

                            oDC.SubmitChanges();
                            sMessage = "Parkolás sikeresen rögzítve!";
                        }
                        else sMessage = "Nincs parkolási rekord a rendszámhoz!";
                    }

                    // Both departure paths report Function as opCreate; id is null only when no
                    // open row was found, and in that case nothing was written.
                    CResult<long?> res = new CResult<long?>() { Function = (int)CProcedureOperation.opCreate, Code = id, Message = sMessage, ID_Name = "prk_ID" };

                    createResultDataTable<long?>(res);
                }



                ts.Complete();
            }

        }
    }
}
