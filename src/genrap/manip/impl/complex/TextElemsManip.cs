/*
 * Inserts and edits elements of a report schema at a caret: new paragraphs, text, non-breaking
 * spaces, line breaks, tabs, images, anchors, barcodes, expressions, dates, page breaks and
 * page-number paragraphs in headers or footers. Most inline inserts build an RSParElem with the
 * style's font and pass it to insertParElem. insertParElem either splits the paragraph under the
 * caret and inserts there, or wraps the element in a new paragraph and hands it to
 * insertContentElem. Each operation reads the content at the caret prefix, changes it through
 * ContentManip or ParManip, and writes it back with ReportManip.changeRSContent. It returns a
 * NewManipResult with the new report, shape and caret. Expression inserts first build a query
 * environment and an expression dictionary from the report and ER schema so they can parse
 * expressions or assign ids.
 */
namespace genrap.manip.impl.complex
{
	using System;
	
	using err = genrap.manip.impl.err;
	using complex = genrap.manip.impl.complex;
	using implcommon = genrap.manip.impl.common;
	using data = genrap.manip.impl.data;
	using expr = genrap.manip.impl.expr;
	using complextext = genrap.manip.impl.complex.text;
	using helpers = genrap.manip.impl.helpers;
	using structmanip = genrap.manip.impl.structmanip;
	using types = genrap.manip.impl.types;
	using types1 = genrap.manip.intf.types;
	using @base = genrap.reportschema.@base;
	using clipboard = genrap.reportschema.clipboard;
	using document = genrap.reportschema.document;
	using selAndPtrs = genrap.reportschema.selAndPtrs;
	using erschema = genrap.odl.intf.types.erschema;
	using query = genrap.odl.intf.types.query;
	using odlexpr = genrap.odl.intf.types.expr;
	using datatypes = genrap.odl.intf.types.datatypes;
	using types2 = genrap.ufn.intf.types;
	
	public class TextElemsManip : Object
	{
		////////////// NOWA LINIA
		//	INSERT_NEW_LINE
		private const System.String DEFAULT_BARCODE_EXPR_NAME = "barcode";
		
		public static types.NewManipResult insertNewLine(types1.NewElemStyle style, document.ReportSchema report, selAndPtrs.RSCaret caret)
		{
			
			// The prefix picks which content (body, header, footer and so on) the caret is in; the
			// suffix says where inside that content.
			selAndPtrs.RSReportContPtr prefix = caret.getPrefix();
			document.RSContent content = structmanip.ReportManip.getContent(report, prefix);
			
			//	najpierw rozdzielenie zawartosci na te obok wstawianej pary, a te co przesuwaja sie do nastepnej pary...
			structmanip.ContentManip content_manip = new structmanip.ContentManip(content, prefix);
			// The true flag is passed only here. insertContentElem passes false. The returned
			// SplitInfo gives the index where the new material belongs and whether an existing
			// element was cut in two.
			types.SplitInfo splitInfo = content_manip.splitContent(caret.getSufix(), true);
			int ix = splitInfo.getIx();
			// When the split cut an element, the two halves already separate the content, so no
			// empty paragraph is inserted. Otherwise a new empty paragraph is inserted at the
			// split index to push the following content down.
			if (!splitInfo.getCut())
			{
				//	...nastepnie wstawienie do contentu elementu typu RSContentElem z naszym nowym RSPar, ktory odsunie od siebie contenty
				content_manip.insertContentElem(createNewLine(style), splitInfo.getIx());
			}
			// The result is read after all edits; the ContentManip holds the modified content and
			// its shape.
			content = content_manip.getResult();
			
			// The caret moves to the following element only when no cut happened, the old suffix
			// is at a paragraph beginning and such an element exists. For example, ix 1 with 3
			// elements gives 3 > 2, so ix becomes 2; with only 2 elements ix stays 1.
			if (!splitInfo.getCut() && helpers.CaretHelper.isParBeg(content, caret.getSufix()) && content.getElems().size() > (ix + 1))
			{
				ix++;
			}
			
			//	...zmieniamy suffix Caret'a tak aby wskazywal na poczatek nowego Contentu
			//	create result with suffix at new content element
			return helpers.ResultHelper.createWithCaret(structmanip.ReportManip.changeRSContent(report, caret.getPrefix(), content), content_manip.getShape(), caret.setSufix(helpers.CaretHelper.createSuffixAtBeginOfContentElem(content, ix)));
		}
		
		/// <summary>
		/// Builds an empty paragraph from every paragraph attribute of the style. createHTabInPar,
		/// insertParElem and makeParagraphWithPageNumber use the same argument order.
		/// </summary>
		private static document.RSContentElem createNewLine(types1.NewElemStyle style)
		{
			document.RSPar par = document.RSPar.create(style.getFont(), style.getHTabPos(), style.getMargin(), style.getBorder(), style.getTextAlign(), style.getDirection(), style.getLineSpacing(), style.getIndent(), new document.RSParElems(), style.getAddBorderThickness(), style.getBackgroundStyle());
			return document.RSContentElem.createPar(par);
		}
		
		////// TEKST INSERT_TEXT
		public static types.NewManipResult insertText(System.String txt, types1.NewElemStyle style, document.ReportSchema report, selAndPtrs.RSCaret caret)
		{
			
			// Text is stored as a single paragraph element carrying the style font; placement is
			// left entirely to insertParElem.
			document.RSParElem elem = createTextElem(txt, style);
			return insertParElem(elem, style, report, caret);
		}
		
		private static document.RSParElem createTextElem(System.String txt, types1.NewElemStyle style)
		{
			return document.RSParElem.create(style.getFont(), document.RSParElemKind.createText(txt));
		}
		
