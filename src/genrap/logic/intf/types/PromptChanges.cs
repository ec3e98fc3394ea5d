/*
 * Pairs a non-null name with a non-null ParamPrompt value in an immutable object. create and both
 * set methods check for null and return new instances, so a built object never changes. Equality
 * and the cached hash use both fields: the name is compared as a string and the value through its
 * own eq. PromptChangesDict stores these objects keyed by their name, so the name acts as the
 * identity within that collection.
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
public class PromptChanges : ImmObject
{
	private const int TYPE_HASH = 129579167;
	private int hash;

	private readonly String name;


	private readonly genrap.reportschema.document.ParamPrompt value;


	private PromptChanges(String name, genrap.reportschema.document.ParamPrompt value)
	{
	   hash = 0;
		this.name = name;

		this.value = value;
	}


	public static PromptChanges create(String name, genrap.reportschema.document.ParamPrompt value)
	{
		SchemaException.ensure(name != null);
		SchemaException.ensure(value != null);
		return new PromptChanges(name, value);
	}


	public virtual String getName()
	{
		return name;
	}

	public virtual genrap.reportschema.document.ParamPrompt getValue()
	{
		return value;
	}


	/// <summary>
	/// Only the name is replaced; the new object refers to the same ParamPrompt reference as the
	/// receiver.
	/// </summary>
	public virtual PromptChanges setName(String name)
	{
		SchemaException.ensure(name != null);
		return new PromptChanges(name, value);
	}

	/// <summary>
	/// A null value is rejected here just as in create, keeping the non-null invariant that
	/// GetHashCode relies on.
	/// </summary>
	public virtual PromptChanges setValue(genrap.reportschema.document.ParamPrompt value)
	{
		SchemaException.ensure(value != null);
		return new PromptChanges(name, value);
	}


	public override bool Equals(Object obj)
	{
		return obj is PromptChanges && eq((PromptChanges)obj);
	}

	public virtual bool eq(PromptChanges obj)
	{
		if (obj == null)
			return false;

		if (this == obj)
			return true;

		// The name is compared first, so the prompt's eq runs only when the names already match.
		return eqName(this, obj) && eqValue(this, obj);
	}

	private static bool eqName(PromptChanges o1, PromptChanges o2)
	{
		String _1 = o1.getName();
		String _2 = o2.getName();
		if (_1 == null)
		{
			if (_2 != null)
				return false;
		}
		else if (_2 == null || !StringImpl.equals(_1, _2))
			return false;
		return true;
	}

	private static bool eqValue(PromptChanges o1, PromptChanges o2)
	{
		genrap.reportschema.document.ParamPrompt _1 = o1.getValue();
		genrap.reportschema.document.ParamPrompt _2 = o2.getValue();
		if (_1 == null)
		{
			if (_2 != null)
				return false;
		}
		else if (_2 == null || !_1.eq(_2))
			return false;
		return true;
	}


	public override String ToString()
	{
		java.lang.StringBuffer sb = new java.lang.StringBuffer();

		sb.append("{");
		sb.append("name=");
		sb.append(getName());
		sb.append(", ");
		sb.append("value=");
		sb.append(getValue());
		sb.append("}");
		return sb.ToString();
	}


	public override int GetHashCode()
	{
		if (hash == 0)
		{
			int _1 = TYPE_HASH;
			// The name is hashed through StringImpl.hashCode and the value through its own
			// GetHashCode, each with a separate offset; both fields are non-null by construction.
			_1 ^= StringImpl.hashCode(name) + -605825061;

			_1 ^= value.GetHashCode() + -1593319903;

			// Zero is replaced by TYPE_HASH so that a cached zero keeps meaning "not yet
			// computed".
			hash = _1 != 0 ? _1 : TYPE_HASH;
		}
		return hash;
	}

	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[com.ms.vjsharp.cor.JavaFlags(0x408005)]
	public virtual Object MemberwiseClone()
	{
		// Performs the runtime clone check before taking the shallow copy; the cached hash is
		// copied with the other fields.
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}


}
