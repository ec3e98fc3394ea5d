/*
 * Bundles a value reference, a major and a minor text reference, a format string and a WordyLang
 * into one record. All five fields are readonly and must be non-null in create and in every
 * setter. Each setter copies the other four fields into a new Wordy, so changing one field leaves
 * the receiver as it was. Equality walks the fields in declaration order through per-field helpers
 * that use VarRef.eq, string equality and WordyLang.eq. The hash combines the same five fields and
 * is cached after its first use.
 */
namespace genrap.reportschema.document
{
	using System;
	using schema.runtime.err;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Wordy : schema.runtime.datatypes.ImmObject
	{

    private const int TYPE_HASH = 83765903;
    /// <summary>
    /// Cached hash with 0 meaning not yet computed; caching relies on every field being readonly.
    /// </summary>
    private int hash;
    private readonly genrap.reportschema.document.VarRef value;
    private readonly genrap.reportschema.document.VarRef majorText;
    private readonly genrap.reportschema.document.VarRef minorText;
    private readonly String formatText;
    private readonly genrap.reportschema.document.WordyLang textLang;

		/// <summary>
		/// No null checks here; create and the setters perform them, so instances built through
		/// those methods have five non-null fields.
		/// </summary>
		private Wordy(genrap.reportschema.document.VarRef value, genrap.reportschema.document.VarRef majorText, genrap.reportschema.document.VarRef minorText, String formatText, genrap.reportschema.document.WordyLang textLang)
		{
			this.hash = 0;
			this.value = value;
			this.majorText = majorText;
			this.minorText = minorText;
			this.formatText = formatText;
			this.textLang = textLang;
		}

		/// <summary>
		/// All five arguments are checked with SchemaException.ensure, in parameter order, before
		/// the instance is built.
		/// </summary>
		public static genrap.reportschema.document.Wordy create(genrap.reportschema.document.VarRef value, genrap.reportschema.document.VarRef majorText, genrap.reportschema.document.VarRef minorText, String formatText, genrap.reportschema.document.WordyLang textLang)
		{
			schema.runtime.err.SchemaException.ensure(value != null);
			schema.runtime.err.SchemaException.ensure(majorText != null);
			schema.runtime.err.SchemaException.ensure(minorText != null);
			schema.runtime.err.SchemaException.ensure(formatText != null);
			schema.runtime.err.SchemaException.ensure(textLang != null);
			return new genrap.reportschema.document.Wordy(value, majorText, minorText, formatText, textLang);
		}

		public virtual genrap.reportschema.document.VarRef getValue()
		{
			return this.value;
		}

		public virtual genrap.reportschema.document.VarRef getMajorText()
		{
			return this.majorText;
		}

		public virtual genrap.reportschema.document.VarRef getMinorText()
		{
			return this.minorText;
		}

		public virtual String getFormatText()
		{
			return this.formatText;
		}

		public virtual genrap.reportschema.document.WordyLang getTextLang()
		{
			return this.textLang;
		}

		public virtual genrap.reportschema.document.Wordy setValue(genrap.reportschema.document.VarRef value)
		{
			schema.runtime.err.SchemaException.ensure(value != null);
			// Replaces only value; majorText, minorText, formatText and textLang carry over from
			// this instance.
			return new genrap.reportschema.document.Wordy(value, this.majorText, this.minorText, this.formatText, this.textLang);
		}

		public virtual genrap.reportschema.document.Wordy setMajorText(genrap.reportschema.document.VarRef majorText)
		{
			schema.runtime.err.SchemaException.ensure(majorText != null);
			return new genrap.reportschema.document.Wordy(this.value, majorText, this.minorText, this.formatText, this.textLang);
		}

		public virtual genrap.reportschema.document.Wordy setMinorText(genrap.reportschema.document.VarRef minorText)
		{
			schema.runtime.err.SchemaException.ensure(minorText != null);
			return new genrap.reportschema.document.Wordy(this.value, this.majorText, minorText, this.formatText, this.textLang);
		}

		public virtual genrap.reportschema.document.Wordy setFormatText(String formatText)
		{
			schema.runtime.err.SchemaException.ensure(formatText != null);
			return new genrap.reportschema.document.Wordy(this.value, this.majorText, this.minorText, formatText, this.textLang);
		}

		public virtual genrap.reportschema.document.Wordy setTextLang(genrap.reportschema.document.WordyLang textLang)
		{
			schema.runtime.err.SchemaException.ensure(textLang != null);
			return new genrap.reportschema.document.Wordy(this.value, this.majorText, this.minorText, this.formatText, textLang);
		}

		public override bool Equals(Object obj)
		{
			return ( (obj is genrap.reportschema.document.Wordy) && eq( (genrap.reportschema.document.Wordy) obj));
		}

		public virtual bool eq(genrap.reportschema.document.Wordy obj)
		{
			if (obj==null)
			{
				return false;
			}
			if ((Object)this==obj)
			{
				return true;
			}
			// The && chain stops at the first field that differs, in the order value, majorText,
			// minorText, formatText, textLang.
			return eqValue(this, obj) && eqMajorText(this, obj) && eqMinorText(this, obj) && eqFormatText(this, obj) && eqTextLang(this, obj);
		}

		private static bool eqValue(genrap.reportschema.document.Wordy o1, genrap.reportschema.document.Wordy o2)
		{
			genrap.reportschema.document.VarRef v1 = o1.getValue();
			genrap.reportschema.document.VarRef v2 = o2.getValue();
			// Two null fields count as equal, and a null field against a non-null one counts as
			// different; otherwise VarRef.eq decides.
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		private static bool eqMajorText(genrap.reportschema.document.Wordy o1, genrap.reportschema.document.Wordy o2)
		{
			genrap.reportschema.document.VarRef v1 = o1.getMajorText();
			genrap.reportschema.document.VarRef v2 = o2.getMajorText();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		private static bool eqMinorText(genrap.reportschema.document.Wordy o1, genrap.reportschema.document.Wordy o2)
		{
			genrap.reportschema.document.VarRef v1 = o1.getMinorText();
			genrap.reportschema.document.VarRef v2 = o2.getMinorText();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		private static bool eqFormatText(genrap.reportschema.document.Wordy o1, genrap.reportschema.document.Wordy o2)
		{
			String v1 = o1.getFormatText();
			String v2 = o2.getFormatText();
			// Plain string equality, so format texts that differ only in case are different.
			return v1 == null ? v2 == null : v2 != null && v1.Equals(v2);
		}

		private static bool eqTextLang(genrap.reportschema.document.Wordy o1, genrap.reportschema.document.Wordy o2)
		{
			genrap.reportschema.document.WordyLang v1 = o1.getTextLang();
			genrap.reportschema.document.WordyLang v2 = o2.getTextLang();
			// WordyLang.eq compares variants only, so distinct WordyLang objects that carry the
			// same variant count as equal.
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		public override String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append( "{");
			buf.append( "value=");
			buf.append( (Object)getValue());
			buf.append( ", ");
			buf.append( "majorText=");
			buf.append( (Object)getMajorText());
			buf.append( ", ");
			buf.append( "minorText=");
			buf.append( (Object)getMinorText());
			buf.append( ", ");
			buf.append( "formatText=");
			// formatText is appended as a string, while the references and the language use their
			// own ToString; an en language appears as textLang=en.
			buf.append( getFormatText());
			buf.append( ", ");
			buf.append( "textLang=");
			buf.append( (Object)getTextLang());
			buf.append( "}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Each field adds its own offset before the XOR, so swapping majorText and
				// minorText generally changes the hash, even though XOR alone ignores order.
				int h = ( 83765903);
				h = h^( this.value.GetHashCode()+ -1593319903);
				h = h^( majorText.GetHashCode()+ 1445420854);
				h = h^( minorText.GetHashCode()+ 1758049074);
				h = h^( StringImpl.hashCode(this.formatText)+ -1770651884);
				h = h^( textLang.GetHashCode()+ 1791697419);
				// Zero is the "not yet computed" marker, so a zero result becomes 83765903.
				this.hash = (h != 0)?h:83765903;
			}
			return this.hash;
		}




		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			// Shallow copy: the clone shares the same VarRef, string and WordyLang references.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}		
	}
}
