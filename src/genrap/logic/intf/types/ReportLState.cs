/*
 * Holds an immutable bundle of seven values: an expression option, a selection flag, content
 * selections, a links path, an entity stack, a chart element pointer and an expression dictionary.
 * Outside code builds instances through create, which rejects null for every reference field. Each
 * set method checks its one argument and returns a new instance that copies the other six fields,
 * so an existing instance never changes. Equality compares the seven fields one by one through
 * their own eq methods. GetHashCode folds the fields' hash codes into a value cached in hash, the
 * only field not marked readonly.
 */
namespace genrap.logic.intf.types
{
	using System;
	using System.Runtime.CompilerServices;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;

	
	[JavaInterfaces( "1;schema/runtime/datatypes/ImmObject;")]
	public class ReportLState : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for GetHashCode, and also the value stored instead when the folded result comes out
		/// as 0.
		/// </summary>
		private const int TYPE_HASH = 536876537;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed; this is why GetHashCode never stores 0
		/// here.
		/// </summary>
		private int hash;
		private readonly ExprInfoOption expr;
		private readonly bool isSelection;
		private readonly genrap.reportschema.document.ContentModifierDataArrays selections;
		private readonly genrap.reportschema.document.RSContentLinksPath links;
		private readonly genrap.odl.intf.types.query.EntityStack entityStack;
		private readonly genrap.reportschema.selAndPtrs.RSChartElemPtr chartSelection;
		private readonly genrap.odl.intf.types.query.ExprDict exprs;
		
		/// <summary>
		/// Private, so outside code gets instances only from create and the set methods, which do
		/// the null checks this constructor skips. hash starts at 0 so that the first GetHashCode
		/// call computes it.
		/// </summary>
		private ReportLState(ExprInfoOption @expr, bool isSelection,
                                genrap.reportschema.document.ContentModifierDataArrays selections,
                                genrap.reportschema.document.RSContentLinksPath links,
                                genrap.odl.intf.types.query.EntityStack entityStack,
                                genrap.reportschema.selAndPtrs.RSChartElemPtr chartSelection,
                                genrap.odl.intf.types.query.ExprDict exprs)
		{
			hash = 0;
			this.expr = @expr;
			this.isSelection = isSelection;
			this.selections = selections;
			this.links = links;
			this.entityStack = entityStack;
			this.chartSelection = chartSelection;
			this.exprs = exprs;
		}
		
		public static ReportLState create(ExprInfoOption @expr, bool isSelection,
                                genrap.reportschema.document.ContentModifierDataArrays selections,
                                genrap.reportschema.document.RSContentLinksPath links,
                                genrap.odl.intf.types.query.EntityStack entityStack,
                                genrap.reportschema.selAndPtrs.RSChartElemPtr chartSelection,
                                genrap.odl.intf.types.query.ExprDict exprs)
		{
			// Every reference argument must be non-null, because GetHashCode calls GetHashCode on
			// each field without a null test. The bool argument has nothing to check.
			schema.runtime.err.SchemaException.ensure(!((@expr == null)));
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(!((selections == null)));
			schema.runtime.err.SchemaException.ensure(!((links == null)));
			schema.runtime.err.SchemaException.ensure(!((entityStack == null)));
			schema.runtime.err.SchemaException.ensure(!((chartSelection == null)));
			schema.runtime.err.SchemaException.ensure(!((exprs == null)));
			return new ReportLState(@expr, isSelection, selections, links, entityStack, chartSelection, exprs);
		}
		
		public virtual ExprInfoOption getExpr()
		{
			return this.expr;
		}
		
		public virtual bool getIsSelection()
		{
			return this.isSelection;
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
		
		public virtual genrap.reportschema.selAndPtrs.RSChartElemPtr getChartSelection()
		{
			return this.chartSelection;
		}
		
		public virtual genrap.odl.intf.types.query.ExprDict getExprs()
		{
			return this.exprs;
		}
		
		/// <summary>
		/// Like every set method, this returns a new instance that differs only in this field and
		/// leaves the current one untouched. The cached hash is not carried over, because the
		/// constructor starts hash at 0.
		/// </summary>
		public virtual ReportLState setExpr(ExprInfoOption @expr)
		{
			schema.runtime.err.SchemaException.ensure(!((@expr == null)));
			return new ReportLState(@expr, this.isSelection, this.selections, this.links, this.entityStack, this.chartSelection, this.exprs);
		}
		
		public virtual ReportLState setIsSelection(bool isSelection)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new ReportLState(this.expr, isSelection, this.selections, this.links, this.entityStack, this.chartSelection, this.exprs);
		}
		
