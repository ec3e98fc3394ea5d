/*
 * Wraps an ObjectArray as an immutable, typed sequence of ColWidthOrPct values, so a single
 * sequence can mix widths and percentages. Each editing method returns a fresh wrapper around the
 * array that the matching ObjectArray operation returns, and the readonly arr of this instance is
 * never reassigned. add, put and insert refuse null elements, and get casts back to ColWidthOrPct.
 * Equality and hashing both defer to arr.
 */
namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types {
    using System;
    using java.lang;
    using com.ms.vjsharp.lang;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.err;
    using ocean.common;

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ColWidthOrPctArray : schema.runtime.datatypes.ImmObject {

        /// <summary>
        /// Shared empty sequence on ObjectArray.ZERO. It equals any other wrapper whose arr equals
        /// ObjectArray.ZERO.
        /// </summary>
        public static readonly genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPctArray EMPTY = new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPctArray();

        private readonly ObjectArray arr;

        /// <summary>
        /// Private, so new sequences come only from EMPTY, the parameterless constructor or the
        /// typed editing methods.
        /// </summary>
        private ColWidthOrPctArray(ObjectArray arr) {
            this.arr = arr;
        }

        public ColWidthOrPctArray() : this(ObjectArray.ZERO) {}

        /// <summary>
        /// Uses ObjectArray.Equals on the two arrays, so element comparison is whatever that method
        /// applies. A null obj is not handled here; Equals filters it out with its is test.
        /// </summary>
        public virtual bool eq(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPctArray obj) {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj) {
            return obj is genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPctArray && eq((genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPctArray) obj);
        }

        public virtual int size() {
            return arr.size();
        }

        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPctArray add(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPct elem) {
            SchemaException.ensure(elem != null);
            return new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPctArray(arr.add(elem));
        }

        /// <summary>
        /// Only the null check and the rewrapping happen here. Index validation and the replacement
        /// itself belong to ObjectArray.put.
        /// </summary>
        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPctArray put(int i, genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPct elem) {
            SchemaException.ensure(elem != null);
            return new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPctArray(arr.put(i, elem));
        }

        /// <summary>
        /// Same pattern as put, delegating to ObjectArray.insert with pos.
        /// </summary>
        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPctArray insert(int pos, genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPct elem) {
            SchemaException.ensure(elem != null);
            return new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPctArray(arr.insert(pos, elem));
        }

        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPctArray remove(int index) {
            return new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPctArray(arr.remove(index));
        }

        /// <summary>
        /// Has no element to check and only rewraps the result of arr.move.
        /// </summary>
        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPctArray move(int oldpos, int newpos) {
            return new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPctArray(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Folds obj into this sequence through repeated add calls, so every appended element is
        /// null-checked again. Example: [w, p] concatenated with [q] gives [w, p, q]. An empty obj
        /// returns this very instance.
        /// </summary>
        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPctArray concat(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPctArray obj) {
            genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPctArray res = this;
            for(int i = 0;i < obj.size();i++) {
                res = res.add(obj.get(i));
            }
            return res;
        }

        /// <summary>
        /// Cast of arr.get(ix) to ColWidthOrPct. Out-of-range handling is left to ObjectArray.
        /// </summary>
        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPct get(int ix) {
            return (genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPct) arr.get(ix);
        }

        /// <summary>
        /// Returns arr.find's result unchanged. Matching and the not-found value are ObjectArray's.
        /// </summary>
        public virtual int find(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPct elem) {
            return arr.find(elem);
        }

        /// <summary>
        /// Brackets the elements' string forms separated by a comma and a space, for example
        /// [width(W), pct(P)]. An empty sequence gives [].
        /// </summary>
        public override string ToString() {
            StringBuffer res = new StringBuffer();
            res.append("[");
            for(int i = 0;i < size();i++) {
                res.append(get(i));
                if(i < size() - 1) {
                    res.append(", ");
                }
            }
            res.append("]");
            return res.ToString();
        }

        /// <summary>
        /// Delegates to arr, which keeps it consistent with eq.
        /// </summary>
        public override int GetHashCode() {
            return arr.GetHashCode();
        }

        /// <summary>
        /// ObjectImpl.clone runs first; the returned shallow copy shares arr.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone((object) this);
            return base.MemberwiseClone();
        }
    }
}
