/*
 * Holds an immutable enumeration-like value with four variants, none of which carries data: top
 * (0), bottom (1), middle (2) and unknownVariant (3). Each variant is a shared singleton returned
 * by its create method. The constructor is private and is called only for those four static
 * fields, so exactly four instances exist. The nested Constr lets a schema-driven reader pick a
 * variant by name and then obtain it through done and dispose. VariantTraverserImpl reports the
 * name back and never yields a nested value. Equality and hashing depend on the tag alone.
 */
using System;
using java.lang;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime;
namespace genrap.fileformat.types.document
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSVAlign : ImmObject
    {
        #region SCHEMA
        public static readonly Schema SCHEMA = new Schema(typeof(RSVAlign));
        #endregion

        #region ==================== постоянные инварианты ====================
        public const String TYPE_NAME = "RSVAlign";
        /// <summary>
        /// Mixed into every hash code: GetHashCode XORs it with a value derived from the tag.
        /// </summary>
        private const int TYPE_HASH = 55378384;
        #endregion

        #region ==================== данные ====================
        /// <summary>
        /// Tag from 0 to 3 and the only state, so two values with the same tag behave identically.
        /// </summary>
        private readonly int variant;
        #endregion

        #region ==================== общий конструктор ====================
        private RSVAlign(int variant)
        {
            this.variant = variant;
        }
        #endregion

        #region ==================== инварианты ====================
        /// <summary>
        /// These are the only calls to the private constructor. Each tag therefore has exactly one
        /// instance, and reference comparison agrees with eq.
        /// </summary>
        private static readonly RSVAlign CONST_TOP = new RSVAlign(0);
        private static readonly RSVAlign CONST_BOTTOM = new RSVAlign(1);
        private static readonly RSVAlign CONST_MIDDLE = new RSVAlign(2);
        private static readonly RSVAlign CONST_UNKNOWNVARIANT = new RSVAlign(3);
        #endregion

        #region ==================== порождающие функции ====================
        public static RSVAlign createTop()
        {
            return CONST_TOP;
        }

        public static RSVAlign createBottom()
        {
            return CONST_BOTTOM;
        }

        public static RSVAlign createMiddle()
        {
            return CONST_MIDDLE;
        }

        public static RSVAlign createUnknownVariant()
        {
            return CONST_UNKNOWNVARIANT;
        }
        #endregion

        #region ==================== проверки типа и деконструкторы ====================
        /// <summary>
        /// Throws for a tag outside 0 to 3.
        /// </summary>
        public virtual void match()
        {
            if (!isTop() && !isBottom() && !isMiddle() && !isUnknownVariant())
                throw ocean.common.Err.errM(this);
        }

        public virtual bool isTop()
        {
            return variant == 0;
        }
        public virtual bool isBottom()
        {
            return variant == 1;
        }
        public virtual bool isMiddle()
        {
            return variant == 2;
        }
        public virtual bool isUnknownVariant()
        {
            return variant == 3;
        }
        #endregion

        #region ==================== конструктор ====================
        /// <summary>
        /// Entry point for building an instance through the schema runtime; see Constr.
        /// </summary>
        [JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }

        /// <summary>
        /// Single-use builder. Select one variant by name through the adapter from asUntyped, call
        /// done, then read the result with dispose. Selecting twice or calling done twice fails a
        /// SchemaException check.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            #region ==================== конструктор ====================
            [JavaFlags(2)]
            public Constr()
            {
                // A value of -1 marks no selection, and done throws if it is still -1.
                this.chosen = -1;
                this.resultOrNull = null;
            }
            #endregion

            #region ==================== методы VariantConstr ====================
            /// <summary>
            /// Adapter driven by UntypedConstr. It writes into the enclosing Constr, so adapters
            /// from repeated asUntyped calls share one selection.
            /// </summary>
            [InnerAttribute]
            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            public class VariantConstrImpl : VariantConstr
            {
                [JavaFlags(32770)]
                [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
                private Constr outerThis;

                /// <summary>
                /// Always throws, because no variant here has a nested value to construct. Callers
                /// must use untypedVariantConstr.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(String variantName)
                {
                    throw SchemaException.err();
                }

                /// <summary>
                /// Maps a name to its tag. Names must match exactly; any other name throws,
                /// including one that differs only in case.
                /// </summary>
                public virtual void untypedVariantConstr(String variantName)
                {
                    SchemaException.ensure(outerThis.chosen == -1);
                    if (StringImpl.equals(variantName, "top"))
                        outerThis.chosen = 0;
                    else if (StringImpl.equals(variantName, "bottom"))
                        outerThis.chosen = 1;
                    else if (StringImpl.equals(variantName, "middle"))
                        outerThis.chosen = 2;
                    else if (StringImpl.equals(variantName, "unknownVariant"))
                        outerThis.chosen = 3;
                    else
                        throw SchemaException.err();
                }

                /// <summary>
                /// Turns the tag into the matching singleton. Example:
                /// untypedVariantConstr("middle") sets chosen to 2, so done stores createMiddle().
                /// </summary>
                public virtual void done()
                {
                    // Prevents a second call to done.
                    SchemaException.ensure(outerThis.resultOrNull == null);
                    switch (outerThis.chosen)
                    {
                        case 0:
                            outerThis.resultOrNull = RSVAlign.createTop();
                            break;
                        case 1:
                            outerThis.resultOrNull = RSVAlign.createBottom();
                            break;
                        case 2:
                            outerThis.resultOrNull = RSVAlign.createMiddle();
                            break;
                        case 3:
                            outerThis.resultOrNull = RSVAlign.createUnknownVariant();
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }

                public VariantConstrImpl(Constr a)
                {
                    this.outerThis = a;
                    if (a == null)
                        ObjectImpl.getClass(a);
                }
                [JavaFlags(4227073)]
                public override String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }

                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
            }
            #endregion

            #region ==================== методы по работе с результатом ====================
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new VariantConstrImpl(this));
            }

            /// <summary>
            /// Fails until done has run. Repeated calls return the same singleton.
            /// </summary>
            public virtual RSVAlign dispose()
            {
                SchemaException.ensure(this.resultOrNull != null);
                return resultOrNull;
            }
            [JavaFlags(4227073)]
            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            #endregion

            #region ==================== переменные ====================
            private int chosen;
            private RSVAlign resultOrNull;
            #endregion
        }
        #endregion

        #region ==================== стандартные методы ====================
        public override string ToString()
        {
            if (isTop())
                return "top";
            else if (isBottom())
                return "bottom";
            else if (isMiddle())
                return "middle";
            else if (isUnknownVariant())
                return "unknownVariant";
            else
                throw SchemaException.err();
        }

        public virtual bool eq(RSVAlign obj)
        {
            // Compares tags only. Since each tag has a single instance, this gives the same answer
            // as reference equality for values of this class.
            return obj != null && (this.variant == obj.variant);
        }

        public override bool Equals(Object obj)
        {
            return obj is RSVAlign && eq((RSVAlign)obj);
        }

        public override int GetHashCode()
        {
            // Because + binds tighter than ^, this is (variant*(variant-79)+1601) XOR TYPE_HASH.
            // Before the XOR, top gives 1601, bottom gives 1*(1-79)+1601 = 1523, middle 1447 and
            // unknownVariant 1373. XOR with one constant keeps them distinct, so all four hashes
            // differ.
            return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        #endregion

        #region ==================== traverser ====================
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new VariantTraverserImpl(this));
        }
        #endregion

        [InnerAttribute]
        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        public class VariantTraverserImpl : VariantTraverser
        {
            [JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            private RSVAlign outerThis;
            /// <summary>
            /// Always returns null, because no variant has a nested value.
            /// </summary>
            public virtual SchemaTraverser tryGetValue()
            {
                return null;
            }

            /// <summary>
            /// Returns the names untypedVariantConstr accepts, so a traversed value can be rebuilt
            /// from its name.
            /// </summary>
            public virtual String getVariantName()
            {
                if (outerThis.isTop())
                    return "top";
                else if (outerThis.isBottom())
                    return "bottom";
                else if (outerThis.isMiddle())
                    return "middle";
                else if (outerThis.isUnknownVariant())
                    return "unknownVariant";
                else
                    throw SchemaException.err();
            }

            public VariantTraverserImpl(RSVAlign a)
            {
                this.outerThis = a;
                if (a == null)
                    ObjectImpl.getClass(a);
            }
            [JavaFlags(4227073)]
            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
        }
    }
}
