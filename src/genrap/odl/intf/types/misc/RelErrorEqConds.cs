/*
 * Keeps an ordered list of RelErrorEqCond values inside an ObjectArray. Each change returns a new
 * RelErrorEqConds wrapping the array's result rather than assigning the readonly field. add, put
 * and insert reject null elements, and index handling is left to ObjectArray. Equality and hashing
 * delegate to the wrapped array, and EMPTY is the shared start for building a list by repeated
 * add.
 */
using System;
using System.Text;

using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

using genrap.odl.intf.types.datatypes;

namespace genrap.odl.intf.types.misc
{
public class RelErrorEqConds : ImmObject//<RelErrorEqConds>
{
private readonly ObjectArray arr;

private RelErrorEqConds(ObjectArray arr)
{
this.arr = arr;
}

public RelErrorEqConds() : this(ObjectArray.ZERO)
{
}

public static readonly RelErrorEqConds EMPTY = new RelErrorEqConds();

// --- Methods ---

public virtual bool eq(RelErrorEqConds obj)
{
return arr.Equals((Object) obj.arr);
}

/*override*/
public override bool Equals(Object obj)
{
return (obj is RelErrorEqConds) && eq((RelErrorEqConds) obj);
}

public virtual int size()
{
return arr.size();
}

public virtual RelErrorEqConds add(RelErrorEqCond elem)
{
SchemaException.ensure(elem != null);
return new RelErrorEqConds(arr.add(elem));
}

public virtual RelErrorEqConds put(int i, RelErrorEqCond elem)
{
SchemaException.ensure(elem != null);
return new RelErrorEqConds(arr.put(i, elem));
}

public virtual RelErrorEqConds insert(int pos, RelErrorEqCond elem)
{
SchemaException.ensure(elem != null);
return new RelErrorEqConds(arr.insert(pos, elem));
}

public virtual RelErrorEqConds remove(int index)
{
return new RelErrorEqConds(
arr.remove(index)
);
}

public virtual RelErrorEqConds move(int oldpos, int newpos)
{
return new RelErrorEqConds(
arr.move(oldpos, newpos)
);
}

public virtual RelErrorEqConds concat(RelErrorEqConds obj)
{
RelErrorEqConds res = this;
// Appends obj's elements one at a time in order. An empty obj returns this same instance, and n
// elements create n intermediate wrappers.
for (int i = 0; i < obj.size(); i++)
{
res = res.add(obj.get(i));
}
return res;
}

public virtual RelErrorEqCond get(int ix)
{
// The cast depends on elements having entered through add, put or insert, which accept only
// RelErrorEqCond.
return (RelErrorEqCond) arr.get(ix);
}

public virtual int find(RelErrorEqCond elem)
{
return arr.find(elem);
}

/*override*/
public override String ToString()
{
StringBuilder res = new StringBuilder();
res.Append("[");
for (int i = 0; i < size(); i++)
{
res.Append(get(i));
// A separator follows every element except the last, giving for example [{ent=a, attr=b}, {ent=c,
// attr=d}].
if (i < size() - 1) res.Append(", ");
}
res.Append("]");
return res.ToString();
}

/*override*/
public override int GetHashCode()
{
return arr.GetHashCode();
}
}
}
