/*
 * Holds a key string paired with a CExprVal expression. Both values are checked non-null by create
 * and by the two setters before the private constructor runs. Every field except the hash cache is
 * readonly, so a change means building a new instance with setKey or setExpr. eq compares the key
 * text and then asks CExprVal.eq about the expressions. GetHashCode mixes the same two fields and
 * caches the result, which keeps equal instances hashing alike.
 */
namespace genrap.odl_sql.engine.planner.types {


public class CQueryVar : schema.runtime.datatypes.ImmObject
{

	private const int TYPE_HASH = (int) -1942383966;

	/// <summary>
	/// Lazily filled hash cache; 0 means not computed yet, and each new instance, including setter
	/// copies, starts at 0.
	/// </summary>
	private int hash;

	private readonly string key;

	private readonly genrap.odl_sql.engine.planner.types.CExprVal expr;

	private CQueryVar(string key, genrap.odl_sql.engine.planner.types.CExprVal expr)
	{
		this.hash = 0;
		this.key = key;
		this.expr = expr;
	}

	/// <summary>
	/// The only public way to build an instance: a null key or expr fails ensure before any object
	/// is made.
	/// </summary>
	public static CQueryVar create(string key, genrap.odl_sql.engine.planner.types.CExprVal expr)
	{
		bool cond = key != null;
		schema.runtime.err.SchemaException.ensure(cond);
		bool cond_ = expr != null;
		schema.runtime.err.SchemaException.ensure(cond_);
		return new CQueryVar(( string)key, ( genrap.odl_sql.engine.planner.types.CExprVal)expr);
	}

	public virtual string getKey()
	{
		return key;
	}

	public virtual genrap.odl_sql.engine.planner.types.CExprVal getExpr()
	{
		return expr;
	}

	/// <summary>
	/// Returns a copy with the new key and the current expr, leaving this instance unchanged.
	/// </summary>
	public virtual genrap.odl_sql.engine.planner.types.CQueryVar setKey(string key)
	{
		bool cond = key != null;
		schema.runtime.err.SchemaException.ensure(cond);
		return new CQueryVar(( string)key, ( genrap.odl_sql.engine.planner.types.CExprVal)this.expr);
	}

	public virtual genrap.odl_sql.engine.planner.types.CQueryVar setExpr(genrap.odl_sql.engine.planner.types.CExprVal expr)
	{
		bool cond = expr != null;
		schema.runtime.err.SchemaException.ensure(cond);
		return new CQueryVar(( string)this.key, ( genrap.odl_sql.engine.planner.types.CExprVal)expr);
	}

	public override bool Equals(object obj)
	{
		return
			((((( obj is CQueryVar )) && eq((( CQueryVar )obj )))) ? 1 : 0) != 0;
	}

	/// <summary>
	/// A null argument gives false and the same reference gives true without reading fields;
	/// otherwise the &amp;&amp; chain compares expr only when the keys already match.
	/// </summary>
	public virtual bool eq(genrap.odl_sql.engine.planner.types.CQueryVar obj)
	{
     	if (obj == null)
     	{
     		return false;
     	}
     	if (((( object )this == (( object )obj )? 1 : 0) != 0))
		{
			return true;
		}

	    bool result = 
	    				((( eqKey(this, obj) && eqExpr(this, obj) )? 1 : 0) != 0);
	    return result;
	}

	private static bool eqKey(
			genrap.odl_sql.engine.planner.types.CQueryVar o1,
			genrap.odl_sql.engine.planner.types.CQueryVar o2 )
	{
		string a = o1.getKey();
		string b = o2.getKey();
		// Two null keys count as equal, while a null on exactly one side does not.
		return (( a == null )
					? ( b == null )
					: ( (b != null) && com.ms.vjsharp.lang.StringImpl.equals(( string )a, ( object )b) ));
	}

	private static bool eqExpr(
			genrap.odl_sql.engine.planner.types.CQueryVar o1,
			genrap.odl_sql.engine.planner.types.CQueryVar o2 )
	{
		genrap.odl_sql.engine.planner.types.CExprVal a = o1.getExpr();
		genrap.odl_sql.engine.planner.types.CExprVal b = o2.getExpr();
		return (( a == null )
					? ( b == null )
					: ( (b != null) && (( bool )a.eq(b)) ));
	}

	public override string ToString()
	{
		java.lang.StringBuffer s = new java.lang.StringBuffer();
		// {
		s.append("{");
		// key=
		s.append("key=");
		s.append(getKey());
		// ,
		s.append(", ");
		// expr=
		s.append("expr=");
		s.append(( object )getExpr());
		// }
		s.append("}");
		return s.ToString();
	}

	public override int GetHashCode()
	{
		if (((( this.hash == 0 )? 1 : 0) != 0))
		{
     		int hash = TYPE_HASH;

			// Each field is XORed in after adding its own constant, so a null key still
			// contributes 1227380495 instead of nothing.
			hash = (int) hash ^ (int) ( ((key != null) ? com.ms.vjsharp.lang.StringImpl.hashCode( key ) : 0) + (int) 1227380495 );
			hash = (int) hash ^ (int) ( (((object) expr != null) ? ((object) expr).GetHashCode() : 0) + (int) -606070971 );

			// A computed 0 is swapped for TYPE_HASH, since a stored 0 would read as "not computed"
			// and force a recompute on every call.
			this.hash = ((( hash != 0 )? 1 : 0) != 0) ? hash : TYPE_HASH;
		}

		return this.hash;
	}

	public virtual object MemberwiseClone()
	{

		// The value from ObjectImpl.clone is not used; the returned object is the shallow copy
		// from base.MemberwiseClone, cached hash included.
		com.ms.vjsharp.lang.ObjectImpl.clone(this);

		return base.MemberwiseClone();
	}

}

}
