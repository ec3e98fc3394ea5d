#region Using directives

#endregion

namespace genrap.ui.appLogic.mgrs.types
{
	
		/// <summary>
		///*
		///* cdef
		///* impl common 
		///* data pers 
		///*
		/// </summary>
		/// <remarks>
		///* cdef
		///* impl common 
		///* data pers 
		///*
		/// </remarks>
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
		public class ChartAxesInputs
			: schema.runtime.datatypes.ImmObject
		{
			
			/// <summary>
			/// Seed for the combined axis hash.
			/// </summary>
			private const int TYPE_HASH = 1404728268;
			
			private int hash;
			private readonly ChartAxisInputs xAxis;
			private readonly ChartAxisInputs yAxis;
			
			private ChartAxesInputs(ChartAxisInputs xAxis, ChartAxisInputs yAxis)
			{
				hash = 0;
				this.xAxis = xAxis;
				this.yAxis = yAxis;
			}
			
			/// <summary> Constructor with named arguments (everything must be defined)</summary>
			public static ChartAxesInputs create(ChartAxisInputs xAxis, ChartAxisInputs yAxis)
			{
				// Both axes must be supplied, and GetHashCode relies on this when it calls xAxis
				// and yAxis unguarded.
				schema.runtime.err.SchemaException.ensure(xAxis != null);
				schema.runtime.err.SchemaException.ensure(yAxis != null);
				return new ChartAxesInputs(xAxis, yAxis);
			}
			
			/// <summary>Retrurn component 'xAxis'</summary>
			public virtual ChartAxisInputs getXAxis()
			{
				return xAxis;
			}
			
			/// <summary>Retrurn component 'yAxis'</summary>
			public virtual ChartAxisInputs getYAxis()
			{
				return yAxis;
			}
			
			/// <summary>Copy with component 'xAxis' replaced</summary>
			public virtual ChartAxesInputs setXAxis(ChartAxisInputs xAxis)
			{
				schema.runtime.err.SchemaException.ensure(xAxis != null);
				return new ChartAxesInputs(xAxis, yAxis);
			}
			
			/// <summary>Copy with component 'yAxis' replaced</summary>
			public virtual ChartAxesInputs setYAxis(ChartAxisInputs yAxis)
			{
				schema.runtime.err.SchemaException.ensure(yAxis != null);
				return new ChartAxesInputs(xAxis, yAxis);
			}
			
			public  override bool Equals(System.Object obj)
			/// <summary> Equality function for use from normal Java code.  Must behave according
			/// to general equals contract.
			/// </summary>
			/// <param name="obj">the object to compare with
			/// </param>
			/// <returns> true iff the object is an instance of this class with
			/// equivalent contents
			/// </returns>
			{
				return (obj is ChartAxesInputs && eq((ChartAxesInputs) obj)) ? true : false;
			}
			
			/// <summary> Equality operator for instances of the type
			/// </summary>
			/// <param name="obj">the object to compare with
			/// </param>
			/// <returns> true if the two instances are known to be structurally
			/// equivalent ('weak' equality)
			/// </returns>
			public virtual bool eq(ChartAxesInputs obj)
			{
				if (obj == null)
				{
					return false;
				}
				if (this == obj)
				{
					return true;
				}
				// Structural equality: two instances are equal when both axes compare equal
				// through ChartAxisInputs.eq.
				return eqXAxis(this, obj) && eqYAxis(this, obj) ? true : false;
			}
			
			private static bool eqXAxis(ChartAxesInputs o1, ChartAxesInputs o2)
			{
				ChartAxisInputs v1 = o1.getXAxis();
				ChartAxisInputs v2 = o2.getXAxis();
				return v1 == null ? (v2 == null) : (v2 != null && v1.eq(v2)) ? true : false;
			}
			
			private static bool eqYAxis(ChartAxesInputs o1, ChartAxesInputs o2)
			{
				ChartAxisInputs v1 = o1.getYAxis();
				ChartAxisInputs v2 = o2.getYAxis();
				return v1 == null ? (v2 == null) : (v2 != null && v1.eq(v2)) ? true : false;
			}
			
			/// <summary> Standard string representation of the data.</summary>
			/// <returns> A String representation of this object.
			/// </returns>
			public  override System.String ToString()
			{
				System.Text.StringBuilder buff = new System.Text.StringBuilder();
				buff.Append("{");
				buff.Append("xAxis=");
				buff.Append(getXAxis());
				buff.Append(", ");
				buff.Append("yAxis=");
				buff.Append(getYAxis());
				buff.Append("}");
				return buff.ToString();
			}
			
			public override int GetHashCode()
			/// <summary> Standard hash code function for use by Java code.
			/// Computes a function of the object instance.
			/// </summary>
			/// <returns> the computed hash code.
			/// </returns>
			{
				if (hash == 0)
				{
					int h = TYPE_HASH;
					// The X and Y offsets differ, so swapping two different axes generally yields
					// a different hash.
					h ^= xAxis.GetHashCode() + - 1592414999;
					h ^= yAxis.GetHashCode() + - 1591491478;
					// Zero is reserved as the "not cached" marker, so a zero hash is replaced by
					// TYPE_HASH.
					hash = (h != 0) ? h : TYPE_HASH;
				}
				return hash;
			}
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
		}
}
