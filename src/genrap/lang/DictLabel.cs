/*
 * Holds an immutable pair of non-null strings, a key and a value, and lets the schema runtime read
 * and build it field by field. The factory create and the set methods all check for null and
 * return fresh instances, so a built object never changes except for its lazily cached hash. The
 * nested traverser exposes key as field 0 and value as field 1. The nested builder collects the
 * same two fields in that order through nextFieldConstr and done, after which dispose hands them
 * to create.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.lang
{
  
  /// <summary>
  /// Field order is fixed as key then value, and the traverser, the builder and ToString all follow
  /// it, so adding or reordering a field means changing every switch below together.
  /// </summary>
  [JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
  public class DictLabel : ImmObject
  {
    
    /// <summary>
    /// Schema descriptor built once from this type when the class is first initialised.
    /// </summary>
    public static readonly Schema SCHEMA = new Schema(typeof(DictLabel));
    
    public const string TYPE_NAME = "DictLabel";
    
    /// <summary>
    /// Seed for GetHashCode and also the value it stores when the mixed result comes out zero.
    /// </summary>
    private const int TYPE_HASH = 1021347006;
    
    /// <summary>
    /// Cached hash where zero means not yet computed, which is why GetHashCode never stores zero.
    /// </summary>
    private int hash;
    
    private readonly string key;
    
    private readonly string value;
    
    /// <summary>
    /// Performs no checks itself; every path that reaches it in this class has already rejected a
    /// null key or value.
    /// </summary>
    private DictLabel(string key, string value)
    {
      this.hash = 0;
      this.key = key;
      this.value = value;
    }
    
    /// <summary>
    /// Rejects a null key or value through SchemaException.ensure before building, so every
    /// instance holds two non-null strings.
    /// </summary>
    public static DictLabel create(string key, string value)
    {
      SchemaException.ensure(key != null);
      SchemaException.ensure(value != null);
      return new DictLabel(key, value);
    }
    
    public virtual string getKey()
    {
      return this.key;
    }
    
    public virtual string getValue()
    {
      return this.value;
    }
    
    /// <summary>
    /// Returns a copy with the new key and the same value; the receiver is left as it was and the
    /// copy starts with an uncomputed hash.
    /// </summary>
    public virtual DictLabel setKey(string key)
    {
      SchemaException.ensure(key != null);
      return new DictLabel(key, this.value);
    }
    
    public virtual DictLabel setValue(string value)
    {
      SchemaException.ensure(value != null);
      return new DictLabel(this.key, value);
    }
    
    public override bool Equals(object obj)
    {
      // Anything that is not a DictLabel, null included, gives false before eq is reached.
      return obj is DictLabel && this.eq(((DictLabel)(obj)));
    }
    
    public virtual bool eq(DictLabel obj)
    {
      if ((obj == null))
      {
        return false;
      }
      if ((this == obj))
      {
        return true;
      }
      // Null and identity were handled above; two distinct instances are equal when both key and
      // value match as strings.
      return (DictLabel.eqKey(this, obj) && DictLabel.eqValue(this, obj));
    }
    
    private static bool eqKey(DictLabel o1, DictLabel o2)
    {
      string thisValue = o1.getKey();
      string thatValue = o2.getKey();
      // Two nulls count as equal, while null against a string does not; otherwise
      // StringImpl.equals decides.
      if ((thisValue == null))
      {
        return (thatValue == null);
      }
      return ((thatValue != null) && StringImpl.equals(thisValue, thatValue));
    }
    
    private static bool eqValue(DictLabel o1, DictLabel o2)
    {
      string thisValue = o1.getValue();
      string thatValue = o2.getValue();
      if ((thisValue == null))
      {
        return (thatValue == null);
      }
      return ((thatValue != null) && StringImpl.equals(thisValue, thatValue));
    }
    
    public override string ToString()
    {
      // Example: key "a" and value "b" give {key=a, value=b}; no quoting or escaping is applied to
      // either string.
      StringBuffer result = new StringBuffer();
      result.append("{");
      result.append("key=");
      result.append(this.getKey());
      result.append(", ");
      result.append("value=");
      result.append(this.getValue());
      result.append("}");
      return result.ToString();
    }
    
    public override int GetHashCode()
    {
      // Computed on the first call only; adding a different constant to each field's hash keeps
      // equal key and value strings from cancelling to zero under XOR.
      if ((this.hash == 0))
      {
        int result = TYPE_HASH;
        result ^= (StringImpl.hashCode(this.key) + 1227380495);
        result ^= (StringImpl.hashCode(this.value) + -1593319903);
        // If the XOR gives zero, TYPE_HASH is stored instead, so the cache stays nonzero and the
        // work is not repeated on later calls.
        this.hash = ((result != 0) ? result : TYPE_HASH);
      }
      return this.hash;
    }
    
    public virtual SchemaTraverser traverser()
    {
      // Each call wraps a new struct traverser over this instance; fields are read through the
      // getters only when asked for.
      return new SchemaTraverser(new DictLabel.DictLabelStructTraverser(this));
    }
    
    [JavaFlags(25)]
    public static DictLabel.Constr constructor()
    {
      // Progress is kept inside the returned builder, so separate calls give independent builders
      // starting at field 0.
      return new DictLabel.Constr();
    }
    
    [JavaFlags(0x404005)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
      // The result of ObjectImpl.clone is discarded; the object returned is the shallow copy from
      // base.MemberwiseClone.
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
    
    [JavaFlags(41)]
    public class Constr
    {
      
      /// <summary>
      /// Index of the next field to open: 0 before any field, 1 once key is open, 2 once value is
      /// open.
      /// </summary>
      private int next;
      
      /// <summary>
      /// Set by done; dispose refuses to build until it is true.
      /// </summary>
      private bool isDone;
      
      /// <summary>
      /// Holds the key's builder only while the key field is open; disposePrevious moves its result
      /// into keyVal and nulls it.
      /// </summary>
      private SimpleConstr keyConstrOrNull;
      
      private SimpleConstr valueConstrOrNull;
      
      /// <summary>
      /// Finished strings, filled in by disposePrevious when the following field is opened or done
      /// is called.
      /// </summary>
      private string keyVal;
      
      private string valueVal;
      
      [JavaFlags(2)]
      public Constr()
      {
        this.next = 0;
        this.isDone = false;
        this.keyConstrOrNull = null;
        this.valueConstrOrNull = null;
      }
      
      public virtual UntypedConstr asUntyped()
      {
        // Each call wraps a new adapter, but every adapter writes into this builder through its
        // owner field, so all of them advance the same counter.
        return new UntypedConstr(new DictLabel.Constr.DictLabelStructConstr(this));
      }
      
      public virtual DictLabel dispose()
      {
        // Requires done to have run; the collected values then still pass through create's null
        // checks.
        SchemaException.ensure(this.isDone);
        return DictLabel.create(this.keyVal, this.valueVal);
      }
      
      [JavaFlags(0x404005)]
      [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public virtual object MemberwiseClone()
      {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }
      
      [JavaFlags(0x404001)]
      public override string ToString()
      {
        return ObjectImpl.jloToString(this);
      }
      
      [JavaFlags(32)]
      [InnerAttribute()]
      [JavaInterfaces(@"1;schema/runtime/accessors/constructors/StructConstr;")]
      public class DictLabelStructConstr : StructConstr
      {
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JavaFlags(0x8002)]
        private DictLabel.Constr owner;
        
        private void disposePrevious()
        {
          // Closes the field opened by the last nextFieldConstr call, found as next minus one.
          // Example: after key was opened next is 1, so case 0 disposes the key builder, stores
          // its string in keyVal and clears it; at next 0 nothing is open yet.
          switch ((this.owner.next - 1))
          {
            
            case -1:
              break;
            
            case 0:
              SchemaException.ensure((this.owner.keyConstrOrNull != null));
              this.owner.keyVal = this.owner.keyConstrOrNull.dispose().asString();
              this.owner.keyConstrOrNull = null;
              break;
            
            case 1:
              SchemaException.ensure((this.owner.valueConstrOrNull != null));
              this.owner.valueVal = this.owner.valueConstrOrNull.dispose().asString();
              this.owner.valueConstrOrNull = null;
              break;
            
            // Any next above 2 lands here.
            default:
              throw SchemaException.err();
          }
        }
        
        public virtual UntypedConstr nextFieldConstr()
        {
          DictLabel.Constr.DictLabelStructConstr self = this;
          // Must run before next is read and advanced, because it uses the old next to find the
          // field to close.
          self.disposePrevious();
          int current = this.owner.next;
          this.owner.next = (current + 1);
          switch (current)
          {
            
            case 0:
              this.owner.keyConstrOrNull = SimpleConstr.create();
              // The caller fills the returned builder; its value is collected on the following
              // nextFieldConstr or done call.
              return new UntypedConstr(this.owner.keyConstrOrNull);
            
            case 1:
              this.owner.valueConstrOrNull = SimpleConstr.create();
              return new UntypedConstr(this.owner.valueConstrOrNull);
          }
          // Reached for any index past value, after next has already been advanced.
          throw SchemaException.err();
        }
        
        public virtual void skipNextOptField()
        {
          DictLabel.Constr.DictLabelStructConstr self = this;
          self.disposePrevious();
          int current = this.owner.next;
          this.owner.next = (current + 1);
          // Every field is required, so skipping always fails, though only after the previous
          // field was closed and the counter advanced.
          throw SchemaException.err();
        }
        
        public virtual void skipNextDefField()
        {
          // No field has a default, so this throws on every call.
          throw SchemaException.err();
        }
        
        public virtual void done()
        {
          DictLabel.Constr.DictLabelStructConstr self = this;
          // Rejects a second done and a builder that has not opened both fields; one that opened
          // only the key fails here.
          SchemaException.ensure(!this.owner.isDone);
          SchemaException.ensure((this.owner.next == 2));
          // Closes the value field, which no later nextFieldConstr call would close.
          self.disposePrevious();
          this.owner.isDone = true;
        }
        
        public DictLabelStructConstr(DictLabel.Constr paramConstr)
        {
          this.owner = paramConstr;
          if ((paramConstr == null))
          {
            ObjectImpl.getClass(paramConstr);
          }
        }
        
        [JavaFlags(0x404005)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
          ObjectImpl.clone(this);
          return base.MemberwiseClone();
        }
        
        [JavaFlags(0x404001)]
        public override string ToString()
        {
          return ObjectImpl.jloToString(this);
        }
      }
    }
    
    [JavaFlags(32)]
    [InnerAttribute()]
    [JavaInterfaces(@"1;schema/runtime/accessors/traversers/StructTraverser;")]
    public class DictLabelStructTraverser : StructTraverser
    {
      
      [EditorBrowsable(EditorBrowsableState.Never)]
      [JavaFlags(0x8002)]
      private DictLabel owner;
      
      /// <summary>
      /// Index 0 is key and 1 is value, matching the builder's order; each call wraps the current
      /// string in a new string value, and any other index throws.
      /// </summary>
      public virtual SchemaTraverser tryGetField(int fieldIndex)
      {
        switch (fieldIndex)
        {
          
          case 0:
            return new SchemaTraverser(SimpleVal.createString(this.owner.getKey()));
          
          case 1:
            return new SchemaTraverser(SimpleVal.createString(this.owner.getValue()));
        }
        throw SchemaException.err();
      }
      
      public virtual bool isDefault(int fieldIndex)
      {
        // No field has a default, so every index reports false, in step with skipNextDefField
        // rejecting every call.
        return false;
      }
      
      public DictLabelStructTraverser(DictLabel paramDictLabel)
      {
        // Keeps the DictLabel whose getters tryGetField reads.
        this.owner = paramDictLabel;
        if ((paramDictLabel == null))
        {
          ObjectImpl.getClass(paramDictLabel);
        }
      }
      
      [JavaFlags(0x404005)]
      [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public virtual object MemberwiseClone()
      {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }
      
      [JavaFlags(0x404001)]
      public override string ToString()
      {
        return ObjectImpl.jloToString(this);
      }
    }
  }
}
