/*
 * Immutable list of HeadersLimit elements backed by an ObjectArray. Every editing method wraps the
 * array returned by the matching ObjectArray call in a new HeadersLimits, and the receiver keeps
 * its own arr reference. Equality, hashing, lookup and indexing all delegate to the backing array.
 */
using System;
using ocean.common;
using schema.runtime.err;
using vjo = com.ms.vjsharp.lang;
using java.lang;
using java.util;

namespace genrap.geom.intf.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class HeadersLimits : schema.runtime.datatypes.ImmObject
    {
        private HeadersLimits(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }

        /// <summary>
        /// Builds an empty list on ObjectArray.ZERO; EMPTY holds one shared instance of it.
        /// </summary>
        public HeadersLimits(): this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }


        /// <summary>
        /// Reads the argument's arr directly, so it must be non-null; Equals screens out null and
        /// other types with its is test first.
        /// </summary>
        public virtual bool eq(HeadersLimits obj) {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(System.Object obj) {
            return (obj is HeadersLimits) && eq((HeadersLimits)obj);
        }

        public virtual int size() {
            return arr.size();
        }

        /// <summary>
        /// Null elements are rejected here and in put and insert, so elements added through these
        /// methods are never null.
        /// </summary>
        public virtual HeadersLimits add(HeadersLimit elem) {
            SchemaException.ensure(elem != null);
            return new HeadersLimits(arr.add(elem));
        }

        public virtual HeadersLimits put(int i, HeadersLimit elem) {
            SchemaException.ensure(elem != null);
            return new HeadersLimits(arr.put(i, elem));
        }

        public virtual HeadersLimits insert(int pos, HeadersLimit elem) {
            SchemaException.ensure(elem != null);
            return new HeadersLimits(arr.insert(pos, elem));
        }

        public virtual HeadersLimits remove(int index) {
            return new HeadersLimits(arr.remove(index));
        }

        public virtual HeadersLimits move(int oldpos, int newpos) {
            return new HeadersLimits(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time through add, creating an intermediate list per
        /// element; for an empty obj the receiver itself is returned.
        /// </summary>
        public virtual HeadersLimits concat(HeadersLimits obj) {
            HeadersLimits res = this;
            for (int i = 0; i < obj.size(); i++)
                res = res.add(obj.get(i));
            return res;
        }

        public virtual HeadersLimit get(int ix) {
            return (HeadersLimit)arr.get(ix);
        }

        public virtual int find(HeadersLimit elem) {
            return arr.find(elem);
        }


        public static readonly HeadersLimits EMPTY = new HeadersLimits();
        
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        /// <summary>
        /// Joins element texts with commas inside brackets, as in [a, b]; an empty list prints [].
        /// </summary>
        public override String ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("[");
            for(int i = 0; i < size(); i++) {
                buf.append(get(i));
                if (i < size() - 1) buf.append(", ");
            }
            buf.append("]");
            return buf.ToString();
        }

        public override int GetHashCode() {
            return arr.GetHashCode();
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            vjo.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
