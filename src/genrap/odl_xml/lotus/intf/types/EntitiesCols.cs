using System;
using schema.runtime;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl_xml.lotus.intf.types
{
    /// <summary>
    /// Keeps an ordered, unchangeable list of EntityCols values inside an ObjectArray. Every
    /// modifying call builds a new EntitiesCols around the array that the matching ObjectArray
    /// operation returns, so earlier references keep their contents. EMPTY and the public
    /// constructor both start from ObjectArray.ZERO. Comparison and hashing are taken from the
    /// wrapped array.
    /// </summary>
    public class EntitiesCols : ImmObject
    {
        public static readonly EntitiesCols EMPTY = new EntitiesCols();
        /// <summary>
        /// The single field. Size, positions, lookup, equality and hash are all read from it.
        /// </summary>
        private readonly ObjectArray arr;

        EntitiesCols(ObjectArray arr) : base()
        {
            this.arr = arr;
        }

        public EntitiesCols() : this(ObjectArray.ZERO)
        {
        }

        public virtual Boolean eq(EntitiesCols obj)
        {
            // Equal when the wrapped arrays are equal, so element order and the elements' own
            // equality both count.
            return arr.Equals((object)obj.arr);
        }

        public override Boolean Equals(Object obj)
        {
            return ((obj is EntitiesCols) && eq((EntitiesCols)obj));
        }

        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// Null is rejected, so every stored element is a real EntityCols.
        /// </summary>
        public virtual EntitiesCols add(EntityCols elem)
        {
            SchemaException.ensure(elem != null);
            return new EntitiesCols(arr.add((Object)elem));
        }

        public virtual EntitiesCols put(int i, EntityCols elem)
        {
            SchemaException.ensure(elem != null);
            return new EntitiesCols(arr.put(i, (Object)elem));
        }

        public virtual EntitiesCols insert(int pos, EntityCols elem)
        {
            SchemaException.ensure(elem != null);
            return new EntitiesCols(arr.insert(pos, (Object)elem));
        }

        /// <summary>
        /// Indexes are passed straight to ObjectArray, so any range checking is done there.
        /// </summary>
        public virtual EntitiesCols remove(int index)
        {
            return new EntitiesCols(arr.remove(index));
        }

        public virtual EntitiesCols move(int oldpos, int newpos)
        {
            return new EntitiesCols(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Adds obj's elements after this one's in order. With an empty obj the same instance comes
        /// back unchanged.
        /// </summary>
        public virtual EntitiesCols concat(EntitiesCols obj)
        {
            EntitiesCols koncat = this;
            for (int i = 0; i < obj.size(); i++)
            {
                koncat = koncat.add(obj.get(i));
            }
            return koncat;
        }

        public virtual EntityCols get(int ix)
        {
            return (EntityCols)arr.get(ix);
        }

        public virtual int find(EntityCols elem)
        {
            return arr.find((object)elem);
        }

        public override string ToString()
        {
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("[");
            for (int i = 0; i < size(); i++)
            {
                // Elements are appended as objects, so each shows its own ToString output. The
                // separator ", " goes only between elements.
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
            // Consistent with eq, because both come from the same array.
            return arr.GetHashCode();
        }

        public virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

}
