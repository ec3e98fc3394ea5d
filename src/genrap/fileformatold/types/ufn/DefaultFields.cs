/*
 * Holds an immutable, ordered list of DefaultField values on top of an ObjectArray: every editing
 * method wraps the array operation's result in a new DefaultFields and never changes the
 * receiver's field. Reading goes through get, size, find and ElemsTraverser, which walks elements
 * in index order and returns each one's own traverser. Building goes through Constr and its
 * ElemsConstr, which append each element only when the next one is requested or done is called.
 * Constr.dispose returns the list only after done.
 */
using System;
using System.Text;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;
using System.ComponentModel;
using schema.runtime;

namespace genrap.fileformatold.types.ufn
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DefaultFields : ImmObject
    {
        /// <summary>
        /// Shared empty instance, which Constr starts from.
        /// </summary>
        public static readonly DefaultFields EMPTY = new DefaultFields();
        public static readonly Schema SCHEMA = new Schema(typeof(DefaultFields));

        public const string TYPE_NAME = "DefaultFields";
        /// <summary>
        /// Readonly backing array, so every edit yields a new wrapper around whatever the array
        /// operation returns.
        /// </summary>
        private readonly ObjectArray arr;

        private DefaultFields(ObjectArray arr)
        {
            this.arr = arr;
        }

        public DefaultFields()
            : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Compares only the backing arrays, and a null obj throws on the field access; Equals
        /// screens out null and other types with its type test first.
        /// </summary>
        public virtual bool eq(DefaultFields obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return obj is DefaultFields && eq((DefaultFields)obj);
        }

        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// Null elements are rejected here and in put and insert, so lists edited through these
        /// methods hold no nulls.
        /// </summary>
        public virtual DefaultFields @add(DefaultField elem)
        {
            SchemaException.ensure(elem != null);
            return new DefaultFields(arr.@add(elem));
        }

        public virtual DefaultFields put(int i, DefaultField elem)
        {
            SchemaException.ensure(elem != null);
            return new DefaultFields(arr.put(i, elem));
        }

        public virtual DefaultFields insert(int pos, DefaultField elem)
        {
            SchemaException.ensure(elem != null);
            return new DefaultFields(arr.insert(pos, elem));
        }

        public virtual DefaultFields @remove(int index)
        {
            return new DefaultFields(arr.@remove(index));
        }

        public virtual DefaultFields move(int oldpos, int newpos)
        {
            return new DefaultFields(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time through add, so each one passes the null check; an
        /// empty obj returns this same instance.
        /// </summary>
        public virtual DefaultFields concat(DefaultFields obj)
        {
            DefaultFields x = this;

            for (int i = 0; i < obj.size(); i++)
                x = x.@add(obj.@get(i));

            return x;
        }

        public virtual DefaultField @get(int ix)
        {
            DefaultField res = (DefaultField)arr.@get(ix);

            return res;
        }

        public virtual int find(DefaultField elem)
        {
            return arr.find(elem);
        }

        /// <summary>
        /// Example: elements a and b give "[a, b]", because the separator is skipped after the last
        /// index; an empty list gives "[]".
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[");

            for (int i = 0; i < size(); i++)
            {
                sb.Append(@get(i));
                if (i < size() - 1)
                    sb.Append(", ");
            }

            sb.Append("]");

            return sb.ToString();
        }

        /// <summary>
        /// Delegates to the array, so lists that eq finds equal by array equality also hash the
        /// same.
        /// </summary>
        public override int GetHashCode()
        {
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

        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Grows by one element each time ElemsConstr folds in a finished element constructor.
            /// </summary>
            private DefaultFields constructed;
            private bool isDone;

            [JavaFlags(2)]
            public Constr()
            {
                constructed = DefaultFields.EMPTY;
                isDone = false;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new ElemsConstr(this));
            }

            public virtual DefaultFields dispose()
            {
                SchemaException.ensure(isDone);

                return constructed;
            }

            [JavaFlags(32)]
            [InnerAttribute]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            public class ElemsConstr : ArrayConstr
            {
                /// <summary>
                /// Constructor of the element being filled, or null before the first request; its
                /// result is appended only once the caller moves on.
                /// </summary>
                private DefaultField.Constr nextOrNull;

                [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
                private Constr owner;

                /// <summary>
                /// Calls dispose on the pending element constructor, so that element must be fully
                /// built before nextElemConstr or done is called again.
                /// </summary>
                private void disposePrevious()
                {
                    if (nextOrNull != null)
                        owner.constructed = owner.constructed.@add(nextOrNull.dispose());
                }

                public virtual UntypedConstr nextElemConstr()
                {
                    disposePrevious();

                    nextOrNull = DefaultField.constructor();
                    return nextOrNull.asUntyped();
                }

                public virtual void done()
                {
                    bool b = true;

                    // Rejects a second done, which would otherwise append the last element twice,
                    // since nextOrNull is not cleared.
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

        [JavaFlags(32)]
        [InnerAttribute]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        public class ElemsTraverser : ArrayTraverser
        {
            private int position;

            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private DefaultFields owner;

            /// <summary>
            /// Advances before reading, so position - 1 is the element just passed. Example: with
            /// two elements, calls return the traversers of get(0) and then get(1), and a third
            /// call fails the hasNext check.
            /// </summary>
            public virtual SchemaTraverser next()
            {
                SchemaException.ensure(hasNext());
                position++;
                return owner.@get(position - 1).traverser();
            }

            public virtual bool hasNext()
            {
                return position < owner.size();
            }

            public ElemsTraverser(DefaultFields a)
            {
                owner = a;
                ObjectImpl.getClass(a);
                position = 0;
            }
        }
    }
}
