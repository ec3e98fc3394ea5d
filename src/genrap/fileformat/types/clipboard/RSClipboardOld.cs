/*
 * Represents older clipboard contents as a tagged union of seven variants. The integer tags are 0
 * empty, 1 content, 2 cutPar, 3 entity, 4 attribute, 5 value and 6 unknownVariant, and each
 * non-empty known tag carries a payload of its own type. Static create factories wrap a payload
 * under a fixed tag, and the mk helpers first build the payload from its parts. Empty and
 * unknownVariant come back as shared instances. Readers pair an isX test with the matching asX
 * cast. Constr and VariantBuilder let the schema runtime rebuild an instance from a variant name
 * plus a nested payload constructor, and Traverser walks it in the other direction.
 */
using System;
using genrap.fileformat.types.clipboard;
namespace genrap.fileformat.types.clipboard
{
	/// <summary>
	/// Class <c>RSClipboardOld</c> holds one variant of legacy clipboard contents <br/>
	/// Variants:  <br/>
	/// - <c>empty</c> Nothing in clipboard  <br/>
	/// - <c>content</c> Copied content  <br/>
	/// - <c>cutpar</c> Cut paragraph  <br/>
	/// - <c>entity</c> Copied entity  <br/>
	/// - <c>attribute</c> Copied attribute  <br/>
	/// - <c>value</c> Copied value  <br/>
	/// </summary>
	public class RSClipboardOld : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSClipboardOld));
		public const string TYPE_NAME = "RSClipboardOld";
		const int TYPE_HASH = -242127470;
		/// <summary>
		/// Cached hash, computed on first GetHashCode call; 0 marks it as not yet computed.
		/// </summary>
		int hash;
		static readonly RSClipboardOld CONST_EMPTY = new RSClipboardOld(0);
		/// <summary>
		/// Shared instance for tag 6, returned by createUnknownVariant instead of allocating each
		/// time.
		/// </summary>
		static readonly RSClipboardOld CONST_UNKNOWNVARIANT = new RSClipboardOld(6);
		/// <summary>
		/// Tag codes 0 to 6; the isX methods, the Constr chosen values and the done switch all rely
		/// on this same numbering.
		/// </summary>
		readonly int variant;
		/// <summary>
		/// Holds the payload for tags 1 to 5 and null for tags 0 and 6; its runtime type depends on
		/// the tag.
		/// </summary>
		readonly Object value;

		private RSClipboardOld(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Used by every payload factory; the ensure rejects a null payload before the tag is
		/// stored.
		/// </summary>
		private RSClipboardOld(int variant, Object value)
		{
			this.hash = 0;
			// Test if value is null
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;

			this.value = value;
		}

		public static RSClipboardOld createEmpty()
		{
			return CONST_EMPTY;
		}

		public static RSClipboardOld createContent(ContentClipboard value)
		{
			return new RSClipboardOld(1, (Object)value);
		}

		public static RSClipboardOld createCutPar(CutParClipboard value)
		{
			return new RSClipboardOld(2, (Object)value);
		}

		public static RSClipboardOld createEntity(genrap.fileformat.types.expr.EntityRef value)
		{
			return new RSClipboardOld(3, (Object)value);
		}

		public static RSClipboardOld createAttribute(AttributeClipboard value)
		{
			return new RSClipboardOld(4, (Object)value);
		}

		/// <summary>
		/// Unlike the newer clipboard, the value variant stores a DataType directly rather than a
		/// wrapper.
		/// </summary>
		public static RSClipboardOld createValue(genrap.fileformat.types.datatypes.DataType value)
		{
			return new RSClipboardOld(5, (Object)value);
		}

		public static RSClipboardOld createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}

		/// <summary>
		/// mkContent and mkCutPar take the same context and content, but they build different
		/// payload types and store them under tags 1 and 2 respectively.
		/// </summary>
		public static RSClipboardOld mkContent(ClipboardDataContextOld context, genrap.fileformat.types.document.RSContent content)
		{
			return RSClipboardOld.createContent(ContentClipboard.create(context, content));
		}

		public static RSClipboardOld mkCutPar(ClipboardDataContextOld context, genrap.fileformat.types.document.RSContent content)
		{
			return RSClipboardOld.createCutPar(CutParClipboard.create(context, content));
		}

		/// <summary>
		/// Pairs an entity reference with one of its attribute references in a single
		/// AttributeClipboard payload, stored under tag 4.
		/// </summary>
		public static RSClipboardOld mkAttribute(genrap.fileformat.types.expr.EntityRef entity, genrap.fileformat.types.expr.AttrRef attribute)
		{
			return RSClipboardOld.createAttribute(AttributeClipboard.create(entity, attribute));
		}

		public virtual bool isEmpty()
		{
			return this.variant == 0;
		}

		public virtual bool isContent()
		{
			return this.variant == 1;
		}

		public virtual ContentClipboard asContent()
		{
			schema.runtime.err.SchemaException.ensure(this.isContent());
			return (ContentClipboard)this.value;
		}

		public virtual bool isCutPar()
		{
			return this.variant == 2;
		}

		public virtual CutParClipboard asCutPar()
		{
			schema.runtime.err.SchemaException.ensure(this.isCutPar());
			return (CutParClipboard)this.value;
		}

		public virtual bool isEntity()
		{
			return this.variant == 3;
		}

		/// <summary>
		/// The cast relies on tag 3 having been built only through createEntity, so the payload is
		/// always an EntityRef.
		/// </summary>
		public virtual genrap.fileformat.types.expr.EntityRef asEntity()
		{
			schema.runtime.err.SchemaException.ensure(this.isEntity());
			return (genrap.fileformat.types.expr.EntityRef)this.value;
		}

		public virtual bool isAttribute()
		{
			return this.variant == 4;
		}

		public virtual AttributeClipboard asAttribute()
		{
			schema.runtime.err.SchemaException.ensure(this.isAttribute());
			return (AttributeClipboard)this.value;
		}

		public virtual bool isValue()
		{
			return this.variant == 5;
		}

		public virtual genrap.fileformat.types.datatypes.DataType asValue()
		{
			schema.runtime.err.SchemaException.ensure(this.isValue());
			return (genrap.fileformat.types.datatypes.DataType)this.value;
		}

		public virtual bool isUnknownVariant()
		{
			return this.variant == 6;
		}

		/// <summary>
		/// Checks the tags in order and returns at the first match. Only an out-of-range tag
		/// reaches the error, which carries this object for diagnosis.
		/// </summary>
		public virtual void match()
		{
			if (this.isEmpty())
				return;
			if (this.isContent())
				return;
			if (this.isCutPar())
				return;
			if (this.isEntity())
				return;
			if (this.isAttribute())
				return;
			if (this.isValue())
				return;
			if (this.isUnknownVariant())
				return;
			throw ocean.common.Err.errM((Object)this);
		}

		/// <summary>
		/// For each payload tag it calls the matching accessor, so a payload of the wrong runtime
		/// type would fail the cast here.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (this.isEmpty())
				return;
			if (this.isContent())
			{
				this.asContent();
				return;
			}
			if (this.isCutPar())
			{
				this.asCutPar();
				return;
			}
			if (this.isEntity())
			{
				this.asEntity();
				return;
			}
			if (this.isAttribute())
			{
				this.asAttribute();
				return;
			}
			if (this.isValue())
			{
				this.asValue();
				return;
			}
			if (this.isUnknownVariant())
			{
				return;
			}
			throw ocean.common.Err.errM((Object)this);
		}

		public override System.String ToString()
		{
			if (this.isEmpty())
				return "empty";
			if (this.isContent())
				return "content(" + (Object)this.asContent() + ")";
			if (this.isCutPar())
				return "cutPar(" + (Object)this.asCutPar() + ")";
			if (this.isEntity())
				return "entity(" + (Object)this.asEntity() + ")";
			if (this.isAttribute())
				return "attribute(" + (Object)this.asAttribute() + ")";
			if (this.isValue())
				return "value(" + (Object)this.asValue() + ")";
			if (this.isUnknownVariant())
				return "unknownVariant";
			// Reached only with a tag outside 0 to 6; since the constructors are private, that
			// needs an instance not built by these factories.
			throw schema.runtime.err.SchemaException.err();
		}

		public virtual bool eq(RSClipboardOld obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == (Object)obj)
			{
				return true;
			}
			// Tags are compared first, so payloads are never compared across variants. Two empty
			// values pass through the null branch and compare equal.
			return this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
		}

		public override bool Equals(Object obj)
		{
			return obj is RSClipboardOld && this.eq((RSClipboardOld)obj);
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Example: tag 6 gives 6*(6-79)+1601 = 1163, and tag 5 gives 5*(5-79)+1601 = 1231.
				// Each is XORed with the payload hash, or with TYPE_HASH when there is no payload.
				int result = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					int value = this.value is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)this.value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value);

					result ^= value;
				}
				else
				{
					result ^= TYPE_HASH;
				}

				// Storing TYPE_HASH in place of 0 keeps the zero check above meaning "uncomputed",
				// so the cached value is reused.
				this.hash = result != 0 ? result : TYPE_HASH; ;
			}
			return hash;
		}

		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			{
				return new schema.runtime.accessors.traversers.SchemaTraverser(new Traverser(this));
			}
		}

		public static RSClipboardOld.Constr constructor()
		{
			return new RSClipboardOld.Constr();
		}

		/// <summary>
		/// Rebuilds an RSClipboardOld in steps: a variant is named through VariantBuilder, its
		/// payload is filled in through the nested constructor, then done is called and dispose
		/// returns the result.
		/// </summary>
		public class Constr
		{
			ContentClipboard.Constr contentConstr;
			CutParClipboard.Constr cutParConstr;
			genrap.fileformat.types.expr.EntityRef.Constr entityConstr;
			AttributeClipboard.Constr attributeConstr;
			genrap.fileformat.types.datatypes.DataType.Constr valueConstr;
			/// <summary>
			/// -1 means no variant named yet; 0 to 6 mirror the tag codes, so done can map the
			/// choice straight to a factory.
			/// </summary>
			int chosen;
			/// <summary>
			/// Set exactly once by done; dispose refuses to return while it is still null.
			/// </summary>
			RSClipboardOld resultOrNull;
			public Constr()
			{
				this.contentConstr = null;
				this.cutParConstr = null;
				this.entityConstr = null;
				this.attributeConstr = null;
				this.valueConstr = null;
				this.chosen = -1;
				this.resultOrNull = null;
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				{
					return new schema.runtime.accessors.constructors.UntypedConstr(new VariantBuilder(this));
				}
			}

			/// <summary>
			/// Must follow VariantBuilder.done; otherwise the ensure fails.
			/// </summary>
			public virtual RSClipboardOld dispose()
			{
				schema.runtime.err.SchemaException.ensure(this.resultOrNull != null);
				return this.resultOrNull;
			}

			public class VariantBuilder : schema.runtime.accessors.constructors.VariantConstr
			{
				RSClipboardOld.Constr owner;

				/// <summary>
				/// Accepts exactly one of five payload variant names and resets the matching nested
				/// constructor. An unknown name, or a second call after any variant was chosen,
				/// throws.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(System.String variantName)
				{
					schema.runtime.err.SchemaException.ensure(this.owner.chosen == -1);
					if (variantName == "content")
					{
						this.owner.chosen = 1;
						this.owner.contentConstr = ContentClipboard.constructor();
						return this.owner.contentConstr.asUntyped();
					}
					if (variantName == "cutPar")
					{
						this.owner.chosen = 2;
						this.owner.cutParConstr = CutParClipboard.constructor();
						return this.owner.cutParConstr.asUntyped();
					}
					if (variantName == "entity")
					{
						this.owner.chosen = 3;
						this.owner.entityConstr = genrap.fileformat.types.expr.EntityRef.constructor();
						return this.owner.entityConstr.asUntyped();
					}
					if (variantName == "attribute")
					{
						this.owner.chosen = 4;
						this.owner.attributeConstr = AttributeClipboard.constructor();
						return this.owner.attributeConstr.asUntyped();
					}
					if (variantName == "value")
					{
						this.owner.chosen = 5;
						this.owner.valueConstr = genrap.fileformat.types.datatypes.DataType.constructor();
						return this.owner.valueConstr.asUntyped();
					}
					throw schema.runtime.err.SchemaException.err();
				}

				/// <summary>
				/// Handles the two names without a payload. Choosing either leaves every nested
				/// constructor null, which is fine because done does not touch them for tags 0 and
				/// 6.
				/// </summary>
				public virtual void untypedVariantConstr(System.String variantName)
				{
					schema.runtime.err.SchemaException.ensure(this.owner.chosen == -1);
					if (variantName == "empty")
					{
						this.owner.chosen = 0;
						return;
					}
					if (variantName == "unknownVariant")
					{
						this.owner.chosen = 6;
						return;
					}
					throw schema.runtime.err.SchemaException.err();
				}

				/// <summary>
				/// The ensure blocks a second done call. For tags 1 to 5 the nested constructor's
				/// dispose must succeed, so its payload has to be fully built first.
				/// </summary>
				public virtual void done()
				{
					schema.runtime.err.SchemaException.ensure(this.owner.resultOrNull == null);
					switch (this.owner.chosen)
					{
						case 0:
							this.owner.resultOrNull = RSClipboardOld.createEmpty();
							return;
						case 1:
							this.owner.resultOrNull = RSClipboardOld.createContent(this.owner.contentConstr.dispose());
							return;
						case 2:
							this.owner.resultOrNull = RSClipboardOld.createCutPar(this.owner.cutParConstr.dispose());
							return;
						case 3:
							this.owner.resultOrNull = RSClipboardOld.createEntity(this.owner.entityConstr.dispose());
							return;
						case 4:
							this.owner.resultOrNull = RSClipboardOld.createAttribute(this.owner.attributeConstr.dispose());
							return;
						case 5:
							this.owner.resultOrNull = RSClipboardOld.createValue(this.owner.valueConstr.dispose());
							return;
						case 6:
							this.owner.resultOrNull = RSClipboardOld.createUnknownVariant();
							return;
						default:
							throw schema.runtime.err.SchemaException.err();
					}
				}

				public VariantBuilder(RSClipboardOld.Constr owner)
				{
					this.owner = owner;
				}
			}

		}

		public class Traverser : schema.runtime.accessors.traversers.VariantTraverser
		{
			RSClipboardOld clipboard;

			/// <summary>
			/// Delegates to the payload's traverser for tags 1 to 5; empty and unknownVariant have
			/// nothing to traverse and yield null.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
			{
				if (this.clipboard.isEmpty())
				{
					return null;
				}
				if (this.clipboard.isContent())
				{
					return this.clipboard.asContent().traverser();
				}
				if (this.clipboard.isCutPar())
				{
					return this.clipboard.asCutPar().traverser();
				}
				if (this.clipboard.isEntity())
				{
					return this.clipboard.asEntity().traverser();
				}
				if (this.clipboard.isAttribute())
				{
					return this.clipboard.asAttribute().traverser();
				}
				if (this.clipboard.isValue())
				{
					return this.clipboard.asValue().traverser();
				}
				if (this.clipboard.isUnknownVariant())
				{
					return null;
				}
				throw schema.runtime.err.SchemaException.err();
			}

			/// <summary>
			/// The names returned here are the same strings VariantBuilder accepts, so a traversed
			/// instance can be rebuilt through Constr.
			/// </summary>
			public virtual System.String getVariantName()
			{
				if (this.clipboard.isEmpty())
				{
					return "empty";
				}
				if (this.clipboard.isContent())
				{
					return "content";
				}
				if (this.clipboard.isCutPar())
				{
					return "cutPar";
				}
				if (this.clipboard.isEntity())
				{
					return "entity";
				}
				if (this.clipboard.isAttribute())
				{
					return "attribute";
				}
				if (this.clipboard.isValue())
				{
					return "value";
				}
				if (this.clipboard.isUnknownVariant())
				{
					return "unknownVariant";
				}
				throw schema.runtime.err.SchemaException.err();
			}

			public Traverser(RSClipboardOld clipboard)
			{
				this.clipboard = clipboard;
			}
		}

	}// End of class
} // End of namespace