		///// NBSP		INSERT_NBSP
		public static types.NewManipResult insertNbsp(types1.NewElemStyle style, document.ReportSchema report, selAndPtrs.RSCaret caret)
		{
			// Same path as insertText, with a non-breaking space kind in place of text.
			document.RSParElem elem = createNbsp(style);
			return insertParElem(elem, style, report, caret);
		}
		
		private static document.RSParElem createNbsp(types1.NewElemStyle style)
		{
			return document.RSParElem.create(style.getFont(), document.RSParElemKind.createNbsp());
		}
		
		///////		BR
		public static types.NewManipResult insertBr(types1.NewElemStyle style, document.ReportSchema report, selAndPtrs.RSCaret caret)
		{
			// A line break is a paragraph element. getSuffixToEndOfParElem later treats it
			// specially when placing the caret.
			document.RSParElem elem = createBr(style);
			return insertParElem(elem, style, report, caret);
		}
		
		private static document.RSParElem createBr(types1.NewElemStyle style)
		{
			return document.RSParElem.create(style.getFont(), document.RSParElemKind.createBr());
		}
		
		////	INSERT_DEF_TAB_SIZE
		public static types.NewManipResult changeDefHTabSize(document.ReportSchema report, @base.Length defTabSize)
		{
			// The schema returned by setDefHTabSize is kept. The result carries no caret or shape
			// change, only the new report.
			report = report.setDefHTabSize(defTabSize);
			return helpers.ResultHelper.createEmpty(report);
		}
		
		////// INSERT_HTAB
		public static types.NewManipResult insertHTab(types1.NewElemStyle style, document.ReportSchema report, selAndPtrs.RSCaret caret)
		{
			// return supported if:
			// 1. caret.sufix is Empty
			// 2. caret.sufix is Inside
			selAndPtrs.RSCaretPtr sufix = caret.getSufix();
			// Empty content and positions before or after a content element get a whole paragraph
			// holding one tab. A position inside a paragraph element gets the tab inserted into
			// that paragraph. Any other suffix kind throws inconsistentSchema.
			types.NewManipResult res;
			//	inserting in empty Content
			if (sufix.isEmptyContent())
			{
				res = insertContentElem(createHTabInPar(style), report, caret);
				return res;
			}
			else if (sufix.isInside())
			{
				selAndPtrs.RSCaretInsidePtr inside = sufix.asInside();
				// Before and after positions lie between content elements, so the tab can only go
				// in as a new content element there.
				if (inside.getElemPtr().isAfterElem() || inside.getElemPtr().isBeforeElem())
				{
					// 	case 1., insertHTab before/after content element.
					//	we only creating new element, not inserting it into current Content element
					res = insertContentElem(createHTabInPar(style), report, caret);
				}
				else
				{
					//	case 2., insertHTab inside some element. 
					//	we must insert element into current Content element
					res = insertParElem(createHTab(style), style, report, caret);
				}
				return res;
			}
			else
			{
				// sufix is notSupported so we can't insert
				throw err.ManipErrors.inconsistentSchema();
			}
		}
		
		/// <summary>
		/// A tab carries only the style font; its position comes from the paragraph's HTabPos or
		/// the report's default tab size.
		/// </summary>
		private static document.RSParElem createHTab(types1.NewElemStyle style)
		{
			return document.RSParElem.create(style.getFont(), document.RSParElemKind.createHTab());
		}
		
		//	tworze "par" z par.tab - to trzeba wstawic.
		private static document.RSContentElem createHTabInPar(types1.NewElemStyle style)
		{
			// The paragraph starts empty; the tab is appended and the paragraph is rebuilt with
			// the returned element list.
			document.RSPar par = document.RSPar.create(style.getFont(), style.getHTabPos(), style.getMargin(), style.getBorder(), style.getTextAlign(), style.getDirection(), style.getLineSpacing(), style.getIndent(), new document.RSParElems(), style.getAddBorderThickness(), style.getBackgroundStyle());
			document.RSParElems elems = par.getElems();
			elems = elems.add(createHTab(style));
			return document.RSContentElem.createPar(par.setElems(elems));
		}
		
		/// <summary>
		/// Inserts a whole content element at the caret and places the caret at its end.
		/// insertHTab, insertParElem's fallback branches and insertPageBr use it.
		/// </summary>
		private static types.NewManipResult insertContentElem(document.RSContentElem elem, document.ReportSchema report, selAndPtrs.RSCaret caret)
		{
			document.RSContent content = structmanip.ReportManip.getContent(report, caret.getPrefix());
			selAndPtrs.RSCaretPtr suffix = caret.getSufix();
			selAndPtrs.RSReportContPtr prefix = caret.getPrefix();
			structmanip.ContentManip content_manip = new structmanip.ContentManip(content, prefix);
			// With false passed, the cut flag of the SplitInfo is ignored, and the element is
			// inserted at the split index in every case.
			int ix = content_manip.splitContent(suffix, false).getIx();
			content_manip.insertContentElem(elem, ix);
			
			content = content_manip.getResult();
			report = structmanip.ReportManip.changeRSContent(report, caret.getPrefix(), content);
			// ix still points at the inserted element, so the new suffix lands at its end. The
			// caret prefix is unchanged.
			return helpers.ResultHelper.createWithCaret(report, content_manip.getShape(), caret.setSufix(helpers.CaretHelper.createSuffixAtEndOfContentElem(content, ix)));
		}
		
		/// <summary>
		/// Images use the same paragraph-element wrapper as text, with the style font.
		/// </summary>
		private static document.RSParElem createImageElem(@base.RSImage image, types1.NewElemStyle style)
		{
			return document.RSParElem.create(style.getFont(), document.RSParElemKind.createImage(image));
		}
		
