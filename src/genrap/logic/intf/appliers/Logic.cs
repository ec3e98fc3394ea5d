/*
 * Holds an immutable bundle of eleven values (ten object references and one boolean) with
 * value-style equality, hashing and text output. Instances are built only through create, which
 * rejects any null reference before calling the private constructor. Each setX method checks its
 * argument the same way and returns a new instance with that one field replaced, leaving the
 * receiver unchanged. Equals delegates to eq, which compares the fields in declaration order
 * through per-field static helpers. GetHashCode folds all eleven fields into one int on first use
 * and caches it in the only mutable field.
 */
using System;
using System.Text;

using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.logic.intf.types;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using genrap.odl.intf.types.query;

namespace genrap.logic.intf.appliers
{
	/// <summary>Applier for Logic.
	/// </summary>
	public class Logic : ImmObject
	{
		/// <summary>
		/// Seed for GetHashCode and also its fallback when the folded result is zero. It differs
		/// from the seed in LogicActionsSel, so the two types start folding from different values.
		/// </summary>
		private const int TYPE_HASH = 73596734;
		
		/// <summary>
		/// Sole public way to build an instance, since the constructor is private. Every reference
		/// argument must be non-null or SchemaException.ensure fails before anything is built.
		/// isSelection is a value type and is taken as is. These checks are what let GetHashCode
		/// call GetHashCode on each field without null tests.
		/// </summary>
		public static genrap.logic.intf.appliers.Logic create(LogicState state, genrap.logic.intf.types.AutoScroll autoScrool, genrap.logic.intf.types.ELOptions options, genrap.reportschema.document.ReportSchema rs, genrap.logic.intf.types.ExprInfoOption expr, genrap.odl.intf.types.query.ExprDict exprs, genrap.reportschema.document.ContentModifierDataArrays selections, genrap.reportschema.document.RSContentLinksPath links, genrap.odl.intf.types.query.EntityStack entityStack, System.Boolean isSelection, genrap.reportschema.selAndPtrs.RSChartElemPtr chartSelection)
		{
			SchemaException.ensure((state != null));
			SchemaException.ensure((autoScrool != null));
			SchemaException.ensure((options != null));
			SchemaException.ensure((rs != null));
			SchemaException.ensure((expr != null));
			SchemaException.ensure((exprs != null));
			SchemaException.ensure((selections != null));
			SchemaException.ensure((links != null));
			SchemaException.ensure((entityStack != null));
			SchemaException.ensure(true);
			SchemaException.ensure((chartSelection != null));
			return new genrap.logic.intf.appliers.Logic(state, autoScrool, options, rs, expr, exprs, selections, links, entityStack, isSelection, chartSelection);
		}
		
		
		/// <summary>
		/// Cached hash code, where 0 means not yet computed. It is the only non-readonly field, and
		/// only GetHashCode writes it.
		/// </summary>
		private int hash = 0;
		
		private readonly LogicState state;
		
		private readonly genrap.logic.intf.types.AutoScroll autoScrool;
		
		private readonly genrap.logic.intf.types.ELOptions options;
		
		private readonly genrap.reportschema.document.ReportSchema rs;
		
		private readonly genrap.logic.intf.types.ExprInfoOption expr;
		
		private readonly genrap.odl.intf.types.query.ExprDict exprs;
		
		private readonly genrap.reportschema.document.ContentModifierDataArrays selections;
		
		private readonly genrap.reportschema.document.RSContentLinksPath links;
		
		private readonly genrap.odl.intf.types.query.EntityStack entityStack;
		
		private readonly System.Boolean isSelection;
		
		private readonly genrap.reportschema.selAndPtrs.RSChartElemPtr chartSelection;
		
