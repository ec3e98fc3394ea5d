/*
 * Immutable option-like value with two cases: variant 0 carries a UfnWithPath, and variant 1 is
 * cancel, with no payload. Instances come only from createUfnWithPath, mkUfnWithPath and the
 * shared cancel singleton, and asUfnWithPath checks the case before casting. Equality compares the
 * variant and then the payload through its Equals, and the hash is cached after first use.
 */
using com.ms.vjsharp.lang;
using genrap.reportschema.fileFormat;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.types
{
	public class UfnWithPathOption : ImmObject
	{
		private const int TYPE_HASH = 1978845085;

		private int hash;

		/// <summary>
		/// Single shared cancel instance, so every createCancel result is reference-equal to every
		/// other.
		/// </summary>
		private static readonly UfnWithPathOption CONST_CANCEL = new UfnWithPathOption(1);

		private readonly int variant;

		private readonly object value;

		private UfnWithPathOption(int variant)
			: base()
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}

		private UfnWithPathOption(int variant, object value)
			: base()
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static UfnWithPathOption createUfnWithPath(UfnWithPath value)
		{
			return new UfnWithPathOption(0, value);
		}

		public static UfnWithPathOption createCancel()
		{
			return UfnWithPathOption.CONST_CANCEL;
		}

		/// <summary>
		/// Builds the pair through UfnWithPath.create, so a null ufn or path fails there before any
		/// option is created.
		/// </summary>
		public static UfnWithPathOption mkUfnWithPath(GenrapUfn ufn, string path)
		{
			return UfnWithPathOption.createUfnWithPath(UfnWithPath.create(ufn, path));
		}

		public virtual bool isUfnWithPath()
		{
			return variant == 0;
		}

		public virtual UfnWithPath asUfnWithPath()
		{
			SchemaException.ensure(isUfnWithPath());
			return (UfnWithPath)value;
		}

		public virtual bool isCancel()
		{
			return variant == 1;
		}

		public virtual void match()
		{
			if (isUfnWithPath())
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
			if (isUfnWithPath())
			{
				asUfnWithPath();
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
			if (isUfnWithPath())
			{
				return new StringBuffer().append("ufnWithPath(").append(asUfnWithPath())
					.append(")")
					.ToString();
			}
			if (isCancel())
			{
				return "cancel";
			}
			throw SchemaException.err();
		}

		public virtual bool eq(UfnWithPathOption obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Cases differ by variant, so this check comes before the payload comparison. For
			// variant 0, the payload's Equals runs UfnWithPath.eq.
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
			return obj is UfnWithPathOption && eq((UfnWithPathOption)obj);
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// The seed is 1601 for variant 0 and 1*(1-79)+1601 = 1523 for variant 1. Cancel
				// has no payload, so its seed is XORed with the type constant instead.
				int num = variant * (variant - 79) + 1601;
				if (value != null)
				{
					object obj = value;
					num ^= ((!(obj is string)) ? obj.GetHashCode() : StringImpl.hashCode((string)obj));
				}
				else
				{
					num ^= 1978845085;
				}
				hash = ((num != 0) ? num : 1978845085);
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
