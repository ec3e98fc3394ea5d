/*
 * Builds and inspects caret pointers for editing report content. A pointer holds an index into the
 * content's element list. It then holds either a content-level before/after marker or, inside a
 * paragraph, an element index with a left/right side or a character position in text. The factory
 * methods nest constructors from RSCaretPtr.createInside down to RSParElemPtr, and choose the
 * variant from the kind of paragraph element at the target. The predicates isBefore, isAfter and
 * isParBeg walk that nesting back down and throw ManipErrors.inconsistentSchema on variants they
 * do not handle. The cell helpers pair such a pointer with a container path extended by a table or
 * grid edge, and every method is static.
 */
namespace genrap.manip.impl.helpers
{
	using System.Text;
	using RSCaretPtr = genrap.reportschema.selAndPtrs.RSCaretPtr;
	using RSCaretInsidePtr = genrap.reportschema.selAndPtrs.RSCaretInsidePtr;
	using RSCaretElemPtr = genrap.reportschema.selAndPtrs.RSCaretElemPtr;
	using RSCaretParPtr = genrap.reportschema.selAndPtrs.RSCaretParPtr;
	using RSCaretElemPar = genrap.reportschema.selAndPtrs.RSCaretElemPar;
	using RSParElemPtr = genrap.reportschema.selAndPtrs.RSParElemPtr;
	using Side = genrap.reportschema.selAndPtrs.Side;
	using RSPar = genrap.reportschema.document.RSPar;
	using RSParElemKind = genrap.reportschema.document.RSParElemKind;
	using RSParTextPtr = genrap.reportschema.selAndPtrs.RSParTextPtr;
	using RSParElems = genrap.reportschema.document.RSParElems;
	using RSParElem = genrap.reportschema.document.RSParElem;
	using RSContent = genrap.reportschema.document.RSContent;
	using RSCaret = genrap.reportschema.selAndPtrs.RSCaret;
	using RSContentElem = genrap.reportschema.document.RSContentElem;
	using RSContentElems = genrap.reportschema.document.RSContentElems;
	using RSGridEdge = genrap.reportschema.selAndPtrs.RSGridEdge;
	using RSTableEdge = genrap.reportschema.selAndPtrs.RSTableEdge;
	using RSContentElemEdge = genrap.reportschema.selAndPtrs.RSContentElemEdge;
	using RSContentEdge = genrap.reportschema.selAndPtrs.RSContentEdge;
	using RSIterEdge = genrap.reportschema.selAndPtrs.RSIterEdge;
	using RSReportContPtr = genrap.reportschema.selAndPtrs.RSReportContPtr;
	using RSTable = genrap.reportschema.document.RSTable;
	using RSGrid = genrap.reportschema.document.RSGrid;
	using RSIterRow = genrap.reportschema.document.RSIterRow;
	using RSSelParPtr = genrap.reportschema.document.RSSelParPtr;

	using ManipErrors = genrap.manip.impl.err.ManipErrors;
	/// <summary>
	/// Stateless set of static functions; callers pass the content and zero-based indices, and none
	/// of these methods bounds-checks those indices itself.
	/// </summary>
	public class CaretHelper
	{
		//****
		//* Create
		//*

		public static RSCaretPtr createAfterOtherPtr(int ixCont, int ixPar)
		{
			return RSCaretPtr.createInside(RSCaretInsidePtr.create(ixCont, RSCaretElemPtr.createPar(RSCaretParPtr.createInside(RSCaretElemPar.create(ixPar, RSParElemPtr.createOther(Side.createRight()))))));
		}

		/// <summary>
		/// Left-side counterpart of createAfterOtherPtr, placing the caret just before the non-text
		/// element ixPar of paragraph ixCont.
		/// </summary>
		public static RSCaretPtr createBeforeOtherPtr(int ixCont, int ixPar)
		{
			return RSCaretPtr.createInside(RSCaretInsidePtr.create(ixCont, RSCaretElemPtr.createPar(RSCaretParPtr.createInside(RSCaretElemPar.create(ixPar, RSParElemPtr.createOther(Side.createLeft()))))));
		}

