/*
 * Keeps an ordered list of XSDElem in an ObjectArray and never changes it in place. add, put,
 * insert, remove and move each wrap the ObjectArray returned by the matching call in a new
 * XSDElems. Of these, add, put and insert also reject null elements. Equality and hash are
 * delegated to the ObjectArray, and no hash is cached.
 */
using java.lang;
namespace genrap.odl.intf.types.erschema {
    using System;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    /// <summary> Lista niemutowalna przechowywana w tablicy.</summary>
    public class XSDElems : ImmObject {
        private readonly ObjectArray arr;

        private XSDElems(ObjectArray arr) {
            this.arr = arr;
        }

        public XSDElems() : this(ObjectArray.ZERO) {
        }

        /// <summary>
        /// Equality of order and elements is decided by ObjectArray.Equals.
        /// </summary>
        public virtual bool eq(XSDElems obj) {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(System.Object obj) {
            return ((obj is XSDElems) && (eq(((XSDElems) obj))));
        }

        public virtual int size() {
            return arr.size();
        }

        public virtual XSDElems add(XSDElem elem) {
            SchemaException.ensure(elem != null);
            return new XSDElems(arr.add(elem));
        }

        public virtual XSDElems put(int i, XSDElem elem) {
            SchemaException.ensure(elem != null);
            return new XSDElems(arr.put(i, elem));
        }

        public virtual XSDElems insert(int pos, XSDElem elem) {
            SchemaException.ensure(elem != null);
            return new XSDElems(arr.insert(pos, elem));
        }

        public virtual XSDElems remove(int index) {
            return new XSDElems(arr.remove(index));
        }

        public virtual XSDElems move(int oldpos, int newpos) {
            return new XSDElems(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time with add, creating a new instance per element. For
        /// example, joining a 2-element list onto a 3-element one creates two intermediate lists
        /// and returns one with 5 elements; this and obj stay unchanged.
        /// </summary>
        public virtual XSDElems concat(XSDElems obj) {
            XSDElems out_Renamed = this;
            for (int i = 0; i < obj.size(); i++)
                out_Renamed = out_Renamed.add(obj.get(i));
            return out_Renamed;
        }

        public virtual XSDElem get(int ix) {
            XSDElem @out = ((XSDElem) arr.get(ix));
            return @out;
        }

        public virtual int find(XSDElem elem) {
            return arr.find(elem);
        }

        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("[");
            for (int i = 0; i < size(); i++) {
                sb.append(get(i));
                if (i < size() - 1)
                    sb.append(", ");
            }

            sb.append("]");
            return sb.ToString();
        }

        public override int GetHashCode() {
            return arr.GetHashCode();
        }

        /// <summary>
        /// Shared empty list, built on ObjectArray.ZERO like the public constructor.
        /// </summary>
        public static readonly XSDElems EMPTY = new XSDElems();
    }
}
