/*
 * Models a two-case value: either an EntityRefOption (the entity case, variant 0) or a DataType
 * (the value case, variant 1), built only through createEntity and createValue. Callers test the
 * case with isEntity or isValue and then read the payload with asEntity or asValue, which fail
 * through SchemaException.ensure if the case is wrong. Equality needs the same variant and
 * Equals-equal payloads, and the hash is cached after first use.
 */
#region SCHEMA
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using genrap.odl.intf.types.query;
using ocean.common;

namespace genrap.ui.appLogic.ctrls.exprcreator.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class StackItem : global::schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Case tag: 0 for entity, 1 for value; the factories pass no other numbers.
		/// </summary>
		private readonly int variant;
		
		private readonly System.Object value;
		
		private const int TYPE_HASH = -563393125;
		
		private int hash;
		
		/// <summary>
		/// Rejects a null payload, so value is non-null in every instance.
		/// </summary>
		private StackItem(int variant, System.Object value)
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static global::genrap.ui.appLogic.ctrls.exprcreator.types.StackItem createEntity(
			global::genrap.odl.intf.types.query.EntityRefOption value)
		{
			return new StackItem(0, value);
		}
		
		public static global::genrap.ui.appLogic.ctrls.exprcreator.types.StackItem createValue(
			global::genrap.odl.intf.types.datatypes.DataType value)
		{
			return new StackItem(1, value);
		}
		
		public virtual bool isEntity()
		{
			return (variant == 0)?true:false;
		}
		
		public virtual global::genrap.odl.intf.types.query.EntityRefOption asEntity()
		{
			SchemaException.ensure(isEntity());
			return (global::genrap.odl.intf.types.query.EntityRefOption) this.value;
		}
		
		public virtual bool isValue()
		{
			return (variant == 1)?true:false;
		}
		
		public virtual global::genrap.odl.intf.types.datatypes.DataType asValue()
		{
			SchemaException.ensure(isValue());
			return (global::genrap.odl.intf.types.datatypes.DataType) this.value;
		}
		
		/// <summary>
		/// Only checks that the tag is one of the two known cases and throws Err.errM otherwise;
		/// neither branch reads the payload.
		/// </summary>
		public virtual void match()
		{
			if (isEntity())
			{
				// noop, variant entity
			}
			else if (isValue())
			{
				// noop, variant value
			}
			else
				throw Err.errM(this);
		}
		
		/// <summary>
		/// Like match, but also calls the matching as method, so both the tag check and the payload
		/// cast run; the returned payload is discarded.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isEntity())
				this.asEntity();
			else if (isValue())
				this.asValue();
			else
				throw Err.errM(this);
		}
		
		public override System.String ToString()
		{
			if (isEntity())
				return new java.lang.StringBuffer().append("entity(").append((System.Object) this.asEntity()).append(")").ToString();
			if (isValue())
				return new java.lang.StringBuffer().append("value(").append((System.Object) this.asValue()).append(")").ToString();
			throw SchemaException.err();
		}
		
		public virtual bool eq(global::genrap.ui.appLogic.ctrls.exprcreator.types.StackItem obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return (this.variant == obj.variant) && ((this.value == null)?(obj.value == null):(obj.value != null && this.value.Equals(obj.value)));
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is ui.appLogic.ctrls.exprcreator.types.StackItem) && this.eq((ui.appLogic.ctrls.exprcreator.types.StackItem) obj);
		}
		
		public override int GetHashCode()
		{
			if (this.hash != 0)
				return this.hash;
			// Seeds from the tag: variant 0 gives 0*(0-79)+1601 = 1601 and variant 1 gives
			// 1*(1-79)+1601 = 1523, so the two cases start from different values before the
			// payload hash is XORed in.
			int @x1 = ((this.variant * (this.variant - 79)) + 1601);
			if (this.value != null)
			{
				System.Object @v = this.value;
				@x1 = @x1 ^ ((!(@v is System.String))?com.ms.vjsharp.lang.ObjectImpl.hashCode(@v):com.ms.vjsharp.lang.StringImpl.hashCode((System.String) @v));
			}
			else
			{
				@x1 = @x1 ^ TYPE_HASH;
			}
			return this.hash = ((@x1 != 0)?@x1:TYPE_HASH);
		}
		
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
	}
}
#endregion
