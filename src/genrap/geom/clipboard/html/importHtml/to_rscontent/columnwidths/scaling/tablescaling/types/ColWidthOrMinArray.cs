/*
 * Wraps an ObjectArray as an immutable list of ColWidthOrMin values. Each edit (add, put, insert,
 * remove, move) returns a new wrapper around the array the matching ObjectArray call gives back
 * and leaves this one as it was. Equality and hashing defer to the underlying ObjectArray, and get
 * casts stored elements back to ColWidthOrMin.
 */
namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.scaling.tablescaling.types {
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using ocean.common;
    using schema.runtime;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ColWidthOrMinArray : ImmObject {
        readonly ObjectArray arr;
        ColWidthOrMinArray(ObjectArray arr) {
            this.arr = arr;
        }
        /// <summary>
        /// Starts from ObjectArray.ZERO; EMPTY below is a shared instance of this empty list.
        /// </summary>
        public ColWidthOrMinArray() : this(ObjectArray.ZERO) {
        }
        public readonly static ColWidthOrMinArray EMPTY = new ColWidthOrMinArray();
        public virtual bool eq(ColWidthOrMinArray obj) {
            return arr.Equals(obj.arr);
        }
        public override bool Equals(Object obj) {
            return obj is ColWidthOrMinArray && eq((ColWidthOrMinArray)obj);
        }
        public virtual int size() {
            return arr.size();
        }
        /// <summary>
        /// The element is checked with SchemaException.ensure before the ObjectArray is touched;
        /// put and insert do the same.
        /// </summary>
        public virtual ColWidthOrMinArray add(ColWidthOrMin elem) {
            SchemaException.ensure(elem != null);
            return new ColWidthOrMinArray(arr.add(elem));
        }
        public virtual ColWidthOrMinArray put(int i, ColWidthOrMin elem) {
            SchemaException.ensure(elem != null);
            return new ColWidthOrMinArray(arr.put(i, elem));
        }
        public virtual ColWidthOrMinArray insert(int pos, ColWidthOrMin elem) {
            SchemaException.ensure(elem != null);
            return new ColWidthOrMinArray(arr.insert(pos, elem));
        }
        public virtual ColWidthOrMinArray remove(int index) {
            return new ColWidthOrMinArray(arr.remove(index));
        }
        public virtual ColWidthOrMinArray move(int oldpos, int newpos) {
            return new ColWidthOrMinArray(arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Appends obj's elements in order by repeated add, each step making a new wrapper. With an
        /// empty obj the result is this same instance, and [a] concat [b, c] gives [a, b, c].
        /// </summary>
        public virtual ColWidthOrMinArray concat(ColWidthOrMinArray obj) {
            ColWidthOrMinArray result = this;
            for (int i  =  0; i < obj.size(); i++) {
                result = result.add(obj.get(i));
            }
            return result;
        }
        public virtual ColWidthOrMin get(int ix) {
            return (ColWidthOrMin)arr.get(ix);
        }
        public virtual int find(ColWidthOrMin elem) {
            return arr.find(elem);
        }
        /// <summary>
        /// Joins element texts with a comma and space inside brackets, for example
        /// [computed({len=5}), none]; an empty list prints [].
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
