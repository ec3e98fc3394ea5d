/*
 * Immutable bundle of two CCLabel values, a default label and a more-colors label, both required
 * to be non-null. It is the payload of CCLogicCmd's setLabels command, which builds it from the
 * two labels in mkSetLabels and unpacks it back into them in MMConv. Equality delegates to
 * CCLabel.eq for each label. The hash mixes both label hashes and is cached on first use.
 */
using System;
using java.io;
using java.lang;

namespace genrap.ui.compLib.types
{
public class CCLabels:schema.runtime.datatypes.ImmObject
{
  private int hash=0;
  private readonly CCLabel defaultLabel;
  private readonly CCLabel moreColors;
  
  private CCLabels(CCLabel defaultLabel,CCLabel moreColors)
  {
    this.defaultLabel=defaultLabel;
    this.moreColors=moreColors;
  }

  public static CCLabels create(CCLabel defaultLabel,CCLabel moreColors)
  {
    schema.runtime.err.SchemaException.ensure(defaultLabel!=null);
    schema.runtime.err.SchemaException.ensure(moreColors!=null);
    return new CCLabels(defaultLabel,moreColors);
  }

  public virtual CCLabel getDefaultLabel()
  {
    return this.defaultLabel;
  }

  public virtual CCLabel getMoreColors()
  {
    return this.moreColors;
  }

  /// <summary>
  /// Returns a new bundle that keeps the current moreColors label; this instance is left unchanged.
  /// </summary>
  public virtual CCLabels setDefaultLabel(CCLabel defaultLabel)
  {
    schema.runtime.err.SchemaException.ensure(defaultLabel!=null);
    return new CCLabels(defaultLabel,moreColors);
  }

  public virtual CCLabels setMoreColors(CCLabel moreColors)
  {
    schema.runtime.err.SchemaException.ensure(moreColors!=null);
    return new CCLabels(defaultLabel,moreColors);
  }

  public override bool Equals(Object obj)
  {
    return (obj is CCLabels) && eq((CCLabels)obj);
  }

  /// <summary>
  /// Reference identity short-circuits; otherwise both labels must match by CCLabel.eq, so two
  /// separately created bundles with equal text and fonts compare equal.
  /// </summary>
  public virtual bool eq(CCLabels obj)
  {
    if(obj==null){return false;}
    if(this==obj){return true;}
    return eqDefaultLabel(this,obj)&&eqMoreColors(this,obj);
  }

  private static bool eqDefaultLabel(CCLabels o1,CCLabels o2)
  {
    CCLabel v1=o1.getDefaultLabel();
    CCLabel v2=o2.getDefaultLabel();
    return v1==null?(v2==null):(v2!=null&&v1.eq(v2));
  }

  private static bool eqMoreColors(CCLabels o1,CCLabels o2)
  {
    CCLabel v1=o1.getMoreColors();
    CCLabel v2=o2.getMoreColors();
    return v1==null?(v2==null):(v2!=null&&v1.eq(v2));
  }

  public override String ToString()
  {
    StringBuffer strBuff=new StringBuffer();
    strBuff.append("{");
    strBuff.append("defaultLabel=");
    strBuff.append(getDefaultLabel());
    strBuff.append(", ");
    strBuff.append("moreColors=");
    strBuff.append(getMoreColors());
    strBuff.append("}");
    return strBuff.ToString();
  }

  private const int TYPE_HASH = -1889170305;
  public override int GetHashCode()
  {
    if(hash==0)
    {
      int h=TYPE_HASH;
      h^=this.defaultLabel.GetHashCode()+898598531;
      h^=this.moreColors.GetHashCode()+1775858293;
      // 0 is reserved to mean not computed, so a zero mix falls back to TYPE_HASH.
      hash = h!=0?h:TYPE_HASH;
    }
    return hash;
  }
}
}
