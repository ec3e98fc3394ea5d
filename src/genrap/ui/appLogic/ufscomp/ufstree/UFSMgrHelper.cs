/*
 * Classifies UFTreeData tree items and UFSchemaElem values by variant, returning the matching
 * payload or null. Each classifier lists the variants it knows and throws via Err.errM for any
 * other, so a new variant must be added to these chains. The validOnly flag lets callers drop
 * entities and attributes whose validity flag is false. tryAsSchemaElem is the central conversion,
 * tryAsEntitySel builds on it, and tryAsEntityOrFunRef falls back to table-returning functions
 * when no entity is found.
 */
namespace genrap.ui.appLogic.ufscomp.ufstree;

using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.ufn.intf.types;
using genrap.ufscomp.types;
using genrap.logic.intf.types;

public class UFSMgrHelper {

 /// <summary>
 /// Null when the owning entity is rejected, or when validOnly is set and the attribute is invalid;
 /// with validOnly false every attribute converts.
 /// </summary>
 public static EntityAttrRef tryAsEntityAttrRef(ExtEntityAttrRef attr, bool validOnly) {
  EntityRef entity = tryAsEntityRef(attr.getEntity(), validOnly);
  if (entity != null && (attr.getIsValid() || !validOnly)) {
   return EntityAttrRef.create(entity, attr.getAttr());
  } else {
   return null;
  }
 }

 /// <summary>
 /// Returns the underlying EntityRef unless validOnly is set and the entity is marked invalid.
 /// </summary>
 private static EntityRef tryAsEntityRef(SelEntity entity, bool validOnly) {
  if (validOnly && !entity.getIsValid()) {
   return null;
  } else {
   return entity.getEntity();
  }
 }

 /// <summary>
 /// Only the UfExpr variant yields a payload; every other listed variant gives null.
 /// </summary>
 public static UFExprData tryAsUFExpr(UFTreeData elem) {
  UFExprData result;
  if (elem.isUfExpr()) {
   result = elem.asUfExpr();
  } else if (((elem.isEntity() || elem.isAttr() || elem.isLink() || elem.isUserLink() || elem.isUserDefRel()) || elem.isFun() || elem.isFunPack() || elem.isFunField()) || elem.isValueParam() || elem.isStackValue() || elem.isOther() || elem.isFolder()) {
   result = null;
  } else {
   throw ocean.common.Err.errM(elem);
  }
  return result;
 }

 /// <summary>
 /// Entities, attributes, links and UF expressions pass validity checks; user links and
 /// user-defined relations both become createUserdefRel with their id; functions become createFun
 /// by name; function fields, packs, params, stack values, other items and folders yield null.
 /// </summary>
 public static UFSchemaElem tryAsSchemaElem(UFTreeData v, bool validOnly) {
  if (v.isEntity()) {
   SelEntity entity = v.asEntity();
   if (validOnly && !entity.getIsValid()) {
    return null;
   } else {
    return UFSchemaElem.createEntity(entity.getEntity());
   }
  } else if (v.isAttr()) {
   EntityAttrRef expr = UFSMgrHelper.tryAsEntityAttrRef(v.asAttr(), validOnly);
   return expr != null ? UFSchemaElem.createAttr(expr) : null;
  } else if (v.isLink()) {
   UFLinkData link = v.asLink();
   // For links only the target entity is checked for validity; the source entity is passed through
   // unchecked.
   EntityRef toEnt = UFSMgrHelper.tryAsEntityRef(link.getToEnt(), validOnly);
   return toEnt != null ? UFSchemaElem.mkLink(link.getRelLink(), link.getFromEnt(), toEnt) : null;
  } else if (v.isUserLink()) {
   return UFSchemaElem.createUserdefRel(v.asUserLink().getUserDefRelId());
  } else if (v.isUserDefRel()) {
   return UFSchemaElem.createUserdefRel(v.asUserDefRel().getIdent());
  } else if (v.isUfExpr()) {
   UFExprData expr = v.asUfExpr();
   // A UF expression becomes a schema element through its attribute reference, so its validity
   // follows that attribute and its entity.
   EntityAttrRef entityAttrRef = tryAsEntityAttrRef(expr.getAttrRef(), validOnly);
   return entityAttrRef != null ? UFSchemaElem.createUfExpr(entityAttrRef) : null;
  } else if (v.isFun()) {
   UFTFunNdLeaf fun = v.asFun();
   return UFSchemaElem.createFun(fun.getName());
  } else if (v.isFunField() || v.isValueParam() || v.isStackValue() || v.isOther() || v.isFunPack() || v.isFolder()) {
   return null;
  } else {
   throw ocean.common.Err.errM(v);
  }
 }

 /// <summary>
 /// Example: a link item resolves to its target entity, so selecting a link acts like selecting the
 /// entity it points to; attributes, expressions, relations and functions give null.
 /// </summary>
 public static EntityRef tryAsEntitySel(UFTreeData treeData, bool validOnly) {
  UFSchemaElem elem = UFSMgrHelper.tryAsSchemaElem(treeData, validOnly);
  if (elem == null) {
   return null;
  } else if (elem.isEntity()) {
   return elem.asEntity();
  } else if (elem.isLink()) {
   return elem.asLink().getTarget();
  } else if (elem.isAttr() || elem.isUfExpr() || elem.isUserdefRel() || elem.isFun()) {
   return null;
  } else {
   throw ocean.common.Err.errM(elem);
  }
 }

