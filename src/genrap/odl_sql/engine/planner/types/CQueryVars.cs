/*
 * Wraps an ObjectArray as an ordered list of CQueryVar values behind a readonly field. Every
 * editing method hands its arguments to the matching ObjectArray call and wraps whatever array
 * comes back in a new CQueryVars. The add, put and insert methods first reject a null element
 * through SchemaException.ensure. Equality and hashing are taken straight from the wrapped array,
 * and concat is built from repeated add calls.
 */
namespace genrap.odl_sql.engine.planner.types {


public class CQueryVars : schema.runtime.datatypes.ImmObject
{

	/// <summary>
	/// Shared empty list over ObjectArray.ZERO, the same array the public constructor uses, so the
	/// two compare equal.
	/// </summary>
	public static readonly genrap.odl_sql.engine.planner.types.CQueryVars EMPTY = new genrap.odl_sql.engine.planner.types.CQueryVars();

	private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

	private CQueryVars(schema.runtime.@internal.datatypes.ObjectArray arr)
	{
		this.arr = arr;
	}

	public CQueryVars(): this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
	{
	}

	/// <summary>
	/// The argument must be non-null because its arr is read directly; Equals only calls this after
	/// its type test has passed.
	/// </summary>
	public virtual bool eq(genrap.odl_sql.engine.planner.types.CQueryVars obj)
	{
		return (( bool )arr.Equals(( object )obj.arr));
	}

	public override bool Equals(object obj)
	{
		return
			((((( obj is CQueryVars )) && eq((( genrap.odl_sql.engine.planner.types.CQueryVars )obj )))) ? 1 : 0) != 0;
	}

	public virtual int size()
	{
		return arr.size();
	}

	/// <summary>
	/// A null element stops at ensure; otherwise the result wraps the array from arr.add and this
	/// instance keeps its own field.
	/// </summary>
	public virtual genrap.odl_sql.engine.planner.types.CQueryVars add(genrap.odl_sql.engine.planner.types.CQueryVar elem)
	{
     	bool cond = elem != null;

     	schema.runtime.err.SchemaException.ensure(cond);

		return new CQueryVars(arr.add(elem));
	}

	public virtual genrap.odl_sql.engine.planner.types.CQueryVars put(
			int i,
			genrap.odl_sql.engine.planner.types.CQueryVar elem )
	{
		bool cond = elem != null;

		schema.runtime.err.SchemaException.ensure(cond);

		return new CQueryVars(arr.put(i, elem));
	}

	public virtual genrap.odl_sql.engine.planner.types.CQueryVars insert(
			int pos,
			genrap.odl_sql.engine.planner.types.CQueryVar elem )
	{
		bool cond = elem != null;

		schema.runtime.err.SchemaException.ensure(cond);

		return new CQueryVars(arr.insert(pos, elem));
	}

	public virtual genrap.odl_sql.engine.planner.types.CQueryVars remove(int index)
	{
     	return new CQueryVars(arr.remove(index));
	}

	public virtual genrap.odl_sql.engine.planner.types.CQueryVars move(int oldpos, int newpos)
	{
		return new CQueryVars(arr.move(oldpos, newpos));
	}

	public virtual genrap.odl_sql.engine.planner.types.CQueryVars concat(genrap.odl_sql.engine.planner.types.CQueryVars obj)
	{
		// Appends obj's elements in order through add, so each is null-checked again; obj's size
		// is read once before the loop. For example [a] concat [b, c] makes two add calls and
		// yields [a, b, c], while an empty obj returns this same instance.
		genrap.odl_sql.engine.planner.types.CQueryVars result = this;
		{
			int cix = 0;
			
			int size = obj.size();
			
          	while (((( cix < size )? 1 : 0) != 0))
          	{
				result = result.add(obj.get(cix));
          		cix = (int) (cix + 1);
          	}
		}
		return result;
	}

	public virtual genrap.odl_sql.engine.planner.types.CQueryVar get(int ix)
	{
     	genrap.odl_sql.engine.planner.types.CQueryVar result = ( genrap.odl_sql.engine.planner.types.CQueryVar )arr.get(ix);

		return result;
	}

	public virtual int find(genrap.odl_sql.engine.planner.types.CQueryVar elem)
	{
		return arr.find(elem);
	}

	public override string ToString()
	{
		java.lang.StringBuffer s = new java.lang.StringBuffer();
		// [ 
		s.append("[");
		{
			int cix = 0;
			// Elements are joined with ", " and there is no separator after the last one, so two
			// elements print as "[x, y]" and an empty list as "[]".
			while (((( cix < size() )? 1 : 0) != 0))
			{
				s.append(( object )get(cix));
				if (((( cix < ( int ) (size() - 1) )? 1 : 0) != 0))
				{
					// ,
					s.append(", ");
				}
				cix = (int) (cix + 1);
			}
		}
		// ]
		s.append("]");
		return s.ToString();
	}

	public override int GetHashCode()
	{
		return arr.GetHashCode();
	}

	public virtual object MemberwiseClone()
	{

		com.ms.vjsharp.lang.ObjectImpl.clone(this);

		return base.MemberwiseClone();
	}

}

}
