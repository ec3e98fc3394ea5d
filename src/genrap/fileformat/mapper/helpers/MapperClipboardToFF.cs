/*
 * Converts clipboard objects from the report-schema model into their file-format counterparts, for
 * both the current RSClipboard shape and the older RSClipboardOld shape. Each public map entry
 * point tests which variant the source holds and recurses through private map overloads that
 * rebuild every nested piece: context, tails, entity parts and selected fields. Pieces that are
 * not clipboard types, such as content, schema references, types and query paths, are handed to
 * the other mapper classes. Every variant test is an if/else chain that ends in a thrown Err.errM,
 * so an unrecognized variant aborts the whole mapping. The class keeps no state and all real work
 * is static.
 */
using com.ms.vjsharp.lang;
using ocean.common;
using genrap.fileformat.types.clipboard;
using genrap.fileformat.types.expr;

namespace genrap.fileformat.mapper.helpers
{
    /// <summary>
    /// Every converter is named map or tryMap, so C# picks the overload from the static type of the
    /// argument; the fully qualified reportschema parameter types are what tell the overloads
    /// apart.
    /// </summary>
    public class MapperClipboardToFF
    {
        /// <summary>
        /// Tests run in the order empty, content, entity part, value, and the first true test
        /// decides the variant; a content clipboard, for example, is rebuilt through createContent
        /// around its mapped ContentClipboardExt.
        /// </summary>
        public static RSClipboard map(genrap.reportschema.clipboard.RSClipboard c)
        {
            RSClipboard result;
            if (c.isEmpty())
            {
                result = RSClipboard.createEmpty();
            }
            else
            {
                if (c.isContent())
                {
                    result = RSClipboard.createContent(map(c.asContent()));
                }
                else
                {
                    if (c.isEntityPart())
                    {
                        result = RSClipboard.createEntityPart(map(c.asEntityPart()));
                    }
                    else
                    {
                        if (c.isValue())
                        {
                            result = RSClipboard.createValue(map(c.asValue()));
                        }
                        else
                        {
                            // Reached only when none of the four tests holds; the error built from
                            // the source clipboard is thrown, so no partial result is returned.
                            throw Err.errM(c);
                        }
                    }
                }
            }
            return result;
        }

        private static ContentClipboardExt map(genrap.reportschema.clipboard.ContentClipboardExt ext)
        {
            // The cut-par value and the title are passed through unmapped, while the properties go
            // through MapperRSToFF.tryMap instead of map, matching the try prefix of their getter.
            return ContentClipboardExt.create(map(ext.getContext()), MapperRSToFF.map(ext.getContent()), MapperRSToFF.tryMap(ext.tryGetProperties()), ext.getCutPar(), ext.tryGetTitle());
        }

        private static ClipboardDataContext map(genrap.reportschema.clipboard.ClipboardDataContext context)
        {
            // Params and vparams are different collection types, so each reaches the overload for
            // the static type its getter returns.
            return ClipboardDataContext.create(map(context.getParams()), map(context.getVparams()));
        }

        private static ValueTails map(genrap.reportschema.clipboard.ValueTails vparams)
        {
            ValueTails result = ValueTails.EMPTY;
            // Null slots in the array are skipped instead of mapped; for entries [a, null, b] the
            // result holds mapped a and b, added in array order.
            genrap.reportschema.clipboard.ValueTails.Entry[] entries = vparams.getAll();
            for (int i = 0; i < entries.Length; i++)
            {
                genrap.reportschema.clipboard.ValueTails.Entry entry = entries[i];
                if (entry != null)
                {
                    // put returns the collection that the next iteration builds on, so its result
                    // must be reassigned or the entry is lost.
                    result = result.put(entry.key, map(entry.value));
                }
            }
            {
                return result;
            }
        }

