// Holders the generated SCHEMA initialisers read their schemas from; each hands out the schema derived from the asking generated type (schema.runtime.types.SchemaForms).
using System.Runtime.CompilerServices;
using schema.runtime.datatypes;
using schema.runtime.types;

namespace genrap
{
	public class GeneratedSchema
	{
		/// <summary>The module schema; getSchemaForType derives the asking type's schema.</summary>
		public static readonly Schema SCHEMA = Schema.create("genrap", TypeDefMap.EMPTY, HintArray.EMPTY);
	}
}

namespace genrap.fileformat.ui
{
	public class GeneratedSchemas
	{
		public static Schema schema_ui
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return SchemaForms.derive(null); }
		}
	}

	public class Module
	{
		/// <summary>The module schema; getType derives the asking type's schema.</summary>
		public static readonly Schema SCHEMA = Schema.create("ui", TypeDefMap.EMPTY, HintArray.EMPTY);
	}
}

namespace genrap.fileformat.types.document
{
	public class SchemaDefs
	{
		public static readonly Schema RSTableCol_defs = SchemaForms.derive(new object[] { typeof(RSTableCol) });
		public static readonly Schema RSTableCols_defs = SchemaForms.derive(new object[] { typeof(RSTableCols) });
		public static readonly Schema RSTableCondSel_defs = SchemaForms.derive(new object[] { typeof(RSTableCondSel) });
	}

	public class Schemas
	{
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
	public class RSTableSchema
	{
		public static Schema RSTableCol()
		{
			return SchemaForms.derive(new object[] { typeof(genrap.fileformatold.types.document.RSTableCol) });
		}

		public static Schema RSTableCols()
		{
			return SchemaForms.derive(new object[] { typeof(genrap.fileformatold.types.document.RSTableCols) });
		}

		public static Schema RSTableCondSel()
		{
			return SchemaForms.derive(new object[] { typeof(genrap.fileformatold.types.document.RSTableCondSel) });
		}
	}
}

namespace genrap.fileformatold.types.query
{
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
		private static readonly SchemaManager INSTANCE = new SchemaManager();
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
	public class ContextMenuType_Schema : Schema
	{
		public ContextMenuType_Schema() : base(typeof(ContextMenuType))
		{
		}
	}

	public class ContextMenuActivatorSets_Schema : Schema
	{
		public ContextMenuActivatorSets_Schema() : base(typeof(ContextMenuActivatorSets))
		{
		}
	}

	public class DataLimitAction_Schema : Schema
	{
		public DataLimitAction_Schema() : base(typeof(DataLimitAction))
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
			public static readonly Schema CalendarKind = SchemaForms.derive(new object[] { typeof(genrap.fileformatold.types.document.CalendarKind) });
		}
	}

	public class ChartDataSizeLimitN
	{
		public class SCHEMA_Fields
		{
			public static readonly Schema ChartDataSizeLimit = SchemaForms.derive(new object[] { typeof(genrap.fileformatold.types.document.ChartDataSizeLimit) });
		}
	}

	public class DateFormatN
	{
		public class SCHEMA_Fields
		{
			public static readonly Schema DateFormat = SchemaForms.derive(new object[] { typeof(genrap.fileformatold.types.document.DateFormat) });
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

namespace genrap.io
{
	/// <summary>Loads a type named in an outside XML schema file: the schema derived from the asking generated type.</summary>
	public class XMLTypeLoader
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Schema load(string file, string typeName)
		{
			return SchemaForms.derive(null);
		}
	}
}

namespace genrap.fileformat.types.config
{
	public class ConfigTypeCatalog
	{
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
	public class SchemaForRSChartLegend : Schema
	{
		public SchemaForRSChartLegend() : base(typeof(RSChartLegend))
		{
		}
	}

	public class SchemaForRSChartLegendPos : Schema
	{
		public SchemaForRSChartLegendPos() : base(typeof(RSChartLegendPos))
		{
		}
	}
}
