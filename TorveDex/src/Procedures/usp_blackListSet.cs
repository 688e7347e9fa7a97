/*
 * Saves one blacklist row through the given data context inside a transaction scope. When iblk_ID
 * holds a value, every column of the existing row with that ID is overwritten from the properties.
 * When it is null, a new ID is drawn from usp_GetSeedValue for table code "blk" and a new row is
 * inserted. Either way the outcome goes to createResultDataTable as a CResult carrying the action
 * type and a Code.
 */
#pragma warning disable 1591

namespace TorveDex.Procedures
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Linq;
	using System.Linq.Expressions;
	using System;
	using System.Transactions;

	public class usp_blackListSet : CProcedureBase
	{
		private System.Nullable<long> _iblk_ID;
		private string _sblk_PlateNumber;
		private string _sblk_Name;
		private string _sblk_CarColor;
		private string _sblk_CarType;
		/// <summary>
		/// Non-nullable, so an unset ban date is DateTime.MinValue and is written as such in both
		/// branches.
		/// </summary>
		private System.DateTime _dblk_BanDate;
		private string _sblk_BanReason;
		private string _sblk_Note;

		public usp_blackListSet()
		{
		}

		/// <summary>
		/// Selects the branch in Execute: a value means update that row, and null means insert
		/// under a newly drawn ID.
		/// </summary>
		public System.Nullable<long> iblk_ID
		{
			get
			{
				return this._iblk_ID;
			}
			set
			{
				if ((this._iblk_ID != value))
				{
					this._iblk_ID = value;
				}
			}
		}

		public string sblk_PlateNumber
		{
			get
			{
				return this._sblk_PlateNumber;
			}
			set
			{
				if ((this._sblk_PlateNumber != value))
				{
					this._sblk_PlateNumber = value;
				}
			}
		}

		public string sblk_Name
		{
			get
			{
				return this._sblk_Name;
			}
			set
			{
				if ((this._sblk_Name != value))
				{
					this._sblk_Name = value;
				}
			}
		}

		public string sblk_CarColor
		{
			get
			{
				return this._sblk_CarColor;
			}
			set
			{
				if ((this._sblk_CarColor != value))
				{
					this._sblk_CarColor = value;
				}
			}
		}

		public string sblk_CarType
		{
			get
			{
				return this._sblk_CarType;
			}
			set
			{
				if ((this._sblk_CarType != value))
				{
					this._sblk_CarType = value;
				}
			}
		}

		public System.DateTime dblk_BanDate
		{
			get
			{
				return this._dblk_BanDate;
			}
			set
			{
				if ((this._dblk_BanDate != value))
				{
					this._dblk_BanDate = value;
				}
			}
		}

		public string sblk_BanReason
		{
			get
			{
				return this._sblk_BanReason;
			}
			set
			{
				if ((this._sblk_BanReason != value))
				{
					this._sblk_BanReason = value;
				}
			}
		}

		public string sblk_Note
		{
			get
			{
				return this._sblk_Note;
			}
			set
			{
				if ((this._sblk_Note != value))
				{
					this._sblk_Note = value;
				}
			}
		}

        protected override void Execute(GalvoTixDataContext oDC)
        {
            // Complete is reached only when every step succeeds. An exception from Single, the
            // seed lookup or SubmitChanges leaves the scope uncompleted, so its transaction is
            // rolled back on dispose.
            using (TransactionScope scope = new TransactionScope())
            {
                if (this.iblk_ID != null)
                {
                    // Single throws if no row, or more than one, has this ID, so updating a
                    // missing ID fails instead of inserting.
                    tblBlackList oBlackList = (from r in oDC.tblBlackLists
                                      where r.blk_ID == (iblk_ID)
                                      select r).Single();
                    oBlackList.blk_BanDate = dblk_BanDate;
                    oBlackList.blk_BanReason = sblk_BanReason;
                    oBlackList.blk_CarColor = sblk_CarColor;
                    oBlackList.blk_CarType = sblk_CarType;
                    oBlackList.blk_Name = sblk_Name;
                    oBlackList.blk_Note = sblk_Note;
                    oBlackList.blk_PlateNumber = sblk_PlateNumber;

                    oDC.SubmitChanges();
                    // Update reports Code 1, not the ID; for example, iblk_ID 42 updates row 42
                    // and yields Code 1.
                    CResult<long> oResult = new CResult<long>
                    { Function = (int)HumanActionType.ACT_MOD, Code = 1, Message = "Tiltott jármű sikeresen módosítva!", ID_Name="blk_ID" };
                    this.createResultDataTable<long>(oResult);
                }
                else
                {
                    usp_GetSeedValue uspgsv = new usp_GetSeedValue();
                    uspgsv.TableCode = "blk";

                    uspgsv.Execute();
                    // The seed lookup stores its failure in oEx rather than throwing, so it is
                    // rethrown here to stop before any row is built.
                    if (!(uspgsv.oEx == null))
                        throw uspgsv.oEx;

                    tblBlackList oBlackList = new tblBlackList
                    {
                        blk_BanDate = dblk_BanDate,
                        blk_BanReason = sblk_BanReason,
                        blk_CarColor = sblk_CarColor,
                        blk_CarType = sblk_CarType,
                        blk_ID = uspgsv.SeedValue,
                        blk_Name = sblk_Name,
                        blk_Note = sblk_Note,
                        blk_PlateNumber = sblk_PlateNumber
                    };

                    oDC.tblBlackLists.InsertOnSubmit(oBlackList);
                    oDC.SubmitChanges();

                    // Insert reports the new ID as Code; for example, a SeedValue of 105 creates
                    // row 105 and yields Code 105.
                    CResult<long> oResult = new CResult<long>
                    { Function = (int)HumanActionType.ACT_INS, Code = uspgsv.SeedValue, Message = "Új tiltott jármű sikeresen rögzítve!", ID_Name="blk_ID" };
                    this.createResultDataTable<long>(oResult);
                }
                scope.Complete();
            } //Using   

        } //M:Execute
    }
}
#pragma warning restore 1591
