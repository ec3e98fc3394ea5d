/*
 * Holds an immutable record of nine values: four strings, one RSQueryArgs and four flags. Every
 * setter returns a new copy, and equality compares each field in turn. The hash is computed on
 * first use and then cached. Constr builds an instance one field at a time, in the fixed order 0
 * to 8, through a sub-constructor per field; each field is finished when the next one opens or
 * when done() runs, and dispose() then passes the collected values to create. FieldTraverser reads
 * the fields back by the same indices, so the two orderings must stay in step.
 */
namespace genrap.fileformat.types.designer
{
	using System;
	using schema.runtime;
	using Object = System.Object;
	using schema.runtime.err;
	using schema.runtime.types;
	using schema.runtime.datatypes;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.accessors.types;
	using ComponentModel = System.ComponentModel;
	using genrap.fileformat.types.query;
	/// <summary>
	/// Every data field is readonly; only the cached hash changes after construction.
	/// </summary>
	public class DesignerCommand : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(DesignerCommand));
		public const String TYPE_NAME = ((System.String)"DesignerCommand");
		private const int TYPE_HASH = (-2076685888);
		/// <summary>
		/// Zero means the hash has not been computed yet; GetHashCode never stores zero, because it
		/// swaps a zero result for TYPE_HASH.
		/// </summary>
		private int hash;
		private readonly String reportFilePath;
		private readonly String ufnFilePath;
		private readonly String dataSource;
		private readonly RSQueryArgs @params;
		private readonly String language;
		private readonly bool readOnlyParamsMode;
		private readonly bool retrieveWholeSchema;
		private readonly bool emptyReport;
		private readonly bool userMode;
		/// <summary>
		/// Performs no checks of its own; create checks every reference argument, and each setter
		/// checks only the value it replaces, since the other values come from an instance that
		/// already passed the checks.
		/// </summary>
		private DesignerCommand(String reportFilePath, String ufnFilePath, String dataSource, RSQueryArgs @params, String language, bool readOnlyParamsMode, bool retrieveWholeSchema, bool emptyReport, bool userMode)
		{
			this.hash = 0;
			this.reportFilePath = reportFilePath;
			this.ufnFilePath = ufnFilePath;
			this.dataSource = dataSource;
			this.@params = @params;
			this.language = language;
			this.readOnlyParamsMode = readOnlyParamsMode;
			this.retrieveWholeSchema = retrieveWholeSchema;
			this.emptyReport = emptyReport;
			this.userMode = userMode;
		}
		/// <summary>
		/// The five reference arguments must be non-null, and each is checked through
		/// SchemaException.ensure; the bool arguments need no check.
		/// </summary>
		public static DesignerCommand create(String reportFilePath, String ufnFilePath, String dataSource, RSQueryArgs @params, 
			String language, bool readOnlyParamsMode, bool retrieveWholeSchema, bool emptyReport, bool userMode)
		{
			SchemaException.ensure(reportFilePath != null);
			SchemaException.ensure(ufnFilePath != null);
			SchemaException.ensure(dataSource != null);
			SchemaException.ensure(@params != null);
			SchemaException.ensure(language != null);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new DesignerCommand(reportFilePath, ufnFilePath, dataSource, @params, language, readOnlyParamsMode, retrieveWholeSchema, emptyReport, userMode);
		}
		public virtual String getReportFilePath()
		{
			return this.reportFilePath;
		}
		public virtual String getUfnFilePath()
		{
			return this.ufnFilePath;
		}
		public virtual String getDataSource()
		{
			return this.dataSource;
		}
		public virtual RSQueryArgs getParams()
		{
			return this.@params;
		}
		public virtual String getLanguage()
		{
			return this.language;
		}
		public virtual bool getReadOnlyParamsMode()
		{
			return this.readOnlyParamsMode;
		}
		public virtual bool getRetrieveWholeSchema()
		{
			return this.retrieveWholeSchema;
		}
		public virtual bool getEmptyReport()
		{
			return this.emptyReport;
		}
		public virtual bool getUserMode()
		{
			return this.userMode;
		}
		/// <summary>
		/// Each setter returns a new instance that differs in one field and leaves this one
		/// unchanged, so existing references and cached hashes stay valid.
		/// </summary>
		public virtual DesignerCommand setReportFilePath(String reportFilePath)
		{
			SchemaException.ensure(reportFilePath != null);
			return new DesignerCommand(reportFilePath, this.ufnFilePath, this.dataSource, this.@params, this.language, this.readOnlyParamsMode, this.retrieveWholeSchema, this.emptyReport, this.userMode);
		}
		public virtual DesignerCommand setUfnFilePath(String ufnFilePath)
		{
			SchemaException.ensure(ufnFilePath != null);
			return new DesignerCommand(this.reportFilePath, ufnFilePath, this.dataSource, this.@params, this.language, this.readOnlyParamsMode, this.retrieveWholeSchema, this.emptyReport, this.userMode);
		}
		public virtual DesignerCommand setDataSource(String dataSource)
		{
			SchemaException.ensure(dataSource != null);
			return new DesignerCommand(this.reportFilePath, this.ufnFilePath, dataSource, this.@params, this.language, this.readOnlyParamsMode, this.retrieveWholeSchema, this.emptyReport, this.userMode);
		}
		public virtual DesignerCommand setParams(RSQueryArgs @params)
		{
			SchemaException.ensure(@params != null);
			return new DesignerCommand(this.reportFilePath, this.ufnFilePath, this.dataSource, @params, this.language, this.readOnlyParamsMode, this.retrieveWholeSchema, this.emptyReport, this.userMode);
		}
		public virtual DesignerCommand setLanguage(String language)
		{
			SchemaException.ensure(language != null);
			return new DesignerCommand(this.reportFilePath, this.ufnFilePath, this.dataSource, this.@params, language, this.readOnlyParamsMode, this.retrieveWholeSchema, this.emptyReport, this.userMode);
		}
		public virtual DesignerCommand setReadOnlyParamsMode(bool readOnlyParamsMode)
		{
			SchemaException.ensure(true);
			return new DesignerCommand(this.reportFilePath, this.ufnFilePath, this.dataSource, this.@params, this.language, readOnlyParamsMode, this.retrieveWholeSchema, this.emptyReport, this.userMode);
		}
		public virtual DesignerCommand setRetrieveWholeSchema(bool retrieveWholeSchema)
		{
			SchemaException.ensure(true);
			return new DesignerCommand(this.reportFilePath, this.ufnFilePath, this.dataSource, this.@params, this.language, this.readOnlyParamsMode, retrieveWholeSchema, this.emptyReport, this.userMode);
		}
		public virtual DesignerCommand setEmptyReport(bool emptyReport)
		{
			SchemaException.ensure(true);
			return new DesignerCommand(this.reportFilePath, this.ufnFilePath, this.dataSource, this.@params, this.language, this.readOnlyParamsMode, this.retrieveWholeSchema, emptyReport, this.userMode);
		}
		public virtual DesignerCommand setUserMode(bool userMode)
		{
			SchemaException.ensure(true);
			return new DesignerCommand(this.reportFilePath, this.ufnFilePath, this.dataSource, this.@params, this.language, this.readOnlyParamsMode, this.retrieveWholeSchema, this.emptyReport, userMode);
		}
		/// <summary>
		/// Any non-DesignerCommand, including null, fails the type test and yields false; all other
		/// cases go to eq.
		/// </summary>
		override public bool Equals(Object obj)
		{
			return (obj is DesignerCommand && eq((DesignerCommand)obj));
		}
		/// <summary>
		/// Returns true at once for the same reference; otherwise compares the fields in
		/// declaration order and stops at the first mismatch.
		/// </summary>
		public virtual bool eq(DesignerCommand obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return EqReportFilePath(this, obj) && EqUfnFilePath(this, obj) && EqDataSource(this, obj) && EqParams(this, obj) && EqLanguage(this, obj) && EqReadOnlyParamsMode(this, obj) && EqRetrieveWholeSchema(this, obj) && EqEmptyReport(this, obj) && EqUserMode(this, obj);
		}
		private static bool EqReportFilePath(DesignerCommand o1, DesignerCommand o2)
		{
			String o11 = o1.getReportFilePath();
			String o21 = o2.getReportFilePath();
			// Treats two nulls as equal and a single null as unequal; otherwise it uses ordinal,
			// case-sensitive string equality, so "A" and "a" differ.
			return (o11 == null) ? (o21 == null) : (o21 != null && o11.Equals(o21));
		}
		private static bool EqUfnFilePath(DesignerCommand o1, DesignerCommand o2)
		{
			String o11 = o1.getUfnFilePath();
			String o21 = o2.getUfnFilePath();
			return (o11 == null) ? (o21 == null) : (o21 != null && o11.Equals(o21));
		}
		private static bool EqDataSource(DesignerCommand o1, DesignerCommand o2)
		{
			String o11 = o1.getDataSource();
			String o21 = o2.getDataSource();
			return (o11 == null) ? (o21 == null) : (o21 != null && o11.Equals(o21));
		}
		private static bool EqParams(DesignerCommand o1, DesignerCommand o2)
		{
			RSQueryArgs o11 = o1.getParams();
			RSQueryArgs o21 = o2.getParams();
			// Compares the query arguments through their own eq, not reference identity, so two
			// structurally equal argument sets count as equal.
			return (o11 == null) ? (o21 == null) : (o21 != null && o11.eq(o21));
		}
		private static bool EqLanguage(DesignerCommand o1, DesignerCommand o2)
		{
			String o11 = o1.getLanguage();
			String o21 = o2.getLanguage();
			return (o11 == null) ? (o21 == null) : (o21 != null && o11.Equals(o21));
		}
		private static bool EqReadOnlyParamsMode(DesignerCommand o1, DesignerCommand o2)
		{
			bool o11 = o1.getReadOnlyParamsMode();
			bool o21 = o2.getReadOnlyParamsMode();
			return (o11 == o21);
		}
		private static bool EqRetrieveWholeSchema(DesignerCommand o1, DesignerCommand o2)
		{
			bool o11 = o1.getRetrieveWholeSchema();
			bool o21 = o2.getRetrieveWholeSchema();
			return (o11 == o21);
		}
		private static bool EqEmptyReport(DesignerCommand o1, DesignerCommand o2)
		{
			bool o11 = o1.getEmptyReport();
			bool o21 = o2.getEmptyReport();
			return (o11 == o21);
		}
		private static bool EqUserMode(DesignerCommand o1, DesignerCommand o2)
		{
			bool o11 = o1.getUserMode();
			bool o21 = o2.getUserMode();
			return (o11 == o21);
		}
		/// <summary>
		/// Produces text such as {reportFilePath=r, ufnFilePath=u, dataSource=d, params=…,
		/// language=en, readOnlyParamsMode=false, retrieveWholeSchema=true, emptyReport=false,
		/// userMode=true}; params appears as its own ToString output.
		/// </summary>
		override public String ToString()
		{
			System.Text.StringBuilder buffer = new System.Text.StringBuilder();
			buffer.Append("{");
			buffer.Append("reportFilePath=");
			buffer.Append(getReportFilePath());
			buffer.Append(", ");
			buffer.Append("ufnFilePath=");
			buffer.Append(getUfnFilePath());
			buffer.Append(", ");
			buffer.Append("dataSource=");
			buffer.Append(getDataSource());
			buffer.Append(", ");
			buffer.Append("params=");
			buffer.Append(getParams());
			buffer.Append(", ");
			buffer.Append("language=");
			buffer.Append(getLanguage());
			buffer.Append(", ");
			buffer.Append("readOnlyParamsMode=");
			buffer.Append(getReadOnlyParamsMode() ? "true" : "false");
			buffer.Append(", ");
			buffer.Append("retrieveWholeSchema=");
			buffer.Append(getRetrieveWholeSchema() ? "true" : "false");
			buffer.Append(", ");
			buffer.Append("emptyReport=");
			buffer.Append(getEmptyReport() ? "true" : "false");
			buffer.Append(", ");
			buffer.Append("userMode=");
			buffer.Append(getUserMode() ? "true" : "false");
			buffer.Append("}");
			return buffer.ToString();
		}
		override public int GetHashCode()
		{
			// Concurrent first calls may each compute the value, but all of them get the same
			// result because the inputs are readonly.
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				unchecked
				{
					// Adding a different constant per field means equal strings in two fields
					// contribute different terms, instead of XOR-cancelling each other out.
					h ^= StringHash(reportFilePath) + 119991909;
					h ^= StringHash(ufnFilePath) + (-785607794);
					h ^= StringHash(dataSource) + (-821985867);
					// Uses the query arguments' own GetHashCode, which keeps the hash consistent
					// with EqParams as long as RSQueryArgs hashes in line with its eq.
					h ^= @params.GetHashCode() + 1975075542;
					h ^= StringHash(language) + 1181993128;
					// Each flag maps to one of two constants that are bitwise complements of each
					// other, so flipping any flag changes every bit of that term.
					h ^= readOnlyParamsMode ? (-1049214565) : 1049214564;
					h ^= retrieveWholeSchema ? 1143611660 : (-1143611661);
					h ^= emptyReport ? 636936593 : (-636936594);
					h ^= userMode ? (-1766067874) : 1766067873;
				}
				// If the XOR happens to come out as zero, TYPE_HASH is stored instead; otherwise
				// the cache check would treat the value as missing and recompute it on every call.
				this.hash = (h != 0) ? h : TYPE_HASH;
			}
			return this.hash;
		}
		/// <summary>
		/// Polynomial hash h = 31*h + c with wrapping overflow; for example "ab" gives 31*97+98 =
		/// 3105. It depends only on the characters, so it is the same in every process. A null
		/// argument would throw on value.Length, which create rules out.
		/// </summary>
		private static int StringHash(String value)
		{
			int h = 0;
			for (int i = 0; i < value.Length; i++)
			{
				h = unchecked(31 * h + value[i]);
			}
			return h;
		}
		public virtual SchemaTraverser traverser()
		{
			// The traverser reads from this instance; it does not copy it.
			return new SchemaTraverser(new DesignerCommand.FieldTraverser(this));
		}
		public static DesignerCommand.Constr constructor()
		{
			return new DesignerCommand.Constr();
		}
		/// <summary>
		/// Builds an instance as a state machine: next counts the fields opened so far, and isDone
		/// marks that all nine have been finished.
		/// </summary>
		public class Constr
		{
			private int next;
			private bool isDone;
			/// <summary>
			/// Holds the sub-constructor for the field that is currently open, or null otherwise;
			/// at most one of these is non-null at any time.
			/// </summary>
			private SimpleConstr reportFilePathConstrOrNull;
			private SimpleConstr ufnFilePathConstrOrNull;
			private SimpleConstr dataSourceConstrOrNull;
			private RSQueryArgs.Constr paramsConstrOrNull;
			private SimpleConstr languageConstrOrNull;
			private SimpleConstr readOnlyParamsModeConstrOrNull;
			private SimpleConstr retrieveWholeSchemaConstrOrNull;
			private SimpleConstr emptyReportConstrOrNull;
			private SimpleConstr userModeConstrOrNull;
			/// <summary>
			/// Finished values are stored here as each field is closed; they stay at their defaults
			/// until their field is disposed.
			/// </summary>
			private String reportFilePathVal;
			private String ufnFilePathVal;
			private String dataSourceVal;
			private RSQueryArgs paramsVal;
			private String languageVal;
			private bool readOnlyParamsModeVal;
			private bool retrieveWholeSchemaVal;
			private bool emptyReportVal;
			private bool userModeVal;
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.reportFilePathConstrOrNull = null;
				this.ufnFilePathConstrOrNull = null;
				this.dataSourceConstrOrNull = null;
				this.paramsConstrOrNull = null;
				this.languageConstrOrNull = null;
				this.readOnlyParamsModeConstrOrNull = null;
				this.retrieveWholeSchemaConstrOrNull = null;
				this.emptyReportConstrOrNull = null;
				this.userModeConstrOrNull = null;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new DesignerCommand.Constr.FieldConstr(this));
			}
			/// <summary>
			/// Requires done() first; create then checks again that no string or params value is
			/// null.
			/// </summary>
			public virtual DesignerCommand dispose()
			{
				SchemaException.ensure(this.isDone);
				return DesignerCommand.create(this.reportFilePathVal, this.ufnFilePathVal, this.dataSourceVal, this.paramsVal, 
					this.languageVal, this.readOnlyParamsModeVal, this.retrieveWholeSchemaVal, this.emptyReportVal, this.userModeVal);
			}
			public class FieldConstr : StructConstr
			{
				private readonly Constr cls;
				public FieldConstr(Constr cls)
				{
					this.cls = cls;
				}
				/// <summary>
				/// Finishes the field at index next-1. Index -1 means no field has been opened yet.
				/// For example, after field 3 is opened, next is 4, so this disposes the params
				/// constructor into paramsVal and clears the slot.
				/// </summary>
				private void disposePrevious()
				{
					int selectorTemp0 = cls.next - 1;
					switch (selectorTemp0)
					{
						case -1:
						{
							break;
						}
						case 0:
						{
							SchemaException.ensure(cls.reportFilePathConstrOrNull != null);
							cls.reportFilePathVal = cls.reportFilePathConstrOrNull.dispose().asString();
							cls.reportFilePathConstrOrNull = null;
							break;
						}
						case 1:
						{
							SchemaException.ensure(cls.ufnFilePathConstrOrNull != null);
							cls.ufnFilePathVal = cls.ufnFilePathConstrOrNull.dispose().asString();
							cls.ufnFilePathConstrOrNull = null;
							break;
						}
						case 2:
						{
							SchemaException.ensure(cls.dataSourceConstrOrNull != null);
							cls.dataSourceVal = cls.dataSourceConstrOrNull.dispose().asString();
							cls.dataSourceConstrOrNull = null;
							break;
						}
						case 3:
						{
							SchemaException.ensure(cls.paramsConstrOrNull != null);
							cls.paramsVal = cls.paramsConstrOrNull.dispose();
							cls.paramsConstrOrNull = null;
							break;
						}
						case 4:
						{
							SchemaException.ensure(cls.languageConstrOrNull != null);
							cls.languageVal = cls.languageConstrOrNull.dispose().asString();
							cls.languageConstrOrNull = null;
							break;
						}
						case 5:
						{
							SchemaException.ensure(cls.readOnlyParamsModeConstrOrNull != null);
							cls.readOnlyParamsModeVal = cls.readOnlyParamsModeConstrOrNull.dispose().asBool();
							cls.readOnlyParamsModeConstrOrNull = null;
							break;
						}
						case 6:
						{
							SchemaException.ensure(cls.retrieveWholeSchemaConstrOrNull != null);
							cls.retrieveWholeSchemaVal = cls.retrieveWholeSchemaConstrOrNull.dispose().asBool();
							cls.retrieveWholeSchemaConstrOrNull = null;
							break;
						}
						case 7:
						{
							SchemaException.ensure(cls.emptyReportConstrOrNull != null);
							cls.emptyReportVal = cls.emptyReportConstrOrNull.dispose().asBool();
							cls.emptyReportConstrOrNull = null;
							break;
						}
						case 8:
						{
							SchemaException.ensure(cls.userModeConstrOrNull != null);
							cls.userModeVal = cls.userModeConstrOrNull.dispose().asBool();
							cls.userModeConstrOrNull = null;
							break;
						}
						// Reached when next is above 9, so extra calls past the last field fail
						// here.
						default:
						{
							throw SchemaException.err();
						}
					}
				}
				/// <summary>
				/// Closes the previous field first, then opens the field at next and advances it.
				/// The first call moves next from 0 to 1 and returns the reportFilePath
				/// constructor. A tenth call fails in disposePrevious, because next is then 9.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					int selectorTemp0 = cls.next++;
					switch (selectorTemp0)
					{
						case 0:
						{
							cls.reportFilePathConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(cls.reportFilePathConstrOrNull);
						}
						case 1:
						{
							cls.ufnFilePathConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(cls.ufnFilePathConstrOrNull);
						}
						case 2:
						{
							cls.dataSourceConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(cls.dataSourceConstrOrNull);
						}
						case 3:
						{
							// Params is a structured value, so it gets a nested RSQueryArgs
							// constructor instead of a SimpleConstr, and its untyped view is
							// returned directly.
							cls.paramsConstrOrNull = RSQueryArgs.constructor();
							return cls.paramsConstrOrNull.asUntyped();
						}
						case 4:
						{
							cls.languageConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(cls.languageConstrOrNull);
						}
						case 5:
						{
							cls.readOnlyParamsModeConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(cls.readOnlyParamsModeConstrOrNull);
						}
						case 6:
						{
							cls.retrieveWholeSchemaConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(cls.retrieveWholeSchemaConstrOrNull);
						}
						case 7:
						{
							cls.emptyReportConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(cls.emptyReportConstrOrNull);
						}
						case 8:
						{
							cls.userModeConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(cls.userModeConstrOrNull);
						}
						default:
						{
							throw SchemaException.err();
						}
					}
				}
				/// <summary>
				/// Advances past the field and then throws what SchemaException.err() returns, so
				/// no field of this type can be skipped as optional.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					cls.next++;
					throw SchemaException.err();
				}
				/// <summary>
				/// Always throws; isDefault reports no defaults, so a field can never be skipped as
				/// default.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}
				/// <summary>
				/// Valid only once, and only after all nine fields have been opened (next is 9); it
				/// then closes the last field, userMode, before marking the build complete.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!cls.isDone);
					SchemaException.ensure(cls.next == 9);
					disposePrevious();
					cls.isDone = true;
				}
			}
		}
		/// <summary>
		/// Gives index-based, read-only access to one DesignerCommand, using the field order Constr
		/// expects.
		/// </summary>
		public class FieldTraverser : StructTraverser
		{
			private readonly DesignerCommand clt;
			/// <summary>
			/// Maps indices 0 to 8 to fields in the same order as Constr.nextFieldConstr; any other
			/// index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				int selectorTemp0 = fieldIndex;
				switch (selectorTemp0)
				{
					case 0:
					{
							return new SchemaTraverser(SimpleVal.createString(clt.getReportFilePath()));
					}
					case 1:
					{
							return new SchemaTraverser(SimpleVal.createString(clt.getUfnFilePath()));
					}
					case 2:
					{
							return new SchemaTraverser(SimpleVal.createString(clt.getDataSource()));
					}
					case 3:
					{
							// Params returns its own traverser, so its fields are walked in a
							// nested traversal rather than wrapped as a simple value.
							return clt.getParams().traverser();
					}
					case 4:
					{
							return new SchemaTraverser(SimpleVal.createString(clt.getLanguage()));
					}
					case 5:
					{
							return new SchemaTraverser(SimpleVal.createBool((clt.getReadOnlyParamsMode())));
					}
					case 6:
					{
							return new SchemaTraverser(SimpleVal.createBool((clt.getRetrieveWholeSchema())));
					}
					case 7:
					{
							return new SchemaTraverser(SimpleVal.createBool((clt.getEmptyReport())));
					}
					case 8:
					{
							return new SchemaTraverser(SimpleVal.createBool((clt.getUserMode())));
					}
					default:
					{
							throw SchemaException.err();
					}
				}
			}
			/// <summary>
			/// No field has a default value, so a traversal never leaves a field out.
			/// </summary>
			public  virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			public FieldTraverser(DesignerCommand command)
			{
				this.clt = command;
			}
		}
	}
}
