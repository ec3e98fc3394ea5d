/*
 * Holds one of two payload-free variants, editable or unknownVariant, each a single shared static
 * instance, so comparison and hashing use only the int tag. Constr and ChoiceConstr select a
 * variant by name and finish with done, which stores the shared instance for dispose to return.
 * ChoiceTraverser reports the variant name and never a value.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using ocean.common;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.types;


namespace genrap.fileformat.types.document
{
	public class ListValueParamInKind : schema.runtime.datatypes.ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(ListValueParamInKind));
		public const string TYPE_NAME = "ListValueParamInKind";
		const int TYPE_HASH = -1543640077;

		/// <summary>
		/// Each factory returns one of these instances, so no further instances are created by the
		/// factories.
		/// </summary>
		static readonly ListValueParamInKind CONST_EDITABLE = new ListValueParamInKind(VEDITABLE);
		static readonly ListValueParamInKind CONST_UNKNOWNVARIANT = new ListValueParamInKind(VUNKNOWNVARIANT);

		const int VEDITABLE = 0;
		const int VUNKNOWNVARIANT = 1;

		readonly int variant;

		
		ListValueParamInKind(int variant)
		{
			this.variant = variant;
		}


		public static ListValueParamInKind createEditable()
		{
			return ListValueParamInKind.CONST_EDITABLE;
		}


		public static ListValueParamInKind createUnknownVariant()
		{
			return ListValueParamInKind.CONST_UNKNOWNVARIANT;
		}


		public virtual void match()
		{
			if (this.isEditable())
			{
				;
			}
			else if (this.isUnknownVariant())
			{
				;
			}
			else
			{
				// Reached only if the tag is neither 0 nor 1.
				throw Err.errM((object) this);
			}
		}


		public virtual bool isEditable()
		{
			return this.variant == VEDITABLE;
		}


		public virtual bool isUnknownVariant()
		{
			return this.variant == VUNKNOWNVARIANT;
		}


		public override string ToString()
		{
			if (this.isEditable())
			{
				return "editable";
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


		public virtual bool eq(ListValueParamInKind obj)
		{
			if (obj == null)
			{
				return false;
			}
			else
			{
				// No variant has a payload, so equal tags mean equal values.
				return this.variant == obj.variant;
			}
		}


		public override bool Equals(Object obj)
		{
			return obj is ListValueParamInKind && eq((ListValueParamInKind) obj);
		}


		public override int GetHashCode()
		{
			// Addition binds tighter than XOR, so the variant seed is computed first and then
			// XOR-ed with TYPE_HASH. For example, editable (0) gives 1601 ^ TYPE_HASH. The value
			// is cheap to compute, so it is not cached.
			return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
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
			return new ListValueParamInKind.Constr();
		}


		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// -1 until untypedVariantConstr picks a variant.
			/// </summary>
			int chosen;
			ListValueParamInKind resultOrNull;

	
			[JavaFlags(2)]
			public Constr()
			{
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
			/// Throws unless done has already stored the result.
			/// </summary>
			public virtual ListValueParamInKind dispose()
			{
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}


			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			[InnerAttribute]
			public class ChoiceConstr : VariantConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				ListValueParamInKind.Constr owner;


				public ChoiceConstr(ListValueParamInKind.Constr owner)
				{
					this.owner = owner;
				}

				
				/// <summary>
				/// No variant here carries a payload, so a typed choice is always rejected.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(String variantName)
				{
					throw SchemaException.err();
				}


				public virtual void untypedVariantConstr(String variantName)
				{
					// Only one choice is allowed per constructor; a second call fails this check.
					SchemaException.ensure(owner.chosen == -1);
					if (variantName.Equals("editable"))
					{
						owner.chosen = VEDITABLE;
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
					// done may run only once. If no variant was chosen, the default case throws.
					SchemaException.ensure(owner.resultOrNull == null);
					switch (owner.chosen)
					{
						case VEDITABLE:
							owner.resultOrNull = ListValueParamInKind.createEditable();
							break;
						case VUNKNOWNVARIANT:
							owner.resultOrNull = ListValueParamInKind.createUnknownVariant();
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
			ListValueParamInKind owner;


			public ChoiceTraverser(ListValueParamInKind owner)
			{
				this.owner = owner;
			}


			public virtual SchemaTraverser tryGetValue()
			{
				// Both variants are payload-free, so there is never a value to traverse.
				return null;
			}


			public virtual String getVariantName()
			{
				// These names match the ones untypedVariantConstr accepts.
				if (owner.isEditable())
				{
					return "editable";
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
