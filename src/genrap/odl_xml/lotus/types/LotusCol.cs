/*
 * Immutable description of a column: a required name, a required datatype and an optional
 * precision string. It is built through create and altered through setters that each return a new
 * instance. Name and datatype are checked non-null wherever they are set, while precision may be
 * null. Equality compares all three fields, with null precision equal only to null precision, and
 * the hash is computed once and cached.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl_xml.lotus.types
{
    public class LotusCol : ImmObject
    {
        private const int TYPE_HASH = unchecked((int) (-1824179855));

        private int hash;

        private readonly string name;

        private readonly string datatype;

        /// <summary>
        /// May be null; tryGetPrecision returns it as-is, so callers must handle the null case.
        /// </summary>
        private readonly string precision;

        private LotusCol(string name, string datatype, string precision)
        {
            this.hash = 0;
            this.name = name;
            this.datatype = datatype;
            this.precision = precision;
        }

        /// <summary>
        /// Only name and datatype are required; precisionOrNull passes through unchecked.
        /// </summary>
        public static LotusCol create(string name, string datatype, string precisionOrNull)
        {
            SchemaException.ensure(name != null);
            SchemaException.ensure(datatype != null);
            return new LotusCol(name, datatype, precisionOrNull);
        }

        public virtual string getName()
        {
            return this.name;
        }

        public virtual string getDatatype()
        {
            return this.datatype;
        }

        public virtual string tryGetPrecision()
        {
            return this.precision;
        }

        public virtual LotusCol setName(string name)
        {
            SchemaException.ensure(name != null);
            return new LotusCol(name, this.datatype, this.precision);
        }

        public virtual LotusCol setDatatype(string datatype)
        {
            SchemaException.ensure(datatype != null);
            return new LotusCol(this.name, datatype, this.precision);
        }

        /// <summary>
        /// Unlike the other setters this one has no check, so it can also clear a precision by
        /// passing null.
        /// </summary>
        public virtual LotusCol setPrecision(string precisionOrNull)
        {
            return new LotusCol(this.name, this.datatype, precisionOrNull);
        }

        public override bool Equals(object obj)
        {
            return obj is LotusCol && this.eq((LotusCol) obj);
        }

        public virtual bool eq(LotusCol obj)
        {
            if (obj == null)
            {
                return false;
            }

            if ((object) this == (object) obj)
            {
                return true;
            }

            return eqName(this, obj) && eqDatatype(this, obj) && eqPrecision(this, obj);
        }

        private static bool eqName(LotusCol o1, LotusCol o2)
        {
            string f1 = o1.getName();
            string f2 = o2.getName();
            return f1 == null ? f2 == null : f2 != null && f1.Equals(f2);
        }

        private static bool eqDatatype(LotusCol o1, LotusCol o2)
        {
            string f1 = o1.getDatatype();
            string f2 = o2.getDatatype();
            return f1 == null ? f2 == null : f2 != null && f1.Equals(f2);
        }

        /// <summary>
        /// A null precision matches only another null; "5" versus null is unequal, while "5" versus
        /// "5" is equal.
        /// </summary>
        private static bool eqPrecision(LotusCol o1, LotusCol o2)
        {
            string f1 = o1.tryGetPrecision();
            string f2 = o2.tryGetPrecision();
            return f1 == null ? f2 == null : f2 != null && f1.Equals(f2);
        }

        public override string ToString()
        {
            System.Text.StringBuilder buf = new System.Text.StringBuilder();
            buf.Append("{");
            buf.Append("name=");
            buf.Append(this.getName());
            buf.Append(", ");
            buf.Append("datatype=");
            buf.Append(this.getDatatype());
            buf.Append(", ");
            buf.Append("precision=");
            // Null prints as the text "null", so a precision holding the string "null" prints the
            // same even though eq treats the two as different.
            buf.Append(this.tryGetPrecision() ?? "null");
            buf.Append("}");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int result = TYPE_HASH;
                result ^= this.name.GetHashCode() + unchecked((int) (-605825061));
                result ^= this.datatype.GetHashCode() + 290639668;
                // A null precision contributes only the bare constant, while a present one adds
                // its string hash to the same constant, so the two cases usually hash apart.
                result ^= this.precision != null
                    ? this.precision.GetHashCode() + unchecked((int) (-612456146))
                    : unchecked((int) (-612456146));
                // If the mix lands on exactly 0, TYPE_HASH is stored instead, so 0 keeps meaning
                // not computed.
                this.hash = result == 0 ? TYPE_HASH : result;
            }

            return this.hash;
        }
    }
}
