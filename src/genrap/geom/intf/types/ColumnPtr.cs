/*
 * Holds an immutable pointer of three parts: a non-null RSReportContPtr plus two integers,
 * contentPos and column, that are not range-checked. create and the three set methods each build a
 * new ColumnPtr, checking contentPtr wherever it is passed. Equality compares contentPtr with
 * RSReportContPtr.eq and the two integers by value. The hash code mixes all three parts and is
 * cached.
 */
namespace genrap.geom.intf.types;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using genrap.reportschema.selAndPtrs;
using schema.runtime;
using schema.runtime.@internal.datatypes;
using genrap.reportschema.selAndPtrs;
using schema.runtime;
using ocean.common;
using schema.runtime;
using java.lang;
using genrap.reportschema;
using schema.runtime.err;
using schema.runtime;

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ColumnPtr : ImmObject
{
	private const int TYPE_HASH = -142164072;
	
	private int hash;
	
	private readonly RSReportContPtr contentPtr;
	
	private readonly int contentPos;
	
	private readonly int column;
	
	/// <summary>
	/// Does no checks here. create and setContentPtr ensure contentPtr is non-null, which
	/// GetHashCode depends on, and the other setters copy the field that was already checked.
	/// </summary>
	private ColumnPtr(RSReportContPtr contentPtr, int contentPos, int column)
	{
		hash = 0;
		this.contentPtr = contentPtr;
		this.contentPos = contentPos;
		this.column = column;
	}
	
	public static ColumnPtr create(RSReportContPtr contentPtr, int contentPos, int column)
	{
		SchemaException.ensure(contentPtr != null);
		return new ColumnPtr(contentPtr, contentPos, column);
	}
	
	public virtual RSReportContPtr getContentPtr()
	{
		return contentPtr;
	}
	
	public virtual int getContentPos()
	{
		return contentPos;
	}
	
	public virtual int getColumn()
	{
		return column;
	}
	
	public virtual ColumnPtr setContentPtr(RSReportContPtr contentPtr)
	{
		SchemaException.ensure(contentPtr != null);
		return new ColumnPtr(contentPtr, contentPos, column);
	}

	/// <summary>
	/// Any int is accepted, including negatives, since nothing here bounds contentPos or column.
	/// </summary>
	public virtual ColumnPtr setContentPos(int contentPos)
	{
		return new ColumnPtr(contentPtr, contentPos, column);
	}

	public virtual ColumnPtr setColumn(int column)
	{
		return new ColumnPtr(contentPtr, contentPos, column);
	}
	
	public override bool Equals(object obj)
	{
		if (!(obj is ColumnPtr) || !eq((ColumnPtr)obj))
		{
			return false;
		}
		return true;
	}
	
	public virtual bool eq(ColumnPtr obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == (object)obj)
		{
			return true;
		}
		// Fields are compared in the order contentPtr, contentPos, column, stopping at the first
		// mismatch. The null branches in the helpers cannot be taken for values built through
		// create.
		if (!eqContentPtr(this, obj))
		{
			return false;
		}
		if (!eqContentPos(this, obj))
		{
			return false;
		}
		if (!eqColumn(this, obj))
		{
			return false;
		}
		return true;
	}
	
	private static bool eqContentPtr(ColumnPtr o1, ColumnPtr o2)
	{
		RSReportContPtr f1 = o1.getContentPtr();
		RSReportContPtr f2 = o2.getContentPtr();
		if (f1 == null)
		{
			if (f2 != null)
			{
				return false;
			}
		}
		else if (f2 == null || !f1.eq(f2))
		{
			return false;
		}
		return true;
	}
	
	private static bool eqContentPos(ColumnPtr o1, ColumnPtr o2)
	{
		int f1 = o1.getContentPos();
		int f2 = o2.getContentPos();
		return (f1 == f2 ? 1 : 0) != 0;
	}
	
	private static bool eqColumn(ColumnPtr o1, ColumnPtr o2)
	{
		int f1 = o1.getColumn();
		int f2 = o2.getColumn();
		return (f1 == f2 ? 1 : 0) != 0;
	}
	
	public override string ToString()
	{
		StringBuffer sb = new StringBuffer();
		sb.append("{");
		sb.append("contentPtr=");
		sb.append((object)getContentPtr());
		sb.append(", ");
		sb.append("contentPos=");
		sb.append(getContentPos());
		sb.append(", ");
		sb.append("column=");
		sb.append(getColumn());
		sb.append("}");
		return sb.ToString();
	}
	
	public override int GetHashCode()
	{
		if (hash == 0)
		{
			int h = TYPE_HASH;
			// Each part is offset by its own constant before being XORed in, so contentPos 3 and
			// column 3 add different terms. A total of zero is stored as TYPE_HASH so that zero
			// keeps meaning not yet computed.
			h ^= contentPtr.GetHashCode() + -1829918459;
			h ^= contentPos + -1829918613;
			h ^= column + 1615666342;
			hash = h != 0 ? h : TYPE_HASH;
		}
		return hash;
	}

	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[JavaFlags(4227077)]
	public virtual object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}
