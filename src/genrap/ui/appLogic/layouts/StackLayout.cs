/*
 * Sizes and places children as a stack. The preferred size pairs the widest child width with the
 * tallest child height. Layout gives every child a rect, so the result has one entry per child.
 * The first child gets a box of that preferred size, cut down to the area and placed by its
 * GridLocation constraint. Every later child gets an empty rect at the origin.
 */
using genrap.ui.framework;
using genrap.ui.framework.types;

namespace genrap.ui.appLogic.layouts
{
public partial class StackLayout : Layout
{
	/// <summary>
	/// Takes the maximum of each axis over all children, so 30x10 and 20x40 give 30x40; with no
	/// children it stays 0x0, and the area is not used.
	/// </summary>
	public virtual Dim getPrefSize(LayoutDataComp ldata, Dim area)
	{
		Dim result = Dim.create(0, 0);

		for (int n = ldata.getLayoutDataArray().size(), i = 0; i < n; i++)
			result = this.max( result, ((LayoutData)ldata.getLayoutDataArray().get(i)).getPrefSize());

		return result;
	}
    /// <summary>
    /// Same computation as getPrefSize; layout calls this private copy.
    /// </summary>
    private Dim getRealPrefSize(LayoutDataComp ldata, Dim area)
    {
        Dim result = Dim.create(0, 0);

        for (int n = ldata.getLayoutDataArray().size(), i = 0; i < n; i++)
            result = this.max(result, ((LayoutData)ldata.getLayoutDataArray().get(i)).getPrefSize());

        return result;
    }
    /// <summary>
    /// Width and height are maximized separately, so the result need not equal either input.
    /// </summary>
    private Dim max(Dim dim1, Dim dim2)
    {
        Dim d = Dim.create(max(dim1.getW(), dim2.getW()), max(dim1.getH(), dim2.getH()));
		return d;
    }
    private int max(int val1, int val2)
    {
        int r = (val1 > val2) ? val1 : val2;
        return r;
    }
    private int min(int val1, int val2) 
    {
        int r = (val1 < val2) ? val1 : val2;
        return r;
    }
	/// <summary>
	/// A w x h box placed in the area by its location: left, center or right across, top, middle or
	/// bottom down.
	/// </summary>
	private Rect getRect(GridLocation align, Dim area, int w, int h)
	{
		// With area width 100 and w 40, center is 30 and right is 60; layout clips w and h to the
		// area first, so these offsets are not negative there.
		int left = 0, center = (area.getW() - w) / 2, right = area.getW() - w;
		int top = 0, middle = (area.getH() - h) / 2, bottom = area.getH() - h;
		Rect rect;
		if (align.isTopLeft()) rect = Rect.create(left, top, w, h);
		else if (align.isTop()) rect = Rect.create(center, top, w, h);
		else if (align.isTopRight()) rect = Rect.create(right, top, w, h);
		else if (align.isLeft()) rect = Rect.create(left, middle, w, h);
		else if (align.isCenter()) rect = Rect.create(center, middle, w, h);
		else if (align.isRight()) rect = Rect.create(right, middle, w, h);
		else if (align.isBottomLeft()) rect = Rect.create(left, bottom, w, h);
		else if (align.isBottom()) rect = Rect.create(center, bottom, w, h);
		else if (align.isBottomRight()) rect = Rect.create(right, bottom, w, h);
		else throw ocean.common.Err.errM(align);
		return rect;
	}

	public virtual RectArray layout(LayoutDataComp ldata, Dim area)
	{

		RectArray result = RectArray.EMPTY;
		Dim prefSize = this.getRealPrefSize(ldata, area);
        // Each axis is clipped to the area: preferred 40x80 in a 100x50 area gives a 40x50 box.
        int w1 = this.min(prefSize.getW(), area.getW());
        int h1 = this.min(prefSize.getH(), area.getH());
		int n = ldata.getLayoutDataArray().size();
		Rect rect = Rect.create( 0, 0, w1, h1 );
		Rect rect2 = Rect.create(0, 0, 0, 0);
		
		if (n > 0)
		{
			// dodajemy placement pierwszej komponenty
			ImmOption constr = ((LayoutData)ldata.getLayoutDataArray().get(0)).getConstrain();
			GridLocation align;
			if (constr.isValue())
				align = (GridLocation)constr.asValue();
			else if (constr.isNone())
				align = GridLocation.createTopLeft();
			else
				throw ocean.common.Err.errM(constr);
			rect = this.getRect(align, area, w1, h1);

			result = result.add(rect);
		}

		// Every child after the first gets the zero rect, keeping one rect per child in order.
		for (int i = 1; i < n; i++)
		{
			result = result.add(rect2);
		}
		return result;
	}
}
}
