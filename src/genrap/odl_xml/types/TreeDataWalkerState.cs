/*
 * Defines five immutable value types on schema.runtime.datatypes.ImmObject: TreeDataWalkerState
 * bundles seven references, one of them an optional TreeDataWalkerState that forms a chain;
 * TreePosition groups an entity name, its TreeData and its Fathers; TreePositionNullOrError is a
 * three-way tagged union over a TreePosition, no value, or a DataErrorInfo; TreePositions is an
 * immutable list of TreePosition; UserdefRelDesc groups a name with a UserDefRel. Every set, add,
 * put, insert, remove and move builds and returns a new object and leaves the receiver unchanged.
 * The public factories and setters pass a non-null test to SchemaException.ensure before the
 * private constructors run. As a result, only the chained walker state and the value of the null
 * variant hold null. Equality is structural, field by field, and the record and union types
 * compute their hash once and cache it in a field where 0 means not yet computed.
 */
namespace genrap.odl_xml.types
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using ocean.common;
	
	
	/* --------------- Type  --------------- */
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TreeDataWalkerState : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for GetHashCode and also the value stored when the mixed hash comes out as 0, so
		/// the cache never holds its own not-computed marker.
		/// </summary>
		private const int TYPE_HASH = 253688915;
		/// <summary>
		/// Lazily filled cache of GetHashCode, 0 meaning not computed yet; it is the only field
		/// written after construction.
		/// </summary>
		private int hash;
		private readonly XmlEntityShortcuts shortcuts;
		private readonly XmlEntityPositions treePositions;
		private readonly genrap.odl.intf.types.erschema.EntitiesXMLMapping xmlMapping;
		private readonly genrap.odl.intf.types.erschema.ERSchema er;
		private readonly genrap.odl.intf.types.datatypes.TreeData tree;
		private readonly XmlEntityIndexesMap map;
		/// <summary>
		/// Optional state of this same type, so states can form a chain; eq, GetHashCode and
		/// ToString all recurse through it, so their cost grows with the length of that chain.
		/// </summary>
		private readonly TreeDataWalkerState treeDataWalker;
		
		/// <summary>
		/// Stores its arguments unchecked; every caller in this class runs the null checks first,
		/// and any new construction path must do the same because GetHashCode dereferences the six
		/// required fields directly.
		/// </summary>
		private TreeDataWalkerState(XmlEntityShortcuts shortcuts, XmlEntityPositions treePositions, genrap.odl.intf.types.erschema.EntitiesXMLMapping xmlMapping, genrap.odl.intf.types.erschema.ERSchema er, genrap.odl.intf.types.datatypes.TreeData tree, XmlEntityIndexesMap map, TreeDataWalkerState treeDataWalker)
		{
			hash = 0;
			this.shortcuts = shortcuts;
			this.treePositions = treePositions;
			this.xmlMapping = xmlMapping;
			this.er = er;
			this.tree = tree;
			this.map = map;
			this.treeDataWalker = treeDataWalker;
		}
		
		
		/// <summary>
		/// Six arguments are required and checked in parameter order; treeDataWalkerOrNull is the
		/// only one passed through without a check.
		/// </summary>
		public static TreeDataWalkerState create(XmlEntityShortcuts shortcuts, XmlEntityPositions treePositions, genrap.odl.intf.types.erschema.EntitiesXMLMapping xmlMapping, genrap.odl.intf.types.erschema.ERSchema er, genrap.odl.intf.types.datatypes.TreeData tree, XmlEntityIndexesMap map, TreeDataWalkerState treeDataWalkerOrNull)
		{
			// The flag is 1 only for a non-null argument, so ensure receives true exactly when
			// shortcuts is present; each argument below gets the same pattern with its own flag.
			int cond_temp_0;
			if (shortcuts == null)
                cond_temp_0 = 0;
            else
                cond_temp_0 = 1;
			schema.runtime.err.SchemaException.ensure(cond_temp_0 != 0);
			int cond_temp_1;
			if (treePositions == null)
                cond_temp_1 = 0;
            else
                cond_temp_1 = 1;
			schema.runtime.err.SchemaException.ensure(cond_temp_1 != 0);
			int cond_temp_2;
			if (xmlMapping == null)
                cond_temp_2 = 0;
            else
                cond_temp_2 = 1;
			schema.runtime.err.SchemaException.ensure(cond_temp_2 != 0);
			int cond_temp_3;
			if (er == null)
                cond_temp_3 = 0;
            else
                cond_temp_3 = 1;
			schema.runtime.err.SchemaException.ensure(cond_temp_3 != 0);
			int cond_temp_4;
			if (tree == null)
                cond_temp_4 = 0;
            else
                cond_temp_4 = 1;
			schema.runtime.err.SchemaException.ensure(cond_temp_4 != 0);
			int cond_temp_5;
			if (map == null)
                cond_temp_5 = 0;
            else
                cond_temp_5 = 1;
			schema.runtime.err.SchemaException.ensure(cond_temp_5 != 0);
			// The new state starts with hash 0, so its hash code is computed on first request.
			return new TreeDataWalkerState(shortcuts, treePositions, xmlMapping, er, tree, map, treeDataWalkerOrNull);
		}
		
		
		/* ↓↓↓↓↓↓↓ ACCESORS ↓↓↓↓↓↓↓ */
		
		public virtual XmlEntityShortcuts getShortcuts()
		{
			return shortcuts;
		}
		
		public virtual XmlEntityPositions getTreePositions()
		{
			return treePositions;
		}
		
		public virtual genrap.odl.intf.types.erschema.EntitiesXMLMapping getXmlMapping()
		{
			return xmlMapping;
		}
		
		public virtual genrap.odl.intf.types.erschema.ERSchema getEr()
		{
			return er;
		}
		
		public virtual genrap.odl.intf.types.datatypes.TreeData getTree()
		{
			return tree;
		}

        public virtual XmlEntityIndexesMap getMap()
		{
			return map;
		}
		
		/// <summary>
		/// Unlike the other accessors this can return null, since this field is the only one stored
		/// without a null check.
		/// </summary>
		public virtual TreeDataWalkerState tryGetTreeDataWalker()
		{
			return treeDataWalker;
		}
		
		/* ↑↑↑↑↑↑↑ ACCESORS ↑↑↑↑↑↑↑ */
		
		
		
		/* ↓↓↓↓↓↓↓ FUNCTIONAL UPDATE ↓↓↓↓↓↓↓ */
		
		public virtual TreeDataWalkerState setShortcuts(XmlEntityShortcuts shortcuts)
		{
			// Functional update: the new shortcuts must be non-null as in create, and the result
			// is a fresh object sharing the other six references with this one, which stays as it
			// was.
			int cond_temp_6;
			if (shortcuts == null)
                cond_temp_6 = 0;
            else
                cond_temp_6 = 1;
			schema.runtime.err.SchemaException.ensure(cond_temp_6 != 0);
			return new TreeDataWalkerState(shortcuts, treePositions, xmlMapping, er, tree, map, treeDataWalker);
		}
		
		public virtual TreeDataWalkerState setTreePositions(XmlEntityPositions treePositions)
		{
			// Returns a copy differing only in treePositions; callers must keep the return value,
			// since the call by itself changes nothing.
			int cond_temp_7;
			if (treePositions == null)
                cond_temp_7 = 0;
            else
                cond_temp_7 = 1;
			schema.runtime.err.SchemaException.ensure(cond_temp_7 != 0);
			return new TreeDataWalkerState(shortcuts, treePositions, xmlMapping, er, tree, map, treeDataWalker);
		}
		
		public virtual TreeDataWalkerState setXmlMapping(genrap.odl.intf.types.erschema.EntitiesXMLMapping xmlMapping)
		{
			// Same rule as the other setters: non-null xmlMapping, new object, receiver untouched.
			int cond_temp_8;
			if (xmlMapping == null)
                cond_temp_8 = 0;
            else
                cond_temp_8 = 1;
			schema.runtime.err.SchemaException.ensure(cond_temp_8 != 0);
			return new TreeDataWalkerState(shortcuts, treePositions, xmlMapping, er, tree, map, treeDataWalker);
		}
		
		public virtual TreeDataWalkerState setEr(genrap.odl.intf.types.erschema.ERSchema er)
		{
			// Non-null er required; all other references are carried over to the copy unchanged.
			int cond_temp_9;
			if (er == null)
                cond_temp_9 = 0;
            else
                cond_temp_9 = 1;
			schema.runtime.err.SchemaException.ensure(cond_temp_9 != 0);
			return new TreeDataWalkerState(shortcuts, treePositions, xmlMapping, er, tree, map, treeDataWalker);
		}
		
		public virtual TreeDataWalkerState setTree(genrap.odl.intf.types.datatypes.TreeData tree)
		{
			// Non-null tree required; the copy gets hash 0 and recomputes its own hash when asked.
			int cond_temp_10;
			if (tree == null)
                cond_temp_10 = 0;
            else
                cond_temp_10 = 1;
			schema.runtime.err.SchemaException.ensure(cond_temp_10 != 0);
			return new TreeDataWalkerState(shortcuts, treePositions, xmlMapping, er, tree, map, treeDataWalker);
		}

        public virtual TreeDataWalkerState setMap(XmlEntityIndexesMap map)
		{
			// Non-null map required; returns a new state, this one is unchanged.
			int cond_temp_11;
			if (map == null)
                cond_temp_11 = 0;
            else
                cond_temp_11 = 1;
			schema.runtime.err.SchemaException.ensure(cond_temp_11 != 0);
			return new TreeDataWalkerState(shortcuts, treePositions, xmlMapping, er, tree, map, treeDataWalker);
		}
		
		public virtual TreeDataWalkerState setTreeDataWalker(TreeDataWalkerState treeDataWalkerOrNull)
		{
			// The only setter without a check: passing null gives a copy with no chained state.
			return new TreeDataWalkerState(shortcuts, treePositions, xmlMapping, er, tree, map, treeDataWalkerOrNull);
		}
		
		
		/* ↑↑↑↑↑↑↑ FUNCTIONAL UPDATE ↑↑↑↑↑↑↑ */
		
		
		/* ↓↓↓↓↓↓↓ EQUALS ↓↓↓↓↓↓↓ */
		
		public  override bool Equals(System.Object obj)
		{
			// The is test fails for null and for other types, so Equals(null) is false without
			// reaching eq; otherwise the typed eq decides.
			int cond_temp_12;
			if (!(obj is TreeDataWalkerState) || !eq((TreeDataWalkerState) obj))
                cond_temp_12 = 0;
            else
                cond_temp_12 = 1;
			return cond_temp_12 != 0;
		}
		
		public virtual bool eq(TreeDataWalkerState obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Same instance short-circuits to true without comparing fields.
			if (ReferenceEquals(this, obj))
			{
				return true;
			}
			
			int cond_temp_13;
			// Compares fields in declaration order with short-circuit ||, so the first differing
			// field ends the comparison; the last step, eqTreeDataWalker, calls eq on the chained
			// states and thereby compares the whole chain recursively.
			if (!eqShortcuts(this, obj) || !eqTreePositions(this, obj) || !eqXmlMapping(this, obj) || !eqEr(this, obj) || !eqTree(this, obj) || !eqMap(this, obj) || !eqTreeDataWalker(this, obj))
                cond_temp_13 = 0;
            else
                cond_temp_13 = 1;
			
			return cond_temp_13 != 0;
		}
		
		/// <summary>
		/// Null-tolerant comparison: two nulls are equal, exactly one null is unequal, otherwise
		/// the field type's own eq decides. For objects built through create and the setters, the
		/// null branches of this and the next five helpers are never taken.
		/// </summary>
		private static bool eqShortcuts(TreeDataWalkerState o1, TreeDataWalkerState o2)
		{
			XmlEntityShortcuts v1 = o1.getShortcuts();
			XmlEntityShortcuts v2 = o2.getShortcuts();
			int cond_temp_14;
			if (v1 == null)
			{
				if (v2 != null)
                    cond_temp_14 = 0;
                else
                    cond_temp_14 = 1;
			}
			else
				if (v2 == null || !v1.eq(v2))
                    cond_temp_14 = 0;
                else
                    cond_temp_14 = 1;
			return cond_temp_14 != 0;
		}
		
		/// <summary>
		/// Same pattern as eqShortcuts, with XmlEntityPositions.eq deciding for two non-null
		/// values.
		/// </summary>
		private static bool eqTreePositions(TreeDataWalkerState o1, TreeDataWalkerState o2)
		{
			XmlEntityPositions v1 = o1.getTreePositions();
			XmlEntityPositions v2 = o2.getTreePositions();
			int cond_temp_15;
			if (v1 == null)
			{
				if (v2 != null)
                    cond_temp_15 = 0;
                else
                    cond_temp_15 = 1;
			}
			else
				if (v2 == null || !v1.eq(v2))
                    cond_temp_15 = 0;
                else
                    cond_temp_15 = 1;
			return cond_temp_15 != 0;
		}
		
		private static bool eqXmlMapping(TreeDataWalkerState o1, TreeDataWalkerState o2)
		{
			genrap.odl.intf.types.erschema.EntitiesXMLMapping v1 = o1.getXmlMapping();
			genrap.odl.intf.types.erschema.EntitiesXMLMapping v2 = o2.getXmlMapping();
			int cond_temp_16;
			if (v1 == null)
			{
				if (v2 != null)
                    cond_temp_16 = 0;
                else
                    cond_temp_16 = 1;
			}
			else
				if (v2 == null || !v1.eq(v2))
                    cond_temp_16 = 0;
                else
                    cond_temp_16 = 1;
			return cond_temp_16 != 0;
		}
		
		private static bool eqEr(TreeDataWalkerState o1, TreeDataWalkerState o2)
		{
			genrap.odl.intf.types.erschema.ERSchema v1 = o1.getEr();
			genrap.odl.intf.types.erschema.ERSchema v2 = o2.getEr();
			int cond_temp_17;
			if (v1 == null)
			{
				if (v2 != null)
                    cond_temp_17 = 0;
                else
                    cond_temp_17 = 1;
			}
			else
				if (v2 == null || !v1.eq(v2))
                    cond_temp_17 = 0;
                else
                    cond_temp_17 = 1;
			return cond_temp_17 != 0;
		}
		
		/// <summary>
		/// TreeData values are compared with their own eq, the same test TreePosition uses for its
		/// tree field.
		/// </summary>
		private static bool eqTree(TreeDataWalkerState o1, TreeDataWalkerState o2)
		{
			genrap.odl.intf.types.datatypes.TreeData v1 = o1.getTree();
			genrap.odl.intf.types.datatypes.TreeData v2 = o2.getTree();
			int cond_temp_18;
			if (v1 == null)
			{
				if (v2 != null)
                    cond_temp_18 = 0;
                else
                    cond_temp_18 = 1;
			}
			else
				if (v2 == null || !v1.eq(v2))
                    cond_temp_18 = 0;
                else
                    cond_temp_18 = 1;
			return cond_temp_18 != 0;
		}

        private static bool eqMap(TreeDataWalkerState o1, TreeDataWalkerState o2)
		{
			XmlEntityIndexesMap v1 = o1.getMap();
			XmlEntityIndexesMap v2 = o2.getMap();
			int cond_temp_19;
			if (v1 == null)
			{
				if (v2 != null)
                    cond_temp_19 = 0;
                else
                    cond_temp_19 = 1;
			}
			else
				if (v2 == null || !v1.eq(v2))
                    cond_temp_19 = 0;
                else
                    cond_temp_19 = 1;
			return cond_temp_19 != 0;
		}
		
		/// <summary>
		/// Here the null branches do matter: two states without a chained walker are equal, a state
		/// with one never equals a state without, and with both present eq recurses one level down.
		/// </summary>
		private static bool eqTreeDataWalker(TreeDataWalkerState o1, TreeDataWalkerState o2)
		{
			TreeDataWalkerState v1 = o1.tryGetTreeDataWalker();
			TreeDataWalkerState v2 = o2.tryGetTreeDataWalker();
			int cond_temp_20;
			if (v1 == null)
			{
				if (v2 != null)
                    cond_temp_20 = 0;
                else
                    cond_temp_20 = 1;
			}
			else
				if (v2 == null || !v1.eq(v2))
                    cond_temp_20 = 0;
                else
                    cond_temp_20 = 1;
			return cond_temp_20 != 0;
		}
		
		/* ↑↑↑↑↑↑↑ EQUALS ↑↑↑↑↑↑↑ */
		
		/* ↓↓↓↓↓↓↓ TO STRING ↓↓↓↓↓↓↓ */
		
		public  override System.String ToString()
		{
			// Builds {shortcuts=..., treePositions=..., xmlMapping=..., er=..., tree=..., map=...,
			// treeDataWalker=...} with each value rendered by StringBuffer.append(Object); a
			// chained state prints its own braces nested inside, and an absent one prints as null.
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("shortcuts=");
			sb.append(getShortcuts());
			sb.append(", ");
			sb.append("treePositions=");
			sb.append(getTreePositions());
			sb.append(", ");
			sb.append("xmlMapping=");
			sb.append(getXmlMapping());
			sb.append(", ");
			sb.append("er=");
			sb.append(getEr());
			sb.append(", ");
			sb.append("tree=");
			sb.append(getTree());
			sb.append(", ");
			sb.append("map=");
			sb.append(getMap());
			sb.append(", ");
			sb.append("treeDataWalker=");
			sb.append(tryGetTreeDataWalker());
			sb.append("}");
			return sb.ToString();
		}
		
		/* ↑↑↑↑↑↑↑ TO STRING ↑↑↑↑↑↑↑ */
		
		/* ↓↓↓↓↓↓↓ HASH CODE ↓↓↓↓↓↓↓ */
		
		public  override int GetHashCode()
		{
			// 0 doubles as not computed, so the first call mixes the fields and later calls return
			// the cached value.
			if (hash == 0)
			{
				// Each field's hash plus a fixed per-field constant is XORed into the seed;
				// because the constants differ, two fields with equal hashes do not cancel each
				// other out under XOR.
				int h = TYPE_HASH;
				// Dereferences without a null check, relying on create and the setters having
				// rejected null for the six required fields.
				h ^= shortcuts.GetHashCode() + -1263853155;
				h ^= treePositions.GetHashCode() + -868415716;
				h ^= xmlMapping.GetHashCode() + -1898116601;
				h ^= er.GetHashCode() + -1345880579;
				h ^= tree.GetHashCode() + -605630226;
				h ^= map.GetHashCode() + 1227382284;
				// An absent chained state contributes just the constant; a present one has its
				// hash computed recursively, and that state caches its own hash too.
				h ^= (treeDataWalker != null?treeDataWalker.GetHashCode() + -1158340594:-1158340594);
				// If the XOR happens to be 0 the seed is stored instead, so a computed hash is
				// never 0 and is never recomputed.
				hash = (h != 0)?h:TYPE_HASH;
			}
			return hash;
		}
		
		/* ↑↑↑↑↑↑↑ HASH CODE ↑↑↑↑↑↑↑ */
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		new public virtual System.Object MemberwiseClone()
		{
			// The copy comes from base.MemberwiseClone, a shallow copy, so it shares every
			// referenced field object and carries over the cached hash, which still matches
			// because the fields are the same.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}


namespace genrap.odl_xml.types
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using ocean.common;
	
	
	/// <summary> <pre>
	/// type odl_xml.TreePosition(TreePosition)
	/// 
	/// -- Entity name
	/// String entity 
	/// 
	/// -- TreeData na poziomie TreePosition
	/// TreeData tree 
	/// 
	/// -- Wszyscy przodkowie
	/// Fathers fathers
	/// </pre> </summary>
	
	
	/* --------------- Type  --------------- */
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TreePosition : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed and zero replacement for this type's hash, used as in TreeDataWalkerState.
		/// </summary>
		private const int TYPE_HASH = -460830969;
		private int hash;
		/// <summary>
		/// Compared with StringImpl.equals, so two positions match on equal entity text, not on the
		/// same string instance.
		/// </summary>
		private readonly System.String entity;
		private readonly genrap.odl.intf.types.datatypes.TreeData tree;
		private readonly Fathers fathers;
		
		/// <summary>
		/// Stores the arguments unchecked; create and the setters perform the null checks before
		/// calling it.
		/// </summary>
		private TreePosition(System.String entity, genrap.odl.intf.types.datatypes.TreeData tree, Fathers fathers)
		{
			hash = 0;
			this.entity = entity;
			this.tree = tree;
			this.fathers = fathers;
		}
		
		
		/// <summary>
		/// All three arguments are required; each is tested in the order entity, tree, fathers
		/// before the object is built.
		/// </summary>
		public static TreePosition create(System.String entity, genrap.odl.intf.types.datatypes.TreeData tree, Fathers fathers)
		{
			int cond_temp_0;
			if (entity == null)
                cond_temp_0 = 0;
            else
                cond_temp_0 = 1;
			schema.runtime.err.SchemaException.ensure(cond_temp_0 != 0);
			int cond_temp_1;
			if (tree == null)
                cond_temp_1 = 0;
            else
                cond_temp_1 = 1;
			schema.runtime.err.SchemaException.ensure(cond_temp_1 != 0);
			int cond_temp_2;
			if (fathers == null)
                cond_temp_2 = 0;
            else
                cond_temp_2 = 1;
			schema.runtime.err.SchemaException.ensure(cond_temp_2 != 0);
			return new TreePosition(entity, tree, fathers);
		}
		
		
		/* ↓↓↓↓↓↓↓ ACCESORS ↓↓↓↓↓↓↓ */
		
		/// <summary> Entity name</summary>
		
		public virtual System.String getEntity()
		{
			return entity;
		}
		
		/// <summary> TreeData na poziomie TreePosition</summary>
		
		public virtual genrap.odl.intf.types.datatypes.TreeData getTree()
		{
			return tree;
		}
		
		/// <summary> Wszyscy przodkowie</summary>
		
		public virtual Fathers getFathers()
		{
			return fathers;
		}
		
		/* ↑↑↑↑↑↑↑ ACCESORS ↑↑↑↑↑↑↑ */
		
		
		
		/* ↓↓↓↓↓↓↓ FUNCTIONAL UPDATE ↓↓↓↓↓↓↓ */
		
		public virtual TreePosition setEntity(System.String entity)
		{
			// Returns a copy with the new entity; tree and fathers are shared by reference with
			// this instance.
			int cond_temp_3;
			if (entity == null)
                cond_temp_3 = 0;
            else
                cond_temp_3 = 1;
			schema.runtime.err.SchemaException.ensure(cond_temp_3 != 0);
			return new TreePosition(entity, tree, fathers);
		}
		
		public virtual TreePosition setTree(genrap.odl.intf.types.datatypes.TreeData tree)
		{
			// Copy with a new non-null tree; entity and fathers are kept.
			int cond_temp_4;
			if (tree == null)
                cond_temp_4 = 0;
            else
                cond_temp_4 = 1;
			schema.runtime.err.SchemaException.ensure(cond_temp_4 != 0);
			return new TreePosition(entity, tree, fathers);
		}
		
		public virtual TreePosition setFathers(Fathers fathers)
		{
			// Copy with a new non-null fathers; entity and tree are kept.
			int cond_temp_5;
			if (fathers == null)
                cond_temp_5 = 0;
            else
                cond_temp_5 = 1;
			schema.runtime.err.SchemaException.ensure(cond_temp_5 != 0);
			return new TreePosition(entity, tree, fathers);
		}
		
		
		/* ↑↑↑↑↑↑↑ FUNCTIONAL UPDATE ↑↑↑↑↑↑↑ */
		
		
		/* ↓↓↓↓↓↓↓ EQUALS ↓↓↓↓↓↓↓ */
		
		public  override bool Equals(System.Object obj)
		{
			int cond_temp_6;
			// Null or a different type yields false before eq runs, so eq only ever sees a
			// TreePosition here.
			if (!(obj is TreePosition) || !eq((TreePosition) obj))
                cond_temp_6 = 0;
            else
                cond_temp_6 = 1;
			return cond_temp_6 != 0;
		}
		
		public virtual bool eq(TreePosition obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (ReferenceEquals(this, obj))
			{
				return true;
			}
			
			int cond_temp_7;
			// Entity is compared first, so positions on different entities differ after a string
			// comparison, before TreeData or Fathers are examined.
			if (!eqEntity(this, obj) || !eqTree(this, obj) || !eqFathers(this, obj))
                cond_temp_7 = 0;
            else
                cond_temp_7 = 1;
			
			return cond_temp_7 != 0;
		}
		
		/// <summary>
		/// Strings compare with StringImpl.equals, the Java value equality, rather than by
		/// reference.
		/// </summary>
		private static bool eqEntity(TreePosition o1, TreePosition o2)
		{
			System.String v1 = o1.getEntity();
			System.String v2 = o2.getEntity();
			int cond_temp_8;
			if (v1 == null)
			{
				if (v2 != null)
                    cond_temp_8 = 0;
                else
                    cond_temp_8 = 1;
			}
			else
				if (v2 == null || !com.ms.vjsharp.lang.StringImpl.equals(v1, v2))
                    cond_temp_8 = 0;
                else
                    cond_temp_8 = 1;
			return cond_temp_8 != 0;
		}
		
		private static bool eqTree(TreePosition o1, TreePosition o2)
		{
			genrap.odl.intf.types.datatypes.TreeData v1 = o1.getTree();
			genrap.odl.intf.types.datatypes.TreeData v2 = o2.getTree();
			int cond_temp_9;
			if (v1 == null)
			{
				if (v2 != null)
                    cond_temp_9 = 0;
                else
                    cond_temp_9 = 1;
			}
			else
				if (v2 == null || !v1.eq(v2))
                    cond_temp_9 = 0;
                else
                    cond_temp_9 = 1;
			return cond_temp_9 != 0;
		}
		
		/// <summary>
		/// Fathers values are compared with Fathers.eq; for objects built by create this field is
		/// never null.
		/// </summary>
		private static bool eqFathers(TreePosition o1, TreePosition o2)
		{
			Fathers v1 = o1.getFathers();
			Fathers v2 = o2.getFathers();
			int cond_temp_10;
			if (v1 == null)
			{
				if (v2 != null)
                    cond_temp_10 = 0;
                else
                    cond_temp_10 = 1;
			}
			else
				if (v2 == null || !v1.eq(v2))
                    cond_temp_10 = 0;
                else
                    cond_temp_10 = 1;
			return cond_temp_10 != 0;
		}
		
		/* ↑↑↑↑↑↑↑ EQUALS ↑↑↑↑↑↑↑ */
		
		/* ↓↓↓↓↓↓↓ TO STRING ↓↓↓↓↓↓↓ */
		
		public  override System.String ToString()
		{
			// Renders as {entity=..., tree=..., fathers=...}, with each nested value using its own
			// ToString.
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("entity=");
			sb.append(getEntity());
			sb.append(", ");
			sb.append("tree=");
			sb.append(getTree());
			sb.append(", ");
			sb.append("fathers=");
			sb.append(getFathers());
			sb.append("}");
			return sb.ToString();
		}
		
		/* ↑↑↑↑↑↑↑ TO STRING ↑↑↑↑↑↑↑ */
		
		/* ↓↓↓↓↓↓↓ HASH CODE ↓↓↓↓↓↓↓ */
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// The entity is hashed with StringImpl.hashCode, so equal strings give equal
				// hashes, which keeps GetHashCode consistent with eqEntity.
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(entity) + 1672228147;
				// The tree field is mixed with the same added constant as TreeDataWalkerState's
				// tree field, but under this type's different seed.
				h ^= tree.GetHashCode() + -605630226;
				h ^= fathers.GetHashCode() + 814745415;
				// A zero result is replaced by TYPE_HASH so the cache marker 0 is never stored.
				hash = (h != 0)?h:TYPE_HASH;
			}
			return hash;
		}
		
		/* ↑↑↑↑↑↑↑ HASH CODE ↑↑↑↑↑↑↑ */
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		new public virtual System.Object MemberwiseClone()
		{
			// Shallow copy: entity, tree and fathers are shared with the original, and the cached
			// hash is carried over.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}


namespace genrap.odl_xml.types
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using ocean.common;
	
	
	/// <pre>
	/// type odl_xml.TreePositionNullOrError(TreePositionNullOrError)
	/// Sealed hierarchy. One of: pos(TreePosition) | null | error(DataErrorInfo)
	/// 
	/// variant pos(TreePosition value)
	/// variant null()
	/// variant error(DataErrorInfo value)
	/// </pre>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TreePositionNullOrError : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Mixed into the hash only for the null variant, which has no value, and also used when
		/// the result would be 0.
		/// </summary>
		private const int TYPE_HASH = 1843686615;
		private int hash;
		/// <summary>
		/// Single shared instance for the null variant; createNull always returns it, so every null
		/// result is the same object and eq answers for two of them at its reference check.
		/// </summary>
		private static readonly TreePositionNullOrError CONST_NULL = new TreePositionNullOrError(1);
		/// <summary>
		/// Variant tag: 0 is pos, 1 is null, 2 is error. Only the factories set it, and only to
		/// these three values.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Holds a TreePosition for tag 0, a DataErrorInfo for tag 2 and null for tag 1; asPos and
		/// asError cast it back after checking the tag.
		/// </summary>
		private readonly System.Object value;
		
		/// <summary>
		/// Used only for the value-less null variant, so value is left null here.
		/// </summary>
		private TreePositionNullOrError(int variant)
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}
		
		/// <summary>
		/// Used for the variants that carry a value; a null value fails the ensure test, so
		/// createPos(null) and createError(null) cannot yield a pos or error without a value.
		/// </summary>
		private TreePositionNullOrError(int variant, System.Object value)
		{
			hash = 0;
			int cond_temp_0;
			if (value == null)
                cond_temp_0 = 0;
            else
                cond_temp_0 = 1;
			schema.runtime.err.SchemaException.ensure(cond_temp_0 != 0);
			this.variant = variant;
			this.value = value;
		}
		
		public static TreePositionNullOrError createPos(TreePosition value)
		{
			// Tag 0 marks a position; the value is stored as Object and recovered by asPos.
			return new TreePositionNullOrError(0, value);
		}
		
		public static TreePositionNullOrError createNull()
		{
			return CONST_NULL;
		}
		
		public static TreePositionNullOrError createError(genrap.odl.intf.types.datatypes.DataErrorInfo value)
		{
			// Tag 2 marks an error; the value is recovered by asError.
			return new TreePositionNullOrError(2, value);
		}
		
		
		/* ↓↓↓↓↓↓↓ META CONSTRUCTORS ↓↓↓↓↓↓↓ */
		
		public static TreePositionNullOrError mkPos(System.String entity, genrap.odl.intf.types.datatypes.TreeData tree, Fathers fathers)
		{
			// TreePosition.create checks entity, tree and fathers for null first, then the result
			// is wrapped as tag 0.
			return createPos(TreePosition.create(entity, tree, fathers));
		}
		
		/* ↑↑↑↑↑↑↑ META CONSTRUCTORS ↑↑↑↑↑↑↑ */
		
		
		/* ↓↓↓↓↓↓↓ FUNCTIONALS ↓↓↓↓↓↓↓ */
		
		public virtual bool isPos()
		{
			// True only for tag 0.
			int cond_temp_1;
			if (variant != 0)
                cond_temp_1 = 0;
            else
                cond_temp_1 = 1;
			return cond_temp_1 != 0;
		}
		
		public virtual TreePosition asPos()
		{
			// On a null or error variant ensure receives false before the cast, rather than a
			// wrong-typed value being returned.
			schema.runtime.err.SchemaException.ensure(isPos());
			return (TreePosition) value;
		}
		
		public virtual bool isNull()
		{
			// True only for tag 1, which the shared CONST_NULL carries.
			return ((variant == 1?1:0) != 0);
		}
		
		public virtual bool isError()
		{
			return ((variant == 2?1:0) != 0);
		}
		
        public virtual genrap.odl.intf.types.datatypes.DataErrorInfo asError()
		{
			// On a pos or null variant ensure receives false before the cast to DataErrorInfo.
			schema.runtime.err.SchemaException.ensure(isError());
            return (genrap.odl.intf.types.datatypes.DataErrorInfo)value;
		}
		
		public virtual void  match()
		{
			if (isPos())
			{
			}
			else
			{
				if (isNull())
				{
				}
				else
				{
					if (isError())
					{
					}
					else
					{
						// Reached only for a tag other than 0, 1 or 2, which the public factories
						// never create.
						throw ocean.common.Err.errM(this);
					}
				}
			}
		}

        public virtual void matchUnpack()
		{
			if (isPos())
			{
				asPos();
			}
			else
			{
				if (isNull())
				{
				}
				else
				{
					if (isError())
					{
						asError();
					}
					else
					{
						// As in match, only a tag outside 0 to 2 gets here.
						throw ocean.common.Err.errM(this);
					}
				}
			}
		}
		
		/* ↑↑↑↑↑↑↑ FUNCTIONALS ↑↑↑↑↑↑↑ */
		
		
		/* ↓↓↓↓↓↓↓ TO STRING ↓↓↓↓↓↓↓ */
		
		public  override System.String ToString()
		{
			if (isPos())
            {
                // pos renders as pos(...) with the TreePosition text, such as {entity=..., ...},
                // inside.
                return new java.lang.StringBuffer("pos(").append(asPos()).append(")").ToString();
            }
			else
				if (isNull())
                {
                    // The null variant prints the bare word null.
                    return "null";
                }
				else
					if (isError())
                    {
                        // error renders as error(...) with the DataErrorInfo text inside.
                        return new java.lang.StringBuffer("error(").append(asError()).append(")").ToString();
                    }
					else
                    {
                        // Unreachable through the factories, which set only tags 0 to 2.
                        throw schema.runtime.err.SchemaException.err();
                    }
		}
		
		
		/* ↑↑↑↑↑↑↑ TO STRING ↑↑↑↑↑↑↑ */
		
		/* ↓↓↓↓↓↓↓ EQUALS ↓↓↓↓↓↓↓ */
		
		public virtual bool eq(TreePositionNullOrError obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (ReferenceEquals(this, obj))
			{
				return true;
			}
			
			// Different tags are never equal, whatever the values hold.
			if (variant == obj.variant)
			{
				int cond_temp_2;
				// Two null variants are equal through the both-null branch; for pos, Equals is
				// TreePosition.Equals, which forwards to its typed eq, and for error it is
				// DataErrorInfo's Equals.
				if (value == null)
				{
					if (obj.value != null)
                        cond_temp_2 = 0;
                    else
                        cond_temp_2 = 1;
				}
				else
					if (obj.value == null || !value.Equals(obj.value))
                        cond_temp_2 = 0;
                    else
                        cond_temp_2 = 1;
				
				if (cond_temp_2 != 0)
				{
					return true;
				}
			}
			return false;
		}
		
		public  override bool Equals(System.Object obj)
		{
			int cond_temp_3;
			// Null or a different type yields false; otherwise the tag-and-value comparison in eq
			// decides.
			if (!(obj is TreePositionNullOrError) || !eq((TreePositionNullOrError) obj))
                cond_temp_3 = 0;
            else
                cond_temp_3 = 1;
			return cond_temp_3 != 0;
		}
		
		/* ↑↑↑↑↑↑↑ EQUALS ↑↑↑↑↑↑↑ */
		
		/* ↓↓↓↓↓↓↓ HASH CODE ↓↓↓↓↓↓↓ */

        public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// Tag-dependent start: tag 0 gives 0*(-79)+1601 = 1601, tag 1 gives 1*(-78)+1601 =
				// 1523, tag 2 gives 2*(-77)+1601 = 1447, so the same value under different tags
				// starts from different bases.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					int it = h;
					System.Object v = value;
					// Strings would hash with StringImpl.hashCode and anything else with
					// ObjectImpl.hashCode; TreePosition and DataErrorInfo values take the second
					// branch.
					h = it ^ (!(v is System.String)?com.ms.vjsharp.lang.ObjectImpl.hashCode(v):com.ms.vjsharp.lang.StringImpl.hashCode((System.String) v));
				}
				else
				{
					// Only the null variant gets here, giving 1523 ^ TYPE_HASH, computed once and
					// cached on the shared CONST_NULL.
					h ^= TYPE_HASH;
				}
				// A zero result is replaced by TYPE_HASH so the 0 cache marker is never stored.
				hash = (h != 0)?h:TYPE_HASH;
			}
			return hash;
		}
		
		/* ↑↑↑↑↑↑↑ HASH CODE ↑↑↑↑↑↑↑ */
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		new public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}


