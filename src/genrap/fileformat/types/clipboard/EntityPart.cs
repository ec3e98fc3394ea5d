/*
 * Holds one of three clipboard payloads (an entity, an attribute or a function) or a payload-less
 * unknown variant, and the variant number 0 to 3 decides which cast is valid. Values come from the
 * static create and mk factories, or step by step through Constr and its ConstrVariant.
 * ConstrVariant picks one variant by name, builds its payload with that payload's own constructor
 * and then wraps the result. Traverser reads a value back the same way, giving the variant name
 * and the payload's traverser. Equality and the cached hash depend only on the variant number and
 * the payload.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using ocean.common;
using genrap.fileformat.types.expr;
using System.ComponentModel;

namespace genrap.fileformat.types.clipboard
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityPart : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(EntityPart));

		public const string TYPE_NAME = "EntityPart";

		/// <summary>
		/// Mixed into the hash when there is no payload, and used in place of a computed hash of
		/// zero; GetHashCode repeats it as a literal.
		/// </summary>
		private const int TYPE_HASH = 510324374;

		/// <summary>
		/// Cached hash where 0 means not yet computed, so GetHashCode never stores 0.
		/// </summary>
		private int hash;

		/// <summary>
		/// A single shared instance for the unknown variant, since it carries no payload;
		/// createUnknownVariant returns it every time.
		/// </summary>
		private static readonly EntityPart CONST_UNKNOWNVARIANT = new EntityPart(3);

		/// <summary>
		/// 0 is entity, 1 is attr, 2 is fun and 3 is unknownVariant; the isX tests and asX casts
		/// rely on this numbering.
		/// </summary>
		private readonly int variant;

		/// <summary>
		/// Payload whose type matches variant; it is null only for the unknown variant.
		/// </summary>
		private readonly Object value;

		private EntityPart(int variant)
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}

		private EntityPart(int variant, Object value)
		{
			hash = 0;
			// Variants that carry a payload refuse null, so a null value marks the unknown variant
			// alone.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static EntityPart createEntity(EntityClipboardExt value)
		{
			return new EntityPart(0, value);
		}

		public static EntityPart createAttr(AttributeClipboardExt value)
		{
			return new EntityPart(1, value);
		}

		public static EntityPart createFun(FunctionClipboardExt value)
		{
			return new EntityPart(2, value);
		}

		public static EntityPart createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}

		/// <summary>
		/// The mk helpers build the payload from its parts and wrap it in one step; the OrNull
		/// arguments are passed on unchanged.
		/// </summary>
		public static EntityPart mkEntity(EntityTail tail, SelectedEntityFieldArray filedsOrNull)
		{
			return createEntity(EntityClipboardExt.create(tail, filedsOrNull));
		}

		public static EntityPart mkAttr(EntityTail tail, SelectedEntityField attribute)
		{
			return createAttr(AttributeClipboardExt.create(tail, attribute));
		}

		public static EntityPart mkFun(FunctionRef @ref, ValueExprs argsOrNull, SelectedEntityFieldArray filedsOrNull)
		{
			return createFun(FunctionClipboardExt.create(@ref, argsOrNull, filedsOrNull));
		}

		public virtual bool isEntity()
		{
			return variant == 0;
		}

		/// <summary>
		/// Fails with a schema error rather than an invalid cast when the variant differs, so test
		/// isEntity first.
		/// </summary>
		public virtual EntityClipboardExt asEntity()
		{
			SchemaException.ensure(isEntity());
			return (EntityClipboardExt)value;
		}

		public virtual bool isAttr()
		{
			return variant == 1;
		}

		public virtual AttributeClipboardExt asAttr()
		{
			SchemaException.ensure(isAttr());
			return (AttributeClipboardExt)value;
		}

		public virtual bool isFun()
		{
			return variant == 2;
		}

		public virtual FunctionClipboardExt asFun()
		{
			SchemaException.ensure(isFun());
			return (FunctionClipboardExt)value;
		}

		public virtual bool isUnknownVariant()
		{
			return variant == 3;
		}

		public virtual void match()
		{
			if (!isEntity() && !isAttr() && !isFun() && !isUnknownVariant())
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Checks the variant and, through the asX call, that the stored payload matches it,
		/// without returning the payload.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isEntity())
			{
				asEntity();
			}
			else if (isAttr())
			{
				asAttr();
			}
			else if (isFun())
			{
				asFun();
			}
			else if (!isUnknownVariant())
			{
				throw Err.errM(this);
			}
		}

		public override string ToString()
		{
			if (isEntity())
			{
				return "entity(" + asEntity() + ")";
			}
			if (isAttr())
			{
				return "attr(" + asAttr() + ")";
			}
			if (isFun())
			{
				return "fun(" + asFun() + ")";
			}
			if (isUnknownVariant())
			{
				return "unknownVariant";
			}
			throw SchemaException.err();
		}

		public virtual bool eq(EntityPart obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Equal when the variant numbers match and the payloads are both null or Equals each
			// other; the same reference short-cuts to true.
			return ((this == obj) || ((variant == obj.variant) && (((value == null) ? (obj.value == null) : ((obj.value != null) && value.Equals(obj.value))) ? true : false))) ? true : false;
		}

		public override bool Equals(Object obj)
		{
			return ((obj is EntityPart) && eq((EntityPart)obj)) ? true : false;
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// The seed comes from the variant alone: 0 gives 1601, 1 gives 1523, 2 gives 1447
				// and 3 gives 3*(3-79)+1601 = 1373.
				int num = variant * (variant - 79) + 1601;
				if (value != null)
				{
					// Strings hash through the string helper, and other payloads through the
					// generic object hash.
					num ^= ((!(value is String)) ? ObjectImpl.hashCode(value) : StringImpl.hashCode((String)value));
				}
				else
				{
					// The unknown variant has no payload, so the type constant stands in for it.
					num ^= 510324374;
				}
				// A computed 0 is replaced so that the zero check above stays a valid
				// not-yet-computed marker.
				hash = ((num == 0) ? 510324374 : num);
			}
			return hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new Traverser(this));
		}

		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(41)]
		public class Constr
		{
			private EntityClipboardExt.Constr entityConstr;

			private AttributeClipboardExt.Constr attrConstr;

			private FunctionClipboardExt.Constr funConstr;

			/// <summary>
			/// Holds -1 until a variant is chosen, then 0 to 3 matching EntityPart.variant; done
			/// reads it to pick the payload constructor.
			/// </summary>
			private int chosen;

			private EntityPart resultOrNull;

			[JavaFlags(2)]
			public Constr()
			{
				entityConstr = null;
				attrConstr = null;
				funConstr = null;
				chosen = -1;
				resultOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ConstrVariant(this));
			}

			/// <summary>
			/// Valid only after done has run; an earlier call fails the ensure.
			/// </summary>
			public virtual EntityPart dispose()
			{
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[InnerAttribute]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			[JavaFlags(32)]
			public class ConstrVariant : VariantConstr
			{
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private Constr owner;

				public virtual UntypedConstr typedVariantConstr(String variantName)
				{
					// Only one variant can be chosen per Constr; a second choice of either kind
					// fails here.
					SchemaException.ensure(owner.chosen == -1);
					if (StringImpl.equals(variantName, "entity"))
					{
						owner.chosen = 0;
						owner.entityConstr = EntityClipboardExt.constructor();
						return owner.entityConstr.asUntyped();
					}
					if (StringImpl.equals(variantName, "attr"))
					{
						// For example, "attr" sets chosen to 1, creates the attribute constructor
						// and returns its untyped view for the caller to fill before done.
						owner.chosen = 1;
						owner.attrConstr = AttributeClipboardExt.constructor();
						return owner.attrConstr.asUntyped();
					}
					if (StringImpl.equals(variantName, "fun"))
					{
						owner.chosen = 2;
						owner.funConstr = FunctionClipboardExt.constructor();
						return owner.funConstr.asUntyped();
					}
					throw SchemaException.err();
				}

				/// <summary>
				/// The unknown variant has no payload, so it is chosen here without returning a
				/// constructor.
				/// </summary>
				public virtual void untypedVariantConstr(String variantName)
				{
					SchemaException.ensure(owner.chosen == -1);
					if (!StringImpl.equals(variantName, "unknownVariant"))
					{
						throw SchemaException.err();
					}
					owner.chosen = 3;
				}

				public virtual void done()
				{
					// done may run only once; a second call fails here.
					SchemaException.ensure(owner.resultOrNull == null);
					switch (owner.chosen)
					{
					case 0:
						// dispose on the payload constructor needs that constructor to have been
						// completed first.
						owner.resultOrNull = EntityPart.createEntity(owner.entityConstr.dispose());
						break;
					case 1:
						owner.resultOrNull = EntityPart.createAttr(owner.attrConstr.dispose());
						break;
					case 2:
						owner.resultOrNull = EntityPart.createFun(owner.funConstr.dispose());
						break;
					case 3:
						owner.resultOrNull = EntityPart.createUnknownVariant();
						break;
					// Reached when no variant was chosen and chosen is still -1.
					default:
						throw SchemaException.err();
					}
				}

				public ConstrVariant(Constr owner)
				{
					this.owner = owner;
					if (owner == null)
					{
						ObjectImpl.getClass(owner);
					}
				}

				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}

		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		[JavaFlags(32)]
		[InnerAttribute]
		public class Traverser : VariantTraverser
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private EntityPart owner;

			/// <summary>
			/// Returns the payload's traverser, or null for the unknown variant, which has nothing
			/// to walk.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				if (owner.isEntity())
				{
					return owner.asEntity().traverser();
				}
				if (owner.isAttr())
				{
					return owner.asAttr().traverser();
				}
				if (owner.isFun())
				{
					return owner.asFun().traverser();
				}
				if (!owner.isUnknownVariant())
				{
					throw SchemaException.err();
				}
				return null;
			}

			/// <summary>
			/// These names match the ones ConstrVariant accepts, so a traversed value can be
			/// rebuilt by name.
			/// </summary>
			public virtual String getVariantName()
			{
				if (owner.isEntity())
				{
					return "entity";
				}
				if (owner.isAttr())
				{
					return "attr";
				}
				if (owner.isFun())
				{
					return "fun";
				}
				if (owner.isUnknownVariant())
				{
					return "unknownVariant";
				}
				throw SchemaException.err();
			}

			public Traverser(EntityPart owner)
			{
				this.owner = owner;
				if (owner == null)
				{
					ObjectImpl.getClass(owner);
				}
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
