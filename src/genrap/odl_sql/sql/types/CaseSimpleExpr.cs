/*
 * Immutable syntax-tree values for a simple CASE form. CaseSimpleExpr holds an input expression, a
 * CaseSimpleRules list and an optional else result. CaseSimpleRule pairs a when expression with a
 * result expression, and CaseSimpleRules is an ordered list of such rules backed by an
 * ObjectArray. Instances come only from create, the setters or the list operations, and each of
 * these returns a new object while the receiver stays unchanged. Equality is structural: each
 * field is compared through its own eq or Equals, and hash codes are mixed from the same fields.
 */
using System;
using com.ms.vjsharp.cor;
using genrap.odl_sql.sql;
using genrap.odl_sql.sql.types;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using System.Runtime.CompilerServices;

namespace genrap.odl_sql.sql.types
{
	/// <summary>
	/// Input and rules are required, but the else result may be null; the null-aware equality and
	/// hash code cover that case.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CaseSimpleExpr : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for the hash code. It is also the value stored when the mixed code comes out zero,
		/// because zero in hash means the hash has not been computed yet.
		/// </summary>
		private const int TYPE_HASH = -785375689;
		/// <summary>
		/// Lazily computed hash, zero until GetHashCode first runs. It is not readonly because that
		/// first call fills it in.
		/// </summary>
		private int hash;
		private readonly genrap.odl_sql.sql.types.SqlExpr input;
		private readonly CaseSimpleRules rules;
		private readonly genrap.odl_sql.sql.types.SqlExpr elseResult;
		
		/// <summary>
		/// Private, so every instance goes through create or a setter, which check the required
		/// fields for null.
		/// </summary>
		private CaseSimpleExpr(genrap.odl_sql.sql.types.SqlExpr input, CaseSimpleRules rules, genrap.odl_sql.sql.types.SqlExpr elseResult)
		{
			this.hash = 0;
			this.input = input;
			this.rules = rules;
			this.elseResult = elseResult;
		}
		
		/// <summary>
		/// Fails through SchemaException.ensure when input or rules is null. elseResultOrNull is
		/// stored as given, and null means the expression has no else result.
		/// </summary>
		public static CaseSimpleExpr create(genrap.odl_sql.sql.types.SqlExpr input, CaseSimpleRules rules, genrap.odl_sql.sql.types.SqlExpr elseResultOrNull)
		{
			SchemaException.ensure(input != null);
			SchemaException.ensure(rules != null);
			return new CaseSimpleExpr(input, rules, elseResultOrNull);
		}
		
		public virtual genrap.odl_sql.sql.types.SqlExpr getInput()
		{
			return input;
		}
		
		public virtual CaseSimpleRules getRules()
		{
			return rules;
		}
		
		public virtual genrap.odl_sql.sql.types.SqlExpr tryGetElseResult()
		{
			return elseResult;
		}
		
		/// <summary>
		/// Setters build a new instance with one field replaced and the others carried over; the
		/// copy starts with an empty hash cache.
		/// </summary>
		public virtual CaseSimpleExpr setInput(genrap.odl_sql.sql.types.SqlExpr input)
		{
			SchemaException.ensure(input != null);
			return new CaseSimpleExpr(input, rules, elseResult);
		}
		
		public virtual CaseSimpleExpr setRules(CaseSimpleRules rules)
		{
			SchemaException.ensure(rules != null);
			return new CaseSimpleExpr(input, rules, elseResult);
		}
		
		/// <summary>
		/// Unlike the other setters, this one accepts null, which clears the else result.
		/// </summary>
		public virtual CaseSimpleExpr setElseResult(genrap.odl_sql.sql.types.SqlExpr elseResultOrNull)
		{
			return new CaseSimpleExpr(input, rules, elseResultOrNull);
		}
		
