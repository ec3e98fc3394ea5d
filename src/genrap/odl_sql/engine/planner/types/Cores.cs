using System;
using System.Text;
using com.ms.vjsharp.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

namespace genrap.odl_sql.engine.planner.types
{
    /// <summary>
    /// Immutable ordered sequence of Core. Duplicates are allowed, and every change returns a new
    /// sequence.
    /// </summary>
    public class Cores : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// The empty sequence constant.
        /// </summary>
        public static readonly Cores EMPTY = new Cores();

        private readonly ObjectArray arr;

        private Cores(ObjectArray arr)
        {
            this.arr = arr;
        }

        public Cores() : this(ObjectArray.ZERO) { }

        /// <summary>
        /// Returns true of obj is a sequence of the same size 
        /// and its i-th element is equal to the i-th element 
        /// of this sequence, for every value i in the interval
        /// 0..(size-1).
        /// </summary>
        public virtual System.Boolean eq(Cores obj)
        {
            // A null obj throws NullReferenceException. Equals guards against this with its type
            // check.
            return this.arr.Equals(obj.arr);
        }

        public override System.Boolean Equals(System.Object obj)
        {
            return (obj is Cores) && eq((Cores)obj);
        }

        /// <summary>
        /// Get the length of this sequence.
        /// </summary>
        public virtual System.Int32 size()
        {
            return arr.size();
        }

        /// <summary>
        /// Returns a copy of this sequence with one additional 
        /// element elem in it.
        /// </summary>
        public virtual Cores add(Core elem)
        {
            // Rejecting null keeps every stored element a non-null Core, which get and concat
            // depend on.
            SchemaException.ensure(elem != null);
            return new Cores(arr.add(elem));
        }

        public virtual Cores put(System.Int32 i, Core elem)
        {
            SchemaException.ensure(elem != null);
            return new Cores(arr.put(i, elem));
        }

        public virtual Cores insert(System.Int32 pos, Core elem)
        {
            SchemaException.ensure(elem != null);
            return new Cores(arr.insert(pos, elem));
        }

        /// <summary>
        /// Index bounds are left to ObjectArray.
        /// </summary>
        public virtual Cores remove(System.Int32 index)
        {
            return new Cores(this.arr.remove(index));
        }

        /// <summary>
        /// Move an element to another position.
        /// </summary>
        public virtual Cores move(System.Int32 oldpos, System.Int32 newpos)
        {
            return new Cores(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Returns a concatenation of this sequence and sequence obj.
        /// </summary>
        public virtual Cores concat(Cores obj)
        {
            // Appends element by element, creating one new Cores per element of obj. An empty obj
            // returns this as it is.
            Cores res = this;
            for (System.Int32 i = 0; i < obj.size(); i++)
                res = res.add(obj.get(i));
            return res;
        }

        /// <summary>
        /// Returns the element of this sequence at 
        /// index ix (element count starts from 0).
        /// </summary>
        public virtual Core get(System.Int32 ix)
        {
            return (Core) arr.get(ix);
        }

        /// <summary>
        /// Returns the index of the first occurrence of elem in this sequence. 
        /// If the element is not found, -1 is returned.
        /// </summary>
        public virtual System.Int32 find(Core elem)
        {
            return this.arr.find(elem);
        }

        /// <summary>
        /// Returns a String representation of this object.
        /// </summary>
        public override System.String ToString()
        {
            StringBuilder buf = new StringBuilder();
            buf.Append("[");
            for (int i = 0; i < size(); i++)
            {
                buf.Append(get(i));
                if (i < size() - 1)
                    buf.Append(", ");
            }
            buf.Append("]");
            return buf.ToString();
        }

        public override System.Int32 GetHashCode()
        {
            return arr.GetHashCode();
        }


        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
