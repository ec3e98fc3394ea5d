/*
 * Describes one entry on the list of tables integrated for a query. An entry holds a non-null key,
 * a non-null EntityRef and three independent flags. create and every setX copy check the argument
 * they are given, build a fresh instance through the private constructor and leave the original as
 * it was. eq compares all five fields in declaration order. GetHashCode mixes the same five fields
 * into one value that is cached after the first call, so tables that compare equal also hash
 * alike.
 */
namespace genrap.odl_sql.engine.planner.types {

/// <summary>
/// Pozycja na liście tabel zintegrowanych dla zapytania.
/// </summary>
public class CSigTable : schema.runtime.datatypes.ImmObject
{

	private const int TYPE_HASH = (int) -488023328;

	/// <summary>
	/// Hash cache; 0 marks it as not yet computed, and since setters build through the constructor,
	/// each copy recomputes on first use.
	/// </summary>
	private int hash;

	/// <summary>
	/// Klucz identyfikujący tabelę - odwołanie.
	/// </summary>
	private readonly string key;

	/// <summary>
	/// Encja wraz z przywołaniem funkcji (lista parametrów op.param).
	/// </summary>
	private readonly genrap.odl.intf.types.expr.EntityRef ent;

	/// <summary>
	/// Flaga, że tabela prowadzi bezpośrednio do pojedynczego elementu, bez list.
	/// </summary>
	private readonly bool singular;

	/// <summary>
	/// Czy tabela jest pozycją grupy?
	/// </summary>
	private readonly bool isGroupItem;

	/// <summary>
	/// Czy tabela jest parametrem (np. bmm.* ;func1(bmm.*);$$parametr bmm.*).
	/// </summary>
	private readonly bool isParameter;

	private CSigTable(string key, genrap.odl.intf.types.expr.EntityRef ent, bool singular, bool isGroupItem, bool isParameter)
	{
		this.hash = 0;
		this.key = key;
		this.ent = ent;
		this.singular = singular;
		this.isGroupItem = isGroupItem;
		this.isParameter = isParameter;
	}

	/// <summary>
	/// Only key and ent are really constrained; the three ensure calls for the flags test the
	/// constant true and always pass, so any flag combination is accepted.
	/// </summary>
	public static genrap.odl_sql.engine.planner.types.CSigTable create(string key, genrap.odl.intf.types.expr.EntityRef ent, bool singular, bool isGroupItem, bool isParameter)
	{
		bool cond = key != null;
		schema.runtime.err.SchemaException.ensure(cond);
		bool cond_ = ent != null;
		schema.runtime.err.SchemaException.ensure(cond_);
		bool cond__ = true;
		schema.runtime.err.SchemaException.ensure(cond__);
		bool cond___ = true;
		schema.runtime.err.SchemaException.ensure(cond___);
		bool cond____ = true;
		schema.runtime.err.SchemaException.ensure(cond____);
		return new CSigTable(( string)key, ( genrap.odl.intf.types.expr.EntityRef)ent, ( bool)singular, ( bool)isGroupItem, ( bool)isParameter);
	}

	public virtual string getKey()
	{
		return key;
	}

	public virtual genrap.odl.intf.types.expr.EntityRef getEnt()
	{
		return ent;
	}

	public virtual bool getSingular()
	{
		return singular;
	}

	public virtual bool getIsGroupItem()
	{
		return isGroupItem;
	}

	public virtual bool getIsParameter()
	{
		return isParameter;
	}

	/// <summary>
	/// Copies ent and all three flags unchanged and replaces only the key, which must be non-null.
	/// </summary>
	public virtual CSigTable setKey(string key)
	{
		bool cond = key != null;
		schema.runtime.err.SchemaException.ensure(cond);
		return new CSigTable(( string)key, ( genrap.odl.intf.types.expr.EntityRef)this.ent, ( bool)this.singular, ( bool)this.isGroupItem, ( bool)this.isParameter);
	}

	/// <summary>
	/// Same copy pattern as setKey, replacing only ent and rejecting a null one.
	/// </summary>
	public virtual CSigTable setEnt(genrap.odl.intf.types.expr.EntityRef ent)
	{
		bool cond = ent != null;
		schema.runtime.err.SchemaException.ensure(cond);
		return new CSigTable(( string)this.key, ( genrap.odl.intf.types.expr.EntityRef)ent, ( bool)this.singular, ( bool)this.isGroupItem, ( bool)this.isParameter);
	}

	/// <summary>
	/// The flag setters have no real precondition: their ensure test is the constant true, and the
	/// other four fields carry over.
	/// </summary>
	public virtual CSigTable setSingular(bool singular)
	{
		bool cond = true;
		schema.runtime.err.SchemaException.ensure(cond);
		return new CSigTable(( string)this.key, ( genrap.odl.intf.types.expr.EntityRef)this.ent, ( bool)singular, ( bool)this.isGroupItem, ( bool)this.isParameter);
	}

	public virtual CSigTable setIsGroupItem(bool isGroupItem)
	{
		bool cond = true;
		schema.runtime.err.SchemaException.ensure(cond);
		return new CSigTable(( string)this.key, ( genrap.odl.intf.types.expr.EntityRef)this.ent, ( bool)this.singular, ( bool)isGroupItem, ( bool)this.isParameter);
	}

	public virtual CSigTable setIsParameter(bool isParameter)
	{
		bool cond = true;
		schema.runtime.err.SchemaException.ensure(cond);
		return new CSigTable(( string)this.key, ( genrap.odl.intf.types.expr.EntityRef)this.ent, ( bool)this.singular, ( bool)this.isGroupItem, ( bool)isParameter);
	}

