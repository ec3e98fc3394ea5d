/*
 * Holds an immutable, ordered list of LBreak values on top of an ObjectArray. Each change (add,
 * put, insert, remove, move) wraps the array returned by the matching ObjectArray call in a new
 * LBreaks and leaves this instance untouched, so callers must keep the returned value. add, put
 * and insert reject null elements, and equality and hashing defer to the underlying array.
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

    public class LBreaks : ImmObject {

        /// <summary>
        /// Shared empty list; the public constructor builds an equivalent list over the same
        /// ObjectArray.ZERO.
        /// </summary>
        public static readonly LBreaks EMPTY = new LBreaks(ObjectArray.ZERO);
        readonly ObjectArray arr;
        LBreaks(ObjectArray arr) {
            this.arr = arr;
        }
        public LBreaks() : this(ObjectArray.ZERO) {}

        /// <summary>
        /// Expects a non-null argument; Equals passes one only after its type test.
        /// </summary>
        public virtual bool eq(LBreaks obj) {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj) {
            return obj is LBreaks && eq((LBreaks)obj);
        }
        public virtual int size() {
            return arr.size();
        }

        public virtual LBreaks add(LBreak elem) {
            SchemaException.ensure(elem != null);
            return new LBreaks(arr.add(elem));
        }
        public virtual LBreaks put(int i, LBreak elem) {
            SchemaException.ensure(elem != null);
            return new LBreaks(arr.put(i, elem));
        }
        public virtual LBreaks insert(int pos, LBreak elem) {
            SchemaException.ensure(elem != null);
            return new LBreaks(arr.insert(pos, elem));
        }
        public virtual LBreaks remove(int index) {
            return new LBreaks(arr.remove(index));
        }
        public virtual LBreaks move(int oldpos, int newpos) {
            return new LBreaks(arr.move(oldpos, newpos));
        }

	// returns the concatenation of the items in this collection and the items in the specified collection
        public virtual LBreaks concat(LBreaks obj) {
            // Appends the other list's items one at a time, so [a] concat [b, c] gives [a, b, c].
            // If obj is empty, this same instance is returned.
            LBreaks result = this;
            for (int i = 0; i < obj.size(); i++) {
                result = result.add(obj.get(i));
            }
            return result;
        }

        public virtual LBreak get(int ix) {
LBreak result = (LBreak)arr.get(ix);

            return result;
        }
	public virtual int find(LBreak elem)	{
		return arr.find(elem);
	}

        public override String ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("[");
            for (int i = 0; i < size(); i++) {
                sb.append((Object)get(i));
                // The separator is written only between items, so two items give [x, y] and an
                // empty list gives [].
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