		////////	INSERT_ANCHOR
		public static types.NewManipResult insertAnchor(document.RSAnchorData anchor, types1.NewElemStyle style, document.ReportSchema report, selAndPtrs.RSCaret caret)
		{
			
			// Inserting an anchor is a plain inline insert; editing one goes through
			// updateSpecialElem instead.
			document.RSParElem elem = createAnchor(anchor, style);
			return insertParElem(elem, style, report, caret);
		}
		
		////////	EDIT_ANCHOR
		public static types.NewManipResult editAnchor(document.RSAnchorData anchor, types1.NewElemStyle style, document.ReportSchema report, selAndPtrs.RSCaret caret)
		{
			// The anchor next to the caret is replaced in place. No caret is returned, the shape
			// is EMPTY and there is no clipboard. If no anchor is found, the report comes back
			// unchanged.
			document.RSParElem elem = createAnchor(anchor, style);
			return types.NewManipResult.create(updateSpecialElem(report, caret, elem), types1.CaretResult.createNone(), types.ManipShape.EMPTY, (clipboard.RSClipboard) null, types1.ExprResult.createFromSel());
		}
		
		/// <summary>
		/// Finds the paragraph at the caret's content position and asks getSpecialIx which anchor
		/// the caret touches. It then writes elem over that anchor. Empty content, before and after
		/// positions, non-paragraph content elements and a missing anchor all return rs unchanged.
		/// Unknown pointer kinds throw.
		/// </summary>
		private static document.ReportSchema updateSpecialElem(document.ReportSchema rs, selAndPtrs.RSCaret caret, document.RSParElem elem)
		{
			
			document.RSContent content = structmanip.ReportManip.getContent(rs, caret.getPrefix());
			selAndPtrs.RSCaretPtr suffix = caret.getSufix();
			if (suffix.isEmptyContent())
			{
				return rs;
			}
			else if (suffix.isInside())
			{
				selAndPtrs.RSCaretInsidePtr inside = suffix.asInside();
				int pos = inside.getPos();
				selAndPtrs.RSCaretElemPtr elemptr = inside.getElemPtr();
				if (elemptr.isBeforeElem())
				{
					return rs;
				}
				else if (elemptr.isAfterElem())
				{
					return rs;
				}
				else if (elemptr.isPar())
				{
					// tryGetPar returns null for tables, grids, page breaks and charts; there is
					// nothing to replace in those.
					document.RSPar currpar = tryGetPar(content.getElems().get(pos));
					if (currpar == null)
						return rs;
					selAndPtrs.RSCaretParPtr parptr = elemptr.asPar();
					int ix = getSpecialIx(currpar, parptr);
					if (ix == (-1))
						return rs;
					// put replaces the element at ix, so the paragraph's length stays the same.
					currpar = currpar.setElems(currpar.getElems().put(ix, elem));
					content = content.setElems(content.getElems().put(pos, document.RSContentElem.createPar(currpar)));
					// The content already holds the new paragraph at pos. The ContentManip then
					// replaces the element at pos again, and its result is what gets written back
					// into the report.
					structmanip.ContentManip manip = new structmanip.ContentManip(content, caret.getPrefix());
					manip.replaceContentElemWithoutMapping(document.RSContentElem.createPar(currpar), pos);
					return structmanip.ReportManip.changeRSContent(rs, caret.getPrefix(), manip.getResult());
				}
				else
				{
					throw err.ManipErrors.inconsistentSchema();
				}
			}
			else
			{
				throw err.ManipErrors.inconsistentSchema();
			}
		}
		
		/// <summary>
		/// Maps a content element to its paragraph, or to null for the listed block kinds. Any
		/// other kind throws inconsistentSchema. Callers treat null as "nothing to do here".
		/// </summary>
		private static document.RSPar tryGetPar(document.RSContentElem ce)
		{
			if (ce.isPar())
			{
				return ce.asPar();
			}
			else if (ce.isTable() || ce.isGrid() || ce.isPageBr() || ce.isChart())
			{
				return null;
			}
			else
			{
				//unknown
				throw err.ManipErrors.inconsistentSchema();
			}
		}
		
		/// <summary>
		/// Uses the same navigation as updateSpecialElem but only reads: it returns the anchor data
		/// the caret touches, or null when there is none.
		/// </summary>
		public static document.RSAnchorData tryGetCurrentAnchor(document.ReportSchema rs, selAndPtrs.RSCaret caret)
		{
			document.RSContent content = structmanip.ReportManip.getContent(rs, caret.getPrefix());
			selAndPtrs.RSCaretPtr suffix = caret.getSufix();
			if (suffix.isEmptyContent())
			{
				return null;
			}
			else if (suffix.isInside())
			{
				selAndPtrs.RSCaretInsidePtr inside = suffix.asInside();
				int pos = inside.getPos();
				selAndPtrs.RSCaretElemPtr elemptr = inside.getElemPtr();
				if (elemptr.isBeforeElem())
				{
					return null;
				}
				else if (elemptr.isAfterElem())
				{
					return null;
				}
				else if (elemptr.isPar())
				{
					document.RSPar currpar = tryGetPar(content.getElems().get(pos));
					if (currpar == null)
						return null;
					selAndPtrs.RSCaretParPtr parptr = elemptr.asPar();
					int ix = getSpecialIx(currpar, parptr);
					if (ix == (-1))
						return null;
					// getSpecialIx returns only indexes whose element is an anchor, so the anchor
					// branch is the one reached whenever ix is not -1.
					document.RSParElemKind kind = currpar.getElems().get(ix).getKind();
					if (kind.isAnchor())
					{
						return kind.asAnchor();
					}
					else if (kind.isText() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage() || kind.isExpr() || kind.isBarcode())
					{
						return null;
					}
					else
					{
						throw err.ManipErrors.inconsistentSchema();
					}
				}
				else
				{
					throw err.ManipErrors.inconsistentSchema();
				}
			}
			else
			{
				throw err.ManipErrors.inconsistentSchema();
			}
		}
		
