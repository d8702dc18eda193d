/*
 * Maps seven database tables to LINQ to SQL entity classes and starts a Windows Forms application.
 * Every entity class follows one pattern: a private backing field per column, a public property
 * whose ColumnAttribute names that field as Storage, and a pair of change events. LINQ to SQL
 * writes loaded rows straight into the backing fields, so loading raises no events. Code that
 * assigns a property goes through the setter instead, which raises PropertyChanging, writes the
 * field, then raises PropertyChanged. Main only hands control to a MainForm and returns when the
 * message loop ends.
 */
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using log4net;

namespace PeldeZo
{
	/// <summary>
	/// One LISTITEM instance stands for one row of dbo.LISTITEM. All seven mapped columns are NOT
	/// NULL Int or Bit, so they map to plain int and bool rather than nullable types.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LISTITEM")]
	public class LISTITEM : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single static args object, shared by every LISTITEM instance, whose property name is
		/// empty. Handlers of PropertyChanging therefore learn only that some property is about to
		/// change, not which one. That is enough for a change tracker that needs to know when an
		/// entity first becomes dirty.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing field named by Storage="_iID". LINQ to SQL reads and writes it directly when
		/// materializing or syncing a row, bypassing the setter and its events.
		/// </summary>
		private int _iID;
		
		private int _iMenuID;
		
		private int _iListID;
		
		private int _iSizeID;
		
		private int _iPriceGpID;
		
		private int _iDivPoints;
		
		private bool _lFree;
		
		/// <summary>
		/// LINQ to SQL needs a parameterless constructor to materialize rows. A new instance starts
		/// with every int at 0 and lFree false, and iID stays 0 until the row is inserted.
		/// </summary>
		public LISTITEM()
		{
		}
		
