/*
 * Pairs a valref string with a CAggrExprBody, both required to be non-null. The private
 * constructor is reached only through create, setValref and setBody, and each of these checks its
 * argument with SchemaException.ensure first. Both fields are readonly; the setters return a new
 * copy instead of changing this one. eq compares the valref text and then asks CAggrExprBody.eq
 * about the bodies. GetHashCode mixes the same two fields and caches the result, so equal
 * instances hash alike.
 */
namespace genrap.odl_sql.engine.planner.types {


public class CSimpleAggrExpr : schema.runtime.datatypes.ImmObject
{

	private const int TYPE_HASH = (int) -356973541;

	/// <summary>
	/// Cached hash; 0 means not yet computed, and every new instance, setter copies included,
	/// starts with 0.
	/// </summary>
	private int hash;

	private readonly string valref;

	private readonly genrap.odl_sql.engine.planner.types.CAggrExprBody body;

	private CSimpleAggrExpr(string valref, genrap.odl_sql.engine.planner.types.CAggrExprBody body)
	{
		this.hash = 0;
		this.valref = valref;
		this.body = body;
	}

	/// <summary>
	/// A null valref or body fails ensure here, before any instance is created.
	/// </summary>
	public static genrap.odl_sql.engine.planner.types.CSimpleAggrExpr create(string valref, genrap.odl_sql.engine.planner.types.CAggrExprBody body)
	{
		bool cond = valref != null;
		schema.runtime.err.SchemaException.ensure(cond);
		bool cond_ = body != null;
		schema.runtime.err.SchemaException.ensure(cond_);
		return new CSimpleAggrExpr(( string)valref, ( genrap.odl_sql.engine.planner.types.CAggrExprBody)body);
	}

	public virtual string getValref()
	{
		return valref;
	}

	public virtual genrap.odl_sql.engine.planner.types.CAggrExprBody getBody()
	{
		return body;
	}

	/// <summary>
	/// Returns a new instance with the replaced valref and the current body, which makes it start
	/// with an empty hash cache.
	/// </summary>
	public virtual genrap.odl_sql.engine.planner.types.CSimpleAggrExpr setValref(string valref)
	{
		bool cond = valref != null;
		schema.runtime.err.SchemaException.ensure(cond);
		return new CSimpleAggrExpr(( string)valref, ( genrap.odl_sql.engine.planner.types.CAggrExprBody)this.body);
	}

	public virtual genrap.odl_sql.engine.planner.types.CSimpleAggrExpr setBody(genrap.odl_sql.engine.planner.types.CAggrExprBody body)
	{
		bool cond = body != null;
		schema.runtime.err.SchemaException.ensure(cond);
		return new CSimpleAggrExpr(( string)this.valref, ( genrap.odl_sql.engine.planner.types.CAggrExprBody)body);
	}

	public override bool Equals(object obj)
	{
		return
			((((( obj is CSimpleAggrExpr )) && eq((( CSimpleAggrExpr )obj )))) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Null yields false and the same reference yields true; otherwise the &amp;&amp; chain
	/// compares the bodies only if the valref strings already match.
	/// </summary>
	public virtual bool eq(genrap.odl_sql.engine.planner.types.CSimpleAggrExpr obj)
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
	    				((( eqValref(this, obj) && eqBody(this, obj) )? 1 : 0) != 0);
	    return result;
	}

	private static bool eqValref(
			genrap.odl_sql.engine.planner.types.CSimpleAggrExpr o1,
			genrap.odl_sql.engine.planner.types.CSimpleAggrExpr o2 )
	{
		string a = o1.getValref();
		string b = o2.getValref();
		// Two null valrefs count as equal, one null is unequal, and two non-null strings go
		// through StringImpl.equals.
		return (( a == null )
					? ( b == null )
					: ( (b != null) && com.ms.vjsharp.lang.StringImpl.equals(( string )a, ( object )b) ));
	}

	private static bool eqBody(
			genrap.odl_sql.engine.planner.types.CSimpleAggrExpr o1,
			genrap.odl_sql.engine.planner.types.CSimpleAggrExpr o2 )
	{
		genrap.odl_sql.engine.planner.types.CAggrExprBody a = o1.getBody();
		genrap.odl_sql.engine.planner.types.CAggrExprBody b = o2.getBody();
		// The bodies are compared with CAggrExprBody.eq once both are non-null, not by reference.
		return (( a == null )
					? ( b == null )
					: ( (b != null) && (( bool )a.eq(b)) ));
	}

	public override string ToString()
	{
		java.lang.StringBuffer s = new java.lang.StringBuffer();
		// {
		s.append("{");
		// valref=
		s.append("valref=");
		s.append(getValref());
		// ,
		s.append(", ");
		// body=
		s.append("body=");
		s.append(( object )getBody());
		// }
		s.append("}");
		return s.ToString();
	}

	public override int GetHashCode()
	{
		if (((( this.hash == 0 )? 1 : 0) != 0))
		{
     		int hash = TYPE_HASH;

			// Each field is XORed in after adding its own constant, so a null valref still
			// contributes 2146687778 rather than nothing.
			hash = (int) hash ^ (int) ( ((valref != null) ? com.ms.vjsharp.lang.StringImpl.hashCode( valref ) : 0) + (int) 2146687778 );
			hash = (int) hash ^ (int) ( (((object) body != null) ? ((object) body).GetHashCode() : 0) + (int) -606169358 );

			// Keeps 0 out of the cache by storing TYPE_HASH instead; a stored 0 would mean the
			// hash is recomputed on every call.
			this.hash = ((( hash != 0 )? 1 : 0) != 0) ? hash : TYPE_HASH;
		}

		return this.hash;
	}

	public virtual object MemberwiseClone()
	{

		// ObjectImpl.clone's result is not used; the returned object is the shallow copy from
		// base.MemberwiseClone, cached hash included.
		com.ms.vjsharp.lang.ObjectImpl.clone(this);

		return base.MemberwiseClone();
	}

}

}