		/// <summary>
		/// Each kind test lists every known element kind. A kind outside the list throws
		/// inconsistentSchema instead of silently returning false.
		/// </summary>
		private static bool isAnchor(document.RSParElemKind k)
		{
			if (k.isText())
			{
				return false;
			}
			else if (k.isExpr() || k.isBr() || k.isHTab() || k.isNbsp() || k.isImage() || k.isBarcode())
			{
				return false;
			}
			else if (k.isAnchor())
			{
				return true;
			}
			else
			{
				throw err.ManipErrors.inconsistentSchema();
			}
		}
		
		private static bool isText(document.RSParElemKind k)
		{
			if (k.isText())
			{
				return true;
			}
			else if (k.isExpr() || k.isBr() || k.isHTab() || k.isNbsp() || k.isImage() || k.isAnchor() || k.isBarcode())
			{
				return false;
			}
			else
			{
				throw err.ManipErrors.inconsistentSchema();
			}
		}
		
		/// <summary>
		/// Non-text kinds yield an empty string. getSpecialIx calls this only after isText has
		/// held, to get the text length.
		/// </summary>
		private static System.String getText(document.RSParElemKind k)
		{
			if (k.isText())
			{
				return k.asText();
			}
			else if (k.isExpr() || k.isBr() || k.isHTab() || k.isNbsp() || k.isImage() || k.isAnchor() || k.isBarcode())
			{
				return "";
			}
			else
			{
				throw err.ManipErrors.inconsistentSchema();
			}
		}
		
		/// <summary>
		/// A text element's pointer must be a character position. An Other pointer there throws
		/// wrongData.
		/// </summary>
		private static selAndPtrs.RSParTextPtr getTextPos(selAndPtrs.RSParElemPtr p)
		{
			if (p.isTextPos())
			{
				return p.asTextPos();
			}
			else if (p.isOther())
			{
				throw err.ManipErrors.wrongData();
			}
			else
			{
				throw err.ManipErrors.inconsistentSchema();
			}
		}
		
		/// <summary>
		/// The reverse of getTextPos: a pointer into a non-text element must be a side, and a text
		/// position throws wrongData.
		/// </summary>
		private static selAndPtrs.Side getOther(selAndPtrs.RSParElemPtr p)
		{
			if (p.isTextPos())
			{
				throw err.ManipErrors.wrongData();
			}
			else if (p.isOther())
			{
				return p.asOther();
			}
			else
			{
				throw err.ManipErrors.inconsistentSchema();
			}
		}
		
		/// <summary>
		/// Reads the side of a non-text element pointer through getOther, so a text position
		/// pointer throws wrongData.
		/// </summary>
		private static bool isLeft(selAndPtrs.RSParElemPtr p)
		{
			selAndPtrs.Side side = getOther(p);
			if (side.isLeft())
			{
				return true;
			}
			else if (side.isRight())
			{
				return false;
			}
			else
			{
				throw err.ManipErrors.inconsistentSchema();
			}
		}
		
		private static bool isRight(selAndPtrs.RSParElemPtr p)
		{
			selAndPtrs.Side side = getOther(p);
			if (side.isLeft())
			{
				return false;
			}
			else if (side.isRight())
			{
				return true;
			}
			else
			{
				throw err.ManipErrors.inconsistentSchema();
			}
		}
		
		/// <summary>
		/// This overload reads the side stored on a character position within text.
		/// </summary>
		private static bool isLeft(selAndPtrs.RSParTextPtr p)
		{
			selAndPtrs.Side side = p.getSide();
			if (side.isLeft())
			{
				return true;
			}
			else if (side.isRight())
			{
				return false;
			}
			else
			{
				throw err.ManipErrors.inconsistentSchema();
			}
		}
		
		private static bool isRight(selAndPtrs.RSParTextPtr p)
		{
			selAndPtrs.Side side = p.getSide();
			if (side.isLeft())
			{
				return false;
			}
			else if (side.isRight())
			{
				return true;
			}
			else
			{
				throw err.ManipErrors.inconsistentSchema();
			}
		}
		
		/// <summary>
		/// Returns the index of the anchor the caret sits on or directly touches, or -1. At the
		/// paragraph end it checks the last element. Inside, it checks the element under the caret
		/// first. If that is not an anchor, a caret on the outer edge of the element looks one
		/// neighbour left or right.
		/// </summary>
		private static int getSpecialIx(document.RSPar par, selAndPtrs.RSCaretParPtr ptr)
		{
			
			document.RSParElems elems = par.getElems();
			if (ptr.isParEnd())
			{
				// The size check keeps an empty paragraph from reading index -1.
				if (elems.size() > 0 && isAnchor(elems.get(elems.size() - 1).getKind()))
				{
					return elems.size() - 1;
				}
				else
				{
					return (-1);
				}
			}
			else if (ptr.isInside())
			{
				selAndPtrs.RSCaretElemPar inside = ptr.asInside();
				int pos = inside.getParPos();
				document.RSParElem elem = elems.get(pos);
				if (isAnchor(elem.getKind()))
				{
					return pos;
				}
				else if ((isText(elem.getKind()) && getTextPos(inside.getParElemPtr()).getCharPos() == 0 && isLeft(getTextPos(inside.getParElemPtr()))) || (!isText(elem.getKind()) && isLeft(inside.getParElemPtr())))
				{
					pos--;
				}
				else if ((isText(elem.getKind()) && getTextPos(inside.getParElemPtr()).getCharPos() == (getText(elem.getKind()).Length - 1) && isRight(getTextPos(inside.getParElemPtr()))) || (!isText(elem.getKind()) && isRight(inside.getParElemPtr())))
				{
					pos++;
				}
				else
				{
					// A caret strictly inside text, away from both ends, never touches a
					// neighbour.
					return (-1);
				}
				// Range guard for the neighbour step: pos -1 from the first element or pos == size
				// from the last element yields -1.
				if (pos < 0 || pos > (elems.size() - 1))
				{
					return (-1);
				}
				else
				{
					elem = elems.get(pos);
					if (isAnchor(elem.getKind()))
					{
						return pos;
					}
					else
					{
						return (-1);
					}
				}
			}
			else
			{
				throw err.ManipErrors.inconsistentSchema();
			}
		}
		
