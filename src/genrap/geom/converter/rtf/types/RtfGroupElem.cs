/*
 * Represents one group element as a tagged union with seven variants: text (0), a control word
 * (1), a control word with parameter (2), two ImageDesc variants (3, 4) and two SchemaBinary
 * variants (5, 6). Each create method fixes the variant, and the private constructor rejects a
 * null payload. mkControl and mkControlWithParam build the inner control word first, so its
 * null-name check runs before the element exists. Readers call an is method and then the matching
 * as method, which fails through SchemaException.ensure on any other variant. Equality needs the
 * same variant and equal payloads, and the hash is cached after first use.
 */
using System;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using genrap.geom.converter.rtf;
using genrap.geom.converter.rtf.types;
using genrap.renderschema;

namespace genrap.geom.converter.rtf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RtfGroupElem : ImmObject
	{
		/// <summary>
		/// Any non-null string is accepted, including an empty one.
		/// </summary>
		public static RtfGroupElem createText(System.String value)
		{
			return new RtfGroupElem(0, value);
		}

		public static RtfGroupElem createControl(RtfControlWord value)
		{
			return new RtfGroupElem(1, value);
		}

		public static RtfGroupElem createControlWithParam(RtfControlWordParam value)
		{
			return new RtfGroupElem(2, value);
		}

		public static RtfGroupElem createPngVectorImage(ImageDesc value)
		{
			return new RtfGroupElem(3, value);
		}

		public static RtfGroupElem createWmfVectorImage(ImageDesc value)
		{
			return new RtfGroupElem(4, value);
		}

		public static RtfGroupElem createPngImage(SchemaBinary value)
		{
			return new RtfGroupElem(5, value);
		}

		public static RtfGroupElem createWmfImage(SchemaBinary value)
		{
			return new RtfGroupElem(6, value);
		}

		public static RtfGroupElem mkControl(System.String name)
		{
			return createControl(RtfControlWord.create(name));
		}

		public static RtfGroupElem mkControlWithParam(System.String name, int param, bool needSemicolon)
		{
			return createControlWithParam(RtfControlWordParam.create(name, param, needSemicolon));
		}

		private const int TYPE_HASH = 1657915594;

		private int hash;

		/// <summary>
		/// The runtime type follows the variant: String for 0, RtfControlWord for 1,
		/// RtfControlWordParam for 2, ImageDesc for 3 and 4, and SchemaBinary for 5 and 6. Each as
		/// method's cast depends on this.
		/// </summary>
		private readonly object value;

		private readonly int variant;

		private RtfGroupElem(int variant, object value) : base()
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public virtual bool isText()
		{
			return (variant == 0 ? true : false);
		}

		public virtual System.String asText()
		{
			SchemaException.ensure(isText());
			return (System.String)value;
		}

		public virtual bool isControl()
		{
			return (variant == 1 ? true : false);
		}

		public virtual RtfControlWord asControl()
		{
			SchemaException.ensure(isControl());
			return (RtfControlWord)value;
		}

		public virtual bool isControlWithParam()
		{
			return (variant == 2 ? true : false);
		}

		public virtual RtfControlWordParam asControlWithParam()
		{
			SchemaException.ensure(isControlWithParam());
			return (RtfControlWordParam)value;
		}

		public virtual bool isPngVectorImage()
		{
			return (variant == 3 ? true : false);
		}

		public virtual ImageDesc asPngVectorImage()
		{
			SchemaException.ensure(isPngVectorImage());
			return (ImageDesc)value;
		}

		public virtual bool isWmfVectorImage()
		{
			return (variant == 4 ? true : false);
		}

		public virtual ImageDesc asWmfVectorImage()
		{
			SchemaException.ensure(isWmfVectorImage());
			return (ImageDesc)value;
		}

		public virtual bool isPngImage()
		{
			return (variant == 5 ? true : false);
		}

		public virtual SchemaBinary asPngImage()
		{
			SchemaException.ensure(isPngImage());
			return (SchemaBinary)value;
		}

		public virtual bool isWmfImage()
		{
			return (variant == 6 ? true : false);
		}

		public virtual SchemaBinary asWmfImage()
		{
			SchemaException.ensure(isWmfImage());
			return (SchemaBinary)value;
		}

		/// <summary>
		/// Separates text from every other variant, and throws only when variant falls outside 0 to
		/// 6, which no factory produces.
		/// </summary>
		public virtual void match()
		{
			if (isText())
			{
			}
			else if (isControl() || isControlWithParam() || isPngVectorImage() || isWmfVectorImage() || isPngImage() || isWmfImage())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Calls the as method of the current variant and discards its result, so that variant's
		/// ensure check and cast run once against the stored payload.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isText())
			{
				this.asText();
			}
			else if (isControl())
			{
				this.asControl();
			}
			else if (isControlWithParam())
			{
				this.asControlWithParam();
			}
			else if (isPngVectorImage())
			{
				this.asPngVectorImage();
			}
			else if (isWmfVectorImage())
			{
				this.asWmfVectorImage();
			}
			else if (isPngImage())
			{
				this.asPngImage();
			}
			else if (isWmfImage())
			{
				this.asWmfImage();
			}
			else
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Wraps the payload's ToString in the variant name, for example text(hello) or
		/// control({name=par}).
		/// </summary>
		public override System.String ToString()
		{
			if (isText())
			{
				return new System.Text.StringBuilder().Append("text(").Append(((System.Object)(this.asText()))).Append(")").ToString();
			}
			if (isControl())
			{
				return new System.Text.StringBuilder().Append("control(").Append(((System.Object)(this.asControl()))).Append(")").ToString();
			}
			if (isControlWithParam())
			{
				return new System.Text.StringBuilder().Append("controlWithParam(").Append(((System.Object)(this.asControlWithParam()))).Append(")").ToString();
			}
			if (isPngVectorImage())
			{
				return new System.Text.StringBuilder().Append("pngVectorImage(").Append(((System.Object)(this.asPngVectorImage()))).Append(")").ToString();
			}
			if (isWmfVectorImage())
			{
				return new System.Text.StringBuilder().Append("wmfVectorImage(").Append(((System.Object)(this.asWmfVectorImage()))).Append(")").ToString();
			}
			if (isPngImage())
			{
				return new System.Text.StringBuilder().Append("pngImage(").Append(((System.Object)(this.asPngImage()))).Append(")").ToString();
			}
			if (isWmfImage())
			{
				return new System.Text.StringBuilder().Append("wmfImage(").Append(((System.Object)(this.asWmfImage()))).Append(")").ToString();
			}
			// Not reached by instances from the factories, since variant is always 0 to 6.
			throw SchemaException.err();
		}

		public virtual bool eq(RtfGroupElem obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// The variant is compared before the payload, so createPngImage and createWmfImage
			// given the same SchemaBinary produce unequal elements.
			if (variant != obj.variant)
			{
				return false;
			}
			return (value == null ? obj.value == null : value.Equals(obj.value));
		}

		public override bool Equals(System.Object obj)
		{
			return (obj is RtfGroupElem && eq((RtfGroupElem)obj) ? true : false);
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Seeds the hash from the variant so equal payloads in different variants start
				// apart: variant 0 gives 1601, 2 gives 2*(2-79)+1601 = 1447, and 6 gives
				// 6*(6-79)+1601 = 1163.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					// Text payloads hash through StringImpl.hashCode; all other payloads use their
					// own GetHashCode.
					h ^= (value is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)value) : value.GetHashCode());
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// A computed 0 is replaced by TYPE_HASH, because 0 marks the cache as empty.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
