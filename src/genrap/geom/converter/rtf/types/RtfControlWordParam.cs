/*
 * Holds a control word name together with an int parameter and a needSemicolon flag as a value
 * object. All three fields are readonly, so each set method builds a fresh instance that copies
 * the other two fields. create and setName keep the name non-null. eq requires all three fields to
 * match, and GetHashCode mixes all three into a value cached in the hash field.
 */
using System;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using genrap.geom.converter.rtf;
using genrap.geom.converter.rtf.types;

namespace genrap.geom.converter.rtf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RtfControlWordParam : ImmObject
	{
		public static RtfControlWordParam create(System.String name, int param, bool needSemicolon)
		{
			SchemaException.ensure(name != null);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new RtfControlWordParam(name, param, needSemicolon);
		}

		private const int TYPE_HASH = -314758870;

		/// <summary>
		/// Zero means the hash has not been computed yet.
		/// </summary>
		private int hash;

		private readonly bool needSemicolon;

		private readonly int param;

		private readonly System.String name;

		private RtfControlWordParam(System.String name, int param, bool needSemicolon) : base()
		{
			this.hash = 0;
			this.name = name;
			this.param = param;
			this.needSemicolon = needSemicolon;
		}

		public virtual System.String getName()
		{
			return name;
		}

		public virtual int getParam()
		{
			return param;
		}

		public virtual bool getNeedSemicolon()
		{
			return needSemicolon;
		}

		public virtual RtfControlWordParam setName(System.String name)
		{
			SchemaException.ensure(name != null);
			return new RtfControlWordParam(name, param, needSemicolon);
		}

		/// <summary>
		/// Any int is accepted, including zero and negatives; only the name is validated.
		/// </summary>
		public virtual RtfControlWordParam setParam(int param)
		{
			SchemaException.ensure(true);
			return new RtfControlWordParam(name, param, needSemicolon);
		}

		public virtual RtfControlWordParam setNeedSemicolon(bool needSemicolon)
		{
			SchemaException.ensure(true);
			return new RtfControlWordParam(name, param, needSemicolon);
		}

		public override bool Equals(System.Object obj)
		{
			return (obj is RtfControlWordParam && eq((RtfControlWordParam)obj) ? true : false);
		}

		public virtual bool eq(RtfControlWordParam obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Name, param and flag must all match, so two words with the same name but params 12
			// and 24 are unequal.
			return (eqName(this, obj) && eqParam(this, obj) && eqNeedSemicolon(this, obj));
		}

		private static bool eqName(RtfControlWordParam o1, RtfControlWordParam o2)
		{
			System.String val1 = o1.getName();
			System.String val2 = o2.getName();
			if (val1 == null)
			{
				return val2 == null;
			}
			return (val2 != null && val1.Equals(val2));
		}

		private static bool eqParam(RtfControlWordParam o1, RtfControlWordParam o2)
		{
			int val1 = o1.getParam();
			int val2 = o2.getParam();
			return (val1 == val2 ? true : false);
		}

		private static bool eqNeedSemicolon(RtfControlWordParam o1, RtfControlWordParam o2)
		{
			bool val1 = o1.getNeedSemicolon();
			bool val2 = o2.getNeedSemicolon();
			return (val1 == val2 ? true : false);
		}

		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("name=");
			sb.Append(this.getName());
			sb.Append(", ");
			sb.Append("param=");
			sb.Append(this.getParam());
			sb.Append(", ");
			sb.Append("needSemicolon=");
			// The flag prints in lowercase, for example {name=fs, param=24, needSemicolon=false}.
			sb.Append(this.getNeedSemicolon() ? "true" : "false");
			sb.Append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061);
				h ^= (param + -1598855875);
				// The flag's two states contribute different constants, so words that differ only
				// in needSemicolon get different contributions to the hash.
				h ^= (!needSemicolon ? -1284198764 : 1284198763);
				// A computed 0 becomes TYPE_HASH so the cached value is never mistaken for the
				// unset marker.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}

		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
