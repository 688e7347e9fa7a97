/*
 * Writes one row of the current-event table through the given data context inside a transaction
 * scope. The caller chooses insert or update with bIsInsertMode, not by whether an ID is present.
 * Both branches copy the same set of properties onto the row and key it by the caller-supplied
 * ievn_ID. Both also stamp the modification date with the local current time. The outcome goes to
 * createResultDataTable as a CResult carrying the action type and a Code.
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

	public class usp_eventCurrentSet : CProcedureBase
	{
        /// <summary>
        /// Defaults to false, so an instance whose flag is never set takes the update branch.
        /// </summary>
        private bool _bIsInsertMode;
		/// <summary>
		/// Key for both branches: the update looks the row up by it and the insert stores it as
		/// given. No ID is generated here.
		/// </summary>
		private long _ievn_ID;
		private string _sevc_TypeCode;
		private System.Nullable<long> _iper_ID;
		private System.Nullable<long> _iusr_ID;
		/// <summary>
		/// Non-nullable, unlike iper_ID and iusr_ID, so an unset value is written as 0, as is an
		/// unset ievc_APBstate.
		/// </summary>
		private long _ispt_ID;
		private System.DateTime _devc_Date;
		private string _sevc_FrontPlate;
		private string _sevc_RecognizedFrontPlate;
		private string _sevc_Note;
		private string _sevc_FileName;
		/// <summary>
		/// Update overwrites every column, so leaving this null clears any blacklist link on an
		/// existing row.
		/// </summary>
		private System.Nullable<long> _iblk_ID;
		/// <summary>
		/// Nullable, so null clears the stored opening date when updating.
		/// </summary>
		private System.Nullable<System.DateTime> _devc_OpeningDate;
		private int _ievc_APBstate;
       
        public bool bIsInsertMode
        {
            get
            {
                return _bIsInsertMode;
            }
            set
            {
                if (_bIsInsertMode != value)
                {
                    _bIsInsertMode = value;
                }
            }
        }

		public usp_eventCurrentSet()
		{
		}

		public long ievn_ID
		{
			get
			{
				return this._ievn_ID;
			}
			set
			{
				if ((this._ievn_ID != value))
				{
					this._ievn_ID = value;
				}
			}
		}

		public string sevc_TypeCode
		{
			get
			{
				return this._sevc_TypeCode;
			}
			set
			{
				if ((this._sevc_TypeCode != value))
				{
					this._sevc_TypeCode = value;
				}
			}
		}

		public System.Nullable<long> iper_ID
		{
			get
			{
				return this._iper_ID;
			}
			set
			{
				if ((this._iper_ID != value))
				{
					this._iper_ID = value;
				}
			}
		}

		public System.Nullable<long> iusr_ID
		{
			get
			{
				return this._iusr_ID;
			}
			set
			{
				if ((this._iusr_ID != value))
				{
					this._iusr_ID = value;
				}
			}
		}

		public long ispt_ID
		{
			get
			{
				return this._ispt_ID;
			}
			set
			{
				if ((this._ispt_ID != value))
				{
					this._ispt_ID = value;
				}
			}
		}

		public System.DateTime devc_Date
		{
			get
			{
				return this._devc_Date;
			}
			set
			{
				if ((this._devc_Date != value))
				{
					this._devc_Date = value;
				}
			}
		}

		public string sevc_FrontPlate
		{
			get
			{
				return this._sevc_FrontPlate;
			}
			set
			{
				if ((this._sevc_FrontPlate != value))
				{
					this._sevc_FrontPlate = value;
				}
			}
		}

		public string sevc_RecognizedFrontPlate
		{
			get
			{
				return this._sevc_RecognizedFrontPlate;
			}
			set
			{
				if ((this._sevc_RecognizedFrontPlate != value))
				{
					this._sevc_RecognizedFrontPlate = value;
				}
			}
		}

		public string sevc_Note
		{
			get
			{
				return this._sevc_Note;
			}
			set
			{
				if ((this._sevc_Note != value))
				{
					this._sevc_Note = value;
				}
			}
		}

		public string sevc_FileName
		{
			get
			{
				return this._sevc_FileName;
			}
			set
			{
				if ((this._sevc_FileName != value))
				{
					this._sevc_FileName = value;
				}
			}
		}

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

		public System.Nullable<System.DateTime> devc_OpeningDate
		{
			get
			{
				return this._devc_OpeningDate;
			}
			set
			{
				if ((this._devc_OpeningDate != value))
				{
					this._devc_OpeningDate = value;
				}
			}
		}

		public int ievc_APBstate
		{
			get
			{
				return this._ievc_APBstate;
			}
			set
			{
				if ((this._ievc_APBstate != value))
				{
					this._ievc_APBstate = value;
				}
			}
		}

        protected override void Execute(GalvoTixDataContext oDC)
        {
            // Complete runs only if the lookup and SubmitChanges succeed. Otherwise the scope is
            // disposed uncompleted and the write is rolled back.
            using (TransactionScope scope = new TransactionScope()) 
            {
                if (!bIsInsertMode)
                {
                    // Single throws when no row, or more than one, matches ievn_ID, so update mode
                    // cannot create a missing event.
                    tblEventCurrent oEventCurrent = (from r in oDC.tblEventCurrents
                                          where r.evn_ID == (ievn_ID)
                                          select r).Single();
                    // Assigns the same value the row was found by, so the key does not change.
                    oEventCurrent.evn_ID = ievn_ID;
                    oEventCurrent.evc_Date = devc_Date;
                    oEventCurrent.evc_FileName = sevc_FileName;
                    oEventCurrent.evc_FrontPlate = sevc_FrontPlate;
                    // Set here in both branches from DateTime.Now, in local time, rather than
                    // taken from a property.
                    oEventCurrent.evc_ModificationDate = DateTime.Now;
                    oEventCurrent.evc_Note = sevc_Note;
                    oEventCurrent.evc_RecognizedFrontPlate = sevc_RecognizedFrontPlate;
                    oEventCurrent.evc_TypeCode = sevc_TypeCode;
                    oEventCurrent.per_ID = iper_ID;
                    oEventCurrent.spt_ID = ispt_ID;
                    oEventCurrent.usr_ID = iusr_ID;
                    oEventCurrent.evc_OpeningDate = devc_OpeningDate;
                    oEventCurrent.blk_ID = iblk_ID;
                    oEventCurrent.evc_APBState = ievc_APBstate;

                    oDC.SubmitChanges();
                    // Update always reports Code 1, whatever the event ID.
                    CResult<long> oResult = new CResult<long>
                                                { Function = (int)HumanActionType.ACT_MOD, 
                                                    Code = 1, Message = "Esemény cache sikeresen módosítva!", ID_Name = "evn_ID" };
                    this.createResultDataTable<long>(oResult);
                }
                else
                {
                    // Builds the row with the same column set as the update branch, so a column
                    // added to one branch must also be added to the other.
                    tblEventCurrent oEventCurrent = new tblEventCurrent
                    {
                        evn_ID = ievn_ID,
                        evc_Date = devc_Date,
                        evc_FileName = sevc_FileName,
                        evc_FrontPlate = sevc_FrontPlate,
                        evc_ModificationDate = DateTime.Now,
                        evc_Note = sevc_Note,
                        evc_RecognizedFrontPlate = sevc_RecognizedFrontPlate,
                        evc_TypeCode = sevc_TypeCode,
                        per_ID = iper_ID,
                        spt_ID = ispt_ID,
                        usr_ID = iusr_ID,
                        evc_OpeningDate = devc_OpeningDate,
                        blk_ID = iblk_ID,
                        evc_APBState = ievc_APBstate
                    };

                    oDC.tblEventCurrents.InsertOnSubmit(oEventCurrent);
                    oDC.SubmitChanges();

                    // Insert reports the row's evn_ID, read back after SubmitChanges, as Code; for
                    // example, ievn_ID 7 gives Code 7 where an update would give 1.
                    CResult<long> oResult = new CResult<long>
                                                { Function = (int)HumanActionType.ACT_INS, 
                                                    Code = oEventCurrent.evn_ID, Message = "Új esemény cache sikeresen rögzítve!", ID_Name = "evn_ID"};
                    this.createResultDataTable<long>(oResult);
                }
                scope.Complete();
            } //using
        } //M:Execute
    }
}
#pragma warning restore 1591
