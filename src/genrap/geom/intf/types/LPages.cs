/*
 * Keeps an immutable, ordered sequence of LPage values backed by an ObjectArray. Each edit method
 * returns a new LPages built around the array that ObjectArray hands back and does not change the
 * receiver, so callers have to use the result. Null pages are rejected on add, put and insert, and
 * equality and hashing come from the ObjectArray.
 */
namespace genrap.geom.intf.types {
    using System;
    using java.lang;
    using com.ms.vjsharp.lang;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    using schema.runtime.@internal.datatypes;
    using Decimal = System.Decimal;
    using Object = System.Object;
    using String = System.String;

    public class LPages : ImmObject {

        /// <summary>
        /// Shared instance with no pages; new LPages() gives an equal list over the same
        /// ObjectArray.ZERO.
        /// </summary>
        public static readonly LPages EMPTY = new LPages(ObjectArray.ZERO);
        readonly ObjectArray arr;
        LPages(ObjectArray arr) {
            this.arr = arr;
        }
        public LPages() : this(ObjectArray.ZERO) {}

        /// <summary>
        /// obj must not be null; Equals checks the type first and so never passes null.
        /// </summary>
        public virtual bool eq(LPages obj) {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj) {
            return obj is LPages && eq((LPages)obj);
        }
        public virtual int size() {
            return arr.size();
        }

        public virtual LPages add(LPage elem) {
            SchemaException.ensure(elem != null);
            return new LPages(arr.add(elem));
        }
        public virtual LPages put(int i, LPage elem) {
            SchemaException.ensure(elem != null);
            return new LPages(arr.put(i, elem));
        }
        public virtual LPages insert(int pos, LPage elem) {
            SchemaException.ensure(elem != null);
            return new LPages(arr.insert(pos, elem));
        }
        public virtual LPages remove(int index) {
            return new LPages(arr.remove(index));
        }
        public virtual LPages move(int oldpos, int newpos) {
            return new LPages(arr.move(oldpos, newpos));
        }

	// returns the concatenation of the items in this collection and the items in the specified collection
        public virtual LPages concat(LPages obj) {
            // Builds the result by adding each page of obj in order, so [p] concat [q] gives [p,
            // q]. An empty obj returns this instance unchanged.
            LPages result = this;
            for (int i = 0; i < obj.size(); i++) {
                result = result.add(obj.get(i));
            }
            return result;
        }

        public virtual LPage get(int ix) {
LPage result = (LPage)arr.get(ix);

            return result;
        }
	public virtual int find(LPage elem)	{
		return arr.find(elem);
	}

        public override String ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("[");
            for (int i = 0; i < size(); i++) {
                sb.append((Object)get(i));
                // A comma goes only between pages, so one page prints as [p] and none prints as
                // [].
                if (i < size() - 1)
                    sb.append(", ");
            }
            sb.append("]");
            return sb.ToString();
        }

	public override int GetHashCode()	{
		return arr.GetHashCode();
	}
        public new virtual Object MemberwiseClone () {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
