/*
 * Wraps an ObjectArray as a list of UFPotExpr elements. Each edit method (add, put, insert,
 * remove, move) wraps whatever the array's same-named method returns in a new list object, and
 * add, put and insert reject null elements. Equality and hashing defer entirely to the wrapped
 * array.
 */
namespace genrap.ufn.intf.types
{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UFPotExprs : schema.runtime.datatypes.ImmObject
{
	/// <summary>
	/// Shared empty list built on ObjectArray.ZERO, as the public constructor also does.
	/// </summary>
	public static readonly genrap.ufn.intf.types.UFPotExprs EMPTY = new genrap.ufn.intf.types.UFPotExprs();
	
	private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
	
	private UFPotExprs(schema.runtime.@internal.datatypes.ObjectArray arr)
	{
		this.arr = arr;
	}
	
	public UFPotExprs() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
	{
	}
	
	/// <summary>
	/// Compares only the wrapped arrays, so element order and element equality are whatever
	/// ObjectArray.Equals decides.
	/// </summary>
	public virtual bool eq(genrap.ufn.intf.types.UFPotExprs obj)
	{
		return this.arr.Equals(((object)(obj.arr)));
	}
	
	public override bool Equals(object obj)
	{
		return obj is UFPotExprs && this.eq(((UFPotExprs)(obj)));
	}
	
	public virtual int size()
	{
		return this.arr.size();
	}
	
	public virtual genrap.ufn.intf.types.UFPotExprs @add(genrap.ufn.intf.types.UFPotExpr elem)
	{
		schema.runtime.err.SchemaException.ensure(elem != null);
		return new genrap.ufn.intf.types.UFPotExprs(this.arr.@add(((object)(elem))));
	}
	
	public virtual genrap.ufn.intf.types.UFPotExprs put(int i, genrap.ufn.intf.types.UFPotExpr elem)
	{
		schema.runtime.err.SchemaException.ensure(elem != null);
		return new genrap.ufn.intf.types.UFPotExprs(this.arr.put(i, ((object)(elem))));
	}
	
	public virtual genrap.ufn.intf.types.UFPotExprs insert(int pos, genrap.ufn.intf.types.UFPotExpr elem)
	{
		schema.runtime.err.SchemaException.ensure(elem != null);
		return new genrap.ufn.intf.types.UFPotExprs(this.arr.insert(pos, ((object)(elem))));
	}
	
	public virtual genrap.ufn.intf.types.UFPotExprs @remove(int index)
	{
		return new genrap.ufn.intf.types.UFPotExprs(this.arr.@remove(index));
	}
	
	public virtual genrap.ufn.intf.types.UFPotExprs move(int oldpos, int newpos)
	{
		return new genrap.ufn.intf.types.UFPotExprs(this.arr.move(oldpos, newpos));
	}
	
	public virtual genrap.ufn.intf.types.UFPotExprs concat(genrap.ufn.intf.types.UFPotExprs obj)
	{
		// Appends obj's elements one at a time in order, building a new list per step. With an
		// empty obj the result is this same instance, and sizes 2 and 3 give a list of 5.
		genrap.ufn.intf.types.UFPotExprs result = this;
		for (int i = 0; i < obj.size(); i++)
		{
			result = result.@add(obj.@get(i));
		}
		
		return result;
	}
	
	public virtual genrap.ufn.intf.types.UFPotExpr @get(int ix)
	{
		// Casts back to UFPotExpr; within this class, elements are added through add, put and
		// insert, which take that type.
		return ((genrap.ufn.intf.types.UFPotExpr)(this.arr.@get(ix)));
	}
	
	public virtual int find(genrap.ufn.intf.types.UFPotExpr elem)
	{
		return this.arr.find(((object)(elem)));
	}
	
	public override string ToString()
	{
		java.lang.StringBuffer buffer = new java.lang.StringBuffer();
		buffer.append("[");
		// The separator is written only between elements, so two elements give [a, b] and an empty
		// list gives [].
		for (int i = 0; i < this.size(); i++)
		{
			buffer.append(((object)(this.@get(i))));
			if (i < this.size() - 1)
			{
				buffer.append(", ");
			}
		}
		
		buffer.append("]");
		return buffer.ToString();
	}
	
	public override int GetHashCode()
	{
		return this.arr.GetHashCode();
	}
	
	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
		return base.MemberwiseClone();
	}
}
}
