/*
 * Tagged result with three cases, told apart by the integer variant: 0 is same with no payload,
 * while 1 is other and 2 is offline, each carrying a DatabaseServerOption. createSame hands out
 * one shared instance, while the other factories build new ones through the two-argument
 * constructor, which requires a non-null payload. Each as* accessor checks the variant before
 * casting value, so calling the wrong one fails the check instead of returning another case's
 * payload. match and matchUnpack only confirm that the variant is one of the three, and
 * matchUnpack also runs the matching accessor.
 */
using System;
using genrap.ufn.intf.types;
namespace genrap.logic.intf.appliers
{
	public class DatabaseServerResult:schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 2039259525;
		
		private int hash;
		
		/// <summary>
		/// Shared instance for the same case, so every createSame call returns this one object.
		/// </summary>
		private static readonly DatabaseServerResult CONST_SAME = new DatabaseServerResult(0);
		
		private readonly int variant;
		/// <summary>
		/// Payload for other and offline; null for same.
		/// </summary>
		private readonly System.Object value;
		
		static DatabaseServerResult()
		{
			CONST_SAME = new DatabaseServerResult(0);
		}
		
		/// <summary>
		/// Used only for same, which has no payload.
		/// </summary>
		private DatabaseServerResult(int variant)
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}
		private DatabaseServerResult(int variant, System.Object value)
		{
			hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static DatabaseServerResult createSame()
		{
			return CONST_SAME;
		}
		public static DatabaseServerResult createOther(DatabaseServerOption value)
		{
			return new DatabaseServerResult(1, value);
		}
		public static DatabaseServerResult createOffline(DatabaseServerOption value)
		{
			return new DatabaseServerResult(2, value);
		}
		public virtual bool isSame()
		{
			return variant == 0;
		}
		public virtual bool isOther()
		{
			return variant == 1;
		}
		public virtual DatabaseServerOption asOther()
		{
			schema.runtime.err.SchemaException.ensure(isOther());
			return (DatabaseServerOption) value;
		}
		public virtual bool isOffline()
		{
			return variant == 2;
		}
		public virtual DatabaseServerOption asOffline()
		{
			schema.runtime.err.SchemaException.ensure(isOffline());
			return (DatabaseServerOption) value;
		}
		public virtual void  match()
		{
			if (isSame())
			{
				return ;
			}
			if (isOther())
			{
				return ;
			}
			if (isOffline())
			{
				return ;
			}
			// Reached only for a variant outside 0 to 2, which none of the factories produce.
			throw ocean.common.Err.errM(this);
		}
		public virtual void  matchUnpack()
		{
			if (isSame())
			{
				return ;
			}
			else if (isOther())
			{
				asOther();
			}
			else if (isOffline())
			{
				asOffline();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		public  override System.String ToString()
		{
			if (isSame())
			{
				return "same";
			}
			if (isOther())
			{
				// Renders as other(...), using the option's own ToString.
				return new System.Text.StringBuilder().Append("other(").Append(asOther()).Append(")").ToString();
			}
			if (isOffline())
			{
				return new System.Text.StringBuilder().Append("offline(").Append(asOffline()).Append(")").ToString();
			}
			throw schema.runtime.err.SchemaException.err();
		}
		public virtual bool eq(DatabaseServerResult obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == (System.Object) obj)
			{
				return true;
			}
			if (variant == obj.variant)
			{
				// Payloads are compared with object Equals, not with the option's eq.
				if (value == null?obj.value == null:(obj.value != null) && value.Equals(obj.value))
				{
					return true;
				}
			}
			return false;
		}

        public override bool Equals(System.Object obj)
        {
            return ((obj is DatabaseServerResult)) && (eq((DatabaseServerResult)obj));
        }
        public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// Seeds from the variant: 0 gives 1601, 1 gives 1*(-78)+1601 = 1523 and 2 gives
				// 2*(-77)+1601 = 1447, so other and offline with the same option still hash
				// differently.
				int result = variant * (variant - 79) + 1601;
				if (value != null)
				{
					int tempResult = result;
					System.Object tempObject = value;
					result = tempResult ^ (tempObject is System.String?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) tempObject): com.ms.vjsharp.lang.ObjectImpl.hashCode(tempObject));
				}
				else
				{
					// The same case has no payload, so its hash is 1601 XOR TYPE_HASH.
					result ^= TYPE_HASH;
				}
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}
	}
}
