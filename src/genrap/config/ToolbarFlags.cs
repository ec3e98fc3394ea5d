/*
 * Holds seventeen independent on/off switches as an immutable value object. The static create
 * method and every set method go through the one private constructor, so an instance's switches
 * never change after construction, and a change means obtaining a new instance. Equality, the text
 * form and the hash are all built by reading the switches through the getters, in field
 * declaration order. The only mutable state is the cached hash, which starts at zero in each new
 * instance and is filled on the first GetHashCode call.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal;
using genrap.config;

namespace genrap.config
{
	public class ToolbarFlags:ImmObject
	{
		
		/// <summary>
		/// Seed for GetHashCode and also its fallback value: a computed result of zero is replaced
		/// by this constant so that zero can keep meaning "not yet computed" in the hash field.
		/// </summary>
		private const int TYPE_HASH = 607108076;
		/// <summary>
		/// Lazily filled cache for GetHashCode, where zero means not yet computed. It is not
		/// readonly because it is written after construction, and it takes no part in equality or
		/// ToString.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// The switch values are all readonly and set once by the constructor, so each instance
		/// keeps exactly the values it was built with.
		/// </summary>
		private readonly bool repository;
		private readonly bool standard;
		private readonly bool format;
		private readonly bool tableAndBorder;
		private readonly bool charts;
		private readonly bool expr;
		private readonly bool view;
		private readonly bool oddl;
		private readonly bool advancedFormat;
		private readonly bool dataAdvance;
		private readonly bool page;
		private readonly bool dataToolbar;
		private readonly bool repositoryToolbox;
		private readonly bool ufsMain;
		private readonly bool ufsFilter;
		private readonly bool links;
		private readonly bool condSel;
		
		/// <summary>
		/// Private, so instances come only from create or the set methods. The parameters are
		/// seventeen positional bools, so passing two in swapped order still compiles. Every call
		/// site lists them in field declaration order and must keep doing so.
		/// </summary>
		private ToolbarFlags(bool repository, bool standard, bool format, bool tableAndBorder, bool charts, bool expr, bool view, bool oddl, bool advancedFormat, bool dataAdvance, bool page, bool dataToolbar, bool repositoryToolbox, bool ufsMain, bool ufsFilter, bool links, bool condSel)
		{
			// Zero marks the hash as not yet computed. Every instance, including one returned by a
			// set method, starts with this value and computes its own hash on demand.
			this.hash = 0;
			this.repository = repository;
			this.standard = standard;
			this.format = format;
			this.tableAndBorder = tableAndBorder;
			this.charts = charts;
			this.expr = expr;
			this.view = view;
			this.oddl = oddl;
			this.advancedFormat = advancedFormat;
			this.dataAdvance = dataAdvance;
			this.page = page;
			this.dataToolbar = dataToolbar;
			this.repositoryToolbox = repositoryToolbox;
			this.ufsMain = ufsMain;
			this.ufsFilter = ufsFilter;
			this.links = links;
			this.condSel = condSel;
		}
		
		/// <summary>
		/// Public way to build a fully specified instance, with no defaults: every flag must be
		/// given. Example: create(true, false, ...) with all other flags false yields a value whose
		/// getRepository is true and whose ToString starts with {repository=true, standard=false.
		/// </summary>
		public static ToolbarFlags create(bool repository, bool standard, bool format, bool tableAndBorder, bool charts, bool expr, bool view, bool oddl, bool advancedFormat, bool dataAdvance, bool page, bool dataToolbar, bool repositoryToolbox, bool ufsMain, bool ufsFilter, bool links, bool condSel)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new ToolbarFlags(repository, standard, format, tableAndBorder, charts, expr, view, oddl, advancedFormat, dataAdvance, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}

		public virtual bool getRepository()
		{
			return repository;
		}
		
		public virtual bool getStandard()
		{
			return standard;
		}
		
		public virtual bool getFormat()
		{
			return format;
		}
		
		public virtual bool getTableAndBorder()
		{
			return tableAndBorder;
		}
		
		public virtual bool getCharts()
		{
			return charts;
		}
		
		public virtual bool getExpr()
		{
			return expr;
		}
		
		public virtual bool getView()
		{
			return view;
		}
		
		public virtual bool getOddl()
		{
			return oddl;
		}
		
		public virtual bool getAdvancedFormat()
		{
			return advancedFormat;
		}
		
		public virtual bool getDataAdvance()
		{
			return dataAdvance;
		}
		
		public virtual bool getPage()
		{
			return page;
		}
		
		public virtual bool getDataToolbar()
		{
			return dataToolbar;
		}
		
		public virtual bool getRepositoryToolbox()
		{
			return repositoryToolbox;
		}
		
		public virtual bool getUfsMain()
		{
			return ufsMain;
		}
		
		public virtual bool getUfsFilter()
		{
			return ufsFilter;
		}
		
		public virtual bool getLinks()
		{
			return links;
		}
		
		public virtual bool getCondSel()
		{
			return condSel;
		}
		
		/// <summary>
		/// Returns a new instance with this one flag replaced and the other sixteen copied. This
		/// instance is unchanged, so the caller must use the return value. The parameter shadows
		/// the field of the same name, which is how only that argument carries the new value;
		/// renaming the parameter without changing the argument list would silently pass the old
		/// field value instead.
		/// </summary>
		public virtual ToolbarFlags setRepository(bool repository)
		{
			SchemaException.ensure(true);
			// The new instance's hash starts at zero, so its hash is computed afresh rather than
			// carried over from this one.
			return new ToolbarFlags(repository, standard, format, tableAndBorder, charts, expr, view, oddl, advancedFormat, dataAdvance, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		
		/// <summary>
		/// Works the same way as setRepository. Calls can be chained, for example
		/// create(...).setStandard(true).setCharts(false), with each step allocating one new
		/// instance.
		/// </summary>
		public virtual ToolbarFlags setStandard(bool standard)
		{
			SchemaException.ensure(true);
			return new ToolbarFlags(repository, standard, format, tableAndBorder, charts, expr, view, oddl, advancedFormat, dataAdvance, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		
		public virtual ToolbarFlags setFormat(bool format)
		{
			SchemaException.ensure(true);
			return new ToolbarFlags(repository, standard, format, tableAndBorder, charts, expr, view, oddl, advancedFormat, dataAdvance, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		
		public virtual ToolbarFlags setTableAndBorder(bool tableAndBorder)
		{
			SchemaException.ensure(true);
			return new ToolbarFlags(repository, standard, format, tableAndBorder, charts, expr, view, oddl, advancedFormat, dataAdvance, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		
		public virtual ToolbarFlags setCharts(bool charts)
		{
			SchemaException.ensure(true);
			return new ToolbarFlags(repository, standard, format, tableAndBorder, charts, expr, view, oddl, advancedFormat, dataAdvance, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		
		public virtual ToolbarFlags setExpr(bool expr)
		{
			SchemaException.ensure(true);
			return new ToolbarFlags(repository, standard, format, tableAndBorder, charts, expr, view, oddl, advancedFormat, dataAdvance, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		
		public virtual ToolbarFlags setView(bool view)
		{
			SchemaException.ensure(true);
			return new ToolbarFlags(repository, standard, format, tableAndBorder, charts, expr, view, oddl, advancedFormat, dataAdvance, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		
		public virtual ToolbarFlags setOddl(bool oddl)
		{
			SchemaException.ensure(true);
			return new ToolbarFlags(repository, standard, format, tableAndBorder, charts, expr, view, oddl, advancedFormat, dataAdvance, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		
		public virtual ToolbarFlags setAdvancedFormat(bool advancedFormat)
		{
			SchemaException.ensure(true);
			return new ToolbarFlags(repository, standard, format, tableAndBorder, charts, expr, view, oddl, advancedFormat, dataAdvance, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		
		public virtual ToolbarFlags setDataAdvance(bool dataAdvance)
		{
			SchemaException.ensure(true);
			return new ToolbarFlags(repository, standard, format, tableAndBorder, charts, expr, view, oddl, advancedFormat, dataAdvance, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		
		public virtual ToolbarFlags setPage(bool page)
		{
			SchemaException.ensure(true);
			return new ToolbarFlags(repository, standard, format, tableAndBorder, charts, expr, view, oddl, advancedFormat, dataAdvance, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		
		public virtual ToolbarFlags setDataToolbar(bool dataToolbar)
		{
			SchemaException.ensure(true);
			return new ToolbarFlags(repository, standard, format, tableAndBorder, charts, expr, view, oddl, advancedFormat, dataAdvance, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		
		public virtual ToolbarFlags setRepositoryToolbox(bool repositoryToolbox)
		{
			SchemaException.ensure(true);
			return new ToolbarFlags(repository, standard, format, tableAndBorder, charts, expr, view, oddl, advancedFormat, dataAdvance, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		
		public virtual ToolbarFlags setUfsMain(bool ufsMain)
		{
			SchemaException.ensure(true);
			return new ToolbarFlags(repository, standard, format, tableAndBorder, charts, expr, view, oddl, advancedFormat, dataAdvance, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		
		public virtual ToolbarFlags setUfsFilter(bool ufsFilter)
		{
			SchemaException.ensure(true);
			return new ToolbarFlags(repository, standard, format, tableAndBorder, charts, expr, view, oddl, advancedFormat, dataAdvance, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		
		public virtual ToolbarFlags setLinks(bool links)
		{
			SchemaException.ensure(true);
			return new ToolbarFlags(repository, standard, format, tableAndBorder, charts, expr, view, oddl, advancedFormat, dataAdvance, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		
		/// <summary>
		/// Setting a flag to the value it already has still allocates a new instance. The result is
		/// equal to this one under Equals and hashes the same, but is a different reference.
		/// </summary>
		public virtual ToolbarFlags setCondSel(bool condSel)
		{
			SchemaException.ensure(true);
			return new ToolbarFlags(repository, standard, format, tableAndBorder, charts, expr, view, oddl, advancedFormat, dataAdvance, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		
		/// <summary>
		/// Any object that is not a ToolbarFlags, including null, gives false before eq is reached.
		/// Otherwise the result is exactly that of eq.
		/// </summary>
		public  override bool Equals(System.Object obj)
		{
			return ((obj is ToolbarFlags) && eq((ToolbarFlags) obj))?true:false;
		}
		
		/// <summary>
		/// Returns false for a null argument and true for the same reference, without reading any
		/// flag. Otherwise it compares flag by flag, and the short-circuit &amp;&amp; stops at the
		/// first difference.
		/// </summary>
		public virtual bool eq(ToolbarFlags obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// A newly added flag has to join this chain, ToString and GetHashCode together; if it
			// is left out here, two instances differing only in that flag compare equal.
			return (eqRepository(this, obj) && eqStandard(this, obj) && eqFormat(this, obj) && eqTableAndBorder(this, obj) && eqCharts(this, obj) && eqExpr(this, obj) && eqView(this, obj) && eqOddl(this, obj) && eqAdvancedFormat(this, obj) && eqDataAdvance(this, obj) && eqPage(this, obj) && eqDataToolbar(this, obj) && eqRepositoryToolbox(this, obj) && eqUfsMain(this, obj) && eqUfsFilter(this, obj) && eqLinks(this, obj) && eqCondSel(this, obj))?true:false;
		}
		
		/// <summary>
		/// Each helper reads one flag from both instances through the getters and compares the two
		/// booleans, which need no null handling.
		/// </summary>
		private static bool eqRepository(ToolbarFlags o1, ToolbarFlags o2)
		{
			bool v1 = o1.getRepository();
			bool v2 = o2.getRepository();
			return (v1 == v2)?true:false;
		}
		
		private static bool eqStandard(ToolbarFlags o1, ToolbarFlags o2)
		{
			bool v1 = o1.getStandard();
			bool v2 = o2.getStandard();
			return (v1 == v2)?true:false;
		}
		
		private static bool eqFormat(ToolbarFlags o1, ToolbarFlags o2)
		{
			bool v1 = o1.getFormat();
			bool v2 = o2.getFormat();
			return (v1 == v2)?true:false;
		}
		
		private static bool eqTableAndBorder(ToolbarFlags o1, ToolbarFlags o2)
		{
			bool v1 = o1.getTableAndBorder();
			bool v2 = o2.getTableAndBorder();
			return (v1 == v2)?true:false;
		}
		
		private static bool eqCharts(ToolbarFlags o1, ToolbarFlags o2)
		{
			bool v1 = o1.getCharts();
			bool v2 = o2.getCharts();
			return (v1 == v2)?true:false;
		}
		
		private static bool eqExpr(ToolbarFlags o1, ToolbarFlags o2)
		{
			bool v1 = o1.getExpr();
			bool v2 = o2.getExpr();
			return (v1 == v2)?true:false;
		}
		
		private static bool eqView(ToolbarFlags o1, ToolbarFlags o2)
		{
			bool v1 = o1.getView();
			bool v2 = o2.getView();
			return (v1 == v2)?true:false;
		}
		
		private static bool eqOddl(ToolbarFlags o1, ToolbarFlags o2)
		{
			bool v1 = o1.getOddl();
			bool v2 = o2.getOddl();
			return (v1 == v2)?true:false;
		}
		
		private static bool eqAdvancedFormat(ToolbarFlags o1, ToolbarFlags o2)
		{
			bool v1 = o1.getAdvancedFormat();
			bool v2 = o2.getAdvancedFormat();
			return (v1 == v2)?true:false;
		}
		
		private static bool eqDataAdvance(ToolbarFlags o1, ToolbarFlags o2)
		{
			bool v1 = o1.getDataAdvance();
			bool v2 = o2.getDataAdvance();
			return (v1 == v2)?true:false;
		}
		
		private static bool eqPage(ToolbarFlags o1, ToolbarFlags o2)
		{
			bool v1 = o1.getPage();
			bool v2 = o2.getPage();
			return (v1 == v2)?true:false;
		}
		
		private static bool eqDataToolbar(ToolbarFlags o1, ToolbarFlags o2)
		{
			bool v1 = o1.getDataToolbar();
			bool v2 = o2.getDataToolbar();
			return (v1 == v2)?true:false;
		}
		
		private static bool eqRepositoryToolbox(ToolbarFlags o1, ToolbarFlags o2)
		{
			bool v1 = o1.getRepositoryToolbox();
			bool v2 = o2.getRepositoryToolbox();
			return (v1 == v2)?true:false;
		}
		
		private static bool eqUfsMain(ToolbarFlags o1, ToolbarFlags o2)
		{
			bool v1 = o1.getUfsMain();
			bool v2 = o2.getUfsMain();
			return (v1 == v2)?true:false;
		}
		
		private static bool eqUfsFilter(ToolbarFlags o1, ToolbarFlags o2)
		{
			bool v1 = o1.getUfsFilter();
			bool v2 = o2.getUfsFilter();
			return (v1 == v2)?true:false;
		}
		
		private static bool eqLinks(ToolbarFlags o1, ToolbarFlags o2)
		{
			bool v1 = o1.getLinks();
			bool v2 = o2.getLinks();
			return (v1 == v2)?true:false;
		}
		
		private static bool eqCondSel(ToolbarFlags o1, ToolbarFlags o2)
		{
			bool v1 = o1.getCondSel();
			bool v2 = o2.getCondSel();
			return (v1 == v2)?true:false;
		}
		
		/// <summary>
		/// Produces one line listing every flag in declaration order, for example {repository=true,
		/// standard=false, ..., condSel=false}. Booleans are written as lower-case "true" and
		/// "false" explicitly; bool.ToString would give True and False.
		/// </summary>
		public  override System.String ToString()
		{
			System.Text.StringBuilder res = new System.Text.StringBuilder();
			res.Append("{");
			res.Append("repository=");
			res.Append(getRepository()?"true":"false");
			res.Append(", ");
			res.Append("standard=");
			res.Append(getStandard()?"true":"false");
			res.Append(", ");
			res.Append("format=");
			res.Append(getFormat()?"true":"false");
			res.Append(", ");
			res.Append("tableAndBorder=");
			res.Append(getTableAndBorder()?"true":"false");
			res.Append(", ");
			res.Append("charts=");
			res.Append(getCharts()?"true":"false");
			res.Append(", ");
			res.Append("expr=");
			res.Append(getExpr()?"true":"false");
			res.Append(", ");
			res.Append("view=");
			res.Append(getView()?"true":"false");
			res.Append(", ");
			res.Append("oddl=");
			res.Append(getOddl()?"true":"false");
			res.Append(", ");
			res.Append("advancedFormat=");
			res.Append(getAdvancedFormat()?"true":"false");
			res.Append(", ");
			res.Append("dataAdvance=");
			res.Append(getDataAdvance()?"true":"false");
			res.Append(", ");
			res.Append("page=");
			res.Append(getPage()?"true":"false");
			res.Append(", ");
			res.Append("dataToolbar=");
			res.Append(getDataToolbar()?"true":"false");
			res.Append(", ");
			res.Append("repositoryToolbox=");
			res.Append(getRepositoryToolbox()?"true":"false");
			res.Append(", ");
			res.Append("ufsMain=");
			res.Append(getUfsMain()?"true":"false");
			res.Append(", ");
			res.Append("ufsFilter=");
			res.Append(getUfsFilter()?"true":"false");
			res.Append(", ");
			res.Append("links=");
			res.Append(getLinks()?"true":"false");
			res.Append(", ");
			res.Append("condSel=");
			res.Append(getCondSel()?"true":"false");
			// The last entry is followed directly by the closing brace, so no trailing separator
			// appears.
			res.Append("}");
			return res.ToString();
		}
		
		/// <summary>
		/// Computes the hash once, caches it in the hash field, and returns the cached value on
		/// later calls. Equal instances have equal flags and so XOR in the same constants, which
		/// keeps the hash consistent with Equals.
		/// </summary>
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int result = TYPE_HASH;
				// Each flag contributes one of two constants, and the true constant is the bitwise
				// complement of the false one (for example -143655782 equals ~143655781).
				// Switching any single flag therefore turns the whole result into its complement.
				// Because XOR is used, the order of these lines does not affect the result.
				result ^= (getRepository()?- 143655782:143655781);
				result ^= (getStandard()?- 186756083:186756082);
				result ^= (getFormat()?1701724487:- 1701724488);
				result ^= (getTableAndBorder()?- 525000187:525000186);
				result ^= (getCharts()?1608871333:- 1608871334);
				result ^= (getExpr()?- 606070971:606070970);
				result ^= (getView()?- 605579275:605579274);
				result ^= (getOddl()?- 605792659:605792658);
				result ^= (getAdvancedFormat()?- 999676919:999676918);
				result ^= (getDataAdvance()?1178551848:- 1178551849);
				result ^= (getPage()?- 605765665:605765664);
				result ^= (getDataToolbar()?1170024737:- 1170024738);
				result ^= (getRepositoryToolbox()?- 493508807:493508806);
				result ^= (getUfsMain()?1383812491:- 1383812492);
				result ^= (getUfsFilter()?- 1788975414:1788975413);
				result ^= (getLinks()?- 1602315159:1602315158);
				result ^= (getCondSel()?- 1452635512:1452635511);
				// A zero result is replaced by TYPE_HASH, because storing zero would leave the
				// cache looking empty and the value would be recomputed on every call.
				hash = (result != 0)?result:TYPE_HASH;
			}
			return hash;
		}
	}
}
