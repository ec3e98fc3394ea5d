using System;
using com.ms.vjsharp.lang;
using schema.runtime.err;

namespace genrap.odl_sql.engine.planner.types
{
    /// <summary>
    /// Immutable reference to value val within a core identified by an int. It has the same shape
    /// as CoreTblRef but a different TYPE_HASH and string offset, so equal pairs from the two types
    /// rarely hash alike.
    /// </summary>
    public class CoreValRef : schema.runtime.datatypes.ImmObject
    {
        private readonly int core;
        private readonly System.String val;

        private const int TYPE_HASH = -230023599;
        private int hash;

        private CoreValRef(int core, System.String val)
        {
            this.hash = 0;
            this.core = core;
            this.val = val;
        }

        /**
        * Constructs a CoreValRef object.
        */
        public static CoreValRef create(int core, System.String val)
        {
            // The int field has no constraint, so this check always passes.
            SchemaException.ensure(true);
            // val must not be null, because GetHashCode hashes it unguarded.
            SchemaException.ensure(val != null);
            return new CoreValRef(core, val);
        }

        public virtual int getCore()
        {
            return core;
        }

        public virtual System.String getVal()
        {
            return val;
        }

        /// <summary>
        /// Takes core and returns a copy of this object with
        /// added constraint on the value of core.
        /// </summary>
        public virtual CoreValRef setCore(int core)
        {
            SchemaException.ensure(true);
            return new CoreValRef(core, val);
        }

        /// <summary>
        /// Takes val and returns a copy of this object with
        /// added constraint on the value of val.
        /// </summary>
        public virtual CoreValRef setVal(System.String val)
        {
            SchemaException.ensure(val != null);
            return new CoreValRef(core, val);
        }

        /// <summary>
        /// Returns true if obj is equal to this object
        /// according to a field-by-field comparison.
        /// </summary>
        public override System.Boolean Equals(System.Object obj)
        {
            return (obj is CoreValRef) && eq((CoreValRef)obj);
        }

        /// <summary>
        /// Returns true if obj is equal to this object
        /// according to a field-by-field comparison.
        /// </summary>
        public virtual System.Boolean eq(CoreValRef obj)
        {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            return eqCore(this, obj) && eqVal(this, obj);
        }

        private static System.Boolean eqCore(CoreValRef o1, CoreValRef o2)
        {
            int f1 = o1.getCore();
            int f2 = o2.getCore();
            return (f1 == f2);
        }

        private static System.Boolean eqVal(CoreValRef o1, CoreValRef o2)
        {
            System.String f1 = o1.getVal();
            System.String f2 = o2.getVal();
            // Value names are compared ordinally and case-sensitively.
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
            buf.Append("val=");
            buf.Append(this.getVal());
            buf.Append("}");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            // Lazily computed cache. 0 is reserved as the "unset" marker and is never stored as a
            // result.
            if (hash == 0)
            {
                int v = TYPE_HASH;
                v = v ^ (this.core + -606139153);
                // Uses the J# string hash so the result matches other StringImpl-based hashes.
                v = v ^ (StringImpl.hashCode(this.val) + 1227390929);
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
