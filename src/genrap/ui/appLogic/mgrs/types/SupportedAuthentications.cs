/*
 * Wraps an ObjectArray as a list of non-null SupportedAuthentication values that is never changed
 * in place. Each edit returns a new wrapper around the array that the matching edit call returns,
 * so callers chain calls and keep the last result. Reads, search, equality and hashing pass
 * straight to the wrapped array.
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
    public class SupportedAuthentications : ImmObject
    {
        /// <summary>
        /// Shared empty list; the public constructor builds another empty one around the same
        /// ObjectArray.ZERO.
        /// </summary>
        public static readonly SupportedAuthentications EMPTY = new SupportedAuthentications();

        private readonly ObjectArray arr;

        private SupportedAuthentications(ObjectArray arr)
        {
            this.arr = arr;
        }

        public SupportedAuthentications() : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Equality is decided by ObjectArray.Equals on the wrapped arrays; obj is dereferenced
        /// directly, so it must not be null.
        /// </summary>
        public virtual bool eq(SupportedAuthentications obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(System.Object obj)
        {
            return obj is SupportedAuthentications && this.eq((SupportedAuthentications)obj);
        }

        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// A null element is rejected before the wrapped array is touched; add, put and insert all
        /// apply this check.
        /// </summary>
        public virtual SupportedAuthentications add(SupportedAuthentication elem)
        {
            SchemaException.ensure(elem != null);
            return new SupportedAuthentications(arr.add(elem));
        }

        public virtual SupportedAuthentications put(int i, SupportedAuthentication elem)
        {
            SchemaException.ensure(elem != null);
            return new SupportedAuthentications(arr.put(i, elem));
        }

        public virtual SupportedAuthentications insert(int pos, SupportedAuthentication elem)
        {
            SchemaException.ensure(elem != null);
            return new SupportedAuthentications(arr.insert(pos, elem));
        }

        /// <summary>
        /// Index checks are left to ObjectArray.remove.
        /// </summary>
        public virtual SupportedAuthentications remove(int index)
        {
            return new SupportedAuthentications(arr.remove(index));
        }

        public virtual SupportedAuthentications move(int oldpos, int newpos)
        {
            return new SupportedAuthentications(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time through add, creating a new wrapper at each step;
        /// if obj is empty, this same instance is returned.
        /// </summary>
        public virtual SupportedAuthentications concat(SupportedAuthentications obj)
        {
            SupportedAuthentications c = this;
            for (int i = 0; i < obj.size(); i++)
            {
                 c = c.add(obj.get(i));
            }
            return c;
        }

        /// <summary>
        /// The cast succeeds because the typed edit methods accept only SupportedAuthentication
        /// values.
        /// </summary>
        public virtual SupportedAuthentication get(int ix)
        {
            return (SupportedAuthentication)arr.get(ix);
        }

        public virtual int find(SupportedAuthentication elem)
        {
            return arr.find(elem);
        }

        /// <summary>
        /// Joins each element's ToString with ", " inside brackets, so one userpwd and one trusted
        /// give "[userpwd, trusted]".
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
