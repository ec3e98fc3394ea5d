/*
 * Represents a position as one of three fixed tags: before, after or unknownVariant. Each tag is a
 * single shared instance with no payload. A caller gets a value from a create method, or builds
 * one by name: constructor() gives a new Constr, asUntyped wraps it so untypedVariantConstr can
 * record one tag, done maps that tag to the shared instance, and dispose returns it. traverser()
 * exposes the tag through VariantTraverserImpl, whose names match those the builder accepts, so
 * values round-trip through their names.
 */
using genrap.fileformat.types.ufn;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using System.ComponentModel;
using System;
namespace genrap.fileformat.types.ufn
{
    /// <summary>
    /// Immutable tag telling whether the currency sign goes before (0) or after (1) the amount,
    /// plus unknownVariant (2); no payload.
    /// </summary>
    public class CurrencyPos : Object, ImmObject
    {
        #region type
        public static readonly Schema SCHEMA = new Schema(typeof(CurrencyPos));
        public const String TYPE_NAME = "CurrencyPos";
        /// <summary>
        /// Every hash from GetHashCode is xored with this, so the result depends on the type and
        /// not only on the tag number.
        /// </summary>
        private const int TYPE_HASH = -2040484765;
        #endregion
        /// <summary>
        /// Each variant is a single shared instance returned by its create method.
        /// </summary>
        private static readonly CurrencyPos CONST_BEFORE = new CurrencyPos(0);
        private static readonly CurrencyPos CONST_AFTER = new CurrencyPos(1);
        private static readonly CurrencyPos CONST_UNKNOWNVARIANT = new CurrencyPos(2);
        /// <summary>
        /// The sole state, readonly and set once in the constructor. This is why one instance per
        /// tag can be handed to all callers.
        /// </summary>
        private readonly int _variant;
        /// <summary>
        /// Called only by the three static fields, with 0, 1 and 2, the numbers the is methods test
        /// for.
        /// </summary>
        private CurrencyPos(int variant)
        {
            this._variant = variant;
        }
        public static CurrencyPos createBefore()
        {
            return CONST_BEFORE;
        }
        public static CurrencyPos createAfter()
        {
            return CONST_AFTER;
        }
        public static CurrencyPos createUnknownVariant()
        {
            return CONST_UNKNOWNVARIANT;
        }
        /// <summary>
        /// Checks that the tag is one of the three known variants; any other tag throws.
        /// </summary>
        public virtual void match()
        {
            if (isBefore())
            {
            }
            else
            {
                if (isAfter())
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
        public virtual bool isBefore()
        {
            return _variant == 0;
        }
        public virtual bool isAfter()
        {
            return _variant == 1;
        }
        public virtual bool isUnknownVariant()
        {
            return _variant == 2;
        }
        /// <summary>
        /// The names here are the same ones getVariantName returns and untypedVariantConstr
        /// accepts.
        /// </summary>
        public override String ToString()
        {
            if (isBefore())
            {
                return "before";
            }
            else
            {
                if (isAfter())
                {
                    return "after";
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
        /// <summary>
        /// Compares tags only; null never equals an instance.
        /// </summary>
        public virtual bool eq(CurrencyPos obj)
        {
            bool b;
            // Null is treated as unequal instead of causing an exception.
            if (obj == null)
            {
                b = false;
            }
            else
            {
                if (_variant == obj._variant)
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
        public override bool Equals(Object obj)
        {
            bool b;
            // A null argument or an object of another type fails the is test, so the result is
            // false before eq is called.
            if (!(obj is genrap.fileformat.types.ufn.CurrencyPos))
            {
                b = false;
            }
            else
            {
                if (eq(((genrap.fileformat.types.ufn.CurrencyPos)obj)))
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
            // Nothing is cached; the hash is derived from the tag on each call, so equal tags
            // always hash alike. For example, tag 1 seeds 1 * (1 - 79) + 1601 = 1523 before the
            // xor.
            int r;
            // The seed is computed before the xor with TYPE_HASH, e.g. tag 0 gives 0 * (0 - 79) +
            // 1601 = 1601.
            r = _variant * (_variant - 79) + 1601 ^ (TYPE_HASH == 0 ? 0 : TYPE_HASH);
            return r;
        }
        public virtual SchemaTraverser traverser()
        {
            SchemaTraverser r;
            // A new traverser is made per call, and it only reads the tag of this instance.
            r = new SchemaTraverser(new CurrencyPos.VariantTraverserImpl(this));
            return r;
        }
        public static CurrencyPos.Constr constructor()
        {
            // Each call returns an independent builder with no tag chosen yet.
            return new CurrencyPos.Constr();
        }
        /// <summary>
        /// One-shot builder: choose one variant by name, call done once, then read it with dispose.
        /// </summary>
        public class Constr
        {
            /// <summary>
            /// -1 means nothing chosen; otherwise it holds 0, 1 or 2, which done turns into the
            /// matching shared instance.
            /// </summary>
            private int _chosen;
            /// <summary>
            /// Null until done succeeds; done refuses to run twice and dispose refuses to run early
            /// by testing it.
            /// </summary>
            private CurrencyPos _resultOrNull;
            public Constr()
            {
                this._chosen = -1;
                this._resultOrNull = null;
            }
            public virtual UntypedConstr asUntyped()
            {
                UntypedConstr r;
                // Every VariantConstrImpl made here shares this Constr's fields, so the one-choice
                // limit spans all of them.
                r = new UntypedConstr(new Constr.VariantConstrImpl(this));
                return r;
            }
            public virtual CurrencyPos dispose()
            {
                // dispose can be called repeatedly once done has run, and it returns the same
                // shared instance each time.
                SchemaException.ensure(this._resultOrNull != null);
                return this._resultOrNull;
            }
            public class VariantConstrImpl : VariantConstr
            {
                [EditorBrowsable(EditorBrowsableState.Never)]
                private Constr _ths;
                /// <summary>
                /// No variant takes a value, so any call throws.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(String variantName)
                {
                    // The call leaves _chosen untouched, so the builder remains usable after this
                    // failure.
                    throw SchemaException.err();
                }

                public virtual void untypedVariantConstr(String variantName)
                {
                    // The variant can be chosen only once per builder.
                    SchemaException.ensure(this._ths._chosen == -1);
                    // Matching is exact and case-sensitive. A null name throws from Equals, and
                    // any other unknown name throws with _chosen still -1, so the builder can
                    // still be given a valid name.
                    if (variantName.Equals("before"))
                    {
                        this._ths._chosen = 0;
                    }
                    else
                    {
                        if (variantName.Equals("after"))
                        {
                            this._ths._chosen = 1;
                        }
                        else
                        {
                            if (variantName.Equals("unknownVariant"))
                            {
                                this._ths._chosen = 2;
                            }
                            else
                            {
                                throw SchemaException.err();
                            }
                        }
                    }
                }

                public virtual void done()
                {
                    // done may succeed only once per builder.
                    SchemaException.ensure(this._ths._resultOrNull == null);
                    // Example: after untypedVariantConstr("after"), _chosen is 1, so done stores
                    // createAfter(). Calling done with no name chosen hits the default case with
                    // -1 and throws, leaving _resultOrNull null so the builder can still be
                    // completed.
                    switch (this._ths._chosen)
                    {
                        case 0:
                            this._ths._resultOrNull = CurrencyPos.createBefore();
                            break;
                        case 1:
                            this._ths._resultOrNull = CurrencyPos.createAfter();
                            break;
                        case 2:
                            this._ths._resultOrNull = CurrencyPos.createUnknownVariant();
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
            private CurrencyPos _ths;
            /// <summary>
            /// Always null; these variants have no value to traverse.
            /// </summary>
            public virtual SchemaTraverser tryGetValue()
            {
                return null;
            }

            public virtual String getVariantName()
            {
                String r;
                if (this._ths.isBefore())
                {
                    r = "before";
                }
                else
                {
                    if (this._ths.isAfter())
                    {
                        r = "after";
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
                return r;
            }

            public VariantTraverserImpl(CurrencyPos _ths)
            {
                // Holds the instance itself; since its tag is readonly, the name reported never
                // changes.
                this._ths = _ths;
            }
        }
    }
}
