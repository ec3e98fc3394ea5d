using System;
namespace genrap.logic.intf.appliers
{
	
	using SchemaException = schema.runtime.err.SchemaException;
	using ChartDesc = genrap.reportschema.document.ChartDesc;
	
	/// <summary> Create a chart object in the document.
	/// Typed arguments: chart. 
	/// Pattern: Container.
	/// </summary>
	public class CreateChartCmd:schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1357042104;
		
		/// <summary>
		/// Zero means "not computed yet". GetHashCode caches the value here after the first call.
		/// </summary>
		private int hash;
		
		private readonly genrap.reportschema.document.ChartDesc chart;
		
		/// <summary> Constructor.</summary>
		/// <seealso cref="#create">
		/// </seealso>
		private CreateChartCmd(genrap.reportschema.document.ChartDesc chart)
		{
			hash = 0;
			this.chart = chart;
		}
		
		/// <summary> Static constructor with typed arguments.
		/// Not 'protected' because interpreter need to call it.
		/// 'create' <=> 'new'.
		/// </summary>
		public static CreateChartCmd create(genrap.reportschema.document.ChartDesc chart)
		{
			// A command must always hold a chart. GetHashCode calls methods on chart without a
			// null check.
			SchemaException.ensure(chart != null);
			return new CreateChartCmd(chart);
		}
		
		/// <summary> Untyped getter.</summary>
		public virtual ChartDesc getChart()
		{
			return chart;
		}
		
		/// <summary> Update method.</summary> 
		/// <seealso cref="#setChart">
		/// </seealso>
		public virtual CreateChartCmd setChart(genrap.reportschema.document.ChartDesc chart)
		{
			SchemaException.ensure(chart != null);
			// This builds a new command rather than changing this one, so any cached hash stays
			// valid.
			return new CreateChartCmd(chart);
		}
		
		/// <summary> Equality.</summary>
		/// <returns> Returns true if 'this' is equal to the input parameter.
		/// </returns>
		public  override bool Equals(System.Object obj)
		{
			return (obj is CreateChartCmd) && eq((CreateChartCmd) obj);
		}
		
		/// <summary> Typed equality.</summary>
		/// <returns> Returns true if 'this' is equal to the input parameter.
		/// </returns>
		public virtual bool eq(CreateChartCmd obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqChart(this, obj);
		}
		
		private static bool eqChart(CreateChartCmd o1, CreateChartCmd o2)
		{
			ChartDesc v1 = o1.getChart();
			ChartDesc v2 = o2.getChart();
			// Charts are compared with their typed eq, not by reference.
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		
		/// <summary> String representation.</summary>
		public  override System.String ToString()
		{
			System.Text.StringBuilder s = new System.Text.StringBuilder();
			s.Append("{");
			s.Append("chart=");
			s.Append(getChart());
			s.Append("}");
			return s.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// The chart's hash is offset by a fixed constant before it is XORed into the type
				// seed.
				h ^= ((System.Object) getChart()).GetHashCode() + - 1610668914;
				// A computed zero is replaced by TYPE_HASH so the cache is never mistaken for
				// empty.
				hash = (h == 0 ? TYPE_HASH : h);
			}
			return hash;
		}
	}
}
