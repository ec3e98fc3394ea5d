/*
 * Immutable two-case value whose payload is required: an EntityRefOption (variant 0, from
 * createEntity) or a DataItem (variant 1, from createValue). mkValue builds the DataItem first and
 * then wraps it. Each accessor checks its case with ensure before casting. Equality compares the
 * variant and the payload, and the hash is cached after first use. Unlike EntityRefOption and
 * EnvIdent, no case here lacks a payload.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using genrap.odl.intf.types.query;
using com.ms.vjsharp.lang;


namespace genrap.odl.intf.types.query
{
	public class EnvItem : ImmObject
	{
		private const int TYPE_HASH = unchecked((int)(73716096));
		
		private int hash;
		
		private int variant;
		
		private System.Object value_Renamed;
		
		/// <summary>
		/// This is the only constructor, so every instance carries a non-null payload.
		/// </summary>
		private EnvItem(int variant, System.Object value) : base()
		{
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value_Renamed = value;
		}
		
		public static genrap.odl.intf.types.query.EnvItem createEntity(genrap.odl.intf.types.query.EntityRefOption value)
		{
			return new genrap.odl.intf.types.query.EnvItem(0, value);
		}
		
		public static genrap.odl.intf.types.query.EnvItem createValue(genrap.odl.intf.types.query.DataItem value)
		{
			return new genrap.odl.intf.types.query.EnvItem(1, value);
		}
		
		/// <summary>
		/// Convenience path that passes the DataItem.create result straight to createValue.
		/// </summary>
		public static genrap.odl.intf.types.query.EnvItem mkValue(genrap.odl.intf.types.datatypes.DataType type, bool isList, genrap.odl.intf.types.query.EntityRefOption detailType)
		{
			return createValue(genrap.odl.intf.types.query.DataItem.create(type, isList, detailType));
		}
		
		public virtual bool isEntity()
		{
			return variant == 0;
		}
		
		public virtual genrap.odl.intf.types.query.EntityRefOption asEntity()
		{
			schema.runtime.err.SchemaException.ensure(isEntity());
			return (genrap.odl.intf.types.query.EntityRefOption) value_Renamed;
		}
		
		public virtual bool isValue()
		{
			return variant == 1;
		}
		
		public virtual genrap.odl.intf.types.query.DataItem asValue()
		{
			schema.runtime.err.SchemaException.ensure(isValue());
			return (genrap.odl.intf.types.query.DataItem) value_Renamed;
		}
		
		public virtual void  match()
		{
			if (isEntity())
			{
			}
			else if (isValue())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		/// <summary>
		/// Calls the accessor for whichever case holds, so a payload of the wrong type fails its
		/// cast here.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isEntity())
			{
				asEntity();
			}
			else if (isValue())
			{
				asValue();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		public override System.String ToString()
		{
			if (isEntity())
			{
				return new System.Text.StringBuilder().Append("entity(").Append(asEntity()).Append(")").ToString();
			}
			if (isValue())
			{
				return new System.Text.StringBuilder().Append("value(").Append(asValue()).Append(")").ToString();
			}
			throw SchemaException.err();
		}
		
		public virtual bool eq(genrap.odl.intf.types.query.EnvItem obj)
		{
			// An entity item and a value item are never equal, even when their payloads are,
			// because the variants differ.
			return obj != null && (this == obj || this.variant == obj.variant && (this.value_Renamed == null ? obj.value_Renamed == null : obj.value_Renamed != null && this.value_Renamed.Equals(obj.value_Renamed)));
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is genrap.odl.intf.types.query.EnvItem && this.eq((genrap.odl.intf.types.query.EnvItem) obj);
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h;
				// Variant 0 seeds 1601 and variant 1 seeds 1523 before the payload hash is xored
				// in.
				h = variant * (variant - 79)+1601;
				
				if (value_Renamed != null)
				{
					h ^= (value_Renamed is System.String?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) value_Renamed):com.ms.vjsharp.lang.ObjectImpl.hashCode(value_Renamed));
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// Zero is the marker for a hash not yet computed, so a zero result is replaced by
				// TYPE_HASH.
				hash = h == 0?TYPE_HASH:h;
			}
			return hash;
		}
        public virtual System.Object MemberwiseClone()
        {
            System.Object result = com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();

        }

	}
}
