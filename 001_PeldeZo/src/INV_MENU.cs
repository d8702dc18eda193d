/*
 * Maps each row of the dbo.INV_MENU table to an object that LINQ to SQL can load, track and save.
 * Every column has a private field and a property, and the Column attribute on the property links
 * the two through Storage. Each setter follows the same order: a partial "Changing" hook gets the
 * new value, then PropertyChanging fires, then the field is assigned, then PropertyChanged fires
 * with the property name, then a partial "Changed" hook runs. Nothing happens when the new value
 * equals the current one.
 */
using System.ComponentModel;
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace PeldeZo
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.INV_MENU")]
	public partial class INV_MENU : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// All PropertyChanging notifications share this one instance, so no new argument object is
		/// made for each set. Its empty name does not say which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		private int _iMenuID;
		
		private int _iModID;
		
		private int _iInvID;
		
		private decimal _nMod1;
		
		private decimal _nMod2;
		
		private decimal _nMod3;
		
		private decimal _nMod4;
		
		private decimal _nMod5;
		
		private decimal _nMod6;
		
		private int _iAssmblID;
		
		private string _cOrderType;
		
		private int _iSizeID;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// These partial hooks let another part of the partial class run code at creation and around
    /// each property change. A call to a partial method that has no body is dropped, and so is the
    /// evaluation of its arguments.
    /// </summary>
    partial void OnCreated();
    partial void OniIDChanging(int value);
    partial void OniIDChanged();
    partial void OniMenuIDChanging(int value);
    partial void OniMenuIDChanged();
    partial void OniModIDChanging(int value);
    partial void OniModIDChanged();
    partial void OniInvIDChanging(int value);
    partial void OniInvIDChanged();
    partial void OnnMod1Changing(decimal value);
    partial void OnnMod1Changed();
    partial void OnnMod2Changing(decimal value);
    partial void OnnMod2Changed();
    partial void OnnMod3Changing(decimal value);
    partial void OnnMod3Changed();
    partial void OnnMod4Changing(decimal value);
    partial void OnnMod4Changed();
    partial void OnnMod5Changing(decimal value);
    partial void OnnMod5Changed();
    partial void OnnMod6Changing(decimal value);
    partial void OnnMod6Changed();
    partial void OniAssmblIDChanging(int value);
    partial void OniAssmblIDChanged();
    partial void OncOrderTypeChanging(string value);
    partial void OncOrderTypeChanged();
    partial void OniSizeIDChanging(int value);
    partial void OniSizeIDChanged();
    #endregion
		
        /// <summary>
        /// OnCreated runs only when an instance is built through this constructor, and that
        /// includes instances the mapping builds as it reads rows.
        /// </summary>
        public INV_MENU()
		{
			OnCreated();
		}
		
		/// <summary>
		/// iID is the identity primary key. IsDbGenerated means the database supplies the value on
		/// insert, and AutoSync.OnInsert reads that value back into _iID after the insert. Because
		/// Storage names the field, the mapping writes _iID directly and skips this setter and its
		/// events.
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
				// When the value is unchanged the setter returns at once, so setting the same
				// value raises no events and no hooks. For the string property cOrderType, !=
				// compares contents, not references.
				if ((this._iID != value))
				{
					this.OniIDChanging(value);
					// PropertyChanging is raised before the field is assigned. A listener that
					// records original values for change tracking therefore still sees the old
					// value.
					this.SendPropertyChanging();
					this._iID = value;
					this.SendPropertyChanged("iID");
					this.OniIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iMenuID", DbType="Int NOT NULL")]
		public int iMenuID
		{
			get
			{
				return this._iMenuID;
			}
			set
			{
				if ((this._iMenuID != value))
				{
					this.OniMenuIDChanging(value);
					this.SendPropertyChanging();
					this._iMenuID = value;
					this.SendPropertyChanged("iMenuID");
					this.OniMenuIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iModID", DbType="Int NOT NULL")]
		public int iModID
		{
			get
			{
				return this._iModID;
			}
			set
			{
				if ((this._iModID != value))
				{
					this.OniModIDChanging(value);
					this.SendPropertyChanging();
					this._iModID = value;
					this.SendPropertyChanged("iModID");
					this.OniModIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iInvID", DbType="Int NOT NULL")]
		public int iInvID
		{
			get
			{
				return this._iInvID;
			}
			set
			{
				if ((this._iInvID != value))
				{
					this.OniInvIDChanging(value);
					this.SendPropertyChanging();
					this._iInvID = value;
					this.SendPropertyChanged("iInvID");
					this.OniInvIDChanged();
				}
			}
		}
		
		/// <summary>
		/// The column is Decimal(11,3): 11 digits in all, 3 of them after the point. The largest
		/// value it holds is 99999999.999, with 8 digits before the point.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nMod1", DbType="Decimal(11,3) NOT NULL")]
		public decimal nMod1
		{
			get
			{
				return this._nMod1;
			}
			set
			{
				if ((this._nMod1 != value))
				{
					this.OnnMod1Changing(value);
					this.SendPropertyChanging();
					this._nMod1 = value;
					this.SendPropertyChanged("nMod1");
					this.OnnMod1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nMod2", DbType="Decimal(11,3) NOT NULL")]
		public decimal nMod2
		{
			get
			{
				return this._nMod2;
			}
			set
			{
				if ((this._nMod2 != value))
				{
					this.OnnMod2Changing(value);
					this.SendPropertyChanging();
					this._nMod2 = value;
					this.SendPropertyChanged("nMod2");
					this.OnnMod2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nMod3", DbType="Decimal(11,3) NOT NULL")]
		public decimal nMod3
		{
			get
			{
				return this._nMod3;
			}
			set
			{
				if ((this._nMod3 != value))
				{
					this.OnnMod3Changing(value);
					this.SendPropertyChanging();
					this._nMod3 = value;
					this.SendPropertyChanged("nMod3");
					this.OnnMod3Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nMod4", DbType="Decimal(11,3) NOT NULL")]
		public decimal nMod4
		{
			get
			{
				return this._nMod4;
			}
			set
			{
				if ((this._nMod4 != value))
				{
					this.OnnMod4Changing(value);
					this.SendPropertyChanging();
					this._nMod4 = value;
					this.SendPropertyChanged("nMod4");
					this.OnnMod4Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nMod5", DbType="Decimal(11,3) NOT NULL")]
		public decimal nMod5
		{
			get
			{
				return this._nMod5;
			}
			set
			{
				if ((this._nMod5 != value))
				{
					this.OnnMod5Changing(value);
					this.SendPropertyChanging();
					this._nMod5 = value;
					this.SendPropertyChanged("nMod5");
					this.OnnMod5Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nMod6", DbType="Decimal(11,3) NOT NULL")]
		public decimal nMod6
		{
			get
			{
				return this._nMod6;
			}
			set
			{
				if ((this._nMod6 != value))
				{
					this.OnnMod6Changing(value);
					this.SendPropertyChanging();
					this._nMod6 = value;
					this.SendPropertyChanged("nMod6");
					this.OnnMod6Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iAssmblID", DbType="Int NOT NULL")]
		public int iAssmblID
		{
			get
			{
				return this._iAssmblID;
			}
			set
			{
				if ((this._iAssmblID != value))
				{
					this.OniAssmblIDChanging(value);
					this.SendPropertyChanging();
					this._iAssmblID = value;
					this.SendPropertyChanged("iAssmblID");
					this.OniAssmblIDChanged();
				}
			}
		}
		
		/// <summary>
		/// The column is NVarChar(3) NOT NULL, and CanBeNull=false tells the mapping that the
		/// column never holds null. The setter itself checks neither the length nor null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cOrderType", DbType="NVarChar(3) NOT NULL", CanBeNull=false)]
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
					this.OncOrderTypeChanging(value);
					this.SendPropertyChanging();
					this._cOrderType = value;
					this.SendPropertyChanged("cOrderType");
					this.OncOrderTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iSizeID", DbType="Int NOT NULL")]
		public int iSizeID
		{
			get
			{
				return this._iSizeID;
			}
			set
			{
				if ((this._iSizeID != value))
				{
					this.OniSizeIDChanging(value);
					this.SendPropertyChanging();
					this._iSizeID = value;
					this.SendPropertyChanged("iSizeID");
					this.OniSizeIDChanged();
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This is virtual, so a subclass can change how notifications go out. It raises the event
		/// only when at least one handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each call makes a new PropertyChangedEventArgs carrying the name passed by the setter.
		/// The names are string literals, so renaming a property also means changing its literal.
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
