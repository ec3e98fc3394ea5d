/*
 * Immutable list of ActiveServerQuery built over the runtime's ObjectArray. Every change (add,
 * put, insert, remove, move, concat) wraps the array returned by the matching ObjectArray call in
 * a new list and leaves the receiver unchanged. Elements enter only through add, put and insert,
 * which reject null, so get can cast each stored element back. Equality, size, find and hashing
 * are handed straight to the array.
 */
using ocean;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using System;

namespace genrap.ui.host.@base.sqldriver.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ActiveServerQuerys : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty list. The public constructor builds a separate empty list over
        /// ObjectArray.ZERO, and the two are compared through their arrays.
        /// </summary>
        public static readonly ActiveServerQuerys EMPTY = new ActiveServerQuerys();

        private readonly ObjectArray arr;

        private ActiveServerQuerys(ObjectArray arr)
        {
            this.arr = arr;
        }

        public ActiveServerQuerys()
            : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Equals only calls this after an is test, so obj is non-null on that path.
        /// </summary>
        public virtual bool eq(ActiveServerQuerys obj)
        {
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            bool result;
            if (!(obj is ActiveServerQuerys) || !this.eq((ActiveServerQuerys)obj))
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        public virtual ActiveServerQuerys add(ActiveServerQuery elem)
        {
            int notNull;
            if (elem == null)
            {
                notNull = 0;
            }
            else
            {
                notNull = 1;
            }
            SchemaException.ensure(notNull != 0);
            return new ActiveServerQuerys(this.arr.add(elem));
        }

        public virtual ActiveServerQuerys put(int i, ActiveServerQuery elem)
        {
            int notNull;
            if (elem == null)
            {
                notNull = 0;
            }
            else
            {
                notNull = 1;
            }
            SchemaException.ensure(notNull != 0);
            return new ActiveServerQuerys(this.arr.put(i, elem));
        }

        public virtual ActiveServerQuerys insert(int pos, ActiveServerQuery elem)
        {
            int notNull;
            if (elem == null)
            {
                notNull = 0;
            }
            else
            {
                notNull = 1;
            }
            SchemaException.ensure(notNull != 0);
            return new ActiveServerQuerys(this.arr.insert(pos, elem));
        }

        public virtual ActiveServerQuerys remove(int index)
        {
            return new ActiveServerQuerys(this.arr.remove(index));
        }

        public virtual ActiveServerQuerys move(int oldpos, int newpos)
        {
            return new ActiveServerQuerys(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time with add, creating an intermediate list per
        /// element. Because neither list changes, obj.size() stays fixed and a.concat(a)
        /// terminates. Example: concatenating a 3-element list onto a 2-element list makes 3 add
        /// calls.
        /// </summary>
        public virtual ActiveServerQuerys concat(ActiveServerQuerys obj)
        {
            ActiveServerQuerys result = this;
            for (int i = 0; i < obj.size(); i++)
            {
                result = result.add(obj.get(i));
            }
            return result;
        }

        /// <summary>
        /// The cast holds for every element inserted through add, put or insert.
        /// </summary>
        public virtual ActiveServerQuery get(int ix)
        {
            return (ActiveServerQuery)this.arr.get(ix);
        }

        public virtual int find(ActiveServerQuery elem)
        {
            return this.arr.find(elem);
        }

        /// <summary>
        /// The separator is written only before the last element, so an empty list prints [] and a
        /// one-element list has no comma.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
            stringBuffer.append("[");
            for (int i = 0; i < this.size(); i++)
            {
                stringBuffer.append(this.get(i));
                if (i < this.size() - 1)
                {
                    stringBuffer.append(", ");
                }
            }
            stringBuffer.append("]");
            return stringBuffer.ToString();
        }

        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }
    }
}
