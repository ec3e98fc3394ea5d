/*
 * A tagged union of nine paragraph-content kinds, selected by the int variant: text (0), localExpr
 * (1), br (2), hTab (3), nbsp (4), image (5), anchor (6), linkStart (7) and linkEnd (8). Each kind
 * with a payload is built fresh by its create method and must get a non-null value. The four kinds
 * without a payload are shared static instances. Callers test the kind with an is method and then
 * read the payload with the matching as method, which checks the variant before casting. match,
 * matchUnpack and ToString all walk the same nine checks in variant order.
 */
namespace genrap.geom.converter.rtfimport.types
{
    using System;


    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EVParElemKind : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Xored into the hash of payload-free kinds, and stored instead of a zero hash.
        /// </summary>
        private const int TYPE_HASH = 1226259;
        private int hash;
        /// <summary>
        /// Singletons for the four payload-free kinds. createBr, createHTab, createNbsp and
        /// createLinkEnd return these, so every br is the same object and eq's reference check
        /// settles the comparison at once.
        /// </summary>
        private static readonly genrap.geom.converter.rtfimport.types.EVParElemKind CONST_BR = new genrap.geom.converter.rtfimport.types.EVParElemKind(2);
        private static readonly genrap.geom.converter.rtfimport.types.EVParElemKind CONST_HTAB = new genrap.geom.converter.rtfimport.types.EVParElemKind(3);
        private static readonly genrap.geom.converter.rtfimport.types.EVParElemKind CONST_NBSP = new genrap.geom.converter.rtfimport.types.EVParElemKind(4);
        private static readonly genrap.geom.converter.rtfimport.types.EVParElemKind CONST_LINKEND = new genrap.geom.converter.rtfimport.types.EVParElemKind(8);

        /// <summary>
        /// Kind code from 0 to 8; each is method tests it against one fixed number.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload for variants 0, 1, 5, 6 and 7; null for the singletons.
        /// </summary>
        private readonly object value;
         
        /// <summary>
        /// Used only to build the static singletons, so value stays null.
        /// </summary>
        private EVParElemKind(int variant)
        {
            hash = 0;
            this.variant = variant;
            value = null;
        }
        
