/*
 * Breaks a string into lines (VCLabelToken) that fit a width for a given font, measures them with
 * TextMetrics and wraps them in a VCLabel sized to a dimension. Each static entry point builds a
 * one-shot instance. layout always produces a label, cropping lines that overflow the height.
 * layoutIfFitsInW and layoutIfFitsInWH return an empty zero-size label when the tokenized text is
 * too wide, or too wide or too tall. layoutToFit first binary-searches a smaller font size and
 * then lays out.
 */
using System;
using ocean.common;
using genrap.geom.chart.types;
using genrap.geom.chart.intf.types.desc;
using genrap.geom.chart.layout.impl.types;
using genrap.reportschema.@base;
using genrap.reportschema.document;


namespace genrap.geom.chart.layout.impl
{
	/*Klasa służy do generowania tablicy VCLabelToken.
	  W dużym uproszczeniu - na podstawie danego fontu i wymiarów, dzieli text na linie, określając ich 
	  iloœæ i wymiary.
	 */
	public class VCTextLayouter
	{
		/// <summary>
		/// Letter spacing (density) of chart label fonts in logical units: none.
		/// </summary>
		public const long LOG_DENSITY = 0;

		private readonly String text;
		/// <summary>
		/// Not readonly because doLayoutToFit replaces the font while searching; tokenize and
		/// stringMetrics read its current value.
		/// </summary>
		private RSFont font;
		private readonly Align align;
		private readonly TextMetrics tm;
		private readonly Dim dim;
		private readonly bool breakWords;

		private VCTextLayouter(String text, RSFont font, Align align,
		   TextMetrics tm,
		   Dim dim,
		   bool breakWords)
		{
			this.text = text;
			this.font = font;
			this.align = align;
			this.tm = tm;
			this.dim = dim;
			this.breakWords = breakWords;
		}


		public static VCLabel layout(Dim dim, String text, RSFont font, Align align, TextMetrics tm, bool breakWords)
		{
			VCTextLayouter rs = new VCTextLayouter(text, font, align, tm, dim, breakWords);
			return rs.doLayout();
		}

		public static VCLabel layoutToFit(Dim dim, String text, RSFont font, Align align, TextMetrics tm, bool breakWords)
		{
			VCTextLayouter rs = new VCTextLayouter(text, font, align, tm, dim, breakWords);
			return rs.doLayoutToFit();
		}

		public static VCLabel layoutIfFitsInW(Dim dim, String text, RSFont font, Align align, TextMetrics tm, bool breakWords)
		{
			VCTextLayouter rs = new VCTextLayouter(text, font, align, tm, dim, breakWords);
			return rs.doLayoutIfFitsInW();
		}

		public static VCLabel layoutIfFitsInWH(Dim dim, String text, RSFont font, Align align, TextMetrics tm, bool breakWords)
		{
			VCTextLayouter rs = new VCTextLayouter(text, font, align, tm, dim, breakWords);
			return rs.doLayoutIfFitsInWH();
		}


		private VCLabel doLayout()
		{
			// Steps: split into lines, measure, align each line within the widest line, crop if
			// taller than dim, then place the text block. Example: center alignment, dim width 100
			// and text width 60 give x 20.
			VCLabelTokens tokenArray = tokenize(breakWords);
			Rect textrect = getTextRect(tokenArray);
			tokenArray = hAlignTokens(tokenArray, align, textrect.getW());
			if (textrect.getH() > dim.getH())
			{
				tokenArray = cropTokens(tokenArray, dim.getH());
				textrect = getTextRect(tokenArray);
			}
			long x;
			Align alignCase = align;
			if (alignCase.isLeft())
				x = 0;
			else if (alignCase.isCenter())
				x = (dim.getW() - textrect.getW()) / 2;
			else if (alignCase.isRight())
				x = dim.getW() - textrect.getW();
			else
				throw Err.errM(alignCase);

			textrect = textrect.setX(x);

			long labelHeight = MathHelper.min(textrect.getH(), dim.getH());
			return VCLabel.create(0, 0, dim.getW(), labelHeight, textrect, tokenArray, font, 0, false);
		}

