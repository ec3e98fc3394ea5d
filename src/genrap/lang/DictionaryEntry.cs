/*
 * Holds an immutable record of three non-null strings, lang, langName and appMenuName, plus a
 * non-null DictLabels value, with schema-runtime support for reading and building it by field
 * index. The builder, the traverser, equality, hashing and ToString all keep the order lang,
 * langName, appMenuName, labels. Building goes through Constr: each nextFieldConstr call closes
 * the previously opened field and opens the next one, with labels using a nested DictLabels
 * builder instead of a simple one. done closes the last field so that dispose can pass all four
 * values to create, and the set methods return copies without changing the receiver.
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
  /// Equality and hashing cover all four fields, so two entries with identical strings are still
  /// unequal when DictLabels.eq reports their labels as different.
  /// </summary>
  [JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
  public class DictionaryEntry : ImmObject
  {
    
    public static readonly Schema SCHEMA = new Schema(typeof(DictionaryEntry));
    
    public const string TYPE_NAME = "DictionaryEntry";
    
    /// <summary>
    /// Starting value of the hash mix and the value stored when the mix comes out zero.
    /// </summary>
    private const int TYPE_HASH = -1412805284;
    
    /// <summary>
    /// Lazily filled hash cache where zero means not computed yet.
    /// </summary>
    private int hash;
    
    private readonly string lang;
    
    private readonly string langName;
    
    private readonly string appMenuName;
    
    /// <summary>
    /// Nested value compared with its own eq, hashed with its own GetHashCode and read through its
    /// own traverser.
    /// </summary>
    private readonly DictLabels labels;
    
    /// <summary>
    /// Private, so only create and the set methods reach it, each after null checks on the
    /// arguments it supplies.
    /// </summary>
    private DictionaryEntry(string lang, string langName, string appMenuName, DictLabels labels)
    {
      this.hash = 0;
      this.lang = lang;
      this.langName = langName;
      this.appMenuName = appMenuName;
      this.labels = labels;
    }
    
    /// <summary>
    /// All four arguments must be non-null; any null makes SchemaException.ensure reject the call
    /// before an object is built.
    /// </summary>
    public static DictionaryEntry create(string lang, string langName, string appMenuName, DictLabels labels)
    {
      SchemaException.ensure(lang != null);
      SchemaException.ensure(langName != null);
      SchemaException.ensure(appMenuName != null);
      SchemaException.ensure(labels != null);
      return new DictionaryEntry(lang, langName, appMenuName, labels);
    }
    
    public virtual string getLang()
    {
      return this.lang;
    }
    
    public virtual string getLangName()
    {
      return this.langName;
    }
    
    public virtual string getAppMenuName()
    {
      return this.appMenuName;
    }
    
    public virtual DictLabels getLabels()
    {
      return this.labels;
    }
    
    /// <summary>
    /// Copies the other three fields unchanged, including the same labels reference, into a new
    /// entry whose hash starts uncomputed.
    /// </summary>
    public virtual DictionaryEntry setLang(string lang)
    {
      SchemaException.ensure(lang != null);
      return new DictionaryEntry(lang, this.langName, this.appMenuName, this.labels);
    }
    
    public virtual DictionaryEntry setLangName(string langName)
    {
      SchemaException.ensure(langName != null);
      return new DictionaryEntry(this.lang, langName, this.appMenuName, this.labels);
    }
    
    public virtual DictionaryEntry setAppMenuName(string appMenuName)
    {
      SchemaException.ensure(appMenuName != null);
      return new DictionaryEntry(this.lang, this.langName, appMenuName, this.labels);
    }
    
    /// <summary>
    /// Only the labels reference is replaced; the three strings carry over.
    /// </summary>
    public virtual DictionaryEntry setLabels(DictLabels labels)
    {
      SchemaException.ensure(labels != null);
      return new DictionaryEntry(this.lang, this.langName, this.appMenuName, labels);
    }
    
    public override bool Equals(object obj)
    {
      // A non-DictionaryEntry argument, null included, returns false without calling eq.
      return obj is DictionaryEntry && this.eq(((DictionaryEntry)(obj)));
    }
    
    public virtual bool eq(DictionaryEntry obj)
    {
      if ((obj == null))
      {
        return false;
      }
      if ((this == obj))
      {
        return true;
      }
      // Fields are compared in order and the chain stops at the first mismatch, so labels are
      // compared only when all three strings already agree.
      return (DictionaryEntry.eqLang(this, obj) && (DictionaryEntry.eqLangName(this, obj) && (DictionaryEntry.eqAppMenuName(this, obj) && DictionaryEntry.eqLabels(this, obj))));
    }
    
    private static bool eqLang(DictionaryEntry o1, DictionaryEntry o2)
    {
      string thisValue = o1.getLang();
      string thatValue = o2.getLang();
      if ((thisValue == null))
      {
        return (thatValue == null);
      }
      // Null matches only null; otherwise the two strings are compared with StringImpl.equals.
      return ((thatValue != null) && StringImpl.equals(thisValue, thatValue));
    }
    
    private static bool eqLangName(DictionaryEntry o1, DictionaryEntry o2)
    {
      string thisValue = o1.getLangName();
      string thatValue = o2.getLangName();
      if ((thisValue == null))
      {
        return (thatValue == null);
      }
      return ((thatValue != null) && StringImpl.equals(thisValue, thatValue));
    }
    
    private static bool eqAppMenuName(DictionaryEntry o1, DictionaryEntry o2)
    {
      string thisValue = o1.getAppMenuName();
      string thatValue = o2.getAppMenuName();
      if ((thisValue == null))
      {
        return (thatValue == null);
      }
      return ((thatValue != null) && StringImpl.equals(thisValue, thatValue));
    }
    
    private static bool eqLabels(DictionaryEntry o1, DictionaryEntry o2)
    {
      DictLabels thisValue = o1.getLabels();
      DictLabels thatValue = o2.getLabels();
      if ((thisValue == null))
      {
        return (thatValue == null);
      }
      // After the null cases, labels are compared by value through DictLabels.eq rather than by
      // reference.
      return ((thatValue != null) && thisValue.eq(thatValue));
    }
    
    public override string ToString()
    {
      // Example: lang "en", langName "English" and appMenuName "Menu" give {lang=en,
      // langName=English, appMenuName=Menu, labels=...}, with the labels part taken from that
      // object's own text form.
      StringBuffer result = new StringBuffer();
      result.append("{");
      result.append("lang=");
      result.append(this.getLang());
      result.append(", ");
      result.append("langName=");
      result.append(this.getLangName());
      result.append(", ");
      result.append("appMenuName=");
      result.append(this.getAppMenuName());
      result.append(", ");
      result.append("labels=");
      // The cast selects the object overload of append, so the labels are rendered through their
      // own ToString.
      result.append(((object)(this.getLabels())));
      result.append("}");
      return result.ToString();
    }
    
    public override int GetHashCode()
    {
      // Computed once per instance; each field's hash is shifted by its own constant before XOR,
      // so two fields holding equal strings do not simply cancel.
      if ((this.hash == 0))
      {
        int result = TYPE_HASH;
        result ^= (StringImpl.hashCode(this.lang) + -605884610);
        result ^= (StringImpl.hashCode(this.langName) + 1180831465);
        result ^= (StringImpl.hashCode(this.appMenuName) + -359697797);
        // Labels contribute through their own GetHashCode; no null check is needed because create
        // and setLabels refuse null labels.
        result ^= (this.labels.GetHashCode() + 1860086095);
        // A zero mix is replaced by TYPE_HASH so that zero keeps meaning not computed.
        this.hash = ((result != 0) ? result : TYPE_HASH);
      }
      return this.hash;
    }
    
    public virtual SchemaTraverser traverser()
    {
      // Returns a traverser over a new struct adapter bound to this entry; field 3 hands off to
      // the labels' own traverser.
      return new SchemaTraverser(new DictionaryEntry.DictionaryEntryStructTraverser(this));
    }
    
    [JavaFlags(25)]
    public static DictionaryEntry.Constr constructor()
    {
      // Each call gives an independent builder positioned before field 0.
      return new DictionaryEntry.Constr();
    }
    
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(0x404005)]
    public virtual object MemberwiseClone()
    {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
    
    [JavaFlags(41)]
    public class Constr
    {
      
      /// <summary>
      /// Index of the next field to open, from 0 up to 4 once labels has been opened.
      /// </summary>
      private int next;
      
      /// <summary>
      /// Becomes true in done and is checked by dispose.
      /// </summary>
      private bool isDone;
      
      private SimpleConstr langConstrOrNull;
      
      private SimpleConstr langNameConstrOrNull;
      
      private SimpleConstr appMenuNameConstrOrNull;
      
      /// <summary>
      /// Nested builder for labels, present only while field 3 is open; unlike the string fields it
      /// yields a DictLabels directly on dispose.
      /// </summary>
      private DictLabels.Constr labelsConstrOrNull;
      
      /// <summary>
      /// Finished field values, each set when disposePrevious closes that field.
      /// </summary>
      private string langVal;
      
      private string langNameVal;
      
      private string appMenuNameVal;
      
      private DictLabels labelsVal;
      
      [JavaFlags(2)]
      public Constr()
      {
        this.next = 0;
        this.isDone = false;
        this.langConstrOrNull = null;
        this.langNameConstrOrNull = null;
        this.appMenuNameConstrOrNull = null;
        this.labelsConstrOrNull = null;
      }
      
      public virtual UntypedConstr asUntyped()
      {
        // Every adapter created here writes into this builder's fields, so two adapters on one
        // builder advance one shared counter.
        return new UntypedConstr(new DictionaryEntry.Constr.DictionaryEntryStructConstr(this));
      }
      
      public virtual DictionaryEntry dispose()
      {
        SchemaException.ensure(this.isDone);
        // Allowed only after done; create still checks each collected value for null.
        return DictionaryEntry.create(this.langVal, this.langNameVal, this.appMenuNameVal, this.labelsVal);
      }
      
      [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      [JavaFlags(0x404005)]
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
      public class DictionaryEntryStructConstr : StructConstr
      {
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JavaFlags(0x8002)]
        private DictionaryEntry.Constr owner;
        
        private void disposePrevious()
        {
          // Looks back one index to close the field opened last. Example: with next 3, appMenuName
          // is open, so case 2 takes its string and clears that builder; with next 4, case 3 takes
          // the finished DictLabels.
          switch ((this.owner.next - 1))
          {
            
            case -1:
              break;
            
            case 0:
              SchemaException.ensure((this.owner.langConstrOrNull != null));
              this.owner.langVal = this.owner.langConstrOrNull.dispose().asString();
              this.owner.langConstrOrNull = null;
              break;
            
            case 1:
              SchemaException.ensure((this.owner.langNameConstrOrNull != null));
              this.owner.langNameVal = this.owner.langNameConstrOrNull.dispose().asString();
              this.owner.langNameConstrOrNull = null;
              break;
            
            case 2:
              SchemaException.ensure((this.owner.appMenuNameConstrOrNull != null));
              this.owner.appMenuNameVal = this.owner.appMenuNameConstrOrNull.dispose().asString();
              this.owner.appMenuNameConstrOrNull = null;
              break;
            
            case 3:
              SchemaException.ensure((this.owner.labelsConstrOrNull != null));
              // No asString here: the nested builder's dispose already returns the typed
              // DictLabels value.
              this.owner.labelsVal = this.owner.labelsConstrOrNull.dispose();
              this.owner.labelsConstrOrNull = null;
              break;
            
            // Reached when next exceeds 4.
            default:
              throw SchemaException.err();
          }
        }
        
        public virtual UntypedConstr nextFieldConstr()
        {
          DictionaryEntry.Constr.DictionaryEntryStructConstr self = this;
          // Closing the previous field must happen before next is read and incremented, since
          // disposePrevious relies on the old value.
          self.disposePrevious();
          int current = this.owner.next;
          this.owner.next = (current + 1);
          switch (current)
          {
            
            case 0:
              this.owner.langConstrOrNull = SimpleConstr.create();
              return new UntypedConstr(this.owner.langConstrOrNull);
            
            case 1:
              this.owner.langNameConstrOrNull = SimpleConstr.create();
              return new UntypedConstr(this.owner.langNameConstrOrNull);
            
            case 2:
              this.owner.appMenuNameConstrOrNull = SimpleConstr.create();
              return new UntypedConstr(this.owner.appMenuNameConstrOrNull);
            
            case 3:
              // The labels field gets a typed DictLabels builder, handed to the caller in untyped
              // form so it is filled like any other field.
              this.owner.labelsConstrOrNull = DictLabels.constructor();
              return this.owner.labelsConstrOrNull.asUntyped();
          }
          // Any index from 4 up throws, after the counter has already moved.
          throw SchemaException.err();
        }
        
        public virtual void skipNextOptField()
        {
          DictionaryEntry.Constr.DictionaryEntryStructConstr self = this;
          self.disposePrevious();
          int current = this.owner.next;
          this.owner.next = (current + 1);
          // Every field is required, so any skip ends in an exception once the previous field has
          // been closed.
          throw SchemaException.err();
        }
        
        public virtual void skipNextDefField()
        {
          // No field has a default value, so this always throws.
          throw SchemaException.err();
        }
        
        public virtual void done()
        {
          DictionaryEntry.Constr.DictionaryEntryStructConstr self = this;
          // done may run once, and only after all four fields were opened.
          SchemaException.ensure(!this.owner.isDone);
          SchemaException.ensure((this.owner.next == 4));
          // Closes labels, the last field, which no further nextFieldConstr call would close.
          self.disposePrevious();
          this.owner.isDone = true;
        }
        
        public DictionaryEntryStructConstr(DictionaryEntry.Constr paramConstr)
        {
          this.owner = paramConstr;
          if ((paramConstr == null))
          {
            ObjectImpl.getClass(paramConstr);
          }
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(0x404005)]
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
    public class DictionaryEntryStructTraverser : StructTraverser
    {
      
      [EditorBrowsable(EditorBrowsableState.Never)]
      [JavaFlags(0x8002)]
      private DictionaryEntry owner;
      
      /// <summary>
      /// Index order matches the builder: 0 lang, 1 langName and 2 appMenuName as new string
      /// values, 3 the labels' own traverser; any other index throws.
      /// </summary>
      public virtual SchemaTraverser tryGetField(int fieldIndex)
      {
        switch (fieldIndex)
        {
          
          case 0:
            return new SchemaTraverser(SimpleVal.createString(this.owner.getLang()));
          
          case 1:
            return new SchemaTraverser(SimpleVal.createString(this.owner.getLangName()));
          
          case 2:
            return new SchemaTraverser(SimpleVal.createString(this.owner.getAppMenuName()));
          
          case 3:
            return this.owner.getLabels().traverser();
        }
        throw SchemaException.err();
      }
      
      public virtual bool isDefault(int fieldIndex)
      {
        // Every field reports as not default, matching skipNextDefField's refusal.
        return false;
      }
      
      public DictionaryEntryStructTraverser(DictionaryEntry paramDictionaryEntry)
      {
        // Entry whose getters tryGetField reads at call time.
        this.owner = paramDictionaryEntry;
        if ((paramDictionaryEntry == null))
        {
          ObjectImpl.getClass(paramDictionaryEntry);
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
