/*
 * Maps one row of the dbo.MENUGRPS table to an object for LINQ to SQL. Each column sits in a
 * private field and is exposed through a property whose ColumnAttribute names that field as
 * Storage. Every setter follows the same pattern: it compares the new value with the stored one
 * and, only when they differ, raises PropertyChanging, stores the value, and then raises
 * PropertyChanged with the property's name. The two events tell a DataContext's change tracker and
 * any data binding about edits, so the order changing, assign, changed has to be kept.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;
namespace PeldeZo {
	/// <summary>
	/// The table name must match the database. Only the attributes on the properties decide which
	/// columns are read and written; the plain fields carry no mapping of their own.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MENUGRPS")]
	public class MENUGRP : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One args object is shared by every instance and every property. PropertyChanging
		/// therefore reports an empty property name, so handlers learn only that some column of
		/// this row is about to change, and no args object is allocated per assignment.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// LINQ to SQL fills these fields directly through Storage, bypassing the setters, so
		/// loading a row from the database raises no change events.
		/// </summary>
		private int _iID;
		
		private int _iParentID;
		
		private string _cBtnName;
		
		private int _iSort;
		
		private bool _lHotKey;

		/// <summary>
		/// Boolean is the same type as bool, so this column maps exactly like the other Bit
		/// columns.
		/// </summary>
		private Boolean _lGroupSize;

		private bool _lMixDtl;
		
		private int _iMenuID;
		
		private int _iCostctrID;
		
		private int _iButtonID;
		
		private int _iScreenID;
		
		private bool _lSizeBox;
		
		private bool _lItemSize;
		
		private string _cImgName;
		
		private bool _lClear;
		
		private bool _lNoStretch;
		
		private bool _lChange;
		
		private bool _lNoHalf;
		
		private bool _lInactive;
		
		private string _cWebLabel;
		
		private string _cWebImage;
		
		private string _cWebInfo;
		
		private int _iVisible;
		
		private bool _lFavorite;
		
		private int _iWebSort;
		
		private string _cKeyloks;
		
		private int _iPriceRule;

		/// <summary>
		/// Nullable because its column is the only one declared without NOT NULL.
		/// </summary>
		private System.Nullable<System.DateTime> _tUpdate;

        private string _cWebHeader;

		private string _cWebThumb;

		private bool _lResetMods;



		/// <summary>
		/// Leaves every field at its default: ints 0, bools false, tUpdate null, and all strings
		/// null. The string columns are declared NOT NULL with CanBeNull=false, so they are
		/// expected to be assigned before a new row is inserted.
		/// </summary>
		public MENUGRP()
		{
		}
		
		/// <summary>
		/// IsDbGenerated marks the value as produced by the IDENTITY column. AutoSync.OnInsert
		/// makes LINQ to SQL copy the generated key back into _iID after SubmitChanges inserts the
		/// row, so a new object reads 0 until then.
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
				// Assigning the value already held raises no events, so a tracker does not mark
				// the row modified when nothing differs. The same check guards every setter below.
				if ((this._iID != value))
				{
					// Raised before the field is written, so a listener still sees the old value
					// at that moment.
					this.SendPropertyChanging();
					this._iID = value;
					// The name passed here must match the property name, because bindings refresh
					// by that exact string.
					this.SendPropertyChanged("iID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iParentID", DbType="Int NOT NULL")]
		public int iParentID
		{
			get
			{
				return this._iParentID;
			}
			set
			{
				if ((this._iParentID != value))
				{
					this.SendPropertyChanging();
					this._iParentID = value;
					this.SendPropertyChanged("iParentID");
				}
			}
		}
		
		/// <summary>
		/// The setter accepts any length; the 32-character limit exists only in the column
		/// definition.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cBtnName", DbType="NVarChar(32) NOT NULL", CanBeNull=false)]
		public string cBtnName
		{
			get
			{
				return this._cBtnName;
			}
			set
			{
				// For strings, != compares contents, not references, so assigning an equal copy
				// raises nothing. Changing between null and a non-null string counts as a change.
				if ((this._cBtnName != value))
				{
					this.SendPropertyChanging();
					this._cBtnName = value;
					this.SendPropertyChanged("cBtnName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iSort", DbType="Int NOT NULL")]
		public int iSort
		{
			get
			{
				return this._iSort;
			}
			set
			{
				if ((this._iSort != value))
				{
					this.SendPropertyChanging();
					this._iSort = value;
					this.SendPropertyChanged("iSort");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lHotKey", DbType="Bit NOT NULL")]
		public bool lHotKey
		{
			get
			{
				return this._lHotKey;
			}
			set
			{
				if ((this._lHotKey != value))
				{
					this.SendPropertyChanging();
					this._lHotKey = value;
					this.SendPropertyChanged("lHotKey");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lGroupSize", DbType="Bit NOT NULL")]
		public bool lGroupSize
		{
			get
			{
				return this._lGroupSize;
			}
			set
			{
				if ((this._lGroupSize != value))
				{
					this.SendPropertyChanging();
					this._lGroupSize = value;
					this.SendPropertyChanged("lGroupSize");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lMixDtl", DbType="Bit NOT NULL")]
		public bool lMixDtl
		{
			get
			{
				return this._lMixDtl;
			}
			set
			{
				if ((this._lMixDtl != value))
				{
					this.SendPropertyChanging();
					this._lMixDtl = value;
					this.SendPropertyChanged("lMixDtl");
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
					this.SendPropertyChanging();
					this._iCostctrID = value;
					this.SendPropertyChanged("iCostctrID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iButtonID", DbType="Int NOT NULL")]
		public int iButtonID
		{
			get
			{
				return this._iButtonID;
			}
			set
			{
				if ((this._iButtonID != value))
				{
					this.SendPropertyChanging();
					this._iButtonID = value;
					this.SendPropertyChanged("iButtonID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iScreenID", DbType="Int NOT NULL")]
		public int iScreenID
		{
			get
			{
				return this._iScreenID;
			}
			set
			{
				if ((this._iScreenID != value))
				{
					this.SendPropertyChanging();
					this._iScreenID = value;
					this.SendPropertyChanged("iScreenID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lSizeBox", DbType="Bit NOT NULL")]
		public bool lSizeBox
		{
			get
			{
				return this._lSizeBox;
			}
			set
			{
				if ((this._lSizeBox != value))
				{
					this.SendPropertyChanging();
					this._lSizeBox = value;
					this.SendPropertyChanged("lSizeBox");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lItemSize", DbType="Bit NOT NULL")]
		public bool lItemSize
		{
			get
			{
				return this._lItemSize;
			}
			set
			{
				if ((this._lItemSize != value))
				{
					this.SendPropertyChanging();
					this._lItemSize = value;
					this.SendPropertyChanged("lItemSize");
				}
			}
		}
		
		/// <summary>
		/// Like cBtnName, a NOT NULL string whose width of 30 is declared only in the mapping.
		/// </summary>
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
					this.SendPropertyChanging();
					this._cImgName = value;
					this.SendPropertyChanged("cImgName");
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
					this.SendPropertyChanging();
					this._lClear = value;
					this.SendPropertyChanged("lClear");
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
					this.SendPropertyChanging();
					this._lNoStretch = value;
					this.SendPropertyChanged("lNoStretch");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lChange", DbType="Bit NOT NULL")]
		public bool lChange
		{
			get
			{
				return this._lChange;
			}
			set
			{
				if ((this._lChange != value))
				{
					this.SendPropertyChanging();
					this._lChange = value;
					this.SendPropertyChanged("lChange");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lNoHalf", DbType="Bit NOT NULL")]
		public bool lNoHalf
		{
			get
			{
				return this._lNoHalf;
			}
			set
			{
				if ((this._lNoHalf != value))
				{
					this.SendPropertyChanging();
					this._lNoHalf = value;
					this.SendPropertyChanged("lNoHalf");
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
					this.SendPropertyChanging();
					this._lInactive = value;
					this.SendPropertyChanged("lInactive");
				}
			}
		}
		
		/// <summary>
		/// Width 254 is stated in DbType only; no trimming or length check happens here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cWebLabel", DbType="NVarChar(254) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._cWebLabel = value;
					this.SendPropertyChanged("cWebLabel");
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
					this.SendPropertyChanging();
					this._cWebImage = value;
					this.SendPropertyChanged("cWebImage");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cWebInfo", DbType="NVarChar(254) NOT NULL", CanBeNull=false)]
		public string cWebInfo
		{
			get
			{
				return this._cWebInfo;
			}
			set
			{
				if ((this._cWebInfo != value))
				{
					this.SendPropertyChanging();
					this._cWebInfo = value;
					this.SendPropertyChanged("cWebInfo");
				}
			}
		}
		
		/// <summary>
		/// An int column rather than a Bit, so any integer value is stored as given; the setter
		/// imposes no range.
		/// </summary>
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
					this.SendPropertyChanging();
					this._iVisible = value;
					this.SendPropertyChanged("iVisible");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lFavorite", DbType="Bit NOT NULL")]
		public bool lFavorite
		{
			get
			{
				return this._lFavorite;
			}
			set
			{
				if ((this._lFavorite != value))
				{
					this.SendPropertyChanging();
					this._lFavorite = value;
					this.SendPropertyChanged("lFavorite");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iWebSort", DbType="Int NOT NULL")]
		public int iWebSort
		{
			get
			{
				return this._iWebSort;
			}
			set
			{
				if ((this._iWebSort != value))
				{
					this.SendPropertyChanging();
					this._iWebSort = value;
					this.SendPropertyChanged("iWebSort");
				}
			}
		}
		/// <summary>
		/// The name is used as it stands. It is a NOT NULL NVarChar(254) column that follows the
		/// same compare-then-notify setter as the others.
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
					this.SendPropertyChanging();
					this._cKeyloks = value;
					this.SendPropertyChanged("cKeyloks");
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
					this.SendPropertyChanging();
					this._iPriceRule = value;
					this.SendPropertyChanged("iPriceRule");
				}
			}
		}
		
		/// <summary>
		/// The only column that can legally hold null in the database.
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
				// Lifted comparison on Nullable<DateTime>: two nulls are equal and raise nothing.
				// Null against any date, or two different dates, counts as a change and raises
				// both events.
				if ((this._tUpdate != value))
				{
					this.SendPropertyChanging();
					this._tUpdate = value;
					this.SendPropertyChanged("tUpdate");
				}
			}
		}

		/// <summary>
		/// NOT NULL NVarChar(40); like every string here, CanBeNull=false tells LINQ to SQL that
		/// null is not an allowed value for the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cWebHeader", DbType="NVarChar(40) NOT NULL", CanBeNull=false)]
		public string cWebHeader
		{
			get
			{
				return this._cWebHeader;
			}
			set
			{
				if ((this._cWebHeader != value))
				{
					this.SendPropertyChanging();
					this._cWebHeader = value;
					this.SendPropertyChanged("cWebHeader");
				}
			}
		}
		
		/// <summary>
		/// Width 50 matches cWebImage's declared width.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cWebThumb", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string cWebThumb
		{
			get
			{
				return this._cWebThumb;
			}
			set
			{
				if ((this._cWebThumb != value))
				{
					this.SendPropertyChanging();
					this._cWebThumb = value;
					this.SendPropertyChanged("cWebThumb");
				}
			}
		}
		
		/// <summary>
		/// The last mapped column, a NOT NULL Bit that defaults to false on a new object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lResetMods", DbType="Bit NOT NULL")]
		public bool lResetMods
		{
			get
			{
				return this._lResetMods;
			}
			set
			{
				if ((this._lResetMods != value))
				{
					this.SendPropertyChanging();
					this._lResetMods = value;
					this.SendPropertyChanged("lResetMods");
				}
			}
		}


		/// <summary>
		/// Listened to by change tracking such as a DataContext; with no subscriber, setters still
		/// store values but announce nothing.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Protected virtual so a derived class can replace or extend the notification. Raising is
		/// skipped when nobody is subscribed, and the shared empty-name args are always passed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Creates a fresh PropertyChangedEventArgs per call carrying the name given by the setter.
		/// Unlike the changing event, this lets handlers tell which column changed, e.g. "iSort"
		/// after iSort goes from 1 to 2.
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
