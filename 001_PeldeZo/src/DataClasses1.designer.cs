#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace PeldeZo
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VENDORS")]
	public partial class VENDOR : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		private string _NAME;
		
		private string _NUMBER;
		
		private string _CONTACT;
		
		private string _PHONE;
		
		private string _cFax;
		
		private int _iPurchType;
		
		private bool _lInactive;
		
		private bool _lAutoFill;
		
		private string _cImptNum;
		
		private string _cImptQty;
		
		private string _cImptCost;
		
		private string _cImptDesc;
		
		private string _cKeyloks;
		
		private int _iPriceRule;
		
		private int _iImptHdrRowCt;
		
		private int _iImptQtyCol;
		
		private int _iImptWgtCol;
		
		private int _iImptItemNoCol;
		
		private int _iImptCostCol;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OniIDChanging(int value);
    partial void OniIDChanged();
    partial void OnNAMEChanging(string value);
    partial void OnNAMEChanged();
    partial void OnNUMBERChanging(string value);
    partial void OnNUMBERChanged();
    partial void OnCONTACTChanging(string value);
    partial void OnCONTACTChanged();
    partial void OnPHONEChanging(string value);
    partial void OnPHONEChanged();
    partial void OncFaxChanging(string value);
    partial void OncFaxChanged();
    partial void OniPurchTypeChanging(int value);
    partial void OniPurchTypeChanged();
    partial void OnlInactiveChanging(bool value);
    partial void OnlInactiveChanged();
    partial void OnlAutoFillChanging(bool value);
    partial void OnlAutoFillChanged();
    partial void OncImptNumChanging(string value);
    partial void OncImptNumChanged();
    partial void OncImptQtyChanging(string value);
    partial void OncImptQtyChanged();
    partial void OncImptCostChanging(string value);
    partial void OncImptCostChanged();
    partial void OncImptDescChanging(string value);
    partial void OncImptDescChanged();
    partial void OncKeyloksChanging(string value);
    partial void OncKeyloksChanged();
    partial void OniPriceRuleChanging(int value);
    partial void OniPriceRuleChanged();
    partial void OniImptHdrRowCtChanging(int value);
    partial void OniImptHdrRowCtChanged();
    partial void OniImptQtyColChanging(int value);
    partial void OniImptQtyColChanged();
    partial void OniImptWgtColChanging(int value);
    partial void OniImptWgtColChanged();
    partial void OniImptItemNoColChanging(int value);
    partial void OniImptItemNoColChanged();
    partial void OniImptCostColChanging(int value);
    partial void OniImptCostColChanged();
    #endregion

		public VENDOR()
		{
			OnCreated();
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
					this.OniIDChanging(value);
					this.SendPropertyChanging();
					this._iID = value;
					this.SendPropertyChanged("iID");
					this.OniIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NAME", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string NAME
		{
			get
			{
				return this._NAME;
			}
			set
			{
				if ((this._NAME != value))
				{
					this.OnNAMEChanging(value);
					this.SendPropertyChanging();
					this._NAME = value;
					this.SendPropertyChanged("NAME");
					this.OnNAMEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NUMBER", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string NUMBER
		{
			get
			{
				return this._NUMBER;
			}
			set
			{
				if ((this._NUMBER != value))
				{
					this.OnNUMBERChanging(value);
					this.SendPropertyChanging();
					this._NUMBER = value;
					this.SendPropertyChanged("NUMBER");
					this.OnNUMBERChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CONTACT", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string CONTACT
		{
			get
			{
				return this._CONTACT;
			}
			set
			{
				if ((this._CONTACT != value))
				{
					this.OnCONTACTChanging(value);
					this.SendPropertyChanging();
					this._CONTACT = value;
					this.SendPropertyChanged("CONTACT");
					this.OnCONTACTChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PHONE", DbType="NVarChar(12) NOT NULL", CanBeNull=false)]
		public string PHONE
		{
			get
			{
				return this._PHONE;
			}
			set
			{
				if ((this._PHONE != value))
				{
					this.OnPHONEChanging(value);
					this.SendPropertyChanging();
					this._PHONE = value;
					this.SendPropertyChanged("PHONE");
					this.OnPHONEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cFax", DbType="NVarChar(12) NOT NULL", CanBeNull=false)]
		public string cFax
		{
			get
			{
				return this._cFax;
			}
			set
			{
				if ((this._cFax != value))
				{
					this.OncFaxChanging(value);
					this.SendPropertyChanging();
					this._cFax = value;
					this.SendPropertyChanged("cFax");
					this.OncFaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iPurchType", DbType="Int NOT NULL")]
		public int iPurchType
		{
			get
			{
				return this._iPurchType;
			}
			set
			{
				if ((this._iPurchType != value))
				{
					this.OniPurchTypeChanging(value);
					this.SendPropertyChanging();
					this._iPurchType = value;
					this.SendPropertyChanged("iPurchType");
					this.OniPurchTypeChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAutoFill", DbType="Bit NOT NULL")]
		public bool lAutoFill
		{
			get
			{
				return this._lAutoFill;
			}
			set
			{
				if ((this._lAutoFill != value))
				{
					this.OnlAutoFillChanging(value);
					this.SendPropertyChanging();
					this._lAutoFill = value;
					this.SendPropertyChanged("lAutoFill");
					this.OnlAutoFillChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cImptNum", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string cImptNum
		{
			get
			{
				return this._cImptNum;
			}
			set
			{
				if ((this._cImptNum != value))
				{
					this.OncImptNumChanging(value);
					this.SendPropertyChanging();
					this._cImptNum = value;
					this.SendPropertyChanged("cImptNum");
					this.OncImptNumChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cImptQty", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string cImptQty
		{
			get
			{
				return this._cImptQty;
			}
			set
			{
				if ((this._cImptQty != value))
				{
					this.OncImptQtyChanging(value);
					this.SendPropertyChanging();
					this._cImptQty = value;
					this.SendPropertyChanged("cImptQty");
					this.OncImptQtyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cImptCost", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string cImptCost
		{
			get
			{
				return this._cImptCost;
			}
			set
			{
				if ((this._cImptCost != value))
				{
					this.OncImptCostChanging(value);
					this.SendPropertyChanging();
					this._cImptCost = value;
					this.SendPropertyChanged("cImptCost");
					this.OncImptCostChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cImptDesc", DbType="NVarChar(30) NOT NULL", CanBeNull=false)]
		public string cImptDesc
		{
			get
			{
				return this._cImptDesc;
			}
			set
			{
				if ((this._cImptDesc != value))
				{
					this.OncImptDescChanging(value);
					this.SendPropertyChanging();
					this._cImptDesc = value;
					this.SendPropertyChanged("cImptDesc");
					this.OncImptDescChanged();
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iImptHdrRowCt", DbType="Int NOT NULL")]
		public int iImptHdrRowCt
		{
			get
			{
				return this._iImptHdrRowCt;
			}
			set
			{
				if ((this._iImptHdrRowCt != value))
				{
					this.OniImptHdrRowCtChanging(value);
					this.SendPropertyChanging();
					this._iImptHdrRowCt = value;
					this.SendPropertyChanged("iImptHdrRowCt");
					this.OniImptHdrRowCtChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iImptQtyCol", DbType="Int NOT NULL")]
		public int iImptQtyCol
		{
			get
			{
				return this._iImptQtyCol;
			}
			set
			{
				if ((this._iImptQtyCol != value))
				{
					this.OniImptQtyColChanging(value);
					this.SendPropertyChanging();
					this._iImptQtyCol = value;
					this.SendPropertyChanged("iImptQtyCol");
					this.OniImptQtyColChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iImptWgtCol", DbType="Int NOT NULL")]
		public int iImptWgtCol
		{
			get
			{
				return this._iImptWgtCol;
			}
			set
			{
				if ((this._iImptWgtCol != value))
				{
					this.OniImptWgtColChanging(value);
					this.SendPropertyChanging();
					this._iImptWgtCol = value;
					this.SendPropertyChanged("iImptWgtCol");
					this.OniImptWgtColChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iImptItemNoCol", DbType="Int NOT NULL")]
		public int iImptItemNoCol
		{
			get
			{
				return this._iImptItemNoCol;
			}
			set
			{
				if ((this._iImptItemNoCol != value))
				{
					this.OniImptItemNoColChanging(value);
					this.SendPropertyChanging();
					this._iImptItemNoCol = value;
					this.SendPropertyChanged("iImptItemNoCol");
					this.OniImptItemNoColChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iImptCostCol", DbType="Int NOT NULL")]
		public int iImptCostCol
		{
			get
			{
				return this._iImptCostCol;
			}
			set
			{
				if ((this._iImptCostCol != value))
				{
					this.OniImptCostColChanging(value);
					this.SendPropertyChanging();
					this._iImptCostCol = value;
					this.SendPropertyChanged("iImptCostCol");
					this.OniImptCostColChanged();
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UPSELL")]
	public partial class UPSELL : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		private string _cName;
		
		private string _cDesc;
		
		private string _cOrderType;
		
		private bool _lInactive;
		
		private int _iPriceRule;
		
		private bool _lRequire;
		
		private int _iOptional;
		
		private decimal _nOrderMin;
		
		private int _iVisible;
		
		private string _cWebLabel;
		
		private bool _lNoType;
		
		private System.Nullable<System.DateTime> _dStart;
		
		private System.Nullable<System.DateTime> _dExpires;
		
		private int _iType;
		
		private int _iValueID;
		
		private int _iPriority;
		
		private bool _lStarts;
		
		private bool _lExpires;
		
		private bool _lNext;
		
		private string _cWebImage;
		
		private bool _lClear;
		
		private bool _lNoStretch;
		
		private string _cImgName;
		
		private int _iLevelID;
		
		private string _cKeyloks;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OniIDChanging(int value);
    partial void OniIDChanged();
    partial void OncNameChanging(string value);
    partial void OncNameChanged();
    partial void OncDescChanging(string value);
    partial void OncDescChanged();
    partial void OncOrderTypeChanging(string value);
    partial void OncOrderTypeChanged();
    partial void OnlInactiveChanging(bool value);
    partial void OnlInactiveChanged();
    partial void OniPriceRuleChanging(int value);
    partial void OniPriceRuleChanged();
    partial void OnlRequireChanging(bool value);
    partial void OnlRequireChanged();
    partial void OniOptionalChanging(int value);
    partial void OniOptionalChanged();
    partial void OnnOrderMinChanging(decimal value);
    partial void OnnOrderMinChanged();
    partial void OniVisibleChanging(int value);
    partial void OniVisibleChanged();
    partial void OncWebLabelChanging(string value);
    partial void OncWebLabelChanged();
    partial void OnlNoTypeChanging(bool value);
    partial void OnlNoTypeChanged();
    partial void OndStartChanging(System.Nullable<System.DateTime> value);
    partial void OndStartChanged();
    partial void OndExpiresChanging(System.Nullable<System.DateTime> value);
    partial void OndExpiresChanged();
    partial void OniTypeChanging(int value);
    partial void OniTypeChanged();
    partial void OniValueIDChanging(int value);
    partial void OniValueIDChanged();
    partial void OniPriorityChanging(int value);
    partial void OniPriorityChanged();
    partial void OnlStartsChanging(bool value);
    partial void OnlStartsChanged();
    partial void OnlExpiresChanging(bool value);
    partial void OnlExpiresChanged();
    partial void OnlNextChanging(bool value);
    partial void OnlNextChanged();
    partial void OncWebImageChanging(string value);
    partial void OncWebImageChanged();
    partial void OnlClearChanging(bool value);
    partial void OnlClearChanged();
    partial void OnlNoStretchChanging(bool value);
    partial void OnlNoStretchChanged();
    partial void OncImgNameChanging(string value);
    partial void OncImgNameChanged();
    partial void OniLevelIDChanging(int value);
    partial void OniLevelIDChanged();
    partial void OncKeyloksChanging(string value);
    partial void OncKeyloksChanged();
    #endregion

		public UPSELL()
		{
			OnCreated();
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
					this.OniIDChanging(value);
					this.SendPropertyChanging();
					this._iID = value;
					this.SendPropertyChanged("iID");
					this.OniIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cName", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cDesc", DbType="NVarChar(254) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lRequire", DbType="Bit NOT NULL")]
		public bool lRequire
		{
			get
			{
				return this._lRequire;
			}
			set
			{
				if ((this._lRequire != value))
				{
					this.OnlRequireChanging(value);
					this.SendPropertyChanging();
					this._lRequire = value;
					this.SendPropertyChanged("lRequire");
					this.OnlRequireChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iOptional", DbType="Int NOT NULL")]
		public int iOptional
		{
			get
			{
				return this._iOptional;
			}
			set
			{
				if ((this._iOptional != value))
				{
					this.OniOptionalChanging(value);
					this.SendPropertyChanging();
					this._iOptional = value;
					this.SendPropertyChanged("iOptional");
					this.OniOptionalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nOrderMin", DbType="Money NOT NULL")]
		public decimal nOrderMin
		{
			get
			{
				return this._nOrderMin;
			}
			set
			{
				if ((this._nOrderMin != value))
				{
					this.OnnOrderMinChanging(value);
					this.SendPropertyChanging();
					this._nOrderMin = value;
					this.SendPropertyChanged("nOrderMin");
					this.OnnOrderMinChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iVisible", DbType="Int NOT NULL")]
		public int iVisible
		{
			get
			{
				return this._iVisible;
			}
			set
			{
				if ((this._iVisible != value))
				{
					this.OniVisibleChanging(value);
					this.SendPropertyChanging();
					this._iVisible = value;
					this.SendPropertyChanged("iVisible");
					this.OniVisibleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cWebLabel", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string cWebLabel
		{
			get
			{
				return this._cWebLabel;
			}
			set
			{
				if ((this._cWebLabel != value))
				{
					this.OncWebLabelChanging(value);
					this.SendPropertyChanging();
					this._cWebLabel = value;
					this.SendPropertyChanged("cWebLabel");
					this.OncWebLabelChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lNoType", DbType="Bit NOT NULL")]
		public bool lNoType
		{
			get
			{
				return this._lNoType;
			}
			set
			{
				if ((this._lNoType != value))
				{
					this.OnlNoTypeChanging(value);
					this.SendPropertyChanging();
					this._lNoType = value;
					this.SendPropertyChanged("lNoType");
					this.OnlNoTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dStart", DbType="Date")]
		public System.Nullable<System.DateTime> dStart
		{
			get
			{
				return this._dStart;
			}
			set
			{
				if ((this._dStart != value))
				{
					this.OndStartChanging(value);
					this.SendPropertyChanging();
					this._dStart = value;
					this.SendPropertyChanged("dStart");
					this.OndStartChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dExpires", DbType="Date")]
		public System.Nullable<System.DateTime> dExpires
		{
			get
			{
				return this._dExpires;
			}
			set
			{
				if ((this._dExpires != value))
				{
					this.OndExpiresChanging(value);
					this.SendPropertyChanging();
					this._dExpires = value;
					this.SendPropertyChanged("dExpires");
					this.OndExpiresChanged();
				}
			}
		}
		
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
					this.OniTypeChanging(value);
					this.SendPropertyChanging();
					this._iType = value;
					this.SendPropertyChanged("iType");
					this.OniTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iValueID", DbType="Int NOT NULL")]
		public int iValueID
		{
			get
			{
				return this._iValueID;
			}
			set
			{
				if ((this._iValueID != value))
				{
					this.OniValueIDChanging(value);
					this.SendPropertyChanging();
					this._iValueID = value;
					this.SendPropertyChanged("iValueID");
					this.OniValueIDChanged();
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
					this.OniPriorityChanging(value);
					this.SendPropertyChanging();
					this._iPriority = value;
					this.SendPropertyChanged("iPriority");
					this.OniPriorityChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lStarts", DbType="Bit NOT NULL")]
		public bool lStarts
		{
			get
			{
				return this._lStarts;
			}
			set
			{
				if ((this._lStarts != value))
				{
					this.OnlStartsChanging(value);
					this.SendPropertyChanging();
					this._lStarts = value;
					this.SendPropertyChanged("lStarts");
					this.OnlStartsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lExpires", DbType="Bit NOT NULL")]
		public bool lExpires
		{
			get
			{
				return this._lExpires;
			}
			set
			{
				if ((this._lExpires != value))
				{
					this.OnlExpiresChanging(value);
					this.SendPropertyChanging();
					this._lExpires = value;
					this.SendPropertyChanged("lExpires");
					this.OnlExpiresChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lNext", DbType="Bit NOT NULL")]
		public bool lNext
		{
			get
			{
				return this._lNext;
			}
			set
			{
				if ((this._lNext != value))
				{
					this.OnlNextChanging(value);
					this.SendPropertyChanging();
					this._lNext = value;
					this.SendPropertyChanged("lNext");
					this.OnlNextChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cWebImage", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string cWebImage
		{
			get
			{
				return this._cWebImage;
			}
			set
			{
				if ((this._cWebImage != value))
				{
					this.OncWebImageChanging(value);
					this.SendPropertyChanging();
					this._cWebImage = value;
					this.SendPropertyChanged("cWebImage");
					this.OncWebImageChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lClear", DbType="Bit NOT NULL")]
		public bool lClear
		{
			get
			{
				return this._lClear;
			}
			set
			{
				if ((this._lClear != value))
				{
					this.OnlClearChanging(value);
					this.SendPropertyChanging();
					this._lClear = value;
					this.SendPropertyChanged("lClear");
					this.OnlClearChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lNoStretch", DbType="Bit NOT NULL")]
		public bool lNoStretch
		{
			get
			{
				return this._lNoStretch;
			}
			set
			{
				if ((this._lNoStretch != value))
				{
					this.OnlNoStretchChanging(value);
					this.SendPropertyChanging();
					this._lNoStretch = value;
					this.SendPropertyChanged("lNoStretch");
					this.OnlNoStretchChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cImgName", DbType="NVarChar(30) NOT NULL", CanBeNull=false)]
		public string cImgName
		{
			get
			{
				return this._cImgName;
			}
			set
			{
				if ((this._cImgName != value))
				{
					this.OncImgNameChanging(value);
					this.SendPropertyChanging();
					this._cImgName = value;
					this.SendPropertyChanged("cImgName");
					this.OncImgNameChanged();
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
					this.OniLevelIDChanging(value);
					this.SendPropertyChanging();
					this._iLevelID = value;
					this.SendPropertyChanged("iLevelID");
					this.OniLevelIDChanged();
				}
			}
		}
		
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UPSELLREQS")]
	public partial class UPSELLREQ : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		private int _iQuantity;
		
		private int _iReqType;
		
		private int _iValueID;
		
		private decimal _nItemMin;
		
		private bool _lNoOrder;
		
		private bool _lOptional;
		
		private int _iUpsellID;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OniIDChanging(int value);
    partial void OniIDChanged();
    partial void OniQuantityChanging(int value);
    partial void OniQuantityChanged();
    partial void OniReqTypeChanging(int value);
    partial void OniReqTypeChanged();
    partial void OniValueIDChanging(int value);
    partial void OniValueIDChanged();
    partial void OnnItemMinChanging(decimal value);
    partial void OnnItemMinChanged();
    partial void OnlNoOrderChanging(bool value);
    partial void OnlNoOrderChanged();
    partial void OnlOptionalChanging(bool value);
    partial void OnlOptionalChanged();
    partial void OniUpsellIDChanging(int value);
    partial void OniUpsellIDChanged();
    #endregion

		public UPSELLREQ()
		{
			OnCreated();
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
					this.OniIDChanging(value);
					this.SendPropertyChanging();
					this._iID = value;
					this.SendPropertyChanged("iID");
					this.OniIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iQuantity", DbType="Int NOT NULL")]
		public int iQuantity
		{
			get
			{
				return this._iQuantity;
			}
			set
			{
				if ((this._iQuantity != value))
				{
					this.OniQuantityChanging(value);
					this.SendPropertyChanging();
					this._iQuantity = value;
					this.SendPropertyChanged("iQuantity");
					this.OniQuantityChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iReqType", DbType="Int NOT NULL")]
		public int iReqType
		{
			get
			{
				return this._iReqType;
			}
			set
			{
				if ((this._iReqType != value))
				{
					this.OniReqTypeChanging(value);
					this.SendPropertyChanging();
					this._iReqType = value;
					this.SendPropertyChanged("iReqType");
					this.OniReqTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iValueID", DbType="Int NOT NULL")]
		public int iValueID
		{
			get
			{
				return this._iValueID;
			}
			set
			{
				if ((this._iValueID != value))
				{
					this.OniValueIDChanging(value);
					this.SendPropertyChanging();
					this._iValueID = value;
					this.SendPropertyChanged("iValueID");
					this.OniValueIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nItemMin", DbType="Money NOT NULL")]
		public decimal nItemMin
		{
			get
			{
				return this._nItemMin;
			}
			set
			{
				if ((this._nItemMin != value))
				{
					this.OnnItemMinChanging(value);
					this.SendPropertyChanging();
					this._nItemMin = value;
					this.SendPropertyChanged("nItemMin");
					this.OnnItemMinChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lNoOrder", DbType="Bit NOT NULL")]
		public bool lNoOrder
		{
			get
			{
				return this._lNoOrder;
			}
			set
			{
				if ((this._lNoOrder != value))
				{
					this.OnlNoOrderChanging(value);
					this.SendPropertyChanging();
					this._lNoOrder = value;
					this.SendPropertyChanged("lNoOrder");
					this.OnlNoOrderChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lOptional", DbType="Bit NOT NULL")]
		public bool lOptional
		{
			get
			{
				return this._lOptional;
			}
			set
			{
				if ((this._lOptional != value))
				{
					this.OnlOptionalChanging(value);
					this.SendPropertyChanging();
					this._lOptional = value;
					this.SendPropertyChanged("lOptional");
					this.OnlOptionalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iUpsellID", DbType="Int NOT NULL")]
		public int iUpsellID
		{
			get
			{
				return this._iUpsellID;
			}
			set
			{
				if ((this._iUpsellID != value))
				{
					this.OniUpsellIDChanging(value);
					this.SendPropertyChanging();
					this._iUpsellID = value;
					this.SendPropertyChanged("iUpsellID");
					this.OniUpsellIDChanged();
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MENUTRANS")]
	public partial class MENUTRAN : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		private string _cTable;
		
		private string _cField;
		
		private int _iRecordID;
		
		private int _iLang;
		
		private string _cValue;
		
		private int _iDialect;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OniIDChanging(int value);
    partial void OniIDChanged();
    partial void OncTableChanging(string value);
    partial void OncTableChanged();
    partial void OncFieldChanging(string value);
    partial void OncFieldChanged();
    partial void OniRecordIDChanging(int value);
    partial void OniRecordIDChanged();
    partial void OniLangChanging(int value);
    partial void OniLangChanged();
    partial void OncValueChanging(string value);
    partial void OncValueChanged();
    partial void OniDialectChanging(int value);
    partial void OniDialectChanged();
    #endregion

		public MENUTRAN()
		{
			OnCreated();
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
					this.OniIDChanging(value);
					this.SendPropertyChanging();
					this._iID = value;
					this.SendPropertyChanged("iID");
					this.OniIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cTable", DbType="NVarChar(40) NOT NULL", CanBeNull=false)]
		public string cTable
		{
			get
			{
				return this._cTable;
			}
			set
			{
				if ((this._cTable != value))
				{
					this.OncTableChanging(value);
					this.SendPropertyChanging();
					this._cTable = value;
					this.SendPropertyChanged("cTable");
					this.OncTableChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField", DbType="NVarChar(40) NOT NULL", CanBeNull=false)]
		public string cField
		{
			get
			{
				return this._cField;
			}
			set
			{
				if ((this._cField != value))
				{
					this.OncFieldChanging(value);
					this.SendPropertyChanging();
					this._cField = value;
					this.SendPropertyChanged("cField");
					this.OncFieldChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iRecordID", DbType="Int NOT NULL")]
		public int iRecordID
		{
			get
			{
				return this._iRecordID;
			}
			set
			{
				if ((this._iRecordID != value))
				{
					this.OniRecordIDChanging(value);
					this.SendPropertyChanging();
					this._iRecordID = value;
					this.SendPropertyChanged("iRecordID");
					this.OniRecordIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iLang", DbType="Int NOT NULL")]
		public int iLang
		{
			get
			{
				return this._iLang;
			}
			set
			{
				if ((this._iLang != value))
				{
					this.OniLangChanging(value);
					this.SendPropertyChanging();
					this._iLang = value;
					this.SendPropertyChanged("iLang");
					this.OniLangChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cValue", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string cValue
		{
			get
			{
				return this._cValue;
			}
			set
			{
				if ((this._cValue != value))
				{
					this.OncValueChanging(value);
					this.SendPropertyChanging();
					this._cValue = value;
					this.SendPropertyChanged("cValue");
					this.OncValueChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iDialect", DbType="Int NOT NULL")]
		public int iDialect
		{
			get
			{
				return this._iDialect;
			}
			set
			{
				if ((this._iDialect != value))
				{
					this.OniDialectChanging(value);
					this.SendPropertyChanging();
					this._iDialect = value;
					this.SendPropertyChanged("iDialect");
					this.OniDialectChanged();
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ADSOURCE")]
	public partial class ADSOURCE : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		private string _cSource;
		
		private string _cShortCode;
		
		private System.Nullable<System.DateTime> _tUpdate;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OniIDChanging(int value);
    partial void OniIDChanged();
    partial void OncSourceChanging(string value);
    partial void OncSourceChanged();
    partial void OncShortCodeChanging(string value);
    partial void OncShortCodeChanged();
    partial void OntUpdateChanging(System.Nullable<System.DateTime> value);
    partial void OntUpdateChanged();
    #endregion

		public ADSOURCE()
		{
			OnCreated();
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
					this.OniIDChanging(value);
					this.SendPropertyChanging();
					this._iID = value;
					this.SendPropertyChanged("iID");
					this.OniIDChanged();
				}
			}
		}
		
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
					this.OncSourceChanging(value);
					this.SendPropertyChanging();
					this._cSource = value;
					this.SendPropertyChanged("cSource");
					this.OncSourceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cShortCode", DbType="NVarChar(5) NOT NULL", CanBeNull=false)]
		public string cShortCode
		{
			get
			{
				return this._cShortCode;
			}
			set
			{
				if ((this._cShortCode != value))
				{
					this.OncShortCodeChanging(value);
					this.SendPropertyChanging();
					this._cShortCode = value;
					this.SendPropertyChanged("cShortCode");
					this.OncShortCodeChanged();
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
