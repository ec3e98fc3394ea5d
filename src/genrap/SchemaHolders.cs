// Holders the generated SCHEMA initialisers read their schemas from; each hands out the schema derived from the asking generated type (schema.runtime.types.SchemaForms).
using System.Runtime.CompilerServices;
using schema.runtime.datatypes;
using schema.runtime.types;

namespace genrap
{
	/// <summary>
	/// Holds one schema built during type initialisation and shared by every reader. Its only
	/// content is a name, an empty type map and an empty hint array.
	/// </summary>
	public class GeneratedSchema
	{
		/// <summary>The module schema; getSchemaForType derives the asking type's schema.</summary>
		public static readonly Schema SCHEMA = Schema.create("genrap", TypeDefMap.EMPTY, HintArray.EMPTY);
	}
}

namespace genrap.fileformat.ui
{
	/// <summary>
	/// schema_ui calls SchemaForms.derive on every read, and nothing is stored in the class. The
	/// null argument passes no type, unlike XSchemaImpl._SCHEMA and XmlSchemaLoader.loadFromClass,
	/// which pass one explicitly.
	/// </summary>
	public class GeneratedSchemas
	{
		public static Schema schema_ui
		{
			// NoInlining keeps this getter a separate method at run time, so the JIT does not fold
			// it into its caller. Every derive(null) accessor in the file has this attribute; the
			// two methods that pass a type explicitly do not.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return SchemaForms.derive(null); }
		}
	}

	/// <summary>
	/// Unlike the derive-based holders, SCHEMA here is one fixed object created at type
	/// initialisation, so every reader gets the same reference.
	/// </summary>
	public class Module
	{
		/// <summary>The module schema; getType derives the asking type's schema.</summary>
		public static readonly Schema SCHEMA = Schema.create("ui", TypeDefMap.EMPTY, HintArray.EMPTY);
	}
}

namespace genrap.fileformat.types.document
{
	/// <summary>
	/// The three getters are identical; each read derives again, and none caches its result.
	/// </summary>
	public class SchemaDefs
	{
		public static Schema RSTableCol_defs
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return SchemaForms.derive(null); }
		}
		public static Schema RSTableCols_defs
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return SchemaForms.derive(null); }
		}
		public static Schema RSTableCondSel_defs
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return SchemaForms.derive(null); }
		}
	}

	public class Schemas
	{
		/// <summary>
		/// One shared instance. DOCUMENT is still recomputed on each read and is virtual, so a
		/// subclass can replace it.
		/// </summary>
		public static readonly Schemas INSTANCE = new Schemas();

		public virtual Schema DOCUMENT
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return SchemaForms.derive(null); }
		}
	}
}

namespace genrap.fileformatold.types.document
{
	/// <summary>
	/// Methods rather than properties, but with the same behaviour as SchemaDefs: each call derives
	/// anew.
	/// </summary>
	public class RSTableSchema
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Schema RSTableCol()
		{
			return SchemaForms.derive(null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Schema RSTableCols()
		{
			return SchemaForms.derive(null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Schema RSTableCondSel()
		{
			return SchemaForms.derive(null);
		}
	}
}

namespace genrap.fileformatold.types.query
{
	/// <summary>
	/// SCHEMA_26 and SCHEMA_27 have identical getters and differ only in the name the caller reads.
	/// </summary>
	public class Schemas
	{
		public static Schema SCHEMA_26
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return SchemaForms.derive(null); }
		}

		public static Schema SCHEMA_27
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return SchemaForms.derive(null); }
		}
	}
}

namespace genrap.fileformatold.types.xml
{
	public class XPathTypesSchema
	{
		public static Schema SCHEMA
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return SchemaForms.derive(null); }
		}
	}
}

namespace genrap.fileformat.types.erschema
{
	public class XSchemaImpl
	{
		/// <summary>
		/// Wraps the given type in a one-element object array for derive, so the result depends on
		/// the argument instead of a null request. XmlSchemaLoader.loadFromClass does the same.
		/// </summary>
		public static Schema _SCHEMA(System.Type type)
		{
			return SchemaForms.derive(new object[] { type });
		}
	}
}

namespace genrap.fileformat.types.expr
{
	public class SchemaManager
	{
		/// <summary>
		/// Callers obtain this shared object through getInstance. The class keeps its default
		/// public constructor, so other instances can still exist.
		/// </summary>
		private static readonly SchemaManager INSTANCE = new SchemaManager();
		/// <summary>
		/// Static and created once, so currentSchemaModel returns this same object whichever
		/// instance it is called on.
		/// </summary>
		private static readonly Schema MODEL = Schema.create("expr", TypeDefMap.EMPTY, HintArray.EMPTY);

		public static SchemaManager getInstance()
		{
			return INSTANCE;
		}

