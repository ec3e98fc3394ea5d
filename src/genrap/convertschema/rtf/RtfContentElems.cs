/*
 * Keeps an ordered, immutable sequence of RtfContentElem values over an ObjectArray. Every change
 * (add, put, insert, remove, move or concat) returns a new RtfContentElems built from the result
 * of the array operation. add, put and insert reject null elements. Equality and hashing come from
 * the array, and EMPTY is a shared instance over ObjectArray.ZERO.
 */
namespace genrap.convertschema.rtf
{
    using System;
    
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    
    public class RtfContentElems: ImmObject
    {
        public static readonly RtfContentElems EMPTY = new RtfContentElems();
    
        private readonly ObjectArray arr;
    
        private RtfContentElems(ObjectArray arr)
        {
            this.arr = arr;
        }
    
        public RtfContentElems(): this(ObjectArray.ZERO)
        {
        }
    
        /// <summary>
        /// Returns false for null; any other argument is compared through the two arrays' Equals.
        /// </summary>
        public virtual Boolean eq(RtfContentElems obj)
        {
            if (obj == null) return false;
            return this.arr.Equals(obj.arr);
        }
    
        public override Boolean Equals(object obj)
        {
            return obj is RtfContentElems &&
                   eq((RtfContentElems) obj);
        }
    
        public virtual int size()
        {
            return arr.size();
        }
    
        public virtual RtfContentElems add(RtfContentElem elem)
        {
            SchemaException.ensure((elem != null));
            return new RtfContentElems(arr.add(elem));
        }
    
        /// <summary>
        /// Replaces the element at index i; bounds handling is left to ObjectArray.put.
        /// </summary>
        public virtual RtfContentElems put(int i, RtfContentElem elem)
        {
            SchemaException.ensure((elem != null));
            return new RtfContentElems(arr.put(i, elem));
        }
    
        public virtual RtfContentElems insert(int pos, RtfContentElem elem)
        {
            SchemaException.ensure((elem != null));
            return new RtfContentElems(arr.insert(pos, elem));
        }
    
        public virtual RtfContentElems remove(int index)
        {
            return new RtfContentElems(arr.remove(index));
        }
    
        public virtual RtfContentElems move(int oldpos, int newpos)
        {
            return new RtfContentElems(arr.move(oldpos, newpos));
        }
    
        /// <summary>
        /// Appends each element of obj in order through add, creating one new instance per element.
        /// An empty obj returns this unchanged, and a null obj throws at obj.size().
        /// </summary>
        public virtual RtfContentElems concat(RtfContentElems obj)
        {
            RtfContentElems r = this;
            for (int i = 0; i < obj.size(); i++) {
                r = r.add(obj.get(i));
            }
            return r;
        }
    
        public virtual RtfContentElem get(int ix)
        {
            return (RtfContentElem) arr.get(ix);
        }
    
        public virtual int find(RtfContentElem elem)
        {
            return arr.find(elem);
        }
    
        public override String ToString()
        {
            // Builds the text by string concatenation, giving [a, b] for two elements and [] for
            // none.
            String buf = "";
            buf = buf + "[";
            for (int i = 0; i < size(); i++) {
                buf = buf + get(i);
                if (i < size() - 1) buf = buf + ", ";
            }
            buf = buf + "]";
            return buf;
        }
    
        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }
    }
}
