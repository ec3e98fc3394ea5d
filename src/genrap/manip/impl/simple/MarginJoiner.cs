/*
 * Folds several margins into one CommonMargin that keeps, for each side, the length shared by all
 * joined margins, and null where they differ. Callers call joinMargin once per margin and read
 * getResult afterwards. ret holds the running common value, and set remembers the first value seen
 * for each side.
 */
using genrap.reportschema;
using genrap.reportschema.@base;
using genrap.reportschema.document;

using genrap.manip.intf.types;

using genrap.manip.impl.err;
using genrap.manip.impl.helpers;
using genrap.manip.impl.structmanip;
using genrap.manip.impl.types;

namespace genrap.manip.impl.simple
{
public class MarginJoiner
{

  private CommonMargin ret;
  /// <summary>
  /// A side whose first joined value was null stays unset, so the next margin's value for that side
  /// is taken as if it were the first.
  /// </summary>
  private CommonMargin set; //where at least one element is already present

  public MarginJoiner()
  {
  ret = CommonMargin.create(null, null, null, null);
  set = CommonMargin.create(null, null, null, null);
  }

  public virtual CommonMargin getResult()
  {
  return ret;
  }

  public virtual void joinMargin(RSMargin margin)
  {
  MarginJoiner joiner = this;
  joiner.joinLeft(margin.getLeft());
  joiner.joinRight(margin.getRight());
  joiner.joinTop(margin.getTop());
  joiner.joinBottom(margin.getBottom());
  }

  private void joinLeft(Length left)
  {
  Length rleft = ret.tryGetLeft();
  if (set.tryGetLeft() == null)
  {
  set = set.setLeft(left);
  ret = ret.setLeft(left);
  }
  else if (rleft != null)
  {
  // Once a side becomes null it stays null: left lengths 10, 10, 12 give 10, then 10, then null,
  // and a later 10 does not bring it back.
  ret = ret.setLeft((LengthHelper.cmp(rleft, left) != 0)?null:rleft);
  }
  }

  private void joinRight(Length right)
  {
  Length rright = ret.tryGetRight();
  if (set.tryGetRight() == null)
  {
  set = set.setRight(right);
  ret = ret.setRight(right);
  }
  else if (rright != null)
  {
  ret = ret.setRight((LengthHelper.cmp(rright, right) != 0)?null:rright);
  }
  }

  private void joinTop(Length top)
  {
  Length rtop = ret.tryGetTop();
  if (set.tryGetTop() == null)
  {
  set = set.setTop(top);
  ret = ret.setTop(top);
  }
  else if (rtop != null)
  {
  ret = ret.setTop((LengthHelper.cmp(rtop, top) != 0)?null:rtop);
  }
  }

  private void joinBottom(Length bottom)
  {
  Length rbottom = ret.tryGetBottom();
  if (set.tryGetBottom() == null)
  {
  set = set.setBottom(bottom);
  ret = ret.setBottom(bottom);
  }
  else if (rbottom != null)
  {
  ret = ret.setBottom((LengthHelper.cmp(rbottom, bottom) != 0)?null:rbottom);
  }
  }

}

}
