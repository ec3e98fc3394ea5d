/*
 * Converts a content modifier from the newer document types into the older ones by walking it from
 * the top down and rebuilding each part with the old type's create factory. The title is copied
 * and the expression goes to MapperExpression. The selection passes through a chain of overloads
 * that branch on each variant, and the style passes through the style and font overloads. Optional
 * font and style fields go through null-guarding tryMap overloads, so an absent value stays null
 * and a present one is handed to MapperHelper. All methods are static and no state is kept between
 * calls.
 */
using NewBase = genrap.fileformat.types.@base;
using NewDoc = genrap.fileformat.types.document;
using OldBase = genrap.fileformatold.types.@base;
using OldDoc = genrap.fileformatold.types.document;
using ocean.common;

namespace genrap.fileformatold.mapper.helpers
{
    public class MapperContentModifier
    {
        /// <summary>
        /// The selection and the style are converted by the private overloads that C# picks from
        /// their types. The modifier itself must not be null, because its getters are called
        /// directly.
        /// </summary>
        public static OldDoc.RSContentModifier map(NewDoc.RSContentModifier modifier)
        {
            OldDoc.RSContentModifier mod =
                OldDoc.RSContentModifier.create(modifier.getTitle(), MapperExpression.map(modifier.getExpr()),
                    map(modifier.getSelection()), map(modifier.getModifier()));
            return mod;

        }

        /// <summary>
        /// The font style is required and mapped directly through the font overload. Align and
        /// margin go through MapperHelper.tryMap, and the hidden flag is passed on unchanged.
        /// </summary>
        private static OldDoc.RSStyleModifier map(NewDoc.RSStyleModifier mod)
        {
            return OldDoc.RSStyleModifier.create(map(mod.getFontStyle()), MapperHelper.tryMap(mod.tryGetAlign()), MapperHelper.tryMap(mod.tryGetMargin()), mod.tryGetIsHidden());
        }

        private static OldDoc.RSFontModifier map(NewDoc.RSFontModifier style)
        {
            // Font name, bold and italic are copied as they are. Every other property passes
            // through a local tryMap, so a missing size or color becomes null instead of being
            // dereferenced.
            OldDoc.RSFontModifier fs = OldDoc.RSFontModifier.create(style.tryGetFontName(), tryMap(style.tryGetFontSize()),
                    tryMap(style.tryGetDensity()), tryMap(style.tryGetColor()), tryMap(style.tryGetBgColor()),
                    style.tryGetBold(), style.tryGetItalic(), tryMap(style.tryGetStrike()), tryMap(style.tryGetSubSup()), tryMap(style.tryGetUnderline()),
                    tryMap(style.tryGetShade()));
            return fs;
        }

        /// <summary>
        /// Each tryMap overload below returns null for null input and otherwise delegates to the
        /// MapperHelper.map overload for the same type. C# chooses the overload from the argument's
        /// static type.
        /// </summary>
        private static OldBase.Shade tryMap(NewBase.Shade shadeOrNull)
        {
            return (shadeOrNull == null) ? null : MapperHelper.map(shadeOrNull);
        }

        private static OldBase.Underline tryMap(NewBase.Underline underlineOrNull)
        {
            return (underlineOrNull == null)
                ? null 
                : MapperHelper.map(underlineOrNull);
        }

        private static OldBase.SubSup tryMap(NewBase.SubSup supOrNull)
        {
            return (supOrNull == null) ? null : MapperHelper.map(supOrNull);
        }

        private static OldBase.Strike tryMap(NewBase.Strike strikeOrNull)
        {
            return (strikeOrNull == null) ? null : MapperHelper.map(strikeOrNull);
        }

        private static OldBase.Color tryMap(NewBase.Color colorOrNull)
        {
            return (colorOrNull == null) ? null : MapperHelper.map(colorOrNull);
        }

        private static OldBase.Length tryMap(NewBase.Length lenOrNull)
        {
            return (lenOrNull == null) ? null : MapperHelper.map(lenOrNull);
        }

        /// <summary>
        /// Variants are tested in the order normal, grid, table, iter, grid cells. For a table
        /// selection, createTable receives an RSTableCondSel rebuilt from its pos and its mapped
        /// begin and end pointers. Anything unmatched ends in throwing what Err.errM returns, so s
        /// is assigned on every path that reaches the return.
        /// </summary>
        public static OldDoc.RSCondSel map(NewDoc.RSCondSel selection)
        {
            OldDoc.RSCondSel s;
            if (selection.isNormal())
                s = OldDoc.RSCondSel.createNormal(map(selection.asNormal()));
            else if (selection.isGrid())
                s = OldDoc.RSCondSel.createGrid(map(selection.asGrid()));
            else if (selection.isTable())
                s = OldDoc.RSCondSel.createTable(map(selection.asTable()));
            else if (selection.isIter())
                s = OldDoc.RSCondSel.createIter(map(selection.asIter()));
            else if (selection.isGridCells())
                s = OldDoc.RSCondSel.createGridCells(map(selection.asGridCells()));
            else if (selection.isUnknownVariant())
                throw Err.errM(selection);
            else
                throw Err.errM(selection);
            return s;
        }

