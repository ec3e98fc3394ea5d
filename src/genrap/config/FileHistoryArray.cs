/*
 * Ordered list of FileHistory entries held in an ObjectArray. Each changing operation returns a
 * new FileHistoryArray around the ObjectArray produced by the matching array call, and the
 * receiver keeps its old array reference. Element-taking methods reject null. Indexes, lookup,
 * equality and hashing are delegated to the array. EMPTY and the public constructor start from
 * ObjectArray.ZERO.
 */
using System;

namespace genrap.config
{
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FileHistoryArray : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// The shared empty value.
        /// </summary>
        public static readonly FileHistoryArray EMPTY = new FileHistoryArray();
        /// <summary>
        /// Filled only through methods typed to FileHistory, which get's cast relies on.
        /// </summary>
        private readonly ObjectArray arr;
        
        private FileHistoryArray(ObjectArray arr)
        {
            this.arr = arr;
        }

        public FileHistoryArray()
            : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Compares the two backing arrays; Equals reaches this only after its type test has
        /// excluded null.
        /// </summary>
        public virtual bool eq(FileHistoryArray obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return obj is FileHistoryArray && eq((FileHistoryArray) obj);
        }

        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// Wraps whatever ObjectArray.add returns in a new FileHistoryArray, so callers must keep
        /// the returned array; put and insert follow the same pattern.
        /// </summary>
        public virtual FileHistoryArray add(FileHistory elem)
        {
            SchemaException.ensure(elem != null);
            return new FileHistoryArray(arr.add(elem));
        }
        
        public virtual FileHistoryArray put(int i, FileHistory elem)
        {
            SchemaException.ensure(elem != null);
            return new FileHistoryArray(arr.put(i, elem));
        }
        
        public virtual FileHistoryArray insert(int pos, FileHistory elem)
        {
            SchemaException.ensure(elem != null);
            return new FileHistoryArray(arr.insert(pos, elem));
        }
        
        /// <summary>
        /// No null check is needed because nothing is stored; range handling for index is left to
        /// ObjectArray.remove.
        /// </summary>
        public virtual FileHistoryArray remove(int index)
        {
            return new FileHistoryArray(arr.remove(index));
        }
        
        public virtual FileHistoryArray move(int oldpos, int newpos)
        {
            return new FileHistoryArray(arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Adds obj's entries in order through add, so each entry is null-checked and each step
        /// builds an intermediate array. An empty obj leaves this itself as the result.
        /// </summary>
        public virtual FileHistoryArray concat(FileHistoryArray obj)
        {
            FileHistoryArray a = this;
            for (int i = 0; (i < obj.size()); i++)
            {
                a = a.add(obj.get(i));
            }
            return a;
        }

        public virtual FileHistory get(int ix)
        {
            return (FileHistory) (arr.get(ix));
        }

        /// <summary>
        /// Returns whatever ObjectArray.find reports for elem, including its result when elem is
        /// absent.
        /// </summary>
        public virtual int find(FileHistory elem)
        {
            return arr.find(elem);
        }

        /// <summary>
        /// Lists the entries in order between brackets, with ", " only between neighbours; an empty
        /// array prints [].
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

        public override int GetHashCode()
        {
            // Not cached, so each call recomputes the hash through the array.
            return arr.GetHashCode();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual new Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
