/*
 * Collects the state of a table being built: an indent, a row width, the rows gathered so far and
 * a CellBarPosDict. Instances are immutable, and each set method copies the other three fields
 * into a new instance, so adding a row means setRows(getRows().add(row)) and keeping the result.
 * rows and posDict must be non-null, which create, setRows and setPosDict check, while the two
 * ints take any value. Equality checks the fields in declared order and stops at the first
 * mismatch; the hash mixes all four fields and is cached.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.geom.converter.rtfimport.types
{
    public class TableAccumulator : ImmObject
    {
        private const int TYPE_HASH = -1712665608;

        /// <summary>
        /// Lazily filled hash cache, with 0 as the not-computed marker.
        /// </summary>
        private int hash;
        private readonly int indent;
        private readonly int rowWidth;
        private readonly RowAccumulator rows;
        private readonly CellBarPosDict posDict;

        /// <summary>
        /// Unchecked constructor; callers reach it through create or through a setter that has
        /// already validated its argument.
        /// </summary>
        private TableAccumulator(int indent, int rowWidth, RowAccumulator rows, CellBarPosDict posDict)
        {
            hash = 0;
            this.indent = indent;
            this.rowWidth = rowWidth;
            this.rows = rows;
            this.posDict = posDict;
        }

        public static TableAccumulator create(int indent, int rowWidth, RowAccumulator rows, CellBarPosDict posDict)
        {
            SchemaException.ensure(rows != null);
            SchemaException.ensure(posDict != null);
            return new TableAccumulator(indent, rowWidth, rows, posDict);
        }

        public virtual int getIndent()
        {
            return indent;
        }

        public virtual int getRowWidth()
        {
            return rowWidth;
        }

        public virtual RowAccumulator getRows()
        {
            return rows;
        }

        public virtual CellBarPosDict getPosDict()
        {
            return posDict;
        }

        /// <summary>
        /// No check is needed here: indent is a plain int, and the already-validated rows and
        /// posDict carry over.
        /// </summary>
        public virtual TableAccumulator setIndent(int indent)
        {
            return new TableAccumulator(indent, rowWidth, rows, posDict);
        }

        public virtual TableAccumulator setRowWidth(int rowWidth)
        {
            return new TableAccumulator(indent, rowWidth, rows, posDict);
        }

        public virtual TableAccumulator setRows(RowAccumulator rows)
        {
            SchemaException.ensure(rows != null);
            return new TableAccumulator(indent, rowWidth, rows, posDict);
        }

        public virtual TableAccumulator setPosDict(CellBarPosDict posDict)
        {
            SchemaException.ensure(posDict != null);
            return new TableAccumulator(indent, rowWidth, rows, posDict);
        }

        public override bool Equals(object obj)
        {
            return obj is TableAccumulator && eq((TableAccumulator)obj);
        }

        public virtual bool eq(TableAccumulator obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((object)this == (object)obj)
            {
                return true;
            }
            // The two int fields are compared first, so the nested comparisons of rows and posDict
            // run only when both ints match.
            return eqIndent(this, obj) && eqRowWidth(this, obj) && eqRows(this, obj) && eqPosDict(this, obj);
        }

        private static bool eqIndent(TableAccumulator o1, TableAccumulator o2)
        {
            return o1.getIndent() == o2.getIndent();
        }

        private static bool eqRowWidth(TableAccumulator o1, TableAccumulator o2)
        {
            return o1.getRowWidth() == o2.getRowWidth();
        }

        private static bool eqRows(TableAccumulator o1, TableAccumulator o2)
        {
            RowAccumulator first = o1.getRows();
            RowAccumulator second = o2.getRows();
            if (first == null)
            {
                return second == null;
            }
            // RowAccumulator.eq returns true at once for the same instance and otherwise compares
            // the backing arrays.
            return second != null && first.eq(second);
        }

        private static bool eqPosDict(TableAccumulator o1, TableAccumulator o2)
        {
            CellBarPosDict first = o1.getPosDict();
            CellBarPosDict second = o2.getPosDict();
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
            buffer.append("indent=");
            buffer.append(getIndent());
            buffer.append(", ");
            buffer.append("rowWidth=");
            buffer.append(getRowWidth());
            buffer.append(", ");
            buffer.append("rows=");
            buffer.append((object)getRows());
            buffer.append(", ");
            buffer.append("posDict=");
            buffer.append((object)getPosDict());
            buffer.append("}");
            return buffer.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int value = TYPE_HASH;
                // Adding an offset means an indent of 0 still contributes 1786264060 rather than
                // leaving the value unchanged.
                value ^= indent + 1786264060;
                value ^= rowWidth + -1463365284;
                value ^= rows.GetHashCode() + -605692119;
                value ^= posDict.GetHashCode() + 1498663130;
                // A zero result is replaced by TYPE_HASH so that it is cached rather than
                // recomputed on every call.
                hash = value != 0 ? value : TYPE_HASH;
            }
            return hash;
        }
    }
}
