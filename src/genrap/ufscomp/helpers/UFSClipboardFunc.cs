/*
 * Turns a set of selected tree items into a single schema selection, or null when they cannot form
 * one. Each tree item is mapped to a selection element, and kinds with no mapping are skipped. The
 * first mapped element seeds the result, and each later one is merged into it. Entities,
 * attributes and UF expressions merge into one entity selection when one root path is a prefix of
 * the other's. Functions merge only with a function of the same name. A value can only stand
 * alone. Any failed merge, or a merged entity whose attribute links are not all single paths,
 * makes the whole result null.
 */
namespace genrap.ufscomp.helpers {
    public class UFSClipboardFunc {
        
        /// <summary>
        /// Forwards to the private overload with the first two arguments swapped; er and
        /// defaultFormat are not read there.
        /// </summary>
        public static genrap.ufscomp.types.UFSchemaSelElem tryAsUFSchemaSel(genrap.odl.intf.types.erschema.ERSchema er, genrap.ufn.intf.types.UFSchema ufn, bool defaultFormat, genrap.ufscomp.types.UFTreeDatas elem, genrap.odl.intf.types.erschema.RelationshipDefs relDefs) {
            return genrap.ufscomp.helpers.UFSClipboardFunc.tryAsUFSchemaSel(ufn, er, defaultFormat, elem, relDefs);
        }
        
        private static genrap.ufscomp.types.UFSchemaSelElem tryAsUFSchemaSel(genrap.ufn.intf.types.UFSchema ufn, genrap.odl.intf.types.erschema.ERSchema er, bool defaultFormat, genrap.ufscomp.types.UFTreeDatas elem, genrap.odl.intf.types.erschema.RelationshipDefs relDefs) {
            genrap.ufscomp.types.UFSchemaSelElem resOrNull = null;
            // Items that map to null are skipped rather than failing the selection; only a failed
            // merge stops the loop early.
            for (int i = 0, Count = elem.size(); (i < Count); i++) {
                genrap.ufscomp.types.UFSchemaSelElem sel = genrap.ufscomp.helpers.UFSClipboardFunc.tryAsUFSchemaSel(elem.get(i));
                if ((sel != null)) {
                    // The first mapped element goes through convertUfExprToEntity with no merge;
                    // every later one is merged into the accumulated result.
                    resOrNull = genrap.ufscomp.helpers.UFSClipboardFunc.tryMerge(resOrNull, sel, relDefs, ufn);
                    if ((resOrNull == null)) {
                        return null;
                    }
                }
            }
            // When every item was skipped, resOrNull is still null; ensureScalarAttrs accepts
            // null, so the method then returns null through the normal path.
            if ((genrap.ufscomp.helpers.UFSClipboardFunc.ensureScalarAttrs(resOrNull, relDefs) == false)) {
                return null;
            }
            return resOrNull;
        }
        
