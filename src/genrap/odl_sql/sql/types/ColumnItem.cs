/*
 * Models one projection item as a tagged union with an int tag. Tag 0 holds an SqlExpr, tag 1 is
 * count(*) with no value, and tag 2 holds an SqlAggrExpr. Factories set the tag, the isX methods
 * test it, and asExpr and asAggrExpr check it before casting value. match and matchUnpack walk the
 * same three-way branch. Equality compares the tag and the value, and the hash is built from both
 * and cached.
 */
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
    /// Expression in a projection section of a SQL query
    /// </summary>
    [Serializable]
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ColumnItem : ImmObject
    {
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            System.Object clone = ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        // BEG USER CONTENT ----------------------------------------
        
        private const int TYPE_HASH = -112327767;
        
        /// <summary>
        /// Cached hash, where 0 means "not computed"; it is recomputed after deserialization.
        /// </summary>
        [NonSerialized()]
        private int hash;
        
        // The 'count(*)' expression for counting rows in a group
        private static readonly ColumnItem CONST_COUNTROWS = new ColumnItem(1);
        
        // END USER CONTENT ----------------------------------------
        
        private readonly int variant;
        
        /// <summary>
        /// Null only for the count-rows variant, because the other constructor requires a non-null
        /// value.
        /// </summary>
        private readonly object value;
        
        /// <summary>
        /// Only CONST_COUNTROWS uses this value-less constructor.
        /// </summary>
        private ColumnItem(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        /// <summary>
        /// The ensure check makes every variant built here carry a non-null value.
        /// </summary>
        private ColumnItem(int variant, object value)
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        
        /// <summary>
        /// Factory method for non-aggregate expression
        /// </summary>
        public static ColumnItem createExpr(SqlExpr value)
        {
            // Tag 0 marks a plain expression.
            return new ColumnItem(0, value);
        }
        
        /// <summary>
        /// Factory method for count(*) expression, i.e. count rows
        /// </summary>
        public static ColumnItem createCountRows()
        {
            // Returns one shared instance, so every count-rows item is the same reference and eq
            // returns true through the reference check.
            return CONST_COUNTROWS;
        }
        
        /// <summary>
        /// Factory method for aggregated expression
        /// </summary>
        public static ColumnItem createAggrExpr(SqlAggrExpr value)
        {
            // Tag 2 marks an aggregate.
            return new ColumnItem(2, value);
        }
        
        /// <summary>
        /// Factory method for aggregated expression
        /// </summary>
        public static ColumnItem mkAggrExpr(SqlExpr expr, SqlAggrKind kind)
        {
            // Builds the SqlAggrExpr from expr and kind, then wraps it as tag 2.
            return ColumnItem.createAggrExpr(SqlAggrExpr.create(expr, kind));
        }
        
        /// <summary>
        /// Check which variant the object is
        /// </summary>
        public virtual bool isExpr()
        {
            return (this.variant == 0);
        }
        
        /// <summary>
        /// Unpack value (checked)
        /// </summary>
        public virtual SqlExpr asExpr()
        {
            // Calling this on any other variant fails the ensure check before the cast.
            SchemaException.ensure(this.isExpr());
            return ((SqlExpr)(this.value));
        }
        
        /// <summary>
        /// Check which variant the object is
        /// </summary>
        public virtual bool isCountRows()
        {
            return (this.variant == 1);
        }
        
        /// <summary>
        /// Check which variant the object is
        /// </summary>
        public virtual bool isAggrExpr()
        {
            return (this.variant == 2);
        }
        
        /// <summary>
        /// Unpack value (checked)
        /// </summary>
        public virtual SqlAggrExpr asAggrExpr()
        {
            // Same guard as asExpr, for tag 2.
            SchemaException.ensure(this.isAggrExpr());
            return ((SqlAggrExpr)(this.value));
        }
        
        /// <summary>
        /// Match method
        /// Does nothing and does not return anything
        /// </summary>
        public virtual void match()
        {
            // All three known tags fall through without action; any other tag goes to Err.errM.
            if (this.isExpr())
            {
            }
            else
            {
                if (this.isCountRows())
                {
                }
                else
                {
                    if (this.isAggrExpr())
                    {
                    }
                    else
                    {
                        throw Err.errM(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// Unpacking match method
        /// Does nothing and does not return anything
        /// </summary>
        public virtual void matchUnpack()
        {
            // Unlike match, this calls asExpr or asAggrExpr, so their tag checks and casts run as
            // well.
            if (this.isExpr())
            {
                this.asExpr();
            }
            else
            {
                if (this.isCountRows())
                {
                }
                else
                {
                    if (this.isAggrExpr())
                    {
                        this.asAggrExpr();
                    }
                    else
                    {
                        throw Err.errM(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// String representation
        /// </summary>
        public override string ToString()
        {
            // Gives expr(...), countRows or aggrExpr(...), where the inner text is the value's own
            // ToString.
            if (this.isExpr())
            {
                return new StringBuffer().append("expr(").append(this.asExpr()).append(")").ToString();
            }
            else
            {
                if (this.isCountRows())
                {
                    return "countRows";
                }
                else
                {
                    if (this.isAggrExpr())
                    {
                        return new StringBuffer().append("aggrExpr(").append(this.asAggrExpr()).append(")").ToString();
                    }
                    else
                    {
                        throw SchemaException.err();
                    }
                }
            }
        }
        
        public virtual bool eq(ColumnItem obj)
        {
            if ((obj == null))
            {
                return false;
            }
            if ((this == obj))
            {
                return true;
            }
            // && binds tighter than ||, so the test reads: same tag, and then either both values
            // are null or both are non-null and Equals. Count-rows items match on tag and null
            // values.
            if (((this.variant == obj.variant) 
                        && ((this.value == null) 
                        && (obj.value == null) || ((this.value != null) 
                        && (obj.value != null)) && this.value.Equals(obj.value))))
            {
                return true;
            }
            return false;
        }
        
        public override bool Equals(object obj)
        {
            return ((obj is ColumnItem) && this.eq(((ColumnItem)(obj))));
        }
        
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                // Seeds the hash from the tag: 0 gives 1601, 1 gives 1*(-78)+1601 = 1523, and 2
                // gives 2*(-77)+1601 = 1447.
                int h = ((this.variant * (this.variant - 79)) 
                            + 1601);
                if ((this.value != null))
                {
                    object oo1 = this.value;
                    // A string value would use StringImpl.hashCode; SqlExpr and SqlAggrExpr values
                    // use ObjectImpl.hashCode.
                    h = (h ^ (!(oo1 is string) ? ObjectImpl.hashCode(oo1) : StringImpl.hashCode(((string)(oo1)))));
                }
                else
                {
                    // Only count rows reaches this branch, so its hash is 1523 XOR TYPE_HASH.
                    h = (h ^ TYPE_HASH);
                }
                // A zero result is swapped for TYPE_HASH so that the cache sentinel stays
                // unambiguous.
                this.hash = ((h == 0) ? TYPE_HASH : h);
            }
            return this.hash;
        }
    }
}
