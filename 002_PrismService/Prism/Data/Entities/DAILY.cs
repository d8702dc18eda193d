/*
 * Entity for one row of the DAILY table, written in the LINQ to SQL style. Each mapped column has
 * a backing field and a property, and the property's ColumnAttribute gives the storage field, the
 * database type and whether the column is a key. Setters raise PropertyChanging before a real
 * change and PropertyChanged after it, and do nothing when the value is unchanged.
 */
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;

namespace Prism.Data.Entities
{
	/// <summary>
	/// Maps one row of dbo.DAILY: one business day and the totals of its orders.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DAILY")]
	public class DAILY : BaseEntity, INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty name is used, so PropertyChanging never says which
		/// property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		private System.Nullable<System.DateTime> _START_DATE;
		
		private int _iOrders;
		
		private decimal _nNetSales;
		
		private decimal _nTax;
		
		private decimal _nTotal;
		
		public DAILY()
		{
		}
		
		/// <summary>
		/// iID is the database-generated identity key. Save leaves it out of the inserted columns
		/// and treats 0 as a row that has not been saved yet.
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
				// Assigning the same value again raises neither event.
				if ((this._iID != value))
				{
					this.SendPropertyChanging();
					this._iID = value;
					this.SendPropertyChanged("iID");
				}
			}
		}
		
		/// <summary>
		/// START_DATE is the only nullable column here; a NULL in the database reads back as null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_START_DATE", DbType="DateTime")]
		public System.Nullable<System.DateTime> START_DATE
		{
			get
			{
				return this._START_DATE;
			}
			set
			{
				if ((this._START_DATE != value))
				{
					this.SendPropertyChanging();
					this._START_DATE = value;
					this.SendPropertyChanged("START_DATE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iOrders", DbType="Int NOT NULL")]
		public int iOrders
		{
			get
			{
				return this._iOrders;
			}
			set
			{
				if ((this._iOrders != value))
				{
					this.SendPropertyChanging();
					this._iOrders = value;
					this.SendPropertyChanged("iOrders");
				}
			}
		}
		
		/// <summary>
		/// The NOT NULL money columns map to non-nullable decimals, so a new entity saves 0 for any
		/// of them left unset.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nNetSales", DbType="Money NOT NULL")]
		public decimal nNetSales
		{
			get
			{
				return this._nNetSales;
			}
			set
			{
				if ((this._nNetSales != value))
				{
					this.SendPropertyChanging();
					this._nNetSales = value;
					this.SendPropertyChanged("nNetSales");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nTax", DbType="Money NOT NULL")]
		public decimal nTax
		{
			get
			{
				return this._nTax;
			}
			set
			{
				if ((this._nTax != value))
				{
					this.SendPropertyChanging();
					this._nTax = value;
					this.SendPropertyChanged("nTax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nTotal", DbType="Money NOT NULL")]
		public decimal nTotal
		{
			get
			{
				return this._nTotal;
			}
			set
			{
				if ((this._nTotal != value))
				{
					this.SendPropertyChanging();
					this._nTotal = value;
					this.SendPropertyChanged("nTotal");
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
		
		/// <summary>
		/// Unlike PropertyChanging, this event carries the property's name, for example "nTax".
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
