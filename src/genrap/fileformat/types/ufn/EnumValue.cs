/*
 * Defines three immutable schema data types. EnumValue is a key/value string pair, EnumValues is a
 * key-indexed collection of EnumValue records, and ExcludeDirection is a four-way choice with no
 * payload. Each type has a Constr builder that receives data step by step through an untyped
 * constructor view and hands out the finished value from dispose() once done() has been called.
 * Each type also has a traverser that walks an existing value back out as fields, elements or a
 * variant name, so building and walking mirror each other. "Changing" a value always returns a new
 * instance, and hash codes are cached in the instance once computed.
 */
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using System;
using System.ComponentModel;
using ocean.common;

namespace genrap.fileformat.types.ufn {
  /// <summary>
  /// LINK: <see cref="schema.runtime.datatypes.ImmObject" />
  /// </summary>
  public class EnumValue : ImmObject {
    
    /// <summary>
    /// SCHEMA is built by reflection over this class and is shared by all instances; TYPE_NAME is
    /// the name the type is known by.
    /// </summary>
    public static readonly Schema SCHEMA = new Schema(typeof(EnumValue));
    public const string TYPE_NAME = "EnumValue";
    
    /// <summary>
    /// Seed for the hash computation and its fallback whenever the computed hash would be zero.
    /// </summary>
    private const int TYPE_HASH = -2057952048;
    
    /// <summary>
    /// Cached hash code; zero means "not yet computed", which is why GetHashCode never stores zero.
    /// </summary>
    private int hash;
    
    private readonly string key;
    
    private readonly string value;
    
    /// <summary>
    /// Private so that every instance goes through create or the setters, which reject null
    /// strings.
    /// </summary>
    private EnumValue(string key, string value) {
      hash = 0;
      this.key = key;
      this.value = value;
    }
    
    /// <summary>
    /// Both strings must be non-null, otherwise SchemaException.ensure fails; as a result, the null
    /// branches in the comparison and hash code are only defensive.
    /// </summary>
    public static EnumValue create(string key, string value) {
      SchemaException.ensure(!(key == null));
      SchemaException.ensure(!(value == null));
      return new EnumValue(key, value);
    }
    
    public virtual string getKey() {
      return key;
    }
    
    public virtual string getValue() {
      return value;
    }
    
    /// <summary>
    /// Returns a new pair with the replaced key and the current value; the receiver is left
    /// unchanged. setValue below works the same way for the other string.
    /// </summary>
    public virtual EnumValue setKey(string key) {
      SchemaException.ensure(!(key == null));
      return new EnumValue(key, value);
    }
    
    public virtual EnumValue setValue(string value) {
      SchemaException.ensure(!(value == null));
      return new EnumValue(key, value);
    }
    
    public override bool Equals(object obj) {
      return ((obj is EnumValue) 
                  && eq(((EnumValue)(obj))));
    }
    
    /// <summary>
    /// Null never matches, and the same reference matches without comparing fields. Otherwise both
    /// strings must be equal by ordinal String.Equals.
    /// </summary>
    public virtual bool eq(EnumValue obj) {
      if ((obj == null)) {
        return false;
      }
      if (ReferenceEquals(this, obj)) {
        return true;
      }
      return (eqKey(this, obj) 
                  && eqValue(this, obj));
    }
    
    /// <summary>
    /// Treats two null strings as equal and a null against a non-null as unequal; eqValue applies
    /// the same rule to the value strings.
    /// </summary>
    private static bool eqKey(EnumValue o1, EnumValue o2) {
      string k1 = o1.getKey();
      string k2 = o2.getKey();
      if ((k1 == null)) {
        return (k2 == null);
      }
      return ((k2 != null) 
                  && k1.Equals(k2));
    }
    
    private static bool eqValue(EnumValue o1, EnumValue o2) {
      string k1 = o1.getValue();
      string k2 = o2.getValue();
      if ((k1 == null)) {
        return (k2 == null);
      }
      return ((k2 != null) 
                  && k1.Equals(k2));
    }
    