		private static document.RSParElem createAnchor(document.RSAnchorData anchor, types1.NewElemStyle style)
		{
			return document.RSParElem.create(style.getFont(), document.RSParElemKind.createAnchor(anchor));
		}
		
		///////////////	IMAGE	INSERT_IMAGE
		public static types.NewManipResult insertImage(@base.RSImage image, types1.NewElemStyle style, document.ReportSchema report, selAndPtrs.RSCaret caret)
		{
			document.RSParElem elem = createImageElem(image, style);
			return insertParElem(elem, style, report, caret);
		}
		
		///////////////	BARCODE	INSERT_BARCODE
		public static types.NewManipResult insertBarcode(erschema.ERSchema schema, document.ReportSchema report, document.BarcodeDesc barcode, types1.NewElemStyle style, selAndPtrs.RSCaret caret, types2.UFNames ufn)
		{
			// The environment comes from the data context at the caret prefix. The dictionary
			// holds all expressions already in the report. The grid environment covers the
			// enclosing grid, so the parser resolves names as they apply at the insert point.
			query.QueryEnv env = data.DataContextUtil.createInitialEnv(schema, data.DataContextUtil.getDataContext(report, caret.getPrefix()));
			query.ExprDict dict = implcommon.ExpressionExtractor.extract(report, schema);
			query.QueryEnv gridEnv = data.GridEnvExtractor.getGridEnv(schema, env, report, caret.getPrefix());
			expr.ExprParser parser = new expr.ExprParser(schema, env, gridEnv, ufn, dict);
			types.ParsedExpr pExpr = parser.parse(barcode.getExpr());
			// The parsed expression is converted under DEFAULT_BARCODE_EXPR_NAME. Only the
			// resulting Expr is kept for the barcode.
			types.ExprConvertRes expr_ = expr.ExprParserHelpers.toExpr(pExpr, dict, barcode.getExpr(), DEFAULT_BARCODE_EXPR_NAME);
			document.Expr exprString = expr_.getExpr();
			
			// The stored barcode combines the converted expression with the type, size and
			// foreground colour copied from the description.
			document.RSBarcode rsBarcode = document.RSBarcode.create(exprString, barcode.getType(), barcode.getWidth(), barcode.getHeight(), barcode.getFgcolor());
			document.RSParElem elem = createBarcodeElem(rsBarcode, style, schema, caret, report);
			return insertParElem(elem, style, report, caret);
		}
		
		private static document.RSParElem createBarcodeElem(document.RSBarcode barcode, types1.NewElemStyle style, erschema.ERSchema schema, selAndPtrs.RSCaret caret, document.ReportSchema report)
		{
			
			// Wraps the barcode with the style font; of its other parameters only style is read.
			return document.RSParElem.create(style.getFont(), document.RSParElemKind.createBarcode(barcode));
		}
		
		/// <summary>
		/// Returns the caret suffix just past the element at parPos in paragraph pos. A line break
		/// moves the caret to the start of the next element instead. For example, [Text, Br] with
		/// parPos 1 gives 2 == size, so the caret goes to the paragraph end. [Br, Text] with parPos
		/// 0 gives the start of Text at 1.
		/// </summary>
		public static selAndPtrs.RSCaretPtr getSuffixToEndOfParElem(document.RSParElems elems, int pos, int parPos)
		{
			selAndPtrs.RSCaretPtr suffix;
			
			// Przesuwanie kursora pê³¦e ifem sprawdzamy czy to jest brejk, poniewa¿ wtedy na pewno pan go musi przesun¦ do nast¦nego.
			// Jak nie mieliby¼mu tego warunku brej by³p¬ny do skopiowania ale kursora pan by nie ruszy³.
			if (elems.get(parPos).getKind().isBr())
			{
				if ((parPos + 1) == elems.size())
				{
					suffix = getSuffixToParEnd(pos);
				}
				else
				{
					suffix = helpers.CaretHelper.createSuffixToBeginOfParElem(pos, parPos + 1, elems.get(parPos + 1).getKind());
				}
			}
			else
			{
				// Other element kinds put the caret at their own end; CaretHelper gets the kind so
				// it can build the right end pointer.
				suffix = helpers.CaretHelper.createSuffixToEndOfParElem(pos, parPos, elems.get(parPos).getKind());
			}
			
			return suffix;
		}
		
