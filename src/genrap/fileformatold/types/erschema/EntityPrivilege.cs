/*
 * Holds an entity name paired with its attribute privileges. create and the setters require both
 * to be non-null, and the setters return new instances instead of altering the receiver. Constr
 * builds an instance through the runtime's struct steps. nextFieldConstr hands out a constructor
 * for field 0 (the name) and then for field 1 (the attrs). disposePrevious turns each one into a
 * value when the next step starts, and done finishes the last one. StructTraverserImpl exposes the
 * same two fields by index for walking.
 */
namespace genrap.fileformatold.types.erschema {
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using java.lang;
	using java.math;
	using java.util;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.accessors.types;
	using schema.runtime.types;

	public class EntityPrivilege : ImmObject {

		public static readonly Schema SCHEMA = new Schema(typeof(EntityPrivilege));

		public const String TYPE_NAME = "EntityPrivilege";

		private const int TYPE_HASH = -2005886482;

		/// <summary>
		/// Cached hash; 0 marks it as not yet computed.
		/// </summary>
		private int hash;

		private readonly String entityName;
		private readonly AttrPrivileges attrs;

		private EntityPrivilege(String entityName, AttrPrivileges attrs) {
			hash = 0;
			this.entityName = entityName;
			this.attrs = attrs;
		}

		public static EntityPrivilege create(String entityName, AttrPrivileges attrs) {
			SchemaException.ensure(entityName != null);
			SchemaException.ensure(attrs != null);

			return new EntityPrivilege(entityName, attrs);
		}

		public virtual String getEntityName() {
			return entityName;
		}

		public virtual AttrPrivileges getAttrs() {
			return attrs;
		}

		public virtual EntityPrivilege setEntityName(String entityName) {
			SchemaException.ensure(entityName != null);

			return new EntityPrivilege(entityName, attrs);
		}

		public virtual EntityPrivilege setAttrs(AttrPrivileges attrs) {
			SchemaException.ensure(attrs != null);

			return new EntityPrivilege(entityName, attrs);
		}

		public override bool Equals(Object obj) {
			return (obj is EntityPrivilege && eq((EntityPrivilege) obj));
		}

		public virtual bool eq(EntityPrivilege obj) {
			if (obj == null) {
				return false;
			}

			if (this == obj) {
				return true;
			}
			return (eqEntityName(this, obj) && eqAttrs(this, obj));
		}

		/// <summary>
		/// Compares the names and tolerates null, though create and the setters never let a null
		/// name in.
		/// </summary>
		private static bool eqEntityName(EntityPrivilege o1, EntityPrivilege o2) {
			String a = o1.getEntityName();
			String b = o2.getEntityName();
			return ((a == null) ? (b == null) : (b!=null && (a.Equals(b))));
		}

		private static bool eqAttrs(EntityPrivilege o1, EntityPrivilege o2) {
			AttrPrivileges a = o1.getAttrs();
			AttrPrivileges b = o2.getAttrs();
			return ((a == null) ? (b == null) : (b!=null && (a.eq(b))));
		}

		public override String ToString() {
			StringBuffer buf = new StringBuffer();

			buf.append("{");

			// EntityName
			buf.append("entityName=");
			buf.append(getEntityName());
			buf.append(", ");

			// Attrs
			buf.append("attrs=");
			buf.append(getAttrs());
			buf.append("}");

			return buf.ToString();
		}

