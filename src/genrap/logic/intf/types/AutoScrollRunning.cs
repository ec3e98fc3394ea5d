/*
 * Models a two-state value, started or stopped, stored as an int variant of 0 or 1. The private
 * constructor is used only for the two shared constants. createStarted and createStopped therefore
 * always return the same two instances. Equality compares only the variant.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime;
using java.lang;
namespace genrap.logic.intf.types
{
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class AutoScrollRunning : schema.runtime.datatypes.ImmObject
{
private AutoScrollRunning(int variant)
{
this.variant = variant;
}

public static AutoScrollRunning createStarted()
{
return CONST_STARTED;
}

public static AutoScrollRunning createStopped()
{
return CONST_STOPPED;
}

/// <summary>
/// Checks that the variant is one of the two known states and throws the result of Err.errM if it
/// is not. The empty branches do nothing.
/// </summary>
public virtual void match()
{
if (this.isStarted())
{
}
else if (this.isStopped())
{
}
else
{
throw ocean.common.Err.errM(this);
}
}

public virtual bool isStarted()
{
return this.variant == 0 ? true : false;
}

public virtual bool isStopped()
{
return this.variant == 1 ? true : false;
}

public override string ToString()
{
if (this.isStarted())
{
return "started";
}
else if (this.isStopped())
{
return "stopped";
}
else
{
throw schema.runtime.err.SchemaException.err();
}
}

public virtual bool eq(AutoScrollRunning obj)
{
if (obj == null)
{
return false;
}
return (this.variant == obj.variant) ? true : false;
}

public override bool Equals(object obj)
{
return (obj is genrap.logic.intf.types.AutoScrollRunning) && this.eq((genrap.logic.intf.types.AutoScrollRunning)obj);
}

/// <summary>
/// Not cached, because it is cheap to compute. Since + binds tighter than ^, started gives 1601 ^
/// TYPE_HASH and stopped gives (1 * -78 + 1601) = 1523 ^ TYPE_HASH.
/// </summary>
public override int GetHashCode()
{
return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
}

[JavaFlags(4227077)]
[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
public virtual object MemberwiseClone()
{
ObjectImpl.clone((object) this);
return base.MemberwiseClone();
}
private const int TYPE_HASH = -523928413;
private static readonly genrap.logic.intf.types.AutoScrollRunning CONST_STARTED = new AutoScrollRunning(0);
private static readonly genrap.logic.intf.types.AutoScrollRunning CONST_STOPPED = new AutoScrollRunning(1);
private readonly int variant;
}
}
