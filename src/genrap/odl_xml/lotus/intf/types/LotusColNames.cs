/*
 * An immutable, ordered collection of column name strings built on an ObjectArray. The add, put,
 * insert, remove, move and concat methods never touch the receiver. Each returns a new
 * LotusColNames that wraps whatever the ObjectArray call produced. Equality and hashing are passed
 * through to the wrapped array.
 */
using System;
using schema.runtime;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl_xml.lotus.intf.types
{

    public class LotusColNames : ImmObject
    {
        public static readonly LotusColNames EMPTY = new LotusColNames();
        /// <summary>
        /// The backing array. Every result in this class is read from it or derived from it.
        /// </summary>
        private readonly ObjectArray arr;

        LotusColNames(ObjectArray arr) : base()
        {
            this.arr = arr;
        }

        /// <summary>
        /// The public no-argument form wraps ObjectArray.ZERO, so it yields an empty list, the same
        /// as EMPTY.
        /// </summary>
        public LotusColNames() : this(ObjectArray.ZERO)
        {
        }

        public virtual Boolean eq(LotusColNames obj)
        {
            // Compares the underlying arrays, so two lists with the same names in a different
            // order count as equal only if ObjectArray treats them so.
            return arr.Equals((object)obj.arr);
        }

        public override Boolean Equals(Object obj)
        {
            return ((obj is LotusColNames) && eq((LotusColNames)obj));
        }

        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// The null check here, in put and in insert, keeps the cast in get from ever returning
        /// null.
        /// </summary>
        public virtual LotusColNames add(String elem)
        {
            SchemaException.ensure(elem != null);
            return new LotusColNames(arr.add((Object)elem));
        }

        public virtual LotusColNames put(int i, String elem)
        {
            SchemaException.ensure(elem != null);
            return new LotusColNames(arr.put(i, (Object)elem));
        }

        public virtual LotusColNames insert(int pos, String elem)
        {
            SchemaException.ensure(elem != null);
            return new LotusColNames(arr.insert(pos, (Object)elem));
        }

        public virtual LotusColNames remove(int index)
        {
            return new LotusColNames(arr.remove(index));
        }

        public virtual LotusColNames move(int oldpos, int newpos)
        {
            return new LotusColNames(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Runs add for each name in obj, from first to last. For example, [x] concatenated with
        /// [y, z] gives [x, y, z], and an empty obj returns this instance.
        /// </summary>
        public virtual LotusColNames concat(LotusColNames obj)
        {
            LotusColNames koncat = this;
            for (int i = 0; i < obj.size(); i++)
            {
                koncat = koncat.add(obj.get(i));
            }
            return koncat;
        }

        public virtual String get(int ix)
        {
            return (String)arr.get(ix);
        }

        public virtual int find(String elem)
        {
            return arr.find((object)elem);
        }

        public override string ToString()
        {
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("[");
            // The output is "[x, y]", or "[]" when empty. The check against size() - 1 leaves out
            // a trailing separator.
            for (int i = 0; i < size(); i++)
            {
                result.append(get(i));
                if (i < (size() - 1))
                {
                    result.append(", ");
                }
            }
            result.append("]");
            return result.ToString();
        }

        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }

        public virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

}
