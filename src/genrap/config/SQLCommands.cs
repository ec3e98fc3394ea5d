using java.lang;
using vjca = com.ms.vjsharp.cor;

namespace genrap.config
{
    /// <summary>
    /// A class representing immutable structure type genrap.config.SQLCommands. 
    /// The class implements interface schema.runtime.datatypes.ImmObject.
    /// </summary>
    [vjca.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SQLCommands : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Checks if the elements of this array and of obj are equal.
        /// </summary>
        /// <param name="obj">
        /// An object compared with this object. obj == null or  
        /// obj.getClass().equals(this.getClass()) is guranteed</param>
        /// <returns> true iff this instance logically equals obj.</returns>
        public virtual bool eq(SQLCommands obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Equality is delegated to ObjectArray, so whether order and duplicates count depends
            // on that type's Equals.
            return this.arr.Equals(obj.arr);
        }

        /// <summary>
        /// Overriden version of equals defined in Object. 
        /// Estabilishes the equivalence relation.
        /// </summary>
        /// <param name="obj">
        /// An object compared with this object. obj == null or  
        /// obj.getClass().equals(this.getClass()) is guranteed</param>
        /// <returns> true iff this object equals obj</returns>
        public override bool Equals(System.Object obj)
        {
            return (obj is SQLCommands) && this.eq(((SQLCommands)obj));
        }

        /// <summary>
        /// Returns the size of this array.
        /// </summary>
        /// <returns> the size of this array.</returns>
        public virtual int size()
        {
            return this.arr.size();
        }

        /// <summary>
        /// The add operation.
        /// </summary>
        /// <param name="elem">a value of type java.lang.String</param>
        /// <returns> a new genrap.config.SQLCommands array with additional element elem</returns>
        public virtual SQLCommands add(System.String elem)
        {
            // Null commands are rejected on add, put and insert, which is why ToString and find
            // can treat every element as a string.
            schema.runtime.err.SchemaException.ensure(elem != null);
            // Each mutator returns a new SQLCommands around the array that ObjectArray returns,
            // and this instance keeps its old contents.
            return new SQLCommands(this.arr.add(elem));
        }

        /// <summary>
        /// The put operation. Can change an existing element or append a new one at the end.
        /// </summary>
        /// <param name="i">a value of type int</param>
        /// <param name="elem">a value of type java.lang.String</param>
        /// <returns> a new genrap.config.SQLCommands array with the i-th element set to  elem.</returns>
        public virtual SQLCommands put(int i, System.String elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            // Index range rules, such as appending when i equals size, come from ObjectArray.put.
            return new SQLCommands(this.arr.put(i, elem));
        }

        /// <summary>
        /// The insert operation. Can change insert anywhere within bounds.
        /// </summary>
        /// <param name="pos">integer zero-based position at which the new element
        /// should be inserted</param>
        /// <param name="elem">a value of type java.lang.String</param>
        /// <returns> a new genrap.config.SQLCommands array with an additional element
        /// at position pos.</returns>
        public virtual SQLCommands insert(int pos, System.String elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new SQLCommands(this.arr.insert(pos, elem));
        }

        /// <summary>
        /// The remove operation.
        /// </summary>
        /// <param name="index">integer zero-based position of the element to be removed.</param>
        /// <returns> a new genrap.config.SQLCommands array without its ix-th element.</returns>
        public virtual SQLCommands remove(int index)
        {
            return new SQLCommands(this.arr.remove(index));
        }

        /// <summary>
        /// Returns a new genrap.config.SQLCommands array identic to this array exepct that the 
        /// oldpos-th element becomes newpos-th element.
        /// </summary>
        /// <param name="oldpos">an integer value.</param>
        /// <param name="newpos">an integer value.</param>
        /// <returns> a new genrap.config.SQLCommands array identic to this array exepct that the 
        /// oldpos-th element becomes newpos-th element.</returns>
        public virtual SQLCommands move(int oldpos, int newpos)
        {
            return new SQLCommands(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Returns a new genrap.config.SQLCommands array constructed by concatenating this array with the 
        /// array argument.
        /// </summary>
        /// <param name="obj">array whose elements are to be added to this array</param>
        /// <returns> a new genrap.config.SQLCommands array constructed by concatenating this array with the
        /// array argument.</returns>
        public virtual SQLCommands concat(SQLCommands obj)
        {
            // concat adds obj's elements one at a time, in order, after this array's elements. A
            // null obj throws when size is called, and an empty obj returns this same instance.
            SQLCommands tmp = this;
            int i;
            for (i = 0; i < obj.size(); i++)
            {
                tmp = tmp.add(obj.get(i));
            }
            return tmp;
        }

        /// <summary>
        /// Returns a value of type System.String at index ix in this array.
        /// </summary>
        /// <param name="ix">an integer value representing position in the vector</param>
        /// <returns> a value of type System.String at index ix in this vector.</returns>
        public virtual System.String get(int ix)
        {
            return com.ms.vjsharp.lang.VerifierFix.genCastToString(this.arr.get(ix));
        }

        /// <summary>
        /// Returns an index of the given element in this array. 
        /// Returns -1 if the element is not present in this vector
        /// </summary>
        /// <param name="elem">a value of type java.lang.String</param>
        /// <returns> an index of the given element in this vector or -1 if the element 
        /// is not present in this vector</returns>
        public virtual int find(System.String elem)
        {
            return this.arr.find(elem);
        }

        /// <summary>
        /// Overriden version of toString defined in Object. 
        /// Guaranteed to return a string representation of this object
        /// </summary>
        /// <returns> a string representation of this object</returns>
        public override System.String ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("[");
            int i;
            for (i = 0; i < this.size(); i++)
            {
                buf.append(this.get(i));
                // A separator goes only between elements, so ["a","b"] prints as "[a, b]" and an
                // empty array prints as "[]".
                if (i < this.size() - 1)
                {
                    buf.append(", ");
                }
            }
            buf.append("]");
            return buf.ToString();
        }

        /// <summary>
        /// Overriden version of hashCode defined in Object. Guaranteed to return 
        /// a unique hashcode for each wasm type.
        /// </summary>
        /// <returns> an integer hashcode for this object</returns>
        public override int GetHashCode()
        {
            // The hash comes from the same ObjectArray that Equals compares, so equal values have
            // equal hashes.
            return this.arr.GetHashCode();
        }

        /// <summary>
        /// The shared empty instance is built on ObjectArray.ZERO, the same array the public
        /// constructor uses.
        /// </summary>
        public static readonly SQLCommands EMPTY = new SQLCommands();

        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        private SQLCommands(schema.runtime.@internal.datatypes.ObjectArray arr)
            : base()
        {
            this.arr = arr;
        }

        public SQLCommands()
            : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }
    }
}
