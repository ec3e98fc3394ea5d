/*
 * Wraps one ChartElemPtr in an immutable command value. Both create and setChartElemPtr check that
 * the pointer is non-null through SchemaException.ensure before a new instance is built. Equality
 * delegates to the pointer's own eq method, and the hash delegates to the pointer's GetHashCode,
 * cached on first use.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using genrap.reportschema.document;

namespace genrap.logic.intf.appliers
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	
	public class ChangeChartCmd:schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 148918380;
		private int hash;

		private readonly ChartElemPtr chartElemPtr;

		private ChangeChartCmd(ChartElemPtr chartElemPtr)
		{
			hash = 0;
			this.chartElemPtr = chartElemPtr;
		}
		virtual public ChartElemPtr getChartElemPtr()
		{
			return chartElemPtr;
		}
		/// <summary>
		/// Builds a new command around the given pointer and leaves this one unchanged.
		/// </summary>
		virtual public ChangeChartCmd setChartElemPtr(ChartElemPtr chartElemPtr)
		{
			schema.runtime.err.SchemaException.ensure(chartElemPtr != null);
			return new ChangeChartCmd(chartElemPtr);
		}
		public static ChangeChartCmd create(ChartElemPtr chartElemPtr)
		{
			schema.runtime.err.SchemaException.ensure(chartElemPtr != null);
			return new ChangeChartCmd(chartElemPtr);
		}
		public  override bool Equals(System.Object obj)
		{
			return ((obj is ChangeChartCmd) && eq((ChangeChartCmd) obj));
		}
		virtual public bool eq(ChangeChartCmd obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqChartElemPtr(this, obj);
		}
		private static bool eqChartElemPtr(ChangeChartCmd o1, ChangeChartCmd o2)
		{
			ChartElemPtr v1 = o1.getChartElemPtr();
			ChartElemPtr v2 = o2.getChartElemPtr();
			// Equality uses ChartElemPtr.eq rather than reference identity. For equal commands to
			// hash alike, pointers that eq treats as equal must also return the same GetHashCode.
			return ((v1 == null)?v2 == null:v1.eq(v2));
		}
		public  override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("chartElemPtr=");
			// The cast selects the Object overload of append, so the pointer is rendered by its
			// own string conversion.
			sb.append((System.Object) getChartElemPtr());
			sb.append("}");
			return sb.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// The pointer's hash plus a fixed offset is XORed into the seed. Because the
				// result is cached, it assumes the pointer's hash does not change after this
				// command is built.
				h ^= (2087889009 + (chartElemPtr == null?0:chartElemPtr.GetHashCode()));
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}
	} /* class ChangeChartCmd */
}
