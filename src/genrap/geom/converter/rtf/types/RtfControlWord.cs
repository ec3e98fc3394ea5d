/*
 * Holds one control word name as an immutable value. create and setName both reject null before
 * building an instance, so the name is never null. Equality compares names with string Equals, and
 * the hash is derived from the name once and cached in the hash field.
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
	public class RtfControlWord : ImmObject
	{
		public static RtfControlWord create(System.String name)
		{
			SchemaException.ensure(name != null);
			return new RtfControlWord(name);
		}

		private const int TYPE_HASH = 2053094691;

		private int hash;

		private readonly System.String name;

		private RtfControlWord(System.String name) : base()
		{
			this.hash = 0;
			this.name = name;
		}

		public virtual System.String getName()
		{
			return name;
		}

		/// <summary>
		/// Returns a new word and leaves this one unchanged, since name is readonly.
		/// </summary>
		public virtual RtfControlWord setName(System.String name)
		{
			SchemaException.ensure(name != null);
			return new RtfControlWord(name);
		}

		public override bool Equals(System.Object obj)
		{
			return (obj is RtfControlWord && eq((RtfControlWord)obj) ? true : false);
		}

		public virtual bool eq(RtfControlWord obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqName(this, obj);
		}

		private static bool eqName(RtfControlWord o1, RtfControlWord o2)
		{
			System.String val1 = o1.getName();
			System.String val2 = o2.getName();
			if (val1 == null)
			{
				return val2 == null;
			}
			return (val2 != null && val1.Equals(val2));
		}

		/// <summary>
		/// Prints the name in braces, for example {name=par}.
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("name=");
			sb.Append(this.getName());
			sb.Append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			// Zero marks the cache as empty; a computed 0 is replaced by TYPE_HASH so later calls
			// do not recompute.
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061);
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