		/// <summary>
		/// Stores the arguments without checks. Its callers, create and the setters, do the null
		/// checks first, and that is what keeps every reference field non-null.
		/// </summary>
		private Logic(LogicState state, genrap.logic.intf.types.AutoScroll autoScrool, genrap.logic.intf.types.ELOptions options, genrap.reportschema.document.ReportSchema rs, genrap.logic.intf.types.ExprInfoOption expr, genrap.odl.intf.types.query.ExprDict exprs, genrap.reportschema.document.ContentModifierDataArrays selections, genrap.reportschema.document.RSContentLinksPath links, genrap.odl.intf.types.query.EntityStack entityStack, System.Boolean isSelection, genrap.reportschema.selAndPtrs.RSChartElemPtr chartSelection)
		{
			this.state = state;
			this.autoScrool = autoScrool;
			this.options = options;
			this.rs = rs;
			this.expr = expr;
			this.exprs = exprs;
			this.selections = selections;
			this.links = links;
			this.entityStack = entityStack;
			this.isSelection = isSelection;
			this.chartSelection = chartSelection;
		}

		#region Accessors
		/// <summary>
		/// The accessors return the stored references directly. The objects they point to are
		/// shared with every copy the setters make, because the setters pass the same references
		/// on.
		/// </summary>
		public virtual LogicState getState()
		{
			return this.state;
		}

		public virtual genrap.logic.intf.types.AutoScroll getAutoScrool()
		{
			return this.autoScrool;
		}

		public virtual genrap.logic.intf.types.ELOptions getOptions()
		{
			return this.options;
		}

		public virtual genrap.reportschema.document.ReportSchema getRs()
		{
			return this.rs;
		}

		public virtual genrap.logic.intf.types.ExprInfoOption getExpr()
		{
			return this.expr;
		}

		public virtual genrap.odl.intf.types.query.ExprDict getExprs()
		{
			return this.exprs;
		}

		public virtual genrap.reportschema.document.ContentModifierDataArrays getSelections()
		{
			return this.selections;
		}

		public virtual genrap.reportschema.document.RSContentLinksPath getLinks()
		{
			return this.links;
		}

		public virtual genrap.odl.intf.types.query.EntityStack getEntityStack()
		{
			return this.entityStack;
		}

		public virtual System.Boolean getIsSelection()
		{
			return this.isSelection;
		}

		public virtual genrap.reportschema.selAndPtrs.RSChartElemPtr getChartSelection()
		{
			return this.chartSelection;
		}
		#endregion
		
		#region Modifiers
		/// <summary>
		/// Copy-on-write modifier: it checks that the new value is non-null, then builds a new
		/// Logic that reuses the other ten fields. The receiver and its cached hash stay untouched,
		/// and every setter below follows this pattern. A chain such as setRs(a).setExpr(b) creates
		/// one new instance per call.
		/// </summary>
		public virtual genrap.logic.intf.appliers.Logic setState(LogicState state)
		{
			SchemaException.ensure((state != null));
			return new genrap.logic.intf.appliers.Logic(state, this.autoScrool, this.options, this.rs, this.expr, this.exprs, this.selections, this.links, this.entityStack, this.isSelection, this.chartSelection);
		}
		
		public virtual genrap.logic.intf.appliers.Logic setAutoScrool(genrap.logic.intf.types.AutoScroll autoScrool)
		{
			SchemaException.ensure((autoScrool != null));
			return new genrap.logic.intf.appliers.Logic(this.state, autoScrool, this.options, this.rs, this.expr, this.exprs, this.selections, this.links, this.entityStack, this.isSelection, this.chartSelection);
		}
		
		public virtual genrap.logic.intf.appliers.Logic setOptions(genrap.logic.intf.types.ELOptions options)
		{
			SchemaException.ensure((options != null));
			return new genrap.logic.intf.appliers.Logic(this.state, this.autoScrool, options, this.rs, this.expr, this.exprs, this.selections, this.links, this.entityStack, this.isSelection, this.chartSelection);
		}
		
		public virtual genrap.logic.intf.appliers.Logic setRs(genrap.reportschema.document.ReportSchema rs)
		{
			SchemaException.ensure((rs != null));
			return new genrap.logic.intf.appliers.Logic(this.state, this.autoScrool, this.options, rs, this.expr, this.exprs, this.selections, this.links, this.entityStack, this.isSelection, this.chartSelection);
		}
		
		public virtual genrap.logic.intf.appliers.Logic setExpr(genrap.logic.intf.types.ExprInfoOption expr)
		{
			SchemaException.ensure((expr != null));
			return new genrap.logic.intf.appliers.Logic(this.state, this.autoScrool, this.options, this.rs, expr, this.exprs, this.selections, this.links, this.entityStack, this.isSelection, this.chartSelection);
		}
		