		/// <summary>
		/// The type test comes first, so null or any other type gives false before eq is reached.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj is CaseSimpleExpr && eq((CaseSimpleExpr) obj);
		}
		
		/// <summary>
		/// Returns false for null and true at once for the same reference. Otherwise it is true
		/// only when input, rules and else result all match, and comparison stops at the first
		/// mismatch.
		/// </summary>
		public virtual bool eq(CaseSimpleExpr obj)
		{
			if (obj == null)
			;
			else if ((object) this == (object) obj)
				return true;
			else if (!eqInput(this, obj) || !eqRules(this, obj))
			;
			else if (!eqElseResult(this, obj))
			;
			else
				return true;
			return false;
		}
		
		/// <summary>
		/// Null-aware comparison: two nulls match, one null against a value does not, and two
		/// values defer to SqlExpr.eq. Through create and the setters input is never null, so only
		/// the value branch is reached there.
		/// </summary>
		private static bool eqInput(CaseSimpleExpr o1, CaseSimpleExpr o2)
		{
			genrap.odl_sql.sql.types.SqlExpr left = o1.getInput();
			genrap.odl_sql.sql.types.SqlExpr right = o2.getInput();
			
			if (left == null)
			{
				if (right != null)
				return false;
			}
			else if (right == null || !left.eq(right))
			return false;
			return true;
		}
		
		private static bool eqRules(CaseSimpleExpr o1, CaseSimpleExpr o2)
		{
			CaseSimpleRules left = o1.getRules();
			CaseSimpleRules right = o2.getRules();
			
			if (left == null)
			{
				if (right != null)
				return false;
			}
			else if (right == null || !left.eq(right))
			return false;
			return true;
		}
		
		/// <summary>
		/// The else result is the field that can be null, so both-null counts as equal. Two
		/// expressions without an else result and with equal input and rules are therefore equal.
		/// </summary>
		private static bool eqElseResult(CaseSimpleExpr o1, CaseSimpleExpr o2)
		{
			genrap.odl_sql.sql.types.SqlExpr left = o1.tryGetElseResult();
			genrap.odl_sql.sql.types.SqlExpr right = o2.tryGetElseResult();
			
			if (left == null)
			{
				if (right != null)
				return false;
			}
			else if (right == null || !left.eq(right))
			return false;
			return true;
		}
		
		/// <summary>
		/// Renders the fields in declaration order, for example {input=..., rules=[...],
		/// elseResult=...}, with nested values rendered by their own ToString.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer buffer = new StringBuffer();
			buffer.append("{");
			buffer.append("input=");
			buffer.append((object) getInput());
			buffer.append(", ");
			buffer.append("rules=");
			buffer.append((object) getRules());
			buffer.append(", ");
			buffer.append("elseResult=");
			buffer.append((object) tryGetElseResult());
			buffer.append("}");
			return buffer.ToString();
		}
		
		public override int GetHashCode()
		{
			// Computed once and cached; reusing it is valid because every field is readonly.
			if (hash == 0)
			{
				int code = TYPE_HASH;
				// Input and rules are dereferenced without a null check, relying on the checks in
				// create and the setters. Each field's hash is offset by its own constant before
				// being XORed in.
				code ^= input.GetHashCode() + -1604934534;
				code ^= rules.GetHashCode() + -1596418649;
				// A missing else result still XORs in its offset constant, so having no else
				// result also changes the hash.
				code ^= elseResult != null?elseResult.GetHashCode() + -1951345658:-1951345658;
				// A zero result is replaced by TYPE_HASH; otherwise the cache would look empty and
				// be recomputed on every call.
				hash = (code != 0)?code:TYPE_HASH;
			}
			return hash;
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}


namespace genrap.odl_sql.sql.types
{
	/// <summary>
	/// One when/result pair of the rules list. Both expressions are required, and create and both
	/// setters enforce that.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CaseSimpleRule : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -784991426;
		/// <summary>
		/// Cached hash, zero until GetHashCode first runs.
		/// </summary>
		private int hash;
		/// <summary>
		/// The @ prefix lets the C# keyword when serve as the field name.
		/// </summary>
		private readonly genrap.odl_sql.sql.types.SqlExpr @when;
		private readonly genrap.odl_sql.sql.types.SqlExpr result;
		
		private CaseSimpleRule(genrap.odl_sql.sql.types.SqlExpr @when, genrap.odl_sql.sql.types.SqlExpr result)
		{
			this.hash = 0;
			this.@when = @when;
			this.result = result;
		}
		
		public static CaseSimpleRule create(genrap.odl_sql.sql.types.SqlExpr @when, genrap.odl_sql.sql.types.SqlExpr result)
		{
			SchemaException.ensure(@when != null);
			SchemaException.ensure(result != null);
			return new CaseSimpleRule(@when, result);
		}
		
		public virtual genrap.odl_sql.sql.types.SqlExpr getWhen()
		{
			return @when;
		}
		
		public virtual genrap.odl_sql.sql.types.SqlExpr getResult()
		{
			return result;
		}
		
		public virtual CaseSimpleRule setWhen(genrap.odl_sql.sql.types.SqlExpr @when)
		{
			SchemaException.ensure(@when != null);
			return new CaseSimpleRule(@when, result);
		}
		
		public virtual CaseSimpleRule setResult(genrap.odl_sql.sql.types.SqlExpr result)
		{
			SchemaException.ensure(result != null);
			return new CaseSimpleRule(@when, result);
		}
		
		public override bool Equals(object obj)
		{
			return obj is CaseSimpleRule && eq((CaseSimpleRule) obj);
		}
		
