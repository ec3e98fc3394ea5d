#pragma warning disable 108

using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using System;

namespace genrap.odl_sql.metadata.types
{
    /// <summary>
    /// Immutable ordered list of ISTable values backed by an ObjectArray. Every change returns a
    /// new list and this one is never altered.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ISTables : schema.runtime.datatypes.ImmObject
    {
        // ' public constructors '

        private ISTables(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            // This constructor is used only internally, with arrays produced by ObjectArray
            // operations.
            this.arr = arr;
        }

        /// <summary>
        /// The list starts from ObjectArray.ZERO, so it is empty.
        /// </summary>
        public ISTables()
            : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }

        /// <returns>whether this type-value is equal to another type-value</returns>
        public virtual bool eq(genrap.odl_sql.metadata.types.ISTables obj)
        {
            // Equality is delegated to the backing array. obj is read without a null test, so
            // callers go through Equals or pass a non-null list.
            return this.arr.Equals(obj.arr);
        }

        /// <summary>
        /// Checks if the given value is equal to this array
        /// </summary>
        /// <param name="obj"> to compare with
        /// </param>
        /// <returns> result of comparison
        /// </returns>
        public override bool Equals(object obj)
        {
            // The type test filters out null and other types before eq is called.
            return obj is ISTables && eq((ISTables)obj);
        }

        /// <summary>Returns the length of this array</summary>
        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>Adds a new element to this array</summary>
        /// <param name="elem">the element to be added
        ///</param>
        /// <returns>a new array with the new element</returns>
        public virtual genrap.odl_sql.metadata.types.ISTables add(genrap.odl_sql.metadata.types.ISTable elem)
        {
            // A null table is refused, so every stored element can be cast and used without a null
            // check.
            SchemaException.ensure(elem != null);
            return new ISTables(arr.add(elem));
        }

        /// <summary>Sets the element at the given position to the given value</summary>
        /// <param name="i">the index to set the element to
        ///</param>
        /// <param name="elem">the element to be set
        ///</param>
        /// <returns>a new array with the given value set
        ///</returns>
        public virtual genrap.odl_sql.metadata.types.ISTables put(int i, genrap.odl_sql.metadata.types.ISTable elem)
        {
            SchemaException.ensure(elem != null);
            // Index validity is left to ObjectArray.put; only the element is checked here.
            return new ISTables(arr.put(i, elem));
        }

        /// <summary>Inserts a new element in this array at the given position</summary>
        /// <param name="pos">the index to insert the element to
        ///</param>
        /// <param name="elem">the element to be inserted
        ///</param>
        /// <returns>a new array with the new element inserted
        ///</returns>
        public virtual genrap.odl_sql.metadata.types.ISTables insert(int pos, genrap.odl_sql.metadata.types.ISTable elem)
        {
            SchemaException.ensure(elem != null);
            // Valid insert positions, including whether the end position is allowed, are decided
            // by ObjectArray.insert.
            return new ISTables(arr.insert(pos, elem));
        }

        /// <summary>Removes the giver index from this array</summary>
        /// <param name="index">the index to remove from array
        ///</param>
        /// <returns>a new array with the index removed
        ///</returns>
        public virtual genrap.odl_sql.metadata.types.ISTables remove(int index)
        {
            // The index range for removal is enforced, if at all, by ObjectArray.remove.
            return new ISTables(arr.remove(index));
        }

        /// <summary>Moves the element at the givep position to another position</summary>
        /// <param name="oldpos">the original element index
        ///</param>
        /// <param name="newpos">the new index to move the element
        ///</param>
        /// <returns> a new array with the elements
        ///</returns>
        public virtual genrap.odl_sql.metadata.types.ISTables move(int oldpos, int newpos)
        {
            // Both indices are interpreted by ObjectArray.move, with no extra checks here.
            return new ISTables(arr.move(oldpos, newpos));
        }

        /// <summary>Concatenate the given array</summary>
        /// <param name="obj">the array to be concatenate
        ///</param>
        /// <returns>a new array with the given array concatenated
        ///</returns>
        public virtual genrap.odl_sql.metadata.types.ISTables concat(genrap.odl_sql.metadata.types.ISTables obj)
        {
            genrap.odl_sql.metadata.types.ISTables ret = this;
            // Each element is appended through add, so nulls are rechecked and one copy is made
            // per element. An empty obj returns this unchanged.
            for (int i = 0; i < obj.size(); i++)
            {
                ret = ret.add(obj.get(i));
            }
            return ret;
        }

        /// <returns>the element at index <code>i</code>
        ///</returns>
        /// <param name="ix"> index value
        ///</param>
        public virtual genrap.odl_sql.metadata.types.ISTable get(int ix)
        {
            // The cast holds because only ISTable values can be stored through this class's
            // methods.
            return (genrap.odl_sql.metadata.types.ISTable)arr.get(ix);
        }

        /// <returns>the element and returns its position in the array</returns>
        /// <param name="elem">the element to find
        ///</param>
        public virtual int find(genrap.odl_sql.metadata.types.ISTable elem)
        {
            // The position, and whatever signals "absent", come from ObjectArray.find.
            return arr.find(elem);
        }

        /// <summary>
        /// Prints this array
        /// </summary>
        /// <returns> printed value of the array
        /// </returns>
        public override System.String ToString()
        {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("[");
            for (int i = 0; i < size(); i++)
            {
                buf.append(get(i));
                // A separator is written only between items: three tables print as "[a, b, c]" and
                // an empty list as "[]".
                if (i < size() - 1)
                {
                    buf.append(", ");
                }
            }
            buf.append("]");
            return buf.ToString();
        }

        /// <summary>
        /// It has the default implementation
        /// </summary>
        /// <returns> hashCode of the value
        /// </returns>
        public override int GetHashCode()
        {
            // This agrees with Equals because both use the same backing array.
            return arr.GetHashCode();
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public new virtual object MemberwiseClone()
        {
            // ObjectImpl.clone applies the runtime's clone rules first. The resulting shallow copy
            // shares the backing array reference.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        public static readonly genrap.odl_sql.metadata.types.ISTables EMPTY = new genrap.odl_sql.metadata.types.ISTables();
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
    }
}
