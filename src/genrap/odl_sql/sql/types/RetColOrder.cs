/*
 * Keeps an immutable, ordered list of ColWithType entries on top of an ObjectArray. Each change
 * (add, put, insert, remove or move) wraps the array returned by the matching ObjectArray method
 * in a new RetColOrder and leaves the receiver as it was. add, put and insert refuse null entries.
 * Equality, hashing and the [a, b] text form all follow the backing array's order.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl_sql.sql.types;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.odl_sql.sql.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RetColOrder : ImmObject
    {
        /// <summary>
        /// Shared empty instance over ObjectArray.ZERO, the same start the public constructor uses.
        /// </summary>
        public static readonly RetColOrder EMPTY = new RetColOrder();
        private readonly ObjectArray arr;

        private RetColOrder(ObjectArray arr)
        {
            this.arr = arr;
        }

        public RetColOrder()
            : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Precondition: obj must be non-null, since its array is read directly. Equals screens out
        /// null with its type test first.
        /// </summary>
        public virtual bool eq(RetColOrder obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return obj is RetColOrder && this.eq((RetColOrder)obj);
        }

        public virtual int size()
        {
            return arr.size();
        }

        public virtual RetColOrder add(ColWithType elem)
        {
            SchemaException.ensure(!(elem == null));
            return new RetColOrder(arr.add(elem));
        }

        public virtual RetColOrder put(int i, ColWithType elem)
        {
            SchemaException.ensure(!(elem == null));
            return new RetColOrder(arr.put(i, elem));
        }

        public virtual RetColOrder insert(int pos, ColWithType elem)
        {
            SchemaException.ensure(!(elem == null));
            return new RetColOrder(arr.insert(pos, elem));
        }

        public virtual RetColOrder remove(int index)
        {
            return new RetColOrder(arr.remove(index));
        }

        public virtual RetColOrder move(int oldpos, int newpos)
        {
            return new RetColOrder(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's entries one by one through add, building a new list at each step. An empty
        /// obj returns this itself.
        /// </summary>
        public virtual RetColOrder concat(RetColOrder obj)
        {
            RetColOrder list = this;
            for (int i = 0; i < obj.size(); i++)
            {
                list = list.add(obj.get(i));
            }

            return list;
        }

        public virtual ColWithType get(int ix)
        {
            return (ColWithType)arr.get(ix);
        }

        /// <summary>
        /// Index lookup is delegated to ObjectArray.find, which decides what is returned when the
        /// entry is absent.
        /// </summary>
        public virtual int find(ColWithType elem)
        {
            return arr.find(elem);
        }

        /// <summary>
        /// Formats as [a, b] with a separator only between entries. An empty list prints [].
        /// </summary>
        public override string ToString()
        {
            StringBuffer buffer = new StringBuffer();
            buffer.append("[");
            for (int i = 0; i < this.size(); i++)
            {
                buffer.append(this.get(i));
                if (i < this.size() - 1)
                {
                    buffer.append(", ");
                }
            }

            buffer.append("]");
            return buffer.ToString();
        }

        /// <summary>
        /// Hash comes from the backing array, consistent with eq, which also delegates to it.
        /// </summary>
        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }

        /// <summary>
        /// Calls ObjectImpl.clone(this), then returns object.MemberwiseClone's shallow copy, which
        /// shares the backing array.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
