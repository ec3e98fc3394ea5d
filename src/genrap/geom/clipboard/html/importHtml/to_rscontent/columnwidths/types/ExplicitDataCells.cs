/*
 * Wraps an ObjectArray as an immutable, typed sequence of ExplicitDataRow values, each row itself
 * a sequence of ExplicitContentData. Each editing method hands back a new ExplicitDataCells around
 * the array that the corresponding ObjectArray call yields, and this instance's readonly arr stays
 * as it was. add, put and insert refuse null rows, get casts stored objects back to
 * ExplicitDataRow, and both equality and hashing defer to arr.
 */
namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types {
    using System;
    using java.lang;
    using com.ms.vjsharp.lang;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.err;
    using ocean.common;

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ExplicitDataCells : schema.runtime.datatypes.ImmObject {

        /// <summary>
        /// Shared empty instance on ObjectArray.ZERO, the same starting array as the public
        /// parameterless constructor.
        /// </summary>
        public static readonly genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataCells EMPTY = new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataCells();

        private readonly ObjectArray arr;

        /// <summary>
        /// Private, so code outside this class starts from EMPTY or the parameterless constructor
        /// and extends it only through the typed methods.
        /// </summary>
        private ExplicitDataCells(ObjectArray arr) {
            this.arr = arr;
        }

        public ExplicitDataCells() : this(ObjectArray.ZERO) {}

        /// <summary>
        /// Compares arr with ObjectArray.Equals. obj is dereferenced without a null test; Equals
        /// reaches this only after an is check, which is false for null.
        /// </summary>
        public virtual bool eq(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataCells obj) {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj) {
            return obj is genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataCells && eq((genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataCells) obj);
        }

        public virtual int size() {
            return arr.size();
        }

        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataCells add(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataRow elem) {
            SchemaException.ensure(elem != null);
            return new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataCells(arr.add(elem));
        }

        /// <summary>
        /// Adds the null check and the rewrapping; how i is validated and the row replaced is up to
        /// ObjectArray.put.
        /// </summary>
        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataCells put(int i, genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataRow elem) {
            SchemaException.ensure(elem != null);
            return new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataCells(arr.put(i, elem));
        }

        /// <summary>
        /// Same pattern as put, delegating to ObjectArray.insert with pos.
        /// </summary>
        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataCells insert(int pos, genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataRow elem) {
            SchemaException.ensure(elem != null);
            return new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataCells(arr.insert(pos, elem));
        }

        /// <summary>
        /// Has no row to check, so it just rewraps arr.remove's result.
        /// </summary>
        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataCells remove(int index) {
            return new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataCells(arr.remove(index));
        }

        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataCells move(int oldpos, int newpos) {
            return new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataCells(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's rows one by one through add, which re-checks each for null. Example: rows
        /// [r1, r2] concatenated with [r3] give [r1, r2, r3]. An empty obj leaves the loop
        /// unentered and returns this same instance.
        /// </summary>
        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataCells concat(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataCells obj) {
            genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataCells res = this;
            for(int i = 0;i < obj.size();i++) {
                res = res.add(obj.get(i));
            }
            return res;
        }

        /// <summary>
        /// Casts the object at ix to ExplicitDataRow. Index checking is ObjectArray.get's.
        /// </summary>
        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataRow get(int ix) {
            return (genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataRow) arr.get(ix);
        }

        /// <summary>
        /// Passes arr.find's answer straight through. The matching rule and the not-found value are
        /// ObjectArray's.
        /// </summary>
        public virtual int find(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitDataRow elem) {
            return arr.find(elem);
        }

        /// <summary>
        /// Brackets the rows' own bracketed forms separated by a comma and a space, so two one-cell
        /// rows print like [[c1], [c2]]. No rows give [].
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
        /// Delegates to arr, which keeps it in step with eq.
        /// </summary>
        public override int GetHashCode() {
            return arr.GetHashCode();
        }

        /// <summary>
        /// Calls ObjectImpl.clone before returning a shallow copy that shares arr.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone((object) this);
            return base.MemberwiseClone();
        }
    }
}
