/*
 * Adds a height to a PiePart, which gives one slice of a 3D pie as a value that cannot change.
 * create and setPiepart require a non-null piepart; height is stored as given, with no range
 * check. Setters return new instances. Equality checks the inner part with PiePart.eq and then
 * compares heights with ==.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
using com.ms.vjsharp.cor;
namespace genrap.geom.chart.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PiePart3D : ImmObject
	{
		private const int TYPE_HASH = 1571003952;
		
		private int hash;
		
		private readonly PiePart piepart;
		
		private readonly long height;
		
		private PiePart3D(PiePart piepart, long height) : base()
		{
			this.hash = 0;
			this.piepart = piepart;
			this.height = height;
		}
		
		/// <summary>
		/// Only piepart is tested, for not being null; any long, including zero or a negative
		/// value, is accepted as height.
		/// </summary>
		public static PiePart3D create(PiePart piepart, long height)
		{
			SchemaException.ensure(piepart != null);
			SchemaException.ensure(true);
			return new PiePart3D(piepart, height);
		}
		
		public virtual PiePart getPiepart()
		{
			return piepart;
		}
		
		public virtual long getHeight()
		{
			return height;
		}
		
		/// <summary>
		/// Keeps the existing height and puts in the new part. The non-null rule from create
		/// applies here as well.
		/// </summary>
		public virtual PiePart3D setPiepart(PiePart piepart)
		{
			SchemaException.ensure(piepart != null);
			return new PiePart3D(piepart, height);
		}
		
		public virtual PiePart3D setHeight(long height)
		{
			SchemaException.ensure(true);
			return new PiePart3D(piepart, height);
		}
		
		public override bool Equals(object obj)
		{
			return (obj is PiePart3D) && eq((PiePart3D)obj);
		}
		
		/// <summary>
		/// Compares the inner parts before the heights, so two values that differ in both are
		/// rejected on the part comparison alone.
		/// </summary>
		public virtual bool eq(PiePart3D obj)
		{
			if (obj == null) return false;
			if (this == obj) return true;
			return eqPiepart(this, obj) && eqHeight(this, obj);
		}
		
		/// <summary>
		/// Null-safe comparison. Since create and setPiepart forbid null, in practice this hands
		/// off to PiePart.eq.
		/// </summary>
		private static bool eqPiepart(PiePart3D o1, PiePart3D o2)
		{
			PiePart v1 = o1.getPiepart();
			PiePart v2 = o2.getPiepart();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		
		private static bool eqHeight(PiePart3D o1, PiePart3D o2)
		{
			long v1 = o1.getHeight();
			long v2 = o2.getHeight();
			return v1 == v2;
		}
		
		/// <summary>
		/// Gives {piepart={...}, height=N}, with the inner part printed by its own ToString.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("piepart=").append((object)getPiepart());
			buf.append(", ");
			buf.append("height=").append(getHeight());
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
