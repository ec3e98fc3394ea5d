/*
 * Represents an optional RelError as a tagged value: variant 0 is none with no payload, and
 * variant 1 is error carrying a non-null RelError. createNone hands out one shared instance,
 * createError builds a new one, and the two-argument constructor rejects a null payload. Callers
 * test isNone or isError before calling asError, which fails otherwise. Equality compares the tag
 * and then the payload via Equals, and the hash is cached in the same way as the other types here.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;

using genrap.odl.intf.types.datatypes;
using ocean.common;

namespace genrap.odl.intf.types.misc
{
public class RelErrorOpt : ImmObject//<RelErrorOpt>
{
// --- Serial Id ---

private const int TYPE_HASH = -164961500;

// --- Attributes ---

private int hash;

/// <summary>
/// Shared none instance. eq would still treat two separate none instances as equal, because both
/// have variant 0 and a null value.
/// </summary>
private static readonly RelErrorOpt CONST_NONE = new RelErrorOpt(0);

private readonly int variant;
private readonly Object value;

// --- Constructors ---

private RelErrorOpt(int variant)
{
hash = 0;
this.variant = variant;
this.value = null;
}

private RelErrorOpt(int variant, Object value)
{
hash = 0;
SchemaException.ensure(value != null);
this.variant = variant;
this.value = value;
}

// --- Generated static methods ---

public static RelErrorOpt createNone()
{
return CONST_NONE;
}

public static RelErrorOpt createError(
RelError value)
{
return new RelErrorOpt(1, value);
}

// --- Generated methods ---

public virtual bool isNone()
{
return variant == 0;
}

public virtual bool isError()
{
return variant == 1;
}

public virtual RelError asError()
{
// Fails for the none variant, so callers must check isError first.
SchemaException.ensure(isError());
return (RelError) value;
}

public virtual void match()
{
if (isNone())
{

}
else if (isError())
{

}
else
{
// Reached only for a variant other than 0 or 1.
throw Err.errM(this);
}
}

public virtual void matchUnpack()
{
if (isNone())
{

}
else if (isError())
{
asError();
}
else
{
throw Err.errM(this);
}
}

// --- Other Methods ---

/*override*/
public override String ToString()
{
if (isNone())
{
return ("none");
}
else if (isError())
{
return ("error" + "(" + asError() + ")");
}
else
{
throw SchemaException.err();
}
}

public virtual bool eq(RelErrorOpt obj)
{
if (obj == null) return false;
if (this == obj) return true;
return variant == obj.variant &&
(value == null ? obj.value == null : value.Equals(obj.value));
}

/*override*/
public override bool Equals(Object obj)
{
return (obj is RelErrorOpt) && eq((RelErrorOpt) obj);
}

/*override*/
public override int GetHashCode()
{
if (hash == 0)
{
// Seed that depends on the tag: variant 0 gives 1601, and variant 1 gives 1*(1-79)+1601 = 1523. So
// none hashes to 1601 ^ TYPE_HASH, and an error hashes to 1523 ^ the payload's hash.
int res = variant * (variant - 79) + 1601;
if (value == null)
res ^= TYPE_HASH;
else
res ^= ((value is String) ? ((String) value).GetHashCode() : value.GetHashCode());
hash = (res == 0) ? TYPE_HASH : res;
}
return hash;
}
}
}
