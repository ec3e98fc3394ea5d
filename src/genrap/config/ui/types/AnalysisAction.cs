/*
 * Defines a closed set of seven analysis actions, each a shared instance made once in a static
 * field and identified only by an integer variant from 0 to 6. Callers obtain the instances
 * through the create methods and distinguish them with the is tests. match, ToString, eq and
 * GetHashCode all key on the same variant, so a new case needs its own number and a branch in each
 * of those members.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
namespace genrap.config.ui.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AnalysisAction : ImmObject
	{
		private const int TYPE_HASH = 1966658642;
		/// <summary>
		/// Variant numbers run in declaration order, from detectGap as 0 to stratificationDate as
		/// 6. The is methods, match and ToString test these same literals.
		/// </summary>
		private static readonly AnalysisAction CONST_DETECTGAP = new AnalysisAction(0);
		private static readonly AnalysisAction CONST_DUPLICATEDETECTION = new AnalysisAction(1);
		private static readonly AnalysisAction CONST_BENFORDONE = new AnalysisAction(2);
		private static readonly AnalysisAction CONST_BENFORDTWO = new AnalysisAction(3);
		private static readonly AnalysisAction CONST_BENFORDTHREE = new AnalysisAction(4);
		private static readonly AnalysisAction CONST_STRATIFICATION = new AnalysisAction(5);
		private static readonly AnalysisAction CONST_STRATIFICATIONDATE = new AnalysisAction(6);
		private readonly int variant;
		private AnalysisAction(int variant)
		{
			this.variant = variant;
		}
		public static AnalysisAction createDetectGap()
		{
			return CONST_DETECTGAP;
		}
		public static AnalysisAction createDuplicateDetection()
		{
			return CONST_DUPLICATEDETECTION;
		}
		public static AnalysisAction createBenfordOne()
		{
			return CONST_BENFORDONE;
		}
		public static AnalysisAction createBenfordTwo()
		{
			return CONST_BENFORDTWO;
		}
		public static AnalysisAction createBenfordThree()
		{
			return CONST_BENFORDTHREE;
		}
		public static AnalysisAction createStratification()
		{
			return CONST_STRATIFICATION;
		}
		public static AnalysisAction createStratificationDate()
		{
			return CONST_STRATIFICATIONDATE;
		}
		/// <summary>
		/// Walks the cases in variant order with empty branches, so for any of the seven it returns
		/// without effect. A variant outside 0 to 6 falls through to throw the exception that
		/// Err.errM builds for this instance.
		/// </summary>
		public virtual void match()
		{
			if (isDetectGap())
			{
			}
			else
			{
				if (isDuplicateDetection())
				{
				}
				else
				{
					if (isBenfordOne())
					{
					}
					else
					{
						if (isBenfordTwo())
						{
						}
						else
						{
							if (isBenfordThree())
							{
							}
							else
							{
								if (isStratification())
								{
								}
								else
								{
									if (isStratificationDate())
									{
									}
									else
									{
										throw Err.errM(this);
									}
								}
							}
						}
					}
				}
			}
		}
		public virtual bool isDetectGap()
		{
			int result;
			if (variant != 0)
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return result != 0;
		}
		public virtual bool isDuplicateDetection()
		{
			return (variant == 1 ? 1 : 0) != 0;
		}
		/// <summary>
		/// benfordOne, benfordTwo and benfordThree are separate cases numbered 2, 3 and 4, not one
		/// case with a parameter.
		/// </summary>
		public virtual bool isBenfordOne()
		{
			return (variant == 2 ? 1 : 0) != 0;
		}
		public virtual bool isBenfordTwo()
		{
			return (variant == 3 ? 1 : 0) != 0;
		}
		public virtual bool isBenfordThree()
		{
			return (variant == 4 ? 1 : 0) != 0;
		}
		public virtual bool isStratification()
		{
			return (variant == 5 ? 1 : 0) != 0;
		}
		public virtual bool isStratificationDate()
		{
			return (variant == 6 ? 1 : 0) != 0;
		}
		public override string ToString()
		{
			if (isDetectGap())
			{
				return "detectGap";
			}
			else
			{
				if (isDuplicateDetection())
				{
					return "duplicateDetection";
				}
				else
				{
					if (isBenfordOne())
					{
						return "benfordOne";
					}
					else
					{
						if (isBenfordTwo())
						{
							return "benfordTwo";
						}
						else
						{
							if (isBenfordThree())
							{
								return "benfordThree";
							}
							else
							{
								if (isStratification())
								{
									return "stratification";
								}
								else
								{
									if (isStratificationDate())
									{
										return "stratificationDate";
									}
									else
									{
										// Reached only for a variant that none of the seven static
										// instances carries.
										throw SchemaException.err();
									}
								}
							}
						}
					}
				}
			}
		}
		public virtual bool eq(genrap.config.ui.types.AnalysisAction obj)
		{
			if (obj == null)
			{
				return false;
			}
			else
			{
				// Equality goes by variant number, so it holds between a shared instance and any
				// MemberwiseClone copy of it.
				return (variant == obj.variant ? 1 : 0) != 0;
			}
		}
		public override bool Equals(object obj)
		{
			int result;
			if (!(obj is AnalysisAction) || !eq((genrap.config.ui.types.AnalysisAction)obj))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return result != 0;
		}
		public override int GetHashCode()
		{
			// Computes (variant*(variant-79)+1601) XOR TYPE_HASH. duplicateDetection (1) gives
			// 1523, benfordTwo (3) gives 3*(-76)+1601 = 1373, and stratificationDate (6) gives
			// 1163 before the XOR, so the seven cases get distinct hashes.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
