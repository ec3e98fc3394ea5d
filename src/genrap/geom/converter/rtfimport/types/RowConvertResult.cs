/*
 * Pairs a TableAccumulator with an EVContentElems as one immutable result. create and both set
 * methods reject null parts, and each set method returns a new instance with one part replaced,
 * leaving the receiver unchanged. Equality compares both parts through their own eq methods. The
 * hash is computed once from both parts and then cached.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.geom.converter.rtfimport.types
{
    public class RowConvertResult : ImmObject
    {
        private const int TYPE_HASH = -693072874;

        /// <summary>
        /// Cached hash, where 0 means not yet computed; this is why GetHashCode never stores 0.
        /// </summary>
        private int hash;
        private readonly TableAccumulator accumulatedTable;
        private readonly EVContentElems newContentElems;

        /// <summary>
        /// Does no checks itself, so it is reached only through create and the setters, which
        /// validate their argument first.
        /// </summary>
        private RowConvertResult(TableAccumulator accumulatedTable, EVContentElems newContentElems)
        {
            hash = 0;
            this.accumulatedTable = accumulatedTable;
            this.newContentElems = newContentElems;
        }

        public static RowConvertResult create(TableAccumulator accumulatedTable, EVContentElems newContentElems)
        {
            SchemaException.ensure(accumulatedTable != null);
            SchemaException.ensure(newContentElems != null);
            return new RowConvertResult(accumulatedTable, newContentElems);
        }

        public virtual TableAccumulator getAccumulatedTable()
        {
            return accumulatedTable;
        }

        public virtual EVContentElems getNewContentElems()
        {
            return newContentElems;
        }

        public virtual RowConvertResult setAccumulatedTable(TableAccumulator accumulatedTable)
        {
            SchemaException.ensure(accumulatedTable != null);
            return new RowConvertResult(accumulatedTable, newContentElems);
        }

        public virtual RowConvertResult setNewContentElems(EVContentElems newContentElems)
        {
            SchemaException.ensure(newContentElems != null);
            return new RowConvertResult(accumulatedTable, newContentElems);
        }

        public override bool Equals(object obj)
        {
            return obj is RowConvertResult && eq((RowConvertResult)obj);
        }

        public virtual bool eq(RowConvertResult obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((object)this == (object)obj)
            {
                return true;
            }
            // The && chain short-circuits, so the content elements are compared only when the
            // tables are equal.
            return eqAccumulatedTable(this, obj) && eqNewContentElems(this, obj);
        }

        private static bool eqAccumulatedTable(RowConvertResult o1, RowConvertResult o2)
        {
            TableAccumulator first = o1.getAccumulatedTable();
            TableAccumulator second = o2.getAccumulatedTable();
            if (first == null)
            {
                return second == null;
            }
            return second != null && first.eq(second);
        }

        private static bool eqNewContentElems(RowConvertResult o1, RowConvertResult o2)
        {
            EVContentElems first = o1.getNewContentElems();
            EVContentElems second = o2.getNewContentElems();
            if (first == null)
            {
                return second == null;
            }
            return second != null && first.eq(second);
        }

        public override string ToString()
        {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("{");
            buffer.append("accumulatedTable=");
            buffer.append((object)getAccumulatedTable());
            buffer.append(", ");
            buffer.append("newContentElems=");
            buffer.append((object)getNewContentElems());
            buffer.append("}");
            return buffer.ToString();
        }

        public override int GetHashCode()
        {
            // Computed lazily on the first call; both parts are readonly, so the cached value
            // stays valid afterwards.
            if (hash == 0)
            {
                int value = TYPE_HASH;
                // Each part's hash gets its own offset before the XOR, so the two fields do not
                // contribute in the same way.
                value ^= accumulatedTable.GetHashCode() + -1188592900;
                value ^= newContentElems.GetHashCode() + -1199217605;
                // If the XOR result happens to be 0, TYPE_HASH is stored instead, so the 0 "not
                // computed" marker is never cached and the hash is not recomputed on every call.
                hash = value != 0 ? value : TYPE_HASH;
            }
            return hash;
        }
    }
}