		/// <summary>
		/// False for null and true for the same reference. Otherwise both when and result must
		/// match through SqlExpr.eq, and eqResult runs only if eqWhen succeeds.
		/// </summary>
		public virtual bool eq(CaseSimpleRule obj)
		{
			if (obj == null)
			;
			else if ((object) this == (object) obj)
				return true;
			else if (eqWhen(this, obj) && eqResult(this, obj))
				return true;
			return false;
		}
		
		private static bool eqWhen(CaseSimpleRule o1, CaseSimpleRule o2)
		{
			genrap.odl_sql.sql.types.SqlExpr left = o1.getWhen();
			genrap.odl_sql.sql.types.SqlExpr right = o2.getWhen();
			
			if (left == null)
			{
				if (right != null)
				return false;
			}
			else if (right == null || !left.eq(right))
			return false;
			return true;
		}
		
		private static bool eqResult(CaseSimpleRule o1, CaseSimpleRule o2)
		{
			genrap.odl_sql.sql.types.SqlExpr left = o1.getResult();
			genrap.odl_sql.sql.types.SqlExpr right = o2.getResult();
			
			if (left == null)
			{
				if (right != null)
				return false;
			}
			else if (right == null || !left.eq(right))
			return false;
			return true;
		}
		
		public override string ToString()
		{
			java.lang.StringBuffer buffer = new StringBuffer();
			buffer.append("{");
			buffer.append("when=");
			buffer.append((object) getWhen());
			buffer.append(", ");
			buffer.append("result=");
			buffer.append((object) getResult());
			buffer.append("}");
			return buffer.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int code = TYPE_HASH;
				// Both fields are dereferenced directly, relying on the non-null checks in create
				// and the setters.
				code ^= @when.GetHashCode() + -605550454;
				code ^= result.GetHashCode() + 2036076909;
				// Zero is reserved for "not computed", so a zero mix falls back to TYPE_HASH.
				hash = (code != 0)?code:TYPE_HASH;
			}
			return hash;
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}


namespace genrap.odl_sql.sql.types
{
	/// <summary>
	/// Ordered list of CaseSimpleRule values wrapping an ObjectArray. Each changing operation wraps
	/// the array returned by ObjectArray in a new CaseSimpleRules instead of altering this one.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CaseSimpleRules : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty list, built on ObjectArray.ZERO like the public constructor.
		/// </summary>
		public static readonly CaseSimpleRules EMPTY = new CaseSimpleRules();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private CaseSimpleRules(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public CaseSimpleRules() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// Equality and the hash code delegate wholly to the wrapped ObjectArray.
		/// </summary>
		public virtual bool eq(CaseSimpleRules obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public override bool Equals(object obj)
		{
			return obj is CaseSimpleRules && eq((CaseSimpleRules) obj);
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		/// <summary>
		/// add, put and insert reject null rules, so elements placed through them are never null.
		/// Index checks are left to ObjectArray.
		/// </summary>
		public virtual CaseSimpleRules add(CaseSimpleRule elem)
		{
			SchemaException.ensure(elem != null);
			return new CaseSimpleRules(arr.add(elem));
		}
		
		public virtual CaseSimpleRules put(int i, CaseSimpleRule elem)
		{
			SchemaException.ensure(elem != null);
			return new CaseSimpleRules(arr.put(i, elem));
		}
		
		public virtual CaseSimpleRules insert(int pos, CaseSimpleRule elem)
		{
			SchemaException.ensure(elem != null);
			return new CaseSimpleRules(arr.insert(pos, elem));
		}
		
		public virtual CaseSimpleRules remove(int index)
		{
			return new CaseSimpleRules(arr.remove(index));
		}
		
		public virtual CaseSimpleRules move(int oldpos, int newpos)
		{
			return new CaseSimpleRules(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's rules after this list's rules with one add per element, so each element
		/// passes the null check again. For example, [a] concat [b, c] gives [a, b, c], and an
		/// empty obj returns this unchanged.
		/// </summary>
		public virtual CaseSimpleRules concat(CaseSimpleRules obj)
		{
			CaseSimpleRules result = this;
			for (int i = 0; i < obj.size(); i++)
				result = result.add(obj.get(i));
			return result;
		}
		
		public virtual CaseSimpleRule get(int ix)
		{
			// The cast relies on the list holding only CaseSimpleRule values.
			return (CaseSimpleRule) arr.get(ix);
		}
		
		public virtual int find(CaseSimpleRule elem)
		{
			return arr.find(elem);
		}
		
		public override string ToString()
		{
			java.lang.StringBuffer buffer = new StringBuffer();
			buffer.append("[");
			// A separator is written only between elements, so two rules print as [r1, r2] and an
			// empty list prints as [].
			for (int i = 0; i < size(); i++)
			{
				buffer.append((object) get(i));
				if (i < size() - 1)
				buffer.append(", ");
			}
			buffer.append("]");
			return buffer.ToString();
		}
		
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
