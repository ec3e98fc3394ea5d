/*
 * Closed set of three relative quantifiers (one, one-or-none and many), held as shared instances
 * with variant 0, 1 and 2. The factory methods hand back those shared instances rather than
 * allocating new ones. The is methods, match, ToString, eq and the hash all work from variant
 * alone.
 */
namespace genrap.odl.intf.types.expr
{
	using System;
	using com.ms.vjsharp.cor;
	
	/// <summary>
	
	///  Represents a relativeQuantifier which is an @ONE, @ONEORNONE, or @MANY
	
	///  </summary>
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RelQty : schema.runtime.datatypes.ImmObject
	{
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
		
		public static RelQty createOne()
		{
			return RelQty.CONST_ONE;
		}
		
		public static RelQty createOneOrNone()
		{
			return RelQty.CONST_ONEORNONE;
		}
		
		public static RelQty createMany()
		{
			return RelQty.CONST_MANY;
		}
		
		/// <summary>
		/// Checks that variant is one of the three known values and does nothing else. Any other
		/// value is passed to Err.errM, and its result is thrown.
		/// </summary>
		public virtual void  match()
		{
			if (this.isOne())
			{
			}
			else if (this.isOneOrNone())
			{
			}
			else if (this.isMany())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		public virtual bool isOne()
		{
			return (System.Boolean) (this.variant == 0 ? true : false);
		}
		
		public virtual bool isOneOrNone()
		{
			return (System.Boolean) (this.variant == 1 ? true : false);
		}
		
		public virtual bool isMany()
		{
			return (System.Boolean) (this.variant == 2 ? true : false);
		}
		
		public override System.String ToString()
		{
			if (this.isOne())
			{
				return "one";
			}
			else if (this.isOneOrNone())
			{
				return "oneOrNone";
			}
			else if (this.isMany())
			{
				return "many";
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
		}
		
		public virtual bool eq(RelQty obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this.variant != obj.variant)
			{
				return false;
			}
			return true;
		}
		
		public override bool Equals(System.Object obj)
		{
			return (System.Boolean) (obj is RelQty && this.eq((RelQty) obj) ? true : false);
		}
		
		public override int GetHashCode()
		{
			// Worked values before the XOR with TYPE_HASH: variant 0 gives 0*(-79)+1601 = 1601,
			// variant 1 gives 1*(-78)+1601 = 1523, and variant 2 gives 2*(-77)+1601 = 1447. The
			// three hashes therefore differ.
			return (int) (this.variant * (this.variant - 79) + 1601) ^ (int) RelQty.TYPE_HASH;
		}
		
		private RelQty(int variant)
		{
			this.variant = variant;
		}
		
		
		private const int TYPE_HASH = -1850802307;
		
		private static readonly RelQty CONST_ONE = new RelQty(0);
		
		private static readonly RelQty CONST_ONEORNONE = new RelQty(1);
		
		private static readonly RelQty CONST_MANY = new RelQty(2);
		
		private readonly int variant;
	}
}
