/*
 * Holds one entity node as an immutable record: an entity reference, an optional name, five
 * collections (fields, links, user links, user expressions and folders) and four flags. Instances
 * come only from create or from the set methods. Each set method checks its argument and returns a
 * new object with that one member replaced, leaving the original untouched. Equality compares all
 * eleven members through eq and the per-member helpers. The hash is computed once from the same
 * members and then cached. Every entry point rejects null for every member except the name, so
 * GetHashCode can call the other members' hashes directly.
 */
using System;
using java.lang;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.cor;
namespace genrap.ufscomp.types {
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UFTEntityNd:ImmObject {
  private const int TYPE_HASH=1762105852;
  /// <summary>
  /// Cached hash, where 0 means not yet computed; GetHashCode never stores 0, so after the first
  /// call the stored value is returned as is.
  /// </summary>
  private int hash;
  private readonly genrap.odl.intf.types.expr.EntityRef entity;
  /// <summary>
  /// The only member allowed to be null: create takes it as ufnNameOrNull, and tryGetUfnName may
  /// return null.
  /// </summary>
  private readonly string ufnName;
  private readonly UFTFieldNds fields;
  private readonly UFTLinkNds links;
  private readonly UFTUserLinkNds userDefLinks;
  private readonly UFExprNds userDefExprs;
  private readonly UFTFolderNds folders;
  private readonly bool isUserDefTable;
  private readonly bool isFilterEntTable;
  private readonly bool isUnionEntTable;
  private readonly bool isUFNOnly;
  /// <summary>
  /// Stores the arguments as given, with no checks; it is private, and create and the set methods
  /// make the null checks before calling it.
  /// </summary>
  private UFTEntityNd(genrap.odl.intf.types.expr.EntityRef entity,string ufnName,UFTFieldNds fields,UFTLinkNds links,UFTUserLinkNds userDefLinks,UFExprNds userDefExprs,UFTFolderNds folders,bool isUserDefTable,bool isFilterEntTable,bool isUnionEntTable,bool isUFNOnly) {
    this.hash=0;
    this.entity=entity;
    this.ufnName=ufnName;
    this.fields=fields;
    this.links=links;
    this.userDefLinks=userDefLinks;
    this.userDefExprs=userDefExprs;
    this.folders=folders;
    this.isUserDefTable=isUserDefTable;
    this.isFilterEntTable=isFilterEntTable;
    this.isUnionEntTable=isUnionEntTable;
    this.isUFNOnly=isUFNOnly;
  }
  /// <summary>
  /// Throws through SchemaException.ensure if entity or any of the five collections is null;
  /// ufnNameOrNull and the four flags are accepted as passed.
  /// </summary>
  public static UFTEntityNd create(genrap.odl.intf.types.expr.EntityRef entity,string ufnNameOrNull,UFTFieldNds fields,UFTLinkNds links,UFTUserLinkNds userDefLinks,UFExprNds userDefExprs,UFTFolderNds folders,bool isUserDefTable,bool isFilterEntTable,bool isUnionEntTable,bool isUFNOnly) {
    SchemaException.ensure(null !=entity);
    SchemaException.ensure(null !=fields);
    SchemaException.ensure(null !=links);
    SchemaException.ensure(null !=userDefLinks);
    SchemaException.ensure(null !=userDefExprs);
    SchemaException.ensure(null !=folders);
    SchemaException.ensure(true);
    SchemaException.ensure(true);
    SchemaException.ensure(true);
    SchemaException.ensure(true);
    return new UFTEntityNd(entity,ufnNameOrNull,fields,links,userDefLinks,userDefExprs,folders,isUserDefTable,isFilterEntTable,isUnionEntTable,isUFNOnly);
  }
  public virtual genrap.odl.intf.types.expr.EntityRef getEntity() {
    return (this).entity; }
  public virtual string tryGetUfnName() {
    return (this).ufnName; }
  public virtual UFTFieldNds getFields() {
    return (this).fields; }
  public virtual UFTLinkNds getLinks() {
    return (this).links; }
  public virtual UFTUserLinkNds getUserDefLinks() {
    return (this).userDefLinks; }
  public virtual UFExprNds getUserDefExprs() {
    return (this).userDefExprs; }
  public virtual UFTFolderNds getFolders() {
    return (this).folders; }
  public virtual bool getIsUserDefTable() {
    return (this).isUserDefTable; }
  public virtual bool getIsFilterEntTable() {
    return (this).isFilterEntTable; }
  public virtual bool getIsUnionEntTable() {
    return (this).isUnionEntTable; }
  public virtual bool getIsUFNOnly() {
    return (this).isUFNOnly; }
  /// <summary>
  /// Each set method copies every other member from this instance into a new one and repeats
  /// create's null check for the member it replaces, so the non-null rule that GetHashCode depends
  /// on holds for every instance.
  /// </summary>
  public virtual UFTEntityNd setEntity(genrap.odl.intf.types.expr.EntityRef entity) {
    SchemaException.ensure(null !=entity);
    return new UFTEntityNd(entity,this.ufnName,this.fields,this.links,this.userDefLinks,this.userDefExprs,this.folders,this.isUserDefTable,this.isFilterEntTable,this.isUnionEntTable,this.isUFNOnly);
  }
  /// <summary>
  /// The name is set with no check, so passing null clears it on the returned copy.
  /// </summary>
  public virtual UFTEntityNd setUfnName(string ufnNameOrNull) {
    return new UFTEntityNd( this.entity, ufnNameOrNull,this.fields,this.links,this.userDefLinks,this.userDefExprs,this.folders,this.isUserDefTable,this.isFilterEntTable,this.isUnionEntTable,this.isUFNOnly); }
  public virtual UFTEntityNd setFields(UFTFieldNds fields) {
    SchemaException.ensure(null !=fields);
    return new UFTEntityNd(this.entity,this.ufnName,fields,this.links,this.userDefLinks,this.userDefExprs,this.folders,this.isUserDefTable,this.isFilterEntTable,this.isUnionEntTable,this.isUFNOnly);
  }
  public virtual UFTEntityNd setLinks(UFTLinkNds links) {
    SchemaException.ensure(null !=links);
    return new UFTEntityNd(this.entity,this.ufnName,this.fields,links,this.userDefLinks,this.userDefExprs,this.folders,this.isUserDefTable,this.isFilterEntTable,this.isUnionEntTable,this.isUFNOnly);
  }
  public virtual UFTEntityNd setUserDefLinks(UFTUserLinkNds userDefLinks) {
    SchemaException.ensure(null !=userDefLinks);
    return new UFTEntityNd(this.entity,this.ufnName,this.fields,this.links,userDefLinks,this.userDefExprs,this.folders,this.isUserDefTable,this.isFilterEntTable,this.isUnionEntTable,this.isUFNOnly);
  }
  public virtual UFTEntityNd setUserDefExprs(UFExprNds userDefExprs) {
    SchemaException.ensure(null !=userDefExprs);
    return new UFTEntityNd(this.entity,this.ufnName,this.fields,this.links,this.userDefLinks,userDefExprs,this.folders,this.isUserDefTable,this.isFilterEntTable,this.isUnionEntTable,this.isUFNOnly);
  }
  public virtual UFTEntityNd setFolders(UFTFolderNds folders) {
    SchemaException.ensure(null !=folders);
    return new UFTEntityNd(this.entity,this.ufnName,this.fields,this.links,this.userDefLinks,this.userDefExprs,folders,this.isUserDefTable,this.isFilterEntTable,this.isUnionEntTable,this.isUFNOnly);
  }
  public virtual UFTEntityNd setIsUserDefTable(bool isUserDefTable) {
    SchemaException.ensure(true);
    return new UFTEntityNd(this.entity,this.ufnName,this.fields,this.links,this.userDefLinks,this.userDefExprs,this.folders,isUserDefTable,this.isFilterEntTable,this.isUnionEntTable,this.isUFNOnly);
  }
  public virtual UFTEntityNd setIsFilterEntTable(bool isFilterEntTable) {
    SchemaException.ensure(true);
    return new UFTEntityNd(this.entity,this.ufnName,this.fields,this.links,this.userDefLinks,this.userDefExprs,this.folders,this.isUserDefTable,isFilterEntTable,this.isUnionEntTable,this.isUFNOnly);
  }
  public virtual UFTEntityNd setIsUnionEntTable(bool isUnionEntTable) {
    SchemaException.ensure(true);
    return new UFTEntityNd(this.entity,this.ufnName,this.fields,this.links,this.userDefLinks,this.userDefExprs,this.folders,this.isUserDefTable,this.isFilterEntTable,isUnionEntTable,this.isUFNOnly);
  }
  public virtual UFTEntityNd setIsUFNOnly(bool isUFNOnly) {
    SchemaException.ensure(true);
    return new UFTEntityNd(this.entity,this.ufnName,this.fields,this.links,this.userDefLinks,this.userDefExprs,this.folders,this.isUserDefTable,this.isFilterEntTable,this.isUnionEntTable,isUFNOnly);
  }
  /// <summary>
  /// Only a UFTEntityNd argument reaches eq; any other type, and null, gives false.
  /// </summary>
  public override bool Equals(object obj) {
    return obj is UFTEntityNd && (this).eq((UFTEntityNd)obj); }
  /// <summary>
  /// Reference identity is a shortcut to true; otherwise the member comparisons are ANDed in
  /// declaration order and stop at the first mismatch.
  /// </summary>
  public virtual bool eq(UFTEntityNd obj) {
    if (null ==obj) {
      return false; }
    if (this ==obj) {
      return true; }
    return eqEntity(this,obj) && eqUfnName(this,obj) && eqFields(this,obj) && eqLinks(this,obj) && eqUserDefLinks(this,obj) && eqUserDefExprs(this,obj) && eqFolders(this,obj) && eqIsUserDefTable(this,obj) && eqIsFilterEntTable(this,obj) && eqIsUnionEntTable(this,obj) && eqIsUFNOnly(this,obj);
  }
  /// <summary>
  /// Each object helper counts two nulls as equal and null against non-null as unequal, then defers
  /// to the member type's eq; because the entry points keep these members non-null, the null branch
  /// matters in practice only for the name.
  /// </summary>
  private static bool eqEntity(UFTEntityNd o1,UFTEntityNd o2) {
    genrap.odl.intf.types.expr.EntityRef f1=o1.getEntity();
    genrap.odl.intf.types.expr.EntityRef f2=o2.getEntity();
    return null ==f1 ? null ==f2 : f1.eq(f2); }
  /// <summary>
  /// Names compare with string.Equals, an ordinal, case-sensitive comparison, so names that differ
  /// only in case are unequal.
  /// </summary>
  private static bool eqUfnName(UFTEntityNd o1,UFTEntityNd o2) {
    string f1=o1.tryGetUfnName();
    string f2=o2.tryGetUfnName();
    return null ==f1 ? null ==f2 : f1.Equals(f2); }
  private static bool eqFields(UFTEntityNd o1,UFTEntityNd o2) {
    UFTFieldNds f1=o1.getFields();
    UFTFieldNds f2=o2.getFields();
    return null ==f1 ? null ==f2 : f1.eq(f2); }
  private static bool eqLinks(UFTEntityNd o1,UFTEntityNd o2) {
    UFTLinkNds f1=o1.getLinks();
    UFTLinkNds f2=o2.getLinks();
    return null ==f1 ? null ==f2 : f1.eq(f2); }
  private static bool eqUserDefLinks(UFTEntityNd o1,UFTEntityNd o2) {
    UFTUserLinkNds f1=o1.getUserDefLinks();
    UFTUserLinkNds f2=o2.getUserDefLinks();
    return null ==f1 ? null ==f2 : f1.eq(f2); }
  private static bool eqUserDefExprs(UFTEntityNd o1,UFTEntityNd o2) {
    UFExprNds f1=o1.getUserDefExprs();
    UFExprNds f2=o2.getUserDefExprs();
    return null ==f1 ? null ==f2 : f1.eq(f2); }
  private static bool eqFolders(UFTEntityNd o1,UFTEntityNd o2) {
    UFTFolderNds f1=o1.getFolders();
    UFTFolderNds f2=o2.getFolders();
    return null ==f1 ? null ==f2 : f1.eq(f2); }
  /// <summary>
  /// The flag helpers compare plain bool values.
  /// </summary>
  private static bool eqIsUserDefTable(UFTEntityNd o1,UFTEntityNd o2) {
    bool f1=o1.getIsUserDefTable();
    bool f2=o2.getIsUserDefTable();
    return f1==f2; }
  private static bool eqIsFilterEntTable(UFTEntityNd o1,UFTEntityNd o2) {
    bool f1=o1.getIsFilterEntTable();
    bool f2=o2.getIsFilterEntTable();
    return f1==f2; }
  private static bool eqIsUnionEntTable(UFTEntityNd o1,UFTEntityNd o2) {
    bool f1=o1.getIsUnionEntTable();
    bool f2=o2.getIsUnionEntTable();
    return f1==f2; }
  private static bool eqIsUFNOnly(UFTEntityNd o1,UFTEntityNd o2) {
    bool f1=o1.getIsUFNOnly();
    bool f2=o2.getIsUFNOnly();
    return f1==f2; }
  /// <summary>
  /// Writes name=value pairs in declaration order inside braces; collection members go through
  /// append(object), and the name goes through append(string).
  /// </summary>
  public override string ToString() {
    StringBuffer buf=new StringBuffer();
    buf.append("{");
    buf.append("entity=");
    buf.append((object)getEntity());
    buf.append(", ");
    buf.append("ufnName=");
    buf.append(tryGetUfnName());
    buf.append(", ");
    buf.append("fields=");
    buf.append((object)getFields());
    buf.append(", ");
    buf.append("links=");
    buf.append((object)getLinks());
    buf.append(", ");
    buf.append("userDefLinks=");
    buf.append((object)getUserDefLinks());
    buf.append(", ");
    buf.append("userDefExprs=");
    buf.append((object)getUserDefExprs());
    buf.append(", ");
    buf.append("folders=");
    buf.append((object)getFolders());
    buf.append(", ");
    buf.append("isUserDefTable=");
    buf.append(getIsUserDefTable());
    buf.append(", ");
    buf.append("isFilterEntTable=");
    buf.append(getIsFilterEntTable());
    buf.append(", ");
    buf.append("isUnionEntTable=");
    buf.append(getIsUnionEntTable());
    buf.append(", ");
    buf.append("isUFNOnly=");
    buf.append(getIsUFNOnly());
    buf.append("}");
    return buf.ToString();
  }
  /// <summary>
  /// Computed on the first call and kept in hash. Starting from TYPE_HASH, each member's hash plus
  /// its own constant is XORed in, and a null name adds its constant alone.
  /// </summary>
  public override int GetHashCode() {
    if (0==this.hash) {
      int resHash=TYPE_HASH;
      resHash^=entity.GetHashCode()+1672228147;
      resHash^=ufnName!=null ? StringImpl.hashCode(ufnName)+1379224792 : 1379224792;
      resHash^=fields.GetHashCode()+1695795209;
      resHash^=links.GetHashCode()-1602315159;
      resHash^=userDefLinks.GetHashCode()+1423571183;
      resHash^=userDefExprs.GetHashCode()+1417555540;
      resHash^=folders.GetHashCode()+1208046197;
      // Each flag XORs in one of two different constants depending on its value, so flipping any
      // single flag changes the result.
      resHash^=!isUserDefTable ? -1721221967 : 1721221966;
      resHash^=!isFilterEntTable ? -304759382 : 304759381;
      resHash^=!isUnionEntTable ? 255286983 : -255286984;
      resHash^=!isUFNOnly ? 1273771664 : -1273771665;
      // If the XOR chain comes out as 0, TYPE_HASH is stored instead, because 0 marks the hash as
      // not yet computed and would force a new computation on every call.
      this.hash=0==resHash ? TYPE_HASH : resHash; }
    return this.hash;
  }
  [JavaFlags(4227077)]
  [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  public new virtual System.Object MemberwiseClone() {
    ObjectImpl.clone(this);
    return base .MemberwiseClone(); }
}
}
