#pragma warning disable 108

using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using System;

namespace genrap.odl_sql.metadata.types
{
    /// <summary>
    /// Immutable ordered list of ISParameter values backed by an ObjectArray. Every change method
    /// returns a new list and leaves this one as it was.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ISParameters : schema.runtime.datatypes.ImmObject
    {
        // ' public constructors '

        private ISParameters(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            // The array is stored as given. Only this class calls this constructor, and it always
            // passes the array returned by an ObjectArray operation.
            this.arr = arr;
        }

        /// <summary>
        /// Starts from ObjectArray.ZERO, so a list built this way has size 0.
        /// </summary>
        public ISParameters()
            : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }

        /// <returns>whether this type-value is equal to another type-value</returns>
        public virtual bool eq(genrap.odl_sql.metadata.types.ISParameters obj)
        {
            // Equality is delegated entirely to the backing array. obj must not be null here
            // because its field is read directly; Equals guarantees this through its type test.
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
            // The type test rejects null and foreign types, so eq is only reached with a real
            // ISParameters.
            return obj is ISParameters && eq((ISParameters)obj);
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
        public virtual genrap.odl_sql.metadata.types.ISParameters add(genrap.odl_sql.metadata.types.ISParameter elem)
        {
            // Null elements are refused, so get never returns a null that came through add.
            SchemaException.ensure(elem != null);
            return new ISParameters(arr.add(elem));
        }

        /// <summary>Sets the element at the given position to the given value</summary>
        /// <param name="i">the index to set the element to
        ///</param>
        /// <param name="elem">the element to be set
        ///</param>
        /// <returns>a new array with the given value set
        ///</returns>
        public virtual genrap.odl_sql.metadata.types.ISParameters put(int i, genrap.odl_sql.metadata.types.ISParameter elem)
        {
            SchemaException.ensure(elem != null);
            // The index range is checked by ObjectArray.put, not here; only the element is
            // validated.
            return new ISParameters(arr.put(i, elem));
        }

        /// <summary>Inserts a new element in this array at the given position</summary>
        /// <param name="pos">the index to insert the element to
        ///</param>
        /// <param name="elem">the element to be inserted
        ///</param>
        /// <returns>a new array with the new element inserted
        ///</returns>
        public virtual genrap.odl_sql.metadata.types.ISParameters insert(int pos, genrap.odl_sql.metadata.types.ISParameter elem)
        {
            SchemaException.ensure(elem != null);
            // The valid insert positions are decided by ObjectArray.insert; this wrapper adds only
            // the null check.
            return new ISParameters(arr.insert(pos, elem));
        }

        /// <summary>Removes the giver index from this array</summary>
        /// <param name="index">the index to remove from array
        ///</param>
        /// <returns>a new array with the index removed
        ///</returns>
        public virtual genrap.odl_sql.metadata.types.ISParameters remove(int index)
        {
            return new ISParameters(arr.remove(index));
        }

        /// <summary>Moves the element at the givep position to another position</summary>
        /// <param name="oldpos">the original element index
        ///</param>
        /// <param name="newpos">the new index to move the element
        ///</param>
        /// <returns> a new array with the elements
        ///</returns>
        public virtual genrap.odl_sql.metadata.types.ISParameters move(int oldpos, int newpos)
        {
            // Both positions are interpreted by ObjectArray.move, and this wrapper adds no bounds
            // check of its own.
            return new ISParameters(arr.move(oldpos, newpos));
        }

        /// <summary>Concatenate the given array</summary>
        /// <param name="obj">the array to be concatenate
        ///</param>
        /// <returns>a new array with the given array concatenated
        ///</returns>
        public virtual genrap.odl_sql.metadata.types.ISParameters concat(genrap.odl_sql.metadata.types.ISParameters obj)
        {
            genrap.odl_sql.metadata.types.ISParameters ret = this;
            // Appends one element at a time through add. Each element of obj passes the null check
            // again, and one intermediate copy is made per element. Concatenating an empty list
            // returns this same instance.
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
        public virtual genrap.odl_sql.metadata.types.ISParameter get(int ix)
        {
            // The cast relies on every stored element being an ISParameter, which add, put and
            // insert enforce through their parameter type.
            return (genrap.odl_sql.metadata.types.ISParameter)arr.get(ix);
        }

        /// <returns>the element and returns its position in the array</returns>
        /// <param name="elem">the element to find
        ///</param>
        public virtual int find(genrap.odl_sql.metadata.types.ISParameter elem)
        {
            // The returned position, and the value used for "not found", both come from
            // ObjectArray.find.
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
                // The separator goes only between elements: two elements give "[a, b]", one gives
                // "[a]", none gives "[]".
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
            // This stays consistent with Equals because both delegate to the same backing array.
            return arr.GetHashCode();
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public new virtual object MemberwiseClone()
        {
            // ObjectImpl.clone runs first so the runtime's clone rules apply before the shallow
            // copy. The copy shares the same backing array reference.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        public static readonly genrap.odl_sql.metadata.types.ISParameters EMPTY = new genrap.odl_sql.metadata.types.ISParameters();
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
    }
}
