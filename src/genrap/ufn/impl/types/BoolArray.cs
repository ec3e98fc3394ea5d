/*
 * Immutable list of booleans backed by an ObjectArray of boxed java.lang.Boolean values. Each
 * change (add, put, insert, remove, move) wraps the ObjectArray returned by the matching operation
 * in a new BoolArray, and concat builds on add one element at a time. Equality and hashing defer
 * entirely to the backing ObjectArray, and get unboxes on the way out.
 */
namespace genrap.ufn.impl.types
{
    
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using java.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class BoolArray : ImmObject
    {
        /// <summary>
        /// Shared empty instance; the public constructor builds further empty instances rather than
        /// returning this one.
        /// </summary>
        public static readonly BoolArray EMPTY = new BoolArray();
        private readonly ObjectArray arr;
        
        private BoolArray(ObjectArray arr)
        {
            this.arr = arr;
        }

        public BoolArray()
            : this(ObjectArray.ZERO)
        {
        }

        public virtual bool eq(BoolArray obj)
        {
            // Equals filters out null and non-BoolArray arguments with its is test before reaching
            // this comparison.
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return obj is BoolArray && this.eq((BoolArray) obj);
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        public virtual BoolArray add(bool elem)
        {
            SchemaException.ensure(true);
            // The bool is boxed in a Boolean so it can live in the object array; get reverses
            // this.
            return new BoolArray(this.arr.add(new Boolean(elem)));
        }

        public virtual BoolArray put(int i, bool elem)
        {
            SchemaException.ensure(true);
            return new BoolArray(this.arr.put(i, new Boolean(elem)));
        }

        public virtual BoolArray insert(int pos, bool elem)
        {
            SchemaException.ensure(true);
            return new BoolArray(this.arr.insert(pos, new Boolean(elem)));
        }

        public virtual BoolArray remove(int index)
        {
            return new BoolArray(this.arr.remove(index));
        }

        public virtual BoolArray move(int oldpos, int newpos)
        {
            return new BoolArray(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements in order, one add at a time: [true] concat [false, true] gives
        /// [true, false, true], and an empty obj returns this.
        /// </summary>
        public virtual BoolArray concat(BoolArray obj)
        {
            BoolArray res = this;
            for (int i = 0; i < obj.size(); i++)
            {
                res = res.add(obj.get(i));
            }

            return res;
        }

        public virtual bool get(int ix)
        {
            // The cast expects a Boolean, which is what add, put and insert store.
            Boolean b = (Boolean) this.arr.get(ix);
            return b.booleanValue();
        }

        public virtual int find(bool elem)
        {
            // Searches for a boxed copy of elem, so a match depends on how ObjectArray.find
            // compares Boolean values.
            return this.arr.find(new Boolean(elem));
        }

        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("[");
            int i = 0;
            while (i < this.size())
            {
                {
                    sb.append(this.get(i));
                    // The separator is skipped after the last item, so two elements print as
                    // [true, false].
                    if (i < this.size() - 1)
                        sb.append(", ");
                }

                i += 1;
            }

            sb.append("]");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            // Delegates to the backing array, matching eq, which also delegates.
            return this.arr.GetHashCode();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
