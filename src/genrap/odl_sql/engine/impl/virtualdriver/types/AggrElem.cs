/*
 * Models an immutable three-way choice for an aggregate element: none, a group element, or an
 * aggregate that carries a SqlAggrKind. The two cases without a payload are shared singletons from
 * createNone and createGroupElem, while createAggr allocates a new instance on each call, so
 * callers should compare with Equals or eq, not by reference. Callers test the case with isNone,
 * isGroupElem or isAggr before calling asAggr, which checks that order itself. Equality and
 * hashing both use the variant tag and the payload together.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl_sql.sql.types;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.odl_sql.engine.impl.virtualdriver.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AggrElem : ImmObject
	{
		private const int TYPE_HASH = 1593367264;
		private int hash = 0;
		private static readonly AggrElem CONST_NONE = new AggrElem(0);
		private static readonly AggrElem CONST_GROUPELEM = new AggrElem(1);
		/// <summary>
		/// Case tag: 0 is none, 1 is group element and 2 is aggregate; the is-methods, ToString and
		/// the hash all branch on it.
		/// </summary>
		private readonly int variant_Renamed;
		private readonly System.Object value_Renamed;
		private AggrElem(int variant)
		{
			this.variant_Renamed = variant;
			this.value_Renamed = null;
		}
		private AggrElem(int variant, System.Object value_Renamed)
		{
			// Any case that carries a payload must get a non-null value; only the one-argument
			// constructor leaves the value null.
			SchemaException.ensure(value_Renamed != null);
			this.variant_Renamed = variant;
			this.value_Renamed = value_Renamed;
		}
		public static AggrElem createNone()
		{
			return CONST_NONE;
		}
		public static AggrElem createGroupElem()
		{
			return CONST_GROUPELEM;
		}
		public static AggrElem createAggr(SqlAggrKind value)
		{
			return new AggrElem(2, (SqlAggrKind) value);
		}
		public virtual bool isNone()
		{
			return (variant_Renamed == 0?1:0) != 0;
		}
		public virtual bool isGroupElem()
		{
			return (variant_Renamed == 1?1:0) != 0;
		}
		public virtual bool isAggr()
		{
			return (variant_Renamed == 2?1:0) != 0;
		}
		public virtual SqlAggrKind asAggr()
		{
			// Fails for none and for group element, so branch on isAggr first.
			SchemaException.ensure(isAggr());
			return (SqlAggrKind) value_Renamed;
		}
		public virtual void  match()
		{
			if (isNone())
				;
			else if (isGroupElem())
				;
			else if (isAggr())
				;
			else
				throw Err.errM(this);
		}
		public virtual void  matchUnpack()
		{
			if (isNone())
				;
			else if (isGroupElem())
				;
			else if (isAggr())
				asAggr();
			else
				throw Err.errM(this);
		}
		/// <summary> Returns a String that represents the value of this object. </summary>
		public override System.String ToString()
		{
			if (isNone())
				return "none";
			if (isGroupElem())
				return "groupElem";
			if (isAggr())
				return new System.Text.StringBuilder().Append("aggr(").Append(asAggr()).Append(")").ToString();
			throw SchemaException.err();
		}
		public virtual bool eq(AggrElem obj)
		{
			if ((System.Object) obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			if (variant_Renamed == obj.variant_Renamed && (value_Renamed == null ? obj.value_Renamed == null : obj.value_Renamed != null && value_Renamed.Equals(obj.value_Renamed)))
				;
			else
				return false;
			return true;
		}
		/// <summary> Indicates whether some other object is "equal to" this one. </summary>
		public override bool Equals(System.Object obj)
		{
			return obj is AggrElem && eq((AggrElem) obj);
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Per-variant base value: tag 0 gives 1601, tag 1 gives 1*(1-79)+1601 = 1523, and
				// tag 2 gives 2*(2-79)+1601 = 1447.
				int result_Renamed = variant_Renamed * (variant_Renamed - 79) + 1601;
				if (value_Renamed != null)
				{
					System.Object valueObj = value_Renamed;
					int valueHash;
					if (valueObj is System.String)
					{
						valueHash = StringImpl.hashCode((System.String) valueObj);
					}
					else
					{
						valueHash = ObjectImpl.hashCode(valueObj);
					}
					result_Renamed = result_Renamed ^ valueHash;
				}
				else
				{
					// Cases without a payload mix in the type constant instead, so none hashes to
					// 1601 ^ TYPE_HASH.
					result_Renamed = result_Renamed ^ 1593367264;
				}
				// Zero in hash means "not yet computed", so a zero result is replaced by the type
				// constant and the cache then holds.
				hash = (result_Renamed != 0?result_Renamed:1593367264);
			}
			return hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object  MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return (AggrElem) base.MemberwiseClone();
		}
	}
}
