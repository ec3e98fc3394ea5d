/*
 * Static factory helpers that build caret pointers from the inside out. For paragraph carets, a
 * text position or an "other" element with its Side goes into RSParElemPtr. That goes into
 * RSCaretElemPar with parPos and then into RSCaretParPtr. RSCaretElemPtr.createPar wraps it,
 * RSCaretInsidePtr adds contentPos, and RSCaretPtr holds the result. Overloads that take
 * contentPos return a full RSCaretPtr through mkPtr; the others stop at an inner level. Every bool
 * overload maps true to Side.createLeft and false to Side.createRight.
 */
using genrap.reportschema.selAndPtrs;

namespace genrap.geom.common {
	public class CaretBuilder {
		public static RSCaret mkCaret(
				RSReportContPtr prefix,
				RSCaretPtr suffix) {
			return RSCaret.create(prefix, suffix);
		}

		public static RSCaretPtr mkEmptyContent(
				bool beginSel) {
			return RSCaretPtr.createEmptyContent(beginSel);
		}

		/// <summary>
		/// Puts the before-element pointer at content index contentPos, with no paragraph level.
		/// </summary>
		public static RSCaretPtr mkBeforeElem(
				int contentPos) {
			RSCaretPtr ret = mkPtr(
					contentPos, mkBeforeElem());
			return ret;
		}
		
		public static RSCaretElemPtr mkBeforeElem() {
			RSCaretElemPtr ret
				= RSCaretElemPtr.createBeforeElem();
			return ret;
		}
		
		
		public static RSCaretPtr mkAfterElem(
				int contentPos) {
			RSCaretPtr ret = mkPtr(
					contentPos, mkAfterElem());
			return ret;
		}
		
		public static RSCaretElemPtr mkAfterElem() {
			RSCaretElemPtr ret
				= RSCaretElemPtr.createAfterElem();
			return ret;
		}
		
		public static RSCaretPtr mkParEnd(
				int contentPos) {
			RSCaretElemPtr elemPtr = mkParEnd();
			return mkPtr(contentPos, elemPtr);
		}
		
		/// <summary>
		/// Wraps the paragraph-end pointer as an element pointer, while mkCaretEnd returns the same
		/// paragraph-end pointer unwrapped.
		/// </summary>
		public static RSCaretElemPtr mkParEnd() {
			RSCaretElemPtr ret
				= mkElemPtr(RSCaretParPtr.createParEnd());
			return ret;
		}

		public static RSCaretParPtr mkCaretEnd() {
			RSCaretParPtr ret
				= RSCaretParPtr.createParEnd();
			return ret;
		}
		
		/// <summary>
		/// For example, mkParText(2, 5, 3, Side.createLeft()) points into content element 2, with
		/// parPos 5 and charPos 3, on the left side.
		/// </summary>
		public static RSCaretPtr mkParText(
				int contentPos,
				int parPos,
		        int charPos,
		        Side side) {
			RSCaretPtr ret = mkPtr(
				contentPos,
				mkParText(
					parPos,charPos,side
				)
			);
			return ret;
		}
		
		public static RSCaretElemPtr mkParText(
				int parPos,
		        int charPos,
			    Side side) {
			RSCaretElemPtr ret = mkElemPtr(mkCaretPtr(
					parPos,charPos,side
				));
			return ret;
		}
		
		/// <summary>
		/// The text variants all end here; charPos and side go into an RSParTextPtr.
		/// </summary>
		private static RSCaretParPtr mkCaretPtr(
				int parPos,
		        int charPos,
		        Side side
				) {
			RSCaretParPtr ret
				= RSCaretParPtr.createInside(
					RSCaretElemPar.create(
						parPos,
						RSParElemPtr.createTextPos(
							RSParTextPtr.create(
								charPos,
								side
							)
						)
					)
				);
			return ret;
		}
		
