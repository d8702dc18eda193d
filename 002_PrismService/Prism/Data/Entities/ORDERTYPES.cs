/*
 * Maps one order type row: a short code, a display name and three Bit NOT NULL flags that are
 * plain bools and read as false on a new entity. Storage points the mapper at the private fields,
 * and the setters raise PropertyChanging, assign, then raise PropertyChanged only when the value
 * differs. AutoCloseWebOrders asks the first check of an order for its type's lWeb setting, with
 * false as the fallback.
 */
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;

namespace Prism.Data.Entities
{
	/// <summary>
	/// Maps one row of dbo.ORDERTYPES: an order type and the flags a check of that type follows (web
	/// order, notify the customer, credit slips printed by the web server).
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ORDERTYPES")]
	public class ORDERTYPES : BaseEntity, INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every change on every row of this type; it carries no property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		private string _cOrderCode;
		
		private string _cOrderType;
		
		private bool _lWeb;
		
		private bool _lNotify;
		
		private bool _lCCRtePrt;
		
		public ORDERTYPES()
		{
		}
		
		/// <summary>
		/// Identity key assigned by the database and copied back after insert.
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
		/// Nullable column of at most three characters; the string != compares text, so null and an
		/// empty code count as different values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cOrderCode", DbType="NVarChar(3)")]
		public string cOrderCode
		{
			get
			{
				return this._cOrderCode;
			}
			set
			{
				if ((this._cOrderCode != value))
				{
					this.SendPropertyChanging();
					this._cOrderCode = value;
					this.SendPropertyChanged("cOrderCode");
				}
			}
		}
		
		/// <summary>
		/// Up to 30 characters and nullable, like cOrderCode.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cOrderType", DbType="NVarChar(30)")]
		public string cOrderType
		{
			get
			{
				return this._cOrderType;
			}
			set
			{
				if ((this._cOrderType != value))
				{
					this.SendPropertyChanging();
					this._cOrderType = value;
					this.SendPropertyChanged("cOrderType");
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL maps to bool, so a row read from the table always has true or false here,
		/// never null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lWeb", DbType="Bit NOT NULL")]
		public bool lWeb
		{
			get
			{
				return this._lWeb;
			}
			set
			{
				if ((this._lWeb != value))
				{
					this.SendPropertyChanging();
					this._lWeb = value;
					this.SendPropertyChanged("lWeb");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lNotify", DbType="Bit NOT NULL")]
		public bool lNotify
		{
			get
			{
				return this._lNotify;
			}
			set
			{
				if ((this._lNotify != value))
				{
					this.SendPropertyChanging();
					this._lNotify = value;
					this.SendPropertyChanged("lNotify");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lCCRtePrt", DbType="Bit NOT NULL")]
		public bool lCCRtePrt
		{
			get
			{
				return this._lCCRtePrt;
			}
			set
			{
				if ((this._lCCRtePrt != value))
				{
					this.SendPropertyChanging();
					this._lCCRtePrt = value;
					this.SendPropertyChanged("lCCRtePrt");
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
