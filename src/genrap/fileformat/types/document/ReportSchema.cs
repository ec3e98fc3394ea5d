/*
 * An immutable report-level settings record holding nine values, plus a builder and a traverser
 * that both address those values by index 0 to 8 in declaration order. Every field except
 * promptingSettings must be non-null: create checks eight values, and each setX method checks its
 * argument before copying the other fields into a new instance. Constr fills the fields one at a
 * time through FieldConstr, which finishes each nested builder when the next field starts. Constr
 * only hands out a ReportSchema through create after done has been called. FieldTraverser reads
 * the same fields back by index and reports which of them hold default values. Equality compares
 * all nine fields, and the hash code is computed once on first use and then cached.
 */
using System;
using System.ComponentModel;
using System.Text;

namespace genrap.fileformat.types.document
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ReportSchema : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared schema descriptor for this type, built once from the class type when the type is
		/// initialized.
		/// </summary>
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ReportSchema));

		public const string TYPE_NAME = "ReportSchema";

		/// <summary>
		/// Starting value for GetHashCode. It is also stored in place of a computed hash that comes
		/// out as zero.
		/// </summary>
		private const int TYPE_HASH = 751703061;

		/// <summary>
		/// Cached hash code. Zero means it has not been computed yet, so GetHashCode fills it on
		/// first call.
		/// </summary>
		private int hash;

		private readonly genrap.fileformat.types.document.PageDim pageSize;

		private readonly genrap.fileformat.types.document.RSMargin margin;

		private readonly genrap.fileformat.types.document.RSContent content;

		private readonly genrap.fileformat.types.document.RSReportHeaders headers;

		private readonly genrap.fileformat.types.document.RSEntityParams entityParams;

		/// <summary>
		/// Seed value. Field 5 is the only field with a default: when a builder skips it, it
		/// receives DEFAULT_SEED_VALUE.
		/// </summary>
		private readonly genrap.fileformat.types.document.IdentGenSeed seed;

		private readonly genrap.fileformat.types.@base.Length defHTabSize;

		private readonly genrap.fileformat.types.query.RSQueryValueParams valueParams;

		/// <summary>
		/// The only field allowed to be null, which is why its getter is named tryGet and every
		/// comparison, hash and traversal of it checks for null first.
		/// </summary>
		private readonly genrap.fileformat.types.document.ParameterPrompts promptingSettings;

		/// <summary>
		/// Default assigned by skipNextDefField for field 5, and the reference value isDefault
		/// compares the seed against.
		/// </summary>
		private static readonly genrap.fileformat.types.document.IdentGenSeed DEFAULT_SEED_VALUE = genrap.fileformat.types.document.IdentGenSeed.create("", 0);

		/// <summary>
		/// Stores its arguments without checks. Every path into it goes through create, a setter
		/// that validates its one changed field, or values copied from an already validated
		/// instance.
		/// </summary>
		private ReportSchema(genrap.fileformat.types.document.PageDim pageSize, genrap.fileformat.types.document.RSMargin margin, genrap.fileformat.types.document.RSContent content, genrap.fileformat.types.document.RSReportHeaders headers, genrap.fileformat.types.document.RSEntityParams entityParams, genrap.fileformat.types.document.IdentGenSeed seed, genrap.fileformat.types.@base.Length defHTabSize, genrap.fileformat.types.query.RSQueryValueParams valueParams, genrap.fileformat.types.document.ParameterPrompts promptingSettings)
		{
			this.pageSize = pageSize;
			this.margin = margin;
			this.content = content;
			this.headers = headers;
			this.entityParams = entityParams;
			this.seed = seed;
			this.defHTabSize = defHTabSize;
			this.valueParams = valueParams;
			this.promptingSettings = promptingSettings;
		}

		/// <summary>
		/// Validating entry point. Each of the eight required arguments goes through
		/// SchemaException.ensure, while promptingSettingsOrNull is stored as given, null included.
		/// </summary>
		public static genrap.fileformat.types.document.ReportSchema create(genrap.fileformat.types.document.PageDim pageSize, genrap.fileformat.types.document.RSMargin margin, genrap.fileformat.types.document.RSContent content, genrap.fileformat.types.document.RSReportHeaders headers, genrap.fileformat.types.document.RSEntityParams entityParams, genrap.fileformat.types.document.IdentGenSeed seed, genrap.fileformat.types.@base.Length defHTabSize, genrap.fileformat.types.query.RSQueryValueParams valueParams, genrap.fileformat.types.document.ParameterPrompts promptingSettingsOrNull)
		{
			schema.runtime.err.SchemaException.ensure(pageSize != null);
			schema.runtime.err.SchemaException.ensure(margin != null);
			schema.runtime.err.SchemaException.ensure(content != null);
			schema.runtime.err.SchemaException.ensure(headers != null);
			schema.runtime.err.SchemaException.ensure(entityParams != null);
			schema.runtime.err.SchemaException.ensure(seed != null);
			schema.runtime.err.SchemaException.ensure(defHTabSize != null);
			schema.runtime.err.SchemaException.ensure(valueParams != null);
			return new genrap.fileformat.types.document.ReportSchema(pageSize, margin, content, headers, entityParams, seed, defHTabSize, valueParams, promptingSettingsOrNull);
		}

		public virtual genrap.fileformat.types.document.PageDim getPageSize()
		{
			return this.pageSize;
		}

		public virtual genrap.fileformat.types.document.RSMargin getMargin()
		{
			return this.margin;
		}

		public virtual genrap.fileformat.types.document.RSContent getContent()
		{
			return this.content;
		}

		public virtual genrap.fileformat.types.document.RSReportHeaders getHeaders()
		{
			return this.headers;
		}

		public virtual genrap.fileformat.types.document.RSEntityParams getEntityParams()
		{
			return this.entityParams;
		}

		public virtual genrap.fileformat.types.document.IdentGenSeed getSeed()
		{
			return this.seed;
		}

		public virtual genrap.fileformat.types.@base.Length getDefHTabSize()
		{
			return this.defHTabSize;
		}

		public virtual genrap.fileformat.types.query.RSQueryValueParams getValueParams()
		{
			return this.valueParams;
		}

		/// <summary>
		/// Returns null when the report carries no prompting settings.
		/// </summary>
		public virtual genrap.fileformat.types.document.ParameterPrompts tryGetPromptingSettings()
		{
			return this.promptingSettings;
		}

		/// <summary>
		/// Returns a new instance with only pageSize replaced and leaves this one unchanged. The
		/// other setters below follow the same copy pattern for their own field.
		/// </summary>
		public virtual genrap.fileformat.types.document.ReportSchema setPageSize(genrap.fileformat.types.document.PageDim pageSize)
		{
			schema.runtime.err.SchemaException.ensure(pageSize != null);
			return new genrap.fileformat.types.document.ReportSchema(pageSize, this.margin, this.content, this.headers, this.entityParams, this.seed, this.defHTabSize, this.valueParams, this.promptingSettings);
		}

		public virtual genrap.fileformat.types.document.ReportSchema setMargin(genrap.fileformat.types.document.RSMargin margin)
		{
			schema.runtime.err.SchemaException.ensure(margin != null);
			return new genrap.fileformat.types.document.ReportSchema(this.pageSize, margin, this.content, this.headers, this.entityParams, this.seed, this.defHTabSize, this.valueParams, this.promptingSettings);
		}

		public virtual genrap.fileformat.types.document.ReportSchema setContent(genrap.fileformat.types.document.RSContent content)
		{
			schema.runtime.err.SchemaException.ensure(content != null);
			return new genrap.fileformat.types.document.ReportSchema(this.pageSize, this.margin, content, this.headers, this.entityParams, this.seed, this.defHTabSize, this.valueParams, this.promptingSettings);
		}

		public virtual genrap.fileformat.types.document.ReportSchema setHeaders(genrap.fileformat.types.document.RSReportHeaders headers)
		{
			schema.runtime.err.SchemaException.ensure(headers != null);
			return new genrap.fileformat.types.document.ReportSchema(this.pageSize, this.margin, this.content, headers, this.entityParams, this.seed, this.defHTabSize, this.valueParams, this.promptingSettings);
		}

		public virtual genrap.fileformat.types.document.ReportSchema setEntityParams(genrap.fileformat.types.document.RSEntityParams entityParams)
		{
			schema.runtime.err.SchemaException.ensure(entityParams != null);
			return new genrap.fileformat.types.document.ReportSchema(this.pageSize, this.margin, this.content, this.headers, entityParams, this.seed, this.defHTabSize, this.valueParams, this.promptingSettings);
		}

		public virtual genrap.fileformat.types.document.ReportSchema setSeed(genrap.fileformat.types.document.IdentGenSeed seed)
		{
			schema.runtime.err.SchemaException.ensure(seed != null);
			return new genrap.fileformat.types.document.ReportSchema(this.pageSize, this.margin, this.content, this.headers, this.entityParams, seed, this.defHTabSize, this.valueParams, this.promptingSettings);
		}

		public virtual genrap.fileformat.types.document.ReportSchema setDefHTabSize(genrap.fileformat.types.@base.Length defHTabSize)
		{
			schema.runtime.err.SchemaException.ensure(defHTabSize != null);
			return new genrap.fileformat.types.document.ReportSchema(this.pageSize, this.margin, this.content, this.headers, this.entityParams, this.seed, defHTabSize, this.valueParams, this.promptingSettings);
		}

		public virtual genrap.fileformat.types.document.ReportSchema setValueParams(genrap.fileformat.types.query.RSQueryValueParams valueParams)
		{
			schema.runtime.err.SchemaException.ensure(valueParams != null);
			return new genrap.fileformat.types.document.ReportSchema(this.pageSize, this.margin, this.content, this.headers, this.entityParams, this.seed, this.defHTabSize, valueParams, this.promptingSettings);
		}

		/// <summary>
		/// Unlike the other setters, it performs no null check, so passing null produces a copy
		/// with the prompting settings cleared.
		/// </summary>
		public virtual genrap.fileformat.types.document.ReportSchema setPromptingSettings(genrap.fileformat.types.document.ParameterPrompts promptingSettingsOrNull)
		{
			return new genrap.fileformat.types.document.ReportSchema(this.pageSize, this.margin, this.content, this.headers, this.entityParams, this.seed, this.defHTabSize, this.valueParams, promptingSettingsOrNull);
		}

		/// <summary>
		/// Any object that is not a ReportSchema, including null, yields false. Otherwise the
		/// comparison is left to eq.
		/// </summary>
		public override bool Equals(Object obj)
		{
			return obj is genrap.fileformat.types.document.ReportSchema && eq((genrap.fileformat.types.document.ReportSchema)obj);
		}

		/// <summary>
		/// A null argument gives false and the same reference gives true. Otherwise the nine field
		/// helpers run in declaration order with short-circuit &amp;&amp;, so the first differing
		/// field ends the comparison.
		/// </summary>
		public virtual bool eq(genrap.fileformat.types.document.ReportSchema obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqPageSize(this, obj) && eqMargin(this, obj) && eqContent(this, obj) && eqHeaders(this, obj) && eqEntityParams(this, obj) && eqSeed(this, obj) && eqDefHTabSize(this, obj) && eqValueParams(this, obj) && eqPromptingSettings(this, obj);
		}

		/// <summary>
		/// Null-aware comparison shared by every eq helper below: both null counts as equal,
		/// exactly one null as different, and otherwise the field type's own eq decides.
		/// </summary>
		private static bool eqPageSize(genrap.fileformat.types.document.ReportSchema o1, genrap.fileformat.types.document.ReportSchema o2)
		{
			genrap.fileformat.types.document.PageDim page_size_1_ = o1.getPageSize();
			genrap.fileformat.types.document.PageDim page_size_2_ = o2.getPageSize();

			if (page_size_1_ == null)
			{
				if (page_size_2_ != null)
				{
					return false;
				}
			}
			else if (page_size_2_ == null || !page_size_1_.eq(page_size_2_))
			{
				return false;
			}
			return true;
		}

		private static bool eqMargin(genrap.fileformat.types.document.ReportSchema o1, genrap.fileformat.types.document.ReportSchema o2)
		{
			genrap.fileformat.types.document.RSMargin margin_1_ = o1.getMargin();
			genrap.fileformat.types.document.RSMargin margin_2_ = o2.getMargin();

			if (margin_1_ == null)
			{
				if (margin_2_ != null)
				{
					return false;
				}
			}
			else if (margin_2_ == null || !margin_1_.eq(margin_2_))
			{
				return false;
			}
			return true;
		}

		private static bool eqContent(genrap.fileformat.types.document.ReportSchema o1, genrap.fileformat.types.document.ReportSchema o2)
		{
			genrap.fileformat.types.document.RSContent content_1_ = o1.getContent();
			genrap.fileformat.types.document.RSContent content_2_ = o2.getContent();

			if (content_1_ == null)
			{
				if (content_2_ != null)
				{
					return false;
				}
			}
			else if (content_2_ == null || !content_1_.eq(content_2_))
			{
				return false;
			}
			return true;
		}

		private static bool eqHeaders(genrap.fileformat.types.document.ReportSchema o1, genrap.fileformat.types.document.ReportSchema o2)
		{
			genrap.fileformat.types.document.RSReportHeaders headers_1_ = o1.getHeaders();
			genrap.fileformat.types.document.RSReportHeaders headers_2_ = o2.getHeaders();

			if (headers_1_ == null)
			{
				if (headers_2_ != null)
				{
					return false;
				}
			}
			else if (headers_2_ == null || !headers_1_.eq(headers_2_))
			{
				return false;
			}
			return true;
		}

		private static bool eqEntityParams(genrap.fileformat.types.document.ReportSchema o1, genrap.fileformat.types.document.ReportSchema o2)
		{
			genrap.fileformat.types.document.RSEntityParams entity_params_1_ = o1.getEntityParams();
			genrap.fileformat.types.document.RSEntityParams entity_params_2_ = o2.getEntityParams();

			if (entity_params_1_ == null)
			{
				if (entity_params_2_ != null)
				{
					return false;
				}
			}
			else if (entity_params_2_ == null || !entity_params_1_.eq(entity_params_2_))
			{
				return false;
			}
			return true;
		}

		private static bool eqSeed(genrap.fileformat.types.document.ReportSchema o1, genrap.fileformat.types.document.ReportSchema o2)
		{
			genrap.fileformat.types.document.IdentGenSeed seed_1_ = o1.getSeed();
			genrap.fileformat.types.document.IdentGenSeed seed_2_ = o2.getSeed();

			if (seed_1_ == null)
			{
				if (seed_2_ != null)
				{
					return false;
				}
			}
			else if (seed_2_ == null || !seed_1_.eq(seed_2_))
			{
				return false;
			}
			return true;
		}

		private static bool eqDefHTabSize(genrap.fileformat.types.document.ReportSchema o1, genrap.fileformat.types.document.ReportSchema o2)
		{
			genrap.fileformat.types.@base.Length def_h_tab_size_1_ = o1.getDefHTabSize();
			genrap.fileformat.types.@base.Length def_h_tab_size_2_ = o2.getDefHTabSize();

			if (def_h_tab_size_1_ == null)
			{
				if (def_h_tab_size_2_ != null)
				{
					return false;
				}
			}
			else if (def_h_tab_size_2_ == null || !def_h_tab_size_1_.eq(def_h_tab_size_2_))
			{
				return false;
			}
			return true;
		}

		private static bool eqValueParams(genrap.fileformat.types.document.ReportSchema o1, genrap.fileformat.types.document.ReportSchema o2)
		{
			genrap.fileformat.types.query.RSQueryValueParams value_params_1_ = o1.getValueParams();
			genrap.fileformat.types.query.RSQueryValueParams value_params_2_ = o2.getValueParams();

			if (value_params_1_ == null)
			{
				if (value_params_2_ != null)
				{
					return false;
				}
			}
			else if (value_params_2_ == null || !value_params_1_.eq(value_params_2_))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The one helper whose null branches matter in practice, since create leaves the other
		/// eight fields non-null. An absent setting equals only another absent setting.
		/// </summary>
		private static bool eqPromptingSettings(genrap.fileformat.types.document.ReportSchema o1, genrap.fileformat.types.document.ReportSchema o2)
		{
			genrap.fileformat.types.document.ParameterPrompts prompting_settings_1_ = o1.tryGetPromptingSettings();
			genrap.fileformat.types.document.ParameterPrompts prompting_settings_2_ = o2.tryGetPromptingSettings();

			if (prompting_settings_1_ == null)
			{
				if (prompting_settings_2_ != null)
				{
					return false;
				}
			}
			else if (prompting_settings_2_ == null || !prompting_settings_1_.eq(prompting_settings_2_))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Produces a form such as {pageSize=..., margin=..., ..., promptingSettings=null}, with
		/// fields in declaration order separated by ", ".
		/// </summary>
		public override string ToString()
		{
			StringBuilder buffer = new StringBuilder();

			buffer.Append("{");

			buffer.Append("pageSize=");
			buffer.Append(getPageSize());
			buffer.Append(", ");

			buffer.Append("margin=");
			buffer.Append(getMargin());
			buffer.Append(", ");

			buffer.Append("content=");
			buffer.Append(getContent());
			buffer.Append(", ");

			buffer.Append("headers=");
			buffer.Append(getHeaders());
			buffer.Append(", ");

			buffer.Append("entityParams=");
			buffer.Append(getEntityParams());
			buffer.Append(", ");

			buffer.Append("seed=");
			buffer.Append(getSeed());
			buffer.Append(", ");

			buffer.Append("defHTabSize=");
			buffer.Append(getDefHTabSize());
			buffer.Append(", ");

			buffer.Append("valueParams=");
			buffer.Append(getValueParams());
			buffer.Append(", ");

			buffer.Append("promptingSettings=");
			// Written out explicitly because the optional field may be null, and
			// StringBuilder.Append of a null object would add nothing rather than the word null.
			buffer.Append(tryGetPromptingSettings() == null ? "null" : tryGetPromptingSettings().ToString());

			buffer.Append("}");
			return buffer.ToString();
		}

		/// <summary>
		/// Computed lazily and cached in hash. Each field's hash plus its own constant is XORed
		/// into TYPE_HASH in turn. An absent promptingSettings contributes its constant alone, so
		/// absent and present values hash differently.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				h = h ^ (pageSize.GetHashCode() + -639955840);
				h = h ^ (margin.GetHashCode() + 1889193726);
				h = h ^ (content.GetHashCode() + -1452141271);
				h = h ^ (headers.GetHashCode() + -1608363978);
				h = h ^ (entityParams.GetHashCode() + -2096881511);
				h = h ^ (seed.GetHashCode() + -605672511);
				h = h ^ (defHTabSize.GetHashCode() + -1115607165);
				h = h ^ (valueParams.GetHashCode() + -2031687929);
				h = h ^ (promptingSettings != null ? promptingSettings.GetHashCode() + -2000086287 : -2000086287);
				// Zero is the "not yet computed" marker, so a result of exactly zero is replaced
				// by TYPE_HASH. Without this, the cache would never stick and the hash would be
				// recomputed on every call.
				this.hash = h == 0 ? TYPE_HASH : h;
			}
			return this.hash;
		}

		/// <summary>
		/// Wraps a FieldTraverser over this instance, which serves the fields by the same indices
		/// the builder uses.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new genrap.fileformat.types.document.ReportSchema.FieldTraverser(this));
		}

		/// <summary>
		/// Returns a fresh, empty builder whose next field index starts at 0.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static genrap.fileformat.types.document.ReportSchema.Constr constructor()
		{
			return new genrap.fileformat.types.document.ReportSchema.Constr();
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			// Calls ObjectImpl.clone on this before returning the shallow copy produced by the
			// base MemberwiseClone. The nested classes below do the same.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to start. It reaches 9 once all fields have been started or
			/// skipped, which done requires.
			/// </summary>
			private int next = 0;
			private bool isDone = false;
			/// <summary>
			/// At most one of these nested builders is non-null at a time: disposePrevious finishes
			/// and clears the one for field next-1 before another is created.
			/// </summary>
			private genrap.fileformat.types.document.PageDim.Constr pageSizeConstrOrNull = null;
			private genrap.fileformat.types.document.RSMargin.Constr marginConstrOrNull = null;
			private genrap.fileformat.types.document.RSContent.Constr contentConstrOrNull = null;
			private genrap.fileformat.types.document.RSReportHeaders.Constr headersConstrOrNull = null;
			private genrap.fileformat.types.document.RSEntityParams.Constr entityParamsConstrOrNull = null;
			private genrap.fileformat.types.document.IdentGenSeed.Constr seedConstrOrNull = null;
			private genrap.fileformat.types.@base.Length.Constr defHTabSizeConstrOrNull = null;
			private genrap.fileformat.types.query.RSQueryValueParams.Constr valueParamsConstrOrNull = null;
			private genrap.fileformat.types.document.ParameterPrompts.Constr promptingSettingsConstrOrNull = null;
			/// <summary>
			/// Finished field values. Each stays null until its builder is disposed, and seedVal
			/// receives the default when field 5 is skipped.
			/// </summary>
			private genrap.fileformat.types.document.PageDim pageSizeVal = null;
			private genrap.fileformat.types.document.RSMargin marginVal = null;
			private genrap.fileformat.types.document.RSContent contentVal = null;
			private genrap.fileformat.types.document.RSReportHeaders headersVal = null;
			private genrap.fileformat.types.document.RSEntityParams entityParamsVal = null;
			private genrap.fileformat.types.document.IdentGenSeed seedVal = null;
			private genrap.fileformat.types.@base.Length defHTabSizeVal = null;
			private genrap.fileformat.types.query.RSQueryValueParams valueParamsVal = null;
			private genrap.fileformat.types.document.ParameterPrompts promptingSettingsVal = null;

			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
			}

			/// <summary>
			/// Exposes this builder through the generic constructor interface, with FieldConstr
			/// driving the field sequence.
			/// </summary>
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new genrap.fileformat.types.document.ReportSchema.Constr.FieldConstr(this));
			}

			/// <summary>
			/// Allowed only after done. Required values still go through create's null checks, so a
			/// builder completed with a missing required value still fails here.
			/// </summary>
			public virtual genrap.fileformat.types.document.ReportSchema dispose()
			{
				schema.runtime.err.SchemaException.ensure(isDone);
				return genrap.fileformat.types.document.ReportSchema.create(pageSizeVal, marginVal, contentVal, headersVal, entityParamsVal, seedVal, defHTabSizeVal, valueParamsVal, promptingSettingsVal);
			}

			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}

			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.InnerAttribute()]
			public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				private genrap.fileformat.types.document.ReportSchema.Constr owner;

				/// <summary>
				/// Finishes the field started just before the current one, at index next-1. Case -1
				/// means nothing has started yet, and an index past 8 is an error.
				/// </summary>
				private void disposePrevious()
				{
					switch (owner.next - 1)
					{
						case -1:
						{
							// no field started yet
							break;
						}
						case 0:
						{
							schema.runtime.err.SchemaException.ensure(owner.pageSizeConstrOrNull != null);
							owner.pageSizeVal = owner.pageSizeConstrOrNull.dispose();
							owner.pageSizeConstrOrNull = null;
							break;
						}
						case 1:
						{
							schema.runtime.err.SchemaException.ensure(owner.marginConstrOrNull != null);
							owner.marginVal = owner.marginConstrOrNull.dispose();
							owner.marginConstrOrNull = null;
							break;
						}
						case 2:
						{
							schema.runtime.err.SchemaException.ensure(owner.contentConstrOrNull != null);
							owner.contentVal = owner.contentConstrOrNull.dispose();
							owner.contentConstrOrNull = null;
							break;
						}
						case 3:
						{
							schema.runtime.err.SchemaException.ensure(owner.headersConstrOrNull != null);
							owner.headersVal = owner.headersConstrOrNull.dispose();
							owner.headersConstrOrNull = null;
							break;
						}
						case 4:
						{
							schema.runtime.err.SchemaException.ensure(owner.entityParamsConstrOrNull != null);
							owner.entityParamsVal = owner.entityParamsConstrOrNull.dispose();
							owner.entityParamsConstrOrNull = null;
							break;
						}
						case 5:
						{
							// Seed may have been skipped through skipNextDefField, so a missing
							// builder is tolerated here and seedVal keeps the default that the
							// skip assigned.
							if (owner.seedConstrOrNull != null)
							{
								owner.seedVal = owner.seedConstrOrNull.dispose();
								owner.seedConstrOrNull = null;
							}
							break;
						}
						case 6:
						{
							schema.runtime.err.SchemaException.ensure(owner.defHTabSizeConstrOrNull != null);
							owner.defHTabSizeVal = owner.defHTabSizeConstrOrNull.dispose();
							owner.defHTabSizeConstrOrNull = null;
							break;
						}
						case 7:
						{
							schema.runtime.err.SchemaException.ensure(owner.valueParamsConstrOrNull != null);
							owner.valueParamsVal = owner.valueParamsConstrOrNull.dispose();
							owner.valueParamsConstrOrNull = null;
							break;
						}
						case 8:
						{
							// Field 8 may have been skipped through skipNextOptField, in which
							// case no builder exists and promptingSettingsVal stays null.
							if (owner.promptingSettingsConstrOrNull != null)
							{
								owner.promptingSettingsVal = owner.promptingSettingsConstrOrNull.dispose();
								owner.promptingSettingsConstrOrNull = null;
							}
							break;
						}
						default:
						{
							throw schema.runtime.err.SchemaException.err();
						}
					}
				}

				/// <summary>
				/// Finishes the previous field, starts a nested builder for field next, advances
				/// next, and returns that builder's untyped view for the caller to fill. For
				/// example, with next at 2, margin's builder is disposed into marginVal, a content
				/// builder is created, and next becomes 3.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					disposePrevious();

					switch (owner.next++)
					{
						case 0:
						{
							return (owner.pageSizeConstrOrNull = genrap.fileformat.types.document.PageDim.constructor()).asUntyped();
						}
						case 1:
						{
							return (owner.marginConstrOrNull = genrap.fileformat.types.document.RSMargin.constructor()).asUntyped();
						}
						case 2:
						{
							return (owner.contentConstrOrNull = genrap.fileformat.types.document.RSContent.constructor()).asUntyped();
						}
						case 3:
						{
							return (owner.headersConstrOrNull = genrap.fileformat.types.document.RSReportHeaders.constructor()).asUntyped();
						}
						case 4:
						{
							return (owner.entityParamsConstrOrNull = genrap.fileformat.types.document.RSEntityParams.constructor()).asUntyped();
						}
						case 5:
						{
							return (owner.seedConstrOrNull = genrap.fileformat.types.document.IdentGenSeed.constructor()).asUntyped();
						}
						case 6:
						{
							return (owner.defHTabSizeConstrOrNull = genrap.fileformat.types.@base.Length.constructor()).asUntyped();
						}
						case 7:
						{
							return (owner.valueParamsConstrOrNull = genrap.fileformat.types.query.RSQueryValueParams.constructor()).asUntyped();
						}
						case 8:
						{
							return (owner.promptingSettingsConstrOrNull = genrap.fileformat.types.document.ParameterPrompts.constructor()).asUntyped();
						}
					}
					// Reached when every field has already been started, i.e. next was 9 or more.
					throw schema.runtime.err.SchemaException.err();
				}

				/// <summary>
				/// Only field 8 is optional. Skipping it finishes field 7 and records an absent
				/// value, so next moves from 8 to 9. Any other index is an error.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();

					switch (owner.next++)
					{
						case 8:
						{
							owner.promptingSettingsVal = null;
							return;
						}
					}
					throw schema.runtime.err.SchemaException.err();
				}

				/// <summary>
				/// Only field 5 has a default. For example, with next at 5, seed's builder is never
				/// created, seedVal becomes DEFAULT_SEED_VALUE, and next becomes 6. The next call's
				/// disposePrevious then finds no seed builder and leaves the default in place.
				/// </summary>
				public virtual void skipNextDefField()
				{
					disposePrevious();

					switch (owner.next++)
					{
						case 5:
						{
							owner.seedVal = ReportSchema.DEFAULT_SEED_VALUE;
							return;
						}
					}
					throw schema.runtime.err.SchemaException.err();
				}

				/// <summary>
				/// Completes the build. It must be called exactly once, and only after all nine
				/// fields have been started or skipped. It finishes field 8's builder if one exists
				/// and then unlocks dispose.
				/// </summary>
				public virtual void done()
				{
					schema.runtime.err.SchemaException.ensure(!owner.isDone);
					schema.runtime.err.SchemaException.ensure(owner.next == 9);
					disposePrevious();

					owner.isDone = true;
				}

				public FieldConstr(genrap.fileformat.types.document.ReportSchema.Constr constr)
				{
					this.owner = constr;
					if (constr == null)
					{
						com.ms.vjsharp.lang.ObjectImpl.getClass(constr);
					}
				}

				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}

		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.InnerAttribute()]
		public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
		{
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private genrap.fileformat.types.document.ReportSchema owner;

			/// <summary>
			/// Returns a traverser for the field at fieldIndex, using the builder's numbering. Null
			/// is returned only for index 8 when prompting settings are absent, and any index
			/// outside 0 to 8 is an error.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
					{
						return owner.getPageSize().traverser();
					}
					case 1:
					{
						return owner.getMargin().traverser();
					}
					case 2:
					{
						return owner.getContent().traverser();
					}
					case 3:
					{
						return owner.getHeaders().traverser();
					}
					case 4:
					{
						return owner.getEntityParams().traverser();
					}
					case 5:
					{
						return owner.getSeed().traverser();
					}
					case 6:
					{
						return owner.getDefHTabSize().traverser();
					}
					case 7:
					{
						return owner.getValueParams().traverser();
					}
					case 8:
					{
						return owner.tryGetPromptingSettings() == null ? null : owner.tryGetPromptingSettings().traverser();
					}
				}
				throw schema.runtime.err.SchemaException.err();
			}

			/// <summary>
			/// Index 5 is the only one that can report a default. It does so when the stored seed
			/// equals DEFAULT_SEED_VALUE by eq. Every other index, including the optional field 8,
			/// returns false.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 5:
					{
						return genrap.fileformat.types.document.ReportSchema.DEFAULT_SEED_VALUE == null ? owner.getSeed() == null : owner.getSeed() != null && genrap.fileformat.types.document.ReportSchema.DEFAULT_SEED_VALUE.eq(owner.getSeed());
					}
				}
				return false;
			}

			public FieldTraverser(genrap.fileformat.types.document.ReportSchema report)
			{
				this.owner = report;
				if (report == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass(report);
				}
			}

			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
