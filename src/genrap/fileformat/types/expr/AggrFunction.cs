/*
 * Represents a fixed set of aggregation kinds (sum, avg, max, min and an unknownVariant case) as
 * five shared immutable instances, told apart only by an integer variant from 0 to 4. The
 * factories hand out those instances, the predicates test the integer, and equality and hashing
 * use nothing else. Constr rebuilds a value from a variant name in a set order:
 * untypedVariantConstr records the index, done picks the matching shared instance, and dispose
 * returns it. VariantsTraverser goes the other way and reports the name of a value. Those names
 * match ToString, so a traversed value can be rebuilt through Constr.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using java.lang;

namespace genrap.fileformat.types.expr
{

	/// <summary>
	/// AggrFunction defines all possible operations that can be performed on a group of multiple elements and results in a single element
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AggrFunction : ImmObject
	{

		public static readonly Schema SCHEMA = Schema.cls("AggrFunction");

		public const String TYPE_NAME = "AggrFunction";

		/// <summary>
		/// Mixed into GetHashCode so the hash depends on the type as well as on the variant.
		/// </summary>
		private const int TYPE_HASH = unchecked((int) (2186195625));

		/// <summary>
		/// Five shared instances, one per variant. The private constructor is called only here, so
		/// the factories always return one of these and two values of the same kind are the same
		/// object.
		/// </summary>
		private static readonly AggrFunction CONST_SUM = new AggrFunction(0);

		private static readonly AggrFunction CONST_AVG = new AggrFunction(1);

		private static readonly AggrFunction CONST_MAX = new AggrFunction(2);

		private static readonly AggrFunction CONST_MIN = new AggrFunction(3);

		private static readonly AggrFunction CONST_UNKNOWNVARIANT = new AggrFunction(4);

		/// <summary>
		/// Index in the order sum 0, avg 1, max 2, min 3, unknownVariant 4. The predicates,
		/// ToString, equality, hashing and the Constr switch all rely on this numbering.
		/// </summary>
		private readonly int variant;

		private AggrFunction(int variant)
		{
			this.variant = variant;
		}

		/// <summary>
		/// Sum all elements
		/// </summary>
		public static AggrFunction createSum()
		{
			return CONST_SUM;
		}

		/// <summary>
		/// Average all elements
		/// </summary>
		public static AggrFunction createAvg()
		{
			return CONST_AVG;
		}

		/// <summary>
		/// Find the maximum from all elements
		/// </summary>
		public static AggrFunction createMax()
		{
			return CONST_MAX;
		}

		/// <summary>
		/// Find the minimum from all elements
		/// </summary>
		public static AggrFunction createMin()
		{
			return CONST_MIN;
		}

		/// <summary>
		/// Returns the shared variant-4 instance, which is named "unknownVariant" in text and in
		/// traversal.
		/// </summary>
		public static AggrFunction createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}

		/// <summary>
		/// Throws through Err.errM unless one predicate holds. Since only variants 0 to 4 are ever
		/// constructed here, it returns normally for every instance this class makes.
		/// </summary>
		public virtual void match()
		{
			if (!(isSum() || isAvg() || isMax() || isMin() || isUnknownVariant()))
				throw Err.errM(this);
		}

		public virtual bool isSum()
		{
			return variant == 0;
		}

		public virtual bool isAvg()
		{
			return variant == 1;
		}

		public virtual bool isMax()
		{
			return variant == 2;
		}

		public virtual bool isMin()
		{
			return variant == 3;
		}

		public virtual bool isUnknownVariant()
		{
			return variant == 4;
		}

		/// <summary>
		/// Yields the same names that Constr accepts and VariantsTraverser reports. The final throw
		/// is reached only for a variant outside 0 to 4.
		/// </summary>
		public override String ToString()
		{
			if (isSum())
				return "sum";
			else if (isAvg())
				return "avg";
			else if (isMax())
				return "max";
			else if (isMin())
				return "min";
			else if (isUnknownVariant())
				return "unknownVariant";
			else
				throw SchemaException.err();
		}

		/// <summary>
		/// Compares the variant only, and null gives false rather than an exception.
		/// </summary>
		public virtual bool eq(AggrFunction obj)
		{
			if (obj == null)
				return false;
			return variant == obj.variant;
		}

		public override bool Equals(Object obj)
		{
			return (obj is AggrFunction) && eq((AggrFunction) obj);
		}

		/// <summary>
		/// In C#, + binds tighter than ^, so this is (variant*(variant-79)+1601) XOR TYPE_HASH. For
		/// example, avg gives 1*(-78)+1601 = 1523 and max gives 2*(-77)+1601 = 1447 before the XOR.
		/// </summary>
		public override int GetHashCode()
		{
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}

	/// <summary>
	/// The schema traversal control.
	/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser((new VariantsTraverser(this)));
		}

		/// <summary>
		/// Each call returns a fresh builder, and one Constr yields at most one value.
		/// </summary>
		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

	/// <summary>
	/// Constructed by untyped constructors specialized for AggrFunction.
	/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Holds -1 until a variant name is chosen, then the variant index 0 to 4.
			/// </summary>
			private int chosen;

			/// <summary>
			/// Set once by done. Dispose refuses to return it while it is still null.
			/// </summary>
			private AggrFunction resultOrNull;

			[JavaFlags(2)]
			public Constr()
			{
				chosen = -1;
				resultOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr((new VariantsConstr(this)));
			}

			/// <summary>
			/// Valid only after done has run. It returns the shared instance, not a new object.
			/// </summary>
			public virtual AggrFunction dispose()
			{
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[InnerAttribute]
			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			public class VariantsConstr : VariantConstr
			{

				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private Constr owner;

				/// <summary>
				/// No variant carries a payload, so a typed variant is always rejected.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(String variantName)
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Maps a name to its index, so "max" sets chosen to 2. A second call on the same
				/// builder fails the ensure, and an unknown name throws.
				/// </summary>
				public virtual void untypedVariantConstr(String variantName)
				{
					SchemaException.ensure(owner.chosen == -1);
					if (StringImpl.equals(variantName, "sum"))
						owner.chosen = 0;
					else if (StringImpl.equals(variantName, "avg"))
						owner.chosen = 1;
					else if (StringImpl.equals(variantName, "max"))
						owner.chosen = 2;
					else if (StringImpl.equals(variantName, "min"))
						owner.chosen = 3;
					else if (StringImpl.equals(variantName, "unknownVariant"))
						owner.chosen = 4;
					else
						throw SchemaException.err();
				}

				/// <summary>
				/// Fails if a result already exists, or if no name was chosen, because a chosen
				/// value of -1 falls through to the default case.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(owner.resultOrNull == null);
					switch (owner.chosen)
					{
						case 0x0000:
						{
							owner.resultOrNull = AggrFunction.createSum();
							break;
						}

						case 0x0001:
						{
							owner.resultOrNull = AggrFunction.createAvg();
							break;
						}

						case 0x0002:
						{
							owner.resultOrNull = AggrFunction.createMax();
							break;
						}

						case 0x0003:
						{
							owner.resultOrNull = AggrFunction.createMin();
							break;
						}

						case 0x0004:
						{
							owner.resultOrNull = AggrFunction.createUnknownVariant();
							break;
						}

						default:
						{
							throw SchemaException.err();
						}
					}
				}

				public VariantsConstr(Constr owner)
				{
					this.owner = owner;
					if(owner == null)
					{
						ObjectImpl.getClass((Object) owner);
					}
				}

				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override String ToString()
				{
					return ObjectImpl.jloToString(this);
				}

			}
		}

		[InnerAttribute]
		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		public class VariantsTraverser : VariantTraverser
		{

			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private AggrFunction owner;

			/// <summary>
			/// Returns null because no variant has a value to traverse.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				return null;
			}

			public virtual String getVariantName()
			{
				if (owner.isSum())
					return "sum";
				else if (owner.isAvg())
					return "avg";
				else if (owner.isMax())
					return "max";
				else if (owner.isMin())
					return "min";
				else if (owner.isUnknownVariant())
					return "unknownVariant";
				else
					throw SchemaException.err();
			}

			public VariantsTraverser(AggrFunction owner)
			{
				this.owner = owner;
				if(owner == null)
				{
					ObjectImpl.getClass((Object) owner);
				}
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}

		}

	}

}
