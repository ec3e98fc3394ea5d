/*
 * Represents the simple type of a parameter as one of five fixed variants: text, number, date,
 * bool and entity. The constructor is private, and each factory method returns a shared static
 * instance holding a code from 0 to 4. The predicates, match, ToString, eq and GetHashCode all
 * read that code, so they must be extended together when a variant is added. OddlParamType pairs
 * one of these values with a list flag, and in that case this type describes the list's elements.
 */
namespace genrap.ui.appLogic.mgrs.types {
	using System;
	using schema.runtime.datatypes;

	public class OddlParamSimpleType : ImmObject {
		private OddlParamSimpleType ( int variant ) {
			this.variant = variant;
		}

		/// <summary>
		/// Тип TEXT.
		/// </summary>
		public static genrap.ui.appLogic.mgrs.types.OddlParamSimpleType createText () {
			return genrap.ui.appLogic.mgrs.types.OddlParamSimpleType.CONST_TEXT;
		}

		/// <summary>
		/// Тип NUMBER.
		/// </summary>
		public static genrap.ui.appLogic.mgrs.types.OddlParamSimpleType createNumber () {
			return genrap.ui.appLogic.mgrs.types.OddlParamSimpleType.CONST_NUMBER;
		}

		/// <summary>
		/// Тип DATE.
		/// </summary>
		public static genrap.ui.appLogic.mgrs.types.OddlParamSimpleType createDate () {
			return genrap.ui.appLogic.mgrs.types.OddlParamSimpleType.CONST_DATE;
		}

		/// <summary>
		/// Тип BOOL.
		/// </summary>
		public static genrap.ui.appLogic.mgrs.types.OddlParamSimpleType createBool () {
			return genrap.ui.appLogic.mgrs.types.OddlParamSimpleType.CONST_BOOL;
		}

		/// <summary>
		/// Тип ENTITY.
		/// </summary>
		public static genrap.ui.appLogic.mgrs.types.OddlParamSimpleType createEntity () {
			return genrap.ui.appLogic.mgrs.types.OddlParamSimpleType.CONST_ENTITY;
		}

		/// <summary>
		/// Returns for each of the five known codes and throws through Err.errM for any other, so a
		/// call confirms that the variant is recognized.
		/// </summary>
		public virtual void match () {
			if ( this.isText() ) {
				return ;
			}
			if ( this.isNumber() ) {
				return ;
			}
			if ( this.isDate() ) {
				return ;
			}
			if ( this.isBool() ) {
				return ;
			}
			if ( this.isEntity() ) {
				return ;
			}
			throw ocean.common.Err.errM(this);
		}

		/// <summary>
		/// Предикат для варианта Text.
		/// </summary>
		public virtual bool isText () {
			return this.variant == 0;
		}

		/// <summary>
		/// Предикат для варианта Number.
		/// </summary>
		public virtual bool isNumber () {
			return this.variant == 1;
		}

		/// <summary>
		/// Предикат для варианта Date.
		/// </summary>
		public virtual bool isDate () {
			return this.variant == 2;
		}

		/// <summary>
		/// Предикат для варианта Bool.
		/// </summary>
		public virtual bool isBool () {
			return this.variant == 3;
		}

		/// <summary>
		/// Предикат для варианта Entity.
		/// </summary>
		public virtual bool isEntity () {
			return this.variant == 4;
		}

		/// <summary>
		/// Lowercase name per variant; only a code outside 0–4, which none of the five constants
		/// holds, reaches the SchemaException.
		/// </summary>
		public override System.String ToString () {
			if ( this.isText() ) {
				return "text";
			}
			if ( this.isNumber() ) {
				return "number";
			}
			if ( this.isDate() ) {
				return "date";
			}
			if ( this.isBool() ) {
				return "bool";
			}
			if ( this.isEntity() ) {
				return "entity";
			}
			throw schema.runtime.err.SchemaException.err();
		}

		/// <summary>
		/// Сравнение по варианту.
		/// 
		/// <c>null</c> не может быть равно экземпляру:
		/// <pre>
		/// x.eq(null) == false
		/// </pre>
		/// </summary>
		public virtual bool eq (genrap.ui.appLogic.mgrs.types.OddlParamSimpleType obj) {
			if ( obj == null ) {
				return false;
			}
			// Compares codes only, so a copy made with MemberwiseClone equals the shared instance
			// it came from.
			return this.variant == obj.variant;
		}

		public override bool Equals (System.Object obj) {
			return obj is genrap.ui.appLogic.mgrs.types.OddlParamSimpleType && this.eq((genrap.ui.appLogic.mgrs.types.OddlParamSimpleType)obj);
		}


		public override int GetHashCode () {
			// Because ^ binds looser than * and +, this is (variant*(variant-79)+1601) XOR
			// TYPE_HASH: text 0 gives 1601, number 1 gives 1523, date 2 gives 1447, bool 3 gives
			// 1373 and entity 4 gives 4*(-75)+1601 = 1301. XOR with one constant keeps the five
			// values distinct.
			return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
		}

		public virtual System.Object MemberwiseClone () {
			System.Object c;
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			c = base.MemberwiseClone();
			return c;
		}

		/// <summary>
		/// Признак варианта.
		/// </summary>
		private readonly int variant;
		private const int TYPE_HASH = 1033239932;
		/// <summary>
		/// Built once during type initialization; every factory call returns one of these same
		/// objects.
		/// </summary>
		private static readonly genrap.ui.appLogic.mgrs.types.OddlParamSimpleType CONST_TEXT = new genrap.ui.appLogic.mgrs.types.OddlParamSimpleType(0);
		private static readonly genrap.ui.appLogic.mgrs.types.OddlParamSimpleType CONST_NUMBER = new genrap.ui.appLogic.mgrs.types.OddlParamSimpleType(1);
		private static readonly genrap.ui.appLogic.mgrs.types.OddlParamSimpleType CONST_DATE = new genrap.ui.appLogic.mgrs.types.OddlParamSimpleType(2);
		private static readonly genrap.ui.appLogic.mgrs.types.OddlParamSimpleType CONST_BOOL = new genrap.ui.appLogic.mgrs.types.OddlParamSimpleType(3);
		private static readonly genrap.ui.appLogic.mgrs.types.OddlParamSimpleType CONST_ENTITY = new genrap.ui.appLogic.mgrs.types.OddlParamSimpleType(4);
	}
}
