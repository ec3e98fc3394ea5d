/*
 * Holds an immutable pair: an integer group and a groupSep string, with value equality and a
 * lazily cached hash. The setters return new instances. traverser() exposes the fields by index, 0
 * for group and 1 for groupSep. Building goes through constructor() and asUntyped(), then
 * nextFieldConstr() twice, filling each returned SimpleConstr in turn. Then come done() and
 * dispose(), which calls create() with the collected values.
 */
using schema.runtime;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.accessors.types;
using ocean.common;
namespace genrap.fileformat.types.ufn {
	public class NewGroupFormat: schema.runtime.datatypes.ImmObject {
		static public readonly schema.runtime.types.Schema SCHEMA;
		public const string TYPE_NAME = "NewGroupFormat";
		const int TYPE_HASH = -116439626;

		/// <summary>
		/// Cached hash. 0 means not yet computed, and because the fields never change, the cache
		/// stays valid once set.
		/// </summary>
		int hash;

		readonly int group;
		readonly string groupSep;

		NewGroupFormat(int group, string groupSep) {
			hash = 0;
			this.group = group;
			this.groupSep = groupSep;
		}
		public static NewGroupFormat create(int group, string groupSep) {
			SchemaException.ensure(true);
			// create and setGroupSep reject a null groupSep, so every instance built through them
			// carries a string.
			SchemaException.ensure(groupSep != null);
			return new NewGroupFormat(group, groupSep);
		}
		public virtual int getGroup() {
			return this.group;
		}
		public virtual string getGroupSep() {
			return this.groupSep;
		}
		public virtual NewGroupFormat setGroup(int group) {
			SchemaException.ensure(true);
			return new NewGroupFormat(group, groupSep);
		}
		public virtual NewGroupFormat setGroupSep(string groupSep) {
			SchemaException.ensure(groupSep != null);
			return new NewGroupFormat(group, groupSep);
		}
		public override bool Equals(object obj) {
			return obj is NewGroupFormat && eq((NewGroupFormat)obj);
		}
		public virtual bool eq(NewGroupFormat obj) {
			if(obj == null) return false;
			if((object)this == (object)obj) return true;
			return eqGroup(this, obj) && eqGroupSep(this, obj);
		}
		static bool eqGroup(NewGroupFormat o1, NewGroupFormat o2) {
			int f1 = o1.getGroup();
			int f2 = o2.getGroup();
			return f1 == f2;
		}
		static bool eqGroupSep(NewGroupFormat o1, NewGroupFormat o2) {
			string f1 = o1.getGroupSep();
			string f2 = o2.getGroupSep();
			// Null-aware comparison: two nulls are equal, one null is unequal, and otherwise the
			// strings are compared by content.
			return f1 == null ? f2 == null : (f2 != null && com.ms.vjsharp.lang.StringImpl.equals(f1, f2));
		}

		public override string ToString() {
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("group=");
			buf.append(this.getGroup());
			buf.append(", ");
			buf.append("groupSep=");
			buf.append(this.getGroupSep());
			buf.append("}");
			return buf.ToString();
		}
		public override int GetHashCode() {
			if(this.hash == 0) {
				int h = TYPE_HASH;
				h ^= -1606663377 + this.group;
				h ^= -993034577 + com.ms.vjsharp.lang.StringImpl.hashCode(this.groupSep);
				// A mixed result of 0 is replaced by TYPE_HASH. A stored 0 would look uncomputed
				// and force recomputation on every call.
				this.hash = (h != 0 ? h : TYPE_HASH);
			}
			return this.hash;
		}
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
			return new schema.runtime.accessors.traversers.SchemaTraverser(new StructTraverserImpl(this));
		}

