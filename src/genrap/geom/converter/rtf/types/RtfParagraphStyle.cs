/*
 * Pairs an EVPar paragraph with an int nesting value as an immutable record. create and
 * setParagraph reject a null paragraph, while nesting accepts any int. Both fields are readonly,
 * so setParagraph and setNesting return new instances that copy the other field. Equality compares
 * the paragraph with EVPar.eq and the nesting as ints, and GetHashCode combines both into a value
 * cached after the first call.
 */
using System;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using genrap.geom.converter.evdom.types;
using genrap.geom.converter.rtf;
using genrap.geom.converter.rtf.types;

namespace genrap.geom.converter.rtf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RtfParagraphStyle : ImmObject
	{
		public static RtfParagraphStyle create(EVPar paragraph, int nesting)
		{
			SchemaException.ensure(paragraph != null);
			SchemaException.ensure(true);
			return new RtfParagraphStyle(paragraph, nesting);
		}

		private const int TYPE_HASH = 771219527;

		private int hash;

		private readonly EVPar paragraph;

		private readonly int nesting;

		private RtfParagraphStyle(EVPar paragraph, int nesting) : base()
		{
			this.hash = 0;
			this.paragraph = paragraph;
			this.nesting = nesting;
		}

		public virtual EVPar getParagraph()
		{
			return paragraph;
		}

		public virtual int getNesting()
		{
			return nesting;
		}

		public virtual RtfParagraphStyle setParagraph(EVPar paragraph)
		{
			SchemaException.ensure(paragraph != null);
			return new RtfParagraphStyle(paragraph, nesting);
		}

		public virtual RtfParagraphStyle setNesting(int nesting)
		{
			SchemaException.ensure(true);
			return new RtfParagraphStyle(paragraph, nesting);
		}

		public override bool Equals(System.Object obj)
		{
			return (obj is RtfParagraphStyle && eq((RtfParagraphStyle)obj) ? true : false);
		}

		public virtual bool eq(RtfParagraphStyle obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Both parts must match: the same paragraph at nesting 1 and at nesting 2 gives
			// unequal styles.
			return (eqParagraph(this, obj) && eqNesting(this, obj));
		}

		private static bool eqParagraph(RtfParagraphStyle o1, RtfParagraphStyle o2)
		{
			EVPar val1 = o1.getParagraph();
			EVPar val2 = o2.getParagraph();
			if (val1 == null)
			{
				return val2 == null;
			}
			return (val2 != null && val1.eq(val2));
		}

		private static bool eqNesting(RtfParagraphStyle o1, RtfParagraphStyle o2)
		{
			int val1 = o1.getNesting();
			int val2 = o2.getNesting();
			return (val1 == val2 ? true : false);
		}

		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("paragraph=");
			// The paragraph appears in its own ToString form, giving for example {paragraph=...,
			// nesting=2}.
			sb.Append(((System.Object)(this.getParagraph())));
			sb.Append(", ");
			sb.Append("nesting=");
			sb.Append(this.getNesting());
			sb.Append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// paragraph is non-null here, because create and setParagraph check it and
				// setNesting copies an already checked value.
				h ^= (paragraph.GetHashCode() + -1581957602);
				h ^= (nesting + -561205446);
				// A computed 0 is replaced by TYPE_HASH so the cache is never left at its unset
				// marker.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}

		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
