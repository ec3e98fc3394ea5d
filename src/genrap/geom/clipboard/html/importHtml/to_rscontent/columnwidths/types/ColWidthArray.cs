/*
 * Wraps an ObjectArray as an immutable, typed sequence of ColWidth values. Each editing method
 * (add, put, insert, remove, move, concat) returns a new ColWidthArray built around the array that
 * the matching ObjectArray call returns. This instance's readonly arr is never reassigned. add,
 * put and insert reject null elements, get casts stored objects back to ColWidth, and equality and
 * hashing both defer to arr so they agree with each other.
 */
namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types {
    using System;
    using java.lang;
    using com.ms.vjsharp.lang;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.err;
    using ocean.common;

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ColWidthArray : schema.runtime.datatypes.ImmObject {

        /// <summary>
        /// Shared empty instance, built on ObjectArray.ZERO in the same way as the public
        /// parameterless constructor.
        /// </summary>
        public static readonly genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray EMPTY = new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray();

        private readonly ObjectArray arr;

        /// <summary>
        /// Private, so outside code can only start from EMPTY or the parameterless constructor and
        /// build up through the typed methods.
        /// </summary>
        private ColWidthArray(ObjectArray arr) {
            this.arr = arr;
        }

        public ColWidthArray() : this(ObjectArray.ZERO) {}

        /// <summary>
        /// Compares the underlying arrays with ObjectArray.Equals. obj must not be null, because
        /// obj.arr is read directly. Equals calls this only after an is check, which is false for
        /// null.
        /// </summary>
        public virtual bool eq(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray obj) {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj) {
            return obj is genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray && eq((genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray) obj);
        }

        public virtual int size() {
            return arr.size();
        }

        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray add(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth elem) {
            SchemaException.ensure(elem != null);
            return new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray(arr.add(elem));
        }

        /// <summary>
        /// Adds only the null check and the rewrapping; how i is checked and the slot replaced is
        /// left to ObjectArray.put.
        /// </summary>
        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray put(int i, genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth elem) {
            SchemaException.ensure(elem != null);
            return new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray(arr.put(i, elem));
        }

        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray insert(int pos, genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth elem) {
            SchemaException.ensure(elem != null);
            return new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray(arr.insert(pos, elem));
        }

        /// <summary>
        /// Unlike add, put and insert, this has no element to check, so it only rewraps the result
        /// of arr.remove.
        /// </summary>
        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray remove(int index) {
            return new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray(arr.remove(index));
        }

        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray move(int oldpos, int newpos) {
            return new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time through add, so each one passes add's null check.
        /// Example: [a, b].concat([c]) gives [a, b, c]. When obj is empty the loop never runs and
        /// this same instance is returned.
        /// </summary>
        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray concat(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray obj) {
            genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray res = this;
            for(int i = 0;i < obj.size();i++) {
                res = res.add(obj.get(i));
            }
            return res;
        }

        /// <summary>
        /// Casts whatever arr holds at ix to ColWidth. Bounds handling is left to ObjectArray.get.
        /// </summary>
        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth get(int ix) {
            return (genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth) arr.get(ix);
        }

        public virtual int find(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth elem) {
            return arr.find(elem);
        }

        /// <summary>
        /// Joins each element's string form with a comma and a space inside brackets, for example
        /// [x, y]. An empty array gives [].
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
        /// Delegates to arr, in line with eq's use of arr.Equals, so equal arrays hash alike.
        /// </summary>
        public override int GetHashCode() {
            return arr.GetHashCode();
        }

        /// <summary>
        /// Runs ObjectImpl.clone first, then returns a shallow copy that shares arr with the
        /// original.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone((object) this);
            return base.MemberwiseClone();
        }
    }
}