		public virtual ReportLState setSelections(genrap.reportschema.document.ContentModifierDataArrays selections)
		{
			schema.runtime.err.SchemaException.ensure(!((selections == null)));
			return new ReportLState(this.expr, this.isSelection, selections, this.links, this.entityStack, this.chartSelection, this.exprs);
		}
		
		public virtual ReportLState setLinks(genrap.reportschema.document.RSContentLinksPath links)
		{
			schema.runtime.err.SchemaException.ensure(!((links == null)));
			return new ReportLState(this.expr, this.isSelection, this.selections, links, this.entityStack, this.chartSelection, this.exprs);
		}
		
		public virtual ReportLState setEntityStack(genrap.odl.intf.types.query.EntityStack entityStack)
		{
			schema.runtime.err.SchemaException.ensure(!((entityStack == null)));
			return new ReportLState(this.expr, this.isSelection, this.selections, this.links, entityStack, this.chartSelection, this.exprs);
		}
		
		public virtual ReportLState setChartSelection(genrap.reportschema.selAndPtrs.RSChartElemPtr chartSelection)
		{
			schema.runtime.err.SchemaException.ensure(!((chartSelection == null)));
			return new ReportLState(this.expr, this.isSelection, this.selections, this.links, this.entityStack, chartSelection, this.exprs);
		}
		
		public virtual ReportLState setExprs(genrap.odl.intf.types.query.ExprDict exprs)
		{
			schema.runtime.err.SchemaException.ensure(!((exprs == null)));
			return new ReportLState(this.expr, this.isSelection, this.selections, this.links, this.entityStack, this.chartSelection, exprs);
		}
		
		public override bool Equals(System.Object obj)
		{
			// Null and any object that is not a ReportLState fail the is test and compare unequal;
			// everything else goes to eq.
			return ((obj is genrap.logic.intf.types.ReportLState) && this.eq(((genrap.logic.intf.types.ReportLState) obj)));
		}
		
		public virtual bool eq(ReportLState obj)
		{
			if ((obj == null))
			{
				return false;
			}
			// A reference match skips all seven field comparisons.
			if ((this == obj))
			{
				return true;
			}
			// Fields are compared in declaration order, and && stops at the first mismatch, so the
			// eq methods of later fields do not run once one field differs.
			return (genrap.logic.intf.types.ReportLState.eqExpr(this, obj) && (genrap.logic.intf.types.ReportLState.eqIsSelection(this, obj) && (genrap.logic.intf.types.ReportLState.eqSelections(this, obj) && (genrap.logic.intf.types.ReportLState.eqLinks(this, obj) && (genrap.logic.intf.types.ReportLState.eqEntityStack(this, obj) && (genrap.logic.intf.types.ReportLState.eqChartSelection(this, obj) && genrap.logic.intf.types.ReportLState.eqExprs(this, obj)))))));
		}
		
		private static bool eqExpr(ReportLState o1, ReportLState o2)
		{
			genrap.logic.intf.types.ExprInfoOption i1 = o1.getExpr();
			genrap.logic.intf.types.ExprInfoOption i2 = o2.getExpr();
			// Null-aware comparison: two nulls are equal, exactly one null is unequal, otherwise
			// the field's own eq decides. The other field helpers below use the same pattern.
			return (((i1 == null))?((i2 == null)?1:0):(((i2 == null) || !i1.eq(i2))?0:1)) != 0;
		}
		
		private static bool eqIsSelection(ReportLState o1, ReportLState o2)
		{
			bool i1 = o1.getIsSelection();
			bool i2 = o2.getIsSelection();
			return (i1 == i2?1:0) != 0;
		}
		
