/*
 * Immutable ordered list of RtfParElem values backed by a ListObjectArray. add returns a new
 * RtfParElems around the list that arr.add returns, and equality and hashing defer to the backing
 * list.
 */
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.convertschema.rtf
{
    public class RtfParElems : ImmObject
    {
        /// <summary>
        /// Shared empty list built on ListObjectArray.ZERO, the same start the public constructor
        /// uses.
        /// </summary>
        public static readonly RtfParElems EMPTY = new RtfParElems();

        private readonly ListObjectArray arr;

        private RtfParElems(ListObjectArray arr) :  base()
        {
            this.arr = arr;
        }

        public RtfParElems() : this(ListObjectArray.ZERO)
        {
        }

        public virtual bool eq(RtfParElems obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return this.arr.Equals(obj.arr);
        }

        //## Object.equals ##
        public override bool Equals(object obj)
        {
            return obj is RtfParElems && eq((RtfParElems)obj);
        }

        public virtual int size()
        {
            return arr.size();
        }

        public virtual RtfParElems add(RtfParElem elem)
        {
            // Null elements are refused here, so get never returns null for an element that add
            // stored.
            SchemaException.ensure(elem != null);
            return new RtfParElems(arr.add(elem));
        }

        public virtual RtfParElem get(int ix)
        {
            return (RtfParElem)arr.get(ix);
        }

        //## Object.toString ##
        public override string ToString()
        {
            // Formats as a bracketed, comma-separated list: elements a and b print as [a, b], and
            // an empty list prints as [].
            StringBuffer sb = new StringBuffer();
            sb.append("[");
            for (int i = 0; i < size(); i++)
            {
                sb.append(get(i));
                if (i < size() - 1)
                {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            // Delegates to the backing list, in step with eq, which also compares the lists.
            return arr.GetHashCode();
        }


        public virtual object MemberwiseClone()
        {
		// vjsc.linked issue: no support for covariant types so called directly the base version
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
    }
}
