using genrap.ui.framework;
using genrap.ui.framework.types;
using zalvoza.ocean.geom;

using Dim = genrap.ui.framework.types.Dim;
using Rect = genrap.ui.framework.types.Rect;
namespace genrap.ui.appLogic.layouts
{
public class UniLayout : Layout
{


	private bool ch = false;
	private int size;
	private DimInt gap;
	private bool  useAlign = true;

	/// <summary>
	/// When ch is set the layout works column-major: x and y are swapped going in and swapped back
	/// coming out, so one code path handles both orientations.
	/// </summary>
	private int fx(int x, int y) { return !ch ? x : y; }
	private int fy(int x, int y) { return !ch ? y : x; }
	private DimInt f(DimInt dim) { return !ch ? dim : new DimInt(dim.height, dim.width); }
	private Pnt f(Pnt p) { return !ch ? p : new Pnt(p.y, p.x); }
	private void setDim(int w, int h)
	{
		// A positive column count wins; only when cols is zero or less and rows is positive are
		// rows used as the fixed count, swapping axes. The count is at least 1.
		if (w > 0 || h <= 0)
		{
			ch = false;
			size = java.lang.Math.max(w, 1);
		}
		else
		{
			ch = true;
			size = java.lang.Math.max(h, 1);
		}
	}


	public UniLayout(int cols, int rows, int hGap, int vGap)
	{
		setDim(cols, rows);
		gap = new DimInt(hGap, vGap);
	}


	public UniLayout(int cols, int rows)
	  : this(cols, rows, 0, 0)
	{
	}


	/** Domyślnie ustawione na true.
	 * Definiuje czy komponenty będą ustawione zgodnie z dopuszczalnym
	 * wyrównaniem, czy też zajmą całą dopuszczalną powierzchnię.
	 *  @param v jeżeli <code>true</code>, komponent zostanie ustawiony
	 *           zgodnie z dopuszczalnym przesuniciem
	 */
	public virtual void setUseAlign(bool v)
	{
		useAlign = v;
	}


	public virtual Dim getPrefSize(LayoutDataComp ldata, Dim area)
	{
		UniLayout.C c = new UniLayout.C(this, ldata.getLayoutDataArray());

		// px[xc] and py[yc] hold the total extent, including gaps, in the working orientation; f
		// maps it back to width and height.
		DimInt siz = this.f(new DimInt(c.px[c.xc], c.py[c.yc]));
		Dim li = Dim.create(siz.width, siz.height);

		return li;
	}


	public virtual RectArray layout(LayoutDataComp ldata, Dim area)
	{
		C c = new C(this, ldata.getLayoutDataArray());

		RectArray result = new RectArray();

		for (int kk = 0, n = ldata.getLayoutDataArray().size(); kk < n; kk++)
		{
			LayoutData data = (LayoutData)ldata.getLayoutDataArray().get(kk);

			// Children fill the fixed dimension first, e.g. with xc = 3 child 4 sits at i = 1, j =
			// 1.
			int i = kk % c.xc, j = kk / c.xc;
			Pnt pos = this.f(new Pnt(c.px[i], c.py[j]));
			Pnt _size = this.f(new Pnt(c.sx[i], c.sy[j]));

			Rect r = calcBounds(data, pos.x, pos.y, _size.x, _size.y);
			result = result.add(r);
		}
		return result;
	}


	private Rect calcBounds(LayoutData data, double x, double y, double w, double h)
	{
		// dla tabeli constrainty to alignment (Align) 
		//jeżeli brak logiczny 'true' jeżeli jest, przesuwamy zgodnie z aligną
		ImmOption constrin = data.getConstrain();
		if (constrin.isValue())
		{
			if (useAlign)
			{
				Dim prefSize = data.getPrefSize();
				Alignment align = ((Alignment)data.getConstrain().asValue());

				// Align values in 0..1 place the preferred-size box inside the cell, e.g. 0.5
				// centres it, 1 pushes it to the far edge; without useAlign the child fills the
				// whole cell.
				x += align.getAlignX() * (w - prefSize.getW());
				y += align.getAlignY() * (h - prefSize.getH());
				w = prefSize.getW();
				h = prefSize.getH();
			}
		}
		else if (constrin.isNone())
		{
		}
		else
			throw ocean.common.Err.err();

		return Rect.create( com.ms.vjsharp.util.Utilities.doubleToInt(x), com.ms.vjsharp.util.Utilities.doubleToInt(y), com.ms.vjsharp.util.Utilities.doubleToInt(w), com.ms.vjsharp.util.Utilities.doubleToInt(h));
	}


	public static ImmOption createAlign(double x, double y)
	{
		// Values outside 0..1 would move the child past its cell.
		ocean.common.Err.ensure(x >= 0.0 && x <= 1.0);
		ocean.common.Err.ensure(y >= 0.0 && y <= 1.0);

		Alignment al = Alignment.create(x, y);

		ImmOption r = ImmOption.createValue(al);

		return r;
	}


	private class C
	{

		public  int xc;

		public  int yc;

		public  int[] px;

		public  int[] py;

		public  int[] sx;

		public  int[] sy;

		public  int compCount;


		public C(UniLayout owner, LayoutDataArray array)
		{
			this.compCount = array.size();
			this.xc = owner.size;
			// Ceiling division: 7 children with xc = 3 give yc = 3.
			this.yc = (compCount + xc - 1) / xc;
			this.sx = new int[xc];
			this.sy = new int[yc];
			// pierwszy obieg, szukamy maksymalnych rozmiarów w obu orientacjach
			for (int id = 0; id < compCount; id++)
			{
				LayoutData data = (LayoutData)array.get(id);
				int n = id % xc, p = id / xc;
				// Sizes are swapped into the working orientation before taking column and row
				// maxima.
				DimInt prefSize = owner.f(new DimInt(data.getPrefSize().getW(), data.getPrefSize().getH()));

				sx[n] = java.lang.Math.max(sx[n], prefSize.width); //w
				sy[p] = java.lang.Math.max(sy[p], prefSize.height); //h
			}
			// zbieramy informacje o odstępach poziomo i pionowo
			int padx = owner.fx(owner.gap.width, owner.gap.height);
			// Gaps are swapped too, so padx always separates entries along the fixed dimension.
			int pady = owner.fy(owner.gap.width, owner.gap.height);

			// obliczamy pozycje komponent zgodnie z maksymalnymi rozmiarami i wstawkami
			// nie optymalne uzycie pamięci, lepiej byłoby nie tworzyć sztucznie
			// dodatkowej komponenty w każdej tablicy, tylko użyć zmiennej
			this.px = new int[xc + 1];
			this.py = new int[yc + 1];
			for (int n = 1; n <= xc; n++)
			{
				// Cumulative offsets add a gap between cells but not after the last, e.g. sizes
				// 10,20 with gap 5 give 0,15,35.
				px[n] = px[n - 1] + sx[n - 1] + (n >= xc ? 0 : padx);
			}
			for (int p = 1; p <= yc; p++)
			{
				py[p] = py[p - 1] + sy[p - 1] + (p >= yc ? 0 : pady);
			}
		}
	}
}
}
