namespace genrap.logic.intf.appliers {
	/// <summary>
	/// Immutable snapshot of the state of a tree-view component, holding nineteen values, each
	/// fixed at construction. Changes never alter an instance: every setX call returns a new
	/// UFSCompState that copies all other fields and replaces one. Instances can only be made
	/// through create or a setter, and both reject null for every reference field, so a live
	/// instance never holds a null field. Equality compares the fields one by one and the hash is
	/// computed lazily, so instances can serve as value-like keys.
	/// </summary>
	[global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UFSCompState : global::schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Seed for GetHashCode: every field contribution is XORed onto this value, and it also
		/// replaces a result of zero so that zero can keep meaning "not yet computed" in the hash
		/// field.
		/// </summary>
		private const int TYPE_HASH = -1697788672;
		/// <summary>
		/// Cached hash, where 0 means "not computed yet". GetHashCode fills it on first use, and
		/// the value never changes after that because every field it reads is readonly. A setter
		/// builds a fresh object, so the new state starts at 0 again and never reuses a stale hash.
		/// </summary>
		private int hash = 0;
		private readonly global::genrap.config.UFSCompConfig config;
		private readonly ODDLValue oddl;
		private readonly ODDLState oddlState;
		private readonly global::genrap.ufn.intf.types.UFSchema ufs;
		private readonly global::genrap.odl.intf.types.query.EntityStack entityStack;
		private readonly global::genrap.odl.intf.types.query.ExprDict exprDict;
		private readonly global::genrap.reportschema.document.RSEntityParams entParams;
		private readonly global::genrap.odl.intf.types.query.RSQueryValueParams valParams;
		private readonly global::genrap.ufscomp.types.UFSFullView fullView;
		/// <summary>
		/// Has the same type as fullView but is a separate value. Equality, hashing and ToString
		/// treat the two independently, so two states that share a full view but differ in filtered
		/// view are not equal.
		/// </summary>
		private readonly global::genrap.ufscomp.types.UFSFullView filteredView;
		private readonly global::genrap.ufscomp.types.ExpandedNodes expanded;
		private readonly global::genrap.ufscomp.types.TreeViewNodes nodes;
		/// <summary>
		/// This is the only value-type field. It has no null state, so create and setIsTreeEditable
		/// have nothing to reject for it, and eq and GetHashCode handle it without null branches.
		/// </summary>
		private readonly bool isTreeEditable;
		private readonly global::genrap.ufscomp.types.MultiSelection selection;
		private readonly global::genrap.ufscomp.types.TreeContextActions menu;
		private readonly global::genrap.ufscomp.types.UFSDict dict;
		private readonly global::genrap.logic.intf.appliers.UFSActionsEnabled actionsEnabled;
		/// <summary>
		/// Only null is rejected for this string. An empty pattern is a legal value and takes part
		/// in equality and hashing like any other string.
		/// </summary>
		private readonly string ufsFilterPattern;
		private readonly global::genrap.config.UFSFilterConfig ufsFilterConfig;

	
		/// <summary>
		/// The constructor is private and stores its arguments without checks. It relies on create
		/// and the setters to have run the null checks first. Anything added here that bypasses
		/// those entry points could produce an instance with null fields, and GetHashCode would
		/// then throw when it dereferences them.
		/// </summary>
		private UFSCompState(global::genrap.config.UFSCompConfig config, ODDLValue oddl, ODDLState oddlState, global::genrap.ufn.intf.types.UFSchema ufs, global::genrap.odl.intf.types.query.EntityStack entityStack, global::genrap.odl.intf.types.query.ExprDict exprDict, global::genrap.reportschema.document.RSEntityParams entParams, global::genrap.odl.intf.types.query.RSQueryValueParams valParams, global::genrap.ufscomp.types.UFSFullView fullView, global::genrap.ufscomp.types.UFSFullView filteredView, global::genrap.ufscomp.types.ExpandedNodes expanded, global::genrap.ufscomp.types.TreeViewNodes nodes, bool isTreeEditable, global::genrap.ufscomp.types.MultiSelection selection, global::genrap.ufscomp.types.TreeContextActions menu, global::genrap.ufscomp.types.UFSDict dict, global::genrap.logic.intf.appliers.UFSActionsEnabled actionsEnabled, string ufsFilterPattern, global::genrap.config.UFSFilterConfig ufsFilterConfig) {
			
			this.config = config;
			
			this.oddl = oddl;
			
			this.oddlState = oddlState;
			
			this.ufs = ufs;
			
			this.entityStack = entityStack;
			
			this.exprDict = exprDict;
			
			this.entParams = entParams;
			
			this.valParams = valParams;
			
			this.fullView = fullView;
			
			this.filteredView = filteredView;
			
			this.expanded = expanded;
			
			this.nodes = nodes;
			
			this.isTreeEditable = isTreeEditable;
			
			this.selection = selection;
			
			this.menu = menu;
			
			this.dict = dict;
			
			this.actionsEnabled = actionsEnabled;
			
			this.ufsFilterPattern = ufsFilterPattern;
			
			this.ufsFilterConfig = ufsFilterConfig;
		}
	
		/// <summary>
		/// This is the public way to build a state from scratch. Each reference argument is checked
		/// before any object exists, so a failed check means no partial instance is returned. The
		/// argument order must match the private constructor exactly, because several parameters
		/// share a type: fullView and filteredView are both UFSFullView, and swapping them would
		/// compile without error.
		/// </summary>
		public static global::genrap.logic.intf.appliers.UFSCompState create(global::genrap.config.UFSCompConfig config, ODDLValue oddl, ODDLState oddlState, global::genrap.ufn.intf.types.UFSchema ufs, global::genrap.odl.intf.types.query.EntityStack entityStack, global::genrap.odl.intf.types.query.ExprDict exprDict, global::genrap.reportschema.document.RSEntityParams entParams, global::genrap.odl.intf.types.query.RSQueryValueParams valParams, global::genrap.ufscomp.types.UFSFullView fullView, global::genrap.ufscomp.types.UFSFullView filteredView, global::genrap.ufscomp.types.ExpandedNodes expanded, global::genrap.ufscomp.types.TreeViewNodes nodes, bool isTreeEditable, global::genrap.ufscomp.types.MultiSelection selection, global::genrap.ufscomp.types.TreeContextActions menu, global::genrap.ufscomp.types.UFSDict dict, global::genrap.logic.intf.appliers.UFSActionsEnabled actionsEnabled, string ufsFilterPattern, global::genrap.config.UFSFilterConfig ufsFilterConfig) {
			// Each ensure call checks one condition. The checks run in parameter order, so the
			// first null argument is the one reported, and later arguments are not examined.
			global::schema.runtime.err.SchemaException.ensure(config != null);
			global::schema.runtime.err.SchemaException.ensure(oddl != null);
			global::schema.runtime.err.SchemaException.ensure(oddlState != null);
			global::schema.runtime.err.SchemaException.ensure(ufs != null);
			global::schema.runtime.err.SchemaException.ensure(entityStack != null);
			global::schema.runtime.err.SchemaException.ensure(exprDict != null);
			global::schema.runtime.err.SchemaException.ensure(entParams != null);
			global::schema.runtime.err.SchemaException.ensure(valParams != null);
			global::schema.runtime.err.SchemaException.ensure(fullView != null);
			global::schema.runtime.err.SchemaException.ensure(filteredView != null);
			global::schema.runtime.err.SchemaException.ensure(expanded != null);
			global::schema.runtime.err.SchemaException.ensure(nodes != null);
			// This slot belongs to isTreeEditable. A bool cannot be null, so the condition passed
			// here is constant.
			global::schema.runtime.err.SchemaException.ensure(true);
			global::schema.runtime.err.SchemaException.ensure(selection != null);
			global::schema.runtime.err.SchemaException.ensure(menu != null);
			global::schema.runtime.err.SchemaException.ensure(dict != null);
			global::schema.runtime.err.SchemaException.ensure(actionsEnabled != null);
			// This is a null check only: "" passes, and only a missing pattern is refused.
			global::schema.runtime.err.SchemaException.ensure(ufsFilterPattern != null);
			global::schema.runtime.err.SchemaException.ensure(ufsFilterConfig != null);
			// Once every check above has passed, the arguments go into the constructor unchanged
			// and in the same order.
			return new global::genrap.logic.intf.appliers.UFSCompState(config, oddl, oddlState, ufs, entityStack, exprDict, entParams, valParams, fullView, filteredView, expanded, nodes, isTreeEditable, selection, menu, dict, actionsEnabled, ufsFilterPattern, ufsFilterConfig);
		}

	
		/// <summary>
		/// The getters return the stored references as they are, with no copy made. Because
		/// construction rejects nulls, callers can rely on a non-null result from every reference
		/// getter. eq, ToString and the equality helpers all read fields through these getters
		/// rather than the fields.
		/// </summary>
		public virtual global::genrap.config.UFSCompConfig getConfig() {
			return this.config;
		}
	
		public virtual ODDLValue getOddl() {
			return oddl;
		}
	
		public virtual ODDLState getOddlState() {
			return oddlState;
		}
	
		public virtual global::genrap.ufn.intf.types.UFSchema getUfs() {
			return ufs;
		}
	
		public virtual global::genrap.odl.intf.types.query.EntityStack getEntityStack() {
			return entityStack;
		}
	
		public virtual global::genrap.odl.intf.types.query.ExprDict getExprDict() {
			return exprDict;
		}
	
		public virtual global::genrap.reportschema.document.RSEntityParams getEntParams() {
			return entParams;
		}
	
		public virtual global::genrap.odl.intf.types.query.RSQueryValueParams getValParams() {
			return valParams;
		}
	
		public virtual global::genrap.ufscomp.types.UFSFullView getFullView() {
			return fullView;
		}
	
		public virtual global::genrap.ufscomp.types.UFSFullView getFilteredView() {
			return filteredView;
		}
	
		public virtual global::genrap.ufscomp.types.ExpandedNodes getExpanded() {
			return expanded;
		}
	
		public virtual global::genrap.ufscomp.types.TreeViewNodes getNodes() {
			return nodes;
		}
	
		/// <summary>
		/// This returns the flag passed at construction or to the last setIsTreeEditable call in
		/// the chain that produced this instance.
		/// </summary>
		public virtual bool getIsTreeEditable() {
			return isTreeEditable;
		}
	
		public virtual global::genrap.ufscomp.types.MultiSelection getSelection() {
			return selection;
		}
	
		public virtual global::genrap.ufscomp.types.TreeContextActions getMenu() {
			return menu;
		}
	
		public virtual global::genrap.ufscomp.types.UFSDict getDict() {
			return dict;
		}
	
		public virtual global::genrap.logic.intf.appliers.UFSActionsEnabled getActionsEnabled() {
			return actionsEnabled;
		}
	
		/// <summary>
		/// The result is never null but may be empty. The equality helper for this field compares
		/// it by string value through StringImpl.equals.
		/// </summary>
		public virtual string getUfsFilterPattern() {
			return ufsFilterPattern;
		}
	
		public virtual global::genrap.config.UFSFilterConfig getUfsFilterConfig() {
			return ufsFilterConfig;
		}
	
		/// <summary>
		/// Each setter checks its single argument and returns a new state in which only that field
		/// differs. The receiver is left unchanged, so older references still see the old value.
		/// Chaining, as in s.setSelection(a).setMenu(b), creates one intermediate instance per
		/// call, and each new instance has its own uncached hash.
		/// </summary>
		public virtual global::genrap.logic.intf.appliers.UFSCompState setConfig(global::genrap.config.UFSCompConfig config) {
			global::schema.runtime.err.SchemaException.ensure(config != null);
			return new global::genrap.logic.intf.appliers.UFSCompState(config, oddl, oddlState, ufs, entityStack, exprDict, entParams, valParams, fullView, filteredView, expanded, nodes, isTreeEditable, selection, menu, dict, actionsEnabled, ufsFilterPattern, ufsFilterConfig);
		}
	
		/// <summary>
		/// This has the same pattern as setConfig: a null ODDLValue is refused before construction,
		/// and every other field is passed through from this instance.
		/// </summary>
		public virtual global::genrap.logic.intf.appliers.UFSCompState setOddl(ODDLValue oddl) {
			global::schema.runtime.err.SchemaException.ensure(oddl != null);
			return new global::genrap.logic.intf.appliers.UFSCompState(config, oddl, oddlState, ufs, entityStack, exprDict, entParams, valParams, fullView, filteredView, expanded, nodes, isTreeEditable, selection, menu, dict, actionsEnabled, ufsFilterPattern, ufsFilterConfig);
		}
	
		public virtual global::genrap.logic.intf.appliers.UFSCompState setOddlState(ODDLState oddlState) {
			global::schema.runtime.err.SchemaException.ensure(oddlState != null);
			return new global::genrap.logic.intf.appliers.UFSCompState(config, oddl, oddlState, ufs, entityStack, exprDict, entParams, valParams, fullView, filteredView, expanded, nodes, isTreeEditable, selection, menu, dict, actionsEnabled, ufsFilterPattern, ufsFilterConfig);
		}
	
		public virtual global::genrap.logic.intf.appliers.UFSCompState setUfs(global::genrap.ufn.intf.types.UFSchema ufs) {
			global::schema.runtime.err.SchemaException.ensure(ufs != null);
			return new global::genrap.logic.intf.appliers.UFSCompState(config, oddl, oddlState, ufs, entityStack, exprDict, entParams, valParams, fullView, filteredView, expanded, nodes, isTreeEditable, selection, menu, dict, actionsEnabled, ufsFilterPattern, ufsFilterConfig);
		}
	
		public virtual global::genrap.logic.intf.appliers.UFSCompState setEntityStack(global::genrap.odl.intf.types.query.EntityStack entityStack) {
			global::schema.runtime.err.SchemaException.ensure(entityStack != null);
			return new global::genrap.logic.intf.appliers.UFSCompState(config, oddl, oddlState, ufs, entityStack, exprDict, entParams, valParams, fullView, filteredView, expanded, nodes, isTreeEditable, selection, menu, dict, actionsEnabled, ufsFilterPattern, ufsFilterConfig);
		}
	
		public virtual global::genrap.logic.intf.appliers.UFSCompState setExprDict(global::genrap.odl.intf.types.query.ExprDict exprDict) {
			global::schema.runtime.err.SchemaException.ensure(exprDict != null);
			return new global::genrap.logic.intf.appliers.UFSCompState(config, oddl, oddlState, ufs, entityStack, exprDict, entParams, valParams, fullView, filteredView, expanded, nodes, isTreeEditable, selection, menu, dict, actionsEnabled, ufsFilterPattern, ufsFilterConfig);
		}
	
		public virtual global::genrap.logic.intf.appliers.UFSCompState setEntParams(global::genrap.reportschema.document.RSEntityParams entParams) {
			global::schema.runtime.err.SchemaException.ensure(entParams != null);
			return new global::genrap.logic.intf.appliers.UFSCompState(config, oddl, oddlState, ufs, entityStack, exprDict, entParams, valParams, fullView, filteredView, expanded, nodes, isTreeEditable, selection, menu, dict, actionsEnabled, ufsFilterPattern, ufsFilterConfig);
		}
	
		public virtual global::genrap.logic.intf.appliers.UFSCompState setValParams(global::genrap.odl.intf.types.query.RSQueryValueParams valParams) {
			global::schema.runtime.err.SchemaException.ensure(valParams != null);
			return new global::genrap.logic.intf.appliers.UFSCompState(config, oddl, oddlState, ufs, entityStack, exprDict, entParams, valParams, fullView, filteredView, expanded, nodes, isTreeEditable, selection, menu, dict, actionsEnabled, ufsFilterPattern, ufsFilterConfig);
		}
	
		/// <summary>
		/// This replaces only the full view. filteredView is passed through untouched, so a caller
		/// who changes the full view must also call setFilteredView if the two are meant to stay in
		/// step.
		/// </summary>
		public virtual global::genrap.logic.intf.appliers.UFSCompState setFullView(global::genrap.ufscomp.types.UFSFullView fullView) {
			global::schema.runtime.err.SchemaException.ensure(fullView != null);
			return new global::genrap.logic.intf.appliers.UFSCompState(config, oddl, oddlState, ufs, entityStack, exprDict, entParams, valParams, fullView, filteredView, expanded, nodes, isTreeEditable, selection, menu, dict, actionsEnabled, ufsFilterPattern, ufsFilterConfig);
		}
	
		/// <summary>
		/// This writes into the filteredView position of the constructor, one position after
		/// fullView. Both slots take a UFSFullView, so the positional order is the only thing
		/// keeping them apart.
		/// </summary>
		public virtual global::genrap.logic.intf.appliers.UFSCompState setFilteredView(global::genrap.ufscomp.types.UFSFullView filteredView) {
			global::schema.runtime.err.SchemaException.ensure(filteredView != null);
			return new global::genrap.logic.intf.appliers.UFSCompState(config, oddl, oddlState, ufs, entityStack, exprDict, entParams, valParams, fullView, filteredView, expanded, nodes, isTreeEditable, selection, menu, dict, actionsEnabled, ufsFilterPattern, ufsFilterConfig);
		}
	
		public virtual global::genrap.logic.intf.appliers.UFSCompState setExpanded(global::genrap.ufscomp.types.ExpandedNodes expanded) {
			global::schema.runtime.err.SchemaException.ensure(expanded != null);
			return new global::genrap.logic.intf.appliers.UFSCompState(config, oddl, oddlState, ufs, entityStack, exprDict, entParams, valParams, fullView, filteredView, expanded, nodes, isTreeEditable, selection, menu, dict, actionsEnabled, ufsFilterPattern, ufsFilterConfig);
		}
	
		public virtual global::genrap.logic.intf.appliers.UFSCompState setNodes(global::genrap.ufscomp.types.TreeViewNodes nodes) {
			global::schema.runtime.err.SchemaException.ensure(nodes != null);
			return new global::genrap.logic.intf.appliers.UFSCompState(config, oddl, oddlState, ufs, entityStack, exprDict, entParams, valParams, fullView, filteredView, expanded, nodes, isTreeEditable, selection, menu, dict, actionsEnabled, ufsFilterPattern, ufsFilterConfig);
		}
	
		/// <summary>
		/// There is no real check here because a bool argument cannot be null. Both true and false
		/// are accepted and stored as given.
		/// </summary>
		public virtual global::genrap.logic.intf.appliers.UFSCompState setIsTreeEditable(bool isTreeEditable) {
			global::schema.runtime.err.SchemaException.ensure(true);
			return new global::genrap.logic.intf.appliers.UFSCompState(config, oddl, oddlState, ufs, entityStack, exprDict, entParams, valParams, fullView, filteredView, expanded, nodes, isTreeEditable, selection, menu, dict, actionsEnabled, ufsFilterPattern, ufsFilterConfig);
		}
	
		public virtual global::genrap.logic.intf.appliers.UFSCompState setSelection(global::genrap.ufscomp.types.MultiSelection selection) {
			global::schema.runtime.err.SchemaException.ensure(selection != null);
			return new global::genrap.logic.intf.appliers.UFSCompState(config, oddl, oddlState, ufs, entityStack, exprDict, entParams, valParams, fullView, filteredView, expanded, nodes, isTreeEditable, selection, menu, dict, actionsEnabled, ufsFilterPattern, ufsFilterConfig);
		}
	
		public virtual global::genrap.logic.intf.appliers.UFSCompState setMenu(global::genrap.ufscomp.types.TreeContextActions menu) {
			global::schema.runtime.err.SchemaException.ensure(menu != null);
			return new global::genrap.logic.intf.appliers.UFSCompState(config, oddl, oddlState, ufs, entityStack, exprDict, entParams, valParams, fullView, filteredView, expanded, nodes, isTreeEditable, selection, menu, dict, actionsEnabled, ufsFilterPattern, ufsFilterConfig);
		}
	
		public virtual global::genrap.logic.intf.appliers.UFSCompState setDict(global::genrap.ufscomp.types.UFSDict dict) {
			global::schema.runtime.err.SchemaException.ensure(dict != null);
			return new global::genrap.logic.intf.appliers.UFSCompState(config, oddl, oddlState, ufs, entityStack, exprDict, entParams, valParams, fullView, filteredView, expanded, nodes, isTreeEditable, selection, menu, dict, actionsEnabled, ufsFilterPattern, ufsFilterConfig);
		}
	
		public virtual global::genrap.logic.intf.appliers.UFSCompState setActionsEnabled(global::genrap.logic.intf.appliers.UFSActionsEnabled actionsEnabled) {
			global::schema.runtime.err.SchemaException.ensure(actionsEnabled != null);
			return new global::genrap.logic.intf.appliers.UFSCompState(config, oddl, oddlState, ufs, entityStack, exprDict, entParams, valParams, fullView, filteredView, expanded, nodes, isTreeEditable, selection, menu, dict, actionsEnabled, ufsFilterPattern, ufsFilterConfig);
		}
	
		/// <summary>
		/// An empty string is accepted as a new pattern, and only null is rejected. The setter does
		/// not touch filteredView, so it stays whatever it was until setFilteredView is called.
		/// </summary>
		public virtual global::genrap.logic.intf.appliers.UFSCompState setUfsFilterPattern(string ufsFilterPattern) {
			global::schema.runtime.err.SchemaException.ensure(ufsFilterPattern != null);
			return new global::genrap.logic.intf.appliers.UFSCompState(config, oddl, oddlState, ufs, entityStack, exprDict, entParams, valParams, fullView, filteredView, expanded, nodes, isTreeEditable, selection, menu, dict, actionsEnabled, ufsFilterPattern, ufsFilterConfig);
		}
	
		/// <summary>
		/// This replaces the filter configuration alone, under the same one-argument null check as
		/// the other setters.
		/// </summary>
		public virtual global::genrap.logic.intf.appliers.UFSCompState setUfsFilterConfig(global::genrap.config.UFSFilterConfig ufsFilterConfig) {
			global::schema.runtime.err.SchemaException.ensure(ufsFilterConfig != null);
			return new global::genrap.logic.intf.appliers.UFSCompState(config, oddl, oddlState, ufs, entityStack, exprDict, entParams, valParams, fullView, filteredView, expanded, nodes, isTreeEditable, selection, menu, dict, actionsEnabled, ufsFilterPattern, ufsFilterConfig);
		}

		// for Object parameter - special handling		
		public override bool Equals(object obj) {
			// The type test yields false both for null and for objects of another type, so eq is
			// only ever reached with a UFSCompState. Instances of a subclass also pass the test.
			return obj is global::genrap.logic.intf.appliers.UFSCompState && eq((global::genrap.logic.intf.appliers.UFSCompState) obj);
		}

		/// <summary>
		/// This compares two states field by field. It returns false for null and takes a fast path
		/// when both references point to the same object.
		/// </summary>
		public virtual bool eq(global::genrap.logic.intf.appliers.UFSCompState obj) {
			global::genrap.logic.intf.appliers.UFSCompState o2 = obj;
			// eq is public and can be called directly with null, so this guard is needed even
			// though Equals already filters null out.
			if (o2 == null) {
				return false;
			}
			// When both references are the same object, the state is equal to itself. This skips
			// all nineteen field comparisons.
			if ((object) this == (object) o2) {
				return true;
			}
			// The field comparisons are joined with &&, so evaluation stops at the first field
			// that differs. For example, two states differing only in menu run the fourteen checks
			// from config through selection, fail on menu, and never compare dict, actionsEnabled
			// or the two filter fields.
			return /*config*/
			eqConfig((global::genrap.logic.intf.appliers.UFSCompState) this, o2) && 
			/*oddl*/
			eqOddl((global::genrap.logic.intf.appliers.UFSCompState) this, o2) && 
			/*oddlState*/
			eqOddlState((global::genrap.logic.intf.appliers.UFSCompState) this, o2) && 
			/*ufs*/
			eqUfs((global::genrap.logic.intf.appliers.UFSCompState) this, o2) && 
			/*entityStack*/
			eqEntityStack((global::genrap.logic.intf.appliers.UFSCompState) this, o2) && 
			/*exprDict*/
			eqExprDict((global::genrap.logic.intf.appliers.UFSCompState) this, o2) && 
			/*entParams*/
			eqEntParams((global::genrap.logic.intf.appliers.UFSCompState) this, o2) && 
			/*valParams*/
			eqValParams((global::genrap.logic.intf.appliers.UFSCompState) this, o2) && 
			/*fullView*/
			eqFullView((global::genrap.logic.intf.appliers.UFSCompState) this, o2) && 
			/*filteredView*/
			eqFilteredView((global::genrap.logic.intf.appliers.UFSCompState) this, o2) && 
			/*expanded*/
			eqExpanded((global::genrap.logic.intf.appliers.UFSCompState) this, o2) && 
			/*nodes*/
			eqNodes((global::genrap.logic.intf.appliers.UFSCompState) this, o2) && 
			/*isTreeEditable*/
			eqIsTreeEditable((global::genrap.logic.intf.appliers.UFSCompState) this, o2) && 
			/*selection*/
			eqSelection((global::genrap.logic.intf.appliers.UFSCompState) this, o2) && 
			/*menu*/
			eqMenu((global::genrap.logic.intf.appliers.UFSCompState) this, o2) && 
			/*dict*/
			eqDict((global::genrap.logic.intf.appliers.UFSCompState) this, o2) && 
			/*actionsEnabled*/
			eqActionsEnabled((global::genrap.logic.intf.appliers.UFSCompState) this, o2) && 
			/*ufsFilterPattern*/
			eqUfsFilterPattern((global::genrap.logic.intf.appliers.UFSCompState) this, o2) && 
			/*ufsFilterConfig*/
			eqUfsFilterConfig((global::genrap.logic.intf.appliers.UFSCompState) this, o2);
		}

		/// <summary>
		/// Each eqX helper reads one field through the getters and treats two nulls as equal, a
		/// single null as unequal, and otherwise defers to the field type's own eq. With the nulls
		/// that create forbids, the null branches never decide the result for instances built here,
		/// but they keep the helper total.
		/// </summary>
		private static bool eqConfig(global::genrap.logic.intf.appliers.UFSCompState o1, global::genrap.logic.intf.appliers.UFSCompState o2) {
			global::genrap.config.UFSCompConfig e1 = o1.getConfig();
			global::genrap.config.UFSCompConfig e2 = o2.getConfig();
			if (e1 == null) {
				return e2 == null;
			} else {
				return e2 != null && e1.eq(e2);
			}
		}

		/// <summary>
		/// This follows the same null-then-eq pattern as eqConfig, applied to the ODDLValue field.
		/// </summary>
		private static bool eqOddl(global::genrap.logic.intf.appliers.UFSCompState o1, global::genrap.logic.intf.appliers.UFSCompState o2) {
			ODDLValue e1 = o1.getOddl();
			ODDLValue e2 = o2.getOddl();
			if (e1 == null) {
				return e2 == null;
			} else {
				return e2 != null && e1.eq(e2);
			}
		}

		private static bool eqOddlState(global::genrap.logic.intf.appliers.UFSCompState o1, global::genrap.logic.intf.appliers.UFSCompState o2) {
			ODDLState e1 = o1.getOddlState();
			ODDLState e2 = o2.getOddlState();
			if (e1 == null) {
				return e2 == null;
			} else {
				return e2 != null && e1.eq(e2);
			}
		}

		private static bool eqUfs(global::genrap.logic.intf.appliers.UFSCompState o1, global::genrap.logic.intf.appliers.UFSCompState o2) {
			global::genrap.ufn.intf.types.UFSchema e1 = o1.getUfs();
			global::genrap.ufn.intf.types.UFSchema e2 = o2.getUfs();
			if (e1 == null) {
				return e2 == null;
			} else {
				return e2 != null && e1.eq(e2);
			}
		}

		/// <summary>
		/// This defers to EntityStack.eq, so the field type's own eq decides whether two entity
		/// stacks are equal.
		/// </summary>
		private static bool eqEntityStack(global::genrap.logic.intf.appliers.UFSCompState o1, global::genrap.logic.intf.appliers.UFSCompState o2) {
			global::genrap.odl.intf.types.query.EntityStack e1 = o1.getEntityStack();
			global::genrap.odl.intf.types.query.EntityStack e2 = o2.getEntityStack();
			if (e1 == null) {
				return e2 == null;
			} else {
				return e2 != null && e1.eq(e2);
			}
		}

		private static bool eqExprDict(global::genrap.logic.intf.appliers.UFSCompState o1, global::genrap.logic.intf.appliers.UFSCompState o2) {
			global::genrap.odl.intf.types.query.ExprDict e1 = o1.getExprDict();
			global::genrap.odl.intf.types.query.ExprDict e2 = o2.getExprDict();
			if (e1 == null) {
				return e2 == null;
			} else {
				return e2 != null && e1.eq(e2);
			}
		}

		private static bool eqEntParams(global::genrap.logic.intf.appliers.UFSCompState o1, global::genrap.logic.intf.appliers.UFSCompState o2) {
			global::genrap.reportschema.document.RSEntityParams e1 = o1.getEntParams();
			global::genrap.reportschema.document.RSEntityParams e2 = o2.getEntParams();
			if (e1 == null) {
				return e2 == null;
			} else {
				return e2 != null && e1.eq(e2);
			}
		}

		private static bool eqValParams(global::genrap.logic.intf.appliers.UFSCompState o1, global::genrap.logic.intf.appliers.UFSCompState o2) {
			global::genrap.odl.intf.types.query.RSQueryValueParams e1 = o1.getValParams();
			global::genrap.odl.intf.types.query.RSQueryValueParams e2 = o2.getValParams();
			if (e1 == null) {
				return e2 == null;
			} else {
				return e2 != null && e1.eq(e2);
			}
		}

		/// <summary>
		/// This compares only the two full views. The filtered view is checked separately by
		/// eqFilteredView.
		/// </summary>
		private static bool eqFullView(global::genrap.logic.intf.appliers.UFSCompState o1, global::genrap.logic.intf.appliers.UFSCompState o2) {
			global::genrap.ufscomp.types.UFSFullView e1 = o1.getFullView();
			global::genrap.ufscomp.types.UFSFullView e2 = o2.getFullView();
			if (e1 == null) {
				return e2 == null;
			} else {
				return e2 != null && e1.eq(e2);
			}
		}

		/// <summary>
		/// This compares the filtered views of the two states. They must match on their own,
		/// regardless of whether the full views match.
		/// </summary>
		private static bool eqFilteredView(global::genrap.logic.intf.appliers.UFSCompState o1, global::genrap.logic.intf.appliers.UFSCompState o2) {
			global::genrap.ufscomp.types.UFSFullView e1 = o1.getFilteredView();
			global::genrap.ufscomp.types.UFSFullView e2 = o2.getFilteredView();
			if (e1 == null) {
				return e2 == null;
			} else {
				return e2 != null && e1.eq(e2);
			}
		}

		private static bool eqExpanded(global::genrap.logic.intf.appliers.UFSCompState o1, global::genrap.logic.intf.appliers.UFSCompState o2) {
			global::genrap.ufscomp.types.ExpandedNodes e1 = o1.getExpanded();
			global::genrap.ufscomp.types.ExpandedNodes e2 = o2.getExpanded();
			if (e1 == null) {
				return e2 == null;
			} else {
				return e2 != null && e1.eq(e2);
			}
		}

		private static bool eqNodes(global::genrap.logic.intf.appliers.UFSCompState o1, global::genrap.logic.intf.appliers.UFSCompState o2) {
			global::genrap.ufscomp.types.TreeViewNodes e1 = o1.getNodes();
			global::genrap.ufscomp.types.TreeViewNodes e2 = o2.getNodes();
			if (e1 == null) {
				return e2 == null;
			} else {
				return e2 != null && e1.eq(e2);
			}
		}

		/// <summary>
		/// The plain bool comparison needs no null handling. true against false is the only case
		/// that fails.
		/// </summary>
		private static bool eqIsTreeEditable(global::genrap.logic.intf.appliers.UFSCompState o1, global::genrap.logic.intf.appliers.UFSCompState o2) {
			bool e1 = o1.getIsTreeEditable();
			bool e2 = o2.getIsTreeEditable();
			return e1 == e2;
		}

		/// <summary>
		/// This delegates to MultiSelection.eq once both values are known to be non-null.
		/// </summary>
		private static bool eqSelection(global::genrap.logic.intf.appliers.UFSCompState o1, global::genrap.logic.intf.appliers.UFSCompState o2) {
			global::genrap.ufscomp.types.MultiSelection e1 = o1.getSelection();
			global::genrap.ufscomp.types.MultiSelection e2 = o2.getSelection();
			if (e1 == null) {
				return e2 == null;
			} else {
				return e2 != null && e1.eq(e2);
			}
		}

		private static bool eqMenu(global::genrap.logic.intf.appliers.UFSCompState o1, global::genrap.logic.intf.appliers.UFSCompState o2) {
			global::genrap.ufscomp.types.TreeContextActions e1 = o1.getMenu();
			global::genrap.ufscomp.types.TreeContextActions e2 = o2.getMenu();
			if (e1 == null) {
				return e2 == null;
			} else {
				return e2 != null && e1.eq(e2);
			}
		}

		private static bool eqDict(global::genrap.logic.intf.appliers.UFSCompState o1, global::genrap.logic.intf.appliers.UFSCompState o2) {
			global::genrap.ufscomp.types.UFSDict e1 = o1.getDict();
			global::genrap.ufscomp.types.UFSDict e2 = o2.getDict();
			if (e1 == null) {
				return e2 == null;
			} else {
				return e2 != null && e1.eq(e2);
			}
		}

		/// <summary>
		/// This compares the enabled-action values through their own eq, with the same null rules
		/// as the other helpers.
		/// </summary>
		private static bool eqActionsEnabled(global::genrap.logic.intf.appliers.UFSCompState o1, global::genrap.logic.intf.appliers.UFSCompState o2) {
			global::genrap.logic.intf.appliers.UFSActionsEnabled e1 = o1.getActionsEnabled();
			global::genrap.logic.intf.appliers.UFSActionsEnabled e2 = o2.getActionsEnabled();
			if (e1 == null) {
				return e2 == null;
			} else {
				return e2 != null && e1.eq(e2);
			}
		}

		/// <summary>
		/// The pattern is compared with StringImpl.equals rather than by reference, so two distinct
		/// string objects holding the same characters count as equal. This pairs with GetHashCode,
		/// which hashes the same field through StringImpl.hashCode.
		/// </summary>
		private static bool eqUfsFilterPattern(global::genrap.logic.intf.appliers.UFSCompState o1, global::genrap.logic.intf.appliers.UFSCompState o2) {
			string e1 = o1.getUfsFilterPattern();
			string e2 = o2.getUfsFilterPattern();
			if (e1 == null) {
				return e2 == null;
			} else {
				return e2 != null && (global::com.ms.vjsharp.lang.StringImpl.equals(e1, (object) e2));
			}
		}

		/// <summary>
		/// This is the last comparison in the chain, so it is reached only when every earlier field
		/// has matched.
		/// </summary>
		private static bool eqUfsFilterConfig(global::genrap.logic.intf.appliers.UFSCompState o1, global::genrap.logic.intf.appliers.UFSCompState o2) {
			global::genrap.config.UFSFilterConfig e1 = o1.getUfsFilterConfig();
			global::genrap.config.UFSFilterConfig e2 = o2.getUfsFilterConfig();
			if (e1 == null) {
				return e2 == null;
			} else {
				return e2 != null && e1.eq(e2);
			}
		}

		/// <summary>
		/// This builds a single-line text of the form {config=..., oddl=..., ...,
		/// ufsFilterConfig=...}. The fields appear in declaration order, separated by ", ", and
		/// each value is rendered by the field's own ToString. No field is skipped, and no brace is
		/// left unbalanced whatever the field values contain.
		/// </summary>
		public override string ToString() {
			global::java.lang.StringBuffer res = new global::java.lang.StringBuffer();
			res.append("{");
			res.append("config=");
			res.append((object) getConfig());
			res.append(", ");
			res.append("oddl=");
			res.append((object) getOddl());
			res.append(", ");
			res.append("oddlState=");
			res.append((object) getOddlState());
			res.append(", ");
			res.append("ufs=");
			res.append((object) getUfs());
			res.append(", ");
			res.append("entityStack=");
			res.append((object) getEntityStack());
			res.append(", ");
			res.append("exprDict=");
			res.append((object) getExprDict());
			res.append(", ");
			res.append("entParams=");
			res.append((object) getEntParams());
			res.append(", ");
			res.append("valParams=");
			res.append((object) getValParams());
			res.append(", ");
			res.append("fullView=");
			res.append((object) getFullView());
			res.append(", ");
			res.append("filteredView=");
			res.append((object) getFilteredView());
			res.append(", ");
			res.append("expanded=");
			res.append((object) getExpanded());
			res.append(", ");
			res.append("nodes=");
			res.append((object) getNodes());
			res.append(", ");
			res.append("isTreeEditable=");
			// The flag is appended through the bool overload, so it is written as a boolean value
			// rather than as a boxed object. Every other field goes through the object overload.
			res.append((bool) getIsTreeEditable());
			res.append(", ");
			res.append("selection=");
			res.append((object) getSelection());
			res.append(", ");
			res.append("menu=");
			res.append((object) getMenu());
			res.append(", ");
			res.append("dict=");
			res.append((object) getDict());
			res.append(", ");
			res.append("actionsEnabled=");
			res.append((object) getActionsEnabled());
			res.append(", ");
			res.append("ufsFilterPattern=");
			res.append((object) getUfsFilterPattern());
			res.append(", ");
			res.append("ufsFilterConfig=");
			res.append((object) getUfsFilterConfig());
			// The closing brace is appended after ufsFilterConfig with no trailing separator. The
			// ", " separators sit only between entries.
			res.append("}");
			return res.ToString();
		}

		/// <summary>
		/// The hash is computed once and then served from the cache. Each reference field is hashed
		/// directly, with no null test, because create and the setters guarantee every field is
		/// non-null. Equal states give equal hashes only as long as each field type's eq agrees
		/// with its GetHashCode.
		/// </summary>
		public override int GetHashCode() {
			// Zero marks "not computed", so the block runs on first use. It also runs again
			// whenever a real result would be zero, which is why such a result is replaced below.
			if (this.hash == 0) {
				// The computation starts from the type seed. Each field then contributes one XOR
				// term.
				int _res = global::genrap.logic.intf.appliers.UFSCompState.TYPE_HASH;
				// Each field's own hash is offset by a fixed per-field constant before the XOR.
				// The sum may overflow, which wraps silently in this default unchecked context.
				// Without the offsets, two fields holding equal values would cancel each other's
				// contribution.
				_res ^= this.config.GetHashCode() + 1615711378 /*config*/;
				_res ^= this.oddl.GetHashCode() + -605792659 /*oddl*/;
				_res ^= this.oddlState.GetHashCode() + 1915320868 /*oddlState*/;
				_res ^= this.ufs.GetHashCode() + 1227390130 /*ufs*/;
				_res ^= this.entityStack.GetHashCode() + 766962965 /*entityStack*/;
				_res ^= this.exprDict.GetHashCode() + 870935707 /*exprDict*/;
				_res ^= this.entParams.GetHashCode() + -710326527 /*entParams*/;
				_res ^= this.valParams.GetHashCode() + -1064074057 /*valParams*/;
				_res ^= this.fullView.GetHashCode() + -168286428 /*fullView*/;
				_res ^= this.filteredView.GetHashCode() + -94784852 /*filteredView*/;
				_res ^= this.expanded.GetHashCode() + 856482313 /*expanded*/;
				_res ^= this.nodes.GetHashCode() + -1600299167 /*nodes*/;
				// The flag contributes one of two fixed constants instead of a hash. The two
				// constants are bitwise complements of each other: ~2086941628 equals -2086941629.
				// Flipping the flag therefore flips every bit of its contribution.
				_res ^= ((this.isTreeEditable) ? 2086941628 : -2086941629) /*isTreeEditable*/;
				_res ^= this.selection.GetHashCode() + -952244676 /*selection*/;
				_res ^= this.menu.GetHashCode() + -605850961 /*menu*/;
				_res ^= this.dict.GetHashCode() + -606115578 /*dict*/;
				_res ^= this.actionsEnabled.GetHashCode() + 1254632660 /*actionsEnabled*/;
				// The string is hashed through StringImpl.hashCode, which keeps the hash
				// consistent with the StringImpl.equals comparison in eqUfsFilterPattern. An empty
				// pattern still contributes a term, because the per-field constant is added to its
				// hash.
				_res ^= global::com.ms.vjsharp.lang.StringImpl.hashCode(this.ufsFilterPattern) + 679593318 /*ufsFilterPattern*/;
				_res ^= this.ufsFilterConfig.GetHashCode() + -2000087380 /*ufsFilterConfig*/;
				// A combined result of exactly 0 is replaced by TYPE_HASH. Otherwise the cache
				// would look empty forever and the hash would be recomputed on every call. Any
				// nonzero result is stored unchanged.
				this.hash = (_res == 0) ? global::genrap.logic.intf.appliers.UFSCompState.TYPE_HASH : _res;
			}
			// This returns either the freshly stored value or the value cached by an earlier call
			// on the same instance.
			return this.hash;
		}

		/// <summary>
		/// The attributes declare CloneNotSupportedException as a possible thrown exception for
		/// this method and attach the given flags to it.
		/// </summary>
		[global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[global::com.ms.vjsharp.cor.JavaFlags(4227077)]
		public new virtual object MemberwiseClone() {
			// ObjectImpl.clone is called on this instance first, and its return value is
			// discarded. The copy handed back comes from the next line instead.
			global::com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
			// base.MemberwiseClone makes a shallow copy. It shares every field object with the
			// original and also copies the cached hash, which stays valid because the copied
			// fields are the same references.
			return base.MemberwiseClone();
		}
		
	}
}
