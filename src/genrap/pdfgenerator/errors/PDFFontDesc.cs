/*
 * Describes a font by name plus bold and italic flags, as an immutable value. Create and each setX
 * return a new instance, and the name must be non-null. Equality compares the name by content and
 * both flags, and the hash code is computed on first request and cached in a field.
 */
namespace genrap.pdfgenerator.errors
{
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PDFFontDesc : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 256796274;
		/// <summary>
		/// 0 marks the hash as not yet computed.
		/// </summary>
		private int hash;
		private readonly System.String name;
		private readonly bool isBold;
		private readonly bool isItalic;
		
		private PDFFontDesc(System.String name, bool isBold, bool isItalic)
		{
			hash = 0;
			this.name = name;
			this.isBold = isBold;
			this.isItalic = isItalic;
		}
		
		public static PDFFontDesc create(System.String name, bool isBold, bool isItalic)
		{
			schema.runtime.err.SchemaException.ensure(name != null);
			// The flags are bool values, which cannot be null, so these checks always pass; only
			// the name is constrained.
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new PDFFontDesc(name, isBold, isItalic);
		}
		
		public virtual System.String getName()
		{
			return name;
		}
		
		public virtual bool getIsBold()
		{
			return isBold;
		}
		
		public virtual bool getIsItalic()
		{
			return isItalic;
		}
		
		public virtual PDFFontDesc setName(System.String name)
		{
			schema.runtime.err.SchemaException.ensure(name != null);
			return new PDFFontDesc(name, isBold, isItalic);
		}
		
		public virtual PDFFontDesc setIsBold(bool isBold)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new PDFFontDesc(name, isBold, isItalic);
		}
		
		public virtual PDFFontDesc setIsItalic(bool isItalic)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new PDFFontDesc(name, isBold, isItalic);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is PDFFontDesc && this.eq((PDFFontDesc) obj);
		}
		
		public virtual bool eq(PDFFontDesc obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// The name and both flags must all match, so a bold font and a plain font with the
			// same name are not equal.
			return eqName(this, obj) && eqIsBold(this, obj) && eqIsItalic(this, obj);
		}
		
		private static bool eqName(PDFFontDesc o1, PDFFontDesc o2)
		{
			System.String v1 = o1.getName();
			System.String v2 = o2.getName();
			return v1 == null?v2 == null:v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2);
		}
		
		private static bool eqIsBold(PDFFontDesc o1, PDFFontDesc o2)
		{
			bool v1 = o1.getIsBold();
			bool v2 = o2.getIsBold();
			return v1 == v2;
		}
		
		private static bool eqIsItalic(PDFFontDesc o1, PDFFontDesc o2)
		{
			bool v1 = o1.getIsItalic();
			bool v2 = o2.getIsItalic();
			return v1 == v2;
		}
		
		public  override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("name=");
			buf.Append(this.getName());
			buf.Append(", ");
			buf.Append("isBold=");
			// Flags print as the words true and false, for example {name=Serif, isBold=true,
			// isItalic=false}.
			buf.Append(this.getIsBold() ? "true" : "false");
			buf.Append(", ");
			buf.Append("isItalic=");
			buf.Append(this.getIsItalic() ? "true" : "false");
			buf.Append("}");
			return buf.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + - 605825061;
				// Each flag adds one of two constants chosen by its value. A final 0 is replaced
				// by TYPE_HASH, so the cache marker stays distinct from a real hash.
				h ^= isBold?1789878303:- 1789878304;
				h ^= isItalic?- 2004131510:2004131509;
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public  virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
