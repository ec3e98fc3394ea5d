/*
 * Models an immutable value with three variants that carry no data: e, pi and unknownVariant. Each
 * variant is held as one shared instance, so the create methods hand out the same object every
 * time. Code that builds values from the schema uses Constr through its untyped wrapper: first
 * name a variant with untypedVariantConstr, then call done, and then dispose to get the value. The
 * traverser goes the other way: it reports the variant name and never a payload.
 */
using System;
using System.ComponentModel;
using schema;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
namespace genrap.fileformat.types.expr
{
	/// <summary>@since 1.5.1</summary>
	public class EmptyValueExpr : schema.runtime.datatypes.ImmObject
	{
		/// <summary>@since 1.5.1</summary>
		public static readonly schema.runtime.types.Schema SCHEMA = SchemaManager.getInstance().currentSchemaModel().typeForName("EmptyValueExpr");
		/// <summary>@since 1.5.1
		///     Nazwa typu w SCHEMA.</summary>
		public const string TYPE_NAME = "EmptyValueExpr";
		/// <summary>
		/// Same number as the literal that GetHashCode mixes into every hash.
		/// </summary>
		private const int TYPE_HASH = 73968729;
		/// <summary>
		/// Shared singletons keep the three variants from being allocated again; equality still
		/// compares the variant number, so it does not rely on object identity.
		/// </summary>
		private static readonly genrap.fileformat.types.expr.EmptyValueExpr CONST_E = new EmptyValueExpr(0);
		private static readonly genrap.fileformat.types.expr.EmptyValueExpr CONST_PI = new EmptyValueExpr(1);
		private static readonly genrap.fileformat.types.expr.EmptyValueExpr CONST_UNKNOWNVARIANT = new EmptyValueExpr(2);
		/// <summary>
		/// 0 means e, 1 means pi and 2 means unknownVariant; the private constructor is called only
		/// from these three fields.
		/// </summary>
		private readonly int variant;
		private EmptyValueExpr(int variant)
		{
			this.variant = variant;
		}

		/// <summary>@since 1.5.1
		///     Stała dla wariantu <code>e</code>.</summary>
		public static genrap.fileformat.types.expr.EmptyValueExpr createE()
		{
			return CONST_E;
		}

		/// <summary>@since 1.5.1
		///     Stała dla wariantu <code>pi</code>.</summary>
		public static genrap.fileformat.types.expr.EmptyValueExpr createPi()
		{
			return CONST_PI;
		}

		/// <summary>@since 1.5.1
		///     Stała dla wariantu <code>unknownVariant</code>.</summary>
		public static genrap.fileformat.types.expr.EmptyValueExpr createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}

		/// <summary>@since 1.5.1
		///     Umożliwia użycie <code>EmptyValueExpr</code> w konstrukcji <code>case</code>.</summary>
		public virtual void match()
		{
			if (isE())
			{
			}
			else if (isPi())
			{
			}
			else if (isUnknownVariant())
			{
			}
			else
			{
				// Reached only if variant is outside 0..2, and no shown code creates such a value.
				throw ocean.common.Err.errM(this);
			}
		}

		/// <summary>@since 1.5.1
		///     Sprawdza, czy ta wartość jest wariantem <code>e</code>.</summary>
		public virtual bool isE()
		{
			return variant == 0;
		}

		/// <summary>@since 1.5.1
		///     Sprawdza, czy ta wartość jest wariantem <code>pi</code>.</summary>
		public virtual bool isPi()
		{
			return variant == 1;
		}

		/// <summary>@since 1.5.1
		///     Sprawdza, czy ta wartość jest wariantem <code>unknownVariant</code>.</summary>
		public virtual bool isUnknownVariant()
		{
			return variant == 2;
		}

		/// <summary>@since 1.5.1
		///     Zwraca tekstową reprezentację tej wartości.</summary>
		public override string ToString()
		{
			if (isE())
			{
				return "e";
			}
			if (isPi())
			{
				return "pi";
			}
			if (isUnknownVariant())
			{
				return "unknownVariant";
			}
			throw SchemaException.err();
		}

		/// <summary>@since 1.5.1
		///     Porównuje wartość z podaną.</summary>
		public virtual bool eq(genrap.fileformat.types.expr.EmptyValueExpr obj)
		{
			// There is no payload, so the variant number decides equality alone; null gives false.
			return obj == null ? false : variant == obj.variant;
		}

		public override bool Equals(Object obj)
		{
			return obj is genrap.fileformat.types.expr.EmptyValueExpr && eq((genrap.fileformat.types.expr.EmptyValueExpr)obj);
		}