        private static ValueTail map(genrap.reportschema.clipboard.ValueTail value)
        {
            // The five kind tests here are duplicated in the EntityTail overload; adding a kind
            // means changing both chains, or the new kind throws in one of them.
            genrap.reportschema.clipboard.TailKind kind = value.getKind();
            genrap.fileformat.types.clipboard.TailKind mappedKind;
            if (kind.isStack())
            {
                mappedKind = genrap.fileformat.types.clipboard.TailKind.createStack();
            }
            else
            {
                if (kind.isDomainAll())
                {
                    mappedKind = genrap.fileformat.types.clipboard.TailKind.createDomainAll();
                }
                else
                {
                    if (kind.isParam())
                    {
                        mappedKind = genrap.fileformat.types.clipboard.TailKind.createParam();
                    }
                    else
                    {
                        if (kind.isIterGroup())
                        {
                            mappedKind = genrap.fileformat.types.clipboard.TailKind.createIterGroup();
                        }
                        else
                        {
                            if (kind.isFunction())
                            {
                                mappedKind = genrap.fileformat.types.clipboard.TailKind.createFunction();
                            }
                            else
                            {
                                throw Err.errM(kind);
                            }
                        }
                    }
                }
            }
            // An identifier is either none or an ident that carries an item index; both parts are
            // copied into a TailIdentWithItemIx.
            genrap.reportschema.clipboard.TailIdent ident = value.getIdent();
            genrap.fileformat.types.clipboard.TailIdent mappedIdent;
            if (ident.isNone())
            {
                mappedIdent = genrap.fileformat.types.clipboard.TailIdent.createNone();
            }
            else
            {
                if (ident.isIdent())
                {
                    mappedIdent = genrap.fileformat.types.clipboard.TailIdent.createIdent(genrap.fileformat.types.clipboard.TailIdentWithItemIx.create(ident.asIdent().getIdent(), ident.asIdent().getItemIx()));
                }
                else
                {
                    throw Err.errM(ident);
                }
            }
            // The element type goes through the Erschema mapper, the tail type through the ODL
            // mapper and the root path through the query mapper, while the list flag is copied as
            // is.
            return ValueTail.create(mappedKind, mappedIdent, MapperErschemaToFF.map(value.getElemType()), MapperOdlToFF.map(value.getTailType()), value.getIsList(), MapperRSQueryToFF.map(value.getRootPath()));
        }

        private static EntityTails map(genrap.reportschema.clipboard.EntityTails @params)
        {
            EntityTails result = EntityTails.EMPTY;
            // Same fold as the value-tail overload: null entries are skipped and every other entry
            // is mapped and put under its key.
            genrap.reportschema.clipboard.EntityTails.Entry[] entries = @params.getAll();
            for (int i = 0; i < entries.Length; i++)
            {
                genrap.reportschema.clipboard.EntityTails.Entry entry = entries[i];
                if (entry != null)
                {
                    result = result.put(entry.key, map(entry.value));
                }
            }
            {
                return result;
            }
        }

        private static EntityTail map(genrap.reportschema.clipboard.EntityTail value)
        {
            // Identical kind chain to the ValueTail overload; any kind outside the five listed
            // throws.
            genrap.reportschema.clipboard.TailKind kind = value.getKind();
            genrap.fileformat.types.clipboard.TailKind mappedKind;
            if (kind.isStack())
            {
                mappedKind = genrap.fileformat.types.clipboard.TailKind.createStack();
            }
            else
            {
                if (kind.isDomainAll())
                {
                    mappedKind = genrap.fileformat.types.clipboard.TailKind.createDomainAll();
                }
                else
                {
                    if (kind.isParam())
                    {
                        mappedKind = genrap.fileformat.types.clipboard.TailKind.createParam();
                    }
                    else
                    {
                        if (kind.isIterGroup())
                        {
                            mappedKind = genrap.fileformat.types.clipboard.TailKind.createIterGroup();
                        }
                        else
                        {
                            if (kind.isFunction())
                            {
                                mappedKind = genrap.fileformat.types.clipboard.TailKind.createFunction();
                            }
                            else
                            {
                                throw Err.errM(kind);
                            }
                        }
                    }
                }
            }
            genrap.reportschema.clipboard.TailIdent ident = value.getIdent();
            genrap.fileformat.types.clipboard.TailIdent mappedIdent;
            if (ident.isNone())
            {
                mappedIdent = genrap.fileformat.types.clipboard.TailIdent.createNone();
            }
            else
            {
                if (ident.isIdent())
                {
                    mappedIdent = genrap.fileformat.types.clipboard.TailIdent.createIdent(genrap.fileformat.types.clipboard.TailIdentWithItemIx.create(ident.asIdent().getIdent(), ident.asIdent().getItemIx()));
                }
                else
                {
                    throw Err.errM(ident);
                }
            }
            // The maximum tail quantity has only two accepted forms, one or many; anything else
            // throws before the tail is built.
            genrap.reportschema.clipboard.Qty qty = value.getMaxTailQty();
            genrap.fileformat.types.clipboard.Qty mappedQty;
            if (qty.isOne())
            {
                mappedQty = genrap.fileformat.types.clipboard.Qty.createOne();
            }
            else
            {
                if (qty.isMany())
                {
                    mappedQty = genrap.fileformat.types.clipboard.Qty.createMany();
                }
                else
                {
                    throw Err.errM(qty);
                }
            }
            // Unlike a value tail, an entity tail carries a cut path next to the root path, both
            // mapped by the query mapper, plus the copied iter-group flag and optional ufname.
            return EntityTail.create(mappedKind, mappedIdent, MapperErschemaToFF.map(value.getTailType()), MapperRSQueryToFF.map(value.getCutPath()), MapperRSQueryToFF.map(value.getRootPath()), mappedQty, value.getAllowIterGroup(), value.tryGetUfname());
        }

