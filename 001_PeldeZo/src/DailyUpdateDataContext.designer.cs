using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace PeldeZo
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SYNCEXCEPT")]
	public partial class SYNCEXCEPT : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		private string _cTable;
		
		private string _cField;
		
		private bool _lNoSync;
		
		private bool _lFullFile;
		
		private bool _lLocal;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OniIDChanging(int value);
    partial void OniIDChanged();
    partial void OncTableChanging(string value);
    partial void OncTableChanged();
    partial void OncFieldChanging(string value);
    partial void OncFieldChanged();
    partial void OnlNoSyncChanging(bool value);
    partial void OnlNoSyncChanged();
    partial void OnlFullFileChanging(bool value);
    partial void OnlFullFileChanged();
    partial void OnlLocalChanging(bool value);
    partial void OnlLocalChanged();
    #endregion
		
		public SYNCEXCEPT()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cTable", DbType="NVarChar(30) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lNoSync", DbType="Bit NOT NULL")]
		public bool lNoSync
		{
			get
			{
				return this._lNoSync;
			}
			set
			{
				if ((this._lNoSync != value))
				{
					this.OnlNoSyncChanging(value);
					this.SendPropertyChanging();
					this._lNoSync = value;
					this.SendPropertyChanged("lNoSync");
					this.OnlNoSyncChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lFullFile", DbType="Bit NOT NULL")]
		public bool lFullFile
		{
			get
			{
				return this._lFullFile;
			}
			set
			{
				if ((this._lFullFile != value))
				{
					this.OnlFullFileChanging(value);
					this.SendPropertyChanging();
					this._lFullFile = value;
					this.SendPropertyChanged("lFullFile");
					this.OnlFullFileChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lLocal", DbType="Bit NOT NULL")]
		public bool lLocal
		{
			get
			{
				return this._lLocal;
			}
			set
			{
				if ((this._lLocal != value))
				{
					this.OnlLocalChanging(value);
					this.SendPropertyChanging();
					this._lLocal = value;
					this.SendPropertyChanged("lLocal");
					this.OnlLocalChanged();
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.INVLOCATION")]
	public partial class INVLOCATION : INotifyPropertyChanging, INotifyPropertyChanged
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
		
		public INVLOCATION()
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MCOUPONS")]
public partial class MCOUPON : INotifyPropertyChanging, INotifyPropertyChanged
{
	
	private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	
	private int _iID;
	
	private string _Code;
	
	private string _cDesc;
	
	private decimal _DISC;
	
	private bool _DFLAG;
	
	private int _SORT;
	
	private int _nPERCENT;
	
	private decimal _MAXPRICE;
	
	private decimal _MINPRICE;
	
	private string _CLASS1;
	
	private string _CLASS2;
	
	private bool _PASSWORD;
	
	private int _NCLUBPOINT;
	
	private int _iClassID1;
	
	private int _iClassID2;
	
	private bool _lAutoAdd;
	
	private bool _lPostTax;
	
	private bool _lRoundto5;
	
	private int _iCostctrID;
	
	private int _iType;
	
	private bool _lShowRun;
	
	private int _iLevel;
	
	private bool _lInactive;
	
	private string _cWebCode;
	
	private string _cBtnName;
	
	private bool _lRequire;
	
	private int _iOptional;
	
	private decimal _nOrderMin;
	
	private bool _lNoDups;
	
	private bool _lExclusive;
	
	private string _cOrderType;
	
	private bool _lAskPcnt;
	
	private bool _lWeb;
	
	private bool _lExpires;
	
	private System.Nullable<System.DateTime> _dExpires;
	
	private bool _lNoType;
	
	private bool _lStarts;
	
	private System.Nullable<System.DateTime> _dStarts;
	
	private string _cTimeBits;
	
	private int _iVisible;
	
	private bool _lExplain;
	
	private string _cWebLabel;
	
	private bool _lCredit;
	
	private bool _lIncTax;
	
	private string _cStore;
	
	private string _cNotes;
	
	private string _cKeyloks;
	
	private int _iPriceRule;
	
	private System.Nullable<System.DateTime> _tUpdate;
	
	private decimal _nMaxDisc;
	
	private bool _lLocal;
	
	private bool _lMobile;
	
	private int _iSrceType;
	
	private string _cOfferCode;
	
#region Extensibility Method Definitions
partial void OnCreated();
partial void OniIDChanging(int value);
partial void OniIDChanged();
partial void OnCodeChanging(string value);
partial void OnCodeChanged();
partial void OncDescChanging(string value);
partial void OncDescChanged();
partial void OnDISCChanging(decimal value);
partial void OnDISCChanged();
partial void OnDFLAGChanging(bool value);
partial void OnDFLAGChanged();
partial void OnSORTChanging(int value);
partial void OnSORTChanged();
partial void OnnPERCENTChanging(int value);
partial void OnnPERCENTChanged();
partial void OnMAXPRICEChanging(decimal value);
partial void OnMAXPRICEChanged();
partial void OnMINPRICEChanging(decimal value);
partial void OnMINPRICEChanged();
partial void OnCLASS1Changing(string value);
partial void OnCLASS1Changed();
partial void OnCLASS2Changing(string value);
partial void OnCLASS2Changed();
partial void OnPASSWORDChanging(bool value);
partial void OnPASSWORDChanged();
partial void OnNCLUBPOINTChanging(int value);
partial void OnNCLUBPOINTChanged();
partial void OniClassID1Changing(int value);
partial void OniClassID1Changed();
partial void OniClassID2Changing(int value);
partial void OniClassID2Changed();
partial void OnlAutoAddChanging(bool value);
partial void OnlAutoAddChanged();
partial void OnlPostTaxChanging(bool value);
partial void OnlPostTaxChanged();
partial void OnlRoundto5Changing(bool value);
partial void OnlRoundto5Changed();
partial void OniCostctrIDChanging(int value);
partial void OniCostctrIDChanged();
partial void OniTypeChanging(int value);
partial void OniTypeChanged();
partial void OnlShowRunChanging(bool value);
partial void OnlShowRunChanged();
partial void OniLevelChanging(int value);
partial void OniLevelChanged();
partial void OnlInactiveChanging(bool value);
partial void OnlInactiveChanged();
partial void OncWebCodeChanging(string value);
partial void OncWebCodeChanged();
partial void OncBtnNameChanging(string value);
partial void OncBtnNameChanged();
partial void OnlRequireChanging(bool value);
partial void OnlRequireChanged();
partial void OniOptionalChanging(int value);
partial void OniOptionalChanged();
partial void OnnOrderMinChanging(decimal value);
partial void OnnOrderMinChanged();
partial void OnlNoDupsChanging(bool value);
partial void OnlNoDupsChanged();
partial void OnlExclusiveChanging(bool value);
partial void OnlExclusiveChanged();
partial void OncOrderTypeChanging(string value);
partial void OncOrderTypeChanged();
partial void OnlAskPcntChanging(bool value);
partial void OnlAskPcntChanged();
partial void OnlWebChanging(bool value);
partial void OnlWebChanged();
partial void OnlExpiresChanging(bool value);
partial void OnlExpiresChanged();
partial void OndExpiresChanging(System.Nullable<System.DateTime> value);
partial void OndExpiresChanged();
partial void OnlNoTypeChanging(bool value);
partial void OnlNoTypeChanged();
partial void OnlStartsChanging(bool value);
partial void OnlStartsChanged();
partial void OndStartsChanging(System.Nullable<System.DateTime> value);
partial void OndStartsChanged();
partial void OncTimeBitsChanging(string value);
partial void OncTimeBitsChanged();
partial void OniVisibleChanging(int value);
partial void OniVisibleChanged();
partial void OnlExplainChanging(bool value);
partial void OnlExplainChanged();
partial void OncWebLabelChanging(string value);
partial void OncWebLabelChanged();
partial void OnlCreditChanging(bool value);
partial void OnlCreditChanged();
partial void OnlIncTaxChanging(bool value);
partial void OnlIncTaxChanged();
partial void OncStoreChanging(string value);
partial void OncStoreChanged();
partial void OncNotesChanging(string value);
partial void OncNotesChanged();
partial void OncKeyloksChanging(string value);
partial void OncKeyloksChanged();
partial void OniPriceRuleChanging(int value);
partial void OniPriceRuleChanged();
partial void OntUpdateChanging(System.Nullable<System.DateTime> value);
partial void OntUpdateChanged();
partial void OnnMaxDiscChanging(decimal value);
partial void OnnMaxDiscChanged();
partial void OnlLocalChanging(bool value);
partial void OnlLocalChanged();
partial void OnlMobileChanging(bool value);
partial void OnlMobileChanged();
partial void OniSrceTypeChanging(int value);
partial void OniSrceTypeChanged();
partial void OncOfferCodeChanging(string value);
partial void OncOfferCodeChanged();
#endregion
	
	public MCOUPON()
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

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Code", DbType="NVarChar(3) NOT NULL", CanBeNull=false)]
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

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DISC", DbType="Money NOT NULL")]
public decimal DISC
{
	get
	{
		return this._DISC;
	}
	set
	{
		if ((this._DISC != value))
		{
			this.OnDISCChanging(value);
			this.SendPropertyChanging();
			this._DISC = value;
			this.SendPropertyChanged("DISC");
			this.OnDISCChanged();
		}
	}
}

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DFLAG", DbType="Bit NOT NULL")]
public bool DFLAG
{
	get
	{
		return this._DFLAG;
	}
	set
	{
		if ((this._DFLAG != value))
		{
			this.OnDFLAGChanging(value);
			this.SendPropertyChanging();
			this._DFLAG = value;
			this.SendPropertyChanged("DFLAG");
			this.OnDFLAGChanged();
		}
	}
}

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SORT", DbType="Int NOT NULL")]
public int SORT
{
	get
	{
		return this._SORT;
	}
	set
	{
		if ((this._SORT != value))
		{
			this.OnSORTChanging(value);
			this.SendPropertyChanging();
			this._SORT = value;
			this.SendPropertyChanged("SORT");
			this.OnSORTChanged();
		}
	}
}

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nPERCENT", DbType="Int NOT NULL")]
public int nPERCENT
{
	get
	{
		return this._nPERCENT;
	}
	set
	{
		if ((this._nPERCENT != value))
		{
			this.OnnPERCENTChanging(value);
			this.SendPropertyChanging();
			this._nPERCENT = value;
			this.SendPropertyChanged("nPERCENT");
			this.OnnPERCENTChanged();
		}
	}
}

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MAXPRICE", DbType="Money NOT NULL")]
public decimal MAXPRICE
{
	get
	{
		return this._MAXPRICE;
	}
	set
	{
		if ((this._MAXPRICE != value))
		{
			this.OnMAXPRICEChanging(value);
			this.SendPropertyChanging();
			this._MAXPRICE = value;
			this.SendPropertyChanged("MAXPRICE");
			this.OnMAXPRICEChanged();
		}
	}
}

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MINPRICE", DbType="Money NOT NULL")]
public decimal MINPRICE
{
	get
	{
		return this._MINPRICE;
	}
	set
	{
		if ((this._MINPRICE != value))
		{
			this.OnMINPRICEChanging(value);
			this.SendPropertyChanging();
			this._MINPRICE = value;
			this.SendPropertyChanged("MINPRICE");
			this.OnMINPRICEChanged();
		}
	}
}

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLASS1", DbType="NVarChar(12) NOT NULL", CanBeNull=false)]
public string CLASS1
{
	get
	{
		return this._CLASS1;
	}
	set
	{
		if ((this._CLASS1 != value))
		{
			this.OnCLASS1Changing(value);
			this.SendPropertyChanging();
			this._CLASS1 = value;
			this.SendPropertyChanged("CLASS1");
			this.OnCLASS1Changed();
		}
	}
}

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLASS2", DbType="NVarChar(12) NOT NULL", CanBeNull=false)]
public string CLASS2
{
	get
	{
		return this._CLASS2;
	}
	set
	{
		if ((this._CLASS2 != value))
		{
			this.OnCLASS2Changing(value);
			this.SendPropertyChanging();
			this._CLASS2 = value;
			this.SendPropertyChanged("CLASS2");
			this.OnCLASS2Changed();
		}
	}
}

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PASSWORD", DbType="Bit NOT NULL")]
public bool PASSWORD
{
	get
	{
		return this._PASSWORD;
	}
	set
	{
		if ((this._PASSWORD != value))
		{
			this.OnPASSWORDChanging(value);
			this.SendPropertyChanging();
			this._PASSWORD = value;
			this.SendPropertyChanged("PASSWORD");
			this.OnPASSWORDChanged();
		}
	}
}

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NCLUBPOINT", DbType="Int NOT NULL")]
public int NCLUBPOINT
{
	get
	{
		return this._NCLUBPOINT;
	}
	set
	{
		if ((this._NCLUBPOINT != value))
		{
			this.OnNCLUBPOINTChanging(value);
			this.SendPropertyChanging();
			this._NCLUBPOINT = value;
			this.SendPropertyChanged("NCLUBPOINT");
			this.OnNCLUBPOINTChanged();
		}
	}
}

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iClassID1", DbType="Int NOT NULL")]
public int iClassID1
{
	get
	{
		return this._iClassID1;
	}
	set
	{
		if ((this._iClassID1 != value))
		{
			this.OniClassID1Changing(value);
			this.SendPropertyChanging();
			this._iClassID1 = value;
			this.SendPropertyChanged("iClassID1");
			this.OniClassID1Changed();
		}
	}
}

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iClassID2", DbType="Int NOT NULL")]
public int iClassID2
{
	get
	{
		return this._iClassID2;
	}
	set
	{
		if ((this._iClassID2 != value))
		{
			this.OniClassID2Changing(value);
			this.SendPropertyChanging();
			this._iClassID2 = value;
			this.SendPropertyChanged("iClassID2");
			this.OniClassID2Changed();
		}
	}
}

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAutoAdd", DbType="Bit NOT NULL")]
public bool lAutoAdd
{
	get
	{
		return this._lAutoAdd;
	}
	set
	{
		if ((this._lAutoAdd != value))
		{
			this.OnlAutoAddChanging(value);
			this.SendPropertyChanging();
			this._lAutoAdd = value;
			this.SendPropertyChanged("lAutoAdd");
			this.OnlAutoAddChanged();
		}
	}
}

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lPostTax", DbType="Bit NOT NULL")]
public bool lPostTax
{
	get
	{
		return this._lPostTax;
	}
	set
	{
		if ((this._lPostTax != value))
		{
			this.OnlPostTaxChanging(value);
			this.SendPropertyChanging();
			this._lPostTax = value;
			this.SendPropertyChanged("lPostTax");
			this.OnlPostTaxChanged();
		}
	}
}

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lRoundto5", DbType="Bit NOT NULL")]
public bool lRoundto5
{
	get
	{
		return this._lRoundto5;
	}
	set
	{
		if ((this._lRoundto5 != value))
		{
			this.OnlRoundto5Changing(value);
			this.SendPropertyChanging();
			this._lRoundto5 = value;
			this.SendPropertyChanged("lRoundto5");
			this.OnlRoundto5Changed();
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

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lShowRun", DbType="Bit NOT NULL")]
public bool lShowRun
{
	get
	{
		return this._lShowRun;
	}
	set
	{
		if ((this._lShowRun != value))
		{
			this.OnlShowRunChanging(value);
			this.SendPropertyChanging();
			this._lShowRun = value;
			this.SendPropertyChanged("lShowRun");
			this.OnlShowRunChanged();
		}
	}
}

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iLevel", DbType="Int NOT NULL")]
public int iLevel
{
	get
	{
		return this._iLevel;
	}
	set
	{
		if ((this._iLevel != value))
		{
			this.OniLevelChanging(value);
			this.SendPropertyChanging();
			this._iLevel = value;
			this.SendPropertyChanged("iLevel");
			this.OniLevelChanged();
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

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cWebCode", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
public string cWebCode
{
	get
	{
		return this._cWebCode;
	}
	set
	{
		if ((this._cWebCode != value))
		{
			this.OncWebCodeChanging(value);
			this.SendPropertyChanging();
			this._cWebCode = value;
			this.SendPropertyChanged("cWebCode");
			this.OncWebCodeChanged();
		}
	}
}

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cBtnName", DbType="NVarChar(32) NOT NULL", CanBeNull=false)]
public string cBtnName
{
	get
	{
		return this._cBtnName;
	}
	set
	{
		if ((this._cBtnName != value))
		{
			this.OncBtnNameChanging(value);
			this.SendPropertyChanging();
			this._cBtnName = value;
			this.SendPropertyChanged("cBtnName");
			this.OncBtnNameChanged();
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

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lNoDups", DbType="Bit NOT NULL")]
public bool lNoDups
{
	get
	{
		return this._lNoDups;
	}
	set
	{
		if ((this._lNoDups != value))
		{
			this.OnlNoDupsChanging(value);
			this.SendPropertyChanging();
			this._lNoDups = value;
			this.SendPropertyChanged("lNoDups");
			this.OnlNoDupsChanged();
		}
	}
}

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lExclusive", DbType="Bit NOT NULL")]
public bool lExclusive
{
	get
	{
		return this._lExclusive;
	}
	set
	{
		if ((this._lExclusive != value))
		{
			this.OnlExclusiveChanging(value);
			this.SendPropertyChanging();
			this._lExclusive = value;
			this.SendPropertyChanged("lExclusive");
			this.OnlExclusiveChanged();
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

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAskPcnt", DbType="Bit NOT NULL")]
public bool lAskPcnt
{
	get
	{
		return this._lAskPcnt;
	}
	set
	{
		if ((this._lAskPcnt != value))
		{
			this.OnlAskPcntChanging(value);
			this.SendPropertyChanging();
			this._lAskPcnt = value;
			this.SendPropertyChanged("lAskPcnt");
			this.OnlAskPcntChanged();
		}
	}
}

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
			this.OnlWebChanging(value);
			this.SendPropertyChanging();
			this._lWeb = value;
			this.SendPropertyChanged("lWeb");
			this.OnlWebChanged();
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

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dStarts", DbType="Date")]
public System.Nullable<System.DateTime> dStarts
{
	get
	{
		return this._dStarts;
	}
	set
	{
		if ((this._dStarts != value))
		{
			this.OndStartsChanging(value);
			this.SendPropertyChanging();
			this._dStarts = value;
			this.SendPropertyChanged("dStarts");
			this.OndStartsChanged();
		}
	}
}

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cTimeBits", DbType="NVarChar(128) NOT NULL", CanBeNull=false)]
public string cTimeBits
{
	get
	{
		return this._cTimeBits;
	}
	set
	{
		if ((this._cTimeBits != value))
		{
			this.OncTimeBitsChanging(value);
			this.SendPropertyChanging();
			this._cTimeBits = value;
			this.SendPropertyChanged("cTimeBits");
			this.OncTimeBitsChanged();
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

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lExplain", DbType="Bit NOT NULL")]
public bool lExplain
{
	get
	{
		return this._lExplain;
	}
	set
	{
		if ((this._lExplain != value))
		{
			this.OnlExplainChanging(value);
			this.SendPropertyChanging();
			this._lExplain = value;
			this.SendPropertyChanged("lExplain");
			this.OnlExplainChanged();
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

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lCredit", DbType="Bit NOT NULL")]
public bool lCredit
{
	get
	{
		return this._lCredit;
	}
	set
	{
		if ((this._lCredit != value))
		{
			this.OnlCreditChanging(value);
			this.SendPropertyChanging();
			this._lCredit = value;
			this.SendPropertyChanged("lCredit");
			this.OnlCreditChanged();
		}
	}
}

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lIncTax", DbType="Bit NOT NULL")]
public bool lIncTax
{
	get
	{
		return this._lIncTax;
	}
	set
	{
		if ((this._lIncTax != value))
		{
			this.OnlIncTaxChanging(value);
			this.SendPropertyChanging();
			this._lIncTax = value;
			this.SendPropertyChanged("lIncTax");
			this.OnlIncTaxChanged();
		}
	}
}

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cStore", DbType="NVarChar(30) NOT NULL", CanBeNull=false)]
public string cStore
{
	get
	{
		return this._cStore;
	}
	set
	{
		if ((this._cStore != value))
		{
			this.OncStoreChanging(value);
			this.SendPropertyChanging();
			this._cStore = value;
			this.SendPropertyChanged("cStore");
			this.OncStoreChanged();
		}
	}
}

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cNotes", DbType="NVarChar(250) NOT NULL", CanBeNull=false)]
public string cNotes
{
	get
	{
		return this._cNotes;
	}
	set
	{
		if ((this._cNotes != value))
		{
			this.OncNotesChanging(value);
			this.SendPropertyChanging();
			this._cNotes = value;
			this.SendPropertyChanged("cNotes");
			this.OncNotesChanged();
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

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nMaxDisc", DbType="Money NOT NULL")]
public decimal nMaxDisc
{
	get
	{
		return this._nMaxDisc;
	}
	set
	{
		if ((this._nMaxDisc != value))
		{
			this.OnnMaxDiscChanging(value);
			this.SendPropertyChanging();
			this._nMaxDisc = value;
			this.SendPropertyChanged("nMaxDisc");
			this.OnnMaxDiscChanged();
		}
	}
}

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lLocal", DbType="Bit NOT NULL")]
public bool lLocal
{
	get
	{
		return this._lLocal;
	}
	set
	{
		if ((this._lLocal != value))
		{
			this.OnlLocalChanging(value);
			this.SendPropertyChanging();
			this._lLocal = value;
			this.SendPropertyChanged("lLocal");
			this.OnlLocalChanged();
		}
	}
}

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lMobile", DbType="Bit NOT NULL")]
public bool lMobile
{
	get
	{
		return this._lMobile;
	}
	set
	{
		if ((this._lMobile != value))
		{
			this.OnlMobileChanging(value);
			this.SendPropertyChanging();
			this._lMobile = value;
			this.SendPropertyChanged("lMobile");
			this.OnlMobileChanged();
		}
	}
}

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iSrceType", DbType="Int NOT NULL")]
public int iSrceType
{
	get
	{
		return this._iSrceType;
	}
	set
	{
		if ((this._iSrceType != value))
		{
			this.OniSrceTypeChanging(value);
			this.SendPropertyChanging();
			this._iSrceType = value;
			this.SendPropertyChanged("iSrceType");
			this.OniSrceTypeChanged();
		}
	}
}

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cOfferCode", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
public string cOfferCode
{
	get
	{
		return this._cOfferCode;
	}
	set
	{
		if ((this._cOfferCode != value))
		{
			this.OncOfferCodeChanging(value);
			this.SendPropertyChanging();
			this._cOfferCode = value;
			this.SendPropertyChanged("cOfferCode");
			this.OncOfferCodeChanged();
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
