/*
 * Holds three values: an entity name, a distinct flag and a UnionColumnsResult. The name and
 * columns are required to be non-null, and any bool is accepted for the flag. It follows the same
 * copy-on-set pattern as the other records here. create and the setters check their argument and
 * then call the private constructor, which returns a fresh instance. Equality compares the three
 * fields. The hash folds the three fields into a cached value.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using System;
using System.Text;

namespace genrap.ui.appLogic.mgrs.types
{
    public class UnionResult : ImmObject
    {
        /// <summary>
        /// Hash seed and the replacement for a computed 0.
        /// </summary>
        private const int TYPE_HASH = -1898832980;

        /// <summary>
        /// Lazy hash cache, where 0 means not yet computed.
        /// </summary>
        private  int HashCode;

        private readonly string EntName;

        private readonly bool Distinct;

        private readonly UnionColumnsResult Columns;

        private UnionResult(string EntName, bool Distinct, UnionColumnsResult Columns)
        {
            this.HashCode = 0;
            this.EntName = EntName;
            this.Distinct = Distinct;
            this.Columns = Columns;
        }

        /// <summary>
        /// The middle ensure(true) places no condition on Distinct; the real checks are on EntName
        /// and Columns.
        /// </summary>
        public static UnionResult create(string EntName, bool Distinct, UnionColumnsResult Columns)
        {
            SchemaException.ensure(EntName != null);
            SchemaException.ensure(true);
            SchemaException.ensure(Columns != null);
            return new UnionResult(EntName, Distinct, Columns);
        }

        public virtual string getEntName()
        {
            return (this.EntName);
        }

        public virtual bool getDistinct()
        {
            return (this.Distinct);
        }

        public virtual UnionColumnsResult getColumns()
        {
            return (this.Columns);
        }

        public virtual UnionResult setEntName(string EntName)
        {
            SchemaException.ensure(EntName != null);
            return new UnionResult(EntName, this.Distinct, this.Columns);
        }

        /// <summary>
        /// Returns a copy with only the flag changed. The name and columns are shared with the
        /// receiver.
        /// </summary>
        public virtual UnionResult setDistinct(bool Distinct)
        {
            SchemaException.ensure(true);
            return new UnionResult(this.EntName, Distinct, this.Columns);
        }

        public virtual UnionResult setColumns(UnionColumnsResult Columns)
        {
            SchemaException.ensure(Columns != null);
            return new UnionResult(this.EntName, this.Distinct, Columns);
        }

        public override bool Equals(object Obj)
        {
            return ((Obj is UnionResult) && this.eq((UnionResult)(Obj)));
        }

        public virtual bool eq(UnionResult Obj)
        {
            if (Obj == null)
            {
                return false;
            }
            if (this == Obj)
            {
                return true;
            }
            // Fields are checked in order: name, then flag, then columns. The first mismatch ends
            // the comparison.
            if (((EqEntName(this, Obj) && EqDistinct(this, Obj)) && EqColumns(this, Obj)))
            {
                return true;
            }
            return false;
        }

        static bool EqEntName(UnionResult o1, UnionResult o2)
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

        static bool EqDistinct(UnionResult o1, UnionResult o2)
        {
            bool a = o1.getDistinct();
            bool b = o2.getDistinct();
            // Same as returning a == b: the result is false only when the two flags differ.
            if ((a == b) != true)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Columns are compared with UnionColumnsResult.eq; null matches only null.
        /// </summary>
        static bool EqColumns(UnionResult o1, UnionResult o2)
        {
            UnionColumnsResult a = o1.getColumns();
            UnionColumnsResult b = o2.getColumns();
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
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            sb.Append("entName=");
            sb.Append(this.getEntName());
            sb.Append(", ");
            sb.Append("distinct=");
            // The flag is written as the literal true or false, as in {entName=e, distinct=true,
            // columns=...}.
            sb.Append(this.getDistinct() ? "true" : "false");
            sb.Append(", ");
            sb.Append("columns=");
            sb.Append(this.getColumns());
            sb.Append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (this.HashCode == 0)
            {
                int Hash = TYPE_HASH;

                // EntName goes through StringImpl.hashCode plus an offset. It relies on the name
                // being non-null, as create and the setters require.
                Hash ^= com.ms.vjsharp.lang.StringImpl.hashCode(EntName) + 298642118;
                // The two constants are bitwise complements, since ~1210686387 = -1210686388.
                // Flipping Distinct therefore flips every bit of this term.
                Hash ^= !Distinct ? 1210686387 : -1210686388;
                // Columns are assumed non-null here, as create and setColumns require.
                Hash ^= Columns.GetHashCode() - 1453950835;

                // Zero is mapped to TYPE_HASH so a cached hash is never read as missing.
                this.HashCode = Hash != 0 ? Hash : TYPE_HASH;
            }
            return this.HashCode;
        }

    }

}
