/*
 * Holds parameter prompts as an immutable collection keyed by each prompt's name, stored in an
 * `ObjectRecord`. `put` and `remove` return new instances instead of changing this one. Equality
 * compares entries by key and value, and the hash is cached. `Constr` rebuilds a collection
 * element by element through repeated `put` calls, starting from `EMPTY`. `ElemTraverser` walks
 * the stored prompts in the map's iteration order.
 */
using System;
using System.Text;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;

namespace genrap.fileformat.types.document
{
    public class ParameterPrompts : ImmObject
    {
        private const int TYPE_HASH = 1180122054;

        /// <summary>
        /// Shared empty instance: `create` returns it and every `Constr` starts from it.
        /// </summary>
        public static readonly ParameterPrompts EMPTY = new ParameterPrompts();

        public static readonly Schema SCHEMA = new Schema(typeof(ParameterPrompts));

        public const string TYPE_NAME = "ParameterPrompts";

        private readonly ObjectRecord map;
        /// <summary>
        /// Lazily computed hash; 0 means not yet computed.
        /// </summary>
        private int HashCode;

        private ParameterPrompts(ObjectRecord map)
        {
            this.HashCode = 0;
            this.map = map;
        }

        private ParameterPrompts() : this(ObjectRecord.ZERO)
        {
        }

        public static ParameterPrompts create()
        {
            return EMPTY;
        }

        public virtual bool eq(ParameterPrompts obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this == obj)
            {
                return true;
            }

            // Unequal sizes end the comparison early. After that, every own prompt must be found
            // in `obj` under its name and be `eq` to it.
            if (this.map.size() != obj.map.size())
            {
                return false;
            }

            java.util.Iterator iter = this.map.iterator();

            while (iter.hasNext())
            {
                object value = ((ObjectRecord.Entry)iter.next()).value;
                ParamPrompt own = castElem(value);
                // Entries are keyed by the prompt's name, the same key `put` stores them under, so
                // each own value can be looked up by that name in the other collection.
                ParamPrompt other = obj.tryGet(this.getKey(own));
                if (other == null)
                {
                    return false;
                }

                if (!eqElem(own, other))
                {
                    return false;
                }
            }

            return true;
        }

        private static bool eqElem(ParamPrompt o1, ParamPrompt o2)
        {
            return o1 == null ? o2 == null : o2 != null && o1.eq(o2);
        }

        public override bool Equals(object obj)
        {
            return obj is ParameterPrompts ? this.eq((ParameterPrompts)obj) : false;
        }

        public virtual bool hasKey(string key)
        {
            return this.map.hasField(key);
        }

        private static ParamPrompt castElem(object obj)
        {
            return (ParamPrompt)obj;
        }

        public virtual ParamPrompt tryGet(string key)
        {
            // `eq` treats a null result from this lookup as a missing key.
            return (ParamPrompt)this.map.get(key);
        }

        /// <summary>
        /// Copies the stored prompts into a new array of length `size()`, in the map's iteration
        /// order.
        /// </summary>
        public virtual ParamPrompt[] getAll()
        {
            int count = this.map.size();
            ParamPrompt[] all = new ParamPrompt[count];
            int index = 0;
            java.util.Iterator iter = this.map.iterator();

            while (iter.hasNext())
            {
                object value = ((ObjectRecord.Entry)iter.next()).value;
                all[index++] = castElem(value);
            }

            return all;
        }

        public virtual int size()
        {
            return this.map.size();
        }

        public virtual ParameterPrompts put(ParamPrompt elem)
        {
            // Rejects a null prompt or a prompt whose name is null, since the name becomes the
            // key.
            SchemaException.ensure(elem != null && this.getKey(elem) != null);
            return new ParameterPrompts(this.map.put(this.getKey(elem), elem));
        }

        private string getKey(ParamPrompt elem)
        {
            return elem.getName();
        }

        public virtual ParameterPrompts remove(string key)
        {
            SchemaException.ensure(key != null);
            // Returns a new collection built from the map without `key`; this instance is
            // unchanged.
            return new ParameterPrompts(this.map.removeKey(key));
        }