		private static bool eqSelections(ReportLState o1, ReportLState o2)
		{
			genrap.reportschema.document.ContentModifierDataArrays i1 = o1.getSelections();
			genrap.reportschema.document.ContentModifierDataArrays i2 = o2.getSelections();
			return (((i1 == null))?((i2 == null)?1:0):(((i2 == null) || !i1.eq(i2))?0:1)) != 0;
		}
		
		private static bool eqLinks(ReportLState o1, ReportLState o2)
		{
			genrap.reportschema.document.RSContentLinksPath i1 = o1.getLinks();
			genrap.reportschema.document.RSContentLinksPath i2 = o2.getLinks();
			return (((i1 == null))?((i2 == null)?1:0):(((i2 == null) || !i1.eq(i2))?0:1)) != 0;
		}
		
		private static bool eqEntityStack(ReportLState o1, ReportLState o2)
		{
			genrap.odl.intf.types.query.EntityStack i1 = o1.getEntityStack();
			genrap.odl.intf.types.query.EntityStack i2 = o2.getEntityStack();
			return (((i1 == null))?((i2 == null)?1:0):(((i2 == null) || !i1.eq(i2))?0:1)) != 0;
		}
		
		private static bool eqChartSelection(ReportLState o1, ReportLState o2)
		{
			genrap.reportschema.selAndPtrs.RSChartElemPtr i1 = o1.getChartSelection();
			genrap.reportschema.selAndPtrs.RSChartElemPtr i2 = o2.getChartSelection();
			return (((i1 == null))?((i2 == null)?1:0):(((i2 == null) || !i1.eq(i2))?0:1)) != 0;
		}

		private static bool eqExprs(ReportLState o1, ReportLState o2)
		{
			genrap.odl.intf.types.query.ExprDict i1 = o1.getExprs();
			genrap.odl.intf.types.query.ExprDict i2 = o2.getExprs();
			return (((i1 == null))?((i2 == null)?1:0):(((i2 == null) || !i1.eq(i2))?0:1)) != 0;
		}
		
		public override System.String ToString()
		{
			// Produces text of the form {expr=…, isSelection=true, selections=…, links=…,
			// entityStack=…, chartSelection=…, exprs=…}, with each field rendered by the append
			// overload for its type.
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("expr=");
			sb.append(this.getExpr());
			sb.append(", ");
			sb.append("isSelection=");
			sb.append(this.getIsSelection());
			sb.append(", ");
			sb.append("selections=");
			sb.append(this.getSelections());
			sb.append(", ");
			sb.append("links=");
			sb.append(this.getLinks());
			sb.append(", ");
			sb.append("entityStack=");
			sb.append(this.getEntityStack());
			sb.append(", ");
			sb.append("chartSelection=");
			sb.append(this.getChartSelection());
			sb.append(", ");
			sb.append("exprs=");
			sb.append(this.getExprs());
			sb.append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
		    unchecked
		    {
		        // Computed once and then cached; the unchecked block lets the additions and XORs
		        // wrap on overflow instead of throwing.
		        if ((this.hash == 0))
		        {
		            int result = TYPE_HASH;
		            // Each field's hash is offset by its own constant before the XOR. Unlike a
		            // bare XOR, this means two fields with equal hashes do not simply cancel to 0.
		            result ^= expr.GetHashCode() + -606070971;
		            // The flag adds one of two fixed values instead of a field hash.
		            result ^= (isSelection?-1041187790:1041187789);
		            result ^= selections.GetHashCode() + 545186231;
		            result ^= links.GetHashCode() + -1602315159;
		            result ^= entityStack.GetHashCode() + 766962965;
		            result ^= chartSelection.GetHashCode() + -726618978;
		            result ^= exprs.GetHashCode() + -1608330802;
		            // A fold that lands on 0 is replaced by TYPE_HASH. Otherwise the cache test
		            // above would treat the result as not computed and recompute it on every call.
		            this.hash = ((result == 0)?TYPE_HASH:result);
		        }
		        return this.hash;
		    }
		}
		
		[JavaThrownExceptions( "1;java/lang/CloneNotSupportedException;")]
		[JavaFlags( 4227077)]
		public virtual System.Object MemberwiseClone()
		{
			// Calls ObjectImpl.clone before the shallow copy; the copy shares every field
			// reference and keeps the cached hash value.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
