/*
 * Supplies the two ElemLayouter variants that element layout code is handed. Both lay out
 * paragraphs identically through the typesetting tokens. They differ only in charts: the simple
 * layouter performs full chart layout, while the size-only layouter asks for chart size alone.
 * Neither class holds fields, so each factory call simply returns a fresh, interchangeable
 * instance.
 */
using com.ms.vjsharp.cor;

using genrap.geom.chart.intf.types.desc;
using genrap.geom.chart.intf.types.doc;
using genrap.geom.chart.layout;
using genrap.geom.data.formating;
using genrap.geom.fontms;
using genrap.geom.intf.cache.layout.types;
using genrap.geom.layout.typeset;
using static genrap.geom.rdom.intf.RDOM;
using genrap.reportschema;

namespace genrap.geom.layout.@base
{
	public class ElemLayouterFactory
	{
		/// <summary>
		/// Returns a new SimpleElemLayouter on every call; since it keeps no state, callers may
		/// share or discard instances freely.
		/// </summary>
		public static ElemLayouter createSimple()
		{
			return new ElemLayouterFactory.SimpleElemLayouter();
		}

		/// <summary>
		/// Returns a new SizeOnlyElemLayouter on every call; its charts come from
		/// VChartLayouter.layoutSize instead of a full layout.
		/// </summary>
		public static ElemLayouter createSizeOnly()
		{
			return new ElemLayouterFactory.SizeOnlyElemLayouter();
		}

		[JavaInterfaces("1;genrap/geom/layout/base/ElemLayouter;")]
		[JavaFlags(32)]
		[InnerAttribute]
		public class SimpleElemLayouter : ElemLayouter
		{
			/// <summary>
			/// Hands every argument unchanged to tokens.tryLayout, so its result is whatever that
			/// method returns; nextBreakOrNull may be null, as its name allows.
			/// </summary>
			public virtual SingleParRgn tryLayoutPar(ParNode node, LayDim dim, ParSelAccessor sel, ParLinePtr ptr, LParLinePtr nextBreakOrNull, bool showHidden)
			{
				return genrap.geom.layout.typeset.tokens.tryLayout(node, dim, sel, ptr, nextBreakOrNull, showHidden);
			}

			/// <summary>
			/// Full chart layout, so the font source and the showHidden flag both reach
			/// VChartLayouter.layout.
			/// </summary>
			public virtual VChartRgn layoutChart(ChartWithData chart, FontMS fms, bool showHidden)
			{
				return VChartLayouter.layout(chart, fms, showHidden);
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
				object result = base.MemberwiseClone();

				return result;
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				string result = com.ms.vjsharp.lang.ObjectImpl.jloToString((object) this);

				return result;
			}
		}

		[InnerAttribute]
		[JavaFlags(32)]
		[JavaInterfaces("1;genrap/geom/layout/base/ElemLayouter;")]
		public class SizeOnlyElemLayouter : ElemLayouter
		{
			/// <summary>
			/// Identical to SimpleElemLayouter.tryLayoutPar, which is why the two layouters give
			/// the same paragraph results.
			/// </summary>
			public virtual SingleParRgn tryLayoutPar(ParNode node, LayDim dim, ParSelAccessor sel, ParLinePtr ptr, LParLinePtr nextBreakOrNull, bool showHidden)
			{
				return genrap.geom.layout.typeset.tokens.tryLayout(node, dim, sel, ptr, nextBreakOrNull, showHidden);
			}

			public virtual VChartRgn layoutChart(ChartWithData chart, FontMS fms, bool showHidden)
			{
				// The fms and showHidden arguments are ignored here; only the chart is passed to
				// layoutSize.
				return VChartLayouter.layoutSize(chart);
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
				object result = base.MemberwiseClone();

				return result;
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				string result = com.ms.vjsharp.lang.ObjectImpl.jloToString((object) this);

				return result;
			}
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
			object result = base.MemberwiseClone();

			return result;
		}
		[JavaFlags(4227073)]
		public override string ToString()
		{
			string result = com.ms.vjsharp.lang.ObjectImpl.jloToString((object) this);

			return result;
		}
	}
}
