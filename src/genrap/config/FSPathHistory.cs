/*
 * Ordered list of FSPath values held in an ObjectArray. Each operation that changes the contents
 * wraps the ObjectArray returned by the matching array call in a new FSPathHistory, and the
 * receiver keeps its own array reference. add, put and insert reject null elements; index handling
 * is left to ObjectArray. Equality, hashing and find go straight to the array. EMPTY and the
 * public constructor both start from ObjectArray.ZERO.
 */
using System;

namespace genrap.config
{
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FSPathHistory : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// The shared empty value.
        /// </summary>
        public static readonly FSPathHistory EMPTY = new FSPathHistory();
        /// <summary>
        /// Receives elements only through methods typed to FSPath, and get relies on that for its
        /// cast.
        /// </summary>
        private readonly ObjectArray arr;
        
        private FSPathHistory(ObjectArray arr)
        {
            this.arr = arr;
        }

        public FSPathHistory()
            : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Compares the backing arrays through ObjectArray.Equals; Equals calls this only after its
        /// type test has ruled out null.
        /// </summary>
        public virtual bool eq(FSPathHistory obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return obj is FSPathHistory && eq((FSPathHistory) obj);
        }

        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// Keep the returned history, because this one still holds the array it had before the
        /// call.
        /// </summary>
        public virtual FSPathHistory add(FSPath elem)
        {
            SchemaException.ensure(elem != null);
            return new FSPathHistory(arr.add(elem));
        }
        
        public virtual FSPathHistory put(int i, FSPath elem)
        {
            SchemaException.ensure(elem != null);
            return new FSPathHistory(arr.put(i, elem));
        }
        
        public virtual FSPathHistory insert(int pos, FSPath elem)
        {
            SchemaException.ensure(elem != null);
            return new FSPathHistory(arr.insert(pos, elem));
        }
        
        public virtual FSPathHistory remove(int index)
        {
            return new FSPathHistory(arr.remove(index));
        }
        
        public virtual FSPathHistory move(int oldpos, int newpos)
        {
            return new FSPathHistory(arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Appends obj's elements one at a time through add, so each element is null-checked and
        /// each step creates an intermediate history. For an empty obj the loop never runs and this
        /// itself is returned.
        /// </summary>
        public virtual FSPathHistory concat(FSPathHistory obj)
        {
            FSPathHistory a = this;
            for (int i = 0; (i < obj.size()); i++)
            {
                a = a.add(obj.get(i));
            }
            return a;
        }

        public virtual FSPath get(int ix)
        {
            return (FSPath) (arr.get(ix));
        }

        public virtual int find(FSPath elem)
        {
            return arr.find(elem);
        }

        /// <summary>
        /// Prints the elements in order as [e0, e1]. The separator is skipped after the last index,
        /// so an empty history prints [].
        /// </summary>
        public override String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; (i < size()); i++)
            {
                sb.append(get(i));
                if (i < size() - 1)
                {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }

        /// <summary>
        /// Not cached here, so each call asks the array again.
        /// </summary>
        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual new Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
