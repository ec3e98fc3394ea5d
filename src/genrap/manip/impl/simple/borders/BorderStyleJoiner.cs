/*
 * Folds many border lines into one ManipBorderStyle. For each side, for the inner horizontal and
 * vertical lines, and for color, line style and thickness, it keeps the value every joined input
 * shares, and null where inputs differ. ret holds the running result, and set holds the first
 * value seen for each field. Callers feed lines through the join methods, directly or through the
 * one-side joiner classes that wrap it, and read getResult at the end; values are compared with
 * Equals.
 */
using System;


using genrap.reportschema;
using genrap.reportschema.@base;
using genrap.reportschema.document;

using genrap.manip.intf.types;

using genrap.manip.impl.err;
using genrap.manip.impl.helpers;
using genrap.manip.impl.structmanip;
using genrap.manip.impl.types;

namespace genrap.manip.impl.simple.borders
{
public class BorderStyleJoiner
{

  private ManipBorderStyle ret;
  /// <summary>
  /// A field whose first value was null stays unset here, so the next value for it is taken as if
  /// it were the first.
  /// </summary>
  private ManipBorderStyle set; //where at least one element is already present

  public BorderStyleJoiner()
  {
  ret = ManipBorderStyle.create(null, null, null, null, null, null, null, null, null, null);
  set = ManipBorderStyle.create(null, null, null, null, null, null, null, null, null, null);
  }

  public virtual ManipBorderStyle getResult()
  {
  return ret;
  }

  public virtual void joinBottom(RSBorderLine bottom)
  {
  if (set.tryGetBottom() == null)
  {
  set = set.setBottom(bottom);
  ret = ret.setBottom(bottom);
  }
  else if (ret.tryGetBottom() != null)
  {
  // Once a field is null in ret it stays null: bottoms A, A, B give A, A, null, and a later A
  // leaves it null.
  ret = ret.setBottom((!ret.tryGetBottom().Equals(bottom))?null:ret.tryGetBottom());
  }
  }

  public virtual void joinHorizontal(RSBorderLine horizontal)
  {
  if (set.tryGetHorizontal() == null)
  {
  set = set.setHorizontal(horizontal);
  ret = ret.setHorizontal(horizontal);
  }
  else if (ret.tryGetHorizontal() != null)
  {
  ret = ret.setHorizontal((!ret.tryGetHorizontal().Equals(horizontal))?null:ret.tryGetHorizontal());
  }
  }

  public virtual void joinLeft(RSBorderLine left)
  {
  if (set.tryGetLeft() == null)
  {
  set = set.setLeft(left);
  ret = ret.setLeft(left);
  }
  else if (ret.tryGetLeft() != null)
  {
  ret = ret.setLeft((!ret.tryGetLeft().Equals(left))?null:ret.tryGetLeft());
  }
  }

  public virtual void joinRight(RSBorderLine right)
  {
  if (set.tryGetRight() == null)
  {
  set = set.setRight(right);
  ret = ret.setRight(right);
  }
  else if (ret.tryGetRight() != null)
  {
  ret = ret.setRight((!ret.tryGetRight().Equals(right))?null:ret.tryGetRight());
  }
  }

  public virtual void joinTop(RSBorderLine top)
  {
  if (set.tryGetTop() == null)
  {
  set = set.setTop(top);
  ret = ret.setTop(top);
  }
  else if (ret.tryGetTop() != null)
  {
  ret = ret.setTop((!ret.tryGetTop().Equals(top))?null:ret.tryGetTop());
  }
  }

  public virtual void joinVertical(RSBorderLine vertical)
  {
  if (set.tryGetVertical() == null)
  {
  set = set.setVertical(vertical);
  ret = ret.setVertical(vertical);
  }
  else if (ret.tryGetVertical() != null)
  {
  ret = ret.setVertical((!ret.tryGetVertical().Equals(vertical))?null:ret.tryGetVertical());
  }
  }

  /// <summary>
  /// Merges color, line style and thickness from one line into the shared attribute fields; line
  /// must not be null, since its getters are called directly.
  /// </summary>
  public virtual void joinBordersAttr(RSBorderLine line)
  {
  BorderStyleJoiner joiner = this;
  joiner.joinColor(line);
  joiner.joinLineStyle(line);
  joiner.joinThickness(line);
  }

  private void joinThickness(RSBorderLine line)
  {
  if (set.tryGetThickness() == null)
  {
  set = set.setThickness(line.getThickness());
  ret = ret.setThickness(line.getThickness());
  }
  else if (ret.tryGetThickness() != null)
  {
  // Thickness is compared with Equals on the stored value, so whether two thicknesses match
  // depends on that type's equality.
  ret = ret.setThickness((!ret.tryGetThickness().Equals(line.getThickness()))?null:ret.tryGetThickness());
  }
  }

  private void joinLineStyle(RSBorderLine line)
  {
  if (set.tryGetLineStyle() == null)
  {
  set = set.setLineStyle(line.getLineStyle());
  ret = ret.setLineStyle(line.getLineStyle());
  }
  else if (ret.tryGetLineStyle() != null)
  {
  ret = ret.setLineStyle((!ret.tryGetLineStyle().Equals(line.getLineStyle()))?null:ret.tryGetLineStyle());
  }
  }

  private void joinColor(RSBorderLine line)
  {
  if (set.tryGetColor() == null)
  {
  set = set.setColor(line.getColor());
  ret = ret.setColor(line.getColor());
  }
  else if (ret.tryGetColor() != null)
  {
  ret = ret.setColor((!ret.tryGetColor().Equals(line.getColor()))?null:ret.tryGetColor());
  }
  }

}

}
