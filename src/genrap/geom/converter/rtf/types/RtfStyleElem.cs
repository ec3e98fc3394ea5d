/*
 * Tagged union with two cases: variant 0 holds an RtfStyleWord and variant 1 holds an
 * RtfStyleWordParam, both in one object field. The create functions fix the tag, and the mk
 * helpers first build the payload from a name (plus a parameter for the second case). The as
 * accessors check the tag before casting. match and matchUnpack only confirm that the tag is one
 * of the two known cases and throw otherwise.
 */
using System;
using com.ms.vjsharp.cor;
namespace genrap.geom.converter.rtf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RtfStyleElem : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 651233020;
		private int hash;
		private readonly int variant;
		private readonly System.Object value;
		
		public static RtfStyleElem createStyleWord(RtfStyleWord value)
		{
			return new RtfStyleElem(0, value);
		}
		
		public static RtfStyleElem createStyleParamWord(RtfStyleWordParam value)
		{
			return new RtfStyleElem(1, value);
		}
		
		/// <summary>
		/// Rejects a null payload, so value is non-null in every instance; the constructor is
		/// private and always reached through this check.
		/// </summary>
		private RtfStyleElem(int variant, System.Object value)
		{
			hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static RtfStyleElem mkStyleWord(System.String name)
		{
			return createStyleWord(RtfStyleWord.create(name));
		}
		
		public static RtfStyleElem mkStyleParamWord(System.String name, int param)
		{
			return createStyleParamWord(RtfStyleWordParam.create(name, param));
		}
		
		public virtual bool isStyleWord()
		{
			return variant == 0;
		}
		
		public virtual RtfStyleWord asStyleWord()
		{
			schema.runtime.err.SchemaException.ensure(isStyleWord());
			return (RtfStyleWord) value;
		}
		
		public virtual bool isStyleParamWord()
		{
			return variant == 1;
		}
		
		public virtual RtfStyleWordParam asStyleParamWord()
		{
			schema.runtime.err.SchemaException.ensure(isStyleParamWord());
			return (RtfStyleWordParam) value;
		}
		
		public virtual void  match()
		{
			if (isStyleWord())
				return ;
			else if (isStyleParamWord())
				return ;
			else
				throw ocean.common.Err.errM(this);
		}
		
		public virtual void  matchUnpack()
		{
			if (isStyleWord())
				asStyleWord();
			else if (isStyleParamWord())
				asStyleParamWord();
			else
				throw ocean.common.Err.errM(this);
		}
		
		/// <summary>
		/// Prints the case name around the payload's own text. For example, a word named b prints
		/// as "styleWord({name=b})".
		/// </summary>
		public override System.String ToString()
		{
            if (isStyleWord())
                return "styleWord" + "(" + asStyleWord() + ")";
			else if (isStyleParamWord())
                return "styleParamWord" + "(" + asStyleParamWord() + ")";
			else
				throw schema.runtime.err.SchemaException.err();
		}
		
		public virtual bool eq(RtfStyleElem obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Equal only when the tags match and the payloads are Equal. A word and a parameter
			// word are therefore never equal, even if their texts look alike.
			return variant == obj.variant && (value == null?obj.value == null:obj.value != null && value.Equals(obj.value));
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is RtfStyleElem && eq((RtfStyleElem) obj);
		}
		
		/// <summary>
		/// Seeds the hash from the tag: 0*(0-79)+1601 = 1601 for a word, and 1*(1-79)+1601 = 1523
		/// for a parameter word. It then XORs in the payload's hash. A zero result is stored as
		/// TYPE_HASH so that it keeps meaning "uncomputed".
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int result = variant * (variant - 79) + 1601;
				if (value != null)
				{
					System.Object o = value;
					result ^= o is System.String?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) o):com.ms.vjsharp.lang.ObjectImpl.hashCode(o);
				}
				else
				{
					result ^= TYPE_HASH;
				}
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