		public class StructTraverserImpl: schema.runtime.accessors.traversers.StructTraverser {
			private NewGroupFormat target;
			/// <summary>
			/// Indexes follow declaration order, 0 for group and 1 for groupSep, the same order
			/// nextFieldConstr opens them. Any other index throws.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
				switch(fieldIndex) {
					case 0 :
						return new schema.runtime.accessors.traversers.SchemaTraverser(SimpleVal.createInt(target.getGroup()));
					case 1 :
						return new schema.runtime.accessors.traversers.SchemaTraverser(SimpleVal.createString(target.getGroupSep()));
					default:
						throw SchemaException.err();
				}
			}

			public virtual bool isDefault(int fieldIndex) {
				return false;
			}

			public StructTraverserImpl(NewGroupFormat target) {
				this.target = target;
				if(target == null) {
					target.GetType();
				}
			}
		}

		public static Constr constructor() {
			return new Constr();
		}
		public class Constr {
			/// <summary>
			/// next counts the fields opened so far, from 0 to 2. Each field's SimpleConstr is kept
			/// only until the following step disposes it into groupVal or groupSepVal.
			/// </summary>
			int next;
			bool isDone;
			schema.runtime.accessors.constructors.SimpleConstr groupConstrOrNull;
			schema.runtime.accessors.constructors.SimpleConstr groupSepConstrOrNull;

			int groupVal;
			string groupSepVal;

			public Constr() {
				next = 0;
				isDone = false;
				groupConstrOrNull = null;
				groupSepConstrOrNull = null;
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
				return new schema.runtime.accessors.constructors.UntypedConstr(new StructConstrImpl(this));
			}

			public virtual NewGroupFormat dispose() {
				// Requires done(). The values then pass through create(), so a null separator
				// fails here.
				SchemaException.ensure(isDone);
				return NewGroupFormat.create(groupVal, groupSepVal);
			}
			public class StructConstrImpl: schema.runtime.accessors.constructors.StructConstr {
				private NewGroupFormat.Constr outer;
				/// <summary>
				/// Finishes the field opened last, at index next-1. A value of -1 means no field
				/// has been opened yet.
				/// </summary>
				private void disposePrevious() {
					switch(outer.next - 1) {
						case -1 :
							break;
						case 0 :
							SchemaException.ensure(outer.groupConstrOrNull != null);
							outer.groupVal = outer.groupConstrOrNull.dispose().asInt();
							outer.groupConstrOrNull = null;
							break;
						case 1 :
							SchemaException.ensure(outer.groupSepConstrOrNull != null);
							outer.groupSepVal = outer.groupSepConstrOrNull.dispose().asString();
							outer.groupSepConstrOrNull = null;
							break;
						default:
							throw SchemaException.err();
					}
				}

				/// <summary>
				/// Trace: the first call disposes nothing and opens group (next goes from 0 to 1).
				/// The second stores group into groupVal and opens groupSep (next goes to 2). A
				/// third stores groupSep, moves next to 3 and throws.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
					disposePrevious();
					outer.next++;
					switch(outer.next - 1) {
						case 0 :
							outer.groupConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							return new schema.runtime.accessors.constructors.UntypedConstr(outer.groupConstrOrNull);
						case 1 :
							outer.groupSepConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							return new schema.runtime.accessors.constructors.UntypedConstr(outer.groupSepConstrOrNull);
						default:
							throw SchemaException.err();
					}
				}

				public virtual void skipNextOptField() {
					// Finishes the previous field and advances next, then throws in every case.
					disposePrevious();
					outer.next++;
					throw SchemaException.err();
				}

				public virtual void skipNextDefField() {
					throw SchemaException.err();
				}

				public virtual void done() {
					SchemaException.ensure(outer.isDone == false);
					// Both fields must have been opened. done() then stores groupSep, the one
					// still pending, and may run only once.
					SchemaException.ensure(outer.next == 2);
					disposePrevious();
					outer.isDone = true;
				}

				public StructConstrImpl(NewGroupFormat.Constr outer) {
					this.outer = outer;
					if(outer == null) {
						outer.GetType();
					}
				}
			}
		}

	}
}
