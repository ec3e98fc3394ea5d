/*
 * Holds an immutable, ordered list of SPResultCol values on top of an ObjectArray, where every
 * change builds and returns a new SPResultColArray. Null elements are rejected through
 * SchemaException.ensure before any new array is built. The nested Constr builds a list one
 * element at a time: its ElemConstr starts an SPResultCol constructor for each element, finishes
 * it when the next one starts or when done() runs, and appends the result to the list being built.
 * ElemTraverser goes the other way and hands out one SPResultCol traverser per element, in index
 * order.
 */
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;
namespace genrap.fileformat.types.erschema
{
    public class SPResultColArray : ImmObject
    {
        /// <summary>
        /// Every Constr starts from this shared instance; no method changes an instance, so one
        /// empty value can be reused.
        /// </summary>
        public static readonly SPResultColArray EMPTY = new SPResultColArray();
        public static readonly Schema SCHEMA = new Schema(typeof(SPResultColArray));
        public const string TYPE_NAME = "SPResultColArray";
        private readonly ObjectArray arr;
        /// <summary>
        /// Wraps the given ObjectArray without checking it; the public operations pass in whatever
        /// their ObjectArray call returns.
        /// </summary>
        private SPResultColArray(ObjectArray arr)
        {
            this.arr = arr;
        }
        public SPResultColArray()
            :
            this(ObjectArray.ZERO)
        {
        }
        public virtual bool eq(SPResultColArray obj)
        {
            return this.arr.Equals(obj.arr);
        }
        public override bool Equals(object obj)
        {
            return ((obj is SPResultColArray) && this.eq((SPResultColArray)obj)) ? true : false;
        }
        public virtual int size()
        {
            return this.arr.size();
        }
        /// <summary>
        /// The null check runs before arr.add, so a rejected element leaves nothing built; this
        /// instance keeps its old ObjectArray because the field is readonly.
        /// </summary>
        public virtual SPResultColArray add(SPResultCol elem)
        {
            int condition = (elem == null) ? 0 : 1;
            schema.runtime.err.SchemaException.ensure(condition != 0);
            return new SPResultColArray(this.arr.add(elem));
        }
        public virtual SPResultColArray put(int i, SPResultCol elem)
        {
            int condition = (elem == null) ? 0 : 1;
            schema.runtime.err.SchemaException.ensure(condition != 0);
            return new SPResultColArray(this.arr.put(i, elem));
        }
        public virtual SPResultColArray insert(int pos, SPResultCol elem)
        {
            int condition = (elem == null) ? 0 : 1;
            schema.runtime.err.SchemaException.ensure(condition != 0);
            return new SPResultColArray(this.arr.insert(pos, elem));
        }
        public virtual SPResultColArray remove(int index)
        {
            return new SPResultColArray(this.arr.remove(index));
        }
        public virtual SPResultColArray move(int oldpos, int newpos)
        {
            return new SPResultColArray(this.arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Appends through add, so each element of obj gets the same null check; if obj is empty,
        /// the method returns this itself. Example: [a] concat [b, c] gives [a, b] and then [a, b,
        /// c], and each step is a new instance.
        /// </summary>
        public virtual SPResultColArray concat(SPResultColArray obj)
        {
            SPResultColArray result = this;
            {
                var collection0 = obj;
                for (int ix0 = 0; ix0 < collection0.size(); ++ix0)
                {
                    result = result.add(collection0.get(ix0));
                }
            }
            return result;
        }
        public virtual SPResultCol get(int ix)
        {
            return (SPResultCol)this.arr.get(ix);
        }
        public virtual int find(SPResultCol elem)
        {
            return this.arr.find(elem);
        }
        /// <summary>
        /// The separator is written only between elements, so [a, b] prints as "[a, b]" and an
        /// empty list prints as "[]".
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            result.Append('[');
            for (int ix0 = 0; ix0 < this.size(); ++ix0)
            {
                result.Append(this.get(ix0));
                if (ix0 < this.size() - 1)
                {
                    result.Append(", ");
                }
            }
            result.Append(']');
            return result.ToString();
        }
        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new SPResultColArray.ElemTraverser(this));
        }
        public static SPResultColArray.Constr constructor()
        {
            return new SPResultColArray.Constr();
        }
        /// <summary>
        /// Collects the finished elements in constructed; dispose only hands the list out after
        /// done() has run.
        /// </summary>
        public class Constr
        {
            private SPResultColArray constructed;
            private bool isDone;
            public Constr()
            {
                this.constructed = SPResultColArray.EMPTY;
                this.isDone = false;
            }
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new SPResultColArray.Constr.ElemConstr(this));
            }
            public virtual SPResultColArray dispose()
            {
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return this.constructed;
            }
            public class ElemConstr : ArrayConstr
            {
                private SPResultCol.Constr nextOrNull;
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private SPResultColArray.Constr owner;
                /// <summary>
                /// Finishes the element constructor started by the previous nextElemConstr call and
                /// appends its result, so elements land in the order their constructors were
                /// started; the last element is appended only by done().
                /// </summary>
                void disposePrevious()
                {
                    if (this.nextOrNull != null)
                    {
                        this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
                    }
                }
                public virtual UntypedConstr nextElemConstr()
                {
                    this.disposePrevious();
                    this.nextOrNull = SPResultCol.constructor();
                    return this.nextOrNull.asUntyped();
                }
                /// <summary>
                /// ensure(isDone ^ true) passes only while isDone is false (false ^ true = true),
                /// so a second done() call is rejected.
                /// </summary>
                public virtual void done()
                {
                    bool condition = true;
                    schema.runtime.err.SchemaException.ensure((this.owner.isDone) ^ condition);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }
                public ElemConstr(SPResultColArray.Constr owner)
                {
                    this.owner = owner;
                    this.nextOrNull = null;
                }
            }
        }
        /// <summary>
        /// index is the number of elements already handed out, so it is also the position of the
        /// next element.
        /// </summary>
        public class ElemTraverser : ArrayTraverser
        {
            private int index;
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private SPResultColArray array;
            /// <summary>
            /// index is advanced before the lookup, so get(index - 1) is the element just passed.
            /// Example: starting at index 0, the call sets index to 1 and returns the traverser of
            /// element 0.
            /// </summary>
            public virtual SchemaTraverser next()
            {
                schema.runtime.err.SchemaException.ensure(this.hasNext());
                ++this.index;
                return this.array.get(this.index - 1).traverser();
            }
            public virtual bool hasNext()
            {
                return (this.index < this.array.size()) ? true : false;
            }
            public ElemTraverser(SPResultColArray array)
            {
                this.array = array;
                this.index = 0;
            }
        }
    }
}
