/*
 * Wraps an ObjectArray as an immutable, typed sequence of ExplicitContentData, each element
 * wrapping one ExplicitTableContent. Editing methods never alter this object; each one returns a
 * new ExplicitDataRow around the array produced by the matching ObjectArray operation. Null
 * elements are refused by add, put and insert, get casts back to ExplicitContentData, and equality
 * and hashing both rely on arr.
 */
namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types {
    using System;
    using java.lang;
    using com.ms.vjsharp.lang;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.err;
    using ocean.common;

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ExplicitDataRow : schema.runtime.datatypes.ImmObject {

        /// <summary>
        /// Shared empty row built on ObjectArray.ZERO, exactly as the parameterless constructor
        /// builds one.
        /// </summary>
        public static readonly genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataRow EMPTY = new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataRow();

        private readonly ObjectArray arr;

        /// <summary>
        /// Private, so outside code can only begin from EMPTY or the parameterless constructor and
        /// grow a row through the typed methods.
        /// </summary>
        private ExplicitDataRow(ObjectArray arr) {
            this.arr = arr;
        }

        public ExplicitDataRow() : this(ObjectArray.ZERO) {}

        /// <summary>
        /// Delegates to ObjectArray.Equals on the two arrays. obj.arr is read without a null test,
        /// and Equals guards against null with its is check.
        /// </summary>
        public virtual bool eq(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataRow obj) {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj) {
            return obj is genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataRow && eq((genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataRow) obj);
        }

        public virtual int size() {
            return arr.size();
        }

        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataRow add(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitContentData elem) {
            SchemaException.ensure(elem != null);
            return new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataRow(arr.add(elem));
        }

        /// <summary>
        /// Only the null check and the rewrapping happen here. Index validation and the slot
        /// replacement are ObjectArray.put's.
        /// </summary>
        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataRow put(int i, genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitContentData elem) {
            SchemaException.ensure(elem != null);
            return new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataRow(arr.put(i, elem));
        }

        /// <summary>
        /// Like put, but inserts at pos through ObjectArray.insert.
        /// </summary>
        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataRow insert(int pos, genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitContentData elem) {
            SchemaException.ensure(elem != null);
            return new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataRow(arr.insert(pos, elem));
        }

        /// <summary>
        /// Nothing to check, so it simply rewraps arr.remove(index).
        /// </summary>
        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataRow remove(int index) {
            return new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataRow(arr.remove(index));
        }

        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataRow move(int oldpos, int newpos) {
            return new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataRow(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Adds obj's elements in order through add, so each is null-checked again. Example: [d1]
        /// concatenated with [d2, d3] gives [d1, d2, d3]. When obj has no elements, this instance
        /// itself is returned.
        /// </summary>
        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataRow concat(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataRow obj) {
            genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataRow res = this;
            for(int i = 0;i < obj.size();i++) {
                res = res.add(obj.get(i));
            }
            return res;
        }

        /// <summary>
        /// Casts arr.get(ix) to ExplicitContentData and leaves out-of-range behaviour to
        /// ObjectArray.
        /// </summary>
        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitContentData get(int ix) {
            return (genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitContentData) arr.get(ix);
        }

        /// <summary>
        /// Returns arr.find's result as is. Matching and the not-found value are ObjectArray's.
        /// </summary>
        public virtual int find(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitContentData elem) {
            return arr.find(elem);
        }

        /// <summary>
        /// Joins each element's {tableContent=...} form with a comma and a space inside brackets.
        /// An empty row prints [].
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
        /// Uses arr's hash, consistent with eq comparing arr.
        /// </summary>
        public override int GetHashCode() {
            return arr.GetHashCode();
        }

        /// <summary>
        /// ObjectImpl.clone is called before the shallow copy is returned; the copy shares arr.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone((object) this);
            return base.MemberwiseClone();
        }
    }
}
