/*
 * Holds an immutable snapshot of primary-key column choices: the full column array, a display-type
 * switch, a key size count, and an optional selected key column and selected non-key column.
 * create and the setters build new instances rather than changing one, and they check only that
 * the column array is non-null. The two selections may be null, which the tryGet prefix on their
 * getters reflects. Equality compares the five fields in order, and the hash is computed once and
 * cached.
 */
using System;
using schema.runtime.err;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using com.ms.vjsharp;
using schema.runtime.datatypes;
using schema.runtime;

namespace genrap.ui.appLogic.mgrs.types {

public class PKColsInputs : ImmObject
{
		private const int TYPE_HASH = 1487463191;
	private int hash;
	private readonly genrap.odl.intf.types.erschema.SPResultColArray cols;
	private readonly bool doDisplayType;
	/// <summary>
	/// No range check is made on primaryKeySize, so any int, zero or negative included, is stored
	/// and compared as given; nothing here ties it to the length of cols.
	/// </summary>
	private readonly int primaryKeySize;
	/// <summary>
	/// Either selection may be null, meaning nothing is selected; equality and hashing handle null
	/// explicitly.
	/// </summary>
	private readonly genrap.odl.intf.types.erschema.SPResultCol selectedKeyCol;
	private readonly genrap.odl.intf.types.erschema.SPResultCol selectedNonKeyCol;
	private PKColsInputs(genrap.odl.intf.types.erschema.SPResultColArray cols, bool doDisplayType, int primaryKeySize, genrap.odl.intf.types.erschema.SPResultCol selectedKeyCol, genrap.odl.intf.types.erschema.SPResultCol selectedNonKeyCol)
	{
		hash = 0;
		this.cols = cols;
		this.doDisplayType = doDisplayType;
		this.primaryKeySize = primaryKeySize;
		this.selectedKeyCol = selectedKeyCol;
		this.selectedNonKeyCol = selectedNonKeyCol;
	}
	/// <summary>
	/// Only cols is checked; the OrNull parameters are stored as passed.
	/// </summary>
	public static genrap.ui.appLogic.mgrs.types.PKColsInputs create(genrap.odl.intf.types.erschema.SPResultColArray cols, bool doDisplayType, int primaryKeySize, genrap.odl.intf.types.erschema.SPResultCol selectedKeyColOrNull, genrap.odl.intf.types.erschema.SPResultCol selectedNonKeyColOrNull)
	{
		SchemaException.ensure(cols != null);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		return new PKColsInputs(cols, doDisplayType, primaryKeySize, selectedKeyColOrNull, selectedNonKeyColOrNull);
	}
	public virtual genrap.odl.intf.types.erschema.SPResultColArray getCols()
	{
		return cols;
	}
	public virtual bool getDoDisplayType()
	{
		return doDisplayType;
	}
	public virtual int getPrimaryKeySize()
	{
		return primaryKeySize;
	}
	public virtual genrap.odl.intf.types.erschema.SPResultCol tryGetSelectedKeyCol()
	{
		return selectedKeyCol;
	}
	public virtual genrap.odl.intf.types.erschema.SPResultCol tryGetSelectedNonKeyCol()
	{
		return selectedNonKeyCol;
	}
	public virtual genrap.ui.appLogic.mgrs.types.PKColsInputs setCols(genrap.odl.intf.types.erschema.SPResultColArray cols)
	{
		SchemaException.ensure(cols != null);
		return new PKColsInputs(cols, doDisplayType, primaryKeySize, selectedKeyCol, selectedNonKeyCol);
	}
	public virtual genrap.ui.appLogic.mgrs.types.PKColsInputs setDoDisplayType(bool doDisplayType)
	{
		SchemaException.ensure(true);
		return new PKColsInputs(cols, doDisplayType, primaryKeySize, selectedKeyCol, selectedNonKeyCol);
	}
	public virtual genrap.ui.appLogic.mgrs.types.PKColsInputs setPrimaryKeySize(int primaryKeySize)
	{
		SchemaException.ensure(true);
		return new PKColsInputs(cols, doDisplayType, primaryKeySize, selectedKeyCol, selectedNonKeyCol);
	}
	/// <summary>
	/// Unlike setCols, the selection setters make no check, so passing null clears that selection
	/// in the returned copy.
	/// </summary>
	public virtual genrap.ui.appLogic.mgrs.types.PKColsInputs setSelectedKeyCol(genrap.odl.intf.types.erschema.SPResultCol selectedKeyColOrNull)
	{
		return new PKColsInputs(cols, doDisplayType, primaryKeySize, selectedKeyColOrNull, selectedNonKeyCol);
	}
	public virtual genrap.ui.appLogic.mgrs.types.PKColsInputs setSelectedNonKeyCol(genrap.odl.intf.types.erschema.SPResultCol selectedNonKeyColOrNull)
	{
		return new PKColsInputs(cols, doDisplayType, primaryKeySize, selectedKeyCol, selectedNonKeyColOrNull);
	}
	public override bool Equals(Object  obj)
	{
		return obj is genrap.ui.appLogic.mgrs.types.PKColsInputs && eq((genrap.ui.appLogic.mgrs.types.PKColsInputs) obj);
	}
	/// <summary>
	/// The same reference returns true at once; otherwise the fields are compared in declaration
	/// order through the null-aware helpers, stopping at the first difference.
	/// </summary>
	public virtual bool eq(genrap.ui.appLogic.mgrs.types.PKColsInputs  obj)
	{
		if (obj == null)
			return false;
		if ((Object) this == (Object) obj)
			return true;
		return eqCols(this, obj) && eqDoDisplayType(this, obj) && eqPrimaryKeySize(this, obj) && eqSelectedKeyCol(this, obj) && eqSelectedNonKeyCol(this, obj);
	}
	private static bool eqCols(genrap.ui.appLogic.mgrs.types.PKColsInputs  o1, genrap.ui.appLogic.mgrs.types.PKColsInputs  o2)
	{
		genrap.odl.intf.types.erschema.SPResultColArray v1 = o1.getCols();
		genrap.odl.intf.types.erschema.SPResultColArray v2 = o2.getCols();
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
	}
	private static bool eqDoDisplayType(genrap.ui.appLogic.mgrs.types.PKColsInputs  o1, genrap.ui.appLogic.mgrs.types.PKColsInputs  o2)
	{
		bool v1 = o1.getDoDisplayType();
		bool v2 = o2.getDoDisplayType();
		return v1 == v2;
	}
	private static bool eqPrimaryKeySize(genrap.ui.appLogic.mgrs.types.PKColsInputs  o1, genrap.ui.appLogic.mgrs.types.PKColsInputs  o2)
	{
		int v1 = o1.getPrimaryKeySize();
		int v2 = o2.getPrimaryKeySize();
		return v1 == v2;
	}
	private static bool eqSelectedKeyCol(genrap.ui.appLogic.mgrs.types.PKColsInputs  o1, genrap.ui.appLogic.mgrs.types.PKColsInputs  o2)
	{
		genrap.odl.intf.types.erschema.SPResultCol v1 = o1.tryGetSelectedKeyCol();
		genrap.odl.intf.types.erschema.SPResultCol v2 = o2.tryGetSelectedKeyCol();
		// Two null selections are equal, a null and a non-null one never are, and two non-null
		// ones compare through SPResultCol.eq.
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
	}
	private static bool eqSelectedNonKeyCol(genrap.ui.appLogic.mgrs.types.PKColsInputs  o1, genrap.ui.appLogic.mgrs.types.PKColsInputs  o2)
	{
		genrap.odl.intf.types.erschema.SPResultCol v1 = o1.tryGetSelectedNonKeyCol();
		genrap.odl.intf.types.erschema.SPResultCol v2 = o2.tryGetSelectedNonKeyCol();
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
	}
	public override String ToString()
	{
		java.lang.StringBuffer buf = new java.lang.StringBuffer();
		buf.append("{");
		buf.append("cols=");
		buf.append((Object) getCols());
		buf.append(", ");
		buf.append("doDisplayType=");
		buf.append(getDoDisplayType());
		buf.append(", ");
		buf.append("primaryKeySize=");
		buf.append(getPrimaryKeySize());
		buf.append(", ");
		buf.append("selectedKeyCol=");
		buf.append((Object) tryGetSelectedKeyCol());
		buf.append(", ");
		buf.append("selectedNonKeyCol=");
		buf.append((Object) tryGetSelectedNonKeyCol());
		buf.append("}");
		return buf.ToString();
	}
	/// <summary>
	/// Cached after the first call, with 0 meaning not yet computed.
	/// </summary>
	public override int GetHashCode()
	{
		if (hash == 0)
		{
			int t = TYPE_HASH;
			t = t ^ (cols.GetHashCode() + (-606139325));
			t = t ^ ((!doDisplayType) ? 1708560830 : -1708560831);
			// The key size enters directly: with primaryKeySize 2 the term is 2 + 319735790 =
			// 319735792, which is XORed into the running value.
			t = t ^ (primaryKeySize + 319735790);
			// A null selection contributes the bare constant, so an instance with no key column
			// still gets a defined hash; for example, a null selectedKeyCol XORs in -58125716.
			t = t ^ (selectedKeyCol != null ? selectedKeyCol.GetHashCode() + (-58125716) : -58125716);
			t = t ^ (selectedNonKeyCol != null ? selectedNonKeyCol.GetHashCode() + 1712067619 : 1712067619);
			// A zero result is replaced by TYPE_HASH so that 0 keeps meaning not computed.
			hash = t == 0 ? TYPE_HASH : t;
		}
		return hash;
	}
	/// <summary>
	/// Shallow copy through base.MemberwiseClone, so cols and the selections are shared with the
	/// original and the cached hash carries over.
	/// </summary>
	public virtual Object  MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

}
}
