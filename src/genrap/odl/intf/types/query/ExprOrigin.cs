/*
 * Represents a tagged choice among five origin kinds, stored as an integer variant from 0 to 4
 * with an optional payload. Only variant 3 (innerExpr) carries a String value. The table, chart,
 * regular and other kinds are shared singletons returned by their create methods, while
 * createInnerExpr builds a new instance on each call. The is* tests read the variant, and
 * asInnerExpr checks the variant before casting the payload. ToString, eq and the lazily cached
 * GetHashCode all branch on the variant and the value.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using System;
using System.Text;
using com.ms.vjsharp.lang;
namespace genrap.odl.intf.types.query
{
	/// <summary>
	/// <tt>final[<i>obj</i>]</tt> denotes a constructed non-isolated immutable object.
	/// </summary>
	/// <seealso cref="schema.runtime.datatypes.ImmObject">ImmObject</seealso>
	public class ExprOrigin : ImmObject
	{
		private const int TYPE_HASH = -433052261;
	
		private int hash;
	
		/// <summary>
		/// Singletons for the kinds without a payload; the numbering skips 3, which createInnerExpr
		/// uses.
		/// </summary>
		private static readonly ExprOrigin CONST_TABLE = new ExprOrigin(0);
		private static readonly ExprOrigin CONST_CHART = new ExprOrigin(1);
		private static readonly ExprOrigin CONST_REGULAR = new ExprOrigin(2);
		private static readonly ExprOrigin CONST_OTHER = new ExprOrigin(4);
	
		private readonly int variant;
	
		private readonly System.Object value;
	
		private ExprOrigin(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
	
		/// <summary>
		/// The payload constructor demands a non-null value, so an innerExpr origin always holds a
		/// string.
		/// </summary>
		private ExprOrigin(int variant, System.Object value)
		{
			this.hash = 0;
		
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
	
		public static ExprOrigin createTable()
		{
			return CONST_TABLE;
		}
	
		public static ExprOrigin createChart()
		{
			return CONST_CHART;
		}
	
		public static ExprOrigin createRegular()
		{
			return CONST_REGULAR;
		}
	
		public static ExprOrigin createInnerExpr(System.String value)
		{
			return new ExprOrigin(3, value);
		}
	
		public static ExprOrigin createOther()
		{
			return CONST_OTHER;
		}
	
		public virtual  bool isTable()
		{
			return variant == 0;
		}
	
		public virtual  bool isChart()
		{
			return variant == 1;
		}
	
		public virtual  bool isRegular()
		{
			return variant == 2;
		}
	
		public virtual  bool isInnerExpr()
		{
			return variant == 3;
		}
	
		public virtual  System.String asInnerExpr()
		{
			// Throws through SchemaException.ensure when called on any other variant.
			SchemaException.ensure(isInnerExpr());
			return (System.String) value;
		}
	
		public virtual  bool isOther()
		{
			return variant == 4;
		}
	
		/// <summary>
		/// Dispatch template over the variants with empty branches; it throws through Err.errM only
		/// when the variant matches none of 0 to 4.
		/// </summary>
		public virtual  void  match()
		{
			if (isTable())
			{
			}
			else if (isChart())
			{
			}
			else if (isRegular())
			{
			}
			else if (isInnerExpr())
			{
			}
			else if (isOther())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
	
		public virtual  void  matchUnpack()
		{
			if (isTable())
			{
			}
			else if (isChart())
			{
			}
			else if (isRegular())
			{
			}
			else if (isInnerExpr())
			{
				// The result is discarded; the call only checks the variant and casts the payload.
				asInnerExpr();
			}
			else if (isOther())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
	
		public  override System.String ToString()
		{
			if (isTable())
			{
				return "table";
			}
			else if (isChart())
			{
				return "chart";
			}
			else if (isRegular())
			{
				return "regular";
			}
			else if (isInnerExpr())
			{
				return new System.Text.StringBuilder().Append("innerExpr(").Append(asInnerExpr()).Append(")").ToString();
			}
			else if (isOther())
			{
				return "other";
			}
			else
			{
				throw SchemaException.err();
			}
		}
	
		public virtual  bool eq(ExprOrigin obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Two innerExpr origins are equal when their strings are Equal; the payload-free kinds
			// compare by variant, with both values null.
			return variant == obj.variant && (value == null?obj.value == null:(obj.value != null && value.Equals(obj.value)));
		}
	
		public  override bool Equals(System.Object obj)
		{
			return obj is ExprOrigin && eq((ExprOrigin) obj);
		}
	
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// The variant seeds the hash. Variant 0 gives 0*(0-79)+1601 = 1601, and variant 3
				// gives 3*(-76)+1601 = 1373. Payload-free kinds then XOR in TYPE_HASH, and
				// innerExpr XORs in the string's hash.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					int a = (int) (!(value is System.String)?ObjectImpl.hashCode(value):StringImpl.hashCode((System.String) value));
					int b = h;
					h = b ^ a;
				}
				else
				{
					h = h ^ TYPE_HASH;
				}
					
				// 0 marks an uncomputed hash, so a zero result is replaced by TYPE_HASH to keep
				// the cache working.
				hash = (h == 0)?TYPE_HASH:h;
			}
			return hash;
		}
	}
}
