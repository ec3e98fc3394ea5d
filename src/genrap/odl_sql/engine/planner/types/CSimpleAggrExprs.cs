/*
 * Wraps an ObjectArray as an ordered list of CSimpleAggrExpr values behind a readonly field. Each
 * editing method calls the matching ObjectArray operation and returns a new CSimpleAggrExprs
 * around the array it gets back. Methods that take an element reject null through
 * SchemaException.ensure before delegating. Equality and the hash are delegated to the wrapped
 * array, so two lists compare by their elements in order.
 */
namespace genrap.odl_sql.engine.planner.types {

/// <summary>
/// CSimpleAggrExpr representation as list of CSimpleAggrExpr.
/// </summary>
public class CSimpleAggrExprs : schema.runtime.datatypes.ImmObject
{

	/// <summary>
	/// Shared empty list over ObjectArray.ZERO; the public constructor produces an equal one.
	/// </summary>
	public static readonly genrap.odl_sql.engine.planner.types.CSimpleAggrExprs EMPTY = new genrap.odl_sql.engine.planner.types.CSimpleAggrExprs();

	private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

	private CSimpleAggrExprs(schema.runtime.@internal.datatypes.ObjectArray arr)
	{
		this.arr = arr;
	}

	public CSimpleAggrExprs(): this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
	{
	}

	/// <summary>
	/// obj is dereferenced without a check, so it must be non-null; Equals guarantees this through
	/// its type test.
	/// </summary>
	public virtual bool eq(genrap.odl_sql.engine.planner.types.CSimpleAggrExprs obj)
	{
		return (( bool )arr.Equals(( object )obj.arr));
	}

	public override bool Equals(object obj)
	{
		return
			((((( obj is CSimpleAggrExprs )) && eq((( genrap.odl_sql.engine.planner.types.CSimpleAggrExprs )obj )))) ? 1 : 0) != 0;
	}

	public virtual int size()
	{
		return arr.size();
	}

	/// <summary>
	/// Fails ensure on a null element; otherwise the returned wrapper holds the array from arr.add
	/// and this instance keeps its own field.
	/// </summary>
	public virtual genrap.odl_sql.engine.planner.types.CSimpleAggrExprs add(genrap.odl_sql.engine.planner.types.CSimpleAggrExpr elem)
	{
     	bool cond = elem != null;

     	schema.runtime.err.SchemaException.ensure(cond);

		return new CSimpleAggrExprs(arr.add(elem));
	}

	public virtual genrap.odl_sql.engine.planner.types.CSimpleAggrExprs put(
			int i,
			genrap.odl_sql.engine.planner.types.CSimpleAggrExpr elem )
	{
		bool cond = elem != null;

		schema.runtime.err.SchemaException.ensure(cond);

		return new CSimpleAggrExprs(arr.put(i, elem));
	}

	public virtual genrap.odl_sql.engine.planner.types.CSimpleAggrExprs insert(
			int pos,
			genrap.odl_sql.engine.planner.types.CSimpleAggrExpr elem )
	{
		bool cond = elem != null;

		schema.runtime.err.SchemaException.ensure(cond);

		return new CSimpleAggrExprs(arr.insert(pos, elem));
	}

	/// <summary>
	/// There is no element, so no null check; index limits are those of ObjectArray.remove.
	/// </summary>
	public virtual genrap.odl_sql.engine.planner.types.CSimpleAggrExprs remove(int index)
	{
     	return new CSimpleAggrExprs(arr.remove(index));
	}

	/// <summary>
	/// Moves the element at oldpos to newpos by delegating to ObjectArray.move and wraps the array
	/// it returns.
	/// </summary>
	public virtual genrap.odl_sql.engine.planner.types.CSimpleAggrExprs move(int oldpos, int newpos)
	{
		return new CSimpleAggrExprs(arr.move(oldpos, newpos));
	}

	public virtual genrap.odl_sql.engine.planner.types.CSimpleAggrExprs concat(genrap.odl_sql.engine.planner.types.CSimpleAggrExprs obj)
	{
		genrap.odl_sql.engine.planner.types.CSimpleAggrExprs result = this;
		{
			int cix = 0;
			
			int size = obj.size();
			
          	while (((( cix < size )? 1 : 0) != 0))
          	{
				// Appends obj's elements one by one through add, so each is null-checked again,
				// and obj's size is taken once before the loop. [e1] concat [e2, e3] gives [e1,
				// e2, e3]; an empty obj returns this instance unchanged.
				result = result.add(obj.get(cix));
          		cix = (int) (cix + 1);
          	}
		}
		return result;
	}

	public virtual genrap.odl_sql.engine.planner.types.CSimpleAggrExpr get(int ix)
	{
     	genrap.odl_sql.engine.planner.types.CSimpleAggrExpr result = ( genrap.odl_sql.engine.planner.types.CSimpleAggrExpr )arr.get(ix);

		return result;
	}

	public virtual int find(genrap.odl_sql.engine.planner.types.CSimpleAggrExpr elem)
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
			// The separator ", " is written only while cix is below size() - 1, so two elements
			// print as "[x, y]" and no elements as "[]".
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
