/*
 * Carries a ReportSchema, an RSClipboard and an RSCaretArray as one immutable result. Callers
 * obtain it from create, which refuses null for each of the three parts. A setter returns a new
 * instance with only one part swapped, after checking that part for null. Equality is decided part
 * by part with each type's eq method, and the hash is computed once and then reused from the hash
 * field.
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
public class SelResult : ImmObject
{
	const int TYPE_HASH = -254122761;
	/// <summary>
	/// Cached hash value. 0 marks it as not computed yet.
	/// </summary>
	int hash;
	readonly ReportSchema report;
	readonly RSClipboard selBlock;
	readonly RSCaretArray ptrs;

	/// <summary>
	/// No validation here. Every shown caller has already null-checked the argument it changes.
	/// </summary>
	SelResult(ReportSchema report, RSClipboard selBlock, RSCaretArray ptrs)
	{
		hash = 0;
		this.report = report;
		this.selBlock = selBlock;
		this.ptrs = ptrs;
	}

	public static SelResult create(ReportSchema report, RSClipboard selBlock, RSCaretArray ptrs)
	{
		SchemaException.ensure(report != null);
		SchemaException.ensure(selBlock != null);
		SchemaException.ensure(ptrs != null);
		return new SelResult(report, selBlock, ptrs);
	}

	public virtual ReportSchema getReport()
	{
		return report;
	}

	public virtual RSClipboard getSelBlock()
	{
		return selBlock;
	}

	public virtual RSCaretArray getPtrs()
	{
		return ptrs;
	}

	public virtual SelResult setReport(ReportSchema report)
	{
		SchemaException.ensure(report != null);
		return new SelResult(report, selBlock, ptrs);
	}

	public virtual SelResult setSelBlock(RSClipboard selBlock)
	{
		SchemaException.ensure(selBlock != null);
		return new SelResult(report, selBlock, ptrs);
	}

	public virtual SelResult setPtrs(RSCaretArray ptrs)
	{
		SchemaException.ensure(ptrs != null);
		return new SelResult(report, selBlock, ptrs);
	}

	public override bool Equals(object obj)
	{
		return (obj is SelResult && eq((SelResult) obj));
	}

	public virtual bool eq(SelResult obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		// Report is compared first, then selBlock, then ptrs; a mismatch in an earlier part skips
		// the later comparisons.
		return eqReport(this, obj) && eqSelBlock(this, obj) && eqPtrs(this, obj);
	}

	static bool eqReport(SelResult o1, SelResult o2)
	{
		ReportSchema v1 = o1.getReport();
		ReportSchema v2 = o2.getReport();
		// Null on both sides is treated as equal; null on one side only is treated as unequal.
		return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
	}

	static bool eqSelBlock(SelResult o1, SelResult o2)
	{
		RSClipboard v1 = o1.getSelBlock();
		RSClipboard v2 = o2.getSelBlock();
		return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
	}

	static bool eqPtrs(SelResult o1, SelResult o2)
	{
		RSCaretArray v1 = o1.getPtrs();
		RSCaretArray v2 = o2.getPtrs();
		return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
	}

	public override string ToString()
	{
		var sb = new java.lang.StringBuffer();
		// Produces text such as {report=R, selBlock=S, ptrs=P}, where each part is written with
		// its own ToString.
		sb.append("{");
		sb.append("report=");
		sb.append(getReport());
		sb.append(", ");
		sb.append("selBlock=");
		sb.append(getSelBlock());
		sb.append(", ");
		sb.append("ptrs=");
		sb.append(getPtrs());
		sb.append("}");
		return sb.ToString();
	}

	public override int GetHashCode()
	{
		if (hash == 0)
		{
			// XORs the three part hashes, each shifted by its own constant, into the type
			// constant. A zero result is swapped for TYPE_HASH, so later calls find a non-zero
			// cache and skip the work.
			int result = TYPE_HASH;
			result ^= report.GetHashCode() + 2035981956;
			result ^= selBlock.GetHashCode() + -339872349;
			result ^= ptrs.GetHashCode() + -605747051;
			hash = (result != 0 ? result : TYPE_HASH);
		}
		return hash;
	}
}
}