namespace genrap.odl_xml.types
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using ocean.common;
	
	
	/// <summary>
	/// Immutable list of TreePosition backed by an ObjectArray; each change returns a new
	/// TreePositions wrapping the array that the ObjectArray operation returns, and add, put and
	/// insert keep null elements out.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TreePositions : schema.runtime.datatypes.ImmObject
	{
		
		/// <summary>
		/// Shared empty list; it and any list from the public constructor wrap the same
		/// ObjectArray.ZERO.
		/// </summary>
		public static readonly TreePositions EMPTY = new TreePositions();
		
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private TreePositions(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public TreePositions() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// Equality is delegated to the wrapped ObjectArray; Equals reaches this only with a
		/// non-null TreePositions, since its is test fails for null.
		/// </summary>
		public virtual bool eq(TreePositions obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public  override bool Equals(System.Object obj)
		{
			int cond_temp_0;
			if (!(obj is TreePositions) || !eq((TreePositions) obj))
                cond_temp_0 = 0;
            else
                cond_temp_0 = 1;
			return cond_temp_0 != 0;
		}
		
		public virtual int size()
		{
			// Element count as reported by the wrapped array.
			return arr.size();
		}
		
		public virtual TreePositions add(TreePosition elem)
		{
			// A null element fails the ensure test before anything is appended.
			int cond_temp_1;
			if (elem == null)
                cond_temp_1 = 0;
            else
                cond_temp_1 = 1;
			schema.runtime.err.SchemaException.ensure(cond_temp_1 != 0);
			return new TreePositions(arr.add(elem));
		}
		
		public virtual TreePositions put(int i, TreePosition elem)
		{
			// Replacement at index i also rejects null; how the index is checked is up to
			// ObjectArray.put.
			int cond_temp_2;
			if (elem == null)
                cond_temp_2 = 0;
            else
                cond_temp_2 = 1;
			schema.runtime.err.SchemaException.ensure(cond_temp_2 != 0);
			return new TreePositions(arr.put(i, elem));
		}
		
		public virtual TreePositions insert(int pos, TreePosition elem)
		{
			// Insertion at pos rejects null elements; index handling belongs to
			// ObjectArray.insert.
			int cond_temp_3;
			if (elem == null)
                cond_temp_3 = 0;
            else
                cond_temp_3 = 1;
			schema.runtime.err.SchemaException.ensure(cond_temp_3 != 0);
			return new TreePositions(arr.insert(pos, elem));
		}
		
		public virtual TreePositions remove(int index)
		{
			// No element check is needed for removal; the index handling is ObjectArray.remove's.
			return new TreePositions(arr.remove(index));
		}
		
		public virtual TreePositions move(int oldpos, int newpos)
		{
            // Reordering only moves existing elements, so no null check is needed.
            return new TreePositions(arr.move(oldpos, newpos));
		}
		
		public virtual TreePositions concat(TreePositions obj)
		{
			// Appends obj's elements one at a time through add, so each passes add's null check
			// and each step builds an intermediate list. A list of 2 concatenated with a list of 3
			// makes 3 add calls and returns 5 elements, this list's first; with an empty obj this
			// same instance is returned.
			TreePositions result = this;
			for (int i = 0; i < obj.size(); i++)
				result = result.add(obj.get(i));
			return result;
		}
		
		public virtual TreePosition get(int ix)
		{
			// The cast holds because only TreePosition values enter through add, put and insert.
			return (TreePosition) arr.get(ix);
		}
		
		public virtual int find(TreePosition elem)
		{
			// The returned index, and the result when elem is absent, come from ObjectArray.find.
			return arr.find(elem);
		}
		
		public  override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			// Writes [a, b, c]: the separator follows every element except the last, and an empty
			// list gives [].
			for (int i = 0; i < size(); i++)
			{
				
				sb.append(get(i));
				
				if (i < (size() - 1))
				{
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			// Consistent with eq, since both are taken from the wrapped ObjectArray; nothing is
			// cached here.
			return arr.GetHashCode();
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		new public virtual System.Object MemberwiseClone()
		{
			// Shallow copy that shares the wrapped ObjectArray with the original.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}


namespace genrap.odl_xml.types
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using ocean.common;
	
	
	/// <summary> <pre>
	/// type odl_xml.UserdefRelDesc(UserdefRelDesc)
	/// 
	/// -- Nazwa relacji (name jest w xsd, sztucznie generowne. Sa to dwie nazwy dla
	/// -- dwojga dzieci. W xsdu nie ma tego wprowadzanego, ale wyciagane jest to z mapowania (byc moze z er.
	/// -- ale obecnie z annotations pochodzacych z adnotacji xsd i schematow)).
	/// String name 
	/// 
	/// -- Nazwa relacji w er.
	/// UserDefRel rel 
	/// </pre> </summary>
	
	
	/* --------------- Type  --------------- */
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UserdefRelDesc : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed and zero replacement for this type's hash.
		/// </summary>
		private const int TYPE_HASH = 1845518640;
		private int hash;
		private readonly System.String name;
		private readonly genrap.odl.intf.types.expr.UserDefRel rel;
		
		/// <summary>
		/// Stores the arguments unchecked; create and the setters test them for null first.
		/// </summary>
		private UserdefRelDesc(System.String name, genrap.odl.intf.types.expr.UserDefRel rel)
		{
			hash = 0;
			this.name = name;
			this.rel = rel;
		}
		
		
		/// <summary>
		/// Both name and rel are required, checked in that order before construction.
		/// </summary>
		public static UserdefRelDesc create(System.String name, genrap.odl.intf.types.expr.UserDefRel rel)
		{
			int cond_temp_0;
			if (name == null)
                cond_temp_0 = 0;
            else
                cond_temp_0 = 1;
			schema.runtime.err.SchemaException.ensure(cond_temp_0 != 0);
			int cond_temp_1;
			if (rel == null)
                cond_temp_1 = 0;
            else
                cond_temp_1 = 1;
			schema.runtime.err.SchemaException.ensure(cond_temp_1 != 0);
			return new UserdefRelDesc(name, rel);
		}

		
		/* ↓↓↓↓↓↓↓ ACCESORS ↓↓↓↓↓↓↓ */
		
		/// <summary> Nazwa relacji (name jest w xsd, sztucznie generowne. Sa to dwie nazwy dla
		/// dwojga dzieci. W xsdu nie ma tego wprowadzanego, ale wyciagane jest to z mapowania (byc moze z er.
		/// ale obecnie z annotations pochodzacych z adnotacji xsd i schematow)).
		/// </summary>
		public virtual System.String getName()
		{
			return name;
		}
		
		/// <summary> Nazwa relacji w er.</summary>
		
		public virtual genrap.odl.intf.types.expr.UserDefRel getRel()
		{
			return rel;
		}
		
		/* ↑↑↑↑↑↑↑ ACCESORS ↑↑↑↑↑↑↑ */
		
		
		
		/* ↓↓↓↓↓↓↓ FUNCTIONAL UPDATE ↓↓↓↓↓↓↓ */
		
		public virtual UserdefRelDesc setName(System.String name)
		{
			// Copy with a new non-null name; rel is shared with this instance.
			int cond_temp_2;
			if (name == null)
                cond_temp_2 = 0;
            else
                cond_temp_2 = 1;
			schema.runtime.err.SchemaException.ensure(cond_temp_2 != 0);
			return new UserdefRelDesc(name, rel);
		}
		
		public virtual UserdefRelDesc setRel(genrap.odl.intf.types.expr.UserDefRel rel)
		{
			// Copy with a new non-null rel; name is kept.
			int cond_temp_3;
			if (rel == null)
                cond_temp_3 = 0;
            else
                cond_temp_3 = 1;
			schema.runtime.err.SchemaException.ensure(cond_temp_3 != 0);
			return new UserdefRelDesc(name, rel);
		}
		
		
		/* ↑↑↑↑↑↑↑ FUNCTIONAL UPDATE ↑↑↑↑↑↑↑ */
		
		
		/* ↓↓↓↓↓↓↓ EQUALS ↓↓↓↓↓↓↓ */
		
		public  override bool Equals(System.Object obj)
		{
			int cond_temp_4;
			// Null or another type yields false; otherwise eq compares name, then rel.
			if (!(obj is UserdefRelDesc) || !eq((UserdefRelDesc) obj))
                cond_temp_4 = 0;
            else
                cond_temp_4 = 1;
			return cond_temp_4 != 0;
		}
		
		public virtual bool eq(UserdefRelDesc obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (ReferenceEquals(this, obj))
			{
				return true;
			}
			
			int cond_temp_5;
			// The name is compared first with Java string equality, and rel only if the names
			// match.
			if (!eqName(this, obj) || !eqRel(this, obj))
                cond_temp_5 = 0;
            else
                cond_temp_5 = 1;
			
			return cond_temp_5 != 0;
		}
		
		private static bool eqName(UserdefRelDesc o1, UserdefRelDesc o2)
		{
			System.String v1 = o1.getName();
			System.String v2 = o2.getName();
			int cond_temp_6;
			if (v1 == null)
			{
				if (v2 != null)
                    cond_temp_6 = 0;
                else
                    cond_temp_6 = 1;
			}
			else
				if (v2 == null || !com.ms.vjsharp.lang.StringImpl.equals(v1, v2))
                    cond_temp_6 = 0;
                else
                    cond_temp_6 = 1;
			return cond_temp_6 != 0;
		}
		
		/// <summary>
		/// UserDefRel values are compared with their own eq; for objects built by create neither
		/// side is null.
		/// </summary>
		private static bool eqRel(UserdefRelDesc o1, UserdefRelDesc o2)
		{
			genrap.odl.intf.types.expr.UserDefRel v1 = o1.getRel();
			genrap.odl.intf.types.expr.UserDefRel v2 = o2.getRel();
			int cond_temp_7;
			if (v1 == null)
			{
				if (v2 != null)
                    cond_temp_7 = 0;
                else
                    cond_temp_7 = 1;
			}
			else
				if (v2 == null || !v1.eq(v2))
                    cond_temp_7 = 0;
                else
                    cond_temp_7 = 1;
			return cond_temp_7 != 0;
		}
		
		/* ↑↑↑↑↑↑↑ EQUALS ↑↑↑↑↑↑↑ */
		
		/* ↓↓↓↓↓↓↓ TO STRING ↓↓↓↓↓↓↓ */
		
		public  override System.String ToString()
		{
			// Renders as {name=..., rel=...}.
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("name=");
			sb.append(getName());
			sb.append(", ");
			sb.append("rel=");
			sb.append(getRel());
			sb.append("}");
			return sb.ToString();
		}
		
		/* ↑↑↑↑↑↑↑ TO STRING ↑↑↑↑↑↑↑ */
		
		/* ↓↓↓↓↓↓↓ HASH CODE ↓↓↓↓↓↓↓ */
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// StringImpl.hashCode keeps the name's contribution consistent with the string
				// equality in eqName.
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
				h ^= rel.GetHashCode() + 1227387209;
				// A zero result is replaced by the seed so the 0 cache marker is never stored.
				hash = (h != 0)?h:TYPE_HASH;
			}
			return hash;
		}
		
		/* ↑↑↑↑↑↑↑ HASH CODE ↑↑↑↑↑↑↑ */
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		new public virtual System.Object MemberwiseClone()
		{
			// Shallow copy sharing name and rel with the original, cached hash included.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
