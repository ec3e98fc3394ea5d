/*
 * Replaces unrecognised variants met while walking a report document with visible error
 * expressions, so the result holds only kinds the rest of the mapper handles. The walker calls
 * updateContentElem, updateParElem and walkExpr on each node. Known variants come back unchanged,
 * unknown ones are swapped for an error expression, and anything matching no branch throws via
 * Err.errM. Each replacement draws a new identifier with the Unknown prefix from IdentGenerator
 * and records it in the ids dictionary, so getResult has to be read after the walk to include the
 * new identifiers.
 */
using System;
using ocean.common;
using genrap.fileformat.mapper.helpers.types;
using genrap.fileformat.types.document;
using genrap.fileformat.types.@base;
using genrap.fileformat.types.query;
using Color = genrap.fileformat.types.@base.Color;

namespace genrap.fileformat.mapper.helpers.convert
{
	public class UnknownVisitor : DataWalkerVisitor
	{
		private const String UNKNOWN_PAR_ELEM = "Unknown element in paragraph";
		private const String UNKNOWN_DOC_ELEM = "Unknown element in document";
		private const String UNKNOWN_EXPR_ELEM = "Unknwon expression";
		private const String UNKNOWN_PREFIX = "Unknown";
		/// <summary>
		/// Shared by every replacement paragraph: a solid fill with a transparent colour, so the
		/// inserted paragraph draws no background.
		/// </summary>
		private static readonly BackgroundStyle DEFAULT_BACKGROUND_STYLE = BackgroundStyle.createSolidFill(Color.createTransparent());

		/// <summary>
		/// Set by the caller and replaced by the result of put each time createExprWithId registers
		/// an identifier; getResult returns the latest value.
		/// </summary>
		private IdDict ids;

		public UnknownVisitor(IdDict ids)
		{
			this.ids = ids;
		}

		/// <summary>
		/// Only the unknown variant is rewritten; every recognised kind falls through its empty
		/// branch and is returned as it came in.
		/// </summary>
		virtual public RSContentElem updateContentElem(RSContentElem elem)
		{
			UnknownVisitor _this = this;
			if (elem.isPar())
			{
			}
			else if (elem.isTable())
			{
			}
			else if (elem.isGrid())
			{
			}
			else if (elem.isIter())
			{
			}
			else if (elem.isChart())
			{
			}
			else if (elem.isVchart())
			{
			}
			else if (elem.isPageBr())
			{
			}
			else if (elem.isUnknownVariant())
			{
				elem = RSContentElem.createPar(_this.createPar());
			}
			else
			{
				throw Err.errM(elem);
			}
			return elem;
		}

		/// <summary>
		/// Builds a paragraph with a fixed look: a 12 pt font, zero margins, zero-width borders of
		/// style none, left aligned and single spaced, with one error-expression element that uses
		/// the same font.
		/// </summary>
		private RSPar createPar()
		{
			UnknownVisitor _this = this;
			Length spacing = LengthHelper.createPt(0.0);
			Length fontSize = LengthHelper.createPt(12.0);
			RSFont unknownFont = RSFont.create("Times New Roman", fontSize, null, spacing, Color.createColor("#333300"), Color.createTransparent(), false, false, Strike.createNone(), SubSup.createNone(), Underline.createNone(), Shade.createNone());
			RSMargin margin = RSMargin.create(spacing, spacing, spacing, spacing);
			RSBorderLine borderLine = RSBorderLine.create(LineStyle.createNone(), spacing, Color.createColor("#000000"));
			RSParBorder border = RSParBorder.create(borderLine, borderLine, borderLine, borderLine);

			RSParElems parElems = RSParElems.EMPTY.add(RSParElem.create(unknownFont, RSParElemKind.createExpr(_this.createExpr(UNKNOWN_DOC_ELEM))));

			RSPar par = RSPar.create(unknownFont, RSHTabPosArray.EMPTY, margin, margin, border, 
				RSTextAlign.createLeft(), RSDirection.createLeftToRight(), RSLineSpacing.createMultiple(1), RSTextIndent.createNone(), parElems, false, DEFAULT_BACKGROUND_STYLE);
			return par;
		}

		/// <summary>
		/// The element is kept and only its kind is swapped, so its own font stays; barcodes are
		/// checked one level deeper because their type can itself be an unknown variant.
		/// </summary>
		virtual public RSParElem updateParElem(RSParElem elem)
		{
			UnknownVisitor _this = this;
			RSParElemKind kind = elem.getKind();
			if (kind.isText())
			{
			}
			else if (kind.isExpr())
			{
			}
			else if (kind.isBr())
			{
			}
			else if (kind.isHTab())
			{
			}
			else if (kind.isNbsp())
			{
			}
			else if (kind.isImage())
			{
			}
			else if (kind.isAnchor())
			{
			}
			else if (kind.isBarcode())
			{
				RSBarcodeType barcodeType = kind.asBarcode().getType();
				if (barcodeType.isEan8())
				{
				}
				else if (barcodeType.isEan13())
				{
				}
				else if (barcodeType.isUnknownVariant())
				{
					elem = elem.setKind(RSParElemKind.createExpr(_this.createExpr(UNKNOWN_PAR_ELEM)));
				}
				else
				{
					throw Err.errM(barcodeType);
				}
			}
			else if (kind.isUnknownVariant())
			{
				elem = elem.setKind(RSParElemKind.createExpr(_this.createExpr(UNKNOWN_PAR_ELEM)));
			}
			else
			{
				throw Err.errM(kind);
			}
			return elem;
		}


		private FormatExpr createExpr(String info)
		{
			UnknownVisitor _this = this;
			return FormatExpr.create(_this.createExprWithId(info), Formatting.create(ExprFormat.createPlain(), BreakSymbolFormat.createNone()));
		}


		private Expr createExprWithId(String info)
		{
			// The identifier is added to ids before the expression is built, so later calls see it
			// when they generate theirs.
			String id = IdentGenerator.getIdent(UNKNOWN_PREFIX, ids);
			ids = ids.put(IdEntry.create(id));
			return Expr.createExprWithId(ExprWithId.create(id, ExprKind.createError(info)));
		}


		virtual public IterRef walkIterRef(IterRef iterRef)
		{
			return iterRef;
		}

		virtual public IdentExpr walkExpr(String id, IdentExpr expr)
		{
			return expr;
		}

		virtual public Expr walkExpr(Expr expr)
		{
			UnknownVisitor _this = this;
			if (expr.isGlobal())
			{
			}
			else if (expr.isLocal())
			{
			}
			else if (expr.isError())
			{
			}
			else if (expr.isExprWithId())
			{
			}
			else if (expr.isUnknownVariant())
			{
				// Unlike the other two updates, this returns a bare expression with its own
				// identifier rather than a formatted one.
				expr = _this.createExprWithId(UNKNOWN_EXPR_ELEM);
			}
			else
			{
				throw Err.errM(expr);
			}
			return expr;
		}

		virtual public IdDict getResult()
		{
			return ids;
		}
	}
}
