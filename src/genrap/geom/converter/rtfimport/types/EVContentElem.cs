/*
 * Holds one content element as a tagged union: an integer variant chooses between a paragraph (0)
 * carrying an EVPar, a table (1) carrying an EVTable, and a page break (2) carrying no payload.
 * Factories fix the variant and payload, the is/as pairs test and unwrap it, and equality and
 * hashing combine the variant with the payload. Instances are immutable, and the hash is worked
 * out on first request and cached.
 */
using System;

namespace genrap.geom.converter.rtfimport.types
{
	public class EVContentElem: schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 724518455;
		
		/// <summary>
		/// Cached hash code; 0 means not yet computed, which is why GetHashCode never stores 0.
		/// </summary>
		private int hash;

		/// <summary>
		/// Shared page-break instance, so createPageBr hands out the same object on every call.
		/// </summary>
		private static readonly EVContentElem CONST_PAGEBR = new EVContentElem(2);

		private readonly int variant;

		private readonly Object value;

		/// <summary>
		/// Payload-less constructor, used only for the page-break constant; value stays null.
		/// </summary>
		private EVContentElem(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Rejects a null payload through SchemaException.ensure, so createPar(null) and
		/// createTable(null) fail here.
		/// </summary>
		private EVContentElem(int variant, Object value)
		{
			this.hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static EVContentElem createPar(EVPar value)
		{
			return new EVContentElem(0, value);
		}

		public static EVContentElem createTable(EVTable value)
		{
			return new EVContentElem(1, value);
		}

		public static EVContentElem createPageBr()
		{
			return EVContentElem.CONST_PAGEBR;
		}

		/// <summary>
		/// Builds the EVPar from its parts with EVPar.create and then wraps it as a paragraph
		/// element.
		/// </summary>
		public static EVContentElem mkPar(genrap.reportschema.document.RSFont font, genrap.reportschema.document.RSHTabPosArray hTabPos, genrap.reportschema.document.RSMargin margin, genrap.reportschema.document.RSParBorder border, genrap.reportschema.document.RSTextAlign align, genrap.reportschema.document.RSDirection direction, genrap.reportschema.document.RSLineSpacing lineSpacing, genrap.reportschema.document.RSTextIndent indent, EVParElems elems, bool addBorderThickness, EVBackgroundStyle backgroundStyle)
		{
			return EVContentElem.createPar(EVPar.create(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness, backgroundStyle));
		}

		public static EVContentElem mkTable(genrap.reportschema.document.RSHAlign hAlign, genrap.reportschema.@base.Length indent, genrap.reportschema.document.RSBorderLinesArray horizBorders, genrap.reportschema.document.RSBorderLinesArray vertBorders, java.lang.Integer repeatedRowOrNull, genrap.reportschema.document.RSTableCols cols, EVRealWidths realCols, EVTableRows rows, bool addBorderThickness, EVBackgroundStyle backgroundStyle)
		{
			return EVContentElem.createTable(EVTable.create(hAlign, indent, horizBorders, vertBorders, repeatedRowOrNull, cols, realCols, rows, addBorderThickness, backgroundStyle));
		}

		public virtual bool isPar()
		{
			return this.variant == 0;
		}

		/** 
		 * @throws SchemaException
		 */
		public virtual EVPar asPar()
		{
			// Throws SchemaException when the element is not a paragraph, so the cast below only
			// sees EVPar payloads.
			schema.runtime.err.SchemaException.ensure(this.isPar());
			return (EVPar) this.value;
		}

		public virtual bool isTable()
		{
			return this.variant == 1;
		}

		/** 
		 * @throws SchemaException
		 */
		public virtual EVTable asTable()
		{
			schema.runtime.err.SchemaException.ensure(this.isTable());
			return (EVTable) this.value;
		}

		public virtual bool isPageBr()
		{
			return this.variant == 2;
		}

		/** 
		 * @throws Err
		 */
		public virtual void match()
		{
			// Only checks that the variant is one of the three; a value outside 0 to 2 reaches the
			// Err thrown below.
			if (this.isPar())
			{
			}
			else
			{
				if (this.isTable())
				{
				}
				else
				{
					if (this.isPageBr())
					{
					}
					else
					{
						throw ocean.common.Err.errM(this);
					}
				}
			}
		}

		/** 
		 * @throws Err
		 */
		public virtual void matchUnpack()
		{
			// Like match, but also unpacks the payload through asPar or asTable, which repeat the
			// variant check; the returned values are discarded.
			if (this.isPar())
			{
				this.asPar();
			}
			else
			{
				if (this.isTable())
				{
					this.asTable();
				}
				else
				{
					if (this.isPageBr())
					{
					}
					else
					{
						throw ocean.common.Err.errM(this);
					}
				}
			}
		}

		public override String ToString()
		{
			if (this.isPar())
			{
				return "par(" + this.asPar() + ")";
			}
			if (this.isTable())
			{
				return "table(" + this.asTable() + ")";
			}
			if (this.isPageBr())
			{
				return "pageBr";
			}
			// Reached only for a variant outside 0 to 2.
			throw schema.runtime.err.SchemaException.err();
		}

		public virtual bool eq(EVContentElem obj)
		{
			if ((obj == null))
			{
				return false;
			}
			if ((this == obj))
			{
				return true;
			}
			// Needs the same variant and payloads equal by Equals; two page breaks both hold null
			// payloads and so compare equal.
			if (this.variant == obj.variant && (this.value == null ? obj.value == null : (obj.value != null && this.value.Equals(obj.value))))
			{
				return true;
			}
			return false;
		}

		public override bool Equals(Object obj)
		{
			return obj is EVContentElem && this.eq((EVContentElem) obj);
		}

		public override int GetHashCode()
		{
			if ((this.hash == 0))
			{
				// Variant seed: 0 gives 1601, 1 gives 1*(-78)+1601 = 1523, 2 gives 2*(-77)+1601 =
				// 1447.
				int h = this.variant * (this.variant -  79) + 1601;
				if (this.value != null)
				{
					// Mixes in the payload hash, using StringImpl.hashCode for a string payload
					// and ObjectImpl.hashCode for any other.
					h ^= this.value is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)this.value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value);
				}
				else
				{
					// A page break has no payload, so TYPE_HASH is mixed in instead, giving 1447 ^
					// TYPE_HASH.
					h ^= EVContentElem.TYPE_HASH;
				}
				// A zero result is replaced by TYPE_HASH so that 0 keeps meaning not computed.
				this.hash = (((h == 0) ? TYPE_HASH : h));
			}
			return this.hash;
		}

		public new virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
