/*
 * Represents the eight XML simple value kinds (string, date, time, dateTime, decimal, boolean,
 * integer, unknownVariant) as an integer variant 0–7. Each kind has exactly one shared instance,
 * returned by its create method. The constructor protocol and the traverser convert between a
 * variant and its textual name. The names match ToString, so a value can be written out by name
 * and read back to the same instance.
 */
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.xml {

public class XMLType : ImmObject {

/// <summary>
/// The private constructor is only called here, so these eight singletons are the only instances
/// and every variant lies in 0–7.
/// </summary>
private static readonly XMLType CONST_STRING = new XMLType(0);
private static readonly XMLType CONST_DATE = new XMLType(1);
private static readonly XMLType CONST_TIME = new XMLType(2);
private static readonly XMLType CONST_DATETIME = new XMLType(3);
private static readonly XMLType CONST_DECIMAL = new XMLType(4);
private static readonly XMLType CONST_BOOLEAN = new XMLType(5);
private static readonly XMLType CONST_INTEGER = new XMLType(6);
private static readonly XMLType CONST_UNKNOWNVARIANT = new XMLType(7);

public static XMLType createString() {
  return CONST_STRING;
}

public static XMLType createDate() {
  return CONST_DATE;
}

public static XMLType createTime() {
  return CONST_TIME;
}

public static XMLType createDateTime() {
  return CONST_DATETIME;
}

public static XMLType createDecimal() {
  return CONST_DECIMAL;
}

public static XMLType createBoolean() {
  return CONST_BOOLEAN;
}

public static XMLType createInteger() {
  return CONST_INTEGER;
}

public static XMLType createUnknownVariant() {
  return CONST_UNKNOWNVARIANT;
}

/// <summary>
/// Returns when the variant is one of the eight known kinds and throws otherwise. With only the
/// singletons in existence, it returns normally.
/// </summary>
public virtual void match() {
  if(isString()) return;
  if(isDate()) return;
  if(isTime()) return;
  if(isDateTime()) return;
  if(isDecimal()) return;
  if(isBoolean()) return;
  if(isInteger()) return;
  if(isUnknownVariant()) return;
  throw Err.errM(this);
}

public virtual bool isString() {
  return this.variant == 0;
}

public virtual bool isDate() {
  return this.variant == 1;
}

public virtual bool isTime() {
  return this.variant == 2;
}

public virtual bool isDateTime() {
  return this.variant == 3;
}

public virtual bool isDecimal() {
  return this.variant == 4;
}

public virtual bool isBoolean() {
  return this.variant == 5;
}

public virtual bool isInteger() {
  return this.variant == 6;
}

public virtual bool isUnknownVariant() {
  return this.variant == 7;
}



/// <summary>
/// Builds an XMLType from a variant name. Call untypedVariantConstr once, then done, then dispose.
/// </summary>
public class Constr {
  public Constr() {
  }

  public virtual UntypedConstr asUntyped() {
    return new UntypedConstr(new VariantChoiceConstr(this));
  }

  private class VariantChoiceConstr : VariantConstr {
    private readonly Constr owner;

    public VariantChoiceConstr(Constr owner) {
      this.owner = owner;
    }

    /// <summary>
    /// No variant carries a payload, so a typed variant is never accepted.
    /// </summary>
    public virtual UntypedConstr typedVariantConstr(string variantName) {
      throw SchemaException.err();
    }

    public virtual void untypedVariantConstr(string variantName) {
      // A variant may be chosen only once per constructor.
      SchemaException.ensure(owner.chosen == -1);
      // Names are matched exactly and are case-sensitive. For example, "dateTime" selects 3, while
      // "datetime" throws.
      if(variantName.Equals("string")) {
        owner.chosen = 0;
      } else if(variantName.Equals("date")) {
        owner.chosen = 1;
      } else if(variantName.Equals("time")) {
        owner.chosen = 2;
      } else if(variantName.Equals("dateTime")) {
        owner.chosen = 3;
      } else if(variantName.Equals("decimal")) {
        owner.chosen = 4;
      } else if(variantName.Equals("boolean")) {
        owner.chosen = 5;
      } else if(variantName.Equals("integer")) {
        owner.chosen = 6;
      } else if(variantName.Equals("unknownVariant")) {
        owner.chosen = 7;
      } else {
        throw SchemaException.err();
      }
    }

    public virtual void done() {
      // Blocks a second done. If no variant was chosen, chosen stays -1 and the default branch
      // throws.
      SchemaException.ensure(owner.resultOrNull == null);
      switch(owner.chosen) {
        case 0: {
          owner.resultOrNull = XMLType.createString();
          break;
        }
        case 1: {
          owner.resultOrNull = XMLType.createDate();
          break;
        }
        case 2: {
          owner.resultOrNull = XMLType.createTime();
          break;
        }
        case 3: {
          owner.resultOrNull = XMLType.createDateTime();
          break;
        }
        case 4: {
          owner.resultOrNull = XMLType.createDecimal();
          break;
        }
        case 5: {
          owner.resultOrNull = XMLType.createBoolean();
          break;
        }
        case 6: {
          owner.resultOrNull = XMLType.createInteger();
          break;
        }
        case 7: {
          owner.resultOrNull = XMLType.createUnknownVariant();
          break;
        }
        default: {
          throw SchemaException.err();
        }
      }
    }
  }

  private int chosen = -1;
  private XMLType resultOrNull = null;

  /// <summary>
  /// Fails unless done has produced a result; the result is the shared singleton for that variant.
  /// </summary>
  public virtual XMLType dispose() {
    SchemaException.ensure(this.resultOrNull != null);
    return this.resultOrNull;
  }
}

public static Constr constructor() {
  return new Constr();
}

public override string ToString() {
  if(isString()) {
    return "string";
  } else if(isDate()) {
    return "date";
  } else if(isTime()) {
    return "time";
  } else if(isDateTime()) {
    return "dateTime";
  } else if(isDecimal()) {
    return "decimal";
  } else if(isBoolean()) {
    return "boolean";
  } else if(isInteger()) {
    return "integer";
  } else if(isUnknownVariant()) {
    return "unknownVariant";
  }
  throw SchemaException.err();
}

/// <summary>
/// Compares variants only. Because instances are singletons, this agrees with reference equality.
/// </summary>
public virtual bool eq(XMLType obj) {
  if(obj == null) return false;
  return (this.variant == obj.variant);
}

public override bool Equals(object obj) {
  return obj is XMLType && eq((XMLType) obj);
}

private const int TYPE_HASH = -1226800175;

public override int GetHashCode() {
  // Addition binds tighter than ^, so the form is (v * (v - 79) + 1601) ^ TYPE_HASH. For example,
  // string (v = 0) gives 1601 ^ TYPE_HASH and time (v = 2) gives 1447 ^ TYPE_HASH. This yields a
  // distinct hash for each of the eight variants.
  int h = this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
  return h;
}
private readonly int variant;
public const string TYPE_NAME = "XMLType";
public static readonly Schema SCHEMA = new Schema(typeof(XMLType));

private XMLType(int variant) {
  this.variant = variant;
}



public virtual SchemaTraverser traverser() {
  return new SchemaTraverser(new VariantNameTraverser(this));
}

private class VariantNameTraverser : VariantTraverser {
  private readonly XMLType owner;

  public VariantNameTraverser(XMLType owner) {
    this.owner = owner;
  }

  /// <summary>
  /// Variants carry no value, so there is nothing to traverse beyond the name.
  /// </summary>
  public virtual SchemaTraverser tryGetValue() {
    return null;
  }

  /// <summary>
  /// Returns the same names that untypedVariantConstr accepts, so traversal output can be rebuilt
  /// by Constr.
  /// </summary>
  public virtual string getVariantName() {
    if(owner.isString()) {
      return "string";
    } else if(owner.isDate()) {
      return "date";
    } else if(owner.isTime()) {
      return "time";
    } else if(owner.isDateTime()) {
      return "dateTime";
    } else if(owner.isDecimal()) {
      return "decimal";
    } else if(owner.isBoolean()) {
      return "boolean";
    } else if(owner.isInteger()) {
      return "integer";
    } else if(owner.isUnknownVariant()) {
      return "unknownVariant";
    }
    throw SchemaException.err();
  }
}

}
}
