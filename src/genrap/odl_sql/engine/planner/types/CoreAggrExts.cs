using System;
using System.Text;
using com.ms.vjsharp.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

namespace genrap.odl_sql.engine.planner.types
{
    /// <summary>
    /// Immutable ordered sequence of CoreAggrExt. Duplicates are allowed, and every change returns
    /// a new sequence that wraps a new ObjectArray.
    /// </summary>
    public class CoreAggrExts : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// The empty sequence constant.
        /// </summary>
        public static readonly CoreAggrExts EMPTY = new CoreAggrExts();

        private readonly ObjectArray arr;

        private CoreAggrExts(ObjectArray arr)
        {
            this.arr = arr;
        }

        public CoreAggrExts() : this(ObjectArray.ZERO) { }

        /// <summary>
        /// Returns true of obj is a sequence of the same size 
        /// and its i-th element is equal to the i-th element 
        /// of this sequence, for every value i in the interval
        /// 0..(size-1).
        /// </summary>
        public virtual System.Boolean eq(CoreAggrExts obj)
        {
            // Throws NullReferenceException if obj is null, unlike the eq methods of the record
            // types. Equals avoids this through its type check.
            return this.arr.Equals(obj.arr);
        }

        public override System.Boolean Equals(System.Object obj)
        {
            return (obj is CoreAggrExts) && eq((CoreAggrExts)obj);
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
        public virtual CoreAggrExts add(CoreAggrExt elem)
        {
            // Null elements are rejected so that get never returns null and the cast in get always
            // succeeds.
            SchemaException.ensure(elem != null);
            return new CoreAggrExts(arr.add(elem));
        }

        public virtual CoreAggrExts put(System.Int32 i, CoreAggrExt elem)
        {
            SchemaException.ensure(elem != null);
            return new CoreAggrExts(arr.put(i, elem));
        }

        public virtual CoreAggrExts insert(System.Int32 pos, CoreAggrExt elem)
        {
            SchemaException.ensure(elem != null);
            return new CoreAggrExts(arr.insert(pos, elem));
        }

        /// <summary>
        /// No index check here. An index out of range fails inside ObjectArray.
        /// </summary>
        public virtual CoreAggrExts remove(System.Int32 index)
        {
            return new CoreAggrExts(this.arr.remove(index));
        }

        /// <summary>
        /// Move an element to another position.
        /// </summary>
        public virtual CoreAggrExts move(System.Int32 oldpos, System.Int32 newpos)
        {
            return new CoreAggrExts(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Returns a concatenation of this sequence and sequence obj.
        /// </summary>
        public virtual CoreAggrExts concat(CoreAggrExts obj)
        {
            // Builds the result one element at a time, so it allocates one intermediate sequence
            // per element of obj. Concatenating with EMPTY returns this unchanged.
            CoreAggrExts res = this;
            for (System.Int32 i = 0; i < obj.size(); i++)
                res = res.add(obj.get(i));
            return res;
        }

        /// <summary>
        /// Returns the element of this sequence at 
        /// index ix (element count starts from 0).
        /// </summary>
        public virtual CoreAggrExt get(System.Int32 ix)
        {
            return (CoreAggrExt) arr.get(ix);
        }

        /// <summary>
        /// Returns the index of the first occurrence of elem in this sequence. 
        /// If the element is not found, -1 is returned.
        /// </summary>
        public virtual System.Int32 find(CoreAggrExt elem)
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
            // Calls each element's ToString, so the output nests the record braces, for example
            // [{aggrExpr=..., ...}, {...}].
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
