/*
 * Holds a label together with an x and a y coordinate, as a value that cannot change, and serves
 * as the payload of the desc variant in PiePartsDesc. The label must not be null in create and
 * setLabel, while any long is accepted for x and y. Setters return new instances. Equality
 * compares the label with VCLabel.eq and the coordinates with ==.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
using com.ms.vjsharp.cor;
namespace genrap.geom.chart.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PiePartDesc : ImmObject
	{
		private const int TYPE_HASH = -2093148496;
		
		private int hash;
		
		private readonly VCLabel label;
		
		private readonly long x;
		
		private readonly long y;
		
		private PiePartDesc(VCLabel label, long x, long y) : base()
		{
			this.hash = 0;
			this.label = label;
			this.x = x;
			this.y = y;
		}
		
		/// <summary>
		/// Only the label is tested for not being null; coordinates are stored unchanged, including
		/// negative values.
		/// </summary>
		public static PiePartDesc create(VCLabel label, long x, long y)
		{
			SchemaException.ensure(label != null);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new PiePartDesc(label, x, y);
		}
		
		public virtual VCLabel getLabel()
		{
			return label;
		}
		
		public virtual long getX()
		{
			return x;
		}
		
		public virtual long getY()
		{
			return y;
		}
		
		/// <summary>
		/// Builds a new description with the same x and y. The receiver is not changed.
		/// </summary>
		public virtual PiePartDesc setLabel(VCLabel label)
		{
			SchemaException.ensure(label != null);
			return new PiePartDesc(label, x, y);
		}
		
		public virtual PiePartDesc setX(long x)
		{
			SchemaException.ensure(true);
			return new PiePartDesc(label, x, y);
		}
		
		public virtual PiePartDesc setY(long y)
		{
			SchemaException.ensure(true);
			return new PiePartDesc(label, x, y);
		}
		
		public override bool Equals(object obj)
		{
			return (obj is PiePartDesc) && eq((PiePartDesc)obj);
		}
		
		/// <summary>
		/// Null gives false and the same instance gives true. Otherwise label, x and y are compared
		/// in that order, and the comparison stops at the first mismatch.
		/// </summary>
		public virtual bool eq(PiePartDesc obj)
		{
			if (obj == null) return false;
			if (this == obj) return true;
			return eqLabel(this, obj) && eqX(this, obj) && eqY(this, obj);
		}
		
		private static bool eqLabel(PiePartDesc o1, PiePartDesc o2)
		{
			VCLabel v1 = o1.getLabel();
			VCLabel v2 = o2.getLabel();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		
		private static bool eqX(PiePartDesc o1, PiePartDesc o2)
		{
			long v1 = o1.getX();
			long v2 = o2.getX();
			return v1 == v2;
		}
		
		private static bool eqY(PiePartDesc o1, PiePartDesc o2)
		{
			long v1 = o1.getY();
			long v2 = o2.getY();
			return v1 == v2;
		}
		
		/// <summary>
		/// For a label L at (3, 4), this produces {label=L's text, x=3, y=4}.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("label=").append((object)getLabel());
			buf.append(", ");
			buf.append("x=").append(getX());
			buf.append(", ");
			buf.append("y=").append(getY());
			buf.append("}");
			return buf.ToString();
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
