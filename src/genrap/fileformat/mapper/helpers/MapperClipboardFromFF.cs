/*
 * Converts clipboard content read from the file format back into report-schema clipboard objects,
 * in both the RSClipboard form and the RSClipboardOld form. Conversion is lenient about unknown
 * variants. The tryMap overloads return null for a part they cannot represent, and each caller
 * either drops that part or replaces the whole result with an empty clipboard. A null therefore
 * moves up the chain, from a tail kind or link path to a field, a tail, an extension and finally
 * the clipboard. Err.errM is thrown only when a value matches none of its variant checks,
 * including the unknown one.
 */
using ocean.common;
using genrap.reportschema.clipboard;
using AggrFunction = genrap.odl.intf.types.expr.AggrFunction;
using ValueExprs = genrap.odl.intf.types.expr.ValueExprs;
using ScalarLinkPath = genrap.odl.intf.types.query.ScalarLinkPath;
using AggrLinkPath = genrap.odl.intf.types.query.AggrLinkPath;
using ExprFormat = genrap.reportschema.document.ExprFormat;
using BreakSymbolFormat = genrap.reportschema.document.BreakSymbolFormat;

namespace genrap.fileformat.mapper.helpers {
    public class MapperClipboardFromFF {
    public MapperClipboardFromFF() { }
    /// <summary>
    /// An entity part or value whose inner mapping returns null becomes an empty clipboard instead
    /// of a partial one. An unknown variant also becomes empty, so an unreadable clipboard degrades
    /// to nothing pasteable rather than failing the load.
    /// </summary>
    public static RSClipboard map(genrap.fileformat.types.clipboard.RSClipboard c) {
        RSClipboard result;
        if (c.isEmpty()) {
            result = RSClipboard.createEmpty();
        } else if (c.isContent()) {
            result = RSClipboard.createContent(map(c.asContent()));
        } else if (c.isEntityPart()) {
            EntityPart part = tryMap(c.asEntityPart());
            if (part != null) {
                result = RSClipboard.createEntityPart(part);
            } else {
                result = RSClipboard.createEmpty();
            }
        } else if (c.isValue()) {
            ValueClipboardExt ext = tryMap(c.asValue());
            if (ext != null) {
                result = RSClipboard.createValue(ext);
            } else {
                result = RSClipboard.createEmpty();
            }
        } else if (c.isUnknownVariant()) {
            result = RSClipboard.createEmpty();
        } else {
            throw Err.errM(c);
        }
        return result;
    }

    /// <summary>
    /// Properties and title are optional: their tryGet values pass through as nullable, and the
    /// cut-par flag is copied.
    /// </summary>
    private static ContentClipboardExt map(genrap.fileformat.types.clipboard.ContentClipboardExt ext) {
        ContentClipboardExt result = ContentClipboardExt.create(
            map(ext.getContext()),
            MapperRSFromFF.map(ext.getContent()),
            MapperRSFromFF.tryMap(ext.tryGetProperties()),
            ext.getCutPar(),
            ext.tryGetTitle()
        );
        return result;
    }

    /// <summary>
    /// Entity parameters and value parameters are converted into separate maps.
    /// </summary>
    private static ClipboardDataContext map(genrap.fileformat.types.clipboard.ClipboardDataContext context) {
        ClipboardDataContext result = ClipboardDataContext.create(
            map(context.getParams()),
            map(context.getVparams())
        );
        return result;
    }

    /// <summary>
    /// Null entries and entries whose tail cannot be mapped are skipped, and the other keys are
    /// kept. For example, three entries with one unknown tail kind give a map of two entries. A
    /// null input map is not handled.
    /// </summary>
    private static EntityTails map(genrap.fileformat.types.clipboard.EntityTails @params) {
        EntityTails result = EntityTails.EMPTY;
        foreach (genrap.fileformat.types.clipboard.EntityTails.Entry entry in @params.getAll()) {
            if (entry == null) continue;
            EntityTail value = tryMap(entry.value);
            if (value == null) continue;
            result = result.put(entry.key, value);
        }
        return result;
    }

