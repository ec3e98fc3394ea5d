/*
 * Defines immutable value types for SQL query results and query parts: a rowset paired with a
 * more-data flag, a four-way result union (connection error, SQL error, data, cancel), an
 * all/distinct kind, a named typed parameter, and immutable lists of parameters and order-by
 * items. Each setter or list operation returns a new instance and leaves the receiver unchanged.
 * Factories and setters reject null required fields through SchemaException.ensure before the
 * private constructors run. Equality goes through typed eq methods that compare field by field.
 * Most types compute their hash lazily and cache it, using zero to mean not yet computed.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using genrap.odl.intf.types.datatypes;

namespace genrap.odl_sql.sql.types
{
	
	/// <summary>
	/// Pairs a rowset with a flag saying whether more rows exist beyond those held; rows is never
	/// null when built through create or setRows.
	/// </summary>
	public class LimitedSqlRowset : schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = 1222233948;
		/// <summary>
		/// Cached hash, zero until GetHashCode first runs; GetHashCode never stores zero, so a
		/// computed value is not recomputed.
		/// </summary>
		private int hash;
		
		private readonly SqlRowset rows;
		private readonly bool moreData;
		
		/// <summary>
		/// Performs no checks; only create and the setters call it, after validating their
		/// arguments.
		/// </summary>
		private LimitedSqlRowset(SqlRowset rows, bool moreData)
		{
			hash = 0;
			this.rows = rows;
			this.moreData = moreData;
		}
		
		public static LimitedSqlRowset create(SqlRowset rows, bool moreData)
		{
			// GetHashCode calls rows.GetHashCode without a null test, so it depends on this check.
			SchemaException.ensure(rows != null);
			// invariant rows != null
			SchemaException.ensure(true);
			// invariant true
			return new LimitedSqlRowset(rows, moreData);
		}
		
		public virtual SqlRowset getRows()
		{
			return rows;
		}
		
		public virtual bool getMoreData()
		{
			return moreData;
		}
		
		public virtual LimitedSqlRowset setRows(SqlRowset rows)
		{
			SchemaException.ensure(rows != null);
			// invariant rows != null
			return new LimitedSqlRowset(rows, moreData);
		}
		
		public virtual LimitedSqlRowset setMoreData(bool moreData)
		{
			SchemaException.ensure(true);
			// invariant true
			return new LimitedSqlRowset(rows, moreData);
		}
		
		public override bool Equals(object obj)
		{
			return (obj is LimitedSqlRowset) && eq((LimitedSqlRowset) obj);
		}
		
		public virtual bool eq(LimitedSqlRowset obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Rows are compared with SqlRowset.eq, and the flag by plain value.
			return eqRows(this, obj) && eqMoreData(this, obj);
		}
		
		private static bool eqRows(LimitedSqlRowset o1, LimitedSqlRowset o2)
		{
			SqlRowset v1 = o1.getRows();
			SqlRowset v2 = o2.getRows();
			// Handles a null on either side, although instances from create never hold null rows.
			return (v1 == null)?(null == v2):(v2 != null && v1.eq(v2));
		}
		
		private static bool eqMoreData(LimitedSqlRowset o1, LimitedSqlRowset o2)
		{
			bool v1 = o1.getMoreData();
			bool v2 = o2.getMoreData();
			return v1 == v2;
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder buff = new System.Text.StringBuilder();
			buff.Append("{");
			buff.Append("rows=");
			buff.Append(getRows());
			buff.Append(", ");
			buff.Append("moreData=");
			buff.Append(getMoreData() ? "true" : "false");
			buff.Append("}");
			return buff.ToString();
		}
		
		public override int GetHashCode()
		{
			// The XOR of the type constant, the offset rows hash and a flag constant is stored; a
			// result of exactly zero is replaced by TYPE_HASH so the cache test above still works.
			// The int additions wrap on overflow in the default unchecked context.
			if (hash == 0)
			{
				int code = TYPE_HASH;
				code = code ^ (rows.GetHashCode() + - 605692119);
				code = code ^ (moreData ? - 1718803985 : 1718803984);
				hash = ((code != 0)?code:TYPE_HASH);
			}
			return hash;
		}
	}
	
	/// <summary>
	/// Tagged union over an integer variant: 0 connection error, 1 SQL error carrying
	/// DataErrorInfo, 2 data carrying LimitedSqlRowset, 3 cancel.
	/// </summary>
	public class LimitedSqlRowsetRes : schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = - 1161108572;
		private int hash;
		
		private readonly int variant;
		/// <summary>
		/// Null for variants 0 and 3, and the payload for variants 1 and 2.
		/// </summary>
		private readonly System.Object value;
		
		private LimitedSqlRowsetRes(int variant)
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		/// <summary>
		/// Rejects a null payload, so createSqlError(null) and createData(null) throw instead of
		/// building a variant with nothing to unpack.
		/// </summary>
		private LimitedSqlRowsetRes(int variant, System.Object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			// type constructor requires 'value' to be non-null
			this.variant = variant;
			this.value = value;
		}
		
		public static LimitedSqlRowsetRes createConnectionError()
		{
			// Returns the shared instance built at class initialisation rather than allocating.
			return CONST_CONNECTIONERROR;
		}
		
		public static LimitedSqlRowsetRes createSqlError(DataErrorInfo value)
		{
			return new LimitedSqlRowsetRes(1, (System.Object) value);
		}
		
		public static LimitedSqlRowsetRes createData(LimitedSqlRowset value)
		{
			return new LimitedSqlRowsetRes(2, (System.Object) value);
		}
		
		public static LimitedSqlRowsetRes createCancel()
		{
			return CONST_CANCEL;
		}
		
		/// <summary>
		/// Shortcut that wraps rows and the flag in a LimitedSqlRowset; that create call throws on
		/// null rows.
		/// </summary>
		public static LimitedSqlRowsetRes mkData(SqlRowset rows, bool moreData)
		{
			return createData(LimitedSqlRowset.create(rows, moreData));
		}
		
		public virtual bool isConnectionError()
		{
			return variant == 0;
		}
		
		public virtual bool isSqlError()
		{
			return variant == 1;
		}
		
		public virtual DataErrorInfo asSqlError()
		{
			// Throws unless the variant is 1, so callers test isSqlError first.
			SchemaException.ensure(isSqlError());
			// variant
			return (DataErrorInfo) value;
		}
		
		public virtual bool isData()
		{
			return variant == 2;
		}
		
		public virtual LimitedSqlRowset asData()
		{
			// Throws unless the variant is 2.
			SchemaException.ensure(isData());
			// variant
			return (LimitedSqlRowset) value;
		}
		
		public virtual bool isCancel()
		{
			return variant == 3;
		}
		
		/// <summary>
		/// The branches are empty, so the only effect is an Err.errM exception when the variant
		/// falls outside 0 to 3, which the factories never produce.
		/// </summary>
		public virtual void  match()
		{
			if (isConnectionError())
			{
			}
			else if (isSqlError())
			{
			}
			else if (isData())
			{
			}
			else if (isCancel())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		/// <summary>
		/// Like match, but also calls the payload accessors for the variants that carry one and
		/// discards their results.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isConnectionError())
			{
			}
			else if (isSqlError())
			{
				asSqlError();
			}
			else if (isData())
			{
				asData();
			}
			else if (isCancel())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		public override System.String ToString()
		{
			if (isConnectionError())
			{
				return "connectionError";
			}
			else if (isSqlError())
			{
				// Prints the payload via its own ToString, for example data({rows=...,
				// moreData=false}).
				return "sqlError" + "(" + asSqlError() + ")";
			}
			else if (isData())
			{
				return "data" + "(" + asData() + ")";
			}
			else if (isCancel())
			{
				return "cancel";
			}
			else
			{
				throw SchemaException.err();
			}
		}
		
		public virtual bool eq(LimitedSqlRowsetRes obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// The tags must match first, then the payloads are compared with Equals, which for a
			// LimitedSqlRowset dispatches to its eq.
			return variant == obj.variant && (value == null?null == obj.value:obj.value != null && value.Equals(obj.value));
		}
		
		public override bool Equals(object obj)
		{
			return (obj is LimitedSqlRowsetRes) && eq((LimitedSqlRowsetRes) obj);
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Mixes the variant into a small base: 0 gives 1601, 1 gives 1*(-78)+1601 = 1523,
				// 2 gives 2*(-77)+1601 = 1447, 3 gives 3*(-76)+1601 = 1373.
				int code = (variant * (variant - 79) + 1601);
				if (value != null)
				{
					int code2 = code;
					System.Object obj = value;
					// A string payload would be hashed with StringImpl.hashCode rather than
					// String.GetHashCode; any other payload uses its own GetHashCode.
					code = code2 ^ (!(obj is System.String) ? obj.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((System.String) obj));
				}
				else
				{
					// Variants without a payload fold in the type constant instead.
					code = code ^ TYPE_HASH;
				}
				hash = ((code != 0)?code:TYPE_HASH);
			}
			return hash;
		}
		
		/// <summary>
		/// Singletons for the variants without a payload, returned by createConnectionError and
		/// createCancel.
		/// </summary>
		private static readonly LimitedSqlRowsetRes CONST_CONNECTIONERROR = new LimitedSqlRowsetRes(0);
		private static readonly LimitedSqlRowsetRes CONST_CANCEL = new LimitedSqlRowsetRes(3);
	}
	
	/// <summary>
	/// Two-valued kind, 0 for all and 1 for distinct, exposed only as the two shared instances.
	/// </summary>
	public class MultiKind : schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = 796745805;
		
		private readonly int variant;
		
		private MultiKind(int variant)
		{
			this.variant = variant;
		}
		
		public static MultiKind createAll()
		{
			return CONST_ALL;
		}
		
		public static MultiKind createDistinct()
		{
			return CONST_DISTINCT;
		}
		
		public virtual void  match()
		{
			if (isAll())
			{
			}
			else if (isDistinct())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		public virtual bool isAll()
		{
			return variant == 0;
		}
		
		public virtual bool isDistinct()
		{
			return variant == 1;
		}
		
		public override System.String ToString()
		{
			if (isAll())
			{
				return "all";
			}
			else if (isDistinct())
			{
				return "distinct";
			}
			else
			{
				throw SchemaException.err();
			}
		}
		
		/// <summary>
		/// Compares tags only; there is no identity shortcut, since equal tags already decide the
		/// result.
		/// </summary>
		public virtual bool eq(MultiKind obj)
		{
			if (obj == null)
				return false;
			return variant == obj.variant;
		}
		
		public override bool Equals(object obj)
		{
			return (obj is MultiKind) && eq((MultiKind) obj);
		}
		
		public override int GetHashCode()
		{
			// Computed on every call without caching: all gives 1601 ^ TYPE_HASH and distinct
			// gives 1523 ^ TYPE_HASH.
			return (variant * (variant - 79) + 1601) ^ TYPE_HASH;
		}
		
		private static readonly MultiKind CONST_ALL = new MultiKind(0);
		private static readonly MultiKind CONST_DISTINCT = new MultiKind(1);
	}
	
	/// <summary>
	/// Parameter with a required name, an optional string value and a required DataType.
	/// </summary>
	public class NamedParam : schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = 1698547956;
		private int hash;
		
		private readonly System.String name;
		private readonly System.String value;
		private readonly DataType type;
		
		private NamedParam(System.String name, System.String value, DataType type)
		{
			hash = 0;
			this.name = name;
			this.value = value;
			this.type = type;
		}
		
		/// <summary>
		/// Name and type must be non-null; a null value is allowed and is read back through
		/// tryGetValue.
		/// </summary>
		public static NamedParam create(System.String name, System.String valueOrNull, DataType type)
		{
			SchemaException.ensure(name != null);
			// invariant name!=null
			SchemaException.ensure(type != null);
			// invariant type!=null
			return new NamedParam(name, valueOrNull, type);
		}
		
		public virtual System.String getName()
		{
			return name;
		}
		
		public virtual System.String tryGetValue()
		{
			return value;
		}
		
		public virtual DataType getType()
		{
			return type;
		}
		
		public virtual NamedParam setName(System.String name)
		{
			SchemaException.ensure(name != null);
			// invariant name!=null
			return new NamedParam(name, value, type);
		}
		
		/// <summary>
		/// Unlike the other setters, this accepts null and performs no check.
		/// </summary>
		public virtual NamedParam setValue(System.String valueOrNull)
		{
			return new NamedParam(name, valueOrNull, type);
		}
		
		public virtual NamedParam setType(DataType type)
		{
			SchemaException.ensure(type != null);
			// invariant type!=null
			return new NamedParam(name, value, type);
		}
		
		public override bool Equals(object obj)
		{
			return (obj is NamedParam) && eq((NamedParam) obj);
		}
		
		public virtual bool eq(NamedParam obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqName(this, obj) && eqValue(this, obj) && eqType(this, obj);
		}
		
		private static bool eqName(NamedParam o1, NamedParam o2)
		{
			System.String v1 = o1.getName();
			System.String v2 = o2.getName();
			return (v1 == null)?(null == v2):(v2 != null && v1.Equals(v2));
		}
		
		private static bool eqValue(NamedParam o1, NamedParam o2)
		{
			System.String v1 = o1.tryGetValue();
			System.String v2 = o2.tryGetValue();
			return (v1 == null)?(null == v2):(v2 != null && v1.Equals(v2));
		}
		
		private static bool eqType(NamedParam o1, NamedParam o2)
		{
			DataType v1 = o1.getType();
			DataType v2 = o2.getType();
			// Types are compared with DataType.eq, not reference identity.
			return (v1 == null)?(null == v2):(v2 != null && v1.eq(v2));
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder buff = new System.Text.StringBuilder();
			buff.Append("{");
			buff.Append("name=");
			buff.Append(getName());
			buff.Append(", ");
			buff.Append("value=");
			// A missing value prints as the text null.
			buff.Append(tryGetValue() ?? "null");
			buff.Append(", ");
			buff.Append("type=");
			buff.Append(getType());
			buff.Append("}");
			return buff.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int code = TYPE_HASH;
				// Name and type are dereferenced without null tests here, so this relies on the
				// create and setter checks.
				code = code ^ (com.ms.vjsharp.lang.StringImpl.hashCode(name) + - 605825061);
				// A null value contributes only the bare constant, while a present value adds its
				// StringImpl hash to that constant.
				code = code ^ (value != null ? com.ms.vjsharp.lang.StringImpl.hashCode(value) + - 1593319903 : - 1593319903);
				code = code ^ (type.GetHashCode() + - 605623158);
				hash = ((code != 0)?code:TYPE_HASH);
			}
			return hash;
		}
	}
	
	/// <summary>
	/// Immutable list of NamedParam backed by ObjectArray; each edit wraps the array returned by
	/// the matching ObjectArray operation in a new NamedParams.
	/// </summary>
	public class NamedParams : schema.runtime.datatypes.ImmObject
	{
		
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private NamedParams(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public NamedParams():this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(NamedParams obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public override bool Equals(object obj)
		{
			return (obj is NamedParams) && eq((NamedParams) obj);
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual NamedParams add(NamedParam elem)
		{
			// Every element must be non-null, which lets get cast and use elements without null
			// tests.
			SchemaException.ensure(elem != null);
			// array elements must be non-null
			return new NamedParams(arr.add(elem));
		}
		
		public virtual NamedParams put(int i, NamedParam elem)
		{
			SchemaException.ensure(elem != null);
			// array elements must be non-null
			return new NamedParams(arr.put(i, elem));
		}
		
		public virtual NamedParams insert(int pos, NamedParam elem)
		{
			SchemaException.ensure(elem != null);
			// array elements must be non-null
			return new NamedParams(arr.insert(pos, elem));
		}
		
		public virtual NamedParams remove(int index)
		{
			return new NamedParams(arr.remove(index));
		}
		
		public virtual NamedParams move(int oldpos, int newpos)
		{
			return new NamedParams(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends the elements of obj in order, one add at a time, so each passes the null check
		/// again. For example, [a, b].concat([c]) gives [a, b, c], and concatenating EMPTY returns
		/// this same instance.
		/// </summary>
		public virtual NamedParams concat(NamedParams obj)
		{
			NamedParams res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}
		
		public virtual NamedParam get(int ix)
		{
			return ((NamedParam) arr.get(ix));
		}
		
		public virtual int find(NamedParam elem)
		{
			return arr.find(elem);
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder buff = new System.Text.StringBuilder();
			buff.Append("[");
			// Joins the elements with ", " inside brackets; an empty list prints as [].
			for (int i = 0; i < size(); i++)
			{
				buff.Append(get(i));
				if (i < size() - 1)
				{
					buff.Append(", ");
				}
			}
			buff.Append("]");
			return buff.ToString();
		}
		
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
		
		/// <summary>
		/// Shared empty list built on ObjectArray.ZERO, a starting point for add.
		/// </summary>
		public static readonly NamedParams EMPTY = new NamedParams();
	}
	
	/// <summary>
	/// Immutable list of OrderByItem with the same shape and rules as NamedParams.
	/// </summary>
	public class OrderByClause : schema.runtime.datatypes.ImmObject
	{
		
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private OrderByClause(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public OrderByClause():this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(OrderByClause obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public override bool Equals(object obj)
		{
			return (obj is OrderByClause) && eq((OrderByClause) obj);
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual OrderByClause add(OrderByItem elem)
		{
			SchemaException.ensure(elem != null);
			// array elements must be non-null
			return new OrderByClause(arr.add(elem));
		}
		
		public virtual OrderByClause put(int i, OrderByItem elem)
		{
			SchemaException.ensure(elem != null);
			// array elements must be non-null
			return new OrderByClause(arr.put(i, elem));
		}
		
		public virtual OrderByClause insert(int pos, OrderByItem elem)
		{
			SchemaException.ensure(elem != null);
			// array elements must be non-null
			return new OrderByClause(arr.insert(pos, elem));
		}
		
		public virtual OrderByClause remove(int index)
		{
			return new OrderByClause(arr.remove(index));
		}
		
		public virtual OrderByClause move(int oldpos, int newpos)
		{
			return new OrderByClause(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends the items of obj after those of this one in order, through add; an empty obj
		/// returns this same instance.
		/// </summary>
		public virtual OrderByClause concat(OrderByClause obj)
		{
			OrderByClause res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}
		
		public virtual OrderByItem get(int ix)
		{
			return ((OrderByItem) arr.get(ix));
		}
		
		public virtual int find(OrderByItem elem)
		{
			return arr.find(elem);
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder buff = new System.Text.StringBuilder();
			buff.Append("[");
			for (int i = 0; i < size(); i++)
			{
				buff.Append(get(i));
				if (i < size() - 1)
				{
					buff.Append(", ");
				}
			}
			buff.Append("]");
			return buff.ToString();
		}
		
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
		
		public static readonly OrderByClause EMPTY = new OrderByClause();
	}
	
	/// <summary>
	/// Sort key made of an integer select item and an ascending flag; create places no range check
	/// on the integer.
	/// </summary>
	public class OrderByItem : schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = - 1479810856;
		private int hash;
		
		private readonly int selectItem;
		private readonly bool asc;
		
		private OrderByItem(int selectItem, bool asc)
		{
			hash = 0;
			this.selectItem = selectItem;
			this.asc = asc;
		}
		
		public static OrderByItem create(int selectItem, bool asc)
		{
			SchemaException.ensure(true);
			// invariant true
			SchemaException.ensure(true);
			// invariant true
			return new OrderByItem(selectItem, asc);
		}
		
		public virtual int getSelectItem()
		{
			return selectItem;
		}
		
		public virtual bool getAsc()
		{
			return asc;
		}
		
		public virtual OrderByItem setSelectItem(int selectItem)
		{
			SchemaException.ensure(true);
			// invariant true
			return new OrderByItem(selectItem, asc);
		}
		
		public virtual OrderByItem setAsc(bool asc)
		{
			SchemaException.ensure(true);
			// invariant true
			return new OrderByItem(selectItem, asc);
		}
		
		public override bool Equals(object obj)
		{
			return (obj is OrderByItem) && eq((OrderByItem) obj);
		}
		
		public virtual bool eq(OrderByItem obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqSelectItem(this, obj) && eqAsc(this, obj);
		}
		
		private static bool eqSelectItem(OrderByItem o1, OrderByItem o2)
		{
			int v1 = o1.getSelectItem();
			int v2 = o2.getSelectItem();
			return v1 == v2;
		}
		
		private static bool eqAsc(OrderByItem o1, OrderByItem o2)
		{
			bool v1 = o1.getAsc();
			bool v2 = o2.getAsc();
			return v1 == v2;
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder buff = new System.Text.StringBuilder();
			buff.Append("{");
			buff.Append("selectItem=");
			buff.Append(getSelectItem());
			buff.Append(", ");
			buff.Append("asc=");
			buff.Append(getAsc() ? "true" : "false");
			buff.Append("}");
			return buff.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int code = TYPE_HASH;
				// The select item is offset before the XOR, and the two flag constants are both
				// non-zero and differ in sign, so true and false change the hash differently.
				code = code ^ (selectItem + 544237439);
				code = code ^ (asc ? 1227371297 : - 1227371298);
				// Zero is replaced by TYPE_HASH so the cache test in this method stays valid.
				hash = ((code != 0)?code:TYPE_HASH);
			}
			return hash;
		}
	}
}
