/*
 * Holds an immutable record of an EnvIdent, a group flag and a StackItems list. Instances come
 * only from create, which rejects a null ident or items, and each set method returns a new
 * StackElem with one field replaced, so a value is never changed after it is built. Equality
 * compares all three fields through eq, and the hash code is computed once from the same fields
 * and then cached in the hash field.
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
	public class StackElem : global::schema.runtime.datatypes.ImmObject
	{
		private readonly global::genrap.odl.intf.types.query.EnvIdent ident;
		
		private readonly bool group;
		
		private readonly global::genrap.ui.appLogic.ctrls.exprcreator.types.StackItems items;
		
		private const int TYPE_HASH = -563519977;
		
		/// <summary>
		/// Cached hash code: zero means not yet computed, and GetHashCode never stores zero here.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// Reached only from create and the set methods, each of which checks ident and items for
		/// null first; GetHashCode calls methods on both fields without a null check, so any new
		/// caller must keep that rule.
		/// </summary>
		private StackElem(global::genrap.odl.intf.types.query.EnvIdent ident, bool group, 
			global::genrap.ui.appLogic.ctrls.exprcreator.types.StackItems items)
		{
			this.hash = 0;
			this.ident = ident;
			this.group = group;
			this.items = items;
		}
		
		public static global::genrap.ui.appLogic.ctrls.exprcreator.types.StackElem create(
			global::genrap.odl.intf.types.query.EnvIdent ident, bool group, 
			global::genrap.ui.appLogic.ctrls.exprcreator.types.StackItems items)
		{
			SchemaException.ensure(ident != null);
			SchemaException.ensure(true);
			SchemaException.ensure(items != null);
			return new StackElem(ident, group, items);
		}
		
		public virtual global::genrap.odl.intf.types.query.EnvIdent getIdent()
		{
			return ident;
		}
		
		public virtual bool getGroup()
		{
			return group;
		}
		
		public virtual global::genrap.ui.appLogic.ctrls.exprcreator.types.StackItems getItems()
		{
			return items;
		}
		
		/// <summary>
		/// Returns a new element with only ident replaced; this instance keeps its own ident, group
		/// and items, so callers must use the returned value.
		/// </summary>
		public virtual global::genrap.ui.appLogic.ctrls.exprcreator.types.StackElem setIdent(
			global::genrap.odl.intf.types.query.EnvIdent ident)
		{
			SchemaException.ensure(ident != null);
			return new StackElem(ident, group, items);
		}
		
		public virtual global::genrap.ui.appLogic.ctrls.exprcreator.types.StackElem setGroup(
			bool group)
		{

			SchemaException.ensure(true);
			return new StackElem(ident, group, items);
		}
		
		public virtual global::genrap.ui.appLogic.ctrls.exprcreator.types.StackElem setItems(
			global::genrap.ui.appLogic.ctrls.exprcreator.types.StackItems items)
		{
			SchemaException.ensure(items != null);
			return new StackElem(ident, group, items);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is ui.appLogic.ctrls.exprcreator.types.StackElem) && this.eq((ui.appLogic.ctrls.exprcreator.types.StackElem) obj);
		}
		
		/// <summary>
		/// Checks for null, then for the same reference as a shortcut, then compares ident, group
		/// and items in that order, stopping at the first mismatch; ident and items are compared
		/// with their own eq, not Equals.
		/// </summary>
		public virtual bool eq(global::genrap.ui.appLogic.ctrls.exprcreator.types.StackElem obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return genrap.ui.appLogic.ctrls.exprcreator.types.StackElem.eqIdent(
				this
				, obj) && genrap.ui.appLogic.ctrls.exprcreator.types.StackElem.eqGroup(
				this
				, obj) && genrap.ui.appLogic.ctrls.exprcreator.types.StackElem.eqItems(
				this
				, obj);
		}
		
		private static bool eqIdent(global::genrap.ui.appLogic.ctrls.exprcreator.types.StackElem @o1, global::genrap.ui.appLogic.ctrls.exprcreator.types.StackElem @o2)
		{
			global::genrap.odl.intf.types.query.EnvIdent @x1 = @o1.getIdent();
			global::genrap.odl.intf.types.query.EnvIdent @x2 = @o2.getIdent();
			return ((@x1 == null)?(@x2 == null):(@x2 != null && @x1.eq(@x2)));
		}
		
		private static bool eqGroup(global::genrap.ui.appLogic.ctrls.exprcreator.types.StackElem @o1, global::genrap.ui.appLogic.ctrls.exprcreator.types.StackElem @o2)
		{
			bool @x1 = @o1.getGroup();
			bool @x2 = @o2.getGroup();
			return @x1 == @x2;
		}
		
		private static bool eqItems(global::genrap.ui.appLogic.ctrls.exprcreator.types.StackElem @o1, global::genrap.ui.appLogic.ctrls.exprcreator.types.StackElem @o2)
		{
			global::genrap.ui.appLogic.ctrls.exprcreator.types.StackItems @x1 = @o1.getItems();
			global::genrap.ui.appLogic.ctrls.exprcreator.types.StackItems @x2 = @o2.getItems();
			return ((@x1 == null)?(@x2 == null):(@x2 != null && @x1.eq(@x2)));
		}
		
		public override System.String ToString()
		{
			global::java.lang.StringBuffer @buf = new global::java.lang.StringBuffer();
			@buf.append("{");
			@buf.append("ident=");
			@buf.append((System.Object) this.getIdent());
			@buf.append(", ");
			@buf.append("group=");
			@buf.append(this.getGroup());
			@buf.append(", ");
			@buf.append("items=");
			@buf.append((System.Object) this.getItems());
			@buf.append("}");
			return @buf.ToString();
		}
		
		public override int GetHashCode()
		{
			if (this.hash != 0)
				return this.hash;
			// Starts from the type constant and XORs in each field's contribution with its own
			// offset; the two group terms are bitwise complements of each other, so flipping group
			// always changes the result.
			int @x1 = TYPE_HASH;
			@x1 = @x1 ^ ((this.ident.GetHashCode() + -1605243232));
			@x1 = @x1 ^ ((this.group?-1606663377:1606663376));
			@x1 = @x1 ^ ((this.items.GetHashCode() + -1604766608));
			// A zero result is replaced by TYPE_HASH so the cache check above never takes a
			// computed hash for an empty cache.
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
