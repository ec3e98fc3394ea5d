/*
 * Models a calendar choice as one of three fixed tags: gregorian, persian or unknownVariant. Each
 * tag is one shared instance. Values come from the create methods or are built by name.
 * constructor() returns a fresh Constr, asUntyped wraps it in a VariantConstrImpl that records one
 * chosen tag, done turns that tag into the shared instance, and dispose hands it back. Reading
 * goes the other way: traverser() wraps the instance in a VariantTraverserImpl. Its getVariantName
 * yields the same names the builder accepts, so a name read out can be fed back in to rebuild an
 * equal value.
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
    /// Immutable tag with variants gregorian (0), persian (1) and unknownVariant (2); none carries
    /// a value.
    /// </summary>
    public class CalendarKind : Object, ImmObject
    {
        #region type
        public static readonly Schema SCHEMA = new Schema(typeof(CalendarKind));
        public const String TYPE_NAME = "CalendarKind";
        /// <summary>
        /// GetHashCode xors this into every hash, so each hash depends on the type as well as on
        /// the tag number.
        /// </summary>
        private const int TYPE_HASH = -188600302;
        #endregion
        /// <summary>
        /// Each variant is a single shared instance returned by its create method.
        /// </summary>
        private static readonly CalendarKind CONST_GREGORIAN = new CalendarKind(0);
        private static readonly CalendarKind CONST_PERSIAN = new CalendarKind(1);
        private static readonly CalendarKind CONST_UNKNOWNVARIANT = new CalendarKind(2);
        /// <summary>
        /// This is the only state, and it is readonly. An instance keeps its tag for life, which is
        /// what lets the create methods hand the same object to every caller.
        /// </summary>
        private readonly int _variant;
        /// <summary>
        /// The three static fields above call this with 0, 1 and 2. The is methods, ToString and
        /// getVariantName all test for exactly those numbers.
        /// </summary>
        private CalendarKind(int variant)
        {
            this._variant = variant;
        }
        public static CalendarKind createGregorian()
        {
            return CONST_GREGORIAN;
        }
        public static CalendarKind createPersian()
        {
            return CONST_PERSIAN;
        }
        public static CalendarKind createUnknownVariant()
        {
            return CONST_UNKNOWNVARIANT;
        }
        /// <summary>
        /// Checks that the tag is one of the three known variants; any other tag throws.
        /// </summary>
        public virtual void match()
        {
            if (isGregorian())
            {
            }
            else
            {
                if (isPersian())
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
        public virtual bool isGregorian()
        {
            return _variant == 0;
        }
        public virtual bool isPersian()
        {
            return _variant == 1;
        }
        public virtual bool isUnknownVariant()
        {
            return _variant == 2;
        }
        /// <summary>
        /// Returns the same lowercase names that getVariantName reports and that
        /// untypedVariantConstr accepts.
        /// </summary>
        public override String ToString()
        {
            if (isGregorian())
            {
                return "gregorian";
            }
            else
            {
                if (isPersian())
                {
                    return "persian";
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
        /// Compares tags only, since there is no payload.
        /// </summary>
        public virtual bool eq(CalendarKind obj)
        {
            bool b;
            // A null argument gives false rather than throwing.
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
            // The is test is false for null and for any other type, so comparing with null or with
            // a CurrencyPos gives false without reaching eq.
            if (!(obj is genrap.fileformat.types.ufn.CalendarKind))
            {
                b = false;
            }
            else
            {
                if (eq(((genrap.fileformat.types.ufn.CalendarKind)obj)))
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
            // The hash is recomputed on every call with no cache, and equal tags give equal
            // hashes, as Equals requires. For example, tag 2 seeds 2 * (2 - 79) + 1601 = 1447
            // before the xor with TYPE_HASH.
            int r;
            // The ^ binds looser than +, so the seed is built first and then mixed with TYPE_HASH,
            // e.g. tag 1 gives 1 * (1 - 79) + 1601 = 1523 before the xor.
            r = _variant * (_variant - 79) + 1601 ^ (TYPE_HASH == 0 ? 0 : TYPE_HASH);
            return r;
        }
        public virtual SchemaTraverser traverser()
        {
            SchemaTraverser r;
            // Each call makes a new traverser over this instance; the traverser reads the tag but
            // never changes it.
            r = new SchemaTraverser(new CalendarKind.VariantTraverserImpl(this));
            return r;
        }
        public static CalendarKind.Constr constructor()
        {
            // Returns a new builder on each call, starting with no tag chosen and no result.
            return new CalendarKind.Constr();
        }
        /// <summary>
        /// One-shot builder: pick one variant name, call done once, then dispose returns the shared
        /// instance.
        /// </summary>
        public class Constr
        {
            /// <summary>
            /// Holds -1 until a name is accepted, then the tag number 0, 1 or 2 that done maps to a
            /// create method.
            /// </summary>
            private int _chosen;
            /// <summary>
            /// Stays null until done succeeds, so done and dispose both test it to tell whether
            /// building has finished.
            /// </summary>
            private CalendarKind _resultOrNull;
            public Constr()
            {
                this._chosen = -1;
                this._resultOrNull = null;
            }
            public virtual UntypedConstr asUntyped()
            {
                UntypedConstr r;
                // Each call makes a new VariantConstrImpl, but all of them write into this same
                // Constr. A choice made through any of them uses up the single allowed choice.
                r = new UntypedConstr(new Constr.VariantConstrImpl(this));
                return r;
            }
            public virtual CalendarKind dispose()
            {
                // Fails until done has run; after that, every call returns the same shared
                // instance.
                SchemaException.ensure(this._resultOrNull != null);
                return this._resultOrNull;
            }
            public class VariantConstrImpl : VariantConstr
            {
                [EditorBrowsable(EditorBrowsableState.Never)]
                private Constr _ths;
                /// <summary>
                /// No variant carries a value, so every name is rejected here.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(String variantName)
                {
                    // Throws without reading or changing _chosen, so the builder can still take a
                    // name afterwards.
                    throw SchemaException.err();
                }

                public virtual void untypedVariantConstr(String variantName)
                {
                    // A second variant choice on the same builder fails.
                    SchemaException.ensure(this._ths._chosen == -1);
                    // Names are compared exactly and case-sensitively. A null name throws from
                    // Equals. An unrecognized name throws while _chosen stays -1, so a valid name
                    // can still be given afterwards.
                    if (variantName.Equals("gregorian"))
                    {
                        this._ths._chosen = 0;
                    }
                    else
                    {
                        if (variantName.Equals("persian"))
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
                    // Fails if done has already produced a result.
                    SchemaException.ensure(this._ths._resultOrNull == null);
                    // Example: untypedVariantConstr("persian") sets _chosen to 1, so done stores
                    // createPersian() and dispose returns that shared instance. If no name was
                    // chosen, _chosen is still -1 and the default case throws. _resultOrNull then
                    // stays null, so a name can be chosen and done called again.
                    switch (this._ths._chosen)
                    {
                        case 0:
                            this._ths._resultOrNull = CalendarKind.createGregorian();
                            break;
                        case 1:
                            this._ths._resultOrNull = CalendarKind.createPersian();
                            break;
                        case 2:
                            this._ths._resultOrNull = CalendarKind.createUnknownVariant();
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
            private CalendarKind _ths;
            /// <summary>
            /// Always null because no variant has a value to traverse.
            /// </summary>
            public virtual SchemaTraverser tryGetValue()
            {
                return null;
            }

            public virtual String getVariantName()
            {
                String r;
                if (this._ths.isGregorian())
                {
                    r = "gregorian";
                }
                else
                {
                    if (this._ths.isPersian())
                    {
                        r = "persian";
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

            public VariantTraverserImpl(CalendarKind _ths)
            {
                // Keeps a reference to the instance, not a copy of its name; because the tag is
                // readonly, the reported name cannot change later.
                this._ths = _ths;
            }
        }
    }
}
