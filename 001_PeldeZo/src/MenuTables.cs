/*
 * Eighteen LINQ to SQL entity classes, identical except for class and table name, that let a
 * DataContext read and insert rows of their tables by key alone. Rows are materialized through the
 * parameterless constructor, and the key is written straight into _iID, so loading raises no
 * events. Code that assigns iID goes through the setter, which raises PropertyChanging, stores the
 * value and then raises PropertyChanged, so the change tracker learns of edits without snapshots.
 * After an insert, the identity the database generated is copied back into _iID. No state is
 * shared across classes: each keeps its own static event args, field and events.
 */
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;

namespace PeldeZo
{
	// The menu tables below are exported whole by DBUploader. Each maps dbo.<NAME> through the
	// identity key iID that every table of the prism database has; no other column of theirs is
	// mapped.

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MENUITEM")]
	public class MENUITEM : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every instance of this class and reused on each change. Its empty property
		/// name tells listeners only that something is about to change, not which property, so no
		/// arguments object is allocated per PropertyChanging.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// LINQ to SQL fills this backing field directly through Storage="_iID", both when reading
		/// a row and when copying back the generated identity after an insert. Those writes skip
		/// the setter and raise no events.
		/// </summary>
		private int _iID;
		
		/// <summary>
		/// LINQ to SQL creates each entity through this public parameterless constructor when it
		/// materializes a row, so the constructor must stay and take no arguments.
		/// </summary>
		public MENUITEM()
		{
		}
		
