/*
 * Holds an immutable record of eight required report parts: page size, margin, content, headers,
 * entity parameters, identifier seed, default horizontal tab size and query value parameters. It
 * also holds the schema runtime code that reads and builds this record. Instances come only from
 * create or from the set methods, which reject a null part through SchemaException.ensure and
 * return a new object instead of replacing a part in place. The runtime reads the parts through
 * traverser and FieldTraverser, by index 0 to 7. Building runs the other way: Constr collects the
 * parts one index at a time through FieldConstr, and its dispose hands them to create. Equality,
 * hashing and ToString all visit the same eight parts in the same order.
 */
using System;
using schema.runtime;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformatold.types.document
{
	/// <summary>
	/// Only the cached hash changes after construction. The eight parts are readonly, and every
	/// path into the private constructor has checked them for null, so no part of an instance is
	/// ever null.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ReportSchema : ImmObject
	{
		/// <summary>
		/// Schema description built from this type for the schema runtime.
		/// </summary>
		public static readonly Schema SCHEMA = new Schema(typeof(ReportSchema));
		public const String TYPE_NAME = "ReportSchema";
		/// <summary>
		/// Starting value of the hash mix in GetHashCode, and the value stored instead when the mix
		/// comes out as zero.
		/// </summary>
		private const int TYPE_HASH = 751703061;
		/// <summary>
		/// Cached hash code, where zero means not yet computed. GetHashCode therefore never stores
		/// zero here.
		/// </summary>
		private int hash;
		private readonly PageDim pageSize;
		private readonly RSMargin margin;
		private readonly RSContent content;
		private readonly RSReportHeaders headers;
		private readonly RSEntityParams entityParams;
		private readonly IdentGenSeed seed;
		private readonly genrap.fileformatold.types.@base.Length defHTabSize;
		private readonly genrap.fileformatold.types.query.RSQueryValueParams valueParams;
		/// <summary>
		/// Seed value stored when a builder skips field 5 through skipNextDefField, and the value
		/// isDefault compares the stored seed against.
		/// </summary>
		private static readonly IdentGenSeed DEFAULT_SEED_VALUE = genrap.fileformatold.types.document.IdentGenSeed.create("", 0);
		
		/// <summary>
		/// Stores the parts without any checks. Only create and the set methods call it, and each
		/// has already rejected nulls or passes parts taken from an existing instance.
		/// </summary>
		private ReportSchema(PageDim pageSize, RSMargin margin, RSContent content, RSReportHeaders headers, RSEntityParams entityParams, IdentGenSeed seed, genrap.fileformatold.types.@base.Length defHTabSize, genrap.fileformatold.types.query.RSQueryValueParams valueParams)
		{
			this.hash = 0;
			this.pageSize = pageSize;
			this.margin = margin;
			this.content = content;
			this.headers = headers;
			this.entityParams = entityParams;
			this.seed = seed;
			this.defHTabSize = defHTabSize;
			this.valueParams = valueParams;
		}
		
		/// <summary>
		/// Checks the arguments in declaration order and throws at the first null one. For example,
		/// a call with a null margin and a null content fails on margin before content is looked
		/// at. Only a call with all eight present reaches the constructor.
		/// </summary>
		public static ReportSchema create(PageDim pageSize, RSMargin margin, RSContent content, RSReportHeaders headers, RSEntityParams entityParams, IdentGenSeed seed, genrap.fileformatold.types.@base.Length defHTabSize, genrap.fileformatold.types.query.RSQueryValueParams valueParams)
		{
			int hasPageSize;
			if ((pageSize == null))
			{
				hasPageSize = 0;
			}
			else
			{
				hasPageSize = 1;
			}
			schema.runtime.err.SchemaException.ensure((hasPageSize != 0));
			int hasMargin;
			if ((margin == null))
			{
				hasMargin = 0;
			}
			else
			{
				hasMargin = 1;
			}
			schema.runtime.err.SchemaException.ensure((hasMargin != 0));
			int hasContent;
			if ((content == null))
			{
				hasContent = 0;
			}
			else
			{
				hasContent = 1;
			}
			schema.runtime.err.SchemaException.ensure((hasContent != 0));
			int hasHeaders;
			if ((headers == null))
			{
				hasHeaders = 0;
			}
			else
			{
				hasHeaders = 1;
			}
			schema.runtime.err.SchemaException.ensure((hasHeaders != 0));
			int hasEntityParams;
			if ((entityParams == null))
			{
				hasEntityParams = 0;
			}
			else
			{
				hasEntityParams = 1;
			}
			schema.runtime.err.SchemaException.ensure((hasEntityParams != 0));
			int hasSeed;
			if ((seed == null))
			{
				hasSeed = 0;
			}
			else
			{
				hasSeed = 1;
			}
			schema.runtime.err.SchemaException.ensure((hasSeed != 0));
			int hasDefHTabSize;
			if ((defHTabSize == null))
			{
				hasDefHTabSize = 0;
			}
			else
			{
				hasDefHTabSize = 1;
			}
			schema.runtime.err.SchemaException.ensure((hasDefHTabSize != 0));
			int hasValueParams;
			if ((valueParams == null))
			{
				hasValueParams = 0;
			}
			else
			{
				hasValueParams = 1;
			}
			schema.runtime.err.SchemaException.ensure((hasValueParams != 0));
			return new ReportSchema(pageSize, margin, content, headers, entityParams, seed, defHTabSize, valueParams);
		}
		
		public virtual PageDim getPageSize()
		{
			return this.pageSize;
		}
		
		public virtual RSMargin getMargin()
		{
			return this.margin;
		}
		
		public virtual RSContent getContent()
		{
			return this.content;
		}
		
		public virtual RSReportHeaders getHeaders()
		{
			return this.headers;
		}
		
		public virtual RSEntityParams getEntityParams()
		{
			return this.entityParams;
		}
		
		public virtual IdentGenSeed getSeed()
		{
			return this.seed;
		}
		
		public virtual genrap.fileformatold.types.@base.Length getDefHTabSize()
		{
			return this.defHTabSize;
		}
		
		public virtual genrap.fileformatold.types.query.RSQueryValueParams getValueParams()
		{
			return this.valueParams;
		}
		
		/// <summary>
		/// Returns a copy with only the page size replaced and leaves this object as it was. The
		/// copy starts with an uncomputed hash. Null is rejected as in create.
		/// </summary>
		public virtual ReportSchema setPageSize(PageDim pageSize)
		{
			int present;
			if ((pageSize == null))
			{
				present = 0;
			}
			else
			{
				present = 1;
			}
			schema.runtime.err.SchemaException.ensure((present != 0));
			return new ReportSchema(pageSize, this.margin, this.content, this.headers, this.entityParams, this.seed, this.defHTabSize, this.valueParams);
		}
		
		public virtual ReportSchema setMargin(RSMargin margin)
		{
			int present;
			if ((margin == null))
			{
				present = 0;
			}
			else
			{
				present = 1;
			}
			schema.runtime.err.SchemaException.ensure((present != 0));
			return new ReportSchema(this.pageSize, margin, this.content, this.headers, this.entityParams, this.seed, this.defHTabSize, this.valueParams);
		}
		
		/// <summary>
		/// Same pattern as setPageSize: the content is checked for null and a new instance is built
		/// around it, with the other seven parts shared.
		/// </summary>
		public virtual ReportSchema setContent(RSContent content)
		{
			int present;
			if ((content == null))
			{
				present = 0;
			}
			else
			{
				present = 1;
			}
			schema.runtime.err.SchemaException.ensure((present != 0));
			return new ReportSchema(this.pageSize, this.margin, content, this.headers, this.entityParams, this.seed, this.defHTabSize, this.valueParams);
		}
		
		public virtual ReportSchema setHeaders(RSReportHeaders headers)
		{
			int present;
			if ((headers == null))
			{
				present = 0;
			}
			else
			{
				present = 1;
			}
			schema.runtime.err.SchemaException.ensure((present != 0));
			return new ReportSchema(this.pageSize, this.margin, this.content, headers, this.entityParams, this.seed, this.defHTabSize, this.valueParams);
		}
		
		public virtual ReportSchema setEntityParams(RSEntityParams entityParams)
		{
			int present;
			if ((entityParams == null))
			{
				present = 0;
			}
			else
			{
				present = 1;
			}
			schema.runtime.err.SchemaException.ensure((present != 0));
			return new ReportSchema(this.pageSize, this.margin, this.content, this.headers, entityParams, this.seed, this.defHTabSize, this.valueParams);
		}
		
		/// <summary>
		/// The seed must be non-null here, even though a builder can fill it with
		/// DEFAULT_SEED_VALUE by skipping it.
		/// </summary>
		public virtual ReportSchema setSeed(IdentGenSeed seed)
		{
			int present;
			if ((seed == null))
			{
				present = 0;
			}
			else
			{
				present = 1;
			}
			schema.runtime.err.SchemaException.ensure((present != 0));
			return new ReportSchema(this.pageSize, this.margin, this.content, this.headers, this.entityParams, seed, this.defHTabSize, this.valueParams);
		}
		
		public virtual ReportSchema setDefHTabSize(genrap.fileformatold.types.@base.Length defHTabSize)
		{
			int present;
			if ((defHTabSize == null))
			{
				present = 0;
			}
			else
			{
				present = 1;
			}
			schema.runtime.err.SchemaException.ensure((present != 0));
			return new ReportSchema(this.pageSize, this.margin, this.content, this.headers, this.entityParams, this.seed, defHTabSize, this.valueParams);
		}
		
		public virtual ReportSchema setValueParams(genrap.fileformatold.types.query.RSQueryValueParams valueParams)
		{
			int present;
			if ((valueParams == null))
			{
				present = 0;
			}
			else
			{
				present = 1;
			}
			schema.runtime.err.SchemaException.ensure((present != 0));
			return new ReportSchema(this.pageSize, this.margin, this.content, this.headers, this.entityParams, this.seed, this.defHTabSize, valueParams);
		}
		
		/// <summary>
		/// Null, or any object that is not a ReportSchema, makes the is test fail and gives false.
		/// Every other object is decided by eq.
		/// </summary>
		public override bool Equals(object obj)
		{
			int result;
			if (((!(obj is ReportSchema)) || (!this.eq((ReportSchema)obj))))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return (result != 0);
		}
		
		/// <summary>
		/// Returns false for null and true at once for the same reference. Only otherwise are the
		/// parts compared.
		/// </summary>
		public virtual bool eq(ReportSchema obj)
		{
			if ((obj == null))
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			int result;
			// The || chain stops at the first unequal part, in field order. Once one part differs,
			// the eq methods of the later parts are not called.
			if (((((((((!eqPageSize(this, obj)) || (!eqMargin(this, obj))) || (!eqContent(this, obj))) || (!eqHeaders(this, obj))) || (!eqEntityParams(this, obj))) || (!eqSeed(this, obj))) || (!eqDefHTabSize(this, obj))) || (!eqValueParams(this, obj))))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return (result != 0);
		}
		
		/// <summary>
		/// Null-safe comparison used in the same form by all eight helpers. Two nulls count as
		/// equal and one null as unequal; otherwise the part's own eq decides. Since instances
		/// never hold null parts, only that last branch is reached for two ReportSchema objects.
		/// </summary>
		private static bool eqPageSize(ReportSchema o1, ReportSchema o2)
		{
			PageDim first = o1.getPageSize();
			PageDim second = o2.getPageSize();
			int result;
			if ((first == null))
			{
				if ((second != null))
				{
					result = 0;
				}
				else
				{
					result = 1;
				}
			}
			else if (((second == null) || (!first.eq(second))))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return (result != 0);
		}
		
		private static bool eqMargin(ReportSchema o1, ReportSchema o2)
		{
			RSMargin first = o1.getMargin();
			RSMargin second = o2.getMargin();
			int result;
			if ((first == null))
			{
				if ((second != null))
				{
					result = 0;
				}
				else
				{
					result = 1;
				}
			}
			else if (((second == null) || (!first.eq(second))))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return (result != 0);
		}
		
		private static bool eqContent(ReportSchema o1, ReportSchema o2)
		{
			RSContent first = o1.getContent();
			RSContent second = o2.getContent();
			int result;
			if ((first == null))
			{
				if ((second != null))
				{
					result = 0;
				}
				else
				{
					result = 1;
				}
			}
			else if (((second == null) || (!first.eq(second))))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return (result != 0);
		}
		
		private static bool eqHeaders(ReportSchema o1, ReportSchema o2)
		{
			RSReportHeaders first = o1.getHeaders();
			RSReportHeaders second = o2.getHeaders();
			int result;
			if ((first == null))
			{
				if ((second != null))
				{
					result = 0;
				}
				else
				{
					result = 1;
				}
			}
			else if (((second == null) || (!first.eq(second))))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return (result != 0);
		}
		
		private static bool eqEntityParams(ReportSchema o1, ReportSchema o2)
		{
			RSEntityParams first = o1.getEntityParams();
			RSEntityParams second = o2.getEntityParams();
			int result;
			if ((first == null))
			{
				if ((second != null))
				{
					result = 0;
				}
				else
				{
					result = 1;
				}
			}
			else if (((second == null) || (!first.eq(second))))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return (result != 0);
		}
		
		private static bool eqSeed(ReportSchema o1, ReportSchema o2)
		{
			IdentGenSeed first = o1.getSeed();
			IdentGenSeed second = o2.getSeed();
			int result;
			if ((first == null))
			{
				if ((second != null))
				{
					result = 0;
				}
				else
				{
					result = 1;
				}
			}
			else if (((second == null) || (!first.eq(second))))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return (result != 0);
		}
		
		private static bool eqDefHTabSize(ReportSchema o1, ReportSchema o2)
		{
			genrap.fileformatold.types.@base.Length first = o1.getDefHTabSize();
			genrap.fileformatold.types.@base.Length second = o2.getDefHTabSize();
			int result;
			if ((first == null))
			{
				if ((second != null))
				{
					result = 0;
				}
				else
				{
					result = 1;
				}
			}
			else if (((second == null) || (!first.eq(second))))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return (result != 0);
		}
		
		private static bool eqValueParams(ReportSchema o1, ReportSchema o2)
		{
			genrap.fileformatold.types.query.RSQueryValueParams first = o1.getValueParams();
			genrap.fileformatold.types.query.RSQueryValueParams second = o2.getValueParams();
			int result;
			if ((first == null))
			{
				if ((second != null))
				{
					result = 0;
				}
				else
				{
					result = 1;
				}
			}
			else if (((second == null) || (!first.eq(second))))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return (result != 0);
		}
		
		/// <summary>
		/// Produces text of the form {pageSize=..., margin=..., ..., valueParams=...}. Each part is
		/// written by the buffer's append for that object, in field order.
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("{");
			buffer.append("pageSize=");
			buffer.append(this.getPageSize());
			buffer.append(", ");
			buffer.append("margin=");
			buffer.append(this.getMargin());
			buffer.append(", ");
			buffer.append("content=");
			buffer.append(this.getContent());
			buffer.append(", ");
			buffer.append("headers=");
			buffer.append(this.getHeaders());
			buffer.append(", ");
			buffer.append("entityParams=");
			buffer.append(this.getEntityParams());
			buffer.append(", ");
			buffer.append("seed=");
			buffer.append(this.getSeed());
			buffer.append(", ");
			buffer.append("defHTabSize=");
			buffer.append(this.getDefHTabSize());
			buffer.append(", ");
			buffer.append("valueParams=");
			buffer.append(this.getValueParams());
			buffer.append("}");
			return buffer.ToString();
		}
		
		/// <summary>
		/// Computed on the first call and cached in hash, so later calls return the stored value.
		/// Each part's hash has its own constant added before it is XORed in, so the same value in
		/// two different slots contributes different bits. No null checks are needed because parts
		/// are never null.
		/// </summary>
		public override int GetHashCode()
		{
			if ((this.hash == 0))
			{
				int code = TYPE_HASH;
				code = (code ^ (this.pageSize.GetHashCode() + -639955840));
				code = (code ^ (this.margin.GetHashCode() + 1889193726));
				code = (code ^ (this.content.GetHashCode() + -1452141271));
				code = (code ^ (this.headers.GetHashCode() + -1608363978));
				code = (code ^ (this.entityParams.GetHashCode() + -2096881511));
				code = (code ^ (this.seed.GetHashCode() + -605672511));
				code = (code ^ (this.defHTabSize.GetHashCode() + -1115607165));
				code = (code ^ (this.valueParams.GetHashCode() + -2031687929));
				// A zero result would look like "not computed" and be recomputed on every call, so
				// it is replaced by TYPE_HASH.
				this.hash = ((code != 0)?code:TYPE_HASH);
			}
			return this.hash;
		}
		
		/// <summary>
		/// Gives the runtime read access to the parts through FieldTraverser. It uses the same
		/// index order as Constr.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldTraverser(this));
		}
		
		/// <summary>
		/// Starts a fresh builder; each call returns independent state.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		/// <summary>
		/// Builder state for one ReportSchema. The runtime gets a FieldConstr through asUntyped and
		/// fills fields 0 to 7 in order. done closes the sequence, and dispose then builds the
		/// object through create, so the null checks run again there.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to hand out. Field next - 1 is the one whose sub-builder may
			/// still be open.
			/// </summary>
			private int next;
			/// <summary>
			/// Set by done. dispose refuses to run before it is set, and done refuses to run once
			/// it is set.
			/// </summary>
			private bool isDone;
			/// <summary>
			/// Sub-builder of a field being filled. It is set to null once its value has moved into
			/// pageSizeVal, and the same holds for the other seven pairs below.
			/// </summary>
			private PageDim.Constr pageSizeConstrOrNull;
			private RSMargin.Constr marginConstrOrNull;
			private RSContent.Constr contentConstrOrNull;
			private RSReportHeaders.Constr headersConstrOrNull;
			private RSEntityParams.Constr entityParamsConstrOrNull;
			private IdentGenSeed.Constr seedConstrOrNull;
			private genrap.fileformatold.types.@base.Length.Constr defHTabSizeConstrOrNull;
			private genrap.fileformatold.types.query.RSQueryValueParams.Constr valueParamsConstrOrNull;
			/// <summary>
			/// Finished part values that dispose passes to create. seedVal may come from
			/// DEFAULT_SEED_VALUE instead of a sub-builder.
			/// </summary>
			private PageDim pageSizeVal;
			private RSMargin marginVal;
			private RSContent contentVal;
			private RSReportHeaders headersVal;
			private RSEntityParams entityParamsVal;
			private IdentGenSeed seedVal;
			private genrap.fileformatold.types.@base.Length defHTabSizeVal;
			private genrap.fileformatold.types.query.RSQueryValueParams valueParamsVal;
			
			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.pageSizeConstrOrNull = null;
				this.marginConstrOrNull = null;
				this.contentConstrOrNull = null;
				this.headersConstrOrNull = null;
				this.entityParamsConstrOrNull = null;
				this.seedConstrOrNull = null;
				this.defHTabSizeConstrOrNull = null;
				this.valueParamsConstrOrNull = null;
			}
			
			/// <summary>
			/// Each call wraps a new FieldConstr, but all of them share this Constr's counter and
			/// values. Using two wrappers therefore advances one and the same sequence.
			/// </summary>
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}
			
			/// <summary>
			/// Throws unless done has been called. The collected values are not cleared, so a
			/// second call builds another instance from the same parts.
			/// </summary>
			public virtual ReportSchema dispose()
			{
				schema.runtime.err.SchemaException.ensure(this.isDone);
				return ReportSchema.create(this.pageSizeVal, this.marginVal, this.contentVal, this.headersVal, this.entityParamsVal, this.seedVal, this.defHTabSizeVal, this.valueParamsVal);
			}
			
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			
			/// <summary>
			/// Walks the fields of Constr in strict order. Each nextFieldConstr or skip call first
			/// closes the field opened by the previous call, then advances next by one.
			/// </summary>
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.InnerAttribute()]
			public class FieldConstr : StructConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				private Constr constr;
				
				/// <summary>
				/// Turns the sub-builder of field next - 1 into its value. For example, after the
				/// call that opened field 2, next is 3, so this stores contentVal from the content
				/// sub-builder and clears contentConstrOrNull.
				/// </summary>
				private void disposePrevious()
				{
					int previous = (this.constr.next - 1);
					switch (previous)
					{
						// When next is still 0, no field has been opened and there is nothing to
						// close.
						case -1:
						{
							break;
						}
						
						case 0:
						{
							int present;
							if ((this.constr.pageSizeConstrOrNull == null))
							{
								present = 0;
							}
							else
							{
								present = 1;
							}
							// A missing sub-builder means the field was never opened or was
							// already closed, and the call is rejected. This happens, for example,
							// when nextFieldConstr is called again after done has closed field 7.
							schema.runtime.err.SchemaException.ensure((present != 0));
							this.constr.pageSizeVal = this.constr.pageSizeConstrOrNull.dispose();
							this.constr.pageSizeConstrOrNull = null;
							break;
						}
						
						case 1:
						{
							int present;
							if ((this.constr.marginConstrOrNull == null))
							{
								present = 0;
							}
							else
							{
								present = 1;
							}
							schema.runtime.err.SchemaException.ensure((present != 0));
							this.constr.marginVal = this.constr.marginConstrOrNull.dispose();
							this.constr.marginConstrOrNull = null;
							break;
						}
						
						case 2:
						{
							int present;
							if ((this.constr.contentConstrOrNull == null))
							{
								present = 0;
							}
							else
							{
								present = 1;
							}
							schema.runtime.err.SchemaException.ensure((present != 0));
							this.constr.contentVal = this.constr.contentConstrOrNull.dispose();
							this.constr.contentConstrOrNull = null;
							break;
						}
						
						case 3:
						{
							int present;
							if ((this.constr.headersConstrOrNull == null))
							{
								present = 0;
							}
							else
							{
								present = 1;
							}
							schema.runtime.err.SchemaException.ensure((present != 0));
							this.constr.headersVal = this.constr.headersConstrOrNull.dispose();
							this.constr.headersConstrOrNull = null;
							break;
						}
						
						case 4:
						{
							int present;
							if ((this.constr.entityParamsConstrOrNull == null))
							{
								present = 0;
							}
							else
							{
								present = 1;
							}
							schema.runtime.err.SchemaException.ensure((present != 0));
							this.constr.entityParamsVal = this.constr.entityParamsConstrOrNull.dispose();
							this.constr.entityParamsConstrOrNull = null;
							break;
						}
						
						// The seed is the one field that may legitimately lack a sub-builder.
						// skipNextDefField fills seedVal directly, and in that case there is
						// nothing to close.
						case 5:
						{
							if ((this.constr.seedConstrOrNull != null))
							{
								this.constr.seedVal = this.constr.seedConstrOrNull.dispose();
								this.constr.seedConstrOrNull = null;
							}
							break;
						}
						
						case 6:
						{
							int present;
							if ((this.constr.defHTabSizeConstrOrNull == null))
							{
								present = 0;
							}
							else
							{
								present = 1;
							}
							schema.runtime.err.SchemaException.ensure((present != 0));
							this.constr.defHTabSizeVal = this.constr.defHTabSizeConstrOrNull.dispose();
							this.constr.defHTabSizeConstrOrNull = null;
							break;
						}
						
						case 7:
						{
							int present;
							if ((this.constr.valueParamsConstrOrNull == null))
							{
								present = 0;
							}
							else
							{
								present = 1;
							}
							schema.runtime.err.SchemaException.ensure((present != 0));
							this.constr.valueParamsVal = this.constr.valueParamsConstrOrNull.dispose();
							this.constr.valueParamsConstrOrNull = null;
							break;
						}
						
						// Reached once next has been pushed past 8, for instance by an earlier
						// rejected call that had already advanced the counter.
						default:
						{
							throw schema.runtime.err.SchemaException.err();
						}
					}
				}
				
				/// <summary>
				/// Closes the previous field, then opens a sub-builder for field next and returns
				/// it in untyped form. The caller fills it before the next call. Index 8 or higher
				/// throws, after next has already been increased.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					// Post-increment means index takes the old value. The first call therefore
					// opens field 0 and leaves next at 1.
					int index = this.constr.next++;
					switch (index)
					{
						
						case 0:  
						{
							this.constr.pageSizeConstrOrNull = PageDim.constructor();
							return this.constr.pageSizeConstrOrNull.asUntyped();
						}
						
						case 1:  
						{
							this.constr.marginConstrOrNull = RSMargin.constructor();
							return this.constr.marginConstrOrNull.asUntyped();
						}
						
						case 2:  
						{
							this.constr.contentConstrOrNull = RSContent.constructor();
							return this.constr.contentConstrOrNull.asUntyped();
						}
						
						case 3:  
						{
							this.constr.headersConstrOrNull = RSReportHeaders.constructor();
							return this.constr.headersConstrOrNull.asUntyped();
						}
						
						case 4:  
						{
							this.constr.entityParamsConstrOrNull = RSEntityParams.constructor();
							return this.constr.entityParamsConstrOrNull.asUntyped();
						}
						
						case 5:  
						{
							this.constr.seedConstrOrNull = IdentGenSeed.constructor();
							return this.constr.seedConstrOrNull.asUntyped();
						}
						
						case 6:  
						{
							this.constr.defHTabSizeConstrOrNull = genrap.fileformatold.types.@base.Length.constructor();
							return this.constr.defHTabSizeConstrOrNull.asUntyped();
						}
						
						case 7:  
						{
							this.constr.valueParamsConstrOrNull = genrap.fileformatold.types.query.RSQueryValueParams.constructor();
							return this.constr.valueParamsConstrOrNull.asUntyped();
						}
						
						default:  
						{
							throw schema.runtime.err.SchemaException.err();
						}
						
					}
					
				}
				
				/// <summary>
				/// No field of this type is optional. After closing the previous field and
				/// advancing next, this always throws.
				/// </summary>
				public virtual void skipNextOptField()
				{
					this.disposePrevious();
					this.constr.next++;
					throw schema.runtime.err.SchemaException.err();
				}
				
				/// <summary>
				/// Only index 5, the seed, has a default. Skipping it opens no sub-builder and
				/// stores DEFAULT_SEED_VALUE. Skipping any other index throws, with next already
				/// advanced.
				/// </summary>
				public virtual void skipNextDefField()
				{
					this.disposePrevious();
					int index = this.constr.next++;
					switch (index)
					{
						
						case 5:  
						{
							break;
						}
						
						default:  
						{
							throw schema.runtime.err.SchemaException.err();
						}
						
					}
					// Reached only for index 5, and replaces whatever seedVal held before.
					this.constr.seedVal = ReportSchema.DEFAULT_SEED_VALUE;
				}
				
				/// <summary>
				/// Ends the sequence. It throws if it has already been called, or if the number of
				/// fields handed out or skipped is anything but eight. Otherwise it closes the last
				/// field and marks the builder done.
				/// </summary>
				public virtual void done()
				{
					int notDone;
					if ((this.constr.isDone == false))
					{
						notDone = 1;
					}
					else
					{
						notDone = 0;
					}
					schema.runtime.err.SchemaException.ensure((notDone != 0));
					int allFields;
					// For example, eight nextFieldConstr calls, or seven of them plus one
					// skipNextDefField for the seed, leave next at 8.
					if ((this.constr.next == 8))
					{
						allFields = 1;
					}
					else
					{
						allFields = 0;
					}
					schema.runtime.err.SchemaException.ensure((allFields != 0));
					// Runs after the count check, so previous is 7 and valueParamsVal is filled
					// before dispose reads it.
					this.disposePrevious();
					this.constr.isDone = true;
				}
				
				/// <summary>
				/// Keeps the shared Constr whose state every call on this wrapper reads and writes.
				/// </summary>
				public FieldConstr(Constr constr)
				{
					this.constr = constr;
					if ((constr == null))
					{
						com.ms.vjsharp.lang.ObjectImpl.getClass(constr);
					}
				}
				
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
		
		/// <summary>
		/// Read-only view of one ReportSchema that the runtime uses to walk its parts by index.
		/// </summary>
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[com.ms.vjsharp.cor.InnerAttribute()]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		public class FieldTraverser : StructTraverser
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private ReportSchema report;
			
			/// <summary>
			/// Maps indices 0 to 7 to the parts in field order and returns each part's own
			/// traverser.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
					{
						return this.report.getPageSize().traverser();
					}
					
					case 1:
					{
						return this.report.getMargin().traverser();
					}
					
					case 2:
					{
						return this.report.getContent().traverser();
					}
					
					case 3:
					{
						return this.report.getHeaders().traverser();
					}
					
					case 4:
					{
						return this.report.getEntityParams().traverser();
					}
					
					case 5:
					{
						return this.report.getSeed().traverser();
					}
					
					case 6:
					{
						return this.report.getDefHTabSize().traverser();
					}
					
					case 7:
					{
						return this.report.getValueParams().traverser();
					}
					
					// Any index outside 0 to 7 throws rather than returning null.
					default:
					{
						throw schema.runtime.err.SchemaException.err();
					}
					
				}
				
			}
			
			/// <summary>
			/// Reports whether a field holds its default value. Only index 5 has one, and it counts
			/// when the stored seed equals DEFAULT_SEED_VALUE under eq. Every other index,
			/// including out-of-range ones, returns false instead of throwing as tryGetField does.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				if ((fieldIndex == 5))
				{
				    bool isDefaultSeed;
				    if (ReportSchema.DEFAULT_SEED_VALUE == null) {
				        isDefaultSeed = this.report.getSeed() == null;
				    } else {
				        isDefaultSeed = this.report.getSeed() != null && ReportSchema.DEFAULT_SEED_VALUE.eq(this.report.getSeed());
				    }
				    return isDefaultSeed;
				}
				return false;
			}
			
			/// <summary>
			/// Stores the ReportSchema whose parts tryGetField and isDefault read.
			/// </summary>
			public FieldTraverser(ReportSchema report)
			{
				this.report = report;
				if ((report == null))
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass(report);
				}
			}
			
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