		public virtual genrap.logic.intf.appliers.Logic setExprs(genrap.odl.intf.types.query.ExprDict exprs)
		{
			SchemaException.ensure((exprs != null));
			return new genrap.logic.intf.appliers.Logic(this.state, this.autoScrool, this.options, this.rs, this.expr, exprs, this.selections, this.links, this.entityStack, this.isSelection, this.chartSelection);
		}
		
		public virtual genrap.logic.intf.appliers.Logic setSelections(genrap.reportschema.document.ContentModifierDataArrays selections)
		{
			SchemaException.ensure((selections != null));
			return new genrap.logic.intf.appliers.Logic(this.state, this.autoScrool, this.options, this.rs, this.expr, this.exprs, selections, this.links, this.entityStack, this.isSelection, this.chartSelection);
		}
		
		public virtual genrap.logic.intf.appliers.Logic setLinks(genrap.reportschema.document.RSContentLinksPath links)
		{
			SchemaException.ensure((links != null));
			return new genrap.logic.intf.appliers.Logic(this.state, this.autoScrool, this.options, this.rs, this.expr, this.exprs, this.selections, links, this.entityStack, this.isSelection, this.chartSelection);
		}
		
		public virtual genrap.logic.intf.appliers.Logic setEntityStack(genrap.odl.intf.types.query.EntityStack entityStack)
		{
			SchemaException.ensure((entityStack != null));
			return new genrap.logic.intf.appliers.Logic(this.state, this.autoScrool, this.options, this.rs, this.expr, this.exprs, this.selections, this.links, entityStack, this.isSelection, this.chartSelection);
		}
		
		/// <summary>
		/// isSelection is a bool, so the argument itself needs no null check. Only that field
		/// changes in the new instance.
		/// </summary>
		public virtual genrap.logic.intf.appliers.Logic setIsSelection(System.Boolean isSelection)
		{
			SchemaException.ensure(true);
			return new genrap.logic.intf.appliers.Logic(this.state, this.autoScrool, this.options, this.rs, this.expr, this.exprs, this.selections, this.links, this.entityStack, isSelection, this.chartSelection);
		}
		
		public virtual genrap.logic.intf.appliers.Logic setChartSelection(genrap.reportschema.selAndPtrs.RSChartElemPtr chartSelection)
		{
			SchemaException.ensure((chartSelection != null));
			return new genrap.logic.intf.appliers.Logic(this.state, this.autoScrool, this.options, this.rs, this.expr, this.exprs, this.selections, this.links, this.entityStack, this.isSelection, chartSelection);
		}
		#endregion

		#region Equals
		/// <summary>
		/// Returns false for null and for any object that fails the is test, and otherwise defers
		/// to eq. An instance of a subclass of Logic passes the is test.
		/// </summary>
		public override bool Equals(object obj)
		{
			return (((obj is genrap.logic.intf.appliers.Logic) && this.eq((genrap.logic.intf.appliers.Logic) obj)))? true: false;
		}
		
		/// <summary>
		/// Structural comparison field by field. The &amp;&amp; chain stops at the first field that
		/// differs, checking in declaration order from state to chartSelection.
		/// </summary>
		public virtual bool eq(genrap.logic.intf.appliers.Logic obj)
		{
			if (obj == null)
			{
				return false;
			}
			// The same reference counts as equal without comparing any fields.
			if ((((object) this) == ((object) obj)))
			{
				return true;
			}
			return genrap.logic.intf.appliers.Logic.eqState(this, obj) && genrap.logic.intf.appliers.Logic.eqAutoScrool(this, obj) && genrap.logic.intf.appliers.Logic.eqOptions(this, obj) && genrap.logic.intf.appliers.Logic.eqRs(this, obj) && genrap.logic.intf.appliers.Logic.eqExpr(this, obj) && genrap.logic.intf.appliers.Logic.eqExprs(this, obj) && genrap.logic.intf.appliers.Logic.eqSelections(this, obj) && genrap.logic.intf.appliers.Logic.eqLinks(this, obj) && genrap.logic.intf.appliers.Logic.eqEntityStack(this, obj) && genrap.logic.intf.appliers.Logic.eqIsSelection(this, obj) && genrap.logic.intf.appliers.Logic.eqChartSelection(this, obj);
		}
		
