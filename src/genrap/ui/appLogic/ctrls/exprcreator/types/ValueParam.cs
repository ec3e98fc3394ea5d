/*
 * Stores an immutable parameter description made of a name, a param string, a DataType and an
 * isList flag. create is the only public way to build one and rejects a null name, param or type;
 * each setter checks its own argument and returns a copy with that one field replaced. Equality
 * compares the four fields through eq, and GetHashCode derives a cached hash from the same four
 * fields.
 */
#region SCHEMA
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using genrap.odl.intf.types.datatypes;

namespace genrap.ui.appLogic.ctrls.exprcreator.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ValueParam : global::schema.runtime.datatypes.ImmObject
	{
		private readonly System.String name;
		
		private readonly System.String param;
		
		private readonly global::genrap.odl.intf.types.datatypes.DataType type;
		
		private readonly bool isList;
		
		private const int TYPE_HASH = -272584260;
		
		/// <summary>
		/// Zero marks the hash as not computed; GetHashCode makes sure a computed value is never
		/// zero.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// Performs no checks itself; create and the setters validate before calling it, and
		/// GetHashCode depends on name, param and type being non-null.
		/// </summary>
		private ValueParam(System.String name, System.String param, 
			global::genrap.odl.intf.types.datatypes.DataType type, bool isList)
		{
			this.hash = 0;
			this.name = name;
			this.param = param;
			this.type = type;
			this.isList = isList;
		}
		
		public static ui.appLogic.ctrls.exprcreator.types.ValueParam create(System.String name, System.String param, 
			global::genrap.odl.intf.types.datatypes.DataType type, bool isList)
		{
			SchemaException.ensure(name != null);
			SchemaException.ensure(param != null);
			SchemaException.ensure(type != null);
			SchemaException.ensure(true);
			return new ValueParam(name, param, type, isList);
		}
		
		public virtual System.String getName()
		{
			return this.name;
		}
		
		public virtual System.String getParam()
		{
			return this.param;
		}
		
		public virtual global::genrap.odl.intf.types.datatypes.DataType getType()
		{
			return this.type;
		}
		
		public virtual bool getIsList()
		{
			return this.isList;
		}
		
		/// <summary>
		/// Returns a new instance with the new name and the other three fields copied from this
		/// one; the new instance's hash cache starts at zero.
		/// </summary>
		public virtual ui.appLogic.ctrls.exprcreator.types.ValueParam setName(System.String name)
		{
			SchemaException.ensure(name != null);
			return new ValueParam(name, this.param, this.type, this.isList);
		}
		
		public virtual ui.appLogic.ctrls.exprcreator.types.ValueParam setParam(System.String param)
		{
			SchemaException.ensure(param != null);
			return new ValueParam(this.name, param, this.type, this.isList);
		}
		
		public virtual ui.appLogic.ctrls.exprcreator.types.ValueParam setType(
			global::genrap.odl.intf.types.datatypes.DataType type)
		{
			SchemaException.ensure(type != null);
			return new ValueParam(this.name, this.param, type, this.isList);
		}
		
		public virtual ui.appLogic.ctrls.exprcreator.types.ValueParam setIsList(bool isList)
		{

			SchemaException.ensure(true);
			return new ValueParam(this.name, this.param, this.type, isList);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is ui.appLogic.ctrls.exprcreator.types.ValueParam) && this.eq((ui.appLogic.ctrls.exprcreator.types.ValueParam) obj);
		}
		
		/// <summary>
		/// Returns false for null, true for the same reference, and otherwise requires equal name,
		/// equal param, equal type by eq and equal isList, checked in that order with
		/// short-circuiting.
		/// </summary>
		public virtual bool eq(global::genrap.ui.appLogic.ctrls.exprcreator.types.ValueParam obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return genrap.ui.appLogic.ctrls.exprcreator.types.ValueParam.eqName(
				this
				, obj) && genrap.ui.appLogic.ctrls.exprcreator.types.ValueParam.eqParam(
				this
				, obj) && genrap.ui.appLogic.ctrls.exprcreator.types.ValueParam.eqType(
				this
				, obj) && genrap.ui.appLogic.ctrls.exprcreator.types.ValueParam.eqIsList(
				this
				, obj);
		}
		
		/// <summary>
		/// Compares names with string Equals, which is ordinal and case-sensitive, so "A" and "a"
		/// differ.
		/// </summary>
		private static bool eqName(global::genrap.ui.appLogic.ctrls.exprcreator.types.ValueParam @o1, global::genrap.ui.appLogic.ctrls.exprcreator.types.ValueParam @o2)
		{
			System.String @x1 = @o1.getName();
			System.String @x2 = @o2.getName();
			return ((@x1 == null)?(@x2 == null):(@x2 != null && @x1.Equals(@x2)));
		}
		
		private static bool eqParam(global::genrap.ui.appLogic.ctrls.exprcreator.types.ValueParam @o1, global::genrap.ui.appLogic.ctrls.exprcreator.types.ValueParam @o2)
		{
			System.String @x1 = @o1.getParam();
			System.String @x2 = @o2.getParam();
			return ((@x1 == null)?(@x2 == null):(@x2 != null && @x1.Equals(@x2)));
		}
		
		/// <summary>
		/// Uses DataType's own eq rather than Equals to compare types.
		/// </summary>
		private static bool eqType(global::genrap.ui.appLogic.ctrls.exprcreator.types.ValueParam @o1, global::genrap.ui.appLogic.ctrls.exprcreator.types.ValueParam @o2)
		{
			global::genrap.odl.intf.types.datatypes.DataType @x1 = @o1.getType();
			global::genrap.odl.intf.types.datatypes.DataType @x2 = @o2.getType();
			return ((@x1 == null)?(@x2 == null):(@x2 != null && @x1.eq(@x2)));
		}
		
		private static bool eqIsList(global::genrap.ui.appLogic.ctrls.exprcreator.types.ValueParam @o1, global::genrap.ui.appLogic.ctrls.exprcreator.types.ValueParam @o2)
		{
			bool @x1 = @o1.getIsList();
			bool @x2 = @o2.getIsList();
			return @x1 == @x2;
		}
		
		/// <summary>
		/// Produces text like {name=n, param=p, type=..., isList=true}, with the type shown through
		/// its ToString.
		/// </summary>
		public override System.String ToString()
		{
			global::java.lang.StringBuffer @buf = new global::java.lang.StringBuffer();
			@buf.append("{");
			@buf.append("name=");
			@buf.append(this.getName());
			@buf.append(", ");
			@buf.append("param=");
			@buf.append(this.getParam());
			@buf.append(", ");
			@buf.append("type=");
			@buf.append((System.Object) this.getType());
			@buf.append(", ");
			@buf.append("isList=");
			@buf.append(this.getIsList());
			@buf.append("}");
			return @buf.ToString();
		}
		
		public override int GetHashCode()
		{
			if (this.hash != 0)
				return this.hash;
			// Each field's hash is shifted by its own constant before the XOR, so identical name
			// and param strings do not add identical terms that would cancel each other; the two
			// isList terms are bitwise complements, so true and false always give different
			// results.
			int @x1 = TYPE_HASH;
			@x1 = @x1 ^ ((com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + -605825061));
			@x1 = @x1 ^ ((com.ms.vjsharp.lang.StringImpl.hashCode(this.param) + -1598855875));
			@x1 = @x1 ^ ((this.type.GetHashCode() + -605623158));
			@x1 = @x1 ^ ((this.isList?1790170680:-1790170681));
			// A zero result is stored as TYPE_HASH instead, keeping zero free to mean not yet
			// computed.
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
