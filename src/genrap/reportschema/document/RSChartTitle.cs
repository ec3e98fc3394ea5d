/*
 * Immutable chart title: a visibility flag, the label to draw and the fill of its area. create and
 * the setters reject a null label or area style and produce new instances, so a built title always
 * has both. Equality checks the fields in order through their eq, and the hash is computed once
 * and cached.
 */
#pragma warning disable 108

using java.lang;

using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

using ocean.common;

using schema.runtime.err;

namespace genrap.reportschema.document
{
	
	/// <summary>schema RSChartTitle = { visible of boolean | title of RSChartLabel | areaStyle of RSAreaFill } </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSChartTitle : schema.runtime.datatypes.ImmObject
	{
		
		/// <summary>
		/// Hash seed. It is kept as the stored hash when the computed one is zero.
		/// </summary>
		private const int TYPE_HASH = -1649516997;
		
		/// <summary>
		/// Cached hash, zero until first computed. It is zero again in every copy a setter returns.
		/// </summary>
		private int hash;

		private readonly bool visible;
		
		private readonly RSChartLabel title;
		
		private readonly RSAreaFill areaStyle;

		private RSChartTitle(bool visible, RSChartLabel title, RSAreaFill areaStyle) : base()
		{
			this.hash = 0;
			
			this.visible = visible;
			this.title = title;
			this.areaStyle = areaStyle;
		}
		
		
		/// <summary>
		/// The ensure(true) fills the slot of visible, which as a bool cannot be null. The other
		/// two checks fail with SchemaException on null.
		/// </summary>
		public static RSChartTitle create(bool visible, RSChartLabel title, RSAreaFill areaStyle)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(title != null);
			SchemaException.ensure(areaStyle != null);
			return new RSChartTitle(visible, title, areaStyle);;
		}  // create
		
		
		public virtual bool getVisible()
		{
			return visible;
		}  // getVisible

		public virtual RSChartLabel getTitle()
		{
			return title;
		}  // getTitle

		public virtual RSAreaFill getAreaStyle()
		{
			return areaStyle;
		}  // getAreaStyle
		
		
		/// <summary>
		/// Returns a new title with only visible changed. The title and areaStyle references are
		/// passed on to it unchanged.
		/// </summary>
		public virtual RSChartTitle setVisible(bool visible)
		{
			SchemaException.ensure(true);
			return new RSChartTitle(visible, title, areaStyle);;
		}  // setVisible

		public virtual RSChartTitle setTitle(RSChartLabel title)
		{
			SchemaException.ensure(title != null);
			return new RSChartTitle(visible, title, areaStyle);;
		}  // setTitle

		public virtual RSChartTitle setAreaStyle(RSAreaFill areaStyle)
		{
			SchemaException.ensure(areaStyle != null);
			return new RSChartTitle(visible, title, areaStyle);;
		}  // setAreaStyle

		public override bool Equals(object obj)
		{
			return obj is RSChartTitle && eq((RSChartTitle)obj);
		}  // Equals
		
		/// <summary>
		/// Null is unequal and the same reference is equal. Otherwise visible, title and areaStyle
		/// are compared in that order, stopping at the first difference.
		/// </summary>
		public virtual bool eq(RSChartTitle obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			return eqVisible(this, obj) && eqTitle(this, obj) && eqAreaStyle(this, obj);;
		}
		
		private static bool eqVisible(RSChartTitle o1, RSChartTitle o2)
		{
			bool m1 = o1.getVisible();
			bool m2 = o2.getVisible();
			return m1 == m2;
		}  // eqVisible

		/// <summary>
		/// Treats two nulls as equal and a single null as a mismatch. Titles from create always
		/// carry a label.
		/// </summary>
		private static bool eqTitle(RSChartTitle o1, RSChartTitle o2)
		{
			RSChartLabel m1 = o1.getTitle();
			RSChartLabel m2 = o2.getTitle();
			if (m1 == null)
			{
				return m2 == null;
			}
			return m2 != null && m1.eq(m2);
		}  // eqTitle

		private static bool eqAreaStyle(RSChartTitle o1, RSChartTitle o2)
		{
			RSAreaFill m1 = o1.getAreaStyle();
			RSAreaFill m2 = o2.getAreaStyle();
			if (m1 == null)
			{
				return m2 == null;
			}
			return m2 != null && m1.eq(m2);
		}  // eqAreaStyle


		/// <summary>
		/// Produces {visible=..., title=..., areaStyle=...} from each field's ToString.
		/// </summary>
		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("visible=");
			buf.append(getVisible());
			buf.append(", ");
			buf.append("title=");
			buf.append(getTitle());
			buf.append(", ");
			buf.append("areaStyle=");
			buf.append(getAreaStyle());
			buf.append("}");
			return buf.ToString();
		}  // ToString
		
		/// <summary>
		/// visible adds one of two fixed constants, while title and areaStyle add their hash plus
		/// an offset. If the XOR lands on zero, the seed is kept so the cache test on zero still
		/// works.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int hc = TYPE_HASH;
				hc ^= visible ? -1936928478 : 1936928477;
				hc ^= title.GetHashCode() + -1594921208;
				hc ^= areaStyle.GetHashCode() + 652026324;
				hash = (hc != 0) ? hc : TYPE_HASH;
			}
			return hash;
		}  // GetHashCode

		/// <summary>
		/// Hides the inherited MemberwiseClone. ObjectImpl.clone runs first, then the base copy is
		/// returned, with CloneNotSupportedException declared.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}  // clone
	}  // RSChartTitle
}  // namespace genrap.reportschema.document
