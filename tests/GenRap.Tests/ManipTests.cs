using genrap.manip.impl.structmanip;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using Xunit;

namespace GenRap.Tests
{
	// manip: editing the report. Every edit gives a new immutable report and leaves the old one as it was.
	public class ManipTests
	{
		static readonly Length ZERO = Length.create(0, LengthUnit.PT);
		static readonly RSMargin NO_MARGIN = RSMargin.create(ZERO, ZERO, ZERO, ZERO);
		static readonly RSBorderLine NO_LINE = RSBorderLine.create(LineStyle.createNone(), ZERO, Color.createTransparent());
		static readonly RSParBorder NO_BORDER = RSParBorder.create(NO_LINE, NO_LINE, NO_LINE, NO_LINE);
		static readonly RSFont FONT = RSFont.create("Arial", Length.create(10, LengthUnit.PT), ZERO, Color.createColor("#000000"),
			Color.createTransparent(), false, false, Strike.createNone(), SubSup.createNone(), Underline.createNone(), Shade.createNone());
		static readonly BackgroundStyle NO_BACKGROUND = BackgroundStyle.createSolidFill(Color.createTransparent());

		static RSContent content(RSContentElem elem)
		{
			return RSContent.create(RSContentModifierArray.EMPTY, RSContentLinks.EMPTY, new RSContentElems().add(elem));
		}

		static RSContentElem emptyPar()
		{
			return RSContentElem.createPar(RSPar.create(FONT, RSHTabPosArray.EMPTY, NO_MARGIN, NO_BORDER, RSTextAlign.createLeft(),
				RSDirection.createLeftToRight(), RSLineSpacing.createMultiple(1.0), RSTextIndent.createNone(), RSParElems.EMPTY, false, NO_BACKGROUND));
		}

		// A page break put into a report's content comes before the paragraph it was put in front of,
		// the content it was put into stays as it was, and removing it again gives back content equal
		// to the first; both edits are recorded in the shape the caret and page breaks are mapped by.
		[Fact]
		public void anInsertedElementRemovedAgainLeavesTheContentAsItWas()
		{
			RSContent before = content(emptyPar());
			ContentManip manip = new ContentManip(before, RSReportContPtr.create(ReportElemPtr.createMainContent(), RSContentPtr.EMPTY));

			manip.insertContentElem(RSContentElem.createPageBr(), 0);
			RSContent inserted = manip.getResult();
			Assert.Equal(2, inserted.getElems().size());
			Assert.True(inserted.getElems().get(0).isPageBr());
			Assert.True(inserted.getElems().get(1).isPar());
			Assert.Equal(1, before.getElems().size());

			manip.deleteElements(0, 0);
			Assert.True(manip.getResult().eq(before));
			Assert.Equal(2, manip.getShape().size());
		}

		static readonly RSReportContPtr MAIN = RSReportContPtr.create(ReportElemPtr.createMainContent(), RSContentPtr.EMPTY);
		static readonly RSCaretPtr PAR_END = RSCaretPtr.mkInside(0, RSCaretElemPtr.createPar(RSCaretParPtr.createParEnd()));

		static RSCaret caretIn(RSContentElemEdge edge)
		{
			return RSCaret.create(MAIN.setPtr(RSContentPtr.EMPTY.add(RSContentEdge.create(0, edge))), PAR_END);
		}

		// A caret in a grid column right of the cut columns 1..2 moves left by the two removed columns;
		// one left of them stays where it was.
		[Theory]
		[InlineData(4, 2)]
		[InlineData(0, 0)]
		public void aCaretBesideCutGridColumnsKeepsItsCell(int col, int expected)
		{
			RSCaret caret = caretIn(RSContentElemEdge.createGrid(RSGridEdge.create(col, RSIterEdge.createDetail(0))));
			RSCaret mapped = new genrap.manip.impl.shape.mappers.MapperGridColsCut(MAIN, 0, null, 1, 2, 5).map(caret);
			Assert.Equal(expected, mapped.getPrefix().getPtr().get(0).getElemEdge().asGrid().getCol());
		}

