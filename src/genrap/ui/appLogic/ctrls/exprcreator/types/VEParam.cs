/*
 * Represents a parameter that is either an EntityParam (variant 0) or a ValueParam (variant 1).
 * createEntity and createValue wrap an existing payload, while mkEntity and mkValue first build
 * the payload through EntityParam.create or ValueParam.create. Callers check isEntity or isValue
 * before calling asEntity or asValue, which fail through SchemaException.ensure on the wrong case.
 * Equality needs the same variant and Equals-equal payloads, and the hash code is computed once
 * and cached.
 */
#region SCHEMA
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.query;
using ocean.common;

namespace genrap.ui.appLogic.ctrls.exprcreator.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class VEParam : global::schema.runtime.datatypes.ImmObject
	{
		private readonly int variant;
		
		private readonly System.Object value;
		
		private const int TYPE_HASH = 1068200734;
		
		/// <summary>
		/// Cached hash; GetHashCode substitutes TYPE_HASH for a zero result, so a stored value is
		/// never zero.
		/// </summary>
		private int hash;
		
		private VEParam(int variant, System.Object value)
		{
			this.hash = 0;
			// A null payload is rejected here, so neither factory can produce a parameter without
			// content.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static global::genrap.ui.appLogic.ctrls.exprcreator.types.VEParam createEntity(
			global::genrap.ui.appLogic.ctrls.exprcreator.types.EntityParam value)
		{
			return new VEParam(0, value);
		}
		
		public static global::genrap.ui.appLogic.ctrls.exprcreator.types.VEParam createValue(
			global::genrap.ui.appLogic.ctrls.exprcreator.types.ValueParam value)
		{
			return new VEParam(1, value);
		}
		
		public static global::genrap.ui.appLogic.ctrls.exprcreator.types.VEParam mkEntity(
			System.String name, System.String param, global::genrap.odl.intf.types.expr.EntityRef @ref)
		{
			return createEntity(EntityParam.create(name, param, @ref));
		}
		
		/// <summary>
		/// Shortcut for createValue(ValueParam.create(...)); ValueParam.create rejects a null name,
		/// param or type before any VEParam is built.
		/// </summary>
		public static global::genrap.ui.appLogic.ctrls.exprcreator.types.VEParam mkValue(
			System.String name, System.String param, 
			global::genrap.odl.intf.types.datatypes.DataType type, bool isList)
		{
			return createValue(ValueParam.create
				(name, param, type, isList));
		}
		
		public virtual bool isEntity()
		{
			return (variant == 0)?true:false;
		}
		
		public virtual global::genrap.ui.appLogic.ctrls.exprcreator.types.EntityParam asEntity(
			           )
		{
			SchemaException.ensure(isEntity());
			return
				(genrap.ui.appLogic.ctrls.exprcreator.types.EntityParam) this.value;
		}
		
		public virtual bool isValue()
		{
			return (variant == 1)?true:false;
		}
		
		public virtual global::genrap.ui.appLogic.ctrls.exprcreator.types.ValueParam asValue()
		{
			SchemaException.ensure(isValue());
			return
				(genrap.ui.appLogic.ctrls.exprcreator.types.ValueParam) this.value;
		}
		
		/// <summary>
		/// Validates only the tag, throwing Err.errM for anything other than 0 or 1; the payload is
		/// not touched.
		/// </summary>
		public virtual void match()
		{
			if (isEntity())
			{
			}
			else if (isValue())
			{
			}
			else
				throw Err.errM(this);
		}
		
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
		
		public virtual bool eq(global::genrap.ui.appLogic.ctrls.exprcreator.types.VEParam obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Payloads are compared with Equals, which for a ValueParam leads to its eq over name,
			// param, type and isList.
			return (this.variant == obj.variant) && ((this.value == null)?(obj.value == null):(obj.value != null && this.value.Equals(obj.value)));
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is ui.appLogic.ctrls.exprcreator.types.VEParam) && this.eq((ui.appLogic.ctrls.exprcreator.types.VEParam) obj);
		}
		
		public override int GetHashCode()
		{
			if (this.hash != 0)
				return this.hash;
			// Entity parameters seed the hash with 1601 and value parameters with 1*(1-79)+1601 =
			// 1523, then the payload's hash is XORed in.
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
