/*
 * Pairs an RTF font table with a default charset index, immutably. create and setFonts require a
 * non-null table, while the index accepts any int. The setters return new instances. eq compares
 * the tables through FontTable.eq and the indexes by value. The hash is computed once and cached.
 */
namespace genrap.rtfimporter.types
{
	using System;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class FontContent : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 96518410;
		
		private int hash;
		private readonly genrap.convertschema.rtf.FontTable fonts;
		/// <summary>
		/// A plain int with no range check in this type.
		/// </summary>
		private readonly int defaultCharsetIndex;
		
		private FontContent(genrap.convertschema.rtf.FontTable fonts, int defaultCharsetIndex)
		{
			hash = 0;
			this.fonts = fonts;
			this.defaultCharsetIndex = defaultCharsetIndex;
		}
		
		/// <param name="fonts">not null;</param>
		public static FontContent create(genrap.convertschema.rtf.FontTable fonts, int defaultCharsetIndex)
		{
			schema.runtime.err.SchemaException.ensure(fonts != null);
			schema.runtime.err.SchemaException.ensure(true);
			return new FontContent(fonts, defaultCharsetIndex);
		}
		
		public virtual genrap.convertschema.rtf.FontTable getFonts()
		{
			return fonts;
		}
		
		public virtual int getDefaultCharsetIndex()
		{
			return defaultCharsetIndex;
		}
		
		public virtual FontContent setFonts(genrap.convertschema.rtf.FontTable fonts)
		{
			schema.runtime.err.SchemaException.ensure(fonts != null);
			return new FontContent(fonts, defaultCharsetIndex);
		}
		
		public virtual FontContent setDefaultCharsetIndex(int defaultCharsetIndex)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new FontContent(fonts, defaultCharsetIndex);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is FontContent && eq((FontContent) obj);
		}
		
		public virtual bool eq(FontContent obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// The index is compared only when the font tables are equal.
			return
				eqFonts(this, obj) &&
				eqDefaultCharsetIndex(this, obj);
		}
		
		private static bool eqFonts(FontContent o1, FontContent o2)
		{
			genrap.convertschema.rtf.FontTable x1 = o1.getFonts();
			genrap.convertschema.rtf.FontTable x2 = o2.getFonts();
			return
				(x1 == null ? x2 == null : x2 != null && x1.eq(x2));
		}
		
		private static bool eqDefaultCharsetIndex(FontContent o1, FontContent o2)
		{
			int x1 = o1.getDefaultCharsetIndex();
			int x2 = o2.getDefaultCharsetIndex();
			return x1 == x2;
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("fonts=");
			// The table is printed through its own ToString.
			buf.Append(getFonts());
			buf.Append(", ");
			buf.Append("defaultCharsetIndex=");
			buf.Append(getDefaultCharsetIndex());
			buf.Append("}");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// XORs in the table hash plus a constant, since + binds before ^.
				h = h ^ fonts.GetHashCode() + -1607677260;
				// The index is offset by the constant before the XOR; for example, index 0
				// contributes 564260983 itself.
				h = h ^ defaultCharsetIndex + 564260983;
				// A result of 0 becomes TYPE_HASH so the cache check does not repeat the work.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
