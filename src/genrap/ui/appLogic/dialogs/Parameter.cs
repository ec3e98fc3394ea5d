/*
 * Immutable value types: Parameter holds a name/value string pair, ParameterArray is an ordered
 * list of Parameter backed by an ObjectArray, SaveFileOption holds two bool flags, and
 * ParameterArrayOption and ParametersDialogResult are two-variant values that either wrap a
 * ParameterArray or carry nothing. Setters build a new instance instead of changing fields. The
 * list methods wrap whatever ObjectArray the matching ObjectArray call returns in a new
 * ParameterArray. Equals does a type test and then calls a typed eq method. The record and variant
 * types compute their hash on the first GetHashCode call and cache it in a field.
 */
using genrap.odl.intf.types;
using genrap.odl.intf.types.expr;
using genrap.ufn.intf.types;
using ocean.common;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using System;
using Implements = com.ms.vjsharp.cor.JavaInterfaces;

namespace genrap.ui.appLogic.dialogs
{
	[Implements("1;schema/runtime/datatypes/ImmObject;")]
	public class Parameter: ImmObject
	{
		/// <summary>
		/// Cached hash. The value 0 means "not yet computed", which is why GetHashCode never stores
		/// 0.
		/// </summary>
		private int hash;
		private readonly string name;
		private readonly string value;
		/// <summary>
		/// Private, so instances come only from create and the setters, which check the strings
		/// against null first. The hash cache starts at 0.
		/// </summary>
		private Parameter(string name, string value) : base()
		{
			hash = 0;
			this.name = name;
			this.value = value;
		}
		/// <summary>
		/// Seed for GetHashCode, also used as the replacement when the mixed hash comes out as 0.
		/// </summary>
		const int TYPE_HASH = -336538743;
		/// Factory method: create new object
		public static Parameter create(string name, string value)
		{
			SchemaException.ensure(name != null);
			SchemaException.ensure(value != null);
			return (new Parameter(name, value));
		}
		public virtual string getName()
		{
			return (name);
		}
		public virtual string getValue()
		{
			return (value);
		}
		/// <summary>
		/// Returns a copy with the new name and the current value. The copy starts with hash 0, so
		/// its hash is computed afresh.
		/// </summary>
		public virtual Parameter setName(string name)
		{
			SchemaException.ensure(name != null);
			return (new Parameter(name, value));
		}
		/// <summary>
		/// Same as setName, but replaces value and keeps name.
		/// </summary>
		public virtual Parameter setValue(string value)
		{
			SchemaException.ensure(value != null);
			return (new Parameter(name, value));
		}
		public override bool Equals(object obj)
		{
			// The type test comes first, so non-Parameter arguments, including null, give false
			// without a cast. The ternary only converts the bool.
			return (obj is Parameter && eq(((Parameter) obj))?1: (0)) != 0;
		}
		/// <summary>
		/// Checks null, then reference identity as a shortcut, then requires both name and value to
		/// match.
		/// </summary>
		public virtual bool eq(Parameter obj)
		{
			if (obj == null)
			{
				return ((false));
			}
			if (((object) this) == ((object) obj))
			{
				return ((true));
			}
			return eqName(this, obj) && eqValue(this, obj);
		}
		/// <summary>
		/// Null-tolerant comparison: two nulls are equal, a single null is unequal, and otherwise
		/// String.Equals decides ordinally.
		/// </summary>
		private static bool eqName(Parameter o1, Parameter o2)
		{
			string u1 = o1.getName();
			string u2 = o2.getName();
			if (u1 == null)
			{
				if (u2 != null)
				{
					return ((false));
				}
			}
			else if (u2 == null || global::System.String.Equals(u1, u2) == false)
			{
				return ((false));
			}
			return ((true));
		}
		/// <summary>
		/// Same null-tolerant rule as eqName, applied to value.
		/// </summary>
		private static bool eqValue(Parameter o1, Parameter o2)
		{
			string u1 = o1.getValue();
			string u2 = o2.getValue();
			if (u1 == null)
			{
				if (u2 != null)
				{
					return ((false));
				}
			}
			else if (u2 == null || global::System.String.Equals(u1, u2) == false)
			{
				return ((false));
			}
			return ((true));
		}
		/// <summary>
		/// Name "width" and value "10" print as {name=width, value=10}.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("name=");
			sb.Append((getName()));
			sb.Append(", ");
			sb.Append("value=");
			sb.Append((getValue()));
			sb.Append("}");
			return sb.ToString();
		}
		/// <summary>
		/// The fields are readonly, so the hash can be computed once per instance. Each field's
		/// hash is shifted by its own constant before the XOR, so the same string adds different
		/// bits in the name slot than in the value slot.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = Parameter.TYPE_HASH;
				h ^= ((int) name.GetHashCode()) + -605825061;
				h ^= ((int) value.GetHashCode()) + -1593319903;
				// A result of 0 would look uncomputed on every call, so TYPE_HASH is stored
				// instead to keep the cache effective.
				hash = h != 0 ? h: Parameter.TYPE_HASH;
			}
			return ((int) hash);
		}
	}
	/// <summary>
	/// Ordered list of Parameter. Every method that returns a ParameterArray wraps the ObjectArray
	/// from the matching ObjectArray call in a new wrapper.
	/// </summary>
	[Implements("1;schema/runtime/datatypes/ImmObject;")]
	public class ParameterArray: ImmObject
	{
		/// <summary>
		/// Shared empty list over ObjectArray.ZERO, the same backing content the public constructor
		/// uses.
		/// </summary>
		public static readonly ParameterArray EMPTY = new ParameterArray();
		private readonly ObjectArray arr;
		private ParameterArray(ObjectArray arr) : base()
		{
			this.arr = arr;
		}
		public ParameterArray() : this(ObjectArray.ZERO)
		{
		}
		/// <summary>
		/// Equality delegates wholly to ObjectArray.Equals on the two backing arrays.
		/// </summary>
		public virtual bool eq(ParameterArray obj)
		{
			return arr.Equals(obj.arr);
		}
		public override bool Equals(object obj)
		{
			return (obj is ParameterArray && eq(((ParameterArray) obj))?1: (0)) != 0;
		}
		public virtual int size()
		{
			return arr.size();
		}
		/// <summary>
		/// add, put and insert all require a non-null element before delegating, so none of them
		/// lets a null entry in.
		/// </summary>
		public virtual ParameterArray add(Parameter elem)
		{
			SchemaException.ensure(elem != null);
			return (new ParameterArray(arr.add(elem)));
		}
		public virtual ParameterArray put(int i, Parameter elem)
		{
			SchemaException.ensure(elem != null);
			return (new ParameterArray(arr.put(i, elem)));
		}
		public virtual ParameterArray insert(int pos, Parameter elem)
		{
			SchemaException.ensure(elem != null);
			return (new ParameterArray(arr.insert(pos, elem)));
		}
		public virtual ParameterArray remove(int index)
		{
			return (new ParameterArray(arr.remove(index)));
		}
		public virtual ParameterArray move(int oldpos, int newpos)
		{
			return (new ParameterArray(arr.move(oldpos, newpos)));
		}
		/// <summary>
		/// Appends obj's elements one at a time in index order, so the result is this list followed
		/// by obj. For example, [a] concat [b, c] runs add(b) then add(c), giving [a, b, c]. An
		/// empty obj skips the loop and returns this itself.
		/// </summary>
		public virtual ParameterArray concat(ParameterArray obj)
		{
			ParameterArray res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return ((res));
		}
		public virtual Parameter get(int ix)
		{
			Parameter elem = ((Parameter) arr.get(ix));
			return (elem);
		}
		/// <summary>
		/// The index comes straight from ObjectArray.find.
		/// </summary>
		public virtual int find(Parameter elem)
		{
			return ((int) arr.find(elem));
		}
		/// <summary>
		/// Joins element strings with ", " and no trailing separator. Two parameters print as
		/// [{name=a, value=1}, {name=b, value=2}], and an empty list prints as [].
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			for (int i = 0; i < size(); i++)
			{
				sb.Append((get(i)));
				if (i < size() - 1)
				{
					sb.Append(", ");
				}
			}
			sb.Append("]");
			return sb.ToString();
		}
		/// <summary>
		/// Hashes the backing ObjectArray, matching eq, which also compares only arr.
		/// </summary>
		public override int GetHashCode()
		{
			return ((int) arr.GetHashCode());
		}
	}
	/// <summary>
	/// Two-variant value: variant 0 (param) wraps a ParameterArray, and variant 1 (error) carries
	/// no value.
	/// </summary>
	[Implements("1;schema/runtime/datatypes/ImmObject;")]
	public class ParameterArrayOption: ImmObject
	{
		private int hash;
		/// <summary>
		/// Single shared error instance. Since createError returns it, error values compared with
		/// each other usually take the reference-identity shortcut in eq.
		/// </summary>
		private static readonly ParameterArrayOption CONST_ERROR = new ParameterArrayOption(1);
		private readonly int variant;
		private readonly object value;
		/// <summary>
		/// Builds the valueless error variant only.
		/// </summary>
		private ParameterArrayOption(int variant) : base()
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		/// <summary>
		/// Builds a variant with a payload, which must be non-null.
		/// </summary>
		private ParameterArrayOption(int variant, object value) : base()
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		const int TYPE_HASH = 1325495525;
		/// Factory method: construct = variant
		public static ParameterArrayOption createParam(ParameterArray value)
		{
			// Wraps value as variant 0. A null value meets the constructor's ensure check.
			return (new ParameterArrayOption(0, value));
		}
		/// Factory method: constr = const variant
		public static ParameterArrayOption createError()
		{
			return (ParameterArrayOption.CONST_ERROR);
		}
		public virtual bool isParam()
		{
			return (variant == 0?1: (0)) != 0;
		}
		/// <summary>
		/// Requires the param variant via SchemaException.ensure, so call isParam before unpacking.
		/// </summary>
		public virtual ParameterArray asParam()
		{
			SchemaException.ensure(isParam());
			return (((ParameterArray) value));
		}
		public virtual bool isError()
		{
			return (variant == 1?1: (0)) != 0;
		}
		/// <summary>
		/// Branches on the variant without acting on it. The shown factories only make variants 0
		/// and 1, so the final throw covers any other variant.
		/// </summary>
		public virtual void match()
		{
			if (isParam())
			{
			}
			else if (isError())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
		public virtual void matchUnpack()
		{
			if (isParam())
			{
				ParameterArray param = asParam();
			}
			else if (isError())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
		/// Debug string
		public override string ToString()
		{
			// Prints param(...) around the list's ToString, or the bare word error for variant 1.
			if (isParam())
			{
				return ((new System.Text.StringBuilder().Append("param(").Append((asParam())).Append(")").ToString()));
			}
			else if (isError())
			{
				return ((new System.Text.StringBuilder().Append("error").ToString()));
			}
			else
			{
				throw SchemaException.err();
			}
		}
		/// <summary>
		/// Equal when the variants match and the payloads are both null or Equals each other. For
		/// param, that defers to ParameterArray.Equals.
		/// </summary>
		public virtual bool eq(ParameterArrayOption obj)
		{
			if (obj == null)
			{
				return ((false));
			}
			if (((object) this) == ((object) obj))
			{
				return ((true));
			}
			if (variant == obj.variant)
			{
				if (value == null)
				{
					if (obj.value != null)
					{
						return ((false));
					}
				}
				else if (obj.value == null || !value.Equals(obj.value))
				{
					return ((false));
				}
				return ((true));
			}
			return ((false));
		}
		/// Standard method: redefined, CAST then call specific method
		public override bool Equals(object obj)
		{
			return (obj is ParameterArrayOption && eq(((ParameterArrayOption) obj))?1: (0)) != 0;
		}
		/// Standard method: precalculated hash (computed on demand)
		public override int GetHashCode()
		{
			// Seed variant*(variant-79)+1601 gives 1601 for variant 0 and 1*(-78)+1601 = 1523 for
			// variant 1. A payload then XORs in its own hash, while the valueless error variant
			// XORs in TYPE_HASH instead.
			if (hash == 0)
			{
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					{
						object o = value;
						h ^= ((int) (o is string ? ((string) o).GetHashCode() : o.GetHashCode()));
					}
				}
				else
				{
					h ^= ParameterArrayOption.TYPE_HASH;
				}
				// Zero is reserved for "not computed", so a 0 result is replaced by TYPE_HASH.
				hash = h != 0 ? h: ParameterArrayOption.TYPE_HASH;
			}
			return ((int) hash);
		}
	}
	/// <summary>
	/// Immutable pair of bool flags, grs and ufn. Setters return a new instance with one flag
	/// replaced.
	/// </summary>
	[Implements("1;schema/runtime/datatypes/ImmObject;")]
	public class SaveFileOption: ImmObject
	{
		private int hash;
		private readonly bool grs;
		private readonly bool ufn;
		private SaveFileOption(bool grs, bool ufn) : base()
		{
			hash = 0;
			this.grs = grs;
			this.ufn = ufn;
		}
		const int TYPE_HASH = -1076572530;
		/// Factory method: create new object
		public static SaveFileOption create(bool grs, bool ufn)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return (new SaveFileOption(grs, ufn));
		}
		public virtual bool getGrs()
		{
			return (grs);
		}
		public virtual bool getUfn()
		{
			return (ufn);
		}
		public virtual SaveFileOption setGrs(bool grs)
		{
			SchemaException.ensure(true);
			return (new SaveFileOption(grs, ufn));
		}
		public virtual SaveFileOption setUfn(bool ufn)
		{
			SchemaException.ensure(true);
			return (new SaveFileOption(grs, ufn));
		}
		public override bool Equals(object obj)
		{
			return (obj is SaveFileOption && eq(((SaveFileOption) obj))?1: (0)) != 0;
		}
		/// <summary>
		/// Null and identity shortcuts first, then both flags must be equal.
		/// </summary>
		public virtual bool eq(SaveFileOption obj)
		{
			if (obj == null)
			{
				return ((false));
			}
			if (((object) this) == ((object) obj))
			{
				return ((true));
			}
			return eqGrs(this, obj) && eqUfn(this, obj);
		}
		private static bool eqGrs(SaveFileOption o1, SaveFileOption o2)
		{
			bool u1 = o1.getGrs();
			bool u2 = o2.getGrs();
			return ((u1 == u2?1: (0)) != 0);
		}
		private static bool eqUfn(SaveFileOption o1, SaveFileOption o2)
		{
			bool u1 = o1.getUfn();
			bool u2 = o2.getUfn();
			return ((u1 == u2?1: (0)) != 0);
		}
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("grs=");
			sb.Append((getGrs()));
			sb.Append(", ");
			sb.Append("ufn=");
			sb.Append((getUfn()));
			sb.Append("}");
			return sb.ToString();
		}
		/// <summary>
		/// Each flag XORs in one of two constants. The false constant is the bitwise complement of
		/// the true one (-1227377049 == ~1227377048), so the two settings differ in every bit of
		/// that term. For example, grs=true and ufn=false give TYPE_HASH ^ 1227377048 ^
		/// -1227390126.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = SaveFileOption.TYPE_HASH;
				h ^= (grs? 1227377048: -1227377049);
				h ^= (ufn? 1227390125: -1227390126);
				hash = h != 0 ? h: SaveFileOption.TYPE_HASH;
			}
			return ((int) hash);
		}
	}
	/// <summary>
	/// Two-variant value with the same layout as ParameterArrayOption: variant 0 (OK) wraps a
	/// ParameterArray, and variant 1 (CANCEL) carries nothing.
	/// </summary>
	[Implements("1;schema/runtime/datatypes/ImmObject;")]
	public class ParametersDialogResult: ImmObject
	{
		private int hash;
		/// <summary>
		/// Shared CANCEL instance, returned by every createCANCEL call.
		/// </summary>
		private static readonly ParametersDialogResult CONST_CANCEL = new ParametersDialogResult(1);
		private readonly int variant;
		private readonly object value;
		private ParametersDialogResult(int variant) : base()
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		private ParametersDialogResult(int variant, object value) : base()
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		const int TYPE_HASH = -361640273;
		/// Factory method: construct = variant
		public static ParametersDialogResult createOK(ParameterArray value)
		{
			return (new ParametersDialogResult(0, value));
		}
		/// Factory method: constr = const variant
		public static ParametersDialogResult createCANCEL()
		{
			return (ParametersDialogResult.CONST_CANCEL);
		}
		public virtual bool isOK()
		{
			return (variant == 0?1: (0)) != 0;
		}
		public virtual ParameterArray asOK()
		{
			// Requires the OK variant, so test isOK before unpacking.
			SchemaException.ensure(isOK());
			return (((ParameterArray) value));
		}
		public virtual bool isCANCEL()
		{
			return (variant == 1?1: (0)) != 0;
		}
		/// <summary>
		/// Same branch shape as ParameterArrayOption.match. The throw covers variants other than 0
		/// and 1.
		/// </summary>
		public virtual void match()
		{
			if (isOK())
			{
			}
			else if (isCANCEL())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
		public virtual void matchUnpack()
		{
			if (isOK())
			{
				ParameterArray oK = asOK();
			}
			else if (isCANCEL())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
		/// Debug string
		public override string ToString()
		{
			if (isOK())
			{
				return ((new System.Text.StringBuilder().Append("OK(").Append((asOK())).Append(")").ToString()));
			}
			else if (isCANCEL())
			{
				return ((new System.Text.StringBuilder().Append("CANCEL").ToString()));
			}
			else
			{
				throw SchemaException.err();
			}
		}
		/// <summary>
		/// Equal when the variants match and the payloads agree by Equals, or are both null as for
		/// CANCEL.
		/// </summary>
		public virtual bool eq(ParametersDialogResult obj)
		{
			if (obj == null)
			{
				return ((false));
			}
			if (((object) this) == ((object) obj))
			{
				return ((true));
			}
			if (variant == obj.variant)
			{
				if (value == null)
				{
					if (obj.value != null)
					{
						return ((false));
					}
				}
				else if (obj.value == null || !value.Equals(obj.value))
				{
					return ((false));
				}
				return ((true));
			}
			return ((false));
		}
		/// Standard method: redefined, CAST then call specific method
		public override bool Equals(object obj)
		{
			return (obj is ParametersDialogResult && eq(((ParametersDialogResult) obj))?1: (0)) != 0;
		}
		/// Standard method: precalculated hash (computed on demand)
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// OK hashes as 1601 XOR the list's hash. CANCEL hashes as 1523 XOR TYPE_HASH.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					{
						object o = value;
						h ^= ((int) (o is string ? ((string) o).GetHashCode() : o.GetHashCode()));
					}
				}
				else
				{
					h ^= ParametersDialogResult.TYPE_HASH;
				}
				hash = h != 0 ? h: ParametersDialogResult.TYPE_HASH;
			}
			return ((int) hash);
		}
	}
}