        private static EntityPart map(genrap.reportschema.clipboard.EntityPart part)
        {
            // Entity, attribute and function parts each map through their own ext overload; tests
            // run in that order and any other part throws.
            EntityPart result;
            if (part.isEntity())
            {
                result = EntityPart.createEntity(map(part.asEntity()));
            }
            else
            {
                if (part.isAttr())
                {
                    result = EntityPart.createAttr(map(part.asAttr()));
                }
                else
                {
                    if (part.isFun())
                    {
                        result = EntityPart.createFun(map(part.asFun()));
                    }
                    else
                    {
                        throw Err.errM(part);
                    }
                }
            }
            return result;
        }

        private static EntityClipboardExt map(genrap.reportschema.clipboard.EntityClipboardExt ext)
        {
            // The fields may be absent, so they go through tryMap, which keeps null as null.
            return EntityClipboardExt.create(map(ext.getTail()), tryMap(ext.tryGetFileds()));
        }

        /// <summary>
        /// Null and empty are kept apart: null maps to null, while a non-null array, even of size
        /// zero, maps to a value built from EMPTY.
        /// </summary>
        private static SelectedEntityFieldArray tryMap(genrap.reportschema.clipboard.SelectedEntityFieldArray arrayOrNull)
        {
            SelectedEntityFieldArray array;
            int i;
            SelectedEntityFieldArray result;
            if (arrayOrNull == null)
            {
                result = null;
            }
            else
            {
                array = SelectedEntityFieldArray.EMPTY;
                // Elements are appended in index order; a source of size 2 yields
                // EMPTY.add(f0).add(f1).
                for (i = 0; i < arrayOrNull.size(); i++)
                {
                    array = array.add(map(arrayOrNull.get(i)));
                }
                result = array;
            }
            return result;
        }

        private static SelectedEntityField map(genrap.reportschema.clipboard.SelectedEntityField field)
        {
            // A selected field refers either to a schema attribute or to a query expression; each
            // goes to a different mapper, and any other form throws.
            genrap.reportschema.clipboard.SelectedAttrOrExpr attrOrExpr = field.getAttrOrExpr();
            genrap.fileformat.types.clipboard.SelectedAttrOrExpr mappedAttrOrExpr;
            if (attrOrExpr.isAttr())
            {
                mappedAttrOrExpr = genrap.fileformat.types.clipboard.SelectedAttrOrExpr.createAttr(MapperErschemaToFF.map(attrOrExpr.asAttr()));
            }
            else
            {
                if (attrOrExpr.isExpr())
                {
                    mappedAttrOrExpr = genrap.fileformat.types.clipboard.SelectedAttrOrExpr.createExpr(MapperRSQueryToFF.map(attrOrExpr.asExpr()));
                }
                else
                {
                    throw Err.errM(attrOrExpr);
                }
            }
            // The link path is mapped by the query mapper, the name is copied and the format is
            // converted by the expression-format helper.
            return SelectedEntityField.create(mappedAttrOrExpr, MapperRSQueryToFF.map(field.getLinkPath()), field.getName(), MapperRSToFFExprFormatHelper.convertExprFormat(field.getFormat()));
        }

