/*
 * Represents a three-way strike setting as an immutable value. Three shared instances hold the
 * codes 0, 1 and 2, and each factory returns one of them instead of allocating. Callers read a
 * value back through the is-methods, ToString, or a schema traverser that reports the variant
 * name. The nested Constr builds a value from a name through untypedVariantConstr, then done, then
 * dispose. The names "none", "single" and "double" and the codes 0 to 2 must match in every member
 * that uses them.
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
/// <para>Strike type</para>
/// </summary>
	public class Strike : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(Strike));
		public const String TYPE_NAME = "Strike";
		/// <summary>
		/// XORed into GetHashCode, so Strike hashes differ from those of the sibling variant types
		/// that use the same formula with their own constant.
		/// </summary>
		private const int TYPE_HASH = -1808118830;
		/// <summary>
		/// The factories hand out only these three instances, so a Strike obtained through them
		/// always holds a code from 0 to 2.
		/// </summary>
		private static readonly genrap.fileformatold.types.@base.Strike CONST_NONE = new Strike(0);
		private static readonly genrap.fileformatold.types.@base.Strike CONST_SINGLE = new Strike(1);
		private static readonly genrap.fileformatold.types.@base.Strike CONST_DOUBLE = new Strike(2);
		/// <summary>
		/// Code 0 is none, 1 is single and 2 is double; the is-methods, eq and the done switch
		/// compare this value directly.
		/// </summary>
		private readonly int variant;
		private Strike(int variant)
		{
			this.variant = variant;
		}


		public static genrap.fileformatold.types.@base.Strike createNone()
		{
			return CONST_NONE;
		}

		public static genrap.fileformatold.types.@base.Strike createSingle()
		{
			return CONST_SINGLE;
		}

		public static genrap.fileformatold.types.@base.Strike createDouble()
		{
			return CONST_DOUBLE;
		}

		/// <summary>
		/// Returns with no effect for each of the three known codes; any other code throws the
		/// exception built by Err.errM.
		/// </summary>
		public virtual void match()
		{
			if (isNone())
			{
				return ;
			}

			if (isSingle())
			{
				return ;
			}

			if (isDouble())
			{
				return ;
			}

			throw ocean.common.Err.errM(this);
		}

		public virtual bool isNone()
		{
			return variant == 0;
		}

		public virtual bool isSingle()
		{
			return variant == 1;
		}

		public virtual bool isDouble()
		{
			return variant == 2;
		}

		/// <summary>
		/// These strings are the same ones untypedVariantConstr accepts, so a ToString result can
		/// be passed back to rebuild the same instance.
		/// </summary>
		public override String ToString()
		{
			if (isNone())
			{
				return "none";
			}

			if (isSingle())
			{
				return "single";
			}

			if (isDouble())
			{
				return "double";
			}

			throw SchemaException.err();
		}

		/// <summary>
		/// Compares codes, not references, which keeps it consistent with GetHashCode; a null
		/// argument yields false.
		/// </summary>
		public virtual bool eq(genrap.fileformatold.types.@base.Strike obj)
		{
			if (obj == null)
			{
				return false;
			}

			return variant == obj.variant;
		}

		public override bool Equals(Object obj)
		{
			if (obj is genrap.fileformatold.types.@base.Strike && eq((genrap.fileformatold.types.@base.Strike)obj))
			{
				return true;
			}

			return false;
		}

		public override int GetHashCode()
		{
			// By operator precedence this is (variant * (variant - 79) + 1601) ^ TYPE_HASH: none
			// gives 1601, single gives 1 * -78 + 1601 = 1523, and double gives 2 * -77 + 1601 =
			// 1447, each XORed with TYPE_HASH.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new genrap.fileformatold.types.@base.Strike.VariantTraverserAdapter(this));
		}


		/// <summary>Constructor Helper for Strike.</summary>
		public class Constr
		{
			/// <summary>
			/// Holds -1 until a name is picked, then the code from 0 to 2 for that name.
			/// </summary>
			private int chosen;
			private genrap.fileformatold.types.@base.Strike resultOrNull;

			public Constr()
			{
				chosen = -1;
				resultOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new genrap.fileformatold.types.@base.Strike.Constr.VariantConstrAdapter(this));
			}

			/// <summary>
			/// Reads the result stored by done(), so done() must run first; before that, the ensure
			/// check rejects the call.
			/// </summary>
			public virtual genrap.fileformatold.types.@base.Strike dispose()
			{
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}


			public class VariantConstrAdapter : VariantConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private genrap.fileformatold.types.@base.Strike.Constr owner;
				/// <summary>
				/// Throws on every call, because no Strike variant carries a nested value.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(String variantName)
				{
					throw SchemaException.err();
				}

				public virtual void untypedVariantConstr(String variantName)
				{
					// A second name given to the same builder is rejected because chosen is no
					// longer -1; a null name throws from the Equals call.
					SchemaException.ensure(owner.chosen == -1);
					if (variantName.Equals("none"))
					{
						owner.chosen = 0;
					}
					else
					{
						if (variantName.Equals("single"))
						{
							owner.chosen = 1;
						}
						else 
						{
							if (variantName.Equals("double"))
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
					// Rejects a second done() call. A builder that never received a name still has
					// -1 and falls through to the default case.
					SchemaException.ensure(owner.resultOrNull == null);
					switch (owner.chosen)
					{
						case 0:
							owner.resultOrNull = genrap.fileformatold.types.@base.Strike.createNone();
							break;
	
						case 1:
							owner.resultOrNull = genrap.fileformatold.types.@base.Strike.createSingle();
							break;
	
						case 2:
							owner.resultOrNull = genrap.fileformatold.types.@base.Strike.createDouble();
							break;
	
						default:
							throw SchemaException.err();
	
					}

				}

				public VariantConstrAdapter(genrap.fileformatold.types.@base.Strike.Constr owner)
				{
					this.owner = owner;
					// Calling GetType on a null owner throws NullReferenceException, so a null
					// argument fails here at construction rather than later.
					if (owner == null)
					{
						{
							owner.GetType();
						}
					}
				}


			}

		}

		/// <summary>Traverser that visits the concrete component of a <code><see cref="genrap.fileformatold.types.base.Strike" /></code>.</summary>
		public class VariantTraverserAdapter : VariantTraverser
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private genrap.fileformatold.types.@base.Strike target;
			public virtual SchemaTraverser tryGetValue()
			{
				// Null means no nested value to visit, which fits variants that hold only a code.
				return null;
			}

			public virtual String getVariantName()
			{
				if (target.isNone())
				{
					return "none";
				}

				if (target.isSingle())
				{
					return "single";
				}

				if (target.isDouble())
				{
					return "double";
				}

				throw SchemaException.err();
			}


			public VariantTraverserAdapter(genrap.fileformatold.types.@base.Strike target)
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

		public static genrap.fileformatold.types.@base.Strike.Constr constructor()
		{
			return new genrap.fileformatold.types.@base.Strike.Constr();
		}

	}

}
