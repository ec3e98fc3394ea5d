/*
 * Represents the kind of barcode as one of three variants, ean8, ean13 and unknownVariant, held as
 * the int 0, 1 or 2 in three shared instances that the create methods return. ToString, the
 * builder and the traverser all use the same variant names, so a value read by name through
 * VariantNameTraverser can be rebuilt through Constr. Constr takes a variant by name, then done
 * resolves it to the shared instance and dispose hands that instance out.
 */
#pragma warning disable 108
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformat.types.document;
namespace genrap.fileformat.types.document
{
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]public class RSBarcodeType : schema.runtime.datatypes.ImmObject
  {
    public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSBarcodeType));
    public const string TYPE_NAME = "RSBarcodeType";
    private const int TYPE_HASH = -1441265959;
    /// <summary>
    /// The constructor is private and called only here, so variant is always 0, 1 or 2 and the
    /// create methods return these shared objects.
    /// </summary>
    private static readonly RSBarcodeType CONST_EAN8 = new RSBarcodeType(0);
    private static readonly RSBarcodeType CONST_EAN13 = new RSBarcodeType(1);
    private static readonly RSBarcodeType CONST_UNKNOWNVARIANT = new RSBarcodeType(2);
    
    private readonly int variant;
    private RSBarcodeType(int variant)
    {
      this.variant = variant;
    }
    public static RSBarcodeType createEan8()
    {
      return CONST_EAN8;
    }
    public static RSBarcodeType createEan13()
    {
      return CONST_EAN13;
    }
    public static RSBarcodeType createUnknownVariant()
    {
      return CONST_UNKNOWNVARIANT;
    }
    /// <summary>
    /// Checks that the value is one of the three known variants and throws through ocean.common.Err
    /// otherwise; the empty branches accept ean13 and unknownVariant.
    /// </summary>
    public virtual void match()
    {
      if(!isEan8())
      {
        if(isEan13())
        {
        }
        else
        {
          if(isUnknownVariant())
          {
          }
          else
            throw ocean.common.Err.errM(this);
        }
      }
    }
    public virtual bool isEan8()
    {
      return variant==0;
    }
    public virtual bool isEan13()
    {
      return variant==1;
    }
    public virtual bool isUnknownVariant()
    {
      return variant==2;
    }
    public override string ToString()
    {
      if(isEan8())
        return "ean8";
      if(isEan13())
        return "ean13";
      if(isUnknownVariant())
        return "unknownVariant";
      throw schema.runtime.err.SchemaException.err();
    }
    /// <summary>
    /// Compares the variant number, not references.
    /// </summary>
    public virtual bool eq(RSBarcodeType obj)
    {
      if(obj==null)
        return false;
      return variant==obj.variant;
    }
    public override bool Equals(object obj)
    {
      return obj is RSBarcodeType && eq((RSBarcodeType)obj);
    }
    /// <summary>
    /// Because + binds tighter than ^, the hash is (variant*(variant-79)+1601) XOR TYPE_HASH;
    /// variants 0, 1 and 2 give 1601, 1523 and 1447 before the XOR, so the three hashes differ.
    /// </summary>
    public override int GetHashCode()
    {
      return variant*(variant-79)+1601^TYPE_HASH;
    }
    /// <summary>
    /// Exposes only the variant name, since no variant carries a value.
    /// </summary>
    public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
    {
      return new schema.runtime.accessors.traversers.SchemaTraverser(new VariantNameTraverser(this));
    }
    [com.ms.vjsharp.cor.JavaFlags(25)]public static RSBarcodeType.Constr constructor()
    {
      return new Constr();
    }
    [com.ms.vjsharp.cor.JavaFlags(4227077)][JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]public virtual object MemberwiseClone() 
    {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
    /// <summary>
    /// One-shot builder: untypedVariantConstr records the choice, done turns it into the shared
    /// instance, and dispose returns it.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(41)]public class Constr
    {
      /// <summary>
      /// Set to -1 until a variant name is given, then to 0, 1 or 2 to match the variant field.
      /// </summary>
      private int chosen;
      private RSBarcodeType resultOrNull;
      [com.ms.vjsharp.cor.JavaFlags(2)]public Constr()
      {
        chosen = -1;
        resultOrNull = null;
      }
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
      {
        return new schema.runtime.accessors.constructors.UntypedConstr(new VariantChoiceConstr(this));
      }
      /// <summary>
      /// Fails unless done has already produced the result.
      /// </summary>
      public virtual RSBarcodeType dispose()
      {
        schema.runtime.err.SchemaException.ensure(resultOrNull!=null);
        return resultOrNull;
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
      [com.ms.vjsharp.cor.JavaFlags(32)][JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")][com.ms.vjsharp.cor.InnerAttribute]public class VariantChoiceConstr : schema.runtime.accessors.constructors.VariantConstr
      {
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)][com.ms.vjsharp.cor.JavaFlags(32770)]private Constr owner;
        /// <summary>
        /// Always throws, because no variant carries a value that would need its own builder.
        /// </summary>
        public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName)
        {
          throw schema.runtime.err.SchemaException.err();
        }
        /// <summary>
        /// Accepts a name only once, and names must match exactly, so for example EAN8 in capitals
        /// throws.
        /// </summary>
        public virtual void untypedVariantConstr(string variantName)
        {
          schema.runtime.err.SchemaException.ensure(owner.chosen==-1);
          if(variantName.Equals("ean8"))
            owner.chosen = 0;
          else
            if(variantName.Equals("ean13"))
            owner.chosen = 1;
          else
            if(variantName.Equals("unknownVariant"))
            owner.chosen = 2;
          else
            throw schema.runtime.err.SchemaException.err();
        }
        /// <summary>
        /// Runs only once because the result must still be null; if no name was given, chosen is
        /// still -1 and the default branch throws.
        /// </summary>
        public virtual void done()
        {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull==null);
          switch(owner.chosen)
          {
            case 0:
            {
              owner.resultOrNull = RSBarcodeType.createEan8();
              break;
            }

            case 1:
            {
              owner.resultOrNull = RSBarcodeType.createEan13();
              break;
            }

            case 2:
            {
              owner.resultOrNull = RSBarcodeType.createUnknownVariant();
              break;
            }

            default:
            {
              throw schema.runtime.err.SchemaException.err();
            }
          }
        }
        public VariantChoiceConstr(Constr owner)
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
    /// Lets schema-generic code read the variant by name, with no value attached.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(32)][JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")][com.ms.vjsharp.cor.InnerAttribute]public class VariantNameTraverser : schema.runtime.accessors.traversers.VariantTraverser
    {
      [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)][com.ms.vjsharp.cor.JavaFlags(32770)]private RSBarcodeType owner;
      /// <summary>
      /// Returns null because the variants carry no payload.
      /// </summary>
      public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
      {
        return null;
      }
      /// <summary>
      /// Returns the same strings that untypedVariantConstr accepts, so traversal and construction
      /// agree.
      /// </summary>
      public virtual string getVariantName()
      {
        if(owner.isEan8())
          return "ean8";
        if(owner.isEan13())
          return "ean13";
        if(owner.isUnknownVariant())
          return "unknownVariant";
        throw schema.runtime.err.SchemaException.err();
      }
      public VariantNameTraverser(RSBarcodeType owner)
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
