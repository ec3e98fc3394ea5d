/*
 * An immutable value that holds an entity reference, an environment reference, a link path and a
 * boolean domain flag. New instances come only from create, which rejects null references, or from
 * the set methods. Each set method returns a fresh node with one field replaced and leaves the
 * receiver untouched. Equality compares all four fields through their own eq methods. The hash is
 * built from the same four fields on first request and cached on the instance.
 */
namespace genrap.ui.appLogic.ctrls.exprcreator.types;

using genrap.odl.intf.types.expr;
using ocean.common;		// Err
using schema.runtime.datatypes;	// ImmObject
using schema.runtime.err;	// SchemaException
using java.lang;		// StringBuffer

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
/// <summary>
/// producer type: ProdType.DEFAULT
/// producer common: ProdCommon.DEFAULT
/// immutable-type.info.tmpl
///
/// Class for ... EntityRefNode.
/// </summary>
public class EntityRefNode : ImmObject {
  private const int TYPE_HASH = 766617522;
  /// <summary>
  /// Hash cache, where 0 means not yet computed. For this reason a computed value of 0 is swapped
  /// for TYPE_HASH, so the cache is never left looking empty.
  /// </summary>
  private int hash;

  private readonly EntityRef type;
  private readonly EnvRef envRef;
  private readonly LinkPath link;
  private readonly bool domain;

  /// <summary>
  /// Create a new instance witout any argument validation (faster).
  /// Use it if you are sure all arguments are in the correct object domain.
  ///
  /// immutable-type.in.tmpl
  ///
  /// The constructor for ... EntityRefNode.
  /// </summary>
  private EntityRefNode(EntityRef type, EnvRef envRef, LinkPath link, bool domain) {
    // The private constructor does no checking, so every public path into it must validate its
    // arguments first.
    this.hash = 0;

    this.type = type;
    this.envRef = envRef;
    this.link = link;
    this.domain = domain;
  }

  /// <summary>
  /// immutable-type.f-create.declpref.tmpl
  /// </summary>

  /// <summary>
  /// The factory method for ... create.
  /// </summary>
  public static EntityRefNode create(EntityRef type, EnvRef envRef, LinkPath link, bool domain) {
    // Null references are rejected here because GetHashCode calls GetHashCode on type, envRef and
    // link without a null check.
    SchemaException.ensure(type != null);
    SchemaException.ensure(envRef != null);
    SchemaException.ensure(link != null);
    SchemaException.ensure(true); // To ensure pre-conditions.

    return new EntityRefNode(type, envRef, link, domain);
  }

  /// <summary>
  /// immutable-type.f-fld-accessor.tmpl
  /// </summary>

  public virtual EntityRef getType() {
    return this.type;
  }

  public virtual EnvRef getEnvRef() {
    return this.envRef;
  }

  public virtual LinkPath getLink() {
    return this.link;
  }

  public virtual bool getDomain() {
    return this.domain;
  }

  /// <summary>
  /// immutable-type.f-fld-setter.tmpl
  /// </summary>

  public virtual EntityRefNode setType(EntityRef type) {
    // Each setter checks its argument just as create does. It then builds a new node whose hash
    // cache starts at 0, so no stale hash is carried over.
    SchemaException.ensure(type != null);
    return new EntityRefNode(type, this.envRef, this.link, this.domain);
  }

  public virtual EntityRefNode setEnvRef(EnvRef envRef) {
    SchemaException.ensure(envRef != null);
    return new EntityRefNode(this.type, envRef, this.link, this.domain);
  }

  public virtual EntityRefNode setLink(LinkPath link) {
    SchemaException.ensure(link != null);
    return new EntityRefNode(this.type, this.envRef, link, this.domain);
  }

  public virtual EntityRefNode setDomain(bool domain) {
    SchemaException.ensure(true); // To ensure pre-conditions.
    return new EntityRefNode(this.type, this.envRef, this.link, domain);
  }

  /// <summary>
  /// immutable-type.f-eq.tmpl
  /// </summary>

  public override bool Equals(object obj) {
    // A null or foreign object fails the type test, so Equals returns false without calling eq.
    return (obj is EntityRefNode) && eq((EntityRefNode) obj);
  }

  public virtual bool eq(EntityRefNode obj) {
    if (obj == null) {
      return false;
    } else if (this == obj) {
      return true;
    } else {
      // The field comparisons short-circuit, so later fields are not compared once an earlier one
      // differs.
      return eqType(this, obj) && eqEnvRef(this, obj) && eqLink(this, obj) && eqDomain(this, obj);
    }
  }

  /// <summary>
  /// immutable-type.f-eq-field.tmpl
  /// </summary>
  private static bool eqType(EntityRefNode o1, EntityRefNode o2) {
    EntityRef a = o1.getType();
    EntityRef b = o2.getType();
    // This comparison tolerates null on either side: two nulls are equal, and one null is unequal.
    // Only when both are non-null does it call a.eq(b).
    return (a == null) ? (b == null) : ((b != null) && a.eq(b));
  }

  /// <summary>
  /// immutable-type.f-eq-field.tmpl
  /// </summary>
  private static bool eqEnvRef(EntityRefNode o1, EntityRefNode o2) {
    EnvRef a = o1.getEnvRef();
    EnvRef b = o2.getEnvRef();
    return (a == null) ? (b == null) : ((b != null) && a.eq(b));
  }

  /// <summary>
  /// immutable-type.f-eq-field.tmpl
  /// </summary>
  private static bool eqLink(EntityRefNode o1, EntityRefNode o2) {
    LinkPath a = o1.getLink();
    LinkPath b = o2.getLink();
    return (a == null) ? (b == null) : ((b != null) && a.eq(b));
  }

  /// <summary>
  /// immutable-type.f-eq-field.tmpl
  /// </summary>
  private static bool eqDomain(EntityRefNode o1, EntityRefNode o2) {
    bool a = o1.getDomain();
    bool b = o2.getDomain();
    return (a == b);
  }

  /// <summary>
  /// immutable-type.f-tostring.tmpl
  /// </summary>

  public override string ToString() {
    // Produces text shaped like {type=T, envRef=E, link=L, domain=D}, with each part taken from
    // the field's own text form.
    StringBuffer buf = new StringBuffer();
    buf.append("{");
    buf.append("type=");
    buf.append(getType());
    buf.append(", ");
    buf.append("envRef=");
    buf.append(getEnvRef());
    buf.append(", ");
    buf.append("link=");
    buf.append(getLink());
    buf.append(", ");
    buf.append("domain=");
    buf.append(getDomain());
    buf.append("}");
    return buf.ToString();
  }

  /// <summary>
  /// immutable-type.f-hash.tmpl
  /// </summary>

  public override int GetHashCode() {
    if (this.hash == 0) {
      // Each reference field's hash is shifted by its own constant and then XORed in. Because
      // domain XORs in one of two different constants, two nodes that differ only in domain get
      // different hashes.
      this.hash = TYPE_HASH ^ (this.type.GetHashCode() + -605623158);

      this.hash ^= this.envRef.GetHashCode() + 1672265142;

      this.hash ^= this.link.GetHashCode() + -605876918;

      this.hash ^= this.domain ? 1644305940 : -1644305941;
      // This keeps a real result of 0 from being mistaken for the empty cache and recomputed on
      // every call.
      if (this.hash == 0) {
        this.hash = TYPE_HASH;
      }
    }
    return this.hash;
  }
}
