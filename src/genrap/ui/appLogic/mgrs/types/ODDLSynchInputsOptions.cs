/*
 * Represents one of four synchronization choices as a closed set of variants: add only new
 * elements, take the whole new schema, leave the old schema, or a custom choice. The constructor
 * is private, and each factory method returns one of four shared static instances holding a
 * variant code from 0 to 3. The predicates, match, ToString, eq and GetHashCode all read that
 * code. Adding a variant therefore means extending each of them together with a new constant.
 */
namespace genrap.ui.appLogic.mgrs.types {
	using System;
	using schema.runtime.datatypes;

	/// <summary>
	/// Варианты синхронизации
	/// </summary>
	public class ODDLSynchInputsOptions : ImmObject {
		/// <summary>
		/// Добавить только новые элементы (не затрагивая старые)
		/// </summary>
		public static genrap.ui.appLogic.mgrs.types.ODDLSynchInputsOptions createAddOnlyNewElems () {
			return genrap.ui.appLogic.mgrs.types.ODDLSynchInputsOptions.CONST_ADDONLYNEWELEMS;
		}

		/// <summary>
		/// Выбрать целиком новую схему
		/// </summary>
		public static genrap.ui.appLogic.mgrs.types.ODDLSynchInputsOptions createChooseWholeNewSchema () {
			return genrap.ui.appLogic.mgrs.types.ODDLSynchInputsOptions.CONST_CHOOSEWHOLENEWSCHEMA;
		}

		/// <summary>
		/// Не менять схему
		/// </summary>
		public static genrap.ui.appLogic.mgrs.types.ODDLSynchInputsOptions createLeaveOldSchema () {
			return genrap.ui.appLogic.mgrs.types.ODDLSynchInputsOptions.CONST_LEAVEOLDSCHEMA;
		}

		/// <summary>
		/// Returns the shared instance with variant code 3.
		/// </summary>
		public static genrap.ui.appLogic.mgrs.types.ODDLSynchInputsOptions createCustom () {
			return genrap.ui.appLogic.mgrs.types.ODDLSynchInputsOptions.CONST_CUSTOM;
		}

		private ODDLSynchInputsOptions ( int variant ) {
			this.variant = variant;
		}

		/// <summary>
		/// Returns without effect for each of the four known codes; any other code ends in Err.errM
		/// with this instance.
		/// </summary>
		public virtual void match () {
			if ( this.isAddOnlyNewElems() ) {
				return ;
			}
			if ( this.isChooseWholeNewSchema() ) {
				return ;
			}
			if ( this.isLeaveOldSchema() ) {
				return ;
			}
			if ( this.isCustom() ) {
				return ;
			}
			throw ocean.common.Err.errM(this);
		}

		public virtual bool isAddOnlyNewElems () {
			return this.variant == 0;
		}

		public virtual bool isChooseWholeNewSchema () {
			return this.variant == 1;
		}

		public virtual bool isLeaveOldSchema () {
			return this.variant == 2;
		}

		public virtual bool isCustom () {
			return this.variant == 3;
		}

		/// <summary>
		/// Gives a fixed lowercase name per variant; only a code outside 0–3, which none of the
		/// four constants holds, reaches the exception.
		/// </summary>
		public override System.String ToString () {
			if ( this.isAddOnlyNewElems() ) {
				return "addOnlyNewElems";
			}
			if ( this.isChooseWholeNewSchema() ) {
				return "chooseWholeNewSchema";
			}
			if ( this.isLeaveOldSchema() ) {
				return "leaveOldSchema";
			}
			if ( this.isCustom() ) {
				return "custom";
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
		public virtual bool eq (genrap.ui.appLogic.mgrs.types.ODDLSynchInputsOptions obj) {
			if ( obj == null ) {
				return false;
			}
			// Compares codes rather than references, so a copy made with MemberwiseClone equals
			// the shared instance it came from.
			return this.variant == obj.variant;
		}

		public override bool Equals (System.Object obj) {
			return obj is genrap.ui.appLogic.mgrs.types.ODDLSynchInputsOptions && this.eq((genrap.ui.appLogic.mgrs.types.ODDLSynchInputsOptions)obj);
		}


		public override int GetHashCode () {
			// Because ^ binds looser than * and +, this is (variant*(variant-79)+1601) XOR
			// TYPE_HASH: code 0 gives 1601, code 1 gives 1*(-78)+1601 = 1523, code 2 gives 1447
			// and code 3 gives 1373. XOR with the same constant keeps the four values distinct.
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
		private const int TYPE_HASH = -924271547;
		/// <summary>
		/// Created once during type initialization; the factory methods hand out these same objects
		/// on every call.
		/// </summary>
		private static readonly genrap.ui.appLogic.mgrs.types.ODDLSynchInputsOptions CONST_ADDONLYNEWELEMS = new genrap.ui.appLogic.mgrs.types.ODDLSynchInputsOptions(0);
		private static readonly genrap.ui.appLogic.mgrs.types.ODDLSynchInputsOptions CONST_CHOOSEWHOLENEWSCHEMA = new genrap.ui.appLogic.mgrs.types.ODDLSynchInputsOptions(1);
		private static readonly genrap.ui.appLogic.mgrs.types.ODDLSynchInputsOptions CONST_LEAVEOLDSCHEMA = new genrap.ui.appLogic.mgrs.types.ODDLSynchInputsOptions(2);
		private static readonly genrap.ui.appLogic.mgrs.types.ODDLSynchInputsOptions CONST_CUSTOM = new genrap.ui.appLogic.mgrs.types.ODDLSynchInputsOptions(3);
	}
}