        /// <summary>
        /// Payload constructor. The factories pass their argument straight through, so
        /// createText(null) or createImage(null) fails the ensure check here.
        /// </summary>
        private EVParElemKind(int variant, object value)
        {
            hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        
        /// <summary>
        /// Builds variant 0. Each call makes a new instance, so two equal texts compare through
        /// string Equals rather than identity.
        /// </summary>
        public static genrap.geom.converter.rtfimport.types.EVParElemKind createText(string value)
        {
            return new genrap.geom.converter.rtfimport.types.EVParElemKind(0, value);
        }
        
        public static genrap.geom.converter.rtfimport.types.EVParElemKind createLocalExpr(genrap.geom.converter.rtfimport.types.EVLocalExpr value)
        {
            return new genrap.geom.converter.rtfimport.types.EVParElemKind(1, value);
        }
        
        public static genrap.geom.converter.rtfimport.types.EVParElemKind createBr()
        {
            return genrap.geom.converter.rtfimport.types.EVParElemKind.CONST_BR;
        }
        
        public static genrap.geom.converter.rtfimport.types.EVParElemKind createHTab()
        {
            return genrap.geom.converter.rtfimport.types.EVParElemKind.CONST_HTAB;
        }
        
        public static genrap.geom.converter.rtfimport.types.EVParElemKind createNbsp()
        {
            return genrap.geom.converter.rtfimport.types.EVParElemKind.CONST_NBSP;
        }
        
        public static genrap.geom.converter.rtfimport.types.EVParElemKind createImage(genrap.reportschema.@base.RSImage value)
        {
            return new genrap.geom.converter.rtfimport.types.EVParElemKind(5, value);
        }
        
        public static genrap.geom.converter.rtfimport.types.EVParElemKind createAnchor(genrap.reportschema.document.RSAnchorData value)
        {
            return new genrap.geom.converter.rtfimport.types.EVParElemKind(6, value);
        }
        
        public static genrap.geom.converter.rtfimport.types.EVParElemKind createLinkStart(genrap.geom.converter.rtfimport.types.EVLink value)
        {
            return new genrap.geom.converter.rtfimport.types.EVParElemKind(7, value);
        }
        
        public static genrap.geom.converter.rtfimport.types.EVParElemKind createLinkEnd()
        {
            return genrap.geom.converter.rtfimport.types.EVParElemKind.CONST_LINKEND;
        }
        
        /// <summary>
        /// Wraps a link destination with EVLink.create and stores it as a linkStart, variant 7.
        /// </summary>
        public static genrap.geom.converter.rtfimport.types.EVParElemKind mkLinkStart(genrap.geom.converter.rtfimport.types.EVLinkDest dest)
        {
            return genrap.geom.converter.rtfimport.types.EVParElemKind.createLinkStart(genrap.geom.converter.rtfimport.types.EVLink.create(dest));
        }

        public virtual bool isText()
        {
            return this.variant == 0;
        }

        /// <summary>
        /// Checks that the variant is 0 before turning the stored object back into a string;
        /// calling it on any other kind fails the ensure.
        /// </summary>
        public virtual string asText()
        {
            schema.runtime.err.SchemaException.ensure(this.isText());
            return com.ms.vjsharp.lang.VerifierFix.genCastToString(this.value);
        }

        public virtual bool isLocalExpr()
        {
            return this.variant == 1;
        }

        /// <summary>
        /// Like the other as methods, the variant check comes before the cast, so the wrong kind
        /// fails ensure instead of reaching the cast.
        /// </summary>
        public virtual genrap.geom.converter.rtfimport.types.EVLocalExpr asLocalExpr()
        {
            schema.runtime.err.SchemaException.ensure(this.isLocalExpr());
            return (genrap.geom.converter.rtfimport.types.EVLocalExpr)this.value;
        }

        public virtual bool isBr()
        {
            return this.variant == 2;
        }

        public virtual bool isHTab()
        {
            return this.variant == 3;
        }

        public virtual bool isNbsp()
        {
            return this.variant == 4;
        }

        public virtual bool isImage()
        {
            return this.variant == 5;
        }

        public virtual genrap.reportschema.@base.RSImage asImage()
        {
            schema.runtime.err.SchemaException.ensure(this.isImage());
            return (genrap.reportschema.@base.RSImage)this.value;
        }

        public virtual bool isAnchor()
        {
            return this.variant == 6;
        }

        public virtual genrap.reportschema.document.RSAnchorData asAnchor()
        {
            schema.runtime.err.SchemaException.ensure(this.isAnchor());
            return (genrap.reportschema.document.RSAnchorData)this.value;
        }

        public virtual bool isLinkStart()
        {
            return this.variant == 7;
        }

        public virtual genrap.geom.converter.rtfimport.types.EVLink asLinkStart()
        {
            schema.runtime.err.SchemaException.ensure(this.isLinkStart());
            return (genrap.geom.converter.rtfimport.types.EVLink)this.value;
        }

        public virtual bool isLinkEnd()
        {
            return this.variant == 8;
        }

        /// <summary>
        /// Tests the nine kinds in variant order and returns on the first hit. The final throw is
        /// reached only for a variant outside 0 to 8, and the factories here never produce one.
        /// </summary>
        public virtual void match()
        {
            if (this.isText())
            {
                return;
            }

            if (this.isLocalExpr())
            {
                return;
            }

            if (this.isBr())
            {
                return;
            }

            if (this.isHTab())
            {
                return;
            }

            if (this.isNbsp())
            {
                return;
            }

            if (this.isImage())
            {
                return;
            }

            if (this.isAnchor())
            {
                return;
            }

            if (this.isLinkStart())
            {
                return;
            }

            if (this.isLinkEnd())
            {
                return;
            }

            throw ocean.common.Err.errM(this);
        }
        
        /// <summary>
        /// Same walk as match, but for payload kinds it also calls the matching as method. A
        /// payload that does not fit its expected type would therefore fail the cast here.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isText())
            {
                this.asText();
                return;
            }

            if (this.isLocalExpr())
            {
                this.asLocalExpr();
                return;
            }

            if (this.isBr())
            {
                return;
            }

            if (this.isHTab())
            {
                return;
            }

            if (this.isNbsp())
            {
                return;
            }

            if (this.isImage())
            {
                this.asImage();
                return;
            }

            if (this.isAnchor())
            {
                this.asAnchor();
                return;
            }

            if (this.isLinkStart())
            {
                this.asLinkStart();
                return;
            }

            if (this.isLinkEnd())
            {
                return;
            }

            throw ocean.common.Err.errM(this);
        }
        