		private static bool eqState(genrap.logic.intf.appliers.Logic o1, genrap.logic.intf.appliers.Logic o2)
		{
			LogicState f1 = o1.getState();
			LogicState f2 = o2.getState();
			// Null-aware comparison: two nulls are equal, exactly one null is unequal, and
			// otherwise the field type's own eq decides. Fields are non-null by construction, so
			// the null branches matter only if that rule changes. The same shape repeats in every
			// reference-field helper below.
			return ((f1 == null)? (f2 == null) : ((f2 != null) && f1.eq(f2)))? true: false;
		}
		
		private static bool eqAutoScrool(genrap.logic.intf.appliers.Logic o1, genrap.logic.intf.appliers.Logic o2)
		{
			genrap.logic.intf.types.AutoScroll f1 = o1.getAutoScrool();
			genrap.logic.intf.types.AutoScroll f2 = o2.getAutoScrool();
			return ((f1 == null)? (f2 == null) : ((f2 != null) && f1.eq(f2)))? true: false;
		}
		
		private static bool eqOptions(genrap.logic.intf.appliers.Logic o1, genrap.logic.intf.appliers.Logic o2)
		{
			genrap.logic.intf.types.ELOptions f1 = o1.getOptions();
			genrap.logic.intf.types.ELOptions f2 = o2.getOptions();
			return ((f1 == null)? (f2 == null) : ((f2 != null) && f1.eq(f2)))? true: false;
		}
		
		private static bool eqRs(genrap.logic.intf.appliers.Logic o1, genrap.logic.intf.appliers.Logic o2)
		{
			genrap.reportschema.document.ReportSchema f1 = o1.getRs();
			genrap.reportschema.document.ReportSchema f2 = o2.getRs();
			return ((f1 == null)? (f2 == null) : ((f2 != null) && f1.eq(f2)))? true: false;
		}
		
		private static bool eqExpr(genrap.logic.intf.appliers.Logic o1, genrap.logic.intf.appliers.Logic o2)
		{
			genrap.logic.intf.types.ExprInfoOption f1 = o1.getExpr();
			genrap.logic.intf.types.ExprInfoOption f2 = o2.getExpr();
			return ((f1 == null)? (f2 == null) : ((f2 != null) && f1.eq(f2)))? true: false;
		}
		
		private static bool eqExprs(genrap.logic.intf.appliers.Logic o1, genrap.logic.intf.appliers.Logic o2)
		{
			genrap.odl.intf.types.query.ExprDict f1 = o1.getExprs();
			genrap.odl.intf.types.query.ExprDict f2 = o2.getExprs();
			return ((f1 == null)? (f2 == null) : ((f2 != null) && f1.eq(f2)))? true: false;
		}
		
		private static bool eqSelections(genrap.logic.intf.appliers.Logic o1, genrap.logic.intf.appliers.Logic o2)
		{
			genrap.reportschema.document.ContentModifierDataArrays f1 = o1.getSelections();
			genrap.reportschema.document.ContentModifierDataArrays f2 = o2.getSelections();
			return ((f1 == null)? (f2 == null) : ((f2 != null) && f1.eq(f2)))? true: false;
		}
		
		private static bool eqLinks(genrap.logic.intf.appliers.Logic o1, genrap.logic.intf.appliers.Logic o2)
		{
			genrap.reportschema.document.RSContentLinksPath f1 = o1.getLinks();
			genrap.reportschema.document.RSContentLinksPath f2 = o2.getLinks();
			return ((f1 == null)? (f2 == null) : ((f2 != null) && f1.eq(f2)))? true: false;
		}
		
		private static bool eqEntityStack(genrap.logic.intf.appliers.Logic o1, genrap.logic.intf.appliers.Logic o2)
		{
			genrap.odl.intf.types.query.EntityStack f1 = o1.getEntityStack();
			genrap.odl.intf.types.query.EntityStack f2 = o2.getEntityStack();
			return ((f1 == null)? (f2 == null) : ((f2 != null) && f1.eq(f2)))? true: false;
		}
		
