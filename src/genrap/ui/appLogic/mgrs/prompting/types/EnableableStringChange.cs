/*
 * Models a change to an EnableableString as a two-case tagged value: variant 0 carries a non-null
 * replacement string, and variant 1, check, carries nothing. Check is a single shared instance.
 * The nested types let the same commands be handled in two styles: one method per case (MMIntfST,
 * NianioMMFunc), or one dispatch method taking the command (MMST, NianioFunc). The two converter
 * classes wrap either style as the other. InvokerST keeps a current EnableableString and exposes
 * both a command-style handler and a per-case handler. Each call through either handler replaces
 * that state with the result of the supplied function, so calls made through both handlers see one
 * shared history.
 */
#pragma warning disable 109
namespace genrap.ui.appLogic.mgrs.prompting.types{
 using System;
 [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
 public class EnableableStringChange : schema.runtime.datatypes.ImmObject{
  private const  int TYPE_HASH = 537226558;
  private int hash;
  /// <summary>
  /// Single shared check command, built with the payload-free constructor; every createCheck
  /// returns this same object.
  /// </summary>
  private static readonly genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange CONST_CHECK = new genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange(1);
  /// <summary>
  /// Case tag: 0 is value and 1 is check; the is, as, match and ToString methods know only these
  /// two.
  /// </summary>
  private readonly int variant;
  /// <summary>
  /// String payload for variant 0, and null for check; it is typed as object so that eq and
  /// GetHashCode treat it generically.
  /// </summary>
  private readonly System.Object value;
  private EnableableStringChange(int variant)
    {
     this.variant = variant;
     this.value = null;
    }
  /// <summary>
  /// Payload constructor: it requires a non-null value through SchemaException.ensure, so
  /// createValue(null) is refused here.
  /// </summary>
  private EnableableStringChange(int variant, System.Object value)
    {
     schema.runtime.err.SchemaException.ensure(value!=null);
     this.variant = variant;
     this.value = value;
    }
  public static genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange createValue(string value)
    {
     {{
       genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange ret_147 = new genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange((int)0, (System.Object)value);
      return (genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange)ret_147;
     }
    }
   }
  /// <summary>
  /// Hands out the shared CONST_CHECK, so two check commands are the same reference and eq returns
  /// true by its identity shortcut.
  /// </summary>
  public static genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange createCheck()
    {
     {{
       genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange ret_148 = (genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange)(genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.CONST_CHECK);
      return (genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange)ret_148;
     }
    }
   }
  public  virtual bool isValue()
    {
     return (bool)(((int)this.variant == (int)(0)));
    }
  /// <summary>
  /// Valid only on a value command; the ensure requires isValue before the payload is cast back to
  /// string.
  /// </summary>
  public  virtual string asValue()
    {
     schema.runtime.err.SchemaException.ensure(((bool)isValue()));
     {{
       System.String ret_149 = (System.String)(this.value);
      return (System.String)ret_149;
     }
    }
   }
  public  virtual bool isCheck()
    {
     return (bool)(((int)this.variant == (int)(1)));
    }
  /// <summary>
  /// Both known cases have empty branches, so the call only raises the error built by
  /// ocean.common.Err.errM for a variant other than 0 or 1.
  /// </summary>
  public  virtual void match()
    {
     if (((bool)this.isValue())){
    }
    else if (((bool)this.isCheck())){
    }
    else throw (Exception)(ocean.common.Err.errM((object)((genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange)this)));
    }
  /// <summary>
  /// Like match, but the value branch also calls asValue, whose result is discarded.
  /// </summary>
  public  virtual void matchUnpack()
    {
     if (((bool)this.isValue())){
      this.asValue();
    }
    else if (((bool)this.isCheck())){
    }
    else throw (Exception)(ocean.common.Err.errM((object)((genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange)this)));
    }
  /// <summary>
  /// Value commands print as value(text), check prints as check, and any other variant raises
  /// SchemaException.err.
  /// </summary>
  public  override string ToString()
    {
     if (((bool)this.isValue())){
      return (string)(new java.lang.StringBuffer().append((string)("value(")).append((string)(this.asValue())).append((string)(")")).ToString());
    }
    
    else if (((bool)this.isCheck())){
    {{
       System.String ret_150 = (System.String)("check");
      return (System.String)ret_150;
     }
    }
   }
    
    else {
     throw (Exception)(schema.runtime.err.SchemaException.err());
    }
    }
  public  virtual bool eq(genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange obj)
    {
     if(obj == null) 
        {
         return false;
        }
     
     if((object)this == (object)obj) 
        {
        {{
          bool ret_151 = (bool)(true);
         return ret_151;
        }
       }
      }
     
     // Equal when the tags match and the payloads are both null, or are non-null and Equals; a
     // value command and check therefore never compare equal, because their tags differ.
     if((int)(this.variant) == (int)(obj.variant) && (this.value == null?obj.value == null:(obj.value != null && this.value.Equals((object)obj.value)))) 
        {
        {{
          bool ret_152 = (bool)(true);
         return ret_152;
        }
       }
      }
     
    {{
      bool ret_153 = (bool)(false);
     return ret_153;
    }
   }
  }
  public  override bool Equals(object obj)
    {
     return obj is genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange && this.eq((genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange)obj);
    }
  public  override int GetHashCode()
    {
     if(this.hash == 0) 
        {
         // The tag seeds the mix as variant*(variant-79)+1601: 1601 for value (0*(-79)+1601) and
         // 1523 for check (1*(-78)+1601).
         int h1_2672 = (int)(this.variant * (this.variant - 79) + 1601);
         if(this.value != null) 
            {
             // A value command XORs in the payload's string hash; the object-hash branch is not
             // reached by commands built through createValue.
             h1_2672 = (int)(h1_2672 ^ (this.value is string?com.ms.vjsharp.lang.StringImpl.hashCode((string)this.value):com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value)));
            }
           else 
              {
               // Check has no payload, so TYPE_HASH stands in: 1523 ^ 537226558.
               h1_2672 = (int)(h1_2672 ^ TYPE_HASH);
              }
         // A mix of 0 is stored as TYPE_HASH so the cache is seen as filled on the next call.
         this.hash = (int)((int)(h1_2672) != 0?h1_2672:TYPE_HASH);
        }
      
     {{
       int ret_156 = (int)(this.hash);
      return (int)ret_156;
     }
    
    }
   }
  [com.ms.vjsharp.cor.JavaFlags(4227077)]
  [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  public  virtual System.Object MemberwiseClone()
    {
     com.ms.vjsharp.lang.ObjectImpl.clone((object)((genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange)this));
    {{
      return (System.Object)(base.MemberwiseClone());
     }
    }
   }
  /// <summary>
  /// Converts between the dispatch style (MMST.invoke with a command) and the per-case style
  /// (MMIntfST value and check) for stateless handlers, by wrapping the given handler.
  /// </summary>
  [com.ms.vjsharp.cor.JavaFlags(41)]
  public class MMConvST {
   /// <summary>
   /// Wraps a dispatch handler so that value(s) and check() are each turned into a command and
   /// passed to its invoke.
   /// </summary>
   public static genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.MMIntfST asIntf(genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.MMST mm)
     {{
       genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.MMIntfST ret_213 = (genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.MMIntfST)(new genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.MMConvST.MyMMIntf((genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.MMST)mm));
      return (genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.MMIntfST)ret_213;
     }
    }
   
   /// <summary>
   /// Wraps a per-case handler so that invoke(cmd) is routed to its value or check method.
   /// </summary>
   public static genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.MMST asSimple(genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.MMIntfST mm)
     {{
       genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.MMST ret_214 = (genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.MMST)(new genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.MMConvST.MyMM((genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.MMIntfST)mm));
      return (genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.MMST)ret_214;
     }
    }
   
   [com.ms.vjsharp.cor.JavaFlags(4227077)]
   [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
   public  virtual System.Object MemberwiseClone()
     {
      com.ms.vjsharp.lang.ObjectImpl.clone((object)((genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.MMConvST)this));
     {{
       return (System.Object)(base.MemberwiseClone());
      }
     }
    }
   
   [com.ms.vjsharp.cor.JavaFlags(4227073)]
   public  override string ToString()
     {
     {{
       System.String ret_217 = (System.String)(com.ms.vjsharp.lang.ObjectImpl.jloToString((object)((genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.MMConvST)this)));
      return (System.String)ret_217;
     }
    
    }
   }
   
   /// <summary>
   /// Dispatch adapter over a per-case handler: it reads the command's tag and unpacks the payload
   /// for value.
   /// </summary>
   [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/EnableableStringChange+MMST;")]
   [com.ms.vjsharp.cor.JavaFlags(42)]
   private class MyMM : genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.MMST {
    private readonly genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.MMIntfST mm;
    public MyMM(genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.MMIntfST mm):base()
      {
       this.mm = mm;
      }
    /// <summary>
    /// A command whose tag is neither 0 nor 1 raises ocean.common.Err.err, without the command as
    /// an argument, unlike the errM calls elsewhere in this file.
    /// </summary>
    public  virtual void invoke(genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange cmd)
      {
       if(((bool)cmd.isValue())) 
          {
           this.mm.value((string)(cmd.asValue()));
          }
         else if(((bool)cmd.isCheck())) 
            {
             this.mm.check();
            }
           else 
              {
               throw (Exception)(ocean.common.Err.err());
              }
      }
    
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public  virtual System.Object MemberwiseClone()
      {
       com.ms.vjsharp.lang.ObjectImpl.clone(this);
      {{
        return (System.Object)(base.MemberwiseClone());
       }
      }
     }
    
    [com.ms.vjsharp.cor.JavaFlags(4227073)]
    public  override string ToString()
      {
      {{
        System.String ret_220 = (System.String)(com.ms.vjsharp.lang.ObjectImpl.jloToString(this));
       return (System.String)ret_220;
      }
     
     }
    }
   }
   
   /// <summary>
   /// Per-case adapter over a dispatch handler: each method builds the matching command through the
   /// public factories and forwards it.
   /// </summary>
   [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/EnableableStringChange+MMIntfST;")]
   [com.ms.vjsharp.cor.JavaFlags(42)]
   private class MyMMIntf : genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.MMIntfST {
    private readonly genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.MMST mm;
    public MyMMIntf(genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.MMST mm):base()
      {
       this.mm = mm;
      }
    /// <summary>
    /// The string goes through createValue, so a null value is refused there before the wrapped
    /// handler is reached.
    /// </summary>
    public  virtual void value(string value)
      {
       this.mm.invoke((genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange)genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.createValue((string)value));
      }
    
    /// <summary>
    /// Forwards the shared check instance instead of building a new command.
    /// </summary>
    public  virtual void check()
      {
       this.mm.invoke((genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange)genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.createCheck());
      }
    
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public  virtual System.Object MemberwiseClone()
      {
       com.ms.vjsharp.lang.ObjectImpl.clone(this);
      {{
        return (System.Object)(base.MemberwiseClone());
       }
      }
     }
    
    [com.ms.vjsharp.cor.JavaFlags(4227073)]
    public  override string ToString()
      {
      {{
        System.String ret_223 = (System.String)(com.ms.vjsharp.lang.ObjectImpl.jloToString(this));
       return (System.String)ret_223;
      }
     
     }
    }
   }
   
  }
  /// <summary>
  /// Converts between the two state-passing function styles: NianioFunc takes a state and a
  /// command, and NianioMMFunc has one method per case taking a state. In both styles the result is
  /// the next EnableableString.
  /// </summary>
  [com.ms.vjsharp.cor.JavaFlags(41)]
  public class NianioConvFunc {
   public static genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioMMFunc asNianioMMFunc(genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioFunc mm)
     {{
       genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioMMFunc ret_224 = (genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioMMFunc)(new genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioConvFunc.MyNianioMMFunc((genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioFunc)mm));
      return (genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioMMFunc)ret_224;
     }
    }
   
   public static genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioFunc asNianioFunc(genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioMMFunc mm)
     {{
       genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioFunc ret_225 = (genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioFunc)(new genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioConvFunc.MyNianioFunc((genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioMMFunc)mm));
      return (genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioFunc)ret_225;
     }
    }
   
   [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
   [com.ms.vjsharp.cor.JavaFlags(4227077)]
   public  virtual System.Object MemberwiseClone()
     {
      com.ms.vjsharp.lang.ObjectImpl.clone((object)((genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioConvFunc)this));
     {{
       return (System.Object)(base.MemberwiseClone());
      }
     }
    }
   
   [com.ms.vjsharp.cor.JavaFlags(4227073)]
   public  override string ToString()
     {
     {{
       System.String ret_228 = (System.String)(com.ms.vjsharp.lang.ObjectImpl.jloToString((object)((genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioConvFunc)this)));
      return (System.String)ret_228;
     }
    
    }
   }
   
   /// <summary>
   /// Per-case function built over a dispatch function: it packs each call into a command and
   /// returns the function's new state unchanged.
   /// </summary>
   [com.ms.vjsharp.cor.JavaFlags(42)]
   [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/EnableableStringChange+NianioMMFunc;")]
   private class MyNianioMMFunc : genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioMMFunc {
    private readonly genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioFunc mm;
    public MyNianioMMFunc(genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioFunc mm):base()
      {
       this.mm = mm;
      }
    /// <summary>
    /// The state is passed to the wrapped function as given, and its result is returned directly;
    /// nothing is kept between calls.
    /// </summary>
    public  virtual genrap.ui.appLogic.mgrs.prompting.types.EnableableString value(genrap.ui.appLogic.mgrs.prompting.types.EnableableString state, string value)
      {
     {{
      genrap.ui.appLogic.mgrs.prompting.types.EnableableString ret_229 = (genrap.ui.appLogic.mgrs.prompting.types.EnableableString)(this.mm.invoke((genrap.ui.appLogic.mgrs.prompting.types.EnableableString)state, (genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange)genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.createValue((string)value)));
       return (genrap.ui.appLogic.mgrs.prompting.types.EnableableString)ret_229;
       }
      }
     }
    
    public  virtual genrap.ui.appLogic.mgrs.prompting.types.EnableableString check(genrap.ui.appLogic.mgrs.prompting.types.EnableableString state)
      {
     {{
      genrap.ui.appLogic.mgrs.prompting.types.EnableableString ret_230 = (genrap.ui.appLogic.mgrs.prompting.types.EnableableString)(this.mm.invoke((genrap.ui.appLogic.mgrs.prompting.types.EnableableString)state, (genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange)genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.createCheck()));
       return (genrap.ui.appLogic.mgrs.prompting.types.EnableableString)ret_230;
       }
      }
     }
    
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public  virtual System.Object MemberwiseClone()
      {
       com.ms.vjsharp.lang.ObjectImpl.clone(this);
      {{
        return (System.Object)(base.MemberwiseClone());
       }
      }
     }
    
    [com.ms.vjsharp.cor.JavaFlags(4227073)]
    public  override string ToString()
      {
      {{
        System.String ret_233 = (System.String)(com.ms.vjsharp.lang.ObjectImpl.jloToString(this));
       return (System.String)ret_233;
      }
     
     }
    }
   }
   
   /// <summary>
   /// Dispatch function built over a per-case function: it chooses value or check by the command's
   /// tag and passes the state through.
   /// </summary>
   [com.ms.vjsharp.cor.JavaFlags(42)]
   [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/EnableableStringChange+NianioFunc;")]
   private class MyNianioFunc : genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioFunc {
    private readonly genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioMMFunc mm;
    public MyNianioFunc(genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioMMFunc mm):base()
      {
       this.mm = mm;
      }
    /// <summary>
    /// For value, the payload is unpacked with asValue and passed with the state; check passes only
    /// the state; any other tag raises ocean.common.Err.errM with the command.
    /// </summary>
    public  virtual genrap.ui.appLogic.mgrs.prompting.types.EnableableString invoke(genrap.ui.appLogic.mgrs.prompting.types.EnableableString state, genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange cmd)
      {
       if(((bool)cmd.isValue())) 
          {
           {{
             genrap.ui.appLogic.mgrs.prompting.types.EnableableString ret_234 = (genrap.ui.appLogic.mgrs.prompting.types.EnableableString)(this.mm.value((genrap.ui.appLogic.mgrs.prompting.types.EnableableString)state, (string)(cmd.asValue())));
             return (genrap.ui.appLogic.mgrs.prompting.types.EnableableString)ret_234;
            }
           }
          }
          
         else if(((bool)cmd.isCheck())) 
            {
             {{
               genrap.ui.appLogic.mgrs.prompting.types.EnableableString ret_235 = (genrap.ui.appLogic.mgrs.prompting.types.EnableableString)(this.mm.check((genrap.ui.appLogic.mgrs.prompting.types.EnableableString)state));
              return (genrap.ui.appLogic.mgrs.prompting.types.EnableableString)ret_235;
             }
            }
            }
           
          else 
             {
              throw (Exception)(ocean.common.Err.errM((object)cmd));
             }
      }
    
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public  virtual System.Object MemberwiseClone()
      {
       com.ms.vjsharp.lang.ObjectImpl.clone(this);
      {{
        return (System.Object)(base.MemberwiseClone());
       }
      }
     }
    
    [com.ms.vjsharp.cor.JavaFlags(4227073)]
    public  override string ToString()
      {
      {{
        System.String ret_238 = (System.String)(com.ms.vjsharp.lang.ObjectImpl.jloToString(this));
       return (System.String)ret_238;
      }
     
     }
    }
   }
   
  }
  /// <summary>
  /// Drives a function over a mutable current state. Create it with an initial state and either
  /// function style, send commands through getIntf or getMMIntf, then read the outcome with
  /// getResult. Both handlers write into the same state field.
  /// </summary>
  [com.ms.vjsharp.cor.JavaFlags(41)]
  public class InvokerST {
   /// <summary>
   /// The current state; it is the only field that changes, and both nested handlers overwrite it
   /// on every call.
   /// </summary>
   private genrap.ui.appLogic.mgrs.prompting.types.EnableableString state;
   private readonly genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.MMST mm;
   private readonly genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.MMIntfST mmIntf;
   /// <summary>
   /// Keeps the given dispatch function for the command handler and wraps it through asNianioMMFunc
   /// for the per-case handler, so both handlers apply the same logic.
   /// </summary>
   public static genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.InvokerST create(genrap.ui.appLogic.mgrs.prompting.types.EnableableString state, genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioFunc func)
     {{
       genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.InvokerST ret_239 = (genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.InvokerST)(new genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.InvokerST((genrap.ui.appLogic.mgrs.prompting.types.EnableableString)state, (genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioFunc)func, (genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioMMFunc)(genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioConvFunc.asNianioMMFunc((genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioFunc)func))));
      return (genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.InvokerST)ret_239;
     }
    }
   
   /// <summary>
   /// Mirror of the other overload: the per-case function is used directly, and its dispatch form
   /// is built with asNianioFunc.
   /// </summary>
   public static genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.InvokerST create(genrap.ui.appLogic.mgrs.prompting.types.EnableableString state, genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioMMFunc func)
     {{
       genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.InvokerST ret_240 = (genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.InvokerST)(new genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.InvokerST((genrap.ui.appLogic.mgrs.prompting.types.EnableableString)state, (genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioFunc)(genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioConvFunc.asNianioFunc((genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioMMFunc)func)), (genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioMMFunc)func));
      return (genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.InvokerST)ret_240;
     }
    }
   
   /// <summary>
   /// Within InvokerST, MyIntf and MyMMIntf resolve to its own nested classes, which hold this
   /// object and write into its state; they are not the stateless MyMMIntf inside MMConvST.
   /// </summary>
   private InvokerST(genrap.ui.appLogic.mgrs.prompting.types.EnableableString state, genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioFunc func, genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioMMFunc mmFunc)
      {
       this.state = state;
       this.mm = new MyIntf(this, (genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioFunc)func);
       this.mmIntf = new MyMMIntf((genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.InvokerST)this, (genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioMMFunc)mmFunc);
      }
    /// <summary>
    /// Returns whatever the last handler call stored, or the initial state if no call has been
    /// made.
    /// </summary>
    public  virtual genrap.ui.appLogic.mgrs.prompting.types.EnableableString getResult()
      {
     {{
       genrap.ui.appLogic.mgrs.prompting.types.EnableableString ret_241 = (genrap.ui.appLogic.mgrs.prompting.types.EnableableString)(this.state);
      return (genrap.ui.appLogic.mgrs.prompting.types.EnableableString)ret_241;
     }
    
    }
   }
   
   /// <summary>
   /// Command-style entry point: each invoke(cmd) replaces the state with func.invoke(state, cmd).
   /// </summary>
   public  virtual genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.MMST getIntf()
     {{
       genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.MMST ret_242 = (genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.MMST)(this.mm);
      return (genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.MMST)ret_242;
     }
    }
   
   /// <summary>
   /// Per-case entry point: value(s) and check() replace the state with the per-case function's
   /// result.
   /// </summary>
   public  virtual genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.MMIntfST getMMIntf()
     {{
       genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.MMIntfST ret_243 = (genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.MMIntfST)(this.mmIntf);
      return (genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.MMIntfST)ret_243;
     }
    }
   
   [com.ms.vjsharp.cor.JavaFlags(4227077)]
   [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
   public  virtual System.Object MemberwiseClone()
     {
      com.ms.vjsharp.lang.ObjectImpl.clone((object)((genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.InvokerST)this));
     {{
       return (System.Object)(base.MemberwiseClone());
      }
     }
    }
   
   [com.ms.vjsharp.cor.JavaFlags(4227073)]
   public  override string ToString()
     {
     {{
       System.String ret_246 = (System.String)(com.ms.vjsharp.lang.ObjectImpl.jloToString((object)((genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.InvokerST)this)));
      return (System.String)ret_246;
     }
    
    }
   }
   
   /// <summary>
   /// Stateful command handler: it feeds the owning invoker's current state and the command to the
   /// dispatch function and stores the result back.
   /// </summary>
   [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/EnableableStringChange+MMST;")]
   [com.ms.vjsharp.cor.InnerAttribute]
   [com.ms.vjsharp.cor.JavaFlags(34)]
   private class MyIntf : genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.MMST {
    private readonly genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioFunc func;
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [com.ms.vjsharp.cor.JavaFlags(32770)]
    private genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.InvokerST outer;
    public MyIntf(genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.InvokerST invoker, genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioFunc func):base()
      {
       this.outer = invoker;
       if(invoker == null) 
          {
           com.ms.vjsharp.lang.ObjectImpl.getClass(invoker);
          }
       this.func = func;
      }
    /// <summary>
    /// Reads and writes outer.state in a single step. With state "a", a value("b") command leaves
    /// getResult equal to whatever func returns for ("a", value(b)).
    /// </summary>
    public  virtual void invoke(genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange cmd)
      {
       this.outer.state = (genrap.ui.appLogic.mgrs.prompting.types.EnableableString)(this.func.invoke((genrap.ui.appLogic.mgrs.prompting.types.EnableableString)(this.outer.state), (genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange)cmd));
      }
    
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public  virtual System.Object MemberwiseClone()
      {
       com.ms.vjsharp.lang.ObjectImpl.clone(this);
      {{
        return (System.Object)(base.MemberwiseClone());
       }
      }
     }
    
    [com.ms.vjsharp.cor.JavaFlags(4227073)]
    public  override string ToString()
      {
      {{
        System.String ret_249 = (System.String)(com.ms.vjsharp.lang.ObjectImpl.jloToString(this));
       return (System.String)ret_249;
      }
     
     }
    }
   }
   
   /// <summary>
   /// Stateful per-case handler bound to the owning invoker's state, using the per-case function.
   /// </summary>
   [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/EnableableStringChange+MMIntfST;")]
   [com.ms.vjsharp.cor.JavaFlags(34)]
   [com.ms.vjsharp.cor.InnerAttribute]
   private class MyMMIntf : genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.MMIntfST {
    private readonly genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioMMFunc func;
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [com.ms.vjsharp.cor.JavaFlags(32770)]
    private genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.InvokerST outer;
    public MyMMIntf(genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.InvokerST invoker, genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange.NianioMMFunc func):base()
      {
       this.outer = invoker;
       if(invoker == null) 
          {
           com.ms.vjsharp.lang.ObjectImpl.getClass(invoker);
          }
       this.func = func;
      }
    /// <summary>
    /// The next state is the function's result for the current state and the given string; it is
    /// stored even if it is null.
    /// </summary>
    public  virtual void value(string value)
      {
       this.outer.state = (genrap.ui.appLogic.mgrs.prompting.types.EnableableString)(this.func.value((genrap.ui.appLogic.mgrs.prompting.types.EnableableString)(this.outer.state), (string)value));
      }
    
    /// <summary>
    /// Same as value, but passes only the current state to func.check.
    /// </summary>
    public  virtual void check()
      {
       this.outer.state = (genrap.ui.appLogic.mgrs.prompting.types.EnableableString)(this.func.check((genrap.ui.appLogic.mgrs.prompting.types.EnableableString)(this.outer.state)));
      }
    
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public  virtual System.Object MemberwiseClone()
      {
       com.ms.vjsharp.lang.ObjectImpl.clone(this);
      {{
        return (System.Object)(base.MemberwiseClone());
       }
      }
     }
    
    [com.ms.vjsharp.cor.JavaFlags(4227073)]
    public  override string ToString()
      {
      {{
        System.String ret_252 = (System.String)(com.ms.vjsharp.lang.ObjectImpl.jloToString(this));
       return (System.String)ret_252;
      }
     
     }
    }
   }
   
  }
  /// <summary>
  /// Per-case handler with no state: one method for each command variant.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterface]
  [com.ms.vjsharp.cor.JavaFlags(1545)]
  public interface MMIntfST{
   void value(string value);
  
   void check();
  
  }
  /// <summary>
  /// Dispatch handler with no state, taking the whole command.
  /// </summary>
  [com.ms.vjsharp.cor.JavaFlags(1545)]
  [com.ms.vjsharp.cor.JavaInterface]
  public interface MMST{
   void invoke(genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange cmd);
  
  }
  /// <summary>
  /// State transition in dispatch form: it returns the next EnableableString for a current state
  /// and a command.
  /// </summary>
  [com.ms.vjsharp.cor.JavaFlags(1545)]
  [com.ms.vjsharp.cor.JavaInterface]
  public interface NianioFunc{
   genrap.ui.appLogic.mgrs.prompting.types.EnableableString invoke(genrap.ui.appLogic.mgrs.prompting.types.EnableableString state, genrap.ui.appLogic.mgrs.prompting.types.EnableableStringChange cmd);
  
  }
  /// <summary>
  /// State transition in per-case form, with one method per variant, each returning the next
  /// EnableableString.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterface]
  [com.ms.vjsharp.cor.JavaFlags(1545)]
  public interface NianioMMFunc{
   genrap.ui.appLogic.mgrs.prompting.types.EnableableString value(genrap.ui.appLogic.mgrs.prompting.types.EnableableString state, string value);
   genrap.ui.appLogic.mgrs.prompting.types.EnableableString check(genrap.ui.appLogic.mgrs.prompting.types.EnableableString state);
  }
 }
}
#pragma warning restore 109