        public override string ToString()
        {
            ParamPrompt[] all = this.getAll();
            StringBuilder text = new StringBuilder();
            text.Append("[");

            for (int i = 0; i < all.Length; ++i)
            {
                text.Append(all[i]);
                // No separator is added after the last element, so two prompts print as "[a, b]".
                if (i < this.size() - 1)
                {
                    text.Append(", ");
                }
            }

            text.Append("]");
            return text.ToString();
        }

        public override int GetHashCode()
        {
            if (this.HashCode == 0)
            {
                // Starts from 0, since the cache is empty here, and XORs in only the values'
                // hashes, not the keys. XOR makes the result independent of iteration order.
                // Strings are hashed with `StringImpl`, anything else with `ObjectImpl`.
                int result = this.HashCode;
                java.util.Iterator iter = this.map.iterator();

                while (iter.hasNext())
                {
                    object value = ((ObjectRecord.Entry)iter.next()).value;
                    result = result ^ (value is string ? StringImpl.hashCode((string)value) : ObjectImpl.hashCode(value));
                }

                // A zero XOR, such as for an empty collection, falls back to the type constant so
                // the cache still counts as filled.
                this.HashCode = result != 0 ? result : 1180122054;
            }

            return this.HashCode;
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new ParameterPrompts.ElemTraverser(this));
        }

        public static ParameterPrompts.Constr constructor()
        {
            return new ParameterPrompts.Constr();
        }

        /// <summary>
        /// Accumulates prompts into `constructed` through `put`; `dispose` hands out the result
        /// only after `done`.
        /// </summary>
        public class Constr
        {
            private ParameterPrompts constructed;
            private bool isDone;

            public Constr()
            {
                this.constructed = ParameterPrompts.EMPTY;
                this.isDone = false;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new ParameterPrompts.Constr.ElemConstr(this));
            }

            public virtual ParameterPrompts dispose()
            {
                SchemaException.ensure(this.isDone);
                return this.constructed;
            }

            public class ElemConstr : ArrayConstr
            {
                private ParamPrompt.Constr nextOrNull;
                private readonly ParameterPrompts.Constr owner;

                /// <summary>
                /// Finishes the pending prompt builder, if there is one, and adds its result to
                /// `constructed`.
                /// </summary>
                private void disposePrevious()
                {
                    if (this.nextOrNull != null)
                    {
                        this.owner.constructed = this.owner.constructed.put(this.nextOrNull.dispose());
                    }
                }

                /// <summary>
                /// Each prompt is finished only when the next one is started or `done` is called,
                /// so the last one depends on `done`.
                /// </summary>
                public virtual UntypedConstr nextElemConstr()
                {
                    this.disposePrevious();
                    this.nextOrNull = ParamPrompt.constructor();
                    return this.nextOrNull.asUntyped();
                }

                public virtual void done()
                {
                    // A second `done` fails; otherwise the pending prompt is added before the
                    // builder is marked complete.
                    SchemaException.ensure(this.owner.isDone ^ true);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                public ElemConstr(ParameterPrompts.Constr owner)
                {
                    this.owner = owner;
                    this.nextOrNull = null;
                }
            }
        }

        /// <summary>
        /// Takes the map's iterator once, at construction, and returns one prompt traverser per
        /// stored entry.
        /// </summary>
        public class ElemTraverser : ArrayTraverser
        {
            private java.util.Iterator iter;
            private ParameterPrompts owner;

            public virtual SchemaTraverser next()
            {
                // Advances the shared iterator and returns the traverser of that entry's prompt.
                object value = ((ObjectRecord.Entry)this.iter.next()).value;
                return ParameterPrompts.castElem(value).traverser();
            }

            public virtual bool hasNext()
            {
                return this.iter.hasNext();
            }

            public ElemTraverser(ParameterPrompts owner)
            {
                this.owner = owner;
                this.iter = this.owner.map.iterator();
            }
        }
    }
}