		private static bool eqIsSelection(genrap.logic.intf.appliers.Logic o1, genrap.logic.intf.appliers.Logic o2)
		{
			System.Boolean f1 = o1.getIsSelection();
			System.Boolean f2 = o2.getIsSelection();
			// The boolean field compares by value, so there is no null case.
			return (f1 == f2)? true: false;
		}
		
		private static bool eqChartSelection(genrap.logic.intf.appliers.Logic o1, genrap.logic.intf.appliers.Logic o2)
		{
			genrap.reportschema.selAndPtrs.RSChartElemPtr f1 = o1.getChartSelection();
			genrap.reportschema.selAndPtrs.RSChartElemPtr f2 = o2.getChartSelection();
			return ((f1 == null)? (f2 == null) : ((f2 != null) && f1.eq(f2)))? true: false;
		}
		#endregion
		
		/// <summary>
		/// Builds a brace-wrapped, comma-separated list of name=value pairs in declaration order,
		/// e.g. {state=..., autoScrool=..., ..., isSelection=false, chartSelection=...}. Each
		/// object field is rendered through StringBuilder.Append(object), which uses that object's
		/// ToString.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("state=");
			sb.Append((this.getState()));
			sb.Append(", ");
			sb.Append("autoScrool=");
			sb.Append((this.getAutoScrool()));
			sb.Append(", ");
			sb.Append("options=");
			sb.Append((this.getOptions()));
			sb.Append(", ");
			sb.Append("rs=");
			sb.Append((this.getRs()));
			sb.Append(", ");
			sb.Append("expr=");
			sb.Append((this.getExpr()));
			sb.Append(", ");
			sb.Append("exprs=");
			sb.Append((this.getExprs()));
			sb.Append(", ");
			sb.Append("selections=");
			sb.Append((this.getSelections()));
			sb.Append(", ");
			sb.Append("links=");
			sb.Append((this.getLinks()));
			sb.Append(", ");
			sb.Append("entityStack=");
			sb.Append((this.getEntityStack()));
			sb.Append(", ");
			sb.Append("isSelection=");
			// Written as lowercase true/false on purpose, because bool.ToString would give
			// True/False.
			sb.Append(this.getIsSelection() ? "true" : "false");
			sb.Append(", ");
			sb.Append("chartSelection=");
			sb.Append((this.getChartSelection()));
			sb.Append("}");
			return sb.ToString();
		}
		
		#region Hash code computation
		/// <summary>
		/// Computed lazily and memoized. The first call folds every field, and later calls return
		/// the cached value. Because all folded fields are readonly, the cached value cannot go
		/// stale.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				// A fixed per-field constant is added to each field's hash code before it is
				// XOR-ed into h. This makes the same object contribute differently depending on
				// which field holds it. In C#'s default unchecked context the addition wraps on
				// overflow instead of throwing.
				h = h ^ (this.state.GetHashCode() + -1595535039);
				h = h ^ (this.autoScrool.GetHashCode() + 1802146569);
				h = h ^ (this.options.GetHashCode() + 641820494);
				h = h ^ (this.rs.GetHashCode() + -1345880175);
				h = h ^ (this.expr.GetHashCode() + -606070971);
				h = h ^ (this.exprs.GetHashCode() + -1608330802);
				h = h ^ (this.selections.GetHashCode() + 545186231);
				h = h ^ (this.links.GetHashCode() + -1602315159);
				h = h ^ (this.entityStack.GetHashCode() + 766962965);
				// The boolean contributes one of two constants that are bitwise complements
				// (~-1041187790 == 1041187789), so true and false give different contributions.
				h = h ^ ((this.isSelection)? -1041187790: 1041187789);
				h = h ^ (this.chartSelection.GetHashCode() + -726618978);
				// A fold result of 0 is replaced by TYPE_HASH, because 0 is the not-yet-computed
				// marker. Storing 0 would make every later call recompute.
				this.hash = ((h != 0)? h: TYPE_HASH);
			}
			return this.hash;
		}
		#endregion
	}
}
