/*
 * Holds an immutable bundle of ten action selections, one per area, plus a toolbox flag. Instances
 * come only from the static create factory or from the set methods. Each passes its reference
 * arguments' null tests to SchemaException.ensure and then builds a fresh instance that copies
 * every other field, so the eleven readonly fields of an existing instance never change. Equality
 * walks the fields in declaration order through each component's own eq and stops at the first
 * difference. The hash code mixes the component hash codes once and then caches the result, and
 * ToString lists all eleven fields inside braces.
 */
namespace genrap.logic.intf.appliers
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AppActionsSelection
		: schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for the hash mix, and also the value stored when the mix comes out as zero, so the
		/// cache below never holds its "not computed" marker after GetHashCode runs.
		/// </summary>
		private const int TYPE_HASH = -755287760;

		/// <summary>
		/// Lazily filled hash cache, where 0 means not yet computed; it is the only field left
		/// non-readonly because GetHashCode writes it after construction.
		/// </summary>
		private int hash;

		private readonly AdvFormatActionsSel advFormat;

		private readonly BordersActionsSel borders;

		private readonly CellAlignActionsSel cellAlign;

		private readonly ChartActionsSel chart;

		private readonly CondSelActionsSel condSel;

		private readonly ConfigActionsSel config;

		private readonly DocActionsSel doc;

		private readonly IterManipActionsSel iterManip;

		private readonly LogicActionsSel logic;

		private readonly StyleActionsSel style;

		private readonly bool showToolbox;

		/// <summary>
		/// Reached only from create and the set methods, so every instance has passed their ensure
		/// checks first; it starts with an empty hash cache, so each new instance computes its own
		/// hash.
		/// </summary>
		private AppActionsSelection(AdvFormatActionsSel advFormat, BordersActionsSel borders, CellAlignActionsSel cellAlign, ChartActionsSel chart, CondSelActionsSel condSel, ConfigActionsSel config, DocActionsSel doc, IterManipActionsSel iterManip, LogicActionsSel logic, StyleActionsSel style, bool showToolbox)
		{
			hash = 0;
			this.advFormat = advFormat;
			this.borders = borders;
			this.cellAlign = cellAlign;
			this.chart = chart;
			this.condSel = condSel;
			this.config = config;
			this.doc = doc;
			this.iterManip = iterManip;
			this.logic = logic;
			this.style = style;
			this.showToolbox = showToolbox;
		}

		/// <summary>
		/// Factory for a complete selection: each of the ten reference arguments has its null test
		/// passed to ensure before the object is built; showToolbox needs no check since a bool
		/// cannot be null.
		/// </summary>
		public static AppActionsSelection create(AdvFormatActionsSel advFormat, BordersActionsSel borders, CellAlignActionsSel cellAlign, ChartActionsSel chart, CondSelActionsSel condSel, ConfigActionsSel config, DocActionsSel doc, IterManipActionsSel iterManip, LogicActionsSel logic, StyleActionsSel style, bool showToolbox)
		{
			schema.runtime.err.SchemaException.ensure((advFormat != null ? 1 : 0) != 0);
			schema.runtime.err.SchemaException.ensure((borders != null ? 1 : 0) != 0);
			schema.runtime.err.SchemaException.ensure((cellAlign != null ? 1 : 0) != 0);
			schema.runtime.err.SchemaException.ensure((chart != null ? 1 : 0) != 0);
			schema.runtime.err.SchemaException.ensure((condSel != null ? 1 : 0) != 0);
			schema.runtime.err.SchemaException.ensure((config != null ? 1 : 0) != 0);
			schema.runtime.err.SchemaException.ensure((doc != null ? 1 : 0) != 0);
			schema.runtime.err.SchemaException.ensure((iterManip != null ? 1 : 0) != 0);
			schema.runtime.err.SchemaException.ensure((logic != null ? 1 : 0) != 0);
			schema.runtime.err.SchemaException.ensure((style != null ? 1 : 0) != 0);
			schema.runtime.err.SchemaException.ensure(true);
			return new AppActionsSelection(advFormat, borders, cellAlign, chart, condSel, config, doc, iterManip, logic, style, showToolbox);
		}

		public virtual AdvFormatActionsSel getAdvFormat()
		{
			return advFormat;
		}

		public virtual BordersActionsSel getBorders()
		{
			return borders;
		}

		public virtual CellAlignActionsSel getCellAlign()
		{
			return cellAlign;
		}

		public virtual ChartActionsSel getChart()
		{
			return chart;
		}

		public virtual CondSelActionsSel getCondSel()
		{
			return condSel;
		}

		public virtual ConfigActionsSel getConfig()
		{
			return config;
		}

		public virtual DocActionsSel getDoc()
		{
			return doc;
		}

		public virtual IterManipActionsSel getIterManip()
		{
			return iterManip;
		}

		public virtual LogicActionsSel getLogic()
		{
			return logic;
		}

		public virtual StyleActionsSel getStyle()
		{
			return style;
		}

		public virtual bool getShowToolbox()
		{
			return showToolbox;
		}

		/// <summary>
		/// Copy-on-write setter: it returns a new instance with only advFormat replaced and leaves
		/// this one untouched, so callers must use the returned value. The setters below it follow
		/// the same pattern for their own field.
		/// </summary>
		public virtual AppActionsSelection setAdvFormat(AdvFormatActionsSel advFormat)
		{
			schema.runtime.err.SchemaException.ensure((advFormat != null ? 1 : 0) != 0);
			return new AppActionsSelection(advFormat, borders, cellAlign, chart, condSel, config, doc, iterManip, logic, style, showToolbox);
		}

		public virtual AppActionsSelection setBorders(BordersActionsSel borders)
		{
			schema.runtime.err.SchemaException.ensure((borders != null ? 1 : 0) != 0);
			return new AppActionsSelection(advFormat, borders, cellAlign, chart, condSel, config, doc, iterManip, logic, style, showToolbox);
		}

		public virtual AppActionsSelection setCellAlign(CellAlignActionsSel cellAlign)
		{
			schema.runtime.err.SchemaException.ensure((cellAlign != null ? 1 : 0) != 0);
			return new AppActionsSelection(advFormat, borders, cellAlign, chart, condSel, config, doc, iterManip, logic, style, showToolbox);
		}

		public virtual AppActionsSelection setChart(ChartActionsSel chart)
		{
			schema.runtime.err.SchemaException.ensure((chart != null ? 1 : 0) != 0);
			return new AppActionsSelection(advFormat, borders, cellAlign, chart, condSel, config, doc, iterManip, logic, style, showToolbox);
		}

		public virtual AppActionsSelection setCondSel(CondSelActionsSel condSel)
		{
			schema.runtime.err.SchemaException.ensure((condSel != null ? 1 : 0) != 0);
			return new AppActionsSelection(advFormat, borders, cellAlign, chart, condSel, config, doc, iterManip, logic, style, showToolbox);
		}

		public virtual AppActionsSelection setConfig(ConfigActionsSel config)
		{
			schema.runtime.err.SchemaException.ensure((config != null ? 1 : 0) != 0);
			return new AppActionsSelection(advFormat, borders, cellAlign, chart, condSel, config, doc, iterManip, logic, style, showToolbox);
		}

		public virtual AppActionsSelection setDoc(DocActionsSel doc)
		{
			schema.runtime.err.SchemaException.ensure((doc != null ? 1 : 0) != 0);
			return new AppActionsSelection(advFormat, borders, cellAlign, chart, condSel, config, doc, iterManip, logic, style, showToolbox);
		}

		public virtual AppActionsSelection setIterManip(IterManipActionsSel iterManip)
		{
			schema.runtime.err.SchemaException.ensure((iterManip != null ? 1 : 0) != 0);
			return new AppActionsSelection(advFormat, borders, cellAlign, chart, condSel, config, doc, iterManip, logic, style, showToolbox);
		}

		public virtual AppActionsSelection setLogic(LogicActionsSel logic)
		{
			schema.runtime.err.SchemaException.ensure((logic != null ? 1 : 0) != 0);
			return new AppActionsSelection(advFormat, borders, cellAlign, chart, condSel, config, doc, iterManip, logic, style, showToolbox);
		}

		public virtual AppActionsSelection setStyle(StyleActionsSel style)
		{
			schema.runtime.err.SchemaException.ensure((style != null ? 1 : 0) != 0);
			return new AppActionsSelection(advFormat, borders, cellAlign, chart, condSel, config, doc, iterManip, logic, style, showToolbox);
		}

		/// <summary>
		/// Only the flag changes here; the ten references are carried over from this instance,
		/// which already passed its own checks.
		/// </summary>
		public virtual AppActionsSelection setShowToolbox(bool showToolbox)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new AppActionsSelection(advFormat, borders, cellAlign, chart, condSel, config, doc, iterManip, logic, style, showToolbox);
		}

		/// <summary>
		/// A null argument or an object of another type yields false, because the is test fails for
		/// both before eq is reached.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj is AppActionsSelection && eq((AppActionsSelection)obj);
		}

		/// <summary>
		/// Typed equality used by Equals; it can also be called directly with a possibly null
		/// argument, which gives false.
		/// </summary>
		public virtual bool eq(AppActionsSelection obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Reference identity is a shortcut that skips the eleven field comparisons.
			if ((object)this == (object)obj)
			{
				return true;
			}
			// The && chain stops at the first field that differs, in declaration order; for
			// example, two instances that differ only in showToolbox run all ten component eq
			// calls before returning false.
			return eqAdvFormat(this, obj) && eqBorders(this, obj) && eqCellAlign(this, obj) && eqChart(this, obj) && eqCondSel(this, obj) && eqConfig(this, obj) && eqDoc(this, obj) && eqIterManip(this, obj) && eqLogic(this, obj) && eqStyle(this, obj) && eqShowToolbox(this, obj);
		}

		/// <summary>
		/// Null-aware comparison used by every reference field below: two nulls are equal, exactly
		/// one null is unequal, otherwise the first component's eq decides.
		/// </summary>
		private static bool eqAdvFormat(AppActionsSelection o1, AppActionsSelection o2)
		{
			AdvFormatActionsSel approvedAdvFormat = o1.getAdvFormat();
			AdvFormatActionsSel approved_advFormat = o2.getAdvFormat();
			if (approvedAdvFormat == null)
			{
				return approved_advFormat == null;
			}
			return approved_advFormat != null && approvedAdvFormat.eq(approved_advFormat);
		}

		private static bool eqBorders(AppActionsSelection o1, AppActionsSelection o2)
		{
			BordersActionsSel approvedBorders = o1.getBorders();
			BordersActionsSel approved_borders = o2.getBorders();
			if (approvedBorders == null)
			{
				return approved_borders == null;
			}
			return approved_borders != null && approvedBorders.eq(approved_borders);
		}

		private static bool eqCellAlign(AppActionsSelection o1, AppActionsSelection o2)
		{
			CellAlignActionsSel approvedCellAlign = o1.getCellAlign();
			CellAlignActionsSel approved_cellAlign = o2.getCellAlign();
			if (approvedCellAlign == null)
			{
				return approved_cellAlign == null;
			}
			return approved_cellAlign != null && approvedCellAlign.eq(approved_cellAlign);
		}

		private static bool eqChart(AppActionsSelection o1, AppActionsSelection o2)
		{
			ChartActionsSel approvedChart = o1.getChart();
			ChartActionsSel approved_chart = o2.getChart();
			if (approvedChart == null)
			{
				return approved_chart == null;
			}
			return approved_chart != null && approvedChart.eq(approved_chart);
		}

		private static bool eqCondSel(AppActionsSelection o1, AppActionsSelection o2)
		{
			CondSelActionsSel approvedCondSel = o1.getCondSel();
			CondSelActionsSel approved_condSel = o2.getCondSel();
			if (approvedCondSel == null)
			{
				return approved_condSel == null;
			}
			return approved_condSel != null && approvedCondSel.eq(approved_condSel);
		}

		private static bool eqConfig(AppActionsSelection o1, AppActionsSelection o2)
		{
			ConfigActionsSel approvedConfig = o1.getConfig();
			ConfigActionsSel approved_config = o2.getConfig();
			if (approvedConfig == null)
			{
				return approved_config == null;
			}
			return approved_config != null && approvedConfig.eq(approved_config);
		}

		private static bool eqDoc(AppActionsSelection o1, AppActionsSelection o2)
		{
			DocActionsSel approvedDoc = o1.getDoc();
			DocActionsSel approved_doc = o2.getDoc();
			if (approvedDoc == null)
			{
				return approved_doc == null;
			}
			return approved_doc != null && approvedDoc.eq(approved_doc);
		}

		private static bool eqIterManip(AppActionsSelection o1, AppActionsSelection o2)
		{
			IterManipActionsSel approvedIterManip = o1.getIterManip();
			IterManipActionsSel approved_iterManip = o2.getIterManip();
			if (approvedIterManip == null)
			{
				return approved_iterManip == null;
			}
			return approved_iterManip != null && approvedIterManip.eq(approved_iterManip);
		}

		private static bool eqLogic(AppActionsSelection o1, AppActionsSelection o2)
		{
			LogicActionsSel approvedLogic = o1.getLogic();
			LogicActionsSel approved_logic = o2.getLogic();
			if (approvedLogic == null)
			{
				return approved_logic == null;
			}
			return approved_logic != null && approvedLogic.eq(approved_logic);
		}

		private static bool eqStyle(AppActionsSelection o1, AppActionsSelection o2)
		{
			StyleActionsSel approvedStyle = o1.getStyle();
			StyleActionsSel approved_style = o2.getStyle();
			if (approvedStyle == null)
			{
				return approved_style == null;
			}
			return approved_style != null && approvedStyle.eq(approved_style);
		}

		/// <summary>
		/// A plain value comparison, with no null case because the field is a bool.
		/// </summary>
		private static bool eqShowToolbox(AppActionsSelection o1, AppActionsSelection o2)
		{
			bool approvedShowToolbox = o1.getShowToolbox();
			bool approved_showToolbox = o2.getShowToolbox();
			return approvedShowToolbox == approved_showToolbox;
		}

		/// <summary>
		/// Builds text such as "{advFormat=A, borders=B, ..., style=S, showToolbox=true}", where
		/// each component appears through its own string form and the flag through StringBuffer's
		/// bool append.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer stringBuf = new java.lang.StringBuffer();
			stringBuf.append("{");
			stringBuf.append("advFormat=");
			stringBuf.append((object)getAdvFormat());
			stringBuf.append(", ");
			stringBuf.append("borders=");
			stringBuf.append((object)getBorders());
			stringBuf.append(", ");
			stringBuf.append("cellAlign=");
			stringBuf.append((object)getCellAlign());
			stringBuf.append(", ");
			stringBuf.append("chart=");
			stringBuf.append((object)getChart());
			stringBuf.append(", ");
			stringBuf.append("condSel=");
			stringBuf.append((object)getCondSel());
			stringBuf.append(", ");
			stringBuf.append("config=");
			stringBuf.append((object)getConfig());
			stringBuf.append(", ");
			stringBuf.append("doc=");
			stringBuf.append((object)getDoc());
			stringBuf.append(", ");
			stringBuf.append("iterManip=");
			stringBuf.append((object)getIterManip());
			stringBuf.append(", ");
			stringBuf.append("logic=");
			stringBuf.append((object)getLogic());
			stringBuf.append(", ");
			stringBuf.append("style=");
			stringBuf.append((object)getStyle());
			stringBuf.append(", ");
			stringBuf.append("showToolbox=");
			stringBuf.append(getShowToolbox());
			stringBuf.append("}");
			return stringBuf.ToString();
		}

		/// <summary>
		/// Computes the mix only on the first call and returns the cached value afterwards. It
		/// dereferences all ten references, so it relies on them being non-null as create and the
		/// setters check through ensure.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Each field's hash is offset by its own constant and XOR-folded into the running
				// result, starting from TYPE_HASH.
				int result = TYPE_HASH;
				result ^= advFormat.GetHashCode() + -817021126;
				result ^= borders.GetHashCode() + 1958539895;
				result ^= cellAlign.GetHashCode() + -1928978573;
				result ^= chart.GetHashCode() + -1610668914;
				result ^= condSel.GetHashCode() + -1452635512;
				result ^= config.GetHashCode() + 1615711378;
				result ^= doc.GetHashCode() + 1227374056;
				result ^= iterManip.GetHashCode() + -1251476359;
				result ^= logic.GetHashCode() + -1602143218;
				result ^= style.GetHashCode() + -1595512223;
				// The flag adds one of two fixed values: with showToolbox true, !showToolbox is
				// false, the test gives 0, and -1255576538 is XORed in; with false, 1255576537 is
				// used.
				result ^= (((!showToolbox) ? 1 : 0) != 0) ? 1255576537 : -1255576538;
				// If the XOR fold happens to give exactly 0, TYPE_HASH is stored instead, so later
				// calls still see a non-zero cache and do not recompute.
				hash = ((result != 0) ? result : TYPE_HASH);
			}
			return hash;
		}

		/// <summary>
		/// Declares that this clone entry point may throw CloneNotSupportedException.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// base.MemberwiseClone makes a shallow copy, so the clone shares all ten component
			// references and also carries over whatever hash value is already cached.
			return base.MemberwiseClone();
		}
	}
}