    /// <summary>
    /// Produces text such as {key=a, value=x}; EnumValues.ToString joins these.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder buf = new System.Text.StringBuilder();
      buf.Append("{");
      buf.Append("key=");
      buf.Append(getKey());
      buf.Append(", ");
      buf.Append("value=");
      buf.Append(getValue());
      buf.Append("}");
      return buf.ToString();
    }
    
    /// <summary>
    /// Computed on first use and then reused, which is sound because both fields are readonly.
    /// </summary>
    public override int GetHashCode() {
      if ((hash == 0)) {
        int result = TYPE_HASH;
        // Each string's hash is offset by its own constant before the XOR, so the key and value
        // contribute differently even when the two strings are the same.
        result = (result ^ ((getKey() == null ? 0 : com.ms.vjsharp.lang.StringImpl.hashCode(getKey())) + 1227380495));
        result = (result ^ ((getValue() == null ? 0 : com.ms.vjsharp.lang.StringImpl.hashCode(getValue())) + -1593319903));
        // If the XOR happens to give zero, TYPE_HASH is stored instead, so the zero sentinel is
        // never cached.
        hash = ((result == 0) 
                    ? TYPE_HASH
                    : result);
      }
      return hash;
    }
    
    /// <summary>
    /// Exposes the two fields by index through FieldsTraverser (0 is the key, 1 is the value).
    /// </summary>
    public virtual SchemaTraverser traverser() {
      return new SchemaTraverser(new FieldsTraverser(this));
    }
    
    public static Constr constructor() {
      return new Constr();
    }
    
