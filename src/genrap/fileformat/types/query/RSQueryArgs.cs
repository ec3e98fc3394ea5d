/*
 * Keeps an immutable list of non-null RSQueryArg values with the same copy-on-edit operations as
 * the string list. Edits wrap the ObjectArray returned by the backing array in a new RSQueryArgs.
 * Construction and traversal are nested: each element is built by RSQueryArg's own Constr and
 * walked by its own traverser, so this type only sequences them. A build must call nextElemConstr
 * for each element and then done before dispose yields the list.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.query
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSQueryArgs : ImmObject
    {
        /// <summary>
        /// Shared empty list and the seed of every Constr; instances are never changed after
        /// construction.
        /// </summary>
        public static readonly RSQueryArgs EMPTY = new RSQueryArgs();

        public static readonly Schema SCHEMA = new Schema(typeof(RSQueryArgs));

        public const string TYPE_NAME = "RSQueryArgs";

        /// <summary>
        /// Holds RSQueryArg references; get casts them back, so only RSQueryArg values may reach
        /// the array, which the typed add, put and insert ensure.
        /// </summary>
        private readonly ObjectArray arr;

        private RSQueryArgs(ObjectArray arr)
        {
            this.arr = arr;
        }

        public RSQueryArgs()
            : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Delegates to ObjectArray.Equals, so element comparison depends on how RSQueryArg defines
        /// equality.
        /// </summary>
        public virtual bool eq(RSQueryArgs obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            int num;
            // Anything that is not an RSQueryArgs, including null, compares unequal without
            // reaching eq.
            if (!(obj is RSQueryArgs) || !eq((RSQueryArgs)obj))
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

        public virtual RSQueryArgs add(RSQueryArg elem)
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
            // Null elements are refused with SchemaException; a non-null element is appended at
            // the end of a new list.
            SchemaException.ensure(num != 0);
            return new RSQueryArgs(arr.add(elem));
        }

        public virtual RSQueryArgs put(int i, RSQueryArg elem)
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
            // Same null rule as add; i selects the slot to overwrite in the returned copy.
            SchemaException.ensure(num != 0);
            return new RSQueryArgs(arr.put(i, elem));
        }

        public virtual RSQueryArgs insert(int pos, RSQueryArg elem)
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
            // pos is the index the new element will occupy; later elements shift one place right
            // in the copy.
            SchemaException.ensure(num != 0);
            return new RSQueryArgs(arr.insert(pos, elem));
        }

        public virtual RSQueryArgs remove(int index)
        {
            // Index range checks, here and in move, are left to the backing ObjectArray.
            return new RSQueryArgs(arr.remove(index));
        }

        public virtual RSQueryArgs move(int oldpos, int newpos)
        {
            return new RSQueryArgs(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Each element of obj goes through add, so the null check runs again per element;
        /// concatenating an empty list returns this unchanged.
        /// </summary>
        public virtual RSQueryArgs concat(RSQueryArgs obj)
        {
            RSQueryArgs rSQueryArgs = this;
            for (int i = 0; i < obj.size(); i++)
            {
                rSQueryArgs = rSQueryArgs.add(obj.get(i));
            }
            return rSQueryArgs;
        }

        public virtual RSQueryArg get(int ix)
        {
            return (RSQueryArg)arr.get(ix);
        }

        public virtual int find(RSQueryArg elem)
        {
            return arr.find(elem);
        }

        public override string ToString()
        {
            StringBuffer stringBuffer = new StringBuffer();
            stringBuffer.append("[");
            for (int i = 0; i < size(); i++)
            {
                // Each element is appended as its own string form, e.g. two args print as
                // "[<first>, <second>]".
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
            // Consistent with eq because both use only the backing array.
            return arr.GetHashCode();
        }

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
        /// Collects committed RSQueryArg values; dispose is blocked until the adapter's done has
        /// run.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Grows by one add per element the adapter finishes; it starts as EMPTY.
            /// </summary>
            private RSQueryArgs constructed;

            private bool isDone;

            [JavaFlags(2)]
            public Constr()
            {
                constructed = EMPTY;
                isDone = false;
            }

            /// <summary>
            /// Returns a fresh adapter each time; all adapters write into this owner's constructed
            /// and isDone.
            /// </summary>
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new ElemConstr(this));
            }

            /// <summary>
            /// Calling this before done throws SchemaException.
            /// </summary>
            public virtual RSQueryArgs dispose()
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

            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            [InnerAttribute]
            public class ElemConstr : ArrayConstr
            {
                /// <summary>
                /// Builder for the element now being filled; null before the first nextElemConstr.
                /// </summary>
                private RSQueryArg.Constr nextOrNull;

                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private Constr owner;

                private void disposePrevious()
                {
                    if (nextOrNull != null)
                    {
                        // Takes the finished RSQueryArg from its builder and appends it.
                        this.owner.constructed = this.owner.constructed.add(nextOrNull.dispose());
                    }
                }

                /// <summary>
                /// Commits the earlier element before starting a new RSQueryArg builder, whose
                /// untyped view the caller fills with the element's fields.
                /// </summary>
                public virtual UntypedConstr nextElemConstr()
                {
                    disposePrevious();
                    nextOrNull = RSQueryArg.constructor();
                    return nextOrNull.asUntyped();
                }

                public virtual void done()
                {
                    // A repeated done throws; otherwise the last pending element is committed
                    // before completion is flagged.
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

        [JavaFlags(32)]
        [InnerAttribute]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        public class ElemTraverser : ArrayTraverser
        {
            /// <summary>
            /// Next element index; hasNext is false once it reaches target.size().
            /// </summary>
            private int position;

            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private RSQueryArgs target;

            public virtual SchemaTraverser next()
            {
                SchemaException.ensure(hasNext());
                position++;
                // Hands back the element's own traverser, so the caller descends into that
                // RSQueryArg's structure rather than getting a flat value.
                return target.get(position - 1).traverser();
            }

            public virtual bool hasNext()
            {
                return position < target.size();
            }

            public ElemTraverser(RSQueryArgs runtimeInstance)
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
