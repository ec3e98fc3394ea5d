/*
 * Holds an immutable pair of a non-null string and an enabled flag. It is built through create,
 * and each setter returns a new pair with one field changed. Equality and the cached hash are
 * based on both fields. EnableableStringChange uses it as the state that its command functions
 * transform.
 */
#pragma warning disable 109
namespace genrap.ui.appLogic.mgrs.prompting.types{
 using System;
 [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
 public class EnableableString : schema.runtime.datatypes.ImmObject{
  /// <summary>
  /// Seeds the hash mix and replaces a computed hash of 0, so a filled cache is never 0.
  /// </summary>
  private const  int TYPE_HASH = -519333906;
  /// <summary>
  /// Hash cache where 0 means "not computed yet"; it is the only field written after construction.
  /// </summary>
  private int hash;
  private readonly string value;
  private readonly bool enabled;
  private EnableableString(string value, bool enabled)
    {
     this.value = value;
     this.enabled = enabled;
    }
  /// <summary>
  /// Only value is constrained: it must be non-null, checked through SchemaException.ensure, while
  /// ensure(true) for the flag imposes nothing.
  /// </summary>
  public static genrap.ui.appLogic.mgrs.prompting.types.EnableableString create(string value, bool enabled)
    {
     schema.runtime.err.SchemaException.ensure(value!=null);
     schema.runtime.err.SchemaException.ensure(true);
     return new genrap.ui.appLogic.mgrs.prompting.types.EnableableString((string)value, (bool)enabled);
    }
  public  virtual string getValue()
    {
     return this.value;
    }
  public  virtual bool getEnabled()
    {
     return this.enabled;
    }
  /// <summary>
  /// Builds a new instance from the argument and this.enabled, keeping the non-null rule of create;
  /// the current instance is unchanged.
  /// </summary>
  public  virtual genrap.ui.appLogic.mgrs.prompting.types.EnableableString setValue(string value)
    {
     schema.runtime.err.SchemaException.ensure(value!=null);
     {{
       genrap.ui.appLogic.mgrs.prompting.types.EnableableString ret_138 = new genrap.ui.appLogic.mgrs.prompting.types.EnableableString((string)value, (bool)(this.enabled));
      return (genrap.ui.appLogic.mgrs.prompting.types.EnableableString)ret_138;
     }
    }
   }
  /// <summary>
  /// Copies this.value and takes the new flag, so the string stays non-null without a further
  /// check.
  /// </summary>
  public  virtual genrap.ui.appLogic.mgrs.prompting.types.EnableableString setEnabled(bool enabled)
    {
     schema.runtime.err.SchemaException.ensure(true);
     {{
       genrap.ui.appLogic.mgrs.prompting.types.EnableableString ret_139 = new genrap.ui.appLogic.mgrs.prompting.types.EnableableString((string)(this.value), (bool)enabled);
      return (genrap.ui.appLogic.mgrs.prompting.types.EnableableString)ret_139;
     }
    }
   }
  public  override bool Equals(object obj)
    {
     return obj is genrap.ui.appLogic.mgrs.prompting.types.EnableableString && this.eq((genrap.ui.appLogic.mgrs.prompting.types.EnableableString)obj);
    }
  /// <summary>
  /// Null gives false, the same reference gives true, otherwise value and then enabled are
  /// compared, stopping at the first difference.
  /// </summary>
  public  virtual bool eq(genrap.ui.appLogic.mgrs.prompting.types.EnableableString obj)
    {
     if(obj == null) 
        {
         return false;
        }
     
     if((object)this == (object)obj) 
        {
        {{
          bool ret_140 = (bool)(true);
         return ret_140;
        }
       }
      }
     
     return (bool)(genrap.ui.appLogic.mgrs.prompting.types.EnableableString.eqValue(((genrap.ui.appLogic.mgrs.prompting.types.EnableableString)this), ((genrap.ui.appLogic.mgrs.prompting.types.EnableableString)obj)) && genrap.ui.appLogic.mgrs.prompting.types.EnableableString.eqEnabled(((genrap.ui.appLogic.mgrs.prompting.types.EnableableString)this), ((genrap.ui.appLogic.mgrs.prompting.types.EnableableString)obj)));
    }
  /// <summary>
  /// Null-aware content comparison: two nulls are equal and one null is unequal; otherwise string
  /// Equals decides.
  /// </summary>
  private static bool eqValue(genrap.ui.appLogic.mgrs.prompting.types.EnableableString o1, genrap.ui.appLogic.mgrs.prompting.types.EnableableString o2)
    {
     string r1_2661 = (string)(((genrap.ui.appLogic.mgrs.prompting.types.EnableableString)o1).getValue());
     string r2_2663 = (string)(((genrap.ui.appLogic.mgrs.prompting.types.EnableableString)o2).getValue());
    {{
      bool ret_141 = (bool)(r1_2661 == null?r2_2663 == null:r2_2663 != null && r1_2661.Equals((object)r2_2663));
     return ret_141;
    }
   }
  }
  private static bool eqEnabled(genrap.ui.appLogic.mgrs.prompting.types.EnableableString o1, genrap.ui.appLogic.mgrs.prompting.types.EnableableString o2)
    {
     bool r1_2664 = (bool)(((genrap.ui.appLogic.mgrs.prompting.types.EnableableString)o1).getEnabled());
     bool r2_2666 = (bool)(((genrap.ui.appLogic.mgrs.prompting.types.EnableableString)o2).getEnabled());
    {{
      bool ret_142 = (bool)(r1_2664 == r2_2666);
     return ret_142;
    }
   }
  }
  /// <summary>
  /// Produces for example {value=abc, enabled=true}.
  /// </summary>
  public  override string ToString()
    {
     java.lang.StringBuffer buf_2667 = (java.lang.StringBuffer)((java.lang.StringBuffer)(new java.lang.StringBuffer()));
     buf_2667 = (java.lang.StringBuffer)(buf_2667.append((string)("{")));
     buf_2667 = (java.lang.StringBuffer)(buf_2667.append((string)("value=")));
     buf_2667 = (java.lang.StringBuffer)(buf_2667.append((string)(this.getValue())));
     buf_2667 = (java.lang.StringBuffer)(buf_2667.append((string)(", ")));
     buf_2667 = (java.lang.StringBuffer)(buf_2667.append((string)("enabled=")));
     buf_2667 = (java.lang.StringBuffer)(buf_2667.append((bool)(this.getEnabled())));
     buf_2667 = (java.lang.StringBuffer)(buf_2667.append((string)("}")));
     {{
       System.String ret_143 = (System.String)(((java.lang.StringBuffer)buf_2667).ToString());
      return (System.String)ret_143;
     }
    
    }
   }
  /// <summary>
  /// XORs TYPE_HASH with the offset string hash and with one of two complementary flag constants
  /// (~281701361 is -281701362), then caches the result, substituting TYPE_HASH for a mix of 0.
  /// </summary>
  public  override int GetHashCode()
    {
     if(this.hash == 0) 
        {
         int h1_2669 = (int)(TYPE_HASH);
         h1_2669 = (int)(h1_2669 ^ (int)(com.ms.vjsharp.lang.StringImpl.hashCode(this.value) + -1593319903));
         h1_2669 = (int)(h1_2669 ^ (!this.enabled?-281701362:281701361));
         this.hash = (int)((int)(h1_2669) != 0?h1_2669:TYPE_HASH);
        }
      
     {{
       int ret_144 = (int)(this.hash);
      return (int)ret_144;
     }
    
    }
   }
  /// <summary>
  /// Returns base.MemberwiseClone's shallow copy; the value from ObjectImpl.clone is not used.
  /// </summary>
  [com.ms.vjsharp.cor.JavaFlags(4227077)]
  [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  public  virtual System.Object MemberwiseClone()
    {
     com.ms.vjsharp.lang.ObjectImpl.clone((object)((genrap.ui.appLogic.mgrs.prompting.types.EnableableString)this));
    {{
      return (System.Object)(base.MemberwiseClone());
     }
    }
   }
 }
}
#pragma warning restore 109
