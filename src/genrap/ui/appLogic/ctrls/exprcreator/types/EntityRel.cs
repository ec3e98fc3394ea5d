namespace genrap.ui.appLogic.ctrls.exprcreator.types;

using genrap.odl.intf.types.expr;
using ocean.common;		// Err
using schema.runtime.datatypes;	// ImmObject
using schema.runtime.err;	// SchemaException
using java.lang;		// StringBuffer

/// <summary>
/// Immutable pair of a relation link and the entity it leads to; setters return new instances.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
/// <summary>
/// producer type: ProdType.DEFAULT
/// producer common: ProdCommon.DEFAULT
/// immutable-type.info.tmpl
///
/// Class for ... EntityRel.
/// </summary>
public class EntityRel : ImmObject {
  private const int TYPE_HASH = 1263390102;
  /// <summary>
  /// Lazily cached hash; zero marks it as not yet computed.
  /// </summary>
  private int hash;

  private readonly RelLink link;
  private readonly EntityRef toEntity;

  /// <summary>
  /// Create a new instance witout any argument validation (faster).
  /// Use it if you are sure all arguments are in the correct object domain.
  ///
  /// immutable-type.in.tmpl
  ///
  /// The constructor for ... EntityRel.
  /// </summary>
  private EntityRel(RelLink link, EntityRef toEntity) {
    // No validation here; only create and the setters reject null arguments.
    this.hash = 0;

    this.link = link;
    this.toEntity = toEntity;
  }

  /// <summary>
  /// immutable-type.f-create.declpref.tmpl
  /// </summary>

  /// <summary>
  /// The factory method for ... create.
  /// </summary>
  public static EntityRel create(RelLink link, EntityRef toEntity) {
    SchemaException.ensure(link != null);
    SchemaException.ensure(toEntity != null);

    return new EntityRel(link, toEntity);
  }

  /// <summary>
  /// immutable-type.f-fld-accessor.tmpl
  /// </summary>

  public virtual RelLink getLink() {
    return this.link;
  }

  public virtual EntityRef getToEntity() {
    return this.toEntity;
  }

  /// <summary>
  /// immutable-type.f-fld-setter.tmpl
  /// </summary>

  public virtual EntityRel setLink(RelLink link) {
    SchemaException.ensure(link != null);
    return new EntityRel(link, this.toEntity);
  }

  public virtual EntityRel setToEntity(EntityRef toEntity) {
    SchemaException.ensure(toEntity != null);
    return new EntityRel(this.link, toEntity);
  }

  /// <summary>
  /// immutable-type.f-eq.tmpl
  /// </summary>

  public override bool Equals(object obj) {
    return (obj is EntityRel) && eq((EntityRel) obj);
  }

  public virtual bool eq(EntityRel obj) {
    if (obj == null) {
      return false;
    } else if (this == obj) {
      return true;
    } else {
      // Both parts must match; the link is compared first.
      return eqLink(this, obj) && eqToEntity(this, obj);
    }
  }

  /// <summary>
  /// immutable-type.f-eq-field.tmpl
  /// </summary>
  private static bool eqLink(EntityRel o1, EntityRel o2) {
    RelLink a = o1.getLink();
    RelLink b = o2.getLink();
    return (a == null) ? (b == null) : ((b != null) && a.eq(b));
  }

  /// <summary>
  /// immutable-type.f-eq-field.tmpl
  /// </summary>
  private static bool eqToEntity(EntityRel o1, EntityRel o2) {
    EntityRef a = o1.getToEntity();
    EntityRef b = o2.getToEntity();
    return (a == null) ? (b == null) : ((b != null) && a.eq(b));
  }

  /// <summary>
  /// immutable-type.f-tostring.tmpl
  /// </summary>

  public override string ToString() {
    StringBuffer buf = new StringBuffer();
    buf.append("{");
    buf.append("link=");
    buf.append(getLink());
    buf.append(", ");
    buf.append("toEntity=");
    buf.append(getToEntity());
    buf.append("}");
    return buf.ToString();
  }

  /// <summary>
  /// immutable-type.f-hash.tmpl
  /// </summary>

  public override int GetHashCode() {
    if (this.hash == 0) {
      // The per-field constant keeps link and toEntity from cancelling out when their hashes are
      // equal.
      this.hash = TYPE_HASH ^ (this.link.GetHashCode() + -605876918);

      this.hash ^= this.toEntity.GetHashCode() + 612371342;
      // Zero is reserved for "not cached", so a real zero result is replaced by TYPE_HASH.
      if (this.hash == 0) {
        this.hash = TYPE_HASH;
      }
    }
    return this.hash;
  }
}