		/// <summary>
		/// Builds the same pointer as createAfterOtherPtr, the right side of a non-text element.
		/// </summary>
		public static RSCaretPtr createSuffixToNonText(int ixCont, int ixPar)
		{
			return RSCaretPtr.createInside(RSCaretInsidePtr.create(ixCont, RSCaretElemPtr.createPar(RSCaretParPtr.createInside(RSCaretElemPar.create(ixPar, RSParElemPtr.createOther(Side.createRight()))))));
		}

		/// <summary>
		/// Paragraph-end position of paragraph ixCont; other methods here use it when a paragraph
		/// has no elements or ends in a line break with nothing after it.
		/// </summary>
		public static RSCaretPtr createSuffixToParEnd(int ixCont)
		{
			return RSCaretPtr.createInside(RSCaretInsidePtr.create(ixCont, RSCaretElemPtr.createPar(RSCaretParPtr.createParEnd())));
		}
		/// <summary>
		/// pos is the content index of newPar; an empty paragraph has no element 0 to point into,
		/// so it gets the paragraph-end pointer.
		/// </summary>
		public static RSCaretPtr createSuffixToBeginOfPar(int pos, RSPar newPar)
		{
			if (newPar.getElems().size() == 0)
			{
				return RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, RSCaretElemPtr.createPar(RSCaretParPtr.createParEnd())));
			}
			else
			{
				// Text gets character 0 on its left side, each other listed kind gets the left
				// side of element 0 as a whole, and any unlisted kind throws inconsistentSchema.
				RSParElemKind kind = newPar.getElems().get(0).getKind();
				RSParElemPtr ptr = null;
				if (kind.isText())
				{
					ptr = RSParElemPtr.createTextPos(RSParTextPtr.create(0, Side.createLeft()));
				}
				else if (kind.isBr())
				{
					ptr = RSParElemPtr.createOther(Side.createLeft());
				}
				else if (kind.isExpr())
				{
					ptr = RSParElemPtr.createOther(Side.createLeft());
				}
				else if (kind.isImage())
				{
					ptr = RSParElemPtr.createOther(Side.createLeft());
				}
				else if (kind.isHTab())
				{
					ptr = RSParElemPtr.createOther(Side.createLeft());
				}
				else if (kind.isAnchor())
				{
					ptr = RSParElemPtr.createOther(Side.createLeft());
				}
				else if (kind.isBarcode())
				{
					ptr = RSParElemPtr.createOther(Side.createLeft());
				}
				else if (kind.isNbsp())
				{
					ptr = RSParElemPtr.createOther(Side.createLeft());
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
				// Element index 0 is fixed here because the pointer targets the first element of
				// newPar.
				return RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, RSCaretElemPtr.createPar(RSCaretParPtr.createInside(RSCaretElemPar.create(0, ptr)))));
			}
		}

		/// <summary>
		/// c is a character index into txt, and an index at or past the end is clamped to the right
		/// side of the last character. For txt "abc", c = 5 gives char 2 Right, while c = 1 gives
		/// char 1 Left, which is before "b".
		/// </summary>
		public static RSCaretPtr createSuffixToBeforeCharInText(int pos, int ppos, int c, string txt)
		{
			if (c >= (new StringBuilder(txt)).Length)
			{
				return createSuffixToText(pos, ppos, (new StringBuilder(txt)).Length - 1, Side.createRight());
			}
			else
			{
				return createSuffixToText(pos, ppos, c, Side.createLeft());
			}
		}

		/// <summary>
		/// Shared builder for text positions; the left side of char n and the right side of char
		/// n-1 name the same gap, so callers pick whichever side fits the character they hold.
		/// </summary>
		public static RSCaretPtr createSuffixToText(int ixCont, int ixPar, int ixText, Side side)
		{
			return RSCaretPtr.createInside(RSCaretInsidePtr.create(ixCont, RSCaretElemPtr.createPar(RSCaretParPtr.createInside(RSCaretElemPar.create(ixPar, RSParElemPtr.createTextPos(RSParTextPtr.create(ixText, side)))))));
		}

		/// <summary>
		/// Caret just before paragraph element ppos of the paragraph at content index pos. An empty
		/// element list gives paragraph end. At ppos 0 there is no previous element, so element 0
		/// Left is used. Otherwise the gap is written as the right edge of element ppos-1: ppos = 3
		/// gives element 2 Right, which for text means right of its last character.
		/// </summary>
		public static RSCaretPtr createNearestPtrBeforeParElem(RSParElems elems, int pos, int ppos)
		{
			if (elems.size() == 0)
			{
				return RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, RSCaretElemPtr.createPar(RSCaretParPtr.createParEnd())));
			}
			else if (ppos == 0)
			{
				return RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, RSCaretElemPtr.createPar(RSCaretParPtr.createInside(RSCaretElemPar.create(ppos, createBeforeParElemPtr(elems.get(ppos)))))));
			}
			else
			{
				return RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, RSCaretElemPtr.createPar(RSCaretParPtr.createInside(RSCaretElemPar.create(ppos - 1, createAfterParElemPtr(elems.get(ppos - 1)))))));
			}
		}

		/// <summary>
		/// Right edge of one element. The listed non-text kinds give Other Right, and text gives
		/// its last character index (length - 1) on the Right, so "hello" becomes char 4 Right. Any
		/// other kind throws inconsistentSchema.
		/// </summary>
		private static RSParElemPtr createAfterParElemPtr(RSParElem elem)
		{
			if (elem.getKind().isBr() || elem.getKind().isExpr() || elem.getKind().isImage() || elem.getKind().isHTab() || elem.getKind().isAnchor() || elem.getKind().isBarcode())
			{
				return RSParElemPtr.createOther(Side.createRight());
			}
			else if (elem.getKind().isText())
			{
				return RSParElemPtr.createTextPos(RSParTextPtr.create((new StringBuilder(elem.getKind().asText())).Length - 1, Side.createRight()));
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Left edge of one element: text gives char 0 Left, the listed non-text kinds give Other
		/// Left, and any other kind throws inconsistentSchema.
		/// </summary>
		private static RSParElemPtr createBeforeParElemPtr(RSParElem elem)
		{
			if (elem.getKind().isBr())
			{
				return RSParElemPtr.createOther(Side.createLeft());
			}
			else if (elem.getKind().isExpr())
			{
				return RSParElemPtr.createOther(Side.createLeft());
			}
			else if (elem.getKind().isImage())
			{
				return RSParElemPtr.createOther(Side.createLeft());
			}
			else if (elem.getKind().isBarcode())
			{
				return RSParElemPtr.createOther(Side.createLeft());
			}
			else if (elem.getKind().isHTab())
			{
				return RSParElemPtr.createOther(Side.createLeft());
			}
			else if (elem.getKind().isAnchor())
			{
				return RSParElemPtr.createOther(Side.createLeft());
			}
			else if (elem.getKind().isText())
			{
				return RSParElemPtr.createTextPos(RSParTextPtr.create(0, Side.createLeft()));
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Position before content element pos at content level, without descending into a
		/// paragraph. Empty content gives the empty-content caret and pos 0 gives Before element 0.
		/// Otherwise it is After element pos-1, so pos 2 becomes After element 1.
		/// </summary>
		public static RSCaretPtr createNearestPtrBeforeContent(RSContent content, int pos)
		{
			if (content.getElems().size() == 0)
			{
				return RSCaretPtr.createEmptyContent(true);
			}
			else if (pos == 0)
			{
				return RSCaretPtr.createInside(RSCaretInsidePtr.create(0, RSCaretElemPtr.createBeforeElem()));
			}
			else
			{
				return RSCaretPtr.createInside(RSCaretInsidePtr.create(pos - 1, RSCaretElemPtr.createAfterElem()));
			}
		}

		/// <summary>
		/// Caret at the end of the element ixPar, chosen by its kind: text takes its last character
		/// on the Right, and the listed other kinds delegate to createAfterOtherPtr.
		/// </summary>
		public static RSCaretPtr createSuffixToEndOfParElem(int ixCont, int ixPar, RSParElemKind parElem)
		{
			if (parElem.isText())
			{
				if ((new StringBuilder(parElem.asText())).Length <= 0)
				{
					ManipErrors.wrongData();
				}
				return RSCaretPtr.createInside(RSCaretInsidePtr.create(ixCont, RSCaretElemPtr.createPar(RSCaretParPtr.createInside(RSCaretElemPar.create(ixPar, RSParElemPtr.createTextPos(RSParTextPtr.create((new StringBuilder(parElem.asText())).Length - 1, Side.createRight())))))));
			}
			else if (parElem.isBr() || parElem.isExpr() || parElem.isHTab() || parElem.isNbsp() || parElem.isImage() || parElem.isAnchor() || parElem.isBarcode())
			{
				return createAfterOtherPtr(ixCont, ixPar);
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Caret at the start of element ixPar: text takes char 0 Left, and the listed other kinds
		/// delegate to createBeforeOtherPtr.
		/// </summary>
		public static RSCaretPtr createSuffixToBeginOfParElem(int ixCont, int ixPar, RSParElemKind parElem)
		{
			if (parElem.isText())
			{
				if ((new StringBuilder(parElem.asText())).Length <= 0)
				{
					ManipErrors.wrongData();
				}
				return RSCaretPtr.createInside(RSCaretInsidePtr.create(ixCont, RSCaretElemPtr.createPar(RSCaretParPtr.createInside(RSCaretElemPar.create(ixPar, RSParElemPtr.createTextPos(RSParTextPtr.create(0, Side.createLeft())))))));
			}
			else if (parElem.isBr() || parElem.isExpr() || parElem.isHTab() || parElem.isNbsp() || parElem.isImage() || parElem.isHTab() || parElem.isAnchor() || parElem.isBarcode())
			{
				return createBeforeOtherPtr(ixCont, ixPar);
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Looks up element pos and passes no following paragraph element, so a paragraph ending in
		/// a line break resolves to its paragraph-end pointer.
		/// </summary>
		public static RSCaretPtr createSuffixAtEndOfContentElem(RSContent content, int pos)
		{
			RSContentElems elems = content.getElems();
			RSContentElem elem = elems.get(pos);
			return createSuffixAtEndOfContentElem(elem, null, pos);
		}

		/// <summary>
		/// Same lookup, but elemOrNull is passed through as the element that follows a trailing
		/// line break.
		/// </summary>
		public static RSCaretPtr createSuffixAtEndOfContentElem(RSContent content, int pos, RSParElem elemOrNull)
		{
			RSContentElems elems = content.getElems();
			RSContentElem elem = elems.get(pos);
			return createSuffixAtEndOfContentElem(elem, elemOrNull, pos);
		}

		/// <summary>
		/// A paragraph gets the start of its first element, or its paragraph end when it is empty.
		/// Any other content element, such as a table or grid, gets a content-level Before marker.
		/// </summary>
		public static RSCaretPtr createSuffixAtBeginOfContentElem(RSContentElem elem, int pos)
		{
			if (elem.isPar())
			{
				RSPar par = elem.asPar();
				RSParElems elems = par.getElems();
				if (elems.size() == 0)
				{
					return RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, RSCaretElemPtr.createPar(RSCaretParPtr.createParEnd())));
				}
				else
				{
					return createSuffixToBeginOfParElem(pos, 0, elems.get(0).getKind());
				}
			}
			else
			{
				return RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, RSCaretElemPtr.createBeforeElem()));
			}
		}

		/// <summary>
		/// Caret at the end of content element elem at index pos. A non-paragraph element gets a
		/// content-level After marker. An empty paragraph gets paragraph end. A paragraph that does
		/// not end in a line break gets the right edge of its last element.
		/// </summary>
		public static RSCaretPtr createSuffixAtEndOfContentElem(RSContentElem elem, RSParElem nextElemOrNull, int pos)
		{
			if (elem.isPar())
			{
				RSPar par = elem.asPar();
				if (par.getElems().size() == 0)
				{
					return RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, RSCaretElemPtr.createPar(RSCaretParPtr.createParEnd())));
				}
				else if (par.getElems().get(par.getElems().size() - 1).getKind().isBr())
				{
					if (nextElemOrNull == null)
					{
						return RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, RSCaretElemPtr.createPar(RSCaretParPtr.createParEnd())));
					}
					else
					{
						// The index is size(), one past the last current element, on the left edge
						// of nextElemOrNull. For a three-element paragraph ending in a break this
						// gives element 3 Left.
						return RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, RSCaretElemPtr.createPar(RSCaretParPtr.createInside(RSCaretElemPar.create(par.getElems().size(), createBeforeParElemPtr(nextElemOrNull))))));
					}
				}
				else
				{
					return RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, RSCaretElemPtr.createPar(RSCaretParPtr.createInside(RSCaretElemPar.create(par.getElems().size() - 1, createAfterParElemPtr(par.getElems().get(par.getElems().size() - 1)))))));
				}
			}
			else
			{
				return RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, RSCaretElemPtr.createAfterElem()));
			}
		}

		/// <summary>
		/// Looks up element pos and delegates to the element-based overload.
		/// </summary>
		public static RSCaretPtr createSuffixAtBeginOfContentElem(RSContent content, int pos)
		{
			RSContentElem elem = content.getElems().get(pos);
			return createSuffixAtBeginOfContentElem(elem, pos);
		}

		/// <summary>
		/// Paragraph element index of a selection pointer: an Other pointer is itself the index,
		/// and a text pointer carries it through getParElemPos. Any other variant throws
		/// internalError.
		/// </summary>
		public static int getPtrPos(RSSelParPtr ptr)
		{
			if (ptr.isOtherElem())
			{
				return ptr.asOtherElem();
			}
			else if (ptr.isTextElem())
			{
				return ptr.asTextElem().getParElemPos();
			}
			else
			{
				throw ManipErrors.internalError();
			}
		}

		/// <summary>
		/// True when the caret is at the start of its element. Empty content counts as before,
		/// Before is true and After is false, and paragraph carets defer to isBeforePar.
		/// </summary>
		public static bool isBefore(RSCaretPtr ptr)
		{
			if (ptr.isEmptyContent())
			{
				return true;
			}
			else if (ptr.isInside())
			{
				RSCaretElemPtr elem = ptr.asInside().getElemPtr();
				if (elem.isBeforeElem())
				{
					return true;
				}
				else if (elem.isAfterElem())
				{
					return false;
				}
				else if (elem.isPar())
				{
					return isBeforePar(elem.asPar());
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Mirror of isBefore for the end of an element, where empty content also counts as after.
		/// For paragraph carets elem is read with asPar, so the caller passes the paragraph the
		/// caret sits in.
		/// </summary>
		public static bool isAfter(RSCaretPtr ptr, RSContentElem elem)
		{
			if (ptr.isEmptyContent())
			{
				return true;
			}
			else if (ptr.isInside())
			{
				RSCaretElemPtr e = ptr.asInside().getElemPtr();
				if (e.isBeforeElem())
				{
					return false;
				}
				else if (e.isAfterElem())
				{
					return true;
				}
				else if (e.isPar())
				{
					return isAfterPar(e.asPar(), elem.asPar());
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		// helper methods

		private static bool isAfterPar(RSCaretParPtr ptr, RSPar par)
		{
			// Paragraph end counts as the end. An inside pointer is at the end when it is on the
			// last element and on that element's right edge. For text this means the last
			// character on the Right: last text "ab" needs char 1 Right.
			if (ptr.isParEnd())
			{
				return true;
			}
			else if (ptr.isInside())
			{
				RSCaretElemPar _in = ptr.asInside();
				if (_in.getParPos() != par.getElems().size() - 1)
				{
					return false;
				}
				else
				{
					RSParElemPtr e = _in.getParElemPtr();
					if (e.isOther())
					{
						return e.asOther().isRight();
					}
					else if (e.isTextPos())
					{
						return (e.asTextPos().getSide().isRight() && e.asTextPos().getCharPos() == (new StringBuilder(par.getElems().get(par.getElems().size() - 1).getKind().asText())).Length - 1) ? true : false;
					}
					else
					{
						throw ManipErrors.inconsistentSchema();
					}
				}
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Right-edge test for a given element, the same check isAfterPar makes on the last
		/// element; isParBeg uses it.
		/// </summary>
		private static bool isEndParElem(RSParElemPtr ptr, RSParElem elem)
		{
			if (ptr.isOther())
			{
				return ptr.asOther().isRight();
			}
			else if (ptr.isTextPos())
			{
				return (ptr.asTextPos().getSide().isRight() && ptr.asTextPos().getCharPos() == (new StringBuilder(elem.getKind().asText())).Length - 1) ? true : false;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// The start of a paragraph is element 0 on its left edge: Other Left, or text char 0 Left.
		/// A paragraph-end pointer returns false here.
		/// </summary>
		private static bool isBeforePar(RSCaretParPtr ptr)
		{
			if (ptr.isParEnd())
			{
				return false;
			}
			else if (ptr.isInside())
			{
				RSCaretElemPar _in = ptr.asInside();
				if (_in.getParPos() > 0)
				{
					return false;
				}
				else
				{
					RSParElemPtr e = _in.getParElemPtr();
					if (e.isOther())
					{
						return e.asOther().isLeft();
					}
					else if (e.isTextPos())
					{
						return (e.asTextPos().getCharPos() == 0 && e.asTextPos().getSide().isLeft()) ? true : false;
					}
					else
					{
						throw ManipErrors.inconsistentSchema();
					}
				}
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}
		/// <summary>
		/// Empty content gives the empty-content caret; otherwise the caret goes to the start of
		/// element 0, descending into it if it is a paragraph.
		/// </summary>
		public static RSCaretPtr createSuffixAtBeginOfContent(RSContent content)
		{
			if (content.getElems().size() == 0)
			{
				return RSCaretPtr.createEmptyContent(true);
			}
			else
			{
				return createSuffixAtBeginOfContentElem(content, 0);
			}
		}

		/// <summary>
		/// pos is the table's index in content, ixRB the row and ixCB the cell within that row;
		/// note that RSTableEdge.create takes row before column. The container path gains the table
		/// edge, so the returned caret pointer is relative to the cell's own content, starting at
		/// its beginning.
		/// </summary>
		public static RSCaret createCaretAtBeginOfTableCell(RSReportContPtr ptr, RSContent content, int pos, int ixCB, int ixRB)
		{
			RSTable table = content.getElems().get(pos).asTable();
			RSContent cell = TableCellHelper.asCell(table.getRows().get(ixRB).getCells().get(ixCB)).getCell().getContent();
			return RSCaret.create(ContextHelper.addEdge(ptr, RSContentEdge.create(pos, RSContentElemEdge.createTable(RSTableEdge.create(ixRB, ixCB)))), createSuffixAtBeginOfContent(cell));
		}

		/// <summary>
		/// Picks the cell content by row kind. Normal header or footer rows use their cells, detail
		/// uses the column's detail, and page footer or page header use the cells of their header.
		/// ixCB indexes that cell or column, and an unknown row kind throws inconsistentSchema.
		/// </summary>
		public static RSCaret createCaretAtBeginOfGridCell(RSReportContPtr ptr, RSGrid grid, int pos, int ixCB, RSIterEdge row)
		{
			RSContent cell;
			if (row.isHeader())
			{
				cell = grid.tryGetNormalHeader().getCells().get(ixCB).getContent();
			}
			else if (row.isFooter())
			{
				cell = grid.tryGetNormalFooter().getCells().get(ixCB).getContent();
			}
			else if (row.isDetail())
			{
				cell = grid.getColumns().get(ixCB).getDetail().getContent();
			}
			else if (row.isPageFooter())
			{
				cell = grid.tryGetPageFooter().getHeader().getCells().get(ixCB).getContent();
			}
			else if (row.isPageHeader())
			{
				cell = grid.tryGetPageHeader().getHeader().getCells().get(ixCB).getContent();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			// The grid edge pairs column ixCB with the row edge, so the caret is placed at the
			// start of that cell's content, relative to the extended container path.
			return RSCaret.create(ContextHelper.addEdge(ptr, RSContentEdge.create(pos, RSContentElemEdge.createGrid(RSGridEdge.create(ixCB, row)))), createSuffixAtBeginOfContent(cell));
		}

		/// <summary>
		/// Reads element pos as a grid and converts the row kind into an edge before delegating.
		/// </summary>
		public static RSCaret createCaretAtBeginOfGridCell(RSReportContPtr ptr, RSContent content, int pos, int ixCB, RSIterRow row)
		{
			RSGrid grid = content.getElems().get(pos).asGrid();
			return createCaretAtBeginOfGridCell(ptr, grid, pos, ixCB, mkGridRowEdge(row));
		}

		/// <summary>
		/// Maps each row kind to the matching edge, with index 0 in every case; an unknown kind
		/// throws inconsistentSchema.
		/// </summary>
		private static RSIterEdge mkGridRowEdge(RSIterRow row)
		{
			if (row.isHeader())
			{
				return RSIterEdge.createHeader(0);
			}
			else if (row.isFooter())
			{
				return RSIterEdge.createFooter(0);
			}
			else if (row.isDetail())
			{
				return RSIterEdge.createDetail(0);
			}
			else if (row.isPageFooter())
			{
				return RSIterEdge.createPageFooter(0);
			}
			else if (row.isPageHeader())
			{
				return RSIterEdge.createPageHeader(0);
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Caret at the end of the last content element, passing no following paragraph element;
		/// empty content gives the empty-content caret.
		/// </summary>
		public static RSCaretPtr createSuffixAtEndOfContent(RSContent content)
		{
			if (content.getElems().size() == 0)
			{
				return RSCaretPtr.createEmptyContent(true);
			}
			else
			{
				return createSuffixAtEndOfContentElem(content, content.getElems().size() - 1);
			}
		}

		/// <summary>
		/// True when the caret is at the start of a paragraph. The empty-content caret and
		/// content-level Before or After markers give false, including a Before marker on a
		/// paragraph.
		/// </summary>
		public static bool isParBeg(RSContent content, RSCaretPtr ptr)
		{
			if (ptr.isEmptyContent())
			{
				return false;
			}
			else if (ptr.isInside())
			{
				return isParBeg(content, ptr.asInside());
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		private static bool isParBeg(RSContent content, RSCaretInsidePtr ptr)
		{
			int pos = ptr.getPos();
			RSCaretElemPtr edge = ptr.getElemPtr();
			if (edge.isAfterElem())
			{
				return false;
			}
			else if (edge.isBeforeElem())
			{
				return false;
			}
			else if (edge.isPar())
			{
				return isParBeg(content, pos, edge.asPar());
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		private static bool isParBeg(RSContent content, int pos, RSCaretParPtr ptr)
		{
			if (ptr.isParEnd())
			{
				return false;
			}
			else if (ptr.isInside())
			{
				return isParBeg(content, pos, ptr.asInside());
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}
		/// <summary>
		/// Reads element pos as a paragraph. The end test needs a right edge and the begin test a
		/// left edge, so both cannot hold at once. For a one-element paragraph, element 0 Left
		/// counts as the beginning and element 0 Right does not.
		/// </summary>
		private static bool isParBeg(RSContent content, int pos, RSCaretElemPar ptr)
		{
			RSPar par = content.getElems().get(pos).asPar();
			int pPos = ptr.getParPos();
			RSParElemPtr pEdge = ptr.getParElemPtr();
			if (pPos == par.getElems().size() - 1 && isEndParElem(pEdge, par.getElems().get(par.getElems().size() - 1)))
			{
				return false;
			}
			else if (pPos == 0 && isBeginParElem(pEdge))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Left-edge test for one element, as in isBeforePar: Other Left, or text char 0 Left.
		/// </summary>
		private static bool isBeginParElem(RSParElemPtr ptr)
		{
			if (ptr.isOther())
			{
				return ptr.asOther().isLeft();
			}
			else if (ptr.isTextPos())
			{
				return (ptr.asTextPos().getCharPos() == 0 && ptr.asTextPos().getSide().isLeft()) ? true : false;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}
	}

}
