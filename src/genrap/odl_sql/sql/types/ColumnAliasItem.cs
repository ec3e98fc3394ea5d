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
    /// Immutable select-list item paired with its alias name, for example a column rendered as
    /// "expr AS alias".
    /// </summary>
    [Serializable]
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ColumnAliasItem : ImmObject
    {
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            System.Object clone = ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        // BEG USER CONTENT ----------------------------------------
        
        private const int TYPE_HASH = -892845395;
        
        /// <summary>
        /// Cached hash code, where 0 means "not computed yet". It is excluded from serialization.
        /// </summary>
        [NonSerialized()]
        private int hash;
        
        // END USER CONTENT ----------------------------------------
        
        /// <summary>
        /// Alias name of the column
        /// </summary>
        private readonly string alias;
        
        /// <summary>
        /// Column value
        /// </summary>
        private readonly ColumnItem expr;
        
        private ColumnAliasItem(string alias, ColumnItem expr)
        {
            hash = 0;
            this.alias = alias;
            this.expr = expr;
        }
        
        /// <summary>
        /// Factory method
        /// alias - Alias name of the column
        /// expr - Column value
        /// </summary>
        public static ColumnAliasItem create(string alias, ColumnItem expr)
        {
            // The alias must be non-null, though an empty string passes.
            SchemaException.ensure(alias != null);
            SchemaException.ensure(expr != null);
            
            // BEG USER CONTENT ----------------------------------------
            
            // END USER CONTENT ----------------------------------------
            return new ColumnAliasItem(alias, expr);
        }
        
        /// <summary>
        /// Get value of 'alias' member
        /// Alias name of the column
        /// </summary>
        /// <returns>
        /// This method does not return null
        /// </returns>
        public virtual string getAlias()
        {
            return this.alias;
        }
        
        /// <summary>
        /// Get value of 'expr' member
        /// Column value
        /// </summary>
        /// <returns>
        /// This method does not return null
        /// </returns>
        public virtual ColumnItem getExpr()
        {
            return this.expr;
        }
        
        /// <summary>
        /// Set value of 'alias' member
        /// Alias name of the column
        /// </summary>
        public virtual ColumnAliasItem setAlias(string alias)
        {
            SchemaException.ensure(alias != null);
            return new ColumnAliasItem(alias, this.expr);
        }
        
        /// <summary>
        /// Set value of 'expr' member
        /// Column value
        /// </summary>
        public virtual ColumnAliasItem setExpr(ColumnItem expr)
        {
            SchemaException.ensure(expr != null);
            return new ColumnAliasItem(this.alias, expr);
        }
        
        public override bool Equals(object obj)
        {
            return ((obj is ColumnAliasItem) && this.eq(((ColumnAliasItem)(obj))));
        }
        
        /// <summary>
        /// Equality method
        /// </summary>
        public virtual bool eq(ColumnAliasItem obj)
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
                    // The alias compares as an exact string and the expression compares
                    // structurally through ColumnItem.eq.
                    return ((ColumnAliasItem.eqAlias(this, obj) && ColumnAliasItem.eqExpr(this, obj)));
                }
            }
        }
        
        /// <summary>
        /// Equality method
        /// </summary>
        private static bool eqAlias(ColumnAliasItem o1, ColumnAliasItem o2)
        {
            string v1 = o1.getAlias();
            string v2 = o2.getAlias();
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
        /// Equality method
        /// </summary>
        private static bool eqExpr(ColumnAliasItem o1, ColumnAliasItem o2)
        {
            ColumnItem v1 = o1.getExpr();
            ColumnItem v2 = o2.getExpr();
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
            sb.append("alias=");
            sb.append(this.getAlias());
            sb.append(", ");
            sb.append("expr=");
            sb.append(this.getExpr());
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// Hash code
        /// </summary>
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                int h1 = TYPE_HASH;
                // Each field gets its own offset constant, so swapping equal values between fields
                // changes the hash.
                h1 = (h1 ^ (StringImpl.hashCode(this.alias) + -1612389632));
                // expr is non-null by construction, so this call does not need a null guard.
                h1 = (h1 ^ (this.expr.GetHashCode() + -606070971));
                // 0 is reserved as the "not cached" marker, so TYPE_HASH replaces it.
                this.hash = ((h1 == 0) ? TYPE_HASH : h1);
            }
            return this.hash;
        }
    }
}
