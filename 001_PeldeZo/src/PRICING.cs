/*
 * Maps each row of the dbo.PRICING table to an object for LINQ to SQL, with one property per
 * column. Each setter compares the new value with its backing field. Only when they differ does it
 * raise PropertyChanging, store the value and raise PropertyChanged with the property's name, so a
 * DataContext tracking the object learns of the edit before it happens. The attributes name the
 * backing field that the mapper reads and writes directly, along with each column's SQL type and
 * nullability.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace PeldeZo
{
    /// <summary>
    /// Ties the class to the dbo.PRICING table, so queries and submits through a DataContext read
    /// and write rows of that table.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.PRICING")]
    public class PRICING : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// One shared instance goes with every PropertyChanging event, so no arguments object is
        /// allocated per edit; it carries an empty property name, and only PropertyChanged names
        /// the property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _iID;

        private int _iPriceGpID;

        private decimal _nPrice;

        private int _iLevel;

        private int _iCount;

        private int _iFraction;

        private int _iDblCount;

        private int _iSizeID;

        private string _cOrderType;

        private int _iMaxCount;

        private string _cSource;

        private bool _lInactive;

        private string _cKeyloks;

        private int _iPriceRuleID;

        private bool _lWebPrice;

        /// <summary>
        /// The mapper needs an empty constructor; it creates the object and then fills the fields
        /// named by Storage directly, so loading a row raises no change events.
        /// </summary>
        public PRICING()
        {
        }

        /// <summary>
        /// The key is an identity column filled by the database. AutoSync.OnInsert makes the mapper
        /// read the generated value back into _iID after an insert, so a new object holds zero
        /// until then.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_iID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int iID
        {
            get
            {
                return this._iID;
            }
            set
            {
                // Assigning the value the field already holds does nothing: no change events fire,
                // and the object is not seen as edited.
                if ((this._iID != value))
                {
                    // PropertyChanging must come before the field is written, so that a tracking
                    // DataContext can capture the object's state before the edit.
                    this.SendPropertyChanging();
                    this._iID = value;
                    this.SendPropertyChanged("iID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_iPriceGpID", DbType = "Int NOT NULL")]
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

        /// <summary>
        /// Money maps to decimal, so prices keep exact cents rather than binary fractions.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nPrice", DbType = "Money NOT NULL")]
        public decimal nPrice
        {
            get
            {
                return this._nPrice;
            }
            set
            {
                // Decimal equality ignores scale. Changing 4.50m to 4.500m counts as equal and
                // raises nothing, while changing 4.50m to 5.00m raises PropertyChanging and then
                // PropertyChanged with nPrice.
                if ((this._nPrice != value))
                {
                    this.SendPropertyChanging();
                    this._nPrice = value;
                    this.SendPropertyChanged("nPrice");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_iLevel", DbType = "Int NOT NULL")]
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
                    this.SendPropertyChanging();
                    this._iLevel = value;
                    this.SendPropertyChanged("iLevel");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_iCount", DbType = "Int NOT NULL")]
        public int iCount
        {
            get
            {
                return this._iCount;
            }
            set
            {
                if ((this._iCount != value))
                {
                    this.SendPropertyChanging();
                    this._iCount = value;
                    this.SendPropertyChanged("iCount");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_iFraction", DbType = "Int NOT NULL")]
        public int iFraction
        {
            get
            {
                return this._iFraction;
            }
            set
            {
                if ((this._iFraction != value))
                {
                    this.SendPropertyChanging();
                    this._iFraction = value;
                    this.SendPropertyChanged("iFraction");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_iDblCount", DbType = "Int NOT NULL")]
        public int iDblCount
        {
            get
            {
                return this._iDblCount;
            }
            set
            {
                if ((this._iDblCount != value))
                {
                    this.SendPropertyChanging();
                    this._iDblCount = value;
                    this.SendPropertyChanged("iDblCount");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_iSizeID", DbType = "Int NOT NULL")]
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

        /// <summary>
        /// CanBeNull = false matches NOT NULL, and the column holds at most three characters; the
        /// setter itself checks neither the length nor null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cOrderType", DbType = "NVarChar(3) NOT NULL", CanBeNull = false)]
        public string cOrderType
        {
            get
            {
                return this._cOrderType;
            }
            set
            {
                // String != compares contents, not references, so an equal string built elsewhere
                // raises no events.
                if ((this._cOrderType != value))
                {
                    this.SendPropertyChanging();
                    this._cOrderType = value;
                    this.SendPropertyChanged("cOrderType");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_iMaxCount", DbType = "Int NOT NULL")]
        public int iMaxCount
        {
            get
            {
                return this._iMaxCount;
            }
            set
            {
                if ((this._iMaxCount != value))
                {
                    this.SendPropertyChanging();
                    this._iMaxCount = value;
                    this.SendPropertyChanged("iMaxCount");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cSource", DbType = "NVarChar(20) NOT NULL", CanBeNull = false)]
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

        /// <summary>
        /// Bit columns map to bool, so this flag has no third, unknown state here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lInactive", DbType = "Bit NOT NULL")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cKeyloks", DbType = "NVarChar(254) NOT NULL", CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_iPriceRuleID", DbType = "Int NOT NULL")]
        public int iPriceRuleID
        {
            get
            {
                return this._iPriceRuleID;
            }
            set
            {
                if ((this._iPriceRuleID != value))
                {
                    this.SendPropertyChanging();
                    this._iPriceRuleID = value;
                    this.SendPropertyChanged("iPriceRuleID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lWebPrice", DbType = "Bit NOT NULL")]
        public bool lWebPrice
        {
            get
            {
                return this._lWebPrice;
            }
            set
            {
                if ((this._lWebPrice != value))
                {
                    this.SendPropertyChanging();
                    this._lWebPrice = value;
                    this.SendPropertyChanged("lWebPrice");
                }
            }
        }

        /// <summary>
        /// Raised with the shared empty arguments before each real change; a DataContext subscribes
        /// to this when it begins tracking the object.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised after each real change with the property's name, for bindings or other listeners.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so that a subclass can intercept notifications; with no subscriber the call does
        /// nothing.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Allocates a new PropertyChangedEventArgs per call, since each one carries a different
        /// property name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // Handlers run synchronously on the thread that called the setter, after the new
                // value is already stored.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
