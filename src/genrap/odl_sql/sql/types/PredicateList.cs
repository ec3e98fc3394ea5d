/*
 * Holds an immutable, ordered list of Predicate values backed by an ObjectArray. Every editing
 * method wraps the array returned by ObjectArray's matching method in a new PredicateList and
 * leaves this instance's field as it was. add, put and insert refuse null elements. Predicate uses
 * this list as the payload of conjunctions and alternatives.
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
    public class PredicateList : ImmObject
    {
        /// <summary>
        /// Shared empty list built on ObjectArray.ZERO, the same starting point the public
        /// constructor uses.
        /// </summary>
        public static readonly PredicateList EMPTY = new PredicateList();
        private readonly ObjectArray arr;

        private PredicateList(ObjectArray arr)
        {
            this.arr = arr;
        }

        public PredicateList()
            : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Precondition: obj must be non-null, since its array is read directly. Equals screens out
        /// null with its type test before calling this.
        /// </summary>
        public virtual bool eq(PredicateList obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return obj is PredicateList && this.eq((PredicateList)obj);
        }

        public virtual int size()
        {
            return arr.size();
        }

        public virtual PredicateList add(Predicate elem)
        {
            SchemaException.ensure(!(elem == null));
            return new PredicateList(arr.add(elem));
        }

        public virtual PredicateList put(int i, Predicate elem)
        {
            SchemaException.ensure(!(elem == null));
            return new PredicateList(arr.put(i, elem));
        }

        public virtual PredicateList insert(int pos, Predicate elem)
        {
            SchemaException.ensure(!(elem == null));
            return new PredicateList(arr.insert(pos, elem));
        }

        public virtual PredicateList remove(int index)
        {
            return new PredicateList(arr.remove(index));
        }

        public virtual PredicateList move(int oldpos, int newpos)
        {
            return new PredicateList(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time through add, so each step builds a new list and
        /// each element passes the null check. Concatenating an empty obj returns this unchanged.
        /// </summary>
        public virtual PredicateList concat(PredicateList obj)
        {
            PredicateList list = this;
            for (int i = 0; i < obj.size(); i++)
            {
                list = list.add(obj.get(i));
            }

            return list;
        }

        public virtual Predicate get(int ix)
        {
            return (Predicate)arr.get(ix);
        }

        /// <summary>
        /// Index lookup is delegated to ObjectArray.find, which decides what is returned when the
        /// element is absent.
        /// </summary>
        public virtual int find(Predicate elem)
        {
            return arr.find(elem);
        }

        /// <summary>
        /// Formats as [a, b, c] using each Predicate's ToString, with a separator only between
        /// elements. An empty list prints [].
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
        /// Hash comes straight from the backing array, which matches eq since eq also delegates to
        /// the array.
        /// </summary>
        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }

        /// <summary>
        /// Calls ObjectImpl.clone(this) and then returns object.MemberwiseClone's shallow copy,
        /// which shares the backing array.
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
