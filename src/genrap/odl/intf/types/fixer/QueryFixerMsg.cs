/*
 * Tagged union over nine message categories, numbered 0 to 8. Each wraps one payload object,
 * ranging from a ParamFixerMsg or PrivilegesFixerMsgType to the other *FixerMsgType classes. The
 * only constructor takes a payload, so unlike the message-type classes no variant is payload-free
 * and there are no shared constants. A value is built with a create method or mkParameters, tested
 * with an is method, and read with the matching as method, which checks the tag first. match and
 * matchUnpack dispatch over all nine tags, and equality and the hash combine tag and payload.
 */
using System;
using com.ms.vjsharp.lang;
using java.lang;
using genrap.odl.intf.types.fixer;
using schema.runtime.err;
using ocean.common;
namespace genrap.odl.intf.types.fixer {
	public class QueryFixerMsg : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// The payload is checked non-null with ensure. Because value is stored as object, the
		/// variant number is the only record of which payload type the instance holds.
		/// </summary>
		private QueryFixerMsg(int variant, object value) {
			this.hash = 0;
			schema.runtime.err.SchemaException.ensure(value!=null);
			this.variant = variant;
			this.value = value;
		}
		/// <summary>
		/// Each create method fixes its own tag, so the tag always agrees with the static type of
		/// the payload; the as accessors rely on this when they cast.
		/// </summary>
		public static genrap.odl.intf.types.fixer.QueryFixerMsg createParameters(genrap.odl.intf.types.fixer.ParamFixerMsg value) {
			return new QueryFixerMsg(0, value);
		}
		public static genrap.odl.intf.types.fixer.QueryFixerMsg createPrivileges(genrap.odl.intf.types.fixer.PrivilegesFixerMsgType value) {
			return new QueryFixerMsg(1, value);
		}
		public static genrap.odl.intf.types.fixer.QueryFixerMsg createFunctions(genrap.odl.intf.types.fixer.FunctionsFixerMsgType value) {
			return new QueryFixerMsg(2, value);
		}
		public static genrap.odl.intf.types.fixer.QueryFixerMsg createEntities(genrap.odl.intf.types.fixer.EntitiesFixerMsgType value) {
			return new QueryFixerMsg(3, value);
		}
		public static genrap.odl.intf.types.fixer.QueryFixerMsg createRelationships(genrap.odl.intf.types.fixer.RelationshipsFixerMsgType value) {
			return new QueryFixerMsg(4, value);
		}
		public static genrap.odl.intf.types.fixer.QueryFixerMsg createAttributes(genrap.odl.intf.types.fixer.AttributesFixerMsgType value) {
			return new QueryFixerMsg(5, value);
		}
		public static genrap.odl.intf.types.fixer.QueryFixerMsg createStack(genrap.odl.intf.types.fixer.StackFixerMsgType value) {
			return new QueryFixerMsg(6, value);
		}
		public static genrap.odl.intf.types.fixer.QueryFixerMsg createExpressions(genrap.odl.intf.types.fixer.ExpressionsFixerMsgType value) {
			return new QueryFixerMsg(7, value);
		}
		public static genrap.odl.intf.types.fixer.QueryFixerMsg createTypes(genrap.odl.intf.types.fixer.TypesFixerMsgType value) {
			return new QueryFixerMsg(8, value);
		}
		/// <summary>
		/// Builds the ParamFixerMsg with ParamFixerMsg.create, so the null checks on param and type
		/// there run before the result is wrapped as variant 0.
		/// </summary>
		public static genrap.odl.intf.types.fixer.QueryFixerMsg mkParameters(string param, genrap.odl.intf.types.fixer.ParamFixerMsgType type) {
			return genrap.odl.intf.types.fixer.QueryFixerMsg.createParameters(genrap.odl.intf.types.fixer.ParamFixerMsg.create(param, type));
		}
		/// <summary>
		/// The is tests are plain integer comparisons and never touch the payload.
		/// </summary>
		public virtual bool isParameters() {
			return this.variant==0;
		}
		/// <summary>
		/// Checked accessor: ensure verifies the tag before the cast, and every as method below
		/// follows the same pattern.
		/// </summary>
		public virtual genrap.odl.intf.types.fixer.ParamFixerMsg asParameters() {
			schema.runtime.err.SchemaException.ensure(this.isParameters());
			return ((genrap.odl.intf.types.fixer.ParamFixerMsg)(this.value));
		}
		public virtual bool isPrivileges() {
			return this.variant==1;
		}
		public virtual genrap.odl.intf.types.fixer.PrivilegesFixerMsgType asPrivileges() {
			schema.runtime.err.SchemaException.ensure(this.isPrivileges());
			return ((genrap.odl.intf.types.fixer.PrivilegesFixerMsgType)(this.value));
		}
		public virtual bool isFunctions() {
			return this.variant==2;
		}
		public virtual genrap.odl.intf.types.fixer.FunctionsFixerMsgType asFunctions() {
			schema.runtime.err.SchemaException.ensure(this.isFunctions());
			return ((genrap.odl.intf.types.fixer.FunctionsFixerMsgType)(this.value));
		}
		public virtual bool isEntities() {
			return this.variant==3;
		}
		public virtual genrap.odl.intf.types.fixer.EntitiesFixerMsgType asEntities() {
			schema.runtime.err.SchemaException.ensure(this.isEntities());
			return ((genrap.odl.intf.types.fixer.EntitiesFixerMsgType)(this.value));
		}
		public virtual bool isRelationships() {
			return this.variant==4;
		}
		public virtual genrap.odl.intf.types.fixer.RelationshipsFixerMsgType asRelationships() {
			schema.runtime.err.SchemaException.ensure(this.isRelationships());
			return ((genrap.odl.intf.types.fixer.RelationshipsFixerMsgType)(this.value));
		}
		public virtual bool isAttributes() {
			return this.variant==5;
		}
		public virtual genrap.odl.intf.types.fixer.AttributesFixerMsgType asAttributes() {
			schema.runtime.err.SchemaException.ensure(this.isAttributes());
			return ((genrap.odl.intf.types.fixer.AttributesFixerMsgType)(this.value));
		}
		public virtual bool isStack() {
			return this.variant==6;
		}
		public virtual genrap.odl.intf.types.fixer.StackFixerMsgType asStack() {
			schema.runtime.err.SchemaException.ensure(this.isStack());
			return ((genrap.odl.intf.types.fixer.StackFixerMsgType)(this.value));
		}
		public virtual bool isExpressions() {
			return this.variant==7;
		}
		public virtual genrap.odl.intf.types.fixer.ExpressionsFixerMsgType asExpressions() {
			schema.runtime.err.SchemaException.ensure(this.isExpressions());
			return ((genrap.odl.intf.types.fixer.ExpressionsFixerMsgType)(this.value));
		}
		public virtual bool isTypes() {
			return this.variant==8;
		}
		public virtual genrap.odl.intf.types.fixer.TypesFixerMsgType asTypes() {
			schema.runtime.err.SchemaException.ensure(this.isTypes());
			return ((genrap.odl.intf.types.fixer.TypesFixerMsgType)(this.value));
		}
		/// <summary>
		/// There are empty branches for all nine tags. Only an instance with a tag outside 0 to 8
		/// reaches Err.errM, and no create method here produces such a tag.
		/// </summary>
		public virtual void match() {
			if (this.isParameters()) {
			}
			else if (this.isPrivileges()) {
			}
			else if (this.isFunctions()) {
			}
			else if (this.isEntities()) {
			}
			else if (this.isRelationships()) {
			}
			else if (this.isAttributes()) {
			}
			else if (this.isStack()) {
			}
			else if (this.isExpressions()) {
			}
			else if (this.isTypes()) {
			}
			else {
				throw ocean.common.Err.errM(this);
			}
		}
		/// <summary>
		/// Like match, but it also reads each payload through its checked accessor, so the cast for
		/// the current tag is exercised; the results are discarded.
		/// </summary>
		public virtual void matchUnpack() {
			if (this.isParameters()) {
				this.asParameters();
			}
			else if (this.isPrivileges()) {
				this.asPrivileges();
			}
			else if (this.isFunctions()) {
				this.asFunctions();
			}
			else if (this.isEntities()) {
				this.asEntities();
			}
			else if (this.isRelationships()) {
				this.asRelationships();
			}
			else if (this.isAttributes()) {
				this.asAttributes();
			}
			else if (this.isStack()) {
				this.asStack();
			}
			else if (this.isExpressions()) {
				this.asExpressions();
			}
			else if (this.isTypes()) {
				this.asTypes();
			}
			else {
				throw ocean.common.Err.errM(this);
			}
		}
		public override string ToString() {
			// Each case wraps the payload's own ToString in the tag's lower-case name. For
			// example, mkParameters("p", ParamFixerMsgType.createUnknownEntityParam()) prints
			// parameters({param=p, type=UnknownEntityParam}).
			if (this.isParameters()) return new java.lang.StringBuffer().append("parameters(").append(((object)(this.asParameters()))).append(")").ToString();
			if (this.isPrivileges()) return new java.lang.StringBuffer().append("privileges(").append(((object)(this.asPrivileges()))).append(")").ToString();
			if (this.isFunctions()) return new java.lang.StringBuffer().append("functions(").append(((object)(this.asFunctions()))).append(")").ToString();
			if (this.isEntities()) return new java.lang.StringBuffer().append("entities(").append(((object)(this.asEntities()))).append(")").ToString();
			if (this.isRelationships()) return new java.lang.StringBuffer().append("relationships(").append(((object)(this.asRelationships()))).append(")").ToString();
			if (this.isAttributes()) return new java.lang.StringBuffer().append("attributes(").append(((object)(this.asAttributes()))).append(")").ToString();
			if (this.isStack()) return new java.lang.StringBuffer().append("stack(").append(((object)(this.asStack()))).append(")").ToString();
			if (this.isExpressions()) return new java.lang.StringBuffer().append("expressions(").append(((object)(this.asExpressions()))).append(")").ToString();
			if (this.isTypes()) return new java.lang.StringBuffer().append("types(").append(((object)(this.asTypes()))).append(")").ToString();
			throw schema.runtime.err.SchemaException.err();
		}
		public virtual bool eq(genrap.odl.intf.types.fixer.QueryFixerMsg obj) {
			if (obj==null) {
				return false;
			}
			if (this==obj) {
				return true;
			}
			// Tags are compared first, so a payload's Equals is never consulted across different
			// tags. With the same tag, the payloads decide through their own Equals.
			return this.variant==obj.variant && (this.value==null ? obj.value==null : obj.value!=null && this.value.Equals(obj.value));
		}
		public override bool Equals(object obj) {
			return obj is QueryFixerMsg && this.eq((QueryFixerMsg)obj);
		}
		public override int GetHashCode() {
			if (this.hash==0) {
				// The tag seed is, for example, 1601 for parameters, 1523 for privileges and 1033
				// for types, and it is XORed with the payload hash. A zero result is replaced so
				// the cached value never looks uncomputed.
				int v = this.variant*(this.variant-79)+1601;
				if (this.value!=null) {
					v ^= this.value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)this.value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value);
				}
				else {
					v ^= -2089327257;
				}
				this.hash = v!=0 ? v : -2089327257;
			}
			return this.hash;
		}
		/// <summary>
		/// Cached hash, 0 until first computed; it is not readonly because GetHashCode fills it
		/// lazily.
		/// </summary>
		private int hash;
		private readonly int variant;
		private readonly object value;
	}
}
