/*
 * Represents an underline style as an immutable value with six cases: none, single, double,
 * strong, dotted and dashed, held as the codes 0 to 5. Each case exists as one shared instance
 * that its factory returns. Queries go through the is-methods, ToString, eq and a traverser that
 * yields the case name. Building from a name goes through Constr: untypedVariantConstr picks the
 * code, done resolves it to the shared instance, and dispose returns it. Adding a case means
 * updating the constants, every is-method, match, ToString, both name chains and the done switch
 * together.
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
/// <para>Underline type</para>
/// </summary>
	public class Underline : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(Underline));
		public const String TYPE_NAME = "Underline";
		/// <summary>
		/// Mixed into GetHashCode to keep Underline hashes apart from those of the other variant
		/// types in this namespace.
		/// </summary>
		private const int TYPE_HASH = 977004204;
		/// <summary>
		/// Six shared instances; the codes 0 to 5 here define the mapping that every other member
		/// relies on.
		/// </summary>
		private static readonly genrap.fileformatold.types.@base.Underline CONST_NONE = new Underline(0);
		private static readonly genrap.fileformatold.types.@base.Underline CONST_SINGLE = new Underline(1);
		private static readonly genrap.fileformatold.types.@base.Underline CONST_DOUBLE = new Underline(2);
		private static readonly genrap.fileformatold.types.@base.Underline CONST_STRONG = new Underline(3);
		private static readonly genrap.fileformatold.types.@base.Underline CONST_DOTTED = new Underline(4);
		private static readonly genrap.fileformatold.types.@base.Underline CONST_DASHED = new Underline(5);
		/// <summary>
		/// A value from 0 to 5 for instances obtained through the factories.
		/// </summary>
		private readonly int variant;
		private Underline(int variant)
		{
			this.variant = variant;
		}


		public static genrap.fileformatold.types.@base.Underline createNone()
		{
			return CONST_NONE;
		}

		public static genrap.fileformatold.types.@base.Underline createSingle()
		{
			return CONST_SINGLE;
		}

		public static genrap.fileformatold.types.@base.Underline createDouble()
		{
			return CONST_DOUBLE;
		}

		public static genrap.fileformatold.types.@base.Underline createStrong()
		{
			return CONST_STRONG;
		}

		public static genrap.fileformatold.types.@base.Underline createDotted()
		{
			return CONST_DOTTED;
		}

		public static genrap.fileformatold.types.@base.Underline createDashed()
		{
			return CONST_DASHED;
		}

		/// <summary>
		/// Each of the six known codes returns silently; a code outside 0 to 5 throws the error
		/// from Err.errM.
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

			if (isStrong())
			{
				return ;
			}

			if (isDotted())
			{
				return ;
			}

			if (isDashed())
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

		public virtual bool isStrong()
		{
			return variant == 3;
		}

		public virtual bool isDotted()
		{
			return variant == 4;
		}

		public virtual bool isDashed()
		{
			return variant == 5;
		}

		/// <summary>
		/// Returns the same lowercase names that untypedVariantConstr parses; a code with no name
		/// throws SchemaException.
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

			if (isStrong())
			{
				return "strong";
			}

			if (isDotted())
			{
				return "dotted";
			}

			if (isDashed())
			{
				return "dashed";
			}

			throw SchemaException.err();
		}

		/// <summary>
		/// Code comparison, so two references to the same case are equal, and null is never equal.
		/// </summary>
		public virtual bool eq(genrap.fileformatold.types.@base.Underline obj)
		{
			if (obj == null)
			{
				return false;
			}

			return variant == obj.variant;
		}

		public override bool Equals(Object obj)
		{
			if (obj is genrap.fileformatold.types.@base.Underline && eq((genrap.fileformatold.types.@base.Underline)obj))
			{
				return true;
			}

			return false;
		}

		public override int GetHashCode()
		{
			// Computed as (variant * (variant - 79) + 1601) ^ TYPE_HASH; before the XOR the codes
			// 0 to 5 give 1601, 1523, 1447, 1373, 1301 and 1231, all distinct.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new genrap.fileformatold.types.@base.Underline.VariantTraverserAdapter(this));
		}


		/// <summary>Constructor Helper for Underline.</summary>
		public class Constr
		{
			/// <summary>
			/// -1 until untypedVariantConstr runs, then a code from 0 to 5.
			/// </summary>
			private int chosen;
			private genrap.fileformatold.types.@base.Underline resultOrNull;

			public Constr()
			{
				chosen = -1;
				resultOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new genrap.fileformatold.types.@base.Underline.Constr.VariantConstrAdapter(this));
			}

			/// <summary>
			/// Works only after done() has set the result; calling it earlier fails the ensure
			/// check.
			/// </summary>
			public virtual genrap.fileformatold.types.@base.Underline dispose()
			{
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}


			/// <summary>Constructor Helper for Underline.</summary>
			public class VariantConstrAdapter : VariantConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private genrap.fileformatold.types.@base.Underline.Constr owner;
				/// <summary>
				/// Unsupported for this type, since no case carries a value; it throws on every
				/// call.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(String variantName)
				{
					throw SchemaException.err();
				}

				public virtual void untypedVariantConstr(String variantName)
				{
					// The nested chain tests the names one by one and assigns the matching code.
					// An unknown or differently cased name reaches the innermost throw, and a
					// second call on the same builder fails the ensure check.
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
								if (variantName.Equals("strong"))
								{
									owner.chosen = 3;
								}
								else 
								{
									if (variantName.Equals("dotted"))
									{
										owner.chosen = 4;
									}
									else 
									{
										if (variantName.Equals("dashed"))
										{
											owner.chosen = 5;
										}
										else
										{
											throw SchemaException.err();
										}

									}

								}

							}

						}

					}

				}

				public virtual void done()
				{
					// The switch cases must follow the same code-to-case mapping as the constants
					// above. If no name was chosen, the -1 falls to the default throw, and a
					// second call is refused because the result is already set.
					SchemaException.ensure(owner.resultOrNull == null);
					switch (owner.chosen)
					{
						case 0:
							owner.resultOrNull = genrap.fileformatold.types.@base.Underline.createNone();
							break;
	
						case 1:
							owner.resultOrNull = genrap.fileformatold.types.@base.Underline.createSingle();
							break;
	
						case 2:
							owner.resultOrNull = genrap.fileformatold.types.@base.Underline.createDouble();
							break;
	
						case 3:
							owner.resultOrNull = genrap.fileformatold.types.@base.Underline.createStrong();
							break;
	
						case 4:
							owner.resultOrNull = genrap.fileformatold.types.@base.Underline.createDotted();
							break;
	
						case 5:
							owner.resultOrNull = genrap.fileformatold.types.@base.Underline.createDashed();
							break;
	
						default:
							throw SchemaException.err();
	
					}

				}

				public VariantConstrAdapter(genrap.fileformatold.types.@base.Underline.Constr owner)
				{
					this.owner = owner;
					// Deliberately dereferences a null owner so that the constructor throws
					// NullReferenceException immediately.
					if (owner == null)
					{
						{
							owner.GetType();
						}
					}
				}


			}

		}

		/// <summary>Traverser that visits the concrete component of a <code><see cref="genrap.fileformatold.types.base.Underline" /></code>.</summary>
		public class VariantTraverserAdapter : VariantTraverser
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private genrap.fileformatold.types.@base.Underline target;
			/// <summary>
			/// Always null, because an Underline has no nested component for the traverser to
			/// enter.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				return null;
			}

			/// <summary>
			/// Mirrors ToString, so the traverser and the string form report the same name for each
			/// case.
			/// </summary>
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

				if (target.isStrong())
				{
					return "strong";
				}

				if (target.isDotted())
				{
					return "dotted";
				}

				if (target.isDashed())
				{
					return "dashed";
				}

				throw SchemaException.err();
			}


			public VariantTraverserAdapter(genrap.fileformatold.types.@base.Underline target)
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

		public static genrap.fileformatold.types.@base.Underline.Constr constructor()
		{
			return new genrap.fileformatold.types.@base.Underline.Constr();
		}

	}

}
