/*
 * Holds an ordered list of strings as an immutable wrapper around an ObjectArray, where each edit
 * produces a new instance. Reading goes through traverser, whose ElemsTraverser hands back each
 * string as a simple value in index order. Building runs the other way: constructor gives a
 * Constr, and asUntyped wraps it in an ElemsConstr. Each nextElemConstr call opens a simple value
 * builder and folds the previous one into the list. done appends the last pending element and sets
 * isDone, and only after that does dispose return the list. Constr and its ElemsConstr share the
 * growing list and the isDone flag.
 */
using System;
using System.Text;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;
using schema.runtime.err;
using System.ComponentModel;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.accessors.constructors;

namespace genrap.fileformatold.types.ufn
{
    /// <summary>
    /// Immutable list of plain strings; every editing method returns a new instance and leaves this
    /// one unchanged.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DefaultFieldsOld : ImmObject
    {
        /// <summary>
        /// Shared empty list built on ObjectArray.ZERO, and the starting point of every Constr.
        /// </summary>
        public static readonly DefaultFieldsOld EMPTY = new DefaultFieldsOld();
        public static readonly Schema SCHEMA = new Schema(typeof(DefaultFieldsOld));

        public const string TYPE_NAME = "DefaultFieldsOld";
        /// <summary>
        /// Never reassigned after construction; edits wrap the ObjectArray returned by the matching
        /// ObjectArray call in a new instance.
        /// </summary>
        private readonly ObjectArray arr;

        private DefaultFieldsOld(ObjectArray arr)
        {
            this.arr = arr;
        }

        public DefaultFieldsOld()
            : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Reads obj.arr directly, so obj must be non-null; Equals only calls this after its type
        /// check has passed.
        /// </summary>
        public virtual bool eq(DefaultFieldsOld obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            // The is test is false for null and for other types, so Equals(null) returns false
            // without reaching eq.
            return obj is DefaultFieldsOld && eq((DefaultFieldsOld)obj);
        }

        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// Null strings are rejected, so every stored element is a non-null string.
        /// </summary>
        public virtual DefaultFieldsOld @add(string elem)
        {
            SchemaException.ensure(elem != null);
            return new DefaultFieldsOld(arr.@add(elem));
        }

        /// <summary>
        /// Replaces the element at index i, with the same null check as add; index bounds are left
        /// to ObjectArray.
        /// </summary>
        public virtual DefaultFieldsOld put(int i, string elem)
        {
            SchemaException.ensure(elem != null);
            return new DefaultFieldsOld(arr.put(i, elem));
        }

        public virtual DefaultFieldsOld insert(int pos, string elem)
        {
            SchemaException.ensure(elem != null);
            return new DefaultFieldsOld(arr.insert(pos, elem));
        }

        public virtual DefaultFieldsOld @remove(int index)
        {
            return new DefaultFieldsOld(arr.@remove(index));
        }

        public virtual DefaultFieldsOld move(int oldpos, int newpos)
        {
            return new DefaultFieldsOld(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time through add, so an empty obj returns this very
        /// instance; for example, [a] concat [b, c] gives [a, b, c].
        /// </summary>
        public virtual DefaultFieldsOld concat(DefaultFieldsOld obj)
        {
            DefaultFieldsOld x = this;

            for (int i = 0; i < obj.size(); i++)
                x = x.@add(obj.@get(i));

            return x;
        }

        public virtual string @get(int ix)
        {
            // Elements go in only as strings through add, put or insert, so the cast back to
            // string matches what was stored.
            string res = VerifierFix.genCastToString(arr.@get(ix));

            return res;
        }

        public virtual int find(string elem)
        {
            return arr.find(elem);
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[");

            // The separator goes only between elements, so ["x", "y"] prints as [x, y] and an
            // empty list prints as []; strings are not quoted.
            for (int i = 0; i < size(); i++)
            {
                sb.Append(@get(i));
                if (i < size() - 1)
                    sb.Append(", ");
            }

            sb.Append("]");

            return sb.ToString();
        }

        public override int GetHashCode()
        {
            // Taken from arr, the same field Equals compares, so equal lists give equal hashes.
            return arr.GetHashCode();
        }
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new ElemsTraverser(this));
        }

        [JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }

        [JavaFlags(32)] [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")] [InnerAttribute]
        public class ElemsTraverser : ArrayTraverser
        {
            /// <summary>
            /// Starts at 0 and counts the elements already returned; hasNext compares it with the
            /// owner's size.
            /// </summary>
            private int position;

            [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            private DefaultFieldsOld owner;

            /// <summary>
            /// Each element is wrapped as a simple string value, so a reader sees a list of strings
            /// rather than nested records.
            /// </summary>
            public virtual SchemaTraverser next()
            {
                SchemaException.ensure(hasNext());
                position++;
                return new SchemaTraverser(SimpleVal.createString(owner.@get(position - 1)));
            }

            public virtual bool hasNext()
            {
                return position < owner.size();
            }

            public ElemsTraverser(DefaultFieldsOld a)
            {
                owner = a;
                ObjectImpl.getClass(a);
                position = 0;
            }
        }
        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Written by ElemsConstr through its owner reference, which replaces it with a longer
            /// list for each finished element.
            /// </summary>
            private DefaultFieldsOld constructed;
            /// <summary>
            /// Set only by ElemsConstr.done, and it guards both dispose and a second done.
            /// </summary>
            private bool isDone;

            [JavaFlags(2)]
            public Constr()
            {
                constructed = DefaultFieldsOld.EMPTY;
                isDone = false;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new ElemsConstr(this));
            }

            public virtual DefaultFieldsOld dispose()
            {
                SchemaException.ensure(isDone);

                return constructed;
            }

            [InnerAttribute]
            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            public class ElemsConstr : ArrayConstr
            {
                /// <summary>
                /// Null until the first element is opened; after that it holds the builder handed
                /// out last.
                /// </summary>
                private SimpleConstr nextOrNull;

                [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
                private Constr owner;

                /// <summary>
                /// Each element builder is a simple value builder; its result is read as a string
                /// and appended only when the next element starts or done runs, keeping the
                /// original order.
                /// </summary>
                private void disposePrevious()
                {
                    // The cast to object makes this a plain reference test on the builder.
                    if ((object)nextOrNull != null)
                        owner.constructed = owner.constructed.@add(nextOrNull.dispose().asString());
                }

                public virtual UntypedConstr nextElemConstr()
                {
                    disposePrevious();

                    // Each element gets a fresh simple builder, which the caller fills through the
                    // returned UntypedConstr.
                    nextOrNull = SimpleConstr.create();
                    return new UntypedConstr(nextOrNull);
                }

                /// <summary>
                /// done may run only once; the pending last element is appended before the list is
                /// marked finished, so an empty input yields EMPTY.
                /// </summary>
                public virtual void done()
                {
                    bool b = true;

                    // Fails if done already ran, so the last element cannot be appended twice.
                    SchemaException.ensure(owner.isDone != b);
                    disposePrevious();
                    owner.isDone = true;
                }

                public ElemsConstr(Constr a)
                {
                    owner = a;
                    ObjectImpl.getClass(a);
                    nextOrNull = null;
                }
            }
        }


    }
}