	public override bool Equals(object obj)
	{
		return
			((((( obj is CSigTable )) && eq((( CSigTable )obj )))) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Returns false for null and true for the same reference; otherwise the &amp;&amp; chain stops
	/// at the first differing field, so EntityRef.eq runs only once the keys match and the flags
	/// are compared last.
	/// </summary>
	public virtual bool eq(genrap.odl_sql.engine.planner.types.CSigTable obj)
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
	    				((( eqKey(this, obj) && eqEnt(this, obj) && eqSingular(this, obj) && eqIsGroupItem(this, obj) && eqIsParameter(this, obj) )? 1 : 0) != 0);
	    return result;
	}

	private static bool eqKey(
			genrap.odl_sql.engine.planner.types.CSigTable o1,
			genrap.odl_sql.engine.planner.types.CSigTable o2 )
	{
		string a = o1.getKey();
		string b = o2.getKey();
		// Both keys null counts as equal; a null on exactly one side is unequal, and two non-null
		// keys are compared with StringImpl.equals.
		return (( a == null )
					? ( b == null )
					: ( (b != null) && com.ms.vjsharp.lang.StringImpl.equals(( string )a, ( object )b) ));
	}

	private static bool eqEnt(
			genrap.odl_sql.engine.planner.types.CSigTable o1,
			genrap.odl_sql.engine.planner.types.CSigTable o2 )
	{
		genrap.odl.intf.types.expr.EntityRef a = o1.getEnt();
		genrap.odl.intf.types.expr.EntityRef b = o2.getEnt();
		// Once both sides are non-null, equality of the entity reference is decided by
		// EntityRef.eq, not by reference identity.
		return (( a == null )
					? ( b == null )
					: ( (b != null) && (( bool )a.eq(b)) ));
	}

	private static bool eqSingular(
			genrap.odl_sql.engine.planner.types.CSigTable o1,
			genrap.odl_sql.engine.planner.types.CSigTable o2 )
	{
		bool a = o1.getSingular();
		bool b = o2.getSingular();
		// Plain value comparison of the flag; the same form is repeated for isGroupItem and
		// isParameter.
		return (( a == b )? 1 : 0) != 0;
	}

	private static bool eqIsGroupItem(
			genrap.odl_sql.engine.planner.types.CSigTable o1,
			genrap.odl_sql.engine.planner.types.CSigTable o2 )
	{
		bool a = o1.getIsGroupItem();
		bool b = o2.getIsGroupItem();
		return (( a == b )? 1 : 0) != 0;
	}

	private static bool eqIsParameter(
			genrap.odl_sql.engine.planner.types.CSigTable o1,
			genrap.odl_sql.engine.planner.types.CSigTable o2 )
	{
		bool a = o1.getIsParameter();
		bool b = o2.getIsParameter();
		return (( a == b )? 1 : 0) != 0;
	}

	public override string ToString()
	{
		// Lists the fields in the same order eq compares them, in braces separated by ", ", with
		// ent rendered by its own string form.
		java.lang.StringBuffer s = new java.lang.StringBuffer();
		// {
		s.append("{");
		// key=
		s.append("key=");
		s.append(getKey());
		// ,
		s.append(", ");
		// ent=
		s.append("ent=");
		s.append(( object )getEnt());
		// ,
		s.append(", ");
		// singular=
		s.append("singular=");
		s.append(getSingular());
		// ,
		s.append(", ");
		// isGroupItem=
		s.append("isGroupItem=");
		s.append(getIsGroupItem());
		// ,
		s.append(", ");
		// isParameter=
		s.append("isParameter=");
		s.append(getIsParameter());
		// }
		s.append("}");
		return s.ToString();
	}

	public override int GetHashCode()
	{
		if (((( this.hash == 0 )? 1 : 0) != 0))
		{
     		int hash = TYPE_HASH;

			// Each reference field is XORed in after adding a per-field constant, so a null key or
			// ent still changes the hash, for instance by 1227380495 for the key.
			hash = (int) hash ^ (int) ( ((key != null) ? com.ms.vjsharp.lang.StringImpl.hashCode( key ) : 0) + (int) 1227380495 );
			hash = (int) hash ^ (int) ( (((object) ent != null) ? ((object) ent).GetHashCode() : 0) + (int) 1227375003 );
			// Each flag XORs in one of two different constants, such as -993131161 for true and
			// 993131160 for false, so flipping any single flag changes the hash.
			hash = (int) hash ^ (int) ( ((( singular )? 1 : 0) != 0) ? -993131161 : 993131160 );
			hash = (int) hash ^ (int) ( ((( isGroupItem )? 1 : 0) != 0) ? -808527656 : 808527655 );
			hash = (int) hash ^ (int) ( ((( isParameter )? 1 : 0) != 0) ? -1665728945 : 1665728944 );

			// A final 0 is replaced by TYPE_HASH so the cache never stores the "not computed"
			// marker and is not recomputed on each call.
			this.hash = ((( hash != 0 )? 1 : 0) != 0) ? hash : TYPE_HASH;
		}

		return this.hash;
	}

	public virtual object MemberwiseClone()
	{

		// The result of ObjectImpl.clone is not used; the returned object is the shallow copy from
		// base.MemberwiseClone, including the cached hash.
		com.ms.vjsharp.lang.ObjectImpl.clone(this);

		return base.MemberwiseClone();
	}

}

}
