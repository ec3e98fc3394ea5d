/*
 * Holds one chart background as an immutable tagged union: a Color, a Gradient, an RSChartImage,
 * or a payload-free unknownVariant. The variant is stored as an int code from 0 to 3 and the
 * payload in an untyped value field. The static constructor registers a sealed Schema that
 * declares those four variants with TypeSystem. The create and mk factories build instances, and
 * the is/as pairs read them back; each as method throws SchemaException on the wrong variant.
 * Constr builds an instance by variant name, and VariantTraverserImpl exposes the variant name and
 * a traverser over the payload.
 */
using genrap.fileformat.types.@base;
using schema.runtime.datatypes;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using System;
using System.ComponentModel;
using schema.runtime.accessors.types;
using schema.runtime.err;
using genrap.fileformat.types;
using ocean.common;
using schema.runtime.types;
namespace genrap.fileformat.types.document
{

	/// <summary>
	/// Schema type 'RSVChartBackground'.
	/// </summary>
	public class RSVChartBackground
		: ImmObject
	{
        /// <summary>
        /// Shared schema descriptor, assigned once in the static constructor and sealed before it
        /// is registered.
        /// </summary>
        public static readonly Schema SCHEMA;
        static RSVChartBackground()
        {
            SCHEMA = new Schema();
            // Variants are declared in the order color, gradient, image, unknownVariant, which
            // matches the int codes 0 to 3 used throughout this class; unknownVariant gets an
            // empty Schema because it carries no payload.
            SCHEMA.setType(TYPE_NAME).added(ProductType.GENRAP).setBinding(typeof(RSVChartBackground)).setComponentType().variant("color", Color.SCHEMA).variant("gradient", Gradient.SCHEMA).variant("image", RSChartImage.SCHEMA).variant("unknownVariant", new Schema());
            // Sealing comes before registration, so the descriptor is complete when TypeSystem
            // receives it.
            SCHEMA.seal();
            TypeSystem.register(SCHEMA);
        }
        /// <summary>
		/// Java type to lookup schema by.
		/// </summary>
		public const string TYPE_NAME = "RSVChartBackground";
        /// <summary>
		/// Type code to disinguish this schema type.
		/// </summary>
		const int TYPE_HASH = -1759447881;
        /// <summary>
		/// Cached hashcode.
		/// </summary>
		int hash;
        /// <summary>
        /// Single shared instance for the payload-free unknownVariant, so createUnknownVariant
        /// never allocates and every unknownVariant value is this same object.
        /// </summary>
        private static readonly RSVChartBackground CONST_UNKNOWNVARIANT = new RSVChartBackground(3);
        /// <summary>
        /// Variant code: 0 color, 1 gradient, 2 image, 3 unknownVariant; any other code makes
        /// ToString, match and the traverser throw.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload for codes 0 to 2, stored as object and cast back by the matching as method; null
        /// only for unknownVariant.
        /// </summary>
        private readonly object value;
        /// <summary>
        /// Payload-free constructor, used only for the shared unknownVariant instance.
        /// </summary>
        private RSVChartBackground(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        /// <summary>
        /// SchemaException.ensure rejects a null value, so a color, gradient or image instance
        /// always carries a payload and the null branches in eq and GetHashCode apply only to
        /// unknownVariant.
        /// </summary>
        private RSVChartBackground(int variant, object value)
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        /// <summary>
        /// Stores the given reference and allocates a new instance on every call, so two equal
        /// colours give distinct objects that eq still treats as equal through the payload's
        /// Equals.
        /// </summary>
        public static RSVChartBackground createColor(Color value)
        {
            return new RSVChartBackground(0, (object)value);
        }
        public static RSVChartBackground createGradient(Gradient value)
        {
            return new RSVChartBackground(1, (object)value);
        }
        public static RSVChartBackground createImage(RSChartImage value)
        {
            return new RSVChartBackground(2, (object)value);
        }
        public static RSVChartBackground createUnknownVariant()
        {
            return RSVChartBackground.CONST_UNKNOWNVARIANT;
        }
        /// <summary>
        /// Convenience form that builds the Gradient payload from two colour strings via
        /// Gradient.create, then wraps it as variant 1.
        /// </summary>
        public static RSVChartBackground mkGradient(String color1, String color2)
        {
            return RSVChartBackground.createGradient(Gradient.create(color1, color2));
        }
        /// <summary>
        /// Convenience form that builds the RSChartImage from its size and binary data via
        /// RSChartImage.create, then wraps it as variant 2.
        /// </summary>
        public static RSVChartBackground mkImage(int width, int heigth, SchemaBinary data)
        {
            return RSVChartBackground.createImage(RSChartImage.create(width, heigth, data));
        }
        public bool isColor()
        {
            return variant == 0;
        }
        /// <summary>
        /// Guarded accessor that throws SchemaException unless the variant is color, so callers
        /// test isColor first; asGradient and asImage follow the same rule.
        /// </summary>
        public Color asColor()
        {
            SchemaException.ensure(isColor());
            return (Color)value;
        }
        public bool isGradient()
        {
            return variant == 1;
        }
        public Gradient asGradient()
        {
            SchemaException.ensure(isGradient());
            return (Gradient)value;
        }
        public bool isImage()
        {
            return variant == 2;
        }
        public RSChartImage asImage()
        {
            SchemaException.ensure(isImage());
            return (RSChartImage)value;
        }
        public bool isUnknownVariant()
        {
            return variant == 3;
        }
        /// <summary>
        /// Throws Err.errM for any variant code outside 0 to 3.
        /// </summary>
        public void match()
        {
            if (isColor())
            {
            }
            else if (isGradient())
            {
            }
            else if (isImage())
            {
            }
            else if (isUnknownVariant())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }
        /// <summary>
        /// Like match, but also calls the as accessor of the current payload variant, which checks
        /// the code and casts the payload.
        /// </summary>
        public void matchUnpack()
        {
            if (isColor())
            {
                asColor();
            }
            else if (isGradient())
            {
                asGradient();
            }
            else if (isImage())
            {
                asImage();
            }
            else if (isUnknownVariant())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }
        /// <summary>
        /// Payload variants print as name(payload) using the payload's own ToString, while
        /// unknownVariant prints as its bare name; a code outside 0 to 3 throws SchemaException.
        /// </summary>
        public override String ToString()
        {
            if (variant == 0)
            {
                return "color" + "(" + asColor() + ")";
            }
            else
            {
                if (variant == 1)
                {
                    return "gradient" + "(" + asGradient() + ")";
                }
                else
                {
                    if (variant == 2)
                    {
                        return "image" + "(" + asImage() + ")";
                    }
                    else
                    {
                        if (variant == 3)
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
        /// Two values are equal when their variant codes match and their payloads are both null or
        /// equal by the payload's Equals; the reference check short-cuts comparison with itself.
        /// </summary>
        public bool eq(RSVChartBackground obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (((object)this == (object)obj))
            {
                return true;
            }
            return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
        }
        public override bool Equals(Object obj)
        {
            return obj is RSVChartBackground && eq((RSVChartBackground)obj);
        }
        /// <summary>
        /// Computes the hash lazily and caches it, with 0 meaning not yet computed; the stored
        /// value is never 0 because a computed 0 is replaced by TYPE_HASH.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // The seed comes from the variant code: variant 0 gives 1601, 1 gives 1523 (1 *
                // -78 + 1601), 2 gives 1447 and 3 gives 1373.
                int k = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    object o;
                    o = value;
                    // Mixes the payload's hash into the seed by XOR.
                    k = k ^ (!(o is String) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(o) : com.ms.vjsharp.lang.StringImpl.hashCode((String)o));
                }
                else
                {
                    // Only unknownVariant reaches this branch, so its hash is 1373 XOR TYPE_HASH.
                    k ^= TYPE_HASH;
                }
                hash = k != 0 ? k : TYPE_HASH;
            }
            return hash;
        }
        /// <summary>
        /// Exposes this value to schema-generic walkers through VariantTraverserImpl.
        /// </summary>
        public SchemaTraverser traverser()
        {
            return new SchemaTraverser(new VariantTraverserImpl(this));
        }
        /// <summary>
        /// Starts a fresh builder; Constr describes the order in which its methods must be called.
        /// </summary>
        public static Constr constructor()
        {
            return new Constr();
        }
        /// <summary>
        /// Returns a shallow copy from object.MemberwiseClone after the ObjectImpl.clone call, so
        /// the copy shares the payload and the cached hash.
        /// </summary>
        public Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
		/// <summary>
		/// Mutable builder for reading by variant name. asUntyped yields a VariantConstrImpl, on
		/// which exactly one of typedVariantConstr or untypedVariantConstr picks the variant. The
		/// caller fills the nested constructor that the pick returns, then done assembles the
		/// result and dispose hands it out.
		/// </summary>
		public class Constr
		{
            /// <summary>
            /// Nested builders; only the one for the chosen variant is created, and the others stay
            /// null.
            /// </summary>
            internal Color.Constr colorConstr = null;
            internal Gradient.Constr gradientConstr = null;
            internal RSChartImage.Constr imageConstr = null;
            /// <summary>
            /// Holds -1 until a variant is picked; both pick methods require -1, so a second pick
            /// throws.
            /// </summary>
            int chosen = -1; // not set yet
            /// <summary>
            /// Set once by done; dispose requires it, so calling dispose before done throws
            /// SchemaException.
            /// </summary>
            RSVChartBackground resultOrNull = null;
            public Constr()
            {
            }
            /// <summary>
			/// Returns equivalent of this constructor that does not require static types.
			/// However you are now responsible for calling VariantConstr methods in correct ways (it throws SchemaException upon incorrect use).
			/// </summary>
			public UntypedConstr asUntyped()
            {
                // Each call makes a new adapter, but every adapter writes into this same Constr.
                return new UntypedConstr(new VariantConstrImpl(this));
            }
            /// <summary>
			/// Returns underlying RSVChartBackground instance.
			/// </summary>
			public RSVChartBackground dispose()
            {
                SchemaException.ensure(resultOrNull != null);
                return resultOrNull;
            }
            public Object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override String ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            /// <summary>
			/// Called from RSVChartBackground.Constr.asUntyped()
			/// </summary>
			public class VariantConstrImpl
                : VariantConstr
            {
                [EditorBrowsable(EditorBrowsableState.Never)]
				Constr owner;
                /// <summary>
                /// Picks a variant that has a payload and returns the untyped nested constructor
                /// for it. unknownVariant and unrecognised names throw here; unknownVariant is
                /// picked through untypedVariantConstr instead.
                /// </summary>
                public UntypedConstr typedVariantConstr(String variantName)
                {
                    SchemaException.ensure(this.owner.chosen == -1);
                    if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "color"))
                    {
                        // The code is set before the nested constructor is created, and done later
                        // dispatches on it to read that constructor's result.
                        owner.chosen = 0;
                        this.owner.colorConstr = genrap.fileformat.types.@base.Color.constructor();
                        return this.owner.colorConstr.asUntyped();
                    }
                    else
                    {
                        if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "gradient"))
                        {
                            owner.chosen = 1;
                            this.owner.gradientConstr = Gradient.constructor();
                            return this.owner.gradientConstr.asUntyped();
                        }
                        else
                        {
                            if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "image"))
                            {
                                owner.chosen = 2;
                                this.owner.imageConstr = RSChartImage.constructor();
                                return this.owner.imageConstr.asUntyped();
                            }
                            else
                            {
                                throw SchemaException.err();
                            }
                        }
                    }
                }
                /// <summary>
                /// Picks the payload-free variant; unknownVariant is the only name accepted.
                /// </summary>
                public void untypedVariantConstr(String variantName)
                {
                    SchemaException.ensure(this.owner.chosen == -1);
                    if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "unknownVariant"))
                    {
                        owner.chosen = 3;
                    }
                    else
                    {
                        throw SchemaException.err();
                    }
                }
                /// <summary>
                /// Builds the result from the chosen variant. It throws if done has already run,
                /// or, through the default case, if no variant was picked and chosen is still -1.
                /// </summary>
                public void done()
                {
                    SchemaException.ensure(this.owner.resultOrNull == null);
                    switch (owner.chosen)
                    {
                        case 0:
                            // Takes the Color from the nested constructor's dispose and wraps it;
                            // gradient and image follow the same pattern.
                            this.owner.resultOrNull = RSVChartBackground.createColor(this.owner.colorConstr.dispose());
                            break;
                        case 1:
                            this.owner.resultOrNull = RSVChartBackground.createGradient(this.owner.gradientConstr.dispose());
                            break;
                        case 2:
                            this.owner.resultOrNull = RSVChartBackground.createImage(this.owner.imageConstr.dispose());
                            break;
                        case 3:
                            // Reuses the shared unknownVariant instance rather than allocating a
                            // new one.
                            this.owner.resultOrNull = RSVChartBackground.createUnknownVariant();
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }
                public VariantConstrImpl(Constr owner)
                {
                    this.owner = owner;
                }
                public Object MemberwiseClone()
                {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                public override String ToString()
                {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
			}
        }
        /// <summary>
        /// Called from RSVChartBackground.traverser()
        /// </summary>
        public class VariantTraverserImpl
            : VariantTraverser
        {
            /// <summary>
            /// The value being walked, set once by the constructor.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
			RSVChartBackground target;
            /// <summary>
            /// Returns the payload's own traverser for color, gradient and image, and null for
            /// unknownVariant, which has no payload to walk.
            /// </summary>
            public SchemaTraverser tryGetValue()
            {
                if (target.isColor())
                {
                    return this.target.asColor().traverser();
                }
                else
                {
                    if (target.isGradient())
                    {
                        return this.target.asGradient().traverser();
                    }
                    else
                    {
                        if (target.isImage())
                        {
                            return this.target.asImage().traverser();
                        }
                        else
                        {
                            if (target.isUnknownVariant())
                            {
                                return null;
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
            /// Returns the variant name as declared on SCHEMA and as accepted by VariantConstrImpl,
            /// so a reader can pass it back to a Constr's pick methods.
            /// </summary>
            public String getVariantName()
            {
                if (target.isColor())
                {
                    return "color";
                }
                else
                {
                    if (target.isGradient())
                    {
                        return "gradient";
                    }
                    else
                    {
                        if (target.isImage())
                        {
                            return "image";
                        }
                        else
                        {
                            if (target.isUnknownVariant())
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
            public VariantTraverserImpl(RSVChartBackground target)
            {
                this.target = target;
            }
            public Object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override String ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
		}
	}
}
