/*
 * Reads the LINQ to SQL mapping attributes of entity classes by reflection, so the data layer can
 * build SQL and fill entities from them. EntityFieldInfo wraps one mapped property: it sorts the
 * property's type into one of five field kinds, and it converts database values as they are set.
 * TableName gives the mapped table, and BaseEntity lists an entity's own mapped fields.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Reflection;
using Prism.Util;

namespace Prism.Data
{
    public enum EntityFieldType { Bit, DateTime, Decimal, Int, String }

    /// <summary>One mapped column of an entity, read from its LINQ to SQL ColumnAttribute.</summary>
    public class EntityFieldInfo
    {
        private readonly PropertyInfo _Property;

        private EntityFieldInfo(PropertyInfo pProperty, ColumnAttribute pColumn)
        {
            _Property = pProperty;
            // A ColumnAttribute Name wins over the property name. An unnamed column on property
            // iID is called "iID".
            FieldName = pColumn.Name ?? pProperty.Name;
            IsKey = pColumn.IsPrimaryKey;
            IsDbGenerated = pColumn.IsDbGenerated;
            // Nullable types are unwrapped, so int? counts as Int just as int does.
            Type t = Nullable.GetUnderlyingType(pProperty.PropertyType) ?? pProperty.PropertyType;
            // Every type other than these four falls through to String, including long or double.
            FieldType = t == typeof(bool) ? EntityFieldType.Bit
                : t == typeof(DateTime) ? EntityFieldType.DateTime
                : t == typeof(decimal) ? EntityFieldType.Decimal
                : t == typeof(int) ? EntityFieldType.Int
                : EntityFieldType.String;
        }

        public string FieldName { get; private set; }
        public EntityFieldType FieldType { get; private set; }
        public bool IsKey { get; private set; }
        public bool IsDbGenerated { get; private set; }

        public object GetValue(object pEntity)
        {
            return _Property.GetValue(pEntity, null);
        }

        /// <summary>Sets the field from a database value, converting it to the field's type.</summary>
        public void SetValue(object pEntity, object pValue)
        {
            Type t = Nullable.GetUnderlyingType(_Property.PropertyType) ?? _Property.PropertyType;
            // Null and DBNull both become null. A string given to a bool field is parsed with
            // GetBoolean. Anything else converts with the invariant culture: a long 5 set on an
            // int field becomes 5.
            object value = null == pValue || DBNull.Value == pValue ? null
                : t == typeof(bool) && pValue is string ? (object)((string)pValue).GetBoolean()
                : Convert.ChangeType(pValue, t, System.Globalization.CultureInfo.InvariantCulture);
            _Property.SetValue(pEntity, value, null);
        }

        /// <summary>The mapped columns of an entity type.</summary>
        public static List<EntityFieldInfo> For(Type pType)
        {
            // Only properties that carry a ColumnAttribute are kept, so helper properties without
            // one are never read or written by the data layer.
            return pType.GetProperties()
                .Select(p => new { p, col = (ColumnAttribute)Attribute.GetCustomAttribute(p, typeof(ColumnAttribute)) })
                .Where(x => null != x.col)
                .Select(x => new EntityFieldInfo(x.p, x.col))
                .ToList();
        }

        /// <summary>The table an entity type maps, from its TableAttribute.</summary>
        public static string TableName(Type pType)
        {
            var table = (TableAttribute)Attribute.GetCustomAttribute(pType, typeof(TableAttribute));
            // With no TableAttribute, or one without a Name, the class name itself is the table
            // name.
            return null == table || null == table.Name ? pType.Name : table.Name;
        }
    }

    /// <summary>Base of the library's entities.</summary>
    public abstract class BaseEntity
    {
        /// <summary>The entity's mapped columns; the identity key only when pIncludeKey.</summary>
        public List<EntityFieldInfo> GetDataFields(bool pIncludeKey)
        {
            // Every primary key column is left out when pIncludeKey is false, whether or not the
            // database generates it.
            return EntityFieldInfo.For(GetType()).Where(f => pIncludeKey || !f.IsKey).ToList();
        }
    }
}
