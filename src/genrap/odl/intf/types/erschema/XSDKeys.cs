/*
 * An immutable list of XSDKey values built on an ObjectArray. Every edit (add, put, insert,
 * remove, move, concat) leaves the receiver untouched and returns a new XSDKeys wrapping the array
 * that the matching ObjectArray operation returns. The element-adding calls reject null with
 * SchemaException.ensure before touching the array, so a list built only through them holds no
 * null entries. Equality and hashing delegate to the wrapped array, and EMPTY or the public
 * constructor supply the zero-length starting point.
 */
using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;

namespace genrap.odl.intf.types.erschema
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class XSDKeys : ImmObject
    {
        public static readonly XSDKeys EMPTY = new XSDKeys();

        /// <summary>
        /// Backing array, never reassigned after construction; edits produce a new wrapper over a
        /// new array instead.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
        static XSDKeys()
        {
            EMPTY = new XSDKeys(schema.runtime.@internal.datatypes.ObjectArray.ZERO);
        }

        private XSDKeys(schema.runtime.@internal.datatypes.ObjectArray arr) 
        {
            this.arr = arr;
        }

        public XSDKeys()
            : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }

        public virtual bool eq(XSDKeys obj)
        {
            return this.arr.Equals(obj.arr);
        }
        public override bool Equals( System.Object obj)
        {
            return obj is XSDKeys && eq((XSDKeys) obj);
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        public virtual XSDKeys add(XSDKey elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new XSDKeys(this.arr.add(elem));
        }

        public virtual XSDKeys put(int i, XSDKey elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new XSDKeys(this.arr.put(i, elem));
        }

        public virtual XSDKeys insert(int pos, XSDKey elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new XSDKeys(this.arr.insert(pos, elem));
        }

        public virtual XSDKeys remove(int index)
        {
            return new XSDKeys(this.arr.remove(index));
        }

        public virtual XSDKeys move(int oldpos, int newpos)
        {
            return new XSDKeys(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends by repeated add, so each element of obj passes the null check again and each
        /// step builds an intermediate XSDKeys; a list of 2 concatenated with one of 3 yields 5
        /// entries, this list's first, in order.
        /// </summary>
        public virtual XSDKeys concat(XSDKeys obj)
        {
            XSDKeys acc = this;
            for (int i = 0; i < obj.size(); i++)
                acc = acc.add(obj.get(i));
            return acc;
        }

        public virtual XSDKey get(int ix)
        {
            return (XSDKey) this.arr.get(ix);
        }

        public virtual int find(XSDKey elem)
        {
            return this.arr.find(elem);
        }

        /// <summary>
        /// Renders as a bracketed, comma-separated list such as [k1, k2]; an empty list gives [].
        /// </summary>
        public override System.String ToString()
        {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("[");
            for (int i = 0; i < size(); i++)
            {
                buf.append((object) get(i));
                if (i < size() - 1)
                    buf.append(", ");
            }
            buf.append("]");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }
  
		/// <summary>
		/// Public virtual replacement for object.MemberwiseClone: after the ObjectImpl.clone call,
		/// whose result is discarded, it returns base's shallow copy, so the copy shares the same
		/// backing array.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
