/*
 * Holds a dictionary label key tagged as either normal or dynamic. Both variants carry the same
 * kind of payload, a genrap.lang.DictLabelKey, so only the variant field tells them apart.
 * isNormal and isDynamic read that field, and asNormal and asDynamic check it before returning the
 * key. Equality and the cached hash take the tag into account, so one key stored as normal and as
 * dynamic gives two unequal names.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;


namespace genrap.config.ui.types
{
  

/**
 * @schema ActionName
 */
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ActionName : ImmObject
{
    private const int TYPE_HASH = -449823231;

    private const int ActionName_VARIANT_NORMAL = 0;

    private const int ActionName_VARIANT_DYNAMIC = 1;

    private int hash;

    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// The payload must be non-null; the constructor is private, so it is reached only through
    /// createNormal and createDynamic, which set variant to 0 or 1.
    /// </summary>
    private ActionName(int variant, object value)
    {
      SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static ActionName createNormal(genrap.lang.DictLabelKey value)
    {
      return new ActionName(ActionName_VARIANT_NORMAL, value);
    }
    
    public static ActionName createDynamic(genrap.lang.DictLabelKey value)
    {
      return new ActionName(ActionName_VARIANT_DYNAMIC, value);
    }
    
    public virtual bool isNormal()
    {
      return variant == ActionName_VARIANT_NORMAL;
    }
    
    public virtual genrap.lang.DictLabelKey asNormal()
    {
      SchemaException.ensure(isNormal());
      return (genrap.lang.DictLabelKey) value;
    }

    public virtual bool isDynamic()
    {
      return variant == ActionName_VARIANT_DYNAMIC;
    }
    
    /// <summary>
    /// Fails through SchemaException.ensure for a normal name even though the payload type is the
    /// same, so callers must test isDynamic first.
    /// </summary>
    public virtual genrap.lang.DictLabelKey asDynamic()
    {
      SchemaException.ensure(isDynamic());
      return (genrap.lang.DictLabelKey) value;
    }

    /// <summary>
    /// Only checks that the tag is one of the two known variants; unlike matchUnpack, it does not
    /// read the payload.
    /// </summary>
    public virtual void match()
    {
      if (isNormal()  
       || isDynamic()) {
      } else throw Err.errM(this);
    }

    public virtual void matchUnpack()
    {
      if (isNormal()) {
        this.asNormal(); // unpack
      } else if (isDynamic()) {
        this.asDynamic(); // unpack
      } else throw Err.errM(this);
    }

    public override System.String ToString()
    {
      if (isNormal())
      {
        return (new System.Text.StringBuilder()).Append("normal(").Append(
          (System.Object)asNormal()).Append(")").ToString()
        ;
      }
      
      if (isDynamic())
      {
        return (new System.Text.StringBuilder()).Append("dynamic(").Append(
          (System.Object)asDynamic()).Append(")").ToString()
        ;
      }
      
      throw SchemaException.err();
    }

    public virtual bool eq(ActionName obj)
    {
      if (obj == null)
      {
        return false;
      }

      if (this == obj)
      {
        return true;
      }

      // Comparing the tag first is what keeps normal(k) and dynamic(k) apart, since their payloads
      // are equal.
      return variant == obj.variant 
           && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)) 
           ? true 
           : false
      ;
    }

    public override bool Equals(object obj)
    {
      return obj is ActionName && eq((ActionName)obj);
    }

    public override System.Int32 GetHashCode()
    {
      if (this.hash == 0) // caches this result because this is an immutable type
      {
        // For the same key k, a normal name hashes to 1601 XOR hash(k) and a dynamic one to 1523
        // XOR hash(k), since 1*(1-79)+1601 = 1523.
        int h = variant * (variant - 79) + 1601;
        object v = this.value;

        if (v != null) {
          h ^= (v is string ? StringImpl.hashCode((string) v) : ObjectImpl.hashCode(v));
        } else {
          h ^= TYPE_HASH;
        }

        // Zero marks the cache as empty, so a computed zero is replaced by TYPE_HASH.
        this.hash = h != 0 ? h : TYPE_HASH;
      }

      return this.hash;
    }

    [com.ms.vjsharp.cor.JavaFlags(0x408005)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
      ObjectImpl.clone(this);

      return base.MemberwiseClone();
    }
}
}
