namespace genrap.ui.appLogic.ctrls.exprcreator.types;

using System;
using ocean.common;		// Err
using schema.runtime.@internal.datatypes;	// ObjectArray
using schema.runtime.datatypes;	// ImmObject
using schema.runtime.err;	// SchemaException
using java.lang;		// StringBuffer

/// <summary>
/// Immutable list of EntityRel; every change returns a new wrapper around the array that the
/// underlying ObjectArray operation returns.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
/// <summary>
/// producer type: ProdType.DEFAULT
/// producer common: ProdCommon.DEFAULT
/// immutable-type.info.tmpl
///
/// Class for ... EntityRelArray.
/// </summary>
public class EntityRelArray : ImmObject {
  public static readonly EntityRelArray EMPTY = new EntityRelArray();
  private readonly ObjectArray arr;

  /// <summary>
  /// Create a new instance witout any argument validation (faster).
  /// Use it if you are sure all arguments are in the correct object domain.
  ///
  /// immutable-type.in.tmpl
  ///
  /// The constructor for ... EntityRelArray.
  /// </summary>
  private EntityRelArray(ObjectArray arr) {
    // The array is stored as given; the public paths only pass arrays built from non-null
    // EntityRel elements.
    this.arr = arr;
  }

  /// <summary>
  /// immutable-type.f-create.declpref.tmpl
  /// </summary>

  /// <summary>
  /// The base constructor for ... EntityRelArray.
  /// </summary>
  public EntityRelArray() : this(ObjectArray.ZERO) {
  }

  /// <summary>
  /// immutable-type.f-eq.tmpl
  /// </summary>

  public virtual bool eq(EntityRelArray obj) {
    // Throws when obj is null, unlike eq in the other types; Equals avoids that through its type
    // test.
    return arr.Equals(obj.arr);
  }

  public override bool Equals(object obj) {
    return (obj is EntityRelArray) && eq((EntityRelArray) obj);
  }

  /// <summary>
  /// immutable-type.f-size.tmpl
  /// </summary>

  public virtual int size() {
    return arr.size();
  }

  /// <summary>
  /// immutable-type.f-add.tmpl
  /// </summary>

  public virtual EntityRelArray add(EntityRel elem) {
    SchemaException.ensure(elem != null);
    // Null elements are rejected so that get and ToString never meet a null entry.
    return new EntityRelArray(arr.add(elem));
  }

  /// <summary>
  /// immutable-type.f-put.tmpl
  /// </summary>

  public virtual EntityRelArray put(int i, EntityRel elem) {
    SchemaException.ensure(elem != null);
    return new EntityRelArray(arr.put(i, elem));
  }

  /// <summary>
  /// immutable-type.f-insert.tmpl
  /// </summary>

  public virtual EntityRelArray insert(int pos, EntityRel elem) {
    SchemaException.ensure(elem != null);
    return new EntityRelArray(arr.insert(pos, elem));
  }

  /// <summary>
  /// immutable-type.f-remove.tmpl
  /// </summary>

  public virtual EntityRelArray remove(int index) {
    return new EntityRelArray(arr.remove(index));
  }

  /// <summary>
  /// immutable-type.f-move.tmpl
  /// </summary>

  public virtual EntityRelArray move(int oldpos, int newpos) {
    return new EntityRelArray(arr.move(oldpos, newpos));
  }

  /// <summary>
  /// immutable-type.f-concat.tmpl
  /// </summary>

  public virtual EntityRelArray concat(EntityRelArray obj) {
    // Appends one element at a time, so a list of n elements builds n intermediate arrays; this
    // list itself is not changed.
    EntityRelArray arr1 = this;
    for (int i = 0; i < obj.size(); ++i) {
      arr1 = arr1.add(obj.get(i));
    }
    return arr1;
  }

  /// <summary>
  /// immutable-type.f-get.tmpl
  /// </summary>

  public virtual EntityRel get(int ix) {
    // The cast holds because add, put and insert only accept EntityRel.
    return (EntityRel) arr.get(ix);
  }

  /// <summary>
  /// immutable-type.f-find.tmpl
  /// </summary>
  public virtual int find(EntityRel elem) {
    return arr.find(elem);
  }

  /// <summary>
  /// immutable-type.f-tostring.tmpl
  /// </summary>

  public override string ToString() {
    StringBuffer buf = new StringBuffer();
    buf.append("[");
    for (int i = 0, n = size(); i < n; ++i) {
      buf.append(get(i));
      // Puts a separator only between elements, so an empty list prints "[]" and one element
      // prints "[x]".
      if (i < n - 1) {
	buf.append(", ");
      }
    }
    buf.append("]");
    return buf.ToString();
  }

  /// <summary>
  /// immutable-type.f-hash.tmpl
  /// </summary>

  public override int GetHashCode() {
    // Equal lists give equal hashes because both eq and the hash go through the same ObjectArray.
    return arr.GetHashCode();
  }
}
