/*
 * Immutable list of ColOptWidthOrPct values backed by an ObjectArray. Add, put, insert, remove and
 * move each wrap the ObjectArray returned by the matching call in a new instance and leave this
 * one unchanged. Equality and the hash code come from the underlying array, and get casts elements
 * back to ColOptWidthOrPct.
 */
namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types {
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using ocean.common;
    using schema.runtime;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ColOptWidthOrPctArray : ImmObject {
        readonly ObjectArray arr;
        /// <summary>
        /// Private, so new lists come only from the empty constructor or from the results of
        /// ObjectArray calls inside this class.
        /// </summary>
        ColOptWidthOrPctArray(ObjectArray arr) {
            this.arr = arr;
        }
        public ColOptWidthOrPctArray() : this(ObjectArray.ZERO) {
        }
        public readonly static ColOptWidthOrPctArray EMPTY = new ColOptWidthOrPctArray();
        public virtual bool eq(ColOptWidthOrPctArray obj) {
            return arr.Equals(obj.arr);
        }
        public override bool Equals(Object obj) {
            return obj is ColOptWidthOrPctArray && eq((ColOptWidthOrPctArray)obj);
        }
        public virtual int size() {
            return arr.size();
        }
        /// <summary>
        /// The element is checked with SchemaException.ensure before it is stored; put and insert
        /// do the same.
        /// </summary>
        public virtual ColOptWidthOrPctArray add(ColOptWidthOrPct elem) {
            SchemaException.ensure(elem != null);
            return new ColOptWidthOrPctArray(arr.add(elem));
        }
        public virtual ColOptWidthOrPctArray put(int i, ColOptWidthOrPct elem) {
            SchemaException.ensure(elem != null);
            return new ColOptWidthOrPctArray(arr.put(i, elem));
        }
        public virtual ColOptWidthOrPctArray insert(int pos, ColOptWidthOrPct elem) {
            SchemaException.ensure(elem != null);
            return new ColOptWidthOrPctArray(arr.insert(pos, elem));
        }
        public virtual ColOptWidthOrPctArray remove(int index) {
            return new ColOptWidthOrPctArray(arr.remove(index));
        }
        public virtual ColOptWidthOrPctArray move(int oldpos, int newpos) {
            return new ColOptWidthOrPctArray(arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Appends obj's elements one at a time through add, so n elements build n intermediate
        /// lists. An empty obj returns this instance unchanged.
        /// </summary>
        public virtual ColOptWidthOrPctArray concat(ColOptWidthOrPctArray obj) {
            ColOptWidthOrPctArray result = this;
            for (int i  =  0; i < obj.size(); i++) {
                result = result.add(obj.get(i));
            }
            return result;
        }
        public virtual ColOptWidthOrPct get(int ix) {
            return (ColOptWidthOrPct)arr.get(ix);
        }
        public virtual int find(ColOptWidthOrPct elem) {
            return arr.find(elem);
        }
        /// <summary>
        /// Example: a list holding a content width of 50 and an explicit width of 80 prints
        /// [contentWidth({len=50}), explicitWidth({len=80})].
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("[");
            for (int i  =  0; i < size(); i++) {
                buf.append(get(i));
                if (i < size() - 1) {
                    buf.append(", ");
                }
            }
            buf.append("]");
            return buf.ToString();
        }
        public override int GetHashCode() {
            return arr.GetHashCode();
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
