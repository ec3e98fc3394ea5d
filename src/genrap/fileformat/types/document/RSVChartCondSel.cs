/*
 * Holds one of four alternatives (xAxisSel, yAxisSel, serieSel carrying an int, or unknownVariant)
 * as an immutable tagged union, stored as an int code from 0 to 3 plus an untyped value. The
 * static constructor registers a sealed Schema that declares the four variants in that order with
 * TypeSystem. The three payload-free variants come from shared constants, while serieSel boxes its
 * int in a java.lang.Integer that asSerieSel unboxes. Constr builds an instance by variant name,
 * and VariantTraverserImpl exposes the variant name and, for serieSel, the number as a SimpleVal.
 */
using schema.runtime.datatypes;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using System;
using System.ComponentModel;
using schema.runtime.accessors.types;
using schema.runtime.err;
using ocean.common;
using schema.runtime.types;
namespace genrap.fileformat.types.document
{

	/// <summary>
	/// Schema type 'RSVChartCondSel'.
	/// </summary>
	public class RSVChartCondSel
		: ImmObject
	{
        /// <summary>
        /// Schema descriptor assigned in the static constructor; only serieSel has a payload schema
        /// (Schema.INT), and the other variants get empty Schema objects.
        /// </summary>
        public static readonly Schema SCHEMA;
        static RSVChartCondSel()
        {
            SCHEMA = new Schema();
            SCHEMA.setType(TYPE_NAME).added(ProductType.GENRAP).setBinding(typeof(RSVChartCondSel)).setComponentType().variant("xAxisSel", new Schema()).variant("yAxisSel", new Schema()).variant("serieSel", Schema.INT).variant("unknownVariant", new Schema());
            SCHEMA.seal();
            TypeSystem.register(SCHEMA);
        }
        /// <summary>
		/// Java type to lookup schema by.
		/// </summary>
		public const string TYPE_NAME = "RSVChartCondSel";
        /// <summary>
		/// Type code to disinguish this schema type.
		/// </summary>
		const int TYPE_HASH = -405184785;
        /// <summary>
		/// Cached hashcode.
		/// </summary>
		int hash;
        /// <summary>
        /// Shared instances for the three payload-free variants, so their create methods never
        /// allocate; codes follow the SCHEMA declaration order, which leaves 2 for serieSel.
        /// </summary>
        private static readonly RSVChartCondSel CONST_XAXISSEL = new RSVChartCondSel(0);
        private static readonly RSVChartCondSel CONST_YAXISSEL = new RSVChartCondSel(1);
        private static readonly RSVChartCondSel CONST_UNKNOWNVARIANT = new RSVChartCondSel(3);
        /// <summary>
        /// Variant code: 0 xAxisSel, 1 yAxisSel, 2 serieSel, 3 unknownVariant.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// A boxed java.lang.Integer for serieSel, and null for every other variant.
        /// </summary>
        private readonly object value;
        private RSVChartCondSel(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        /// <summary>
        /// Payload constructor, used only by createSerieSel; ensure rejects a null value.
        /// </summary>
        private RSVChartCondSel(int variant, object value)
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static RSVChartCondSel createXAxisSel()
        {
            return RSVChartCondSel.CONST_XAXISSEL;
        }
        public static RSVChartCondSel createYAxisSel()
        {
            return RSVChartCondSel.CONST_YAXISSEL;
        }
        /// <summary>
        /// Allocates a new instance on each call and boxes the int; for example, createSerieSel(4)
        /// gives a value whose asSerieSel returns 4 and whose ToString is serieSel(4).
        /// </summary>
        public static RSVChartCondSel createSerieSel(int value)
        {
            return new RSVChartCondSel(2, (object)new java.lang.Integer(value));
        }
        public static RSVChartCondSel createUnknownVariant()
        {
            return RSVChartCondSel.CONST_UNKNOWNVARIANT;
        }
        public bool isXAxisSel()
        {
            return variant == 0;
        }
        public bool isYAxisSel()
        {
            return variant == 1;
        }
        public bool isSerieSel()
        {
            return variant == 2;
        }
        /// <summary>
        /// Throws SchemaException unless the variant is serieSel, then unboxes the stored Integer.
        /// </summary>
        public int asSerieSel()
        {
            SchemaException.ensure(isSerieSel());
            return ((java.lang.Integer)value).intValue();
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
            if (isXAxisSel())
            {
            }
            else if (isYAxisSel())
            {
            }
            else if (isSerieSel())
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
        /// Like match, but for serieSel it also reads the payload through asSerieSel, which checks
        /// the code and unboxes the value.
        /// </summary>
        public void matchUnpack()
        {
            if (isXAxisSel())
            {
            }
            else if (isYAxisSel())
            {
            }
            else if (isSerieSel())
            {
                asSerieSel();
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
        /// Payload-free variants print as their bare names and serieSel prints as serieSel(n); a
        /// code outside 0 to 3 throws SchemaException.
        /// </summary>
        public override String ToString()
        {
            if (variant == 0)
            {
                return "xAxisSel";
            }
            else
            {
                if (variant == 1)
                {
                    return "yAxisSel";
                }
                else
                {
                    if (variant == 2)
                    {
                        return "serieSel" + "(" + asSerieSel() + ")";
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
        /// Two values are equal when their codes match and their payloads are both null or equal by
        /// Equals, so two separately built serieSel values compare through their boxed Integer
        /// objects rather than by reference.
        /// </summary>
        public bool eq(RSVChartCondSel obj)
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
            return obj is RSVChartCondSel && eq((RSVChartCondSel)obj);
        }
        /// <summary>
        /// Caches the hash, with 0 meaning not yet computed; a computed 0 is stored as TYPE_HASH so
        /// the cache does not stay at the marker and get recomputed on each call.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // The seed comes from the code: xAxisSel gives 1601, yAxisSel 1523, serieSel 1447
                // (2 * -77 + 1601) and unknownVariant 1373.
                int k = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    object o;
                    o = value;
                    // For serieSel, the boxed Integer's hash is XORed into 1447.
                    k = k ^ (!(o is String) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(o) : com.ms.vjsharp.lang.StringImpl.hashCode((String)o));
                }
                else
                {
                    // Reached by xAxisSel, yAxisSel and unknownVariant, whose hashes are their
                    // seeds XOR TYPE_HASH.
                    k ^= TYPE_HASH;
                }
                hash = k != 0 ? k : TYPE_HASH;
            }
            return hash;
        }
        /// <summary>
        /// Walks this value through VariantTraverserImpl.
        /// </summary>
        public SchemaTraverser traverser()
        {
            return new SchemaTraverser(new VariantTraverserImpl(this));
        }
        /// <summary>
        /// Returns a new builder on each call; Constr describes the order in which its methods must
        /// be called.
        /// </summary>
        public static Constr constructor()
        {
            return new Constr();
        }
        /// <summary>
        /// Returns a shallow copy from object.MemberwiseClone after the ObjectImpl.clone call, so
        /// the copy shares the boxed payload and the cached hash.
        /// </summary>
        public Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
		/// <summary>
		/// Builder for reading by variant name. After asUntyped, pick serieSel with
		/// typedVariantConstr or a payload-free variant with untypedVariantConstr, exactly once.
		/// Then call done, and finally call dispose to get the value.
		/// </summary>
		public class Constr
		{
            /// <summary>
            /// Created only when serieSel is picked; done reads its value through asInt.
            /// </summary>
            internal SimpleConstr serieSelConstr = null;
            /// <summary>
            /// Holds -1 until a variant is picked; each pick method requires -1, so picking twice
            /// throws.
            /// </summary>
            int chosen = -1; // not set yet
            /// <summary>
            /// Assigned once by done; dispose throws SchemaException until then.
            /// </summary>
            RSVChartCondSel resultOrNull = null;
            public Constr()
            {
            }
            /// <summary>
			/// Returns equivalent of this constructor that does not require static types.
			/// However you are now responsible for calling VariantConstr methods in correct ways (it throws SchemaException upon incorrect use).
			/// </summary>
			public UntypedConstr asUntyped()
            {
                // Every adapter returned here writes into this one Constr, so calls made through
                // different adapters share a single choice.
                return new UntypedConstr(new VariantConstrImpl(this));
            }
            /// <summary>
			/// Returns underlying RSVChartCondSel instance.
			/// </summary>
			public RSVChartCondSel dispose()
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
			/// Called from RSVChartCondSel.Constr.asUntyped()
			/// </summary>
			public class VariantConstrImpl
                : VariantConstr
            {
                [EditorBrowsable(EditorBrowsableState.Never)]
				Constr owner;
                /// <summary>
                /// serieSel is the only name accepted here because it is the only variant with a
                /// payload; the returned UntypedConstr wraps a SimpleConstr that receives the int.
                /// </summary>
                public UntypedConstr typedVariantConstr(String variantName)
                {
                    SchemaException.ensure(this.owner.chosen == -1);
                    if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "serieSel"))
                    {
                        owner.chosen = 2;
                        this.owner.serieSelConstr = SimpleConstr.create();
                        return new UntypedConstr(this.owner.serieSelConstr);
                    }
                    else
                    {
                        throw SchemaException.err();
                    }
                }
                /// <summary>
                /// Accepts xAxisSel, yAxisSel or unknownVariant and records its code; serieSel and
                /// undeclared names throw, because serieSel must go through typedVariantConstr.
                /// </summary>
                public void untypedVariantConstr(String variantName)
                {
                    SchemaException.ensure(this.owner.chosen == -1);
                    if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "xAxisSel"))
                    {
                        owner.chosen = 0;
                    }
                    else
                    {
                        if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "yAxisSel"))
                        {
                            owner.chosen = 1;
                        }
                        else
                        {
                            if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "unknownVariant"))
                            {
                                owner.chosen = 3;
                            }
                            else
                            {
                                throw SchemaException.err();
                            }
                        }
                    }
                }
                /// <summary>
                /// Throws if done has already run, or, through the default case, if no variant was
                /// picked.
                /// </summary>
                public void done()
                {
                    SchemaException.ensure(this.owner.resultOrNull == null);
                    switch (owner.chosen)
                    {
                        // The payload-free cases return the shared constants rather than
                        // allocating.
                        case 0:
                            this.owner.resultOrNull = RSVChartCondSel.createXAxisSel();
                            break;
                        case 1:
                            this.owner.resultOrNull = RSVChartCondSel.createYAxisSel();
                            break;
                        case 2:
                            // Unboxes the int that the caller set on the nested SimpleConstr and
                            // wraps it as a new serieSel value.
                            this.owner.resultOrNull = RSVChartCondSel.createSerieSel(this.owner.serieSelConstr.dispose().asInt());
                            break;
                        case 3:
                            this.owner.resultOrNull = RSVChartCondSel.createUnknownVariant();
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
        /// Called from RSVChartCondSel.traverser()
        /// </summary>
        public class VariantTraverserImpl
            : VariantTraverser
        {
            /// <summary>
            /// The value being walked, set once by the constructor.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
			RSVChartCondSel target;
            /// <summary>
            /// Only serieSel has a value to walk, which is exposed as a SimpleVal int; the
            /// payload-free variants return null.
            /// </summary>
            public SchemaTraverser tryGetValue()
            {
                if (target.isXAxisSel())
                {
                    return null;
                }
                else
                {
                    if (target.isYAxisSel())
                    {
                        return null;
                    }
                    else
                    {
                        if (target.isSerieSel())
                        {
                            return new SchemaTraverser(SimpleVal.createInt(target.asSerieSel()));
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
            /// Returns names that match those declared on SCHEMA and accepted by VariantConstrImpl,
            /// so a name read here can be passed back to a Constr's pick methods.
            /// </summary>
            public String getVariantName()
            {
                if (target.isXAxisSel())
                {
                    return "xAxisSel";
                }
                else
                {
                    if (target.isYAxisSel())
                    {
                        return "yAxisSel";
                    }
                    else
                    {
                        if (target.isSerieSel())
                        {
                            return "serieSel";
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
            public VariantTraverserImpl(RSVChartCondSel target)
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
