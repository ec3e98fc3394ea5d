/*
 * Describes what a paragraph element contains as a tagged union: the int variant 0 to 9 selects
 * text, local expression, line break, horizontal tab, non-breaking space, image, vector image,
 * anchor, link start or link end, and an object field holds the payload for the variants that have
 * one. The create* factories are the only way to build one. Payload-free variants return shared
 * static instances, and the rest wrap a value checked to be non-null. Callers test with is* and
 * unpack with the matching as*, which checks the variant before casting. Equality and hashing
 * combine the variant with the payload's Equals and hash.
 */
using System;
using schema.runtime.err;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using genrap.renderschema;
using java.lang;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;

namespace genrap.geom.converter.evdom.types
{
	//*** Interfaces ***
	//implements schema.runtime.datatypes.ImmObject

	public class EVParElemKind: schema.runtime.datatypes.ImmObject
	{
		
		//1. Fields
		private const int TYPE_HASH = 1226259;
		/// <summary>
		/// Cached hash, where 0 means not yet computed.
		/// </summary>
		private int hash;
		/// <summary>
		/// Shared singletons for the payload-free variants; every createBr, createHTab, createNbsp
		/// or createLinkEnd call returns the same object, so eq usually succeeds on its reference
		/// shortcut.
		/// </summary>
		private static readonly EVParElemKind CONST_BR = new EVParElemKind(2);
		private static readonly EVParElemKind CONST_HTAB = new EVParElemKind(3);
		private static readonly EVParElemKind CONST_NBSP = new EVParElemKind(4);
		private static readonly EVParElemKind CONST_LINKEND = new EVParElemKind(9);
		/// <summary>
		/// Tag selecting the variant; each is* method tests one number, and each create* factory
		/// fixes it.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Payload for variants 0, 1 and 5 to 8; null for variants 2, 3, 4 and 9.
		/// </summary>
		private readonly object value;
		//2. Constructors
		private EVParElemKind(int variant): base()
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		/// <summary>
		/// Used by every payload variant; the payload is checked for null, so createText(null) or a
		/// null image does not pass the check.
		/// </summary>
		private EVParElemKind(int variant, object value): base()
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		/// <summary>
		/// Variant 0; two createText calls with equal strings give distinct objects that still
		/// compare equal through eq.
		/// </summary>
		public static EVParElemKind createText(string value)
		{
			return new EVParElemKind(0, value);
		}
		
		public static EVParElemKind createLocalExpr(EVLocalExpr value)
		{
			return new EVParElemKind(1, value);
		}
		
		public static EVParElemKind createBr()
		{
			return CONST_BR;
		}
		
		public static EVParElemKind createHTab()
		{
			return CONST_HTAB;
		}
		
		public static EVParElemKind createNbsp()
		{
			return CONST_NBSP;
		}
		
		public static EVParElemKind createImage(RSImage value)
		{
			return new EVParElemKind(5, value);
		}
		
		public static EVParElemKind createVectorImage(ImageDesc value)
		{
			return new EVParElemKind(6, value);
		}
		
		public static EVParElemKind createAnchor(RSAnchorData value)
		{
			return new EVParElemKind(7, value);
		}
		
		public static EVParElemKind createLinkStart(EVLink value)
		{
			return new EVParElemKind(8, value);
		}
		
		public static EVParElemKind createLinkEnd()
		{
			return CONST_LINKEND;
		}
		
		/// <summary>
		/// Convenience for variant 8 that wraps the destination with EVLink.create before storing
		/// it.
		/// </summary>
		public static EVParElemKind mkLinkStart(EVLinkDest dest)
		{
			return createLinkStart(EVLink.create(dest));
		}
		
		public virtual bool isText()
		{
			return variant == 0;
		}
		
		/// <summary>
		/// The variant is checked before the cast, so asking for text from, say, a line break is
		/// caught by ensure and never reaches the cast.
		/// </summary>
		public virtual string asText()
		{
			SchemaException.ensure(isText());
			return (System.String) value;
		}
		
		public virtual bool isLocalExpr()
		{
			return variant == 1;
		}
		
		public virtual EVLocalExpr asLocalExpr()
		{
			SchemaException.ensure(isLocalExpr());
			return (EVLocalExpr) value;
		}
		
		public virtual bool isBr()
		{
			return variant == 2;
		}
		
		public virtual bool isHTab()
		{
			return variant == 3;
		}
		
		public virtual bool isNbsp()
		{
			return variant == 4;
		}
		
		public virtual bool isImage()
		{
			return variant == 5;
		}
		
		public virtual RSImage asImage()
		{
			SchemaException.ensure(isImage());
			return (RSImage) value;
		}
		
		public virtual bool isVectorImage()
		{
			return variant == 6;
		}
		
