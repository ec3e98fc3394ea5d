using System;
using com.ms.vjsharp.lang;
using schema.runtime.err;

namespace genrap.odl_sql.engine.planner.types
{
    /// <summary>
    /// Immutable wrapper around a single nested Core, which is never null. Two instances are equal
    /// exactly when their nested cores are equal under Core.eq.
    /// </summary>
    public class CountCExpr : schema.runtime.datatypes.ImmObject
    {
        private readonly Core nest;

        private const int TYPE_HASH = 931082569;
        private int hash;

        private CountCExpr(Core nest)
        {
            this.hash = 0;
            this.nest = nest;
        }

        /**
        * Constructs a CountCExpr object.
        */
        public static CountCExpr create(Core nest)
        {
            // nest is required, because GetHashCode calls nest.GetHashCode without a null check.
            SchemaException.ensure(nest != null);
            return new CountCExpr(nest);
        }

        public virtual Core getNest()
        {
            return nest;
        }

        /// <summary>
        /// Takes nest and returns a copy of this object with
        /// added constraint on the value of nest.
        /// </summary>
        public virtual CountCExpr setNest(Core nest)
        {
            // The replacement returns a new wrapper and leaves this one unchanged. The nested Core
            // is shared by reference.
            SchemaException.ensure(nest != null);
            return new CountCExpr(nest);
        }

        /// <summary>
        /// Returns true if obj is equal to this object
        /// according to a field-by-field comparison.
        /// </summary>
        public override System.Boolean Equals(System.Object obj)
        {
            return (obj is CountCExpr) && eq((CountCExpr)obj);
        }

        /// <summary>
        /// Returns true if obj is equal to this object
        /// according to a field-by-field comparison.
        /// </summary>
        public virtual System.Boolean eq(CountCExpr obj)
        {
            // A null argument yields false. The same instance yields true without comparing nest.
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            return eqNest(this, obj);
        }

        private static System.Boolean eqNest(CountCExpr o1, CountCExpr o2)
        {
            Core f1 = o1.getNest();
            Core f2 = o2.getNest();
            return (f1 == null ? f2 == null : (f2 != null && f1.eq(f2)));
        }

        /// <summary>
        /// Returns a String representation of this object.
        /// </summary>
        public override System.String ToString()
        {
            System.Text.StringBuilder buf = new System.Text.StringBuilder();
            buf.Append("{");
            buf.Append("nest=");
            buf.Append(this.getNest());
            buf.Append("}");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            // Zero marks an uncomputed hash. After the first call the value is fixed, which is
            // valid because nest cannot change.
            if (hash == 0)
            {
                int v = TYPE_HASH;
                v = v ^ (this.nest.GetHashCode() + -605821016);
                // A chain result of 0 is replaced by TYPE_HASH so that the cached value is never
                // the unset marker.
                hash = (v != 0 ? v : TYPE_HASH);
            }
            return hash;
        }


        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
