/*
 * Represents a tagged value with four variants, numbered 0 to 3 as none, default, define and
 * unknownVariant, where only define carries a string payload. The three payloadless variants are
 * shared singletons, while define builds a fresh instance on each call, so comparisons go through
 * eq rather than reference identity. Constr builds an instance in steps through a VariantConstr
 * callback: pick a variant by name, call done, then take the result with dispose.
 * VariantTraverserImpl reads an instance back out by the same variant names, so a traversed value
 * can be rebuilt through a Constr.
 */
using genrap.fileformat.types.ufn;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using System.ComponentModel;
using System;
namespace genrap.fileformat.types.ufn
{
    public class BreakSymbolFormat : Object, ImmObject
    {
        #region type
        public static readonly Schema SCHEMA = new Schema(typeof(BreakSymbolFormat));
        public const String TYPE_NAME = "BreakSymbolFormat";
        /// <summary>
        /// Mixed into the hash of payloadless variants, and used in place of a computed hash that
        /// comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 1976512046;
        #endregion
        /// <summary>
        /// Lazily filled hash cache where zero means not yet computed; GetHashCode never stores
        /// zero, so each instance computes its hash at most once.
        /// </summary>
        private int _hash;
        /// <summary>
        /// Shared instances for the payloadless variants, so createNone, createDefault and
        /// createUnknownVariant return the same object on every call.
        /// </summary>
        private static readonly BreakSymbolFormat CONST_NONE = new BreakSymbolFormat(0);
        private static readonly BreakSymbolFormat CONST_DEFAULT = new BreakSymbolFormat(1);
        private static readonly BreakSymbolFormat CONST_UNKNOWNVARIANT = new BreakSymbolFormat(3);
        /// <summary>
        /// Variant number 0 to 3; every is* check and the traverser, constructor and hash logic
        /// branch on it.
        /// </summary>
        private readonly int _variant;
        /// <summary>
        /// Holds the define string, and is null for every other variant; eq and GetHashCode rely on
        /// that split.
        /// </summary>
        private readonly Object _value;
        private BreakSymbolFormat(int variant)
        {
            this._hash = 0;
            this._variant = variant;
            this._value = null;
        }
        /// <summary>
        /// Used only by createDefine, and the ensure call rejects a null payload, so define always
        /// has a non-null string.
        /// </summary>
        private BreakSymbolFormat(int variant, Object value)
        {
            this._hash = 0;
            SchemaException.ensure(value != null);
            this._variant = variant;
            this._value = value;
        }
        public static BreakSymbolFormat createNone()
        {
            return CONST_NONE;
        }
        public static BreakSymbolFormat createDefault()
        {
            return CONST_DEFAULT;
        }
        /// <summary>
        /// Returns a new object each time, so two defines with equal text are different references
        /// that eq still treats as equal.
        /// </summary>
        public static BreakSymbolFormat createDefine(string value)
        {
            return new BreakSymbolFormat(2, value);
        }
        public static BreakSymbolFormat createUnknownVariant()
        {
            return CONST_UNKNOWNVARIANT;
        }
        public virtual bool isNone()
        {
            return _variant == 0;
        }
        public virtual bool isDefault()
        {
            return _variant == 1;
        }
        public virtual bool isDefine()
        {
            return _variant == 2;
        }
        /// <summary>
        /// The ensure guard fails for any non-define variant, so callers test isDefine first.
        /// </summary>
        public virtual String asDefine()
        {
            SchemaException.ensure(isDefine());
            return ((String)_value);
        }
        public virtual bool isUnknownVariant()
        {
            return _variant == 3;
        }
        /// <summary>
        /// Walks the variant checks in order and returns quietly for the four known numbers; only a
        /// variant number outside 0 to 3 reaches the throw.
        /// </summary>
        public virtual void match()
        {
            if (isNone())
            {
            }
            else
            {
                if (isDefault())
                {
                }
                else
                {
                    if (isDefine())
                    {
                    }
                    else
                    {
                        if (isUnknownVariant())
                        {
                        }
                        else
                        {
                            throw ocean.common.Err.errM(this);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same walk as match, except that the define branch calls asDefine, which also runs its
        /// variant guard.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isNone())
            {
            }
            else
            {
                if (isDefault())
                {
                }
                else
                {
                    if (isDefine())
                    {
                        asDefine();
                    }
                    else
                    {
                        if (isUnknownVariant())
                        {
                        }
                        else
                        {
                            throw ocean.common.Err.errM(this);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Renders the variant name, with the payload in parentheses for define: createDefine("x")
        /// prints "define(x)".
        /// </summary>
        public override String ToString()
        {
            if (isNone())
            {
                return "none";
            }
            else
            {
                if (isDefault())
                {
                    return "default";
                }
                else
                {
                    if (isDefine())
                    {
                        return "define(" + asDefine() + ")";
                    }
                    else
                    {
                        if (isUnknownVariant())
                        {
                            return "unknownVariant";
                        }
                        else
                        {
                            throw SchemaException.err();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Equal when both have the same variant and either both payloads are null or they match by
        /// Equals. createDefine("a").eq(createDefine("a")) is true, and
        /// createNone().eq(createDefault()) is false because the variants differ.
        /// </summary>
        public virtual bool eq(BreakSymbolFormat obj)
        {
            bool b;
            if (obj == null)
            {
                b = false;
            }
            else
            {
                if (ReferenceEquals(this, obj))
                {
                    b = true;
                }
                else
                {
                    if (_variant == obj._variant)
                    {
                        if (_value == null)
                        {
                            if (obj._value == null)
                            {
                                b = true;
                            }
                            else
                            {
                                b = false;
                            }
                        }
                        else
                        {
                            if (obj._value != null)
                            {
                                if (_value.Equals(obj._value))
                                {
                                    b = true;
                                }
                                else
                                {
                                    b = false;
                                }
                            }
                            else
                            {
                                b = false;
                            }
                        }
                    }
                    else
                    {
                        b = false;
                    }
                }
            }
            return b;
        }
        public override bool Equals(Object obj)
        {
            bool b;
            // A null argument or any other type fails this type test and yields false.
            if (!(obj is genrap.fileformat.types.ufn.BreakSymbolFormat))
            {
                b = false;
            }
            else
            {
                if (eq(((genrap.fileformat.types.ufn.BreakSymbolFormat)obj)))
                {
                    b = true;
                }
                else
                {
                    b = false;
                }
            }
            return b;
        }
        public override int GetHashCode()
        {
            if (_hash == 0)
            {
                // Base value from the variant number: none gives 0*(0-79)+1601 = 1601, default
                // gives 1*(1-79)+1601 = 1523, define gives 1447 and unknownVariant gives 1373.
                int i = _variant * (_variant - 79) + 1601;
                {
                    // Define XORs in its string hash, while payloadless variants XOR in TYPE_HASH,
                    // so define hashes follow the string content.
                    if (_value != null)
                    {
                        i = i ^ (_value is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String)_value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(_value));
                    }
                    else
                    {
                        i = i ^ TYPE_HASH;
                    }
                }
                // A result of zero is replaced by TYPE_HASH so that the zero check above keeps
                // meaning not yet computed.
                _hash = i == 0 ? TYPE_HASH : i;
            }
            return _hash;
        }
        public virtual SchemaTraverser traverser()
        {
            SchemaTraverser r;
            // The traverser reads this instance through VariantTraverserImpl, which supplies the
            // variant name and any payload.
            r = new SchemaTraverser(new BreakSymbolFormat.VariantTraverserImpl(this));
            return r;
        }
        public static BreakSymbolFormat.Constr constructor()
        {
            BreakSymbolFormat.Constr r;
            r = new BreakSymbolFormat.Constr();
            return r;
        }
        /// <summary>
        /// One-shot builder: _chosen starts at -1, one variant is picked through VariantConstrImpl,
        /// done builds the result, then dispose returns it. Picking a second variant, calling done
        /// twice, or calling dispose before done fails an ensure check.
        /// </summary>
        public class Constr
        {
            /// <summary>
            /// Sub-builder for the define payload; it is set only when define is chosen and is read
            /// by done.
            /// </summary>
            private SimpleConstr _defineConstr;
            /// <summary>
            /// -1 until a variant is picked, then the same 0 to 3 numbering as BreakSymbolFormat.
            /// </summary>
            private int _chosen;
            private BreakSymbolFormat _resultOrNull;
            public Constr()
            {
                this._defineConstr = null;
                this._chosen = -1;
                this._resultOrNull = null;
            }
            public virtual UntypedConstr asUntyped()
            {
                UntypedConstr r;
                r = new UntypedConstr(new Constr.VariantConstrImpl(this));
                return r;
            }
            /// <summary>
            /// Fails until done has stored a result; it can then be called repeatedly and returns
            /// the same instance.
            /// </summary>
            public virtual BreakSymbolFormat dispose()
            {
                SchemaException.ensure(this._resultOrNull != null);
                return this._resultOrNull;
            }
            public class VariantConstrImpl : VariantConstr
            {
                [EditorBrowsable(EditorBrowsableState.Never)]
                private Constr _ths;
                /// <summary>
                /// Handles variants that take a payload, and define is the only one. It returns an
                /// UntypedConstr over a new SimpleConstr that the caller must fill before done. Any
                /// other name, including a payloadless one, throws.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(String variantName)
                {
                    SchemaException.ensure(this._ths._chosen == -1);
                    if (variantName.Equals("define"))
                    {
                        this._ths._chosen = 2;
                        this._ths._defineConstr = SimpleConstr.create();
                        return new UntypedConstr(this._ths._defineConstr);
                    }
                    throw SchemaException.err();
                }

                /// <summary>
                /// Handles payloadless variants by name; "define" is not accepted here and throws,
                /// as does any unknown name.
                /// </summary>
                public virtual void untypedVariantConstr(String variantName)
                {
                    SchemaException.ensure(this._ths._chosen == -1);
                    if (variantName.Equals("none"))
                    {
                        this._ths._chosen = 0;
                    }
                    else
                    {
                        if (variantName.Equals("default"))
                        {
                            this._ths._chosen = 1;
                        }
                        else
                        {
                            if (variantName.Equals("unknownVariant"))
                            {
                                this._ths._chosen = 3;
                            }
                            else
                            {
                                throw SchemaException.err();
                            }
                        }
                    }
                }

                /// <summary>
                /// Builds the result once, from whichever variant was picked; if no variant was
                /// picked, _chosen is still -1 and the default branch throws.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(this._ths._resultOrNull == null);
                    switch (this._ths._chosen)
                    {
                        case 0:
                            this._ths._resultOrNull = BreakSymbolFormat.createNone();
                            break;
                        case 1:
                            this._ths._resultOrNull = BreakSymbolFormat.createDefault();
                            break;
                        case 2:
                            // The payload is read from the sub-builder only at this point, so its
                            // string must be complete before done is called.
                            this._ths._resultOrNull = BreakSymbolFormat.createDefine(this._ths._defineConstr.dispose().asString());
                            break;
                        case 3:
                            this._ths._resultOrNull = BreakSymbolFormat.createUnknownVariant();
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }

                public VariantConstrImpl(Constr _ths)
                {
                    this._ths = _ths;
                }
            }
        }
        public class VariantTraverserImpl : VariantTraverser
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            private BreakSymbolFormat _ths;
            /// <summary>
            /// Returns a traverser over the define string as a simple string value, and null for
            /// the payloadless variants, so callers can tell from null that there is nothing to
            /// descend into.
            /// </summary>
            public virtual SchemaTraverser tryGetValue()
            {
                SchemaTraverser r;
                if (this._ths.isNone())
                {
                    r = null;
                }
                else
                {
                    if (this._ths.isDefault())
                    {
                        r = null;
                    }
                    else
                    {
                        if (this._ths.isDefine())
                        {
                            r = new SchemaTraverser(SimpleVal.createString(this._ths.asDefine()));
                        }
                        else
                        {
                            if (this._ths.isUnknownVariant())
                            {
                                r = null;
                            }
                            else
                            {
                                throw SchemaException.err();
                            }
                        }
                    }
                }
                return r;
            }

            /// <summary>
            /// Returns the same names that Constr accepts, which lets a name read here be passed
            /// straight back to typedVariantConstr or untypedVariantConstr.
            /// </summary>
            public virtual String getVariantName()
            {
                String r;
                if (this._ths.isNone())
                {
                    r = "none";
                }
                else
                {
                    if (this._ths.isDefault())
                    {
                        r = "default";
                    }
                    else
                    {
                        if (this._ths.isDefine())
                        {
                            r = "define";
                        }
                        else
                        {
                            if (this._ths.isUnknownVariant())
                            {
                                r = "unknownVariant";
                            }
                            else
                            {
                                throw SchemaException.err();
                            }
                        }
                    }
                }
                return r;
            }

            public VariantTraverserImpl(BreakSymbolFormat _ths)
            {
                this._ths = _ths;
            }
        }
    }
}
