/*
 * Entity for one row of the DRIVERRUN table, in the same LINQ to SQL style as the other entities.
 * Each setter raises PropertyChanging and PropertyChanged only when the value really changes.
 * Orders is a query, not a column: each read fetches the ORDERS rows whose iDriverRunID equals
 * this run's iID.
 */
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;

namespace Prism.Data.Entities
{
	/// <summary>
	/// Maps one row of dbo.DRIVERRUN: a driver's run of one day, from routing to check-in.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DRIVERRUN")]
	public class DRIVERRUN : BaseEntity, INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A shared instance with an empty name, so PropertyChanging listeners cannot tell which
		/// property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		private System.Nullable<System.DateTime> _dDate;
		
		private System.Nullable<System.DateTime> _tRouted;
		
		private System.Nullable<System.DateTime> _tCheckIn;
		
		private int _iDriverNo;
		
		public DRIVERRUN()
		{
		}
		
		/// <summary>
		/// iID is the identity key that the database generates; 0 marks a run not yet inserted, and
		/// Save fills it in from the insert.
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
		/// dDate, tRouted and tCheckIn are all nullable, so a run not yet routed or not yet checked
		/// in reads back with null times.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tRouted", DbType="DateTime")]
		public System.Nullable<System.DateTime> tRouted
		{
			get
			{
				return this._tRouted;
			}
			set
			{
				if ((this._tRouted != value))
				{
					this.SendPropertyChanging();
					this._tRouted = value;
					this.SendPropertyChanged("tRouted");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tCheckIn", DbType="DateTime")]
		public System.Nullable<System.DateTime> tCheckIn
		{
			get
			{
				return this._tCheckIn;
			}
			set
			{
				if ((this._tCheckIn != value))
				{
					this.SendPropertyChanging();
					this._tCheckIn = value;
					this.SendPropertyChanged("tCheckIn");
				}
			}
		}
		
		/// <summary>
		/// The driver number is NOT NULL, so it saves as 0 when it is never set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iDriverNo", DbType="Int NOT NULL")]
		public int iDriverNo
		{
			get
			{
				return this._iDriverNo;
			}
			set
			{
				if ((this._iDriverNo != value))
				{
					this.SendPropertyChanging();
					this._iDriverNo = value;
					this.SendPropertyChanged("iDriverNo");
				}
			}
		}
		
		/// <summary>
		/// The orders on this run, read when asked for.
		/// </summary>
		public System.Collections.Generic.List<ORDERS> Orders
		{
			get
			{
				// Every read opens a connection and runs a fresh query, so the list is never
				// cached and changes to it are not saved. With no ColumnAttribute, the property is
				// skipped by the entity mapping. An unsaved run, with iID 0, matches orders whose
				// iDriverRunID is 0.
				return Prism.Biz.PrismApp.Get().db.Select<ORDERS>("WHERE iDriverRunID=@run", new { run = this._iID });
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
		
		/// <summary>
		/// The property name is passed on so listeners can tell which column changed.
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
