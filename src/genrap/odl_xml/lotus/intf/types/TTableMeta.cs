/*
 * Immutable pair of a view name string and a LotusColNames value, created through create and
 * changed through setters that return new instances. Both fields are checked non-null on every
 * path that sets them. Equality compares both fields, and the hash is derived from both and cached
 * after the first computation.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl_xml.lotus.intf.types
{
    public class TTableMeta : ImmObject
    {
        private const int TYPE_HASH = 687959295;

        /// <summary>
        /// Lazily filled hash cache; 0 marks it as not yet computed.
        /// </summary>
        private int hash;

        private readonly string viewName;

        private readonly LotusColNames attrs;

        private TTableMeta(string viewName, LotusColNames attrs)
        {
            this.hash = 0;
            this.viewName = viewName;
            this.attrs = attrs;
        }

        /// <summary>
        /// Both arguments must be non-null; the private constructor trusts its caller and checks
        /// nothing.
        /// </summary>
        public static TTableMeta create(string viewName, LotusColNames attrs)
        {
            SchemaException.ensure(viewName != null);
            SchemaException.ensure(attrs != null);
            return new TTableMeta(viewName, attrs);
        }

        public virtual string getViewName()
        {
            return this.viewName;
        }

        public virtual LotusColNames getAttrs()
        {
            return this.attrs;
        }

        /// <summary>
        /// The replacement instance shares attrs with this one and recomputes its own hash when
        /// first asked.
        /// </summary>
        public virtual TTableMeta setViewName(string viewName)
        {
            SchemaException.ensure(viewName != null);
            return new TTableMeta(viewName, this.attrs);
        }

        public virtual TTableMeta setAttrs(LotusColNames attrs)
        {
            SchemaException.ensure(attrs != null);
            return new TTableMeta(this.viewName, attrs);
        }

        public override bool Equals(object obj)
        {
            return obj is TTableMeta && this.eq((TTableMeta) obj);
        }

        /// <summary>
        /// Identical references return true without any field work; otherwise the view name is
        /// compared first and attrs only if the names match.
        /// </summary>
        public virtual bool eq(TTableMeta obj)
        {
            if (obj == null)
            {
                return false;
            }

            if ((object) this == (object) obj)
            {
                return true;
            }

            return eqViewName(this, obj) && eqAttrs(this, obj);
        }

        /// <summary>
        /// Uses string.Equals, so the comparison is ordinal and case-sensitive: "Orders" and
        /// "orders" differ.
        /// </summary>
        private static bool eqViewName(TTableMeta o1, TTableMeta o2)
        {
            string f1 = o1.getViewName();
            string f2 = o2.getViewName();
            return f1 == null ? f2 == null : f2 != null && f1.Equals(f2);
        }

        private static bool eqAttrs(TTableMeta o1, TTableMeta o2)
        {
            LotusColNames f1 = o1.getAttrs();
            LotusColNames f2 = o2.getAttrs();
            return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
        }

        public override string ToString()
        {
            System.Text.StringBuilder buf = new System.Text.StringBuilder();
            buf.Append("{");
            buf.Append("viewName=");
            buf.Append(this.getViewName());
            buf.Append(", ");
            buf.Append("attrs=");
            buf.Append(this.getAttrs());
            buf.Append("}");
            return buf.ToString();
        }

        /// <summary>
        /// Offsets each field's hash by its own constant and XORs it into the type seed, then
        /// stores the result for later calls.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int result = TYPE_HASH;
                result ^= this.viewName.GetHashCode() + -303725536;
                result ^= this.attrs.GetHashCode() + -1612140206;
                // A combined value of exactly 0 is swapped for TYPE_HASH, so the cache marker is
                // never stored as a real result.
                this.hash = result == 0 ? TYPE_HASH : result;
            }

            return this.hash;
        }
    }
}
