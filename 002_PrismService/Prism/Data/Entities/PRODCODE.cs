/*
 * Maps the dbo.PRODCODE table to a LINQ to SQL entity with an identity key, integer, string and
 * bit columns, and a nullable timestamp. Each property setter returns early when the value is
 * equal. Otherwise it runs the partial Changing hook, raises PropertyChanging so that original
 * values can be captured, writes the field, raises PropertyChanged with the property name and runs
 * the Changed hook.
 */
using System.ComponentModel;
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace Prism.Data.Entities
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PRODCODE")]
	public partial class PRODCODE : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		private int _iProdCode;
		
		private string _cCodeName;
		
		private string _cCode;
		
		private int _iSequence;
		
		private bool _lPrimary;
		
		/// <summary>
		/// This is the only nullable field in the entity, and it matches the only column without
		/// NOT NULL.
		/// </summary>
		private System.Nullable<System.DateTime> _tUpdate;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OniIDChanging(int value);
    partial void OniIDChanged();
    partial void OniProdCodeChanging(int value);
    partial void OniProdCodeChanged();
    partial void OncCodeNameChanging(string value);
    partial void OncCodeNameChanged();
    partial void OncCodeChanging(string value);
    partial void OncCodeChanged();
    partial void OniSequenceChanging(int value);
    partial void OniSequenceChanged();
    partial void OnlPrimaryChanging(bool value);
    partial void OnlPrimaryChanged();
    partial void OntUpdateChanging(System.Nullable<System.DateTime> value);
    partial void OntUpdateChanged();
    #endregion
		
        public PRODCODE()
		{
			OnCreated();
		}
		
		/// <summary>
		/// After an insert, the identity value the database generated is copied back into _iID
		/// through Storage, so the setter and its notifications are bypassed.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iProdCode", DbType="Int NOT NULL")]
		public int iProdCode
		{
			get
			{
				return this._iProdCode;
			}
			set
			{
				if ((this._iProdCode != value))
				{
					this.OniProdCodeChanging(value);
					this.SendPropertyChanging();
					this._iProdCode = value;
					this.SendPropertyChanged("iProdCode");
					this.OniProdCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cCodeName", DbType="NVarChar(30) NOT NULL", CanBeNull=false)]
		public string cCodeName
		{
			get
			{
				return this._cCodeName;
			}
			set
			{
				if ((this._cCodeName != value))
				{
					this.OncCodeNameChanging(value);
					this.SendPropertyChanging();
					this._cCodeName = value;
					this.SendPropertyChanged("cCodeName");
					this.OncCodeNameChanged();
				}
			}
		}
		
		/// <summary>
		/// cCode maps to NVarChar(3) NOT NULL. The mapping treats it as non-null because of
		/// CanBeNull=false, but the setter enforces neither the length limit nor the non-null rule.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cCode", DbType="NVarChar(3) NOT NULL", CanBeNull=false)]
		public string cCode
		{
			get
			{
				return this._cCode;
			}
			set
			{
				if ((this._cCode != value))
				{
					this.OncCodeChanging(value);
					this.SendPropertyChanging();
					this._cCode = value;
					this.SendPropertyChanged("cCode");
					this.OncCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iSequence", DbType="Int NOT NULL")]
		public int iSequence
		{
			get
			{
				return this._iSequence;
			}
			set
			{
				if ((this._iSequence != value))
				{
					this.OniSequenceChanging(value);
					this.SendPropertyChanging();
					this._iSequence = value;
					this.SendPropertyChanged("iSequence");
					this.OniSequenceChanged();
				}
			}
		}
		
		/// <summary>
		/// The SQL Bit column maps to bool. Because the column is NOT NULL, the property is a plain
		/// bool and not a nullable one.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lPrimary", DbType="Bit NOT NULL")]
		public bool lPrimary
		{
			get
			{
				return this._lPrimary;
			}
			set
			{
				if ((this._lPrimary != value))
				{
					this.OnlPrimaryChanging(value);
					this.SendPropertyChanging();
					this._lPrimary = value;
					this.SendPropertyChanged("lPrimary");
					this.OnlPrimaryChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tUpdate", DbType="DateTime")]
		public System.Nullable<System.DateTime> tUpdate
		{
			get
			{
				return this._tUpdate;
			}
			set
			{
				// The lifted != on Nullable<DateTime> treats two nulls as equal, and a null
				// against a value as unequal. So setting null when the field is already null
				// raises nothing, while setting a date on a null field raises both events.
				if ((this._tUpdate != value))
				{
					this.OntUpdateChanging(value);
					this.SendPropertyChanging();
					this._tUpdate = value;
					this.SendPropertyChanged("tUpdate");
					this.OntUpdateChanged();
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Every change is announced through the shared empty-name argument object before the new
		/// value is written.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raises PropertyChanged only when a handler is attached. The argument object is created
		/// anew for each change.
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
