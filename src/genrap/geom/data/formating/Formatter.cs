// Formatter: applies conditional content modifiers (font style, hidden, background colour) to paragraph elements and text runs.
namespace genrap.geom.data.formating
{
	using System;
	using genrap.geom.common;
	using genrap.geom.data.expr;
	using genrap.geom.data.types;
	using genrap.reportschema.document;
	using Color = genrap.reportschema.@base.Color;

	public class Formatter
	{
		private readonly ExprEvaluator evaluator;

		private Formatter(ExprEvaluator evaluator)
		{
			this.evaluator = evaluator;
		}

		public static Formatter create(ExprEvaluator evaluator)
		{
			return new Formatter(evaluator);
		}

		/// <summary>
		/// Every font attribute the modifier sets replaces the font's one; attributes left null keep
		/// the font's value.
		/// </summary>
		public virtual RSFont modify(RSFont font, RSFontModifier mod)
		{
			if (mod == null)
				return font;
			RSFont res = font;
			if (mod.tryGetFontName() != null)
				res = res.setFontName(mod.tryGetFontName());
			if (mod.tryGetFontSize() != null)
				res = res.setFontSize(mod.tryGetFontSize());
			if (mod.tryGetDensity() != null)
				res = res.setDensity(mod.tryGetDensity());
			if (mod.tryGetColor() != null)
				res = res.setColor(mod.tryGetColor());
			if (mod.tryGetBgColor() != null)
				res = res.setBgColor(mod.tryGetBgColor());
			if (mod.tryGetBold() != null)
				res = res.setBold(mod.tryGetBold().booleanValue());
			if (mod.tryGetItalic() != null)
				res = res.setItalic(mod.tryGetItalic().booleanValue());
			if (mod.tryGetStrike() != null)
				res = res.setStrike(mod.tryGetStrike());
			if (mod.tryGetSubSup() != null)
				res = res.setSubSup(mod.tryGetSubSup());
			if (mod.tryGetUnderline() != null)
				res = res.setUnderline(mod.tryGetUnderline());
			if (mod.tryGetShade() != null)
				res = res.setShade(mod.tryGetShade());
			return res;
		}

		/// <summary>
		/// Applies the font style of every modifier whose condition is true, in array order, so a
		/// later modifier wins where two set the same attribute. The text metrics are not needed
		/// for this; the parameter is kept for the callers' signature.
		/// </summary>
		public virtual RSFont modifyFont(TextMetrics tm, RSFont @base, RSContentModifierArray modifiers, ExprValues selValues)
		{
			RSFont font = @base;
			for (int i = 0; i < modifiers.size(); i++)
			{
				RSContentModifier mod = modifiers.get(i);
				if (evaluator.getBoolean(mod.getExpr(), selValues))
					font = modify(font, mod.getModifier().getFontStyle());
			}
			return font;
		}

		/// <summary>
		/// The background colour of the last true modifier that sets one, or null when none does.
		/// </summary>
		public virtual Color tryFormatBgColor(RSContentModifierArray modifiers, ExprValues selValues)
		{
			Color res = null;
			for (int i = 0; i < modifiers.size(); i++)
			{
				RSContentModifier mod = modifiers.get(i);
				Color bg = mod.getModifier().getFontStyle().tryGetBgColor();
				if (bg != null && evaluator.getBoolean(mod.getExpr(), selValues))
					res = bg;
			}
			return res;
		}

		/// <summary>
		/// The element with its font modified by the true modifiers, hidden when one of them hides.
		/// </summary>
		public virtual FormattedParElem format(TextMetrics tm, RSParElem elem, RSContentModifierArray modifiers, ExprValues selValues)
		{
			RSFont font = modifyFont(tm, elem.getFont(), modifiers, selValues);
			bool hidden = ModifiersHelper.haveHiddenEfect(modifiers, evaluator, selValues);
			return FormattedParElem.create(elem.setFont(font), hidden);
		}

		/// <summary>
		/// Splits the text from charPos to its end into runs over which the set of active
		/// selections does not change, and formats each run as a text element. An empty rest gives
		/// no elements.
		/// </summary>
		public virtual FormattedParElems formatText(TextMetrics tm, string text, RSFont font, ParSelAccessor sel, int charPos)
		{
			FormattedParElems res = FormattedParElems.EMPTY;
			int size = text.Length;
			int pos = charPos;
			while (pos < size)
			{
				int next = sel.getNextTrimAfter(pos, size);
				if (next <= pos)
					next = pos + 1;
				if (next > size)
					next = size;
				RSContentModifierArray mods = sel.getModifiersAfterChar(pos, next);
				RSParElem elem = RSParElem.create(font, RSParElemKind.createText(text.Substring(pos, next - pos)));
				res = res.add(format(tm, elem, mods, sel.getSelValues()));
				pos = next;
			}
			return res;
		}
	}
}
