/*
 * Models a tagged choice between two kinds of action: a normal one carrying an ActionType or a
 * dynamic one carrying a DynamicItem. The variant field records which factory built the instance
 * and value holds its payload. isNormal and isDynamic test the tag, and asNormal and asDynamic
 * check it before casting. Equality and the cached hash combine the tag with the payload, so two
 * instances match only when both agree.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;


namespace genrap.config.ui.types
{
  

/**
 * Type of action.
 * @schema ActionDef
 */
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ActionDef : ImmObject
{
    private const int TYPE_HASH = -2092729905;

    private const int ActionDef_VARIANT_NORMAL = 0;

    private const int ActionDef_VARIANT_DYNAMIC = 1;

    private int hash;

    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Every instance must carry a payload; the constructor is private, so the two factories below
    /// are the only way to set variant.
    /// </summary>
    private ActionDef(int variant, object value)
    {
      SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static ActionDef createNormal(ActionType value)
    {
      return new ActionDef(ActionDef_VARIANT_NORMAL, value);
    }
    
    public static ActionDef createDynamic(DynamicItem value)
    {
      return new ActionDef(ActionDef_VARIANT_DYNAMIC, value);
    }
    
    public virtual bool isNormal()
    {
      return variant == ActionDef_VARIANT_NORMAL;
    }
    
    /// <summary>
    /// Fails through SchemaException.ensure when called on a dynamic value, so callers test
    /// isNormal first.
    /// </summary>
    public virtual ActionType asNormal()
    {
      SchemaException.ensure(isNormal());
      return (ActionType) value;
    }

    public virtual bool isDynamic()
    {
      return variant == ActionDef_VARIANT_DYNAMIC;
    }
    
    public virtual DynamicItem asDynamic()
    {
      SchemaException.ensure(isDynamic());
      return (DynamicItem) value;
    }

    public virtual void match()
    {
      if (isNormal()  
       || isDynamic()) {
      } else throw Err.errM(this);
    }

    /// <summary>
    /// Checks the tag and also extracts the payload, so a payload of the wrong type would surface
    /// here as a cast failure, unlike match.
    /// </summary>
    public virtual void matchUnpack()
    {
      if (isNormal()) {
        this.asNormal(); // unpack
      } else if (isDynamic()) {
        this.asDynamic(); // unpack
      } else throw Err.errM(this);
    }

    /// <summary>
    /// Renders normal(...) or dynamic(...) around the payload's own text.
    /// </summary>
    public override String ToString()
    {
      if (isNormal())
      {
        return (new System.Text.StringBuilder()).Append("normal(").Append( 
          (System.Object)asNormal()).Append(")").ToString();
      }
      
      if (isDynamic())
      {
        return (new System.Text.StringBuilder()).Append("dynamic(").Append( 
          (System.Object)asDynamic()).Append(")").ToString();
      }
      
      throw SchemaException.err();
    }

    public virtual bool eq(ActionDef obj)
    {
      if (obj == null)
      {
        return false;
      }

      if (this == obj)
      {
        return true;
      }

      // Compares the tag first, then the payload through Equals; a normal and a dynamic value
      // never compare equal.
      return variant == obj.variant 
           && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)) 
           ? true 
           : false
      ;
    }

    public override bool Equals(object obj)
    {
      return obj is ActionDef && eq((ActionDef)obj);
    }

    public override int GetHashCode()
    {
      if (this.hash == 0) // caches this result because this is an immutable type
      {
        // The seed differs by variant: 0*(0-79)+1601 gives 1601 for normal and 1*(1-79)+1601 gives
        // 1523 for dynamic, and the payload hash is XORed on top.
        int h = variant * (variant - 79) + 1601;
        object v = this.value;

        if (v != null) {
          h ^= (v is string ? StringImpl.hashCode((string) v) : ObjectImpl.hashCode(v));
        } else {
          h ^= TYPE_HASH;
        }

        // A computed zero is swapped for TYPE_HASH because zero marks the cache as empty.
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
