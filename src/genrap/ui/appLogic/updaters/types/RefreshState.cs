/*
 * Records a refresh as an integer step together with a CancelState and a QueryState, all held in
 * readonly fields. step may be any int, while cancel and query must be non-null, both in create
 * and in their setters. Equality checks step, then cancel, then query. The hash mixes the same
 * three fields and is cached.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.updaters.types {

public class RefreshState : ImmObject {
  
  private const int TYPE_HASH = 107030166;
  
  private int hash;
  
  private readonly int step;
  
  private readonly CancelState cancel;
  
  private readonly QueryState query;
  

  private RefreshState(int step, CancelState cancel, QueryState query) { hash=0; this.step=step; this.cancel=cancel; this.query=query; }

  public static RefreshState create(int step, CancelState cancel, QueryState query) {
    // The true argument sets no condition, so any int, including a negative one, is accepted as
    // step.
    SchemaException.ensure(true);
    SchemaException.ensure(cancel!=null);
    SchemaException.ensure(query!=null);
    return new RefreshState(step, cancel, query); }

  public virtual int getStep() {
    return step; }
  public virtual CancelState getCancel() {
    return cancel; }
  public virtual QueryState getQuery() {
    return query; }
  /// <summary>
  /// Returns a new state with only step changed, which keeps the cached hash of this instance
  /// correct.
  /// </summary>
  public virtual RefreshState setStep(int step) {
    SchemaException.ensure(true);
    return new RefreshState(step, cancel, query); }
  public virtual RefreshState setCancel(CancelState cancel) {
    SchemaException.ensure(cancel!=null);
    return new RefreshState(step, cancel, query); }
  public virtual RefreshState setQuery(QueryState query) {
    SchemaException.ensure(query!=null);
    return new RefreshState(step, cancel, query); }
  
  
  public override bool Equals(object obj) { 
    return obj is RefreshState && eq((RefreshState)obj);}
  
  public virtual bool eq(RefreshState obj) {
    if (obj==null) return false;
    if ((object)this==(object)obj) return true;
    return eqStep(this, obj) && eqCancel(this, obj) && eqQuery(this, obj); }
  private static bool eqStep(RefreshState o1, RefreshState o2) {
    int v1=o1.getStep();
    int v2=o2.getStep();
    return v1==v2; }
  private static bool eqCancel(RefreshState o1, RefreshState o2) {
    CancelState v1=o1.getCancel();
    CancelState v2=o2.getCancel();
    return v1==null ? v2==null : v2!=null && v1.eq(v2); }
  private static bool eqQuery(RefreshState o1, RefreshState o2) {
    QueryState v1=o1.getQuery();
    QueryState v2=o2.getQuery();
    return v1==null ? v2==null : v2!=null && v1.eq(v2); }
  
  public override string ToString() { 
    java.lang.StringBuffer buf=new java.lang.StringBuffer();
    buf.append("{");
    buf.append("step=");
    buf.append(getStep());
    buf.append(", ");
    buf.append("cancel=");
    buf.append((object)getCancel());
    buf.append(", ");
    buf.append("query=");
    buf.append((object)getQuery());
    buf.append("}");
    return buf.ToString(); }

  public override int GetHashCode() { 
    if (hash==0) { 
      int h=TYPE_HASH;
      // step enters the hash directly plus a fixed offset, so steps 0 and 1 contribute offset and
      // offset+1 before the XOR.
      h^=step+-605658084;
      h^=cancel.GetHashCode()+1602779082;
      h^=query.GetHashCode()+-1597348488;
      // A 0 result is stored as TYPE_HASH, so the field never holds 0 after computation and later
      // calls return it directly.
      hash = h!=0 ? h : TYPE_HASH; }
    return hash; }
  
  public new virtual object MemberwiseClone() { 
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone(); }
}
}
