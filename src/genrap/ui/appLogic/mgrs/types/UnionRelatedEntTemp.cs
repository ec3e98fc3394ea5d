/*
 * Holds three fields: an entity key, an entity name and a UnionRelatedCols value. The create
 * factory and every setter reject null for the field they take. The constructor is private, so
 * every instance has all three fields non-null. Setters leave the instance alone and return a copy
 * with one field replaced. Equality compares the fields one by one. The hash XORs an offset hash
 * of each field into a type seed and caches the result.
 */
using schema.runtime.datatypes;
using genrap.odl.intf.types.erschema;
using schema.runtime.err;
using System;
using System.Text;

namespace genrap.ui.appLogic.mgrs.types
{
    public class UnionRelatedEntTemp : ImmObject
    {
        /// <summary>
        /// Starting value of the hash and the replacement for a computed 0.
        /// </summary>
        private const int TYPE_HASH = 626273603;

        /// <summary>
        /// Lazy hash cache, where 0 means not yet computed.
        /// </summary>
        private  int HashCode;

        private readonly string EntKey;

        private readonly string EntName;

        private readonly UnionRelatedCols Cols;

        /// <summary>
        /// Does no checks of its own, so callers reach it only through create and the setters,
        /// which check for null.
        /// </summary>
        private UnionRelatedEntTemp(string EntKey, string EntName, UnionRelatedCols Cols)
        {
            this.HashCode = 0;
            this.EntKey = EntKey;
            this.EntName = EntName;
            this.Cols = Cols;
        }

        public static UnionRelatedEntTemp create(string EntKey, string EntName, UnionRelatedCols Cols)
        {
            SchemaException.ensure(EntKey != null);
            SchemaException.ensure(EntName != null);
            SchemaException.ensure(Cols != null);
            return new UnionRelatedEntTemp(EntKey, EntName, Cols);
        }

        public virtual string getEntKey()
        {
            return (this.EntKey);
        }

        public virtual string getEntName()
        {
            return (this.EntName);
        }

        public virtual UnionRelatedCols getCols()
        {
            return (this.Cols);
        }

        /// <summary>
        /// Returns a new instance with the key replaced and the other two fields shared. The
        /// receiver is left as it was.
        /// </summary>
        public virtual UnionRelatedEntTemp setEntKey(string EntKey)
        {
            SchemaException.ensure(EntKey != null);
            return new UnionRelatedEntTemp(EntKey, this.EntName, this.Cols);
        }

        public virtual UnionRelatedEntTemp setEntName(string EntName)
        {
            SchemaException.ensure(EntName != null);
            return new UnionRelatedEntTemp(this.EntKey, EntName, this.Cols);
        }

        public virtual UnionRelatedEntTemp setCols(UnionRelatedCols Cols)
        {
            SchemaException.ensure(Cols != null);
            return new UnionRelatedEntTemp(this.EntKey, this.EntName, Cols);
        }

        public override bool Equals(object Obj)
        {
            return ((Obj is UnionRelatedEntTemp) && this.eq((UnionRelatedEntTemp)(Obj)));
        }

        public virtual bool eq(UnionRelatedEntTemp Obj)
        {
            if (Obj == null)
            {
                return false;
            }
            if (this == Obj)
            {
                return true;
            }
            // Each field must match: the key, then the name, then the columns. The && chain stops
            // at the first mismatch.
            if (((EqEntKey(this, Obj) && EqEntName(this, Obj)) && EqCols(this, Obj)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null is equal only to null, and two non-null strings are compared with string.Equals.
        /// Given the non-null rule, only the last comparison takes effect in practice.
        /// </summary>
        static bool EqEntKey(UnionRelatedEntTemp o1, UnionRelatedEntTemp o2)
        {
            string a = o1.getEntKey();
            string b = o2.getEntKey();
            if (a == null)
            {
                if (b != null)
                {
                    return false;
                }
            }
            else if (b == null || !a.Equals(b))
            {
                return false;
            }

            return true;
        }

        static bool EqEntName(UnionRelatedEntTemp o1, UnionRelatedEntTemp o2)
        {
            string a = o1.getEntName();
            string b = o2.getEntName();
            if (a == null)
            {
                if (b != null)
                {
                    return false;
                }
            }
            else if (b == null || !a.Equals(b))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Columns are compared with UnionRelatedCols.eq rather than Equals.
        /// </summary>
        static bool EqCols(UnionRelatedEntTemp o1, UnionRelatedEntTemp o2)
        {
            UnionRelatedCols a = o1.getCols();
            UnionRelatedCols b = o2.getCols();
            if (a == null)
            {
                if (b != null)
                {
                    return false;
                }
            }
            else if (b == null || !a.eq(b))
            {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            // Builds text such as {entKey=k, entName=n, cols=...}, with the columns rendered by
            // their own ToString.
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            sb.Append("entKey=");
            sb.Append(this.getEntKey());
            sb.Append(", ");
            sb.Append("entName=");
            sb.Append(this.getEntName());
            sb.Append(", ");
            sb.Append("cols=");
            sb.Append(this.getCols());
            sb.Append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (this.HashCode == 0)
            {
                int Hash = TYPE_HASH;

                // Each field adds its own constant before the XOR, so swapping the key and name
                // values between two instances changes the hash. StringImpl.hashCode is used for
                // both strings.
                Hash ^= com.ms.vjsharp.lang.StringImpl.hashCode(EntKey) + 1672198852;
                Hash ^= com.ms.vjsharp.lang.StringImpl.hashCode(EntName) + 298642118;
                // Calls GetHashCode on Cols directly, relying on the non-null rule enforced by
                // create and the setters.
                Hash ^= Cols.GetHashCode() - 606139325;

                // A hash of 0 becomes TYPE_HASH so the cache check above keeps working.
                this.HashCode = Hash != 0 ? Hash : TYPE_HASH;
            }
            return this.HashCode;
        }

    }

}
