/*
 * Pairs a non-null string key with a non-null QueryVarExpr; a QueryVarDict stores the item under
 * that key. Changing either part goes through setKey or setExpr, which build a new item, so the
 * hash cached on the first GetHashCode call stays valid. Equality compares the key text and then
 * the expression through its own eq.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.updaters.types {

public class QueryVarItem : ImmObject {
  
  private const int TYPE_HASH = 1843637522;
  
  private int hash;
  
  private readonly string key;
  
  private readonly genrap.odl.intf.types.query.QueryVarExpr expr;
  

  private QueryVarItem(string key, genrap.odl.intf.types.query.QueryVarExpr expr) { hash=0; this.key=key; this.expr=expr; }

  public static QueryVarItem create(string key, genrap.odl.intf.types.query.QueryVarExpr expr) {
    SchemaException.ensure(key!=null);
    SchemaException.ensure(expr!=null);
    return new QueryVarItem(key, expr); }

  public virtual string getKey() {
    return key; }

  public virtual genrap.odl.intf.types.query.QueryVarExpr getExpr() {
    return expr; }
  public virtual QueryVarItem setKey(string key) {
    SchemaException.ensure(key!=null);
    return new QueryVarItem(key, expr); }
  public virtual QueryVarItem setExpr(genrap.odl.intf.types.query.QueryVarExpr expr) {
    SchemaException.ensure(expr!=null);
    return new QueryVarItem(key, expr); }
  
  
  public override bool Equals(object obj) { 
    return obj is QueryVarItem && eq((QueryVarItem)obj);}
  
  public virtual bool eq(QueryVarItem obj) {
    if (obj==null) return false;
    if ((object)this==(object)obj) return true;
    // The key is compared first, and expr.eq is called only when the keys match.
    return eqKey(this, obj) && eqExpr(this, obj); }
  private static bool eqKey(QueryVarItem o1, QueryVarItem o2) {
    string v1=o1.getKey();
    string v2=o2.getKey();
    return v1==null ? v2==null : v2!=null && v1.Equals(v2); }
  private static bool eqExpr(QueryVarItem o1, QueryVarItem o2) {
    genrap.odl.intf.types.query.QueryVarExpr v1=o1.getExpr();
    genrap.odl.intf.types.query.QueryVarExpr v2=o2.getExpr();
    return v1==null ? v2==null : v2!=null && v1.eq(v2); }
  
  public override string ToString() { 
    java.lang.StringBuffer buf=new java.lang.StringBuffer();
    buf.append("{");
    buf.append("key=");
    buf.append(getKey());
    buf.append(", ");
    buf.append("expr=");
    buf.append((object)getExpr());
    buf.append("}");
    return buf.ToString(); }

  public override int GetHashCode() { 
    if (hash==0) { 
      int h=TYPE_HASH;
      // Each field's hash is shifted by its own constant before XOR, so two fields with the same
      // hash do not cancel to zero as a bare x^x would.
      h^=com.ms.vjsharp.lang.StringImpl.hashCode(key)+1227380495;
      h^=expr.GetHashCode()+-606070971;
      // A result of 0 is replaced by TYPE_HASH so that 0 keeps meaning "not computed yet" in the
      // hash field.
      hash = h!=0 ? h : TYPE_HASH; }
    return hash; }
  
  public new virtual object MemberwiseClone() { 
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone(); }
}
}
