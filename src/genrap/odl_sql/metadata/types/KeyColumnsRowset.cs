#pragma warning disable 108

using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using System;

namespace genrap.odl_sql.metadata.types
{
    /// <summary>
    /// Immutable ordered list of KeyColumnsRow values backed by an ObjectArray. Each change returns
    /// a new list.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class KeyColumnsRowset : schema.runtime.datatypes.ImmObject
    {
        // ' public constructors '

        private KeyColumnsRowset(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            // This constructor is used only with arrays returned by ObjectArray operations inside
            // this class.
            this.arr = arr;
        }

        /// <summary>
        /// The list begins as ObjectArray.ZERO, with size 0.
        /// </summary>
        public KeyColumnsRowset()
            : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }

        /// <returns>whether this type-value is equal to another type-value</returns>
        public virtual bool eq(genrap.odl_sql.metadata.types.KeyColumnsRowset obj)
        {
            // Equality is whatever the backing array's Equals decides. obj must be non-null
            // because its field is dereferenced directly.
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
            // The type check keeps null and other types away from eq.
            return obj is KeyColumnsRowset && eq((KeyColumnsRowset)obj);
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
        public virtual genrap.odl_sql.metadata.types.KeyColumnsRowset add(genrap.odl_sql.metadata.types.KeyColumnsRow elem)
        {
            // Null rows are refused, so get and ToString never see a null that was added through
            // add.
            SchemaException.ensure(elem != null);
            return new KeyColumnsRowset(arr.add(elem));
        }

        /// <summary>Sets the element at the given position to the given value</summary>
        /// <param name="i">the index to set the element to
        ///</param>
        /// <param name="elem">the element to be set
        ///</param>
        /// <returns>a new array with the given value set
        ///</returns>
        public virtual genrap.odl_sql.metadata.types.KeyColumnsRowset put(int i, genrap.odl_sql.metadata.types.KeyColumnsRow elem)
        {
            SchemaException.ensure(elem != null);
            // The index is validated by ObjectArray.put, if at all; only the row is checked here.
            return new KeyColumnsRowset(arr.put(i, elem));
        }

        /// <summary>Inserts a new element in this array at the given position</summary>
        /// <param name="pos">the index to insert the element to
        ///</param>
        /// <param name="elem">the element to be inserted
        ///</param>
        /// <returns>a new array with the new element inserted
        ///</returns>
        public virtual genrap.odl_sql.metadata.types.KeyColumnsRowset insert(int pos, genrap.odl_sql.metadata.types.KeyColumnsRow elem)
        {
            SchemaException.ensure(elem != null);
            // Which insert positions are legal is decided by ObjectArray.insert.
            return new KeyColumnsRowset(arr.insert(pos, elem));
        }

        /// <summary>Removes the giver index from this array</summary>
        /// <param name="index">the index to remove from array
        ///</param>
        /// <returns>a new array with the index removed
        ///</returns>
        public virtual genrap.odl_sql.metadata.types.KeyColumnsRowset remove(int index)
        {
            // This wrapper adds no check on index; ObjectArray.remove handles the range.
            return new KeyColumnsRowset(arr.remove(index));
        }

        /// <summary>Moves the element at the givep position to another position</summary>
        /// <param name="oldpos">the original element index
        ///</param>
        /// <param name="newpos">the new index to move the element
        ///</param>
        /// <returns> a new array with the elements
        ///</returns>
        public virtual genrap.odl_sql.metadata.types.KeyColumnsRowset move(int oldpos, int newpos)
        {
            // Both positions are passed straight to ObjectArray.move.
            return new KeyColumnsRowset(arr.move(oldpos, newpos));
        }

        /// <summary>Concatenate the given array</summary>
        /// <param name="obj">the array to be concatenate
        ///</param>
        /// <returns>a new array with the given array concatenated
        ///</returns>
        public virtual genrap.odl_sql.metadata.types.KeyColumnsRowset concat(genrap.odl_sql.metadata.types.KeyColumnsRowset obj)
        {
            genrap.odl_sql.metadata.types.KeyColumnsRowset ret = this;
            for (int i = 0; i < obj.size(); i++)
            {
                // Rows are appended one by one through add, so each is null-checked again and a
                // copy is made per row. An empty argument returns this same instance.
                ret = ret.add(obj.get(i));
            }
            return ret;
        }

        /// <returns>the element at index <code>i</code>
        ///</returns>
        /// <param name="ix"> index value
        ///</param>
        public virtual genrap.odl_sql.metadata.types.KeyColumnsRow get(int ix)
        {
            // The cast is sound because only KeyColumnsRow values can be stored through this
            // class.
            return (genrap.odl_sql.metadata.types.KeyColumnsRow)arr.get(ix);
        }

        /// <returns>the element and returns its position in the array</returns>
        /// <param name="elem">the element to find
        ///</param>
        public virtual int find(genrap.odl_sql.metadata.types.KeyColumnsRow elem)
        {
            // The result, including the "not found" value, is defined by ObjectArray.find.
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
                // The separator appears only between rows, e.g. "[r1, r2]", and an empty set
                // prints "[]".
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
            // This matches Equals, since both rely on the same backing array.
            return arr.GetHashCode();
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public new virtual object MemberwiseClone()
        {
            // The runtime clone check precedes the shallow copy, and the copy shares the backing
            // array reference.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        public static readonly genrap.odl_sql.metadata.types.KeyColumnsRowset EMPTY = new genrap.odl_sql.metadata.types.KeyColumnsRowset();
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
    }
}