		public virtual ImageDesc asVectorImage()
		{
			SchemaException.ensure(isVectorImage());
			return (ImageDesc) value;
		}
		
		public virtual bool isAnchor()
		{
			return variant == 7;
		}
		
		public virtual RSAnchorData asAnchor()
		{
			SchemaException.ensure(isAnchor());
			return (RSAnchorData) value;
		}
		
		public virtual bool isLinkStart()
		{
			return variant == 8;
		}
		
		public virtual EVLink asLinkStart()
		{
			SchemaException.ensure(isLinkStart());
			return (EVLink) value;
		}
		
		public virtual bool isLinkEnd()
		{
			return variant == 9;
		}
		
		/// <summary>
		/// Tests the variants in order 0 to 9; a variant outside that range reaches Err.errM.
		/// </summary>
		public virtual void  match()
		{
			if (isText())
			{
			}
			else if (isLocalExpr())
			{
			}
			else if (isBr())
			{
			}
			else if (isHTab())
			{
			}
			else if (isNbsp())
			{
			}
			else if (isImage())
			{
			}
			else if (isVectorImage())
			{
			}
			else if (isAnchor())
			{
			}
			else if (isLinkStart())
			{
			}
			else if (isLinkEnd())
			{
			}
			else
                throw Err.errM(this);
		}
		
		/// <summary>
		/// Like match, but additionally calls the as* accessor for each variant that carries a
		/// payload.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isText())
			{
				asText();
			}
			else if (isLocalExpr())
			{
				asLocalExpr();
			}
			else if (isBr())
			{
			}
			else if (isHTab())
			{
			}
			else if (isNbsp())
			{
			}
			else if (isImage())
			{
				asImage();
			}
			else if (isVectorImage())
			{
				asVectorImage();
			}
			else if (isAnchor())
			{
				asAnchor();
			}
			else if (isLinkStart())
			{
				asLinkStart();
			}
			else if (isLinkEnd())
			{
			}
			else
                throw Err.errM(this);
		}
		
		/// <summary>
		/// A payload variant renders as name(payload), for example text "ab" gives "text(ab)",
		/// while a payload-free variant renders as its bare name; any other variant throws
		/// SchemaException.err().
		/// </summary>
		public override string ToString()
		{
			if (isText())
			{
				return new StringBuffer().append("text(").append(asText()).append(")").ToString();
			}
			else if (isLocalExpr())
			{
				return new StringBuffer().append("localExpr(").append(asLocalExpr()).append(")").ToString();
			}
			else if (isBr())
			{
				return "br";
			}
			else if (isHTab())
			{
				return "hTab";
			}
			else if (isNbsp())
			{
				return "nbsp";
			}
			else if (isImage())
			{
				return new StringBuffer().append("image(").append(asImage()).append(")").ToString();
			}
			else if (isVectorImage())
			{
				return new StringBuffer().append("vectorImage(").append(asVectorImage()).append(")").ToString();
			}
			else if (isAnchor())
			{
				return new StringBuffer().append("anchor(").append(asAnchor()).append(")").ToString();
			}
			else if (isLinkStart())
			{
				return new StringBuffer().append("linkStart(").append(asLinkStart()).append(")").ToString();
			}
			else if (isLinkEnd())
			{
				return "linkEnd";
			}
			else
                throw SchemaException.err();
		}
		
		public virtual bool eq(EVParElemKind obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (ReferenceEquals(this, obj))
			{
				return true;
			}
			// Variants must match, and payloads are compared with Equals, not eq; for payload-free
			// variants both values are null, so the variant alone decides.
			return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
		}
		
		public override bool Equals(object obj)
		{
			return obj is EVParElemKind && eq((EVParElemKind) obj);
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Spreads the variant into a base code; for example, variant 0 gives 1601, variant
				// 2 gives 2*(2-79)+1601 = 1447, and variant 9 gives 9*(9-79)+1601 = 971.
				int code = variant * (variant - 79) + 1601;
				if (value != null)
				{
					object boxed = value;
					// String payloads are hashed with StringImpl.hashCode and all other payloads
					// with ObjectImpl.hashCode.
					code = code ^ (boxed is System.String ? StringImpl.hashCode((System.String) boxed) : ObjectImpl.hashCode(boxed));
				}
				else
				{
					// Payload-free variants mix in TYPE_HASH instead of a payload hash.
					code = code ^ TYPE_HASH;
				}
				// A result of 0 is stored as TYPE_HASH so the cache test above still treats the
				// hash as computed.
				hash = code == 0 ? TYPE_HASH : code;
			}
			return hash;
		}
		
		/// <summary>
		/// Returns the shallow copy from base.MemberwiseClone after calling ObjectImpl.clone; the
		/// copy shares the payload reference and the cached hash.
		/// </summary>
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
