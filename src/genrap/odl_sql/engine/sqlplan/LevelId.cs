/*
 * Holds an immutable pair of int bounds, beg and end, which are created through create and changed
 * only by setBeg and setEnd, each returning a new instance. Equality compares both bounds.
 * GetHashCode mixes them with TYPE_HASH once and caches the result.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl_sql.engine.sqlplan
{
    public class LevelId : ImmObject
    {
        /// <summary>
        /// Used instead of a mixed hash that comes out as zero, because a zero hash field means the
        /// hash has not been computed yet.
        /// </summary>
        private const int TYPE_HASH = 1734437791;
        private int hash;
        private readonly int beg;
        private readonly int end;

        private LevelId(int beg, int end)
        {
            this.hash = 0;
            this.beg = beg;
            this.end = end;
        }
        
        /// <summary>
        /// The values of beg and end are not checked, so a beg greater than end is accepted.
        /// </summary>
        public static LevelId create(int beg, int end)
        {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            return new LevelId(beg, end);
        }
        
        public virtual int getBeg()
        {
            return this.beg;
        }

        public virtual int getEnd()
        {
            return this.end;
        }

        public virtual LevelId setBeg(int beg)
        {
            SchemaException.ensure(true);
            return new LevelId(beg, end);
        }

        /// <summary>
        /// Keeps beg and builds a new LevelId with the given end; this instance is left unchanged.
        /// </summary>
        public virtual LevelId setEnd(int end)
        {
            SchemaException.ensure(true);
            return new LevelId(beg, end);
        }

        public override bool Equals(object obj)
        {
            return obj is LevelId && eq((LevelId) obj);
        }
        
        public virtual bool eq(LevelId obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((object) this == (object) obj)
            {
                return true;
            }
            // Both bounds must match; for {beg=1, end=4} and {beg=1, end=5} eqBeg passes but eqEnd
            // fails.
            return LevelId.eqBeg(this, obj) && LevelId.eqEnd(this, obj);
        }

        private static bool eqBeg(LevelId o1, LevelId o2)
        {
            int value1 = o1.getBeg();
            int value2 = o2.getBeg();
            return value1 == value2;
        }

        private static bool eqEnd(LevelId o1, LevelId o2)
        {
            int value1 = o1.getEnd();
            int value2 = o2.getEnd();
            return value1 == value2;
        }
        
        /// <summary>
        /// For beg=2 and end=5 this gives "{beg=2, end=5}".
        /// </summary>
        public override String ToString()
        {
            System.Text.StringBuilder strBuf = new System.Text.StringBuilder();
            strBuf.Append( "{" );
            strBuf.Append("beg=");
            strBuf.Append(getBeg());
            strBuf.Append(", ");
            strBuf.Append("end=");
            strBuf.Append(getEnd());
            strBuf.Append( "}" );
            return strBuf.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int result = TYPE_HASH;
                // Each bound is offset by its own constant before the XOR, so swapping beg and end
                // generally changes the hash.
                result = result ^ (this.beg + 1227371828);
                result = result ^ (this.end + 1227374987);
                // Zero is reserved as the marker for a hash not yet computed, so a zero result is
                // replaced by TYPE_HASH.
                this.hash = result == 0 ? TYPE_HASH : result;
            }
            return this.hash;
        }

        /// <returns>
        /// Kopia płytka bieżącego obiektu
        /// </returns>
        public new virtual object MemberwiseClone()
        {
            // Public shallow copy; both bounds and the cached hash are copied along.
            return base.MemberwiseClone();
        }
    }
}
