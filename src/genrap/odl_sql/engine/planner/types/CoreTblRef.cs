using System;
using com.ms.vjsharp.lang;
using schema.runtime.err;

namespace genrap.odl_sql.engine.planner.types
{
    /// <summary>
    /// Immutable reference to table tbl within a core identified by an int. Any int value is
    /// accepted for core, including negative numbers and zero.
    /// </summary>
    public class CoreTblRef : schema.runtime.datatypes.ImmObject
    {
        private readonly int core;
        private readonly System.String tbl;

        private const int TYPE_HASH = -286358380;
        private int hash;

        private CoreTblRef(int core, System.String tbl)
        {
            this.hash = 0;
            this.core = core;
            this.tbl = tbl;
        }

        /**
        * Constructs a CoreTblRef object.
        */
        public static CoreTblRef create(int core, System.String tbl)
        {
            // There is no constraint on the int field, so this check always passes.
            SchemaException.ensure(true);
            // tbl must not be null, because GetHashCode hashes it without a null check.
            SchemaException.ensure(tbl != null);
            return new CoreTblRef(core, tbl);
        }

        public virtual int getCore()
        {
            return core;
        }

        public virtual System.String getTbl()
        {
            return tbl;
        }

        /// <summary>
        /// Takes core and returns a copy of this object with
        /// added constraint on the value of core.
        /// </summary>
        public virtual CoreTblRef setCore(int core)
        {
            // Every int is valid, so setCore cannot fail.
            SchemaException.ensure(true);
            return new CoreTblRef(core, tbl);
        }

        /// <summary>
        /// Takes tbl and returns a copy of this object with
        /// added constraint on the value of tbl.
        /// </summary>
        public virtual CoreTblRef setTbl(System.String tbl)
        {
            SchemaException.ensure(tbl != null);
            return new CoreTblRef(core, tbl);
        }

        /// <summary>
        /// Returns true if obj is equal to this object
        /// according to a field-by-field comparison.
        /// </summary>
        public override System.Boolean Equals(System.Object obj)
        {
            return (obj is CoreTblRef) && eq((CoreTblRef)obj);
        }

        /// <summary>
        /// Returns true if obj is equal to this object
        /// according to a field-by-field comparison.
        /// </summary>
        public virtual System.Boolean eq(CoreTblRef obj)
        {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            return eqCore(this, obj) && eqTbl(this, obj);
        }

        private static System.Boolean eqCore(CoreTblRef o1, CoreTblRef o2)
        {
            int f1 = o1.getCore();
            int f2 = o2.getCore();
            // Plain int comparison. Two references are equal only when both core and tbl match
            // exactly, with tbl compared case-sensitively.
            return (f1 == f2);
        }

        private static System.Boolean eqTbl(CoreTblRef o1, CoreTblRef o2)
        {
            System.String f1 = o1.getTbl();
            System.String f2 = o2.getTbl();
            return (f1 == null ? f2 == null : (f2 != null && f1.Equals((System.Object)f2)));
        }

        /// <summary>
        /// Returns a String representation of this object.
        /// </summary>
        public override System.String ToString()
        {
            System.Text.StringBuilder buf = new System.Text.StringBuilder();
            buf.Append("{");
            buf.Append("core=");
            buf.Append(this.getCore());
            buf.Append(", ");
            buf.Append("tbl=");
            buf.Append(this.getTbl());
            buf.Append("}");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            // Zero means not yet computed. A result of 0 is stored as TYPE_HASH, so the cache is
            // filled after one call.
            if (hash == 0)
            {
                int v = TYPE_HASH;
                // The int is used directly with an offset, and the addition wraps on overflow. For
                // example, core 0 contributes -606139153 to the XOR.
                v = v ^ (this.core + -606139153);
                v = v ^ (StringImpl.hashCode(this.tbl) + 1227389038);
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
