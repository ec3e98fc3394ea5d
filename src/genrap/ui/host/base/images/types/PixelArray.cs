/*
 * Stores an ordered list of ints as boxed java.lang.Integer objects in a ListObjectArray. add
 * returns a new PixelArray and get unboxes one element. Equality and hashing are delegated to the
 * list, with no stored hash.
 */
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

namespace genrap.ui.host.@base.images.types
{
    public class PixelArray : ImmObject
    {
        public static readonly PixelArray EMPTY = new PixelArray();
        private ListObjectArray arr;
        private PixelArray(ListObjectArray arr) : base()
        {
            this.arr = arr;
        }

        public PixelArray() : this(ListObjectArray.ZERO)
        {

        }

        public virtual bool eq(PixelArray obj)
        {
            if (ReferenceEquals(obj, null))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return obj is PixelArray && eq((PixelArray)obj);
        }

        public virtual int size()
        {
            return arr.size();
        }

        public virtual PixelArray add(int elem)
        {
            SchemaException.ensure(true);
            // Boxes elem before adding it, so every element stored through add is an Integer and
            // the cast in get holds.
            return new PixelArray(arr.add(new java.lang.Integer(elem)));
        }

        public virtual int get(int ix)
        {
            // Index bounds are left to ListObjectArray.get.
            java.lang.Integer v = (java.lang.Integer)arr.get(ix);
            return v.intValue();
        }

        /// <summary>
        /// Prints the values as [1, 2, 3], with no separator after the last one.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer ret = new java.lang.StringBuffer();
            ret.append("[");
            for (int i = 0; i < size(); i++)
            {
                ret.append(get(i));
                if (i < size() - 1)
                    ret.append(", ");
            }
            ret.append("]");
            return ret.ToString();
        }

        public override int GetHashCode()
        {
            // Computed from the list on each call rather than stored.
            return arr.GetHashCode();
        }

        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }


    }
}
