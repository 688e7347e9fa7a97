/*
 * Maps database tables to LINQ to SQL entity classes: languages, event types and language values
 * per language, and parking rows that point at events. Every property setter that changes a value
 * raises PropertyChanging before writing its field and PropertyChanged after, so a DataContext
 * that subscribes can record original values and track updates. tblLanguage holds EntitySets of
 * event types and language values, and each child holds an EntityRef back to its language plus a
 * copy of its lng_Code. Assigning either side keeps the reference, the collection and the key
 * column in step. A foreign-key column can be set directly only while its reference has not been
 * loaded or assigned; after that it changes only through the reference property.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace TorveDex
{
	/// <summary>
	/// Event type row whose primary key is evn_TypeCode together with lng_Code, so one type code
	/// can hold one evn_Type text per language.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute()]
	internal class tblEventType : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name, passed by every SendPropertyChanging
		/// call, so listeners are told that the entity is about to change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _evn_TypeCode;
		
		private string _lng_Code;
		
		private string _evn_Type;
		
		private EntityRef<tblLanguage> _tblLanguage;
		
		public tblEventType()
		{
			// A default EntityRef holds no entity and reports HasLoadedOrAssignedValue as false,
			// so lng_Code may be set directly until the reference is loaded or assigned.
			this._tblLanguage = default(EntityRef<tblLanguage>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_evn_TypeCode", DbType="NVarChar(5) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string evn_TypeCode
		{
			get
			{
				return this._evn_TypeCode;
			}
			set
			{
				// Strings compare by value here, so writing an equal value raises no events and
				// records no change.
				if ((this._evn_TypeCode != value))
				{
					// Raised before the write so a change tracker can still read the old value.
					this.SendPropertyChanging();
					this._evn_TypeCode = value;
					this.SendPropertyChanged("evn_TypeCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lng_Code", DbType="NVarChar(5) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string lng_Code
		{
			get
			{
				return this._lng_Code;
			}
			set
			{
				if ((this._lng_Code != value))
				{
					// Once the tblLanguage reference is loaded or assigned, the key column must
					// stay equal to the referenced language's key, so a direct change is refused.
					// Change the language through the tblLanguage property instead.
					if (this._tblLanguage.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._lng_Code = value;
					this.SendPropertyChanged("lng_Code");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_evn_Type", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string evn_Type
		{
			get
			{
				return this._evn_Type;
			}
			set
			{
				if ((this._evn_Type != value))
				{
					this.SendPropertyChanging();
					this._evn_Type = value;
					this.SendPropertyChanged("evn_Type");
				}
			}
		}
		
		/// <summary>
		/// Child side of the language link: this row's lng_Code matches tblLanguage.lng_Code, and
		/// the reverse collection is tblLanguage.tblEventTypes.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tblLanguage_tblEventType", Storage="_tblLanguage", ThisKey="lng_Code", OtherKey="lng_Code", IsForeignKey=true)]
		public tblLanguage tblLanguage
		{
			get
			{
				return this._tblLanguage.Entity;
			}
			set
			{
				tblLanguage previousValue = this._tblLanguage.Entity;
				// Runs when the language really changes, or on the first assignment even if the
				// value is the same, so that the reference becomes marked as assigned.
				if (((previousValue != value) 
							|| (this._tblLanguage.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove because Remove runs the
						// language's detach callback, which sets this property to null again. With
						// the reference already null and marked assigned, that nested call finds
						// nothing to change and returns instead of recursing.
						this._tblLanguage.Entity = null;
						previousValue.tblEventTypes.Remove(this);
					}
					// Set before Add for the same reason: Add runs the attach callback, which
					// assigns this same language back, and the nested setter sees an equal,
					// assigned value and does nothing.
					this._tblLanguage.Entity = value;
					if ((value != null))
					{
						value.tblEventTypes.Add(this);
						// Writes the backing field directly, because the lng_Code setter would now
						// throw with the reference assigned. For example, assigning a language
						// whose lng_Code is "en" leaves this row's lng_Code as "en".
						this._lng_Code = value.lng_Code;
					}
					else
					{
						// Detaching from a language leaves the key column null, even though the
						// column is mapped NOT NULL.
						this._lng_Code = default(string);
					}
					this.SendPropertyChanged("tblLanguage");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			// The null test skips raising the event when no handler is subscribed.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Parent row keyed by lng_Code, which owns the collections of event types and language values
	/// that share its code.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute()]
	internal class tblLanguage : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _lng_Code;
		
		private string _lng_Name;
		
		private EntitySet<tblEventType> _tblEventTypes;
		
		private EntitySet<tblLangValue> _tblLangValues;
		
		public tblLanguage()
		{
			// The callbacks run when an item is added to or removed from a set, and set that
			// item's back reference to this language or to null.
			this._tblEventTypes = new EntitySet<tblEventType>(new Action<tblEventType>(this.attach_tblEventTypes), new Action<tblEventType>(this.detach_tblEventTypes));
			this._tblLangValues = new EntitySet<tblLangValue>(new Action<tblLangValue>(this.attach_tblLangValues), new Action<tblLangValue>(this.detach_tblLangValues));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lng_Code", DbType="NVarChar(5) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string lng_Code
		{
			get
			{
				return this._lng_Code;
			}
			set
			{
				// Only this row's own field changes: children keep the lng_Code they copied when
				// their tblLanguage was assigned.
				if ((this._lng_Code != value))
				{
					this.SendPropertyChanging();
					this._lng_Code = value;
					this.SendPropertyChanged("lng_Code");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lng_Name", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string lng_Name
		{
			get
			{
				return this._lng_Name;
			}
			set
			{
				if ((this._lng_Name != value))
				{
					this.SendPropertyChanging();
					this._lng_Name = value;
					this.SendPropertyChanged("lng_Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tblLanguage_tblEventType", Storage="_tblEventTypes", ThisKey="lng_Code", OtherKey="lng_Code")]
		public EntitySet<tblEventType> tblEventTypes
		{
			get
			{
				return this._tblEventTypes;
			}
			set
			{
				// Assign replaces the contents of the existing set instead of the set itself, so
				// the attach and detach callbacks stay in place.
				this._tblEventTypes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tblLanguage_tblLangValue", Storage="_tblLangValues", ThisKey="lng_Code", OtherKey="lng_Code")]
		public EntitySet<tblLangValue> tblLangValues
		{
			get
			{
				return this._tblLangValues;
			}
			set
			{
				this._tblLangValues.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_tblEventTypes(tblEventType entity)
		{
			// Raised on the parent because the contents of its collection are changing. The
			// child's tblLanguage setter then removes the row from any previous language's set and
			// copies this language's lng_Code.
			this.SendPropertyChanging();
			entity.tblLanguage = this;
		}
		
		private void detach_tblEventTypes(tblEventType entity)
		{
			this.SendPropertyChanging();
			// Clearing the back reference also sets the child's lng_Code field to null.
			entity.tblLanguage = null;
		}
		
		private void attach_tblLangValues(tblLangValue entity)
		{
			this.SendPropertyChanging();
			entity.tblLanguage = this;
		}
		
		private void detach_tblLangValues(tblLangValue entity)
		{
			this.SendPropertyChanging();
			entity.tblLanguage = null;
		}
	}
	
	/// <summary>
	/// Language value row keyed by lvl_Form, lvl_Component and lng_Code together, holding one
	/// lvl_Value for each combination.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute()]
	internal class tblLangValue : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _lvl_Form;
		
		private string _lvl_Component;
		
		private string _lng_Code;
		
		private string _lvl_Value;
		
		private EntityRef<tblLanguage> _tblLanguage;
		
		public tblLangValue()
		{
			this._tblLanguage = default(EntityRef<tblLanguage>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lvl_Form", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string lvl_Form
		{
			get
			{
				return this._lvl_Form;
			}
			set
			{
				if ((this._lvl_Form != value))
				{
					this.SendPropertyChanging();
					this._lvl_Form = value;
					this.SendPropertyChanged("lvl_Form");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lvl_Component", DbType="NVarChar(150) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string lvl_Component
		{
			get
			{
				return this._lvl_Component;
			}
			set
			{
				if ((this._lvl_Component != value))
				{
					this.SendPropertyChanging();
					this._lvl_Component = value;
					this.SendPropertyChanged("lvl_Component");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lng_Code", DbType="NVarChar(5) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string lng_Code
		{
			get
			{
				return this._lng_Code;
			}
			set
			{
				if ((this._lng_Code != value))
				{
					// Same rule as for event types: after the tblLanguage reference is loaded or
					// assigned, the key column changes only through that reference.
					if (this._tblLanguage.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._lng_Code = value;
					this.SendPropertyChanged("lng_Code");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lvl_Value", DbType="NVarChar(150) NOT NULL", CanBeNull=false)]
		public string lvl_Value
		{
			get
			{
				return this._lvl_Value;
			}
			set
			{
				if ((this._lvl_Value != value))
				{
					this.SendPropertyChanging();
					this._lvl_Value = value;
					this.SendPropertyChanged("lvl_Value");
				}
			}
		}
		
		/// <summary>
		/// Child side of the second language link, with tblLanguage.tblLangValues as the reverse
		/// collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tblLanguage_tblLangValue", Storage="_tblLanguage", ThisKey="lng_Code", OtherKey="lng_Code", IsForeignKey=true)]
		public tblLanguage tblLanguage
		{
			get
			{
				return this._tblLanguage.Entity;
			}
			set
			{
				tblLanguage previousValue = this._tblLanguage.Entity;
				// Like the event type setter, this clears the reference before Remove and sets it
				// before Add, so the callbacks' nested assignments find nothing to change.
				if (((previousValue != value) 
							|| (this._tblLanguage.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tblLanguage.Entity = null;
						previousValue.tblLangValues.Remove(this);
					}
					this._tblLanguage.Entity = value;
					if ((value != null))
					{
						value.tblLangValues.Add(this);
						// Copies the parent's key into the backing field and bypasses the lng_Code
						// setter, which would throw now that the reference is assigned.
						this._lng_Code = value.lng_Code;
					}
					else
					{
						this._lng_Code = default(string);
					}
					this.SendPropertyChanged("tblLanguage");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Parking row with a database identity key and two optional links to tblEvent, one through
	/// prk_EventIN and one through prk_EventOUT.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute()]
	internal class tblParking : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _prk_ID;
		
		private string _prk_PlateNumber;
		
		private System.Nullable<long> _prk_EventIN;
		
		private System.Nullable<System.DateTime> _prk_TimeIN;
		
		private System.Nullable<long> _prk_EventOUT;
		
		private System.Nullable<System.DateTime> _prk_TimeOUT;
		
		private System.Nullable<int> _prk_TimeSpentIn;
		
		private string _prk_Description;
		
		private System.Nullable<int> _prk_ParkingFee;
		
		private System.Nullable<int> _prk_LeadOutState;
		
		private EntityRef<tblEvent> _tblEvent;
		
		private EntityRef<tblEvent> _tblEvent1;
		
		public tblParking()
		{
			// Both references start empty, so both event id columns may be set directly until
			// their reference is loaded or assigned.
			this._tblEvent = default(EntityRef<tblEvent>);
			this._tblEvent1 = default(EntityRef<tblEvent>);
		}
		
		/// <summary>
		/// IsDbGenerated means the database identity produces this value on insert, and LINQ to SQL
		/// reads it back into the entity.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prk_ID", DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long prk_ID
		{
			get
			{
				return this._prk_ID;
			}
			set
			{
				if ((this._prk_ID != value))
				{
					this.SendPropertyChanging();
					this._prk_ID = value;
					this.SendPropertyChanged("prk_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prk_PlateNumber", DbType="NVarChar(15)")]
		public string prk_PlateNumber
		{
			get
			{
				return this._prk_PlateNumber;
			}
			set
			{
				if ((this._prk_PlateNumber != value))
				{
					this.SendPropertyChanging();
					this._prk_PlateNumber = value;
					this.SendPropertyChanged("prk_PlateNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prk_EventIN", DbType="BigInt")]
		public System.Nullable<long> prk_EventIN
		{
			get
			{
				return this._prk_EventIN;
			}
			set
			{
				// Comparing lifted nullables treats null and a value as different and two nulls as
				// equal, so clearing an already empty id raises no events.
				if ((this._prk_EventIN != value))
				{
					// This check uses _tblEvent, the reference tied to prk_EventIN. prk_EventOUT
					// is guarded by _tblEvent1.
					if (this._tblEvent.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._prk_EventIN = value;
					this.SendPropertyChanged("prk_EventIN");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prk_TimeIN", DbType="DateTime")]
		public System.Nullable<System.DateTime> prk_TimeIN
		{
			get
			{
				return this._prk_TimeIN;
			}
			set
			{
				if ((this._prk_TimeIN != value))
				{
					this.SendPropertyChanging();
					this._prk_TimeIN = value;
					this.SendPropertyChanged("prk_TimeIN");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prk_EventOUT", DbType="BigInt")]
		public System.Nullable<long> prk_EventOUT
		{
			get
			{
				return this._prk_EventOUT;
			}
			set
			{
				if ((this._prk_EventOUT != value))
				{
					if (this._tblEvent1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._prk_EventOUT = value;
					this.SendPropertyChanged("prk_EventOUT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prk_TimeOUT", DbType="DateTime")]
		public System.Nullable<System.DateTime> prk_TimeOUT
		{
			get
			{
				return this._prk_TimeOUT;
			}
			set
			{
				if ((this._prk_TimeOUT != value))
				{
					this.SendPropertyChanging();
					this._prk_TimeOUT = value;
					this.SendPropertyChanged("prk_TimeOUT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prk_TimeSpentIn", DbType="Int")]
		public System.Nullable<int> prk_TimeSpentIn
		{
			get
			{
				return this._prk_TimeSpentIn;
			}
			set
			{
				if ((this._prk_TimeSpentIn != value))
				{
					this.SendPropertyChanging();
					this._prk_TimeSpentIn = value;
					this.SendPropertyChanged("prk_TimeSpentIn");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this column out of the optimistic concurrency comparison when
		/// an update is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prk_Description", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
		public string prk_Description
		{
			get
			{
				return this._prk_Description;
			}
			set
			{
				if ((this._prk_Description != value))
				{
					this.SendPropertyChanging();
					this._prk_Description = value;
					this.SendPropertyChanged("prk_Description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prk_ParkingFee", DbType="Int")]
		public System.Nullable<int> prk_ParkingFee
		{
			get
			{
				return this._prk_ParkingFee;
			}
			set
			{
				if ((this._prk_ParkingFee != value))
				{
					this.SendPropertyChanging();
					this._prk_ParkingFee = value;
					this.SendPropertyChanged("prk_ParkingFee");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prk_LeadOutState", DbType="Int NULL")]
		public System.Nullable<int> prk_LeadOutState
		{
			get
			{
				return this._prk_LeadOutState;
			}
			set
			{
				if ((this._prk_LeadOutState != value))
				{
					this.SendPropertyChanging();
					this._prk_LeadOutState = value;
					this.SendPropertyChanged("prk_LeadOutState");
				}
			}
		}
		
		/// <summary>
		/// Link from prk_EventIN to the event's evn_ID, with tblEvent.tblParkings as the reverse
		/// collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tblEvent_tblParking", Storage="_tblEvent", ThisKey="prk_EventIN", OtherKey="evn_ID", IsForeignKey=true)]
		public tblEvent tblEvent
		{
			get
			{
				return this._tblEvent.Entity;
			}
			set
			{
				tblEvent previousValue = this._tblEvent.Entity;
				// Uses the same ordering as the language setters: the reference is cleared before
				// removing the row from the old event's collection and set before adding it to the
				// new one, so collection callbacks that assign back find nothing to change.
				if (((previousValue != value) 
							|| (this._tblEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tblEvent.Entity = null;
						previousValue.tblParkings.Remove(this);
					}
					this._tblEvent.Entity = value;
					if ((value != null))
					{
						value.tblParkings.Add(this);
						// Copies the event's key into the nullable backing field. For example, an
						// event with evn_ID 42 leaves prk_EventIN at 42, and assigning null resets
						// it to null.
						this._prk_EventIN = value.evn_ID;
					}
					else
					{
						this._prk_EventIN = default(Nullable<long>);
					}
					this.SendPropertyChanged("tblEvent");
				}
			}
		}
		
		/// <summary>
		/// A second, separately named link from prk_EventOUT to evn_ID, with tblEvent.tblParkings1
		/// as its reverse collection. Both links can point at the same event or at different ones.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tblEvent_tblParking1", Storage="_tblEvent1", ThisKey="prk_EventOUT", OtherKey="evn_ID", IsForeignKey=true)]
		public tblEvent tblEvent1
		{
			get
			{
				return this._tblEvent1.Entity;
			}
			set
			{
				tblEvent previousValue = this._tblEvent1.Entity;
				if (((previousValue != value) 
							|| (this._tblEvent1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tblEvent1.Entity = null;
						// Only tblParkings1 is touched here, so the row stays in the old event's
						// tblParkings collection if it is also linked through prk_EventIN.
						previousValue.tblParkings1.Remove(this);
					}
					this._tblEvent1.Entity = value;
					if ((value != null))
					{
						value.tblParkings1.Add(this);
						// Bypasses the prk_EventOUT setter, which would throw now that _tblEvent1
						// is assigned.
						this._prk_EventOUT = value.evn_ID;
					}
					else
					{
						this._prk_EventOUT = default(Nullable<long>);
					}
					this.SendPropertyChanged("tblEvent1");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Passes the shared args with an empty name, as in the other entities.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Creates a new args object on each call, carrying the name of the property that changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
