/*
 * Defines an immutable folder record with four required fields: deprecatedIdent, name, a parent
 * reference and a children array. A folder is built either directly through create or one field at
 * a time through the nested Constr, and is read back field by field through FieldTraverser. create
 * and every setter reject null, so each instance holds four non-null values, and a setter returns
 * a fresh copy instead of changing this one. Constr and FieldTraverser use the same positions, 0
 * to 3, to address the fields, and equality and hashing cover all four fields.
 */
using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using genrap.fileformat.types.expr;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;

namespace genrap.fileformat.types.ufn {
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFFolder: schema.runtime.datatypes.ImmObject {
    public static readonly Schema SCHEMA = new Schema(typeof(UFFolder));
    public const System.String TYPE_NAME = "UFFolder";
    private const int TYPE_HASH = 1920606815;
    /// <summary>
    /// Cached hash code, where zero means not computed yet; GetHashCode relies on that marker.
    /// </summary>
    private int hash;
    private readonly System.String deprecatedIdent;
    private readonly System.String name;
    private readonly genrap.fileformat.types.expr.EntityRef parent;
    private readonly AttrRefArray children;
    /// <summary>
    /// Value stored in field 0 when the constructor skips it as a defaulted field, and the value
    /// isDefault compares against.
    /// </summary>
    private const System.String DEFAULT_DEPRECATEDIDENT_VALUE = "";
    /// <summary>
    /// Reached only through create and the setters, which do the null checks, so this constructor
    /// does not validate its arguments.
    /// </summary>
    private UFFolder(System.String deprecatedIdent, System.String name, genrap.fileformat.types.expr.EntityRef parent, AttrRefArray children) {
      this.hash = 0;
      this.deprecatedIdent = deprecatedIdent;
      this.name = name;
      this.parent = parent;
      this.children = children;
    }
    
    /// <summary>
    /// Factory that requires all four arguments to be non-null, checked through
    /// SchemaException.ensure, before it builds the instance.
    /// </summary>
    public static UFFolder create(System.String deprecatedIdent, System.String name, genrap.fileformat.types.expr.EntityRef parent, AttrRefArray children) {
      SchemaException.ensure(deprecatedIdent != null);
      SchemaException.ensure(name != null);
      SchemaException.ensure(parent != null);
      SchemaException.ensure(children != null);
      return new UFFolder(deprecatedIdent, name, parent, children);
    }
    
    public virtual System.String getDeprecatedIdent() {
      return this.deprecatedIdent;
    }
    
    public virtual System.String getName() {
      return this.name;
    }
    
    public virtual genrap.fileformat.types.expr.EntityRef getParent() {
      return this.parent;
    }
    
    public virtual AttrRefArray getChildren() {
      return this.children;
    }
    
    /// <summary>
    /// Each setter checks its one new value and copies the other three fields into a new instance,
    /// leaving this one unchanged; the copy starts with an uncached hash.
    /// </summary>
    public virtual UFFolder setDeprecatedIdent(System.String deprecatedIdent) {
      SchemaException.ensure(deprecatedIdent != null);
      return new UFFolder(deprecatedIdent, this.name, this.parent, this.children);
    }
    
    public virtual UFFolder setName(System.String name) {
      SchemaException.ensure(name != null);
      return new UFFolder(this.deprecatedIdent, name, this.parent, this.children);
    }
    
    public virtual UFFolder setParent(genrap.fileformat.types.expr.EntityRef parent) {
      SchemaException.ensure(parent != null);
      return new UFFolder(this.deprecatedIdent, this.name, parent, this.children);
    }
    
    public virtual UFFolder setChildren(AttrRefArray children) {
      SchemaException.ensure(children != null);
      return new UFFolder(this.deprecatedIdent, this.name, this.parent, children);
    }
    
    public override System.Boolean Equals(System.Object obj) {
      return obj is UFFolder && eq((UFFolder)obj);
    }
    
    /// <summary>
    /// Returns true at once for the same reference; otherwise it compares the four fields in order
    /// and stops at the first mismatch.
    /// </summary>
    public virtual System.Boolean eq(UFFolder obj) {
      if(obj == null) return false;
      if(this == obj) return true;
      return eqDeprecatedIdent(this, obj) && eqName(this, obj) && eqParent(this, obj) && eqChildren(this, obj);
    }
    
    /// <summary>
    /// The field comparers treat two nulls as equal and a null against a non-null as unequal;
    /// strings compare by content through StringImpl.equals.
    /// </summary>
    private static System.Boolean eqDeprecatedIdent(UFFolder o1, UFFolder o2) {
      System.String t1 = o1.getDeprecatedIdent();
      System.String t2 = o2.getDeprecatedIdent();
      if(t1 == null) {
        if(t2 != null) return false;
      } else if(t2 == null || StringImpl.equals(t1, t2) == false) return false;
      return true;
    }
    
    private static System.Boolean eqName(UFFolder o1, UFFolder o2) {
      System.String t1 = o1.getName();
      System.String t2 = o2.getName();
      if(t1 == null) {
        if(t2 != null) return false;
      } else if(t2 == null || StringImpl.equals(t1, t2) == false) return false;
      return true;
    }
    
    /// <summary>
    /// Parent and children compare through their own eq methods rather than by reference identity.
    /// </summary>
    private static System.Boolean eqParent(UFFolder o1, UFFolder o2) {
      genrap.fileformat.types.expr.EntityRef t1 = o1.getParent();
      genrap.fileformat.types.expr.EntityRef t2 = o2.getParent();
      if(t1 == null) {
        if(t2 != null) return false;
      } else if(t2 == null || t1.eq(t2) == false) return false;
      return true;
    }
    
    private static System.Boolean eqChildren(UFFolder o1, UFFolder o2) {
      AttrRefArray t1 = o1.getChildren();
      AttrRefArray t2 = o2.getChildren();
      if(t1 == null) {
        if(t2 != null) return false;
      } else if(t2 == null || t1.eq(t2) == false) return false;
      return true;
    }
    
    /// <summary>
    /// Produces text of the form {deprecatedIdent=..., name=..., parent=..., children=...}, using
    /// each nested value's own string form.
    /// </summary>
    public override System.String ToString() {
      StringBuffer sb = new StringBuffer();
      sb.append("{");
      sb.append("deprecatedIdent=");
      sb.append(getDeprecatedIdent());
      sb.append(", ");
      sb.append("name=");
      sb.append(getName());
      sb.append(", ");
      sb.append("parent=");
      sb.append(getParent());
      sb.append(", ");
      sb.append("children=");
      sb.append(getChildren());
      sb.append("}");
      return sb.ToString();
    }
    
    public override System.Int32 GetHashCode() {
      // Computed once and then cached; the fields never change, so the cached value cannot go
      // stale.
      if(this.hash == 0) {
        int h = TYPE_HASH;
        // Each field's hash is offset by its own constant before the XOR, so the same value in two
        // different fields contributes differently.
        h ^= StringImpl.hashCode(this.deprecatedIdent) + -405728083;
        h ^= StringImpl.hashCode(this.name) + -605825061;
        // No null check is needed here because create and the setters forbid a null parent or null
        // children.
        h ^= this.parent.GetHashCode() + 1975079418;
        h ^= this.children.GetHashCode() + 160142159;
        // A computed zero is replaced by TYPE_HASH, so the cache never stores the not-computed
        // marker and is not recomputed on every call.
        this.hash = (h == 0)? TYPE_HASH: h;
      }
      return this.hash;
    }
    
    public virtual SchemaTraverser traverser() {
      return new SchemaTraverser(new FieldTraverser(this));
    }
    
    [JavaFlags(25)]
    public static UFFolder.Constr constructor() {
      return new UFFolder.Constr();
    }
    
    [JavaFlags(41)]
    public class Constr {
      /// <summary>
      /// Index of the next field to hand out, from 0 to 3; it reaches 4 after the last field.
      /// </summary>
      private System.Int32 _next;
      private System.Boolean _isDone;
      /// <summary>
      /// A per-field constructor is non-null only while that field is being built; disposePrevious
      /// reads it into the matching ...Val field and then clears it.
      /// </summary>
      private SimpleConstr _deprecatedIdentConstrOrNull;
      private SimpleConstr _nameConstrOrNull;
      private genrap.fileformat.types.expr.EntityRef.Constr _parentConstrOrNull;
      private AttrRefArray.Constr _childrenConstrOrNull;
      private System.String deprecatedIdentVal;
      private System.String nameVal;
      private genrap.fileformat.types.expr.EntityRef parentVal;
      private AttrRefArray childrenVal;
      
      [JavaFlags(2)]
      public Constr() {
        this._next = 0;
        this._isDone = false;
        this._deprecatedIdentConstrOrNull = null;
        this._nameConstrOrNull = null;
        this._parentConstrOrNull = null;
        this._childrenConstrOrNull = null;
      }
      
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new schema.runtime.accessors.constructors.UntypedConstr(new FieldConstr(this));
      }
      
      /// <summary>
      /// Valid only after done has run; create then rejects any field value that was never filled
      /// in.
      /// </summary>
      public virtual UFFolder dispose() {
        SchemaException.ensure(this._isDone);
        return UFFolder.create(deprecatedIdentVal, nameVal, parentVal, childrenVal);
      }
      
      [JavaFlags(32)]
      [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
      public class FieldConstr: StructConstr {
        private UFFolder.Constr owner;
        
        public FieldConstr(UFFolder.Constr owner) {
          this.owner = owner;
        }
        
        /// <summary>
        /// Finalizes the field handed out just before, at index _next - 1, where -1 means nothing
        /// has been handed out yet. Field 0 allows a missing constructor because skipNextDefField
        /// fills deprecatedIdentVal directly. Fields 1 to 3 have no default and must have been
        /// built, and any index past 3 throws.
        /// </summary>
        private void disposePrevious() {
          switch(this.owner._next - 1) {
            case -1:
              break;
            case 0:
              if(this.owner._deprecatedIdentConstrOrNull != null) {
                this.owner.deprecatedIdentVal = this.owner._deprecatedIdentConstrOrNull.dispose().asString();
                this.owner._deprecatedIdentConstrOrNull = null;
              }
              break;
            case 1:
              SchemaException.ensure(this.owner._nameConstrOrNull != null);
              this.owner.nameVal = this.owner._nameConstrOrNull.dispose().asString();
              this.owner._nameConstrOrNull = null;
              break;
            case 2:
              SchemaException.ensure(this.owner._parentConstrOrNull != null);
              this.owner.parentVal = this.owner._parentConstrOrNull.dispose();
              this.owner._parentConstrOrNull = null;
              break;
            case 3:
              SchemaException.ensure(this.owner._childrenConstrOrNull != null);
              this.owner.childrenVal = this.owner._childrenConstrOrNull.dispose();
              this.owner._childrenConstrOrNull = null;
              break;
            default:
              throw SchemaException.err();
          }
        }
        
        /// <summary>
        /// Example: the first call sees _next 0, disposes nothing, hands out field 0 and leaves
        /// _next at 1. The second call first stores the finished deprecatedIdent string, then hands
        /// out name. A fifth call disposes field 3, raises _next to 5 and throws.
        /// </summary>
        public virtual UntypedConstr nextFieldConstr() {
          disposePrevious();
          int index = this.owner._next++;
          switch(index) {
            case 0:
              this.owner._deprecatedIdentConstrOrNull = SimpleConstr.create();
              return new UntypedConstr(this.owner._deprecatedIdentConstrOrNull);
            case 1:
              this.owner._nameConstrOrNull = SimpleConstr.create();
              return new UntypedConstr(this.owner._nameConstrOrNull);
            case 2:
              this.owner._parentConstrOrNull = genrap.fileformat.types.expr.EntityRef.constructor();
              return this.owner._parentConstrOrNull.asUntyped();
            case 3:
              this.owner._childrenConstrOrNull = AttrRefArray.constructor();
              return this.owner._childrenConstrOrNull.asUntyped();
          }
          throw SchemaException.err();
        }
        
        public virtual void skipNextOptField() {
          disposePrevious();
          this.owner._next++;
          throw SchemaException.err();
        }
        
        /// <summary>
        /// Only field 0 has a default; skipping any other position throws, after the counter has
        /// already advanced.
        /// </summary>
        public virtual void skipNextDefField() {
          disposePrevious();
          int index = this.owner._next++;
          if(index != 0) throw SchemaException.err();
          this.owner.deprecatedIdentVal = DEFAULT_DEPRECATEDIDENT_VALUE;
        }
        
        /// <summary>
        /// Requires that all four fields were started (_next == 4) and that done has not run yet.
        /// The last field, children, is collected here because no later nextFieldConstr call will
        /// collect it.
        /// </summary>
        public virtual void done() {
          SchemaException.ensure(!this.owner._isDone);
          SchemaException.ensure(this.owner._next == 4);
          disposePrevious();
          this.owner._isDone = true;
        }
      }
    }
    
    [JavaFlags(32)]
    [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
    public class FieldTraverser: StructTraverser {
      private UFFolder folder;
      
      public FieldTraverser(UFFolder folder) {
        this.folder = folder;
      }
      
      public virtual SchemaTraverser tryGetField(System.Int32 fieldIndex) {
        switch(fieldIndex) {
          case 0:
            return new SchemaTraverser(SimpleVal.createString(this.folder.getDeprecatedIdent()));
          case 1:
            return new SchemaTraverser(SimpleVal.createString(this.folder.getName()));
          case 2:
            return this.folder.getParent().traverser();
          case 3:
            return this.folder.getChildren().traverser();
        }
        throw SchemaException.err();
      }
      
      public virtual System.Boolean isDefault(System.Int32 fieldIndex) {
        // Only field 0 can report a default, and only when its value equals
        // DEFAULT_DEPRECATEDIDENT_VALUE, which is the value skipNextDefField fills in.
        if(fieldIndex == 0) return this.folder.getDeprecatedIdent() != null && StringImpl.equals(DEFAULT_DEPRECATEDIDENT_VALUE, this.folder.getDeprecatedIdent());
        return false;
      }
    }
  }
}
