/*
 * Adapts BorderLineJoiner to the left side: each line passed to join is folded into the wrapped
 * BorderStyleJoiner's left field, so code written against the interface can fill it.
 */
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
public class LeftJoiner : BorderLineJoiner
{

  private BorderStyleJoiner joiner;

  public LeftJoiner(BorderStyleJoiner joiner)
  {
  this.joiner = joiner;
  }

  public virtual void join(RSBorderLine v)
  {
  joiner.joinLeft(v);
  }

}

}
