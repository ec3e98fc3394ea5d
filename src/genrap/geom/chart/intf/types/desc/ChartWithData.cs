/*
 * Pairs a chart definition with its optional data and a width and height, as an immutable value.
 * create and the setters check that chart and data are non-null, and each setter returns a new
 * instance that copies the other fields. eq compares all four fields, but GetHashCode mixes only
 * width and height. Both the hash and ToString read the fields through the getters or directly,
 * and never change state apart from the hash cache.
 */
namespace genrap.geom.chart.intf.types.desc
{
	public class ChartWithData:schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 1164644498;
		/// <summary>
		/// Declared as a cache like the other types; filled by GetHashCode on first use.
		/// </summary>
		private int hash;
		/// <summary>
		/// create and setChart guarantee that this is non-null.
		/// </summary>
		private readonly genrap.reportschema.document.RSChart chart;
		private readonly ChartDataOpt data;
		/// <summary>
		/// No range is enforced, so zero or negative widths and heights are accepted as given.
		/// </summary>
		private readonly long width;
		private readonly long height;

		private ChartWithData(genrap.reportschema.document.RSChart chart, ChartDataOpt data, long width, long height)
		{
			this.hash = 0;
			this.chart = chart;
			this.data = data;
			this.width = width;
			this.height = height;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="chart"></param>
		/// <param name="data"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <returns></returns>
		public static ChartWithData create(genrap.reportschema.document.RSChart chart, ChartDataOpt data, long width, long height)
		{

			schema.runtime.err.SchemaException.ensure(chart != null);
			schema.runtime.err.SchemaException.ensure(data != null);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);

			return new ChartWithData(chart, data, width, height);
		}

		public virtual genrap.reportschema.document.RSChart getChart()
		{
			return this.chart;
		}

		public virtual ChartDataOpt getData()
		{
			return this.data;
		}

		public virtual long getWidth()
		{
			return width;
		}

		public virtual long getHeight()
		{
			return height;
		}

		/// <summary>
		/// Returns a fresh copy whose hash cache starts at 0, so the new values are hashed on
		/// demand.
		/// </summary>
		public virtual ChartWithData setChart(genrap.reportschema.document.RSChart chart)
		{

			schema.runtime.err.SchemaException.ensure(chart != null);

			return new ChartWithData(chart, this.data, this.width, this.height);
		}

		public virtual ChartWithData setData(ChartDataOpt data)
		{

			schema.runtime.err.SchemaException.ensure(data != null);

			return new ChartWithData(this.chart, data, this.width, this.height);
		}

		public virtual ChartWithData setWidth(long width)
		{

			schema.runtime.err.SchemaException.ensure(true);

			return new ChartWithData(this.chart, this.data, width, this.height);
		}

		public virtual ChartWithData setHeight(long height)
		{

			schema.runtime.err.SchemaException.ensure(true);

			return new ChartWithData(this.chart, this.data, this.width, height);
		}

		/// <summary>
		/// Equality check method
		/// </summary>
		/// <param name="obj"></param>
		/// <returns>true if equals otherwise false.</returns>
		public override bool Equals(object obj)
		{
			// GetHashCode uses only fields compared here, so equal instances hash alike.
			return (obj is ChartWithData) && eq((ChartWithData) obj);
		}

		public override int GetHashCode()
		{
			// Reads the cache once into a local and works on that copy.
			int h = this.hash;
			if (h == 0)
			{
				// The multiply-and-add chain is expected to overflow, and unchecked makes it wrap
				// instead of throwing when the build checks arithmetic. For example, with width
				// 100 and height 50, h becomes (TYPE_HASH*31+100)*31+50, wrapped to 32 bits.
				unchecked
				{
					h = TYPE_HASH;
					// For a long, GetHashCode XORs the low and high 32 bits, so small values such
					// as 100 hash to themselves.
					h = h * 31 + width.GetHashCode();
					h = h * 31 + height.GetHashCode();
				}
				// Unlike the other types, a result of 0 is stored as is. It is then recomputed on
				// each call, which gives the same value.
				this.hash = h;
			}
			return h;
		}

		public virtual bool eq(ChartWithData obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Checks chart, data, width and height in that order and stops at the first mismatch.
			// Chart and data use their own eq.
			return eqChart(this, obj) && eqData(this, obj) && eqWidth(this, obj) && eqHeight(this, obj);
		}

		/// <summary>
		/// Null-tolerant: two null charts match, and null against non-null does not.
		/// </summary>
		private static bool eqChart(ChartWithData o1, ChartWithData o2)
		{
			genrap.reportschema.document.RSChart f1 = o1.getChart();
			genrap.reportschema.document.RSChart f2 = o2.getChart();
			if (f1 == null)
			{
				return f2 == null;
			}
			return f2 != null && f1.eq(f2);
		}

		private static bool eqData(ChartWithData o1, ChartWithData o2)
		{
			ChartDataOpt f1 = o1.getData();
			ChartDataOpt f2 = o2.getData();
			if (f1 == null)
			{
				return f2 == null;
			}
			return f2 != null && f1.eq(f2);
		}

		private static bool eqWidth(ChartWithData o1, ChartWithData o2)
		{
			long v1 = o1.getWidth();
			long v2 = o2.getWidth();
			return (v1 == v2)?true:false;
		}

		private static bool eqHeight(ChartWithData o1, ChartWithData o2)
		{
			long v1 = o1.getHeight();
			long v2 = o2.getHeight();
			return (v1 == v2)?true:false;
		}

		/// <summary>
		/// Produces for example {chart=..., data=..., width=100, height=50}.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("chart");
			buf.append("=");
			buf.append(getChart());
			buf.append(", ");
			buf.append("data");
			buf.append("=");
			buf.append(getData());
			buf.append(", ");
			buf.append("width");
			buf.append("=");
			buf.append(getWidth());
			buf.append(", ");
			buf.append("height");
			buf.append("=");
			buf.append(getHeight());
			buf.append("}");
			return buf.ToString();
		}

		public new virtual object MemberwiseClone()
		{

			// Runs the runtime clone hook and then returns a shallow copy, sharing the chart and
			// data references.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
