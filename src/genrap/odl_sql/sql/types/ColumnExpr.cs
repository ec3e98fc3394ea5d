using java.lang;
namespace genrap.odl_sql.sql.types
{
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using genrap.odl.intf.types.datatypes;
    using genrap.odl_sql.sql;
    using java.util;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    
    /// <summary>
    /// Column expression (from a column)
    /// </summary>
    [Serializable()]
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ColumnExpr : ImmObject
    {
        
        /// <summary>
        /// Immutable reference to a column, optionally qualified by a table alias, together with
        /// its declared type.
        /// </summary>
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            System.Object clone = ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        // BEG USER CONTENT ----------------------------------------
        
        private const int TYPE_HASH = -112442741;
        
        /// <summary>
        /// Cached hash code. 0 means it has not been computed, and the field is not serialized.
        /// </summary>
        [NonSerialized()]
        private int hash;
        
        // END USER CONTENT ----------------------------------------
        /// <summary>
        /// Column name
        /// </summary>
        private readonly string name;
        
        /// <summary>
        /// Optional: Alias name of table
        /// If null, it means it was not specified
        /// </summary>
        private readonly string tableAlias;
        
        /// <summary>
        /// Type (not normalized)
        /// </summary>
        private readonly SqlDataType type;
        
        private ColumnExpr(string name, string tableAlias, SqlDataType type)
        {
            this.hash = 0;
            this.name = name;
            this.tableAlias = tableAlias;
            this.type = type;
        }
        
        /// <summary>
        /// Factory method
        /// name - Column name
        /// tableAliasOrNull - Optional: Alias name of table
        /// If null, it means it was not specified
        /// type - Type (not normalized)
        /// </summary>
        public static ColumnExpr create(string name, string tableAliasOrNull, SqlDataType type)
        {
            // Only name and type are required. A null table alias means no qualifier was given.
            SchemaException.ensure(name != null);
            SchemaException.ensure(type != null);
            
            // BEG USER CONTENT ----------------------------------------
            
            // END USER CONTENT ----------------------------------------
            return new ColumnExpr(name, tableAliasOrNull, type);
        }
        
        /// <summary>
        /// Get value of 'name' member
        /// Column name
        /// </summary>
        /// <returns>
        /// This method does not return null
        /// </returns>
        public virtual string getName()
        {
            return this.name;
        }
        
        /// <summary>
        /// Get value of 'tableAlias' member
        /// Optional: Alias name of table
        /// If null, it means it was not specified
        /// </summary>
        public virtual string tryGetTableAlias()
        {
            return this.tableAlias;
        }
        
        /// <summary>
        /// Get value of 'type' member
        /// Type (not normalized)
        /// </summary>
        public virtual SqlDataType getType()
        {
            return this.type;
        }
        
        /// <summary>
        /// Set value of 'name' member
        /// Column name
        /// </summary>
        public virtual ColumnExpr setName(string name)
        {
            SchemaException.ensure(name != null);
            return new ColumnExpr(name, this.tableAlias, this.type);
        }
        
        /// <summary>
        /// Set value of 'tableAlias' member
        /// Optional: Alias name of table
        /// If null, it means it was not specified
        /// </summary>
        public virtual ColumnExpr setTableAlias(string tableAliasOrNull)
        {
            // Unlike the other setters there is no null check, since null is the way to clear the
            // table alias.
            return new ColumnExpr(this.name, tableAliasOrNull, this.type);
        }
        
        /// <summary>
        /// Set value of 'type' member
        /// Type (not normalized)
        /// </summary>
        public virtual ColumnExpr setType(SqlDataType type)
        {
            SchemaException.ensure(type != null);
            return new ColumnExpr(this.name, this.tableAlias, type);
        }
        
        public override bool Equals(object obj)
        {
            return ((obj is ColumnExpr) && this.eq(((ColumnExpr)(obj))));
        }
        
        /// <summary>
        /// Equality method
        /// </summary>
        public virtual bool eq(ColumnExpr obj)
        {
            if ((obj == null))
            {
                return false;
            }
            else
            {
                if ((this == obj))
                {
                    return true;
                }
                else
                {
                    return ((ColumnExpr.eqName(this, obj) && (ColumnExpr.eqTableAlias(this, obj) && ColumnExpr.eqType(this, obj))));
                }
            }
        }
        
        /// <summary>
        /// Equality method auto-generated
        /// </summary>
        private static bool eqName(ColumnExpr o1, ColumnExpr o2)
        {
            string v1 = o1.getName();
            string v2 = o2.getName();
            if ((v1 == null))
            {
                return (v2 == null);
            }
            else
            {
                return ((v2 != null) && StringImpl.equals(v1, v2));
            }
        }
        
        /// <summary>
        /// Equality method auto-generated
        /// </summary>
        private static bool eqTableAlias(ColumnExpr o1, ColumnExpr o2)
        {
            string v1 = o1.tryGetTableAlias();
            string v2 = o2.tryGetTableAlias();
            // Two unqualified references are equal here, but a qualified one never equals an
            // unqualified one with the same name.
            if ((v1 == null))
            {
                return (v2 == null);
            }
            else
            {
                return ((v2 != null) && StringImpl.equals(v1, v2));
            }
        }
        
        /// <summary>
        /// Equality method auto-generated
        /// </summary>
        private static bool eqType(ColumnExpr o1, ColumnExpr o2)
        {
            SqlDataType v1 = o1.getType();
            SqlDataType v2 = o2.getType();
            if ((v1 == null))
            {
                return (v2 == null);
            }
            else
            {
                return ((v2 != null) && v1.eq(v2));
            }
        }
        
        /// <summary>
        /// String representation
        /// </summary>
        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("name=");
            sb.append(this.getName());
            sb.append(", ");
            sb.append("tableAlias=");
            sb.append(this.tryGetTableAlias());
            sb.append(", ");
            sb.append("type=");
            sb.append(this.getType());
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// Hash code auto-generated
        /// </summary>
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                int h1 = TYPE_HASH;
                h1 = (h1 ^ (StringImpl.hashCode(this.name) + -605825061));
                // An absent alias still adds the offset constant, so a null alias hashes as if its
                // string hash were 0.
                h1 = (h1 ^ ((this.tableAlias != null) ? (StringImpl.hashCode(this.tableAlias) + 668122226) : 668122226));
                h1 = (h1 ^ (this.type.GetHashCode() + -605623158));
                // A computed 0 is replaced with TYPE_HASH so the lazy cache stays meaningful.
                this.hash = ((h1 == 0) ? TYPE_HASH : h1);
            }
            return this.hash;
        }
    }
}
