/*
 * Wraps an ObjectArray as an immutable, typed sequence of ExplicitTableData values, and is the
 * content that ExplicitContentData carries. Each editing method returns a new ExplicitTableContent
 * around the array that the matching ObjectArray call returns, and this instance's readonly arr is
 * never reassigned. add, put and insert reject null elements, get casts stored objects back to
 * ExplicitTableData, and equality and hashing both defer to arr.
 */
namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types {
    using System;
    using java.lang;
    using com.ms.vjsharp.lang;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.err;
    using ocean.common;

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ExplicitTableContent : schema.runtime.datatypes.ImmObject {

        /// <summary>
        /// Shared empty content on ObjectArray.ZERO. The parameterless constructor produces an
        /// equal value.
        /// </summary>
        public static readonly genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitTableContent EMPTY = new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitTableContent();

        private readonly ObjectArray arr;

        /// <summary>
        /// Private, so every non-empty instance comes out of one of the typed editing methods
        /// below.
        /// </summary>
        private ExplicitTableContent(ObjectArray arr) {
            this.arr = arr;
        }

        public ExplicitTableContent() : this(ObjectArray.ZERO) {}

        /// <summary>
        /// Compares the underlying arrays via ObjectArray.Equals, which is also what
        /// ExplicitContentData's equality ends up calling. obj must not be null here; Equals
        /// screens null out with is.
        /// </summary>
        public virtual bool eq(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitTableContent obj) {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj) {
            return obj is genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitTableContent && eq((genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitTableContent) obj);
        }

        public virtual int size() {
            return arr.size();
        }

        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitTableContent add(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitTableData elem) {
            SchemaException.ensure(elem != null);
            return new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitTableContent(arr.add(elem));
        }

        /// <summary>
        /// Contributes the null check and the rewrapping; index checks and replacement belong to
        /// ObjectArray.put.
        /// </summary>
        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitTableContent put(int i, genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitTableData elem) {
            SchemaException.ensure(elem != null);
            return new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitTableContent(arr.put(i, elem));
        }

        /// <summary>
        /// Same as put, but goes through ObjectArray.insert at pos.
        /// </summary>
        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitTableContent insert(int pos, genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitTableData elem) {
            SchemaException.ensure(elem != null);
            return new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitTableContent(arr.insert(pos, elem));
        }

        /// <summary>
        /// Has no element to check; it only rewraps the result of arr.remove.
        /// </summary>
        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitTableContent remove(int index) {
            return new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitTableContent(arr.remove(index));
        }

        /// <summary>
        /// Rewraps arr.move(oldpos, newpos); how positions are interpreted is ObjectArray's.
        /// </summary>
        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitTableContent move(int oldpos, int newpos) {
            return new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitTableContent(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements through repeated add calls, so each passes the null check.
        /// Example: [t1, t2] concatenated with [t3] gives [t1, t2, t3]. An empty obj returns this
        /// exact instance.
        /// </summary>
        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitTableContent concat(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitTableContent obj) {
            genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitTableContent res = this;
            for(int i = 0;i < obj.size();i++) {
                res = res.add(obj.get(i));
            }
            return res;
        }

        /// <summary>
        /// Casts the stored object at ix to ExplicitTableData. Bounds behaviour is
        /// ObjectArray.get's.
        /// </summary>
        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitTableData get(int ix) {
            return (genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitTableData) arr.get(ix);
        }

        public virtual int find(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitTableData elem) {
            return arr.find(elem);
        }

        /// <summary>
        /// Brackets the elements' string forms with a comma and a space between them. An empty
        /// content gives [].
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
        /// Returns arr's hash, which also feeds ExplicitContentData.GetHashCode.
        /// </summary>
        public override int GetHashCode() {
            return arr.GetHashCode();
        }

        /// <summary>
        /// Runs ObjectImpl.clone, then returns a shallow copy sharing arr with the original.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone((object) this);
            return base.MemberwiseClone();
        }
    }
}
