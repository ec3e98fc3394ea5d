/*
 * Keeps the current per-entity index map for one data source. update merges newly requested
 * indexes into it through XmlIndexingEngine.updateIndexes using the stored access, and tryGetIndex
 * reads the map's entry for an entity.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl_xml.types;
using genrap.odl_xml.engine.cache;

namespace genrap.odl_xml.engine.cache {

public class XmlIndexesMgr {
 private readonly XmlIndexingEngine.XmlDataAccess access;


 /// <summary>
 /// Starts empty and is replaced with the returned map on each update.
 /// </summary>
 private XmlEntityIndexesMap map;

public XmlIndexesMgr(XmlIndexingEngine.XmlDataAccess access)
{
this.access = access;
this.map = XmlEntityIndexesMap.EMPTY;
}

public virtual void update(EntityIndexesDesc desc)
{
map = XmlIndexingEngine.updateIndexes(map, desc, access);
}

public virtual XmlEntityIndexes tryGetIndex(String entity)
{
 XmlEntityIndexes var_tryGet = map.tryGet(entity);
return var_tryGet;
}

[JavaFlags(4227077)]
[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
