/*
 * Represents legacy clipboard contents as a tagged union. An integer tag (0 empty, 1 content, 2
 * entityPart, 3 value, 4 unknownVariant) is paired with an optional payload object. Instances come
 * only from the static create and mk factories: payload variants reject a null value, while empty
 * and unknownVariant reuse shared instances. Callers test with the isX methods and then extract
 * with asX, which fails through SchemaException unless the tag matches. The nested Constr and
 * VariantBuilder let the schema runtime assemble an instance by variant name, and Traverser
 * reports the chosen variant name and the payload's traverser.
 */
using System;
using genrap.fileformat.types.clipboard;
namespace genrap.fileformat.types.clipboard
{
	/// <summary>
	/// Class <c>RSClipboard</c> holds one variant of clipboard contents <br/>
	/// Variants:  <br/>
	/// - <c>empty</c> Nothing in clipboard  <br/>
	/// - <c>content</c> Copied content  <br/>
	/// - <c>entityPart</c> Copied entity part  <br/>
	/// - <c>value</c> Copied value  <br/>
	/// </summary>
	public class RSClipboard : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSClipboard));
		public const string TYPE_NAME = "RSClipboard";
		const int TYPE_HASH = -48305067;
		/// <summary>
		/// Lazily cached hash; 0 means not yet computed, which is why GetHashCode never stores 0.
		/// </summary>
		int hash;
		/// <summary>
		/// Returned by every createEmpty call, so empty clipboards share one reference and eq
		/// returns early on them.
		/// </summary>
		static readonly RSClipboard CONST_EMPTY = new RSClipboard(0);
		static readonly RSClipboard CONST_UNKNOWNVARIANT = new RSClipboard(4);


		/// <summary>
		/// Tag codes 0 to 4 must agree with the isX tests and with the chosen codes in Constr;
		/// renumbering one place means renumbering all of them.
		/// </summary>
		readonly int variant;
		/// <summary>
		/// Null only for the empty and unknownVariant tags; the two-argument constructor enforces a
		/// non-null payload for the others.
		/// </summary>
		readonly Object value;

		private RSClipboard(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		private RSClipboard(int variant, Object value)
		{
			this.hash = 0;
			// Test if value is null
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;

			this.value = value;
		}

		public static RSClipboard createEmpty()
		{
			return CONST_EMPTY;
		}

		public static RSClipboard createContent(ContentClipboardExt value)
		{
			return new RSClipboard(1, (Object)value);
		}

		public static RSClipboard createEntityPart(EntityPart value)
		{
			return new RSClipboard(2, (Object)value);
		}

		public static RSClipboard createValue(ValueClipboardExt value)
		{
			return new RSClipboard(3, (Object)value);
		}

		public static RSClipboard createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}

		/// <summary>
		/// Builds the content extension first and wraps it as tag 1; propertiesOrNull and
		/// titleOrNull are passed through unchanged.
		/// </summary>
		public static RSClipboard mkContent(ClipboardDataContext context, genrap.fileformat.types.document.RSContent content, ReportProperties propertiesOrNull, bool cutPar, string titleOrNull)
		{
			return createContent(ContentClipboardExt.create(context, content, propertiesOrNull, cutPar, titleOrNull));
		}

		public static RSClipboard mkValue(ValueTail tail)
		{
			return createValue(ValueClipboardExt.create(tail));
		}

		public virtual bool isEmpty()
		{
			return this.variant == 0;
		}

		public virtual bool isContent()
		{
			return this.variant == 1;
		}

		/// <summary>
		/// Fails through SchemaException on any other tag, so callers check isContent first.
		/// </summary>
		public virtual ContentClipboardExt asContent()
		{
			schema.runtime.err.SchemaException.ensure(this.isContent());
			return (ContentClipboardExt)this.value;
		}

		public virtual bool isEntityPart()
		{
			return this.variant == 2;
		}

		public virtual EntityPart asEntityPart()
		{
			schema.runtime.err.SchemaException.ensure(this.isEntityPart());
			return (EntityPart)this.value;
		}

		public virtual bool isValue()
		{
			return this.variant == 3;
		}

		public virtual ValueClipboardExt asValue()
		{
			schema.runtime.err.SchemaException.ensure(this.isValue());
			return (ValueClipboardExt)this.value;
		}

		public virtual bool isUnknownVariant()
		{
			return this.variant == 4;
		}

		/// <summary>
		/// Only confirms that the tag is one of the five known codes; any other code raises an
		/// error carrying this object.
		/// </summary>
		public virtual void match()
		{
			if (this.isEmpty())
				return;
			if (this.isContent())
				return;
			if (this.isEntityPart())
				return;
			if (this.isValue())
				return;
			if (this.isUnknownVariant())
				return;
			throw ocean.common.Err.errM((Object)this);
		}

		/// <summary>
		/// Like match, but for payload tags it also runs the asX accessor, which re-checks the tag
		/// before casting the value.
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
			if (this.isEntityPart())
			{
				this.asEntityPart();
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
			if (this.isEntityPart())
				return "entityPart(" + (Object)this.asEntityPart() + ")";
			if (this.isValue())
				return "value(" + (Object)this.asValue() + ")";
			if (this.isUnknownVariant())
				return "unknownVariant";
			throw schema.runtime.err.SchemaException.err();
		}

		public virtual bool eq(RSClipboard obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == (Object)obj)
			{
				return true;
			}
			// Equal when tags match and payloads are both null or equal by their own Equals. For
			// example, two createContent calls with equal extensions compare equal although they
			// are distinct objects.
			return this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
		}

		public override bool Equals(Object obj)
		{
			return obj is RSClipboard && this.eq((RSClipboard)obj);
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Example: tag 1 gives 1*(1-79)+1601 = 1523, which is then XORed with the payload
				// hash; tag 0 gives 1601, which is XORed with TYPE_HASH because there is no
				// payload.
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

				// A computed 0 is replaced by TYPE_HASH so the cache check above does not
				// recompute on every call.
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

		public static RSClipboard.Constr constructor()
		{
			return new RSClipboard.Constr();
		}


		/////Constructor
		public class Constr
		{
			ContentClipboardExt.Constr contentConstr;
			EntityPart.Constr entityPartConstr;
			ValueClipboardExt.Constr valueConstr;
			/// <summary>
			/// Stays -1 until a variant name is accepted; any second naming attempt fails the
			/// builder's ensure.
			/// </summary>
			int chosen;
			RSClipboard resultOrNull;

			public Constr()
			{
				this.contentConstr = null;
				this.entityPartConstr = null;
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
			/// Valid only after VariantBuilder.done has stored a result; calling it earlier fails
			/// the ensure.
			/// </summary>
			public virtual RSClipboard dispose()
			{
				schema.runtime.err.SchemaException.ensure(this.resultOrNull != null);
				return this.resultOrNull;
			}

			public class VariantBuilder : schema.runtime.accessors.constructors.VariantConstr
			{
				RSClipboard.Constr owner;

				/// <summary>
				/// For payload variants: records the tag and returns the nested constructor, which
				/// the caller must fill in before calling done.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(System.String variantName)
				{
					schema.runtime.err.SchemaException.ensure(this.owner.chosen == -1);
					if (variantName == "content")
					{
						this.owner.chosen = 1;
						this.owner.contentConstr = ContentClipboardExt.constructor();
						return this.owner.contentConstr.asUntyped();
					}
					if (variantName == "entityPart")
					{
						this.owner.chosen = 2;
						this.owner.entityPartConstr = EntityPart.constructor();
						return this.owner.entityPartConstr.asUntyped();
					}
					if (variantName == "value")
					{
						this.owner.chosen = 3;
						this.owner.valueConstr = ValueClipboardExt.constructor();
						return this.owner.valueConstr.asUntyped();
					}
					throw schema.runtime.err.SchemaException.err();
				}

				/// <summary>
				/// For the payload-free variants empty and unknownVariant; only one call to this
				/// method or typedVariantConstr can succeed per Constr.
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
						this.owner.chosen = 4;
						return;
					}
					throw schema.runtime.err.SchemaException.err();
				}

				/// <summary>
				/// Runs once per Constr. For payload tags it disposes the nested constructor, so
				/// that constructor must already be complete. If no variant was named, chosen is
				/// still -1 and the default case throws.
				/// </summary>
				public virtual void done()
				{
					schema.runtime.err.SchemaException.ensure(this.owner.resultOrNull == null);
					switch (this.owner.chosen)
					{
						case 0:
							this.owner.resultOrNull = RSClipboard.createEmpty();
							return;
						case 1:
							this.owner.resultOrNull = RSClipboard.createContent(this.owner.contentConstr.dispose());
							return;
						case 2:
							this.owner.resultOrNull = RSClipboard.createEntityPart(this.owner.entityPartConstr.dispose());
							return;
						case 3:
							this.owner.resultOrNull = RSClipboard.createValue(this.owner.valueConstr.dispose());
							return;
						case 4:
							this.owner.resultOrNull = RSClipboard.createUnknownVariant();
							return;
						default:
							throw schema.runtime.err.SchemaException.err();
					}
				}

				public VariantBuilder(RSClipboard.Constr owner)
				{
					this.owner = owner;
				}
			}

		}// End of constructor

		public class Traverser : schema.runtime.accessors.traversers.VariantTraverser
		{
			RSClipboard clipboard;

			/// <summary>
			/// Returns null for the payload-free variants, otherwise the payload's own traverser.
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
				if (this.clipboard.isEntityPart())
				{
					return this.clipboard.asEntityPart().traverser();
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
				if (this.clipboard.isEntityPart())
				{
					return "entityPart";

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

			public Traverser(RSClipboard clipboard)
			{
				this.clipboard = clipboard;
			}
		}

	}//End of Class

}//End of namespace
