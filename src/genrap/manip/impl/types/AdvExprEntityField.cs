/*
 * Holds an immutable record of four parts: an attribute-or-expression, a scalar link path, a name
 * and a format. The constructor is private, so instances come only from create, and each setter
 * returns a new instance with one part replaced and checked the same way. Equality compares the
 * four parts in order, using eq on the three schema types and string Equals on the name, and stops
 * at the first mismatch. The hash is mixed from the same four parts and cached in the one field
 * that is not readonly.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using genrap.manip.intf.types;
using genrap.manip.impl.types;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using java.lang;

namespace genrap.manip.impl.types
{
/// <summary>
/// Immutable field description; all four parts are required non-null by create and by every setter.
/// </summary>
public class AdvExprEntityField : ImmObject
{
	
	/// <summary>
	/// Seeds the hash mix, and is also stored in place of a mix that comes out to 0.
	/// </summary>
	private const int TYPE_HASH = -241994609;
	
	/// <summary>
	/// Cache for GetHashCode, computed only from readonly parts, so every call on one instance
	/// returns the same value.
	/// </summary>
	private int hash = 0;
	
	private readonly EntityFieldAttrOrExpr attrOrExpr;
	private readonly genrap.odl.intf.types.query.ScalarLinkPath linkPath;
	private readonly string name;
	private readonly genrap.reportschema.document.ExprFormat format;
	
	/// <summary>
	/// Validates nothing itself; the null checks in create and the setters are the only guard on
	/// the fields.
	/// </summary>
	private AdvExprEntityField(EntityFieldAttrOrExpr attrOrExpr, genrap.odl.intf.types.query.ScalarLinkPath linkPath, string name, genrap.reportschema.document.ExprFormat format)
	{
		this.attrOrExpr = attrOrExpr;
		this.linkPath = linkPath;
		this.name = name;
		this.format = format;
	}
	
	/// <summary>
	/// Null checks here guarantee the non-null fields that GetHashCode dereferences without
	/// guarding.
	/// </summary>
	public static AdvExprEntityField create(EntityFieldAttrOrExpr attrOrExpr, genrap.odl.intf.types.query.ScalarLinkPath linkPath, string name, genrap.reportschema.document.ExprFormat format)
	{
		SchemaException.ensure(attrOrExpr != null);
		SchemaException.ensure(linkPath != null);
		SchemaException.ensure(name != null);
		SchemaException.ensure(format != null);
		return new AdvExprEntityField(attrOrExpr, linkPath, name, format);
	}
	
	public virtual EntityFieldAttrOrExpr getAttrOrExpr()
	{
		return attrOrExpr;
	}
	
	public virtual genrap.odl.intf.types.query.ScalarLinkPath getLinkPath()
	{
		return linkPath;
	}
	
	public virtual string getName()
	{
		return name;
	}
	
	public virtual genrap.reportschema.document.ExprFormat getFormat()
	{
		return format;
	}
	
	/// <summary>
	/// Copies the other three parts from the receiver but not its cached hash, so the new instance
	/// computes its own on first use.
	/// </summary>
	public virtual AdvExprEntityField setAttrOrExpr(EntityFieldAttrOrExpr attrOrExpr)
	{
		SchemaException.ensure(attrOrExpr != null);
		return new AdvExprEntityField(attrOrExpr, linkPath, name, format);
	}
	
	public virtual AdvExprEntityField setLinkPath(genrap.odl.intf.types.query.ScalarLinkPath linkPath)
	{
		SchemaException.ensure(linkPath != null);
		return new AdvExprEntityField(attrOrExpr, linkPath, name, format);
	}
	
	public virtual AdvExprEntityField setName(string name)
	{
		SchemaException.ensure(name != null);
		return new AdvExprEntityField(attrOrExpr, linkPath, name, format);
	}
	
	public virtual AdvExprEntityField setFormat(genrap.reportschema.document.ExprFormat format)
	{
		SchemaException.ensure(format != null);
		return new AdvExprEntityField(attrOrExpr, linkPath, name, format);
	}
	
	public override bool Equals(object obj)
	{
		// A null or differently typed obj fails the is test and returns false without reaching eq.
		return (obj is AdvExprEntityField) && eq((AdvExprEntityField)obj);
	}
	
	public virtual bool eq(AdvExprEntityField obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		// Parts are compared as attrOrExpr, linkPath, name, format, and the first mismatch ends
		// the comparison.
		return eqAttrOrExpr(this, obj) && eqLinkPath(this, obj) && eqName(this, obj) && eqFormat(this, obj);
	}
	
	private static bool eqAttrOrExpr(AdvExprEntityField o1, AdvExprEntityField o2)
	{
		EntityFieldAttrOrExpr v1 = o1.getAttrOrExpr();
		EntityFieldAttrOrExpr v2 = o2.getAttrOrExpr();
		// The null branches never fire for instances built through create or the setters, since no
		// field can be null.
		return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
	}
	
	private static bool eqLinkPath(AdvExprEntityField o1, AdvExprEntityField o2)
	{
		genrap.odl.intf.types.query.ScalarLinkPath v1 = o1.getLinkPath();
		genrap.odl.intf.types.query.ScalarLinkPath v2 = o2.getLinkPath();
		return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
	}
	
	private static bool eqName(AdvExprEntityField o1, AdvExprEntityField o2)
	{
		string v1 = o1.getName();
		string v2 = o2.getName();
		// Names compare with ordinal, case-sensitive string equality, so names that differ only in
		// letter case are not equal.
		return v1 == null ? v2 == null : (v2 != null && v1.Equals(v2));
	}
	
	private static bool eqFormat(AdvExprEntityField o1, AdvExprEntityField o2)
	{
		genrap.reportschema.document.ExprFormat v1 = o1.getFormat();
		genrap.reportschema.document.ExprFormat v2 = o2.getFormat();
		return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
	}
	
	/// <summary>
	/// Prints the parts in declaration order, as {attrOrExpr=..., linkPath=..., name=...,
	/// format=...}, each in its own string form.
	/// </summary>
	public override string ToString()
	{
		StringBuffer buf = new StringBuffer();
		buf.append("{");
		buf.append("attrOrExpr=");
		buf.append(getAttrOrExpr());
		buf.append(", ");
		buf.append("linkPath=");
		buf.append(getLinkPath());
		buf.append(", ");
		buf.append("name=");
		buf.append(getName());
		buf.append(", ");
		buf.append("format=");
		buf.append(getFormat());
		buf.append("}");
		return buf.ToString();
	}
	
	/// <summary>
	/// Lazily cached; a computed 0 is replaced by TYPE_HASH so 0 can keep meaning "not computed".
	/// </summary>
	public override int GetHashCode()
	{
		if (hash == 0)
		{
			int h_ = TYPE_HASH;
			// Each part's hash gets its own constant before the XOR, so two parts with equal
			// hashes do not cancel each other out.
			h_ ^= attrOrExpr.GetHashCode() + 1875149081;
			h_ ^= linkPath.GetHashCode() + -305319793;
			// String hashing goes through the J# runtime so the value matches the Java-style
			// string hash.
			h_ ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
			h_ ^= format.GetHashCode() + 1701724487;
			// If the four XORs bring h_ to 0, hash becomes TYPE_HASH (-241994609), so the next
			// call finds a nonzero cache and skips the mix.
			hash = h_ != 0 ? h_ : TYPE_HASH;
		}
		return hash;
	}
	
	public virtual object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}}
