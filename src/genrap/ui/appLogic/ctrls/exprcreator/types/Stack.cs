/*
 * Holds an ordered list of StackElem elements on top of ObjectArray, with the same shape as Links.
 * Each change calls the matching ObjectArray method and wraps the result in a new Stack, so
 * callers must use the returned Stack; the arr field of this one is never reassigned. EMPTY and
 * the public constructor start from ObjectArray.ZERO. Equality and hashing go through the
 * underlying array.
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
    public class Stack : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty stack from which chains of add calls can start.
        /// </summary>
        public static readonly Stack EMPTY = new Stack();
        private readonly ObjectArray arr;

        private Stack(ObjectArray arr)
        {
            this.arr = arr;
        }

        public Stack()
            : this(ObjectArray.ZERO)
        {
        }

        public virtual bool eq(Stack obj)
        {
            // Compares the element arrays only.
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(System.Object obj)
        {
            return obj is Stack && this.eq((Stack)obj);
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        public virtual Stack add(StackElem elem)
        {
            // Rejects null elements, as put and insert also do.
            SchemaException.ensure(elem != null);
            return new Stack(this.arr.add(elem));
        }

        public virtual Stack put(int i, StackElem elem)
        {
            SchemaException.ensure(elem != null);
            return new Stack(this.arr.put(i, elem));
        }

        public virtual Stack insert(int pos, StackElem elem)
        {
            SchemaException.ensure(elem != null);
            return new Stack(this.arr.insert(pos, elem));
        }

        public virtual Stack remove(int index)
        {
            return new Stack(this.arr.remove(index));
        }

        public virtual Stack move(int oldpos, int newpos)
        {
            return new Stack(this.arr.move(oldpos, newpos));
        }

        public virtual Stack concat(Stack obj)
        {
            // Appends obj's elements through add in index order, creating one new Stack per
            // element. An empty obj gives back this same instance.
            Stack res = this;
            for (int i = 0; i < obj.size(); i++)
                res = res.add(obj.get(i));
            return res;
        }

        public virtual StackElem get(int ix)
        {
            // Casts the stored object back to StackElem.
            return (StackElem)this.arr.get(ix);
        }

        public virtual int find(StackElem elem)
        {
            return this.arr.find(elem);
        }

        public override System.String ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("[");
            // Prints the elements inside brackets with commas between them; an empty stack prints
            // [].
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
            // Delegates to the array, so stacks with equal arrays hash alike.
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
