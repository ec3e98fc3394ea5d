/*
 * Models a command with exactly two cases, cancel or accept, where accept carries a SetContentCmd
 * and cancel carries nothing. Instances come only from the static factories: cancel is one shared
 * object, and each accept call builds a new one whose payload must be non-null. Callers test the
 * case with isCancel or isAccept before reading the payload through asAccept, which fails on the
 * cancel case. Equality and the cached hash follow the case number and then the payload, while the
 * nested MMConv turns a one-method callback into a two-method cancel/accept listener and back.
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
  public class CCLogicExternalCmd : schema.runtime.datatypes.ImmObject
  {
    /// <summary>
    /// Used as the hash in two situations: it is XORed in when the payload is null, and it replaces
    /// a computed hash of zero.
    /// </summary>
    private const int TYPE_HASH = 1215278001;

    /// <summary>
    /// Lazily filled hash cache; zero means not yet computed, so GetHashCode never stores zero.
    /// </summary>
    private int hash;

    /// <summary>
    /// createCancel returns this instance every time, so two cancel commands are normally the same
    /// reference and eq returns at its identity check.
    /// </summary>
    private static readonly CCLogicExternalCmd CONST_CANCEL = new CCLogicExternalCmd(0);

    /// <summary>
    /// Case number: 0 is cancel and 1 is accept.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    private CCLogicExternalCmd(int variant)
    {
      this.hash = 0;
      this.variant = variant;
      this.value = null;
    }

    /// <summary>
    /// The ensure call rejects a null payload, so createAccept(null) fails here rather than
    /// building an accept that has nothing to unpack.
    /// </summary>
    private CCLogicExternalCmd(int variant, object value)
    {
      this.hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }
    
    public static CCLogicExternalCmd createCancel()
    {
      return CONST_CANCEL;
    }

    public static CCLogicExternalCmd createAccept(SetContentCmd value)
    {
      return new CCLogicExternalCmd(1, (object)value);
    }

    /// <summary>
    /// Wraps the content in a SetContentCmd before calling createAccept.
    /// </summary>
    public static CCLogicExternalCmd mkAccept(ColorChooserContent content)
    {
      return createAccept(SetContentCmd.create(content));
    }

    public virtual bool isCancel()
    {
      return this.variant == 0;
    }

    public virtual bool isAccept()
    {
      return this.variant == 1;
    }

    public virtual SetContentCmd asAccept()
    {
      // Keeps a cancel command from being read as accept; the cast below holds because every
      // case-1 instance comes from createAccept with a SetContentCmd.
      schema.runtime.err.SchemaException.ensure(this.isAccept());
      return (SetContentCmd)this.value;
    }

    /// <summary>
    /// Checks that the case is one of the two known ones and otherwise raises through Err.errM; the
    /// factories here produce only 0 or 1, so they never reach the throw.
    /// </summary>
    public virtual void match()
    {
      if (this.isCancel())
      {
        return;
      }
      if (this.isAccept())
      {
        return;
      }
      throw ocean.common.Err.errM((object)this);
    }

    /// <summary>
    /// Works like match, but for accept it also calls asAccept, which reruns the payload check and
    /// then discards the value.
    /// </summary>
    public virtual void matchUnpack()
    {
      if (this.isCancel())
      {
        return;
      }
      else if (this.isAccept())
      {
        this.asAccept();
      }
      else
      {
        throw ocean.common.Err.errM((object)this);
      }
    }

    public override string ToString()
    {
      if (this.isCancel())
      {
        return "cancel";
      }
      if (this.isAccept())
      {
        return new java.lang.StringBuffer().append("accept(").append((object)this.asAccept()).append(")").ToString();
      }
      throw schema.runtime.err.SchemaException.err();
    }

    public virtual bool eq(CCLogicExternalCmd obj)
    {
      if (obj == null)
      {
        return false;
      }
      if ((System.Object)this == (System.Object)obj)
      {
        return true;
      }
      // Two commands are equal when their case numbers match and their payloads are either both
      // null (cancel) or equal by the payload's own Equals.
      return this.variant == obj.variant
        && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
    }

    public override bool Equals(object obj)
    {
      return (obj is CCLogicExternalCmd) && this.eq((CCLogicExternalCmd)obj);
    }

    /// <summary>
    /// The seed depends on the case: cancel gives 0*(0-79)+1601 = 1601, and accept gives
    /// 1*(1-79)+1601 = 1523. The seed is then XORed with the payload's hash, or with TYPE_HASH when
    /// there is no payload.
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
          tmp_1 ^= CCLogicExternalCmd.TYPE_HASH;
        }
        this.hash = tmp_1 != 0 ? tmp_1 : CCLogicExternalCmd.TYPE_HASH;
      }
      return this.hash;
    }
    
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }

    [com.ms.vjsharp.cor.JavaInterface]
    [com.ms.vjsharp.cor.JavaFlags(1545)]
    public interface MM
    {
      void invoke(CCLogicExternalCmd cmd);
    }

    /// <summary>
    /// Listener form with one method per case; accept receives the content already unwrapped from
    /// its SetContentCmd.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterface]
    [com.ms.vjsharp.cor.JavaFlags(1545)]
    public interface MMIntf
    {
      void cancel();
      void accept(ColorChooserContent content);
    }
    
    /// <summary>
    /// Converts between MM and MMIntf, so a handler written in either style can be passed where the
    /// other style is expected; each conversion wraps the given object.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(41)]
    public class MMConv
    {
      [com.ms.vjsharp.cor.JavaFlags(42)]
      [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/compLib/types/CCLogicExternalCmd+MM;")]
      private class MyMM : CCLogicExternalCmd.MM
      {
        private readonly CCLogicExternalCmd.MMIntf mm;
       
        public MyMM(CCLogicExternalCmd.MMIntf mm)
          : base()
        {
          this.mm = mm;
        }

        // from MM
        public virtual void invoke(CCLogicExternalCmd cmd)
        {
          // Dispatches on the case: cancel calls cancel(), and accept unwraps the content with
          // getContent and passes it on. Any other case raises through Err.err.
          if (cmd.isCancel())
          {
            this.mm.cancel();
          }
          else if (cmd.isAccept())
          {
            SetContentCmd asAccept2 = cmd.asAccept();
            this.mm.accept(asAccept2.getContent());
          }
          else
          {
             throw ocean.common.Err.err();
          }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
          com.ms.vjsharp.lang.ObjectImpl.clone(this);
          return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString()
        {
          return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
      }
        
      [com.ms.vjsharp.cor.JavaFlags(42)]
      [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/compLib/types/CCLogicExternalCmd+MMIntf;")]
      private class MyMMIntf : CCLogicExternalCmd.MMIntf
      {
        private readonly CCLogicExternalCmd.MM mm;
       
        public MyMMIntf(CCLogicExternalCmd.MM mm)
          : base()
        {
          this.mm = mm;
        }

        public virtual void cancel()
        {
          this.mm.invoke(CCLogicExternalCmd.createCancel());
        }
        
        public virtual void accept(ColorChooserContent content)
        {
          // Rewraps the content into a SetContentCmd and an accept command, the reverse of
          // MyMM.invoke.
          this.mm.invoke(CCLogicExternalCmd.createAccept(SetContentCmd.create(content)));
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
          com.ms.vjsharp.lang.ObjectImpl.clone(this);
          return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString()
        {
          return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
      }
        
      public static CCLogicExternalCmd.MMIntf asIntf(CCLogicExternalCmd.MM mm)
      {
        return new CCLogicExternalCmd.MMConv.MyMMIntf(mm);
      }
      
      public static CCLogicExternalCmd.MM asSimple(CCLogicExternalCmd.MMIntf mm)
      {
        return new CCLogicExternalCmd.MMConv.MyMM(mm);
      }
      
      [com.ms.vjsharp.cor.JavaFlags(4227073)]
      public override string ToString()
      {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
      }

      [com.ms.vjsharp.cor.JavaFlags(4227077)]
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public virtual object MemberwiseClone()
      {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }

    }
    
  }
}
