/*
 * Holds an immutable ordered list of XPathField values on top of an ObjectArray. Every edit (add,
 * put, insert, remove, move) wraps the array returned by the corresponding ObjectArray call in a
 * new XPathFields, and concat builds on add. Equality and the hash are delegated to the array and
 * are not cached.
 */
using System;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;

namespace genrap.odl.intf.types.erschema
{

    public class XPathFields : ImmObject
    {
        public static readonly XPathFields EMPTY = new XPathFields();

        private readonly ObjectArray arr;

        private XPathFields(ObjectArray arr)
        {
            {
                this.arr = arr;
            }
        }

        /// <summary>
        /// This constructor is public, so new XPathFields() gives an empty list that, like EMPTY,
        /// wraps ObjectArray.ZERO.
        /// </summary>
        public XPathFields():this(ObjectArray.ZERO)
        {
        }


        /// <summary>
        /// obj must be non-null, since its array is read directly; Equals filters out null through
        /// its is test.
        /// </summary>
        public virtual bool eq(XPathFields obj)
        {
            return arr.Equals(obj.arr);
        }


        public override bool Equals(object obj)
        {
            if (!(obj is XPathFields) || !eq((XPathFields)obj))
            {
                return false;
            }
            return true;
        }


        public virtual int size()
        {
            return arr.size();
        }


        /// <summary>
        /// add, put and insert reject a null element; remove and move take only positions, whose
        /// range is left to ObjectArray.
        /// </summary>
        public virtual XPathFields add(XPathField elem)
        {
            SchemaException.ensure(elem != null);
            return new XPathFields(arr.add(elem));
        }


        public virtual XPathFields put(int i, XPathField elem)
        {
            SchemaException.ensure(elem != null);
            return new XPathFields(arr.put(i, elem));
        }


        public virtual XPathFields insert(int pos, XPathField elem)
        {
            SchemaException.ensure(elem != null);
            return new XPathFields(arr.insert(pos, elem));
        }


        public virtual XPathFields remove(int index)
        {
            return new XPathFields(arr.remove(index));
        }


        public virtual XPathFields move(int oldpos, int newpos)
        {
            return new XPathFields(arr.move(oldpos, newpos));
        }


        /// <summary>
        /// Appends obj's elements one at a time, each add producing a new instance; an empty obj
        /// returns this unchanged. For example, [A] concat [B, C] goes from [A] to [A, B] and then
        /// to [A, B, C].
        /// </summary>
        public virtual XPathFields concat(XPathFields obj)
        {
            XPathFields Result = this;
            for (int i = 0; i < obj.size(); i++)
            {
                Result = Result.add(obj.get(i));
            }
            return Result;
        }


        public virtual XPathField get(int ix)
        {
            return (XPathField)arr.get(ix);
        }


        public virtual int find(XPathField elem)
        {
            return arr.find(elem);
        }


        /// <summary>
        /// For example, elements A and B give "[A, B]"; an empty list gives "[]".
        /// </summary>
        public override string ToString()
        {
            global::System.Text.StringBuilder buf = new global::System.Text.StringBuilder();
            buf.Append("[");
            for (int i = 0; i < size(); i++)
            {
                buf.Append((object)get(i));
                if (i < size() - 1)
                {
                    buf.Append(", ");
                }
            }
            buf.Append("]");
            return buf.ToString();
        }


        public override int GetHashCode()
        {
            {
                return arr.GetHashCode();
            }
        }

        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
