/*
 * Places components at absolute rectangles. A component whose constraint holds a Rect gets exactly
 * that rectangle, and one with an empty constraint fills the whole area from the origin. The
 * preferred size is either fixed at construction or measured as the farthest right and bottom
 * edges reached by the components.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.ui.framework;
using ocean.common;
using genrap.ui.framework.types;
using java.lang;

namespace genrap.ui.appLogic.layouts
{

/// <summary>
/// Layout contract implementation with an optional fixed preferred size.
/// </summary>
[JavaInterfaces("1;genrap/ui/framework/Layout;")]
public class PlainLayout : genrap.ui.framework.Layout
{
    /// <summary>
    /// With heigth, holds the fixed preferred size; a negative value in either field makes
    /// getPrefSize measure the components.
    /// </summary>
    private readonly int width;
    private readonly int heigth;
    /// <summary>
    /// Stores -1 in both fields, so getPrefSize always measures the components.
    /// </summary>
    public PlainLayout()
    {
        this.width = -1;
        this.heigth = -1;
    }

    /// <summary>
    /// A negative width or height here also makes getPrefSize measure the components, since it does
    /// so whenever either field is below 0.
    /// </summary>
    public PlainLayout(int width, int height)
    {
        this.width = width;
        heigth = height;
    }

    public virtual Dim getPrefSize(LayoutDataComp ldata, Dim area)
    {
        return this.width < 0 || this.heigth < 0 ? this.getDimension(ldata.getLayoutDataArray()) : Dim.create(this.width, this.heigth);
    }


    /// <summary>
    /// Keeps component order in the result. A constraint that is neither a value nor empty raises
    /// an error.
    /// </summary>
    public virtual RectArray layout(LayoutDataComp ldata, Dim area)
    {
        RectArray rectsList = new RectArray();
        {
            int index = 0;
            int count = ldata.getLayoutDataArray().size();
            while (index < count)
            {
                int current = index;
                ++index;
                {
                    int i = current;
                    LayoutData data = ldata.getLayoutDataArray().get(i);
                    ImmOption boundsOption = data.getConstrain();
                    if (boundsOption.isValue())
                    {
                        Rect bounds = (Rect)boundsOption.asValue();
                        rectsList = rectsList.add(bounds);
                    }
                    else if (boundsOption.isNone())
                    {
                        Rect rect =Rect.create(0, 0, area.getW(), area.getH());
                        rectsList =  rectsList.add(rect);
                    }
                    else
                    {
                        throw Err.err();
                    }
                }
            }
        }
        return rectsList;
    }


    /// <summary>
    /// Takes the largest right edge (x + w) and bottom edge (y + h) over Rect constraints, counting
    /// unconstrained components by their preferred size as if placed at the origin. Empty input
    /// gives 0 by 0. For example, a rect at 10,20 sized 30 by 40 and a component preferring 50 by
    /// 10 give 50 by 60.
    /// </summary>
    private Dim getDimension(LayoutDataArray array)
    {
        int maxX = 0;
        int maxY = 0;
        {
            int index = 0;
            int count = array.size();
            while (index < count)
            {
                int current = index;
                ++index;
                {
                    int i = current;
                    LayoutData data = array.get(i);
                    ImmOption boundsOption = data.getConstrain();
                    if (boundsOption.isValue())
                    {
                        Rect bounds = (Rect)boundsOption.asValue();
                        maxX = Math.max(maxX, bounds.getX() + bounds.getW());
                        maxY = Math.max(maxY, bounds.getY() + bounds.getH());
                    }
                    else if (boundsOption.isNone())
                    {
                        Dim prefSize = data.getPrefSize();
                        maxX = Math.max(maxX, prefSize.getW());
                        maxY = Math.max(maxY, prefSize.getH());
                    }
                    else
                    {
                        throw Err.err();
                    }
                }
            }
        }
        return Dim.create(maxX, maxY);
    }


    /// <summary>
    /// Wraps a rectangle as a value option, which layout and getDimension read back as a Rect.
    /// </summary>
    public static ImmOption createBounds(Rect rect)
    {
        return ImmOption.createValue(rect);
    }
    
    
    [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    
    [JavaFlags(4227073)]
    public override string ToString()
    {
        return ObjectImpl.jloToString(this);
    }
}
}
