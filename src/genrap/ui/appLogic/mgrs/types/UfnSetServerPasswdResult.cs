/*
 * Immutable tagged value with four cases, told apart by an integer variant: no changes (0), server
 * online (1), server offline (2) and cancel (3). Only the online and offline cases carry a
 * UFSchemaCompact. Callers build instances through the create methods, test the case with the is
 * methods, and read the payload with the matching as method, which fails unless the case matches.
 * Equality and hashing use both the variant and the payload, and the hash is computed once and
 * then cached.
 */
using com.ms.vjsharp.lang;
using genrap.ufn.intf.types;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.types
{
	public class UfnSetServerPasswdResult : ImmObject
	{
		private const int TYPE_HASH = 567939939;

		/// <summary>
		/// Cached hash, where zero means not yet computed; GetHashCode never stores zero here.
		/// </summary>
		private int hash;

		/// <summary>
		/// Cases without a payload are shared singletons, so createNoChanges and createCancel
		/// return the same reference on every call and eq succeeds on its identity check.
		/// </summary>
		private static readonly UfnSetServerPasswdResult CONST_NOCHANGES = new UfnSetServerPasswdResult(0);

		private static readonly UfnSetServerPasswdResult CONST_CANCEL = new UfnSetServerPasswdResult(3);

		private readonly int variant;

		/// <summary>
		/// Holds the UFSchemaCompact for variants 1 and 2 and null for variants 0 and 3; the
		/// two-argument constructor rejects a null payload.
		/// </summary>
		private readonly object value;

		private UfnSetServerPasswdResult(int variant)
			: base()
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}

		private UfnSetServerPasswdResult(int variant, object value)
			: base()
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static UfnSetServerPasswdResult createNoChanges()
		{
			return UfnSetServerPasswdResult.CONST_NOCHANGES;
		}

		public static UfnSetServerPasswdResult createServerOnline(UFSchemaCompact value)
		{
			return new UfnSetServerPasswdResult(1, value);
		}

		public static UfnSetServerPasswdResult createServerOffline(UFSchemaCompact value)
		{
			return new UfnSetServerPasswdResult(2, value);
		}

		public static UfnSetServerPasswdResult createCancel()
		{
			return UfnSetServerPasswdResult.CONST_CANCEL;
		}

		public virtual bool isNoChanges()
		{
			return variant == 0;
		}

		public virtual bool isServerOnline()
		{
			return variant == 1;
		}

		public virtual UFSchemaCompact asServerOnline()
		{
			SchemaException.ensure(isServerOnline());
			return (UFSchemaCompact)value;
		}

		public virtual bool isServerOffline()
		{
			return variant == 2;
		}

		public virtual UFSchemaCompact asServerOffline()
		{
			SchemaException.ensure(isServerOffline());
			return (UFSchemaCompact)value;
		}

		public virtual bool isCancel()
		{
			return variant == 3;
		}

		/// <summary>
		/// Checks only that variant is one of the four known cases and throws Err.errM otherwise;
		/// matchUnpack also reads the payload through the as methods, which repeat the case check.
		/// </summary>
		public virtual void match()
		{
			if (isNoChanges())
			{
				return;
			}
			if (isServerOnline())
			{
				return;
			}
			if (isServerOffline())
			{
				return;
			}
			if (!isCancel())
			{
				throw Err.errM(this);
			}
		}

		public virtual void matchUnpack()
		{
			if (isNoChanges())
			{
				return;
			}
			if (isServerOnline())
			{
				asServerOnline();
			}
			else if (isServerOffline())
			{
				asServerOffline();
			}
			else
			{
				if (!isCancel())
				{
					throw Err.errM(this);
				}
			}
		}

		public override string ToString()
		{
			if (isNoChanges())
			{
				return "noChanges";
			}
			if (isServerOnline())
			{
				return new StringBuffer().append("serverOnline(").append(asServerOnline())
					.append(")")
					.ToString();
			}
			if (isServerOffline())
			{
				return new StringBuffer().append("serverOffline(").append(asServerOffline())
					.append(")")
					.ToString();
			}
			if (isCancel())
			{
				return "cancel";
			}
			throw SchemaException.err();
		}

		public virtual bool eq(UfnSetServerPasswdResult obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (variant != obj.variant)
			{
				return false;
			}
			if (value == null)
			{
				if (obj.value != null)
				{
					return false;
				}
			}
			else if (obj.value == null || !value.Equals(obj.value))
			{
				return false;
			}
			return true;
		}

		public override bool Equals(object obj)
		{
			return obj is UfnSetServerPasswdResult && eq((UfnSetServerPasswdResult)obj);
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// The seed differs per variant: 0 gives 1601, 1 gives 1*(1-79)+1601 = 1523, 2
				// gives 1447 and 3 gives 1373. String payloads are hashed with StringImpl.hashCode
				// and other payloads with their own GetHashCode.
				int num = variant * (variant - 79) + 1601;
				if (value != null)
				{
					object obj = value;
					num ^= ((!(obj is string)) ? obj.GetHashCode() : StringImpl.hashCode((string)obj));
				}
				else
				{
					num ^= 567939939;
				}
				// A zero result is replaced by the type constant, so the cache test above does not
				// recompute it on every call.
				hash = ((num != 0) ? num : 567939939);
			}
			return hash;
		}

		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
