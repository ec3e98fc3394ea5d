/*
 * Builds a paragraph content element for one grid header cell, copying its style from another
 * header cell in the same row. Both public methods first guess a style by scanning the other cells
 * for their first paragraph. They then build a paragraph holding either the given text or the id
 * of the first expression found in a content. Null is returned when no style or no expression id
 * is found, and unrecognised element kinds throw through Err.errM.
 */
using genrap.reportschema.document;
using genrap.manip.intf.types;
using genrap.reportschema.@base;
using ocean.common;

namespace genrap.manip.impl.helpers
{
    public class GridColNameHelper
    {
        /// <summary>
        /// A none-style, zero-width, transparent border line, given to every guessed style next to
        /// the source paragraph's own border.
        /// </summary>
        private static readonly RSBorderLine EMPTY_BORDER = genrap.reportschema.@base.RSBorderLine.create(genrap.reportschema.@base.LineStyle.createNone(), genrap.reportschema.@base.Length.create(0, genrap.reportschema.@base.LengthUnit.PT), genrap.reportschema.@base.Color.createTransparent());
        /// <summary>
        /// A 0.2 cm margin on all four sides, used as the cell margin of every guessed style.
        /// </summary>
        private static readonly RSMargin DEF_CELL_MARGIN = genrap.reportschema.document.RSMargin.create(genrap.reportschema.@base.Length.create(0.2, genrap.reportschema.@base.LengthUnit.CM), genrap.reportschema.@base.Length.create(0.2, genrap.reportschema.@base.LengthUnit.CM), genrap.reportschema.@base.Length.create(0.2, genrap.reportschema.@base.LengthUnit.CM), genrap.reportschema.@base.Length.create(0.2, genrap.reportschema.@base.LengthUnit.CM));

        /// <summary>
        /// Returns null when no header cell other than the one at pos holds a paragraph to copy
        /// style from.
        /// </summary>
        public static RSContentElem tryCreateParRSContentElem(string txt, RSCells hCells, int pos)
        {
            var nes = tryGuessNewElemStyle(hCells, pos);
            return nes == null ? null : createParRSContentElem(txt, nes);
        }
        /// <summary>
        /// The style is guessed before the text is read, and a null from either step gives a null
        /// result. The text used is an expression id, not literal text.
        /// </summary>
        public static RSContentElem tryCreateParRSContentElem(RSContent content, RSCells hCells, int pos)
        {
            var nes = tryGuessNewElemStyle(hCells, pos);
            if (nes == null)
                return null;

            var txt = tryGetText(content);
            return txt == null ? null : createParRSContentElem(txt, nes);
        }


        static string tryGetExprId(FormatExpr fExprOrNull)
        {
            return fExprOrNull == null ? null : fExprOrNull.getExpr().getId();
        }

        /// <summary>
        /// Scans the elements in order and returns the first expression id from the first paragraph
        /// that has one. Tables, grids, page breaks and charts are skipped, but any other
        /// non-paragraph kind throws inside tryGetPar.
        /// </summary>
        static string tryGetText(RSContent content)
        {
            RSContentElems elems = content.getElems();
            for (int i = 0; i < elems.size(); ++i)
            {
                var x = elems.get(i);
                var y = tryGetPar(x);
                if (y != null)
                {
                    var z = tryGetText(y.getElems());
                    if (z != null)
                        return z;
                }
            }
            return null;
        }
        /// <summary>
        /// Literal text and the other listed kinds are passed over; only expression elements can
        /// supply an id.
        /// </summary>
        static string tryGetText(RSParElems pelems)
        {
            for (int i = 0; i < pelems.size(); ++i)
            {
                var pelem = pelems.get(i);
                var k = pelem.getKind();
                var fe = tryGetExpr(k);
                var x = tryGetExprId(fe);
                if (x != null)
                    return x;
            }
            return null;
        }

        /// <summary>
        /// Any kind not matched by these checks throws.
        /// </summary>
        static FormatExpr tryGetExpr(RSParElemKind kind)
        {
            if (kind.isText())
                return null;
            if (kind.isExpr())
                return kind.asExpr();
            if (kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage() || kind.isAnchor() || kind.isBarcode())
                return null;
            throw Err.errM(kind);
        }
        static RSContentElem createParRSContentElem(string txt, NewElemStyle nes)
        {
            RSParElems elems = new RSParElems();
            // Empty text gives a paragraph with no elements that still carries the borrowed style.
            if (txt.Length > 0)
                elems = elems.add(RSParElem.create(nes.getFont(), RSParElemKind.createText(txt)));
            return RSContentElem.createPar(createRSPar(elems, nes));
        }
        static RSPar createRSPar(RSParElems elems, NewElemStyle nes)
        {
            // The paragraph always gets a new empty tab array, even though the guessed style holds
            // the source paragraph's tab positions.
            var tabs = new RSHTabPosArray();
            return RSPar.create(
            nes.getFont(),
            tabs,
            nes.getMargin(),
            nes.getBorder(),
            nes.getTextAlign(),
            nes.getDirection(),
            nes.getLineSpacing(),
            nes.getIndent(),
            elems,
            nes.getAddBorderThickness(),
            nes.getBackgroundStyle()
            );
        }
        /// <summary>
        /// The cell at pos is skipped, and the first other cell that yields a style wins. For
        /// example, with three cells and pos 0, cell 1 is tried before cell 2. A pos outside the
        /// range skips no cell.
        /// </summary>
        static NewElemStyle tryGuessNewElemStyle(RSCells hCells, int pos)
        {
            for (int i = 0; i < hCells.size(); ++i)
            {
                if (i == pos)
                    continue;
                var cell = hCells.get(i);
                var content = cell.getContent();
                var x = tryGuessNewElemStyle(content.getElems());
                if (x != null)
                    return x;
            }
            return null;
        }
        /// <summary>
        /// Only the first paragraph found is used. Its font, margin, border, alignment and spacing
        /// are copied, and the default margin and empty border are added.
        /// </summary>
        static NewElemStyle tryGuessNewElemStyle(RSContentElems elems)
        {
            for (int i = 0; i < elems.size(); ++i)
            {
                var elem = elems.get(i);
                var par = tryGetPar(elem);
                if (par != null)
                {
                    return NewElemStyle.create(
                        par.getFont(),
                        par.getHTabPos(),
                        DEF_CELL_MARGIN,
                        par.getMargin(),
                        par.getBorder(),
                        EMPTY_BORDER,
                        par.getAlign(),
                        par.getDirection(),
                        par.getLineSpacing(),
                        par.getIndent(),
                        par.getAddBorderThickness(),
                        par.getBackgroundStyle());
                }
            }
            return null;
        }
        /// <summary>
        /// Tables, grids, page breaks and charts give null; any other non-paragraph kind throws.
        /// </summary>
        static RSPar tryGetPar(RSContentElem elem)
        {
            if (elem.isPar())
                return elem.asPar();
            if (elem.isTable() || elem.isGrid() || elem.isPageBr() || elem.isChart())
                return null;
            throw Err.errM(elem);
        }
    }
}