		private static types.NewManipResult insertParElem(document.RSParElem elem, types1.NewElemStyle style, document.ReportSchema report, selAndPtrs.RSCaret caret)
		{
			selAndPtrs.RSCaretPtr suffix = caret.getSufix();
			selAndPtrs.RSReportContPtr ptr = caret.getPrefix();
			// Empty content has no paragraph to insert into, so the element is wrapped in a new
			// styled paragraph and inserted as a content element.
			if (suffix.isEmptyContent())
			{
				document.RSPar newPar = document.RSPar.create(style.getFont(), style.getHTabPos(), style.getMargin(), style.getBorder(), style.getTextAlign(), style.getDirection(), style.getLineSpacing(), style.getIndent(), new document.RSParElems().add(elem), style.getAddBorderThickness(), style.getBackgroundStyle());
				return insertContentElem(document.RSContentElem.createPar(newPar), report, caret);
			}
			else if (suffix.isInside())
			{
				document.RSContent content = structmanip.ReportManip.getContent(report, ptr);
				selAndPtrs.RSCaretInsidePtr inside = suffix.asInside();
				int pos = inside.getPos();
				// Only a paragraph can take an inline element; the element at the caret's content
				// position decides which branch runs.
				if (content.getElems().get(pos).isPar())
				{
					structmanip.ContentManip cm = new structmanip.ContentManip(content, ptr);
					structmanip.ParManip parManip = cm.getParManip(pos);
					// Ten parametr operuje na RSCaretParPtr wiêc zostanie wyciêty form
					int ix = parManip.split(inside.getElemPtr().asPar()).getIx();
					parManip.insertElem(ix, elem);
					document.RSParElems elems = parManip.getResult().getElems();
					
					// Pozycja kursora po wstawieniu elementu. przesuwamy przy okazji opty
					selAndPtrs.RSCaretPtr newSufix = getSuffixToEndOfParElem(elems, pos, ix);
					// The optimizer works on a full caret, so the computed suffix is paired with
					// the original prefix.
					selAndPtrs.RSCaret tempCaret = selAndPtrs.RSCaret.create(caret.getPrefix(), newSufix);
					
					// The optimizer works around ix. Its caret is read back afterwards because it
					// may differ from newSufix once the optimizer has changed the paragraph's
					// elements.
					structmanip.ParOptimizer optymalizer = parManip.getOptimizer(tempCaret, null);
					optymalizer.improve(ix);
					newSufix = optymalizer.getCaret().getSufix();
					// The order matters: optimizer into ParManip, ParManip into ContentManip, and
					// ContentManip result into the report. Each step reads the previous one's
					// result.
					parManip.updateOptimizer(optymalizer);
					
					cm.updatePar(parManip);
					content = cm.getResult();
					
					report = structmanip.ReportManip.changeRSContent(report, caret.getPrefix(), content);
					return helpers.ResultHelper.createWithCaret(report, cm.getShape(), caret.setSufix(newSufix));
				}
				else
				{
					// The caret is at a table, grid, chart or page break, so the element goes into
					// a new styled paragraph inserted beside it as a content element.
					document.RSPar newPar = document.RSPar.create(style.getFont(), style.getHTabPos(), style.getMargin(), style.getBorder(), style.getTextAlign(), style.getDirection(), style.getLineSpacing(), style.getIndent(), new document.RSParElems().add(elem), style.getAddBorderThickness(), style.getBackgroundStyle());
					
					return insertContentElem(document.RSContentElem.createPar(newPar), report, caret);
				}
			}
			else
			{
				throw err.ManipErrors.inconsistentSchema();
			}
		}
		
		///////	PAGE_BREAK	INSERT_PAGE_BREAK
		public static types.NewManipResult insertPageBr(types1.NewElemStyle style, document.ReportSchema report, selAndPtrs.RSCaret caret)
		{
			// A page break is a content element, so it uses insertContentElem directly; the caret
			// ends up at its end.
			document.RSContentElem elem = createPageBr(style);
			types.NewManipResult res=insertContentElem(elem,report,caret);
			return res;
		}
		
		private static document.RSContentElem createPageBr(types1.NewElemStyle style)
		{
			// The page break takes no styling; style is not read.
			return document.RSContentElem.createPageBr();
		}
		
		////////////////////////////////////////////
		///		EXPR	INSERT_EXPR
		public static types.NewManipResult insertExpr(erschema.ERSchema schema, System.String text, System.String newExprId, types1.NewElemStyle style, document.ReportSchema report, selAndPtrs.RSCaret caret, types2.UFNames ufn)
		{
			
			// The parser gets the same environment setup as in insertBarcode: data context,
			// existing expressions and grid environment at the caret prefix.
			query.QueryEnv env = data.DataContextUtil.createInitialEnv(schema, data.DataContextUtil.getDataContext(report, caret.getPrefix()));
			query.ExprDict dict = implcommon.ExpressionExtractor.extract(report, schema);

			query.QueryEnv gridEnv = data.GridEnvExtractor.getGridEnv(schema, env, report, caret.getPrefix());

			expr.ExprParser parser = new expr.ExprParser(schema, env, gridEnv, ufn, dict);
			types.ExprConvertRes gExpr = expr.ExprParserHelpers.toExpr(parser.parse(text), dict, text);
			document.Expr exprString = gExpr.getExpr();
			// An empty id is treated the same as no id, so changeExprId receives null in both
			// cases.
			if (newExprId != null && newExprId.Equals(""))
			{
				newExprId = null;
			}
			// Je¿eli s¹ dwa wyra¿enia czysto lokalne skorygowanie id
			exprString = expr.ExprHelper.changeExprId(exprString, dict, newExprId);
			// Parsed expressions are inserted with plain formatting and no break symbol.
			document.RSParElem elem = createExprElem(document.FormatExpr.create(exprString, document.Formatting.create(document.ExprFormat.create(document.ExprFormatKind.createPlain(), document.BreakSymbolFormat.createNone()))), style);
			return insertParElem(elem, style, report, caret);
		}
		
		private static document.RSParElem createExprElem(document.FormatExpr expr, types1.NewElemStyle style)
		{
			return document.RSParElem.create(style.getFont(), document.RSParElemKind.createExpr(expr));
		}
		
		// Makes clipboard with content containing expression with content given as strings in tail
		public static clipboard.RSClipboard tryGetUFExprContent(types2.UFExpr expr, clipboard.EntityTail tail, document.ReportSchema report, erschema.ERSchema schema, types1.NewElemStyle elemStyle)
		{
			// Delegates directly to ExprManip; no work is done here.
			return complextext.ExprManip.tryGetUFExprContent(expr, tail, report, schema, elemStyle);
		}
		
		////////////////////////////////////////////
		///		EXPR	INSERT_EXPR
		public static types.NewManipResult insertExpr(document.FormatExpr expr, types1.NewElemStyle style, document.ReportSchema report, selAndPtrs.RSCaret caret)
		{
			// For an already built and formatted expression: no parsing and no id change, just the
			// inline insert.
			document.RSParElem elem = createExprElem(expr, style);
			return insertParElem(elem, style, report, caret);
		}
		
