/*
 * Reports an operation's outcome as a two-case union: OK, which carries no value, or an error that
 * carries a message string. createOK always returns one shared instance, while each createError
 * builds a new result and refuses a null message. Callers test with isOK or isError and read the
 * message only through asError, which checks the tag first.
 */
namespace genrap.convertschema
{
	using System;
	using schema.runtime.err;
	using schema.runtime.datatypes;

	public class XlsResult : ImmObject
	{

		private const int TYPE_HASH = 530868444;
		private int hash;

		// variant field:
		private readonly int variant;

		/// <summary>
		/// The shared OK result is built with the one-argument constructor, so its value stays
		/// null.
		/// </summary>
		private static readonly XlsResult CONST_OK = new XlsResult(0);

		// fields for value:
		private readonly System.Object value;

		/// <summary>
		/// Used only for OK, the variant without a payload.
		/// </summary>
		private XlsResult(int variant)
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}

		private XlsResult(int variant, System.Object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}


		public static XlsResult createOK()
		{
			return CONST_OK;
		}

		public static XlsResult createError(System.String value)
		{
			return new XlsResult(1, value);
		}

		public virtual bool isOK()
		{
			return (variant == 0);
		}

		public virtual bool isError()
		{
			return (variant == 1);
		}

		public virtual System.String asError()
		{
			SchemaException.ensure(isError());
			return (System.String) (value);
		}

		public virtual void  match()
		{
			// Note: Assumes that matching on each variant is mandatory.
			if (isOK())
			{
			}
			else if (isError())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}

		public virtual void  matchUnpack()
		{
			// Note: Assumes that matching on each variant is mandatory.
			if (isOK())
			{
			}
			else if (isError())
			{
				asError();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}

		public override System.String ToString()
		{
			if (isOK())
			{
				return "OK";
			}
			if (isError())
			{
				return "error(" + asError() + ")";
			}
			throw SchemaException.err();
		}

		public virtual bool eq(XlsResult obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Two OK results are equal through the null branch. Two errors are equal when their
			// message strings are equal.
			return (variant == obj.variant) && (value == null?obj.value == null:value.Equals(obj.value));
		}

		override public bool Equals(System.Object obj)
		{
			return (obj is XlsResult) && eq((XlsResult) obj);
		}

		override public int GetHashCode()
		{
			if (hash == 0)
			{
				// OK (variant 0) starts from 1601 and, having a null value, is XORed with
				// TYPE_HASH. An error (variant 1) starts from 1523 and mixes in the message's
				// hash.
				int result = variant * (variant - 79) + 1601;
				if (value != null)
				{
					result ^= (value is System.String?((System.String) value).GetHashCode():((System.Object) value).GetHashCode());
				}
				else
				{
					result ^= TYPE_HASH;
				}
				// Zero is the empty-cache marker, so a zero result is replaced with TYPE_HASH.
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}

		virtual public System.Object MemberwiseClone()
		{
			return base.MemberwiseClone();
		}
	}
}
