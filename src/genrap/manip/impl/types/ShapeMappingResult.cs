/*
 * Pairs an RSLinePtrs of page breaks with an RSDualCaretArray as one immutable value. create and
 * both setters refuse null, and a setter returns a new instance that keeps the other field. eq
 * checks pageBreaks before caretArray and returns at the first difference. GetHashCode is lazy:
 * its first call computes the hash and stores it in the hash field for later calls.
 */
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using genrap.odl.intf.types;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.reportschema;
using genrap.reportschema.clipboard;
using genrap.reportschema.document;
using genrap.manip.intf;
using genrap.manip.intf.types;
using genrap.manip.impl.types;
namespace genrap.manip.impl.types
{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ShapeMappingResult : ImmObject
{
	const int TYPE_HASH = 1579304074;
	/// <summary>
	/// Holds the computed hash, or 0 until GetHashCode has run once.
	/// </summary>
	int hash;
	readonly RSLinePtrs pageBreaks;
	readonly RSDualCaretArray caretArray;

	ShapeMappingResult(RSLinePtrs pageBreaks, RSDualCaretArray caretArray)
	{
		hash = 0;
		this.pageBreaks = pageBreaks;
		this.caretArray = caretArray;
	}

	public static ShapeMappingResult create(RSLinePtrs pageBreaks, RSDualCaretArray caretArray)
	{
		SchemaException.ensure(pageBreaks != null);
		SchemaException.ensure(caretArray != null);
		return new ShapeMappingResult(pageBreaks, caretArray);
	}

	public virtual RSLinePtrs getPageBreaks()
	{
		return pageBreaks;
	}

	public virtual RSDualCaretArray getCaretArray()
	{
		return caretArray;
	}

	public virtual ShapeMappingResult setPageBreaks(RSLinePtrs pageBreaks)
	{
		SchemaException.ensure(pageBreaks != null);
		return new ShapeMappingResult(pageBreaks, caretArray);
	}

	public virtual ShapeMappingResult setCaretArray(RSDualCaretArray caretArray)
	{
		SchemaException.ensure(caretArray != null);
		return new ShapeMappingResult(pageBreaks, caretArray);
	}

	public override bool Equals(object obj)
	{
		return (obj is ShapeMappingResult && eq((ShapeMappingResult) obj));
	}

	public virtual bool eq(ShapeMappingResult obj)
	{
		// Null yields false and the same reference yields true, before either field is compared.
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		return eqPageBreaks(this, obj) && eqCaretArray(this, obj);
	}

	static bool eqPageBreaks(ShapeMappingResult o1, ShapeMappingResult o2)
	{
		RSLinePtrs v1 = o1.getPageBreaks();
		RSLinePtrs v2 = o2.getPageBreaks();
		// The null branches make this comparison total: both null is a match, and one null is a
		// mismatch.
		return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
	}

	static bool eqCaretArray(ShapeMappingResult o1, ShapeMappingResult o2)
	{
		RSDualCaretArray v1 = o1.getCaretArray();
		RSDualCaretArray v2 = o2.getCaretArray();
		return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
	}

	public override string ToString()
	{
		var sb = new java.lang.StringBuffer();
		// Output has the form {pageBreaks=..., caretArray=...}.
		sb.append("{");
		sb.append("pageBreaks=");
		sb.append(getPageBreaks());
		sb.append(", ");
		sb.append("caretArray=");
		sb.append(getCaretArray());
		sb.append("}");
		return sb.ToString();
	}

	public override int GetHashCode()
	{
		if (hash == 0)
		{
			// TYPE_HASH XOR (pageBreaks hash + first offset) XOR (caretArray hash + second
			// offset). If that equals 0, TYPE_HASH is kept instead, since 0 would mean the cache
			// is empty.
			int result = TYPE_HASH;
			result ^= pageBreaks.GetHashCode() + -1296248813;
			result ^= caretArray.GetHashCode() + 341112294;
			hash = (result != 0 ? result : TYPE_HASH);
		}
		return hash;
	}
}
}
