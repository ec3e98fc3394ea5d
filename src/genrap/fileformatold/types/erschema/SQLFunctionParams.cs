/*
 * Holds an immutable, ordered list of SQLFunctionParam values on top of ObjectArray, where every
 * edit returns a new SQLFunctionParams and leaves the receiver unchanged. Constr and its
 * ElemsConstr build a list one element at a time: each nextElemConstr call finishes the element
 * constructor opened before it and appends that result to the owner's list, and done appends the
 * last one and marks the build finished so dispose may return it. ElemsTraverser walks the
 * elements in index order and hands out each element's own traverser. Equality and hash code
 * delegate to the backing array.
 */
using System;
using System.ComponentModel;
using imp = com.ms.vjsharp.lang.ObjectImpl;
using jlo = object;
using com.ms.vjsharp.cor;

namespace genrap.fileformatold.types.erschema
{
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.types;

    using java.lang;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SQLFunctionParams : ImmObject
    {
        /// <summary>
        /// Shared zero-length instance; every Constr starts from it before any element is appended.
        /// </summary>
        public static readonly SQLFunctionParams EMPTY = new SQLFunctionParams(ObjectArray.ZERO);
        public static readonly Schema SCHEMA = new Schema(typeof(SQLFunctionParams));
        public const string TYPE_NAME = "SQLFunctionParams";

        /// <summary>
        /// Backing array, assigned once in the constructor; each edit asks ObjectArray for a new
        /// array and wraps it in a new SQLFunctionParams.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        /// <summary>
        /// Stores the given array reference as is, with no copy made here.
        /// </summary>
        private SQLFunctionParams(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }

        public SQLFunctionParams()
            : this(ObjectArray.ZERO)
        {
        }
        /// <summary>
        /// Compares the backing arrays; obj must not be null because its arr field is read
        /// directly.
        /// </summary>
        public virtual bool eq(SQLFunctionParams obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return obj is SQLFunctionParams && eq((SQLFunctionParams)obj);
        }
        public virtual int size()
        {
            return arr.size();
        }
        /// <summary>
        /// Rejects a null element with SchemaException before the array is touched, as put and
        /// insert also do.
        /// </summary>
        public virtual SQLFunctionParams add(SQLFunctionParam elem)
        {
            SchemaException.ensure(elem != null);
            return new SQLFunctionParams(arr.add(elem));
        }
        /// <summary>
        /// Replaces the element at index i in a new list; the receiver keeps its old element.
        /// </summary>
        public virtual SQLFunctionParams put(int i, SQLFunctionParam elem)
        {
            SchemaException.ensure(elem != null);
            return new SQLFunctionParams(arr.put(i, elem));
        }
        public virtual SQLFunctionParams insert(int pos, SQLFunctionParam elem)
        {
            SchemaException.ensure(elem != null);
            return new SQLFunctionParams(arr.insert(pos, elem));
        }
        /// <summary>
        /// Unlike add, put and insert, this takes no element, so it has no null check.
        /// </summary>
        public virtual SQLFunctionParams remove(int index)
        {
            return new SQLFunctionParams(arr.remove(index));
        }
        public virtual SQLFunctionParams move(int oldpos, int newpos)
        {
            return new SQLFunctionParams(arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Starts from this and appends each element of obj in order through add, making one
        /// intermediate list per element. For example, [a] concat [b, c] goes [a] to [a, b] to [a,
        /// b, c]. When obj is empty the loop never runs and this same instance is returned.
        /// </summary>
        public virtual SQLFunctionParams concat(SQLFunctionParams obj)
        {
            SQLFunctionParams res = this;
            for (int i = 0; i < obj.size(); i++)
                res = res.add(obj.get(i));
            return res;
        }
        /// <summary>
        /// The cast holds because add, put and insert accept only SQLFunctionParam values.
        /// </summary>
        public virtual SQLFunctionParam get(int ix)
        {
            return (SQLFunctionParam)arr.get(ix);
        }
        public virtual int find(SQLFunctionParam elem)
        {
            return arr.find(elem);
        }

        /// <summary>
        /// Writes the elements' strings between brackets with ", " only between neighbours, so two
        /// elements give "[p1, p2]" and an empty list gives "[]".
        /// </summary>
        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("[");
            for (int i = 0; i < size(); i++)
            {
                sb.append(get(i));
                if (i < size() - 1) sb.append(", ");
            }
            sb.append("]");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new ElemsTraverser(this));
        }

        [JavaFlags(25)]
        public static SQLFunctionParams.Constr constructor()
        {
            return new SQLFunctionParams.Constr();
        }



        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            imp.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// The list built so far; disposePrevious replaces it with a one-element-longer list
            /// each time an element finishes.
            /// </summary>
            private SQLFunctionParams constructed;
            private bool isDone;
            [JavaFlags(2)]
            public Constr()
            {
                this.constructed = SQLFunctionParams.EMPTY;
                this.isDone = false;
            }
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new ElemsConstr(this));
            }

            /// <summary>
            /// Throws SchemaException until ElemsConstr.done has set isDone.
            /// </summary>
            public virtual SQLFunctionParams dispose()
            {
                SchemaException.ensure(isDone);
                return constructed;
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                imp.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return imp.jloToString(this);
            }

            [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            [JavaFlags(32)]
            [InnerAttribute]
            public class ElemsConstr : ArrayConstr
            {
                /// <summary>
                /// Constructor of the element currently being built, or null before the first
                /// nextElemConstr call.
                /// </summary>
                private SQLFunctionParam.Constr nextOrNull;
                [JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private SQLFunctionParams.Constr owner;
                /// <summary>
                /// Disposes the open element constructor, if any, and appends its value to the
                /// owner's list; this is what moves each finished element into the result.
                /// </summary>
                private void disposePrevious()
                {
                    if (this.nextOrNull != null)
                    {
                        this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
                    }
                }

                /// <summary>
                /// Finishes the previous element before opening a new one, so elements reach the
                /// list in the order their constructors were opened.
                /// </summary>
                public virtual UntypedConstr nextElemConstr()
                {
                    ElemsConstr constr = this;
                    constr.disposePrevious();
                    this.nextOrNull = SQLFunctionParam.constructor();
                    return this.nextOrNull.asUntyped();
                }

                public virtual void done()
                {
                    bool flag = true;
                    ElemsConstr constr = this;
                    // isDone ^ true is true only while isDone is false, so a second done call
                    // fails here instead of appending the last element twice.
                    SchemaException.ensure(owner.isDone ^ flag);
                    constr.disposePrevious();
                    this.owner.isDone = true;
                }
                public ElemsConstr(SQLFunctionParams.Constr owner)
                {
                    this.owner = owner;
                    if (owner == null)
                    {
                        imp.getClass(owner);
                    }
                    this.nextOrNull = null;
                }

                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual object MemberwiseClone()
                {
                    imp.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return imp.jloToString(this);
                }
            }
        }
        [InnerAttribute]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        [JavaFlags(32)]
        public class ElemsTraverser : ArrayTraverser
        {

            /// <summary>
            /// Index of the element next returns; hasNext turns false once it reaches size.
            /// </summary>
            private int position;
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private SQLFunctionParams array;
            public virtual SchemaTraverser next()
            {
                SchemaException.ensure(this.hasNext());
                // The position moves forward before the lookup, so get(position - 1) is the
                // element just passed: from position 0 it becomes 1 and element 0's traverser is
                // returned.
                position++;
                return this.array.get(position - 1).traverser();
            }
            public virtual bool hasNext()
            {
                return position < this.array.size();
            }

            public ElemsTraverser(SQLFunctionParams array)
            {
                this.array = array;
                if (array == null)
                {
                    imp.getClass(array);
                }
                this.position = 0;
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                imp.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return imp.jloToString(this);
            }
        }

    }
}
