using System;
using schema.runtime;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl_xml.lotus.intf.types
{
    /// <summary>
    /// An immutable sequence of LotusColRef column descriptions on top of an ObjectArray. Adding,
    /// replacing, inserting, removing and moving elements each return a new ColumnMetas around the
    /// array that the ObjectArray call returns, and the receiver stays as it was. Equality and
    /// hashing are those of the wrapped array.
    /// </summary>
    public class ColumnMetas : ImmObject
    {
        /// <summary>
        /// The shared empty value.
        /// </summary>
        public static readonly ColumnMetas EMPTY = new ColumnMetas();
        /// <summary>
        /// Holds the LotusColRef elements; its Equals and GetHashCode decide how ColumnMetas
        /// compares and hashes.
        /// </summary>
        private readonly ObjectArray arr;

        ColumnMetas(ObjectArray arr) : base()
        {
            this.arr = arr;
        }

        /// <summary>
        /// Wraps ObjectArray.ZERO, so a newly constructed ColumnMetas holds no elements.
        /// </summary>
        public ColumnMetas() : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Delegates to the arrays' Equals, which can in turn use LotusColRef.Equals on the
        /// elements.
        /// </summary>
        public virtual Boolean eq(ColumnMetas obj)
        {
            return arr.Equals((object)obj.arr);
        }

        public override Boolean Equals(Object obj)
        {
            return ((obj is ColumnMetas) && eq((ColumnMetas)obj));
        }

        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// Refuses null, so get never yields null for an element added this way.
        /// </summary>
        public virtual ColumnMetas add(LotusColRef elem)
        {
            SchemaException.ensure(elem != null);
            return new ColumnMetas(arr.add((Object)elem));
        }

        public virtual ColumnMetas put(int i, LotusColRef elem)
        {
            SchemaException.ensure(elem != null);
            return new ColumnMetas(arr.put(i, (Object)elem));
        }

        public virtual ColumnMetas insert(int pos, LotusColRef elem)
        {
            SchemaException.ensure(elem != null);
            return new ColumnMetas(arr.insert(pos, (Object)elem));
        }

        public virtual ColumnMetas remove(int index)
        {
            return new ColumnMetas(arr.remove(index));
        }

        public virtual ColumnMetas move(int oldpos, int newpos)
        {
            return new ColumnMetas(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Returns this very instance when obj is empty. Otherwise each of obj's elements is
        /// appended in order through the null-checked add.
        /// </summary>
        public virtual ColumnMetas concat(ColumnMetas obj)
        {
            ColumnMetas koncat = this;
            for (int i = 0; i < obj.size(); i++)
            {
                koncat = koncat.add(obj.get(i));
            }
            return koncat;
        }

        /// <summary>
        /// The cast relies on only LotusColRef values being stored, which the typed add, put and
        /// insert methods ensure.
        /// </summary>
        public virtual LotusColRef get(int ix)
        {
            return (LotusColRef)arr.get(ix);
        }

        public virtual int find(LotusColRef elem)
        {
            return arr.find((object)elem);
        }

        public override string ToString()
        {
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("[");
            for (int i = 0; i < size(); i++)
            {
                // Each element prints through LotusColRef.ToString, giving something like
                // "[{colName=A, tableName=T, ...}, {colName=B, ...}]".
                result.append((object)get(i));
                if (i < (size() - 1))
                {
                    result.append(", ");
                }
            }
            result.append("]");
            return result.ToString();
        }

        public override int GetHashCode()
        {
            // Uses the array's hash, so two ColumnMetas that are equal under eq produce the same
            // hash.
            return arr.GetHashCode();
        }

        public virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

}