		public override int GetHashCode()
		{
			// Addition binds tighter than ^, so the polynomial is computed first and then XORed
			// with the type constant. Before the XOR it is 1601 for e, 1*(1-79)+1601 = 1523 for pi
			// and 2*(2-79)+1601 = 1447 for unknownVariant. It is not cached because it costs only
			// a few operations.
			return variant * (variant - 79) + 1601 ^ 73968729;
		}

		/// <summary>@since 1.5.1
		///     Umożliwia dostęp do wartości reprezentującej wartość tego typu.</summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new genrap.fileformat.types.expr.EmptyValueExpr.VariantTraverserImpl(this));
		}

		/// <summary>@since 1.5.1
		///     Umożliwia dostęp do konstruktora wartości tego typu.</summary>
		public static genrap.fileformat.types.expr.EmptyValueExpr.Constr constructor()
		{
			return new genrap.fileformat.types.expr.EmptyValueExpr.Constr();
		}

		/// <summary>@since 1.5.1
		///     Obiekt konstruktora <code>EmptyValueExpr</code></summary>
		public class Constr
		{
			/// <summary>
			/// -1 means no variant has been named yet; untypedVariantConstr sets it to 0, 1 or 2.
			/// </summary>
			private int chosen;
			/// <summary>
			/// Stays null until done runs; dispose refuses to return it before then.
			/// </summary>
			private genrap.fileformat.types.expr.EmptyValueExpr resultOrNull;
			public Constr()
			{
				chosen = -1;
				resultOrNull = null;
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new genrap.fileformat.types.expr.EmptyValueExpr.Constr.VariantConstrImpl(this));
			}

			/// <summary>
			/// Fails unless done has already succeeded, so the caller must finish construction
			/// first.
			/// </summary>
			public virtual genrap.fileformat.types.expr.EmptyValueExpr dispose()
			{
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}

			/// <exclude />
			public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private genrap.fileformat.types.expr.EmptyValueExpr.Constr owner;
				/// <summary>
				/// Every variant of this type is payload-less, so asking for a typed
				/// sub-constructor always fails.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(string variantName)
				{
					throw SchemaException.err();
				}

				public virtual void untypedVariantConstr(string variantName)
				{
					// A Constr accepts exactly one variant name; a second call fails even if it
					// repeats the same name.
					SchemaException.ensure(owner.chosen == -1);
					if (variantName.Equals("e"))
					{
						owner.chosen = 0;
					}
					else if (variantName.Equals("pi"))
					{
						owner.chosen = 1;
					}
					else if (variantName.Equals("unknownVariant"))
					{
						owner.chosen = 2;
					}
					else
					{
						// Any unrecognised name fails here, and chosen stays -1.
						throw SchemaException.err();
					}
				}

				public virtual void done()
				{
					// done may run only once per Constr, because a second call finds resultOrNull
					// already set.
					SchemaException.ensure(owner.resultOrNull == null);
					if (owner.chosen == 0)
					{
						owner.resultOrNull = genrap.fileformat.types.expr.EmptyValueExpr.createE();
					}
					else if (owner.chosen == 1)
					{
						owner.resultOrNull = genrap.fileformat.types.expr.EmptyValueExpr.createPi();
					}
					else if (owner.chosen == 2)
					{
						owner.resultOrNull = genrap.fileformat.types.expr.EmptyValueExpr.createUnknownVariant();
					}
					else
					{
						// Reached when done is called before any variant was named, because chosen
						// is still -1.
						throw SchemaException.err();
					}
				}

				public VariantConstrImpl(genrap.fileformat.types.expr.EmptyValueExpr.Constr owner)
				{
					this.owner = owner;
				}
			}
		}

		/// <exclude />
		public class VariantTraverserImpl : VariantTraverser
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private genrap.fileformat.types.expr.EmptyValueExpr owner;
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
			{
				// No variant carries a value, so there is never anything to traverse into; callers
				// learn the variant from getVariantName instead.
				return null;
			}

			public virtual string getVariantName()
			{
				if (owner.isE())
				{
					return "e";
				}
				if (owner.isPi())
				{
					return "pi";
				}
				if (owner.isUnknownVariant())
				{
					return "unknownVariant";
				}
				// Reached only for a variant number outside 0..2.
				throw SchemaException.err();
			}

			public VariantTraverserImpl(genrap.fileformat.types.expr.EmptyValueExpr owner)
			{
				this.owner = owner;
			}
		}
	}
}