		private static selAndPtrs.RSCaretPtr getSuffixToParEnd(int pos)
		{
			// Builds a suffix at the end of paragraph pos; used when a line break is the
			// paragraph's last element.
			return selAndPtrs.RSCaretPtr.createInside(selAndPtrs.RSCaretInsidePtr.create(pos, selAndPtrs.RSCaretElemPtr.createPar(selAndPtrs.RSCaretParPtr.createParEnd())));
		}
		
		//	INSERT_PGNR_BEGIN
		public static types.NewManipResult insertPageNumberParagraph(erschema.ERSchema schema, types1.PageNumberPlace headerOrFooter, types1.FirstLastInsertPgNr firstLastPgNr, types1.NewElemStyle style, document.ReportSchema report)
		{
			// Always inserts a page-number paragraph into the normal header or footer. It also
			// inserts one into the first-page and last-page variants when they exist and the
			// matching flag is set. The report and shape are threaded through parUpgrader, so each
			// step builds on the previous one. No caret is returned.
			document.HeaderFooter headerOrFooterElem = null;
			document.RSPar par = null;
			
			types.ReportAndShape parUpgrader = types.ReportAndShape.create(report, new types.ManipShape());
			
			if (headerOrFooter.isHeader())
			{
				// Each paragraph is built against the current report, so the expression dictionary
				// includes ids placed by earlier inserts in this call.
				par = makeParagraphWithPageNumber(schema, style, parUpgrader.getReport());
				parUpgrader = insertParagraphElem(par, headerOrFooter, parUpgrader, parUpgrader.getReport().getHeaders().getNormal().getHeader(), selAndPtrs.HeadersPtr.createNormal(0));
				// The assignment runs before the flag test, so headerOrFooterElem is refreshed
				// even when the flag is false. A null result means the report has no first-page
				// variant.
				if ((headerOrFooterElem = parUpgrader.getReport().getHeaders().tryGetFirst()) != null && firstLastPgNr.getFirst())
				{
					par = makeParagraphWithPageNumber(schema, style, parUpgrader.getReport());
					parUpgrader = insertParagraphElem(par, headerOrFooter, parUpgrader, headerOrFooterElem.getHeader(), selAndPtrs.HeadersPtr.createFirstPage());
				}
				if ((headerOrFooterElem = parUpgrader.getReport().getHeaders().tryGetLast()) != null && firstLastPgNr.getLast())
				{
					par = makeParagraphWithPageNumber(schema, style, parUpgrader.getReport());
					parUpgrader = insertParagraphElem(par, headerOrFooter, parUpgrader, headerOrFooterElem.getHeader(), selAndPtrs.HeadersPtr.createLastPage());
				}
			}
			else if (headerOrFooter.isFooter())
			{
				par = makeParagraphWithPageNumber(schema, style, parUpgrader.getReport());
				// Same sequence as the header branch, using the footer content of each variant.
				parUpgrader = insertParagraphElem(par, headerOrFooter, parUpgrader, parUpgrader.getReport().getHeaders().getNormal().getFooter(), selAndPtrs.HeadersPtr.createNormal(0));
				if ((headerOrFooterElem = parUpgrader.getReport().getHeaders().tryGetFirst()) != null && firstLastPgNr.getFirst())
				{
					par = makeParagraphWithPageNumber(schema, style, parUpgrader.getReport());
					parUpgrader = insertParagraphElem(par, headerOrFooter, parUpgrader, headerOrFooterElem.getFooter(), selAndPtrs.HeadersPtr.createFirstPage());
				}
				if ((headerOrFooterElem = parUpgrader.getReport().getHeaders().tryGetLast()) != null && firstLastPgNr.getLast())
				{
					par = makeParagraphWithPageNumber(schema, style, parUpgrader.getReport());
					parUpgrader = insertParagraphElem(par, headerOrFooter, parUpgrader, headerOrFooterElem.getFooter(), selAndPtrs.HeadersPtr.createLastPage());
				}
			}
			else
			{
				throw err.ManipErrors.inconsistentSchema();
			}
			return types.NewManipResult.create(parUpgrader.getReport(), types1.CaretResult.createNone(), parUpgrader.getShape(), (clipboard.RSClipboard) null, types1.ExprResult.createFromSel());
		}
		
		/// <summary>
		/// Builds a pointer to the header or footer content of the given variant, with an empty
		/// inner content path. Headers get the paragraph at index 0 and footers at the end. For
		/// example, a footer with 2 elements gets it at index 2. The shape is concatenated onto the
		/// running shape.
		/// </summary>
		private static types.ReportAndShape insertParagraphElem(document.RSPar par, types1.PageNumberPlace headerOrFooter, types.ReportAndShape reportAndShape, document.RSContent content, selAndPtrs.HeadersPtr headerPtr)
		{
			int ix = 0;
			selAndPtrs.RSReportContPtr contentPtr;
			if (headerOrFooter.isHeader())
			{
				contentPtr = selAndPtrs.RSReportContPtr.create(selAndPtrs.ReportElemPtr.createHeader(headerPtr), selAndPtrs.RSContentPtr.EMPTY);
			}
			else if (headerOrFooter.isFooter())
			{
				contentPtr = selAndPtrs.RSReportContPtr.create(selAndPtrs.ReportElemPtr.createFooter(headerPtr), selAndPtrs.RSContentPtr.EMPTY);
			}
			else
			{
				throw err.ManipErrors.inconsistentSchema();
			}
			structmanip.ContentManip contentManip = new structmanip.ContentManip(content, contentPtr);
			if (headerOrFooter.isHeader())
			{
				ix = 0;
			}
			else if (headerOrFooter.isFooter())
			{
				ix = contentManip.getResult().getElems().size();
			}
			else
			{
				throw err.ManipErrors.inconsistentSchema();
			}
			contentManip.insertContentElem(document.RSContentElem.createPar(par), ix);
			// The content is written back through the same pointer it was read with, so the right
			// header or footer variant is updated.
			reportAndShape = reportAndShape.setReport(structmanip.ReportManip.changeRSContent(reportAndShape.getReport(), contentPtr, contentManip.getResult()));
			return reportAndShape.setShape(reportAndShape.getShape().concat(contentManip.getShape()));
		}
		
