/*
 * Keeps an immutable record of four fields: an entity reference, a name string, an optional
 * DefaultFieldsOld and a DefaultFields, with setters that return copies. create requires ent, name
 * and defFields to be non-null, while the third field may be null. Constr fills the fields
 * strictly in order 0 to 3 through FieldsConstr. Each nextFieldConstr or skip call first disposes
 * the previous field's constructor, and done requires all four positions before dispose builds the
 * record with create. FieldsTraverser reads the fields by index, returning null for an absent
 * third field.
 */
using System;
using System.Text;
using genrap.fileformat.types.expr;
using schema.runtime.datatypes;
using schema.runtime.types;
using schema.runtime.accessors.types;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using schema.runtime.err;

namespace genrap.fileformat.types.ufn {

public class UFEntityName : ImmObject {
  public static readonly Schema SCHEMA = new Schema(typeof(UFEntityName));
  public const String TYPE_NAME = "UFEntityName";
  private const int TYPE_HASH=1659817599;
  /// <summary>
  /// Cached hash; 0 means not yet computed, which GetHashCode relies on.
  /// </summary>
  private int hash;
  
  private readonly EntityRef ent;
  private readonly String name;
  private readonly DefaultFieldsOld deprecated_fields;
  private readonly DefaultFields defFields;
  /// <summary>
  /// The value the fourth field takes when skipped during construction, and the value isDefault
  /// compares against.
  /// </summary>
  private static readonly DefaultFields DEFAULT_DEFFIELDS_VALUE = DefaultFields.EMPTY;
  
  private UFEntityName(EntityRef ent, String name, DefaultFieldsOld deprecated_fields, DefaultFields defFields) {
    hash=0;
    this.ent=ent;
    this.name=name;
    this.deprecated_fields=deprecated_fields;
    this.defFields=defFields;
  }
  
  /// <summary>
  /// Only the third argument may be null; a null in any other argument fails
  /// SchemaException.ensure.
  /// </summary>
  public static UFEntityName create(EntityRef ent, String name, DefaultFieldsOld deprecated_fieldsOrNull, DefaultFields defFields) {
    SchemaException.ensure(ent!=null);
    SchemaException.ensure(name!=null);
    SchemaException.ensure(defFields!=null);
    return new UFEntityName(ent, name, deprecated_fieldsOrNull, defFields);
  }
  
  public virtual EntityRef getEnt() {
    return ent;
  }
  
  public virtual String getName() {
    return name;
  }
  
  public virtual DefaultFieldsOld tryGetDeprecated_fields() {
    return deprecated_fields;
  }
  
  public virtual DefaultFields getDefFields() {
    return defFields;
  }
  
  public virtual UFEntityName setEnt(EntityRef ent) {
    SchemaException.ensure(ent!=null);
    return new UFEntityName(ent, name, deprecated_fields, defFields);
  }
  
  public virtual UFEntityName setName(String name) {
    SchemaException.ensure(name!=null);
    return new UFEntityName(ent, name, deprecated_fields, defFields);
  }
  
  public virtual UFEntityName setDeprecated_fields(DefaultFieldsOld deprecated_fieldsOrNull) {
    return new UFEntityName(ent, name, deprecated_fieldsOrNull, defFields);
  }
  
  public virtual UFEntityName setDefFields(DefaultFields defFields) {
    SchemaException.ensure(defFields!=null);
    return new UFEntityName(ent, name, deprecated_fields, defFields);
  }
  
  public override bool Equals(Object obj) {
    return obj is UFEntityName && eq((UFEntityName) obj);
  }
  
  public virtual bool eq(UFEntityName obj) {
    if(obj==null) return false;
    // A reference match skips the four field comparisons.
    if((object)this==(object)obj) return true;
    return
    eqEnt(this, obj) &&
    eqName(this, obj) &&
    eqDeprecated_fields(this, obj) &&
    eqDefFields(this, obj);
  }
  
  private static bool eqEnt(UFEntityName o1, UFEntityName o2) {
    EntityRef v1=o1.getEnt();
    EntityRef v2=o2.getEnt();
    return v1==null ? v2==null : v2!=null && v1.eq(v2);
  }
  
  private static bool eqName(UFEntityName o1, UFEntityName o2) {
    String v1=o1.getName();
    String v2=o2.getName();
    return v1==null ? v2==null : v2!=null && v1.Equals(v2);
  }
  
