/*
 * Represents an immutable command value that wraps a single non-null user id. create and setUserId
 * both reject null and return new instances. Equality is string equality of the id, and the hash
 * is derived from the id alone and cached after its first computation.
 */
using System;
using com.ms.vjsharp.lang;
using genrap.logic.intf.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.logic.intf.types
{

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RemoveFooterCmd : ImmObject
{
	private const int TYPE_HASH = 467656027;
	private int hash;

	private readonly String userId;


	private RemoveFooterCmd(String userId)
	{
	   hash = 0;
		this.userId = userId;
	}


	public static RemoveFooterCmd create(String userId)
	{
		SchemaException.ensure(userId != null);
		return new RemoveFooterCmd(userId);
	}


	public virtual String getUserId()
	{
		return userId;
	}


	/// <summary>
	/// With only one field, the result carries nothing over from the receiver; it is equivalent to
	/// create with the new id.
	/// </summary>
	public virtual RemoveFooterCmd setUserId(String userId)
	{
		SchemaException.ensure(userId != null);
		return new RemoveFooterCmd(userId);
	}


	public override bool Equals(Object obj)
	{
		return obj is RemoveFooterCmd && eq((RemoveFooterCmd)obj);
	}

	public virtual bool eq(RemoveFooterCmd obj)
	{
		if (obj == null)
			return false;

		if (this == obj)
			return true;

		// The id is the only field, so two commands are equal exactly when their ids compare equal
		// as strings.
		return eqUserId(this, obj);
	}

	private static bool eqUserId(RemoveFooterCmd o1, RemoveFooterCmd o2)
	{
		String _1 = o1.getUserId();
		String _2 = o2.getUserId();
		if (_1 == null)
		{
			if (_2 != null)
				return false;
		}
		else if (_2 == null || !StringImpl.equals(_1, _2))
			return false;
		return true;
	}


	public override String ToString()
	{
		java.lang.StringBuffer sb = new java.lang.StringBuffer();

		sb.append("{");
		sb.append("userId=");
		sb.append(getUserId());
		sb.append("}");
		return sb.ToString();
	}


	public override int GetHashCode()
	{
		if (hash == 0)
		{
			int _1 = TYPE_HASH;
			// The result depends only on userId, so equal ids always give equal hashes, as eq
			// requires.
			_1 ^= StringImpl.hashCode(userId) + 2134472598;

			// Zero is replaced by TYPE_HASH so that a cached zero still means "not yet computed".
			hash = _1 != 0 ? _1 : TYPE_HASH;
		}
		return hash;
	}

	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[com.ms.vjsharp.cor.JavaFlags(0x408005)]
	public virtual Object MemberwiseClone()
	{
		// Runs the runtime clone check, then returns a shallow copy that includes the cached hash.
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}


}
