/*
 * Flattens a sequence of text element entries into one string and keeps a marker for each text
 * element, recording its begin and end index in that string and its index in the entries. The
 * lookup methods then translate paragraph positions (a paragraph position plus a character
 * position) into string indices, and string indices back into carets. Each lookup scans the
 * markers forward or backward according to fwd. Markers and entries stay linked through getElemIx,
 * so both must come from the same constructor call.
 */
using genrap.geom.search.types;
using genrap.geom.intf.types;
using genrap.reportschema.selAndPtrs;
namespace genrap.geom.search
{
	using ocean.common;
	public class TextWithMarkers
	{
		public const  string WORDS_SEPARATOR=""
			+" "+"";
		private static readonly string BREAK_SEPARATOR=""
			+" "+""
		;
		public readonly string text;
		public readonly TextMarkers markers;
		private readonly bool fwd;
		private readonly TextElemEntries elems;
		/// <summary>
		/// textIx always equals the length appended so far, so each marker's begIx and endIx index
		/// directly into text.
		/// </summary>
		public TextWithMarkers(bool fwd,TextElemEntries elems)
		{
			this.fwd=fwd;
			this.elems = elems;
			int textIx = 0;
			var sb = new java.lang.StringBuffer();
			var markers = new TextMarkers();
			for(int ix=0;ix<elems.size();ix++)
			{
				var elemE = elems.get(ix);
				var elem = elemE.getElem();
				if(elem.isBreak())
				{
					sb.append(BREAK_SEPARATOR);
					// With one-character separators, entries "ab", whitespace, "cd" give text "ab
					// cd" and markers (0,2,0) and (3,5,2).
					textIx += BREAK_SEPARATOR.Length;
				}
				else
				if(elem.isWhiteSpace())
				{
					sb.append(WORDS_SEPARATOR);
					textIx += WORDS_SEPARATOR.Length;
				}
				else
				if(elem.isTextWithCaretPos())
				{
					int begIx = textIx;
					TextWithCaretPos ae = elem.asTextWithCaretPos();
					var s = ae.getText();
					sb.append(s);
					textIx += s.Length;
					int endIx = begIx+s.Length;
					// The result of add is reassigned, so the code depends on the returned
					// collection.
					markers =markers.add(TextMarker.create(begIx,endIx,ix));
				}
				else
				{
					// Any element that is not a break, whitespace or text with caret position
					// aborts construction.
					throw Err.errM(elem);
				}
			}
			text = sb.toString();
			this.markers = markers;
		}
		/// <summary>
		/// Forward, returns the begin of the first marker whose node's paragraph position is at or
		/// after parPos; backward, the end of the last marker before it. A marker without a node
		/// ends the scan at the text end (forward) or 0.
		/// </summary>
		public virtual int findPosIxForOther(int parPos)
		{
			int j = fwd ? 0 : markers.size()-1;
			for(;j>=0 && j<markers.size();j+=fwd ? 1 : -1)
			{
				var marker = markers.get(j);
				var elemEntry = elems.get(marker.getElemIx());
				var pNode = elemEntry.tryGetPenode();
				if(pNode==null) 
					return fwd ? text.Length : 0;
				int npos = pNode.getParPos();
				if(fwd)
				{
					if(npos >= parPos)
						return marker.getBegIx();
				}
				else
				if(npos < parPos)
					return marker.getEndIx();
			}
			return fwd ? text.Length : 0;
		}
		/// <summary>
		/// The first marker for which tryFindInside gives an index other than -1 wins; otherwise
		/// the result falls back to the text end or 0.
		/// </summary>
		public virtual int findPosIxForText(int parPos,int charPos)
		{
			for(int ix = fwd ? 0 : markers.size()-1;
			    ix>=0 && ix<markers.size();
			    ix+=fwd ? 1 : -1)
			{
				TextMarker marker = markers.get(ix);
				TextElemEntry elemEntry =
					elems.get(marker.getElemIx());
				int ix1 = tryFindInside(marker,elemEntry,parPos,charPos);
				if(ix1 != -1)
					return ix1;
			}
			return fwd ? text.Length : 0;
		}
		private int tryFindInside(TextMarker textMarker,TextElemEntry entry,
                int parPos,int charPos)
		{
			int elemCharPos = entry.getCharPos();
			TextWithCaretPos textCase = tryGetTextWithCaretPos(entry.getElem());
			if(textCase==null) 
				return -1;
			var pNode = entry.tryGetPenode();
			if(pNode==null)
				return -1;
			int pPos = pNode.getParPos();
			int len = textCase.getText().Length;
			// The element lies wholly beyond the target in the scan direction, so its near edge is
			// the answer.
			if(fwd ?  parPos < pPos : parPos > pPos)
				return fwd ? textMarker.getBegIx() : textMarker.getEndIx();
			if(parPos==pPos)
			{
				if(charPos >= elemCharPos
						&& charPos < elemCharPos + len)
				{
					// Expression text is not split: the caret snaps to its begin or end.
					if(textCase.getIsExpr())
						return fwd ? 
							textMarker.getBegIx():textMarker.getEndIx();
					// With begIx 3, elemCharPos 10 and charPos 12, this returns 5.
					return textMarker.getBegIx()+ charPos - elemCharPos;
				}
				else
				if(charPos == elemCharPos + len)
				{
					return textMarker.getBegIx()+ charPos - elemCharPos;
				}
			}
			return -1;
		}
		/// <summary>
		/// Returns null when no marker covers posIx.
		/// </summary>
		private RSCaret tryFindCaret(int posIx,bool isBegin)
		{
			for(int j=0;j<markers.size();j++)
			{
				var marker = markers.get(j);
				var elemEntry = elems.get(marker.getElemIx());
				int begIx = marker.getBegIx();
				var textElem = tryGetTextWithCaretPos(elemEntry.getElem());
				if(textElem==null) return null;
				int len = textElem.getText().Length;
				if(posIx >= begIx && posIx < begIx+len)
				{
					if(textElem.getIsExpr())
					{
						if(isBegin)
							return textElem.getCaretPos().getBeg();
						else
							return textElem.getCaretPos().getEnd();
					}
					var parNode = elemEntry.tryGetPenode();
					if(parNode==null) return null;
					return ParCaretHelper.mkTextCaret(
						parNode
						,elemEntry.getCharPos()+posIx-begIx);
				}
				else
				if(!isBegin && posIx == begIx+len)
				{
					if(posIx >= text.Length)
					{
						return textElem.getCaretPos().getEnd();
					}
					char ch = text[posIx];
					if(ch==' ')
					{
						// wskazuje na spacje, bo jest to wyrazenie
						// ktore rozbilo slowo
						return textElem.getCaretPos().getEnd();
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Both ends must resolve, or the result is null.
		/// </summary>
		public virtual CaretPos tryFindCaretPos(
            int begPosIx,int endPosIx)
		{
			var beg = tryFindCaret(begPosIx,true);
			if(beg==null) return null;
			var end = tryFindCaret(endPosIx,false);
			if(end==null) return null;
			return CaretPos.create(beg,end);
		}
		/// <summary>
		/// Returns null for breaks and whitespace, throws for any other element kind.
		/// </summary>
		private static TextWithCaretPos 
		tryGetTextWithCaretPos(TextContentElem elem)
		{
			if(elem.isTextWithCaretPos())
				return elem.asTextWithCaretPos();
			if(elem.isBreak() 
					|| elem.isWhiteSpace())
				return null;
			throw Err.errM(elem);
		}
	}
}
