
/*
 * Represents a configuration mode that is either read-only or read-write, with one shared
 * immutable instance per mode returned by the create methods. The is-methods, ToString, match,
 * equality and hashing all go through the integer variant.
 */
namespace genrap.config
{
	using System.Runtime.CompilerServices;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using java.lang;
	using ocean.common;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	public class ConfigMode : ImmObject
	{
		private const int TYPE_HASH = -1470194651;

		/// <summary>
		/// Variant 0 is read-only and 1 is read-write, and isReadOnly, isReadWrite and ToString
		/// rely on these codes.
		/// </summary>
		private static readonly ConfigMode CONST_READONLY = new ConfigMode(0);

		private static readonly ConfigMode CONST_READWRITE = new ConfigMode(1);

		private readonly int variant;

		private ConfigMode(int variant)
		{
			this.variant = variant;
		}

		public static ConfigMode createReadOnly()
		{
			return CONST_READONLY;
		}

		public static ConfigMode createReadWrite()
		{
			return CONST_READWRITE;
		}

		/// <summary>
		/// Completes silently for both known modes and throws through Err.errM for any other
		/// variant.
		/// </summary>
		public virtual void match()
		{
			if (isReadOnly())
			{
			}
			else
			{
				if (isReadWrite())
				{
					return;
				}
				throw Err.errM(this);
			}
		}

		public virtual bool isReadOnly()
		{
			return (variant == 0) ? true : false;
		}

		public virtual bool isReadWrite()
		{
			return (variant == 1) ? true : false;
		}

		public override string ToString()
		{
			if (isReadOnly())
			{
				return "readOnly";
			}
			if (isReadWrite())
			{
				return "readWrite";
			}
			throw SchemaException.err();
		}

		public virtual bool eq(ConfigMode obj)
		{
			if (obj == null)
			{
				return false;
			}
			return (variant == obj.variant) ? true : false;
		}

		public override bool Equals(object obj)
		{
			return (obj is ConfigMode && eq((ConfigMode) obj)) ? true : false;
		}

		/// <summary>
		/// Read-only hashes as 1601 (0*(0-79)+1601) and read-write as 1523 (1*(1-79)+1601), each
		/// then XORed with the type constant.
		/// </summary>
		public override int GetHashCode()
		{
			return variant * (variant - 79) + 1601 ^ -1470194651;
		}

		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
