/*
 * Describes a font by name plus bold and italic flags as an immutable value. create and setName
 * require a non-null name, and each setter returns a new instance with the other two fields copied
 * over. eq, Equals and GetHashCode all use the same three fields, so equal descriptions hash
 * alike. The hash is computed on first use and cached in the instance.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;

namespace genrap.psgenerator.errors
{
	public class PSFontDesc : ImmObject
	{
		private const int TYPE_HASH = -2101249373;
		/// <summary>
		/// Cached hash code, where 0 means "not computed yet".
		/// </summary>
		private       int hash;
		
		private readonly System.String name;
		private readonly bool isBold;
		private readonly bool isItalic;
		private PSFontDesc(System.String name, bool isBold, bool isItalic)
		{
			this.hash = 0;
			this.name = name;
			this.isBold = isBold;
			this.isItalic = isItalic;
		}
		
		// --- Constructor
		public static PSFontDesc create(System.String name, bool isBold, bool isItalic)
		{
			// Only the name is checked, and an empty name passes. The two flag checks pass a
			// constant true and constrain nothing.
			SchemaException.ensure(name != null);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new PSFontDesc(name, isBold, isItalic);
		}

		// --- Getters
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
		
		// --- Changers
		public virtual PSFontDesc setName(System.String name)
		{
			SchemaException.ensure(name != null);
			return new PSFontDesc(name, isBold, isItalic);
		}
		public virtual PSFontDesc setIsBold(bool isBold)
		{
			SchemaException.ensure(true);
			return new PSFontDesc(name, isBold, isItalic);
		}
		public virtual PSFontDesc setIsItalic(bool isItalic)
		{
			SchemaException.ensure(true);
			return new PSFontDesc(name, isBold, isItalic);
		}


		public override bool Equals(Object obj)
		{
			return (obj is PSFontDesc && eq((PSFontDesc)obj));
		}
		public virtual bool eq(PSFontDesc obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;

			// The name is compared first, and && skips the flag checks once names differ.
			return eqName(this, obj) && eqIsBold(this, obj) && eqIsItalic(this, obj);
		}
		
		private static bool eqName(PSFontDesc o1, PSFontDesc o2)
		{
			System.String name1 = o1.getName();
			System.String name2 = o2.getName();
			if (name1 == null) { return name2 == null; } else
			if (name2 == null) { return false; }
			// String.Equals compares ordinally and case-sensitively, so "Serif" and "serif" are
			// different fonts here.
			return name1.Equals(name2);
		}
		private static bool eqIsBold(PSFontDesc o1, PSFontDesc o2)
		{
			bool isBold1 = o1.getIsBold();
			bool isBold2 = o2.getIsBold();
			return isBold1 == isBold2;
		}
		private static bool eqIsItalic(PSFontDesc o1, PSFontDesc o2)
		{
			bool isItalic1 = o1.getIsItalic();
			bool isItalic2 = o2.getIsItalic();
			return isItalic1 == isItalic2;
		}

		public override String ToString()
		{
			// Produces text such as {name=Serif, isBold=true, isItalic=false}.
			// PSFontDescs.ToString joins these strings into its list form.
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("name="); buf.append(getName());
			buf.append(", ");
			buf.append("isBold="); buf.append(getIsBold());
			buf.append(", ");
			buf.append("isItalic="); buf.append(getIsItalic());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// The name's string hash is offset by a field constant before being XORed into the
				// type seed.
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061 /* PSFontDesc.name*/;
				// The true and false constants are bitwise complements, so toggling bold or italic
				// flips every bit of that flag's contribution.
				h ^= !isBold ? -1789878304 /* PSFontDesc.isBold*/ : 1789878303;
				h ^= !isItalic ? 2004131509 /* PSFontDesc.isItalic*/ : -2004131510;
				// A computed 0 would look like an empty cache, so it is replaced by TYPE_HASH.
				hash = h == 0 ? TYPE_HASH : h;
			}
			return hash;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			// Returns a shallow copy sharing the same name string, with the cached hash copied as
			// well.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
