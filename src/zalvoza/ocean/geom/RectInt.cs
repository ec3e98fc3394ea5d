/*
 * Immutable integer rectangle stored as origin x,y plus width and height, where every operation
 * builds a new instance instead of changing fields. Instances can be built from a point and size,
 * from a size alone at the origin, from a floating Rect by rounding, or from a java.awt Rectangle,
 * and can be turned back into a Rectangle. Scaling, moving, growing and intersecting all return
 * fresh rectangles, and isNorm tells whether the result has positive area.
 */
namespace zalvoza.ocean.geom
{
	using zalvoza.ocean.common;
	using java.awt;
	using java.io;
	using java.lang;

	public class RectInt : ScmObj
	{
		/// <summary>
		/// Origin 0,0 with zero width and height, so isNorm is false for it.
		/// </summary>
		public static readonly RectInt ZERO = new RectInt(0, 0, 0, 0);

		public readonly int x;
		public readonly int y;
		public readonly int w;
		public readonly int h;

		public RectInt(int x, int y, int w, int h)
		{
			this.x = x;
			this.y = y;
			this.w = w;
			this.h = h;
		}

		public RectInt(PntInt p, DimInt d)
			: this(p.x, p.y, d.width, d.height)
		{
		}

		public RectInt(DimInt d)
			: this(PntInt.ZERO, d)
		{
		}

		/// <summary>
		/// Each component is rounded on its own, so x 1.5 with width 2.4 becomes x 2 with width 2.
		/// </summary>
		public RectInt(Rect r)
			: this((int)Math.round(r.getX()), (int)Math.round(r.getY()), (int)Math.round(r.getWidth()), (int)Math.round(r.getHeight()))
		{
		}

		public RectInt(Rectangle r)
			: this(r.x, r.y, r.width, r.height)
		{
		}

		public virtual bool eq(RectInt v)
		{
			bool flag = default(bool);

			flag = this.x == v.x
				&& this.y == v.y
				&& this.w == v.w
				&& this.h == v.h;

			return flag;
		}

		/// <summary>
		/// Any non-RectInt, including null, is unequal; otherwise all four fields must match, as eq
		/// checks.
		/// </summary>
		public override bool Equals(object obj)
		{
			bool flag;

			if (obj is RectInt)
			{
				flag = this.eq((RectInt)obj);
			}
			else
			{
				flag = false;
			}

			return flag;
		}

		public virtual int getX()
		{
			int i = default(int);

			i = this.x;

			return i;
		}

		public virtual int getY()
		{
			int i = default(int);

			i = this.y;

			return i;
		}

		public virtual int getWidth()
		{
			int i = default(int);

			i = this.w;

			return i;
		}

		public virtual int getHeight()
		{
			int i = default(int);

			i = this.h;

			return i;
		}

		public virtual PntInt getLoc()
		{
			PntInt pntInt = default(PntInt);

			pntInt = new PntInt(this.getX(), this.getY());

			return pntInt;
		}

		public virtual DimInt getSize()
		{
			DimInt dimInt = default(DimInt);

			dimInt = new DimInt(this.getWidth(), this.getHeight());

			return dimInt;
		}

		/// <summary>
		/// Builds the far corner with PntInt.add from the origin and the size; getSecX and getSecY
		/// rebuild this point on every call.
		/// </summary>
		public virtual PntInt getSecPoint()
		{
			PntInt pntInt = default(PntInt);

			pntInt = this.getLoc().add(this.getSize());

			return pntInt;
		}

		public virtual int getSecX()
		{
			int i = default(int);

			i = this.getSecPoint().getX();

			return i;
		}

		public virtual int getSecY()
		{
			int i = default(int);

			i = this.getSecPoint().getY();

			return i;
		}

		public override void writeDbg(Writer @out)
		{
			@out.write(new StringBuffer().append("Rect[").append(this.x).append(",").append(this.y).append(",").append(this.w).append(",").append(this.h).append("]").ToString());
		}

		public virtual Rectangle asIntRectangle()
		{
			Rectangle rectangle = default(Rectangle);

			rectangle = new Rectangle(this.x, this.y, this.w, this.h);

			return rectangle;
		}

		/// <summary>
		/// x and width scale by s.x, y and height by s.y, so (1,2,3,4) scaled by (2,10) gives
		/// (2,20,6,40).
		/// </summary>
		public virtual RectInt mul(PntInt s)
		{
			RectInt rectInt = default(RectInt);

			rectInt = new RectInt(this.x * s.x, this.y * s.y, this.w * s.x, this.h * s.y);

			return rectInt;
		}

		/// <summary>
		/// Integer division truncates, so (5,7,3,9) divided by (2,2) gives (2,3,1,4); a zero
		/// component in s throws.
		/// </summary>
		public virtual RectInt div(PntInt s)
		{
			RectInt rectInt = default(RectInt);

			rectInt = new RectInt(this.x / s.x, this.y / s.y, this.w / s.x, this.h / s.y);

			return rectInt;
		}

		/// <summary>
		/// Only the origin moves and the size is kept, while extend below keeps the origin and
		/// grows the size.
		/// </summary>
		public virtual RectInt move(PntInt d)
		{
			RectInt rectInt = default(RectInt);

			rectInt = new RectInt(this.x + d.x, this.y + d.y, this.w, this.h);

			return rectInt;
		}

		public virtual RectInt extend(DimInt d)
		{
			RectInt rectInt = default(RectInt);

			rectInt = new RectInt(this.x, this.y, this.w + d.width, this.h + d.height);

			return rectInt;
		}

		/// <summary>
		/// Takes the larger near edges and the smaller far edges; disjoint inputs give a zero or
		/// negative size, e.g. (0,0,2,2) and (5,0,2,2) give x 5, far edge 2, width -3, so callers
		/// should test isNorm.
		/// </summary>
		public virtual RectInt instersect(RectInt r)
		{
			int i = default(int);
			int i2 = default(int);
			int i3 = default(int);
			int i4 = default(int);
			RectInt rectInt = default(RectInt);

			i = Math.max(this.x, r.x);
			i2 = Math.max(this.y, r.y);
			i3 = Math.min(this.x + this.w, r.x + r.w);
			i4 = Math.min(this.y + this.h, r.y + r.h);

			rectInt = new RectInt(i, i2, i3 - i, i4 - i2);

			return rectInt;
		}

		public virtual bool isNorm()
		{
			bool flag = default(bool);

			flag = this.w > 0
				&& this.h > 0;

			return flag;
		}

		public override string ToString()
		{
			string str = default(string);

			str = new StringBuffer().append("Rect[").append(this.x).append(",").append(this.y).append(",").append(this.w).append(",").append(this.h).append("]").ToString();

			return str;
		}

	}
}
