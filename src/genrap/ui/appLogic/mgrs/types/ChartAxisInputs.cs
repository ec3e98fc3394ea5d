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
		public class ChartAxisInputs
			: schema.runtime.datatypes.ImmObject
		{
			
			/// <summary>
			/// Negative seed for this type's hash; any int value is valid.
			/// </summary>
			private const int TYPE_HASH = - 213964984;
			
			private int hash;
			private readonly bool visible;
			private readonly genrap.ui.appLogic.dialog.types.StringInput axisLabel;
			private readonly bool axisLabelVisible;
			
			private ChartAxisInputs(bool visible, genrap.ui.appLogic.dialog.types.StringInput axisLabel, bool axisLabelVisible)
			{
				hash = 0;
				this.visible = visible;
				this.axisLabel = axisLabel;
				this.axisLabelVisible = axisLabelVisible;
			}
			
			/// <summary> Constructor with named arguments (everything must be defined)</summary>
			public static ChartAxisInputs create(bool visible, genrap.ui.appLogic.dialog.types.StringInput axisLabel, bool axisLabelVisible)
			{
				schema.runtime.err.SchemaException.ensure(true);
				// Only axisLabel needs a check; the two flags are plain booleans.
				schema.runtime.err.SchemaException.ensure(axisLabel != null);
				schema.runtime.err.SchemaException.ensure(true);
				return new ChartAxisInputs(visible, axisLabel, axisLabelVisible);
			}
			
			/// <summary>Retrurn component 'visible'</summary>
			public virtual bool getVisible()
			{
				return visible;
			}
			
			/// <summary>Retrurn component 'axisLabel'</summary>
			public virtual genrap.ui.appLogic.dialog.types.StringInput getAxisLabel()
			{
				return axisLabel;
			}
			
			/// <summary>Retrurn component 'axisLabelVisible'</summary>
			public virtual bool getAxisLabelVisible()
			{
				return axisLabelVisible;
			}
			
			/// <summary>Copy with component 'visible' replaced</summary>
			public virtual ChartAxisInputs setVisible(bool visible)
			{
				// The precondition is trivially true, so a copy with a new visibility can never
				// fail.
				schema.runtime.err.SchemaException.ensure(true);
				return new ChartAxisInputs(visible, axisLabel, axisLabelVisible);
			}
			
			/// <summary>Copy with component 'axisLabel' replaced</summary>
			public virtual ChartAxisInputs setAxisLabel(genrap.ui.appLogic.dialog.types.StringInput axisLabel)
			{
				schema.runtime.err.SchemaException.ensure(axisLabel != null);
				return new ChartAxisInputs(visible, axisLabel, axisLabelVisible);
			}
			
			/// <summary>Copy with component 'axisLabelVisible' replaced</summary>
			public virtual ChartAxisInputs setAxisLabelVisible(bool axisLabelVisible)
			{
				schema.runtime.err.SchemaException.ensure(true);
				return new ChartAxisInputs(visible, axisLabel, axisLabelVisible);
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
				return (obj is ChartAxisInputs && eq((ChartAxisInputs) obj)) ? true : false;
			}
			
			/// <summary> Equality operator for instances of the type
			/// </summary>
			/// <param name="obj">the object to compare with
			/// </param>
			/// <returns> true if the two instances are known to be structurally
			/// equivalent ('weak' equality)
			/// </returns>
			public virtual bool eq(ChartAxisInputs obj)
			{
				if (obj == null)
				{
					return false;
				}
				if (this == obj)
				{
					return true;
				}
				// visible, axisLabel and axisLabelVisible must all match; the label is compared
				// through StringInput.eq.
				return eqVisible(this, obj) && eqAxisLabel(this, obj) && eqAxisLabelVisible(this, obj) ? true : false;
			}
			
			private static bool eqVisible(ChartAxisInputs o1, ChartAxisInputs o2)
			{
				bool v1 = o1.getVisible();
				bool v2 = o2.getVisible();
				return (v1 == v2) ? true : false;
			}
			
			private static bool eqAxisLabel(ChartAxisInputs o1, ChartAxisInputs o2)
			{
				genrap.ui.appLogic.dialog.types.StringInput v1 = o1.getAxisLabel();
				genrap.ui.appLogic.dialog.types.StringInput v2 = o2.getAxisLabel();
				return v1 == null ? (v2 == null) : (v2 != null && v1.eq(v2)) ? true : false;
			}
			
			private static bool eqAxisLabelVisible(ChartAxisInputs o1, ChartAxisInputs o2)
			{
				bool v1 = o1.getAxisLabelVisible();
				bool v2 = o2.getAxisLabelVisible();
				return (v1 == v2) ? true : false;
			}
			
			/// <summary> Standard string representation of the data.</summary>
			/// <returns> A String representation of this object.
			/// </returns>
			public  override System.String ToString()
			{
				System.Text.StringBuilder buff = new System.Text.StringBuilder();
				buff.Append("{");
				buff.Append("visible=");
				buff.Append(getVisible() ? "true" : "false");
				buff.Append(", ");
				buff.Append("axisLabel=");
				buff.Append(getAxisLabel());
				buff.Append(", ");
				buff.Append("axisLabelVisible=");
				buff.Append(getAxisLabelVisible() ? "true" : "false");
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
					// Each state uses its own constant, so visible=true and visible=false hash
					// differently. For example, true XORs in -1936928478 and false XORs in
					// 1936928477.
					h ^= visible ? - 1936928478 : 1936928477;
					h ^= axisLabel.GetHashCode() + - 2012694397;
					// The sign here is the reverse of the other flag, so a true/false pair across
					// the two flags does not cancel out.
					h ^= axisLabelVisible ? 1585235567 : - 1585235568;
					// Guards the zero sentinel that the lazy hash cache relies on.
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
