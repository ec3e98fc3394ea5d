/*
 * Walks a report schema and, for each barcode, wordy and folio-sum expression, finds the matching
 * values in a TreeData and replaces failing ones with error fields; barcode values that pass may
 * be rewritten. A single TreeData is threaded through every step, and each step returns the
 * possibly new tree for the next one. A DataRef travels with it: its path grows by a grid or chart
 * ident when the walk goes into that element's data, and its folio is set only for a grid's page
 * header and footer. TreeDataChecker does the rewriting, using one of the nested checker classes.
 */
using genrap.odl.intf.types.datatypes;
using genrap.odl_rs.impl.types;
using genrap.reportschema.document;
using ocean.common;

namespace genrap.odl_rs.impl
{
		public class TreeDataFixerFunc {
				
				/// <summary>
				/// Starts with no folio and an empty path, so top-level expressions find their
				/// values at the tree root. Body content is checked before the report headers.
				/// </summary>
				public static TreeData fix(TreeData td, ReportSchema rs) {
						DataRef ptr = DataRef.create(null, DataPtr.EMPTY);
						td = fix(rs.getContent(), ptr, td);
						td = fix(rs.getHeaders(), ptr, td);
						return td;
				}
				
				/// <summary>
				/// First and last header/footer pairs are optional; the normal pair is always
				/// walked.
				/// </summary>
				private static TreeData fix(RSReportHeaders headers, DataRef ptr, TreeData td) {
						HeaderFooter first = headers.tryGetFirst();
						if (first != null) {
								td = fix(first, ptr, td);
						}
						HeaderFooter last = headers.tryGetLast();
						if (last != null) {
								td = fix(last, ptr, td);
						}
						td = fix(headers.getNormal(), ptr, td);
						return td;
				}
				
				private static TreeData fix(HeaderFooter hf, DataRef ptr, TreeData td) {
						td = fix(hf.getHeader(), ptr, td);
						td = fix(hf.getFooter(), ptr, td);
						return td;
				}
				
				private static TreeData fix(RSContent content, DataRef ptr, TreeData td) {
						RSContentElems elems = content.getElems();
						for (int i = 0; i < elems.size(); i++) {
								td = fix(elems.get(i), ptr, td);
						}
						return td;
				}
				
				/// <summary>
				/// Page breaks carry no data; an element of any other unknown kind throws.
				/// </summary>
				private static TreeData fix(RSContentElem elem, DataRef ptr, TreeData td) {
						TreeData result;
						if (elem.isGrid()) {
								result = fix(elem.asGrid(), ptr, td);
						} else if (elem.isPageBr()) {
								result = td;
						} else if (elem.isPar())
{
								result = fix(elem.asPar(), ptr, td);
						} else if (elem.isTable())
{
								result = fix(elem.asTable(), ptr, td);
						} else if (elem.isChart())
{
								result = fix(elem.asChart(), ptr, td);
						} else
{
								throw Err.err();
						}
						return result;
				}
				
				/// <summary>
				/// Normal headers and footers keep the caller's ref, so folio sums in them are
				/// skipped. Only the page header and footer get the grid ident as folio. Column
				/// detail content goes one level down, because the grid ident is appended to its
				/// path.
				/// </summary>
				private static TreeData fix(RSGrid grid, DataRef ptr, TreeData td) {
						string ident = grid.getBaseRef().getIdent();
						DataRef ptr2 = ptr.setFolio(ident);
						RSGridHeader normalHeader = grid.tryGetNormalHeader();
						RSGridHeader normalFooter = grid.tryGetNormalFooter();
						RSGridHeader header = tryGetHeader(grid.tryGetPageHeader());
						RSGridHeader footer = tryGetHeader(grid.tryGetPageFooter());
						td = ((normalHeader != null) ? fix(normalHeader, ptr, td) : td);
						td = ((normalFooter != null) ? fix(normalFooter, ptr, td) : td);
						td = ((header != null) ? fix(header, ptr2, td) : td);
						td = ((footer != null) ? fix(footer, ptr2, td) : td);
						DataRef ptr3 = ptr.setPtr(ptr.getPtr().add(ident));
						td = fix(grid.getColumns(), ptr3, td);
						return td;
				}
				
				private static RSGridHeader tryGetHeader(RSGridPageHeader headerOrNull) {
						return (headerOrNull != null) ? headerOrNull.getHeader() : null;
				}
				
				private static TreeData fix(RSGridColumns columns, DataRef ptr, TreeData td) {
						for (int i = 0; i < columns.size(); i++) {
								td = fix(columns.get(i).getDetail().getContent(), ptr, td);
						}
						return td;
				}
				
				private static TreeData fix(RSGridHeader header, DataRef ptr, TreeData td) {
						RSCells cells = header.getCells();
						for (int i = 0; i < cells.size(); i++) {
								td = fix(cells.get(i).getContent(), ptr, td);
						}
						return td;
				}
				
