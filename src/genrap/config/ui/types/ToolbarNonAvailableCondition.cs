namespace genrap.config.ui.types {
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;

/// A value-based immutable item class.  Values may only be equal if they are of exactly
/// the same classes.  All methods that return modified values return new objects and never
/// modify the values.
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ToolbarNonAvailableCondition : schema.runtime.datatypes.ImmObject
{
	private const int TYPE_HASH = 229156196;
	/// <summary>
	/// Cached hash; zero means not computed yet.
	/// </summary>
	private int hash;
	private readonly string key;

	/// <summary>
	/// Does no null check itself; create and setKey check before calling it.
	/// </summary>
	private ToolbarNonAvailableCondition(string key)
	{
		this.hash = 0;
		this.key = key;
	}

	/// Constructs a new instance with the given value for the given attribute key.
	/// 
	/// @param key the key of the component
	/// @exception SchemaException if the argument is <code>null</code>
	public static ToolbarNonAvailableCondition create(string key)
	{
		schema.runtime.err.SchemaException.ensure(key != null);
		return new ToolbarNonAvailableCondition(key);
	}

	/// Returns the value of the <code>key</code> subcomponent.
	public virtual string getKey()
	{
		return this.key;
	}

	/// Returns an object similar to this one but with another value in place of the old one.
	/// 
	/// @param key the key of the component
	/// @return a new object with a new <code>key</code>
	/// @exception SchemaException if the argument is <code>null</code>
	public virtual ToolbarNonAvailableCondition setKey(string key)
	{
		schema.runtime.err.SchemaException.ensure(key != null);
		// Always builds a new instance, even when the key is unchanged.
		return new ToolbarNonAvailableCondition(key);
	}

	public override bool Equals(object obj)
	{
		return obj is ToolbarNonAvailableCondition && this.eq((ToolbarNonAvailableCondition)obj);
	}

	public virtual bool eq(ToolbarNonAvailableCondition obj)
	{
		if (obj == null)
			return false;
		if ((object)this == (object)obj)
			return true;
		return ToolbarNonAvailableCondition.eqKey(this, obj);
	}

	private static bool eqKey(ToolbarNonAvailableCondition o1, ToolbarNonAvailableCondition o2)
	{
		string first = o1.getKey();
		string second = o2.getKey();
		// The null branches cannot be reached through the public factories, which refuse a null
		// key.
		if (first == null)
			return second == null;
		return second != null && StringImpl.equals(first, (object)second);
	}

	/// Returns a string representation of the value of this representation.
	public override string ToString()
	{
		StringBuffer buffer = new StringBuffer();
		buffer.append("{");
		buffer.append("key=");
		buffer.append(this.getKey());
		buffer.append("}");
		return buffer.ToString();
	}

	public override int GetHashCode()
	{
		if (this.hash == 0)
		{
			int h = ToolbarNonAvailableCondition.TYPE_HASH;
			// Uses the Java string hash so results match the Java form; the added constant offsets
			// the field's contribution.
			h ^= StringImpl.hashCode(this.key) + 1227380495;
			// A zero result is replaced by TYPE_HASH so the cache is not recomputed on every call.
			this.hash = h != 0 ? h : ToolbarNonAvailableCondition.TYPE_HASH;
		}
		return this.hash;
	}

	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"),JavaFlags(4227077)]
	public virtual object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}
}
