/*
 * Wraps a ListObjectArray as an immutable, ordered list of GCellRgn values. EMPTY and the public
 * constructor both start from ListObjectArray.ZERO, and add returns a new wrapper around whatever
 * arr.add yields. Equality and hashing both defer to the wrapped list, so two lists holding equal
 * regions in the same order compare equal and hash alike.
 */
namespace genrap.geom.geom_doc
{
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
#pragma warning disable 108  // Disable warning about hiding 'inherited' members.
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GCellRgns : ImmObject
    {
        public static readonly GCellRgns EMPTY = new GCellRgns(ListObjectArray.ZERO);
        private readonly ListObjectArray arr;
        private GCellRgns(ListObjectArray arr)
        {
            this.arr = arr;
        }
        public GCellRgns() : this(ListObjectArray.ZERO)
        {
        }
        public virtual bool eq(GCellRgns obj)
        {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            return this.arr.Equals(obj.arr);
        }
        public override bool Equals(System.Object obj)
        {
            return obj is GCellRgns && eq((GCellRgns) obj);
        }
        public virtual System.Int32 size()
        {
            return arr.size();
        }
        public virtual GCellRgns add(GCellRgn elem)
        {
            // Null elements are refused; the receiver's readonly arr is never reassigned, so only
            // the returned GCellRgns holds the new element.
            SchemaException.ensure(elem != null);
            return new GCellRgns(arr.add(elem));
        }
        public virtual GCellRgn get(System.Int32 ix)
        {
            // Index checking is left to ListObjectArray.get; the cast holds because add only
            // accepts GCellRgn.
            return (GCellRgn) arr.get(ix);
        }
        public override System.String ToString()
        {
            var sb = new java.lang.StringBuffer();
            sb.append("[");
            // The separator goes only between elements: zero regions give [] and two give [a, b].
            for (int i = 0; i < size(); i++)
            {
                sb.append(get(i));
                if (i < size() - 1)
                    sb.append(", ");
            }
            sb.append("]");
            return sb.ToString();
        }
        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
#pragma warning restore 108
}
