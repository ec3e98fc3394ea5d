/*
 * Wraps one optional BackgroundStyle in an immutable value. mod may be null both at creation and
 * through setMod. Equality, printing and hashing all handle the null case, and the hash is
 * computed once and cached.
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
public class BackgroundStyleModify : schema.runtime.datatypes.ImmObject
{
private BackgroundStyleModify(genrap.reportschema.document.BackgroundStyle mod)
{
this.hash = 0;
this.mod = mod;
}

public static BackgroundStyleModify create(genrap.reportschema.document.BackgroundStyle modOrNull)
{
return new BackgroundStyleModify(modOrNull);
}

public virtual genrap.reportschema.document.BackgroundStyle tryGetMod()
{
return this.mod;
}

public virtual BackgroundStyleModify setMod(genrap.reportschema.document.BackgroundStyle modOrNull)
{
// Does not read the current value at all, so it gives the same result as create(modOrNull).
return new BackgroundStyleModify(modOrNull);
}

public override bool Equals(object obj)
{
return (obj is genrap.logic.intf.types.BackgroundStyleModify) && this.eq((genrap.logic.intf.types.BackgroundStyleModify)obj);
}

public virtual bool eq(BackgroundStyleModify obj)
{
if (obj == null)
{
return false;
}
if (((object)this) == ((object)obj))
{
return true;
}
return eqMod(this, obj);
}

private static bool eqMod(BackgroundStyleModify o1, BackgroundStyleModify o2)
{
// Two null mods are equal, but a null mod and a non-null mod are not.
return (o1.tryGetMod() == null) ? (o2.tryGetMod() == null) : ((o2.tryGetMod() != null) && (o1.tryGetMod().eq(o2.tryGetMod()) ? true : false));
}

public override string ToString()
{
StringBuffer @__ret = new StringBuffer();
@__ret.append((string)"{");
@__ret.append((string)"mod=");
@__ret.append((object)this.tryGetMod());
@__ret.append((string)"}");
return @__ret.ToString();
}

public override int GetHashCode()
{
// A null mod hashes as 0, so h becomes TYPE_HASH ^ 1227382706. A result of 0 is replaced by
// TYPE_HASH so the zero check at the top still means "not yet computed".
if (this.hash == 0)
{
int h = TYPE_HASH;
h ^= (this.mod == null ? 0 : this.mod.GetHashCode()) + 1227382706;
this.hash = h != 0 ? h : TYPE_HASH;
}
return this.hash;
}

[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[JavaFlags(4227077)]
public virtual object MemberwiseClone()
{
ObjectImpl.clone((object) this);
return base.MemberwiseClone();
}
private const int TYPE_HASH = -1838681187;
private int hash;
private readonly genrap.reportschema.document.BackgroundStyle mod;
}
}
