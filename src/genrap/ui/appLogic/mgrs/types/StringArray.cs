/*
 * Wraps an ObjectArray as a list of non-null strings that is never changed in place. Every edit
 * returns a new StringArray built around the ObjectArray that the matching edit call returns,
 * while reads, equality and hashing pass straight to the wrapped array. Callers chain edits and
 * keep the last result.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class StringArray : ImmObject
    {
        /// <summary>
        /// Shared empty list; new StringArray() builds another empty one around the same
        /// ObjectArray.ZERO.
        /// </summary>
        public static readonly StringArray EMPTY = new StringArray();

        private readonly ObjectArray arr;

        private StringArray(ObjectArray arr)
        {
            this.arr = arr;
        }

        public StringArray() : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Equality is whatever ObjectArray.Equals decides for the two wrapped arrays; obj is
        /// dereferenced directly, so it must not be null.
        /// </summary>
        public virtual bool eq(StringArray obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(System.Object obj)
        {
            return obj is StringArray && this.eq((StringArray)obj);
        }

        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// A null element is rejected here before the wrapped array is touched.
        /// </summary>
        public virtual StringArray add(string elem)
        {
            SchemaException.ensure(elem != null);
            return new StringArray(arr.add(elem));
        }

        /// <summary>
        /// Null elements are refused; index handling is left to ObjectArray.put.
        /// </summary>
        public virtual StringArray put(int i, string elem)
        {
            SchemaException.ensure(elem != null);
            return new StringArray(arr.put(i, elem));
        }

        public virtual StringArray insert(int pos, string elem)
        {
            SchemaException.ensure(elem != null);
            return new StringArray(arr.insert(pos, elem));
        }

        public virtual StringArray remove(int index)
        {
            return new StringArray(arr.remove(index));
        }

        public virtual StringArray move(int oldpos, int newpos)
        {
            return new StringArray(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time through add, creating a new StringArray at each
        /// step; if obj is empty, this same instance is returned.
        /// </summary>
        public virtual StringArray concat(StringArray obj)
        {
            StringArray c = this;
            for (int i = 0; i < obj.size(); i++)
            {
                 c = c.add(obj.get(i));
            }
            return c;
        }

        /// <summary>
        /// The cast succeeds because the typed edit methods accept only strings.
        /// </summary>
        public virtual string get(int ix)
        {
            return (string)arr.get(ix);
        }

        public virtual int find(string elem)
        {
            return arr.find(elem);
        }

        /// <summary>
        /// Joins the elements with ", " inside brackets, so ["a", "b"] becomes "[a, b]" and an
        /// empty list becomes "[]".
        /// </summary>
        public override System.String ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("[");
            for (int i = 0; i < this.size(); i++)
            {
                buf.append(this.get(i));
                if (i < this.size() - 1) buf.append(", ");
            }
            buf.append("]");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
