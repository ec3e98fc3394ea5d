// Immutable list of IntermediateCell used by RtfDocumentToEVReportConverter.
namespace genrap.geom.converter.rtfimport.impl
{
    using System;

    using schema.runtime.err;
    using schema.runtime.datatypes;

    using com.ms.vjsharp.cor;

    using schema.runtime.@internal.datatypes;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class IntermediateCells : ImmObject
    {
        /// <summary>
        /// EMPTY is the starting list. add and put return a new IntermediateCells around the array
        /// result and leave this one's field unchanged.
        /// </summary>
        public static readonly IntermediateCells EMPTY = new IntermediateCells(ObjectArray.ZERO);

        private readonly ObjectArray arr;

        private IntermediateCells(ObjectArray arr)
        {
            this.arr = arr;
        }

        public virtual bool eq(IntermediateCells obj)
        {
            return obj != null && this.arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj)
        {
            return obj is IntermediateCells && this.eq((IntermediateCells)obj);
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        public virtual IntermediateCells add(IntermediateCell elem)
        {
            // Null elements are refused, so get never returns null for an index that is filled.
            SchemaException.ensure(elem != null);
            return new IntermediateCells(this.arr.add(elem));
        }

        public virtual IntermediateCells put(int i, IntermediateCell elem)
        {
            SchemaException.ensure(elem != null);
            return new IntermediateCells(this.arr.put(i, elem));
        }

        public virtual IntermediateCell get(int ix)
        {
            // get casts back to IntermediateCell. An index out of range is handled by
            // ObjectArray.get.
            return (IntermediateCell)this.arr.get(ix);
        }

        /// <summary>
        /// ToString prints the cells as "[a, b]", with no comma after the last cell.
        /// </summary>
        public override String ToString()
        {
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
