/*
 * Holds an immutable pair: a number kept as text and a dec flag, with value equality over both
 * fields. New values come from create, and each set method returns a new instance with one field
 * replaced while the receiver keeps its own fields. The hash is computed from both fields on first
 * use and cached.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.odl_sql.engine.impl.virtualdriver.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class BigNumVal : ImmObject
	{
		private const int TYPE_HASH = - 1453361477;
		private int hash = 0;
		private readonly System.String bigNum_Renamed;
		private readonly bool dec_Renamed;
		private BigNumVal(System.String bigNum_Renamed, bool dec_Renamed)
		{
			this.bigNum_Renamed = bigNum_Renamed;
			this.dec_Renamed = dec_Renamed;
		}
		public static BigNumVal create(System.String bigNum, bool dec)
		{
			// Null text is rejected here and in setBigNum, so getBigNum never returns null and
			// GetHashCode can hash the text directly.
			SchemaException.ensure(bigNum != null);
			SchemaException.ensure(true);
			return new BigNumVal(bigNum, dec);
		}
		public virtual System.String getBigNum()
		{
			return bigNum_Renamed;
		}
		public virtual bool getDec()
		{
			return dec_Renamed;
		}
		public virtual BigNumVal setBigNum(System.String bigNum)
		{
			SchemaException.ensure(bigNum != null);
			return new BigNumVal(bigNum, dec_Renamed);
		}
		public virtual BigNumVal setDec(bool dec)
		{
			SchemaException.ensure(true);
			return new BigNumVal(bigNum_Renamed, dec);
		}
		/// <summary> Indicates whether some other object is "equal to" this one. </summary>
		public override bool Equals(System.Object obj)
		{
			return obj is BigNumVal && eq((BigNumVal) obj);
		}
		public virtual bool eq(BigNumVal obj)
		{
			if ((System.Object) obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			if (!eqBigNum(this, obj) || !eqDec(this, obj))
				return false;
			return true;
		}
		private static bool eqBigNum(BigNumVal o1, BigNumVal o2)
		{
			System.String v1 = o1.getBigNum();
			System.String v2 = o2.getBigNum();
			// The text is compared exactly, so "1.0" and "1.00" count as different values.
			if (v1 == null?v2 != null:v2 == null || !(v1.Equals(v2)))
				return false;
			return true;
		}
		private static bool eqDec(BigNumVal o1, BigNumVal o2)
		{
			bool v1 = o1.getDec();
			bool v2 = o2.getDec();
			if (v1 != v2)
				return false;
			return true;
		}
		/// <summary> Returns a String that represents the value of this object.</summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("bigNum=");
			sb.Append(getBigNum());
			sb.Append(", ");
			sb.Append("dec=");
			sb.Append(getDec() ? "true" : "false");
			sb.Append("}");
			return sb.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int hCode = TYPE_HASH;
				hCode ^= StringImpl.hashCode(bigNum_Renamed) + 1581309878;
				// Each flag value XORs in a different constant, so flipping only dec always
				// changes the raw hash before the zero check.
				hCode ^= dec_Renamed?1227373746:- 1227373747;
				// Zero marks the cache as empty, so a zero result is stored as TYPE_HASH instead.
				hash = hCode != 0?hCode:TYPE_HASH;
			}
			return hash;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object  MemberwiseClone()
		{
			ObjectImpl.clone(this);
			// Shallow copy: the clone shares the number string and carries over any cached hash.
			return (BigNumVal) base.MemberwiseClone();
		}
	}
}