		// Table rows inserted at row 1 (above it, or under it) move a caret below them down by the number
		// of rows inserted, and leave a caret above them where it was.
		[Theory]
		[InlineData(false, 0, 0)]
		[InlineData(false, 1, 3)]
		[InlineData(true, 1, 1)]
		[InlineData(true, 2, 4)]
		public void aCaretBelowInsertedTableRowsMovesDownByTheirNumber(bool under, int row, int expected)
		{
			RSCaret caret = caretIn(RSContentElemEdge.createTable(RSTableEdge.create(row, 0)));
			RSCaret mapped = new genrap.manip.impl.shape.mappers.MapperTableRowsAdd(MAIN, 0, 1, 2, under).map(caret);
			Assert.Equal(expected, mapped.getPrefix().getPtr().get(0).getElemEdge().asTable().getRow());
		}

		// Grid parts compare as they stand in the grid, for edges as for rows: the page footer comes
		// before the footer.
		[Fact]
		public void aPageFooterEdgeComesBeforeTheFooterEdge()
		{
			Assert.True(genrap.manip.impl.helpers.GridRowHelper.isBefore(RSIterEdge.createPageFooter(0), RSIterEdge.createFooter(0)));
			Assert.True(genrap.manip.impl.helpers.GridRowHelper.isBetween(RSIterEdge.createPageFooter(0), RSIterEdge.createDetail(0), RSIterEdge.createFooter(0)));
		}

		static ReportSchema rtf(string text)
		{
			return genrap.geom.converter.rtfimport.RtfImport.importRtfToRS(genrap.rtfimporter.RtfDocumentCreator.tryConvertFromString(
				"{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\\pard\\plain\\f0 " + text + "\\par}", null, null));
		}

		// A word cut out of a paragraph pasted at another paragraph's end (its end mark, or after its last letter as the caret
		// stands after typing) or start flows into that paragraph: "one" + "beta" gives the one paragraph "onebeta" (or
		// "betaone"), not "beta" as a paragraph of its own.
		[Theory]
		[InlineData(false, false)]
		[InlineData(true, false)]
		[InlineData(false, true)]
		public void aCutWordPastedAtAParagraphEndOrStartJoinsThatParagraph(bool atStart, bool afterLastLetter)
		{
			ReportSchema report = rtf("one");
			RSReportContPtr main = RSReportContPtr.create(ReportElemPtr.createMainContent(), RSContentPtr.EMPTY);
			genrap.reportschema.clipboard.RSClipboard clip = genrap.reportschema.clipboard.RSClipboard.createContent(genrap.reportschema.clipboard.ContentClipboardExt.create(
				genrap.reportschema.clipboard.ClipboardDataContext.create(genrap.reportschema.clipboard.EntityTails.EMPTY, genrap.reportschema.clipboard.ValueTails.EMPTY),
				rtf("beta").getContent(), null, true, null));
			RSCaret caret = RSCaret.create(main, RSCaretPtr.mkInside(0, RSCaretElemPtr.createPar(atStart
				? RSCaretParPtr.createInside(RSCaretElemPar.create(0, RSParElemPtr.createTextPos(RSParTextPtr.create(0, Side.createLeft()))))
				: afterLastLetter ? RSCaretParPtr.createInside(RSCaretElemPar.create(0, RSParElemPtr.createTextPos(RSParTextPtr.create(2, Side.createRight()))))
				: RSCaretParPtr.createParEnd())));
			RSContent pasted = genrap.manip.impl.complex.Paste.paste(genrap.odl.intf.types.erschema.ERSchema.create(genrap.odl.intf.types.erschema.EntityDefs.EMPTY,
				genrap.odl.intf.types.erschema.RelationshipDefs.EMPTY, genrap.odl.intf.types.erschema.FunctionDefs.EMPTY), clip,
				genrap.reportschema.SelectedRemapperArray.EMPTY, report, RSPlace.createCaret(caret), null).getReport().getContent();
			Assert.Equal(1, pasted.getElems().size());
		}