		public static RSCaretPtr mkParText(
				int contentPos,
				int parPos,
		        int charPos,
		        bool before) {
			RSCaretPtr ret = mkPtr(
				contentPos,
				mkParText(
					parPos,charPos,before
				)
			);
			return ret;
		}
		
		/// <summary>
		/// Stops at RSCaretParPtr, one level below mkParText, which wraps the same pointer with
		/// mkElemPtr.
		/// </summary>
		public static RSCaretParPtr mkCaretPtr(
				int parPos,
		        int charPos,
		        bool before
				) {
			RSCaretParPtr ret 
				= mkCaretPtr(
					parPos,charPos,
						before
						? Side.createLeft()
						: Side.createRight()
			);
			return ret;
		}
		
		public static RSCaretElemPtr mkParText(
				int parPos,
		        int charPos,
		        bool before) {
			RSCaretElemPtr ret = mkParText(
				parPos,charPos,
				before
				? Side.createLeft()
				: Side.createRight()
			);
			return ret;
		}
		
		public static RSCaretPtr mkParOther(
				int contentPos,
				int parPos,
		        Side side) {
			RSCaretPtr ret = mkPtr(
				contentPos,
				mkParOther(
							parPos,
							side
							)
				);
			return ret;
		}
		
		/// <summary>
		/// Like the text pointer but with no character index; only parPos and the side are kept.
		/// </summary>
		public static RSCaretElemPtr mkParOther(
			int parPos,
			Side side) {
			RSCaretElemPtr ret
				= mkElemPtr(
					RSCaretParPtr.createInside(
						RSCaretElemPar.create(
						    parPos,
						    RSParElemPtr.createOther(
						    	side
							)
						)
					)
				);
			return ret;
		}
		
		public static RSCaretPtr mkParOther(
				int contentPos,
				int parPos,
		        bool before) {
			RSCaretPtr ret = mkPtr(
				contentPos,
				mkParOther(
							parPos,
							before
						)
				);
			return ret;
		}
		
		public static RSCaretElemPtr mkParOther(
			int parPos,
			bool before) {
			RSCaretElemPtr ret
				= mkParOther(
					parPos,
					before
					 ? Side.createLeft()
					 : Side.createRight()
					);
			return ret;
		}
		
		/// <summary>
		/// Builds the same pointer as mkParOther(parPos, before) but leaves it at the RSCaretParPtr
		/// level.
		/// </summary>
		public static RSCaretParPtr mkCaretPtrOther(
			int parPos,
			bool before) {
			Side side
				= before
				 ? Side.createLeft()
				 : Side.createRight()
				;
			RSCaretParPtr ret
				= RSCaretParPtr.createInside(
						RSCaretElemPar.create(
						    parPos,
						    RSParElemPtr.createOther(
						    	side
							)
						)		
					);
			return ret;
		}
		
		
		/// <summary>
		/// Every overload that takes contentPos builds its outer layer here.
		/// </summary>
		private static RSCaretPtr mkPtr(
				int contentPos,
				RSCaretElemPtr ptr
				) {
			RSCaretPtr ret 
				= RSCaretPtr.createInside(
					RSCaretInsidePtr.create(
						contentPos,
						ptr
					)
				);
			return ret;
		}
		
		private static RSCaretElemPtr mkElemPtr(
				RSCaretParPtr ptr
				) {
			RSCaretElemPtr ret = RSCaretElemPtr.createPar(
					ptr
				);
			return ret;
		}
		
		/// <summary>
		/// Joins the report container pointer with an inside pointer built from contentPos and
		/// elemPtr.
		/// </summary>
		public static RSCaret mkCaret(
				RSReportContPtr ptr,
		        int contentPos,
		        RSCaretElemPtr elemPtr) {
			RSCaret ret = mkCaret(
				ptr,
				mkPtr(
					contentPos,
					elemPtr
					)
			);
			return ret;
		}
		
		
		
	}
}		
