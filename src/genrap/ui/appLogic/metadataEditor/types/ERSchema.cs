/*
 * An immutable value that holds the entity, relationship and function definitions of an ER schema.
 * Instances come only from create, which rejects any null part through SchemaException.ensure.
 * Each set method builds a new instance with one part replaced and leaves this one unchanged. eq
 * compares the three parts in turn through their own eq methods. GetHashCode combines all three
 * part hashes once and caches the result in hash.
 */
using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.ui.appLogic.metadataEditor.types {
  /// <summary>ERSchema with mapping</summary>
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ERSchema : ImmObject {
    /// <summary>
    /// Seed for the hash code. It also replaces a computed hash of zero, so that the cache never
    /// stays at its "not computed" marker.
    /// </summary>
    private const int TYPE_HASH
      = unchecked((int)0x84B634AE);

    /// <summary>
    /// Cached hash code, where 0 means not computed yet. Only GetHashCode writes it, on its first
    /// call; the readonly parts it is derived from are never reassigned afterwards.
    /// </summary>
    private int hash;

    private readonly EntityDefs entities;
    private readonly genrap.odl.intf.types.erschema.RelationshipDefs rels;
    private readonly genrap.odl.intf.types.erschema.FunctionDefs functions;

    /// <summary>
    /// Private, so every instance goes through create or a set method, and each of those checks its
    /// parts for null first.
    /// </summary>
    private ERSchema(
      EntityDefs entities, genrap.odl.intf.types.erschema.RelationshipDefs rels,
      genrap.odl.intf.types.erschema.FunctionDefs functions) {
      this.hash = 0;

      this.entities = entities;
      this.rels = rels;
      this.functions = functions;
    }

    /// <summary>Create an instance of ERSchema</summary>
    public static ERSchema create(
      EntityDefs entities, genrap.odl.intf.types.erschema.RelationshipDefs rels,
      genrap.odl.intf.types.erschema.FunctionDefs functions) {
      // Checks run in order, and the first null part stops construction with the failure raised by
      // SchemaException.ensure.
      SchemaException.ensure(entities != null);
      SchemaException.ensure(rels != null);
      SchemaException.ensure(functions != null);

      return new ERSchema(entities, rels, functions);
    }

    public virtual EntityDefs getEntities() {
      return this.entities;
    }

    public virtual genrap.odl.intf.types.erschema.RelationshipDefs getRels() {
      return this.rels;
    }

    public virtual genrap.odl.intf.types.erschema.FunctionDefs getFunctions() {
      return this.functions;
    }

    /// <summary>Replace part of an instance of ERSchema</summary>
    public virtual ERSchema setEntities(EntityDefs entities) {
      SchemaException.ensure(entities != null);

      // Only the entities part changes. The rels and functions references are shared with this
      // instance, which itself stays as it was.
      return new ERSchema(entities, this.rels, this.functions);
    }

    /// <summary>Replace part of an instance of ERSchema</summary>
    public virtual ERSchema setRels(
      genrap.odl.intf.types.erschema.RelationshipDefs rels) {
      SchemaException.ensure(rels != null);

      return new ERSchema(this.entities, rels, this.functions);
    }

    /// <summary>Replace part of an instance of ERSchema</summary>
    public virtual ERSchema setFunctions(
      genrap.odl.intf.types.erschema.FunctionDefs functions) {
      SchemaException.ensure(functions != null);

      return new ERSchema(this.entities, this.rels, functions);
    }

    public override bool Equals(Object obj) {
      return obj is ERSchema && this.eq((ERSchema)obj);
    }

    public virtual bool eq(ERSchema obj) {
      // A reference-equal argument matches at once. Otherwise the parts are compared in the order
      // entities, rels, functions, and && stops at the first mismatch.
      return obj != null && ((Object)this == (Object)obj
        || eqEntities(this, obj) && eqRels(this, obj)
        && eqFunctions(this, obj));
    }

    /// <summary>Compare a field of two instances of ERSchema</summary>
    private static bool eqEntities(ERSchema o1, ERSchema o2) {
      EntityDefs i1 = o1.getEntities();
      EntityDefs i2 = o2.getEntities();

      // Also handles null parts, matching null only with null, even though create and the set
      // methods never store one.
      return i1 == null ? i2 == null : i2 != null && i1.eq(i2);
    }

    /// <summary>Compare a field of two instances of ERSchema</summary>
    private static bool eqRels(ERSchema o1, ERSchema o2) {
      genrap.odl.intf.types.erschema.RelationshipDefs i1 = o1.getRels();
      genrap.odl.intf.types.erschema.RelationshipDefs i2 = o2.getRels();

      return i1 == null ? i2 == null : i2 != null && i1.eq(i2);
    }

    /// <summary>Compare a field of two instances of ERSchema</summary>
    private static bool eqFunctions(
      ERSchema o1, ERSchema o2) {
      genrap.odl.intf.types.erschema.FunctionDefs i1 = o1.getFunctions();
      genrap.odl.intf.types.erschema.FunctionDefs i2 = o2.getFunctions();

      return i1 == null ? i2 == null : i2 != null && i1.eq(i2);
    }

    public override String ToString() {
      // Produces text such as {entities=E, rels=R, functions=F}, where E, R and F are each part's
      // own string form.
      StringBuffer buf = new StringBuffer();
      buf.append("{");
      buf.append("entities=");
      buf.append(this.getEntities());
      buf.append(", ");
      buf.append("rels=");
      buf.append(this.getRels());
      buf.append(", ");
      buf.append("functions=");
      buf.append(this.getFunctions());
      buf.append("}");
      return buf.ToString();
    }

    public override int GetHashCode() {
      // The hash is computed only while the cache still holds 0, so the three part hashes are
      // combined at most once per instance.
      if (0 == this.hash) {
        int h = TYPE_HASH;

        // Each part hash gets its own constant added before the XOR. Because the constants differ,
        // two parts with equal hashes do not cancel each other out.
        h ^= this.entities.GetHashCode() + 693_468_433;

        h ^= this.rels.GetHashCode() + -605_702_070;

        h ^= this.functions.GetHashCode() + 623_148_107;


        // Zero is the "not computed" marker. Without this swap, a schema whose hash came out as
        // zero would be recomputed on every call.
        this.hash = (0 == h ? TYPE_HASH : h);
      }

      return this.hash;
    }

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][
      JavaFlags(unchecked((int)0x408005))]
    public virtual Object MemberwiseClone() {
      // Passes this to ObjectImpl.clone, then returns the shallow copy from the base
      // MemberwiseClone. The copy shares the part references and the cached hash.
      com.ms.vjsharp.lang.ObjectImpl.clone(this);

      return base.MemberwiseClone();
    }

  }
}
