/*
 * Three-valued kind (gridVLine, gridCross, gridHLine) kept as an int tag. The constructor is
 * private, and the three instances are static singletons handed out by the create methods. As a
 * result, two kinds with the same tag are also the same reference. match, the is methods and
 * ToString all test the tags in the same order.
 */
namespace genrap.reportschema.selAndPtrs
{
	using java.lang;

	public class RSGridPlaceKind : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH =  - 144627756;
		private static readonly RSGridPlaceKind CONST_GRIDVLINE = new RSGridPlaceKind(0);
		private static readonly RSGridPlaceKind CONST_GRIDCROSS = new RSGridPlaceKind(1);
		private static readonly RSGridPlaceKind CONST_GRIDHLINE = new RSGridPlaceKind(2);
		/// <summary>
		/// 0 for gridVLine, 1 for gridCross, 2 for gridHLine.
		/// </summary>
		private readonly int variant;

		private RSGridPlaceKind(int variant)
		{
			this.variant = variant;
		}

		public static RSGridPlaceKind createGridVLine()
		{
			return CONST_GRIDVLINE;
		}

		public static RSGridPlaceKind createGridCross()
		{
			return CONST_GRIDCROSS;
		}

		public static RSGridPlaceKind createGridHLine()
		{
			return CONST_GRIDHLINE;
		}

		public virtual void match()
		{
			if (this.isGridVLine())
			{
			}
			else
			{
				if (this.isGridCross())
				{
				}
				else
				{
					if (this.isGridHLine())
					{
					}
					else
					{
						throw ocean.common.Err.errM(this);
					}
				}
			}
		}

		public virtual bool isGridVLine()
		{
			return (this.variant != 0) ? false : true;
		}

		public virtual bool isGridCross()
		{
			return (this.variant == 1) ? true : false;
		}

		public virtual bool isGridHLine()
		{
			return (this.variant == 2) ? true : false;
		}

		public override string ToString()
		{
			if (this.isGridVLine())
			{
				return "gridVLine";
			}
			else
			{
				if (this.isGridCross())
				{
					return "gridCross";
				}
				else
				{
					if (this.isGridHLine())
					{
						return "gridHLine";
					}
					else
					{
						throw schema.runtime.err.SchemaException.err();
					}
				}
			}
		}

		public virtual bool eq(RSGridPlaceKind obj)
		{
			// Compares tags only; a null argument gives false.
			return ((obj == null) ? false : ((this.variant == obj.variant) ? 
                    true : false));
		}

		public override bool Equals(object obj)
		{
			return ((! (obj is RSGridPlaceKind)) 
						||(! this.eq((RSGridPlaceKind) obj))) ? 
							false : true;
		}

		public override int GetHashCode()
		{
			// Not cached. Since + binds tighter than ^, v*(v-79)+1601 is computed first and then
			// XORed with TYPE_HASH. The seeds are 1601, 1523 and 1447 for tags 0, 1 and 2.
			int retVal = this.variant * (this.variant - 79) + 1601 ^ 
                        RSGridPlaceKind.TYPE_HASH;
			return retVal;
		}
	}
}