        /// <summary>
        /// Payload kinds print as name(payload); for example, a text holding ab gives text(ab).
        /// Singletons print their bare name, such as br or linkEnd.
        /// </summary>
        public override string ToString()
        {
            if (this.isText())
            {
                return new java.lang.StringBuffer().append("text(").append(this.asText()).append(")").ToString();
            }

            if (this.isLocalExpr())
            {
                return new java.lang.StringBuffer().append("localExpr(").append((object)this.asLocalExpr()).append(")").ToString();
            }

            if (this.isBr())
            {
                return "br";
            }

            if (this.isHTab())
            {
                return "hTab";
            }

            if (this.isNbsp())
            {
                return "nbsp";
            }

            if (this.isImage())
            {
                return new java.lang.StringBuffer().append("image(").append((object)this.asImage()).append(")").ToString();
            }

            if (this.isAnchor())
            {
                return new java.lang.StringBuffer().append("anchor(").append((object)this.asAnchor()).append(")").ToString();
            }

            if (this.isLinkStart())
            {
                return new java.lang.StringBuffer().append("linkStart(").append((object)this.asLinkStart()).append(")").ToString();
            }

            if (this.isLinkEnd())
            {
                return "linkEnd";
            }

            throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Equal when the variants match and the payloads are both null or Equal. The identity
        /// check comes first and decides every comparison between singletons. A text and an image
        /// never match, whatever their payloads, because their variants differ.
        /// </summary>
        public virtual bool eq(genrap.geom.converter.rtfimport.types.EVParElemKind obj)
        {
            if (obj == null)
                return false;
            if ((object)this == (object)obj)
                return true;
            return this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
        }

        public override bool Equals(object obj)
        {
            return obj is genrap.geom.converter.rtfimport.types.EVParElemKind && this.eq((genrap.geom.converter.rtfimport.types.EVParElemKind)obj);
        }

        /// <summary>
        /// Starts from a quadratic in the variant, then xors in either the payload's hash or, when
        /// there is no payload, TYPE_HASH. The result is cached in hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // For example, variant 0 gives 1601 and variant 5 gives 5*(5-79)+1601 = 1231, so
                // kinds start from distinct bases before the payload is mixed in.
                int result = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    int previous = result;
                    object content = this.value;
                    // String payloads hash through StringImpl.hashCode; all other payloads hash
                    // through ObjectImpl.hashCode.
                    result = previous ^ (!(content is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(content) : com.ms.vjsharp.lang.StringImpl.hashCode((string)content));
                }
                else
                {
                    result ^= TYPE_HASH;
                }

                // Zero marks "not cached", so a zero result is stored as TYPE_HASH (1226259) to
                // keep it from being recomputed on every call.
                this.hash = result != 0 ? result : TYPE_HASH;
            }

            return this.hash;
        }

        /// <summary>
        /// Shallow copy that shares the payload and keeps variant and the cached hash, which stay
        /// valid because nothing here changes after construction.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
