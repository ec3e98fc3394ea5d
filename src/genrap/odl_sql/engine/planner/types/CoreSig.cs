using System;
using com.ms.vjsharp.lang;
using schema.runtime.err;

namespace genrap.odl_sql.engine.planner.types
{
    /// <summary>
    /// Immutable pair of a CSigTables and a CSigValues, both never null. Equality and hashing are
    /// by value, so equal signatures can serve as lookup keys.
    /// </summary>
    public class CoreSig : schema.runtime.datatypes.ImmObject
    {
        private readonly CSigTables tables;
        private readonly CSigValues values;

        private const int TYPE_HASH = -1675553646;
        private int hash;

        /// <summary>
        /// No validation here. Only create and the setters guarantee that neither field is null,
        /// which GetHashCode assumes.
        /// </summary>
        private CoreSig(CSigTables tables, CSigValues values)
        {
            this.hash = 0;
            this.tables = tables;
            this.values = values;
        }

        /**
        * Constructs a CoreSig object.
        */
        public static CoreSig create(CSigTables tables, CSigValues values)
        {
            SchemaException.ensure(tables != null);
            SchemaException.ensure(values != null);
            return new CoreSig(tables, values);
        }

        public virtual CSigTables getTables()
        {
            return tables;
        }

        public virtual CSigValues getValues()
        {
            return values;
        }

        /// <summary>
        /// Takes tables and returns a copy of this object with
        /// added constraint on the value of tables.
        /// </summary>
        public virtual CoreSig setTables(CSigTables tables)
        {
            // Returns a new signature that shares values by reference. The original is left
            // unchanged.
            SchemaException.ensure(tables != null);
            return new CoreSig(tables, values);
        }

        /// <summary>
        /// Takes values and returns a copy of this object with
        /// added constraint on the value of values.
        /// </summary>
        public virtual CoreSig setValues(CSigValues values)
        {
            SchemaException.ensure(values != null);
            return new CoreSig(tables, values);
        }

        /// <summary>
        /// Returns true if obj is equal to this object
        /// according to a field-by-field comparison.
        /// </summary>
        public override System.Boolean Equals(System.Object obj)
        {
            return (obj is CoreSig) && eq((CoreSig)obj);
        }

        /// <summary>
        /// Returns true if obj is equal to this object
        /// according to a field-by-field comparison.
        /// </summary>
        public virtual System.Boolean eq(CoreSig obj)
        {
            // A null argument gives false. The same reference returns true before any field is
            // compared.
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            // Tables are compared before values, and a mismatch in tables short-circuits.
            return eqTables(this, obj) && eqValues(this, obj);
        }

        private static System.Boolean eqTables(CoreSig o1, CoreSig o2)
        {
            CSigTables f1 = o1.getTables();
            CSigTables f2 = o2.getTables();
            return (f1 == null ? f2 == null : (f2 != null && f1.eq(f2)));
        }

        private static System.Boolean eqValues(CoreSig o1, CoreSig o2)
        {
            CSigValues f1 = o1.getValues();
            CSigValues f2 = o2.getValues();
            return (f1 == null ? f2 == null : (f2 != null && f1.eq(f2)));
        }

        /// <summary>
        /// Returns a String representation of this object.
        /// </summary>
        public override System.String ToString()
        {
            System.Text.StringBuilder buf = new System.Text.StringBuilder();
            buf.Append("{");
            buf.Append("tables=");
            buf.Append(this.getTables());
            buf.Append(", ");
            buf.Append("values=");
            buf.Append(this.getValues());
            buf.Append("}");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            // A hash of 0 means not yet computed. The computed result is never 0, so it is cached
            // after the first call.
            if (hash == 0)
            {
                int v = TYPE_HASH;
                // The two fields use different added constants, so exchanging equal-hashing tables
                // and values parts still changes the result.
                v = v ^ (this.tables.GetHashCode() + 2089125813);
                v = v ^ (this.values.GetHashCode() + 2146690674);
                // TYPE_HASH replaces a result of 0 so that the cache marker stays unambiguous.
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
