/*
 * A tagged union holding either a successful XmlEnvElem (variant 0) or a DataErrorInfo (variant
 * 1), with the payload stored as object. Callers test isOk or isError, then call asOk or asError,
 * each of which checks its variant with SchemaException.ensure before casting. mkOk builds the
 * XmlEnvElem and wraps it in one step. Two instances are equal when their variants match and their
 * payloads are equal by Equals.
 */
using System;
using genrap.odl.intf.types.datatypes;
using ocean.common;
namespace genrap.odl_xml.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class XmlEnvElemOrError : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1692571648;

		private int hash;

		/// <summary>
		/// 0 for ok and 1 for error; only createOk and createError set it, through the private
		/// constructor.
		/// </summary>
		private readonly int variant;

		private readonly object value;

		private XmlEnvElemOrError(int variant, object value)
		{
			this.hash = 0;
			// The payload must be non-null in both variants, so there is never an empty ok or
			// error.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static XmlEnvElemOrError createOk(XmlEnvElem value)
		{
			return new XmlEnvElemOrError(0, value);
		}

		public static XmlEnvElemOrError createError(DataErrorInfo value)
		{
			return new XmlEnvElemOrError(1, value);
		}

		public static XmlEnvElemOrError mkOk(EnvElemType value, DataType type)
		{
			return createOk(XmlEnvElem.create(value, type));
		}

		public virtual bool isOk()
		{
			bool result;
			if (variant != 0)
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		public virtual XmlEnvElem asOk()
		{
			schema.runtime.err.SchemaException.ensure(isOk());
			return (XmlEnvElem)value;
		}

		public virtual bool isError()
		{
			bool result;
			if (variant != 1)
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		public virtual DataErrorInfo asError()
		{
			schema.runtime.err.SchemaException.ensure(isError());
			return (DataErrorInfo)value;
		}

		public virtual void match()
		{
			// The factories only produce variants 0 and 1, so this throw is reached only for some
			// other tag.
			if (!isOk() && !isError())
			{
				throw Err.errM(this);
			}
		}

		public virtual void matchUnpack()
		{
			// Checks the variant and runs the matching accessor, whose ensure fails on a payload
			// of the wrong kind; the unpacked value is discarded.
			if (isOk())
			{
				asOk();
				return;
			}
			if (isError())
			{
				asError();
				return;
			}
			throw Err.errM(this);
		}

		public override string ToString()
		{
			if (isOk())
			{
				XmlEnvElem value = asOk();
				return new java.lang.StringBuffer().append("ok(").append((object)value).append(")").ToString();
			}
			if (isError())
			{
				DataErrorInfo value = asError();
				return new java.lang.StringBuffer().append("error(").append((object)value).append(")").ToString();
			}
			// Reached only for a tag that is neither 0 nor 1.
			throw schema.runtime.err.SchemaException.err();
		}

		public virtual bool eq(XmlEnvElemOrError obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (variant == obj.variant)
			{
				bool result;
				if (value == null)
				{
					if (obj.value != null)
					{
						result = false;
					}
					else
					{
						result = true;
					}
				}
				else
				{
					// Payloads are compared with virtual Equals, so XmlEnvElem payloads use
					// XmlEnvElem.Equals, which reaches its eq.
					if (obj.value == null || !value.Equals(obj.value))
					{
						result = false;
					}
					else
					{
						result = true;
					}
				}
				if (result)
				{
					return true;
				}
			}
			return false;
		}

		public override bool Equals(object obj)
		{
			bool result;
			if (!(obj is XmlEnvElemOrError) || !eq((XmlEnvElemOrError)obj))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Each variant gets a different base: variant 0 gives 0*(0-79)+1601 = 1601 and
				// variant 1 gives 1*(1-79)+1601 = 1523. An ok and an error whose payloads hash
				// alike still hash differently.
				int variantHash = variant * (variant - 79) + 1601;
				if (value != null)
				{
					int valueHash = variantHash;
					variantHash = valueHash ^ ((value is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value));
				}
				else
				{
					variantHash ^= TYPE_HASH;
				}
				// Zero is replaced by TYPE_HASH, so the cache marker 0 is never kept as the
				// result.
				hash = (variantHash == 0) ? TYPE_HASH : variantHash;
			}
			return hash;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
