/*
 * Closed set of twelve wizard setup validation errors, with three kinds (out of range, not given,
 * invalid) for each of the four fields ecWidth, ecHeight, pdWidth and pdHeight. Each kind is one
 * shared instance built once in a static field, and the create methods hand out those instances.
 * The variant number alone drives the is tests, match, ToString, equality and hashing. Variants
 * run 0 to 11 in field order with three per field, so variant / 3 picks the field and variant % 3
 * the kind; for example, 7 is pdWidth, not given.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	using global::schema.runtime.datatypes;
	using global::schema.runtime.err;

	public class WizardsSetupError : ImmObject
	{
		/// <summary>
		/// Seed XORed into every hash; nothing is cached here because the formula is a few integer
		/// operations.
		/// </summary>
		private const int TYPE_HASH = 634638323;

		/// <summary>
		/// The constructor is private, so every instance obtainable from outside is one of these
		/// twelve; equal kinds are then the same object, though eq still compares the number.
		/// </summary>
		private static readonly WizardsSetupError CONST_ECWIDTHOUTOFRANGE = new WizardsSetupError(0);
		private static readonly WizardsSetupError CONST_ECWIDTHNOTGIVEN = new WizardsSetupError(1);
		private static readonly WizardsSetupError CONST_ECWIDTHINVALID = new WizardsSetupError(2);
		private static readonly WizardsSetupError CONST_ECHEIGHTOUTOFRANGE = new WizardsSetupError(3);
		private static readonly WizardsSetupError CONST_ECHEIGHTNOTGIVEN = new WizardsSetupError(4);
		private static readonly WizardsSetupError CONST_ECHEIGHTINVALID = new WizardsSetupError(5);
		private static readonly WizardsSetupError CONST_PDWIDTHOUTOFRANGE = new WizardsSetupError(6);
		private static readonly WizardsSetupError CONST_PDWIDTHNOTGIVEN = new WizardsSetupError(7);
		private static readonly WizardsSetupError CONST_PDWIDTHINVALID = new WizardsSetupError(8);
		private static readonly WizardsSetupError CONST_PDHEIGHTOUTOFRANGE = new WizardsSetupError(9);
		private static readonly WizardsSetupError CONST_PDHEIGHTNOTGIVEN = new WizardsSetupError(10);
		private static readonly WizardsSetupError CONST_PDHEIGHTINVALID = new WizardsSetupError(11);

		/// <summary>
		/// Holds a value from 0 to 11 and is the only state, so equality and hashing depend on
		/// nothing else.
		/// </summary>
		private readonly int variant;

		private WizardsSetupError(int variant)
		{
			this.variant = variant;
		}

		/// <summary>
		/// Returns the shared constant rather than allocating, so repeated calls give the same
		/// reference.
		/// </summary>
		public static WizardsSetupError createEcWidthOutOfRange()
		{
			return CONST_ECWIDTHOUTOFRANGE;
		}

		public static WizardsSetupError createEcWidthNotGiven()
		{
			return CONST_ECWIDTHNOTGIVEN;
		}

		public static WizardsSetupError createEcWidthInvalid()
		{
			return CONST_ECWIDTHINVALID;
		}

		public static WizardsSetupError createEcHeightOutOfRange()
		{
			return CONST_ECHEIGHTOUTOFRANGE;
		}

		public static WizardsSetupError createEcHeightNotGiven()
		{
			return CONST_ECHEIGHTNOTGIVEN;
		}

		public static WizardsSetupError createEcHeightInvalid()
		{
			return CONST_ECHEIGHTINVALID;
		}

		public static WizardsSetupError createPdWidthOutOfRange()
		{
			return CONST_PDWIDTHOUTOFRANGE;
		}

		public static WizardsSetupError createPdWidthNotGiven()
		{
			return CONST_PDWIDTHNOTGIVEN;
		}

		public static WizardsSetupError createPdWidthInvalid()
		{
			return CONST_PDWIDTHINVALID;
		}

		public static WizardsSetupError createPdHeightOutOfRange()
		{
			return CONST_PDHEIGHTOUTOFRANGE;
		}

		public static WizardsSetupError createPdHeightNotGiven()
		{
			return CONST_PDHEIGHTNOTGIVEN;
		}

		public static WizardsSetupError createPdHeightInvalid()
		{
			return CONST_PDHEIGHTINVALID;
		}

		/// <summary>
		/// Tests the twelve kinds in variant order and does nothing for any of them; reaching the
		/// innermost else means an unknown variant, which throws through Err.errM.
		/// </summary>
		public virtual void match()
		{
			if (isEcWidthOutOfRange())
			{
			}
			else
			{
				if (isEcWidthNotGiven())
				{
				}
				else
				{
					if (isEcWidthInvalid())
					{
					}
					else
					{
						if (isEcHeightOutOfRange())
						{
						}
						else
						{
							if (isEcHeightNotGiven())
							{
							}
							else
							{
								if (isEcHeightInvalid())
								{
								}
								else
								{
									if (isPdWidthOutOfRange())
									{
									}
									else
									{
										if (isPdWidthNotGiven())
										{
										}
										else
										{
											if (isPdWidthInvalid())
											{
											}
											else
											{
												if (isPdHeightOutOfRange())
												{
												}
												else
												{
													if (isPdHeightNotGiven())
													{
													}
													else
													{
														if (isPdHeightInvalid())
														{
														}
														else
														{
															throw ocean.common.Err.errM(this);
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		public virtual bool isEcWidthOutOfRange()
		{
			return variant == 0;
		}

		public virtual bool isEcWidthNotGiven()
		{
			return (variant == 1);
		}

		public virtual bool isEcWidthInvalid()
		{
			return (variant == 2);
		}

		public virtual bool isEcHeightOutOfRange()
		{
			return (variant == 3);
		}

		public virtual bool isEcHeightNotGiven()
		{
			return (variant == 4);
		}

		public virtual bool isEcHeightInvalid()
		{
			return (variant == 5);
		}

		public virtual bool isPdWidthOutOfRange()
		{
			return (variant == 6);
		}

		public virtual bool isPdWidthNotGiven()
		{
			return (variant == 7);
		}

		public virtual bool isPdWidthInvalid()
		{
			return (variant == 8);
		}

		public virtual bool isPdHeightOutOfRange()
		{
			return (variant == 9);
		}

		public virtual bool isPdHeightNotGiven()
		{
			return (variant == 10);
		}

		public virtual bool isPdHeightInvalid()
		{
			return (variant == 11);
		}

		/// <summary>
		/// Returns the kind's name in lower camel case, so variant 4 gives ecHeightNotGiven; an
		/// unknown variant throws SchemaException.err.
		/// </summary>
		public override string ToString()
		{
			if (isEcWidthOutOfRange())
			{
				return "ecWidthOutOfRange";
			}
			if (isEcWidthNotGiven())
			{
				return "ecWidthNotGiven";
			}
			if (isEcWidthInvalid())
			{
				return "ecWidthInvalid";
			}
			if (isEcHeightOutOfRange())
			{
				return "ecHeightOutOfRange";
			}
			if (isEcHeightNotGiven())
			{
				return "ecHeightNotGiven";
			}
			if (isEcHeightInvalid())
			{
				return "ecHeightInvalid";
			}
			if (isPdWidthOutOfRange())
			{
				return "pdWidthOutOfRange";
			}
			if (isPdWidthNotGiven())
			{
				return "pdWidthNotGiven";
			}
			if (isPdWidthInvalid())
			{
				return "pdWidthInvalid";
			}
			if (isPdHeightOutOfRange())
			{
				return "pdHeightOutOfRange";
			}
			if (isPdHeightNotGiven())
			{
				return "pdHeightNotGiven";
			}
			if (isPdHeightInvalid())
			{
				return "pdHeightInvalid";
			}
			throw SchemaException.err();
		}

		/// <summary>
		/// No reference shortcut is taken, since comparing the single int is just as cheap.
		/// </summary>
		public virtual bool eq(WizardsSetupError obj)
		{
			if (obj == null)
			{
				return false;
			}
			return (variant == obj.variant);
		}

		public override bool Equals(object obj)
		{
			return obj is WizardsSetupError && eq((WizardsSetupError)obj);
		}

		public override int GetHashCode()
		{
			// Addition binds before XOR, so this is (variant*(variant-79)+1601) ^ TYPE_HASH.
			// Variant 0 gives 1601 ^ TYPE_HASH, variant 1 gives 1523 ^ TYPE_HASH and variant 11
			// gives 853 ^ TYPE_HASH. The quadratic falls steadily over 0..11, so all twelve hashes
			// differ.
			return (variant * (variant - 79) + 1601 ^ TYPE_HASH);
		}

		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
