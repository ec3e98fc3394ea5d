/*
 * Holds an immutable pair of ODDL schemas, a base schema and an appendix to it, from which the
 * synchronization variants are chosen. Instances come only from create, which rejects a null for
 * either schema. Each set method returns a new pair with one schema replaced, so both fields stay
 * non-null for the life of every instance. Equality compares both schemas with their own eq, and
 * the hash of the pair is computed once and kept in the only mutable field.
 */
namespace genrap.ui.appLogic.mgrs.types {
	using System;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using genrap.odl.intf.types.erschema;

	/// <summary>
	/// Схемы для выбора вариантов синхронизации
	/// </summary>
	public class ODDLSchemas : ImmObject {
		/// <summary>
		/// Основная схема
		/// </summary>
		private readonly genrap.odl.intf.types.erschema.ODDLSchema @base;

		/// <summary>
		/// Дополнение к основной схеме
		/// </summary>
		private readonly genrap.odl.intf.types.erschema.ODDLSchema appendix;

		/// <summary>
		/// Cached hash; zero means "not computed yet", which is why GetHashCode never stores zero
		/// here.
		/// </summary>
		private int hash = 0;

		private const int TYPE_HASH = -459662571;

		/// <summary>
		/// Private, so every instance passes through the null checks in create or a set method;
		/// this constructor only assigns.
		/// </summary>
		private ODDLSchemas ( genrap.odl.intf.types.erschema.ODDLSchema @base, genrap.odl.intf.types.erschema.ODDLSchema appendix ) {
			this.@base = @base;
			this.appendix = appendix;
		}

		public static genrap.ui.appLogic.mgrs.types.ODDLSchemas create ( genrap.odl.intf.types.erschema.ODDLSchema @base, genrap.odl.intf.types.erschema.ODDLSchema appendix ) {
			SchemaException.ensure(@base != null);
			SchemaException.ensure(appendix != null);
			return new genrap.ui.appLogic.mgrs.types.ODDLSchemas(@base, appendix);
		}

		public virtual genrap.odl.intf.types.erschema.ODDLSchema getBase () {
			return this.@base;
		}

		public virtual genrap.odl.intf.types.erschema.ODDLSchema getAppendix () {
			return this.appendix;
		}

		/// <summary>
		/// Builds a new pair and leaves this one unchanged; the appendix object is shared with the
		/// new instance.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.types.ODDLSchemas setBase (genrap.odl.intf.types.erschema.ODDLSchema @base) {
			SchemaException.ensure(@base != null);
			return new genrap.ui.appLogic.mgrs.types.ODDLSchemas(@base, this.appendix);
		}

		public virtual genrap.ui.appLogic.mgrs.types.ODDLSchemas setAppendix (genrap.odl.intf.types.erschema.ODDLSchema appendix) {
			SchemaException.ensure(appendix != null);
			return new genrap.ui.appLogic.mgrs.types.ODDLSchemas(this.@base, appendix);
		}

		public override bool Equals (System.Object obj) {
			return obj is genrap.ui.appLogic.mgrs.types.ODDLSchemas && this.eq((genrap.ui.appLogic.mgrs.types.ODDLSchemas)obj);
		}

		public virtual bool eq (genrap.ui.appLogic.mgrs.types.ODDLSchemas obj) {
			if (obj == null) {
				return false;
			}
			// Reference check skips both schema comparisons when an instance is compared with
			// itself.
			if ((System.Object)this == (System.Object)obj) {
				return true;
			}
			return genrap.ui.appLogic.mgrs.types.ODDLSchemas.eqBase(this, obj) && genrap.ui.appLogic.mgrs.types.ODDLSchemas.eqAppendix(this, obj);
		}

		/// <summary>
		/// Two null schemas count as equal and a null against a non-null as unequal; otherwise the
		/// left schema's eq decides. Since create keeps both fields non-null, in practice only the
		/// eq branch decides.
		/// </summary>
		private static bool eqBase (genrap.ui.appLogic.mgrs.types.ODDLSchemas o1, genrap.ui.appLogic.mgrs.types.ODDLSchemas o2) {
			genrap.odl.intf.types.erschema.ODDLSchema _ai_l = o1.getBase();
			genrap.odl.intf.types.erschema.ODDLSchema _ai_r = o2.getBase();
			if (_ai_l == null) {
				if (_ai_r != null) {
					return false;
				}
			} else if (_ai_r == null || !_ai_l.eq(_ai_r)) {
				return false;
			}
			return true;
		}

		private static bool eqAppendix (genrap.ui.appLogic.mgrs.types.ODDLSchemas o1, genrap.ui.appLogic.mgrs.types.ODDLSchemas o2) {
			genrap.odl.intf.types.erschema.ODDLSchema _ai_l = o1.getAppendix();
			genrap.odl.intf.types.erschema.ODDLSchema _ai_r = o2.getAppendix();
			if (_ai_l == null) {
				if (_ai_r != null) {
					return false;
				}
			} else if (_ai_r == null || !_ai_l.eq(_ai_r)) {
				return false;
			}
			return true;
		}

		public override System.String ToString () {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("base");
			sb.Append("=");
			sb.Append(this.getBase());
			sb.Append(", ");
			sb.Append("appendix");
			sb.Append("=");
			sb.Append(this.getAppendix());
			sb.Append("}");
			return sb.ToString();
		}

		public override int GetHashCode () {
			// Lazy: TYPE_HASH is XORed with each schema's hash plus its own offset, so two schemas
			// with equal hashes do not cancel out.
			if (this.hash == 0) {
				int h = TYPE_HASH;
				// No null check here; this relies on create and the set methods having rejected
				// null schemas.
				h ^= this.@base.GetHashCode() + -606182367;
				h ^= this.appendix.GetHashCode() + -326192359;
				// A zero result is stored as TYPE_HASH, because zero would leave the cache looking
				// empty and force recomputation on every call.
				this.hash = h != 0 ? h : TYPE_HASH;
			}
			return this.hash;
		}

		public virtual System.Object MemberwiseClone () {
			System.Object c;
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			c = base.MemberwiseClone();
			return c;
		}
	}
}