		private VCLabel doLayoutIfFitsInW()
		{
			VCLabelTokens tokenArray = tokenize(breakWords);
			Rect textrect = getTextRect(tokenArray);

			if (textrect.getW() > dim.getW())
			{
				return VCLabel.create(0, 0, 0, 0, Rect.create(0, 0, 0, 0), VCLabelTokens.EMPTY, font, 0, false);
			}
			else
			{
				// The real layout always uses breakWords true, whatever flag the width check used.
				return layout(dim, text, font, align, tm, true);
			}
		}

		private VCLabel doLayoutIfFitsInWH()
		{
			VCLabelTokens tokenArray = tokenize(breakWords);
			Rect textrect = getTextRect(tokenArray);

			if (textrect.getW() > dim.getW() || textrect.getH() > dim.getH())
			{
				return VCLabel.create(0, 0, 0, 0, Rect.create(0, 0, 0, 0), VCLabelTokens.EMPTY, font, 0, false);
			}
			else
			{
				return layout(dim, text, font, align, tm, true);
			}
		}

		//dopasowuje tak czcionkê, ¿eby tekst zmieœci³ siê w podanym wymiarze 
		private VCLabel doLayoutToFit()
		{
			VCLabelTokens tokenArray = tokenize(breakWords);
			Rect textrect = getTextRect(tokenArray);
			bool inLoop;


			//dzieli czcionke w cêla, znujdujemy maksymaln¹ mo¿liwÄ…
			if (textrect.getW() > dim.getW() || textrect.getH() > dim.getH())
			{
				inLoop = true;
				int ffactor = (int)LengthHelper.calcPt(font.getFontSize());
				int rightIndex = MathHelper.min(32, ffactor);
				int leftIndex = 4;
				int q = (int)MathHelper.round(MathHelper.log(rightIndex - leftIndex) / MathHelper.log(2)) + 1; // na wszelki wypadek - mo¿e nie mieœciæ
				Length goodfairsize = LengthHelper.createPt(leftIndex);

				for (int i = 0; i < q; i++)
				{
					Length factor = LengthHelper.createPt((rightIndex + leftIndex) / 2);
					font = font.setFontSize(factor);
					tokenArray = tokenize(breakWords);
					textrect = getTextRect(tokenArray);
					inLoop = (textrect.getW() > dim.getW() || textrect.getH() > dim.getH());
					bool nearEnough = (textrect.getH() <= dim.getH() * 0.8);
					if (!inLoop && !nearEnough) break;

					if (inLoop)
						rightIndex = (rightIndex + leftIndex) / 2;
					else
					{
						leftIndex = (rightIndex + leftIndex) / 2;
						goodfairsize = factor;
					}
				}
				//dla bezpieczeñstwa - mo¿e siê nie zmieœciæ
				if (inLoop)
				{
					font = font.setFontSize(goodfairsize);
				}
			}
			return layout(dim, text, font, align, tm, true);
		}

		/** Funkcja utworzy³a by³a tyle ile znaków jest w napisie obiekty 
		  * VCLabelToken. Patch ogranicza³em
		  * liczbê tokenów. Przeważnie - dzia³a elegancko. Zmiana na Immutable.
		  */
		private VCLabelTokens cropTokens(VCLabelTokens tokenArray, long height)
		{
			// Lines are kept while their total height fits. At the first line that overflows, a
			// first line is kept anyway, so at least one line remains. Otherwise the last kept
			// line has its final three characters replaced by "...", if it has at least three.
			// Example: height 30 with 12-high lines keeps 2 lines, and the second ends in "...".
			VCLabelTokens buf = VCLabelTokens.EMPTY;

			long allowedHeight = height;

			for (int i = 0, m = tokenArray.size(); i < m; i++)
			{
				VCLabelToken token = tokenArray.get(i);
				allowedHeight -= token.getH();
				if (allowedHeight < 0)
				{
					if (i == 0)
					{
						buf = buf.add(token);
					}
					else
					{
						int previ = buf.size() - 1;
						String text = buf.get(previ).getText();
						if (text.Length >= 3)
						{
							text = text.Substring(0, (text.Length - 3) - (0)) + "...";
						}
						buf = buf.put(previ, buf.get(previ).setText(text));
					}
					break;
				}
				buf = buf.add(token);
			}

			return (buf);
		}

