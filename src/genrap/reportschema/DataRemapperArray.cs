/*
 * Provides an immutable list of DataRemapper elements on top of ObjectArray. Each change (add,
 * put, insert, remove, move) asks the wrapped ObjectArray for its changed version and wraps that
 * in a new DataRemapperArray, so the receiver is never modified. Equality and hashing are
 * delegated to the wrapped array.
 */
namespace genrap.reportschema
{

	using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using SchemaException = schema.runtime.err.SchemaException;

    public class DataRemapperArray : ImmObject
    {
        /// <summary>
        /// Shared empty list; the public constructor builds an equivalent one around
        /// ObjectArray.ZERO.
        /// </summary>
        public static readonly DataRemapperArray EMPTY = new DataRemapperArray();

        private readonly ObjectArray arr;

        private DataRemapperArray(ObjectArray arr)
        {
            this.arr = arr;
        }

        public DataRemapperArray() : this(ObjectArray.ZERO)
        {
        }

        public virtual bool eq(DataRemapperArray obj)
        {
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return (obj is DataRemapperArray) && this.eq((DataRemapperArray)obj);
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        /// <summary>
        /// Null elements are refused, so get can cast every stored element to DataRemapper.
        /// </summary>
        public virtual DataRemapperArray add(DataRemapper elem)
        {
            SchemaException.ensure(elem != null);
            return new DataRemapperArray(this.arr.add(elem));
        }

        public virtual DataRemapperArray put(int i, DataRemapper elem)
        {
            SchemaException.ensure(elem != null);
            return new DataRemapperArray(this.arr.put(i, elem));
        }

        public virtual DataRemapperArray insert(int pos, DataRemapper elem)
        {
            SchemaException.ensure(elem != null);
            return new DataRemapperArray(this.arr.insert(pos, elem));
        }

        public virtual DataRemapperArray remove(int index)
        {
            return new DataRemapperArray(this.arr.remove(index));
        }

        public virtual DataRemapperArray move(int oldpos, int newpos)
        {
            return new DataRemapperArray(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time, with each add returning a new array. For example,
        /// [a] concatenated with [b, c] goes [a], then [a, b], then [a, b, c]. An empty obj returns
        /// this unchanged.
        /// </summary>
        public virtual DataRemapperArray concat(DataRemapperArray obj)
        {
            DataRemapperArray result = this;
            for (int i = 0; i < obj.size(); ++i)
            {
                result = result.add(obj.get(i));
            }
            return result;
        }

        public virtual DataRemapper get(int ix)
        {
            return (DataRemapper)this.arr.get(ix);
        }

        public virtual int find(DataRemapper elem)
        {
            return this.arr.find(elem);
        }

        /// <summary>
        /// Writes the elements inside brackets separated by ", ", with no separator after the last,
        /// for example [x, y].
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0;i < this.size();++i)
            {
                sb.append((object)this.get(i));
                if (i < this.size() - 1)
                {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }

        /// <summary>
        /// Keeps no cache; the wrapped array supplies the hash, which keeps it consistent with eq,
        /// since eq also defers to that array.
        /// </summary>
        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }

        public new virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    } // class DataRemapperArray

}
