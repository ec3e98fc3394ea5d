/*
 * Maps between horizontal coordinates and caret positions within one laid-out token. getTextX
 * turns a character position into an x by measuring the prefix width, after mirroring the position
 * for right-to-left text. locateCaret turns an x into a caret. Plain text is scanned character by
 * character to find the nearest boundary. Variable text and non-text tokens place the caret on the
 * left or right side of the token, chosen by the half of the token that x falls in, flipped for
 * right-to-left. Paragraph ends, empty content and paragraph-break symbols map to par-end,
 * before-element or after-element carets.
 */
using System;
using ocean.common;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using genrap.geom.geom_doc;
using static genrap.geom.ldom.intf.LDOM;
using genrap.geom.common;
namespace genrap.geom.ldom.intf
{
	public class LTokenUtils
	{
		public static long getTextX(LTokenObj token, int pos, TextMetrics tm)
		{
			LText text = token.getToken().tryGetDisplayText();
			GeomErr.ensure(text != null);
			// Convert to a position counted from the token's left edge, so the width measurement
			// below works for both directions.
			pos = LTokenDirHelper.getPosRelatedToDirection(token, pos);			
			return token.getRect().getX() + WeightTextHelper.getSubstringWidth(text.getText(), pos, tm, text.getFont());
		}
		static String getSubstring(string @string, int pos)
		{
			// Returns the first pos characters, taking the whole string when pos equals its
			// length.
			return (pos == @string.Length ? @string : @string.Substring(0, pos));
		}
		public static RSCaretElemPtr locateCaret(LTokenObj token, long x, TextMetrics tm)
		{
			TokenPtr tokenPtr = token.getToken().getPtr();
			if (tokenPtr.isBr())
			{
				return CaretBuilder.mkParOther(tokenPtr.asBr().getParPos(), getSide(token, x));
			}
			else if (tokenPtr.isPagebr())
			{
				return CaretBuilder.mkParOther(tokenPtr.asPagebr().getParPos(), getSide(token, x));
			}
			else if (tokenPtr.isParEnd())
			{
				Side side = getSide(token, x);
				// Clicking the left half of the paragraph end puts the caret at the paragraph end;
				// the right half places it after the element.
				if (side.isLeft())
				{
					return CaretBuilder.mkParEnd();
				}
				else if (side.isRight())
				{
					return CaretBuilder.mkAfterElem();
				}
				else
				{
					throw Err.errM(side);
				}
			}
			else if (tokenPtr.isText())
			{
				TokenTextPtr text = tokenPtr.asText();
				// Variable text is not addressed per character; the caret goes before or after it
				// as a whole.
				if (text.getIsVar())
				{
					Side side = getVarTextSide(token, text, x);
					return CaretBuilder.mkParOther(text.getParPos(), side);
				}
				else
				{
					return locateCaretInText(token, text, x, tm);
				}
			}
			else if (tokenPtr.isEmptyContent())
			{
				Side side = getSide(token, x);
				if (side.isLeft())
				{
					return CaretBuilder.mkBeforeElem();
				}
				else if (side.isRight())
				{
					return CaretBuilder.mkAfterElem();
				}
				else
				{
					throw GeomErr.errM(side);
				}
			}
			else if (tokenPtr.isImage())
			{
				return CaretBuilder.mkParOther(tokenPtr.asImage().getParPos(), getSide(token, x));
			}
			else if (tokenPtr.isBarcode())
			{
				return CaretBuilder.mkParOther(tokenPtr.asBarcode().getParPos(), getSide(token, x));
			}
			else if (tokenPtr.isHTab())
			{
				return CaretBuilder.mkParOther(tokenPtr.asHTab().getParPos(), getSide(token, x));
			}
			else if (tokenPtr.isParBrSym())
			{
				Side side = getSide(token, x);
				if (side.isLeft())
				{
					return CaretBuilder.mkBeforeElem();
				}
				else if (side.isRight())
				{
					return CaretBuilder.mkAfterElem();
				}
				else
				{
					throw GeomErr.errM(side);
				}
			}
			else if (tokenPtr.isAnchor())
			{
				return CaretBuilder.mkParOther(tokenPtr.asAnchor().getParPos(), getSide(token, x));
			}
			else
			{
				throw GeomErr.err();
			}
		}
		static int getParPos(TokenPtr ptr)
		{
			if (ptr.isBr())
			{
				return ptr.asBr().getParPos();
			}
			else if (ptr.isPagebr())
			{
				return ptr.asPagebr().getParPos();
			}
			else if (ptr.isText())
			{
				return ptr.asText().getParPos();
			}
			else if (ptr.isParEnd() || (ptr.isEmptyContent()) || (ptr.isParBrSym()))
			{
				// These tokens have no paragraph position, so -1 stands for none.
				return - 1;
			}
			else if (ptr.isImage())
			{
				return ptr.asImage().getParPos();
			}
			else if (ptr.isHTab())
			{
				return ptr.asHTab().getParPos();
			}
			else if (ptr.isAnchor())
			{
				return ptr.asAnchor().getParPos();
			}
			else if (ptr.isBarcode())
			{
				return ptr.asBarcode().getParPos();
			}
			else
			{
				throw GeomErr.err();
			}
		}
		static RSCaretElemPtr locateCaretInText(LTokenObj token, TokenTextPtr ptr, long x, TextMetrics tm)
		{
			LText text = token.getToken().tryGetDisplayText();
			Err.errN(text);
			WeightText wt = text.getText();
			RSFont font = text.getFont();
			long diff = x - token.getRect().getX();
			int cStart = ptr.getCharStart();
			int cEnd = ptr.getCharEnd();
			// Finds the first character count whose prefix width reaches x. With cStart 0, cEnd 3,
			// prefix widths 10, 20, 30, 40 and diff 24, the loop stops at i 3. If x lies past the
			// text, the loop ends with i equal to cEnd + 1.
			int i = cStart + 1;
			while (i <= cEnd)
			{
				if (WeightTextHelper.getSubstringWidth(wt, i - cStart, tm, font) >= diff)
				{
					break;
				}
				i++;
			}
			long width1 = WeightTextHelper.getSubstringWidth(wt, i - 1 - cStart, tm, font);
			long width2 = WeightTextHelper.getSubstringWidth(wt, i - cStart, tm, font);
			// In the example, width1 is 20 and width2 is 30; 24 is 4 from width1 and 6 from
			// width2, so the flag is true and the caret index is i - 1 = 2.
			bool isTextPosition = (diff - width1 < width2 - diff ? true : false);
			RSDirection direction = LTokenDirHelper.getTokenDirection(token);
			if (direction.isLeftToRight())
			{
				return CaretBuilder.mkParText(ptr.getParPos(), i - 1, isTextPosition);
			}
			else if (direction.isRightToLeft())
			{
				// The index is mirrored within the token's character range, so getCharPos(0, 3, 2)
				// gives 1; the flag is negated because the mirrored boundary lies on the opposite
				// side.
				return CaretBuilder.mkParText(ptr.getParPos(), getCharPos(cStart, cEnd, i - 1), ! isTextPosition);
			}
			else
			{
				throw Err.errM(direction);
			}
		}
		static int getCharPos(int start, int end, int pos)
		{
			return end + start - pos;
		}
		private static Side getVarTextSide(LTokenObj token, TokenTextPtr text, long x)
		{
			// A variable text split across tokens puts the caret on the left of its first piece
			// and the right of its last; a whole or middle piece falls back to the x position.
			bool isStart = text.getCharStart() == 0;
			bool isEnd = text.getCharEnd() == text.getParElemTextLen() - 1;
			if (isStart && (! isEnd))
			{
				return Side.createLeft();
			}
			if (isEnd && (! isStart))
			{
				return Side.createRight();
			}
			else
			{
				return getSide(token, x);
			}
		}
		static Side getSide(LTokenObj token, long x)
		{
			RSDirection direction = LTokenDirHelper.getTokenDirection(token);
			Rect r = token.getRect();
			// Right means x is past the midpoint: with rect x 100 and width 40, x 121 is 21 in,
			// more than 20, so right. The XOR below swaps the sides for right-to-left tokens.
			bool right = x - r.getX() > r.getW() / 2;
			if ((! right) ^ isRightToLeft(direction))
			{
				return Side.createLeft();
			}
			else
			{
				return Side.createRight();
			}
		}
		static bool isRightToLeft(RSDirection direction)
		{
			if (direction.isLeftToRight())
			{
				return false;
			}
			else if (direction.isRightToLeft())
			{
				return true;
			}
			else
			{
				throw Err.errM(direction);
			}
		}
	}
}
