/*
 * Maps one saved order row in the same pattern as the other entities: Storage points the mapper at
 * the private fields, and each setter raises PropertyChanging before and PropertyChanged after a
 * real change, so a listener can record the old values first. The background jobs select these
 * rows by their flags and times, then load the full order through ORDER_NO.
 */
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;

namespace Prism.Data.Entities
{
	/// <summary>
	/// Maps one row of dbo.ORDERS: a saved order, its day, times, driver run and print and close
	/// state, with its checks, items and tenders kept as the order XML in cXML.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ORDERS")]
	public class ORDERS : BaseEntity, INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		private int _ORDER_NO;
		
		private System.Nullable<System.DateTime> _dDate;
		
		private System.Nullable<System.DateTime> _tOrdered;
		
		private System.Nullable<System.DateTime> _tWanted;
		
		private System.Nullable<int> _iDriverRunID;
		
		private bool _lPrinted;
		
		private bool _lClosed;
		
		private string _cXML;
		
		public ORDERS()
		{
		}
		
		/// <summary>
		/// Identity key made by the database and copied back after insert; the jobs pass ORDER_NO,
		/// not this key, to new Order.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int iID
		{
			get
			{
				return this._iID;
			}
			set
			{
				if ((this._iID != value))
				{
					this.SendPropertyChanging();
					this._iID = value;
					this.SendPropertyChanged("iID");
				}
			}
		}
		
		/// <summary>
		/// Int NOT NULL, so never null; a new entity holds 0 until it is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORDER_NO", DbType="Int NOT NULL")]
		public int ORDER_NO
		{
			get
			{
				return this._ORDER_NO;
			}
			set
			{
				if ((this._ORDER_NO != value))
				{
					this.SendPropertyChanging();
					this._ORDER_NO = value;
					this.SendPropertyChanged("ORDER_NO");
				}
			}
		}
		
		/// <summary>
		/// The setter's lifted != treats two nulls as equal and a null against a date as a change,
		/// so clearing a set date raises both events; each nullable column here behaves the same.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> dDate
		{
			get
			{
				return this._dDate;
			}
			set
			{
				if ((this._dDate != value))
				{
					this.SendPropertyChanging();
					this._dDate = value;
					this.SendPropertyChanged("dDate");
				}
			}
		}
		
		/// <summary>
		/// AutoCloseWebOrders matches tOrdered &lt;= Settings.tSystem minus its minutes: with 30
		/// minutes at 12:00 the cutoff is 11:30, so 11:30 qualifies and 11:31 does not, and a null
		/// never matches.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tOrdered", DbType="DateTime")]
		public System.Nullable<System.DateTime> tOrdered
		{
			get
			{
				return this._tOrdered;
			}
			set
			{
				if ((this._tOrdered != value))
				{
					this.SendPropertyChanging();
					this._tOrdered = value;
					this.SendPropertyChanged("tOrdered");
				}
			}
		}
		
		/// <summary>
		/// TimedOrders picks a row once this is at or before Settings.tSystem; its query leaves out
		/// a null tWanted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tWanted", DbType="DateTime")]
		public System.Nullable<System.DateTime> tWanted
		{
			get
			{
				return this._tWanted;
			}
			set
			{
				if ((this._tWanted != value))
				{
					this.SendPropertyChanging();
					this._tWanted = value;
					this.SendPropertyChanged("tWanted");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iDriverRunID", DbType="Int")]
		public System.Nullable<int> iDriverRunID
		{
			get
			{
				return this._iDriverRunID;
			}
			set
			{
				if ((this._iDriverRunID != value))
				{
					this.SendPropertyChanging();
					this._iDriverRunID = value;
					this.SendPropertyChanged("iDriverRunID");
				}
			}
		}
		
		/// <summary>
		/// TimedOrders selects only rows where this is false and does not set it in its own loop.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lPrinted", DbType="Bit NOT NULL")]
		public bool lPrinted
		{
			get
			{
				return this._lPrinted;
			}
			set
			{
				if ((this._lPrinted != value))
				{
					this.SendPropertyChanging();
					this._lPrinted = value;
					this.SendPropertyChanged("lPrinted");
				}
			}
		}
		
		/// <summary>
		/// AutoCloseWebOrders sets this to true and saves the row for web orders past its cutoff.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lClosed", DbType="Bit NOT NULL")]
		public bool lClosed
		{
			get
			{
				return this._lClosed;
			}
			set
			{
				if ((this._lClosed != value))
				{
					this.SendPropertyChanging();
					this._lClosed = value;
					this.SendPropertyChanged("lClosed");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cXML", DbType="NVarChar(MAX)")]
		public string cXML
		{
			get
			{
				return this._cXML;
			}
			set
			{
				if ((this._cXML != value))
				{
					this.SendPropertyChanging();
					this._cXML = value;
					this.SendPropertyChanged("cXML");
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
}