				private static TreeData fix(RSTable table, DataRef ptr, TreeData td) {
						RSTableRows rows = table.getRows();
						for (int i = 0; i < rows.size(); i++) {
								td = fix(rows.get(i).getCells(), ptr, td);
						}
						return td;
				}
				
				/// <summary>
				/// Covered cells are skipped; an option that is neither a table cell nor covered
				/// throws.
				/// </summary>
				private static TreeData fix(RSTableCells cells, DataRef ptr, TreeData td) {
						for (int i = 0; i < cells.size(); i++) {
								RSTableCellOption rSTableCellOption = cells.get(i);
								if (rSTableCellOption.isTableCell()) {
										td = fix(rSTableCellOption.asTableCell().getCell().getContent(), ptr, td);
								} else if (!rSTableCellOption.isCovered())
{
										throw Err.errM(rSTableCellOption);
								}
						}
						return td;
				}
				
				/// <summary>
				/// Both the x-label expression and every series expression are looked up one level
				/// down, under the chart's ident.
				/// </summary>
				private static TreeData fix(RSChart chart, DataRef ptr, TreeData td) {
						string ident = chart.getBaseRef().getIdent();
						DataRef ptr2 = ptr.setPtr(ptr.getPtr().add(ident));
						td = fix(chart.getXLabels().getExpr(), ptr2, td);
						for (int i = 0; i < chart.getSeries().size(); i++) {
								td = fix(chart.getSeries().get(i).getExpr().getExpr(), ptr2, td);
						}
						return td;
				}
				
				private static TreeData fix(RSPar par, DataRef ptr, TreeData td) {
						RSParElems elems = par.getElems();
						for (int i = 0; i < elems.size(); i++) {
								td = fix(elems.get(i), ptr, td);
						}
						return td;
				}
				
				/// <summary>
				/// Text, line breaks, tabs, non-breaking spaces, images and anchors need no check.
				/// Only expressions and barcodes reach a checker, and unknown kinds throw.
				/// </summary>
				private static TreeData fix(RSParElem elem, DataRef ptr, TreeData td) {
						RSParElemKind kind = elem.getKind();
						if (!kind.isText()) {
								if (kind.isExpr()) {
										td = fix(kind.asExpr().getExpr(), ptr, td);
								} else if (!kind.isBr() && !kind.isHTab() && !kind.isNbsp() && !kind.isImage() && !kind.isAnchor()) {
										if (kind.isBarcode()) {
												td = fix(kind.asBarcode(), ptr, td);
										} else {
												throw Err.errM(kind);
										}
								}
						}
						return td;
				}
				
				/// <summary>
				/// The value is read at the current path plus the barcode expression's id, and the
				/// checker may write a rewritten value back there.
				/// </summary>
				private static TreeData fix(RSBarcode barcode, DataRef ptr, TreeData td) {
						string id = barcode.getExpr().getId();
						DataPtr valuePtr = ptr.getPtr().add(id);
						TreeDataChecker.BarcodeCheckerFunc barcodeChecker = TreeDataFixerFunc.getBarcodeChecker();
						td = TreeDataChecker.checkBarcodeValue(barcodeChecker, valuePtr, td, barcode);
						return td;
				}
				
				/// <summary>
				/// Global and error expressions are left alone; any other kind that is not local
				/// throws.
				/// </summary>
				private static TreeData fix(Expr expr, DataRef ptr, TreeData td) {
						ExprKind expr2 = expr.getExpr();
						if (!expr2.isGlobal()) {
								if (expr2.isLocal()) {
										td = fix(expr.getId(), expr2.asLocal(), ptr, td);
								} else if (!expr2.isError()) {
										throw Err.errM(expr2);
								}
						}
						return td;
				}
				
				/// <summary>
				/// Page and row numbers, page and row counts, and even/odd row kinds are skipped.
				/// Only folio sums and wordy values are checked, and unknown kinds throw.
				/// </summary>
				private static TreeData fix(string id, NewLocalExpr expr, DataRef ptr, TreeData td) {
						NewLocalExpr newLocalExpr = expr;
						if (newLocalExpr.isFolioSum()) {
								td = fix(id, newLocalExpr.asFolioSum(), ptr, td);
						} else if (!newLocalExpr.isPageNr() && !newLocalExpr.isPagesCount() && !newLocalExpr.isRowNr() && !newLocalExpr.isRowsCount()) {
								if (newLocalExpr.isWordy()) {
										td = fix(newLocalExpr.asWordy(), ptr, td);
								} else if (!newLocalExpr.isEvenRow() && !newLocalExpr.isOddRow()) {
										throw Err.errM(expr);
								}
						}
						return td;
				}
				
