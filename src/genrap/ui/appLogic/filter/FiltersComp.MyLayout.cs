/*
 * Wraps a UniLayout and enforces a minimum width on it. getPrefSize widens the preferred width to
 * at least minW, and layout stretches each child rectangle whose right edge falls short of minW.
 */
using genrap.ui.appLogic.layouts;
using genrap.ui.framework;
using genrap.ui.framework.types;

namespace genrap.ui.appLogic.filter
{
    public partial class FiltersComp
    {
        private class MyLayout : Layout
        {
            private readonly Layout _base;
            private readonly int minW;
            public MyLayout(int min)
            {
                _base = new UniLayout(1, 0, 0, 0);
                minW = min;
            }

            public virtual Dim getPrefSize(LayoutDataComp ldata, Dim area)
            {
                var ret = _base.getPrefSize(ldata, area);
                if (ret.getW() < minW)
                {
                    ret = ret.setW(minW);
                }
                return ret;
            }

            public virtual RectArray layout(LayoutDataComp ldata, Dim area)
            {
                var basic = _base.layout(ldata, area);
                var ret = RectArray.EMPTY;
                for (int i = 0, len = basic.size(); i < len; i++)
                {
                    var curr = basic.get(i);
                    // diff is how far the right edge overshoots minW. For x=10, w=300 and
                    // minW=445, diff is -135, so the width becomes 435 and the edge lands at 445;
                    // rectangles that already reach minW are kept as they are.
                    var diff = curr.getX() + curr.getW() - minW;
                    if (diff < 0)
                    {
                        curr = curr.setW(curr.getW() - diff);
                    }
                    ret = ret.add(curr);
                }
                return ret;
            }
        }
    }
}
