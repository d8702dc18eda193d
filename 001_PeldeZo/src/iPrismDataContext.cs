/*
 * Maps two SQL Server tables, dbo.INV and dbo.SPECIALTY, onto LINQ to SQL entity classes whose
 * properties mirror their columns one for one. Every property setter runs the same sequence. If
 * the value is unchanged it stops. Otherwise it calls a partial Changing hook, raises
 * PropertyChanging, stores the field, raises PropertyChanged with the property name, then calls a
 * partial Changed hook. A DataContext and any data-bound consumer learn of edits only through
 * those two events, so their order relative to the store is what keeps tracking consistent. Apart
 * from one static event-args object per class, each entity holds only its column fields.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace PeldeZo
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.INV")]
	public partial class INV : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single instance serves every PropertyChanging raise on every INV, because the changing
		/// event carries String.Empty as its property name rather than naming the column. Listeners
		/// therefore learn only that this entity is about to change, not which column changed.
		/// Nothing in the class reassigns it, so sharing it avoids one allocation per setter call.
		/// SendPropertyChanged, by contrast, builds new args each time.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing fields start at their CLR defaults, since the constructor sets none of them: 0
		/// for int and decimal, false for bool, and null for string and for the nullable tUpdate.
		/// The string fields therefore hold null on a new INV even though their columns are NOT
		/// NULL and mapped with CanBeNull=false. Code that creates an INV for insertion has to
		/// assign each string itself.
		/// </summary>
		private int _iID;
		
		private string _INV_NAME;
		
		private string _INV_NO;
		
		private string _UNITS;
		
		/// <summary>
		/// The decimal fields map to columns of differing width. Money holds four decimal places.
		/// Decimal(6,1), Decimal(7,2) and Decimal(9,2) cap both range and scale; for example,
		/// Decimal(7,2) reaches at most 99999.99. The C# decimal has no such cap, so range and
		/// scale limits apply only at the column.
		/// </summary>
		private decimal _PRICE;
		
		private string _COLA;
		
		private string _Code;
		
		private string _CODEDESC;
		
		private string _ITEMCODE;
		
		private string _ITEMDESC;
		
		private decimal _CONVERSION;
		
		private decimal _USAGE;
		
		private decimal _ACTUAL;
		
		private int _SORTKEY;
		
		private bool _ICHARGE;
		
		private string _ITEMCODE2;
		
		private string _ITEMDESC2;
		
		private bool _ICHARGE2;
		
		private string _ITEMCODE3;
		
		private string _ITEMDESC3;
		
		private bool _ICHARGE3;
		
		private string _ITEMCODE4;
		
		private string _ITEMDESC4;
		
		private bool _ICHARGE4;
		
		private string _STOCK_UNIT;
		
		private decimal _STOCK_MULT;
		
		private decimal _STOCK_COST;
		
		private string _CYCLE;
		
		private string _COSTTYPE;
		
		private decimal _ORDERLEV;
		
		private decimal _ORDERQTY;
		
		private string _TOPSHORT;
		
		private string _ITEMSHORT1;
		
		private string _ITEMSHORT2;
		
		private string _ITEMSHORT3;
		
		private string _ITEMSHORT4;
		
		private int _ITEMSORT1;
		
		private int _ITEMSORT2;
		
		private int _ITEMSORT3;
		
		private int _ITEMSORT4;
		
		private int _TOPSORT;
		
		private bool _GOURMET;
		
		private int _iCostctrID;
		
		private bool _lAssemble;
		
		private string _cDesc;
		
		private string _PUNIT;
		
		private bool _lInactive;
		
		private decimal _nDailyMisc;
		
		private bool _lPerNet;
		
		private int _iLocID;
		
		private string _cKeyloks;
		
		private int _iPriceRule;
		
		private bool _lKeyIng;
		
		private string _cKeyShort;
		
		/// <summary>
		/// The only nullable field in INV, matching the only column without NOT NULL. A null here
		/// stands for a database NULL rather than for an unset value.
		/// </summary>
		private System.Nullable<System.DateTime> _tUpdate;
		
		private bool _lNoCost;
		
		private int _iCostType;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// These partial methods have no body in this class. Another declaration of the partial class
    /// may implement them. When none does, the language removes the declaration and every call to
    /// it, so the hooks cost nothing at run time.
    /// </summary>
    partial void OnCreated();
    /// <summary>
    /// A Changing hook receives the proposed value before anything else happens in the setter. If
    /// it throws, the exception stops the setter before SendPropertyChanging and the assignment.
    /// The field and all listeners then stay as they were, which makes these hooks the natural
    /// place for per-column validation.
    /// </summary>
    partial void OniIDChanging(int value);
    /// <summary>
    /// A Changed hook runs last, after the field holds the new value and PropertyChanged has fired.
    /// It sees the committed state and can derive other values from it.
    /// </summary>
    partial void OniIDChanged();
    partial void OnINV_NAMEChanging(string value);
    partial void OnINV_NAMEChanged();
    partial void OnINV_NOChanging(string value);
    partial void OnINV_NOChanged();
    partial void OnUNITSChanging(string value);
    partial void OnUNITSChanged();
    partial void OnPRICEChanging(decimal value);
    partial void OnPRICEChanged();
    partial void OnCOLAChanging(string value);
    partial void OnCOLAChanged();
    partial void OnCodeChanging(string value);
    partial void OnCodeChanged();
    partial void OnCODEDESCChanging(string value);
    partial void OnCODEDESCChanged();
    partial void OnITEMCODEChanging(string value);
    partial void OnITEMCODEChanged();
    partial void OnITEMDESCChanging(string value);
    partial void OnITEMDESCChanged();
    partial void OnCONVERSIONChanging(decimal value);
    partial void OnCONVERSIONChanged();
    partial void OnUSAGEChanging(decimal value);
    partial void OnUSAGEChanged();
    partial void OnACTUALChanging(decimal value);
    partial void OnACTUALChanged();
    partial void OnSORTKEYChanging(int value);
    partial void OnSORTKEYChanged();
    partial void OnICHARGEChanging(bool value);
    partial void OnICHARGEChanged();
    partial void OnITEMCODE2Changing(string value);
    partial void OnITEMCODE2Changed();
    partial void OnITEMDESC2Changing(string value);
    partial void OnITEMDESC2Changed();
    partial void OnICHARGE2Changing(bool value);
    partial void OnICHARGE2Changed();
    partial void OnITEMCODE3Changing(string value);
    partial void OnITEMCODE3Changed();
    partial void OnITEMDESC3Changing(string value);
    partial void OnITEMDESC3Changed();
    partial void OnICHARGE3Changing(bool value);
    partial void OnICHARGE3Changed();
    partial void OnITEMCODE4Changing(string value);
    partial void OnITEMCODE4Changed();
    partial void OnITEMDESC4Changing(string value);
    partial void OnITEMDESC4Changed();
    partial void OnICHARGE4Changing(bool value);
    partial void OnICHARGE4Changed();
    partial void OnSTOCK_UNITChanging(string value);
    partial void OnSTOCK_UNITChanged();
    partial void OnSTOCK_MULTChanging(decimal value);
    partial void OnSTOCK_MULTChanged();
    partial void OnSTOCK_COSTChanging(decimal value);
    partial void OnSTOCK_COSTChanged();
    partial void OnCYCLEChanging(string value);
    partial void OnCYCLEChanged();
    partial void OnCOSTTYPEChanging(string value);
    partial void OnCOSTTYPEChanged();
    partial void OnORDERLEVChanging(decimal value);
    partial void OnORDERLEVChanged();
    partial void OnORDERQTYChanging(decimal value);
    partial void OnORDERQTYChanged();
    partial void OnTOPSHORTChanging(string value);
    partial void OnTOPSHORTChanged();
    partial void OnITEMSHORT1Changing(string value);
    partial void OnITEMSHORT1Changed();
    partial void OnITEMSHORT2Changing(string value);
    partial void OnITEMSHORT2Changed();
    partial void OnITEMSHORT3Changing(string value);
    partial void OnITEMSHORT3Changed();
    partial void OnITEMSHORT4Changing(string value);
    partial void OnITEMSHORT4Changed();
    partial void OnITEMSORT1Changing(int value);
    partial void OnITEMSORT1Changed();
    partial void OnITEMSORT2Changing(int value);
    partial void OnITEMSORT2Changed();
    partial void OnITEMSORT3Changing(int value);
    partial void OnITEMSORT3Changed();
    partial void OnITEMSORT4Changing(int value);
    partial void OnITEMSORT4Changed();
    partial void OnTOPSORTChanging(int value);
    partial void OnTOPSORTChanged();
    partial void OnGOURMETChanging(bool value);
    partial void OnGOURMETChanged();
    partial void OniCostctrIDChanging(int value);
    partial void OniCostctrIDChanged();
    partial void OnlAssembleChanging(bool value);
    partial void OnlAssembleChanged();
    partial void OncDescChanging(string value);
    partial void OncDescChanged();
    partial void OnPUNITChanging(string value);
    partial void OnPUNITChanged();
    partial void OnlInactiveChanging(bool value);
    partial void OnlInactiveChanged();
    partial void OnnDailyMiscChanging(decimal value);
    partial void OnnDailyMiscChanged();
    partial void OnlPerNetChanging(bool value);
    partial void OnlPerNetChanged();
    partial void OniLocIDChanging(int value);
    partial void OniLocIDChanged();
    partial void OncKeyloksChanging(string value);
    partial void OncKeyloksChanged();
    partial void OniPriceRuleChanging(int value);
    partial void OniPriceRuleChanged();
    partial void OnlKeyIngChanging(bool value);
    partial void OnlKeyIngChanged();
    partial void OncKeyShortChanging(string value);
    partial void OncKeyShortChanged();
    /// <summary>
    /// The tUpdate hook takes Nullable&lt;DateTime&gt;, so an implementation must handle a null
    /// proposed value, unlike the hooks for the non-nullable columns.
    /// </summary>
    partial void OntUpdateChanging(System.Nullable<System.DateTime> value);
    partial void OntUpdateChanged();
    partial void OnlNoCostChanging(bool value);
    partial void OnlNoCostChanged();
    partial void OniCostTypeChanging(int value);
    partial void OniCostTypeChanged();
    #endregion
		
		/// <summary>
		/// OnCreated is the only step in construction. Any default values a new row needs would
		/// have to come from an OnCreated implementation or from the caller.
		/// </summary>
		public INV()
		{
			OnCreated();
		}
		
		/// <summary>
		/// IsPrimaryKey makes iID the key LINQ to SQL uses to identify the entity. IsDbGenerated
		/// with an IDENTITY column means the database picks the value on insert. AutoSync.OnInsert
		/// has LINQ to SQL read that value back after the insert. Storage names the field LINQ to
		/// SQL writes directly when it materialises rows, so loading from the database does not run
		/// this setter or its hooks and events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int iID
		{
			// Reads return the backing field as stored, with no conversion or deferred loading.
			get
			{
				return this._iID;
			}
			set
			{
				// The inequality test turns assignment of the current value into a no-op: no hooks
				// and no events fire, so the entity does not appear to change. For example,
				// setting iID to 7 when it already holds 7 does nothing.
				if ((this._iID != value))
				{
					this.OniIDChanging(value);
					// PropertyChanging comes before the field is written. A tracking DataContext
					// uses this event to capture the row's original values before the first edit.
					// Raising it after the store would let the new value be recorded as the
					// original.
					this.SendPropertyChanging();
					this._iID = value;
					// Listeners match on this string, which is the property name, not the storage
					// field name. If it were mistyped, consumers keyed on the property name would
					// stop seeing changes to this column while the field still updated.
					this.SendPropertyChanged("iID");
					this.OniIDChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(14) limits the column to 14 characters. The setter performs no length check, so
		/// a longer string is accepted here and meets the limit only when the row reaches the
		/// database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INV_NAME", DbType="NVarChar(14) NOT NULL", CanBeNull=false)]
		public string INV_NAME
		{
			get
			{
				return this._INV_NAME;
			}
			set
			{
				// For strings, != compares contents rather than references, so assigning an equal
				// string built elsewhere is still a no-op. Null and the empty string compare
				// unequal, so switching between them counts as a change.
				if ((this._INV_NAME != value))
				{
					this.OnINV_NAMEChanging(value);
					this.SendPropertyChanging();
					this._INV_NAME = value;
					this.SendPropertyChanged("INV_NAME");
					this.OnINV_NAMEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INV_NO", DbType="NVarChar(14) NOT NULL", CanBeNull=false)]
		public string INV_NO
		{
			get
			{
				return this._INV_NO;
			}
			set
			{
				if ((this._INV_NO != value))
				{
					this.OnINV_NOChanging(value);
					this.SendPropertyChanging();
					this._INV_NO = value;
					this.SendPropertyChanged("INV_NO");
					this.OnINV_NOChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UNITS", DbType="NVarChar(4) NOT NULL", CanBeNull=false)]
		public string UNITS
		{
			get
			{
				return this._UNITS;
			}
			set
			{
				if ((this._UNITS != value))
				{
					this.OnUNITSChanging(value);
					this.SendPropertyChanging();
					this._UNITS = value;
					this.SendPropertyChanged("UNITS");
					this.OnUNITSChanged();
				}
			}
		}
		
		/// <summary>
		/// Money NOT NULL needs no CanBeNull setting because decimal is a value type and can never
		/// be null on the C# side.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PRICE", DbType="Money NOT NULL")]
		public decimal PRICE
		{
			get
			{
				return this._PRICE;
			}
			set
			{
				// Decimal equality ignores trailing zeros. Setting PRICE to 2.50m when it holds
				// 2.5m compares equal and raises nothing, even though the two values print
				// differently.
				if ((this._PRICE != value))
				{
					this.OnPRICEChanging(value);
					this.SendPropertyChanging();
					this._PRICE = value;
					this.SendPropertyChanged("PRICE");
					this.OnPRICEChanged();
				}
			}
		}
		
		/// <summary>
		/// A one-character NVarChar column still maps to string, not char. The value can therefore
		/// be null or longer than one character until the database applies the width.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_COLA", DbType="NVarChar(1) NOT NULL", CanBeNull=false)]
		public string COLA
		{
			get
			{
				return this._COLA;
			}
			set
			{
				if ((this._COLA != value))
				{
					this.OnCOLAChanging(value);
					this.SendPropertyChanging();
					this._COLA = value;
					this.SendPropertyChanged("COLA");
					this.OnCOLAChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Code", DbType="NVarChar(1) NOT NULL", CanBeNull=false)]
		public string Code
		{
			get
			{
				return this._Code;
			}
			set
			{
				if ((this._Code != value))
				{
					this.OnCodeChanging(value);
					this.SendPropertyChanging();
					this._Code = value;
					this.SendPropertyChanged("Code");
					this.OnCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CODEDESC", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string CODEDESC
		{
			get
			{
				return this._CODEDESC;
			}
			set
			{
				if ((this._CODEDESC != value))
				{
					this.OnCODEDESCChanging(value);
					this.SendPropertyChanging();
					this._CODEDESC = value;
					this.SendPropertyChanged("CODEDESC");
					this.OnCODEDESCChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMCODE", DbType="NVarChar(1) NOT NULL", CanBeNull=false)]
		public string ITEMCODE
		{
			get
			{
				return this._ITEMCODE;
			}
			set
			{
				if ((this._ITEMCODE != value))
				{
					this.OnITEMCODEChanging(value);
					this.SendPropertyChanging();
					this._ITEMCODE = value;
					this.SendPropertyChanged("ITEMCODE");
					this.OnITEMCODEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMDESC", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string ITEMDESC
		{
			get
			{
				return this._ITEMDESC;
			}
			set
			{
				if ((this._ITEMDESC != value))
				{
					this.OnITEMDESCChanging(value);
					this.SendPropertyChanging();
					this._ITEMDESC = value;
					this.SendPropertyChanged("ITEMDESC");
					this.OnITEMDESCChanged();
				}
			}
		}
		
		/// <summary>
		/// Decimal(6,1) allows six digits, one of them after the point, giving a range of -99999.9
		/// to 99999.9. A C# value such as 1.25 carries more scale than this column keeps.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CONVERSION", DbType="Decimal(6,1) NOT NULL")]
		public decimal CONVERSION
		{
			get
			{
				return this._CONVERSION;
			}
			set
			{
				if ((this._CONVERSION != value))
				{
					this.OnCONVERSIONChanging(value);
					this.SendPropertyChanging();
					this._CONVERSION = value;
					this.SendPropertyChanged("CONVERSION");
					this.OnCONVERSIONChanged();
				}
			}
		}
		
		/// <summary>
		/// Decimal(9,2) allows values up to 9999999.99 in magnitude, the widest decimal column in
		/// INV.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USAGE", DbType="Decimal(9,2) NOT NULL")]
		public decimal USAGE
		{
			get
			{
				return this._USAGE;
			}
			set
			{
				if ((this._USAGE != value))
				{
					this.OnUSAGEChanging(value);
					this.SendPropertyChanging();
					this._USAGE = value;
					this.SendPropertyChanged("USAGE");
					this.OnUSAGEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTUAL", DbType="Money NOT NULL")]
		public decimal ACTUAL
		{
			get
			{
				return this._ACTUAL;
			}
			set
			{
				if ((this._ACTUAL != value))
				{
					this.OnACTUALChanging(value);
					this.SendPropertyChanging();
					this._ACTUAL = value;
					this.SendPropertyChanged("ACTUAL");
					this.OnACTUALChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SORTKEY", DbType="Int NOT NULL")]
		public int SORTKEY
		{
			get
			{
				return this._SORTKEY;
			}
			set
			{
				if ((this._SORTKEY != value))
				{
					this.OnSORTKEYChanging(value);
					this.SendPropertyChanging();
					this._SORTKEY = value;
					this.SendPropertyChanged("SORTKEY");
					this.OnSORTKEYChanged();
				}
			}
		}
		
		/// <summary>
		/// A SQL Bit column maps to bool, so the new-object default of false matches a zero bit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ICHARGE", DbType="Bit NOT NULL")]
		public bool ICHARGE
		{
			get
			{
				return this._ICHARGE;
			}
			set
			{
				if ((this._ICHARGE != value))
				{
					this.OnICHARGEChanging(value);
					this.SendPropertyChanging();
					this._ICHARGE = value;
					this.SendPropertyChanged("ICHARGE");
					this.OnICHARGEChanged();
				}
			}
		}
		
		/// <summary>
		/// ITEMCODE, ITEMDESC and ICHARGE repeat as numbered sets 2 to 4, with the same types and
		/// widths as the first set. Each set has its own field, hooks and event name, so a change
		/// to one never notifies for another.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMCODE2", DbType="NVarChar(1) NOT NULL", CanBeNull=false)]
		public string ITEMCODE2
		{
			get
			{
				return this._ITEMCODE2;
			}
			set
			{
				if ((this._ITEMCODE2 != value))
				{
					this.OnITEMCODE2Changing(value);
					this.SendPropertyChanging();
					this._ITEMCODE2 = value;
					this.SendPropertyChanged("ITEMCODE2");
					this.OnITEMCODE2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMDESC2", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string ITEMDESC2
		{
			get
			{
				return this._ITEMDESC2;
			}
			set
			{
				if ((this._ITEMDESC2 != value))
				{
					this.OnITEMDESC2Changing(value);
					this.SendPropertyChanging();
					this._ITEMDESC2 = value;
					this.SendPropertyChanged("ITEMDESC2");
					this.OnITEMDESC2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ICHARGE2", DbType="Bit NOT NULL")]
		public bool ICHARGE2
		{
			get
			{
				return this._ICHARGE2;
			}
			set
			{
				if ((this._ICHARGE2 != value))
				{
					this.OnICHARGE2Changing(value);
					this.SendPropertyChanging();
					this._ICHARGE2 = value;
					this.SendPropertyChanged("ICHARGE2");
					this.OnICHARGE2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMCODE3", DbType="NVarChar(1) NOT NULL", CanBeNull=false)]
		public string ITEMCODE3
		{
			get
			{
				return this._ITEMCODE3;
			}
			set
			{
				if ((this._ITEMCODE3 != value))
				{
					this.OnITEMCODE3Changing(value);
					this.SendPropertyChanging();
					this._ITEMCODE3 = value;
					this.SendPropertyChanged("ITEMCODE3");
					this.OnITEMCODE3Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMDESC3", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string ITEMDESC3
		{
			get
			{
				return this._ITEMDESC3;
			}
			set
			{
				if ((this._ITEMDESC3 != value))
				{
					this.OnITEMDESC3Changing(value);
					this.SendPropertyChanging();
					this._ITEMDESC3 = value;
					this.SendPropertyChanged("ITEMDESC3");
					this.OnITEMDESC3Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ICHARGE3", DbType="Bit NOT NULL")]
		public bool ICHARGE3
		{
			get
			{
				return this._ICHARGE3;
			}
			set
			{
				if ((this._ICHARGE3 != value))
				{
					this.OnICHARGE3Changing(value);
					this.SendPropertyChanging();
					this._ICHARGE3 = value;
					this.SendPropertyChanged("ICHARGE3");
					this.OnICHARGE3Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMCODE4", DbType="NVarChar(1) NOT NULL", CanBeNull=false)]
		public string ITEMCODE4
		{
			get
			{
				return this._ITEMCODE4;
			}
			set
			{
				if ((this._ITEMCODE4 != value))
				{
					this.OnITEMCODE4Changing(value);
					this.SendPropertyChanging();
					this._ITEMCODE4 = value;
					this.SendPropertyChanged("ITEMCODE4");
					this.OnITEMCODE4Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMDESC4", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string ITEMDESC4
		{
			get
			{
				return this._ITEMDESC4;
			}
			set
			{
				if ((this._ITEMDESC4 != value))
				{
					this.OnITEMDESC4Changing(value);
					this.SendPropertyChanging();
					this._ITEMDESC4 = value;
					this.SendPropertyChanged("ITEMDESC4");
					this.OnITEMDESC4Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ICHARGE4", DbType="Bit NOT NULL")]
		public bool ICHARGE4
		{
			get
			{
				return this._ICHARGE4;
			}
			set
			{
				if ((this._ICHARGE4 != value))
				{
					this.OnICHARGE4Changing(value);
					this.SendPropertyChanging();
					this._ICHARGE4 = value;
					this.SendPropertyChanged("ICHARGE4");
					this.OnICHARGE4Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STOCK_UNIT", DbType="NVarChar(4) NOT NULL", CanBeNull=false)]
		public string STOCK_UNIT
		{
			get
			{
				return this._STOCK_UNIT;
			}
			set
			{
				if ((this._STOCK_UNIT != value))
				{
					this.OnSTOCK_UNITChanging(value);
					this.SendPropertyChanging();
					this._STOCK_UNIT = value;
					this.SendPropertyChanged("STOCK_UNIT");
					this.OnSTOCK_UNITChanged();
				}
			}
		}
		
		/// <summary>
		/// STOCK_MULT shares Decimal(6,1) with CONVERSION, so it has the same -99999.9 to 99999.9
		/// range and one decimal place.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STOCK_MULT", DbType="Decimal(6,1) NOT NULL")]
		public decimal STOCK_MULT
		{
			get
			{
				return this._STOCK_MULT;
			}
			set
			{
				if ((this._STOCK_MULT != value))
				{
					this.OnSTOCK_MULTChanging(value);
					this.SendPropertyChanging();
					this._STOCK_MULT = value;
					this.SendPropertyChanged("STOCK_MULT");
					this.OnSTOCK_MULTChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STOCK_COST", DbType="Money NOT NULL")]
		public decimal STOCK_COST
		{
			get
			{
				return this._STOCK_COST;
			}
			set
			{
				if ((this._STOCK_COST != value))
				{
					this.OnSTOCK_COSTChanging(value);
					this.SendPropertyChanging();
					this._STOCK_COST = value;
					this.SendPropertyChanged("STOCK_COST");
					this.OnSTOCK_COSTChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CYCLE", DbType="NVarChar(1) NOT NULL", CanBeNull=false)]
		public string CYCLE
		{
			get
			{
				return this._CYCLE;
			}
			set
			{
				if ((this._CYCLE != value))
				{
					this.OnCYCLEChanging(value);
					this.SendPropertyChanging();
					this._CYCLE = value;
					this.SendPropertyChanged("CYCLE");
					this.OnCYCLEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_COSTTYPE", DbType="NVarChar(9) NOT NULL", CanBeNull=false)]
		public string COSTTYPE
		{
			get
			{
				return this._COSTTYPE;
			}
			set
			{
				if ((this._COSTTYPE != value))
				{
					this.OnCOSTTYPEChanging(value);
					this.SendPropertyChanging();
					this._COSTTYPE = value;
					this.SendPropertyChanged("COSTTYPE");
					this.OnCOSTTYPEChanged();
				}
			}
		}
		
		/// <summary>
		/// Decimal(7,2) gives ORDERLEV and ORDERQTY a range of -99999.99 to 99999.99.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORDERLEV", DbType="Decimal(7,2) NOT NULL")]
		public decimal ORDERLEV
		{
			get
			{
				return this._ORDERLEV;
			}
			set
			{
				if ((this._ORDERLEV != value))
				{
					this.OnORDERLEVChanging(value);
					this.SendPropertyChanging();
					this._ORDERLEV = value;
					this.SendPropertyChanged("ORDERLEV");
					this.OnORDERLEVChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORDERQTY", DbType="Decimal(7,2) NOT NULL")]
		public decimal ORDERQTY
		{
			get
			{
				return this._ORDERQTY;
			}
			set
			{
				if ((this._ORDERQTY != value))
				{
					this.OnORDERQTYChanging(value);
					this.SendPropertyChanging();
					this._ORDERQTY = value;
					this.SendPropertyChanged("ORDERQTY");
					this.OnORDERQTYChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TOPSHORT", DbType="NVarChar(4) NOT NULL", CanBeNull=false)]
		public string TOPSHORT
		{
			get
			{
				return this._TOPSHORT;
			}
			set
			{
				if ((this._TOPSHORT != value))
				{
					this.OnTOPSHORTChanging(value);
					this.SendPropertyChanging();
					this._TOPSHORT = value;
					this.SendPropertyChanged("TOPSHORT");
					this.OnTOPSHORTChanged();
				}
			}
		}
		
		/// <summary>
		/// ITEMSHORT1 to ITEMSHORT4 share TOPSHORT's NVarChar(4) width. The matching ITEMSORT1 to
		/// ITEMSORT4 and TOPSORT ints follow the same setter sequence.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMSHORT1", DbType="NVarChar(4) NOT NULL", CanBeNull=false)]
		public string ITEMSHORT1
		{
			get
			{
				return this._ITEMSHORT1;
			}
			set
			{
				if ((this._ITEMSHORT1 != value))
				{
					this.OnITEMSHORT1Changing(value);
					this.SendPropertyChanging();
					this._ITEMSHORT1 = value;
					this.SendPropertyChanged("ITEMSHORT1");
					this.OnITEMSHORT1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMSHORT2", DbType="NVarChar(4) NOT NULL", CanBeNull=false)]
		public string ITEMSHORT2
		{
			get
			{
				return this._ITEMSHORT2;
			}
			set
			{
				if ((this._ITEMSHORT2 != value))
				{
					this.OnITEMSHORT2Changing(value);
					this.SendPropertyChanging();
					this._ITEMSHORT2 = value;
					this.SendPropertyChanged("ITEMSHORT2");
					this.OnITEMSHORT2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMSHORT3", DbType="NVarChar(4) NOT NULL", CanBeNull=false)]
		public string ITEMSHORT3
		{
			get
			{
				return this._ITEMSHORT3;
			}
			set
			{
				if ((this._ITEMSHORT3 != value))
				{
					this.OnITEMSHORT3Changing(value);
					this.SendPropertyChanging();
					this._ITEMSHORT3 = value;
					this.SendPropertyChanged("ITEMSHORT3");
					this.OnITEMSHORT3Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMSHORT4", DbType="NVarChar(4) NOT NULL", CanBeNull=false)]
		public string ITEMSHORT4
		{
			get
			{
				return this._ITEMSHORT4;
			}
			set
			{
				if ((this._ITEMSHORT4 != value))
				{
					this.OnITEMSHORT4Changing(value);
					this.SendPropertyChanging();
					this._ITEMSHORT4 = value;
					this.SendPropertyChanged("ITEMSHORT4");
					this.OnITEMSHORT4Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMSORT1", DbType="Int NOT NULL")]
		public int ITEMSORT1
		{
			get
			{
				return this._ITEMSORT1;
			}
			set
			{
				if ((this._ITEMSORT1 != value))
				{
					this.OnITEMSORT1Changing(value);
					this.SendPropertyChanging();
					this._ITEMSORT1 = value;
					this.SendPropertyChanged("ITEMSORT1");
					this.OnITEMSORT1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMSORT2", DbType="Int NOT NULL")]
		public int ITEMSORT2
		{
			get
			{
				return this._ITEMSORT2;
			}
			set
			{
				if ((this._ITEMSORT2 != value))
				{
					this.OnITEMSORT2Changing(value);
					this.SendPropertyChanging();
					this._ITEMSORT2 = value;
					this.SendPropertyChanged("ITEMSORT2");
					this.OnITEMSORT2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMSORT3", DbType="Int NOT NULL")]
		public int ITEMSORT3
		{
			get
			{
				return this._ITEMSORT3;
			}
			set
			{
				if ((this._ITEMSORT3 != value))
				{
					this.OnITEMSORT3Changing(value);
					this.SendPropertyChanging();
					this._ITEMSORT3 = value;
					this.SendPropertyChanged("ITEMSORT3");
					this.OnITEMSORT3Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMSORT4", DbType="Int NOT NULL")]
		public int ITEMSORT4
		{
			get
			{
				return this._ITEMSORT4;
			}
			set
			{
				if ((this._ITEMSORT4 != value))
				{
					this.OnITEMSORT4Changing(value);
					this.SendPropertyChanging();
					this._ITEMSORT4 = value;
					this.SendPropertyChanged("ITEMSORT4");
					this.OnITEMSORT4Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TOPSORT", DbType="Int NOT NULL")]
		public int TOPSORT
		{
			get
			{
				return this._TOPSORT;
			}
			set
			{
				if ((this._TOPSORT != value))
				{
					this.OnTOPSORTChanging(value);
					this.SendPropertyChanging();
					this._TOPSORT = value;
					this.SendPropertyChanged("TOPSORT");
					this.OnTOPSORTChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GOURMET", DbType="Bit NOT NULL")]
		public bool GOURMET
		{
			get
			{
				return this._GOURMET;
			}
			set
			{
				if ((this._GOURMET != value))
				{
					this.OnGOURMETChanging(value);
					this.SendPropertyChanging();
					this._GOURMET = value;
					this.SendPropertyChanged("GOURMET");
					this.OnGOURMETChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iCostctrID", DbType="Int NOT NULL")]
		public int iCostctrID
		{
			get
			{
				return this._iCostctrID;
			}
			set
			{
				if ((this._iCostctrID != value))
				{
					this.OniCostctrIDChanging(value);
					this.SendPropertyChanging();
					this._iCostctrID = value;
					this.SendPropertyChanged("iCostctrID");
					this.OniCostctrIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAssemble", DbType="Bit NOT NULL")]
		public bool lAssemble
		{
			get
			{
				return this._lAssemble;
			}
			set
			{
				if ((this._lAssemble != value))
				{
					this.OnlAssembleChanging(value);
					this.SendPropertyChanging();
					this._lAssemble = value;
					this.SendPropertyChanged("lAssemble");
					this.OnlAssembleChanged();
				}
			}
		}
		
		/// <summary>
		/// cDesc is NVarChar(20), wider than INV_NAME and INV_NO, but it is mapped exactly like the
		/// other NOT NULL strings.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cDesc", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string cDesc
		{
			get
			{
				return this._cDesc;
			}
			set
			{
				if ((this._cDesc != value))
				{
					this.OncDescChanging(value);
					this.SendPropertyChanging();
					this._cDesc = value;
					this.SendPropertyChanged("cDesc");
					this.OncDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PUNIT", DbType="NVarChar(4) NOT NULL", CanBeNull=false)]
		public string PUNIT
		{
			get
			{
				return this._PUNIT;
			}
			set
			{
				if ((this._PUNIT != value))
				{
					this.OnPUNITChanging(value);
					this.SendPropertyChanging();
					this._PUNIT = value;
					this.SendPropertyChanged("PUNIT");
					this.OnPUNITChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lInactive", DbType="Bit NOT NULL")]
		public bool lInactive
		{
			get
			{
				return this._lInactive;
			}
			set
			{
				if ((this._lInactive != value))
				{
					this.OnlInactiveChanging(value);
					this.SendPropertyChanging();
					this._lInactive = value;
					this.SendPropertyChanged("lInactive");
					this.OnlInactiveChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nDailyMisc", DbType="Money NOT NULL")]
		public decimal nDailyMisc
		{
			get
			{
				return this._nDailyMisc;
			}
			set
			{
				if ((this._nDailyMisc != value))
				{
					this.OnnDailyMiscChanging(value);
					this.SendPropertyChanging();
					this._nDailyMisc = value;
					this.SendPropertyChanged("nDailyMisc");
					this.OnnDailyMiscChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lPerNet", DbType="Bit NOT NULL")]
		public bool lPerNet
		{
			get
			{
				return this._lPerNet;
			}
			set
			{
				if ((this._lPerNet != value))
				{
					this.OnlPerNetChanging(value);
					this.SendPropertyChanging();
					this._lPerNet = value;
					this.SendPropertyChanged("lPerNet");
					this.OnlPerNetChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iLocID", DbType="Int NOT NULL")]
		public int iLocID
		{
			get
			{
				return this._iLocID;
			}
			set
			{
				if ((this._iLocID != value))
				{
					this.OniLocIDChanging(value);
					this.SendPropertyChanging();
					this._iLocID = value;
					this.SendPropertyChanged("iLocID");
					this.OniLocIDChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(254) makes cKeyloks the widest string column in the table, though the setter
		/// checks its length no more than the others do.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cKeyloks", DbType="NVarChar(254) NOT NULL", CanBeNull=false)]
		public string cKeyloks
		{
			get
			{
				return this._cKeyloks;
			}
			set
			{
				if ((this._cKeyloks != value))
				{
					this.OncKeyloksChanging(value);
					this.SendPropertyChanging();
					this._cKeyloks = value;
					this.SendPropertyChanged("cKeyloks");
					this.OncKeyloksChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iPriceRule", DbType="Int NOT NULL")]
		public int iPriceRule
		{
			get
			{
				return this._iPriceRule;
			}
			set
			{
				if ((this._iPriceRule != value))
				{
					this.OniPriceRuleChanging(value);
					this.SendPropertyChanging();
					this._iPriceRule = value;
					this.SendPropertyChanged("iPriceRule");
					this.OniPriceRuleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lKeyIng", DbType="Bit NOT NULL")]
		public bool lKeyIng
		{
			get
			{
				return this._lKeyIng;
			}
			set
			{
				if ((this._lKeyIng != value))
				{
					this.OnlKeyIngChanging(value);
					this.SendPropertyChanging();
					this._lKeyIng = value;
					this.SendPropertyChanged("lKeyIng");
					this.OnlKeyIngChanged();
				}
			}
		}
		
		/// <summary>
		/// cKeyShort is limited to two characters at the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cKeyShort", DbType="NVarChar(2) NOT NULL", CanBeNull=false)]
		public string cKeyShort
		{
			get
			{
				return this._cKeyShort;
			}
			set
			{
				if ((this._cKeyShort != value))
				{
					this.OncKeyShortChanging(value);
					this.SendPropertyChanging();
					this._cKeyShort = value;
					this.SendPropertyChanged("cKeyShort");
					this.OncKeyShortChanged();
				}
			}
		}
		
		/// <summary>
		/// The DbType has no NOT NULL and the attribute omits CanBeNull=false, so a database NULL
		/// loads as null into this Nullable&lt;DateTime&gt;.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tUpdate", DbType="DateTime")]
		public System.Nullable<System.DateTime> tUpdate
		{
			get
			{
				return this._tUpdate;
			}
			set
			{
				// The lifted != on Nullable<DateTime> treats two nulls as equal and null against
				// any date as unequal. Clearing an already null tUpdate is therefore a no-op,
				// while setting a date on a null one fires both events.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lNoCost", DbType="Bit NOT NULL")]
		public bool lNoCost
		{
			get
			{
				return this._lNoCost;
			}
			set
			{
				if ((this._lNoCost != value))
				{
					this.OnlNoCostChanging(value);
					this.SendPropertyChanging();
					this._lNoCost = value;
					this.SendPropertyChanged("lNoCost");
					this.OnlNoCostChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iCostType", DbType="Int NOT NULL")]
		public int iCostType
		{
			get
			{
				return this._iCostType;
			}
			set
			{
				if ((this._iCostType != value))
				{
					this.OniCostTypeChanging(value);
					this.SendPropertyChanging();
					this._iCostType = value;
					this.SendPropertyChanged("iCostType");
					this.OniCostTypeChanged();
				}
			}
		}
		
		/// <summary>
		/// A DataContext that tracks this entity subscribes here. Any other subscriber is invoked
		/// on every real change, before the field is updated.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// This event is raised after the store, so handlers read the new value through the named
		/// property.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Invokes PropertyChanging only when at least one handler is subscribed, and always passes
		/// the shared empty-named args. As a protected virtual method, a subclass can override it
		/// and every setter will route through the override.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds a fresh PropertyChangedEventArgs for each call, carrying the name the setter
		/// supplies. Nothing is raised when no handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SPECIALTY")]
	public partial class SPECIALTY : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Each entity class keeps its own static instance. SPECIALTY's changing notifications are
		/// likewise unnamed, but they do not share an object with INV.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Every SPECIALTY field is an int or a bool. A new instance therefore starts with 0 or
		/// false in each column, which fits the NOT NULL columns without any extra setup, unlike
		/// INV's null strings.
		/// </summary>
		private int _iID;
		
		private int _iSpecID;
		
		private int _iModID;
		
		private int _iQty;
		
		private int _iMenuID;
		
		private int _iColorID;
		
		private bool _lNonAuto;
		
		private bool _lInclude;
		
		private int _iShowWeb;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// This OnCreated and these hooks belong to SPECIALTY alone. An implementation written for INV
    /// does not apply here.
    /// </summary>
    partial void OnCreated();
    partial void OniIDChanging(int value);
    partial void OniIDChanged();
    partial void OniSpecIDChanging(int value);
    partial void OniSpecIDChanged();
    partial void OniModIDChanging(int value);
    partial void OniModIDChanged();
    partial void OniQtyChanging(int value);
    partial void OniQtyChanged();
    partial void OniMenuIDChanging(int value);
    partial void OniMenuIDChanged();
    partial void OniColorIDChanging(int value);
    partial void OniColorIDChanged();
    partial void OnlNonAutoChanging(bool value);
    partial void OnlNonAutoChanged();
    partial void OnlIncludeChanging(bool value);
    partial void OnlIncludeChanged();
    partial void OniShowWebChanging(int value);
    partial void OniShowWebChanged();
    #endregion
		
		/// <summary>
		/// As in INV, construction does nothing beyond calling OnCreated, so every column starts at
		/// its default.
		/// </summary>
		public SPECIALTY()
		{
			OnCreated();
		}
		
		/// <summary>
		/// Same key mapping as INV.iID: the database assigns the IDENTITY value on insert, and
		/// AutoSync.OnInsert has it read back into _iID.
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
				// A repeated assignment of the same key value raises no hooks or events.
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
		/// iSpecID, iModID, iMenuID and iColorID are plain NOT NULL ints in this mapping. The class
		/// declares no association attributes, so no related entity is loaded or kept in sync
		/// through them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iSpecID", DbType="Int NOT NULL")]
		public int iSpecID
		{
			get
			{
				return this._iSpecID;
			}
			set
			{
				if ((this._iSpecID != value))
				{
					this.OniSpecIDChanging(value);
					this.SendPropertyChanging();
					this._iSpecID = value;
					this.SendPropertyChanged("iSpecID");
					this.OniSpecIDChanged();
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
		
		/// <summary>
		/// iQty is an unconstrained int here. The setter passes zero and negative values through
		/// like any other change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iQty", DbType="Int NOT NULL")]
		public int iQty
		{
			get
			{
				return this._iQty;
			}
			set
			{
				if ((this._iQty != value))
				{
					this.OniQtyChanging(value);
					this.SendPropertyChanging();
					this._iQty = value;
					this.SendPropertyChanged("iQty");
					this.OniQtyChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iColorID", DbType="Int NOT NULL")]
		public int iColorID
		{
			get
			{
				return this._iColorID;
			}
			set
			{
				if ((this._iColorID != value))
				{
					this.OniColorIDChanging(value);
					this.SendPropertyChanging();
					this._iColorID = value;
					this.SendPropertyChanged("iColorID");
					this.OniColorIDChanged();
				}
			}
		}
		
		/// <summary>
		/// lNonAuto and lInclude map Bit columns to bool with the same change-check and event order
		/// as every other setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lNonAuto", DbType="Bit NOT NULL")]
		public bool lNonAuto
		{
			get
			{
				return this._lNonAuto;
			}
			set
			{
				if ((this._lNonAuto != value))
				{
					this.OnlNonAutoChanging(value);
					this.SendPropertyChanging();
					this._lNonAuto = value;
					this.SendPropertyChanged("lNonAuto");
					this.OnlNonAutoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lInclude", DbType="Bit NOT NULL")]
		public bool lInclude
		{
			get
			{
				return this._lInclude;
			}
			set
			{
				if ((this._lInclude != value))
				{
					this.OnlIncludeChanging(value);
					this.SendPropertyChanging();
					this._lInclude = value;
					this.SendPropertyChanged("lInclude");
					this.OnlIncludeChanged();
				}
			}
		}
		
		/// <summary>
		/// iShowWeb is an Int column, not a Bit, so it holds any integer rather than true or false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iShowWeb", DbType="Int NOT NULL")]
		public int iShowWeb
		{
			get
			{
				return this._iShowWeb;
			}
			set
			{
				if ((this._iShowWeb != value))
				{
					this.OniShowWebChanging(value);
					this.SendPropertyChanging();
					this._iShowWeb = value;
					this.SendPropertyChanged("iShowWeb");
					this.OniShowWebChanged();
				}
			}
		}
		
		/// <summary>
		/// Raised with SPECIALTY's own empty-named args before each real change. It is the hook a
		/// tracking DataContext uses to capture original values.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Same guard as INV: the event fires only when a handler is attached. Overriding this
		/// method in a subclass affects every SPECIALTY setter.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new PropertyChangedEventArgs is created per change, naming the property that was just
		/// stored.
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