    /// <summary>
    /// Returns null when the tail kind or the maximum quantity is an unknown variant. The kind is
    /// checked first, so the ident and the other parts are converted only for a known kind. An
    /// unknown ident does not cause null, because it maps to none.
    /// </summary>
    private static EntityTail tryMap(genrap.fileformat.types.clipboard.EntityTail value) {
        TailKind kind = tryMap(value.getKind());
        if (kind == null) return null;
        TailIdent ident = map(value.getIdent());
        Qty maxTailQty;
        if (value.getMaxTailQty().isOne()) {
            maxTailQty = Qty.createOne();
        } else if (value.getMaxTailQty().isMany()) {
            maxTailQty = Qty.createMany();
        } else if (value.getMaxTailQty().isUnknownVariant()) {
            return null;
        } else {
            throw Err.errM(value.getMaxTailQty());
        }
        EntityTail result = EntityTail.create(
            kind,
            ident,
            MapperErschemaFromFF.map(value.getTailType()),
            MapperRSQueryFromFF.map(value.getCutPath()),
            MapperRSQueryFromFF.map(value.getRootPath()),
            maxTailQty,
            value.getAllowIterGroup(),
            value.tryGetUfname()
        );
        return result;
    }

    /// <summary>
    /// Built the same way as the entity map: entries that are null or whose tail maps to null are
    /// left out.
    /// </summary>
    private static ValueTails map(genrap.fileformat.types.clipboard.ValueTails vparams) {
        ValueTails result = ValueTails.EMPTY;
        foreach (genrap.fileformat.types.clipboard.ValueTails.Entry entry in vparams.getAll()) {
            if (entry == null) continue;
            ValueTail value = tryMap(entry.value);
            if (value == null) continue;
            result = result.put(entry.key, value);
        }
        return result;
    }

    /// <summary>
    /// Only an unknown tail kind makes this null, and every other part is converted
    /// unconditionally.
    /// </summary>
    private static ValueTail tryMap(genrap.fileformat.types.clipboard.ValueTail value) {
        TailKind kind = tryMap(value.getKind());
        if (kind == null) return null;
        TailIdent ident = map(value.getIdent());
        ValueTail result = ValueTail.create(
            kind,
            ident,
            MapperErschemaFromFF.map(value.getElemType()),
            MapperOdlFromFF.map(value.getTailType()),
            value.getIsList(),
            MapperRSQueryFromFF.map(value.getRootPath())
        );
        return result;
    }

    /// <summary>
    /// An unknown ident falls back to none instead of null, so the enclosing tail is kept. A known
    /// ident keeps its item index.
    /// </summary>
    private static TailIdent map(genrap.fileformat.types.clipboard.TailIdent ident) {
        TailIdent result;
        if (ident.isNone()) {
            result = TailIdent.createNone();
        } else if (ident.isIdent()) {
            result = TailIdent.createIdent(TailIdentWithItemIx.create(ident.asIdent().getIdent(), ident.asIdent().getItemIx()));
        } else if (ident.isUnknownVariant()) {
            result = TailIdent.createNone();
        } else {
            throw Err.errM(ident);
        }

        return result;
    }

    /// <summary>
    /// An unknown kind gives null, and that null makes the entity or value tail holding it null as
    /// well.
    /// </summary>
    private static TailKind tryMap(genrap.fileformat.types.clipboard.TailKind kind) {
        TailKind result;
        if (kind.isStack()) {
            result = TailKind.createStack();
        } else if (kind.isDomainAll()) {
            result = TailKind.createDomainAll();
        } else if (kind.isParam()) {
            result = TailKind.createParam();
        } else if (kind.isIterGroup()) {
            result = TailKind.createIterGroup();
        } else if (kind.isFunction()) {
            result = TailKind.createFunction();
        } else if (kind.isUnknownVariant()) {
            result = null;
        } else {
            throw Err.errM(kind);
        }
        return result;
    }

    /// <summary>
    /// Entity and attribute parts can come back null through their extensions. A function part
    /// cannot, because its mapping has no null path here.
    /// </summary>
    private static EntityPart tryMap(genrap.fileformat.types.clipboard.EntityPart part) {
        EntityPart result;
        if (part.isEntity()) {
            EntityClipboardExt ext = tryMap(part.asEntity());
            if (ext != null) {
                result = EntityPart.createEntity(ext);
            } else {
                result = null;
            }
        } else if (part.isAttr()) {
            AttributeClipboardExt ext = tryMap(part.asAttr());
            if (ext != null) {
                result = EntityPart.createAttr(ext);
            } else {
                result = null;
            }
        } else if (part.isFun()) {
            result = EntityPart.createFun(map(part.asFun()));
        } else if (part.isUnknownVariant()) {
            result = null;
        } else {
            throw Err.errM(part);
        }
        return result;
    }