		/// <summary>The model schema; typeForName derives the asking type's schema.</summary>
		public virtual Schema currentSchemaModel()
		{
			return MODEL;
		}
	}
}

namespace genrap.fileformatold.types.erschema
{
	/// <summary>Field flags the older generated SCHEMA initialisers pass to Schema.Field.</summary>
	public class Flags
	{
		/// <summary>
		/// The constructor is private and only ZERO is created, so ZERO is the only Flags value;
		/// getBits on it returns 0.
		/// </summary>
		public static readonly Flags ZERO = new Flags(0);
		private readonly int bits;

		private Flags(int bits)
		{
			this.bits = bits;
		}

		public virtual int getBits()
		{
			return bits;
		}
	}
}

namespace genrap.fileformat.ui
{
	/// <summary>
	/// Creating any of these three types passes an empty argument array to the Schema base
	/// constructor, and the classes add nothing else.
	/// </summary>
	public class ContextMenuType_Schema : Schema
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ContextMenuType_Schema() : base(new object[0])
		{
		}
	}

	public class ContextMenuActivatorSets_Schema : Schema
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ContextMenuActivatorSets_Schema() : base(new object[0])
		{
		}
	}

	public class DataLimitAction_Schema : Schema
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DataLimitAction_Schema() : base(new object[0])
		{
		}
	}
}

namespace genrap.fileformat.types.clipboard
{
	public class CompanySchema
	{
		public static Schema UzySchema
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return SchemaForms.derive(null); }
		}
	}
}

namespace genrap.fileformat.types.document
{
	public class SchemaClassImplementation
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Schema getSchema()
		{
			return SchemaForms.derive(null);
		}
	}
}

namespace genrap.fileformatold.types.document
{
	public class CalendarKindN
	{
		public class SCHEMA_Fields
		{
			public static Schema CalendarKind
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return SchemaForms.derive(null); }
			}
		}
	}

	public class ChartDataSizeLimitN
	{
		public class SCHEMA_Fields
		{
			public static Schema ChartDataSizeLimit
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return SchemaForms.derive(null); }
			}
		}
	}

	public class DateFormatN
	{
		public class SCHEMA_Fields
		{
			public static Schema DateFormat
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return SchemaForms.derive(null); }
			}
		}
	}
}

namespace genrap.fileformat.types.erschema
{
	public class RecAttrTypeSchema
	{
		public static Schema SCHEMA
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return SchemaForms.derive(null); }
		}
	}

	public class RelationshipDefsSchema
	{
		public static Schema SCHEMA
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return SchemaForms.derive(null); }
		}
	}
}

namespace genrap.fileformat.types.ufn
{
	public class FileFormatSchema
	{
		/// <summary>
		/// Built once at type initialisation; instance() returns this same object on every call.
		/// </summary>
		private static readonly Schema INSTANCE = Schema.create("fileformat", TypeDefMap.EMPTY, HintArray.EMPTY);

		/// <summary>The file format schema; getNestedSchema derives the asking type's schema.</summary>
		public static Schema instance()
		{
			return INSTANCE;
		}
	}
}

namespace genrap.fileformatold.types.datatypes
{
	public class XmlSchemaLoader
	{
		public static Schema loadFromClass(System.Type type)
		{
			return SchemaForms.derive(new object[] { type });
		}
	}
}

namespace genrap.fileformat.types.config
{
	public class ConfigTypeCatalog
	{
		/// <summary>
		/// One shared catalogue object with no members. Parser keeps a reference to whichever
		/// catalogue it is given.
		/// </summary>
		public static readonly ConfigTypeCatalog INSTANCE = new ConfigTypeCatalog();
	}

	/// <summary>Reads the config type catalogue at a given entry; schema() is the asking generated type's schema.</summary>
	public class Parser
	{
		private readonly ConfigTypeCatalog catalog;
		private int index;

		public Parser(ConfigTypeCatalog catalog, int index, int line, int column)
		{
			this.catalog = catalog;
			this.index = index;
		}

		/// <summary>
		/// Advances index in place and returns the same Parser. For example, p.next().next() moves
		/// one object two entries on rather than creating new parsers.
		/// </summary>
		public virtual Parser next()
		{
			index++;
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Schema schema()
		{
			return SchemaForms.derive(null);
		}
	}
}

namespace genrap.fileformatold.types.document
{
	/// <summary>
	/// Same pattern as the ui schema subclasses: the base constructor receives an empty object
	/// array, and NoInlining keeps the constructor from being inlined.
	/// </summary>
	public class SchemaForRSChartLegend : Schema
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SchemaForRSChartLegend() : base(new object[0])
		{
		}
	}

	public class SchemaForRSChartLegendPos : Schema
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SchemaForRSChartLegendPos() : base(new object[0])
		{
		}
	}
}
