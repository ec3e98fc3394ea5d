/*
 * Represents an immutable value with two variants. Variant 0, auto, carries nothing and is shared
 * as the single CONST_AUTO instance. Variant 1, value, carries a double boxed as a
 * java.lang.Double. Constr and its VariantsConstr build an instance by name: the caller picks one
 * variant by its string, done creates the result, and dispose hands it over. VariantsTraverser
 * reads an instance back using the same two names, so a traversed value can be rebuilt by passing
 * its variant name to the matching constructor method.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using System;
using System.ComponentModel;
namespace genrap.fileformatold.types.document
{
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RSVRangeValue : ImmObject {
  public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSVRangeValue));
  public const String TYPE_NAME = "RSVRangeValue";
  private const int TYPE_HASH = -209763767;
  private int hash;
  /// <summary>
  /// Every createAuto call returns this one instance, so auto values are equal by reference as well
  /// as by eq.
  /// </summary>
  private static readonly RSVRangeValue CONST_AUTO = new RSVRangeValue(0);
  private readonly int variant;
  private readonly Object value;
  private RSVRangeValue(int variant) {
    hash = 0;
    this.variant = variant;
    this.value = null;
  }
  
  /// <summary>
  /// Payload-carrying variants use this constructor; a null payload is rejected so that asValue can
  /// unbox it without a null check.
  /// </summary>
  private RSVRangeValue(int variant, Object value) {
    hash = 0;
    SchemaException.ensure(value != null);
    this.variant = variant;
    this.value = value;
  }
  
  public static RSVRangeValue createAuto() {
    return CONST_AUTO;
  }
  
  public static RSVRangeValue createValue(double value) {
    return new RSVRangeValue(1, new java.lang.Double(value));
  }
  
  public virtual bool isAuto() {
    return (variant == 0);
  }
  
  public virtual bool isValue() {
    return variant == 1;
  }
  
  /// <summary>
  /// On auto, the ensure check fails before the cast is attempted.
  /// </summary>
  public virtual double asValue() {
    SchemaException.ensure(isValue());
    return ((java.lang.Double)(value)).doubleValue();
  }
  
  /// <summary>
  /// Checks that the variant is one of the two known ones and throws Err.errM otherwise; neither
  /// branch does anything more.
  /// </summary>
  public virtual void match() {
    if (isAuto()) {
    } else if (isValue()) {
    } else {
      throw Err.errM(this);
    }
  }
  
  /// <summary>
  /// Like match, but for value it also calls asValue, which unboxes the payload and discards it.
  /// </summary>
  public virtual void matchUnpack() {
    if (isAuto()) {
    } else {
      if (isValue()) {
        asValue();
        return;
      }
      throw Err.errM(this);
    }
  }
  
  /// <summary>
  /// Auto prints as auto, and a value of 2.5 prints as value(2.5) through StringBuffer's double
  /// append.
  /// </summary>
  public override String ToString() {
    if (isAuto()) {
      return "auto";
    }
    if (isValue()) {
      return new java.lang.StringBuffer().append("value(").append(asValue()).append(")").ToString();
    }
    throw SchemaException.err();
  }
  
  public virtual bool eq(RSVRangeValue obj) {
    if (obj == null) {
      return false;
    }
    if (this == obj) {
      return true;
    }
    // Equal only when the variants match and the payloads are both null or equal by Equals, so
    // auto never equals any value variant.
    return (variant == obj.variant) && ((value == null) ? (obj.value == null) : (obj.value != null && value.Equals(obj.value)));
  }
  
  public override bool Equals(Object obj) {
    return (obj is RSVRangeValue) && eq((RSVRangeValue)(obj));
  }
  
  public override int GetHashCode() {
    if (hash == 0) {
      // The seed comes from the variant: 0 gives 0 * -79 + 1601 = 1601, and 1 gives 1 * -78 + 1601
      // = 1523. Value then XORs in its payload hash, while auto, which has no payload, XORs in
      // TYPE_HASH.
      int h = variant * (variant - 79) + 1601;
      if (value != null) {
        h = h ^ ((value is String) ? StringImpl.hashCode((String)(value)) : ObjectImpl.hashCode(value));
      } else {
        h = h ^ TYPE_HASH;
      }
      hash = h;
      // A zero result would look uncomputed, so it is swapped for TYPE_HASH.
      if (hash == 0) {
        hash = TYPE_HASH;
      }
    }
    return hash;
  }
  
  public virtual SchemaTraverser traverser() {
    return new SchemaTraverser((VariantTraverser)new RSVRangeValue.VariantsTraverser(this));
  }
  
  [JavaFlags(25)]
  public static RSVRangeValue.Constr constructor() {
    return new RSVRangeValue.Constr();
  }
  
  [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  [JavaFlags(4227077)]
  public virtual Object MemberwiseClone() {
    ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }
  [JavaFlags(41)]
  public class Constr {
    private SimpleConstr valueConstr;
    /// <summary>
    /// Stays at -1 until a variant is picked, then becomes 0 for auto or 1 for value; done uses it
    /// to choose which instance to create.
    /// </summary>
    private int chosen;
    private RSVRangeValue resultOrNull;
    [JavaFlags(2)]
    public Constr() {
      valueConstr = null;
      chosen = -1;
      resultOrNull = null;
    }
    
    public virtual UntypedConstr asUntyped() {
      return new UntypedConstr((VariantConstr)new RSVRangeValue.Constr.VariantsConstr(this));
    }
    
    /// <summary>
    /// Returns the instance built by VariantsConstr.done and fails if done has not run.
    /// </summary>
    public virtual RSVRangeValue dispose() {
      SchemaException.ensure(resultOrNull != null);
      return resultOrNull;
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
    [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
    [InnerAttribute()]
    public class VariantsConstr : VariantConstr {
      [JavaFlags(32770)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      private RSVRangeValue.Constr outer;
      /// <summary>
      /// Accepts only the name value, and only as the first choice; the caller fills the double
      /// through the returned wrapper before done reads it from valueConstr.
      /// </summary>
      public virtual UntypedConstr typedVariantConstr(String variantName) {
        SchemaException.ensure(outer.chosen == -1);
        if (StringImpl.equals(variantName, "value")) {
          outer.chosen = 1;
          outer.valueConstr = SimpleConstr.create();
          return new UntypedConstr(outer.valueConstr);
        }
        throw SchemaException.err();
      }
      
      /// <summary>
      /// Counterpart for variants without a payload: only auto is accepted, and only if no variant
      /// was chosen earlier.
      /// </summary>
      public virtual void untypedVariantConstr(String variantName) {
        SchemaException.ensure(outer.chosen == -1);
        if (StringImpl.equals(variantName, "auto")) {
          outer.chosen = 0;
          return;
        }
        throw SchemaException.err();
      }
      
      /// <summary>
      /// May succeed once per builder. If chosen is still -1, no case matches and it throws. For
      /// value, it disposes the SimpleConstr and reads the result as a double.
      /// </summary>
      public virtual void done() {
        SchemaException.ensure(outer.resultOrNull == null);
        switch (outer.chosen) {
        case 0: 
            outer.resultOrNull = RSVRangeValue.createAuto();
            return ;
        case 1: 
            outer.resultOrNull = RSVRangeValue.createValue(outer.valueConstr.dispose().asDouble());
            return ;
        }
        throw SchemaException.err();
      }
      
      public VariantsConstr(RSVRangeValue.Constr outer) {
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
  [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
  [JavaFlags(32)]
  [InnerAttribute()]
  public class VariantsTraverser : VariantTraverser {
    [JavaFlags(32770)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    private RSVRangeValue rangeValue;
    /// <summary>
    /// Auto has no payload, so null is returned; value is wrapped in a SimpleVal double.
    /// </summary>
    public virtual SchemaTraverser tryGetValue() {
      if (rangeValue.isAuto()) {
        return null;
      } else if (rangeValue.isValue()) {
        return new SchemaTraverser(SimpleVal.createDouble(rangeValue.asValue()));
      }
      throw SchemaException.err();
    }
    
    /// <summary>
    /// These names match the strings VariantsConstr accepts, which lets a traversed instance be
    /// rebuilt.
    /// </summary>
    public virtual String getVariantName() {
      if (rangeValue.isAuto()) {
        return "auto";
      } else if (rangeValue.isValue()) {
        return "value";
      }
      throw SchemaException.err();
    }
    
    public VariantsTraverser(RSVRangeValue rangeValue) {
      this.rangeValue = rangeValue;
      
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
