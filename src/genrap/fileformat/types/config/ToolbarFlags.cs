/*
 * Holds an immutable record of eighteen toolbar flags and exposes it to the schema runtime for
 * reading and for building. Seventeen of the flags are plain booleans and one, table, is a Boolean
 * that may be null. Reading goes through traverser(), whose StructTraverserImpl maps a field index
 * from 0 to 17 onto a getter and reports which fields still hold their default. Building goes
 * through constructor(), whose Constr is filled one field at a time in index order by a
 * StructConstrImpl. done() then checks that all 18 slots were handled, and dispose() turns the
 * collected values into an instance. Changes never alter an existing instance: each setter returns
 * a fresh copy, and the only mutable field is the cached hash code.
 */
using java.lang;
namespace genrap.fileformat.types.config
{
	/// <summary>
	/// Instances behave as values: Equals and GetHashCode depend only on the 18 flags, so two
	/// separately built records with the same flags compare equal and hash alike.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ToolbarFlags : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Read-only view of one ToolbarFlags for the schema runtime. Field indices follow the
		/// constructor's parameter order, from 0 for repository to 17 for condSel, and must stay
		/// aligned with the slot numbering used by Constr.StructConstrImpl and by isDefault.
		/// </summary>
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		public class StructTraverserImpl : schema.runtime.accessors.traversers.StructTraverser
		{
			/// <summary>
			/// Wraps the value at fieldIndex as a boolean SimpleVal inside a new SchemaTraverser;
			/// for example, index 3 reads getBorder(). Indices outside 0 to 17 match no case, fall
			/// out of the switch and reach the SchemaException thrown at the end.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
				case 0:
				{
					return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(owner.getRepository()));
				}
				case 1:
				{
					return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(owner.getStandard()));
				}
				case 2:
				{
					return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(owner.getFormat()));
				}
				case 3:
				{
					return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(owner.getBorder()));
				}
				case 4:
				{
					// The table flag is optional, so a null Boolean yields a null traverser
					// instead of a value. Callers must be ready for a null result at index 4 only;
					// every other index returns a traverser or throws.
					if (owner.tryGetTable() == null)
					{
						return null;
					}
					// booleanValue unwraps the stored Boolean into the bool that
					// SimpleVal.createBool takes; tryGetTable is read twice, which is fine because
					// the field is readonly.
					return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(owner.tryGetTable().booleanValue()));
				}
				case 5:
				{
					return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(owner.getCharts()));
				}
				case 6:
				{
					return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(owner.getExpr()));
				}
				case 7:
				{
					return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(owner.getView()));
				}
				case 8:
				{
					return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(owner.getOddl()));
				}
				case 9:
				{
					return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(owner.getAdvancedFormat()));
				}
				case 10:
				{
					return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(owner.getDataAdvanceAction()));
				}
				case 11:
				{
					return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(owner.getPage()));
				}
				case 12:
				{
					return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(owner.getDataToolbar()));
				}
				case 13:
				{
					return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(owner.getRepositoryToolbox()));
				}
				case 14:
				{
					return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(owner.getUfsMain()));
				}
				case 15:
				{
					return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(owner.getUfsFilter()));
				}
				case 16:
				{
					return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(owner.getLinks()));
				}
				case 17:
				{
					return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(owner.getCondSel()));
				}
				}
				// Reached for any index that no case handles, such as -1 or 18.
				throw schema.runtime.err.SchemaException.err();
			}
			/// <summary>
			/// Reports whether a field equals its schema default. Only seven fields have defaults.
			/// charts (5) and dataAdvanceAction (10) default to false, and repositoryToolbox,
			/// ufsMain, ufsFilter, links and condSel (13 to 17) default to true; these match the
			/// DEFAULT_ constants and skipNextDefField. Every other index, including the optional
			/// table at 4 and out-of-range values, returns false.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				bool expected;
				// expected holds the true default that cases 13 to 17 compare against.
				expected = true;
				switch (fieldIndex)
				{
				case 5:
				{
					bool result;
					// charts defaults to false, so the field is at its default exactly when the
					// getter returns false.
					if (owner.getCharts())
					{
						result = false;
					}
					else
					{
						result = true;
					}
					return result;
				}
				case 10:
				{
					bool result;
					// Same rule as charts: dataAdvanceAction is at its default only while it is
					// false.
					if (owner.getDataAdvanceAction())
					{
						result = false;
					}
					else
					{
						result = true;
					}
					return result;
				}
				case 13:
				{
					// Comparing with expected is true only when the flag is true. For example,
					// repositoryToolbox false returns false, so the field counts as explicitly
					// set.
					return (expected == owner.getRepositoryToolbox() ? 1 : 0) != 0;
				}
				case 14:
				{
					return (expected == owner.getUfsMain() ? 1 : 0) != 0;
				}
				case 15:
				{
					return (expected == owner.getUfsFilter() ? 1 : 0) != 0;
				}
				case 16:
				{
					return (expected == owner.getLinks() ? 1 : 0) != 0;
				}
				case 17:
				{
					return (expected == owner.getCondSel() ? 1 : 0) != 0;
				}
				}
				// Fields without a default never count as being at their default.
				return false;
			}
			/// <summary>
			/// The record that every getter call in tryGetField and isDefault reads; it is set
			/// once, in the constructor.
			/// </summary>
			[com.ms.vjsharp.cor.JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private ToolbarFlags owner;
			/// <summary>
			/// Binds the traverser to flags. When flags is null, the null is passed to
			/// ObjectImpl.getClass. The owner is still stored, and any later field read through it
			/// would dereference null.
			/// </summary>
			public StructTraverserImpl(ToolbarFlags flags)
			{
				owner = flags;
				if (flags == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass(flags);
				}
			}
			/// <summary>
			/// Returns the shallow copy made by base.MemberwiseClone, so the copy points at the
			/// same owner record. ObjectImpl.clone runs on this first, and the attribute declares
			/// CloneNotSupportedException as thrown.
			/// </summary>
			[com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			/// <summary>
			/// Text comes from ObjectImpl.jloToString, not from the owner's fields.
			/// </summary>
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
		/// <summary>
		/// Returns a new, empty builder; see Constr for the call order it requires before dispose()
		/// can produce a record.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0x19)]
		public static ToolbarFlags.Constr constructor()
		{
			return new ToolbarFlags.Constr();
		}
		/// <summary>
		/// Schema descriptor built from this type when the class initialises and shared by all
		/// instances.
		/// </summary>
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ToolbarFlags));
		public const string TYPE_NAME = "ToolbarFlags";
		/// <summary>
		/// Cached hash code; 0 means not yet computed, which is why GetHashCode never stores 0.
		/// This is the only field that changes after construction.
		/// </summary>
		int hash;
		readonly bool repository;
		readonly bool standard;
		readonly bool format;
		readonly bool border;
		/// <summary>
		/// Optional flag. Null means the field was left out, either through skipNextOptField or
		/// through create with tableOrNull null, and is kept distinct from false.
		/// </summary>
		readonly Boolean table;
		readonly bool charts;
		readonly bool expr;
		readonly bool view;
		readonly bool oddl;
		readonly bool advancedFormat;
		readonly bool dataAdvanceAction;
		readonly bool page;
		readonly bool dataToolbar;
		readonly bool repositoryToolbox;
		readonly bool ufsMain;
		readonly bool ufsFilter;
		readonly bool links;
		readonly bool condSel;
		/// <summary>
		/// Defaults for the seven defaultable fields. isDefault and skipNextDefField write the same
		/// values as literals, so changing a default here also requires changing it in both of
		/// those places.
		/// </summary>
		const bool DEFAULT_CHARTS_VALUE = false;
		const bool DEFAULT_DATAADVANCEACTION_VALUE = false;
		const bool DEFAULT_REPOSITORYTOOLBOX_VALUE = true;
		const bool DEFAULT_UFSMAIN_VALUE = true;
		const bool DEFAULT_UFSFILTER_VALUE = true;
		const bool DEFAULT_LINKS_VALUE = true;
		const bool DEFAULT_CONDSEL_VALUE = true;
		/// <summary>
		/// Seed for GetHashCode and also its replacement when the XOR mix comes out as 0.
		/// </summary>
		const int TYPE_HASH = 607108076;
		/// <summary>
		/// Private, so instances come only from create, the setters or Constr.dispose. hash starts
		/// at 0 so that each new instance, including every setter copy, computes its own hash on
		/// first use.
		/// </summary>
		ToolbarFlags(bool repository, bool standard, bool format, bool border, Boolean table, bool charts, bool expr, bool view, bool oddl, bool advancedFormat, bool dataAdvanceAction, bool page, bool dataToolbar, bool repositoryToolbox, bool ufsMain, bool ufsFilter, bool links, bool condSel)
		{
			hash = 0;
			this.repository = repository;
			this.standard = standard;
			this.format = format;
			this.border = border;
			this.table = table;
			this.charts = charts;
			this.expr = expr;
			this.view = view;
			this.oddl = oddl;
			this.advancedFormat = advancedFormat;
			this.dataAdvanceAction = dataAdvanceAction;
			this.page = page;
			this.dataToolbar = dataToolbar;
			this.repositoryToolbox = repositoryToolbox;
			this.ufsMain = ufsMain;
			this.ufsFilter = ufsFilter;
			this.links = links;
			this.condSel = condSel;
		}
		/// <summary>
		/// Public factory taking every field in index order. tableOrNull may be null, and the
		/// values are passed unchanged to the private constructor.
		/// </summary>
		public static ToolbarFlags create(bool repository, bool standard, bool format, bool border, Boolean tableOrNull, bool charts, bool expr, bool view, bool oddl, bool advancedFormat, bool dataAdvanceAction, bool page, bool dataToolbar, bool repositoryToolbox, bool ufsMain, bool ufsFilter, bool links, bool condSel)
		{
			bool trueValue;
			trueValue = true;
			schema.runtime.err.SchemaException.ensure(trueValue);
			schema.runtime.err.SchemaException.ensure(trueValue);
			schema.runtime.err.SchemaException.ensure(trueValue);
			schema.runtime.err.SchemaException.ensure(trueValue);
			schema.runtime.err.SchemaException.ensure(trueValue);
			schema.runtime.err.SchemaException.ensure(trueValue);
			schema.runtime.err.SchemaException.ensure(trueValue);
			schema.runtime.err.SchemaException.ensure(trueValue);
			schema.runtime.err.SchemaException.ensure(trueValue);
			schema.runtime.err.SchemaException.ensure(trueValue);
			schema.runtime.err.SchemaException.ensure(trueValue);
			schema.runtime.err.SchemaException.ensure(trueValue);
			schema.runtime.err.SchemaException.ensure(trueValue);
			schema.runtime.err.SchemaException.ensure(trueValue);
			schema.runtime.err.SchemaException.ensure(trueValue);
			schema.runtime.err.SchemaException.ensure(trueValue);
			schema.runtime.err.SchemaException.ensure(trueValue);
			return new ToolbarFlags(repository, standard, format, border, tableOrNull, charts, expr, view, oddl, advancedFormat, dataAdvanceAction, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		/// <summary>
		/// The getters return the stored values unchanged. They are virtual and are what traversal,
		/// equality and ToString read.
		/// </summary>
		public virtual bool getRepository()
		{
			return this.repository;
		}
		public virtual bool getStandard()
		{
			return standard;
		}
		public virtual bool getFormat()
		{
			return format;
		}
		public virtual bool getBorder()
		{
			return border;
		}
		/// <summary>
		/// The "try" marks that the result may be null when no table value was given.
		/// </summary>
		public virtual Boolean tryGetTable()
		{
			return table;
		}
		public virtual bool getCharts()
		{
			return charts;
		}
		public virtual bool getExpr()
		{
			return this.expr;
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
		public virtual bool getDataAdvanceAction()
		{
			return dataAdvanceAction;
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
		/// Returns a new record that differs only in repository and leaves the receiver untouched.
		/// Example: for a record with repository false, setRepository(true) yields a copy with
		/// repository true and a zero hash cache, while the original still reports false.
		/// </summary>
		public virtual ToolbarFlags setRepository(bool repository)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new ToolbarFlags(repository, standard, format, border, table, charts, this.expr, view, oddl, advancedFormat, dataAdvanceAction, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		public virtual ToolbarFlags setStandard(bool standard)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new ToolbarFlags(this.repository, standard, format, border, table, charts, this.expr, view, oddl, advancedFormat, dataAdvanceAction, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		public virtual ToolbarFlags setFormat(bool format)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new ToolbarFlags(this.repository, standard, format, border, table, charts, this.expr, view, oddl, advancedFormat, dataAdvanceAction, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		public virtual ToolbarFlags setBorder(bool border)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new ToolbarFlags(this.repository, standard, format, border, table, charts, this.expr, view, oddl, advancedFormat, dataAdvanceAction, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		/// <summary>
		/// The only setter that accepts null; passing null clears the optional table field in the
		/// copy.
		/// </summary>
		public virtual ToolbarFlags setTable(Boolean tableOrNull)
		{
			return new ToolbarFlags(this.repository, standard, format, border, tableOrNull, charts, this.expr, view, oddl, advancedFormat, dataAdvanceAction, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		public virtual ToolbarFlags setCharts(bool charts)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new ToolbarFlags(this.repository, standard, format, border, table, charts, this.expr, view, oddl, advancedFormat, dataAdvanceAction, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		public virtual ToolbarFlags setExpr(bool expr)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new ToolbarFlags(this.repository, standard, format, border, table, charts, expr, view, oddl, advancedFormat, dataAdvanceAction, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		public virtual ToolbarFlags setView(bool view)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new ToolbarFlags(this.repository, standard, format, border, table, charts, this.expr, view, oddl, advancedFormat, dataAdvanceAction, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		public virtual ToolbarFlags setOddl(bool oddl)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new ToolbarFlags(this.repository, standard, format, border, table, charts, this.expr, view, oddl, advancedFormat, dataAdvanceAction, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		public virtual ToolbarFlags setAdvancedFormat(bool advancedFormat)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new ToolbarFlags(this.repository, standard, format, border, table, charts, this.expr, view, oddl, advancedFormat, dataAdvanceAction, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		public virtual ToolbarFlags setDataAdvanceAction(bool dataAdvanceAction)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new ToolbarFlags(this.repository, standard, format, border, table, charts, this.expr, view, oddl, advancedFormat, dataAdvanceAction, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		public virtual ToolbarFlags setPage(bool page)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new ToolbarFlags(this.repository, standard, format, border, table, charts, this.expr, view, oddl, advancedFormat, dataAdvanceAction, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		public virtual ToolbarFlags setDataToolbar(bool dataToolbar)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new ToolbarFlags(this.repository, standard, format, border, table, charts, this.expr, view, oddl, advancedFormat, dataAdvanceAction, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		public virtual ToolbarFlags setRepositoryToolbox(bool repositoryToolbox)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new ToolbarFlags(this.repository, standard, format, border, table, charts, this.expr, view, oddl, advancedFormat, dataAdvanceAction, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		public virtual ToolbarFlags setUfsMain(bool ufsMain)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new ToolbarFlags(this.repository, standard, format, border, table, charts, this.expr, view, oddl, advancedFormat, dataAdvanceAction, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		public virtual ToolbarFlags setUfsFilter(bool ufsFilter)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new ToolbarFlags(this.repository, standard, format, border, table, charts, this.expr, view, oddl, advancedFormat, dataAdvanceAction, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		public virtual ToolbarFlags setLinks(bool links)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new ToolbarFlags(this.repository, standard, format, border, table, charts, this.expr, view, oddl, advancedFormat, dataAdvanceAction, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		public virtual ToolbarFlags setCondSel(bool condSel)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new ToolbarFlags(this.repository, standard, format, border, table, charts, this.expr, view, oddl, advancedFormat, dataAdvanceAction, page, dataToolbar, repositoryToolbox, ufsMain, ufsFilter, links, condSel);
		}
		/// <summary>
		/// Structural equality: true only for another ToolbarFlags whose 18 fields all match
		/// according to eq. Any other type, or null, gives false.
		/// </summary>
		public override bool Equals(object obj)
		{
			if ((obj is ToolbarFlags) && eq(((ToolbarFlags)obj)))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// Null is never equal, and the same reference short-circuits to true. Otherwise the
		/// per-field comparers run in index order, and &amp;&amp; stops at the first mismatch.
		/// </summary>
		public virtual bool eq(ToolbarFlags obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (eqRepository(this, obj) && eqStandard(this, obj) && eqFormat(this, obj) && eqBorder(this, obj) && eqTable(this, obj) && eqCharts(this, obj) && eqExpr(this, obj) && eqView(this, obj) && eqOddl(this, obj) && eqAdvancedFormat(this, obj) && eqDataAdvanceAction(this, obj) && eqPage(this, obj) && eqDataToolbar(this, obj) && eqRepositoryToolbox(this, obj) && eqUfsMain(this, obj) && eqUfsFilter(this, obj) && eqLinks(this, obj) && eqCondSel(this, obj))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// The field comparers read through the virtual getters rather than the fields, so an
		/// override of a getter changes what equality sees.
		/// </summary>
		static bool eqRepository(ToolbarFlags left, ToolbarFlags right)
		{
			bool leftValue;
			bool rightValue;
			leftValue = left.getRepository();
			rightValue = right.getRepository();
			return (leftValue == rightValue ? 1 : 0) != 0;
		}
		static bool eqStandard(ToolbarFlags left, ToolbarFlags right)
		{
			bool leftValue;
			bool rightValue;
			leftValue = left.getStandard();
			rightValue = right.getStandard();
			return (leftValue == rightValue ? 1 : 0) != 0;
		}
		static bool eqFormat(ToolbarFlags left, ToolbarFlags right)
		{
			bool leftValue;
			bool rightValue;
			leftValue = left.getFormat();
			rightValue = right.getFormat();
			return (leftValue == rightValue ? 1 : 0) != 0;
		}
		static bool eqBorder(ToolbarFlags left, ToolbarFlags right)
		{
			bool leftValue;
			bool rightValue;
			leftValue = left.getBorder();
			rightValue = right.getBorder();
			return (leftValue == rightValue ? 1 : 0) != 0;
		}
		/// <summary>
		/// Null-aware comparison of the optional table. Two nulls are equal, null against a value
		/// is unequal, and two values compare with Boolean.Equals; for example, null against false
		/// gives result 0.
		/// </summary>
		static bool eqTable(ToolbarFlags left, ToolbarFlags right)
		{
			Boolean leftValue;
			Boolean rightValue;
			int result;
			leftValue = left.tryGetTable();
			rightValue = right.tryGetTable();
			if (leftValue == null)
			{
				if (rightValue != null)
				{
					result = 0;
				}
				else
				{
					result = 1;
				}
			}
			else
			{
				if ((rightValue == null) || !leftValue.Equals(rightValue))
				{
					result = 0;
				}
				else
				{
					result = 1;
				}
			}
			return result != 0;
		}
		static bool eqCharts(ToolbarFlags left, ToolbarFlags right)
		{
			bool leftValue;
			bool rightValue;
			leftValue = left.getCharts();
			rightValue = right.getCharts();
			return (leftValue == rightValue ? 1 : 0) != 0;
		}
		static bool eqExpr(ToolbarFlags left, ToolbarFlags right)
		{
			bool leftValue;
			bool rightValue;
			leftValue = left.getExpr();
			rightValue = right.getExpr();
			return (leftValue == rightValue ? 1 : 0) != 0;
		}
		static bool eqView(ToolbarFlags left, ToolbarFlags right)
		{
			bool leftValue;
			bool rightValue;
			leftValue = left.getView();
			rightValue = right.getView();
			return (leftValue == rightValue ? 1 : 0) != 0;
		}
		static bool eqOddl(ToolbarFlags left, ToolbarFlags right)
		{
			bool leftValue;
			bool rightValue;
			leftValue = left.getOddl();
			rightValue = right.getOddl();
			return (leftValue == rightValue ? 1 : 0) != 0;
		}
		static bool eqAdvancedFormat(ToolbarFlags left, ToolbarFlags right)
		{
			bool leftValue;
			bool rightValue;
			leftValue = left.getAdvancedFormat();
			rightValue = right.getAdvancedFormat();
			return (leftValue == rightValue ? 1 : 0) != 0;
		}
		static bool eqDataAdvanceAction(ToolbarFlags left, ToolbarFlags right)
		{
			bool leftValue;
			bool rightValue;
			leftValue = left.getDataAdvanceAction();
			rightValue = right.getDataAdvanceAction();
			return (leftValue == rightValue ? 1 : 0) != 0;
		}
		static bool eqPage(ToolbarFlags left, ToolbarFlags right)
		{
			bool leftValue;
			bool rightValue;
			leftValue = left.getPage();
			rightValue = right.getPage();
			return (leftValue == rightValue ? 1 : 0) != 0;
		}
		static bool eqDataToolbar(ToolbarFlags left, ToolbarFlags right)
		{
			bool leftValue;
			bool rightValue;
			leftValue = left.getDataToolbar();
			rightValue = right.getDataToolbar();
			return (leftValue == rightValue ? 1 : 0) != 0;
		}
		static bool eqRepositoryToolbox(ToolbarFlags left, ToolbarFlags right)
		{
			bool leftValue;
			bool rightValue;
			leftValue = left.getRepositoryToolbox();
			rightValue = right.getRepositoryToolbox();
			return (leftValue == rightValue ? 1 : 0) != 0;
		}
		static bool eqUfsMain(ToolbarFlags left, ToolbarFlags right)
		{
			bool leftValue;
			bool rightValue;
			leftValue = left.getUfsMain();
			rightValue = right.getUfsMain();
			return (leftValue == rightValue ? 1 : 0) != 0;
		}
		static bool eqUfsFilter(ToolbarFlags left, ToolbarFlags right)
		{
			bool leftValue;
			bool rightValue;
			leftValue = left.getUfsFilter();
			rightValue = right.getUfsFilter();
			return (leftValue == rightValue ? 1 : 0) != 0;
		}
		static bool eqLinks(ToolbarFlags left, ToolbarFlags right)
		{
			bool leftValue;
			bool rightValue;
			leftValue = left.getLinks();
			rightValue = right.getLinks();
			return (leftValue == rightValue ? 1 : 0) != 0;
		}
		static bool eqCondSel(ToolbarFlags left, ToolbarFlags right)
		{
			bool leftValue;
			bool rightValue;
			leftValue = left.getCondSel();
			rightValue = right.getCondSel();
			return (leftValue == rightValue ? 1 : 0) != 0;
		}
		/// <summary>
		/// Builds a brace-wrapped list of name=value pairs in field-index order, such as
		/// {repository=true, standard=false, ..., condSel=true}, with ", " between pairs and no
		/// trailing separator.
		/// </summary>
		public override string ToString()
		{
			StringBuffer buffer;
			buffer = new StringBuffer();
			buffer.append("{");
			buffer.append("repository=");
			buffer.append(getRepository());
			buffer.append(", ");
			buffer.append("standard=");
			buffer.append(getStandard());
			buffer.append(", ");
			buffer.append("format=");
			buffer.append(getFormat());
			buffer.append(", ");
			buffer.append("border=");
			buffer.append(getBorder());
			buffer.append(", ");
			buffer.append("table=");
			// The cast selects append(Object), which accepts the null that tryGetTable returns for
			// a missing table, so the pair prints as table=null.
			buffer.append((object)tryGetTable());
			buffer.append(", ");
			buffer.append("charts=");
			buffer.append(getCharts());
			buffer.append(", ");
			buffer.append("expr=");
			buffer.append(getExpr());
			buffer.append(", ");
			buffer.append("view=");
			buffer.append(getView());
			buffer.append(", ");
			buffer.append("oddl=");
			buffer.append(getOddl());
			buffer.append(", ");
			buffer.append("advancedFormat=");
			buffer.append(getAdvancedFormat());
			buffer.append(", ");
			buffer.append("dataAdvanceAction=");
			buffer.append(getDataAdvanceAction());
			buffer.append(", ");
			buffer.append("page=");
			buffer.append(getPage());
			buffer.append(", ");
			buffer.append("dataToolbar=");
			buffer.append(getDataToolbar());
			buffer.append(", ");
			buffer.append("repositoryToolbox=");
			buffer.append(getRepositoryToolbox());
			buffer.append(", ");
			buffer.append("ufsMain=");
			buffer.append(getUfsMain());
			buffer.append(", ");
			buffer.append("ufsFilter=");
			buffer.append(getUfsFilter());
			buffer.append(", ");
			buffer.append("links=");
			buffer.append(getLinks());
			buffer.append(", ");
			buffer.append("condSel=");
			buffer.append(getCondSel());
			buffer.append("}");
			return buffer.ToString();
		}
		/// <summary>
		/// Computes the hash on the first call and caches it in hash. Starting from TYPE_HASH, each
		/// field XORs in one of two constants, and the true constant is always the bitwise
		/// complement of the false one. For repository, ~143655781 equals -143655782, so flipping
		/// that single flag inverts every bit of the result. Records that are equal under eq
		/// therefore always give equal hashes.
		/// </summary>
		public override int GetHashCode()
		{
			int result;
			if (hash == 0)
			{
				result = TYPE_HASH;
				int repositoryHash;
				if (!this.repository)
				{
					repositoryHash = 143655781;
				}
				else
				{
					repositoryHash = -143655782;
				}
				result ^= repositoryHash;
				int standardHash;
				if (!standard)
				{
					standardHash = 186756082;
				}
				else
				{
					standardHash = -186756083;
				}
				result ^= standardHash;
				int formatHash;
				if (!format)
				{
					formatHash = -1701724488;
				}
				else
				{
					formatHash = 1701724487;
				}
				result ^= formatHash;
				int borderHash;
				if (!border)
				{
					borderHash = -1587199357;
				}
				else
				{
					borderHash = 1587199356;
				}
				result ^= borderHash;
				int tableHash;
				if (table != null)
				{
					// A present table adds its own Boolean hash to the constant, while a null
					// table contributes the constant alone.
					tableHash = table.GetHashCode() + -1595176834;
				}
				else
				{
					tableHash = -1595176834;
				}
				result ^= tableHash;
				int chartsHash;
				if (!charts)
				{
					chartsHash = -1608871334;
				}
				else
				{
					chartsHash = 1608871333;
				}
				result ^= chartsHash;
				int exprHash;
				if (!this.expr)
				{
					exprHash = 606070970;
				}
				else
				{
					exprHash = -606070971;
				}
				result ^= exprHash;
				int viewHash;
				if (!view)
				{
					viewHash = 605579274;
				}
				else
				{
					viewHash = -605579275;
				}
				result ^= viewHash;
				int oddlHash;
				if (!oddl)
				{
					oddlHash = 605792658;
				}
				else
				{
					oddlHash = -605792659;
				}
				result ^= oddlHash;
				int advancedFormatHash;
				if (!advancedFormat)
				{
					advancedFormatHash = 999676918;
				}
				else
				{
					advancedFormatHash = -999676919;
				}
				result ^= advancedFormatHash;
				int dataAdvanceActionHash;
				if (!dataAdvanceAction)
				{
					dataAdvanceActionHash = -130052735;
				}
				else
				{
					dataAdvanceActionHash = 130052734;
				}
				result ^= dataAdvanceActionHash;
				int pageHash;
				if (!page)
				{
					pageHash = 605765664;
				}
				else
				{
					pageHash = -605765665;
				}
				result ^= pageHash;
				int dataToolbarHash;
				if (!dataToolbar)
				{
					dataToolbarHash = -1170024738;
				}
				else
				{
					dataToolbarHash = 1170024737;
				}
				result ^= dataToolbarHash;
				int repositoryToolboxHash;
				if (!repositoryToolbox)
				{
					repositoryToolboxHash = 493508806;
				}
				else
				{
					repositoryToolboxHash = -493508807;
				}
				result ^= repositoryToolboxHash;
				int ufsMainHash;
				if (!ufsMain)
				{
					ufsMainHash = -1383812492;
				}
				else
				{
					ufsMainHash = 1383812491;
				}
				result ^= ufsMainHash;
				int ufsFilterHash;
				if (!ufsFilter)
				{
					ufsFilterHash = 1788975413;
				}
				else
				{
					ufsFilterHash = -1788975414;
				}
				result ^= ufsFilterHash;
				int linksHash;
				if (!links)
				{
					linksHash = 1602315158;
				}
				else
				{
					linksHash = -1602315159;
				}
				result ^= linksHash;
				int condSelHash;
				if (!condSel)
				{
					condSelHash = 1452635511;
				}
				else
				{
					condSelHash = -1452635512;
				}
				result ^= condSelHash;
				// 0 is reserved as the not-computed marker in hash, so a mix that lands on 0 is
				// replaced by TYPE_HASH. Without this, such a record would recompute its hash on
				// every call.
				if (result == 0)
				{
					result = TYPE_HASH;
				}
				hash = result;
			}
			return hash;
		}
		/// <summary>
		/// Entry point for reading: wraps a fresh StructTraverserImpl bound to this record, so each
		/// call gets its own traverser.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new StructTraverserImpl(this));
		}
		/// <summary>
		/// Shallow copy from base.MemberwiseClone; the readonly flags and the cached hash are
		/// carried over as they are.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		/// <summary>
		/// Mutable builder that the schema runtime fills through asUntyped(). Fields must be
		/// supplied strictly in index order 0 to 17, each by nextFieldConstr or, where the field
		/// allows it, by a skip call. done() then checks the count, and dispose() builds the
		/// record. done() succeeds only once per Constr.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0x29)]
		public class Constr
		{
			/// <summary>
			/// Index of the next slot to fill. Every call to nextFieldConstr or a skip method
			/// increments it, and it reaches 18 when all fields have been handled.
			/// </summary>
			int next;
			/// <summary>
			/// Set by done(); dispose() refuses to build until it is true.
			/// </summary>
			bool isDone;
			/// <summary>
			/// Sub-constructors for fields in progress. Each is non-null only from the
			/// nextFieldConstr call that creates it until the following call disposes it and clears
			/// the reference.
			/// </summary>
			schema.runtime.accessors.constructors.SimpleConstr repositoryConstrOrNull;
			schema.runtime.accessors.constructors.SimpleConstr standardConstrOrNull;
			schema.runtime.accessors.constructors.SimpleConstr formatConstrOrNull;
			schema.runtime.accessors.constructors.SimpleConstr borderConstrOrNull;
			schema.runtime.accessors.constructors.SimpleConstr tableConstrOrNull;
			schema.runtime.accessors.constructors.SimpleConstr chartsConstrOrNull;
			schema.runtime.accessors.constructors.SimpleConstr exprConstrOrNull;
			schema.runtime.accessors.constructors.SimpleConstr viewConstrOrNull;
			schema.runtime.accessors.constructors.SimpleConstr oddlConstrOrNull;
			schema.runtime.accessors.constructors.SimpleConstr advancedFormatConstrOrNull;
			schema.runtime.accessors.constructors.SimpleConstr dataAdvanceActionConstrOrNull;
			schema.runtime.accessors.constructors.SimpleConstr pageConstrOrNull;
			schema.runtime.accessors.constructors.SimpleConstr dataToolbarConstrOrNull;
			schema.runtime.accessors.constructors.SimpleConstr repositoryToolboxConstrOrNull;
			schema.runtime.accessors.constructors.SimpleConstr ufsMainConstrOrNull;
			schema.runtime.accessors.constructors.SimpleConstr ufsFilterConstrOrNull;
			schema.runtime.accessors.constructors.SimpleConstr linksConstrOrNull;
			schema.runtime.accessors.constructors.SimpleConstr condSelConstrOrNull;
			/// <summary>
			/// Finished field values. Each is set when its sub-constructor is disposed, or directly
			/// by a skip call with the default or null.
			/// </summary>
			bool repositoryVal;
			bool standardVal;
			bool formatVal;
			bool borderVal;
			Boolean tableVal;
			bool chartsVal;
			bool exprVal;
			bool viewVal;
			bool oddlVal;
			bool advancedFormatVal;
			bool dataAdvanceActionVal;
			bool pageVal;
			bool dataToolbarVal;
			bool repositoryToolboxVal;
			bool ufsMainVal;
			bool ufsFilterVal;
			bool linksVal;
			bool condSelVal;
			/// <summary>
			/// Starts at slot 0 with no field in progress and isDone false. The Val fields keep
			/// their language defaults until they are filled.
			/// </summary>
			[com.ms.vjsharp.cor.JavaFlags(0x2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				repositoryConstrOrNull = null;
				standardConstrOrNull = null;
				formatConstrOrNull = null;
				borderConstrOrNull = null;
				tableConstrOrNull = null;
				chartsConstrOrNull = null;
				exprConstrOrNull = null;
				viewConstrOrNull = null;
				oddlConstrOrNull = null;
				advancedFormatConstrOrNull = null;
				dataAdvanceActionConstrOrNull = null;
				pageConstrOrNull = null;
				dataToolbarConstrOrNull = null;
				repositoryToolboxConstrOrNull = null;
				ufsMainConstrOrNull = null;
				ufsFilterConstrOrNull = null;
				linksConstrOrNull = null;
				condSelConstrOrNull = null;
			}
			/// <summary>
			/// Each call wraps a new StructConstrImpl, but all of them share this Constr's state.
			/// Two of them used in turn therefore advance the same next counter.
			/// </summary>
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new StructConstrImpl(this));
			}
			/// <summary>
			/// Requires that done() has completed, then builds the record from the collected values
			/// through create. Nothing here resets isDone, so a second call builds another equal
			/// record from the same values.
			/// </summary>
			public virtual ToolbarFlags dispose()
			{
				schema.runtime.err.SchemaException.ensure(isDone);
				return ToolbarFlags.create(repositoryVal, standardVal, formatVal, borderVal, tableVal, chartsVal, exprVal, viewVal, oddlVal, advancedFormatVal, dataAdvanceActionVal, pageVal, dataToolbarVal, repositoryToolboxVal, ufsMainVal, ufsFilterVal, linksVal, condSelVal);
			}
			/// <summary>
			/// Shallow copy: the clone shares the current sub-constructor references and counter
			/// values with this builder.
			/// </summary>
			[com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			/// <summary>
			/// Text comes from ObjectImpl.jloToString, not from the collected values.
			/// </summary>
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			/// <summary>
			/// Drives one Constr through its field sequence. Each step first finalises the
			/// previously opened field with disposePrevious, then advances the owner's next
			/// counter.
			/// </summary>
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.InnerAttribute]
			public class StructConstrImpl : schema.runtime.accessors.constructors.StructConstr
			{
				/// <summary>
				/// Finalises the field at index next - 1, the one opened or skipped by the previous
				/// call. On the very first call next is 0, so case -1 does nothing. Required fields
				/// must have a sub-constructor, and ensure enforces this because they cannot be
				/// skipped. Optional and defaulted fields may have none, which means a skip call
				/// already stored their value.
				/// </summary>
				private void disposePrevious()
				{
					switch (owner.next - 1)
					{
					case -1:
					{
						break;
					}
					case 0:
					{
						int present;
						if (owner.repositoryConstrOrNull == null)
						{
							present = 0;
						}
						else
						{
							present = 1;
						}
						schema.runtime.err.SchemaException.ensure(present != 0);
						// The sub-constructor's result is read as a bool and stored; clearing the
						// reference afterwards marks the slot as finished.
						owner.repositoryVal = owner.repositoryConstrOrNull.dispose().asBool();
						owner.repositoryConstrOrNull = null;
						break;
					}
					case 1:
					{
						int present;
						if (owner.standardConstrOrNull == null)
						{
							present = 0;
						}
						else
						{
							present = 1;
						}
						schema.runtime.err.SchemaException.ensure(present != 0);
						owner.standardVal = owner.standardConstrOrNull.dispose().asBool();
						owner.standardConstrOrNull = null;
						break;
					}
					case 2:
					{
						int present;
						if (owner.formatConstrOrNull == null)
						{
							present = 0;
						}
						else
						{
							present = 1;
						}
						schema.runtime.err.SchemaException.ensure(present != 0);
						owner.formatVal = owner.formatConstrOrNull.dispose().asBool();
						owner.formatConstrOrNull = null;
						break;
					}
					case 3:
					{
						int present;
						if (owner.borderConstrOrNull == null)
						{
							present = 0;
						}
						else
						{
							present = 1;
						}
						schema.runtime.err.SchemaException.ensure(present != 0);
						owner.borderVal = owner.borderConstrOrNull.dispose().asBool();
						owner.borderConstrOrNull = null;
						break;
					}
					case 4:
					{
						// A null sub-constructor means skipNextOptField already stored null for
						// table, so that value is left in place.
						if (owner.tableConstrOrNull != null)
						{
							// The bool result is boxed into a Boolean because the table value is
							// nullable.
							owner.tableVal = new Boolean(owner.tableConstrOrNull.dispose().asBool());
							owner.tableConstrOrNull = null;
						}
						break;
					}
					case 5:
					{
						// A null sub-constructor means skipNextDefField already stored false for
						// charts.
						if (owner.chartsConstrOrNull != null)
						{
							owner.chartsVal = owner.chartsConstrOrNull.dispose().asBool();
							owner.chartsConstrOrNull = null;
						}
						break;
					}
					case 6:
					{
						int present;
						if (owner.exprConstrOrNull == null)
						{
							present = 0;
						}
						else
						{
							present = 1;
						}
						schema.runtime.err.SchemaException.ensure(present != 0);
						owner.exprVal = owner.exprConstrOrNull.dispose().asBool();
						owner.exprConstrOrNull = null;
						break;
					}
					case 7:
					{
						int present;
						if (owner.viewConstrOrNull == null)
						{
							present = 0;
						}
						else
						{
							present = 1;
						}
						schema.runtime.err.SchemaException.ensure(present != 0);
						owner.viewVal = owner.viewConstrOrNull.dispose().asBool();
						owner.viewConstrOrNull = null;
						break;
					}
					case 8:
					{
						int present;
						if (owner.oddlConstrOrNull == null)
						{
							present = 0;
						}
						else
						{
							present = 1;
						}
						schema.runtime.err.SchemaException.ensure(present != 0);
						owner.oddlVal = owner.oddlConstrOrNull.dispose().asBool();
						owner.oddlConstrOrNull = null;
						break;
					}
					case 9:
					{
						int present;
						if (owner.advancedFormatConstrOrNull == null)
						{
							present = 0;
						}
						else
						{
							present = 1;
						}
						schema.runtime.err.SchemaException.ensure(present != 0);
						owner.advancedFormatVal = owner.advancedFormatConstrOrNull.dispose().asBool();
						owner.advancedFormatConstrOrNull = null;
						break;
					}
					case 10:
					{
						// As with charts, null means skipNextDefField supplied false.
						if (owner.dataAdvanceActionConstrOrNull != null)
						{
							owner.dataAdvanceActionVal = owner.dataAdvanceActionConstrOrNull.dispose().asBool();
							owner.dataAdvanceActionConstrOrNull = null;
						}
						break;
					}
					case 11:
					{
						int present;
						if (owner.pageConstrOrNull == null)
						{
							present = 0;
						}
						else
						{
							present = 1;
						}
						schema.runtime.err.SchemaException.ensure(present != 0);
						owner.pageVal = owner.pageConstrOrNull.dispose().asBool();
						owner.pageConstrOrNull = null;
						break;
					}
					case 12:
					{
						int present;
						if (owner.dataToolbarConstrOrNull == null)
						{
							present = 0;
						}
						else
						{
							present = 1;
						}
						schema.runtime.err.SchemaException.ensure(present != 0);
						owner.dataToolbarVal = owner.dataToolbarConstrOrNull.dispose().asBool();
						owner.dataToolbarConstrOrNull = null;
						break;
					}
					case 13:
					{
						// For slots 13 to 17, a null sub-constructor means skipNextDefField
						// already stored true.
						if (owner.repositoryToolboxConstrOrNull != null)
						{
							owner.repositoryToolboxVal = owner.repositoryToolboxConstrOrNull.dispose().asBool();
							owner.repositoryToolboxConstrOrNull = null;
						}
						break;
					}
					case 14:
					{
						if (owner.ufsMainConstrOrNull != null)
						{
							owner.ufsMainVal = owner.ufsMainConstrOrNull.dispose().asBool();
							owner.ufsMainConstrOrNull = null;
						}
						break;
					}
					case 15:
					{
						if (owner.ufsFilterConstrOrNull != null)
						{
							owner.ufsFilterVal = owner.ufsFilterConstrOrNull.dispose().asBool();
							owner.ufsFilterConstrOrNull = null;
						}
						break;
					}
					case 16:
					{
						if (owner.linksConstrOrNull != null)
						{
							owner.linksVal = owner.linksConstrOrNull.dispose().asBool();
							owner.linksConstrOrNull = null;
						}
						break;
					}
					case 17:
					{
						if (owner.condSelConstrOrNull != null)
						{
							owner.condSelVal = owner.condSelConstrOrNull.dispose().asBool();
							owner.condSelConstrOrNull = null;
						}
						break;
					}
					// Reached when next - 1 is above 17, for example after a call past the last
					// field has moved next to 19.
					default:
					{
						throw schema.runtime.err.SchemaException.err();
					}
					}
				}
				/// <summary>
				/// Opens the field at slot next. It finalises the previous field, advances next and
				/// returns a fresh SimpleConstr for the caller to fill. Example: with next 4, field
				/// 3 (border) is disposed into borderVal, next becomes 5, and a constructor for
				/// table is returned.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					StructConstrImpl self = this;
					self.disposePrevious();
					int current;
					// current keeps the old slot index for the switch, while next already points
					// one past it. Because next moves before the switch, even the throwing default
					// case leaves next advanced.
					owner.next = (current = owner.next) + 1;
					switch (current)
					{
					case 0:
					{
						// The SimpleConstr is kept in the owner so the next disposePrevious can
						// read its value; the returned UntypedConstr wraps that same object.
						owner.repositoryConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
						return new schema.runtime.accessors.constructors.UntypedConstr(owner.repositoryConstrOrNull);
					}
					case 1:
					{
						owner.standardConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
						return new schema.runtime.accessors.constructors.UntypedConstr(owner.standardConstrOrNull);
					}
					case 2:
					{
						owner.formatConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
						return new schema.runtime.accessors.constructors.UntypedConstr(owner.formatConstrOrNull);
					}
					case 3:
					{
						owner.borderConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
						return new schema.runtime.accessors.constructors.UntypedConstr(owner.borderConstrOrNull);
					}
					case 4:
					{
						owner.tableConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
						return new schema.runtime.accessors.constructors.UntypedConstr(owner.tableConstrOrNull);
					}
					case 5:
					{
						owner.chartsConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
						return new schema.runtime.accessors.constructors.UntypedConstr(owner.chartsConstrOrNull);
					}
					case 6:
					{
						owner.exprConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
						return new schema.runtime.accessors.constructors.UntypedConstr(owner.exprConstrOrNull);
					}
					case 7:
					{
						owner.viewConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
						return new schema.runtime.accessors.constructors.UntypedConstr(owner.viewConstrOrNull);
					}
					case 8:
					{
						owner.oddlConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
						return new schema.runtime.accessors.constructors.UntypedConstr(owner.oddlConstrOrNull);
					}
					case 9:
					{
						owner.advancedFormatConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
						return new schema.runtime.accessors.constructors.UntypedConstr(owner.advancedFormatConstrOrNull);
					}
					case 10:
					{
						owner.dataAdvanceActionConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
						return new schema.runtime.accessors.constructors.UntypedConstr(owner.dataAdvanceActionConstrOrNull);
					}
					case 11:
					{
						owner.pageConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
						return new schema.runtime.accessors.constructors.UntypedConstr(owner.pageConstrOrNull);
					}
					case 12:
					{
						owner.dataToolbarConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
						return new schema.runtime.accessors.constructors.UntypedConstr(owner.dataToolbarConstrOrNull);
					}
					case 13:
					{
						owner.repositoryToolboxConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
						return new schema.runtime.accessors.constructors.UntypedConstr(owner.repositoryToolboxConstrOrNull);
					}
					case 14:
					{
						owner.ufsMainConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
						return new schema.runtime.accessors.constructors.UntypedConstr(owner.ufsMainConstrOrNull);
					}
					case 15:
					{
						owner.ufsFilterConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
						return new schema.runtime.accessors.constructors.UntypedConstr(owner.ufsFilterConstrOrNull);
					}
					case 16:
					{
						owner.linksConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
						return new schema.runtime.accessors.constructors.UntypedConstr(owner.linksConstrOrNull);
					}
					case 17:
					{
						owner.condSelConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
						return new schema.runtime.accessors.constructors.UntypedConstr(owner.condSelConstrOrNull);
					}
					// With next at 18, field 17 has just been disposed here and next has moved to
					// 19 before this throws.
					default:
					{
						throw schema.runtime.err.SchemaException.err();
					}
					}
				}
				/// <summary>
				/// Leaves the optional table field out. Only slot 4 is optional; at any other slot
				/// the call still finalises the previous field and advances next, then throws.
				/// </summary>
				public virtual void skipNextOptField()
				{
					StructConstrImpl self = this;
					self.disposePrevious();
					int current;
					owner.next = (current = owner.next) + 1;
					switch (current)
					{
					case 4:
					{
						// null records that table is absent, which tryGetField and eqTable treat
						// as different from false.
						owner.tableVal = null;
						break;
					}
					default:
					{
						throw schema.runtime.err.SchemaException.err();
					}
					}
				}
				/// <summary>
				/// Fills a defaultable field with its default instead of a value: false for slots 5
				/// and 10, true for 13 to 17. At any other slot, whether required or the optional
				/// table, it throws after next has advanced.
				/// </summary>
				public virtual void skipNextDefField()
				{
					StructConstrImpl self = this;
					self.disposePrevious();
					int current;
					owner.next = (current = owner.next) + 1;
					switch (current)
					{
					case 5:
					{
						owner.chartsVal = false;
						break;
					}
					case 10:
					{
						owner.dataAdvanceActionVal = false;
						break;
					}
					case 13:
					{
						owner.repositoryToolboxVal = true;
						break;
					}
					case 14:
					{
						owner.ufsMainVal = true;
						break;
					}
					case 15:
					{
						owner.ufsFilterVal = true;
						break;
					}
					case 16:
					{
						owner.linksVal = true;
						break;
					}
					case 17:
					{
						owner.condSelVal = true;
						break;
					}
					default:
					{
						throw schema.runtime.err.SchemaException.err();
					}
					}
				}
				/// <summary>
				/// Completes construction. It requires that done has not run before, since isDone
				/// XOR true is true only while isDone is false. It also requires next to be exactly
				/// 18, then finalises field 17 and sets isDone so that dispose can build.
				/// </summary>
				public virtual void done()
				{
					bool trueValue;
					StructConstrImpl self = this;
					bool allFieldsSeen;
					trueValue = true;
					schema.runtime.err.SchemaException.ensure(owner.isDone ^ trueValue);
					// 18 means that slots 0 to 17 were each opened or skipped. For example,
					// stopping after 17 calls leaves next at 17, and ensure receives false.
					if (owner.next == 18)
					{
						allFieldsSeen = true;
					}
					else
					{
						allFieldsSeen = false;
					}
					schema.runtime.err.SchemaException.ensure(allFieldsSeen);
					// Must run after the count check and before isDone is set. Otherwise the last
					// field is never disposed, and condSelVal would not receive the value given
					// for field 17.
					self.disposePrevious();
					owner.isDone = true;
				}
				/// <summary>
				/// The builder whose next counter, sub-constructors and values every method here
				/// reads and writes.
				/// </summary>
				[com.ms.vjsharp.cor.JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private ToolbarFlags.Constr owner;
				/// <summary>
				/// Binds this driver to constr. A null constr is passed to ObjectImpl.getClass, and
				/// any later step would dereference the null owner.
				/// </summary>
				public StructConstrImpl(ToolbarFlags.Constr constr)
				{
					owner = constr;
					if (constr == null)
					{
						com.ms.vjsharp.lang.ObjectImpl.getClass(constr);
					}
				}
				/// <summary>
				/// Shallow copy: the clone drives the same Constr as this instance.
				/// </summary>
				[com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				/// <summary>
				/// Text comes from ObjectImpl.jloToString, not from the builder's state.
				/// </summary>
				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override string ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
	}
}
