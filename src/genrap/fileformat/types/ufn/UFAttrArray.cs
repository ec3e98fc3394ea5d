/*
 * Holds an immutable ordered list of UFAttrName elements on top of an ObjectArray. Every changing
 * method wraps the result of the array operation in a new UFAttrArray, and equality, hashing and
 * size come straight from the array. Constr and its ArrayConstrImpl build a list one element at a
 * time, with each element built by its own UFAttrName constructor. ArrayTraverserImpl walks the
 * elements in index order for generic schema code.
 */
using System;

namespace genrap.fileformat.types.ufn
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFAttrArray : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty list, which is also the starting value of every Constr.
        /// </summary>
        public static readonly UFAttrArray EMPTY = new UFAttrArray();
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(UFAttrArray));
        public const string TYPE_NAME = "UFAttrArray";
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        private UFAttrArray(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }

        public UFAttrArray()
            : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }

        public virtual bool eq(UFAttrArray obj)
        {
            // Equality is whatever ObjectArray.Equals decides for the two wrapped arrays.
            // GetHashCode delegates to the same array, so the two stay consistent.
            return arr.Equals(obj.arr);
        }

        public  override bool Equals(object obj)
        {
            return obj is UFAttrArray && this.eq((UFAttrArray)obj);
        }

        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// add, put and insert reject null elements through SchemaException.ensure and leave index
        /// checks to ObjectArray. The arr field of this instance is never reassigned.
        /// </summary>
        public virtual UFAttrArray add(UFAttrName elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new UFAttrArray(arr.add(elem));
        }

        public virtual UFAttrArray put(int i, UFAttrName elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new UFAttrArray(arr.put(i, elem));
        }

        public virtual UFAttrArray insert(int pos, UFAttrName elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new UFAttrArray(arr.insert(pos, elem));
        }

        /// <summary>
        /// No checks here; remove and move leave index handling to ObjectArray.
        /// </summary>
        public virtual UFAttrArray remove(int index)
        {
            return new UFAttrArray(arr.remove(index));
        }

        public virtual UFAttrArray move(int oldpos, int newpos)
        {
            return new UFAttrArray(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time in order, starting from this list, so [a, b] concat
        /// [c] gives [a, b, c]. An empty obj returns this same instance, and the null check in add
        /// runs for each element.
        /// </summary>
        public virtual UFAttrArray concat(UFAttrArray obj)
        {
            UFAttrArray res = this;
            for (int i = 0; i < obj.size(); i++)
            {
                res = res.add(obj.get(i));
            }
            return res;
        }

        public virtual UFAttrName get(int ix)
        {
            // The cast relies on the element-setting methods here accepting only UFAttrName.
            return (UFAttrName)arr.get(ix);
        }

        public virtual int find(UFAttrName elem)
        {
            return arr.find(elem);
        }

        public  override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            // The separator goes only between elements, giving [a, b] for two elements and [] for
            // none.
            for (int i = 0; i < size(); i++)
            {
                sb.append(this.get(i));
                if (i < size() - 1)
                {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }

        public  override int GetHashCode()
        {
            return arr.GetHashCode();
        }

        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new ArrayTraverserImpl(this));
        }

        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr

        {
            /// <summary>
            /// Grows as each element builder is closed. Because it starts as EMPTY, a builder
            /// finished with no elements yields the empty list.
            /// </summary>
            private UFAttrArray constructed;
            private bool isDone;

            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr()

            {
                this.constructed = UFAttrArray.EMPTY;
                this.isDone = false;
            }

            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                return new schema.runtime.accessors.constructors.UntypedConstr(new ArrayConstrImpl(this));
            }

            public virtual UFAttrArray dispose()
            {
                // Only after done; returns the accumulated list.
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return this.constructed;
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public  override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.InnerAttribute]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            public class ArrayConstrImpl : schema.runtime.accessors.constructors.ArrayConstr

            {
                /// <summary>
                /// Builder for the element currently being filled, or null before the first
                /// nextElemConstr call.
                /// </summary>
                private UFAttrName.Constr nextOrNull;
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private Constr owner;

                /// <summary>
                /// Appends the pending element's finished value to the owner's list.
                /// </summary>
                private void disposePrevious()
                {
                    if (this.nextOrNull != null)
                    {
                        this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
                    }
                }

                /// <summary>
                /// Closes the pending element, then opens a new UFAttrName builder for the caller
                /// to fill. Example: with two calls and then done, the second call appends A and
                /// done appends B, giving [A, B].
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextElemConstr()
                {
                    this.disposePrevious();
                    this.nextOrNull = UFAttrName.constructor();
                    return this.nextOrNull.asUntyped();
                }

                /// <summary>
                /// Allowed once. It appends the last pending element, if there is one, and marks
                /// the owner done so dispose may run.
                /// </summary>
                public virtual void done()
                {
                    schema.runtime.err.SchemaException.ensure(!this.owner.isDone);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                public ArrayConstrImpl(Constr a)
                {
                    this.owner = a;
                    if (a == null)
                        com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                    this.nextOrNull = null;
                }

                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public  override string ToString()
                {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }

        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class ArrayTraverserImpl : schema.runtime.accessors.traversers.ArrayTraverser

        {
            /// <summary>
            /// Index of the next element to return; starts at 0 and only moves forward.
            /// </summary>
            private int position;
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private UFAttrArray array;

            /// <summary>
            /// Fails when no element is left. Otherwise it advances and returns the traverser of
            /// the element it just passed. For a two-element list, the first call returns element 0
            /// and leaves position at 1; the second returns element 1 and leaves position at 2,
            /// after which hasNext is false.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser next()
            {
                schema.runtime.err.SchemaException.ensure(this.hasNext());
                this.position++;
                return this.array.get(this.position - 1).traverser();
            }

            public virtual bool hasNext()
            {
                return this.position < this.array.size();
            }

            public ArrayTraverserImpl(UFAttrArray a)
            {
                this.array = a;
                if (a == null)
                    com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                this.position = 0;
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public  override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

    }
}