		/// <summary>
		/// IsDbGenerated means the database picks the value on insert, and AutoSync.OnInsert makes
		/// SubmitChanges read it back, so a new object keeps its default 0 until then. IsPrimaryKey
		/// makes this the key a DataContext uses for its identity cache and to find the row on
		/// update or delete.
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
				// Assigning the value already held raises nothing. With _iID at 5, setting 5 skips
				// both events; setting 7 raises PropertyChanging, stores 7, then raises
				// PropertyChanged with "iID".
				if ((this._iID != value))
				{
					// PropertyChanging fires before the store so that a tracker listening to it
					// can mark the entity modified while the old value is still in place.
					this.SendPropertyChanging();
					this._iID = value;
					this.SendPropertyChanged("iID");
				}
			}
		}
		
		/// <summary>
		/// A DataContext subscribes here while tracking the entity. Because the class raises this
		/// event, the tracker can wait for notice instead of keeping an original copy of every
		/// loaded object.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after the store and carries the property name, for data bindings and any other
		/// listener.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			// The event field is null while nobody has subscribed, as for an object never attached
			// to a DataContext, so this check keeps the raise from throwing.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Virtual, like SendPropertyChanging, so a derived class can intercept both notifications.
		/// A new args object is made on each call because the name it carries can vary.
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
	/// Same mapping and notification scheme as MENUITEM, against dbo.MENULIST. The TableAttribute
	/// name, not the class name, decides which table queries and inserts touch.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MENULIST")]
	public class MENULIST : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		public MENULIST()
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
				// Re-assigning the key a query loaded is ignored, so the entity is not marked
				// changed by it.
				if ((this._iID != value))
				{
					this.SendPropertyChanging();
					this._iID = value;
					this.SendPropertyChanged("iID");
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
	/// Same shape as MENUITEM, for dbo.MODIFIER. Its static args, backing field and events belong
	/// to this class alone.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MODIFIER")]
	public class MODIFIER : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		public MODIFIER()
		{
		}
		
		/// <summary>
		/// DbType is the column definition LINQ to SQL uses when it creates the table itself, as
		/// DataContext.CreateDatabase does.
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
	/// Mapped to dbo.LIST in the same way as the classes above, and only by its key.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LIST")]
	public class LIST : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Written directly when a row loads and after an insert, without passing through the
		/// setter, so those writes raise no events.
		/// </summary>
		private int _iID;
		
		public LIST()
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
	/// Same key-only mapping, against dbo.CCLASS.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CCLASS")]
	public class CCLASS : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		public CCLASS()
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
				// From 0 to 12 on a new CCLASS, the setter raises PropertyChanging, stores 12,
				// then raises PropertyChanged with "iID". Because the column is
				// database-generated, the INSERT does not send that 12, and AutoSync replaces it
				// with the identity the database chose.
				if ((this._iID != value))
				{
					this.SendPropertyChanging();
					this._iID = value;
					this.SendPropertyChanged("iID");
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
	/// Same key-only mapping, against dbo.LEVEL.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LEVEL")]
	public class LEVEL : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		public LEVEL()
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
					// The store sits between the two raises, so a PropertyChanging handler still
					// reads the old iID and a PropertyChanged handler reads the new one.
					this.SendPropertyChanging();
					this._iID = value;
					this.SendPropertyChanged("iID");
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
	/// Same key-only mapping, against dbo.DBLCLASS.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DBLCLASS")]
	public class DBLCLASS : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		public DBLCLASS()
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Every change raises the one shared args object, whose PropertyName is empty, so
				// a handler here cannot tell which property is changing.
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
	/// Same key-only mapping, against dbo.MENUPRT.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MENUPRT")]
	public class MENUPRT : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Holds 0 on a fresh object until a load, an assignment or an insert's read-back sets it.
		/// </summary>
		private int _iID;
		
		public MENUPRT()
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
	/// Same key-only mapping, against dbo.ADSOURCELINK.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ADSOURCELINK")]
	public class ADSOURCELINK : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		public ADSOURCELINK()
		{
		}
		
		/// <summary>
		/// As the identity primary key, this value alone tells a DataContext whether two loaded
		/// ADSOURCELINK objects stand for the same row.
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
	/// Same key-only mapping, against dbo.MODGROUP.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MODGROUP")]
	public class MODGROUP : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		public MODGROUP()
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			// Runs before the store and only when the value differs, because the setter's
			// inequality check comes first.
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
	/// Same key-only mapping, against dbo.COSTCTR.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.COSTCTR")]
	public class COSTCTR : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		public COSTCTR()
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
				// An int comparison, so only a different number gets past it; the two events fire
				// as a pair or not at all.
				if ((this._iID != value))
				{
					this.SendPropertyChanging();
					this._iID = value;
					this.SendPropertyChanged("iID");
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
	/// Same key-only mapping, against dbo.SCREENSETUP.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SCREENSETUP")]
	public class SCREENSETUP : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// LINQ to SQL targets this field, not the property, through the Storage setting on iID.
		/// Renaming the field therefore requires changing that attribute too.
		/// </summary>
		private int _iID;
		
		public SCREENSETUP()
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
	/// Same key-only mapping, against dbo.SCREENLINK.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SCREENLINK")]
	public class SCREENLINK : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		public SCREENLINK()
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Without subscribers, as on an object created in code and never attached, the raise is
		/// skipped and setting iID only stores the value.
		/// </summary>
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
	/// Same key-only mapping, against dbo.TBAR.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TBAR")]
	public class TBAR : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		public TBAR()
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
					// Stores the key only after listeners have been told a change is coming.
					this.SendPropertyChanging();
					this._iID = value;
					this.SendPropertyChanged("iID");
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
	/// Same key-only mapping, against dbo.TBUTTON.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TBUTTON")]
	public class TBUTTON : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		public TBUTTON()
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Overridable, like the PropertyChanged raise below it; the setter calls both through
		/// these methods rather than invoking the events itself.
		/// </summary>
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
	/// Same key-only mapping, against dbo.COUPONREQ.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.COUPONREQ")]
	public class COUPONREQ : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		public COUPONREQ()
		{
		}
		
		/// <summary>
		/// Database-generated and synced on insert, so reading iID right after SubmitChanges gives
		/// the new row's identity.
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
	/// Same key-only mapping, against dbo.MENUNAME.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MENUNAME")]
	public class MENUNAME : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		public MENUNAME()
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
					// Same order as in the other classes: announce, store, then report with the
					// name "iID".
					this.SendPropertyChanging();
					this._iID = value;
					this.SendPropertyChanged("iID");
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
	/// Same key-only mapping, against dbo.GROUPLINK, the last of the eighteen.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GROUPLINK")]
	public class GROUPLINK : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		public GROUPLINK()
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds a fresh PropertyChangedEventArgs for each change, unlike the shared args used for
		/// PropertyChanging.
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
