/*
 * Holds an immutable ordered list of TreeData elements on top of an ObjectArray. Every edit
 * returns a new ArrData wrapping the edited array and leaves the original unchanged. Null elements
 * are rejected on every write path. For schema copying, traverser() walks the elements in order
 * and hands out each element's own traverser. Constr rebuilds a list by appending elements one
 * builder at a time, and it must be closed with done before dispose.
 */
using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
using StringBuffer = java.lang.StringBuffer;
using SchemaException = schema.runtime.err.SchemaException;
using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
using ArrayConstr = schema.runtime.accessors.constructors.ArrayConstr;
using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
using ArrayTraverser = schema.runtime.accessors.traversers.ArrayTraverser;

namespace genrap.fileformat.types.datatypes
{
    public class ArrData : schema.runtime.datatypes.ImmObject
    {
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ArrData));
        /// <summary>
        /// Shared empty list. Constr starts from it, so a list built with no elements is this same
        /// instance.
        /// </summary>
        public static readonly ArrData EMPTY = new ArrData();

        /** The name of this type. */
        public const string TYPE_NAME = "ArrData";

        private readonly ObjectArray arr;

        private ArrData(ObjectArray arr)
            : base()
        {
            this.arr = arr;
        }

        public ArrData()
            : this(ObjectArray.ZERO)
        {
        }

        public virtual /*boolean*/ bool eq(ArrData obj) 
        {
            // Equality and hashing both delegate to the backing ObjectArray, so two lists are
            // equal exactly when ObjectArray considers their arrays equal.
            return arr.Equals(obj.arr);
        }

        public override /*boolean*/ bool Equals(System.Object obj) 
        {
            return (obj is ArrData && eq((ArrData)obj));
        }

        public virtual int size() 
        {
            return arr.size();
        }

        /// <summary>
        /// Each edit wraps the array returned by the matching ObjectArray operation in a new
        /// ArrData; index bounds are left to ObjectArray.
        /// </summary>
        public virtual ArrData add(TreeData elem) 
        {
            SchemaException.ensure(elem != null);
            return new ArrData(arr.add(elem));
        }

        public virtual ArrData put(int i, TreeData elem) 
        {
            SchemaException.ensure(elem != null);
            return new ArrData(arr.put(i, elem));
        }

        public virtual ArrData insert(int pos, TreeData elem) 
        {
            SchemaException.ensure(elem != null);
            return new ArrData(arr.insert(pos, elem));
        }

        public virtual ArrData remove(int index) 
        {
            return new ArrData(arr.remove(index));
        }

        public virtual ArrData move(int oldpos, int newpos) 
        {
            return new ArrData(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends the other list's elements one at a time, creating an intermediate ArrData per
        /// element. An empty argument returns this instance itself.
        /// </summary>
        public virtual ArrData concat(ArrData obj) 
        {
            ArrData res = this;
            for (int i = 0; i < obj.size(); i++)
            {
                res = res.add(obj.get(i));
            }
            return res;
        }

        public virtual TreeData get(int ix) 
        {
            TreeData @ref = ((TreeData)arr.get(ix));
            return @ref;
        }

        public virtual int find(TreeData elem) 
        {
            return arr.find(elem);
        }

        /// <summary>
        /// Formats as bracketed, comma-separated elements such as [a, b]; an empty list gives [].
        /// </summary>
        public override /*String*/ string ToString() 
        {
            StringBuffer res = new StringBuffer();
            res.append("[");
            for (int i = 0; i < size(); i++)
            {
                res.append((object)get(i));
                if (i < size() - 1)
                {
                    res.append(", ");
                }
            }
            res.append("]");
            return res.ToString();
        }

        public override /*int*/ int GetHashCode() 
        {
            return arr.GetHashCode();
        }

        /** Returns a traverser for this object. Used for implementing copy operations. */
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() 
        {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new ArrDataArrayTraverser(this));
        }

        public static Constr constructor()
        {
            return new Constr();
        }

        public class Constr
        {
            /// <summary>
            /// Starts as EMPTY and grows by one appended element each time a pending element
            /// builder is disposed.
            /// </summary>
            private ArrData constructed;
            private bool isDone;

            public Constr()
            {
                constructed = EMPTY;
                isDone = false;
            }

            /** Returns a untyped constructor for this object. Used for implementing copy operations. */
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() 
            {
                return new schema.runtime.accessors.constructors.UntypedConstr(new ArrDataConstrElementConstr(this));
            }

            /**
		     * Constructs the object. 
		     * 
		     * @return the newly constructed object. 
		     * @throws SchemaException if an error occurs.
           */
            public virtual ArrData dispose() 
            {
                // Fails until done() has run, so a partially built list is never returned.
                SchemaException.ensure(isDone);
                return constructed;
            }

            private class ArrDataConstrElementConstr : ArrayConstr
            {
                private TreeData.Constr nextOrNull;

                /// <summary>
                /// Appends the element built by the pending builder. On the first call nothing is
                /// pending, so nothing is added.
                /// </summary>
                private void disposePrevious()
                {
                    if (this.nextOrNull != null)
                    {
                        this.outer.constructed = this.outer.constructed.add(this.nextOrNull.dispose());
                    }
                }

                /// <summary>
                /// The element builder handed out by the previous call must be complete by now,
                /// because it is disposed before the new one is created.
                /// </summary>
                public virtual UntypedConstr nextElemConstr() 
                {
                    disposePrevious();
                    this.nextOrNull = TreeData.constructor();
                    return this.nextOrNull.asUntyped();
                }

                public virtual void done() 
                {
                    SchemaException.ensure(!this.outer.isDone);
                    // Flushes the last pending element, which would otherwise never be appended.
                    disposePrevious();
                    this.outer.isDone = true;
                }

                public ArrDataConstrElementConstr(ArrData.Constr a)
                {
                    this.outer = a;
                    if (a == null)
                    {
                        ObjectImpl.getClass(a);
                    }
                    nextOrNull = null;
                }

                private readonly ArrData.Constr outer;
            }
        }

        private class ArrDataArrayTraverser : ArrayTraverser
        {

            private int index;

            public virtual SchemaTraverser next() 
            {
                SchemaException.ensure(hasNext());
                // The cursor advances before the element is fetched, hence index - 1. On the first
                // call index goes from 0 to 1 and element 0 is traversed.
                this.index++;
                return this.outer.get(this.index - 1).traverser();
            }

            public virtual bool hasNext() 
            {
                return (this.index < this.outer.size());
            }

            public ArrDataArrayTraverser(ArrData a)
            {
                this.outer = a;
                if (a == null)
                {
                    ObjectImpl.getClass(a);
                }
                index = 0;
            }

            private readonly ArrData outer;
        }
    }
}
