/*
 * Works out the writing direction of a laid-out token and converts positions and edges to suit it.
 * A text token carries its own character direction. Breaks, tabs, images, barcodes, anchors, empty
 * content and paragraph-break symbols have none and take their paragraph's direction. Any token
 * inside a chart is always treated as left to right. getPosRelatedToDirection mirrors a character
 * offset for right-to-left text, and getBound swaps the begin and end edges for it.
 */
using ocean.common;
using genrap.reportschema.document;
using genrap.geom.geom_doc;
using static genrap.geom.ldom.intf.LDOM;
using static genrap.geom.rdom.intf.RDOM;
using genrap.geom.common;
namespace genrap.geom.ldom.intf
{
	public class LTokenDirHelper
	{
		public static int getPosRelatedToDirection(LTokenObj token, int pos)
		{
			RSDirection direction = getTokenDirection(token);
			LText displayText = token.getToken().tryGetDisplayText();		
			GeomErr.errN(displayText);
			if (direction.isLeftToRight())
			{
				return pos;
			}
			else if (direction.isRightToLeft())
			{
				// Mirrors the offset against the display length: with length 10, position 3
				// becomes 7.
				return WeightTextHelper.getRSLength(displayText.getText()) - pos;
			}
			else
			{
				throw Err.errM(direction);
			}
		}
		private static RSDirection tryGetTokenCharsDirection(LTokenObj token)
		{
			TokenPtr ptr = token.getToken().getPtr();
			if (ptr.isParEnd() || ptr.isBr() || ptr.isHTab() || ptr.isPagebr() || ptr.isImage() || (ptr.isEmptyContent()) || (ptr.isParBrSym()) || (ptr.isAnchor())
				|| (ptr.isBarcode()))
			{
				// Null means the token kind has no direction of its own; getDirection then
				// substitutes the paragraph direction.
				return null;
			}
			else if (ptr.isText())
			{
				return ptr.asText().getCharsDir();
			}
			else
			{
				throw Err.errM(ptr);
			}
		}
		public static RSDirection getTokenDirection(LTokenObj token)
		{
			RSDirection charsDirInToken = tryGetTokenCharsDirection(token);
			TextRegion parent = token.getParent().getParent();
			if (parent.isPar())
			{
				return getDirection(getParDir(parent.asPar().getNode()), charsDirInToken);
			}
			else if (parent.isChart())
			{
				return RSDirection.createLeftToRight();
			}
			else
			{
				throw Err.err();
			}
		}
		public static long getBound(LTokenObj token, bool begin)
		{
			bool isBegin = begin;
			RSDirection direction = getTokenDirection(token);
			if (direction.isLeftToRight())
			{
			}
			else if (direction.isRightToLeft())
			{
				// For right-to-left tokens the logical begin is the right edge, so the flag is
				// flipped before choosing an edge.
				isBegin ^= true;
			}
			else
			{
				throw Err.errM(direction);
			}
			Rect r = token.getRect();
			// A begin edge is the rect's x, an end edge is x + w; for an RTL token with x 50 and w
			// 30, begin gives 80.
			return (! isBegin ? r.getX() + r.getW() : r.getX());
		}
		public static RSDirection getParDir(ParNode node)
		{
			return node.getRS().getDirection();
		}
		private static RSDirection getDirection(RSDirection parDir, RSDirection tokenDirOrNull)
		{
			return (tokenDirOrNull == null ? parDir : tokenDirOrNull);
		}
	}
}
