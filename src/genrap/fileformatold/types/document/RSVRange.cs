/*
 * Holds an immutable range made of three RSVRangeValue parts, min, max and unit, and lets the
 * schema runtime read and build it field by field. The private constructor is reached through
 * create and the set methods, and each of them rejects null. The set methods return a new object
 * and leave the current one unchanged. FieldsTraverser exposes the parts as indices 0, 1 and 2 for
 * reading. Constr and its FieldsConstr build a range in the same order: each nextFieldConstr call
 * finishes the field begun before it, done finishes the last one, and dispose then calls create.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using System;
using System.ComponentModel;
namespace genrap.fileformatold.types.document
{
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RSVRange : ImmObject {
  public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSVRange));
  public const String TYPE_NAME = "RSVRange";
  private const int TYPE_HASH = 70755336;
  /// <summary>
  /// Cached hash code where zero means not yet computed, which is why GetHashCode never stores
  /// zero.
  /// </summary>
  private int hash;
  private readonly RSVRangeValue min;
  private readonly RSVRangeValue max;
  private readonly RSVRangeValue unit;
  private RSVRange(RSVRangeValue min, RSVRangeValue max, RSVRangeValue unit) {
    hash = 0;
    this.min = min;
    this.max = max;
    this.unit = unit;
  }
  
  /// <summary>
  /// SchemaException.ensure rejects each null part, so the getters and GetHashCode can use the
  /// fields without null checks.
  /// </summary>
  public static RSVRange create(RSVRangeValue min, RSVRangeValue max, RSVRangeValue unit) {
    SchemaException.ensure(min != null);
    SchemaException.ensure(max != null);
    SchemaException.ensure(unit != null);
    return new RSVRange(min, max, unit);
  }
  
  public virtual RSVRangeValue getMin() {
    return min;
  }
  
  public virtual RSVRangeValue getMax() {
    return max;
  }
  
  public virtual RSVRangeValue getUnit() {
    return unit;
  }
  
  /// <summary>
  /// Returns a copy with min replaced and leaves the receiver untouched, so callers must keep the
  /// result; setMax and setUnit work the same way.
  /// </summary>
  public virtual RSVRange setMin(RSVRangeValue min) {
    SchemaException.ensure(min != null);
    return new RSVRange(min, max, unit);
  }
  
  public virtual RSVRange setMax(RSVRangeValue max) {
    SchemaException.ensure(max != null);
    return new RSVRange(min, max, unit);
  }
  
  public virtual RSVRange setUnit(RSVRangeValue unit) {
    SchemaException.ensure(unit != null);
    return new RSVRange(min, max, unit);
  }
  
  public override bool Equals(Object obj) {
    return ((obj is RSVRange) && eq((RSVRange)(obj)));
  }
  
  /// <summary>
  /// Reference equality skips the field checks; otherwise the three parts are compared with
  /// RSVRangeValue.eq, stopping at the first mismatch.
  /// </summary>
  public virtual bool eq(RSVRange obj) {
    if (obj == null) {
      return false;
    }
    if (this == obj) {
      return true;
    }
    return eqMin(this, obj) && eqMax(this, obj) && eqUnit(this, obj);
  }
  
  /// <summary>
  /// Two null parts count as equal and a single null part as unequal before delegating to eq; eqMax
  /// and eqUnit follow the same pattern.
  /// </summary>
  private static bool eqMin(RSVRange o1, RSVRange o2) {
    RSVRangeValue v1 = o1.getMin();
    RSVRangeValue v2 = o2.getMin();
    if (v1 == null) {
      return (v2 == null);
    } else {
      return v2 != null && v1.eq(v2);
    }
  }
  
  private static bool eqMax(RSVRange o1, RSVRange o2) {
    RSVRangeValue v1 = o1.getMax();
    RSVRangeValue v2 = o2.getMax();
    if (v1 == null) {
      return (v2 == null);
    } else {
      return v2 != null && v1.eq(v2);
    }
  }
  
  private static bool eqUnit(RSVRange o1, RSVRange o2) {
    RSVRangeValue v1 = o1.getUnit();
    RSVRangeValue v2 = o2.getUnit();
    if (v1 == null) {
      return (v2 == null);
    } else {
      return v2 != null && v1.eq(v2);
    }
  }
  
  public override String ToString() {
    java.lang.StringBuffer buff = new java.lang.StringBuffer();
    buff.append("{");
    buff.append("min=");
    buff.append((Object)getMin());
    buff.append(", ");
    buff.append("max=");
    buff.append((Object)getMax());
    buff.append(", ");
    buff.append("unit=");
    buff.append((Object)getUnit());
    buff.append("}");
    return buff.ToString();
  }
  
  /// <summary>
  /// Computed on first use and stored in hash. Addition binds tighter than XOR, so each part's hash
  /// is offset by its constant before it is XORed into the running value, which starts at
  /// TYPE_HASH.
  /// </summary>
  public override int GetHashCode() {
    if (hash == 0) {
      int h = TYPE_HASH;
      h = h ^ min.GetHashCode() + 1227382530;
      h = h ^ max.GetHashCode() + 1227382292;
      h = h ^ unit.GetHashCode() + -605604140;
      hash = h;
      // A zero result would look uncomputed and be recalculated on every call, so it is replaced
      // by TYPE_HASH.
      if (hash == 0) {
        hash = TYPE_HASH;
      }
    }
    return hash;
  }
  
  /// <summary>
  /// Wraps a FieldsTraverser over this instance so the runtime reads min, max and unit as struct
  /// fields 0, 1 and 2.
  /// </summary>
  public virtual SchemaTraverser traverser() {
    return new SchemaTraverser((StructTraverser)new RSVRange.FieldsTraverser(this));
  }
  
  [JavaFlags(25)]
  public static RSVRange.Constr constructor() {
    return new RSVRange.Constr();
  }
  
  [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  [JavaFlags(4227077)]
  public virtual Object MemberwiseClone() {
    ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }
  [JavaFlags(41)]
  public class Constr {
    /// <summary>
    /// Number of fields begun so far; FieldsConstr checks it against 0 to 3 to decide which field
    /// to finish next.
    /// </summary>
    private int next;
    private bool isDone;
    /// <summary>
    /// Builder of the field in progress; it is set back to null once its result is moved into the
    /// matching Val field.
    /// </summary>
    private RSVRangeValue.Constr minConstrOrNull;
    private RSVRangeValue.Constr maxConstrOrNull;
    private RSVRangeValue.Constr unitConstrOrNull;
    private RSVRangeValue minVal;
    private RSVRangeValue maxVal;
    private RSVRangeValue unitVal;
    [JavaFlags(2)]
    public Constr() {
      next = 0;
      isDone = false;
      minConstrOrNull = null;
      maxConstrOrNull = null;
      unitConstrOrNull = null;
    }
    
    public virtual UntypedConstr asUntyped() {
      return new UntypedConstr((StructConstr)new RSVRange.Constr.FieldsConstr(this));
    }
    
    /// <summary>
    /// Valid only after FieldsConstr.done has set isDone; create then repeats the null checks on
    /// the three collected values.
    /// </summary>
    public virtual RSVRange dispose() {
      SchemaException.ensure(isDone);
      return RSVRange.create(minVal, maxVal, unitVal);
    }
    
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual Object MemberwiseClone() {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
    
    [JavaFlags(4227073)]
    public override String ToString() {
      return ObjectImpl.jloToString(this);
    }
    
    [JavaFlags(32)]
    [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
    [InnerAttribute()]
    public class FieldsConstr : StructConstr {
      [EditorBrowsable(EditorBrowsableState.Never)]
      [JavaFlags(32770)]
      private RSVRange.Constr outer;
      /// <summary>
      /// Finishes the field begun by the latest nextFieldConstr call, at index next - 1, and moves
      /// its result into minVal, maxVal or unitVal. Before the first field next is 0, so case -1
      /// does nothing. After three fields next is 3, so case 2 finishes unit. Any next above 3
      /// reaches default and throws.
      /// </summary>
      private void disposePrevious() {
        switch (outer.next - 1) {
        case -1:
            break;
        case 0: 
            SchemaException.ensure(outer.minConstrOrNull != null);
            outer.minVal = outer.minConstrOrNull.dispose();
            outer.minConstrOrNull = null;
            break;
        case 1: 
            SchemaException.ensure(outer.maxConstrOrNull != null);
            outer.maxVal = outer.maxConstrOrNull.dispose();
            outer.maxConstrOrNull = null;
            break;
        case 2: 
            SchemaException.ensure(outer.unitConstrOrNull != null);
            outer.unitVal = outer.unitConstrOrNull.dispose();
            outer.unitConstrOrNull = null;
            break;
        default: 
            throw SchemaException.err();
        }
      }
      
      /// <summary>
      /// Finishes the previous field, then starts the field at next and post-increments it, so
      /// fields must come in min, max, unit order. A fourth call first finishes unit, then finds
      /// next at 3 and throws with next already at 4, which also makes done fail.
      /// </summary>
      public virtual UntypedConstr nextFieldConstr() {
        disposePrevious();
        switch (outer.next++) {
        case 0: 
            outer.minConstrOrNull = RSVRangeValue.constructor();
            return outer.minConstrOrNull.asUntyped();
        case 1: 
            outer.maxConstrOrNull = RSVRangeValue.constructor();
            return outer.maxConstrOrNull.asUntyped();
        case 2: 
            outer.unitConstrOrNull = RSVRangeValue.constructor();
            return outer.unitConstrOrNull.asUntyped();
        }
        throw SchemaException.err();
      }
      
      /// <summary>
      /// Finishes the previous field and advances next, but the switch has no cases, so every call
      /// throws.
      /// </summary>
      public virtual void skipNextOptField() {
        disposePrevious();
        switch (outer.next++) {
        }
        throw SchemaException.err();
      }
      
      /// <summary>
      /// Unlike skipNextOptField, this throws without finishing the previous field or moving next.
      /// </summary>
      public virtual void skipNextDefField() {
        throw SchemaException.err();
      }
      
      /// <summary>
      /// Requires that exactly three fields were begun and that done has not run yet; it finishes
      /// unit and sets the isDone flag that dispose checks.
      /// </summary>
      public virtual void done() {
        SchemaException.ensure(!outer.isDone);
        SchemaException.ensure(outer.next == 3);
        disposePrevious();
        outer.isDone = true;
      }
      
      public FieldsConstr(RSVRange.Constr outer) {
        this.outer = outer;
        
      }
      
      [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      [JavaFlags(4227077)]
      public virtual Object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }
      
      [JavaFlags(4227073)]
      public override String ToString() {
        return ObjectImpl.jloToString(this);
      }
    }
  }
  [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
  [JavaFlags(32)]
  [InnerAttribute()]
  public class FieldsTraverser : StructTraverser {
    [EditorBrowsable(EditorBrowsableState.Never)]
    [JavaFlags(32770)]
    private RSVRange range;
    /// <summary>
    /// Indices follow the FieldsConstr order, with 0 for min, 1 for max and 2 for unit; any other
    /// index throws.
    /// </summary>
    public virtual SchemaTraverser tryGetField(int fieldIndex) {
      switch (fieldIndex) {
      case 0: 
          return range.getMin().traverser();
      case 1: 
          return range.getMax().traverser();
      case 2: 
          return range.getUnit().traverser();
      }
      throw SchemaException.err();
    }
    
    /// <summary>
    /// Reports no field as holding a default, for every index including out-of-range ones.
    /// </summary>
    public virtual bool isDefault(int fieldIndex) {
      return false;
    }
    
    public FieldsTraverser(RSVRange range) {
      this.range = range;
      
    }
    
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual Object MemberwiseClone() {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
    
    [JavaFlags(4227073)]
    public override String ToString() {
      return ObjectImpl.jloToString(this);
    }
  }
}
}
