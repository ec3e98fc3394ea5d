/*
 * Tags a non-null string as either a value key (variant 0) or an entity key (variant 1), built
 * only through createValue and createEntity. Readers check the tag with isValue or isEntity, then
 * read the string with the matching asValue or asEntity, which throws through ensure if the tag
 * differs. Equality needs the same tag and equal strings, so value("x") and entity("x") are
 * different keys.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;
using java.util;
using ocean.common;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using System;

namespace genrap.logic.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ODDLParamKey : ImmObject
	{
		private const int TYPE_HASH = 504434383;

		private int hash;

		private readonly int variant;

		private readonly object value;

		/// <summary>
		/// Rejects a null string, so value is never null in any instance.
		/// </summary>
		private ODDLParamKey(int variant, object value)
		{
			this.hash = 0;
			int notNull = 0;
			if (value != null)
			{
				notNull = 1;
			}
			SchemaException.ensure(notNull != 0);
			this.variant = variant;
			this.value = value;
		}

		public static ODDLParamKey createValue(string value)
		{
			return new ODDLParamKey(0, value);
		}

		public static ODDLParamKey createEntity(string value)
		{
			return new ODDLParamKey(1, value);
		}

		public virtual bool isValue()
		{
			bool flag;
			if (this.variant == 0)
			{
				flag = true;
			}
			else
			{
				flag = false;
			}
			return flag;
		}

		/// <summary>
		/// Precondition: isValue must be true; the stored string comes back through
		/// ObjectImpl.genCastToString.
		/// </summary>
		public virtual string asValue()
		{
			SchemaException.ensure(this.isValue());
			return ObjectImpl.genCastToString(this.value);
		}

		public virtual bool isEntity()
		{
			bool flag;
			if (this.variant == 1)
			{
				flag = true;
			}
			else
			{
				flag = false;
			}
			return flag;
		}

		public virtual string asEntity()
		{
			SchemaException.ensure(this.isEntity());
			return ObjectImpl.genCastToString(this.value);
		}

		public virtual void match()
		{
			if (!this.isValue() && !this.isEntity())
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Reads the string of whichever case is set; an unknown variant throws Err.errM.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (this.isValue())
			{
				this.asValue();
			}
			else if (this.isEntity())
			{
				this.asEntity();
			}
			else
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Prints value(text) or entity(text); any other variant throws SchemaException.err.
		/// </summary>
		public override string ToString()
		{
			string str;
			if (this.isValue())
			{
				str = (new StringBuffer().append("value(").append(this.asValue())).append(")").ToString();
			}
			else
			{
				if (!this.isEntity())
				{
					throw SchemaException.err();
				}
				str = (new StringBuffer().append("entity(").append(this.asEntity())).append(")").ToString();
			}
			return str;
		}

		public virtual bool eq(ODDLParamKey obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}
			if (this.variant != obj.variant)
			{
				return false;
			}
			bool flag;
			if (this.value == null)
			{
				flag = obj.value == null;
			}
			else
			{
				flag = obj.value != null && this.value.Equals(obj.value);
			}
			return flag;
		}

		public override bool Equals(object obj)
		{
			bool flag;
			if (obj is ODDLParamKey && this.eq((ODDLParamKey)obj))
			{
				flag = true;
			}
			else
			{
				flag = false;
			}
			return flag;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// The base is variant*(variant-79)+1601, which gives 1601 for value and 1523 for entity.
		/// The string's hash is XORed in and the result is cached, with zero replaced by TYPE_HASH.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int num = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					int num1 = num;
					object obj = this.value;
					num = num1 ^ (obj is string ? StringImpl.hashCode((string)obj) : ObjectImpl.hashCode(obj));
				}
				else
				{
					num = num ^ 504434383;
				}
				this.hash = (num != 0 ? num : 504434383);
			}
			return this.hash;
		}
	}
}
