/*
 * Pairs an AutoScrollRunning state with a Loc location as an immutable value. create and both
 * setters check that neither part is null, and each setter returns a new instance with one field
 * replaced. Equality passes to the parts' eq methods. The hash mixes both parts' hashes once and
 * caches the result.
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
public class AutoScroll : schema.runtime.datatypes.ImmObject
{
private AutoScroll(genrap.logic.intf.types.AutoScrollRunning running, genrap.logic.intf.types.Loc location)
{
this.hash = 0;
this.running = running;
this.location = location;
}

public static AutoScroll create(genrap.logic.intf.types.AutoScrollRunning running, genrap.logic.intf.types.Loc location)
{
schema.runtime.err.SchemaException.ensure(running != null);
schema.runtime.err.SchemaException.ensure(location != null);
return new genrap.logic.intf.types.AutoScroll(running, location);
}

public virtual genrap.logic.intf.types.AutoScrollRunning getRunning()
{
return this.running;
}

public virtual genrap.logic.intf.types.Loc getLocation()
{
return this.location;
}

/// <summary>
/// Returns a new object that holds the given state and the current location. This instance does not
/// change, so callers must use the returned value.
/// </summary>
public virtual AutoScroll setRunning(genrap.logic.intf.types.AutoScrollRunning running)
{
schema.runtime.err.SchemaException.ensure(running != null);
return new genrap.logic.intf.types.AutoScroll(running, this.location);
}

public virtual AutoScroll setLocation(genrap.logic.intf.types.Loc location)
{
schema.runtime.err.SchemaException.ensure(location != null);
return new genrap.logic.intf.types.AutoScroll(this.running, location);
}

public override bool Equals(object obj)
{
return (obj is genrap.logic.intf.types.AutoScroll) && this.eq((genrap.logic.intf.types.AutoScroll)obj);
}

public virtual bool eq(AutoScroll obj)
{
if (obj == null)
{
return false;
}
if (((object)this) == ((object)obj))
{
return true;
}
// After the null and identity checks, running and location must each be equal by their own eq
// methods.
return eqRunning(this, obj) && eqLocation(this, obj);
}

private static bool eqRunning(AutoScroll o1, AutoScroll o2)
{
return (o1.getRunning() == null) ? (o2.getRunning() == null) : ((o2.getRunning() != null) && (o1.getRunning().eq(o2.getRunning()) ? true : false));
}

private static bool eqLocation(AutoScroll o1, AutoScroll o2)
{
return (o1.getLocation() == null) ? (o2.getLocation() == null) : ((o2.getLocation() != null) && (o1.getLocation().eq(o2.getLocation()) ? true : false));
}

public override string ToString()
{
StringBuffer @__ret = new StringBuffer();
@__ret.append((string)"{");
@__ret.append((string)"running=");
@__ret.append((object)this.getRunning());
@__ret.append((string)", ");
@__ret.append((string)"location=");
@__ret.append((object)this.getLocation());
@__ret.append((string)"}");
return @__ret.ToString();
}

/// <summary>
/// Computed lazily: a hash of 0 means not yet computed, and a computed 0 is replaced by TYPE_HASH
/// so later calls still hit the cache. running and location are used without null tests, which
/// relies on the checks in create and the setters.
/// </summary>
public override int GetHashCode()
{
if (this.hash == 0)
{
int h = TYPE_HASH;
h ^= this.running.GetHashCode() + -852887953;
h ^= this.location.GetHashCode() + 401659141;
this.hash = h != 0 ? h : TYPE_HASH;
}
return this.hash;
}

[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[JavaFlags(4227077)]
public virtual object MemberwiseClone()
{
// Shallow copy: the clone keeps the same running, location and cached hash as this instance.
ObjectImpl.clone((object) this);
return base.MemberwiseClone();
}
private const int TYPE_HASH = 1595100540;
private int hash;
private readonly genrap.logic.intf.types.AutoScrollRunning running;
private readonly genrap.logic.intf.types.Loc location;
}
}
