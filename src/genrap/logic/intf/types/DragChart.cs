/*
 * Records a chart drag as an immutable pair of a chart place and a position-or-size value, both
 * required non-null by create and by the setters. Each setter builds a fresh object with one field
 * replaced. eq compares the two fields with their own eq, and GetHashCode caches a seeded XOR of
 * the field hashes.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.geom.intf.types;
using genrap.reportschema.selAndPtrs;

namespace genrap.logic.intf.types
{
	public class DragChart : ImmObject
	{
		private const int TYPE_HASH = 1666448106;
		private int hash;
		private readonly RSChartElemPlace ptrChart;
		private readonly PositionOrSizeOpt positionOrSize;

		private DragChart (RSChartElemPlace ptrChart, PositionOrSizeOpt positionOrSize)
		{
			this.hash = 0;
			this.ptrChart = ptrChart;
			this.positionOrSize = positionOrSize;
		}

		public static DragChart create(RSChartElemPlace ptrChart, PositionOrSizeOpt positionOrSize)
		{
			SchemaException.ensure(ptrChart != null);
			SchemaException.ensure(positionOrSize != null);

			return new DragChart(ptrChart, positionOrSize);
		}

		public virtual RSChartElemPlace getPtrChart ()
		{
			return ptrChart;
		}

		public virtual PositionOrSizeOpt getPositionOrSize ()
		{
			return positionOrSize;
		}

		public virtual DragChart setPtrChart (RSChartElemPlace ptrChart)
		{
			SchemaException.ensure(ptrChart != null);

			return new DragChart(ptrChart, positionOrSize);
		}

		public virtual DragChart setPositionOrSize (PositionOrSizeOpt positionOrSize)
		{
			SchemaException.ensure(positionOrSize != null);

			return new DragChart(ptrChart, positionOrSize);
		}

		public override bool Equals(object obj)
		{
			return obj is DragChart && eq((DragChart)obj);
		}

		public virtual bool eq(DragChart obj)
		{
			if (obj == null)
				return false;

			if ((object)this == (object)obj)
				return true;

			// Both parts must match; if ptrChart differs, the second comparison is skipped.
			return eqPtrChart(this, obj) && eqPositionOrSize(this, obj);
		}

		private static bool eqPtrChart(DragChart o1, DragChart o2)
		{
			RSChartElemPlace tmp1 = o1.getPtrChart();
			RSChartElemPlace tmp2 = o2.getPtrChart();

			return (tmp1 == null) ? tmp2 == null : tmp2 != null && tmp1.eq(tmp2);
		}

		private static bool eqPositionOrSize(DragChart o1, DragChart o2)
		{
			PositionOrSizeOpt tmp1 = o1.getPositionOrSize();
			PositionOrSizeOpt tmp2 = o2.getPositionOrSize();

			return (tmp1 == null) ? tmp2 == null : tmp2 != null && tmp1.eq(tmp2);
		}

		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();

			// Produces text such as {ptrChart=A, positionOrSize=B}, where A and B are the parts'
			// own ToString output.
			sb.append("{");
			sb.append("ptrChart=");
			sb.append((object)getPtrChart());
			sb.append(", ");
			sb.append("positionOrSize=");
			sb.append((object)getPositionOrSize());
			sb.append("}");

			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;

				// Each field hash gets its own additive offset before being XORed in, so equal
				// hashes in the two fields do not simply cancel out to the seed.
				h ^= ptrChart.GetHashCode() + -673116448;
				h ^= positionOrSize.GetHashCode() + 850392157;

				// A result of 0 is replaced by the seed, which keeps 0 free to mean not yet
				// cached.
				hash = (h == 0) ? TYPE_HASH : h;
			}

			return hash;
		}
	}
}
