/*
 * Defines a closed set of seven advanced actions. Each is a shared instance created once in a
 * static field and told apart only by its integer variant, 0 to 6. The create methods hand out
 * those shared instances and the is methods test the variant. ToString, match, eq and GetHashCode
 * all dispatch on the same number, so a new case needs a fresh number and an entry in each of
 * them.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
namespace genrap.config.ui.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AdvancedAction : ImmObject
	{
		private const int TYPE_HASH = -479691496;
		/// <summary>
		/// These fields fix the variant numbers: expand is 0 and replaceWithSum is 6, and the is
		/// methods compare against the same literals.
		/// </summary>
		private static readonly AdvancedAction CONST_EXPAND = new AdvancedAction(0);
		private static readonly AdvancedAction CONST_REPLACEWITHAVG = new AdvancedAction(1);
		private static readonly AdvancedAction CONST_REPLACEWITHCOUNT = new AdvancedAction(2);
		private static readonly AdvancedAction CONST_REPLACEWITHEXISTS = new AdvancedAction(3);
		private static readonly AdvancedAction CONST_REPLACEWITHMAX = new AdvancedAction(4);
		private static readonly AdvancedAction CONST_REPLACEWITHMIN = new AdvancedAction(5);
		private static readonly AdvancedAction CONST_REPLACEWITHSUM = new AdvancedAction(6);
		private readonly int variant;
		private AdvancedAction(int variant)
		{
			this.variant = variant;
		}
		/// <summary>
		/// Returns the shared instance rather than building a new one.
		/// </summary>
		public static AdvancedAction createExpand()
		{
			return CONST_EXPAND;
		}
		public static AdvancedAction createReplaceWithAvg()
		{
			return CONST_REPLACEWITHAVG;
		}
		public static AdvancedAction createReplaceWithCount()
		{
			return CONST_REPLACEWITHCOUNT;
		}
		public static AdvancedAction createReplaceWithExists()
		{
			return CONST_REPLACEWITHEXISTS;
		}
		public static AdvancedAction createReplaceWithMax()
		{
			return CONST_REPLACEWITHMAX;
		}
		public static AdvancedAction createReplaceWithMin()
		{
			return CONST_REPLACEWITHMIN;
		}
		public static AdvancedAction createReplaceWithSum()
		{
			return CONST_REPLACEWITHSUM;
		}
		/// <summary>
		/// Checks that the variant is one of the seven known cases. Every branch is empty, so a
		/// known variant passes silently and any other value reaches the throw at the end of the
		/// chain.
		/// </summary>
		public virtual void match()
		{
			if (isExpand())
			{
			}
			else
			{
				if (isReplaceWithAvg())
				{
				}
				else
				{
					if (isReplaceWithCount())
					{
					}
					else
					{
						if (isReplaceWithExists())
						{
						}
						else
						{
							if (isReplaceWithMax())
							{
							}
							else
							{
								if (isReplaceWithMin())
								{
								}
								else
								{
									if (isReplaceWithSum())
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
		public virtual bool isExpand()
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
		public virtual bool isReplaceWithAvg()
		{
			return (variant == 1 ? 1 : 0) != 0;
		}
		public virtual bool isReplaceWithCount()
		{
			return (variant == 2 ? 1 : 0) != 0;
		}
		public virtual bool isReplaceWithExists()
		{
			return (variant == 3 ? 1 : 0) != 0;
		}
		public virtual bool isReplaceWithMax()
		{
			return (variant == 4 ? 1 : 0) != 0;
		}
		public virtual bool isReplaceWithMin()
		{
			return (variant == 5 ? 1 : 0) != 0;
		}
		public virtual bool isReplaceWithSum()
		{
			return (variant == 6 ? 1 : 0) != 0;
		}
		public override string ToString()
		{
			if (isExpand())
			{
				return "expand";
			}
			else
			{
				if (isReplaceWithAvg())
				{
					return "replaceWithAvg";
				}
				else
				{
					if (isReplaceWithCount())
					{
						return "replaceWithCount";
					}
					else
					{
						if (isReplaceWithExists())
						{
							return "replaceWithExists";
						}
						else
						{
							if (isReplaceWithMax())
							{
								return "replaceWithMax";
							}
							else
							{
								if (isReplaceWithMin())
								{
									return "replaceWithMin";
								}
								else
								{
									if (isReplaceWithSum())
									{
										return "replaceWithSum";
									}
									else
									{
										// Reached only by a variant outside 0 to 6, which none of
										// the static instances has.
										throw SchemaException.err();
									}
								}
							}
						}
					}
				}
			}
		}
		public virtual bool eq(genrap.config.ui.types.AdvancedAction obj)
		{
			if (obj == null)
			{
				return false;
			}
			else
			{
				// Compares variant numbers only, so two instances of the same case are equal,
				// including a copy made by MemberwiseClone.
				return (variant == obj.variant ? 1 : 0) != 0;
			}
		}
		public override bool Equals(object obj)
		{
			int result;
			if (!(obj is AdvancedAction) || !eq((genrap.config.ui.types.AdvancedAction)obj))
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
			// Multiplication and addition bind tighter than ^, so this is
			// (variant*(variant-79)+1601) XOR TYPE_HASH. Variant 1 gives 1*(-78)+1601 = 1523 and
			// variant 6 gives 6*(-73)+1601 = 1163 before the XOR, so the seven cases hash
			// differently.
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