    /// <summary>
    /// Null only when the tail is unmappable. A missing field list stays null, while a present list
    /// may lose individual fields.
    /// </summary>
    private static EntityClipboardExt tryMap(genrap.fileformat.types.clipboard.EntityClipboardExt ext) {
        EntityTail tail = tryMap(ext.getTail());
        EntityClipboardExt result;
        if (tail != null) {
            result = EntityClipboardExt.create(tail, tryMap(ext.tryGetFileds()));
        } else {
            result = null;
        }
        return result;
    }

    /// <summary>
    /// Keeps a missing list apart from an empty one by passing null through. Unmappable fields are
    /// dropped one by one, so three fields with one unknown link path give two.
    /// </summary>
    private static SelectedEntityFieldArray tryMap(genrap.fileformat.types.clipboard.SelectedEntityFieldArray arrayOrNull) {
        SelectedEntityFieldArray result;
        if (arrayOrNull == null) {
            result = null;
        } else {
            result = SelectedEntityFieldArray.EMPTY;
            for (int i = 0; i < arrayOrNull.size(); i++) {
                SelectedEntityField field = tryMap(arrayOrNull.get(i));
                if (field != null) {
                    result = result.add(field);
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Null when the attribute-or-expression is an unknown variant or the link path cannot be
    /// mapped. The field format is rebuilt with the break symbol fixed to none.
    /// </summary>
    private static SelectedEntityField tryMap(genrap.fileformat.types.clipboard.SelectedEntityField field) {
        SelectedAttrOrExpr attrOrExpr;
        genrap.fileformat.types.clipboard.SelectedAttrOrExpr value = field.getAttrOrExpr();
        if (value.isAttr()) {
            attrOrExpr = SelectedAttrOrExpr.createAttr(MapperErschemaFromFF.map(value.asAttr()));
        } else if (value.isExpr()) {
            attrOrExpr = SelectedAttrOrExpr.createExpr(MapperRSQueryFromFF.map(value.asExpr()));
        } else if (value.isUnknownVariant()) {
            return null;
        } else {
            throw Err.errM(value);
        }

        ScalarLinkPath linkPath = tryMap(field.getLinkPath());
        SelectedEntityField result;
        if (linkPath != null) {
            result = SelectedEntityField.create(attrOrExpr,
                    linkPath,
                    field.getName(),
                    ExprFormat.create(MapperRSFromFFExprFormatHelper.map(field.getFormat()), BreakSymbolFormat.createNone()));
        } else {
            result = null;
        }
        return result;
    }

    /// <summary>
    /// Both tail and attribute are converted before the check, and either one being null discards
    /// the whole extension.
    /// </summary>
    private static AttributeClipboardExt tryMap(genrap.fileformat.types.clipboard.AttributeClipboardExt ext) {
        EntityTail tail = tryMap(ext.getTail());
        SelectedEntityField attribute = tryMap(ext.getAttribute());
        AttributeClipboardExt result;
        if (tail != null && attribute != null) {
            result = AttributeClipboardExt.create(
                tail,
                attribute
            );
        } else {
            result = null;
        }
        return result;
    }

    /// <summary>
    /// Arguments and fields are optional and pass through their null-preserving overloads.
    /// </summary>
    private static FunctionClipboardExt map(genrap.fileformat.types.clipboard.FunctionClipboardExt ext) {
        FunctionClipboardExt result = FunctionClipboardExt.create(
            MapperErschemaFromFF.map(ext.getRef()),
            tryMap(ext.tryGetArgs()),
            tryMap(ext.tryGetFileds())
        );
        return result;
    }

    /// <summary>
    /// Null input gives null, and anything else goes to MapperRSQueryFromFF.
    /// </summary>
    private static ValueExprs tryMap(genrap.fileformat.types.expr.ValueExprs exprsOrNull) {
        ValueExprs result;
        if (exprsOrNull == null) {
            result = null;
        } else {
            result = MapperRSQueryFromFF.map(exprsOrNull);
        }
        return result;
    }

    /// <summary>
    /// Null exactly when the value tail is null.
    /// </summary>
    private static ValueClipboardExt tryMap(genrap.fileformat.types.clipboard.ValueClipboardExt ext) {
        ValueTail tail = tryMap(ext.getTail());
        ValueClipboardExt result;
        if (tail != null) {
            result = ValueClipboardExt.create(tail);
        } else {
            result = null;
        }
        return result;
    }

    /// <summary>
    /// The old context converts its parameters and value parameters through the other mappers, with
    /// no leniency here.
    /// </summary>
    private static ClipboardDataContextOld map(genrap.fileformat.types.clipboard.ClipboardDataContextOld c) {
        ClipboardDataContextOld result = ClipboardDataContextOld.create(
            MapperRSFromFF.map(c.getParams()),
            MapperRSQueryFromFF.map(c.getVparams())
        );
        return result;
    }

    /// <summary>
    /// Same pattern for the old clipboard form: an unknown variant becomes empty, and a value
    /// matching no check is thrown. None of these variants goes through a tryMap, so no nested
    /// unknown value empties it.
    /// </summary>
    public static RSClipboardOld map(genrap.fileformat.types.clipboard.RSClipboardOld r) {
        RSClipboardOld result;
        if (r.isEmpty()) {
            result = RSClipboardOld.createEmpty();
        } else if (r.isContent()) {
            result = RSClipboardOld.createContent(map(r.asContent()));
        } else if (r.isCutPar()) {
            result = RSClipboardOld.createCutPar(map(r.asCutPar()));
        } else if (r.isEntity()) {
            result = RSClipboardOld.createEntity(MapperErschemaFromFF.map(r.asEntity()));
        } else if (r.isAttribute()) {
            result = RSClipboardOld.createAttribute(map(r.asAttribute()));
        } else if (r.isValue()) {
            result = RSClipboardOld.createValue(MapperOdlFromFF.map(r.asValue()));
        } else if (r.isUnknownVariant()) {
            result = RSClipboardOld.createEmpty();
        } else {
            throw Err.errM(r);
        }
        return result;
    }

    /// <summary>
    /// Cut-paragraph and content clipboards share the old context conversion and differ only in the
    /// wrapper type.
    /// </summary>
    private static CutParClipboard map(genrap.fileformat.types.clipboard.CutParClipboard c) {
        CutParClipboard result = CutParClipboard.create(
            map(c.getContext()),
            MapperRSFromFF.map(c.getContent())
        );
        return result;
    }

    private static ContentClipboard map(genrap.fileformat.types.clipboard.ContentClipboard c) {
        ContentClipboard result = ContentClipboard.create(
            map(c.getContext()),
            MapperRSFromFF.map(c.getContent())
        );
        return result;
    }

    /// <summary>
    /// Entity and attribute are both converted by MapperErschemaFromFF and then paired.
    /// </summary>
    private static AttributeClipboard map(genrap.fileformat.types.clipboard.AttributeClipboard a) {
        AttributeClipboard result = AttributeClipboard.create(
            MapperErschemaFromFF.map(a.getEntity()),
            MapperErschemaFromFF.map(a.getAttribute())
        );
        return result;
    }

    /// <summary>
    /// An aggregate path becomes null when its aggregate function is unknown, and an unknown
    /// variant also gives null. A simple path is always converted.
    /// </summary>
    public static ScalarLinkPath tryMap(genrap.fileformat.types.query.ScalarLinkPath s) {
        ScalarLinkPath result;
        if (s.isAggr()) {
            AggrLinkPath path = tryMap(s.asAggr());
            if (path != null) {
                result = genrap.odl.intf.types.query.ScalarLinkPath.createAggr(path);
            } else {
                result = null;
            }
        } else if (s.isSimple()) {
            result = genrap.odl.intf.types.query.ScalarLinkPath.createSimple(MapperRSQueryFromFF.map(s.asSimple()));
        } else if (s.isUnknownVariant()) {
            result = null;
        } else {
            throw Err.errM(s);
        }
        return result;
    }

    /// <summary>
    /// The aggregate kind is mapped first, and the inner link path is converted only when that
    /// function is known.
    /// </summary>
    private static AggrLinkPath tryMap(genrap.fileformat.types.query.AggrLinkPath a) {
        AggrFunction aggrFunction = MapperRSQueryFromFF.tryMap(a.getAggrKind());
        AggrLinkPath result;
        if (aggrFunction != null) {
            result = AggrLinkPath.create(MapperRSQueryFromFF.map(a.getLinkPath()), aggrFunction);
        } else {
            result = null;
        }
        return result;
    }

}

}