        /// <summary>
        /// Only entity results are checked. Every selected attribute's link must pass
        /// RelLinkHelper.isSinglePath, and one failing link rejects the whole selection. Attribute,
        /// function and value results, and null, pass unchecked.
        /// </summary>
        private static bool ensureScalarAttrs(genrap.ufscomp.types.UFSchemaSelElem resOrNull, genrap.odl.intf.types.erschema.RelationshipDefs relDefs) {
            genrap.ufscomp.types.ExtSelEntity ent = genrap.ufscomp.helpers.UFSClipboardFunc.tryAsEntity(resOrNull);
            if ((ent == null)) {
                return true;
            }
            genrap.ufscomp.types.LinkedAttrRefs attrs = ent.getSelectedAttrs();
            for (int i = 0; (i < attrs.size()); i++) {
                genrap.odl.intf.types.expr.LinkPath link = attrs.get(i).getLink();
                if ((genrap.odl.helpers.RelLinkHelper.isSinglePath(relDefs, link) == false)) {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Narrows the accumulated result to an entity selection; every other kind, and null, give
        /// null.
        /// </summary>
        private static genrap.ufscomp.types.ExtSelEntity tryAsEntity(genrap.ufscomp.types.UFSchemaSelElem resOrNull) {
            if ((resOrNull == null)) {
                return null;
            }
            else if (resOrNull.isEntity()) {
                return resOrNull.asEntity();
            }
            else if (resOrNull.isAttr()) {
                return null;
            }
            else if (resOrNull.isUfExpr()) {
                return null;
            }
            else if (resOrNull.isFun()) {
                return null;
            }
            else if (resOrNull.isValue()) {
                return null;
            }
            throw ocean.common.Err.errM(resOrNull);
        }
        
        /// <summary>
        /// Chooses the merge by the kind of the accumulated result. Attribute and UF-expression
        /// results are first turned into one-attribute entity selections, and only the
        /// UF-expression case looks up a defined UF expression. A value result never merges, so a
        /// value selection is valid only as the only mapped item.
        /// </summary>
        private static genrap.ufscomp.types.UFSchemaSelElem tryMerge(genrap.ufscomp.types.UFSchemaSelElem resOrNull, genrap.ufscomp.types.UFSchemaSelElem sel, genrap.odl.intf.types.erschema.RelationshipDefs relDefs, genrap.ufn.intf.types.UFSchema ufs) {
            if ((resOrNull == null)) {
                return genrap.ufscomp.helpers.UFSClipboardFunc.convertUfExprToEntity(sel, ufs);
            }
            else if (resOrNull.isEntity()) {
                return genrap.ufscomp.helpers.UFSClipboardFunc.tryAddAttr(resOrNull.asEntity(), sel, relDefs, ufs);
            }
            else if (resOrNull.isAttr()) {
                return genrap.ufscomp.helpers.UFSClipboardFunc.tryAddAttr(resOrNull.asAttr(), sel, relDefs, false, ufs);
            }
            else if (resOrNull.isUfExpr()) {
                return genrap.ufscomp.helpers.UFSClipboardFunc.tryAddAttr(resOrNull.asUfExpr(), sel, relDefs, true, ufs);
            }
            else if (resOrNull.isFun()) {
                return genrap.ufscomp.helpers.UFSClipboardFunc.tryAddAttr(resOrNull.asFun(), sel);
            }
            else if (resOrNull.isValue()) {
                return null;
            }
            throw ocean.common.Err.errM(resOrNull);
        }
        
        /// <summary>
        /// A UF expression on its own is turned into an entity selection with one attribute, using
        /// the entity's defined UF expression when there is one. Every other kind is returned as it
        /// is.
        /// </summary>
        private static genrap.ufscomp.types.UFSchemaSelElem convertUfExprToEntity(genrap.ufscomp.types.UFSchemaSelElem sel, genrap.ufn.intf.types.UFSchema ufs) {
            if (sel.isEntity()) {
                return sel;
            }
            else if (sel.isAttr()) {
                return sel;
            }
            else if (sel.isUfExpr()) {
                return genrap.ufscomp.types.UFSchemaSelElem.createEntity(genrap.ufscomp.helpers.UFSClipboardFunc.asExtSelEntity(sel.asUfExpr(), true, ufs));
            }
            else if (sel.isFun()) {
                return sel;
            }
            else if (sel.isValue()) {
                return sel;
            }
            throw ocean.common.Err.errM(sel);
        }
        
        /// <summary>
        /// Merges two function selections only when their names are eq, joining their attributes; a
        /// non-function element or a different name gives null.
        /// </summary>
        private static genrap.ufscomp.types.UFSchemaSelElem tryAddAttr(genrap.ufscomp.types.SelFunction function, genrap.ufscomp.types.UFSchemaSelElem sel) {
            genrap.ufscomp.types.SelFunction function2 = genrap.ufscomp.helpers.UFSClipboardFunc.tryAsSelFunction(sel);
            if ((function2 == null)) {
                return null;
            }
            if ((function.getName().eq(function2.getName()) == false)) {
                return null;
            }
            return genrap.ufscomp.types.UFSchemaSelElem.mkFun(function.getName(), genrap.ufscomp.helpers.UFSClipboardFunc.merge(function.getAttr(), function2.getAttr()));
        }
        
        /// <summary>
        /// The attribute count picks the form. Example: Field(a) with None gives [a] and so
        /// Field(a); Field(a) with Field(b) gives [a, b] and so Table; None with None stays None.
        /// Duplicates are kept, since concat does not compare items.
        /// </summary>
        private static genrap.ufscomp.types.SelFunctionAttr merge(genrap.ufscomp.types.SelFunctionAttr attr, genrap.ufscomp.types.SelFunctionAttr attr2) {
            genrap.odl.intf.types.erschema.AttrRefs attrs = genrap.ufscomp.helpers.UFSClipboardFunc.getAttrs(attr).concat(genrap.ufscomp.helpers.UFSClipboardFunc.getAttrs(attr2));
            if ((attrs.size() == 0)) {
                return genrap.ufscomp.types.SelFunctionAttr.createNone();
            }
            else if ((attrs.size() == 1)) {
                return genrap.ufscomp.types.SelFunctionAttr.createField(attrs.get(0));
            }
            else {
                return genrap.ufscomp.types.SelFunctionAttr.createTable(attrs);
            }
        }
        
        /// <summary>
        /// Lists a function attribute's fields: one for Field, the whole table for Table, none for
        /// None; any other kind raises Err.errM.
        /// </summary>
        private static genrap.odl.intf.types.erschema.AttrRefs getAttrs(genrap.ufscomp.types.SelFunctionAttr attr) {
            if (attr.isField()) {
                return genrap.odl.intf.types.erschema.AttrRefs.EMPTY.add(attr.asField());
            }
            else if (attr.isTable()) {
                return attr.asTable();
            }
            else if (attr.isNone()) {
                return genrap.odl.intf.types.erschema.AttrRefs.EMPTY;
            }
            throw ocean.common.Err.errM(attr);
        }
        
        private static genrap.ufscomp.types.SelFunction tryAsSelFunction(genrap.ufscomp.types.UFSchemaSelElem sel) {
            if (sel.isEntity()) {
                return null;
            }
            else if (sel.isAttr()) {
                return null;
            }
            else if (sel.isUfExpr()) {
                return null;
            }
            else if (sel.isFun()) {
                return sel.asFun();
            }
            else if (sel.isValue()) {
                return null;
            }
            throw ocean.common.Err.errM(sel);
        }
        
        /// <summary>
        /// Wraps a single attribute reference as a one-attribute entity selection, then merges it
        /// like any entity.
        /// </summary>
        private static genrap.ufscomp.types.UFSchemaSelElem tryAddAttr(genrap.ufscomp.types.ExtEntityAttrRef @ref, genrap.ufscomp.types.UFSchemaSelElem sel, genrap.odl.intf.types.erschema.RelationshipDefs relDefs, bool extractUfExpr, genrap.ufn.intf.types.UFSchema ufs) {
            return genrap.ufscomp.helpers.UFSClipboardFunc.tryAddAttr(genrap.ufscomp.helpers.UFSClipboardFunc.asExtSelEntity(@ref, extractUfExpr, ufs), sel, relDefs, ufs);
        }
        
        private static genrap.ufscomp.types.UFSchemaSelElem tryAddAttr(genrap.ufscomp.types.ExtSelEntity entity, genrap.ufscomp.types.UFSchemaSelElem sel, genrap.odl.intf.types.erschema.RelationshipDefs relDefs, genrap.ufn.intf.types.UFSchema ufs) {
            // Only entity, attribute and UF-expression elements can join an entity selection;
            // functions and values give null and fail the merge.
            genrap.ufscomp.types.ExtSelEntity entity2 = genrap.ufscomp.helpers.UFSClipboardFunc.tryGetExtSelEntity(sel, ufs);
            if ((entity2 == null)) {
                return null;
            }
            return genrap.ufscomp.helpers.UFSClipboardFunc.tryMerge(entity, entity2, relDefs);
        }
        
        private static genrap.ufscomp.types.ExtSelEntity tryGetExtSelEntity(genrap.ufscomp.types.UFSchemaSelElem sel, genrap.ufn.intf.types.UFSchema ufs) {
            if (sel.isEntity()) {
                return sel.asEntity();
            }
            else if (sel.isAttr()) {
                return genrap.ufscomp.helpers.UFSClipboardFunc.asExtSelEntity(sel.asAttr(), false, ufs);
            }
            else if (sel.isUfExpr()) {
                return genrap.ufscomp.helpers.UFSClipboardFunc.asExtSelEntity(sel.asUfExpr(), true, ufs);
            }
            else if (sel.isFun()) {
                return null;
            }
            else if (sel.isValue()) {
                return null;
            }
            throw ocean.common.Err.errM(sel);
        }
        
        /// <summary>
        /// Builds an entity selection with exactly one attribute and an empty link path, since the
        /// attribute belongs directly to the entity. With extractUfExpr, a UF expression defined in
        /// ufs for this entity and attribute replaces the plain attribute, named by the attribute's
        /// key. When no such expression exists, the plain attribute is used.
        /// </summary>
        private static genrap.ufscomp.types.ExtSelEntity asExtSelEntity(genrap.ufscomp.types.ExtEntityAttrRef attr, bool extractUfExpr, genrap.ufn.intf.types.UFSchema ufs) {
            genrap.ufn.intf.types.AttrOrExpr attrOrExpr;
            if (extractUfExpr) {
                genrap.ufn.intf.types.UFExpr expr = genrap.ufn.UFNFactory.createUFExprs().tryGetUFExpr(ufs.getExprs(), attr.getEntity().getEntity(), attr.getAttr());
                if ((expr == null)) {
                    attrOrExpr = genrap.ufn.intf.types.AttrOrExpr.createAttr(attr.getAttr());
                }
                else {
                    attrOrExpr = genrap.ufn.intf.types.AttrOrExpr.createExpr(genrap.ufn.intf.types.ExprWithName.create(expr.getExpr(), attr.getAttr().getKey()));
                }
            }
            else {
                attrOrExpr = genrap.ufn.intf.types.AttrOrExpr.createAttr(attr.getAttr());
            }
            genrap.ufscomp.types.LinkedAttrRef linkedAttr = genrap.ufscomp.types.LinkedAttrRef.create(attrOrExpr, genrap.odl.intf.types.expr.LinkPath.EMPTY);
            return genrap.ufscomp.types.ExtSelEntity.create(attr.getEntity(), genrap.ufscomp.types.LinkedAttrRefs.EMPTY.add(linkedAttr));
        }
        
        /// <summary>
        /// Keeps the entity whose root path is the shorter prefix as the base. Example: e1 rooted
        /// at [r1] with attribute a, e2 rooted at [r1, r2] with attribute b on an empty link. e1 is
        /// the base, outPath is [r2], and the result is e1's entity with a, then b linked through
        /// r2.
        /// </summary>
        private static genrap.ufscomp.types.UFSchemaSelElem tryMerge(genrap.ufscomp.types.ExtSelEntity e1, genrap.ufscomp.types.ExtSelEntity e2, genrap.odl.intf.types.erschema.RelationshipDefs relDefs) {
            genrap.ufscomp.types.SelEntity selEnt1 = e1.getEntity();
            genrap.ufscomp.types.SelEntity selEnt2 = e2.getEntity();
            genrap.ufscomp.types.SelEntity prefixSelEnt = genrap.ufscomp.helpers.UFSClipboardFunc.tryChoosePrefix(selEnt1, selEnt2, relDefs);
            if ((prefixSelEnt == null)) {
                return null;
            }
            genrap.ufscomp.types.ExtSelEntity selEnt1Base;
            genrap.ufscomp.types.ExtSelEntity selEnt2Base;
            // tryChoosePrefix returns one of its two arguments, so exactly one of these
            // comparisons is expected to match.
            if ((prefixSelEnt.eq(selEnt1) == true)) {
                selEnt1Base = e1;
                selEnt2Base = e2;
            }
            else {
                if ((prefixSelEnt.eq(selEnt2) == true)) {
                    selEnt1Base = e2;
                    selEnt2Base = e1;
                }
                else {
                    throw ocean.common.Err.err();
                }
            }
            genrap.odl.intf.types.expr.LinkPath prefix = selEnt1Base.getEntity().getRootPath();
            genrap.odl.intf.types.expr.LinkPath selEnt = selEnt2Base.getEntity().getRootPath();
            // The base path is a prefix of the other path, so removing that many leading links
            // leaves only the steps from the base entity to the other one.
            genrap.odl.intf.types.expr.LinkPath outPath = genrap.ufscomp.helpers.UFSClipboardFunc.removePrefix(selEnt, prefix.size());
            genrap.ufscomp.types.LinkedAttrRefs attrs1 = selEnt1Base.getSelectedAttrs();
            genrap.ufscomp.types.LinkedAttrRefs attrs2 = genrap.ufscomp.helpers.UFSClipboardFunc.addPathToAttrs(selEnt2Base.getSelectedAttrs(), outPath);
            return genrap.ufscomp.types.UFSchemaSelElem.mkEntity(selEnt1Base.getEntity(), genrap.ufscomp.helpers.UFSClipboardFunc.concat(attrs1, attrs2));
        }
        
        /// <summary>
        /// Appends other after base in order, without removing duplicates; the base attributes come
        /// first in the merged selection.
        /// </summary>
        private static genrap.ufscomp.types.LinkedAttrRefs concat(genrap.ufscomp.types.LinkedAttrRefs @base, genrap.ufscomp.types.LinkedAttrRefs other) {
            for (int i = 0, Count = other.size(); (i < Count); i++) {
                @base = @base.add(other.get(i));
            }
            return @base;
        }
        
        /// <summary>
        /// Prepends path to each attribute's own link, so each link then starts at the base entity
        /// and not at the entity it was selected on.
        /// </summary>
        private static genrap.ufscomp.types.LinkedAttrRefs addPathToAttrs(genrap.ufscomp.types.LinkedAttrRefs attrs, genrap.odl.intf.types.expr.LinkPath path) {
            genrap.ufscomp.types.LinkedAttrRefs res = genrap.ufscomp.types.LinkedAttrRefs.EMPTY;
            for (int i = 0; (i < attrs.size()); i++) {
                genrap.ufscomp.types.LinkedAttrRef attr = attrs.get(i);
                genrap.odl.intf.types.expr.LinkPath path2 = path.concat(attr.getLink());
                res = res.add(attr.setLink(path2));
            }
            return res;
        }
        
        /// <summary>
        /// Drops the first prefixSize links one at a time; callers pass the length of a verified
        /// prefix, so the path always has at least that many links.
        /// </summary>
        private static genrap.odl.intf.types.expr.LinkPath removePrefix(genrap.odl.intf.types.expr.LinkPath path, int prefixSize) {
            genrap.odl.intf.types.expr.LinkPath res = path;
            for (int i = 0; (i < prefixSize); i++) {
                res = res.remove(0);
            }
            return res;
        }
        
        /// <summary>
        /// Returns the selection whose root path is a prefix of the other's, or null when the kinds
        /// differ or neither path is a prefix. With equal paths the first check matches and selEnt2
        /// is returned.
        /// </summary>
        private static genrap.ufscomp.types.SelEntity tryChoosePrefix(genrap.ufscomp.types.SelEntity selEnt1, genrap.ufscomp.types.SelEntity selEnt2, genrap.odl.intf.types.erschema.RelationshipDefs relDefs) {
            if ((selEnt1.getKind().eq(selEnt2.getKind()) == false)) {
                return null;
            }
            genrap.odl.intf.types.expr.LinkPath path1 = selEnt1.getRootPath();
            genrap.odl.intf.types.expr.LinkPath path2 = selEnt2.getRootPath();
            // An empty path is a prefix of every path, so without this check a root selection
            // would merge with any linked selection. Comparing the entities where the paths start
            // keeps the merge to selections that begin at the same entity.
            if (((path1.size() == 0) 
                        || (path2.size() == 0))) {
                if ((genrap.ufscomp.helpers.UFSClipboardFunc.getTopEntity(selEnt1, relDefs).eq(genrap.ufscomp.helpers.UFSClipboardFunc.getTopEntity(selEnt2, relDefs)) == false)) {
                    return null;
                }
            }
            if ((genrap.ufscomp.helpers.UFSClipboardFunc.isPrefix(path1, path2) == true)) {
                return selEnt2;
            }
            if ((genrap.ufscomp.helpers.UFSClipboardFunc.isPrefix(path2, path1) == true)) {
                return selEnt1;
            }
            return null;
        }
        
        /// <summary>
        /// Entity reached at the end of a non-empty path; Err.ensure enforces the non-empty
        /// precondition before the last link is read.
        /// </summary>
        private static genrap.odl.intf.types.expr.EntityRef getLastEntity(genrap.odl.intf.types.expr.LinkPath path, genrap.odl.intf.types.erschema.RelationshipDefs relDefs) {
            ocean.common.Err.ensure((path.size() > 0));
            genrap.odl.intf.types.expr.RelLink link = path.get((path.size() - 1));
            return genrap.ufscomp.helpers.UFSClipboardFunc.getPointedEntity(link, relDefs);
        }
        
        /// <summary>
        /// A forward link points at the relationship's target entity and a backward link at its
        /// source.
        /// </summary>
        private static genrap.odl.intf.types.expr.EntityRef getPointedEntity(genrap.odl.intf.types.expr.RelLink link, genrap.odl.intf.types.erschema.RelationshipDefs relDefs) {
            genrap.odl.intf.types.expr.Relationship rel = genrap.odl.helpers.RelLinkHelper.tryGetRelationship(link, relDefs);
            ocean.common.Err.errN(rel);
            if (link.getForward()) {
                return rel.getEntTo();
            }
            else {
                return rel.getEntFrom();
            }
        }
        
        /// <summary>
        /// The entity where the path starts: the selection's own entity for an empty path,
        /// otherwise the start of the first link. That is the source for a forward link and the
        /// target for a backward one, the reverse of getPointedEntity.
        /// </summary>
        private static genrap.odl.intf.types.expr.EntityRef getTopEntity(genrap.ufscomp.types.SelEntity selEnt, genrap.odl.intf.types.erschema.RelationshipDefs relDefs) {
            genrap.odl.intf.types.expr.LinkPath path = selEnt.getRootPath();
            if ((path.size() == 0)) {
                return selEnt.getEntity();
            }
            genrap.odl.intf.types.expr.RelLink link = path.get(0);
            genrap.odl.intf.types.expr.Relationship rel = genrap.odl.helpers.RelLinkHelper.tryGetRelationship(link, relDefs);
            ocean.common.Err.errN(rel);
            if (link.getForward()) {
                return rel.getEntFrom();
            }
            else {
                return rel.getEntTo();
            }
        }
        
        /// <summary>
        /// True when candidate is a prefix of basePath, comparing links with eq; an empty candidate
        /// is a prefix of any path, and equal paths are prefixes of each other.
        /// </summary>
        private static bool isPrefix(genrap.odl.intf.types.expr.LinkPath basePath, genrap.odl.intf.types.expr.LinkPath candidate) {
            if ((candidate.size() > basePath.size())) {
                return false;
            }
            for (int i = 0; (i < candidate.size()); i++) {
                if ((candidate.get(i).eq(basePath.get(i)) == false)) {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Links and user links become a selection of the entity they lead to, with no attributes.
        /// A plain function carries no attribute, a function field carries that field, and value
        /// parameters and stack values become value selections. User-defined relationships,
        /// function packs, folders and other nodes give null, so the caller skips them.
        /// </summary>
        private static genrap.ufscomp.types.UFSchemaSelElem tryAsUFSchemaSel(genrap.ufscomp.types.UFTreeData elem) {
            if (elem.isEntity()) {
                return genrap.ufscomp.helpers.UFSClipboardFunc.asEntityUFSchmeaSelElem(elem.asEntity());
            }
            else if (elem.isAttr()) {
                return genrap.ufscomp.types.UFSchemaSelElem.createAttr(elem.asAttr());
            }
            else if (elem.isLink()) {
                return genrap.ufscomp.helpers.UFSClipboardFunc.asEntityUFSchmeaSelElem(elem.asLink().getToEnt());
            }
            else if (elem.isUserLink()) {
                return genrap.ufscomp.helpers.UFSClipboardFunc.asEntityUFSchmeaSelElem(elem.asUserLink().getLink().getToEnt());
            }
            else if (elem.isUserDefRel()) {
                return null;
            }
            else if (elem.isUfExpr()) {
                return genrap.ufscomp.types.UFSchemaSelElem.createUfExpr(elem.asUfExpr().getAttrRef());
            }
            else if (elem.isFun()) {
                return genrap.ufscomp.types.UFSchemaSelElem.mkFun(elem.asFun().getName(), genrap.ufscomp.types.SelFunctionAttr.createNone());
            }
            else if (elem.isFunPack()) {
                return null;
            }
            else if (elem.isFunField()) {
                genrap.ufscomp.types.UFFunFieldData funField = elem.asFunField();
                return genrap.ufscomp.types.UFSchemaSelElem.mkFun(funField.getFun(), genrap.ufscomp.types.SelFunctionAttr.createField(funField.getField()));
            }
            else if (elem.isValueParam()) {
                return genrap.ufscomp.types.UFSchemaSelElem.createValue(elem.asValueParam());
            }
            else if (elem.isStackValue()) {
                return genrap.ufscomp.types.UFSchemaSelElem.createValue(elem.asStackValue());
            }
            else if (elem.isOther()) {
                return null;
            }
            else if (elem.isFolder()) {
                return null;
            }
            throw ocean.common.Err.errM(elem);
        }
        
        /// <summary>
        /// An entity picked directly starts with no selected attributes; attributes are added by
        /// later merges.
        /// </summary>
        private static genrap.ufscomp.types.UFSchemaSelElem asEntityUFSchmeaSelElem(genrap.ufscomp.types.SelEntity entity) {
            return genrap.ufscomp.types.UFSchemaSelElem.mkEntity(entity, genrap.ufscomp.types.LinkedAttrRefs.EMPTY);
        }
    }
}