    /// <summary>
    /// Returns a shallow copy from base.MemberwiseClone; the same pattern repeats on every nested
    /// class below.
    /// </summary>
    new public object MemberwiseClone() {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
    
    /// <summary>
    /// Builder that takes key and then value, in that order, through FieldsConstr, then produces
    /// the EnumValue.
    /// </summary>
    public class Constr {
      
      /// <summary>
      /// Count of field constructors handed out so far; next - 1 identifies the field whose
      /// constructor is still open.
      /// </summary>
      private int next;
      
      private bool isDone;
      
      /// <summary>
      /// Constructor for the field currently being filled; it is set back to null once its string
      /// has been taken out.
      /// </summary>
      private SimpleConstr keyConstrOrNull;
      
      private SimpleConstr valueConstrOrNull;
      
      private string keyVal;
      
      private string valueVal;
      
      public Constr() {
        next = 0;
        isDone = false;
        keyConstrOrNull = null;
        valueConstrOrNull = null;
      }
      
      public virtual UntypedConstr asUntyped() {
        return new UntypedConstr(new FieldsConstr(this));
      }
      
      /// <summary>
      /// Valid only after FieldsConstr.done(); create then rejects a key or value that came out
      /// null.
      /// </summary>
      public virtual EnumValue dispose() {
        SchemaException.ensure(isDone);
        return EnumValue.create(keyVal, valueVal);
      }
      
      public new object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }
      
      public override string ToString() {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
      }
      
      public class FieldsConstr : StructConstr {
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Constr owner;
        
        /// <summary>
        /// Closes the most recently opened field. With next at 1 it stores the key string; with
        /// next at 2 it stores the value string.
        /// </summary>
        private void disposePrevious() {
          int step;
          step = (owner.next
                  - 1);
          // A step of -1 means nothing has been opened yet, as on the first nextFieldConstr call.
          if ((step == -1)) {
            return;
          }
          if ((step == 0)) {
            SchemaException.ensure(!(owner.keyConstrOrNull == null));
            owner.keyVal = owner.keyConstrOrNull.dispose().asString();
            owner.keyConstrOrNull = null;
          }
          else if ((step == 1)) {
            SchemaException.ensure(!(owner.valueConstrOrNull == null));
            owner.valueVal = owner.valueConstrOrNull.dispose().asString();
            owner.valueConstrOrNull = null;
          }
          else {
            throw SchemaException.err();
          }
        }
        
        /// <summary>
        /// Trace from a fresh builder. First call: nothing to close, next goes to 1, and a key
        /// constructor is returned. Second call: the key is stored, next goes to 2, and a value
        /// constructor is returned. A third call stores the value and then throws, because only two
        /// fields exist.
        /// </summary>
        public virtual UntypedConstr nextFieldConstr() {
          disposePrevious();
          int step;
          // Captures the old count as step and advances next in one expression, so step names the
          // field being opened.
          owner.next = ((step = owner.next) + 1);
          if ((step == 0)) {
            owner.keyConstrOrNull = SimpleConstr.create();
            return new UntypedConstr(owner.keyConstrOrNull);
          }
          else if ((step == 1)) {
            owner.valueConstrOrNull = SimpleConstr.create();
            return new UntypedConstr(owner.valueConstrOrNull);
          }
          throw SchemaException.err();
        }
        
        /// <summary>
        /// Closes the open field and advances, but then always throws, because neither field is
        /// optional.
        /// </summary>
        public virtual void skipNextOptField() {
          disposePrevious();
          owner.next = (owner.next + 1);
          throw SchemaException.err();
        }
        
        /// <summary>
        /// Always fails, because neither field has a default value.
        /// </summary>
        public virtual void skipNextDefField() {
          throw SchemaException.err();
        }
        
        /// <summary>
        /// The XOR with true requires that the builder is not already done. next must equal 2,
        /// meaning both fields were opened. Closing the value constructor here is what fills
        /// valueVal before isDone is set.
        /// </summary>
        public virtual void done() {
          bool ensure = true;
          SchemaException.ensure((owner.isDone ^ ensure));
          SchemaException.ensure(((owner.next == 2) 
                      == true));
          disposePrevious();
          owner.isDone = true;
        }
        
        public FieldsConstr(Constr owner) {
          this.owner = owner;
        }
        
        new public object MemberwiseClone() {
          com.ms.vjsharp.lang.ObjectImpl.clone(this);
          return base.MemberwiseClone();
        }
        
        public override string ToString() {
          return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
      }
    }
    
    public class FieldsTraverser : StructTraverser {
      [EditorBrowsable(EditorBrowsableState.Never)]
      private EnumValue owner;
      
      /// <summary>
      /// Index 0 yields the key and index 1 yields the value, each wrapped as a simple string
      /// value; any other index throws.
      /// </summary>
      public virtual SchemaTraverser tryGetField(int fieldIndex) {
        switch (fieldIndex) {
          case 0:
            return new SchemaTraverser(SimpleVal.createString(owner.getKey()));
          case 1:
            return new SchemaTraverser(SimpleVal.createString(owner.getValue()));
          default:
            throw SchemaException.err();
        }
      }
      
      /// <summary>
      /// No field has a default, so this returns false for every index.
      /// </summary>
      public virtual bool isDefault(int fieldIndex) {
        return false;
      }
      
      public FieldsTraverser(EnumValue owner) {
        this.owner = owner;
      }
      
      new public object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }
      
      public override string ToString() {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
      }
    }
  }
  
  /// <summary>
  /// LINK: <see cref="schema.runtime.datatypes.ImmObject" />
  /// </summary>
  public class EnumValues : ImmObject {
    
    /// <summary>
    /// Shared empty collection backed by ObjectRecord.ZERO; create() and every new builder start
    /// from it.
    /// </summary>
    public static readonly EnumValues EMPTY = new EnumValues();
    private const int TYPE_HASH = 627996067;
    
    public static readonly Schema SCHEMA = new Schema(typeof(EnumValues));
    public const string TYPE_NAME = "EnumValues";
    
    /// <summary>
    /// Record keyed by each element's key string, holding the EnumValue itself as the entry value.
    /// </summary>
    private readonly ObjectRecord map;
    
    private int hash;
    
    /// <summary>
    /// Every operation that changes content wraps the record returned by ObjectRecord in a new
    /// EnumValues, leaving the receiver untouched.
    /// </summary>
    private EnumValues(ObjectRecord map) {
      hash = 0;
      this.map = map;
    }
    
    private EnumValues()
      : this(ObjectRecord.ZERO) {
    }
    
    /// <summary>
    /// Returns the shared EMPTY instance rather than allocating.
    /// </summary>
    public static EnumValues create() {
      return EMPTY;
    }
    
    /// <summary>
    /// Sizes must match; then each element of this is looked up by its key in obj. For example,
    /// {a→(a,x)} against {a→(a,y)} has equal sizes, but the lookup finds (a,y) and eqElem returns
    /// false.
    /// </summary>
    public virtual bool eq(EnumValues obj) {
      
      if ((obj == null)) {
        return false;
      }
      if (ReferenceEquals(this, obj)) {
        return true;
      }
      if ((this.map.size() != obj.map.size())) {
        return false;
      }
      java.util.Iterator iter = this.map.iterator();
      while (iter.hasNext()){
        object o1 = ((ObjectRecord.Entry)(iter.next())).value;
        EnumValue r1 = castElem(o1);
        // Uses the element's own key for the lookup, so the match depends on the stored key and
        // value and not on iteration order.
        EnumValue r2 = obj.tryGet(this.getKey(r1));
        if ((r2 == null)) {
          return false;
        }
        if ((eqElem(r1, r2) 
                    == false)) {
          return false;
        }
      }
      return true;
    }
    
    /// <summary>
    /// Null-tolerant comparison that defers to EnumValue.eq when both sides are present.
    /// </summary>
    private static bool eqElem(EnumValue o1, EnumValue o2) {
      return ((o1 == null) 
              ? (o2 == null)
              : ((o2 == null) 
                  ? false
                  : ((o1.eq(o2) == true))));
    }
    
    public override bool Equals(object obj) {
      return ((obj is EnumValues) 
                  && eq(((EnumValues)(obj))));
    }
    
    public virtual bool hasKey(string key) {
      return this.map.hasField(key);
    }
    
    private static EnumValue castElem(object obj) {
      EnumValue result;
      result = ((EnumValue)(obj));
      return result;
    }
    
    /// <summary>
    /// Returns whatever the record holds for key, cast to EnumValue.
    /// </summary>
    public virtual EnumValue tryGet(string key) {
      
      return ((EnumValue)(this.map.get(key)));
    }
    
    /// <summary>
    /// Copies the elements into a new array of map.size() slots, filled in the record's iteration
    /// order.
    /// </summary>
    public virtual EnumValue[] getAll() {
      
      EnumValue[] result;
      int _i_0;
      java.util.Iterator iter;
      object e;
      int recordSize = this.map.size();
      if ((recordSize >= 0)) {
      }
      else {
        throw new java.lang.NegativeArraySizeException();
      }
      result = new EnumValue[recordSize];
      _i_0 = 0;
      iter = this.map.iterator();
      while (iter.hasNext()) {
        e = ((ObjectRecord.Entry)(iter.next())).value;
        EnumValue[] local = result;
        int local0;
        _i_0 = ((local0 = _i_0)
                    + 1);
        local[local0] = castElem(e);
      }
      return result;
    }
    
    public virtual int size() {
      return this.map.size();
    }
    
    /// <summary>
    /// The element and its key must both be non-null; the record's put is keyed by elem.getKey(),
    /// and the result is wrapped in a new collection.
    /// </summary>
    public virtual EnumValues put(EnumValue elem) {
      
      SchemaException.ensure((!((elem == null)) 
                  && (this.getKey(elem) != null)));
      return new EnumValues(this.map.put(this.getKey(elem), elem));
    }
    
    private string getKey(EnumValue elem) {
      return elem.getKey();
    }
    
    /// <summary>
    /// A null key is rejected before the record's removeKey is called.
    /// </summary>
    public virtual EnumValues remove(string key) {
      
      SchemaException.ensure(!(key == null));
      return new EnumValues(this.map.removeKey(key));
    }
    
    /// <summary>
    /// Output looks like [{key=a, value=x}, {key=b, value=y}]. The comma is written after every
    /// element except the last one, where the index equals size() - 1.
    /// </summary>
    public override string ToString() {
      EnumValue[] elems = getAll();
      System.Text.StringBuilder buff = new System.Text.StringBuilder();
      buff.Append("[");
      for (int _i_0 = 0; (_i_0 < elems.Length); _i_0 = (_i_0 + 1)){
        buff.Append(elems[_i_0]);
        if ((_i_0 < (this.size() - 1))) {
          buff.Append(", ");
        }
      }
      buff.Append("]");
      return buff.ToString();
    }
    
    /// <summary>
    /// XOR of the element hash codes, so the result does not depend on iteration order. For an
    /// empty collection, the result is 0 and TYPE_HASH is cached instead.
    /// </summary>
    public override int GetHashCode() {
      
      if ((hash == 0)) {
        int result = hash;
        java.util.Iterator iter = this.map.iterator();
        while (iter.hasNext()){
          object e = ((ObjectRecord.Entry)(iter.next())).value;
          // Elements that are EnumValue instances take the non-string branch, which uses
          // EnumValue.GetHashCode.
          result = (result ^ ((e is string) 
                          ? com.ms.vjsharp.lang.StringImpl.hashCode((string)e)
                          : e.GetHashCode()));
        }
        hash = ((result == 0) 
                    ? TYPE_HASH
                    : result);
      }
      return this.hash;
    }
    
    public virtual SchemaTraverser traverser() {
      return new SchemaTraverser(new ElemsTraverser(this));
    }
    
    public static Constr constructor() {
      return new Constr();
    }
    
    new public object MemberwiseClone() {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
    
    public class Constr {
      
      /// <summary>
      /// Collection built so far; it starts as EMPTY and grows by one put per finished element.
      /// </summary>
      private EnumValues constructed;
      
      private bool isDone;
      
      public Constr() {
        
        constructed = EnumValues.EMPTY;
        isDone = false;
      }
      
      public virtual UntypedConstr asUntyped() {
        return new UntypedConstr(new ElemsConstr(this));
      }
      
      /// <summary>
      /// Valid only after ElemsConstr.done(); returns the accumulated collection.
      /// </summary>
      public virtual EnumValues dispose() {
        
        SchemaException.ensure(isDone);
        return this.constructed;
      }
      
      new public object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }
      
      public override string ToString() {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
      }
      
      public class ElemsConstr : ArrayConstr {
        
        /// <summary>
        /// Builder for the element currently being received; null before the first element.
        /// </summary>
        private EnumValue.Constr nextOrNull;
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Constr owner;
        
        /// <summary>
        /// Finishes the open element and puts it into the collection. EnumValue.Constr.dispose
        /// requires that element's own done(), so each element must be completed before the next is
        /// started.
        /// </summary>
        private void disposePrevious() {
          if ((nextOrNull != null)) {
            owner.constructed = owner.constructed.put(nextOrNull.dispose());
          }
        }
        
        /// <summary>
        /// Each call first commits the previous element and then opens a fresh EnumValue builder,
        /// so elements are added in the order they arrive.
        /// </summary>
        public virtual UntypedConstr nextElemConstr() {
          disposePrevious();
          nextOrNull = EnumValue.constructor();
          return nextOrNull.asUntyped();
        }
        
        /// <summary>
        /// Rejects a second done() call, commits the last open element if there is one, and then
        /// marks the owner finished.
        /// </summary>
        public virtual void done() {
          bool ensure = true;
          SchemaException.ensure((owner.isDone ^ ensure));
          disposePrevious();
          owner.isDone = true;
        }
        
        public ElemsConstr(Constr owner) {
          this.owner = owner;
          nextOrNull = null;
        }
        
        new public object MemberwiseClone() {
          com.ms.vjsharp.lang.ObjectImpl.clone(this);
          return base.MemberwiseClone();
        }
        
        public override string ToString() {
          return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
      }
    }
    
    public class ElemsTraverser : ArrayTraverser {
      private java.util.Iterator iter;
      [EditorBrowsable(EditorBrowsableState.Never)]
      private EnumValues owner;
      
      public virtual SchemaTraverser next() {
        
        // Walks the record's entries and returns each element's own traverser, so an EnumValues
        // value reads out as a sequence of key/value structures.
        return castElem(((ObjectRecord.Entry)(this.iter.next())).value).traverser();
      }
      
      public virtual bool hasNext() {
        return this.iter.hasNext();
      }
      
      public ElemsTraverser(EnumValues owner) {
        this.owner = owner;
        this.iter = (this.owner.map.iterator());
      }
      
      new public object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }
      
      public override string ToString() {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
      }
    }
  }
  
  /// <summary>
  /// LINK: <see cref="schema.runtime.datatypes.ImmObject" />
  /// </summary>
  public class ExcludeDirection : ImmObject {
    
    public static readonly Schema SCHEMA = new Schema(typeof(ExcludeDirection));
    public const string TYPE_NAME = "ExcludeDirection";
    
    private const int TYPE_HASH = 801669861;
    
    /// <summary>
    /// Variant index: 0 forward, 1 backward, 2 both, 3 unknownVariant.
    /// </summary>
    private readonly int variant;
    
    /// <summary>
    /// One shared instance per variant; the create methods return these instead of allocating.
    /// </summary>
    private static readonly ExcludeDirection CONST_FORWARD = new ExcludeDirection(0);
    
    private static readonly ExcludeDirection CONST_BACKWARD = new ExcludeDirection(1);
    
    private static readonly ExcludeDirection CONST_BOTH = new ExcludeDirection(2);
    
    private static readonly ExcludeDirection CONST_UNKNOWNVARIANT = new ExcludeDirection(3);
    
    private ExcludeDirection(int variant) {
      this.variant = variant;
    }
    
    public static ExcludeDirection createForward() {
      return CONST_FORWARD;
    }
    
    public static ExcludeDirection createBackward() {
      return CONST_BACKWARD;
    }
    
    public static ExcludeDirection createBoth() {
      return CONST_BOTH;
    }
    
    public static ExcludeDirection createUnknownVariant() {
      return CONST_UNKNOWNVARIANT;
    }
    
    /// <summary>
    /// Returns without doing anything for any of the four known variants, and raises Err.errM for
    /// any other variant index.
    /// </summary>
    public virtual void match() {
      
      if (this.isForward()) {
      }
      else if (this.isBackward()) {
      }
      else if (this.isBoth()) {
      }
      else if (this.isUnknownVariant()) {
      }
      else {
        throw Err.errM(this);
      }
    }
    
    public virtual bool isForward() {
      return (this.variant == 0);
    }
    
    public virtual bool isBackward() {
      return (this.variant == 1);
    }
    
    public virtual bool isBoth() {
      return (this.variant == 2);
    }
    
    public virtual bool isUnknownVariant() {
      return (this.variant == 3);
    }
    
    /// <summary>
    /// Uses the same four names that untypedVariantConstr accepts, so the text written for a value
    /// can be read back in as that value.
    /// </summary>
    public override string ToString() {
      if (this.isForward()) {
        return "forward";
      }
      if (this.isBackward()) {
        return "backward";
      }
      if (this.isBoth()) {
        return "both";
      }
      if (this.isUnknownVariant()) {
        return "unknownVariant";
      }
      throw SchemaException.err();
    }
    
    /// <summary>
    /// Compares variant indexes only, so any two instances with the same variant are equal.
    /// </summary>
    public virtual bool eq(ExcludeDirection obj) {
      return ((obj != null) 
                  && (this.variant == obj.variant));
    }
    
    public override bool Equals(object obj) {
      return ((obj is ExcludeDirection) 
                  && eq(((ExcludeDirection)(obj))));
    }
    
    /// <summary>
    /// Examples: variant 0 gives 1601 and variant 1 gives 1*(1-79)+1601 = 1523, each then XORed
    /// with TYPE_HASH. Variant 2 gives 1447 and variant 3 gives 1373, so the four hash values
    /// differ.
    /// </summary>
    public override int GetHashCode() {
      return (((((this.variant * (this.variant - 79)) + 1601) ^ TYPE_HASH)));
    }
    
    public virtual SchemaTraverser traverser() {
      return new SchemaTraverser(new VariantNameTraverser(this));
    }
    
    public static Constr constructor() {
      return new Constr();
    }
    
    new public object MemberwiseClone() {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
    
    /// <summary>
    /// Builder that receives one variant name and turns it into the matching shared instance.
    /// </summary>
    public class Constr {
      
      /// <summary>
      /// Index of the chosen variant; -1 means no name has been given yet.
      /// </summary>
      private int chosen;
      
      private ExcludeDirection resultOrNull;
      
      public Constr() {
        
        chosen = -1;
        resultOrNull = null;
      }
      
      public virtual UntypedConstr asUntyped() {
        return new UntypedConstr(new VariantChoiceConstr(this));
      }
      
      public virtual ExcludeDirection dispose() {
        SchemaException.ensure(!(resultOrNull == null));
        return this.resultOrNull;
      }
      
      new public object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }
      
      public override string ToString() {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
      }
      
      public class VariantChoiceConstr : VariantConstr {
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Constr owner;
        
        /// <summary>
        /// Always throws, because none of the variants carries a value.
        /// </summary>
        public virtual UntypedConstr typedVariantConstr(string variantName) {
          throw SchemaException.err();
        }
        
        public virtual void untypedVariantConstr(string variantName) {
          // Requires that no variant has been chosen yet, so a second name is rejected; an
          // unrecognized name throws after this check.
          SchemaException.ensure((owner.chosen == -1));
          if (variantName.Equals("forward")) {
            owner.chosen = 0;
            return;
          }
          if (variantName.Equals("backward")) {
            owner.chosen = 1;
            return;
          }
          if (variantName.Equals("both")) {
            owner.chosen = 2;
            return;
          }
          if (variantName.Equals("unknownVariant")) {
            owner.chosen = 3;
            return;
          }
          throw SchemaException.err();
        }
        
        /// <summary>
        /// The null check rejects a second done(). If no name was chosen, chosen is still -1, no
        /// case matches, and the method falls through to the throw.
        /// </summary>
        public virtual void done() {
          SchemaException.ensure((owner.resultOrNull == null));
          switch (owner.chosen) {
            case 0:
              owner.resultOrNull = ExcludeDirection.createForward();
              return;
            case 1:
              owner.resultOrNull = ExcludeDirection.createBackward();
              return;
            case 2:
              owner.resultOrNull = ExcludeDirection.createBoth();
              return;
            case 3:
              owner.resultOrNull = ExcludeDirection.createUnknownVariant();
              return;
          }
          throw SchemaException.err();
        }
        
        public VariantChoiceConstr(Constr owner) {
          this.owner = owner;
        }
        
        new public object MemberwiseClone() {
          com.ms.vjsharp.lang.ObjectImpl.clone(this);
          return base.MemberwiseClone();
        }
        
        public override string ToString() {
          return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
      }
    }
    
    public class VariantNameTraverser : VariantTraverser {
      [EditorBrowsable(EditorBrowsableState.Never)]
      private ExcludeDirection owner;
      
      /// <summary>
      /// Returns null because the variants carry no payload; only the name identifies the value.
      /// </summary>
      public virtual SchemaTraverser tryGetValue() {
        return null;
      }
      
      /// <summary>
      /// Gives the same names as ToString, which keeps traversal output consistent with what
      /// VariantChoiceConstr accepts.
      /// </summary>
      public virtual string getVariantName() {
        if (owner.isForward()) {
          return "forward";
        }
        if (owner.isBackward()) {
          return "backward";
        }
        if (owner.isBoth()) {
          return "both";
        }
        if (owner.isUnknownVariant()) {
          return "unknownVariant";
        }
        throw SchemaException.err();
      }
      
      public VariantNameTraverser(ExcludeDirection owner) {
        this.owner = owner;
      }
      
      new public object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }
      
      public override string ToString() {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
      }
    }
  }
}
