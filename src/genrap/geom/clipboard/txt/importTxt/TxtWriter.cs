/*
 * Collects writer calls into paragraphs. Elements go into elems until insertNewLine closes them
 * into a paragraph in cont. Each element takes the template paragraph's font, and each paragraph
 * is the template with its elems replaced.
 */
using genrap.reportschema.document;
using ocean.common;

namespace genrap.geom.clipboard.txt.importTxt {
	public class TxtWriter
	{
		private RSContentElems cont = RSContentElems.EMPTY;
		private RSParElems elems = RSParElems.EMPTY;

		private readonly RSPar nes;

		public TxtWriter(RSPar style)
		{
			this.nes = style;
		}
		
		public void insertText(string text) {
			
			elems = elems.add(
				RSParElem.create(
					nes.getFont(),
					RSParElemKind.createText(text)
					)
			);
		}

		public void insertTab() {
			elems = elems.add(
				RSParElem.create(
					nes.getFont(),
					RSParElemKind.createHTab()
					)
			);	
		}

		public void insertNbsp() {
			elems = elems.add(
				RSParElem.create(
					nes.getFont(),
					RSParElemKind.createNbsp()
					)
			);
		}

		/// <summary>
		/// Closes the current paragraph even when it is empty, so two line breaks in a row give an
		/// empty paragraph.
		/// </summary>
		public void insertNewLine() {
			cont = cont.add(
					RSContentElem.createPar(
						createRSPar(elems,nes)
					)
				);
			elems = RSParElems.EMPTY;
		   
		}
		
		/// <summary>
		/// Builds the result from cont plus the open paragraph without assigning back to either
		/// field, so the result always holds at least one paragraph, even for empty text.
		/// </summary>
		public RSContentElems getRS() {
			RSContentElems ret = cont.add(
					RSContentElem.createPar(
						createRSPar(elems, nes)
					)
				);
			return ret;
		}
		
		private static RSPar createRSPar(RSParElems elems,  RSPar nes) {
			return nes.setElems(elems);
		}
		
	}
}		
