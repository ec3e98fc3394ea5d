/*
 * Models a selection with four cases: default, user with an int, base with an int, and moreColors.
 * The two cases without a payload are shared constants. User and base both box their int into a
 * java.lang.Integer, so they store the same kind of payload and are told apart only by the case
 * number. Readers test the case with the is methods before calling asUser or asBase, which fail on
 * the wrong case.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.types;
using genrap.ui.compLib.types; // for implicit /compLib/types
using schema.runtime.datatypes;
using java.lang;
using java.util;

namespace genrap.ui.compLib.types
{
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CCSelection : schema.runtime.datatypes.ImmObject
  {
    private const int TYPE_HASH = -130157300;

    private int hash;

    /// <summary>
    /// Shared instances for the two payload-free cases, returned by createDefault and
    /// createMoreColors.
    /// </summary>
    private static readonly CCSelection CONST_DEFAULT = new CCSelection(0);

    private static readonly CCSelection CONST_MORECOLORS = new CCSelection(3);

    /// <summary>
    /// Case number: 0 is default, 1 is user, 2 is base and 3 is moreColors.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    private CCSelection(int variant)
    {
      this.hash = 0;
      this.variant = variant;
      this.value = null;
    }

    private CCSelection(int variant, object value)
    {
      this.hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }
    
    public static CCSelection createDefault()
    {
      return CONST_DEFAULT;
    }

    public static CCSelection createUser(int value)
    {
      // createUser(5) and createBase(5) hold equal Integer payloads but have different case
      // numbers, so eq treats them as different.
      return new CCSelection(1, (object)new java.lang.Integer(value));
    }

    public static CCSelection createBase(int value)
    {
      return new CCSelection(2, (object)new java.lang.Integer(value));
    }

    public static CCSelection createMoreColors()
    {
      return CONST_MORECOLORS;
    }

    public virtual bool isDefault()
    {
      return this.variant == 0;
    }

    public virtual bool isUser()
    {
      return this.variant == 1;
    }

    public virtual int asUser()
    {
      schema.runtime.err.SchemaException.ensure(this.isUser());
      // Unboxes the Integer stored by createUser; the ensure above stops a base value from being
      // read as a user one.
      return ((java.lang.Integer)this.value).intValue();
    }

    public virtual bool isBase()
    {
      return this.variant == 2;
    }

    public virtual int asBase()
    {
      schema.runtime.err.SchemaException.ensure(this.isBase());
      return ((java.lang.Integer)this.value).intValue();
    }

    public virtual bool isMoreColors()
    {
      return this.variant == 3;
    }

    public virtual void match()
    {
      if (this.isDefault())
      {
        return;
      }
      if (this.isUser())
      {
        return;
      }
      if (this.isBase())
      {
        return;
      }
      if (this.isMoreColors())
      {
        return;
      }
      throw ocean.common.Err.errM((object)this);
    }

    /// <summary>
    /// Unpacks user and base so their case checks run, and accepts moreColors, which has no
    /// payload; only an unknown case number reaches the throw.
    /// </summary>
    public virtual void matchUnpack()
    {
      if (this.isDefault())
      {
        return;
      }
      else if (this.isUser())
      {
        this.asUser();
      }
      else if (this.isBase())
      {
        this.asBase();
      }
      else
      {
        if (!this.isMoreColors())
        {
          throw ocean.common.Err.errM((object)this);
        }
      }
    }

    public override string ToString()
    {
      if (this.isDefault())
      {
        return "default";
      }
      if (this.isUser())
      {
        return new java.lang.StringBuffer().append("user(").append(this.asUser()).append(")").ToString();
      }
      if (this.isBase())
      {
        return new java.lang.StringBuffer().append("base(").append(this.asBase()).append(")").ToString();
      }
      if (this.isMoreColors())
      {
        return "moreColors";
      }
      throw schema.runtime.err.SchemaException.err();
    }

    public virtual bool eq(CCSelection obj)
    {
      if (obj == null)
      {
        return false;
      }
      if ((System.Object)this == (System.Object)obj)
      {
        return true;
      }
      // Payloads are compared with the boxed Integer's Equals, which compares values, so two
      // separately built user(5) objects compare equal.
      return this.variant == obj.variant
        && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
    }

    public override bool Equals(object obj)
    {
      return (obj is CCSelection) && this.eq((CCSelection)obj);
    }

    /// <summary>
    /// Seeds by case: default 1601, user 1*(1-79)+1601 = 1523, base 2*(2-79)+1601 = 1447,
    /// moreColors 3*(3-79)+1601 = 1373. The payload-free cases XOR in TYPE_HASH and the int cases
    /// XOR in the Integer's hash. A zero result is replaced by TYPE_HASH before it is cached.
    /// </summary>
    public override int GetHashCode()
    {
      if (this.hash == 0)
      {
        int tmp_1 = this.variant * (this.variant - 79) + 1601;
        if (this.value != null)
        {
          tmp_1 ^= !(this.value is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value) : com.ms.vjsharp.lang.StringImpl.hashCode((string)this.value);
        }
        else
        {
          tmp_1 ^= CCSelection.TYPE_HASH;
        }
        this.hash = tmp_1 != 0 ? tmp_1 : CCSelection.TYPE_HASH;
      }
      return this.hash;
    }
    
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual object MemberwiseClone()
    {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }

  }
}