  /// <summary>
  /// Two nulls compare equal and a single null compares unequal; of the four fields only
  /// deprecated_fields can be null in an instance, since every other constructor path checks its
  /// argument.
  /// </summary>
  private static bool eqDeprecated_fields(UFEntityName o1, UFEntityName o2) {
    DefaultFieldsOld v1=o1.tryGetDeprecated_fields();
    DefaultFieldsOld v2=o2.tryGetDeprecated_fields();
    return v1==null ? v2==null : v2!=null && v1.eq(v2);
  }
  
  private static bool eqDefFields(UFEntityName o1, UFEntityName o2) {
    DefaultFields v1=o1.getDefFields();
    DefaultFields v2=o2.getDefFields();
    return v1==null ? v2==null : v2!=null && v1.eq(v2);
  }
  
  public override String ToString() {
    StringBuilder buf=new StringBuilder();
    buf.Append("{");
    buf.Append("ent=");
    buf.Append(getEnt());
    buf.Append(", ");
    buf.Append("name=");
    buf.Append(getName());
    buf.Append(", ");
    buf.Append("deprecated_fields=");
    // The cast to object lets ?? print "null" for an absent third field; the other fields are
    // never null.
    buf.Append((object)tryGetDeprecated_fields() ?? "null");
    buf.Append(", ");
    buf.Append("defFields=");
    buf.Append(getDefFields());
    buf.Append("}");
    return buf.ToString();
  }
  
  public override int GetHashCode() {
    // Computed lazily. Because + binds tighter than ^, each step XORs h with a field hash plus its
    // constant, as in h ^ (ent.GetHashCode() + 1227375003); an absent third field contributes its
    // constant alone.
    if(hash==0) {
      int h=TYPE_HASH;
      h=h^ent.GetHashCode() + 1227375003;
      h=h^com.ms.vjsharp.lang.StringImpl.hashCode(name) + (-605825061);
      h=h^(deprecated_fields!=null ? deprecated_fields.GetHashCode() + (-951739531) : (-951739531));
      h=h^defFields.GetHashCode() + (-1522693170);
      // A result of 0 is stored as TYPE_HASH so that 0 keeps meaning not computed and the work is
      // not repeated on every call.
      hash=h==0 ? TYPE_HASH : h;
    }
    return hash;
  }
  
  public virtual SchemaTraverser traverser() {
    return new SchemaTraverser(new FieldsTraverser(this));
  }
  
  public static UFEntityName.Constr constructor() {
    return new UFEntityName.Constr();
  }
  
  public sealed class Constr {
    /// <summary>
    /// Counts the field positions already started or skipped, from 0 to 4; disposePrevious uses
    /// next-1 to find the field still pending.
    /// </summary>
    private int next=0;
    private bool isDone=false;
    
    private EntityRef.Constr entConstrOrNull=null;
    private SimpleConstr nameConstrOrNull=null;
    private DefaultFieldsOld.Constr deprecated_fieldsConstrOrNull=null;
    private DefaultFields.Constr defFieldsConstrOrNull=null;
    
    private EntityRef entVal;
    private String nameVal;
    private DefaultFieldsOld deprecated_fieldsVal;
    private DefaultFields defFieldsVal;
    
    public UntypedConstr asUntyped() {
        return new UntypedConstr(new FieldsConstr(this));
    }
    
    public UFEntityName dispose() {
      SchemaException.ensure(isDone);
      return UFEntityName.create(entVal, nameVal, deprecated_fieldsVal, defFieldsVal);
    }
    
    public class FieldsConstr : StructConstr {
      private readonly UFEntityName.Constr owner;
      
      /// <summary>
      /// Moves the value out of the constructor for the field handed out last. Fields 0 and 1 must
      /// have a constructor. For 2 and 3, a null constructor means the field was skipped: after
      /// skipNextOptField at position 2, next is 3 and case 2 does nothing.
      /// </summary>
      private void disposePrevious() {
        if(owner.next>0) {
          switch(owner.next-1) {
            case 0:
              SchemaException.ensure(owner.entConstrOrNull!=null);
              owner.entVal=owner.entConstrOrNull.dispose();
              owner.entConstrOrNull=null;
              break;
            case 1:
              SchemaException.ensure((object)owner.nameConstrOrNull!=null);
              // The name arrives as a generic simple value and is read back as a string.
              owner.nameVal=owner.nameConstrOrNull.dispose().asString();
              owner.nameConstrOrNull=null;
              break;
            case 2:
              if(owner.deprecated_fieldsConstrOrNull!=null) {
                owner.deprecated_fieldsVal=owner.deprecated_fieldsConstrOrNull.dispose();
                owner.deprecated_fieldsConstrOrNull=null;
              }
              break;
            case 3:
              if(owner.defFieldsConstrOrNull!=null) {
                owner.defFieldsVal=owner.defFieldsConstrOrNull.dispose();
                owner.defFieldsConstrOrNull=null;
              }
              break;
            default:
              throw SchemaException.err();
          }
        }
      }
      