				/// <summary>
				/// Unlike barcodes and folio sums, the path ends with the ident of the wordy
				/// value's own reference, not the expression id.
				/// </summary>
				private static TreeData fix(Wordy wordy, DataRef ptr, TreeData td) {
						string ident = wordy.getValue().getIdent();
						DataPtr valuePtr = ptr.getPtr().add(ident);
						TreeDataChecker.ValueCheckerFunc wordyChecker = TreeDataFixerFunc.getWordyChecker();
						td = TreeDataChecker.checkValue(wordyChecker, valuePtr, td);
						return td;
				}
				
				/// <summary>
				/// Builds a new checker on each call; the checker classes hold no fields.
				/// </summary>
				private static TreeDataChecker.ValueCheckerFunc getWordyChecker() {
						return new TreeDataFixerFunc.WordyChecker();
				}
				
				private static TreeDataChecker.BarcodeCheckerFunc getBarcodeChecker() {
						return new TreeDataFixerFunc.BarcodeChecker();
				}
				
				/// <summary>
				/// Outside a grid's page header or footer no folio is set, and the sum is not
				/// checked. Otherwise the value is read at the ref's path, then the folio, then the
				/// id: with path g1, folio g2 and id s, that is g1, g2, s.
				/// </summary>
				private static TreeData fix(string id, NewFolioSum sum, DataRef ptr, TreeData td) {
						string folio = ptr.tryGetFolio();
						if (folio != null) {
								DataPtr valuePtr = ptr.getPtr().add(folio).add(id);
								TreeDataChecker.ValueCheckerFunc folioChecker = TreeDataFixerFunc.getFolioChecker();
								td = TreeDataChecker.checkValue(folioChecker, valuePtr, td);
						}
						return td;
				}
				
				private static TreeDataChecker.ValueCheckerFunc getFolioChecker() {
						return new TreeDataFixerFunc.FolioChecker();
				}
				
				public TreeDataFixerFunc() {
				}
				
				public class WordyChecker : TreeDataChecker.ValueCheckerFunc {
						
						/// <summary>
						/// A value that is not a decimal gets the expect-number error. A decimal
						/// whose whole or hundredths part is outside long range gets the too-big
						/// error. Otherwise it returns null, meaning valid.
						/// </summary>
						public virtual DataErrorInfo tryCheck(string value) {
								return (BigNum.tryParseDecimal(value) != null) ? (WordyHelper.tryConvertToTruncAndFract(value) ? null : DataErrorInfo.createLocal(LocalErrorInfo.createWordyValueTooBig(value))) : DataErrorInfo.createLocal(LocalErrorInfo.createWordyExpectNumber(value));
						}
				}
				
				public class BarcodeChecker : TreeDataChecker.BarcodeCheckerFunc {
						
						/// <summary>
						/// Format is checked first, and only a parsable value goes on to the
						/// checksum step. A non-null checksum result becomes the stored value, so a
						/// valid input may come back changed.
						/// </summary>
						public virtual DataErrorInfoOrValue check(string value, RSBarcode barcode) {
								DataErrorInfoOrValue result;
								if (BarcodeInterpreter.tryParse(value, barcode.getType()) == null) {
										result = DataErrorInfoOrValue.createErrorInfo(DataErrorInfo.createLocal(LocalErrorInfo.createBarcodeIncorrectFormat(getBarcodeInfo(barcode.getType()))));
								} else {
										value = BarcodeInterpreter.tryChecksum(value, barcode.getType());
										result = ((value == null) ? DataErrorInfoOrValue.createErrorInfo(DataErrorInfo.createLocal(LocalErrorInfo.createBarcodeBadChecksum())) : DataErrorInfoOrValue.createValue(value));
								}
								return result;
						}
						
						/// <summary>
						/// Only EAN-8 and EAN-13 are mapped; any other type throws here, and this
						/// is reached only after a failed parse.
						/// </summary>
						private BarcodeIncorrectFormatInfo getBarcodeInfo(RSBarcodeType type) {
								BarcodeIncorrectFormatInfo result;
								if (type.isEan8()) {
										result = BarcodeIncorrectFormatInfo.create(BarcodeType.createEan8(), 7, true);
								} else if (type.isEan13())
{
										result = BarcodeIncorrectFormatInfo.create(BarcodeType.createEan13(), 12, true);
								} else
{
										throw Err.errM(type);
								}
								return result;
						}
				}
				
				public class FolioChecker : TreeDataChecker.ValueCheckerFunc {
						
						/// <summary>
						/// Accepts any string that parses as a decimal; the value itself is never
						/// rewritten.
						/// </summary>
						public virtual DataErrorInfo tryCheck(string value) {
								return (BigNum.tryParseDecimal(value) != null) ? null : DataErrorInfo.createLocal(LocalErrorInfo.createFolioExpectNumber(value));
						}
				}
		}
}