        private static AttributeClipboardExt map(genrap.reportschema.clipboard.AttributeClipboardExt ext)
        {
            // Both the tail and the attribute are mapped by the overloads in this class that match
            // their static types.
            return AttributeClipboardExt.create(map(ext.getTail()), map(ext.getAttribute()));
        }

        private static FunctionClipboardExt map(genrap.reportschema.clipboard.FunctionClipboardExt ext)
        {
            // Arguments and fields can each be absent, so both go through tryMap overloads that
            // keep null instead of mapping it.
            return FunctionClipboardExt.create(MapperErschemaToFF.map(ext.getRef()), tryMap(ext.tryGetArgs()), tryMap(ext.tryGetFileds()));
        }

        /// <summary>
        /// Wraps the query mapper so that a missing argument list stays null instead of being
        /// passed on to MapperRSQueryToFF.map.
        /// </summary>
        private static ValueExprs tryMap(genrap.odl.intf.types.expr.ValueExprs exprsOrNull)
        {
            ValueExprs result;
            if (exprsOrNull == null)
            {
                result = null;
            }
            else
            {
                result = MapperRSQueryToFF.map(exprsOrNull);
            }
            return result;
        }

        private static ValueClipboardExt map(genrap.reportschema.clipboard.ValueClipboardExt ext)
        {
            return ValueClipboardExt.create(map(ext.getTail()));
        }

        private static ClipboardDataContextOld map(genrap.reportschema.clipboard.ClipboardDataContextOld c)
        {
            // Unlike the current context, the old one maps params with MapperRSToFF and vparams
            // with MapperRSQueryToFF rather than with the tail overloads here.
            return ClipboardDataContextOld.create(MapperRSToFF.map(c.getParams()), MapperRSQueryToFF.map(c.getVparams()));
        }

        /// <summary>
        /// Checks six variants in the order empty, content, cut-par, entity, attribute, value; the
        /// first match wins and anything else throws.
        /// </summary>
        public static RSClipboardOld map(genrap.reportschema.clipboard.RSClipboardOld r)
        {
            RSClipboardOld result;
            if (r.isEmpty())
            {
                result = RSClipboardOld.createEmpty();
            }
            else
            {
                if (r.isContent())
                {
                    result = RSClipboardOld.createContent(map(r.asContent()));
                }
                else
                {
                    if (r.isCutPar())
                    {
                        result = RSClipboardOld.createCutPar(map(r.asCutPar()));
                    }
                    else
                    {
                        if (r.isEntity())
                        {
                            // An entity or value clipboard holds a bare reference or value, mapped
                            // directly by the Erschema or ODL mapper with no context.
                            result = RSClipboardOld.createEntity(MapperErschemaToFF.map(r.asEntity()));
                        }
                        else
                        {
                            if (r.isAttribute())
                            {
                                result = RSClipboardOld.createAttribute(map(r.asAttribute()));
                            }
                            else
                            {
                                if (r.isValue())
                                {
                                    result = RSClipboardOld.createValue(MapperOdlToFF.map(r.asValue()));
                                }
                                else
                                {
                                    throw Err.errM(r);
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        private static CutParClipboard map(genrap.reportschema.clipboard.CutParClipboard c)
        {
            // The context is mapped by the overload for its static type and the content by
            // MapperRSToFF; this shape matches the content clipboard below.
            return CutParClipboard.create(map(c.getContext()), MapperRSToFF.map(c.getContent()));
        }

        private static ContentClipboard map(genrap.reportschema.clipboard.ContentClipboard c)
        {
            return ContentClipboard.create(map(c.getContext()), MapperRSToFF.map(c.getContent()));
        }

        private static AttributeClipboard map(genrap.reportschema.clipboard.AttributeClipboard a)
        {
            // Both the entity and the attribute are schema references, so both are mapped by
            // MapperErschemaToFF.
            return AttributeClipboard.create(MapperErschemaToFF.map(a.getEntity()), MapperErschemaToFF.map(a.getAttribute()));
        }

        public MapperClipboardToFF()
        {
        }

        /// <summary>
        /// Runs ObjectImpl.clone on this instance and then returns the shallow copy made by the
        /// base Object method.
        /// </summary>
        public virtual object MemberwiseClone()
        {
			ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        public override string ToString()
        {
            // The text comes from ObjectImpl.jloToString, not from any field of this class, since
            // the class has none.
            return ObjectImpl.jloToString(this);
        }
    }
}
