// Immutable list of IntermediateRow used by RtfDocumentToEVReportConverter.
namespace genrap.geom.converter.rtfimport.impl
{
    using System;

    using schema.runtime.err;
    using schema.runtime.datatypes;

    using com.ms.vjsharp.cor;

    using schema.runtime.@internal.datatypes;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class IntermediateRows : ImmObject
    {
        /// <summary>
        /// EMPTY is the starting list. add and put return a new IntermediateRows around the array
        /// result and leave this one's field unchanged.
        /// </summary>
        public static readonly IntermediateRows EMPTY = new IntermediateRows(ObjectArray.ZERO);

        private readonly ObjectArray arr;

        private IntermediateRows(ObjectArray arr)
        {
            this.arr = arr;
        }

        public virtual bool eq(IntermediateRows obj)
        {
            return obj != null && this.arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj)
        {
            return obj is IntermediateRows && this.eq((IntermediateRows)obj);
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        public virtual IntermediateRows add(IntermediateRow elem)
        {
            // Null rows are refused, so get never returns null for an index that is filled.
            SchemaException.ensure(elem != null);
            return new IntermediateRows(this.arr.add(elem));
        }

        public virtual IntermediateRows put(int i, IntermediateRow elem)
        {
            SchemaException.ensure(elem != null);
            return new IntermediateRows(this.arr.put(i, elem));
        }

        public virtual IntermediateRow get(int ix)
        {
            // get casts back to IntermediateRow. An index out of range is handled by
            // ObjectArray.get.
            return (IntermediateRow)this.arr.get(ix);
        }

        public override String ToString()
        {
            // ToString prints the rows as "[r1, r2]", with no comma after the last row.
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; i < this.size(); ++i)
            {
                sb.append((Object)this.get(i));
                if (i < this.size() - 1)
                {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            // Equality and hash both depend only on the array, so equal lists hash alike.
            return this.arr.GetHashCode();
        }
    }
}
