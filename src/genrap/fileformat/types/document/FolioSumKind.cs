/*
 * Represents one of four fixed tags: curPage, beforePage, beforeNextPage and unknownVariant. The
 * private constructor is called only for four shared instances, so each create method returns the
 * same object every time. A value is identified only by its integer variant, which the is-tests,
 * eq and GetHashCode all read. Constr rebuilds a value from a variant name: VariantConstrImpl maps
 * the name to an index, done turns that index into the shared instance, and dispose returns it.
 * Traverser reports the variant name and no payload.
 */
using System;

namespace genrap.fileformat.types.document
{
	public class FolioSumKind : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(FolioSumKind));
		public const System.String TYPE_NAME = "FolioSumKind";
		private const System.Int32 TYPE_HASH = -2015602890;
		/// <summary>
		/// These are the only instances the private constructor is called for; every other member
		/// tests the variant numbers 0 to 3 given here.
		/// </summary>
		private static readonly FolioSumKind CONST_CURPAGE = new FolioSumKind(0);
		private static readonly FolioSumKind CONST_BEFOREPAGE = new FolioSumKind(1);
		private static readonly FolioSumKind CONST_BEFORENEXTPAGE = new FolioSumKind(2);
		private static readonly FolioSumKind CONST_UNKNOWNVARIANT = new FolioSumKind(3);
		private readonly System.Int32 variant;
		private FolioSumKind(System.Int32 variant)
		{
			this.variant = variant;
		}

		public static FolioSumKind createCurPage()
		{
			return CONST_CURPAGE;
		}
		public static FolioSumKind createBeforePage()
		{
			return CONST_BEFOREPAGE;
		}
		public static FolioSumKind createBeforeNextPage()
		{
			return CONST_BEFORENEXTPAGE;
		}
		public static FolioSumKind createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}
		/// <summary>
		/// Returns normally for each of the four variants; the throw is reached only if variant
		/// holds some other number.
		/// </summary>
		public virtual void match()
		{
			if (isCurPage()) return;
			if (isBeforePage()) return;
			if (isBeforeNextPage()) return;
			if (isUnknownVariant()) return;
			throw ocean.common.Err.errM(this);
		}
		public virtual System.Boolean isCurPage()
		{
			return variant == 0;
		}
		public virtual System.Boolean isBeforePage()
		{
			return variant == 1;
		}
		public virtual System.Boolean isBeforeNextPage()
		{
			return variant == 2;
		}
		public virtual System.Boolean isUnknownVariant()
		{
			return variant == 3;
		}
		public override System.String ToString()
		{
			// These names must stay equal to the ones in untypedVariantConstr and getVariantName,
			// or a traversed value could not be rebuilt by name.
			if (isCurPage()) return "curPage";
			if (isBeforePage()) return "beforePage";
			if (isBeforeNextPage()) return "beforeNextPage";
			if (isUnknownVariant()) return "unknownVariant";
			throw schema.runtime.err.SchemaException.err();
		}
		public virtual System.Boolean eq(FolioSumKind obj)
		{
			if (obj == null) return false;
			// Compares only the integer, so the result does not depend on both objects being the
			// same shared instance.
			return variant == obj.variant;
		}
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is FolioSumKind && eq((FolioSumKind)obj);
		}
		public override System.Int32 GetHashCode()
		{
			// Variant 0 gives 0*(-79)+1601 = 1601, variant 1 gives 1*(-78)+1601 = 1523, variant 2
			// gives 1447 and variant 3 gives 1373. Each is then XORed with TYPE_HASH, so the four
			// hashes differ.
			return (variant * (variant - 79) + 1601) ^ TYPE_HASH;
		}
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new FolioSumKind.Traverser(this));
		}
		public static Constr constructor()
		{
			return new Constr();
		}

		public class Constr
		{
			/// <summary>
			/// Index picked by untypedVariantConstr; -1 means no name has been given yet.
			/// </summary>
			private System.Int32 chosen;
			private FolioSumKind resultOrNull;
			public Constr()
			{
				chosen = -1;
				resultOrNull = null;
			}
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new FolioSumKind.Constr.VariantConstrImpl(this));
			}
			public virtual FolioSumKind dispose()
			{
				// Fails until done has stored a result.
				schema.runtime.err.SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}
			public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr
			{
				private FolioSumKind.Constr owner;
				public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(System.String variantName)
				{
					// No variant carries a value, so asking for a typed variant always fails.
					throw schema.runtime.err.SchemaException.err();
				}
				public virtual void untypedVariantConstr(System.String variantName)
				{
					// A variant may be chosen only once per constructor; a second name throws.
					schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
					if (System.String.Equals("curPage", variantName))
						owner.chosen = 0;
					else if (System.String.Equals("beforePage", variantName))
						owner.chosen = 1;
					else if (System.String.Equals("beforeNextPage", variantName))
						owner.chosen = 2;
					else if (System.String.Equals("unknownVariant", variantName))
						owner.chosen = 3;
					else
						throw schema.runtime.err.SchemaException.err();
				}
				public virtual void done()
				{
					// done can run only once, because a second call finds the result already set.
					schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
					switch (owner.chosen)
					{
						case 0:
							owner.resultOrNull = FolioSumKind.createCurPage();
							break;
						case 1:
							owner.resultOrNull = FolioSumKind.createBeforePage();
							break;
						case 2:
							owner.resultOrNull = FolioSumKind.createBeforeNextPage();
							break;
						case 3:
							owner.resultOrNull = FolioSumKind.createUnknownVariant();
							break;
						default:
							// Reached when done runs before any variant name was chosen, since
							// chosen is still -1.
							throw schema.runtime.err.SchemaException.err();
					}
				}
				public VariantConstrImpl(FolioSumKind.Constr owner)
				{
					this.owner = owner;
				}
			}
		}

		public class Traverser : schema.runtime.accessors.traversers.VariantTraverser
		{
			private FolioSumKind owner;
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
			{
				// Returns null because no variant carries a value.
				return null;
			}
			public virtual System.String getVariantName()
			{
				if (owner.isCurPage()) return "curPage";
				if (owner.isBeforePage()) return "beforePage";
				if (owner.isBeforeNextPage()) return "beforeNextPage";
				if (owner.isUnknownVariant()) return "unknownVariant";
				throw schema.runtime.err.SchemaException.err();
			}
			public Traverser(FolioSumKind owner)
			{
				this.owner = owner;
			}
		}
	}
}
