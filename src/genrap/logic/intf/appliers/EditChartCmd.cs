/*
 * Immutable value wrapper around a single ChartDesc, built only through create or setChart, which
 * both refuse a null chart before calling the private constructor. Equality is decided by
 * ChartDesc.eq, and the hash code is computed once from the chart's hash and then cached in a
 * field.
 */
using genrap.reportschema.document;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.appliers
{
	public class EditChartCmd : ImmObject
	{
		private const int TYPE_HASH = -153995066;

		private int hash;

		private readonly ChartDesc chart;

		private EditChartCmd(ChartDesc chart)
		{
			// Zero marks the hash as not yet computed; GetHashCode never stores zero, so this
			// marker stays reliable.
			hash = 0;
			this.chart = chart;
		}

		public static EditChartCmd create(ChartDesc chart)
		{
			// The null-conditional GetType yields null for a null argument, so this check fails
			// exactly when chart is null.
			SchemaException.ensure(chart?.GetType() != null);
			return new EditChartCmd(chart);
		}

		public virtual ChartDesc getChart()
		{
			return this.chart;
		}

		/// <summary>
		/// Returns a new command rather than changing this one; with only one field, the result
		/// does not depend on this instance at all.
		/// </summary>
		public virtual EditChartCmd setChart(ChartDesc chart)
		{
			SchemaException.ensure(chart?.GetType() != null);
			return new EditChartCmd(chart);
		}

		public override bool Equals(object obj)
		{
			if (obj is EditChartCmd && eq((EditChartCmd)obj))
			{
				return true;
			}
			return false;
		}

		public virtual bool eq(EditChartCmd obj)
		{
			if (object.ReferenceEquals(null, obj))
			{
				return false;
			}
			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}
			return eqChart(this, obj);
		}

		private static bool eqChart(EditChartCmd o1, EditChartCmd o2)
		{
			ChartDesc chart = o1.getChart();
			ChartDesc chart2 = o2.getChart();
			bool result;
			if (chart == null)
			{
				result = ((chart2 == null) ? true : false);
			}
			else if (chart2 != null && chart.eq(chart2))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		public override string ToString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("chart=");
			stringBuffer.append((object)getChart());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int num = TYPE_HASH;
				num ^= chart.GetHashCode() + -1610668914;
				// A computed value of zero falls back to TYPE_HASH, so a zero in the cache always
				// means not computed.
				if (num != 0)
				{
					hash = num;
				}
				else
				{
					hash = TYPE_HASH;
				}
			}
			return hash;
		}
	}
}
