/*
 * Immutable pair of an optional legend position and an optional ChartStyleSeriesModify list, held
 * by ChartStyleModify as its legend value. Either field may be null; the set methods return copies
 * with one field replaced, equality compares both fields with null-equals-null helpers, and the
 * hash is computed once and cached.
 */
namespace genrap.reportschema.document {
	using java.lang;
	using com.ms.vjsharp.lang;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ChartStyleModifyLegend : ImmObject {
		private const int TYPE_HASH = 15135130;
		/// <summary>
		/// Hash cache; 0 means not yet computed, and a computed zero is replaced by TYPE_HASH so
		/// the cache is never left at 0 after a call.
		/// </summary>
		private int hash = 0;
		private readonly genrap.reportschema.document.RSChartLegendPos pos;
		private readonly genrap.reportschema.document.ChartStyleSeriesModify series;
		private ChartStyleModifyLegend(genrap.reportschema.document.RSChartLegendPos pos, genrap.reportschema.document.ChartStyleSeriesModify series) : base() {
			this.pos = pos;
			this.series = series;
		}

		/// <summary>
		/// No checks: either or both arguments may be null.
		/// </summary>
		public static genrap.reportschema.document.ChartStyleModifyLegend create(genrap.reportschema.document.RSChartLegendPos posOrNull, genrap.reportschema.document.ChartStyleSeriesModify seriesOrNull) {
			return new genrap.reportschema.document.ChartStyleModifyLegend(posOrNull, seriesOrNull);
		}

		public virtual genrap.reportschema.document.RSChartLegendPos tryGetPos() {
			return this.pos;
		}

		public virtual genrap.reportschema.document.ChartStyleSeriesModify tryGetSeries() {
			return this.series;
		}

		/// <summary>
		/// Returns a new instance; the receiver keeps its own position, series and cached hash.
		/// </summary>
		public virtual genrap.reportschema.document.ChartStyleModifyLegend setPos(genrap.reportschema.document.RSChartLegendPos posOrNull) {
			return new genrap.reportschema.document.ChartStyleModifyLegend(posOrNull, this.series);
		}

		public virtual genrap.reportschema.document.ChartStyleModifyLegend setSeries(genrap.reportschema.document.ChartStyleSeriesModify seriesOrNull) {
			return new genrap.reportschema.document.ChartStyleModifyLegend(this.pos, seriesOrNull);
		}

		public override bool Equals(object obj) {
			return (((obj) is genrap.reportschema.document.ChartStyleModifyLegend) && this.eq((genrap.reportschema.document.ChartStyleModifyLegend)(obj)));
		}

		public virtual bool eq(genrap.reportschema.document.ChartStyleModifyLegend obj) {
			if (obj == null) {
				return false;
			}
			if ((object)this == (object)obj) {
				return true;
			}
			// Position is compared first, and the series list is only compared when positions
			// match; the list comparison goes through ChartStyleSeriesModify.eq.
			return (genrap.reportschema.document.ChartStyleModifyLegend.eqPos(this, obj) && genrap.reportschema.document.ChartStyleModifyLegend.eqSeries(this, obj));
		}

		private static bool eqPos(genrap.reportschema.document.ChartStyleModifyLegend o1, genrap.reportschema.document.ChartStyleModifyLegend o2) {
			genrap.reportschema.document.RSChartLegendPos v1 = o1.tryGetPos();
			genrap.reportschema.document.RSChartLegendPos v2 = o2.tryGetPos();
			if (v1 == null) return v2 == null;
			return v2 != null && v1.eq(v2);
		}

		/// <summary>
		/// Same null handling as eqPos: null matches only null, so the list's eq never receives
		/// null from here.
		/// </summary>
		private static bool eqSeries(genrap.reportschema.document.ChartStyleModifyLegend o1, genrap.reportschema.document.ChartStyleModifyLegend o2) {
			genrap.reportschema.document.ChartStyleSeriesModify v1 = o1.tryGetSeries();
			genrap.reportschema.document.ChartStyleSeriesModify v2 = o2.tryGetSeries();
			if (v1 == null) return v2 == null;
			return v2 != null && v1.eq(v2);
		}

		public override string ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("pos=");
			sb.append((object)this.tryGetPos());
			sb.append(", ");
			sb.append("series=");
			sb.append((object)this.tryGetSeries());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode() {
			if (this.hash == 0) {
				int x = genrap.reportschema.document.ChartStyleModifyLegend.TYPE_HASH;
				// A null field contributes only its offset; a present series list adds its
				// array-based hash to its offset.
				x = x ^ (((this.pos != null)) ? (this.pos.GetHashCode() + 1227385604) : (1227385604));
				x = x ^ (((this.series != null)) ? (this.series.GetHashCode() + 2064664519) : (2064664519));
				this.hash = ((x != 0)) ? x : genrap.reportschema.document.ChartStyleModifyLegend.TYPE_HASH;
			}
			return this.hash;
		}

		/// <summary>
		/// Same clone path as ChartStyleModify: ObjectImpl.clone runs first, then
		/// base.MemberwiseClone supplies the result.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
