/*
 * Holds QueryVarItem values in an ObjectRecord, keyed by each item's own key. put and remove
 * return a new dictionary built on the record they produce, and leave this one as it is. Equality,
 * hashing and ToString all walk the record's entries through its iterator. The hash is cached in a
 * field once it is computed. EMPTY wraps ObjectRecord.ZERO and is what create hands out, so
 * dictionaries start from it and grow through put.
 */
using java.util;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.ui.appLogic.updaters.types {

public class QueryVarDict : ImmObject {
  
  public static readonly QueryVarDict EMPTY = new QueryVarDict();
  
  private const int TYPE_HASH = 1843477941;
  
  private readonly ObjectRecord map;
  
  /// <summary>
  /// Cached hash; 0 means not yet computed, and GetHashCode never stores 0 here.
  /// </summary>
  private int hash;

  private QueryVarDict(ObjectRecord map) { hash=0; this.map=map; }

  private QueryVarDict() : this(ObjectRecord.ZERO) { }

  public static QueryVarDict create() { return EMPTY; }

  public virtual bool eq(QueryVarDict obj) {
    QueryVarDict o1=this;
    if (obj==null) return false;
    if ((object)this==(object)obj) return true;
    // With equal sizes, finding every entry of this under the same key in obj means the key sets
    // match, so no reverse pass is needed.
    if (map.size()!=obj.map.size()) return false;
    { Iterator eachImplIter = map.iterator();
      while (eachImplIter.hasNext()) { 
        object obj2 = ((ObjectRecord.Entry)eachImplIter.next()).value;
        QueryVarItem o3 = castElem(obj2);
        QueryVarItem o4 = obj.tryGet(o1.getKey(o3));
        if (o4==null) return false;
        if (!eqElem(o3, o4)) return false;
      }
    }          
    return true; }
  
  private static bool eqElem(QueryVarItem o1, QueryVarItem o2) {
    return o1==null ? o2==null : o2!=null && o1.eq(o2); }
  
  public override bool Equals(object obj) { 
    return obj is QueryVarDict && eq((QueryVarDict)obj); }
  
  public virtual bool hasKey(string key) {
    return map.hasField(key); }

  private static QueryVarItem castElem(object obj) {
    QueryVarItem res=((QueryVarItem)obj);
    return res; }

  public virtual QueryVarItem tryGet(string key) {
    return (QueryVarItem)map.get(key); }
    
  public virtual QueryVarItem[] getAll() { 
    int length=map.size();
    QueryVarItem[] res = new QueryVarItem[length];
    int i=0;
    { Iterator eachImplIter = map.iterator();
      while (eachImplIter.hasNext()) { 
        object obj = ((ObjectRecord.Entry)eachImplIter.next()).value;
        res[i++]=(castElem(obj));
      }
    }          
    return res; }
  
  public virtual int size() {
    return map.size(); }

  public virtual QueryVarDict put(QueryVarItem elem) {
    QueryVarDict o1=this;
    // The item's key becomes the record key, so a null item or a null key fails here before
    // anything is stored.
    SchemaException.ensure(elem!=null && o1.getKey(elem)!=null);
    return new QueryVarDict(map.put(o1.getKey(elem), elem)); }

  private string getKey(QueryVarItem elem) {
    return elem.getKey(); }
    
  public virtual QueryVarDict remove(string key) {
    SchemaException.ensure(key!=null);
    return new QueryVarDict(map.removeKey(key)); }
  
  public override string ToString() { 
    QueryVarItem[] items = getAll();
    java.lang.StringBuffer res=new java.lang.StringBuffer();
    res.append("[");
    for (int i=0; i<items.Length; i++) {
      res.append((object)items[i]);
      // Separators go only between items: two items give "[a, b]" and an empty dictionary gives
      // "[]".
      if (i<size()-1) res.append(", ");
    }
    res.append("]");
    return res.ToString(); }

  public override int GetHashCode() {
    // XOR of item hashes does not depend on iteration order, so equal dictionaries hash alike; an
    // empty one folds to 0 and is stored as TYPE_HASH.
    if (hash==0) { 
      int h=hash;
      { Iterator eachImplIter = map.iterator();
        while (eachImplIter.hasNext()) { 
          object obj = ((ObjectRecord.Entry)eachImplIter.next()).value;
          { int c=h;
            object e=obj;
            h=c^(((!(e is string))? (e.GetHashCode()) : com.ms.vjsharp.lang.StringImpl.hashCode((string)e)));
          }
        }
      }          
      hash = h!=0 ? h : TYPE_HASH; }
    return hash; }

  public new virtual object MemberwiseClone() { 
    // Returns a shallow copy from object.MemberwiseClone, which also carries over the cached hash.
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone(); }
}
}
