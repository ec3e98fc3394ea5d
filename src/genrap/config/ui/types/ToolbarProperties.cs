namespace genrap.config.ui.types {
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using genrap.lang;
using java.lang;

/// A value-based immutable item class.  Values may only be equal if they are of exactly
/// the same classes.  All methods that return modified values return new objects and never
/// modify the values.
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ToolbarProperties : schema.runtime.datatypes.ImmObject
{
	private const int TYPE_HASH = 1268733678;
	/// <summary>
	/// Cached hash; zero means not computed yet.
	/// </summary>
	private int hash;
	private readonly DictLabelKey name;
	private readonly DictLabelKey appMenuName;
	private readonly ToolbarType toolbarType;
	/// <summary>
	/// Despite the name, this holds the conditions under which the toolbar is unavailable; it may
	/// be an empty list but is never null.
	/// </summary>
	private readonly ToolbarNonAvailableConditions available;

	/// <summary>
	/// No null checks here; every public path checks its arguments before calling this.
	/// </summary>
	private ToolbarProperties(DictLabelKey name, DictLabelKey appMenuName, ToolbarType toolbarType, ToolbarNonAvailableConditions available)
	{
		this.hash = 0;
		this.name = name;
		this.appMenuName = appMenuName;
		this.toolbarType = toolbarType;
		this.available = available;
	}

	/// Constructs a new instance with the given values.
	/// 
	/// @param name the name component
	/// @param appMenuName the application menu name component
	/// @param toolbarType the toolbar type component
	/// @param available the availability conditions component
	/// @exception SchemaException if an argument is <code>null</code>
	public static ToolbarProperties create(DictLabelKey name, DictLabelKey appMenuName, ToolbarType toolbarType, ToolbarNonAvailableConditions available)
	{
		// All four components are required, which lets GetHashCode call them without null checks.
		schema.runtime.err.SchemaException.ensure(name != null);
		schema.runtime.err.SchemaException.ensure(appMenuName != null);
		schema.runtime.err.SchemaException.ensure(toolbarType != null);
		schema.runtime.err.SchemaException.ensure(available != null);
		return new ToolbarProperties(name, appMenuName, toolbarType, available);
	}

	/// Returns the value of the <code>name</code> subcomponent.
	public virtual DictLabelKey getName()
	{
		return this.name;
	}

	/// Returns the value of the <code>appMenuName</code> subcomponent.
	public virtual DictLabelKey getAppMenuName()
	{
		return this.appMenuName;
	}

	/// Returns the value of the <code>toolbarType</code> subcomponent.
	public virtual ToolbarType getToolbarType()
	{
		return this.toolbarType;
	}

	/// Returns the value of the <code>available</code> subcomponent.
	public virtual ToolbarNonAvailableConditions getAvailable()
	{
		return this.available;
	}

	/// Returns an object similar to this one but with another value in place of the old one.
	/// 
	/// @param name the name component
	/// @return a new object with a new <code>name</code>
	/// @exception SchemaException if the argument is <code>null</code>
	public virtual ToolbarProperties setName(DictLabelKey name)
	{
		schema.runtime.err.SchemaException.ensure(name != null);
		// The other components are taken from this instance unchanged, so this one stays as it
		// was.
		return new ToolbarProperties(name, this.appMenuName, this.toolbarType, this.available);
	}

	/// Returns an object similar to this one but with another value in place of the old one.
	/// 
	/// @param appMenuName the application menu name component
	/// @return a new object with a new <code>appMenuName</code>
	/// @exception SchemaException if the argument is <code>null</code>
	public virtual ToolbarProperties setAppMenuName(DictLabelKey appMenuName)
	{
		schema.runtime.err.SchemaException.ensure(appMenuName != null);
		return new ToolbarProperties(this.name, appMenuName, this.toolbarType, this.available);
	}

	/// Returns an object similar to this one but with another value in place of the old one.
	/// 
	/// @param toolbarType the toolbar type component
	/// @return a new object with a new <code>toolbarType</code>
	/// @exception SchemaException if the argument is <code>null</code>
	public virtual ToolbarProperties setToolbarType(ToolbarType toolbarType)
	{
		schema.runtime.err.SchemaException.ensure(toolbarType != null);
		return new ToolbarProperties(this.name, this.appMenuName, toolbarType, this.available);
	}

	/// Returns an object similar to this one but with another value in place of the old one.
	/// 
	/// @param available the availability conditions component
	/// @return a new object with a new <code>available</code>
	/// @exception SchemaException if the argument is <code>null</code>
	public virtual ToolbarProperties setAvailable(ToolbarNonAvailableConditions available)
	{
		schema.runtime.err.SchemaException.ensure(available != null);
		return new ToolbarProperties(this.name, this.appMenuName, this.toolbarType, available);
	}

	public override bool Equals(object obj)
	{
		return obj is ToolbarProperties && this.eq((ToolbarProperties)obj);
	}

	public virtual bool eq(ToolbarProperties obj)
	{
		if (obj == null)
			return false;
		if ((object)this == (object)obj)
			return true;
		// Components are compared in declaration order, and the first mismatch stops the
		// comparison.
		return ToolbarProperties.eqName(this, obj)
			&& ToolbarProperties.eqAppMenuName(this, obj)
			&& ToolbarProperties.eqToolbarType(this, obj)
			&& ToolbarProperties.eqAvailable(this, obj);
	}

	private static bool eqName(ToolbarProperties o1, ToolbarProperties o2)
	{
		DictLabelKey first = o1.getName();
		DictLabelKey second = o2.getName();
		// Null cannot reach here through the public factories, but the check keeps the comparison
		// total.
		if (first == null)
			return second == null;
		return second != null && first.eq(second);
	}

	private static bool eqAppMenuName(ToolbarProperties o1, ToolbarProperties o2)
	{
		DictLabelKey first = o1.getAppMenuName();
		DictLabelKey second = o2.getAppMenuName();
		if (first == null)
			return second == null;
		return second != null && first.eq(second);
	}

	private static bool eqToolbarType(ToolbarProperties o1, ToolbarProperties o2)
	{
		ToolbarType first = o1.getToolbarType();
		ToolbarType second = o2.getToolbarType();
		if (first == null)
			return second == null;
		return second != null && first.eq(second);
	}

	private static bool eqAvailable(ToolbarProperties o1, ToolbarProperties o2)
	{
		ToolbarNonAvailableConditions first = o1.getAvailable();
		ToolbarNonAvailableConditions second = o2.getAvailable();
		if (first == null)
			return second == null;
		return second != null && first.eq(second);
	}

	/// Returns a string representation of the value of this representation.
	public override string ToString()
	{
		StringBuffer buffer = new StringBuffer();
		buffer.append("{");
		buffer.append("name=");
		buffer.append((object)this.getName());
		buffer.append(", ");
		buffer.append("appMenuName=");
		buffer.append((object)this.getAppMenuName());
		buffer.append(", ");
		buffer.append("toolbarType=");
		buffer.append((object)this.getToolbarType());
		buffer.append(", ");
		buffer.append("available=");
		buffer.append((object)this.getAvailable());
		buffer.append("}");
		return buffer.ToString();
	}

	public override int GetHashCode()
	{
		if (this.hash == 0)
		{
			int h = ToolbarProperties.TYPE_HASH;
			// Each component gets its own added constant, so swapping two equal-hashed labels
			// between name and appMenuName still changes the result.
			h ^= this.name.GetHashCode() + -605825061;
			h ^= this.appMenuName.GetHashCode() + -359697797;
			h ^= this.toolbarType.GetHashCode() + 1312186885;
			h ^= this.available.GetHashCode() + 29818745;
			// A zero result is stored as TYPE_HASH so the cache stays valid.
			this.hash = h != 0 ? h : ToolbarProperties.TYPE_HASH;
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
