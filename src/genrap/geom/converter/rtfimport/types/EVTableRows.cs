/*
 * Wraps an ObjectArray of table rows in a value that never changes after it is built. Each editing
 * method (add, put, insert, remove, move, concat) returns a new EVTableRows made through the
 * private constructor and leaves the receiver as it was. Size, get, find, equality and hashing are
 * passed straight to the wrapped array.
 */
namespace genrap.geom.converter.rtfimport.types
{
    using System;

    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    using schema.runtime.@internal.datatypes;

    /// <summary>
    /// Immutable ordered list of the rows of an imported table.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EVTableRows : ImmObject
    {
        /// <summary>
        /// Shared starting value; the public constructor builds the same state from
        /// ObjectArray.ZERO.
        /// </summary>
        public static readonly EVTableRows EMPTY = new EVTableRows(ObjectArray.ZERO);

        /// <summary>
        /// The only state, never reassigned after construction; each edit wraps the array's result
        /// in a new instance instead.
        /// </summary>
        private readonly ObjectArray arr;

        private EVTableRows(ObjectArray arr)
        {
            this.arr = arr;
        }

        public EVTableRows()
            : this(ObjectArray.ZERO)
        {
        }

        public virtual bool eq(EVTableRows obj)
        {
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj)
        {
            // A null argument, or one that is not an EVTableRows, yields false without calling eq.
            return obj is EVTableRows && this.eq((EVTableRows)obj);
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        public virtual EVTableRows add(EVTableRow elem)
        {
            // Null rows are rejected before the array is touched; put and insert check the same
            // way, while remove and move take no row.
            SchemaException.ensure(elem != null);
            return new EVTableRows(this.arr.add(elem));
        }

        public virtual EVTableRows put(int i, EVTableRow elem)
        {
            SchemaException.ensure(elem != null);
            return new EVTableRows(this.arr.put(i, elem));
        }

        public virtual EVTableRows insert(int pos, EVTableRow elem)
        {
            SchemaException.ensure(elem != null);
            return new EVTableRows(this.arr.insert(pos, elem));
        }

        public virtual EVTableRows remove(int index)
        {
            return new EVTableRows(this.arr.remove(index));
        }

        public virtual EVTableRows move(int oldpos, int newpos)
        {
            return new EVTableRows(this.arr.move(oldpos, newpos));
        }

        public virtual EVTableRows concat(EVTableRows obj)
        {
            // Appends obj's rows one by one in their order, each step creating a new instance; an
            // empty obj returns this unchanged.
            EVTableRows result = this;
            for (int i = 0; i < obj.size(); ++i)
            {
                result = result.add(obj.get(i));
            }
            return result;
        }

        public virtual EVTableRow get(int ix)
        {
            return (EVTableRow)this.arr.get(ix);
        }

        public virtual int find(EVTableRow elem)
        {
            return this.arr.find(elem);
        }

        public override String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            // Separators go only between elements, so two rows print as "[a, b]" and none as "[]".
            for (int i = 0; i < this.size(); ++i)
            {
                sb.append((Object)this.get(i));
                if (i < this.size() - 1)
                {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            // Uses the same array that eq compares, so hashing and equality rest on one source.
            return this.arr.GetHashCode();
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
