/*
 * Holds an ordered list of RefLink elements on top of ObjectArray. Each modifying method checks
 * its argument where needed and wraps the ObjectArray returned by the matching call on arr in a
 * new Links; the arr field of this instance is never reassigned. EMPTY and the public constructor
 * both start from ObjectArray.ZERO. Equality and hashing delegate to the underlying array.
 */
namespace genrap.ui.appLogic.ctrls.exprcreator.types
{
    using System;
    using schema.runtime.@internal;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    using ocean.common;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using StringBuffer = java.lang.StringBuffer;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Links : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty list from which chains of add calls can start.
        /// </summary>
        public static readonly Links EMPTY = new Links();
        private readonly ObjectArray arr;

        private Links(ObjectArray arr)
        {
            this.arr = arr;
        }

        public Links()
            : this(ObjectArray.ZERO)
        {
        }

        public virtual bool eq(Links obj)
        {
            // Compares the element arrays; whether the two lists are the same object plays no
            // part.
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(System.Object obj)
        {
            return obj is Links && this.eq((Links)obj);
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        public virtual Links add(RefLink elem)
        {
            // Null elements are rejected here and in put and insert, so the list holds only
            // RefLink values.
            SchemaException.ensure(elem != null);
            return new Links(this.arr.add(elem));
        }

        public virtual Links put(int i, RefLink elem)
        {
            SchemaException.ensure(elem != null);
            return new Links(this.arr.put(i, elem));
        }

        public virtual Links insert(int pos, RefLink elem)
        {
            SchemaException.ensure(elem != null);
            return new Links(this.arr.insert(pos, elem));
        }

        public virtual Links remove(int index)
        {
            return new Links(this.arr.remove(index));
        }

        public virtual Links move(int oldpos, int newpos)
        {
            return new Links(this.arr.move(oldpos, newpos));
        }

        public virtual Links concat(Links obj)
        {
            // Adds obj's elements one at a time in index order, building an intermediate Links for
            // each one. An empty obj returns this same instance.
            Links res = this;
            for (int i = 0; i < obj.size(); i++)
                res = res.add(obj.get(i));
            return res;
        }

        public virtual RefLink get(int ix)
        {
            // Casts back to RefLink, because ObjectArray stores plain objects.
            return (RefLink)this.arr.get(ix);
        }

        public virtual int find(RefLink elem)
        {
            return this.arr.find(elem);
        }

        public override System.String ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("[");
            // Prints the elements inside brackets with a comma between them and none after the
            // last; an empty list gives [].
            for (int i = 0; i < this.size(); i++)
            {
                buf.append(this.get(i));
                if (i < this.size() - 1)
                    buf.append(", ");
            }
            buf.append("]");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
