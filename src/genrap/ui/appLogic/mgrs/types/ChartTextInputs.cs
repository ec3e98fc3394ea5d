/*
 * Immutable record of a StringInput text and a visibility flag. create and setText reject a null
 * text, so the text is never null, and either boolean is accepted. Each setter returns a new
 * instance with the other field kept. Equality compares the texts with StringInput.eq and then the
 * flags. The hash code is cached after the first call.
 */
using System;

using java.lang;

using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

/* java imports */
using com.ms.vjsharp.lang;

namespace genrap.ui.appLogic.mgrs.types {

public class ChartTextInputs: ImmObject {
  private const int TYPE_HASH=1588997076;
  /// <summary>
  /// Cached hash code; 0 means it has not been computed yet.
  /// </summary>
  private int hash;

  private readonly genrap.ui.appLogic.dialog.types.StringInput /* ? extends Object */ text;
  private readonly bool visible;

  private ChartTextInputs(genrap.ui.appLogic.dialog.types.StringInput /* ? extends Object */ text,bool visible) {
    this.text=text;
    this.visible=visible;
  }

  public static ChartTextInputs create(genrap.ui.appLogic.dialog.types.StringInput /* ? extends Object */ text,bool visible) {
    SchemaException.ensure(!(text == null));
    SchemaException.ensure(true);
    return new ChartTextInputs(text,visible);
  }

  public virtual genrap.ui.appLogic.dialog.types.StringInput /* ? extends Object */ getText() {
    return text;
  }

  public virtual bool getVisible() {
    return visible;
  }

  public virtual ChartTextInputs setText(genrap.ui.appLogic.dialog.types.StringInput /* ? extends Object */ text) {
    SchemaException.ensure(!(text == null));
    return new ChartTextInputs(text,visible);
  }

  public virtual ChartTextInputs setVisible(bool visible) {
    SchemaException.ensure(true);
    return new ChartTextInputs(text,visible);
  }


  public override bool Equals(Object /* ? extends Object */ obj) {
    return (obj is ChartTextInputs) && eq((ChartTextInputs)obj);
  }

  public virtual bool eq(ChartTextInputs obj) {
    if(obj==null) {
      return false;
    }
    if(this==obj) {
      return true;
    }
    // visible is compared only when the texts already match.
    return eqText(this,obj) && eqVisible(this,obj);
  }

  private static bool eqText(ChartTextInputs o1,ChartTextInputs o2) {
    genrap.ui.appLogic.dialog.types.StringInput /* ? extends Object */ a=o1.getText();
    genrap.ui.appLogic.dialog.types.StringInput /* ? extends Object */ b=o2.getText();
    return a==null? b==null: b!=null && a.eq(b);
  }
  private static bool eqVisible(ChartTextInputs o1,ChartTextInputs o2) {
    bool a=o1.getVisible();
    bool b=o2.getVisible();
    return a==b;
  }

  /// <summary>
  /// A visible instance prints as "{text=..., visible=true}", with the text shown through its own
  /// ToString.
  /// </summary>
  override public String ToString() {
    StringBuffer tmp=new StringBuffer();
    tmp.append("{");
    tmp.append("text=");
    tmp.append(getText());
    tmp.append(", ");
    tmp.append("visible=");
    tmp.append(getVisible());
    tmp.append("}");
    return tmp.ToString();
  }

  public override int GetHashCode() {
    if(hash==0) {
      int h=TYPE_HASH;
      // Calls text.GetHashCode without a null check, which holds because text can never be null.
      h ^= (text.GetHashCode()+-605642115);
      // The flag XORs in one of two different constants. Two instances with equal text but
      // different visibility therefore differ here, before the zero check below.
      h ^= (visible? -1936928478: 1936928477);
      // A computed 0 becomes TYPE_HASH so the cache check above still works.
      hash= h != 0 ? h : TYPE_HASH;
    }
    return hash;
  }
} /* ChartTextInputs.cs */
} /* ns genrap.ui.appLogic.mgrs.types */
