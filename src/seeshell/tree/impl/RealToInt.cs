// Real-to-int conversion with Java's (int) cast rules.
using System;

namespace seeshell.tree.impl
{
  /// <summary>
  /// Converts a float or double width to whole pixels the way a Java (int) cast does: the fraction
  /// is dropped toward zero, NaN gives 0 and values outside the int range clamp to its ends.
  /// </summary>
  public class RealToInt
  {
    public static int doit(double d)
    {
      if (System.Double.IsNaN(d))
      {
        return 0;
      }
      if (d >= int.MaxValue)
      {
        return int.MaxValue;
      }
      if (d <= int.MinValue)
      {
        return int.MinValue;
      }
      return (int)d;
    }
  }
}
