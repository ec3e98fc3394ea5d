/*
 * Keeps an immutable list of non-null strings for the schema runtime. Each edit (add, put, insert,
 * remove, move) wraps the ObjectArray returned by the matching backing-array call in a new
 * instance and leaves the receiver untouched. Values are built one element at a time through
 * Constr: asUntyped hands out an ElemConstr, each nextElemConstr call commits the previous
 * SimpleConstr's string into the owner's accumulated value, done commits the last one, and only
 * after that does dispose return the result. Reading goes the other way through traverser, which
 * yields each string wrapped as a SimpleVal.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.query
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSQueryArgValue : ImmObject
    {
        /// <summary>
        /// One shared empty instance, also the starting value of every Constr; sharing works
        /// because no method here changes an existing instance.
        /// </summary>
        public static readonly RSQueryArgValue EMPTY = new RSQueryArgValue();

        public static readonly Schema SCHEMA = new Schema(typeof(RSQueryArgValue));

        public const string TYPE_NAME = "RSQueryArgValue";

        /// <summary>
        /// Assigned only in the constructor; every edit produces a new RSQueryArgValue around the
        /// array that the ObjectArray operation returns.
        /// </summary>
        private readonly ObjectArray arr;

        private RSQueryArgValue(ObjectArray arr)
        {
            this.arr = arr;
        }

        public RSQueryArgValue()
            : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Equality is whatever ObjectArray.Equals says about the two backing arrays; a null obj
        /// fails when obj.arr is dereferenced.
        /// </summary>
        public virtual bool eq(RSQueryArgValue obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            int num;
            // A null or non-RSQueryArgValue argument fails the is test and yields false without
            // calling eq; the 0/1 flag only carries that result to the return.
            if (!(obj is RSQueryArgValue) || !eq((RSQueryArgValue)obj))
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            return num != 0;
        }

        public virtual int size()
        {
            return arr.size();
        }

        public virtual RSQueryArgValue add(string elem)
        {
            int num;
            if (elem == null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            // Rejects a null element with a SchemaException before the array is touched, so add,
            // put and insert never store null.
            SchemaException.ensure(num != 0);
            return new RSQueryArgValue(arr.add(elem));
        }

        /// <summary>
        /// Replaces the element at i; index checking is left to ObjectArray.put.
        /// </summary>
        public virtual RSQueryArgValue put(int i, string elem)
        {
            int num;
            if (elem == null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            SchemaException.ensure(num != 0);
            return new RSQueryArgValue(arr.put(i, elem));
        }

        public virtual RSQueryArgValue insert(int pos, string elem)
        {
            int num;
            if (elem == null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            SchemaException.ensure(num != 0);
            return new RSQueryArgValue(arr.insert(pos, elem));
        }

        public virtual RSQueryArgValue remove(int index)
        {
            return new RSQueryArgValue(arr.remove(index));
        }

        public virtual RSQueryArgValue move(int oldpos, int newpos)
        {
            return new RSQueryArgValue(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements in order, one add per element, each producing an intermediate
        /// value: [a] concat [b, c] gives [a, b], then [a, b, c]. An empty obj returns this same
        /// instance.
        /// </summary>
        public virtual RSQueryArgValue concat(RSQueryArgValue obj)
        {
            RSQueryArgValue rSQueryArgValue = this;
            for (int i = 0; i < obj.size(); i++)
            {
                rSQueryArgValue = rSQueryArgValue.add(obj.get(i));
            }
            return rSQueryArgValue;
        }

        public virtual string get(int ix)
        {
            return (string)arr.get(ix);
        }

        public virtual int find(string elem)
        {
            return arr.find(elem);
        }

        /// <summary>
        /// Separator goes only between elements: "x","y" gives "[x, y]", one element gives "[x]",
        /// empty gives "[]".
        /// </summary>
        public override string ToString()
        {
            StringBuffer stringBuffer = new StringBuffer();
            stringBuffer.append("[");
            for (int i = 0; i < size(); i++)
            {
                stringBuffer.append(get(i));
                if (i < size() - 1)
                {
                    stringBuffer.append(", ");
                }
            }
            stringBuffer.append("]");
            return stringBuffer.ToString();
        }

        public override int GetHashCode()
        {
            // Hash comes from the same backing array that eq compares, so equal values hash alike.
            return arr.GetHashCode();
        }

        /// <summary>
        /// Each call starts a fresh ElemTraverser at position 0, so several walks can run
        /// independently.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new ElemTraverser(this));
        }

        [JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public new virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// One-shot builder: elements are fed through the untyped adapter, and the value can only
        /// be taken out after done has run.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Starts as EMPTY and grows by one add for each element the adapter commits.
            /// </summary>
            private RSQueryArgValue constructed;

            /// <summary>
            /// Set only by ElemConstr.done; dispose requires it to be true.
            /// </summary>
            private bool isDone;

            [JavaFlags(2)]
            public Constr()
            {
                constructed = EMPTY;
                isDone = false;
            }

            /// <summary>
            /// Every call creates a new ElemConstr bound to this owner, so elements from all
            /// adapters accumulate into the same constructed value.
            /// </summary>
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new ElemConstr(this));
            }

            /// <summary>
            /// Throws SchemaException if done has not been called; after that, repeated calls
            /// return the same value.
            /// </summary>
            public virtual RSQueryArgValue dispose()
            {
                SchemaException.ensure(isDone);
                return constructed;
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public new virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [InnerAttribute]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            [JavaFlags(32)]
            public class ElemConstr : ArrayConstr
            {
                /// <summary>
                /// The element constructor currently being filled; null until the first
                /// nextElemConstr call.
                /// </summary>
                private SimpleConstr nextOrNull;

                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private Constr owner;

                /// <summary>
                /// Commits the pending element by disposing its SimpleConstr, reading it as a
                /// string and adding it to the owner's value; a null string would be rejected by
                /// add.
                /// </summary>
                private void disposePrevious()
                {
                    if ((object)nextOrNull != null)
                    {
                        this.owner.constructed = this.owner.constructed.add(nextOrNull.dispose().asString());
                    }
                }

                /// <summary>
                /// The pending element must be committed before nextOrNull is replaced, or it would
                /// be lost. For example, filling "a", then "b", then calling done yields [a, b].
                /// </summary>
                public virtual UntypedConstr nextElemConstr()
                {
                    disposePrevious();
                    nextOrNull = SimpleConstr.create();
                    return new UntypedConstr(nextOrNull);
                }

                /// <summary>
                /// A second done call fails the ensure; the first commits the last pending element
                /// and then unlocks dispose.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(!owner.isDone);
                    disposePrevious();
                    owner.isDone = true;
                }

                public ElemConstr(Constr constructorInstance)
                {
                    this.owner = constructorInstance;
                    if (constructorInstance == null)
                    {
                        ObjectImpl.getClass(constructorInstance);
                    }
                    nextOrNull = null;
                }

                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public new virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        [InnerAttribute]
        [JavaFlags(32)]
        public class ElemTraverser : ArrayTraverser
        {
            /// <summary>
            /// Index of the next element to hand out; it counts up from 0 to size().
            /// </summary>
            private int position;

            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private RSQueryArgValue target;

            /// <summary>
            /// Advances first, then reads position - 1. With two elements, the first two calls
            /// return elements 0 and 1, and a third fails hasNext and throws SchemaException.
            /// </summary>
            public virtual SchemaTraverser next()
            {
                SchemaException.ensure(hasNext());
                position++;
                return new SchemaTraverser(SimpleVal.createString(target.get(position - 1)));
            }

            public virtual bool hasNext()
            {
                return position < target.size();
            }

            public ElemTraverser(RSQueryArgValue runtimeInstance)
            {
                target = runtimeInstance;
                if (runtimeInstance == null)
                {
                    ObjectImpl.getClass(runtimeInstance);
                }
                position = 0;
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public new virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
