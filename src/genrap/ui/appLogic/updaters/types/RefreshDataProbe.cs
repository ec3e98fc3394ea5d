/*
 * Bundles a query, a server state, query arguments and a data limit into one value that is
 * compared and hashed as a whole. create and every setter reject null for their field, so all four
 * parts are always present. Each setter copies the other three parts into a new probe. Two probes
 * are equal only when all four parts are equal by their own eq. GetHashCode folds the four part
 * hashes into one value and caches it in hash.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.updaters.types {

public class RefreshDataProbe : ImmObject {
  
  private const int TYPE_HASH = 1939798443;
  
  /// <summary>
  /// 0 means the hash is not computed yet; GetHashCode never stores 0.
  /// </summary>
  private int hash;
  
  private readonly genrap.odl.intf.types.query.RSQuery query;
  
  private readonly genrap.logic.intf.appliers.ServerState serverState;
  
  private readonly genrap.odl.intf.types.query.RSQueryArgs args;
  
  private readonly genrap.odl.intf.types.query.DataLimit limit;
  

  private RefreshDataProbe(genrap.odl.intf.types.query.RSQuery query, genrap.logic.intf.appliers.ServerState serverState, genrap.odl.intf.types.query.RSQueryArgs args, genrap.odl.intf.types.query.DataLimit limit) { hash=0; this.query=query; this.serverState=serverState; this.args=args; this.limit=limit; }

  public static RefreshDataProbe create(genrap.odl.intf.types.query.RSQuery query, genrap.logic.intf.appliers.ServerState serverState, genrap.odl.intf.types.query.RSQueryArgs args, genrap.odl.intf.types.query.DataLimit limit) {
    SchemaException.ensure(query!=null);
    SchemaException.ensure(serverState!=null);
    SchemaException.ensure(args!=null);
    SchemaException.ensure(limit!=null);
    return new RefreshDataProbe(query, serverState, args, limit); }

  public virtual genrap.odl.intf.types.query.RSQuery getQuery() {
    return query; }
  public virtual genrap.logic.intf.appliers.ServerState getServerState() {
    return serverState; }
  public virtual genrap.odl.intf.types.query.RSQueryArgs getArgs() {
    return args; }
  public virtual genrap.odl.intf.types.query.DataLimit getLimit() {
    return limit; }
  /// <summary>
  /// Setters leave this probe untouched and return a copy with one field replaced, so a cached hash
  /// never goes stale.
  /// </summary>
  public virtual RefreshDataProbe setQuery(genrap.odl.intf.types.query.RSQuery query) {
    SchemaException.ensure(query!=null);
    return new RefreshDataProbe(query, serverState, args, limit); }
  public virtual RefreshDataProbe setServerState(genrap.logic.intf.appliers.ServerState serverState) {
    SchemaException.ensure(serverState!=null);
    return new RefreshDataProbe(query, serverState, args, limit); }
  public virtual RefreshDataProbe setArgs(genrap.odl.intf.types.query.RSQueryArgs args) {
    SchemaException.ensure(args!=null);
    return new RefreshDataProbe(query, serverState, args, limit); }
  public virtual RefreshDataProbe setLimit(genrap.odl.intf.types.query.DataLimit limit) {
    SchemaException.ensure(limit!=null);
    return new RefreshDataProbe(query, serverState, args, limit); }
  
  
  public override bool Equals(object obj) { 
    return obj is RefreshDataProbe && eq((RefreshDataProbe)obj);}
  
  public virtual bool eq(RefreshDataProbe obj) {
    if (obj==null) return false;
    if ((object)this==(object)obj) return true;
    // Parts are compared in the order query, server state, args, limit, and the check stops at the
    // first mismatch.
    return eqQuery(this, obj) && eqServerState(this, obj) && eqArgs(this, obj) && eqLimit(this, obj); }
  private static bool eqQuery(RefreshDataProbe o1, RefreshDataProbe o2) {
    genrap.odl.intf.types.query.RSQuery v1=o1.getQuery();
    genrap.odl.intf.types.query.RSQuery v2=o2.getQuery();
    // Two nulls count as equal and a null never equals a non-null; otherwise the query's own eq
    // decides.
    return v1==null ? v2==null : v2!=null && v1.eq(v2); }
  private static bool eqServerState(RefreshDataProbe o1, RefreshDataProbe o2) {
    genrap.logic.intf.appliers.ServerState v1=o1.getServerState();
    genrap.logic.intf.appliers.ServerState v2=o2.getServerState();
    return v1==null ? v2==null : v2!=null && v1.eq(v2); }
  private static bool eqArgs(RefreshDataProbe o1, RefreshDataProbe o2) {
    genrap.odl.intf.types.query.RSQueryArgs v1=o1.getArgs();
    genrap.odl.intf.types.query.RSQueryArgs v2=o2.getArgs();
    return v1==null ? v2==null : v2!=null && v1.eq(v2); }
  private static bool eqLimit(RefreshDataProbe o1, RefreshDataProbe o2) {
    genrap.odl.intf.types.query.DataLimit v1=o1.getLimit();
    genrap.odl.intf.types.query.DataLimit v2=o2.getLimit();
    return v1==null ? v2==null : v2!=null && v1.eq(v2); }
  
  public override string ToString() { 
    java.lang.StringBuffer buf=new java.lang.StringBuffer();
    buf.append("{");
    buf.append("query=");
    buf.append((object)getQuery());
    buf.append(", ");
    buf.append("serverState=");
    buf.append((object)getServerState());
    buf.append(", ");
    buf.append("args=");
    buf.append((object)getArgs());
    buf.append(", ");
    buf.append("limit=");
    buf.append((object)getLimit());
    buf.append("}");
    // Produces text like "{query=..., serverState=..., args=..., limit=...}" from each part's
    // ToString.
    return buf.ToString(); }

  public override int GetHashCode() { 
    if (hash==0) { 
      int h=TYPE_HASH;
      // Each part hash gets its own added constant before XOR, so two parts with the same hash do
      // not cancel each other out.
      h^=query.GetHashCode()+-1597348488;
      h^=serverState.GetHashCode()+-1273315394;
      h^=args.GetHashCode()+-606196179;
      h^=limit.GetHashCode()+-1602316181;
      // If the folded value is 0 it is stored as TYPE_HASH, which keeps 0 free as the
      // not-yet-computed marker.
      hash = h!=0 ? h : TYPE_HASH; }
    return hash; }
  
  public new virtual object MemberwiseClone() { 
    // Shallow copy from object.MemberwiseClone; the four parts and the cached hash are shared with
    // the copy.
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone(); }
}
}
