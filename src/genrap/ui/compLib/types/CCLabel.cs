/*
 * Immutable label value holding a non-null text string and a non-null SSFont, built only through
 * create. setText and setFont return new labels rather than changing this one. Text is compared
 * with .NET string equality, which is ordinal and case-sensitive, and the font is compared with
 * SSFont.eq. The hash is cached after first use.
 */
using System;
using java.io;
using java.lang;

namespace genrap.ui.compLib.types
{
public class CCLabel:schema.runtime.datatypes.ImmObject
{
  private int hash=0;
  private readonly string text;
  private readonly SSFont font;
  
  private CCLabel(string text,SSFont font)
  {
    this.text=text;
    this.font=font;
  }

  public static CCLabel create(string text,SSFont font)
  {
    schema.runtime.err.SchemaException.ensure(text!=null);
    schema.runtime.err.SchemaException.ensure(font!=null);
    return new CCLabel(text,font);
  }

  public virtual string getText()
  {
    return this.text;
  }

  public virtual SSFont getFont()
  {
    return this.font;
  }

  public virtual CCLabel setText(string text)
  {
    schema.runtime.err.SchemaException.ensure(text!=null);
    return new CCLabel(text,font);
  }

  public virtual CCLabel setFont(SSFont font)
  {
    schema.runtime.err.SchemaException.ensure(font!=null);
    return new CCLabel(text,font);
  }

  public override bool Equals(Object obj)
  {
    return (obj is CCLabel) && eq((CCLabel)obj);
  }

  public virtual bool eq(CCLabel obj)
  {
    if(obj==null){return false;}
    if(this==obj){return true;}
    return eqText(this,obj)&&eqFont(this,obj);
  }

  private static bool eqText(CCLabel o1,CCLabel o2)
  {
    string v1=o1.getText();
    string v2=o2.getText();
    return v1==null?(v2==null):(v2!=null&&v1.Equals(v2));
  }

  private static bool eqFont(CCLabel o1,CCLabel o2)
  {
    SSFont v1=o1.getFont();
    SSFont v2=o2.getFont();
    return v1==null?(v2==null):(v2!=null&&v1.eq(v2));
  }

  public override String ToString()
  {
    StringBuffer strBuff=new StringBuffer();
    strBuff.append("{");
    strBuff.append("text=");
    strBuff.append(getText());
    strBuff.append(", ");
    strBuff.append("font=");
    strBuff.append(getFont());
    strBuff.append("}");
    return strBuff.ToString();
  }

  private const int TYPE_HASH = 1324532340;
  public override int GetHashCode()
  {
    if(hash==0)
    {
      int h=TYPE_HASH;
      // Hashes the text with the vjsharp StringImpl helper rather than .NET's string.GetHashCode;
      // each field's hash is offset by its own constant before being XORed in.
      h^=com.ms.vjsharp.lang.StringImpl.hashCode(this.text)+(-605642115);
      h^=this.font.GetHashCode()+(-606049889);
      // A zero result is replaced by TYPE_HASH because 0 marks the cache as empty.
      hash = h!=0?h:TYPE_HASH;
    }
    return hash;
  }
}
}
