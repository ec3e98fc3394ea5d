/*
 * Maps a point (x, y) on a laid-out page to a caret in the report content tree. The private
 * tryFindCaret asks ContentRegionLocator for the top content region, then tryFindCaretInRegion
 * walks down the regions. At each level it takes the nearest child by distance until it reaches a
 * token, a page break, a chart, or a grid or table delimiting sign, and builds a caret there. The
 * public entry points then rewrite an after-element pointer on a paragraph element into a
 * paragraph-end pointer and normalize empty-content suffixes. Tokens and lines that are middle
 * fragments of one variable text are filtered out, so the caret never lands inside them.
 */
using System;
using genrap.geom.rdom.intf;
using genrap.reportschema.selAndPtrs;
using genrap.geom.ldom.intf;
using genrap.geom.common;
using genrap.geom.intf.types;
using genrap.geom.rdom.@base;
using ocean.common;
using genrap.reportschema.@base;
using genrap.geom.geom_doc;
namespace genrap.geom.caret.locator
{
	public class CaretPtrLocator
	{
		/// <summary>
		/// Share of the left margin width treated as the margin hit area; with a left margin of 100
		/// logical px, x values 0 through 66 count as inside.
		/// </summary>
		private const double REVERSE_CURSOR_AREA_WIDTH_RATIO = 0.66;
		/// <summary>
		/// Returns null when no content region is hit. With possAftElem true, the raw caret is
		/// returned unchanged; otherwise after-element pointers on paragraphs become paragraph ends
		/// and empty-content suffixes are normalized.
		/// </summary>
		public static RSCaret tryFindCaret(LDOM.LPageObj obj, long x, long y, bool possAftElem, bool editHeaderFooter, TextMetrics tm)
		{
			RSCaret caret = tryFindCaret(obj, x, y, editHeaderFooter, tm);
			if (caret == null)
			{
				return null;
			}
			if (possAftElem)
			{
				return caret;
			}
			var report = obj.getRdom();
			caret = convertAfterParElemToParEnd(report, caret);
			caret = normalizeEmptyContent(caret);
			return caret;
		}
		/// <summary>
		/// An empty-content suffix is replaced by one whose flag is true, an inside suffix is kept,
		/// and any other suffix kind raises an error.
		/// </summary>
		private static RSCaret normalizeEmptyContent(RSCaret caret)
		{
			RSCaretPtr ptr = caret.getSufix();
			if (ptr.isEmptyContent())
			{
				return caret.setSufix(RSCaretPtr.createEmptyContent(true));
			}
			else
			{
				if (ptr.isInside())
				{
					return caret;
				}
				else
				{
					throw Err.errM(ptr);
				}
			}
		}
		/// <summary>
		/// The begin caret is normalized as above. When both ends are empty content and the begin
		/// flag was false, the end flag is inverted: begin false and end false gives end true. When
		/// begin is true, the end is left as is.
		/// </summary>
		private static CaretPos normalizeEmptyContent(CaretPos cp)
		{
			RSCaretPtr b = cp.getBeg().getSufix();
			RSCaretPtr e = cp.getEnd().getSufix();
			if (b.isEmptyContent())
			{
				var bTemp = b.asEmptyContent();
				var endTemp = cp.getEnd();
				if (e.isEmptyContent())
				{
					var eTemp = e.asEmptyContent();
					if (!bTemp)
					{
						 endTemp = endTemp.setSufix(RSCaretPtr.createEmptyContent(!eTemp));
					}
				}
				var beg = normalizeEmptyContent(cp.getBeg());
				return CaretPos.create(beg, endTemp);
			}
			else
			{
				if (b.isInside())
				{
					return cp;
				}
				else
				{
					throw Err.errM(b);
				}
			}
		}
		/// <summary>
		/// The begin of the range is the raw hit caret and the end is its converted form. Hitting
		/// after a paragraph element therefore yields a range from after-element to paragraph end,
		/// while other hits give begin equal to end.
		/// </summary>
		public static CaretPos tryFindCaretPos(LDOM.LPageObj obj, long x, long y, bool editHeaderFooter, TextMetrics tm)
		{
			RSCaret caretL = tryFindCaret(obj, x, y, editHeaderFooter, tm);
			if (caretL == null)
			{
				return null;
			}
			var report = obj.getRdom();
			var caretR = convertAfterParElemToParEnd(report, caretL);
            var caretPos = CaretPos.create(caretL, caretR);
			caretPos = normalizeEmptyContent(caretPos);
			return caretPos;
		}
		public static RSCaret convertAfterParElemToParEnd(LDOM.LPageObj obj, RSCaret caret)
		{
			return convertAfterParElemToParEnd(obj.getRdom(), caret);
		}
		/// <summary>
		/// Only an inside pointer whose element pointer is after-element and whose element at that
		/// position is a paragraph gets rewritten to a paragraph end at the same position.
		/// Before-element pointers and after-element pointers on non-paragraphs pass through
		/// unchanged. An element pointer that is neither before, after nor a paragraph raises an
		/// error.
		/// </summary>
		private static RSCaret convertAfterParElemToParEnd(Report report, RSCaret caret)
		{
			var node = report.getContentNode(caret.getPrefix());
			var sufix = caret.getSufix();
		 
		
			if (sufix.isEmptyContent())
			{
				return caret;
			}
			else if (sufix.isInside())
			{
				var @in = sufix.asInside();
				var elemPtr = @in.getElemPtr();
				if (elemPtr.isBeforeElem())
				{
				}
				else if (elemPtr.isAfterElem())
				{
					if (node.getElem(@in.getPos()).isPar())
					{
						return caret.setSufix(CaretBuilder.mkParEnd(@in.getPos()));
					}
				}
				else
				{
					if (!elemPtr.isPar())
					{
						throw Err.errM(elemPtr);
					}
				}
                return caret;
			}
		 
			else
			{
				throw Err.errM(sufix);
			}
		}
		/// <summary>
		/// Returns null when the line holds only a middle fragment of one variable text, or when no
		/// token in it can take the caret. y is fixed to the line's top edge before the nearest
		/// token is chosen.
		/// </summary>
		public static RSCaret tryFindCaretInLine(LDOM.TextLineRegion line, long x, TextMetrics tm)
		{
			if (!canCaretStandInside(line))
			{
				return null;
			}
			var y = line.getRegion().getRect().getY();
		 
			var token = tryGetNearestChild(line, x, y);
		 
			if (token == null)
			{
				return null;
			}
		 
			var caret = findCaretInToken(token, x, tm);
			var report = line.getRegion().getPage().getRdom();
			return convertAfterParElemToParEnd(report, caret);
		}
		private static RSCaret tryFindCaret(LDOM.LPageObj obj, long x, long y, bool editHeaderFooter, TextMetrics tm)
		{
			var contentRegion = ContentRegionLocator.tryFindTopContentRegion(obj, x, y, editHeaderFooter);
			if (contentRegion == null)
			{
				return null;
			}
			return tryFindCaretInRegion(contentRegion.getRegion(), x, y, tm);
		}
		/// <summary>
		/// Page breaks, charts and tokens are resolved before the emptiness check, so an empty
		/// region of those kinds still yields a caret. Grids and tables first test their before and
		/// after signs and return directly; only then does the search recurse into the nearest
		/// child.
		/// </summary>
		private static RSCaret tryFindCaretInRegion(Region region, long x, long y, TextMetrics tm)
		{
			var var = region.asVariant();
			RSCaret result;
			if (var.isLToken())
			{
				result = findCaretInToken(var.asLToken(), x, tm);
			}
			else
			{
				if (var.isPageBr())
				{
					if (isCaretInBeforeElemSign
					(var.asPageBr().getRect(), x, y, var.asPageBr().getRgn().getPageBrSign
					()))
					{
						result = mkBeforeElem(var);
					}
					else if (isCaretInAfterElemSign
					(var.asPageBr().getRect(), x, y, var.asPageBr().getRgn().tryGetAfterElemSign
					()))
					{
						result = mkAfterElem(var);
					}
					else
					{
						var pageBreakRect = var.asPageBr().getRect();
						// With a break rect at x=100, y=50, h=20, a click at (80, 60) is left of
						// the rect and above its bottom, so it yields before-element. A click at
						// (80, 75) or at (120, 60) yields after-element.
						if (pageBreakRect.getX() > x && y < pageBreakRect.getY() + pageBreakRect.getH())
                        {
						 result= mkBeforeElem(var);
                        }
                        else
                        {
                            result = mkAfterElem(var);
                        }
					}
				}
				else if (var.isChart())
				{
					result = getSimpleCaret(x, var.asChart().getRect(), var);
				}
				else if (region.size() == 0)
				{
					return null;
				}
				else
				{
					if (var.isGrid())
					{
						if (isCaretInBeforeElemSign
						(var.asGrid().getRect(), x, y, var.asGrid().getRgn().tryGetBeforeElemSign
						()))
						{
							return mkBeforeElem(var);
						}
						if (isCaretInAfterElemSign
						(var.asGrid().getRect(), x, y, var.asGrid().getRgn().tryGetAfterElemSign
						()))
						{
							return mkAfterElem(var);
						}
					}
					if (var.isTable())
					{
						if (isCaretInBeforeElemSign
						(var.asTable().getRect(), x, y, var.asTable().getRgn().tryGetBeforeElemSign
						()))
						{
							return mkBeforeElem(var);
						}
						if (isCaretInAfterElemSign
						(var.asTable().getRect(), x, y, var.asTable().getRgn().tryGetAfterElemSign
						()))
						{
							return mkAfterElem(var);
						}
					}
					Region child = getNearestChild(region, x, y);
                 
					result = tryFindCaretInRegion(child, x, y, tm);
				}			
			}
            
			return result;
		}
		/// <summary>
		/// Splits the rect at its horizontal midpoint: for x=0 and w=200 the midpoint is 100, so
		/// x=99 gives before-element and x=100 gives after-element.
		/// </summary>
		private static RSCaret getSimpleCaret(long x, Rect rect, LDOM.RegionVariant variant)
		{
			var mid = rect.getX() + rect.getW() / 2;
			RSCaret caret;
			if (x < mid)
			{
				caret = mkBeforeElem(variant);
			}
			else
			{
				caret = mkAfterElem(variant);
			}
			return caret;
		}
		/// <summary>
		/// Dispatches each supported variant to its content element region; for a chart that is the
		/// parent of its text. Any other variant raises an error.
		/// </summary>
		private static RSCaret mkBeforeElem(LDOM.RegionVariant region)
		{
			RSCaret result;
			if (region.isGrid())
			{
				result = mkBeforeElem(region.asGrid().getParent());
			}
			else
			{
				if (region.isTable())
				{
					result = mkBeforeElem(region.asTable().getParent());
				}
				else if (region.isPageBr())
				{
					result = mkBeforeElem(region.asPageBr().getParent());
				}
				else
				{
					if (region.isChart())
					{
						result = mkBeforeElem(region.asChart().getText().getParent());
					}
					else
					{
						throw Err.err();
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Mirrors mkBeforeElem with the same dispatch, but builds an after-element pointer.
		/// </summary>
		private static RSCaret mkAfterElem(LDOM.RegionVariant region)
		{
			RSCaret result;
			if (region.isGrid())
			{
				result = mkAfterElem(region.asGrid().getParent());
			}
			else
			{
				if (region.isTable())
				{
					result = mkAfterElem(region.asTable().getParent());
				}
				else if (region.isPageBr())
				{
					result = mkAfterElem(region.asPageBr().getParent());
				}
				else
				{
					if (region.isChart())
					{
						result = mkAfterElem(region.asChart().getText().getParent());
					}
					else
					{
						throw Err.err();
					}
				}
			}
			return result;
		}
		/// <summary>
		/// The prefix comes from the pointer of the parent content region, and the suffix points
		/// after the element at its content position.
		/// </summary>
		private static RSCaret mkAfterElem(LDOM.ContentElemRegion region)
		{
			var caret = CaretBuilder.mkCaret(region.getParent
				().getRgn().getPtr(), CaretBuilder.mkAfterElem(region.getContentPos
				()));
			return caret;
		}
		private static RSCaret mkBeforeElem(LDOM.ContentElemRegion region)
		{
			var caret = CaretBuilder.mkCaret(region.getParent
				().getRgn().getPtr(), CaretBuilder.mkBeforeElem(region.getContentPos
				()));
			return caret;
		}
		/// <summary>
		/// Only x is tested, against the sign's right edge shifted by the base rect's x; y is
		/// ignored. With base x=100 and a sign at x=0, w=10, any x below 110 counts as a hit. A
		/// null sign never matches.
		/// </summary>
		private static Boolean isCaretInBeforeElemSign
		(Rect @base, long x, long y, DelimitingSign signOrNull)
		{ 
			if (signOrNull == null)
			{
				return false;
			}
			var rect = signOrNull.getRect();
			return x < @base.getX() + rect.getX() + rect.getW();
		}
		/// <summary>
		/// Matches when x lies strictly right of the sign's left edge, shifted by the base rect's
		/// x; y is ignored.
		/// </summary>
		private static Boolean isCaretInAfterElemSign
		(Rect @base, long x, long y, DelimitingSign signOrNull)
		{
			if (signOrNull == null)
			{
				return false;
			}
			var rect = signOrNull.getRect();
			return x > @base.getX() + rect.getX() ;
		}
		/// <summary>
		/// Translates the sign rect by the base origin and tests whether the point lies in it,
		/// edges included.
		/// </summary>
		private static Boolean isCaretInDelimitingSign(Rect
		@base, long x, long y, DelimitingSign signOrNull)
		{
			if (signOrNull == null)
			{
				return false;
			}
			var rect = signOrNull.getRect();
			return isInsideRect(x, y, Rect.create(@base.getX() + rect.getX(), @base.getY() 
				+ rect.getY(), rect.getW(), rect.getH()));
		}
		/// <summary>
		/// getDist is zero only when the point lies within both intervals, so points on the border
		/// count as inside.
		/// </summary>
		private static Boolean isInsideRect(long x, long y, Rect rect)
		{
			return getDist(rect, x, y) <= 0;
		}
		/// <summary>
		/// Child 0 seeds the search without the canCaretStandInside filter, while later children
		/// must pass it. The region must not be empty; the caller checks its size beforehand.
		/// </summary>
		private static Region getNearestChild(Region region, long x, long y)
		{
			var @best = region.tryGetChild(0);
            ocean.common.Err.ensure(best != null);
			for (int i = 1; i < region.size(); ++i)
			{
				var child = region.tryGetChild(i);
                ocean.common.Err.ensure(child != null);
				if (!canCaretStandInside(child))
				{
					continue;
				}
				best = getNearest(child, best, x, y);
			}
			return best;
		}
		/// <summary>
		/// Returns null when the line has no token that can take the caret; otherwise returns the
		/// nearest qualifying token, using the rule in getNearest.
		/// </summary>
		private static LDOM.LTokenObj tryGetNearestChild
		(LDOM.TextLineRegion region, long x, long y)
		{
			LDOM.LTokenObj result = null
			;
			for (int i = 0; i < region.size(); ++i)
			{
				var child = region.getToken(i);
				if (!canCaretStandInside(child))
				{
					continue;
				}
				result = correctBest(result, child, x, y);
			}
			return result;
		}
		private static LDOM.LTokenObj correctBest
		(LDOM.LTokenObj bestOrNull, LDOM.LTokenObj child, long x, long y)
		{
            LDOM.LTokenObj result;
			if (bestOrNull == null)
			{
				result = child;
            }
            else
            {
                result = getLToken
                (getNearest(child.getRegion(), bestOrNull.getRegion(), x, y));
            }
            return result;
		}
		private static LDOM.LTokenObj getLToken(Region region)
		{
			return region.asVariant().asLToken();
		}
		/// <summary>
		/// True only when the token has a paragraph element node whose text exists and has length
		/// zero. A missing node or missing text gives false.
		/// </summary>
		private static Boolean isZeroLenghtText(LDOM.LTokenObj child)
		{
            RDOM.ParElemNode node = child.tryGetParElemNode();
            if (node == null)
            {
                return false;
            }
            string text = node.tryGetText();
            if (text == null)
            {
                return false;
            }
            return text.Length == 0;
		}
		/// <summary>
		/// Vertical distance decides first, and horizontal distance only breaks a tie. On a full
		/// tie best is kept, so the earlier child wins. A child 5 px away vertically beats one at 0
		/// px only if the best is farther than 5 px.
		/// </summary>
		private static Region getNearest(Region child, Region best, long x, long y)
		{
			var cr = child.getRect();
			var br = best.getRect();
			var dyc = getD(y, cr.getY(), cr.getH());
			var dyb = getD(y, br.getY(), br.getH());
			var dy = dyc - dyb;
			Region result;
			if (dy < 0)
			{
				result = child;
			}
			else
			{
				if (dy > 0)
				{
					result = best;
				}
				else
				{
					var dx = getD(x, cr.getX(), cr.getW()) - getD(x, br.getX(),
					 br.getW());
					result = dx < 0 ? child : best;
				}
			}
			return result;
		}
		private static long getDist(Rect rect, long x, long y)
		{
			var dist = getD(x, rect.getX(), rect.getW()) + getD(y, rect.getY(), rect.getH
				());
			return dist;
		}
		/// <summary>
		/// One-dimensional distance from x1 to the closed interval [x, x + w]. For x=10 and w=5:
		/// x1=7 gives 3, x1=12 gives 0, and x1=18 gives 3.
		/// </summary>
		private static long getD(long x1, long x, long w)
		{
			return x1 < x ? x - x1 : (x1 <= x + w ? 0 : x1 - (x + w));
		}
		/// <summary>
		/// The token's grandparent is the text line, and the line's grandparent is the content
		/// region. An empty content node yields an empty-content caret. Its flag is false only when
		/// the node pointer path is non-empty and x lies right of the token's right edge. Lines
		/// that are neither paragraph nor chart raise an error.
		/// </summary>
		private static RSCaret findCaretInToken
	    (LDOM.LTokenObj token, long x, TextMetrics tm)
		{
			var line = token.getParent().getParent();
			var cr = line.getParent().getParent();
			var ptr = token.locateCaret(x, tm);
			if (cr.getNode().size() == 0)
			{
				var inside = true;
				if (cr.getNode().getPtr().getPtr().size() != 0)
				{
					var tokenRect = token.getRect();
					if (x > tokenRect.getX() + tokenRect.getW())
					{
						inside = false;
					}
				}
				return CaretBuilder.mkCaret(cr.getRgn().getPtr(),
					CaretBuilder.mkEmptyContent(inside));
			}
			if (line.isPar())
			{
				return CaretBuilder.mkCaret(cr.getRgn().getPtr(),
					line.asPar().getRgn().getContentPos(), ptr);
			}
			if (line.isChart())
			{
				return CaretBuilder.mkCaret(cr.getRgn().getPtr(),
					line.asChart().getContentPos(), ptr);
			}
			throw Err.err();
		}
		/// <summary>
		/// True only for 0 &lt;= x &lt;= left margin * 0.66, with the margin converted to logical
		/// pixels.
		/// </summary>
		public static Boolean isInLeftMargin(LDOM.LPageObj obj, long x)
		{
			var left = LengthHelper.calcLogPx(obj.getMargin().getLeft
				());
			Boolean result;
			if (x > left * REVERSE_CURSOR_AREA_WIDTH_RATIO)
			{
				result = false;
			}
			else
			{
				if (x < 0)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}
		/// <summary>
		/// Returns the text pointer only for variable text; plain text and the listed non-text
		/// kinds give null. Any unlisted token kind raises an error.
		/// </summary>
		private static TokenTextPtr tryAsVarTextToken(LToken token)
		{
			var tp = token.getPtr();
			if (tp.isText())
			{
				var ttp = tp.asText();
				if (ttp.getIsVar())
				{
					return ttp;
				}
				else
				{
					return null;
				}
			}
			else
			{
				if (tp.isParEnd() || tp.isBr() || tp.isHTab() || tp.isPagebr
					() || tp.isImage() || tp.isEmptyContent() || tp.isParBrSym
					() || tp.isAnchor() || tp.isBarcode())
				{
					return null;
				}
				else
				{
					throw Err.errM(tp);
				}
			}
		}
		/// <summary>
		/// True when every token is variable text sharing one paragraph position, meaning all of
		/// them are pieces of a single variable text. An empty list also gives true.
		/// </summary>
		private static Boolean onlyUnbreakableTokens(LTokens tokens)
		{
			int pos = -1;
			for (int i = 0; i < tokens.size(); ++i)
			{
				var iTok = tryAsVarTextToken(tokens.get(i));
				if (iTok == null)
				{
					return false;
				}
				var p = iTok.getParPos();
				if (pos == -1)
				{
					pos = p;
					continue;
				}
				if (pos != p)
				{
					return false;
				}
			}
			return true;
		}
		private static Boolean canCaretStandInside(Region child)
		{
			var variant = child.asVariant();
			Boolean result;
			if (variant.isLToken())
			{
				result = canCaretStandInside(variant.asLToken());
			}
			else if (variant.isTextLine())
			{
				result = canCaretStandInside(variant.asTextLine());
			}
			else
			{
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Rejects zero-length text and middle fragments of a variable text. A fragment is accepted
		/// when it starts at char 0 or ends at char len - 1. For len 10: start 3, end 5 is
		/// rejected, while start 0 or end 9 is accepted.
		/// </summary>
		private static Boolean canCaretStandInside(LDOM.LTokenObj token)
		{
			if (isZeroLenghtText(token))
			{
				return false;
			}
			var tt = tryAsVarTextToken(token.getToken());
			if (tt != null)
			{
				return !(tt.getCharStart() != 0 && tt.getCharEnd() != tt.getParElemTextLen() - 1);
			}
			else
			{
				return true;
			}
		}
		/// <summary>
		/// Applies the same fragment test to the line as a whole, using the first token's start and
		/// the last token's end. It does so only when all of the line's tokens belong to one
		/// variable text; any other line accepts the caret.
		/// </summary>
		public static Boolean canCaretStandInside(LDOM.TextLineRegion line)
		{
			LTokens toks = line.getRgn().getTokens();
			
			
			if (onlyUnbreakableTokens(toks))
			{
				
				var @begin = tryAsVarTextToken(toks.get(0));
                
				var endd = tryAsVarTextToken(toks.get(toks.size() - 1));
                Err.errN(@begin);
				Err.errN(endd);
			 
				return
				!(@begin.getCharStart() != 0 && endd.getCharEnd() != endd.getParElemTextLen() - 1);
			}
			return true;
		}
	}
}
