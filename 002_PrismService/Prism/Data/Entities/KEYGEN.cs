/*
 * Maps a named counter row for a LINQ to SQL style data layer: each ColumnAttribute's Storage
 * names the private field the mapper reads and writes directly, and each public setter that
 * receives a different value raises PropertyChanging, assigns the field, then raises
 * PropertyChanged with the property's name. Assigning the current value raises nothing, so a
 * listener sees only real changes.
 */
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;

namespace Prism.Data.Entities
{
	/// <summary>
	/// Maps one row of dbo.KEYGEN: a named counter, such as ORDER_NO, whose iValue is the next
	/// number to hand out.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.KEYGEN")]
	public class KEYGEN : BaseEntity, INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance serves every PropertyChanging event on every row; it names no property, so
		/// a listener learns only that this row is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _iID;
		
		private string _cKey;
		
		private int _iValue;
		
		public KEYGEN()
		{
		}
		
		/// <summary>
		/// The database assigns the key on insert and AutoSync.OnInsert copies it back, so a new
		/// KEYGEN holds 0 here until it is inserted.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cKey", DbType="NVarChar(30)")]
		public string cKey
		{
			get
			{
				return this._cKey;
			}
			set
			{
				if ((this._cKey != value))
				{
					this.SendPropertyChanging();
					this._cKey = value;
					this.SendPropertyChanged("cKey");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iValue", DbType="Int NOT NULL")]
		public int iValue
		{
			get
			{
				return this._iValue;
			}
			set
			{
				if ((this._iValue != value))
				{
					this.SendPropertyChanging();
					this._iValue = value;
					this.SendPropertyChanged("iValue");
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
