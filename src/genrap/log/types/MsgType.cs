/*
 * Represents a log message category as a tagged value with three cases: an error with no payload,
 * info carrying an InfoMsgType, and warning carrying a WarningMsgType. The factories set an
 * integer tag (0, 1 or 2) and the payload. The is methods test the tag, and the as methods check
 * the tag before casting the payload back. Equality and hashing combine tag and payload, and the
 * hash is cached after its first computation.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
#pragma warning disable 109
#pragma warning disable 219
#pragma warning disable 162
namespace genrap.log.types{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class MsgType:schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = -1286563269;
		private int hash;
		private readonly int variant;
		/// <summary>
		/// Holds the InfoMsgType or WarningMsgType payload, or null for the error case; variant
		/// decides which cast is valid.
		/// </summary>
		private readonly System.Object value;
		
		private MsgType(int variant)		{
			
			hash = 0;
			this.variant = variant;
			value = null;
		}
		
		/// <summary>
		/// Used for the payload cases; the payload is checked as non-null with
		/// SchemaException.ensure, so only the error constructor leaves value null.
		/// </summary>
		private MsgType(int variant, System.Object value)		{
			
			hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		/// <summary>
		/// The error case has no payload, so one shared instance is returned on every createError
		/// call.
		/// </summary>
		private static readonly genrap.log.types.MsgType CONST_ERROR = new MsgType(0);
		
		public static genrap.log.types.MsgType createError()		{
			
			return CONST_ERROR;
		}
		
		public static genrap.log.types.MsgType createInfo(genrap.log.types.InfoMsgType value)		{
			
			return new MsgType(1, value);
		}
		
		public static genrap.log.types.MsgType createWarning(genrap.log.types.WarningMsgType value)		{
			
			return new MsgType(2, value);
		}
		
		public virtual bool isError()		{
			
			return variant == 0;
		}
		
		public virtual bool isInfo()		{
			
			return variant == 1;
		}
		
		public virtual genrap.log.types.InfoMsgType asInfo()		{
			
			// The tag check runs before the cast, so a warning or error is never cast to
			// InfoMsgType.
			schema.runtime.err.SchemaException.ensure(isInfo());
			return (genrap.log.types.InfoMsgType) value;
		}
		
		public virtual bool isWarning()		{
			
			return variant == 2;
		}
		
		public virtual genrap.log.types.WarningMsgType asWarning()		{
			
			schema.runtime.err.SchemaException.ensure(isWarning());
			return (genrap.log.types.WarningMsgType) value;
		}
		
		public virtual void  match()		{
			
			if (isError())			{
				return ;
			}
			
			if (isInfo())				return ;
			if (isWarning())				return ;
			// Reached only for a tag outside 0..2, which the private constructors, used only here
			// with 0, 1 and 2, never produce.
			throw ocean.common.Err.errM(this);
		}
		
		/// <summary>
		/// Like match, but also runs the checked as call for the payload cases; the returned
		/// payload is not used.
		/// </summary>
		public virtual void  matchUnpack()		{
			
			if (isError())			{
				return ;
			}
			
			if (isInfo())			{
				asInfo();
				return ;
			}
			
			if (isWarning())			{
				asWarning();
				return ;
			}
			throw ocean.common.Err.errM(this);
		}
		
		public override System.String ToString()		{
			
			if (isError())				return "error";
			// The concatenation uses the payload's ToString, so
			// createWarning(WarningMsgType.createOdl()) prints as warning(odl).
			if (isInfo())				return "info(" + asInfo() + ")";
			if (isWarning())				return "warning(" + asWarning() + ")";
			throw schema.runtime.err.SchemaException.err();
		}
		
		public virtual bool eq(genrap.log.types.MsgType obj)		{
			
			if (obj == null)				return false;
			if ((System.Object) this == (System.Object) obj)				return true;
			// Tags must match, and then payloads are either both null (error) or compared with the
			// payload's Equals, so two info values with equal payloads are equal.
			return variant == obj.variant && ((value == null)?obj.value == null:obj.value != null && value.Equals(obj.value));
		}
		
		public override bool Equals(System.Object obj)		{
			
			return obj is genrap.log.types.MsgType && eq((genrap.log.types.MsgType) obj);
		}
		
		public override int GetHashCode()		{
			
			if (hash == 0)			{
				// Tag 0 starts at 1601, tag 1 at 1523 and tag 2 at 1447. A payload's hash is then
				// XORed in, and the error case XORs TYPE_HASH instead.
				int h__ = variant * (variant - 79) + 1601;
				if (value != null)				{
					System.Object value___Ex = value;
					h__ = h__ ^ (((value___Ex is System.String))?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) value___Ex):com.ms.vjsharp.lang.ObjectImpl.hashCode(value___Ex));
				}
				else
					h__ = h__ ^ TYPE_HASH;
				// A zero result is replaced by TYPE_HASH so the cache check can still tell
				// computed from uncomputed.
				hash = h__ != 0?h__:TYPE_HASH;
			}
			
			return hash;
		}
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()		{
			
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
