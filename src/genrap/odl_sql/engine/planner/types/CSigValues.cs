/*
 * Wraps an ObjectArray holding CSigValue elements in order. The wrapped array sits in a readonly
 * field, so every edit returns a new CSigValues built around the array that ObjectArray returns.
 * add, put and insert refuse a null element through SchemaException.ensure before delegating.
 * Equality and hashing come from the wrapped array, and concat is a loop of add calls.
 */
namespace genrap.odl_sql.engine.planner.types {

/// <summary>
/// CSigValue representation as list of CSigValue.
/// </summary>
public class CSigValues : schema.runtime.datatypes.ImmObject
{

	/// <summary>
	/// Reusable empty list over ObjectArray.ZERO, equal to any list made with the public
	/// constructor.
	/// </summary>
	public static readonly genrap.odl_sql.engine.planner.types.CSigValues EMPTY = new genrap.odl_sql.engine.planner.types.CSigValues();

	private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

	private CSigValues(schema.runtime.@internal.datatypes.ObjectArray arr)
	{
		this.arr = arr;
	}

	public CSigValues(): this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
	{
	}

	/// <summary>
	/// The argument cannot be null because obj.arr is read directly; Equals reaches this only after
	/// its type test succeeds.
	/// </summary>
	public virtual bool eq(genrap.odl_sql.engine.planner.types.CSigValues obj)
	{
		return (( bool )arr.Equals(( object )obj.arr));
	}

	public override bool Equals(object obj)
	{
		return
			((((( obj is CSigValues )) && eq((( genrap.odl_sql.engine.planner.types.CSigValues )obj )))) ? 1 : 0) != 0;
	}

	public virtual int size()
	{
		return arr.size();
	}

	/// <summary>
	/// Checks the element before appending, so a null fails ensure rather than entering the list
	/// through add.
	/// </summary>
	public virtual genrap.odl_sql.engine.planner.types.CSigValues add(genrap.odl_sql.engine.planner.types.CSigValue elem)
	{
     	bool cond = elem != null;

     	schema.runtime.err.SchemaException.ensure(cond);

		return new CSigValues(arr.add(elem));
	}

	public virtual genrap.odl_sql.engine.planner.types.CSigValues put(
			int i,
			genrap.odl_sql.engine.planner.types.CSigValue elem )
	{
		bool cond = elem != null;

		schema.runtime.err.SchemaException.ensure(cond);

		return new CSigValues(arr.put(i, elem));
	}

	/// <summary>
	/// Inserts at pos after the null check; position limits come from ObjectArray.insert.
	/// </summary>
	public virtual genrap.odl_sql.engine.planner.types.CSigValues insert(
			int pos,
			genrap.odl_sql.engine.planner.types.CSigValue elem )
	{
		bool cond = elem != null;

		schema.runtime.err.SchemaException.ensure(cond);

		return new CSigValues(arr.insert(pos, elem));
	}

	public virtual genrap.odl_sql.engine.planner.types.CSigValues remove(int index)
	{
     	return new CSigValues(arr.remove(index));
	}

	public virtual genrap.odl_sql.engine.planner.types.CSigValues move(int oldpos, int newpos)
	{
		return new CSigValues(arr.move(oldpos, newpos));
	}

	/// <summary>
	/// Starts from this list and appends obj's elements in order through add, with obj's size read
	/// once before the loop. For example [v1] concat [v2] gives [v1, v2], and concatenating an
	/// empty list returns this same object.
	/// </summary>
	public virtual genrap.odl_sql.engine.planner.types.CSigValues concat(genrap.odl_sql.engine.planner.types.CSigValues obj)
	{
		genrap.odl_sql.engine.planner.types.CSigValues result = this;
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

	/// <summary>
	/// Casts whatever arr.get returns to CSigValue; the index is not checked here.
	/// </summary>
	public virtual genrap.odl_sql.engine.planner.types.CSigValue get(int ix)
	{
     	genrap.odl_sql.engine.planner.types.CSigValue result = ( genrap.odl_sql.engine.planner.types.CSigValue )arr.get(ix);

		return result;
	}

	public virtual int find(genrap.odl_sql.engine.planner.types.CSigValue elem)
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
			// Adds ", " after every element except the last, so three values print as "[a, b, c]"
			// and an empty list as "[]".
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
