/*
 * Represents a zoom setting as an immutable tagged value. It is either a numeric normal zoom
 * carrying a double, or one of three payload-less variants: pageWidth, allPage and unknownVariant.
 * Internally these are coded as variant numbers 0 to 3. Callers build values through the create
 * methods, test the variant with the is methods, and only then read the number with asNormal. The
 * schema runtime copies a value in two steps. It reads the value through traverser(), which yields
 * a variant name plus an optional double. It then rebuilds it through a Constr builder, which
 * accepts the same names and must be driven in the order variant choice, done, dispose.
 */
using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
using StringImpl = com.ms.vjsharp.lang.StringImpl;
using StringBuffer = java.lang.StringBuffer;
using SchemaException = schema.runtime.err.SchemaException;
using SimpleVal = schema.runtime.accessors.types.SimpleVal;
using Double = java.lang.Double;
using SimpleConstr = schema.runtime.accessors.constructors.SimpleConstr;
using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
using VariantConstr = schema.runtime.accessors.constructors.VariantConstr;
using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
using VariantTraverser = schema.runtime.accessors.traversers.VariantTraverser;

namespace genrap.fileformat.types.config
{
    /// <summary>
    /// Equality and hashing depend only on variant and value, so two separately created normal
    /// zooms holding the same double compare equal.
    /// </summary>
    public class Zoom : schema.runtime.datatypes.ImmObject
    {
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(Zoom));

        /** The name of this type. */
        public const string TYPE_NAME = "Zoom";

        /**
	     * A constant representative of the name of this type. This is done for efficiency reasons as
	     * {@link java.lang.String#hashCode()} is a fairly costly call and this value is used quite
	     * often by the implementation.
	     */
        private const int TYPE_HASH = 2791411;

        /// <summary>
        /// Cached hash code where 0 means not computed yet, which is why GetHashCode never stores 0
        /// and substitutes TYPE_HASH instead.
        /// </summary>
        private int hash;

        /**
	     * Create a value of normal type. 
	     */
        public static Zoom createNormal(double value)
        {
            // Variant 0 is the only one carrying a payload, boxed as a Double that asNormal later
            // unboxes. Each call creates a new instance, unlike the other three factories.
            return new Zoom(0, new Double(value));
        }

        /**
	     * Create a value of pageWidth type. 
	     */
        public static Zoom createPageWidth()
        {
            // Returns a shared instance, so every pageWidth value is the same object and eq
            // succeeds on its reference check.
            return CONST_PAGEWIDTH;
        }

        /**
	     * Create a value of allPage type. 
	     */
        public static Zoom createAllPage()
        {
            // Same shared-instance behaviour as createPageWidth, for variant 2.
            return CONST_ALLPAGE;
        }

        /**
	     * Create a value of unknownVariant type. 
	     */
        public static Zoom createUnknownVariant()
        {
            // Same shared-instance behaviour as createPageWidth, for variant 3.
            return CONST_UNKNOWNVARIANT;
        }

        /**
	     * Tests if this value is of normal type.
	     */
        public virtual bool isNormal() 
        {
            // The variant numbers 0 to 3 used by the is methods, by Constr.done and by the private
            // constructors must stay in step. Renumbering one place without the others would make
            // values report the wrong variant.
            switch (variant)
            {
                case 0: return true;
                default: return false;
            }
        }

        /**
	     * If this value is of normal type the value is returned, otherwise an
	     * SchemaException is thrown.
	     * @throws SchemaException
	     */
        public virtual double asNormal() 
        {
            // Throws SchemaException for the three payload-less variants, whose value is null. The
            // cast below is only reached for variant 0, where value holds a Double.
            SchemaException.ensure(isNormal());
            return ((Double)value).doubleValue();
        }

        /**
	     * Tests if this value is of pageWidth type.
	     */
        public virtual bool isPageWidth() 
        {
            switch (variant)
            {
                case 1: return true;
                default: return false;
            }
        }

        /**
	     * Tests if this value is of allPage type.
	     */
        public virtual bool isAllPage() 
        {
            switch (variant)
            {
                case 2: return true;
                default: return false;
            }
        }

        /**
	     * Tests if this value is of unknownVariant type.
	     */
        public virtual bool isUnknownVariant() 
        {
            switch (variant)
            {
                case 3: return true;
                default: return false;
            }
        }

