/*
 * Holds an immutable barcode element of a document: an expression, a barcode type, a width, a
 * height and a foreground colour. The create method and every setter check their arguments for
 * null first. Setters return a new instance instead of changing this one, and equality and the
 * cached hash code compare fields through their own eq and GetHashCode. The nested Constr builds
 * an instance field by field in a fixed order (expr, type, width, height, fgcolor) through its
 * FieldConstr. It opens a sub-builder for each field and disposes it when the next field starts.
 * FieldTraverser reads the same fields back by index in the same order, so the two must stay in
 * step.
 */
#pragma warning disable 108
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformat.types.document;
using genrap.fileformat.types.@base;
namespace genrap.fileformat.types.document
{
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]public class RSBarcode : schema.runtime.datatypes.ImmObject
  {
    public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSBarcode));
    public const string TYPE_NAME = "RSBarcode";
    private const int TYPE_HASH = 2068028159;
    /// <summary>
    /// Cached hash code; 0 means not yet computed, which is why GetHashCode never stores 0 as a
    /// result.
    /// </summary>
    private int hash;
    
    private readonly Expr expr;
    private readonly RSBarcodeType type;
    private readonly genrap.fileformat.types.@base.Length width;
    private readonly genrap.fileformat.types.@base.Length height;
    private readonly genrap.fileformat.types.@base.Color fgcolor;
    /// <summary>
    /// Private, so every instance comes from create or a setter, which check each argument for null
    /// first; the hash starts as uncomputed.
    /// </summary>
    private RSBarcode(Expr expr, RSBarcodeType type, genrap.fileformat.types.@base.Length width, genrap.fileformat.types.@base.Length height, genrap.fileformat.types.@base.Color fgcolor)
    {
      hash=0;
      this.expr = expr;
      this.type = type;
      this.width = width;
      this.height = height;
      this.fgcolor = fgcolor;
    }
    /// <summary>
    /// Factory for new instances: each argument is checked to be non-null with
    /// SchemaException.ensure before the constructor runs.
    /// </summary>
    public static RSBarcode create(Expr expr, RSBarcodeType type, genrap.fileformat.types.@base.Length width, genrap.fileformat.types.@base.Length height, genrap.fileformat.types.@base.Color fgcolor)
    {
      schema.runtime.err.SchemaException.ensure(expr!=null);
      schema.runtime.err.SchemaException.ensure(type!=null);
      schema.runtime.err.SchemaException.ensure(width!=null);
      schema.runtime.err.SchemaException.ensure(height!=null);
      schema.runtime.err.SchemaException.ensure(fgcolor!=null);
      return new RSBarcode(expr, type, width, height, fgcolor);
    }
    public virtual Expr getExpr()
    {
      return this.expr;
    }
    public virtual RSBarcodeType getType()
    {
      return type;
    }
    public virtual genrap.fileformat.types.@base.Length getWidth()
    {
      return width;
    }
    public virtual genrap.fileformat.types.@base.Length getHeight()
    {
      return height;
    }
    public virtual genrap.fileformat.types.@base.Color getFgcolor()
    {
      return fgcolor;
    }
    /// <summary>
    /// Each setter copies all the other fields into a new instance and leaves this one unchanged,
    /// repeating the null check only for the field it replaces.
    /// </summary>
    public virtual RSBarcode setExpr(Expr expr)
    {
      schema.runtime.err.SchemaException.ensure(expr!=null);
      return new RSBarcode(expr, type, width, height, fgcolor);
    }
    public virtual RSBarcode setType(RSBarcodeType type)
    {
      schema.runtime.err.SchemaException.ensure(type!=null);
      return new RSBarcode(this.expr, type, width, height, fgcolor);
    }
    public virtual RSBarcode setWidth(genrap.fileformat.types.@base.Length width)
    {
      schema.runtime.err.SchemaException.ensure(width!=null);
      return new RSBarcode(this.expr, type, width, height, fgcolor);
    }
    public virtual RSBarcode setHeight(genrap.fileformat.types.@base.Length height)
    {
      schema.runtime.err.SchemaException.ensure(height!=null);
      return new RSBarcode(this.expr, type, width, height, fgcolor);
    }
    public virtual RSBarcode setFgcolor(genrap.fileformat.types.@base.Color fgcolor)
    {
      schema.runtime.err.SchemaException.ensure(fgcolor!=null);
      return new RSBarcode(this.expr, type, width, height, fgcolor);
    }
    public override bool Equals(object obj)
    {
      // Only another RSBarcode can be equal; the field comparison is delegated to eq.
      return obj is RSBarcode && eq((RSBarcode)obj);
    }
    /// <summary>
    /// Compares field by field in declaration order and stops at the first mismatch; the reference
    /// check short-cuts comparing an instance with itself.
    /// </summary>
    public virtual bool eq(RSBarcode obj)
    {
      if(obj==null)
        return false;
      if(this==obj)
        return true;
      return eqExpr(this, obj) && eqType(this, obj) && eqWidth(this, obj) && eqHeight(this, obj) && eqFgcolor(this, obj);
    }
    /// <summary>
    /// Each eq helper treats two nulls as equal and a single null as unequal, and otherwise uses
    /// the field type's own eq.
    /// </summary>
    private static bool eqExpr(RSBarcode o1, RSBarcode o2)
    {
      Expr f1 = o1.getExpr();
      Expr f2 = o2.getExpr();
      return f1==null?f2==null:f2!=null && f1.eq(f2);
    }
    private static bool eqType(RSBarcode o1, RSBarcode o2)
    {
      RSBarcodeType f1 = o1.getType();
      RSBarcodeType f2 = o2.getType();
      return f1==null?f2==null:f2!=null && f1.eq(f2);
    }
    private static bool eqWidth(RSBarcode o1, RSBarcode o2)
    {
      genrap.fileformat.types.@base.Length f1 = o1.getWidth();
      genrap.fileformat.types.@base.Length f2 = o2.getWidth();
      return f1==null?f2==null:f2!=null && f1.eq(f2);
    }
    private static bool eqHeight(RSBarcode o1, RSBarcode o2)
    {
      genrap.fileformat.types.@base.Length f1 = o1.getHeight();
      genrap.fileformat.types.@base.Length f2 = o2.getHeight();
      return f1==null?f2==null:f2!=null && f1.eq(f2);
    }
    private static bool eqFgcolor(RSBarcode o1, RSBarcode o2)
    {
      genrap.fileformat.types.@base.Color f1 = o1.getFgcolor();
      genrap.fileformat.types.@base.Color f2 = o2.getFgcolor();
      return f1==null?f2==null:f2!=null && f1.eq(f2);
    }
    /// <summary>
    /// Produces text such as {expr=..., type=ean13, width=..., height=..., fgcolor=...}, using each
    /// field's own ToString.
    /// </summary>
    public override string ToString()
    {
      java.lang.StringBuffer result = new java.lang.StringBuffer();
      result.append("{");
      result.append("expr=");
      result.append((object)getExpr());
      result.append(", ");
      result.append("type=");
      result.append((object)getType());
      result.append(", ");
      result.append("width=");
      result.append((object)getWidth());
      result.append(", ");
      result.append("height=");
      result.append((object)getHeight());
      result.append(", ");
      result.append("fgcolor=");
      result.append((object)getFgcolor());
      result.append("}");
      return result.ToString();
    }
    public override int GetHashCode()
    {
      // Computed lazily on the first call and then cached; the fields cannot be null here because
      // every path to the constructor checks them.
      if(this.hash==0)
      {
        // Starts from the type constant and XORs in each field's hash plus a per-field constant,
        // so width and height with swapped values generally hash differently.
        int result = TYPE_HASH;
        result^=this.expr.GetHashCode()+-606070971;
        result^=type.GetHashCode()+-605623158;
        result^=width.GetHashCode()+-1592165770;
        result^=height.GetHashCode()+1749473911;
        result^=fgcolor.GetHashCode()+971035634;
        // A result of exactly 0 would look uncomputed and be recalculated on every call, so it is
        // replaced by TYPE_HASH.
        this.hash=result!=0?result:TYPE_HASH;
      }
      return this.hash;
    }
    /// <summary>
    /// Wraps a FieldTraverser so schema-generic code can walk the five fields by index.
    /// </summary>
    public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
    {
      return new schema.runtime.accessors.traversers.SchemaTraverser(new FieldTraverser(this));
    }
    /// <summary>
    /// Returns a fresh builder; Constr describes the call order it needs.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(25)]public static RSBarcode.Constr constructor()
    {
      return new Constr();
    }
    [com.ms.vjsharp.cor.JavaFlags(4227077)][JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]public virtual object MemberwiseClone() 
    {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
    /// <summary>
    /// Mutable builder driven through asUntyped: callers open each field's sub-builder in order,
    /// fill it, call done, and finally call dispose to get the RSBarcode.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(41)]public class Constr
    {
      /// <summary>
      /// Index of the next field to open; next-1 is the field whose sub-builder is still pending
      /// and which disposePrevious must close.
      /// </summary>
      private int next;
      private bool isDone;
      /// <summary>
      /// Each ConstrOrNull field holds the sub-builder of a field while it is being filled, and
      /// returns to null once its result is moved into the matching Val field.
      /// </summary>
      private Expr.Constr exprConstrOrNull;
      private RSBarcodeType.Constr typeConstrOrNull;
      private genrap.fileformat.types.@base.Length.Constr widthConstrOrNull;
      private genrap.fileformat.types.@base.Length.Constr heightConstrOrNull;
      private genrap.fileformat.types.@base.Color.Constr fgcolorConstrOrNull;
      private Expr exprVal;
      private RSBarcodeType typeVal;
      private genrap.fileformat.types.@base.Length widthVal;
      private genrap.fileformat.types.@base.Length heightVal;
      private genrap.fileformat.types.@base.Color fgcolorVal;
      [com.ms.vjsharp.cor.JavaFlags(2)]public Constr()
      {
        next = 0;
        isDone = false;
        exprConstrOrNull = null;
        typeConstrOrNull = null;
        widthConstrOrNull = null;
        heightConstrOrNull = null;
        fgcolorConstrOrNull = null;
      }
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
      {
        return new schema.runtime.accessors.constructors.UntypedConstr(new FieldConstr(this));
      }
      /// <summary>
      /// Valid only after FieldConstr.done has set isDone; create then checks again that all five
      /// values are present.
      /// </summary>
      public virtual RSBarcode dispose()
      {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSBarcode.create(exprVal, typeVal, widthVal, heightVal, fgcolorVal);
      }
      [com.ms.vjsharp.cor.JavaFlags(4227077)][JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]public virtual object MemberwiseClone() 
      {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }
      [com.ms.vjsharp.cor.JavaFlags(4227073)]public override string ToString()
      {
        return ObjectImpl.jloToString(this);
      }
      /// <summary>
      /// Field-order state machine behind asUntyped; it works on the owner's next counter and
      /// sub-builders.
      /// </summary>
      [com.ms.vjsharp.cor.JavaFlags(32)][JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")][com.ms.vjsharp.cor.InnerAttribute]public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
      {
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)][com.ms.vjsharp.cor.JavaFlags(32770)]private Constr owner;
        /// <summary>
        /// Closes the field opened last: for next from 1 to 5 it disposes the sub-builder at next-1
        /// into its value and clears it, while next 0 means nothing is open yet. For example, with
        /// next=2 it stores the type builder's result in typeVal.
        /// </summary>
        private void disposePrevious()
        {
          switch(owner.next-1)
          {
            case -1:
            {
              break;
            }

            case 0:
            {
              schema.runtime.err.SchemaException.ensure(owner.exprConstrOrNull!=null);
              owner.exprVal = owner.exprConstrOrNull.dispose();
              owner.exprConstrOrNull = null;
              break;
            }

            case 1:
            {
              schema.runtime.err.SchemaException.ensure(owner.typeConstrOrNull!=null);
              owner.typeVal = owner.typeConstrOrNull.dispose();
              owner.typeConstrOrNull = null;
              break;
            }

            case 2:
            {
              schema.runtime.err.SchemaException.ensure(owner.widthConstrOrNull!=null);
              owner.widthVal = owner.widthConstrOrNull.dispose();
              owner.widthConstrOrNull = null;
              break;
            }

            case 3:
            {
              schema.runtime.err.SchemaException.ensure(owner.heightConstrOrNull!=null);
              owner.heightVal = owner.heightConstrOrNull.dispose();
              owner.heightConstrOrNull = null;
              break;
            }

            case 4:
            {
              schema.runtime.err.SchemaException.ensure(owner.fgcolorConstrOrNull!=null);
              owner.fgcolorVal = owner.fgcolorConstrOrNull.dispose();
              owner.fgcolorConstrOrNull = null;
              break;
            }

            // Reached only when next is above 5, after more fields than the type has.
            default:
            {
              throw schema.runtime.err.SchemaException.err();
            }
          }
        }
        /// <summary>
        /// Closes the previous field, then opens a sub-builder for field next and advances next.
        /// For example, the first call opens expr and next becomes 1; the second stores expr, opens
        /// type and next becomes 2; a sixth call throws.
        /// </summary>
        public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
        {
          this.disposePrevious();
          switch(owner.next++)
          {
            case 0:
            {
              owner.exprConstrOrNull = Expr.constructor();
              return owner.exprConstrOrNull.asUntyped();
            }

            case 1:
            {
              owner.typeConstrOrNull = RSBarcodeType.constructor();
              return owner.typeConstrOrNull.asUntyped();
            }

            case 2:
            {
              owner.widthConstrOrNull = genrap.fileformat.types.@base.Length.constructor();
              return owner.widthConstrOrNull.asUntyped();
            }

            case 3:
            {
              owner.heightConstrOrNull = genrap.fileformat.types.@base.Length.constructor();
              return owner.heightConstrOrNull.asUntyped();
            }

            case 4:
            {
              owner.fgcolorConstrOrNull = genrap.fileformat.types.@base.Color.constructor();
              return owner.fgcolorConstrOrNull.asUntyped();
            }

            default:
            {
              throw schema.runtime.err.SchemaException.err();
            }
          }
        }
        /// <summary>
        /// No field of this type is optional, so this always throws, though it first closes the
        /// previous field and advances next.
        /// </summary>
        public virtual void skipNextOptField()
        {
          this.disposePrevious();
          switch(owner.next++)
          {
            default:
            {
              throw schema.runtime.err.SchemaException.err();
            }
          }
        }
        /// <summary>
        /// No field has a default value, so skipping one always fails.
        /// </summary>
        public virtual void skipNextDefField()
        {
          throw schema.runtime.err.SchemaException.err();
        }
        /// <summary>
        /// Requires all five fields to have been opened (next==5) and done not yet called; closing
        /// the previous field stores fgcolor, and isDone then lets dispose succeed.
        /// </summary>
        public virtual void done()
        {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next==5);
          this.disposePrevious();
          owner.isDone = true;
        }
        public FieldConstr(Constr owner)
        {
          this.owner = owner;
          if(owner == null)
            ObjectImpl.getClass(owner);
        }
        [com.ms.vjsharp.cor.JavaFlags(4227077)][JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]public virtual object MemberwiseClone() 
        {
          ObjectImpl.clone(this);
          return base.MemberwiseClone();
        }
        [com.ms.vjsharp.cor.JavaFlags(4227073)]public override string ToString()
        {
          return ObjectImpl.jloToString(this);
        }
      }
    }
    /// <summary>
    /// Read-side counterpart of FieldConstr: indexes 0 to 4 must match the order in which
    /// nextFieldConstr opens fields.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(32)][JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")][com.ms.vjsharp.cor.InnerAttribute]public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
    {
      [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)][com.ms.vjsharp.cor.JavaFlags(32770)]private RSBarcode owner;
      /// <summary>
      /// Returns the traverser of the field at fieldIndex; any index outside 0 to 4 throws.
      /// </summary>
      public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
      {
        switch(fieldIndex)
        {
          case 0:
          {
            return owner.getExpr().traverser();
          }

          case 1:
          {
            return owner.getType().traverser();
          }

          case 2:
          {
            return owner.getWidth().traverser();
          }

          case 3:
          {
            return owner.getHeight().traverser();
          }

          case 4:
          {
            return owner.getFgcolor().traverser();
          }

          default:
          {
            throw schema.runtime.err.SchemaException.err();
          }
        }
      }
      /// <summary>
      /// Always false, since no field of this type has a default value.
      /// </summary>
      public virtual bool isDefault(int fieldIndex)
      {
        return false;
      }
      public FieldTraverser(RSBarcode owner)
      {
        this.owner = owner;
        if(owner == null)
          ObjectImpl.getClass(owner);
      }
      [com.ms.vjsharp.cor.JavaFlags(4227077)][JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]public virtual object MemberwiseClone() 
      {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }
      [com.ms.vjsharp.cor.JavaFlags(4227073)]public override string ToString()
      {
        return ObjectImpl.jloToString(this);
      }
    }
  }
}
