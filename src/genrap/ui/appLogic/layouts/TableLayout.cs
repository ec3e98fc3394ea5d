/*
 * Lays children out in a grid with a fixed number of columns, filling each row left to right.
 * getDimensions measures every child with its TableMargin added, which gives each column's widest
 * size and each row's tallest. getPrefSize reports those totals, and layout uses them to place the
 * cells. Space left over in the area, or missing from it, is split evenly across columns and rows.
 * Each child is then inset by its own margin inside its cell.
 */
using genrap.ui.framework;
using genrap.ui.framework.types;

namespace genrap.ui.appLogic.layouts
{
public partial class TableLayout : Layout
{

	private readonly int columns;


	public TableLayout(int columns) 
	{
		// Columns must be at least one, because the row count divides by it.
		ocean.common.Err.ensure(columns > 0);
		this.columns = columns;
	}


	public virtual Dim getPrefSize(LayoutDataComp ldata, Dim area)
	{
		int width = 0, height = 0;
		// With no children the size is 0x0 and getDimensions is not called.
		if (ldata.getLayoutDataArray().size() > 0)
		{
			Dimensions dim = getDimensions(ldata.getLayoutDataArray());

			width = dim.width;
			height = dim.height;
		}
		return Dim.create(width, height);
	}


	public virtual RectArray layout(LayoutDataComp ldata, Dim area)
	{
		RectArray result = new RectArray();

		if (ldata.getLayoutDataArray().size() > 0)
		{
			Dimensions dim = getDimensions(ldata.getLayoutDataArray());
			result = layout(ldata.getLayoutDataArray(), dim, area);
		}

		return result;
	}


	private RectArray layout(LayoutDataArray array, Dimensions dims, Dim area) 
	{
		RectArray result = new RectArray();

		int y = 0, r = 0;
		int n = array.size();
		
		int i = 0;
		// Each column gets an even share of the spare width, with the remainder dropped: area 110,
		// table 100 and 3 columns give 3 each. A smaller area makes the share negative and narrows
		// every cell.
		int wpad = (area.getW() - dims.width) / dims.columnsWidth.Length;
		int hpad = (area.getH() - dims.height) / dims.rowsHeight.Length;

		while (i < n)
		{
			int x = 0;
			int height = dims.rowsHeight[r] + hpad;
			for (int c = 0; c < columns && i < n; i++, c++)
			{
				LayoutData data = (LayoutData)array.get(i);
				int width = dims.columnsWidth[c] + wpad;

				Rect rect = this.getRect(x, y, width, height, data);
				result = result.add(rect);

				x += width;
			}
            y += height;
			r++;
		}
		return result;
	}


	private Dimensions getDimensions(LayoutDataArray array)
	{
		int n = 0;
		// The row count is children over columns, rounded up: 7 children in 3 columns make 3 rows,
		// the last holding one.
		int rows = com.ms.vjsharp.util.Utilities.doubleToInt(java.lang.Math.ceil((double)array.size() / (double)columns));

		int w = 0;
		int h = 0;
		int[] wa = new int[columns];
		int[] ha = new int[rows];

		for (int r = 0; r < rows; r++)
		{
			int rw = 0;
			for (int c = 0; c < columns; c++)
			{
				if (n >= array.size()) break;

				LayoutData data = (LayoutData)array.get(n);
				Dim size = TableLayout.getSize(data);

				wa[c] = java.lang.Math.max(wa[c], size.getW());
				// rw adds the column maxima known so far, so a short last row counts only its own
				// columns toward the width.
				rw += wa[c];

				ha[r] = java.lang.Math.max(ha[r], size.getH());
				n++;
			}
            h += ha[r];
			w = java.lang.Math.max(w, rw);
		}

		Dimensions dim = new Dimensions(w, h, wa, ha);

		return dim;
	}


	/// <summary>
	/// The cell's rect, shrunk by the child's margin when it has one: the left and top values move
	/// the child in, the horizontal and vertical totals come off the width and height.
	/// </summary>
	private Rect getRect(int x, int y, int width, int height, LayoutData data)
	{
		ImmOption constrain = data.getConstrain();
		if (constrain.isValue())
		{
			TableMargin margin = ((TableMargin)constrain.asValue());
			return Rect.create(x + margin.getLeft(), y + margin.getTop(), width - margin.getHorizontal(), height - margin.getVertical());
		}
		else if (constrain.isNone())
		{
			return Rect.create(x, y, width, height);
		}
		else throw ocean.common.Err.err();
	}


	private static Dim getSize(LayoutData data)
	{
		// The child's preferred size is grown by its margin totals, and getRect later takes them
		// back off the cell.
		Dim size = data.getPrefSize();

		ImmOption constrain = data.getConstrain();
		if (constrain.isValue())
		{
			TableMargin align = ((TableMargin)constrain.asValue());
			int width = size.getW() + align.getHorizontal(), height = size.getH() + align.getVertical();
			size = Dim.create(width, height);
		}
		else if (constrain.isNone()) {}
		else throw ocean.common.Err.err();

		return size;
	}


	public static ImmOption createMargin(int top, int left, int bottom, int right)
	{
		// Stores left and top plus the two totals: top 2, left 3, bottom 4, right 5 give 3, 2, 8
		// and 6.
		return ImmOption.createValue(TableMargin.create(left, top, left + right, top + bottom));
	}


	/// <summary>
	/// Grid measurements from getDimensions: the overall size, one width per column and one height
	/// per row.
	/// </summary>
	private class Dimensions
	{

		public readonly int width, height;
		public readonly int[] columnsWidth;
		public readonly int[] rowsHeight;


		public Dimensions(int width, int height, int[] columnsWidth, int[] rowsHeight)
		{
			this.width = width;
			this.height = height;
			this.columnsWidth = columnsWidth;
			this.rowsHeight = rowsHeight;
		}
	}
}

}