		/// <summary>
		/// Starts from TYPE_HASH and XORs in each field's hash offset by its own constant. A final
		/// 0 is swapped for TYPE_HASH so the zero check above keeps meaning "not computed".
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0) {
				int res = TYPE_HASH;

				// EntityName
				res ^= 717310558 + (StringImpl.hashCode(entityName));

				// Attrs
				res ^= -1612140206 + (attrs.GetHashCode());
				hash = (res == 0) ? TYPE_HASH : res;
			}
			return hash;
		}

		public virtual SchemaTraverser traverser() {
			return new SchemaTraverser(new StructTraverserImpl(this));
		}

		public static Constr constructor() {
			return new Constr();
		}

		public class Constr {
			/// <summary>
			/// Index of the next field to hand out; the field handed out most recently is next - 1.
			/// </summary>
			private int next;

			private bool isDone;

			/// <summary>
			/// Field constructors are kept only until disposePrevious turns them into entityNameVal
			/// and attrsVal and clears them.
			/// </summary>
			private SimpleConstr entityNameConstrOrNull;
			private AttrPrivileges.Constr attrsConstrOrNull;

			private String entityNameVal;
			private AttrPrivileges attrsVal;

			public Constr() {
				next = 0;
				isDone = false;

				entityNameConstrOrNull = null;
				attrsConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped() {
				return new UntypedConstr(new StructConstrImpl(this));
			}

			/// <summary>
			/// Goes through create, so a name or attrs that was never filled in fails its non-null
			/// checks.
			/// </summary>
			public virtual EntityPrivilege dispose() {
				SchemaException.ensure(isDone);
				return EntityPrivilege.create(entityNameVal,
					attrsVal);
			}

			public class StructConstrImpl : StructConstr {

				private EntityPrivilege.Constr constr;

				/// <summary>
				/// Finalises the field handed out last. Example: after the first nextFieldConstr,
				/// next is 1, so case 0 stores the name. At next 0 nothing has been handed out yet
				/// and case -1 does nothing.
				/// </summary>
				private void disposePrevious() {
					switch (constr.next - 1) {
					case -1:
						break;

					case 0:
						SchemaException.ensure(constr.entityNameConstrOrNull != null);
						constr.entityNameVal = constr.entityNameConstrOrNull.dispose().asString();
						constr.entityNameConstrOrNull = null;
						break;

					case 1:
						SchemaException.ensure(constr.attrsConstrOrNull != null);
						constr.attrsVal = constr.attrsConstrOrNull.dispose();
						constr.attrsConstrOrNull = null;
						break;

					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// The previous field is disposed before the next one is created, so fields are
				/// filled strictly in order: the name at next 0, then the attrs at next 1. A third
				/// call throws.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr() {
					disposePrevious();
					switch ((constr.next)++) {
					case 0:
						constr.entityNameConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(constr.entityNameConstrOrNull);

					case 1:
						constr.attrsConstrOrNull = AttrPrivileges.constructor();
						return constr.attrsConstrOrNull.asUntyped();

					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// The struct has no optional fields, so this throws at every position after
				/// disposing the previous field.
				/// </summary>
				public virtual void skipNextOptField() {
					disposePrevious();
					switch ((constr.next)++) {

					default:
						throw SchemaException.err();
					}
				}

				public virtual void skipNextDefField() {
					throw SchemaException.err();
				}

				/// <summary>
				/// Requires both fields to have been handed out (next is 2), then disposes the
				/// attrs constructor, which no later nextFieldConstr call would reach.
				/// </summary>
				public virtual void done() {
					SchemaException.ensure(constr.isDone == false);
					SchemaException.ensure(constr.next == 2);
					disposePrevious();
					constr.isDone = true;
				}

				public StructConstrImpl(EntityPrivilege.Constr constr) {
					this.constr = constr;
					if (constr == null) {
						ObjectImpl.getClass((Object) constr);
					}
				}
			}
		}

		public class StructTraverserImpl : StructTraverser {

			private EntityPrivilege privilege;

			/// <summary>
			/// Field 0 is the name wrapped as a string value and field 1 is the attrs' own
			/// traverser; any other index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex) {
				switch (fieldIndex) {
				case 0:
					return new SchemaTraverser(SimpleVal.createString(privilege.getEntityName()));

				case 1:
					return privilege.getAttrs().traverser();

				default:
					throw SchemaException.err();
				}
			}

			/// <summary>
			/// No field has a default, so none is ever reported as defaulted.
			/// </summary>
			public virtual bool isDefault(int fieldIndex) {
				return false;
			}

			public StructTraverserImpl(EntityPrivilege privilege) {
				this.privilege = privilege;
				if (privilege == null) {
					ObjectImpl.getClass((Object) privilege);
				}
			}
		}
	}
}
