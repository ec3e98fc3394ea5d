/*
 * Holds an ordered, immutable list of TypedValue arguments in an ObjectArray. Each change (add,
 * put, insert, remove, move) wraps the array returned by the matching ObjectArray call in a new
 * ProcAgrs. add, put and insert reject a null element first. Equality and hash go straight to the
 * underlying array, and nothing is cached.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.datatypes;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.odl.intf.types.query
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ProcAgrs : ImmObject
    {
        /// <summary>
        /// Shared empty list wrapping ObjectArray.ZERO, the same array the public constructor uses.
        /// </summary>
        public static readonly ProcAgrs EMPTY = new ProcAgrs();

        private readonly ObjectArray arr;

        private ProcAgrs(ObjectArray arr)
        {
            this.arr = arr;
        }

        public ProcAgrs()
            : this(ObjectArray.ZERO)
        {
        }

        public virtual bool eq(ProcAgrs obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(System.Object obj)
        {
            return obj is ProcAgrs && eq((ProcAgrs)obj);
        }

        public virtual int size()
        {
            return arr.size();
        }

        public virtual ProcAgrs add(TypedValue elem)
        {
            SchemaException.ensure(elem != null);
            return new ProcAgrs(arr.add(elem));
        }

        public virtual ProcAgrs put(int i, TypedValue elem)
        {
            SchemaException.ensure(elem != null);
            return new ProcAgrs(arr.put(i, elem));
        }

        public virtual ProcAgrs insert(int pos, TypedValue elem)
        {
            SchemaException.ensure(elem != null);
            return new ProcAgrs(arr.insert(pos, elem));
        }

        public virtual ProcAgrs remove(int index)
        {
            return new ProcAgrs(arr.remove(index));
        }

        public virtual ProcAgrs move(int oldpos, int newpos)
        {
            return new ProcAgrs(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one by one through add, making a new ProcAgrs at each step. With
        /// an empty obj the receiver itself is returned. Example: [a] concat [b, c] yields [a, b,
        /// c].
        /// </summary>
        public virtual ProcAgrs concat(ProcAgrs obj)
        {
            ProcAgrs r = this;
            for (int i = 0; i < obj.size(); i++)
            {
                r = r.add(obj.get(i));
            }
            return r;
        }

        public virtual TypedValue get(int ix)
        {
            return (TypedValue)arr.get(ix);
        }

        /// <summary>
        /// Returns whatever arr.find reports for the element.
        /// </summary>
        public virtual int find(TypedValue elem)
        {
            return arr.find(elem);
        }

        /// <summary>
        /// Renders the elements in index order between brackets, separated by a comma and a space,
        /// e.g. [a, b].
        /// </summary>
        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("[");
            for (int ix = 0; ix < size(); ix++)
            {
                sb.append(get(ix));
                if (ix < size() - 1)
                    sb.append(", ");
            }
            sb.append("]");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }

        [JavaFlags(0x408005)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
	}
}
