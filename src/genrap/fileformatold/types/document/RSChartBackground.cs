/*
 * Holds a chart background that is exactly one of two alternatives: a color string or an
 * RSChartImage. An integer variant tags which one it is, and the object never changes once built.
 * Accessors, ToString, equality and hashing all branch on that variant. The nested Constr builds
 * an instance for the schema runtime: a variant is chosen by name, its child constructor is
 * filled, done assembles the result and dispose returns it. BackgroundTraverser goes the other way
 * and exposes the variant name and a traverser over the value.
 */
using System;
using com.ms.vjsharp.lang;

using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformatold.types.document
{
    ///<summary>
    ///<br> * <pre>
    ///<br> *  RSChartBackground *
    ///<br> *  RSChartBackground is a immutable object.
    ///<br> *    union of types:
    ///<br> *     - string color
    ///<br> *     - RSChartImage image
    ///<br> *
    ///<br> * </pre>
    ///</summary>
    
    public class RSChartBackground : ImmObject
    {
        /// <summary>
        /// Schema descriptor for this type.
        /// </summary>
        public static readonly Schema SCHEMA = new Schema(typeof(RSChartBackground));

        public const string TYPE_NAME = "RSChartBackground";

        /// <summary>
        /// Mixed into the hash when the value is null, and used in place of a computed hash of
        /// zero, so a cached zero always means "not yet computed".
        /// </summary>
        private const int TYPE_HASH = -1425600725;

        private int hash;

        /// <summary>
        /// 0 means color and 1 means image; only createColor and createImage call the private
        /// constructor, so this class sets no other value.
        /// </summary>
        private readonly int variant;

        private readonly Object value;

        /// <summary>
        /// Requires a non-null value through SchemaException.ensure, so a color or image is never
        /// absent.
        /// </summary>
        private RSChartBackground(int variant, Object value)
        {
            this.hash = 0;
            SchemaException.ensure(!(value == null));
            this.variant = variant;
            this.value = value;
        }

        public static RSChartBackground createColor(String value)
        {
            return new RSChartBackground(0, value);
        }

        public static RSChartBackground createImage(RSChartImage value)
        {
            return new RSChartBackground(1, value);
        }

        /// <summary>
        /// Builds the RSChartImage first (its create requires non-null data), then wraps it as the
        /// image variant.
        /// </summary>
        public static RSChartBackground mkImage(int width, int heigth, SchemaBinary data)
        {
            return createImage(RSChartImage.create(width, heigth, data));
        }

        public virtual bool isColor()
        {
            return variant == 0;
        }

        /// <summary>
        /// The ensure guards the cast: asking an image background for its color is rejected instead
        /// of failing with an invalid cast.
        /// </summary>
        public virtual String asColor()
        {
            SchemaException.ensure(isColor());
            return (String) this.value;
        }

        public virtual bool isImage()
        {
            return variant == 1;
        }

        public virtual RSChartImage asImage()
        {
            SchemaException.ensure(isImage());
            return (RSChartImage) this.value;
        }

        public virtual void match()
        {
            if (isColor())
            {
                return ;
            }
            if (isImage())
            {
                return ;
            }
            throw ocean.common.Err.errM(this);
        }

        public virtual void matchUnpack()
        {
            if (isColor())
            {
                asColor();
            }
            else if (isImage())
            {
                asImage();
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Renders as color(&lt;text&gt;) or image(&lt;image text&gt;); for example, the color
        /// "red" prints as color(red), and the image part uses RSChartImage.ToString.
        /// </summary>
        public override String ToString()
        {
            if (isColor())
            {
                return new java.lang.StringBuffer().append("color(").append(asColor()).append(")").ToString();
            }
            if (isImage())
            {
                return new java.lang.StringBuffer().append("image(").append(asImage()).append(")").ToString();
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// Backgrounds are equal only when they share a variant and their values are Equals, so a
        /// color never equals an image.
        /// </summary>
        public virtual bool eq(RSChartBackground obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            if (this.variant != obj.variant)
            {
                return false;
            }
            if (this.value == null)
            {
                return obj.value == null;
            }
            return obj.value != null && this.value.Equals(obj.value);
        }

        public override bool Equals(Object obj)
        {
            return obj is RSChartBackground && eq((RSChartBackground) obj);
        }

        /// <summary>
        /// Computed once and cached. The seed depends only on the variant: 0 gives 0*(0-79)+1601 =
        /// 1601, and 1 gives 1*(1-79)+1601 = 1523. The seed is then XORed with the value's hash,
        /// using StringImpl.hashCode for color strings and ObjectImpl.hashCode otherwise.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int num = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    int num2 = num;
                    Object obj = this.value;
                    num = (num2 ^ ((!(obj is String)) ? ObjectImpl.hashCode(obj) : StringImpl.hashCode((String) obj)));
                }
                else
                {
                    num ^= TYPE_HASH;
                }
                // A result of zero is swapped for TYPE_HASH, so the cache test above does not
                // recompute on every call.
                this.hash = ((num != 0) ? num : TYPE_HASH);
            }
            return this.hash;
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new BackgroundTraverser(this));
        }

        
        public static RSChartBackground.Constr constructor()
        {
            return new RSChartBackground.Constr();
        }

        
        /// <summary>
        /// Single-use builder. Call order: asUntyped, then typedVariantConstr with "color" or
        /// "image", then fill the returned child constructor, then done, then dispose.
        /// </summary>
        public class Constr
        {
            private SimpleConstr colorConstr;

            private RSChartImage.Constr imageConstr;

            private int chosen;

            /// <summary>
            /// Set only by done; dispose requires it to be non-null, so calling dispose before done
            /// is rejected.
            /// </summary>
            private RSChartBackground resultOrNull;

            public Constr()
            {
                this.colorConstr = null;
                this.imageConstr = null;
                this.chosen = -1;
                this.resultOrNull = null;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new BackgroundVariantConstr(this));
            }

            public virtual RSChartBackground dispose()
            {
                SchemaException.ensure(this.resultOrNull != null);
                return this.resultOrNull;
            }

            public class BackgroundVariantConstr : VariantConstr
            {
                private readonly RSChartBackground.Constr owner;

                public BackgroundVariantConstr(RSChartBackground.Constr owner)
                {
                    this.owner = owner;
                }

                /// <summary>
                /// A variant can be chosen only once (chosen must still be -1). "color" opens a
                /// SimpleConstr whose result done reads as a string, "image" opens an RSChartImage
                /// constructor, and any other name raises an error.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(string variantName)
                {
                    SchemaException.ensure(owner.chosen == -1);
                    if (StringImpl.equals(variantName, "color"))
                    {
                        owner.chosen = 0;
                        owner.colorConstr = SimpleConstr.create();
                        return new UntypedConstr(owner.colorConstr);
                    }
                    if (!StringImpl.equals(variantName, "image"))
                    {
                        throw SchemaException.err();
                    }
                    owner.chosen = 1;
                    owner.imageConstr = RSChartImage.constructor();
                    return owner.imageConstr.asUntyped();
                }

                public virtual void untypedVariantConstr(string variantName)
                {
                    SchemaException.ensure(owner.chosen == -1);
                    throw SchemaException.err();
                }

                /// <summary>
                /// Runs once, after the chosen child constructor is complete, because the child's
                /// dispose supplies the value. A second call, or a call with no variant chosen, is
                /// rejected.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(owner.resultOrNull == null);
                    switch (owner.chosen)
                    {
                        case 0:
                            owner.resultOrNull = RSChartBackground.createColor(owner.colorConstr.dispose().asString());
                            break;
                        case 1:
                            owner.resultOrNull = RSChartBackground.createImage(owner.imageConstr.dispose());
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }
            }
        }

        public class BackgroundTraverser : VariantTraverser
        {
            private readonly RSChartBackground owner;

            public BackgroundTraverser(RSChartBackground owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// A color yields a string SimpleVal traverser; an image hands off to
            /// RSChartImage.traverser, so the walk goes on into width, heigth and data.
            /// </summary>
            public virtual SchemaTraverser tryGetValue()
            {
                if (owner.isColor())
                {
                    return new SchemaTraverser(SimpleVal.createString(owner.asColor()));
                }
                if (owner.isImage())
                {
                    return owner.asImage().traverser();
                }
                throw SchemaException.err();
            }

            /// <summary>
            /// Returns the same names that typedVariantConstr accepts, so a traversed background
            /// can be rebuilt through Constr.
            /// </summary>
            public virtual string getVariantName()
            {
                if (owner.isColor())
                {
                    return "color";
                }
                if (owner.isImage())
                {
                    return "image";
                }
                throw SchemaException.err();
            }
        }
    }
}
