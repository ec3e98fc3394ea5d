/*
 * Holds an immutable background-fill command that pairs a Rect with a FillColor. create and both
 * setters reject null components. Equality and hashing defer to the components' eq and
 * GetHashCode, so two commands match when their rectangles and fills compare equal. The hash is
 * cached after its first computation.
 */
using System;
using OC = com.ms.vjsharp.cor;
using VJ = com.ms.vjsharp;
namespace genrap.renderschema
{
	[OC.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DrawBgFillRect : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -792873488;

		/// <summary>
		/// Zero means the hash has not been computed yet. GetHashCode stores TYPE_HASH in place of
		/// a zero result.
		/// </summary>
		private int hash;
		private readonly Rect rect;
		private readonly FillColor fill;

		private DrawBgFillRect(Rect rect, FillColor fill)
		{
			this.hash = 0;
			this.rect = rect;
			this.fill = fill;
		}

		public static DrawBgFillRect create(Rect rect, FillColor fill)
		{
			schema.runtime.err.SchemaException.ensure(rect != null);
			schema.runtime.err.SchemaException.ensure(fill != null);
			return new DrawBgFillRect(rect, fill);
		}

		public virtual Rect getRect() { return this.rect; }
		public virtual FillColor getFill() { return this.fill; }

		public virtual DrawBgFillRect setRect(Rect rect)
		{
			schema.runtime.err.SchemaException.ensure(rect != null);
			return new DrawBgFillRect(rect, this.fill);
		}

		public virtual DrawBgFillRect setFill(FillColor fill)
		{
			schema.runtime.err.SchemaException.ensure(fill != null);
			return new DrawBgFillRect(this.rect, fill);
		}

		public override bool Equals(Object obj)
		{
			return (obj is DrawBgFillRect) && (this.eq((DrawBgFillRect)obj));
		}

		public virtual bool eq(DrawBgFillRect obj)
		{
			if (obj == null) { return false; }
			if ((Object)this == (Object)obj) { return true; }

			return eqRect(this, obj) &&
					eqFill(this, obj);
		}

		private static bool eqRect(DrawBgFillRect o1, DrawBgFillRect o2)
		{
			Rect c1 = o1.getRect();
			Rect c2 = o2.getRect();

			// Tolerates null, although create and the setters already keep both components
			// non-null.
			if (c1 == null) { return (c2 == null); }
			return (c2 != null) && (c1.eq(c2));
		}

		private static bool eqFill(DrawBgFillRect o1, DrawBgFillRect o2)
		{
			FillColor c1 = o1.getFill();
			FillColor c2 = o2.getFill();

			if (c1 == null) { return (c2 == null); }
			return (c2 != null) && (c1.eq(c2));
		}

		public override String ToString()
		{
			java.lang.StringBuffer str = new java.lang.StringBuffer();
			str.append("{");
			str.append("rect=");
			// The cast to Object selects the append overload that formats the component through
			// its own string form.
			str.append((Object)this.getRect());
			str.append(", ");
			str.append("fill=");
			str.append((Object)this.getFill());
			str.append("}");
			return str.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0) {
			int h = TYPE_HASH;
			// This uses each component's GetHashCode while eq uses its eq. The two agree only if
			// those component types keep their hash consistent with eq.
			h = h ^ this.rect.GetHashCode() + -605702348;
			h = h ^ this.fill.GetHashCode() + -606055725;

			// A zero result is replaced by TYPE_HASH so that the sentinel keeps meaning the hash
			// has not been computed.
			this.hash = (h == 0) ? TYPE_HASH : h;
			}
			return this.hash;
		}

		[OC.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[OC.JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			VJ.lang.ObjectImpl.clone(this);

			return base.MemberwiseClone();
		}
	}
}
