/*
 * Holds an immutable chart label made of a text, a font and a hidden flag. create checks its
 * inputs and builds an instance, and each setter returns a new copy with one field replaced,
 * leaving the original untouched. Equality compares all three fields, with the font compared
 * through its own eq. The hash code is computed from all three fields on first use and cached in
 * the instance.
 */
using System;

namespace genrap.geom.chart.intf.types.desc
{
	public class ChartLabel:schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 533934634;
		/// <summary>
		/// Hash cache, where 0 means not yet computed. GetHashCode never stores 0, so after the
		/// first call the cached value is reused.
		/// </summary>
		private int hash;
		private readonly string text;
		private readonly genrap.reportschema.document.RSFont font;
		private readonly bool isHidden;

		/// <summary>
		/// Runs no checks of its own. create and the setters validate arguments before calling it,
		/// and every new instance starts with an empty hash cache.
		/// </summary>
		private ChartLabel(string text, genrap.reportschema.document.RSFont font, bool isHidden)
		{
			this.hash = 0;
			this.text = text;
			this.font = font;
			this.isHidden = isHidden;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="text"></param>
		/// <param name="font"></param>
		/// <param name="isHidden"></param>
		/// <returns></returns>
		public static ChartLabel create(string text, genrap.reportschema.document.RSFont font, bool isHidden)
		{

			// create rejects a null text or font, so instances built through it always carry both.
			schema.runtime.err.SchemaException.ensure(text != null);
			schema.runtime.err.SchemaException.ensure(font != null);
			schema.runtime.err.SchemaException.ensure(true);

			return new ChartLabel(text, font, isHidden);
		}

		public virtual string getText()
		{
			return text;
		}

		public virtual genrap.reportschema.document.RSFont getFont()
		{
			return font;
		}

		public virtual bool getIsHidden()
		{
			return isHidden;
		}

		/// <summary>
		/// Checks only the replacement text and copies the other two fields, so the receiver keeps
		/// its old text.
		/// </summary>
		public virtual ChartLabel setText(string text)
		{

			schema.runtime.err.SchemaException.ensure(text != null);

			return new ChartLabel(text, this.font, this.isHidden);
		}

		public virtual ChartLabel setFont(genrap.reportschema.document.RSFont font)
		{

			schema.runtime.err.SchemaException.ensure(font != null);

			return new ChartLabel(this.text, font, this.isHidden);
		}

		public virtual ChartLabel setIsHidden(bool isHidden)
		{

			schema.runtime.err.SchemaException.ensure(true);
			return new ChartLabel(this.text, this.font, isHidden);
		}

		/// <summary>
		/// Equality check method
		/// </summary>
		/// <param name="obj"></param>
		/// <returns>true if equals otherwise false.</returns>
		public override bool Equals(object obj)
		{
			return (obj is ChartLabel) && eq((ChartLabel) obj);
		}

		public virtual bool eq(ChartLabel obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Stops at the first field that differs. The font is compared with RSFont.eq rather
			// than Equals.
			return eqText(this, obj) && eqFont(this, obj) && eqIsHidden(this, obj);
		}

		/// <summary>
		/// Tolerates nulls: two null texts count as equal, and a null never equals a non-null text.
		/// </summary>
		private static bool eqText(ChartLabel o1, ChartLabel o2)
		{
			string s1 = o1.getText();
			string s2 = o2.getText();
			if (s1 == null)
			{
				return s2 == null;
			}
			return s2 != null && s1.Equals(s2);
		}

		private static bool eqFont(ChartLabel o1, ChartLabel o2)
		{
			genrap.reportschema.document.RSFont f1 = o1.getFont();
			genrap.reportschema.document.RSFont f2 = o2.getFont();
			if (f1 == null)
			{
				return f2 == null;
			}
			return f2 != null && f1.eq(f2);
		}

		private static bool eqIsHidden(ChartLabel o1, ChartLabel o2)
		{
			bool v1 = o1.getIsHidden();
			bool v2 = o2.getIsHidden();
			return (v1 == v2)?true:false;
		}

		public override string ToString()
		{
			// Produces for example {text=Title, font=<font's own string>, isHidden=false}.
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("text");
			buf.append("=");
			buf.append(getText());
			buf.append(", ");
			buf.append("font");
			buf.append("=");
			buf.append(getFont());
			buf.append(", ");
			buf.append("isHidden");
			buf.append("=");
			buf.append(getIsHidden());
			buf.append("}");
			return buf.ToString();
		}

		/// <summary>
		/// Hash code method
		/// </summary>
		/// <returns>Hash code integer.</returns>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int code = TYPE_HASH;
				// Each field's hash is offset by its own constant before the XOR. isHidden picks
				// one of two fixed values.
				code ^= com.ms.vjsharp.lang.StringImpl.hashCode(text) + - 605642115;
				code ^= font.GetHashCode() + - 606049889;
				code ^= ((!isHidden)?2042837819:- 2042837820);
				
				// A mixed result of 0 is replaced by TYPE_HASH, so a stored 0 can only mean "not
				// computed".
				this.hash = (code != 0)?code:TYPE_HASH;
			}
			return hash;
		}

		public new virtual object MemberwiseClone()
		{

			// Calls the runtime clone hook before returning a shallow copy, which also carries
			// over the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
