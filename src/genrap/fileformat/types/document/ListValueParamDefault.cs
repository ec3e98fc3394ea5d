/*
 * Holds one of four variants: a 'val' variant carrying a ValueFromList, or one of the payload-free
 * variants none, notSet and unknownVariant. Each payload-free variant is one shared static
 * instance, so create calls return that instance and no new object. The variant is an int tag, and
 * the payload is kept in an untyped field and cast back on access. Constr and ChoiceConstr build
 * an instance by variant name. ChoiceTraverser reports the same names and the payload, so its
 * output can be fed back into the constructor.
 */
using System;
using System.Text;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.types;


namespace genrap.fileformat.types.document
{
	public class ListValueParamDefault : schema.runtime.datatypes.ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(ListValueParamDefault));
		public const string TYPE_NAME = "ListValueParamDefault";
		const int TYPE_HASH = -983711769;
		/// <summary>
		/// Cached hash; zero means not yet computed.
		/// </summary>
		int hash;

		/// <summary>
		/// These static fields are built with the const tags declared below them. Constants are
		/// fixed at compile time, so the declaration order has no effect.
		/// </summary>
		static readonly ListValueParamDefault CONST_NONE = new ListValueParamDefault(VNONE);
		static readonly ListValueParamDefault CONST_NOTSET = new ListValueParamDefault(VNOTSET);
		static readonly ListValueParamDefault CONST_UNKNOWNVARIANT = new ListValueParamDefault(VUNKNOWNVARIANT);

		const int VVAL = 0;
		const int VNONE = 1;
		const int VNOTSET = 2;
		const int VUNKNOWNVARIANT = 3;
	
		readonly int variant;
		readonly Object value;

		/// <summary>
		/// Used only for the payload-free variants, which leave value null.
		/// </summary>
		ListValueParamDefault(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}


		// Constructor with value
		ListValueParamDefault(int variant, Object value)
		{
			this.hash = 0;
			// Only the 'val' variant uses this constructor, and its payload must be non-null.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}


		/// <summary>
		/// Unlike the other factories, each call allocates a new instance.
		/// </summary>
		public static ListValueParamDefault createVal(ValueFromList value)
		{
			return new ListValueParamDefault(VVAL, value);
		}


		public static ListValueParamDefault createNone()
		{
			return ListValueParamDefault.CONST_NONE;
		}


		public static ListValueParamDefault createNotSet()
		{
			return ListValueParamDefault.CONST_NOTSET;
		}


		public static ListValueParamDefault createUnknownVariant()
		{
			return ListValueParamDefault.CONST_UNKNOWNVARIANT;
		}


		public virtual bool isVal()
		{
			return variant == VVAL;
		}


		public virtual ValueFromList asVal()
		{
			// Throws for any other variant rather than returning null, so call isVal first.
			SchemaException.ensure(isVal());
			return (ValueFromList) value;
		}


		public virtual bool isNone()
		{
			return variant == VNONE;
		}


		public virtual bool isNotSet()
		{
			return variant == VNOTSET;
		}


		public virtual bool isUnknownVariant()
		{
			return variant == VUNKNOWNVARIANT;
		}


		public virtual void match()
		{
			if (this.isVal())
			{
				// The four branches do nothing; only a tag outside 0 to 3 reaches the throw.
				return;
			}
			else if (this.isNone())
			{
				;
			}
			else if (this.isNotSet())
			{
				;
			}
			else if (this.isUnknownVariant())
			{
				;
			}
			else
			{
				throw Err.errM((object) this);
			}
		}


		public virtual void matchUnpack()
		{
			if (this.isVal())
			{
				// The payload is cast and discarded; this checks that it is a ValueFromList.
				this.asVal();
			}
			else if (this.isNone())
			{
				;
			}
			else if (this.isNotSet())
			{
				;
			}
			else if (this.isUnknownVariant())
			{
				;
			}
			else
			{
				throw Err.errM((object) this);
			}
		}


		public override string ToString()
		{
			if (this.isVal())
			{
				return new StringBuilder().Append("val(").Append(this.asVal()).Append(")").ToString();
			}
			else if (this.isNone())
			{
				return "none";
			}
			else if (this.isNotSet())
			{
				return "notSet";
			}
			else if (this.isUnknownVariant())
			{
				return "unknownVariant";
			}
			else
			{
				throw SchemaException.err();
			}
		}


		public virtual bool eq(ListValueParamDefault obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			else
			{
				// The variants must match first. Payload-free variants both hold null and are
				// equal. For 'val' the payloads are compared with Equals.
				if (this.variant == obj.variant)
				{
					if (this.value == null) {
						if (obj.value != null) {
							return false;
						}
					}
					else if (obj.value == null || !value.Equals(obj.value)) {
						return false;
					}
					return true;
				}
				return false;
			}
		}


		public override bool Equals(Object obj)
		{
			return obj is ListValueParamDefault && eq((ListValueParamDefault) obj);
		}


		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// The seed depends on the variant. For example, none (1) gives 1 * (1 - 79) + 1601
				// = 1523, and val (0) gives 1601.
				int hash = this.variant * (this.variant - 79) + 1601;
				if (value != null) {
					Object o = this.value;
					// String payloads use the runtime's string hash, and other payloads use the
					// generic object hash.
					hash ^= o is String ? StringImpl.hashCode((String)o) : ObjectImpl.hashCode(o);
				}
				else {
					// Without a payload the type constant is mixed in instead.
					hash ^= TYPE_HASH;
				}

				// A computed zero is stored as TYPE_HASH so it is not mistaken for 'not computed'.
				this.hash = hash != 0 ? hash : TYPE_HASH;
			}
			return this.hash;
		}


		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(
				new ChoiceTraverser(this)
			);
		}


		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new ListValueParamDefault.Constr();
		}


		[JavaFlags(41)]
		public class Constr
		{
			ValueFromList.Constr valConstr;
			/// <summary>
			/// Tag of the chosen variant, or -1 while none has been chosen.
			/// </summary>
			int chosen;
			ListValueParamDefault resultOrNull;

	
			[JavaFlags(2)]
			public Constr()
			{
				this.valConstr = null;
				this.chosen = -1;
				this.resultOrNull = null;
			}


			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(
					new ChoiceConstr(this)
				);
			}


			/// <summary>
			/// Valid only after ChoiceConstr.done has stored the result.
			/// </summary>
			public virtual ListValueParamDefault dispose()
			{
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}


			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			[InnerAttribute]
			public class ChoiceConstr : VariantConstr
			{
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				ListValueParamDefault.Constr owner;


				public ChoiceConstr(ListValueParamDefault.Constr owner)
				{
					this.owner = owner;
				}

				
				/// <summary>
				/// Only 'val' carries a payload. The caller fills the returned ValueFromList
				/// constructor, and done collects it. A second choice fails the chosen == -1 check,
				/// and a null name throws when Equals is called on it.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(String variantName)
				{
					SchemaException.ensure(owner.chosen == -1);
					if (variantName.Equals("val"))
					{
						owner.chosen = VVAL;
						owner.valConstr = ValueFromList.constructor();
						return owner.valConstr.asUntyped();
					}
					else
					{
						throw SchemaException.err();
					}
				}


				/// <summary>
				/// Accepts only the three payload-free names. Choosing a variant here does not
				/// create a payload constructor.
				/// </summary>
				public virtual void untypedVariantConstr(String variantName)
				{
					SchemaException.ensure(owner.chosen == -1);
					if (variantName.Equals("none"))
					{
						owner.chosen = VNONE;
					}
					else if (variantName.Equals("notSet"))
					{
						owner.chosen = VNOTSET;
					}
					else if (variantName.Equals("unknownVariant"))
					{
						owner.chosen = VUNKNOWNVARIANT;
					}
					else
					{
						throw SchemaException.err();
					}
				}

				
				public virtual void done()
				{
					// A result can be stored only once. If no variant was chosen, chosen stays -1
					// and the default case throws.
					SchemaException.ensure(owner.resultOrNull == null);
					switch (owner.chosen)
					{
						case VVAL:
							owner.resultOrNull = ListValueParamDefault.createVal(owner.valConstr.dispose());
							break;
						case VNONE:
							owner.resultOrNull = ListValueParamDefault.createNone();
							break;
						case VNOTSET:
							owner.resultOrNull = ListValueParamDefault.createNotSet();
							break;
						case VUNKNOWNVARIANT:
							owner.resultOrNull = ListValueParamDefault.createUnknownVariant();
							break;

						default:
							throw SchemaException.err();
					}
				}
			}
		}


		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		[InnerAttribute]
		public class ChoiceTraverser : VariantTraverser
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			ListValueParamDefault owner;


			public ChoiceTraverser(ListValueParamDefault owner)
			{
				this.owner = owner;
			}


			/// <summary>
			/// Only 'val' has a value to walk; the payload-free variants return null.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				if (owner.isVal())
				{
					return owner.asVal().traverser();
				}
				else if (owner.isNone())
				{
					return null;
				}
				else if (owner.isNotSet())
				{
					return null;
				}
				else if (owner.isUnknownVariant())
				{
					return null;
				}
				else
				{
					throw SchemaException.err();
				}
			}


			/// <summary>
			/// These names match those accepted by ChoiceConstr, so traversing and then
			/// constructing gives back the same variant.
			/// </summary>
			public virtual String getVariantName()
			{
				if (owner.isVal())
				{
					return "val";
				}
				else if (owner.isNone())
				{
					return "none";
				}
				else if (owner.isNotSet())
				{
					return "notSet";
				}
				else if (owner.isUnknownVariant())
				{
					return "unknownVariant";
				}
				else
				{
					throw SchemaException.err();
				}
			}
		}
	}
}
