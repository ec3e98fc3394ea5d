/*
 * Holds the toolbar state as an immutable record of seven fields. The entity params and query args
 * are optional. A selected parameter option, an ODDL value, a server state, a UF schema and a text
 * box string are required. create checks the required fields, and each set method returns a new
 * instance with one field replaced, so callers swap in the returned object instead of changing
 * state in place. Equality compares every field through per-field helpers, and the hash is
 * computed on first use and then cached.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	using System;
	
	public class OddlToolbarState : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1265824845;
		/// <summary>
		/// Cached hash, where zero means not yet computed. Every constructor call resets it, so the
		/// copies made by the set methods compute their own.
		/// </summary>
		private int hash;
		/// <summary>
		/// May be null, and tryGetParams returns it unchanged.
		/// </summary>
		private readonly genrap.reportschema.document.RSEntityParams params_field;
		private readonly genrap.ui.appLogic.mgrs.types.ParamOption selQParam;
		/// <summary>
		/// May be null, in the same way as params_field.
		/// </summary>
		private readonly genrap.odl.intf.types.query.RSQueryArgs queryArgs;
		private readonly genrap.logic.intf.appliers.ODDLValue oddlVaule;
		private readonly genrap.logic.intf.appliers.ServerState serverState;
		private readonly genrap.ufn.intf.types.UFSchema ufSchema;
		private readonly System.String textbox;
		
		/// <summary>
		/// Stores its arguments without checks. The null rules are kept by create and by the set
		/// methods, which are the only callers.
		/// </summary>
		private OddlToolbarState(genrap.reportschema.document.RSEntityParams paramsOrNull, genrap.ui.appLogic.mgrs.types.ParamOption selQParam, genrap.odl.intf.types.query.RSQueryArgs queryArgsOrNull, genrap.logic.intf.appliers.ODDLValue oddlVaule, genrap.logic.intf.appliers.ServerState serverState, genrap.ufn.intf.types.UFSchema ufSchema, System.String textbox)
		{
			hash = 0;
			this.params_field = paramsOrNull;
			this.selQParam = selQParam;
			this.queryArgs = queryArgsOrNull;
			this.oddlVaule = oddlVaule;
			this.serverState = serverState;
			this.ufSchema = ufSchema;
			this.textbox = textbox;
		}
		
		/// <summary>
		/// Only params and query args may be null, and the other five arguments are checked with
		/// SchemaException.ensure before the object is built. GetHashCode dereferences those five
		/// without any null test.
		/// </summary>
		public static genrap.ui.appLogic.mgrs.types.OddlToolbarState create(genrap.reportschema.document.RSEntityParams paramsOrNull, genrap.ui.appLogic.mgrs.types.ParamOption selQParam, genrap.odl.intf.types.query.RSQueryArgs queryArgsOrNull, genrap.logic.intf.appliers.ODDLValue oddlVaule, genrap.logic.intf.appliers.ServerState serverState, genrap.ufn.intf.types.UFSchema ufSchema, System.String textbox)
		{
			schema.runtime.err.SchemaException.ensure(selQParam != null);
			schema.runtime.err.SchemaException.ensure(oddlVaule != null);
			schema.runtime.err.SchemaException.ensure(serverState != null);
			schema.runtime.err.SchemaException.ensure(ufSchema != null);
			schema.runtime.err.SchemaException.ensure(textbox != null);
			return new genrap.ui.appLogic.mgrs.types.OddlToolbarState(paramsOrNull, selQParam, queryArgsOrNull, oddlVaule, serverState, ufSchema, textbox);
		}
		
		public virtual genrap.reportschema.document.RSEntityParams tryGetParams()
		{
			return this.params_field;
		}
		
		public virtual genrap.ui.appLogic.mgrs.types.ParamOption getSelQParam()
		{
			return this.selQParam;
		}
		
		public virtual genrap.odl.intf.types.query.RSQueryArgs tryGetQueryArgs()
		{
			return this.queryArgs;
		}
		
		public virtual genrap.logic.intf.appliers.ODDLValue getOddlVaule()
		{
			return this.oddlVaule;
		}
		
		public virtual genrap.logic.intf.appliers.ServerState getServerState()
		{
			return this.serverState;
		}
		
		public virtual genrap.ufn.intf.types.UFSchema getUfSchema()
		{
			return this.ufSchema;
		}
		
		public virtual System.String getTextbox()
		{
			return this.textbox;
		}
		
		/// <summary>
		/// Accepts null, so this is also how the params are cleared. The other six fields are
		/// carried over unchanged.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.types.OddlToolbarState setParams(genrap.reportschema.document.RSEntityParams paramsOrNull)
		{
			return new genrap.ui.appLogic.mgrs.types.OddlToolbarState(paramsOrNull, this.selQParam, this.queryArgs, this.oddlVaule, this.serverState, this.ufSchema, this.textbox);
		}
		
		/// <summary>
		/// Repeats the check in create, so no set call can produce a state that create would
		/// reject.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.types.OddlToolbarState setSelQParam(genrap.ui.appLogic.mgrs.types.ParamOption selQParam)
		{
			schema.runtime.err.SchemaException.ensure(selQParam != null);
			return new genrap.ui.appLogic.mgrs.types.OddlToolbarState(this.params_field, selQParam, this.queryArgs, this.oddlVaule, this.serverState, this.ufSchema, this.textbox);
		}
		
		/// <summary>
		/// Accepts null to clear the query args.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.types.OddlToolbarState setQueryArgs(genrap.odl.intf.types.query.RSQueryArgs queryArgsOrNull)
		{
			return new genrap.ui.appLogic.mgrs.types.OddlToolbarState(this.params_field, this.selQParam, queryArgsOrNull, this.oddlVaule, this.serverState, this.ufSchema, this.textbox);
		}
		
		public virtual genrap.ui.appLogic.mgrs.types.OddlToolbarState setOddlVaule(genrap.logic.intf.appliers.ODDLValue oddlVaule)
		{
			schema.runtime.err.SchemaException.ensure(oddlVaule != null);
			return new genrap.ui.appLogic.mgrs.types.OddlToolbarState(this.params_field, this.selQParam, this.queryArgs, oddlVaule, this.serverState, this.ufSchema, this.textbox);
		}
		
		public virtual genrap.ui.appLogic.mgrs.types.OddlToolbarState setServerState(genrap.logic.intf.appliers.ServerState serverState)
		{
			schema.runtime.err.SchemaException.ensure(serverState != null);
			return new genrap.ui.appLogic.mgrs.types.OddlToolbarState(this.params_field, this.selQParam, this.queryArgs, this.oddlVaule, serverState, this.ufSchema, this.textbox);
		}
		
		public virtual genrap.ui.appLogic.mgrs.types.OddlToolbarState setUfSchema(genrap.ufn.intf.types.UFSchema ufSchema)
		{
			schema.runtime.err.SchemaException.ensure(ufSchema != null);
			return new genrap.ui.appLogic.mgrs.types.OddlToolbarState(this.params_field, this.selQParam, this.queryArgs, this.oddlVaule, this.serverState, ufSchema, this.textbox);
		}
		
		public virtual genrap.ui.appLogic.mgrs.types.OddlToolbarState setTextbox(System.String textbox)
		{
			schema.runtime.err.SchemaException.ensure(textbox != null);
			return new genrap.ui.appLogic.mgrs.types.OddlToolbarState(this.params_field, this.selQParam, this.queryArgs, this.oddlVaule, this.serverState, this.ufSchema, textbox);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is genrap.ui.appLogic.mgrs.types.OddlToolbarState) && eq((genrap.ui.appLogic.mgrs.types.OddlToolbarState) obj);
		}
		
		/// <summary>
		/// Checks reference identity first. Otherwise the helpers run in field order and stop at
		/// the first mismatch. Each helper treats two nulls as equal and null against non-null as
		/// unequal, then uses the field type's own eq, or String.Equals for the text box.
		/// </summary>
		public virtual bool eq(genrap.ui.appLogic.mgrs.types.OddlToolbarState obj)
		{
			return (obj != null) && ((((System.Object) this) == obj) || (genrap.ui.appLogic.mgrs.types.OddlToolbarState.eqParams(this, obj) && genrap.ui.appLogic.mgrs.types.OddlToolbarState.eqSelQParam(this, obj) && genrap.ui.appLogic.mgrs.types.OddlToolbarState.eqQueryArgs(this, obj) && genrap.ui.appLogic.mgrs.types.OddlToolbarState.eqOddlVaule(this, obj) && genrap.ui.appLogic.mgrs.types.OddlToolbarState.eqServerState(this, obj) && genrap.ui.appLogic.mgrs.types.OddlToolbarState.eqUfSchema(this, obj) && genrap.ui.appLogic.mgrs.types.OddlToolbarState.eqTextbox(this, obj)));
		}
		
		private static bool eqParams(genrap.ui.appLogic.mgrs.types.OddlToolbarState o1, genrap.ui.appLogic.mgrs.types.OddlToolbarState o2)
		{
			genrap.reportschema.document.RSEntityParams v1 = o1.tryGetParams();
			genrap.reportschema.document.RSEntityParams v2 = o2.tryGetParams();
			return (v1 == null)?v2 == null:v2 != null && v1.eq(v2);
		}
		
		private static bool eqSelQParam(genrap.ui.appLogic.mgrs.types.OddlToolbarState o1, genrap.ui.appLogic.mgrs.types.OddlToolbarState o2)
		{
			genrap.ui.appLogic.mgrs.types.ParamOption v1 = o1.getSelQParam();
			genrap.ui.appLogic.mgrs.types.ParamOption v2 = o2.getSelQParam();
			return (v1 == null)?v2 == null:v2 != null && v1.eq(v2);
		}
		
		private static bool eqQueryArgs(genrap.ui.appLogic.mgrs.types.OddlToolbarState o1, genrap.ui.appLogic.mgrs.types.OddlToolbarState o2)
		{
			genrap.odl.intf.types.query.RSQueryArgs v1 = o1.tryGetQueryArgs();
			genrap.odl.intf.types.query.RSQueryArgs v2 = o2.tryGetQueryArgs();
			return (v1 == null)?v2 == null:v2 != null && v1.eq(v2);
		}
		
		private static bool eqOddlVaule(genrap.ui.appLogic.mgrs.types.OddlToolbarState o1, genrap.ui.appLogic.mgrs.types.OddlToolbarState o2)
		{
			genrap.logic.intf.appliers.ODDLValue v1 = o1.getOddlVaule();
			genrap.logic.intf.appliers.ODDLValue v2 = o2.getOddlVaule();
			return (v1 == null)?v2 == null:v2 != null && v1.eq(v2);
		}
		
		private static bool eqServerState(genrap.ui.appLogic.mgrs.types.OddlToolbarState o1, genrap.ui.appLogic.mgrs.types.OddlToolbarState o2)
		{
			genrap.logic.intf.appliers.ServerState v1 = o1.getServerState();
			genrap.logic.intf.appliers.ServerState v2 = o2.getServerState();
			return (v1 == null)?v2 == null:v2 != null && v1.eq(v2);
		}
		
		private static bool eqUfSchema(genrap.ui.appLogic.mgrs.types.OddlToolbarState o1, genrap.ui.appLogic.mgrs.types.OddlToolbarState o2)
		{
			genrap.ufn.intf.types.UFSchema v1 = o1.getUfSchema();
			genrap.ufn.intf.types.UFSchema v2 = o2.getUfSchema();
			return (v1 == null)?v2 == null:v2 != null && v1.eq(v2);
		}
		
		/// <summary>
		/// String.Equals is ordinal and case-sensitive, so text that differs only in case makes two
		/// states unequal.
		/// </summary>
		private static bool eqTextbox(genrap.ui.appLogic.mgrs.types.OddlToolbarState o1, genrap.ui.appLogic.mgrs.types.OddlToolbarState o2)
		{
			System.String v1 = o1.getTextbox();
			System.String v2 = o2.getTextbox();
			return (v1 == null)?v2 == null:v2 != null && v1.Equals(v2);
		}
		
		/// <summary>
		/// Writes the fields in declaration order as name=value pairs inside braces, for example
		/// {params=null, selQParam=..., ...}. The two optional fields print the word null when
		/// absent.
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder stb = new System.Text.StringBuilder();
			stb.Append("{");
			stb.Append("params=");
			stb.Append((System.Object) tryGetParams() ?? "null");
			stb.Append(", ");
			stb.Append("selQParam=");
			stb.Append((genrap.ui.appLogic.mgrs.types.ParamOption) getSelQParam());
			stb.Append(", ");
			stb.Append("queryArgs=");
			stb.Append((System.Object) tryGetQueryArgs() ?? "null");
			stb.Append(", ");
			stb.Append("oddlVaule=");
			stb.Append((genrap.logic.intf.appliers.ODDLValue) getOddlVaule());
			stb.Append(", ");
			stb.Append("serverState=");
			stb.Append((genrap.logic.intf.appliers.ServerState) getServerState());
			stb.Append(", ");
			stb.Append("ufSchema=");
			stb.Append((genrap.ufn.intf.types.UFSchema) getUfSchema());
			stb.Append(", ");
			stb.Append("textbox=");
			stb.Append((System.String) getTextbox());
			stb.Append("}");
			return stb.ToString();
		}
		
		/// <summary>
		/// Starts from TYPE_HASH and XORs in each field's hash plus a fixed per-field constant. A
		/// null params or query args contributes only its constant, so an absent field still
		/// changes the result. A final zero becomes TYPE_HASH so the zero-means-uncomputed cache
		/// keeps working.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = OddlToolbarState.TYPE_HASH;
				// Adding the constant before the XOR means a field whose own hash is zero still
				// changes the result.
				h = h ^ (((this.params_field != null)?this.params_field.GetHashCode() + 1975075542:1975075542));
				h = h ^ (this.selQParam.GetHashCode() + -1542932410);
				h = h ^ (((this.queryArgs != null)?this.queryArgs.GetHashCode() + -1043714443:-1043714443));
				h = h ^ (this.oddlVaule.GetHashCode() + 1917544374);
				h = h ^ (this.serverState.GetHashCode() + -1273315394);
				h = h ^ (this.ufSchema.GetHashCode() + -947096350);
				// The text box is hashed with the StringImpl helper, while the other fields use
				// their own GetHashCode.
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.textbox) + 473460270);
				this.hash = (h != 0)?h:OddlToolbarState.TYPE_HASH;
			}
			return this.hash;
		}
		
		/// <summary>
		/// Runs ObjectImpl.clone on this instance, then returns the base shallow copy. The copy
		/// shares every field reference and the cached hash.
		/// </summary>
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
