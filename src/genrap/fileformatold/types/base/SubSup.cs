/*
 * Represents a subscript/superscript setting as an immutable value. Three preallocated instances
 * hold the codes 0 (none), 1 (sub) and 2 (sup), and the static factories only return those
 * instances. The nested Constr fills in a value from its name: asUntyped exposes an adapter,
 * untypedVariantConstr records the code once, done maps it to an instance, and dispose hands that
 * instance out. VariantTraverserAdapter does the reverse and turns a value back into its name for
 * schema traversal.
 */
namespace genrap.fileformatold.types.@base
{

	using System;
	using schema.runtime.accessors.traversers;
	using schema.runtime.err;
	using schema.runtime.accessors.constructors;
	using schema.runtime.types;
	using schema.runtime.datatypes;
/// <summary>
/// <para>SubSup type</para>
/// </summary>
	public class SubSup : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(SubSup));
		public const String TYPE_NAME = "SubSup";
		/// <summary>
		/// Separates SubSup hashes from those of other types that share the hash formula.
		/// </summary>
		private const int TYPE_HASH = -1807692786;
		private static readonly genrap.fileformatold.types.@base.SubSup CONST_NONE = new SubSup(0);
		private static readonly genrap.fileformatold.types.@base.SubSup CONST_SUB = new SubSup(1);
		private static readonly genrap.fileformatold.types.@base.SubSup CONST_SUP = new SubSup(2);
		/// <summary>
		/// The code stored in each shared instance; it must match the numbers tested by the
		/// is-methods and used as cases in done().
		/// </summary>
		private readonly int variant;
		private SubSup(int variant)
		{
			this.variant = variant;
		}


		public static genrap.fileformatold.types.@base.SubSup createNone()
		{
			return CONST_NONE;
		}

		public static genrap.fileformatold.types.@base.SubSup createSub()
		{
			return CONST_SUB;
		}

		public static genrap.fileformatold.types.@base.SubSup createSup()
		{
			return CONST_SUP;
		}

		/// <summary>
		/// Does nothing for codes 0, 1 or 2; any other code reaches the Err.errM throw.
		/// </summary>
		public virtual void match()
		{
			if (isNone())
			{
				return ;
			}

			if (isSub())
			{
				return ;
			}

			if (isSup())
			{
				return ;
			}

			throw ocean.common.Err.errM(this);
		}

		public virtual bool isNone()
		{
			return variant == 0;
		}

		public virtual bool isSub()
		{
			return variant == 1;
		}

		public virtual bool isSup()
		{
			return variant == 2;
		}

		/// <summary>
		/// "none", "sub" and "sup" must stay identical to the names checked in untypedVariantConstr
		/// and returned by getVariantName, or names will not round-trip.
		/// </summary>
		public override String ToString()
		{
			if (isNone())
			{
				return "none";
			}

			if (isSub())
			{
				return "sub";
			}

			if (isSup())
			{
				return "sup";
			}

			throw SchemaException.err();
		}

		/// <summary>
		/// Equality depends only on the code; a null argument returns false instead of throwing.
		/// </summary>
		public virtual bool eq(genrap.fileformatold.types.@base.SubSup obj)
		{
			if (obj == null)
			{
				return false;
			}

			return variant == obj.variant;
		}

		public override bool Equals(Object obj)
		{
			if (obj is genrap.fileformatold.types.@base.SubSup && eq((genrap.fileformatold.types.@base.SubSup)obj))
			{
				return true;
			}

			return false;
		}

		public override int GetHashCode()
		{
			// Worked values before the XOR with TYPE_HASH: code 0 gives 1601, code 1 gives 1523
			// and code 2 gives 1447, so the three hashes differ.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new genrap.fileformatold.types.@base.SubSup.VariantTraverserAdapter(this));
		}


		/// <summary>Constructor Helper for SubSup.</summary>
		public class Constr
		{
			/// <summary>
			/// Starts at -1, which marks that no variant name has been given yet.
			/// </summary>
			private int chosen;
			/// <summary>
			/// Set by done() and returned by dispose().
			/// </summary>
			private genrap.fileformatold.types.@base.SubSup resultOrNull;

			public Constr()
			{
				chosen = -1;
				resultOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new genrap.fileformatold.types.@base.SubSup.Constr.VariantConstrAdapter(this));
			}

			public virtual genrap.fileformatold.types.@base.SubSup dispose()
			{
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}


			public class VariantConstrAdapter : VariantConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private genrap.fileformatold.types.@base.SubSup.Constr owner;
				/// <summary>
				/// There is no typed path, since the variants hold no payload; this method throws
				/// unconditionally.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(String variantName)
				{
					throw SchemaException.err();
				}

				public virtual void untypedVariantConstr(String variantName)
				{
					// Accepts a name only once per builder; the match is case-sensitive, so "Sub"
					// is rejected by the final else.
					SchemaException.ensure(owner.chosen == -1);
					if (variantName.Equals("none"))
					{
						owner.chosen = 0;
					}
					else
					{
						if (variantName.Equals("sub"))
						{
							owner.chosen = 1;
						}
						else 
						{
							if (variantName.Equals("sup"))
							{
								owner.chosen = 2;
							}
							else
							{
								throw SchemaException.err();
							}

						}

					}

				}

				public virtual void done()
				{
					// Called once, after a name has been set. A repeat call fails the ensure
					// check, and a missing name leaves chosen at -1 and reaches the default throw.
					SchemaException.ensure(owner.resultOrNull == null);
					switch (owner.chosen)
					{
						case 0:
							owner.resultOrNull = genrap.fileformatold.types.@base.SubSup.createNone();
							break;
	
						case 1:
							owner.resultOrNull = genrap.fileformatold.types.@base.SubSup.createSub();
							break;
	
						case 2:
							owner.resultOrNull = genrap.fileformatold.types.@base.SubSup.createSup();
							break;
	
						default:
							throw SchemaException.err();
	
					}

				}

				public VariantConstrAdapter(genrap.fileformatold.types.@base.SubSup.Constr owner)
				{
					this.owner = owner;
					// The null check dereferences owner on purpose, which throws
					// NullReferenceException when no builder was supplied.
					if (owner == null)
					{
						{
							owner.GetType();
						}
					}
				}


			}

		}


		/// <summary>Traverser that visits the concrete component of a <code><see cref="genrap.fileformatold.types.base.SubSup" /></code>.</summary>
		public class VariantTraverserAdapter : VariantTraverser
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private genrap.fileformatold.types.@base.SubSup target;
			public virtual SchemaTraverser tryGetValue()
			{
				return null;
			}

			/// <summary>
			/// The checks run in code order; a code outside 0 to 2 matches none of them and throws.
			/// </summary>
			public virtual String getVariantName()
			{
				if (target.isNone())
				{
					return "none";
				}

				if (target.isSub())
				{
					return "sub";
				}

				if (target.isSup())
				{
					return "sup";
				}

				throw SchemaException.err();
			}


			public VariantTraverserAdapter(genrap.fileformatold.types.@base.SubSup target)
			{
				this.target = target;
				if (target == null)
				{
					{
						target.GetType();
					}
				}
			}


		}

		public static genrap.fileformatold.types.@base.SubSup.Constr constructor()
		{
			return new genrap.fileformatold.types.@base.SubSup.Constr();
		}

	}

}
