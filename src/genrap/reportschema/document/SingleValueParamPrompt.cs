/*
 * Describes how a single-value parameter is prompted for: its DataType, an optional ValueFromList
 * and a SingleValueParamDefault. type and defaultValue are required and are checked through
 * SchemaException.ensure in create and in their setters, while the list may be null both at
 * creation and through setFromList. Each setter returns a new instance carrying the other two
 * fields. eq compares the three parts in order with their own eq methods, treating two missing
 * lists as equal. GetHashCode combines the three part hashes once and caches the result.
 */
using System;
using genrap.odl.intf.types.datatypes;
using genrap.reportschema.document;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using System.Text;

namespace genrap.reportschema.document
{
	public class SingleValueParamPrompt : ImmObject
	{
		private const int TYPE_HASH = -2037818712;
		
		/// <summary>
		/// The cached hash, which is 0 while not yet computed.
		/// </summary>
		private int hash;
		
		private readonly DataType type;
		
		/// <summary>
		/// Nullable, hence the tryGet accessor and the null guards in eqFromList, ToString and
		/// GetHashCode.
		/// </summary>
		private readonly ValueFromList fromList;
		
		private readonly SingleValueParamDefault defaultValue;
		
		private SingleValueParamPrompt(DataType type, ValueFromList fromListOrNull, SingleValueParamDefault defaultValue)
		{
			hash = 0;
			this.type = type;
			this.fromList = fromListOrNull;
			this.defaultValue = defaultValue;
		}
		
		public static SingleValueParamPrompt create(DataType type, ValueFromList fromListOrNull, SingleValueParamDefault defaultValue)
		{
			if (type == null)
				SchemaException.ensure(false);
			if (defaultValue == null)
				SchemaException.ensure(false);
			return new SingleValueParamPrompt(type, fromListOrNull, defaultValue);
		}
		
		public virtual DataType getType()
		{
			return type;
		}
		
		public virtual ValueFromList tryGetFromList()
		{
			return fromList;
		}
		
		public virtual SingleValueParamDefault getDefaultValue()
		{
			return defaultValue;
		}
		
		public virtual SingleValueParamPrompt setType(DataType type)
		{
			if (type == null)
				SchemaException.ensure(false);
			return new SingleValueParamPrompt(type, fromList, defaultValue);
		}
		
		/// <summary>
		/// There is no null check here, so passing null removes a previously set list.
		/// </summary>
		public virtual SingleValueParamPrompt setFromList(ValueFromList fromListOrNull)
		{
			return new SingleValueParamPrompt(type, fromListOrNull, defaultValue);
		}
		
		public virtual SingleValueParamPrompt setDefaultValue(SingleValueParamDefault defaultValue)
		{
			if (defaultValue == null)
				SchemaException.ensure(false);
			return new SingleValueParamPrompt(type, fromList, defaultValue);
		}
		
        public override bool Equals(System.Object obj)
        {
            bool result;
            if (!(obj is SingleValueParamPrompt) || !this.eq((SingleValueParamPrompt)obj))
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

		
		public virtual bool eq(SingleValueParamPrompt obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((System.Object) this == (System.Object) obj)
			{
				return true;
			}
			if (!eqType(this, obj) || !eqFromList(this, obj) || !eqDefaultValue(this, obj))
			{
				return false;
			}
			return true;
		}
		
		private static bool eqType(SingleValueParamPrompt o1, SingleValueParamPrompt o2)
		{
			DataType v1 = o1.getType();
			DataType v2 = o2.getType();
			if (v1 == null)
			{
				if (v2 != null)
				{
					return false;
				}
			}
			else if (v2 == null || !v1.eq(v2))
			{
				return false;
			}
			return true;
		}
		
		private static bool eqFromList(SingleValueParamPrompt o1, SingleValueParamPrompt o2)
		{
			ValueFromList v1 = o1.tryGetFromList();
			ValueFromList v2 = o2.tryGetFromList();
			// Two absent lists compare equal. A list on only one side makes the prompts unequal.
			if (v1 == null)
			{
				if (v2 != null)
				{
					return false;
				}
			}
			else if (v2 == null || !v1.eq(v2))
			{
				return false;
			}
			return true;
		}
		
		private static bool eqDefaultValue(SingleValueParamPrompt o1, SingleValueParamPrompt o2)
		{
			SingleValueParamDefault v1 = o1.getDefaultValue();
			SingleValueParamDefault v2 = o2.getDefaultValue();
			if (v1 == null)
			{
				if (v2 != null)
				{
					return false;
				}
			}
			else if (v2 == null || !v1.eq(v2))
			{
				return false;
			}
			return true;
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			result.Append("{");
			result.Append("type=");
			result.Append(getType());
			result.Append(", ");
			result.Append("fromList=");
			// Prints the word null for an absent list instead of calling ToString on it.
			result.Append(tryGetFromList() != null ? tryGetFromList().ToString() : "null");
			result.Append(", ");
			result.Append("defaultValue=");
			result.Append(getDefaultValue());
			result.Append("}");
			return result.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int result = TYPE_HASH;
				result ^= (type.GetHashCode() + -605623158);
				// An absent list contributes the bare offset 1550683320. A missing list and a list
				// whose hash is 0 therefore add the same term, even though eq tells them apart.
				result ^= fromList != null?(fromList.GetHashCode() + 1550683320):1550683320;
				result ^= (defaultValue.GetHashCode() + 907843840);
				// Zero is replaced by TYPE_HASH so the cache marker stays unambiguous.
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
