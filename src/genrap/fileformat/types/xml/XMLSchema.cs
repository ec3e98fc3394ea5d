/*
 * Defines an immutable XML schema value made of an element map, a root name and a target
 * namespace. Values come from create or from the setters, each of which returns a new instance and
 * leaves the original unchanged. Constr builds one field by field through a constructor protocol,
 * and FieldTraverser exposes the same three fields for reading. Both use the same fixed field
 * order: 0 elems, 1 root, 2 targetNamespace. Equality and hashing cover all three fields.
 */
using System.Text;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.xml {

public class XMLSchema : ImmObject {



public virtual XMLSchema setElems(XSDElemMap elems) {
  SchemaException.ensure(elems != null);
  return new XMLSchema(elems, root, targetNamespace);
}

public virtual XMLSchema setRoot(string root) {
  SchemaException.ensure(root != null);
  return new XMLSchema(elems, root, targetNamespace);
}

public virtual XMLSchema setTargetNamespace(string targetNamespace) {
  SchemaException.ensure(targetNamespace != null);
  return new XMLSchema(elems, root, targetNamespace);
}

public override bool Equals(object obj) {
  return obj is XMLSchema && eq((XMLSchema) obj);
}

public virtual bool eq(XMLSchema obj) {
  if(obj == null) return false;
  // Same reference means equal, so the field-by-field comparison is skipped.
  if((object) this == (object) obj) return true;
  return eqElems(this, obj) && eqRoot(this, obj) && eqTargetNamespace(this, obj);
}

private static bool eqElems(XMLSchema o1, XMLSchema o2) {
  XSDElemMap e1 = o1.getElems();
  XSDElemMap e2 = o2.getElems();
  // Null-aware comparison: two nulls count as equal, and one null counts as unequal.
  return (e1 == null ? e2 == null : (e2 != null && e1.eq(e2)));
}

private static bool eqRoot(XMLSchema o1, XMLSchema o2) {
  string r1 = o1.getRoot();
  string r2 = o2.getRoot();
  return (r1 == null ? r2 == null : (r2 != null && r1.Equals(r2)));
}

private static bool eqTargetNamespace(XMLSchema o1, XMLSchema o2) {
  string t1 = o1.getTargetNamespace();
  string t2 = o2.getTargetNamespace();
  return (t1 == null ? t2 == null : (t2 != null && t1.Equals(t2)));
}

public override string ToString() {
  StringBuilder str = new StringBuilder();
  str.Append("{");
  str.Append("elems=");
  str.Append(getElems());
  str.Append(", ");
  str.Append("root=");
  str.Append(getRoot());
  str.Append(", ");
  str.Append("targetNamespace=");
  str.Append(getTargetNamespace());
  str.Append("}");
  return str.ToString();
}
private const int TYPE_HASH = 2111856760;
/// <summary>
/// Zero marks "not computed yet", so the hash is worked out lazily once and then cached.
/// </summary>
private int hash = 0;
public override int GetHashCode() {
  if(hash == 0) {
    int h = TYPE_HASH;
    h ^= elems.GetHashCode() + -1608699020;
    h ^= com.ms.vjsharp.lang.StringImpl.hashCode(root) + -605692366;
    h ^= com.ms.vjsharp.lang.StringImpl.hashCode(targetNamespace) + -1278843014;
    // A combined result of 0 is replaced with TYPE_HASH so the cache is never left at the sentinel
    // and recomputed on every call.
    hash = (h != 0 ? h : TYPE_HASH);
  }
  return hash;
}
public const string TYPE_NAME = "XMLSchema";
public static readonly Schema SCHEMA = new Schema(typeof(XMLSchema));
private readonly XSDElemMap elems;
private readonly string root;
private readonly string targetNamespace;
private XMLSchema(XSDElemMap elems, string root, string targetNamespace) {
  this.elems = elems;
  this.root = root;
  this.targetNamespace = targetNamespace;
}

/// <summary>
/// All three fields must be non-null; the constructor-based path also ends here, so its values are
/// checked the same way.
/// </summary>
public static XMLSchema create(XSDElemMap elems, string root, string targetNamespace) {
  SchemaException.ensure(elems != null);
  SchemaException.ensure(root != null);
  SchemaException.ensure(targetNamespace != null);
  return new XMLSchema(elems, root, targetNamespace);
}

public virtual XSDElemMap getElems() {
  return this.elems;
}

public virtual string getRoot() {
  return this.root;
}

public virtual string getTargetNamespace() {
  return this.targetNamespace;
}

/// <summary>
/// Builds an XMLSchema incrementally. Call nextFieldConstr three times, filling in each returned
/// sub-constructor, then call done, and only then dispose.
/// </summary>
public class Constr {
  public Constr() {
  }

  public virtual UntypedConstr asUntyped() {
    return new UntypedConstr(new FieldConstr(this));
  }

  private class FieldConstr : StructConstr {
    private readonly Constr owner;

    public FieldConstr(Constr owner) {
      this.owner = owner;
    }

    /// <summary>
    /// Finishes the sub-constructor opened by the previous nextFieldConstr call, shown by next - 1,
    /// and stores its value. For example, with next = 2, case 1 turns the root constructor into
    /// rootVal.
    /// </summary>
    private void disposePrevious() {
      switch(owner.next - 1) {
        case -1: {
          break;
        }
        case 0: {
          SchemaException.ensure(owner.elemsConstrOrNull != null);
          owner.elemsVal = owner.elemsConstrOrNull.dispose();
          owner.elemsConstrOrNull = null;
          break;
        }
        case 1: {
          SchemaException.ensure(owner.rootConstrOrNull != null);
          owner.rootVal = owner.rootConstrOrNull.dispose().asString();
          owner.rootConstrOrNull = null;
          break;
        }
        case 2: {
          SchemaException.ensure(owner.targetNamespaceConstrOrNull != null);
          owner.targetNamespaceVal = owner.targetNamespaceConstrOrNull.dispose().asString();
          owner.targetNamespaceConstrOrNull = null;
          break;
        }
        default: {
          throw SchemaException.err();
        }
      }
    }

    public virtual UntypedConstr nextFieldConstr() {
      disposePrevious();
      // Opens the constructor for field next and advances it, after the earlier field has been
      // stored. A fourth call reaches default and throws.
      switch(owner.next++) {
        case 0: {
          owner.elemsConstrOrNull = XSDElemMap.constructor();
          return owner.elemsConstrOrNull.asUntyped();
        }
        case 1: {
          owner.rootConstrOrNull = SimpleConstr.create();
          return new UntypedConstr(owner.rootConstrOrNull);
        }
        case 2: {
          owner.targetNamespaceConstrOrNull = SimpleConstr.create();
          return new UntypedConstr(owner.targetNamespaceConstrOrNull);
        }
        default: {
          throw SchemaException.err();
        }
      }
    }

    /// <summary>
    /// No field of this type is optional, so this always throws, after first storing the previous
    /// field.
    /// </summary>
    public virtual void skipNextOptField() {
      disposePrevious();
      switch(owner.next++) {
        default: {
          throw SchemaException.err();
        }
      }
    }

    /// <summary>
    /// No field has a default, so this always throws.
    /// </summary>
    public virtual void skipNextDefField() {
      switch(owner.next) {
        default: {
          throw SchemaException.err();
        }
      }
    }

    public virtual void done() {
      SchemaException.ensure(!owner.isDone);
      // Requires exactly three fields to have been opened; disposePrevious then stores the last
      // one, targetNamespace, because no later nextFieldConstr call will do it.
      SchemaException.ensure(owner.next == 3);
      disposePrevious();
      owner.isDone = true;
    }
  }


  /// <summary>
  /// Index of the next field to open, from 0 to 3. next - 1 is the field whose sub-constructor is
  /// still pending.
  /// </summary>
  private int next = 0;
  private bool isDone = false;
  private XSDElemMap elemsVal;
  private string rootVal;
  private string targetNamespaceVal;
  private XSDElemMap.Constr elemsConstrOrNull = null;
  private SimpleConstr rootConstrOrNull = null;
  private SimpleConstr targetNamespaceConstrOrNull = null;

  /// <summary>
  /// Only valid after done. create rejects any field value that is still null.
  /// </summary>
  public virtual XMLSchema dispose() {
    SchemaException.ensure(this.isDone);
    return XMLSchema.create(elemsVal, rootVal, targetNamespaceVal);
  }
}

public static Constr constructor() {
  return new Constr();
}



public virtual SchemaTraverser traverser() {
  return new SchemaTraverser(new FieldTraverser(this));
}

private class FieldTraverser : StructTraverser {
  private readonly XMLSchema owner;

  public FieldTraverser(XMLSchema owner) {
    this.owner = owner;
  }

  /// <summary>
  /// Field indexes match the order Constr uses. The string fields are wrapped as simple values, and
  /// elems supplies its own traverser.
  /// </summary>
  public virtual SchemaTraverser tryGetField(int fieldIndex) {
    switch(fieldIndex) {
      case 0: {
        return owner.getElems().traverser();
      }
      case 1: {
        return new SchemaTraverser(SimpleVal.createString(owner.getRoot()));
      }
      case 2: {
        return new SchemaTraverser(SimpleVal.createString(owner.getTargetNamespace()));
      }
      default: {
        throw SchemaException.err();
      }
    }
  }

  /// <summary>
  /// No field has a default value, so every index reports false.
  /// </summary>
  public virtual bool isDefault(int fieldIndex) {
    switch(fieldIndex) {
      default: {
        return false;
      }
    }
  }
}

}
}
