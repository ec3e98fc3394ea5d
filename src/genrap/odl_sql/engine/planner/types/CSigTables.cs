/*
 * Keeps an ordered list of CSigTable entries on a readonly ObjectArray field. Each editing method
 * calls the matching ObjectArray operation and wraps the returned array in a new CSigTables, so
 * the method's result must be kept. add, put and insert reject a null entry through
 * SchemaException.ensure before delegating. Equality and the hash come from the wrapped array,
 * which makes them follow the element order.
 */
namespace genrap.odl_sql.engine.planner.types {


public class CSigTables : schema.runtime.datatypes.ImmObject
{

	/// <summary>
	/// Shared empty instance over ObjectArray.ZERO; a list built with the public constructor
	/// compares equal to it.
	/// </summary>
	public static readonly genrap.odl_sql.engine.planner.types.CSigTables EMPTY = new genrap.odl_sql.engine.planner.types.CSigTables();

	private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

	private CSigTables(schema.runtime.@internal.datatypes.ObjectArray arr)
	{
		this.arr = arr;
	}

	public CSigTables(): this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
	{
	}

	/// <summary>
	/// Requires a non-null argument since obj.arr is dereferenced directly; Equals performs its
	/// type test before calling this.
	/// </summary>
	public virtual bool eq(genrap.odl_sql.engine.planner.types.CSigTables obj)
	{
		return (( bool )arr.Equals(( object )obj.arr));
	}

	public override bool Equals(object obj)
	{
		return
			((((( obj is CSigTables )) && eq((( genrap.odl_sql.engine.planner.types.CSigTables )obj )))) ? 1 : 0) != 0;
	}

	public virtual int size()
	{
		return arr.size();
	}

	/// <summary>
	/// ensure throws on a null entry; otherwise the new wrapper holds the array returned by
	/// arr.add.
	/// </summary>
	public virtual genrap.odl_sql.engine.planner.types.CSigTables add(genrap.odl_sql.engine.planner.types.CSigTable elem)
	{
     	bool cond = elem != null;

     	schema.runtime.err.SchemaException.ensure(cond);

		return new CSigTables(arr.add(elem));
	}

	/// <summary>
	/// Replaces the entry at index i; only the null check is made here, and index limits are those
	/// of ObjectArray.put.
	/// </summary>
	public virtual genrap.odl_sql.engine.planner.types.CSigTables put(
			int i,
			genrap.odl_sql.engine.planner.types.CSigTable elem )
	{
		bool cond = elem != null;

		schema.runtime.err.SchemaException.ensure(cond);

		return new CSigTables(arr.put(i, elem));
	}

	public virtual genrap.odl_sql.engine.planner.types.CSigTables insert(
			int pos,
			genrap.odl_sql.engine.planner.types.CSigTable elem )
	{
		bool cond = elem != null;

		schema.runtime.err.SchemaException.ensure(cond);

		return new CSigTables(arr.insert(pos, elem));
	}

	public virtual genrap.odl_sql.engine.planner.types.CSigTables remove(int index)
	{
     	return new CSigTables(arr.remove(index));
	}

	public virtual genrap.odl_sql.engine.planner.types.CSigTables move(int oldpos, int newpos)
	{
		return new CSigTables(arr.move(oldpos, newpos));
	}

	public virtual genrap.odl_sql.engine.planner.types.CSigTables concat(genrap.odl_sql.engine.planner.types.CSigTables obj)
	{
		// Adds obj's entries one at a time through add, so each passes the null check again, and
		// the loop bound is read once. [t1] concat [t2, t3] gives [t1, t2, t3]; an empty obj
		// returns this instance itself.
		genrap.odl_sql.engine.planner.types.CSigTables result = this;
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

	public virtual genrap.odl_sql.engine.planner.types.CSigTable get(int ix)
	{
     	genrap.odl_sql.engine.planner.types.CSigTable result = ( genrap.odl_sql.engine.planner.types.CSigTable )arr.get(ix);

		return result;
	}

	public virtual int find(genrap.odl_sql.engine.planner.types.CSigTable elem)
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
			// Prints entries separated by ", " with none after the last, for example "[x, y]" for
			// two entries and "[]" for none.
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