		/// <summary>
		/// Builds a paragraph of three elements: a page-number expression, the text "/" and a
		/// page-count expression, all in the style font.
		/// </summary>
		private static document.RSPar makeParagraphWithPageNumber(erschema.ERSchema schema, types1.NewElemStyle style, document.ReportSchema report)
		{
			document.RSParElems parElems = new document.RSParElems();
			
			query.ExprDict dict = implcommon.ExpressionExtractor.extract(report, schema);

			// Tworzymy pustego expra z lokalnym wyra¿eniem odwo³uj¹cym siê do numeru strony
			document.NewLocalExpr locExp = document.NewLocalExpr.createPageNr();			
			document.FormatExpr actualValueTypePgNr = mkLocalExpr(locExp);
			
			// mkLocalExpr gives an empty id, so changeExprId assigns one against the report's
			// existing expressions.
			actualValueTypePgNr = expr.ExprHelper.changeExprId(actualValueTypePgNr, dict, null);
			
			parElems = parElems.add(document.RSParElem.create(style.getFont(), document.RSParElemKind.createExpr(actualValueTypePgNr)));
			
			// The first id is registered in the dictionary so that the second changeExprId call
			// sees it as taken and assigns a different id.
			dict = dict.put(query.NamedExpr.create(actualValueTypePgNr.getExpr().getId(), query.NamedExprKind.createUnsupported(), query.EnvStack.EMPTY, query.ExprOrigin.createOther()));

			parElems = parElems.add(document.RSParElem.create(style.getFont(), document.RSParElemKind.createText(System.Char.ToString('/'))));
			
			// Tworzymy pustego expra z lokalnym wyra¿eniem odwo³uj¹cym siê do iloœci stron
			locExp = document.NewLocalExpr.createPagesCount();			
			actualValueTypePgNr = mkLocalExpr(locExp);
			actualValueTypePgNr = expr.ExprHelper.changeExprId(actualValueTypePgNr, dict, null);
			parElems = parElems.add(document.RSParElem.create(style.getFont(), document.RSParElemKind.createExpr(actualValueTypePgNr)));

			// Zwracamy parEleme
			return document.RSPar.create(style.getFont(), style.getHTabPos(), style.getMargin(), style.getBorder(), style.getTextAlign(), style.getDirection(), style.getLineSpacing(), style.getIndent(), parElems, style.getAddBorderThickness(), style.getBackgroundStyle());
		}
		
		private static document.FormatExpr mkLocalExpr(document.NewLocalExpr localExpr)
		{
			// Builds a local expression with an empty id, plain formatting and no break symbol.
			// Callers must pass it through changeExprId to get a real id.
			return document.FormatExpr.create(document.Expr.create("", document.ExprKind.createLocal(localExpr)), document.Formatting.create(document.ExprFormat.create(document.ExprFormatKind.createPlain(), document.BreakSymbolFormat.createNone())));
		}
		
		//    INSERT_EXPR_CONST_DATE
		public static types.NewManipResult insertConstDate(System.String date, types1.NewElemStyle style, document.ReportSchema report, selAndPtrs.RSCaret caret, erschema.ERSchema schema)
		{
			// The dictionary of existing expressions is needed only to pick a free id for the new
			// date expression.
			query.ExprDict dict = implcommon.ExpressionExtractor.extract(report, schema);

			// The date string becomes a constant datetime value inside a global expression. Unlike
			// the other expressions here, it uses the default break symbol format.
			document.FormatExpr actualValueTypeDate = document.FormatExpr.create(document.Expr.create("", document.ExprKind.createGlobal(query.RSQueryVarRef.create(odlexpr.ValueExpr.createConstVal(datatypes.TypedValue.create(date, datatypes.DataType.createDatetime()))))), document.Formatting.create(document.ExprFormat.create(document.ExprFormatKind.createPlain(), document.BreakSymbolFormat.createDefault())));
			
			actualValueTypeDate = expr.ExprHelper.changeExprId(actualValueTypeDate, dict, null);
			
			document.RSParElem elem = document.RSParElem.create(style.getFont(), document.RSParElemKind.createExpr(actualValueTypeDate));
			types.NewManipResult res = insertParElem(elem, style, report, caret);
			
			return res;
		}
		
		/// <summary>
		/// Finds the expression with the given id anywhere in the report. If it is not found, the
		/// report comes back with no selection. Otherwise the expression's pointer is turned into a
		/// selection, the context of the current selection is carried over, and the pointer is
		/// attached as the result.
		/// </summary>
		public static types.NewManipResult selectExpr(System.String exprId, document.ReportSchema report, selAndPtrs.RSSel curSel)
		{
			
			selAndPtrs.RSExprPtr ptr = complextext.ExpressionSearcher.tryFindExpr(exprId, report);
			if (ptr == null)
			{
				return helpers.ResultHelper.createEmpty(report);
			}
			selAndPtrs.RSSel sel = complextext.PtrConverter.getSel(report, ptr);
			sel = helpers.SelHelper.updateSelContext(sel, curSel);
			return helpers.ResultHelper.createWithSel(report, types.ManipShape.EMPTY, sel).setExprResult(types1.ExprResult.createExpr(ptr));
		}
	}
}
