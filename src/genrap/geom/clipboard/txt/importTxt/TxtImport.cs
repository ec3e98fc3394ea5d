/*
 * Turns plain text into clipboard content made of paragraphs that copy the given RSPar. A single
 * pass over the characters drives a TxtWriter: tabs become tab elements, line breaks close
 * paragraphs, and each run of other characters becomes one text element. CR, LF and CRLF each end
 * one paragraph. A CR sets foundCR; on the next character, processCR adds the break only when that
 * character is not LF, which leaves a following LF to make the break itself.
 */
using genrap.convertschema;
using genrap.reportschema.clipboard;
using genrap.reportschema.document;
using ocean.common;

namespace genrap.geom.clipboard.txt.importTxt {
	public class TxtImport {
		private const char TAB = '\t';
		private const char CR = '\r';
		private const char LINE_END = '\n';
		
		public static RSClipboard importTxt(string txt, RSPar style )
		{
			RSContent content = convertToRSContent(txt, style);
			ClipboardDataContext ctx
				= ClipboardDataContext.create(
					 EntityTails.EMPTY,
					 ValueTails.EMPTY
				);
			RSClipboard ret
				= RSClipboard.createContent(
					ContentClipboardExt.create(ctx, content,null,true,null)
					);
			return ret;
		}

		private static RSContent convertToRSContent(string txt,
			RSPar style)  {

			TxtWriter	walker = new TxtWriter(style);
			
			int start = 0;
			bool foundCR = false;
			// Trace of "a\r\nb": 'a' is flushed as text because a CR follows. The CR then sets
			// foundCR and moves start to 2. The LF clears foundCR without a break and ends the
			// paragraph in processNonCR. Last, "b" is flushed at the end of the text.
			for(int i = 0; i < txt.Length; i++){
				
				char ch = txt[i];
				
				foundCR = processCR(walker, foundCR, ch);
				
				// Skipping processNonCR here keeps the CR out of every text run.
				if(ch == CR ){
					foundCR = true;
					start = i + 1;
					continue;
				}
				else{
					start = processNonCR(txt, walker, start, i, ch);
				}
			}
			RSContentElems elems = walker.getRS();
			RSContent ret = RSContent.create(
				RSContentModifierArray.EMPTY,
				RSContentLinks.EMPTY,
				elems);
			return  ret;
		}
		
		private static int processNonCR(string txt,
				TxtWriter walker, int start, 
				int i, char ch) {

			if(ch == LINE_END){
				walker.insertNewLine();
				start = i + 1;
				
			}
			else if(ch == TAB){
				
				walker.insertTab();
				start = i + 1;
				
			}
			else if((i + 1) >= txt.Length
					|| txt[i + 1] == TAB
					|| txt[i + 1] == LINE_END
					|| txt[i + 1] == CR
			)
			{
				// Flushes the run from start through i once the next character is a separator or
				// the text ends; in "ab\tc", i = 1 writes "ab".
				walker.insertText(txt.Substring(start, i + 1 - start));
				start = i + 1;
			}
			return start;
		}

		private static bool processCR(TxtWriter walker, 
				bool foundCR,
				char ch
				) {
			// processCR runs before the CR test, so it handles the character right after a CR.
			if(foundCR){
				//ok deleten e LINE_END
				if(ch != LINE_END){
					walker.insertNewLine();
				}
				foundCR = false;
			}
			return foundCR;
		}
			
	}
}
