/*
 * Describes a parameter's type as an immutable pair: a simple type and a flag saying whether the
 * parameter is a list of values of that type. create and setType reject a null simple type, and
 * both set methods return new instances without changing this one. Equality checks the simple type
 * with its eq and then the flag. The hash of both is cached after the first call.
 */
namespace genrap.ui.appLogic.mgrs.types {
	using System;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	/// <summary>
	/// Тип параметра.
	/// 
	/// Списки задаются отдельным признаком.
	/// </summary>
	public class OddlParamType : ImmObject {
		/// <summary>
		/// Простой тип, в случае списка - его элементов.
		/// </summary>
		private readonly genrap.ui.appLogic.mgrs.types.OddlParamSimpleType type;

		/// <summary>
		/// Признак списка.
		/// </summary>
		private readonly bool isList;

		private int hash = 0;

		private const int TYPE_HASH = -1072802646;

		/// <summary>
		/// Private, so the null check on the simple type in create and setType cannot be bypassed.
		/// </summary>
		private OddlParamType ( genrap.ui.appLogic.mgrs.types.OddlParamSimpleType type, bool isList ) {
			this.type = type;
			this.isList = isList;
		}

		public static genrap.ui.appLogic.mgrs.types.OddlParamType create ( genrap.ui.appLogic.mgrs.types.OddlParamSimpleType type, bool isList ) {
			SchemaException.ensure(type != null);
			SchemaException.ensure(true);
			return new genrap.ui.appLogic.mgrs.types.OddlParamType(type, isList);
		}

		public virtual genrap.ui.appLogic.mgrs.types.OddlParamSimpleType getType () {
			return this.type;
		}

		public virtual bool getIsList () {
			return this.isList;
		}

		public virtual genrap.ui.appLogic.mgrs.types.OddlParamType setType (genrap.ui.appLogic.mgrs.types.OddlParamSimpleType type) {
			SchemaException.ensure(type != null);
			return new genrap.ui.appLogic.mgrs.types.OddlParamType(type, this.isList);
		}

		public virtual genrap.ui.appLogic.mgrs.types.OddlParamType setIsList (bool isList) {
			SchemaException.ensure(true);
			return new genrap.ui.appLogic.mgrs.types.OddlParamType(this.type, isList);
		}

		public override bool Equals (System.Object obj) {
			return obj is genrap.ui.appLogic.mgrs.types.OddlParamType && this.eq((genrap.ui.appLogic.mgrs.types.OddlParamType)obj);
		}

		public virtual bool eq (genrap.ui.appLogic.mgrs.types.OddlParamType obj) {
			if (obj == null) {
				return false;
			}
			if ((System.Object)this == (System.Object)obj) {
				return true;
			}
			// The simple type is compared first; the flag check runs only when the types match.
			return genrap.ui.appLogic.mgrs.types.OddlParamType.eqType(this, obj) && genrap.ui.appLogic.mgrs.types.OddlParamType.eqIsList(this, obj);
		}

		private static bool eqType (genrap.ui.appLogic.mgrs.types.OddlParamType o1, genrap.ui.appLogic.mgrs.types.OddlParamType o2) {
			genrap.ui.appLogic.mgrs.types.OddlParamSimpleType _ai_l = o1.getType();
			genrap.ui.appLogic.mgrs.types.OddlParamSimpleType _ai_r = o2.getType();
			if (_ai_l == null) {
				if (_ai_r != null) {
					return false;
				}
			} else if (_ai_r == null || !_ai_l.eq(_ai_r)) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Plain bool comparison; a value type has no null case.
		/// </summary>
		private static bool eqIsList (genrap.ui.appLogic.mgrs.types.OddlParamType o1, genrap.ui.appLogic.mgrs.types.OddlParamType o2) {
			bool _ai_l = o1.getIsList();
			bool _ai_r = o2.getIsList();
			return _ai_l == _ai_r;
		}

		public override System.String ToString () {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("type");
			sb.Append("=");
			sb.Append(this.getType());
			sb.Append(", ");
			sb.Append("isList");
			sb.Append("=");
			// Writes lowercase true or false explicitly, whereas appending the bool itself would
			// give True or False.
			sb.Append(this.getIsList() ? "true" : "false");
			sb.Append("}");
			return sb.ToString();
		}

		public override int GetHashCode () {
			if (this.hash == 0) {
				int h = TYPE_HASH;
				// The simple type's hash plus an offset is XORed into TYPE_HASH; the result is
				// cached after the first call.
				h ^= this.type.GetHashCode() + -605623158;
				// The false constant is the bitwise complement of the true one (~1790170680 =
				// -1790170681), so toggling isList flips every bit. A list of text and a single
				// text value share the simple-type term and differ only here.
				h ^= this.isList ? 1790170680 : -1790170681;
				// Zero is stored as TYPE_HASH so that the cache is not mistaken for empty on the
				// next call.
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
