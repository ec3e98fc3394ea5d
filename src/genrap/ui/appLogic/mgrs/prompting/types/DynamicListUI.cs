/*
 * Holds an immutable record of two flags and two non-null expression strings. Instances come only
 * from create, because the constructor is private. Each setter leaves the current instance as it
 * is and returns a new one with a single field replaced, so callers must keep the returned object.
 * Equality, ToString and the hash all read the same four fields. The hash is computed on first use
 * and cached in the only field that changes after construction.
 */
#pragma warning disable 109
namespace genrap.ui.appLogic.mgrs.prompting.types{
 using System;
 [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
 public class DynamicListUI : schema.runtime.datatypes.ImmObject{
  /// <summary>
  /// Seeds the hash mix and is stored in place of a computed hash of 0, so the cache never holds 0
  /// once it has been filled.
  /// </summary>
  private const  int TYPE_HASH = 1091771569;
  /// <summary>
  /// Lazily filled hash cache, where 0 means "not computed yet"; it is the one field that is not
  /// readonly.
  /// </summary>
  private int hash;
  private readonly bool forEnabled;
  private readonly bool columnEnabled;
  private readonly string forExpr;
  private readonly string columnExpr;
  private DynamicListUI(bool forEnabled, bool columnEnabled, string forExpr, string columnExpr)
    {
     this.forEnabled = forEnabled;
     this.columnEnabled = columnEnabled;
     this.forExpr = forExpr;
     this.columnExpr = columnExpr;
    }
  /// <summary>
  /// The boolean arguments carry no condition, so the two ensure(true) calls impose nothing; only
  /// the two expression strings are required to be non-null through SchemaException.ensure.
  /// </summary>
  public static genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI create(bool forEnabled, bool columnEnabled, string forExpr, string columnExpr)
    {
     schema.runtime.err.SchemaException.ensure(true);
     schema.runtime.err.SchemaException.ensure(true);
     schema.runtime.err.SchemaException.ensure(forExpr!=null);
     schema.runtime.err.SchemaException.ensure(columnExpr!=null);
     return new genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI((bool)forEnabled, (bool)columnEnabled, (string)forExpr, (string)columnExpr);
    }
  public  virtual bool getForEnabled()
    {
     return this.forEnabled;
    }
  public  virtual bool getColumnEnabled()
    {
     return this.columnEnabled;
    }
  public  virtual string getForExpr()
    {
     return this.forExpr;
    }
  public  virtual string getColumnExpr()
    {
     return this.columnExpr;
    }
  /// <summary>
  /// The parameter has the same name as the field, so inside the body forEnabled is the new value
  /// while columnEnabled, forExpr and columnExpr read this instance's fields; renaming the
  /// parameter would silently copy the old value instead.
  /// </summary>
  public  virtual genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI setForEnabled(bool forEnabled)
    {
     schema.runtime.err.SchemaException.ensure(true);
     {{
       genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI ret_125 = new genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI((bool)forEnabled, (bool)columnEnabled, (string)forExpr, (string)columnExpr);
      return (genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI)ret_125;
     }
    }
   }
  /// <summary>
  /// Same pattern as setForEnabled: only columnEnabled comes from the argument, the other three are
  /// copied from this instance.
  /// </summary>
  public  virtual genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI setColumnEnabled(bool columnEnabled)
    {
     schema.runtime.err.SchemaException.ensure(true);
     {{
       genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI ret_126 = new genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI((bool)forEnabled, (bool)columnEnabled, (string)forExpr, (string)columnExpr);
      return (genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI)ret_126;
     }
    }
   }
  /// <summary>
  /// Repeats create's non-null rule for the new expression, so no instance can end up with a null
  /// forExpr through a setter.
  /// </summary>
  public  virtual genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI setForExpr(string forExpr)
    {
     schema.runtime.err.SchemaException.ensure(forExpr!=null);
     {{
       genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI ret_127 = new genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI((bool)forEnabled, (bool)columnEnabled, (string)forExpr, (string)columnExpr);
      return (genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI)ret_127;
     }
    }
   }
  /// <summary>
  /// Replaces only columnExpr, rejecting null as create does, and copies the other three fields
  /// into the new instance.
  /// </summary>
  public  virtual genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI setColumnExpr(string columnExpr)
    {
     schema.runtime.err.SchemaException.ensure(columnExpr!=null);
     {{
       genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI ret_128 = new genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI((bool)forEnabled, (bool)columnEnabled, (string)forExpr, (string)columnExpr);
      return (genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI)ret_128;
     }
    }
   }
  /// <summary>
  /// The is test rejects null and other types before the cast, so the cast cannot fail; the field
  /// comparison is left to eq.
  /// </summary>
  public  override bool Equals(object obj)
    {
     return obj is genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI && this.eq((genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI)obj);
    }
  /// <summary>
  /// Returns false for null and true at once for the same reference; otherwise the &amp;&amp; chain
  /// compares forEnabled, columnEnabled, forExpr and columnExpr in that order and stops at the
  /// first mismatch.
  /// </summary>
  public  virtual bool eq(genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI obj)
    {
     if(obj == null) 
        {
         return false;
        }
     
     if((object)this == (object)obj) 
        {
        {{
          bool ret_129 = (bool)(true);
         return ret_129;
        }
       }
      }
     
     return (bool)(genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI.eqForEnabled(((genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI)this), ((genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI)obj)) && genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI.eqColumnEnabled(((genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI)this), ((genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI)obj)) && genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI.eqForExpr(((genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI)this), ((genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI)obj)) && genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI.eqColumnExpr(((genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI)this), ((genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI)obj)));
    }
  private static bool eqForEnabled(genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI o1, genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI o2)
    {
     bool r1_2631 = (bool)(((genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI)o1).getForEnabled());
     bool r2_2633 = (bool)(((genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI)o2).getForEnabled());
    {{
      bool ret_130 = (bool)(r1_2631 == r2_2633);
     return ret_130;
    }
   }
  }
  private static bool eqColumnEnabled(genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI o1, genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI o2)
    {
     bool r1_2634 = (bool)(((genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI)o1).getColumnEnabled());
     bool r2_2636 = (bool)(((genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI)o2).getColumnEnabled());
    {{
      bool ret_131 = (bool)(r1_2634 == r2_2636);
     return ret_131;
    }
   }
  }
  /// <summary>
  /// Two nulls count as equal and one null as unequal; otherwise string Equals compares contents,
  /// so separately built strings with the same text match.
  /// </summary>
  private static bool eqForExpr(genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI o1, genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI o2)
    {
     string r1_2637 = (string)(((genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI)o1).getForExpr());
     string r2_2639 = (string)(((genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI)o2).getForExpr());
    {{
      bool ret_132 = (bool)(r1_2637 == null?r2_2639 == null:r2_2639 != null && r1_2637.Equals((object)r2_2639));
     return ret_132;
    }
   }
  }
  /// <summary>
  /// Same null-aware content comparison as eqForExpr, applied to columnExpr.
  /// </summary>
  private static bool eqColumnExpr(genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI o1, genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI o2)
    {
     string r1_2640 = (string)(((genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI)o1).getColumnExpr());
     string r2_2642 = (string)(((genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI)o2).getColumnExpr());
    {{
      bool ret_133 = (bool)(r1_2640 == null?r2_2642 == null:r2_2642 != null && r1_2640.Equals((object)r2_2642));
     return ret_133;
    }
   }
  }
  /// <summary>
  /// Produces for example {forEnabled=true, columnEnabled=false, forExpr=a, columnExpr=b}, with the
  /// fields in declaration order.
  /// </summary>
  public  override string ToString()
    {
     java.lang.StringBuffer buf_2643 = (java.lang.StringBuffer)((java.lang.StringBuffer)(new java.lang.StringBuffer()));
     buf_2643 = (java.lang.StringBuffer)(buf_2643.append((string)("{")));
     buf_2643 = (java.lang.StringBuffer)(buf_2643.append((string)("forEnabled=")));
     buf_2643 = (java.lang.StringBuffer)(buf_2643.append((bool)(this.getForEnabled())));
     buf_2643 = (java.lang.StringBuffer)(buf_2643.append((string)(", ")));
     buf_2643 = (java.lang.StringBuffer)(buf_2643.append((string)("columnEnabled=")));
     buf_2643 = (java.lang.StringBuffer)(buf_2643.append((bool)(this.getColumnEnabled())));
     buf_2643 = (java.lang.StringBuffer)(buf_2643.append((string)(", ")));
     buf_2643 = (java.lang.StringBuffer)(buf_2643.append((string)("forExpr=")));
     buf_2643 = (java.lang.StringBuffer)(buf_2643.append((string)(this.getForExpr())));
     buf_2643 = (java.lang.StringBuffer)(buf_2643.append((string)(", ")));
     buf_2643 = (java.lang.StringBuffer)(buf_2643.append((string)("columnExpr=")));
     buf_2643 = (java.lang.StringBuffer)(buf_2643.append((string)(this.getColumnExpr())));
     buf_2643 = (java.lang.StringBuffer)(buf_2643.append((string)("}")));
     {{
       System.String ret_134 = (System.String)(((java.lang.StringBuffer)buf_2643).ToString());
      return (System.String)ret_134;
     }
    
    }
   }
  /// <summary>
  /// Starts from TYPE_HASH and XORs in one term per field; the result is cached, which is
  /// consistent only because every field it reads is readonly.
  /// </summary>
  public  override int GetHashCode()
    {
     if(this.hash == 0) 
        {
         int h1_2645 = (int)(TYPE_HASH);
         // The true and false terms are bitwise complements (~1738961800 is -1738961801), so
         // flipping the flag flips every bit of its term.
         h1_2645 = (int)(h1_2645 ^ (!this.forEnabled?-1738961801:1738961800));
         h1_2645 = (int)(h1_2645 ^ (!this.columnEnabled?-524722108:524722107));
         // A different constant is added to each string hash, so equal texts in forExpr and
         // columnExpr give terms h+1212681998 and h+94603195, which differ and cannot XOR each
         // other away to 0.
         h1_2645 = (int)(h1_2645 ^ (int)(com.ms.vjsharp.lang.StringImpl.hashCode(this.forExpr) + 1212681998));
         h1_2645 = (int)(h1_2645 ^ (int)(com.ms.vjsharp.lang.StringImpl.hashCode(this.columnExpr) + 94603195));
         // A mix that comes out as exactly 0 is replaced by TYPE_HASH, because 0 would otherwise
         // make the next call recompute it.
         this.hash = (int)((int)(h1_2645) != 0?h1_2645:TYPE_HASH);
        }
      
     {{
       int ret_135 = (int)(this.hash);
      return (int)ret_135;
     }
    
    }
   }
  /// <summary>
  /// The result of ObjectImpl.clone is discarded; the object returned is base.MemberwiseClone's
  /// shallow copy, which also carries over any cached hash value.
  /// </summary>
  [com.ms.vjsharp.cor.JavaFlags(4227077)]
  [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  public  virtual System.Object MemberwiseClone()
    {
     com.ms.vjsharp.lang.ObjectImpl.clone((object)((genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI)this));
    {{
      return (System.Object)(base.MemberwiseClone());
     }
    }
   }
 }
}
#pragma warning restore 109
