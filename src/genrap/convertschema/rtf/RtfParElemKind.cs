/*
 * Represents one kind of paragraph element as a tagged union. An integer variant chooses among
 * text, image, local expression, line break, horizontal tab, non-breaking space, anchor, link
 * start and link end, and an optional payload holds the data for the variants that carry any.
 * Instances are built only through the static factories: the four payload-free variants are shared
 * singletons, and the rest wrap a non-null value. Callers test the variant with an isX predicate
 * before calling the matching asX accessor, which fails through SchemaException.ensure on a
 * mismatch. Equality, hashing and printing all dispatch on the same variant numbers.
 */
using com.ms.vjsharp.lang;
using genrap.reportschema.document;
using genrap.reportschema.@base;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.convertschema.rtf
{
    public class RtfParElemKind : ImmObject
    {
        /// <summary>
        /// Folded into the hash when there is no payload, and used in place of a computed hash of
        /// zero.
        /// </summary>
        private const int TYPE_HASH = -1639591264;

        /// <summary>
        /// Filled lazily by GetHashCode; zero means the hash has not been computed yet.
        /// </summary>
        private int hash;
        /// <summary>
        /// The payload-free variants are built once and returned by their factories, so every
        /// createBr() call yields the same reference and eq succeeds on the reference check.
        /// </summary>
        private static readonly RtfParElemKind CONST_BR = new RtfParElemKind(3);
        private static readonly RtfParElemKind CONST_HTAB = new RtfParElemKind(4);
        private static readonly RtfParElemKind CONST_NBSP = new RtfParElemKind(5);
        private static readonly RtfParElemKind CONST_LINKEND = new RtfParElemKind(8);
        /// <summary>
        /// Variant tags used by the factories and predicates: 0 text, 1 image, 2 localExpr, 3 br, 4
        /// hTab, 5 nbsp, 6 anchor, 7 linkStart, 8 linkEnd.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Null exactly for variants 3, 4, 5 and 8 as the factories here build them, and non-null
        /// for every other variant.
        /// </summary>
        private readonly object value;

        /// <summary>
        /// Used only for the payload-free singletons, so value stays null.
        /// </summary>
        private RtfParElemKind(int variant) :  base()
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        private RtfParElemKind(int variant, object value) :  base()
        {
            this.hash = 0;
            // Rejects a null payload before any field is assigned, so a payload variant can never
            // carry null.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static RtfParElemKind createText(string value)
        {
            return new RtfParElemKind(0, value);
        }

        public static RtfParElemKind createImage(RSImage value)
        {
            return new RtfParElemKind(1, value);
        }

        public static RtfParElemKind createLocalExpr(LocalExpr value)
        {
            return new RtfParElemKind(2, value);
        }

        public static RtfParElemKind createBr()
        {
            return CONST_BR;
        }

        public static RtfParElemKind createHTab()
        {
            return CONST_HTAB;
        }

        public static RtfParElemKind createNbsp()
        {
            return CONST_NBSP;
        }

        public static RtfParElemKind createAnchor(RSAnchorData value)
        {
            return new RtfParElemKind(6, value);
        }

        public static RtfParElemKind createLinkStart(Link value)
        {
            return new RtfParElemKind(7, value);
        }

        public static RtfParElemKind createLinkEnd()
        {
            return CONST_LINKEND;
        }

        /// <summary>
        /// Convenience form that first wraps the destination with Link.create, then builds a
        /// link-start element from the result.
        /// </summary>
        public static RtfParElemKind mkLinkStart(LinkDest dest)
        {
            return createLinkStart(Link.create(dest));
        }

        public virtual bool isText()
        {
            return variant == 0;
        }

        /// <summary>
        /// Throws through SchemaException.ensure unless this is a text element; for instances from
        /// createText the cast succeeds, since that factory stores a string.
        /// </summary>
        public virtual string asText()
        {
            SchemaException.ensure(isText());
            return (string)value;
        }

        public virtual bool isImage()
        {
            return variant == 1;
        }

        public virtual RSImage asImage()
        {
            SchemaException.ensure(isImage());
            return (RSImage)value;
        }

        public virtual bool isLocalExpr()
        {
            return variant == 2;
        }

        public virtual LocalExpr asLocalExpr()
        {
            SchemaException.ensure(isLocalExpr());
            return (LocalExpr)value;
        }

        public virtual bool isBr()
        {
            return variant == 3;
        }

        public virtual bool isHTab()
        {
            return variant == 4;
        }

        public virtual bool isNbsp()
        {
            return variant == 5;
        }

        public virtual bool isAnchor()
        {
            return variant == 6;
        }

        public virtual RSAnchorData asAnchor()
        {
            SchemaException.ensure(isAnchor());
            return (RSAnchorData)value;
        }

        public virtual bool isLinkStart()
        {
            return variant == 7;
        }

        public virtual Link asLinkStart()
        {
            SchemaException.ensure(isLinkStart());
            return (Link)value;
        }

        public virtual bool isLinkEnd()
        {
            return variant == 8;
        }

        /// <summary>
        /// Walks the predicates in variant order and does nothing for any recognised variant. It
        /// throws Err.errM(this) only when the variant is none of 0 to 8, which no factory here
        /// produces.
        /// </summary>
        public virtual void match()
        {
            if (isText())
            {
            }
            else
            {
                if (isImage())
                {
                }
                else
                {
                    if (isLocalExpr())
                    {
                    }
                    else
                    {
                        if (isBr())
                        {
                        }
                        else
                        {
                            if (isHTab())
                            {
                            }
                            else
                            {
                                if (isNbsp())
                                {
                                }
                                else
                                {
                                    if (isAnchor())
                                    {
                                    }
                                    else
                                    {
                                        if (isLinkStart())
                                        {
                                        }
                                        else
                                        {
                                            if (!isLinkEnd())
                                            {
                                                throw Err.errM(this);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same walk as match, but for each payload variant it also calls the checked
        /// accessor and discards the result, so both the tag check and the payload cast run.
        /// Payload-free variants and an unknown tag behave as in match.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isText())
            {
                asText();
            }
            else
            {
                if (isImage())
                {
                    asImage();
                }
                else
                {
                    if (isLocalExpr())
                    {
                        asLocalExpr();
                    }
                    else
                    {
                        if (isBr())
                        {
                        }
                        else
                        {
                            if (isHTab())
                            {
                            }
                            else
                            {
                                if (isNbsp())
                                {
                                }
                                else
                                {
                                    if (isAnchor())
                                    {
                                        asAnchor();
                                    }
                                    else
                                    {
                                        if (isLinkStart())
                                        {
                                            asLinkStart();
                                        }
                                        else
                                        {
                                            if (!isLinkEnd())
                                            {
                                                throw Err.errM(this);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        //## Object.toString ##
        public override string ToString()
        {
            // Prints payload variants as name(payload) and payload-free ones as a bare name:
            // createText("ab") gives text(ab), and createBr() gives br. An unknown variant throws
            // SchemaException.err().
            if (isText())
            {
                return new StringBuffer().append("text(").append(asText()).append(")").ToString();
            }
            else
            {
                if (isImage())
                {
                    return new StringBuffer().append("image(").append(asImage()).append(")").ToString();
                }
                else
                {
                    if (isLocalExpr())
                    {
                        return new StringBuffer().append("localExpr(").append(asLocalExpr()).append(")").ToString();
                    }
                    else
                    {
                        if (isBr())
                        {
                            return "br";
                        }
                        else
                        {
                            if (isHTab())
                            {
                                return "hTab";
                            }
                            else
                            {
                                if (isNbsp())
                                {
                                    return "nbsp";
                                }
                                else
                                {
                                    if (isAnchor())
                                    {
                                        return new StringBuffer().append("anchor(").append(asAnchor()).append(")").ToString();
                                    }
                                    else
                                    {
                                        if (isLinkStart())
                                        {
                                            return new StringBuffer().append("linkStart(").append(asLinkStart()).append(")").ToString();
                                        }
                                        else
                                        {
                                            if (isLinkEnd())
                                            {
                                                return "linkEnd";
                                            }
                                            else
                                            {
                                                throw SchemaException.err();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Two elements are equal when their variants match and their payloads are either both null
        /// or equal by the payload's own Equals; a null argument gives false.
        /// </summary>
        public virtual bool eq(RtfParElemKind obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            if (this.variant == obj.variant)
            {
                // For the singletons both values are null. For payload variants the value is never
                // null, so the Equals call decides.
                if (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value))
                {
                    return true;
                }
            }
            return false;
        }

        //## Object.equals ##
        public override bool Equals(object obj)
        {
            // Accepts only RtfParElemKind instances, so null or any other type returns false.
            return obj is RtfParElemKind && eq((RtfParElemKind)obj);
        }

        //## Object.hashCode ##
        public override int GetHashCode()
        {
            // Computed on the first call and cached in hash.
            if (hash == 0)
            {
                // The base depends on the variant alone: variant 3 gives 3 * (3 - 79) + 1601 =
                // 1373, and variant 0 gives 1601.
                int hashTmp = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    object tmp = value;
                    // Strings are hashed through StringImpl.hashCode and other payloads through
                    // ObjectImpl.hashCode, then XORed into the base.
                    hashTmp ^= tmp is string ? StringImpl.hashCode((string)tmp) : ObjectImpl.hashCode(tmp);
                }
                else
                {
                    // Payload-free variants mix in TYPE_HASH instead; br, for example, gives 1373
                    // ^ TYPE_HASH.
                    hashTmp ^= TYPE_HASH;
                }
                // A result of zero is swapped for TYPE_HASH because a zero cache means not
                // computed, and would otherwise force a recomputation on every call.
                hash = hashTmp == 0 ? TYPE_HASH : hashTmp;
            }
            return hash;
        }


        /// <summary>
        /// Calls ObjectImpl.clone on this instance, then returns what the base MemberwiseClone
        /// returns.
        /// </summary>
        public virtual object MemberwiseClone()
        {
		// vjsc.linked issue: no support for covariant types so called directly the base version
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
    }
}
