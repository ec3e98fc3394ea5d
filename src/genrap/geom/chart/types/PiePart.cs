/*
 * Holds the drawing data for one pie slice as a value that cannot change: start and stop angle,
 * radius, fill colour, border line style, two edge flags, a label and a description flag. From
 * outside the class, new values come from create or from the set methods; both run the null checks
 * for the three object parts through SchemaException.ensure before calling the private
 * constructor. Each set method returns a new PiePart with one field replaced and leaves the
 * receiver as it was. Two parts are equal when all nine fields match: numbers and flags are
 * compared with ==, and object fields with their own eq.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.reportschema.@base;
using ocean.common;
using com.ms.vjsharp.cor;
namespace genrap.geom.chart.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PiePart : ImmObject
	{
		private const int TYPE_HASH = 1087667071;
		
		private int hash;
		
		private readonly double startangle;
		
		private readonly double stopangle;
		
		private readonly long radius;
		
		private readonly FillColor fillcolor;
		
		private readonly RSBorderLine lineStyle;
		
		private readonly bool addStartEdge;
		
		private readonly bool addEndEdge;
		
		private readonly VCLabel label;
		
		private readonly bool hasDesc;
		
		/// <summary>
		/// Does no checking of its own, so callers must validate before calling it; create and
		/// every set method do this for fillcolor, lineStyle and label.
		/// </summary>
		private PiePart(double startangle, double stopangle, long radius, 
				FillColor fillcolor, RSBorderLine lineStyle, bool addStartEdge, 
				bool addEndEdge, VCLabel label, bool hasDesc) : base()
		{
			this.hash = 0;
			this.startangle = startangle;
			this.stopangle = stopangle;
			this.radius = radius;
			this.fillcolor = fillcolor;
			this.lineStyle = lineStyle;
			this.addStartEdge = addStartEdge;
			this.addEndEdge = addEndEdge;
			this.label = label;
			this.hasDesc = hasDesc;
		}
		
		/// <summary>
		/// The only public way to build a PiePart from scratch. Of the arguments, only fillcolor,
		/// lineStyle and label are tested, each for not being null; angles and radius are stored as
		/// given, with no range or ordering check between startangle and stopangle.
		/// </summary>
		public static PiePart create(double startangle, double stopangle, long radius, 
				FillColor fillcolor, RSBorderLine lineStyle, bool addStartEdge, 
				bool addEndEdge, VCLabel label, bool hasDesc)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(fillcolor != null);
			SchemaException.ensure(lineStyle != null);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(label != null);
			SchemaException.ensure(true);
			return new PiePart(startangle, stopangle, radius, fillcolor, lineStyle, 
					addStartEdge, addEndEdge, label, hasDesc);
		}
		
		public virtual double getStartangle()
		{
			return startangle;
		}
		
		public virtual double getStopangle()
		{
			return stopangle;
		}
		
		public virtual long getRadius()
		{
			return radius;
		}
		
		public virtual FillColor getFillcolor()
		{
			return fillcolor;
		}
		
		public virtual RSBorderLine getLineStyle()
		{
			return lineStyle;
		}
		
		public virtual bool getAddStartEdge()
		{
			return addStartEdge;
		}
		
		public virtual bool getAddEndEdge()
		{
			return addEndEdge;
		}
		
		public virtual VCLabel getLabel()
		{
			return label;
		}
		
		public virtual bool getHasDesc()
		{
			return hasDesc;
		}
		
		/// <summary>
		/// Each set method copies the other eight fields into a new instance, so code that keeps a
		/// reference to the old part still sees the old values. A chain such as
		/// p.setRadius(5).setLabel(l) builds two new objects.
		/// </summary>
		public virtual PiePart setStartangle(double startangle)
		{
			SchemaException.ensure(true);
			return new PiePart(startangle, stopangle, radius, fillcolor, lineStyle, 
					addStartEdge, addEndEdge, label, hasDesc);
		}
		
		public virtual PiePart setStopangle(double stopangle)
		{
			SchemaException.ensure(true);
			return new PiePart(startangle, stopangle, radius, fillcolor, lineStyle, 
					addStartEdge, addEndEdge, label, hasDesc);
		}
		
		public virtual PiePart setRadius(long radius)
		{
			SchemaException.ensure(true);
			return new PiePart(startangle, stopangle, radius, fillcolor, lineStyle, 
					addStartEdge, addEndEdge, label, hasDesc);
		}
		
		public virtual PiePart setFillcolor(FillColor fillcolor)
		{
			// Keeps the same non-null rule as create, so a part built by changing one field still
			// has a fill colour.
			SchemaException.ensure(fillcolor != null);
			return new PiePart(startangle, stopangle, radius, fillcolor, lineStyle, 
					addStartEdge, addEndEdge, label, hasDesc);
		}
		
		public virtual PiePart setLineStyle(RSBorderLine lineStyle)
		{
			SchemaException.ensure(lineStyle != null);
			return new PiePart(startangle, stopangle, radius, fillcolor, lineStyle, 
					addStartEdge, addEndEdge, label, hasDesc);
		}
		
		public virtual PiePart setAddStartEdge(bool addStartEdge)
		{
			SchemaException.ensure(true);
			return new PiePart(startangle, stopangle, radius, fillcolor, lineStyle, 
					addStartEdge, addEndEdge, label, hasDesc);
		}
		
		public virtual PiePart setAddEndEdge(bool addEndEdge)
		{
			SchemaException.ensure(true);
			return new PiePart(startangle, stopangle, radius, fillcolor, lineStyle, 
					addStartEdge, addEndEdge, label, hasDesc);
		}
		
		public virtual PiePart setLabel(VCLabel label)
		{
			SchemaException.ensure(label != null);
			return new PiePart(startangle, stopangle, radius, fillcolor, lineStyle, 
					addStartEdge, addEndEdge, label, hasDesc);
		}
		
		public virtual PiePart setHasDesc(bool hasDesc)
		{
			SchemaException.ensure(true);
			return new PiePart(startangle, stopangle, radius, fillcolor, lineStyle, 
					addStartEdge, addEndEdge, label, hasDesc);
		}
		
		public override bool Equals(object obj)
		{
			return (obj is PiePart) && eq((PiePart)obj);
		}
		
		/// <summary>
		/// A null argument gives false and the same instance gives true without looking at the
		/// fields. Otherwise the fields are compared in declaration order, and the &amp;&amp; chain
		/// stops at the first one that differs.
		/// </summary>
		public virtual bool eq(PiePart obj)
		{
			if (obj == null) return false;
			if (this == obj) return true;
			return eqStartangle(this, obj) && eqStopangle(this, obj) && 
					eqRadius(this, obj) && eqFillcolor(this, obj) && 
					eqLineStyle(this, obj) && eqAddStartEdge(this, obj) && 
					eqAddEndEdge(this, obj) && eqLabel(this, obj) && eqHasDesc(this, obj);
		}
		
		/// <summary>
		/// Uses double ==, so a NaN angle never equals another NaN. Two separate parts holding NaN
		/// angles are therefore unequal, although a part still equals itself through the reference
		/// check in eq.
		/// </summary>
		private static bool eqStartangle(PiePart o1, PiePart o2)
		{
			double v1 = o1.getStartangle();
			double v2 = o2.getStartangle();
			return v1 == v2;
		}
		
		private static bool eqStopangle(PiePart o1, PiePart o2)
		{
			double v1 = o1.getStopangle();
			double v2 = o2.getStopangle();
			return v1 == v2;
		}
		
		private static bool eqRadius(PiePart o1, PiePart o2)
		{
			long v1 = o1.getRadius();
			long v2 = o2.getRadius();
			return v1 == v2;
		}
		
		/// <summary>
		/// Both null counts as equal and only one null as unequal. When neither is null, the result
		/// depends on FillColor.eq. The same pattern is used for lineStyle and label.
		/// </summary>
		private static bool eqFillcolor(PiePart o1, PiePart o2)
		{
			FillColor v1 = o1.getFillcolor();
			FillColor v2 = o2.getFillcolor();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		
		private static bool eqLineStyle(PiePart o1, PiePart o2)
		{
			RSBorderLine v1 = o1.getLineStyle();
			RSBorderLine v2 = o2.getLineStyle();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		
		private static bool eqAddStartEdge(PiePart o1, PiePart o2)
		{
			bool v1 = o1.getAddStartEdge();
			bool v2 = o2.getAddStartEdge();
			return v1 == v2;
		}
		
		private static bool eqAddEndEdge(PiePart o1, PiePart o2)
		{
			bool v1 = o1.getAddEndEdge();
			bool v2 = o2.getAddEndEdge();
			return v1 == v2;
		}
		
		private static bool eqLabel(PiePart o1, PiePart o2)
		{
			VCLabel v1 = o1.getLabel();
			VCLabel v2 = o2.getLabel();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		
		private static bool eqHasDesc(PiePart o1, PiePart o2)
		{
			bool v1 = o1.getHasDesc();
			bool v2 = o2.getHasDesc();
			return v1 == v2;
		}
		
		/// <summary>
		/// Reference fields are cast to object so that append takes their ToString output. The
		/// numbers and flags are appended directly. The result has the form {startangle=...,
		/// stopangle=..., ..., hasDesc=...}.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("startangle=").append(getStartangle());
			buf.append(", ");
			buf.append("stopangle=").append(getStopangle());
			buf.append(", ");
			buf.append("radius=").append(getRadius());
			buf.append(", ");
			buf.append("fillcolor=").append((object)getFillcolor());
			buf.append(", ");
			buf.append("lineStyle=").append((object)getLineStyle());
			buf.append(", ");
			buf.append("addStartEdge=").append(getAddStartEdge());
			buf.append(", ");
			buf.append("addEndEdge=").append(getAddEndEdge());
			buf.append(", ");
			buf.append("label=").append((object)getLabel());
			buf.append(", ");
			buf.append("hasDesc=").append(getHasDesc());
			buf.append("}");
			return buf.ToString();
		}
		
		[JavaFlags(4227077)][JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