		private static VCLabelTokens hAlignTokens(VCLabelTokens tokenArray, Align a, long width)
		{
			// Width is the widest line, so each line is offset within the text block, not within
			// dim.
			VCLabelTokens result = VCLabelTokens.EMPTY;
			for (int i = 0, m = tokenArray.size(); i < m; i++)
			{
				VCLabelToken token = tokenArray.get(i);
				long textwidth = token.getW();
				long x;
				if (a.isLeft())
					x = 0;
				else if (a.isCenter())
					x = (width - textwidth) / 2;
				else if (a.isRight())
					x = width - textwidth;
				else
					throw Err.errM(a);

				result = result.add(token.setX(x));
			}
			return result;
		}


		private Rect getTextRect(VCLabelTokens tokenArray)
		{
			// Width is the widest line and height is the sum of line heights. The corner is the
			// minimum of 0 and all line positions.
			if (tokenArray.size() == 0)
			{
				return Rect.create(0, 0, 0, 0);
			}

			long w = 0;
			long h = 0;
			long topx = 0;
			long topy = 0;

			for (int i = 0, m = tokenArray.size(); i < m; i++)
			{
				VCLabelToken token = tokenArray.get(i);
				topy = MathHelper.min(topy, token.getY());
				w = MathHelper.max(w, token.getW());
				h += token.getH();
				topx = MathHelper.min(topx, token.getX());
			}

			return Rect.create(topx, topy, w, h);
		}

		/// <summary>
		/// Funkcja przetwarza tekst na tablice linii tekstu typu VCLabelToken.
		/// </summary>
		/// <param name="breakWords">pozwala dzielić słowa przy łamaniu linii.</param>
		private VCLabelTokens tokenize(bool breakWords)
		{
			// Each pass finds where the current line ends, trims trailing spaces and skips the
			// spaces before the next line. Each line is then stacked under the previous one with
			// its measured height and base. If no character fits (j == i), tokenizing stops with
			// the lines found so far.
			VCLabelTokens tokenArray = VCLabelTokens.EMPTY;
			long y = 0;
			int i = 0, j = 0;
			for (int n = text.Length; i < n; i = j)
			{
				j = getTextBreak(text, i, font, dim.getW(), breakWords);
				if (j == i)
				{
					//when font is too big
					//no space large enough to get beyond even single letter
					break;
				}
				String oneLine = trimTrailingSpaces(text.Substring(i, (j) - (i)));
				j = omitSpaces(j);
				Dim size = stringMetrics(oneLine);
				long textHeight = tm.getTextMeasure(oneLine, font).getBase();

				VCLabelToken labelToken = VCLabelToken.create(0,
				   y, size.getW(), size.getH(), oneLine, textHeight);
				tokenArray = tokenArray.add(labelToken);
				y += size.getH();
			}
			return tokenArray;
		}

		private int getTextBreak(String text, int fromIndex, RSFont font, long width, bool breakWords)
		{
			int i = fromIndex;
			int m = 0;
			// TextMetrics returns the furthest index that fits the width. Before the end of the
			// text, the break moves back to the last space in that part. With no space and
			// breakWords false, it extends to the end of the word, so the line can be wider than
			// width. With breakWords true, the word is cut at the fitting index.
			i = tm.getTextBreakIx(text, fromIndex, font, width);
			String csubst = text.Substring((fromIndex) - (0), (i) - (fromIndex));
			if (i < text.Length)
			{
				if ((m = ocean.common.StringHelper.lastIndexOf('\u0020', csubst)) != -1)
					i = fromIndex + m;
				else if (!breakWords)
					i = getEndOfWord(fromIndex);
			}
			return i;
		}

		private int getEndOfWord(int i)
		{
			int j = ocean.common.StringHelper.indexOf('\u0020', i, text);
			// Index of the next space from i, or the text length if there is none.
			return (j != -1) ? j : text.Length;
		}

		private int omitSpaces(int i)
		{
			for (; i < text.Length; i++)
				if (text[i] != '\u0020')
					break;
			return i;
		}

		private static String trimTrailingSpaces(String s)
		{
			int i = s.Length - 1;
			for (; i >= 0; i--)
				if (s[i] != '\u0020')
					break;
			// A string made only of spaces is returned unchanged.
			return (i != -1) ? s.Substring(0, (0) + (i + 1)) : s;
		}

		private Dim stringMetrics(String s)
		{
			long width = tm.getTextMeasure(s, font).getWidth();
			long height = tm.getTextMeasure(s, font).getHeight();
			return Dim.create(width, height);
		}
	}
}