 /// <summary>
 /// Returns the relation id for user links and user-defined relations, and null for every other
 /// known variant.
 /// </summary>
 public static string tryAsUserDefRel(UFTreeData treeData) {
  string result;
  if (((treeData.isEntity() || treeData.isAttr()) || treeData.isLink()) || treeData.isFolder()) {
   result = null;
  } else if (treeData.isUserLink()) {
   result = treeData.asUserLink().getUserDefRelId();
  } else if (treeData.isUserDefRel()) {
   result = treeData.asUserDefRel().getIdent();
  } else if (((treeData.isUfExpr() || treeData.isFun()) || treeData.isFunField()) || treeData.isFunPack() || treeData.isValueParam() || treeData.isStackValue() || treeData.isOther()) {
   result = null;
  } else {
   throw ocean.common.Err.errM(treeData);
  }
  return result;
 }

 public static UFTFunNdLeaf tryAsFunction(UFTreeData elem) {
  UFTFunNdLeaf result;
  if (elem.isFun()) {
   result = elem.asFun();
  } else if (((elem.isEntity() || elem.isLink() || elem.isUserLink() || elem.isUserDefRel()) || elem.isAttr() || elem.isUfExpr() || elem.isFunField()) || elem.isFunPack() || elem.isValueParam() || elem.isStackValue() || elem.isOther() || elem.isFolder()) {
   result = null;
  } else {
   throw ocean.common.Err.errM(elem);
  }
  return result;
 }

 /// <summary>
 /// Counterpart of UFSHelpers.isUnknown: true only for table return types, false for simple or
 /// unknown, and throws for any other kind.
 /// </summary>
 private static bool isTable(ReturnType returnType) {
  bool result;
  if (returnType.isSimple() || returnType.isUnknown()) {
   result = false;
  } else if (returnType.isTable()) {
   result = true;
  } else {
   throw ocean.common.Err.errM(returnType);
  }
  return result;
 }

 /// <summary>
 /// Returns the parameter name only for the Param kind; stack and other kinds give null.
 /// </summary>
 public static string tryAsParam(SelEntityKind kind) {
  string result;
  if (kind.isStack()) {
   result = null;
  } else if (kind.isParam()) {
   result = kind.asParam();
  } else if (kind.isOther()) {
   result = null;
  } else {
   throw ocean.common.Err.errM(kind);
  }
  return result;
 }

 /// <summary>
 /// Wraps a parameter-kind entity's name in an entity ODDLParamKey; stack and other kinds have no
 /// key.
 /// </summary>
 public static ODDLParamKey tryAsEntityParamKey(SelEntity entity) {
  SelEntityKind kind = entity.getKind();
  ODDLParamKey result;
  if (kind.isStack() || kind.isOther()) {
   result = null;
  } else if (kind.isParam()) {
   result = ODDLParamKey.createEntity(kind.asParam());
  } else {
   throw ocean.common.Err.errM(kind);
  }
  return result;
 }

 /// <summary>
 /// Entities and link targets are tried first; otherwise a function returning a table is treated as
 /// an entity named by getFn of its name, while other functions and items give null.
 /// </summary>
 public static EntityRef tryAsEntityOrFunRef(UFTreeData v, bool validOnly) {
  EntityRef entity = tryAsEntitySel(v, validOnly);
  if (entity != null) {
   return entity;
  } else {
   UFTFunNdLeaf func = tryAsFunction(v);
   if (func != null && isTable(func.getFunction().getReturnType())) {
    return EntityRef.create(func.getName().getFn());
   } else {
    return null;
   }
  }
 }

 public static UFFolder tryAsFolder(UFTreeData v) {
  UFFolder result;
  if (v.isEntity() || v.isAttr() || v.isLink() || v.isUserLink() || v.isUserDefRel() || v.isUfExpr() || v.isFun() || v.isFunField() || v.isValueParam() || v.isStackValue() || v.isOther() || v.isFunPack()) {
   result = null;
  } else if (v.isFolder()) {
   result = v.asFolder();
  } else {
   throw ocean.common.Err.errM(v);
  }
  return result;
 }

 /// <summary>
 /// Overload for UFSchemaElem: returns the attribute reference behind a UF expression element and
 /// null for the other known variants.
 /// </summary>
 public static EntityAttrRef tryAsUFExpr(UFSchemaElem elem) {
  EntityAttrRef result;
  if (elem.isUfExpr()) {
   result = elem.asUfExpr();
  } else if (((elem.isEntity() || elem.isAttr() || elem.isLink()) || elem.isUserdefRel() || elem.isFun())) {
   result = null;
  } else {
   throw ocean.common.Err.errM(elem);
  }
  return result;
 }
}
