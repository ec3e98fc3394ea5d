/*
 * Closed set of four chart kinds (pie, bar, stacked bar and line), stored as variants 0 to 3. Each
 * create method hands out one shared instance, and equality compares only the variant number.
 */
#pragma warning disable 108

using java.lang;

using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

using ocean.common;

using schema.runtime.err;

namespace genrap.reportschema.document
{
	
	/// <summary>schema RSChartType = { pie } v <br> { bar } v <br> { stackedBar } v <br> { line } </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSChartType : schema.runtime.datatypes.ImmObject
	{
		
		/// <summary>
		/// XORed into the hash of every variant.
		/// </summary>
		private const int TYPE_HASH = -1161573641;

		private static readonly RSChartType CONST_PIE = new RSChartType(0);

		private static readonly RSChartType CONST_BAR = new RSChartType(1);

		private static readonly RSChartType CONST_STACKEDBAR = new RSChartType(2);

		private static readonly RSChartType CONST_LINE = new RSChartType(3);

		/// <summary>
		/// 0 is pie, 1 bar, 2 stackedBar and 3 line. The private constructor is reached only by the
		/// four shared constants.
		/// </summary>
		private readonly int variant;
		
		private RSChartType(int variant) : base()
		{
			
			this.variant = variant;;
		}

		public static RSChartType createPie()
		{
			return CONST_PIE;
		}  // createPie

		public static RSChartType createBar()
		{
			return CONST_BAR;
		}  // createBar

		public static RSChartType createStackedBar()
		{
			return CONST_STACKEDBAR;
		}  // createStackedBar

		public static RSChartType createLine()
		{
			return CONST_LINE;
		}  // createLine
		
		
		/// <summary>
		/// Checks the variant against all four cases in turn and throws Err.errM for any other
		/// number.
		/// </summary>
		public virtual void match()
		{
			if (isPie())
			{
			}
			else if (isBar())
			{
			}
			else if (isStackedBar())
			{
			}
			else if (isLine())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}  // match
		
		
		public virtual bool isPie()
		{
			return variant == 0;
		}  // isPie
		
		public virtual bool isBar()
		{
			return variant == 1;
		}  // isBar
		
		public virtual bool isStackedBar()
		{
			return variant == 2;
		}  // isStackedBar
		
		public virtual bool isLine()
		{
			return variant == 3;
		}  // isLine
		
		
		/// <summary>
		/// Returns the variant's name. Any other variant throws SchemaException.
		/// </summary>
		public override string ToString()
		{
			if (isPie())
			{
				return "pie";
			}
			if (isBar())
			{
				return "bar";
			}
			if (isStackedBar())
			{
				return "stackedBar";
			}
			if (isLine())
			{
				return "line";
			}
			throw SchemaException.err();
		}  // ToString

		/// <summary>
		/// Compares variant numbers only, so no identity check is needed.
		/// </summary>
		public virtual bool eq(RSChartType obj)
		{
			if (obj == null)
			{
				return false;
			}
			return variant == obj.variant;
		}

		public override bool Equals(object obj)
		{
			return obj is RSChartType && eq((RSChartType)obj);
		}  // Equals

		/// <summary>
		/// Computed on every call, with no cache field. Since + binds tighter than ^, bar gives
		/// (1*(1-79)+1601) ^ TYPE_HASH = 1523 ^ TYPE_HASH, and stackedBar gives 1447 ^ TYPE_HASH.
		/// </summary>
		public override int GetHashCode()
		{
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}  // GetHashCode

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}  // clone
	}  // RSChartType
}  // namespace genrap.reportschema.document