        private static OldDoc.RSIterCondSel map(NewDoc.RSIterCondSel sel)
        {
            return OldDoc.RSIterCondSel.create(sel.getPos(), map(sel.getBegin()), map(sel.getEnd()));
        }

        private static OldDoc.RSTableCondSel map(NewDoc.RSTableCondSel sel)
        {
            return OldDoc.RSTableCondSel.create(sel.getPos(), map(sel.getBegin()), map(sel.getEnd()));
        }

        private static OldDoc.RSTableSelPtr map(NewDoc.RSTableSelPtr ptr)
        {
            // Both the deprecated row and column and the optional row and column are copied, so
            // the old and new addressing stay side by side.
            return OldDoc.RSTableSelPtr.create(ptr.getDeprecatedRow(), ptr.getDeprecatedCol(), ptr.tryGetRow(), ptr.tryGetCol());
        }

        private static OldDoc.RSGridCondSel map(NewDoc.RSGridCondSel sel)
        {
            return OldDoc.RSGridCondSel.create(sel.getPos(), map(sel.getBegin()), map(sel.getEnd()));
        }

        private static OldDoc.RSGridSelPtr map(NewDoc.RSGridSelPtr ptr)
        {
            // The column is copied, while the row kind is converted through the RSIterRow
            // overload.
            return OldDoc.RSGridSelPtr.create(ptr.getCol(), map(ptr.getRow()));
        }

        private static OldDoc.RSNormalCondSel map(NewDoc.RSNormalCondSel sel)
        {
            return OldDoc.RSNormalCondSel.create(map(sel.getBegin()), map(sel.getEnd()));
        }

        private static OldDoc.RSSelPtr map(NewDoc.RSSelPtr selPtr)
        {
            return OldDoc.RSSelPtr.create(selPtr.getPos(), map(selPtr.getElemPtr()));
        }

        private static OldDoc.RSSelElemPtr map(NewDoc.RSSelElemPtr elemPtr)
        {
            OldDoc.RSSelElemPtr e;
            // Table rows are passed through without conversion. Page breaks and charts carry no
            // data and get bare factories. Paragraph, grid row and iter pointers are converted
            // recursively.
            if (elemPtr.isPar())
                e = OldDoc.RSSelElemPtr.createPar(map(elemPtr.asPar()));
            else if (elemPtr.isTableRow())
                e = OldDoc.RSSelElemPtr.createTableRow(elemPtr.asTableRow());
            else if (elemPtr.isGridRow())
                e = OldDoc.RSSelElemPtr.createGridRow(map(elemPtr.asGridRow()));
            else if (elemPtr.isIter())
                e = OldDoc.RSSelElemPtr.createIter(map(elemPtr.asIter()));
            else if (elemPtr.isPageBr())
                e = OldDoc.RSSelElemPtr.createPageBr();
            else if (elemPtr.isChart())
                e = OldDoc.RSSelElemPtr.createChart();
            else if (elemPtr.isUnknownVariant())
                throw Err.errM(elemPtr);
            else
                throw Err.errM(elemPtr);
            return e;
        }

        private static OldDoc.RSSelParPtr map(NewDoc.RSSelParPtr ptr)
        {
            OldDoc.RSSelParPtr p;
            // Only text elements need conversion, into a paragraph element position plus a
            // character position. Other elements are passed on unchanged, and a paragraph end
            // carries no data.
            if (ptr.isParEnd())
                p = OldDoc.RSSelParPtr.createParEnd();
            else if (ptr.isTextElem())
                p = OldDoc.RSSelParPtr.createTextElem(map(ptr.asTextElem()));
            else if (ptr.isOtherElem())
                p = OldDoc.RSSelParPtr.createOtherElem(ptr.asOtherElem());
            else if (ptr.isUnknownVariant())
                throw Err.errM(ptr);
            else
                throw Err.errM(ptr);
            return p;
        }

        private static OldDoc.RSSelTextPtr map(NewDoc.RSSelTextPtr ptr)
        {
            return OldDoc.RSSelTextPtr.create(ptr.getParElemPos(), ptr.getCharPos());
        }

        private static OldDoc.RSIterRow map(NewDoc.RSIterRow row)
        {
            OldDoc.RSIterRow r;
            // The five row kinds carry no payload, so each one maps to the old factory of the same
            // name.
            if (row.isHeader())
                r = OldDoc.RSIterRow.createHeader();
            else if (row.isPageHeader())
                r = OldDoc.RSIterRow.createPageHeader();
            else if (row.isDetail())
                r = OldDoc.RSIterRow.createDetail();
            else if (row.isPageFooter())
                r = OldDoc.RSIterRow.createPageFooter();
            else if (row.isFooter())
                r = OldDoc.RSIterRow.createFooter();
            else if (row.isUnknownVariant())
                throw Err.errM(row);
            else
                throw Err.errM(row);
            return r;
        }
    }
}
