/*
 * Immutable pair of an EntityRef and an EnvRef. create rejects null parts, and the two setters
 * return a new instance with one part replaced after the same check, so neither field is ever null
 * once built. Equality compares both parts with their own eq methods, and the hash is built from
 * both on first use and then cached.
 */
namespace genrap.manip.impl.types{

/**
 * <pre>
 * * import genrap.odl.intf.types.expr.*
 * * value class EntityInfo :
 * *    entity: EntityRef
 * *    envRef: EnvRef
 * </pre>
 */
public class EntityInfo : schema.runtime.datatypes.ImmObject
{
    private const int TYPE_HASH = 510127953;
    /// <summary>
    /// Cached hash; zero means it has not been computed yet, so GetHashCode never stores zero.
    /// </summary>
    private int hash;



    /** <pre>
     ** entity: EntityRef
     * </pre>
     */
    private readonly genrap.odl.intf.types.expr.EntityRef entity;
    /** <pre>
     ** envRef: EnvRef
     * </pre>
     */
    private readonly genrap.odl.intf.types.expr.EnvRef envRef;

    /// <summary>
    /// Does no checks; create and the setters validate before calling it.
    /// </summary>
    private EntityInfo(genrap.odl.intf.types.expr.EntityRef entity, genrap.odl.intf.types.expr.EnvRef envRef) {
      hash = 0;
      this.entity = entity;
      this.envRef = envRef;
    }

    /** <pre>
     ** value class EntityInfo :
     **    entity: EntityRef
     **    envRef: EnvRef
     * </pre>
     */
    public static EntityInfo create(genrap.odl.intf.types.expr.EntityRef entity, genrap.odl.intf.types.expr.EnvRef envRef) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      schema.runtime.err.SchemaException.ensure(envRef != null);
      return new EntityInfo(entity, envRef);
    }


    /** <pre>
     ** entity: EntityRef
     * </pre>
     */
    public virtual genrap.odl.intf.types.expr.EntityRef getEntity() {
      return entity;
    }
    /** <pre>
     ** envRef: EnvRef
     * </pre>
     */
    public virtual genrap.odl.intf.types.expr.EnvRef getEnvRef() {
      return envRef;
    }

    /** <pre>
     ** entity: EntityRef
     * </pre>
     */
    public virtual EntityInfo setEntity(genrap.odl.intf.types.expr.EntityRef entity) {
      // Returns a new EntityInfo that shares the current envRef; this instance is left as it is.
      schema.runtime.err.SchemaException.ensure(entity != null);
      return new EntityInfo(entity, envRef);
    }
    /** <pre>
     ** envRef: EnvRef
     * </pre>
     */
    public virtual EntityInfo setEnvRef(genrap.odl.intf.types.expr.EnvRef envRef) {
      // Returns a new EntityInfo that shares the current entity.
      schema.runtime.err.SchemaException.ensure(envRef != null);
      return new EntityInfo(entity, envRef);
    }

    public override bool Equals(object obj) {
      return obj is EntityInfo && eq((EntityInfo)obj);
    }

    /** <pre>
     ** value class EntityInfo :
     **    entity: EntityRef
     **    envRef: EnvRef
     * </pre>
     */
    public virtual bool eq(EntityInfo obj) {
      if(obj == null) {
        return false;
      }
      if (this == obj) {
        return true; // (speed-up comparison)
      }
      // Short-circuits: the envRefs are compared only when the entities are equal.
      return eqEntity(this,obj) && eqEnvRef(this,obj);
    }
    private static bool eqEntity(EntityInfo o1, EntityInfo o2) {
      genrap.odl.intf.types.expr.EntityRef e1 = o1.getEntity();
      genrap.odl.intf.types.expr.EntityRef e2 = o2.getEntity();
      // Two nulls count as equal and a single null as unequal; otherwise EntityRef.eq decides.
      return e1 == null ? e2 == null : e2 != null && e1.eq(e2);
    }
    private static bool eqEnvRef(EntityInfo o1, EntityInfo o2) {
      genrap.odl.intf.types.expr.EnvRef r1 = o1.getEnvRef();
      genrap.odl.intf.types.expr.EnvRef r2 = o2.getEnvRef();
      return r1 == null ? r2 == null : r2 != null && r1.eq(r2);
    }

    /** <pre>
     ** value class EntityInfo :
     **    entity: EntityRef
     **    envRef: EnvRef
     * </pre>
     */
    public override string ToString() {
      // Renders as {entity=..., envRef=...} from each part's own text.
      java.lang.StringBuffer buf = new java.lang.StringBuffer();
      buf.append("{");
      buf.append("entity=");
      buf.append(getEntity());
      buf.append(", ");
      buf.append("envRef=");
      buf.append(getEnvRef());
      buf.append("}");
      return buf.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each part's hash gets its own added constant before the XOR; both parts are non-null, so
        // these calls need no null check.
        h ^= this.entity.GetHashCode()+1672228147;
        h ^= this.envRef.GetHashCode()+1672265142;
        hash = h != 0 ? h : TYPE_HASH; // (avoid computing as 0)
      }
      return hash;
    }
}
}
