/*
 * Maps one lock row: the nullable ORDER_NO and EMPLOYEE_NO let a row name just one target,
 * cStation names the holder, and tLock records when the lock was taken. Storage points the mapper
 * at the private fields, and each setter raises PropertyChanging, assigns, then raises
 * PropertyChanged, staying silent when the new value equals the old.
 */
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;

namespace Prism.Data.Entities
{
	/// <summary>
	/// Maps one row of dbo.SEMAPHORE: the lock a station holds on an order or on an employee since
	/// tLock. Only one of ORDER_NO and EMPLOYEE_NO is set.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SEMAPHORE")]
	public class SEMAPHORE : BaseEntity, INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared argument for every PropertyChanging event; it names no property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		private System.Nullable<int> _ORDER_NO;
		
		private System.Nullable<int> _EMPLOYEE_NO;
		
		private string _cStation;
		
		private System.Nullable<System.DateTime> _tLock;
		
		public SEMAPHORE()
		{
		}
		
		/// <summary>
		/// Identity key assigned by the database and copied back after insert; 0 on a new entity.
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
		/// Lifted != on int?: setting null over null raises nothing, while 5 over null, or null
		/// over 5, raises both events; EMPLOYEE_NO behaves the same.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORDER_NO", DbType="Int")]
		public System.Nullable<int> ORDER_NO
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMPLOYEE_NO", DbType="Int")]
		public System.Nullable<int> EMPLOYEE_NO
		{
			get
			{
				return this._EMPLOYEE_NO;
			}
			set
			{
				if ((this._EMPLOYEE_NO != value))
				{
					this.SendPropertyChanging();
					this._EMPLOYEE_NO = value;
					this.SendPropertyChanged("EMPLOYEE_NO");
				}
			}
		}
		
		/// <summary>
		/// Up to 30 characters; compared as text, so a different string object with the same
		/// characters is not a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cStation", DbType="NVarChar(30)")]
		public string cStation
		{
			get
			{
				return this._cStation;
			}
			set
			{
				if ((this._cStation != value))
				{
					this.SendPropertyChanging();
					this._cStation = value;
					this.SendPropertyChanged("cStation");
				}
			}
		}
		
		/// <summary>
		/// Nullable, so a row may have no lock time recorded.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tLock", DbType="DateTime")]
		public System.Nullable<System.DateTime> tLock
		{
			get
			{
				return this._tLock;
			}
			set
			{
				if ((this._tLock != value))
				{
					this.SendPropertyChanging();
					this._tLock = value;
					this.SendPropertyChanged("tLock");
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