        /// <summary>
        /// Dispatches on the variant with empty branches and throws through Err.errM only for a
        /// variant outside 0 to 3, which none of the shown factories produce.
        /// </summary>
        public virtual void match() 
        {
            if (isNormal())
            {
            }
            else if (isPageWidth())
            {
            }
            else if (isAllPage())
            {
            }
            else if (isUnknownVariant())
            {
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Like match, but for the normal variant it also unpacks the double through asNormal and
        /// discards it.
        /// </summary>
        public virtual void matchUnpack() 
        {
            if (isNormal())
            {
                asNormal();
            }
            else if (isPageWidth())
            {
            }
            else if (isAllPage())
            {
            }
            else if (isUnknownVariant())
            {
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        /**
	     * Converts the data of this object into a textual representation.
	     * @return the textual representation of the data.
	     */
        public override /*String*/ string ToString() 
        {
            if (isNormal())
            {
                // Prints the double through StringBuffer.append, so createNormal(1.5) gives
                // normal(1.5); the other variants print just their name.
                return new StringBuffer().append("normal(").append(asNormal()).append(")").ToString();
            }
            if (isPageWidth())
            {
                return "pageWidth";
            }
            if (isAllPage())
            {
                return "allPage";
            }
            if (isUnknownVariant())
            {
                return "unknownVariant";
            }
            // Reached only for a variant outside 0 to 3.
            throw SchemaException.err();
        }

        /**
	     * Tests whether this object is equal to another object. 
	     * @param obj the object to compare this object to.
	     * @return true if the objects are equal, false otherwise.
	     * @see java.lang.Object#equals
	     */
        public virtual bool eq(Zoom obj) 
        {
            if (obj == null)
            {
                return false;
            }
            // Identity check first, which settles every comparison between payload-less values of
            // the same variant, because those are shared instances.
            if ((object)this == (object)obj)
            {
                return true;
            }
            // Payload-less values have a null value on both sides and match on variant alone;
            // normal values also compare their Double payloads with Equals.
            if (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)))
            {
                return true;
            }
            return false;
        }

        /**
	     * Tests whether this object is equal to another object. 
	     * @param obj the object to compare this object to.
	     * @return true if the objects are equal, false otherwise.
	     * @see java.lang.Object#equals
	     */
        public override /*boolean*/ bool Equals(System.Object obj) 
        {
            // Returns false for null or any non-Zoom object, including a plain Double holding the
            // same number.
            return (obj is Zoom && eq((Zoom)obj));
        }

        public override /*int*/ int GetHashCode() 
        {
            if (hash == 0)
            {
                // Seeds the hash from the variant: variant 0 gives 1601, variant 1 gives
                // 1*(1-79)+1601 = 1523, variant 2 gives 1447, variant 3 gives 1373.
                int h = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    object o = value;
                    // Normal values fold in the hash of their Double payload through
                    // ObjectImpl.hashCode; the String branch applies only to string payloads,
                    // which the shown factories never store.
                    h ^= (o is /*String*/string ? StringImpl.hashCode((/*String*/string)o) : ObjectImpl.hashCode(o));
                }
                else
                {
                    // Payload-less values fold in TYPE_HASH instead, so pageWidth hashes to 1523 ^
                    // TYPE_HASH.
                    h ^= TYPE_HASH;
                }
                // A result of 0 would be indistinguishable from the not-cached marker, so
                // TYPE_HASH is stored in its place.
                hash = h == 0 ? TYPE_HASH : h;
            }
            return hash;
        }

        /** Returns a traverser for this object. Used for implementing copy operations. */
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() 
        {
            // The traverser reads this value through its outer reference, exposing the variant
            // name and, for normal only, a double.
            return new schema.runtime.accessors.traversers.SchemaTraverser(new ZoomVariantTraverser(this));
        }

        public static Constr constructor()
        {
            return new Constr();
        }

        /// <summary>
        /// One-shot builder: a variant is chosen once, done() builds the Zoom, and dispose()
        /// returns it. Each step checks the state left by the step before it.
        /// </summary>
        public class Constr
        {
            /// <summary>
            /// Builder for the double payload, set only when the normal variant is chosen and read
            /// in done.
            /// </summary>
            private SimpleConstr normalConstr;
            /// <summary>
            /// Holds -1 until a variant is chosen, then the variant number 0 to 3 matching the is
            /// methods.
            /// </summary>
            private int chosen;
            /// <summary>
            /// Stays null until done() succeeds; dispose relies on this to detect that done has not
            /// run.
            /// </summary>
            private Zoom resultOrNull;

            public Constr()
            {
                normalConstr = null;
                chosen = -1;
                resultOrNull = null;
            }

            /** Returns a untyped constructor for this object. Used for implementing copy operations. */
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() 
            {
                return new schema.runtime.accessors.constructors.UntypedConstr(new ZoomConstrVariantConstr(this));
            }

            /**
		     * Constructs the object. 
		     * 
		     * @return the newly constructed object. 
		     * @throws SchemaException if an error occurs.
           */
            public virtual Zoom dispose() 
            {
                // Fails if done() was never called or threw, for example when no variant had been
                // chosen.
                SchemaException.ensure(resultOrNull != null);
                return resultOrNull;
            }

            private class ZoomConstrVariantConstr : VariantConstr
            {
                /// <summary>
                /// Selects a variant that carries a value, and only normal qualifies. The caller
                /// must fill the returned wrapper around a fresh SimpleConstr with the double
                /// before calling done.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(string variantName) 
                {
                    // Both selection methods require chosen == -1, so a second selection of any
                    // variant on the same builder throws.
                    SchemaException.ensure(this.outer.chosen == -1);
                    if (StringImpl.equals(variantName, "normal"))
                    {
                        this.outer.chosen = 0;
                        this.outer.normalConstr = SimpleConstr.create();
                        return new UntypedConstr(this.outer.normalConstr);
                    }
                    throw SchemaException.err();
                }

                /// <summary>
                /// Selects one of the three payload-less variants by name. Passing normal here is
                /// rejected, since that variant needs a value.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName) 
                {
                    SchemaException.ensure(this.outer.chosen == -1);
                    if (StringImpl.equals(variantName, "pageWidth"))
                    {
                        this.outer.chosen = 1;
                    }
                    else
                    {
                        if (StringImpl.equals(variantName, "allPage"))
                        {
                            this.outer.chosen = 2;
                        }
                        else
                        {
                            if (StringImpl.equals(variantName, "unknownVariant"))
                            {
                                this.outer.chosen = 3;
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
                    // Prevents building twice from the same builder.
                    SchemaException.ensure(this.outer.resultOrNull == null);
                    switch (this.outer.chosen)
                    {
                        case 0:
                        {
                            // Reads the double from the payload builder, which must have been
                            // filled before done. The result goes through createNormal, so the
                            // non-null payload check still applies.
                            this.outer.resultOrNull = createNormal(this.outer.normalConstr.dispose().asDouble());
                            break;
                        }
                        case 1:
                        {
                            // Payload-less variants resolve to the shared instances rather than to
                            // new objects.
                            this.outer.resultOrNull = createPageWidth();
                            break;
                        }
                        case 2:
                        {
                            this.outer.resultOrNull = createAllPage();
                            break;
                        }
                        case 3:
                        {
                            this.outer.resultOrNull = createUnknownVariant();
                            break;
                        }
                        default:
                        {
                            // Reached when chosen is still -1, that is, when done is called before
                            // any variant was selected.
                            throw SchemaException.err();
                        }
                    }
                }

                public ZoomConstrVariantConstr(Zoom.Constr a)
                {
                    this.outer = a;
                    if (a == null)
                    {
                        ObjectImpl.getClass(a);
                    }
                }

                private readonly Zoom.Constr outer;
            }
        }

        private class ZoomVariantTraverser : VariantTraverser
        {
            /// <summary>
            /// Returns a traverser over the double for normal, and null for the payload-less
            /// variants to signal that there is no value to rebuild.
            /// </summary>
            public virtual SchemaTraverser tryGetValue() 
            {
                if (this.outer.isNormal())
                {
                    return new SchemaTraverser(SimpleVal.createDouble(this.outer.asNormal()));
                }
                if (this.outer.isPageWidth())
                {
                    return null;
                }
                if (this.outer.isAllPage())
                {
                    return null;
                }
                if (this.outer.isUnknownVariant())
                {
                    return null;
                }
                throw SchemaException.err();
            }

            /// <summary>
            /// These names are the same strings Constr accepts, so a value read here can be rebuilt
            /// through a Constr.
            /// </summary>
            public virtual string getVariantName() 
            {
                if (this.outer.isNormal())
                {
                    return "normal";
                }
                if (this.outer.isPageWidth())
                {
                    return "pageWidth";
                }
                if (this.outer.isAllPage())
                {
                    return "allPage";
                }
                if (this.outer.isUnknownVariant())
                {
                    return "unknownVariant";
                }
                throw SchemaException.err();
            }

            public ZoomVariantTraverser(Zoom a)
            {
                this.outer = a;
                if (a == null)
                {
                    ObjectImpl.getClass(a);
                }
            }

            private readonly Zoom outer;
        }

        /// <summary>
        /// Shared instances for the payload-less variants, built once during static initialization
        /// and returned by their create methods instead of new objects.
        /// </summary>
        private static readonly Zoom CONST_PAGEWIDTH = new Zoom(1);
        private static readonly Zoom CONST_ALLPAGE = new Zoom(2);
        private static readonly Zoom CONST_UNKNOWNVARIANT = new Zoom(3);

        /// <summary>
        /// Variant number 0 to 3, the only discriminator read by all the is methods.
        /// </summary>
        private readonly /*int*/ int variant;
        /// <summary>
        /// Boxed Double for normal, and null for every other variant.
        /// </summary>
        private readonly System.Object value;

        /// <summary>
        /// Used only for the payload-less shared instances, leaving value null.
        /// </summary>
        private Zoom(int variant)
            : base()
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        private Zoom(int variant, System.Object value)
            : base()
        {
            this.hash = 0;
            // Rejects a null payload, so a normal value always has a Double for asNormal to unbox.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
    }
}
