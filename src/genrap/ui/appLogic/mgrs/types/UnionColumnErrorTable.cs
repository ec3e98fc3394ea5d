/*
 * Keeps an immutable, ordered list of UnionColumnErrorHeader values on top of ObjectArray. Every
 * change, whether add, put, insert, remove or move, wraps the array returned by the ObjectArray
 * operation in a new table and leaves the receiver unchanged.
 */
using System;
using System.Text;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.ui.appLogic.mgrs.types
{

    // UnionColumnErrorTable = TABTUR UnionColumnErrorHeader
    // $ rep ArrayRep, initializer = UnionColumnErrorTable.EMPTY, no move, not encimm 

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UnionColumnErrorTable
        : ImmObject
    {
        /// <summary>
        /// Shared empty table. It is equal through eq to any table built with the public
        /// constructor, since both start from ObjectArray.ZERO.
        /// </summary>
        public static readonly UnionColumnErrorTable EMPTY = new UnionColumnErrorTable();

        private readonly ObjectArray arr;

        private UnionColumnErrorTable(ObjectArray arr)
        {
            this.arr = arr;
        }

        /// <summary>
        /// Starts empty from ObjectArray.ZERO. Elements are added by chaining calls and keeping
        /// each result.
        /// </summary>
        public UnionColumnErrorTable()
            : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Delegates entirely to ObjectArray.Equals on the two backing arrays.
        /// </summary>
        public virtual bool eq(UnionColumnErrorTable obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj)
        {
            return (obj is UnionColumnErrorTable) && eq(((UnionColumnErrorTable)obj));
        }


        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// Rejects null headers. put and insert below apply the same rule, so these methods never
        /// place a null in the table.
        /// </summary>
        public virtual UnionColumnErrorTable add(UnionColumnErrorHeader elem)
        {
            SchemaException.ensure(elem != null);
            return new UnionColumnErrorTable(arr.add(elem));
        }

        public virtual UnionColumnErrorTable put(int i, UnionColumnErrorHeader elem)
        {
            SchemaException.ensure(elem != null);
            return new UnionColumnErrorTable(arr.put(i, elem));
        }

        public virtual UnionColumnErrorTable insert(int pos, UnionColumnErrorHeader elem)
        {
            SchemaException.ensure(elem != null);
            return new UnionColumnErrorTable(arr.insert(pos, elem));
        }

        public virtual UnionColumnErrorTable remove(int index)
        {
            return new UnionColumnErrorTable(arr.remove(index));
        }

        public virtual UnionColumnErrorTable move(int oldpos, int newpos)
        {
            return new UnionColumnErrorTable(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements in order through add, building one new table per element. For
        /// example, [emptyName] concat [existingName, differentTypes] yields [emptyName,
        /// existingName, differentTypes]. An empty obj returns this instance itself.
        /// </summary>
        public virtual UnionColumnErrorTable concat(UnionColumnErrorTable obj)
        {
            UnionColumnErrorTable result = this;
            for (int i = 0; i < obj.size(); i++)
            {
                result = result.add(obj.get(i));
            }
            return result;
        }

        /// <summary>
        /// Casts the stored object back to a header. The shown methods add only headers, so the
        /// cast matches.
        /// </summary>
        public virtual UnionColumnErrorHeader get(int ix)
        {
            return (UnionColumnErrorHeader)arr.get(ix);
        }

        public virtual int find(UnionColumnErrorHeader elem)
        {
            return arr.find(elem);
        }


        /// <summary>
        /// Shows each element through its ToString, separated by a comma and a space, as in
        /// [emptyName, differentTypes]. An empty table prints [].
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[");
            for (int i = 0; i < size(); i++)
            {
                sb.Append(get(i));
                if (i < size() - 1)
                    sb.Append(", ");
            }
            sb.Append("]");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
