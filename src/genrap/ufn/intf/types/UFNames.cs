/*
 * Bundles eight collections into one immutable record: entities, attributes, relations,
 * user-defined relations, expressions, folders, properties and functions. create checks that six
 * of them are non-null, while the user-defined relations and the expressions may be null. Each
 * setX returns a new instance with one field replaced and applies the same null rule to that
 * field. Equality walks the fields in declaration order through null-aware helpers that defer to
 * each field's eq, and the hash combines all fields once and caches it.
 */
namespace genrap.ufn.intf.types
{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UFNames : schema.runtime.datatypes.ImmObject
{
	private const int TYPE_HASH = 207474487;
	
	/// <summary>
	/// Cached hash, where zero means not yet computed; a new instance from a setter starts over at
	/// zero.
	/// </summary>
	private int hash;
	
	/// <summary>
	/// This is the first of the six fields that create requires to be non-null; userDefRels and
	/// ufExprs are the two that may be null.
	/// </summary>
	private readonly genrap.ufn.intf.types.UFEntityCol ent;
	
	private readonly genrap.ufn.intf.types.UFAttrCol attr;
	
	private readonly genrap.ufn.intf.types.UFRelCol rel;
	
	private readonly genrap.ufn.intf.types.UFUserDefRelArray userDefRels;
	
	private readonly genrap.ufn.intf.types.UFExprs ufExprs;
	
	private readonly genrap.ufn.intf.types.UFFolderArray folders;
	
	private readonly genrap.ufn.intf.types.UFPropertyArray properties;
	
	private readonly genrap.ufn.intf.types.UFFunCol fun;
	
	/// <summary>
	/// Stores the arguments without checks; create and the setters do the null checks before
	/// calling it, and GetHashCode depends on that for the six required fields.
	/// </summary>
	private UFNames(genrap.ufn.intf.types.UFEntityCol ent, genrap.ufn.intf.types.UFAttrCol attr, genrap.ufn.intf.types.UFRelCol rel, genrap.ufn.intf.types.UFUserDefRelArray userDefRels, genrap.ufn.intf.types.UFExprs ufExprs, genrap.ufn.intf.types.UFFolderArray folders, genrap.ufn.intf.types.UFPropertyArray properties, genrap.ufn.intf.types.UFFunCol fun)
	{
		this.hash = 0;
		this.ent = ent;
		this.attr = attr;
		this.rel = rel;
		this.userDefRels = userDefRels;
		this.ufExprs = ufExprs;
		this.folders = folders;
		this.properties = properties;
		this.fun = fun;
	}
	
	/// <summary>
	/// The OrNull parameters are the two optional fields; any other null argument fails
	/// SchemaException.ensure before an instance exists.
	/// </summary>
	public static genrap.ufn.intf.types.UFNames create(genrap.ufn.intf.types.UFEntityCol ent, genrap.ufn.intf.types.UFAttrCol attr, genrap.ufn.intf.types.UFRelCol rel, genrap.ufn.intf.types.UFUserDefRelArray userDefRelsOrNull, genrap.ufn.intf.types.UFExprs ufExprsOrNull, genrap.ufn.intf.types.UFFolderArray folders, genrap.ufn.intf.types.UFPropertyArray properties, genrap.ufn.intf.types.UFFunCol fun)
	{
		schema.runtime.err.SchemaException.ensure(ent != null);
		schema.runtime.err.SchemaException.ensure(attr != null);
		schema.runtime.err.SchemaException.ensure(rel != null);
		schema.runtime.err.SchemaException.ensure(folders != null);
		schema.runtime.err.SchemaException.ensure(properties != null);
		schema.runtime.err.SchemaException.ensure(fun != null);
		return new genrap.ufn.intf.types.UFNames(ent, attr, rel, userDefRelsOrNull, ufExprsOrNull, folders, properties, fun);
	}
	
	/// <summary>
	/// Returns the stored reference as is; the record's fields are readonly, so changes go through
	/// the setters.
	/// </summary>
	public virtual genrap.ufn.intf.types.UFEntityCol getEnt()
	{
		return this.ent;
	}
	
	public virtual genrap.ufn.intf.types.UFAttrCol getAttr()
	{
		return this.attr;
	}
	
	public virtual genrap.ufn.intf.types.UFRelCol getRel()
	{
		return this.rel;
	}
	
	/// <summary>
	/// May return null, unlike the get accessors, because create and setUserDefRels accept null for
	/// this field.
	/// </summary>
	public virtual genrap.ufn.intf.types.UFUserDefRelArray tryGetUserDefRels()
	{
		return this.userDefRels;
	}
	
	public virtual genrap.ufn.intf.types.UFExprs tryGetUfExprs()
	{
		return this.ufExprs;
	}
	
	public virtual genrap.ufn.intf.types.UFFolderArray getFolders()
	{
		return this.folders;
	}
	
	public virtual genrap.ufn.intf.types.UFPropertyArray getProperties()
	{
		return this.properties;
	}
	
	public virtual genrap.ufn.intf.types.UFFunCol getFun()
	{
		return this.fun;
	}
	
	/// <summary>
	/// Like every setter, leaves this instance untouched and returns a copy that shares the other
	/// seven field references.
	/// </summary>
	public virtual genrap.ufn.intf.types.UFNames setEnt(genrap.ufn.intf.types.UFEntityCol ent)
	{
		schema.runtime.err.SchemaException.ensure(ent != null);
		return new genrap.ufn.intf.types.UFNames(ent, this.attr, this.rel, this.userDefRels, this.ufExprs, this.folders, this.properties, this.fun);
	}
	
	public virtual genrap.ufn.intf.types.UFNames setAttr(genrap.ufn.intf.types.UFAttrCol attr)
	{
		schema.runtime.err.SchemaException.ensure(attr != null);
		return new genrap.ufn.intf.types.UFNames(this.ent, attr, this.rel, this.userDefRels, this.ufExprs, this.folders, this.properties, this.fun);
	}
	
	public virtual genrap.ufn.intf.types.UFNames setRel(genrap.ufn.intf.types.UFRelCol rel)
	{
		schema.runtime.err.SchemaException.ensure(rel != null);
		return new genrap.ufn.intf.types.UFNames(this.ent, this.attr, rel, this.userDefRels, this.ufExprs, this.folders, this.properties, this.fun);
	}
	
	/// <summary>
	/// Accepts null, which clears the optional field in the returned copy.
	/// </summary>
	public virtual genrap.ufn.intf.types.UFNames setUserDefRels(genrap.ufn.intf.types.UFUserDefRelArray userDefRelsOrNull)
	{
		return new genrap.ufn.intf.types.UFNames(this.ent, this.attr, this.rel, userDefRelsOrNull, this.ufExprs, this.folders, this.properties, this.fun);
	}
	
	public virtual genrap.ufn.intf.types.UFNames setUfExprs(genrap.ufn.intf.types.UFExprs ufExprsOrNull)
	{
		return new genrap.ufn.intf.types.UFNames(this.ent, this.attr, this.rel, this.userDefRels, ufExprsOrNull, this.folders, this.properties, this.fun);
	}
	
	public virtual genrap.ufn.intf.types.UFNames setFolders(genrap.ufn.intf.types.UFFolderArray folders)
	{
		schema.runtime.err.SchemaException.ensure(folders != null);
		return new genrap.ufn.intf.types.UFNames(this.ent, this.attr, this.rel, this.userDefRels, this.ufExprs, folders, this.properties, this.fun);
	}
	
	public virtual genrap.ufn.intf.types.UFNames setProperties(genrap.ufn.intf.types.UFPropertyArray properties)
	{
		schema.runtime.err.SchemaException.ensure(properties != null);
		return new genrap.ufn.intf.types.UFNames(this.ent, this.attr, this.rel, this.userDefRels, this.ufExprs, this.folders, properties, this.fun);
	}
	
	public virtual genrap.ufn.intf.types.UFNames setFun(genrap.ufn.intf.types.UFFunCol fun)
	{
		schema.runtime.err.SchemaException.ensure(fun != null);
		return new genrap.ufn.intf.types.UFNames(this.ent, this.attr, this.rel, this.userDefRels, this.ufExprs, this.folders, this.properties, fun);
	}
	
	public override bool Equals(object obj)
	{
		return obj is UFNames && this.eq(((UFNames)(obj)));
	}
	
	/// <summary>
	/// Returns false for null and true at once for the same reference; otherwise the &amp;&amp;
	/// chain stops at the first field that differs, so later helpers are not called.
	/// </summary>
	public virtual bool eq(genrap.ufn.intf.types.UFNames obj)
	{
		if (obj == null)
		{
			return false;
		}
		
		if (((object)(this)) == ((object)(obj)))
		{
			return true;
		}
		
		return eqEnt(this, obj) && eqAttr(this, obj) && eqRel(this, obj) && eqUserDefRels(this, obj) && eqUfExprs(this, obj) && eqFolders(this, obj) && eqProperties(this, obj) && eqFun(this, obj);
	}
	
	/// <summary>
	/// Every eqX helper has this shape: two nulls compare equal, one null compares unequal, and
	/// otherwise the field's own eq decides.
	/// </summary>
	private static bool eqEnt(UFNames o1, UFNames o2)
	{
		genrap.ufn.intf.types.UFEntityCol first = o1.getEnt();
		genrap.ufn.intf.types.UFEntityCol second = o2.getEnt();
		if (first == null)
		{
			return second == null;
		}
		
		return second != null && first.eq(second);
	}
	
	private static bool eqAttr(UFNames o1, UFNames o2)
	{
		genrap.ufn.intf.types.UFAttrCol first = o1.getAttr();
		genrap.ufn.intf.types.UFAttrCol second = o2.getAttr();
		if (first == null)
		{
			return second == null;
		}
		
		return second != null && first.eq(second);
	}
	
	private static bool eqRel(UFNames o1, UFNames o2)
	{
		genrap.ufn.intf.types.UFRelCol first = o1.getRel();
		genrap.ufn.intf.types.UFRelCol second = o2.getRel();
		if (first == null)
		{
			return second == null;
		}
		
		return second != null && first.eq(second);
	}
	
	/// <summary>
	/// Here both-null is a normal case, so two records without user-defined relations are equal on
	/// this field.
	/// </summary>
	private static bool eqUserDefRels(UFNames o1, UFNames o2)
	{
		genrap.ufn.intf.types.UFUserDefRelArray first = o1.tryGetUserDefRels();
		genrap.ufn.intf.types.UFUserDefRelArray second = o2.tryGetUserDefRels();
		if (first == null)
		{
			return second == null;
		}
		
		return second != null && first.eq(second);
	}
	
	private static bool eqUfExprs(UFNames o1, UFNames o2)
	{
		genrap.ufn.intf.types.UFExprs first = o1.tryGetUfExprs();
		genrap.ufn.intf.types.UFExprs second = o2.tryGetUfExprs();
		if (first == null)
		{
			return second == null;
		}
		
		return second != null && first.eq(second);
	}
	
	private static bool eqFolders(UFNames o1, UFNames o2)
	{
		genrap.ufn.intf.types.UFFolderArray first = o1.getFolders();
		genrap.ufn.intf.types.UFFolderArray second = o2.getFolders();
		if (first == null)
		{
			return second == null;
		}
		
		return second != null && first.eq(second);
	}
	
	private static bool eqProperties(UFNames o1, UFNames o2)
	{
		genrap.ufn.intf.types.UFPropertyArray first = o1.getProperties();
		genrap.ufn.intf.types.UFPropertyArray second = o2.getProperties();
		if (first == null)
		{
			return second == null;
		}
		
		return second != null && first.eq(second);
	}
	
	private static bool eqFun(UFNames o1, UFNames o2)
	{
		genrap.ufn.intf.types.UFFunCol first = o1.getFun();
		genrap.ufn.intf.types.UFFunCol second = o2.getFun();
		if (first == null)
		{
			return second == null;
		}
		
		return second != null && first.eq(second);
	}
	
	/// <summary>
	/// Produces a brace-wrapped, comma-separated list of name=value pairs in declaration order,
	/// with each value passed to append as an object.
	/// </summary>
	public override string ToString()
	{
		java.lang.StringBuffer buffer = new java.lang.StringBuffer();
		buffer.append("{");
		buffer.append("ent=");
		buffer.append(((object)(this.getEnt())));
		buffer.append(", ");
		buffer.append("attr=");
		buffer.append(((object)(this.getAttr())));
		buffer.append(", ");
		buffer.append("rel=");
		buffer.append(((object)(this.getRel())));
		buffer.append(", ");
		buffer.append("userDefRels=");
		buffer.append(((object)(this.tryGetUserDefRels())));
		buffer.append(", ");
		buffer.append("ufExprs=");
		buffer.append(((object)(this.tryGetUfExprs())));
		buffer.append(", ");
		buffer.append("folders=");
		buffer.append(((object)(this.getFolders())));
		buffer.append(", ");
		buffer.append("properties=");
		buffer.append(((object)(this.getProperties())));
		buffer.append(", ");
		buffer.append("fun=");
		buffer.append(((object)(this.getFun())));
		buffer.append("}");
		return buffer.ToString();
	}
	
	public override int GetHashCode()
	{
		if (this.hash == 0)
		{
			// Starts from TYPE_HASH and XORs in each field's hash plus a fixed per-field constant,
			// which makes it less likely that two fields holding the same hash cancel out.
			int result = TYPE_HASH;
			// The required fields are dereferenced without null checks, relying on create and the
			// setters having rejected null.
			result ^= this.ent.GetHashCode() + 1227375003;
			result ^= this.attr.GetHashCode() + -606193855;
			result ^= this.rel.GetHashCode() + 1227387209;
			// A null optional field contributes its constant alone, and a present one contributes
			// its hash plus that constant, so null and a value whose hash is 0 give the same term,
			// 738833156.
			result ^= this.userDefRels != null ? this.userDefRels.GetHashCode() + 738833156 : 738833156;
			result ^= this.ufExprs != null ? this.ufExprs.GetHashCode() + 1342626237 : 1342626237;
			result ^= this.folders.GetHashCode() + 1208046197;
			result ^= this.properties.GetHashCode() + 1274457731;
			result ^= this.fun.GetHashCode() + 1227376175;
			// A result of zero is replaced with TYPE_HASH so that the zero sentinel in the cache
			// stays unambiguous.
			this.hash = result != 0 ? result : TYPE_HASH;
		}
		
		return this.hash;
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