      /// <summary>
      /// The first call disposes nothing, sets next to 1 and returns the entity constructor. A
      /// fifth call disposes field 3, moves next to 5 and throws, because current is 4.
      /// </summary>
      public virtual UntypedConstr nextFieldConstr() {
        this.disposePrevious();
        int current=owner.next;
        owner.next=current+1;
        switch(current) {
          case 0:
            owner.entConstrOrNull=EntityRef.constructor();
            return owner.entConstrOrNull.asUntyped();
          case 1:
            owner.nameConstrOrNull=SimpleConstr.create();
            return new UntypedConstr(owner.nameConstrOrNull);
          case 2:
            owner.deprecated_fieldsConstrOrNull=DefaultFieldsOld.constructor();
            return owner.deprecated_fieldsConstrOrNull.asUntyped();
          case 3:
            owner.defFieldsConstrOrNull=DefaultFields.constructor();
            return owner.defFieldsConstrOrNull.asUntyped();
        }
        throw SchemaException.err();
      }
      
      /// <summary>
      /// Only position 2 may be skipped this way; at any other position it throws after next has
      /// already moved on. The skipped field stays null.
      /// </summary>
      public virtual void skipNextOptField() {
        this.disposePrevious();
        int current=owner.next;
        owner.next=current+1;
        if(current!=2) {
          throw SchemaException.err();
        }
        owner.deprecated_fieldsVal=null;
      }
      
      /// <summary>
      /// Only position 3 may be skipped to its default; it then takes DEFAULT_DEFFIELDS_VALUE,
      /// which is non-null, so create's check passes.
      /// </summary>
      public virtual void skipNextDefField() {
        this.disposePrevious();
        int current=owner.next;
        owner.next=current+1;
        if(current!=3) {
          throw SchemaException.err();
        }
        owner.defFieldsVal=DEFAULT_DEFFIELDS_VALUE;
      }
      
      /// <summary>
      /// Requires exactly four visited positions; disposePrevious then finishes field 3, after
      /// which dispose may call create.
      /// </summary>
      public virtual void done() {
        SchemaException.ensure(!owner.isDone);
        SchemaException.ensure(owner.next==4);
        disposePrevious();
        owner.isDone=true;
      }
      
      public FieldsConstr(UFEntityName.Constr parameter1) {
        owner=parameter1;
      }
    }
  }
  
  public class FieldsTraverser : StructTraverser {
    private readonly UFEntityName owner;
    
    public virtual SchemaTraverser tryGetField(int fieldIndex) {
      switch(fieldIndex) {
        case 0:
          return owner.getEnt().traverser();
        case 1:
          // The name string is wrapped as a simple value to get a traverser for it.
          return new SchemaTraverser(SimpleVal.createString(owner.getName()));
        case 2:
          // null stands for an absent optional field.
          if(owner.tryGetDeprecated_fields()==null) {
            return null;
          }
          return owner.tryGetDeprecated_fields().traverser();
        case 3:
          return owner.getDefFields().traverser();
      }
      throw SchemaException.err();
    }
    
    /// <summary>
    /// Only position 3 has a default; positions 0 to 2 report false, and an index past 3 also
    /// returns false instead of throwing as tryGetField does.
    /// </summary>
    public virtual bool isDefault(int fieldIndex) {
      switch(fieldIndex) {
        case 0:
          break;
        case 1:
          break;
        case 2:
          break;
        case 3:
          // DEFAULT_DEFFIELDS_VALUE is DefaultFields.EMPTY, so this is true when defFields equals
          // EMPTY by eq.
          return DEFAULT_DEFFIELDS_VALUE==null ? owner.getDefFields()==null : owner.getDefFields()!=null && DEFAULT_DEFFIELDS_VALUE.eq(owner.getDefFields());
      }
      return false;
    }
    
    public FieldsTraverser(UFEntityName parameter1) {
      owner=parameter1;
    }
  }
}
}
