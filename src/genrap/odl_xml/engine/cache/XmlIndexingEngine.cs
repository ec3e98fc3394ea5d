/*
 * Builds in-memory lookup indexes over XML-backed entity records, mapping each value of a chosen
 * attribute to the keys of the records that hold it. updateIndexes walks every requested entity
 * and column pair, skips pairs already indexed, builds the rest through XmlDataAccess and files
 * them in the map under their entity. XmlDataAccess supplies the records, each record's tree
 * position and its attribute values; the engine holds no state of its own.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using genrap.odl_common.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl_xml.types;

namespace genrap.odl_xml.engine.cache
{

public class XmlIndexingEngine {
 
 /// <summary>
 /// Supplied by the caller. A null from tryGetAll means no index is built for that entity.
 /// </summary>
 [JavaInterface]
 [JavaFlags(1545)]
 public interface XmlDataAccess {
 
XmlRecords tryGetAll(String entity);


TreePosition tryFindTreePosition(XmlEnvElem record);


StringNullOrError getAttributeValue(TreeData tree, String attr);
}

 public static XmlEntityIndexesMap updateIndexes(XmlEntityIndexesMap map, EntityIndexesDesc indexesDesc, XmlIndexingEngine.XmlDataAccess access)
{
{
 EntityIndexedColumns[] var_getAll = indexesDesc.getAll();
;
for(int r = 0; r <  var_getAll.Length; r++) {
EntityIndexedColumns v =  var_getAll[r];
;
Err.errN(v);
 String entityName = v.getEntity();
 IndexedColumns indexedColumns = v.getIndexedColumns();
;
for(int c = 0; c <  indexedColumns.size(); c++) {
 String col = indexedColumns.get(c);
;
// An existing index for the pair is kept as it is; update does not rebuild it.
if (XmlIndexingEngine.hasValidIndex(map, entityName, col)) {
} else {
 XmlEntityIndex index =  XmlIndexingEngine.tryCreateIndexOntoEntityColumn(entityName, col, access);
;
// A null index means the entity had no record set or held a scalar record. The pair stays
// unindexed and is tried again on the next update.
if (index != null) {
XmlEntityIndexesMap var_updateIndexInForEntity =  XmlIndexingEngine.updateIndexInForEntity(map, entityName, index);
map = var_updateIndexInForEntity;
}
}
}
}
 XmlEntityIndexesMap var_map = map;
return var_map;
}
}

 private static bool hasValidIndex(XmlEntityIndexesMap map, String entity, String col)
{
XmlEntityIndexes v =  map.tryGet(entity);
;
bool var_ne;
if (v != null) {
 XmlEntityIndex var_tryGet =  v.getEntityIndexes().tryGet(col);
var_ne = var_tryGet != null;
} else {
var_ne = false;
}
return var_ne;
}

 /// <summary>
 /// Inserts the index into the entity's entry, creating an empty entry when it is missing, and
 /// returns the updated map.
 /// </summary>
 private static XmlEntityIndexesMap updateIndexInForEntity(XmlEntityIndexesMap entitiesRelMap, String fromName, XmlEntityIndex index)
{
 XmlEntityIndexes xmlEntityRels = entitiesRelMap.tryGet(fromName);
if (xmlEntityRels == null) {
 xmlEntityRels = XmlEntityIndexes.create(fromName, EntityIndexes.EMPTY);
}
 EntityIndexes var_getEntityIndexes = xmlEntityRels.getEntityIndexes();
 EntityIndexes var_put = var_getEntityIndexes.put(index);
 xmlEntityRels = xmlEntityRels.setEntityIndexes(var_put);
 XmlEntityIndexesMap var_put2 = entitiesRelMap.put(xmlEntityRels);
return var_put2;
}

 /// <summary>
 /// Example: records k1 and k2 with attribute value "a", and k3 with a null value, give an index
 /// that maps "a" to k1 and k2 and "" to k3.
 /// </summary>
 private static XmlEntityIndex tryCreateIndexOntoEntityColumn(String entity, String col, XmlIndexingEngine.XmlDataAccess access)
{
 XmlRecords records = access.tryGetAll(entity);
;
if (records == null) {
return null;
} else {
 XmlEntityIndex index =  XmlEntityIndex.create(col, RecordKeys.EMPTY);
for(int r = 0; r <  records.size(); r++) {
XmlEnvElem record =  records.get(r);
;
 EnvElemType value =  record.getValue();
;
if (value.isEntity()) {
EntityEnvElem var_asEntity =  value.asEntity();
 EntityEnvElem se = var_asEntity;
;
 TreePosition treePosition =  access.tryFindTreePosition(record);
;
// Records without a tree position are left out of the index.
if (treePosition == null) {
} else {
 StringNullOrError value2 =  access.getAttributeValue(treePosition.getTree(), col);
;
if (value2.isString()) {
 String value3 =  value2.asString();
;
 XmlRecordKeys oldRecordKeys = index.getRecordKeys().tryGet(value3);
;
if (oldRecordKeys == null) {
 XmlRecordKeys var_create =  XmlRecordKeys.create(value3, XmlKeys.EMPTY);
oldRecordKeys = var_create;
}
 XmlRecordKeys newRecordKeys = oldRecordKeys;
 XmlKeys oldSe =  newRecordKeys.getXmlKeys();
;
XmlKeys var_add =  oldSe.add(se.getKey());
 newRecordKeys = newRecordKeys.setXmlKeys(var_add);
;
 index = index.setRecordKeys(index.getRecordKeys().put(newRecordKeys));
} else if (value2.isNull()) {
 String value4 =  "";
;
 XmlRecordKeys oldRecordKeys2 = index.getRecordKeys().tryGet(value4);
;
if (oldRecordKeys2 == null) {
 XmlRecordKeys var_create2 =  XmlRecordKeys.create(value4, XmlKeys.EMPTY);
oldRecordKeys2 = var_create2;
}
 XmlRecordKeys newRecordKeys2 = oldRecordKeys2;
 XmlKeys oldSe2 =  newRecordKeys2.getXmlKeys();
;
XmlKeys var_add2 =  oldSe2.add(se.getKey());
 newRecordKeys2 = newRecordKeys2.setXmlKeys(var_add2);
;
 index = index.setRecordKeys(index.getRecordKeys().put(newRecordKeys2));
} else {
// Records whose attribute value is an error are left out; any other case throws.
if (value2.isErr()) {
} else {
throw Err.errM(value2);
}
}
}
} else {
// One scalar record abandons the whole index and discards what was built so far.
if (value.isScalar()) {
XmlEntityIndex expr2;
expr2 = null;
return expr2;
} else {
throw Err.errM(value);
}
}
}
return index;
}
}

public XmlIndexingEngine()
{
}

[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[JavaFlags(4227077)]
public virtual Object MemberwiseClone()
{
 Object var_clone = ObjectImpl.clone(this);
;
return base.MemberwiseClone();
}

[JavaFlags(4227073)]
public override String ToString()
{
return ObjectImpl.jloToString(this);
}
}


} //namespace genrap.odl_xml.engine.cache