		/// <summary>
		/// The identity key is assigned by the database: IsDbGenerated keeps it out of the INSERT,
		/// and AutoSync.OnInsert copies the generated value back into _iID afterwards. A new
		/// LISTITEM therefore reads 0 before submission and the database key after it.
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
				// The equality guard means that assigning the current value raises no events and
				// does not mark the entity as changed. For example, setting iID from 7 to 7 does
				// nothing, while setting it from 7 to 8 raises both events.
				if ((this._iID != value))
				{
					// PropertyChanging is raised before the field is written, so a listener can
					// still read the old value at that moment. Swapping it with the assignment
					// would hand listeners the new value instead.
					this.SendPropertyChanging();
					this._iID = value;
					// The property name is passed as a literal string. Renaming the property
					// without updating this string leaves bound listeners watching a name that
					// never arrives.
					this.SendPropertyChanged("iID");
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
				// Same guard, pre-notify, write and post-notify sequence as iID. Every setter in
				// this file repeats it with its own field and name.
				if ((this._iMenuID != value))
				{
					this.SendPropertyChanging();
					this._iMenuID = value;
					this.SendPropertyChanged("iMenuID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iListID", DbType="Int NOT NULL")]
		public int iListID
		{
			get
			{
				return this._iListID;
			}
			set
			{
				if ((this._iListID != value))
				{
					this.SendPropertyChanging();
					this._iListID = value;
					this.SendPropertyChanged("iListID");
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
					this.SendPropertyChanging();
					this._iSizeID = value;
					this.SendPropertyChanged("iSizeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iPriceGpID", DbType="Int NOT NULL")]
		public int iPriceGpID
		{
			get
			{
				return this._iPriceGpID;
			}
			set
			{
				if ((this._iPriceGpID != value))
				{
					this.SendPropertyChanging();
					this._iPriceGpID = value;
					this.SendPropertyChanged("iPriceGpID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iDivPoints", DbType="Int NOT NULL")]
		public int iDivPoints
		{
			get
			{
				return this._iDivPoints;
			}
			set
			{
				if ((this._iDivPoints != value))
				{
					this.SendPropertyChanging();
					this._iDivPoints = value;
					this.SendPropertyChanged("iDivPoints");
				}
			}
		}
		
		/// <summary>
		/// A Bit NOT NULL column maps to bool, so the database side can hold only true or false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lFree", DbType="Bit NOT NULL")]
		public bool lFree
		{
			get
			{
				return this._lFree;
			}
			set
			{
				if ((this._lFree != value))
				{
					this.SendPropertyChanging();
					this._lFree = value;
					this.SendPropertyChanged("lFree");
				}
			}
		}

		/// <summary>
		/// Raised by SendPropertyChanging before any setter changes a field. Subscribers receive
		/// the shared empty-name args.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// Raised after a field changes, carrying the property's name. UI bindings use it to
		/// refresh the matching value.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// With no subscribers, the null check makes setters simply write the field. Because the
		/// method is virtual, a subclass can intercept every pending change in one place.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Unlike the changing event, this builds a fresh args object for each call, because each
		/// one must carry the specific property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Maps dbo.MODLEVEL. It has six Int NOT NULL columns and uses the same field, setter and event
	/// pattern as LISTITEM.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MODLEVEL")]
	public class MODLEVEL : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Each entity class holds its own static empty-name args. Nothing is shared across
		/// classes.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		private int _iListID;
		
		private int _iModID;
		
		private int _iLevelID;
		
		private int _iMenuID;
		
		private int _iPLevelID;
		
		public MODLEVEL()
		{
		}
		
		/// <summary>
		/// Database-generated identity key, read back on insert. It holds 0 on a new instance until
		/// the row is submitted.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iListID", DbType="Int NOT NULL")]
		public int iListID
		{
			get
			{
				return this._iListID;
			}
			set
			{
				// The guard skips the events when iListID already equals the value, so redundant
				// assignments never dirty the entity.
				if ((this._iListID != value))
				{
					this.SendPropertyChanging();
					this._iListID = value;
					this.SendPropertyChanged("iListID");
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
					this.SendPropertyChanging();
					this._iModID = value;
					this.SendPropertyChanged("iModID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iLevelID", DbType="Int NOT NULL")]
		public int iLevelID
		{
			get
			{
				return this._iLevelID;
			}
			set
			{
				if ((this._iLevelID != value))
				{
					this.SendPropertyChanging();
					this._iLevelID = value;
					this.SendPropertyChanged("iLevelID");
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
					this.SendPropertyChanging();
					this._iMenuID = value;
					this.SendPropertyChanged("iMenuID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iPLevelID", DbType="Int NOT NULL")]
		public int iPLevelID
		{
			get
			{
				return this._iPLevelID;
			}
			set
			{
				if ((this._iPLevelID != value))
				{
					this.SendPropertyChanging();
					this._iPLevelID = value;
					this.SendPropertyChanged("iPLevelID");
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
	/// Maps dbo.VENDORINV. It mixes Int keys, Money amounts stored as decimal, short NVarChar
	/// strings and one Bit flag.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VENDORINV")]
	public class VENDORINV : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		private int _iInvID;
		
		private int _iVendorID;
		
		/// <summary>
		/// Money columns map to decimal rather than double, so amounts keep exact base-ten digits
		/// in memory.
		/// </summary>
		private decimal _nStockMult;
		
		private decimal _nStockPric;
		
		private string _cStockUnit;
		
		private string _cCountUnit;
		
		private decimal _nPortMult;
		
		private string _cPortUnit;
		
		private string _cInvNo;
		
		private bool _lPrimary;
		
		private string _cCaseDesc;
		
		public VENDORINV()
		{
		}
		
		/// <summary>
		/// Identity key: the database assigns it on insert, and AutoSync.OnInsert writes it back
		/// into _iID.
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
					this.SendPropertyChanging();
					this._iInvID = value;
					this.SendPropertyChanged("iInvID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iVendorID", DbType="Int NOT NULL")]
		public int iVendorID
		{
			get
			{
				return this._iVendorID;
			}
			set
			{
				if ((this._iVendorID != value))
				{
					this.SendPropertyChanging();
					this._iVendorID = value;
					this.SendPropertyChanged("iVendorID");
				}
			}
		}
		
		/// <summary>
		/// A Money column holds at most four decimal places. A decimal with more fraction digits,
		/// such as 1.23456, cannot be stored exactly, so the value read back later may differ from
		/// the value assigned here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nStockMult", DbType="Money NOT NULL")]
		public decimal nStockMult
		{
			get
			{
				return this._nStockMult;
			}
			set
			{
				if ((this._nStockMult != value))
				{
					this.SendPropertyChanging();
					this._nStockMult = value;
					this.SendPropertyChanged("nStockMult");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nStockPric", DbType="Money NOT NULL")]
		public decimal nStockPric
		{
			get
			{
				return this._nStockPric;
			}
			set
			{
				if ((this._nStockPric != value))
				{
					this.SendPropertyChanging();
					this._nStockPric = value;
					this.SendPropertyChanged("nStockPric");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(4) limits the stored unit to four characters, but the setter does not check
		/// length or null. A five-character value is accepted here and only fails when the database
		/// applies the column limit on save.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cStockUnit", DbType="NVarChar(4) NOT NULL", CanBeNull=false)]
		public string cStockUnit
		{
			get
			{
				return this._cStockUnit;
			}
			set
			{
				// For strings, != compares contents, so assigning an equal but separate string
				// raises no events. Changing null to an empty string does count as a change.
				if ((this._cStockUnit != value))
				{
					this.SendPropertyChanging();
					this._cStockUnit = value;
					this.SendPropertyChanged("cStockUnit");
				}
			}
		}
		
		/// <summary>
		/// Same four-character, non-null limit as cStockUnit, enforced by the database rather than
		/// this setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cCountUnit", DbType="NVarChar(4) NOT NULL", CanBeNull=false)]
		public string cCountUnit
		{
			get
			{
				return this._cCountUnit;
			}
			set
			{
				if ((this._cCountUnit != value))
				{
					this.SendPropertyChanging();
					this._cCountUnit = value;
					this.SendPropertyChanged("cCountUnit");
				}
			}
		}
		
		/// <summary>
		/// A second Money column with the same four-decimal storage rule as nStockMult.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nPortMult", DbType="Money NOT NULL")]
		public decimal nPortMult
		{
			get
			{
				return this._nPortMult;
			}
			set
			{
				if ((this._nPortMult != value))
				{
					this.SendPropertyChanging();
					this._nPortMult = value;
					this.SendPropertyChanged("nPortMult");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cPortUnit", DbType="NVarChar(4) NOT NULL", CanBeNull=false)]
		public string cPortUnit
		{
			get
			{
				return this._cPortUnit;
			}
			set
			{
				if ((this._cPortUnit != value))
				{
					this.SendPropertyChanging();
					this._cPortUnit = value;
					this.SendPropertyChanged("cPortUnit");
				}
			}
		}
		
		/// <summary>
		/// Fourteen characters at most once stored. The string field starts as null on a new
		/// instance, so the NOT NULL column needs a value before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cInvNo", DbType="NVarChar(14) NOT NULL", CanBeNull=false)]
		public string cInvNo
		{
			get
			{
				return this._cInvNo;
			}
			set
			{
				if ((this._cInvNo != value))
				{
					this.SendPropertyChanging();
					this._cInvNo = value;
					this.SendPropertyChanged("cInvNo");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._lPrimary = value;
					this.SendPropertyChanged("lPrimary");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(15) NOT NULL. As with the other string columns, neither length nor null is
		/// checked on the client.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cCaseDesc", DbType="NVarChar(15) NOT NULL", CanBeNull=false)]
		public string cCaseDesc
		{
			get
			{
				return this._cCaseDesc;
			}
			set
			{
				if ((this._cCaseDesc != value))
				{
					this.SendPropertyChanging();
					this._cCaseDesc = value;
					this.SendPropertyChanged("cCaseDesc");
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
	/// Maps dbo.STORELIST. Its string columns have larger limits, and its tax rate uses a
	/// fixed-precision decimal instead of Money.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.STORELIST")]
	public class STORELIST : INotifyPropertyChanging, INotifyPropertyChanged
	{

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		private int _iKeylokNo;
		
		private string _cName;
		
		private string _cWSDL;
		
		private string _cSource;
		
		private int _iPriority;
		
		private int _iLevelID;
		
		private bool _lDefault;
		
		private decimal _nTaxRate;

		public STORELIST()
		{
		}
		
		/// <summary>
		/// Identity primary key filled in by the database and synced back after insert.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iKeylokNo", DbType="Int NOT NULL")]
		public int iKeylokNo
		{
			get
			{
				return this._iKeylokNo;
			}
			set
			{
				if ((this._iKeylokNo != value))
				{
					this.SendPropertyChanging();
					this._iKeylokNo = value;
					this.SendPropertyChanged("iKeylokNo");
				}
			}
		}
		
		/// <summary>
		/// Up to 50 characters. It starts as null until assigned, which a NOT NULL column will not
		/// accept on insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._cName = value;
					this.SendPropertyChanged("cName");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(250). The property holds only the stored text; nothing in this class reads or
		/// uses it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cWSDL", DbType="NVarChar(250) NOT NULL", CanBeNull=false)]
		public string cWSDL
		{
			get
			{
				return this._cWSDL;
			}
			set
			{
				if ((this._cWSDL != value))
				{
					this.SendPropertyChanging();
					this._cWSDL = value;
					this.SendPropertyChanged("cWSDL");
				}
			}
		}
		
		/// <summary>
		/// Twenty characters at most, a limit the database enforces when changes are saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cSource", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string cSource
		{
			get
			{
				return this._cSource;
			}
			set
			{
				if ((this._cSource != value))
				{
					this.SendPropertyChanging();
					this._cSource = value;
					this.SendPropertyChanged("cSource");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iPriority", DbType="Int NOT NULL")]
		public int iPriority
		{
			get
			{
				return this._iPriority;
			}
			set
			{
				if ((this._iPriority != value))
				{
					this.SendPropertyChanging();
					this._iPriority = value;
					this.SendPropertyChanged("iPriority");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iLevelID", DbType="Int NOT NULL")]
		public int iLevelID
		{
			get
			{
				return this._iLevelID;
			}
			set
			{
				if ((this._iLevelID != value))
				{
					this.SendPropertyChanging();
					this._iLevelID = value;
					this.SendPropertyChanged("iLevelID");
				}
			}
		}
		
		/// <summary>
		/// A NOT NULL Bit flag. Nothing in this class ties its value on one row to other rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lDefault", DbType="Bit NOT NULL")]
		public bool lDefault
		{
			get
			{
				return this._lDefault;
			}
			set
			{
				if ((this._lDefault != value))
				{
					this.SendPropertyChanging();
					this._lDefault = value;
					this.SendPropertyChanged("lDefault");
				}
			}
		}
		
		/// <summary>
		/// Decimal(8,6) keeps six digits after the point and two before it, so the largest storable
		/// value is 99.999999. For example, 0.0825 is stored as 0.082500, while 100 does not fit
		/// the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nTaxRate", DbType="Decimal(8,6) NOT NULL")]
		public decimal nTaxRate
		{
			get
			{
				return this._nTaxRate;
			}
			set
			{
				// decimal equality ignores trailing zeros, so assigning 0.0825m over 0.082500m
				// counts as no change and raises nothing.
				if ((this._nTaxRate != value))
				{
					this.SendPropertyChanging();
					this._nTaxRate = value;
					this.SendPropertyChanged("nTaxRate");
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
	/// Maps dbo.STOREGRP: an identity key plus two required strings.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.STOREGRP")]
	public class STOREGRP : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		private string _cName;
		
		private string _cNote;
		
		public STOREGRP()
		{
		}
		
		/// <summary>
		/// Database-generated key. A new STOREGRP reports 0 here until it has been inserted.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._cName = value;
					this.SendPropertyChanged("cName");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(254) NOT NULL. Like cName, it starts as null on a new instance and must be set
		/// before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cNote", DbType="NVarChar(254) NOT NULL", CanBeNull=false)]
		public string cNote
		{
			get
			{
				return this._cNote;
			}
			set
			{
				if ((this._cNote != value))
				{
					this.SendPropertyChanging();
					this._cNote = value;
					this.SendPropertyChanged("cNote");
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
	/// Maps dbo.STOREGRPLINK. It declares no association attributes, so iGroupID and iStoreID are
	/// plain ints with no navigation properties and no client-side check that the referenced rows
	/// exist.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.STOREGRPLINK")]
	public class STOREGRPLINK : INotifyPropertyChanging, INotifyPropertyChanged
	{

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		private int _iGroupID;
		
		private int _iStoreID;
		
		public STOREGRPLINK()
		{
		}
		
		/// <summary>
		/// Identity key for the link row itself, separate from the two ids it carries.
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
		/// Guarded setter. Moving a link to another group raises PropertyChanging, writes the
		/// value, then raises PropertyChanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iGroupID", DbType="Int NOT NULL")]
		public int iGroupID
		{
			get
			{
				return this._iGroupID;
			}
			set
			{
				if ((this._iGroupID != value))
				{
					this.SendPropertyChanging();
					this._iGroupID = value;
					this.SendPropertyChanged("iGroupID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iStoreID", DbType="Int NOT NULL")]
		public int iStoreID
		{
			get
			{
				return this._iStoreID;
			}
			set
			{
				if ((this._iStoreID != value))
				{
					this.SendPropertyChanging();
					this._iStoreID = value;
					this.SendPropertyChanged("iStoreID");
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
	/// Maps dbo.MEMODATA: an identity key, an int type code and one unbounded text column.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MEMODATA")]
	public class MEMODATA : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		private int _iType;
		
		private string _mDetails;
		
		public MEMODATA()
		{
		}
		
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
		/// A plain int, with no range check in the setter. Any value, including negatives, is
		/// accepted and stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iType", DbType="Int NOT NULL")]
		public int iType
		{
			get
			{
				return this._iType;
			}
			set
			{
				if ((this._iType != value))
				{
					this.SendPropertyChanging();
					this._iType = value;
					this.SendPropertyChanged("iType");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) lifts the length limit that the other string columns have. The column is
		/// not marked for delayed loading, so the full text comes back with every loaded row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mDetails", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string mDetails
		{
			get
			{
				return this._mDetails;
			}
			set
			{
				// A string comparison of the whole text runs on every assignment. It
				// short-circuits as soon as a length or character differs.
				if ((this._mDetails != value))
				{
					this.SendPropertyChanging();
					this._mDetails = value;
					this.SendPropertyChanged("mDetails");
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
	/// Process entry point for the Windows Forms application.
	/// </summary>
	static class Program
	{
		/// <summary>
		/// Windows Forms needs a single-threaded apartment on the UI thread for COM-based features
		/// such as the clipboard, drag and drop, and common dialogs.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Application.Run shows the form and blocks in the message loop until that form
			// closes. When Main then returns, the process ends.
			System.Windows.Forms.Application.Run(new MainForm());
		}
	}
}
