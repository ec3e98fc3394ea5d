/*
 * Holds an immutable value made of a string key and two integer positions, beg and end, with value
 * equality and a cached hash. Outside code builds instances only through create, which rejects a
 * null key. Each set method returns a new instance with one field replaced and leaves the original
 * unchanged. Because the fields never change, the hash computed on first use stays valid for the
 * object's lifetime.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using ocean.common;

namespace genrap.odl_sql.engine.sqlplan
{
    /// <summary>
    /// Variable used in Sql Abstract Plan
    /// </summary>
    public class PlanIdentVar : ImmObject
    {
        /// <summary>
        /// Seed for the hash mix, and also the value stored when the mix comes out as zero.
        /// </summary>
        private static readonly int TYPE_HASH = 2029859200;

        /// <summary>
        /// Cached hash, where zero means not computed yet; GetHashCode never stores zero, so each
        /// instance computes it at most once.
        /// </summary>
        private int hash = 0;

        private readonly string key;
        private readonly int beg;
        private readonly int end;

        private PlanIdentVar(string key, int beg, int end)
        {
            this.key = key;
            this.beg = beg;
            this.end = end;
        }

        /// <summary>
        /// Checks only the key; beg and end are stored as given, with no check that beg is at most
        /// end or that either is non-negative.
        /// </summary>
        public static PlanIdentVar create(string key, int beg, int end)
        {
            SchemaException.ensure(key != null);

            return new PlanIdentVar(key, beg, end);
        }

        public string getKey()
        {
            return this.key;
        }

        public int getBeg()
        {
            return this.beg;
        }

        public int getEnd()
        {
            return this.end;
        }

        /// <summary>
        /// Returns a copy with only the key replaced and keeps the null-key rule of create; this
        /// instance is not modified.
        /// </summary>
        public PlanIdentVar setKey(string key)
        {
            SchemaException.ensure(key != null);
            return new PlanIdentVar(key, this.beg, this.end);
        }

        public PlanIdentVar setBeg(int beg)
        {
            return new PlanIdentVar(this.key, beg, this.end);
        }

        public PlanIdentVar setEnd(int end)
        {
            return new PlanIdentVar(this.key, this.beg, end);
        }

        /// <summary>
        /// A null argument is never equal and the same reference always is; otherwise key, beg and
        /// end must all match, with the key compared as an ordinal string.
        /// </summary>
        public bool eq(PlanIdentVar obj)
        {
            if (obj == null)
                return false;
            else if (object.ReferenceEquals(this, obj))
                return true;
            else
                return eqKey(this, obj) && eqBeg(this, obj) && eqEnd(this, obj);
        }

        public override bool Equals(object obj)
        {
            return obj is PlanIdentVar && eq((PlanIdentVar)obj);
        }

        private static bool eqKey(PlanIdentVar o1, PlanIdentVar o2)
        {
            string v1 = o1.getKey(), v2 = o2.getKey();
            return v1 == null ? v2 == null : (v2 != null && v1.Equals(v2));
        }

        private static bool eqBeg(PlanIdentVar o1, PlanIdentVar o2)
        {
            int v1 = o1.getBeg(), v2 = o2.getBeg();
            return v1 == v2;
        }

        private static bool eqEnd(PlanIdentVar o1, PlanIdentVar o2)
        {
            int v1 = o1.getEnd(), v2 = o2.getEnd();
            return v1 == v2;
        }

        /// <summary>
        /// For key "a", beg 3 and end 7 this yields {key=a, beg=3, end=7}.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            sb.Append("key=");
            sb.Append(getKey());
            sb.Append(", ");
            sb.Append("beg=");
            sb.Append(getBeg());
            sb.Append(", ");
            sb.Append("end=");
            sb.Append(getEnd());
            sb.Append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            // Each field is offset by its own constant and XORed into the seed, so instances that
            // eq treats as equal get the same hash.
            if (hash == 0)
            {
                int result = TYPE_HASH;
                result ^= key.GetHashCode() + 1227380495;
                result ^= beg + 1227371828;
                result ^= end + 1227374987;
                // A zero result is swapped for the seed so that the zero check above does not run
                // the computation again on every call.
                hash = result != 0 ? result : TYPE_HASH;
            }

            return hash;
        }
    }
}
