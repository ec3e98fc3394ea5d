/*
 * Holds a list of non-null strings backed by an ObjectArray. add, put, insert, remove, move and
 * concat each return a new ColsNames wrapping whatever the ObjectArray call returns. Equality and
 * hashing delegate to the array.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;
namespace genrap.odl.intf.types.expr
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ColsNames : ImmObject
    {
        /// <summary>
        /// Shared empty list over ObjectArray.ZERO, the same backing array the public constructor
        /// uses.
        /// </summary>
        public static readonly ColsNames EMPTY = new ColsNames();
        private readonly ObjectArray arr;
        private ColsNames(ObjectArray arr)
        {
            this.arr = arr;
        }
        public ColsNames() : this(ObjectArray.ZERO)
        {
        }
        public virtual bool eq(ColsNames obj)
        {
            return this.arr.Equals(obj.arr);
        }
        public override bool Equals(Object obj)
        {
            return obj is ColsNames && this.eq((ColsNames)obj);
        }
        public virtual int size()
        {
            return this.arr.size();
        }
        /// <summary>
        /// Null elements are rejected here and in put and insert, so every stored element is a
        /// non-null String.
        /// </summary>
        public virtual ColsNames add(String elem)
        {
            {
                SchemaException.ensure(elem != null);
            }
            ;
            return new ColsNames(this.arr.add(elem));
        }
        public virtual ColsNames put(int i, String elem)
        {
            {
                SchemaException.ensure(elem != null);
            }
            ;
            return new ColsNames(this.arr.put(i, elem));
        }
        public virtual ColsNames insert(int pos, String elem)
        {
            {
                SchemaException.ensure(elem != null);
            }
            ;
            return new ColsNames(this.arr.insert(pos, elem));
        }
        public virtual ColsNames remove(int index)
        {
            return new ColsNames(this.arr.remove(index));
        }
        public virtual ColsNames move(int oldpos, int newpos)
        {
            return new ColsNames(this.arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Appends obj's elements one at a time in order, so [a] concat [b, c] gives [a, b, c].
        /// When obj is empty, the receiver itself is returned.
        /// </summary>
        public virtual ColsNames concat(ColsNames obj)
        {
            ColsNames v = this;
            for (int i = 0; i < obj.size(); i++)
            {
                v = v.add(obj.get(i));
            }
            return v;
        }
        public virtual String get(int ix)
        {
            // Elements go through Utils.genCastToString because the backing array holds Object
            // values.
            return Utils.genCastToString(this.arr.get(ix));
        }
        public virtual int find(String elem)
        {
            return this.arr.find(elem);
        }
        /// <summary>
        /// Produces text such as [a, b, c]. The separator is skipped after the last element, and an
        /// empty list prints [].
        /// </summary>
        public override String ToString()
        {
            StringBuffer v = new StringBuffer();
            v.append("[");
            for (int i = 0; i < this.size(); i++)
            {
                v.append(this.get(i));
                if (i < this.size() - 1)
                {
                    v.append(", ");
                }
            }
            v.append("]");
            return v.ToString();
        }
        /// <summary>
        /// Not cached here, unlike the hashes of the expression types.
        /// </summary>
        public override int GetHashCode()
        {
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