		// Cutting rows 1-2 and columns 0-1 out of a 3x3 table whose middle cell of row 1 is merged with the one above it (or
		// with the one to its right) leaves that cell's owner outside the cut: the cut table holds a plain empty cell there,
		// not a covered one that no cell covers.
		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void aTableCutThroughAMergedCellHoldsAnEmptyCellInItsPlace(bool mergedFromAbove)
		{
			RSTable table = genrap.manip.impl.helpers.CreateHelper.createTable(NO_LINE, 3, 3);
			RSTableRows rows = table.getRows();
			int ownerRow = mergedFromAbove ? 0 : 1;
			RSTableCells owner = rows.get(ownerRow).getCells();
			RSTableCell cell = owner.get(1).asTableCell();
			owner = owner.put(1, RSTableCellOption.createTableCell(mergedFromAbove ? cell.setRowspan(2) : cell.setColspan(2)));
			rows = rows.put(ownerRow, RSTableRow.create(owner, null));
			rows = rows.put(1, RSTableRow.create(rows.get(1).getCells().put(mergedFromAbove ? 1 : 2, RSTableCellOption.createCovered()), null));
			ReportSchema report = rtf("x").setContent(content(RSContentElem.createTable(table.setRows(rows))));
			RSContentElemPtr ptr = RSContentElemPtr.create(RSReportContPtr.create(ReportElemPtr.createMainContent(), RSContentPtr.EMPTY), 0);
			genrap.manip.impl.types.CutResult cut = genrap.manip.impl.complex.cut.TableCut.cut(genrap.odl.intf.types.erschema.ERSchema.create(
				genrap.odl.intf.types.erschema.EntityDefs.EMPTY, genrap.odl.intf.types.erschema.RelationshipDefs.EMPTY,
				genrap.odl.intf.types.erschema.FunctionDefs.EMPTY), report, RSTableSel.create(ptr, RSTableSelPtr.create(1, 0), RSTableSelPtr.create(2, 1)), null, false);
			RSTableCells cutRow = cut.tryGetClipboard().asContent().getContent().getElems().get(0).asTable().getRows().get(0).getCells();
			Assert.True(cutRow.get(0).isTableCell());
			Assert.True(cutRow.get(1).isTableCell());
		}

		// Toggling row breaking with a caret that names a grid where the report has a paragraph fails
		// as bad data, from the check of the selection, before the toggle reads it.
		[Fact]
		public void toggleBreakRowsOnACaretOutsideAGridFailsAsBadData()
		{
			RSCaret caret = caretIn(RSContentElemEdge.createGrid(RSGridEdge.create(0, RSIterEdge.createDetail(0))));
			Assert.Throws<genrap.manip.impl.err.ManipException>(() => new genrap.manip.impl.GridManipImpl().toggleBreakRows(
				rtf("one"), RSSel.createCaret(caret), null, genrap.manip.intf.types.RSDualCaretArray.EMPTY));
		}

		// The expression editor's text: a short group (a call whose arguments fit) opened inside a group that breaks
		// stays on one line; the text after the short group's closing shift is not counted in it.
		[Fact]
		public void aShortGroupInsideABrokenGroupStaysOnOneLine()
		{
			genrap.manip.impl.expr.SpecialStringBuffer b = new genrap.manip.impl.expr.SpecialStringBuffer();
			b.append("outer("); b.mark(); b.append("inner("); b.mark(); b.append("x"); b.shift(); b.append(")"); b.cut(1);
			b.append(new string('y', 80)); b.shift(); b.append(")");
			Assert.Equal("outer(\n  inner(x)\n  " + new string('y', 80) + "\n)", b.dispose());
		}
	}
}
