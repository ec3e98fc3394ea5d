/*
 * An immutable command value that carries only a user id string. create and setUserId reject null,
 * equality compares the id by string content, and the hash is computed once from the id and
 * cached.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.util;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UngroupCmd : ImmObject
	{
		
		public static UngroupCmd create(System.String userId)
		{
			SchemaException.ensure(userId != null);
			return new UngroupCmd(userId);
		}
		
		public virtual System.String getUserId()
		{
			return userId;
		}
		
		public virtual UngroupCmd setUserId(System.String userId)
		{
			SchemaException.ensure(userId != null);
			return new UngroupCmd(userId);
		}
		
		public override bool Equals(Object obj)
		{
			return (obj is UngroupCmd) && eq((UngroupCmd) obj);
		}
		
		public virtual bool eq(UngroupCmd obj)
		{
			if (obj == null)
				return false;
			// Same-instance check first; otherwise the result rests entirely on the user id
			// comparison.
			if (this == obj)
				return true;
			return eqUserId(this, obj);
		}
		
		private static bool eqUserId(UngroupCmd o1, UngroupCmd o2)
		{
			System.String f1 = o1.getUserId();
			System.String f2 = o2.getUserId();
			if (f1 == null)
			{
				return f2 == null;
			}
			// Compares content through StringImpl.equals, so two commands built from equal but
			// separate strings are equal.
			return f2 != null && StringImpl.equals(f1, f2);
		}
		
		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("userId=");
			buf.append(getUserId());
			buf.append("}");
			return buf.ToString();
		}
		
		private UngroupCmd(System.String userId)
		{
			hash = 0;
			this.userId = userId;
		}
		private const int TYPE_HASH = - 268939276;
		private int hash;
		private readonly System.String userId;
		
		public override System.Int32 GetHashCode()
		{
			if (hash == 0)
			{
				int res = TYPE_HASH;
				res ^= StringImpl.hashCode(userId) + 2134472598;
				// A zero result is swapped for TYPE_HASH so that the cache field's "not computed"
				// marker is never stored as a real hash.
				hash = res != 0 ? res : TYPE_HASH;
			}
			return hash;
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
