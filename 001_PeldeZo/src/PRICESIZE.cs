/*
 * Maps the dbo.PRICESIZE table, an identity key plus a required name, to a change-tracking entity.
 * Setters skip equal values; otherwise they call the Changing hook, raise PropertyChanging, assign
 * the field, raise PropertyChanged and call the Changed hook, in that order.
 */
using System.ComponentModel;
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace PeldeZo
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PRICESIZE")]
	public partial class PRICESIZE : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		private string _cName;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OniIDChanging(int value);
    partial void OniIDChanged();
    partial void OncNameChanging(string value);
    partial void OncNameChanged();
    #endregion
		
        public PRICESIZE()
		{
			OnCreated();
		}
		
		/// <summary>
		/// The database generates the key. After an insert, AutoSync.OnInsert copies the new
		/// identity value into _iID through the Storage field, without going through the setter.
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
					this.OniIDChanging(value);
					this.SendPropertyChanging();
					this._iID = value;
					this.SendPropertyChanged("iID");
					this.OniIDChanged();
				}
			}
		}
		
		/// <summary>
		/// cName maps to NVarChar(40) NOT NULL. The string != in the setter compares contents, so
		/// assigning an equal string raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cName", DbType="NVarChar(40) NOT NULL", CanBeNull=false)]
		public string cName
		{
			get
			{
				return this._cName;
			}
			set
			{
				if ((this._cName != value))
				{
					this.OncNameChanging(value);
					this.SendPropertyChanging();
					this._cName = value;
					this.SendPropertyChanged("cName");
					this.OncNameChanged();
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
#pragma warning restore 1591
