/*
 * Holds an immutable two-case option: a command case that wraps an SQLCommandEntry (variant 0) or
 * a none case (variant 1). The factories build instances. isCommand and isNone test the case,
 * asCommand extracts the entry, and the match methods and ToString throw on any other variant.
 * Equality compares both variant and value. The hash code is computed lazily and cached, with 0
 * meaning not yet computed.
 */
namespace genrap.ui.appLogic.mgrs.types {
	
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SQLCommandEntryOption : schema.runtime.datatypes.ImmObject {
		private   const  int TYPE_HASH = 1391847818;
		private  int hash;
		/// <summary>
		/// The none case is one shared instance returned by createNone, so none options are the
		/// same object.
		/// </summary>
		private static readonly SQLCommandEntryOption CONST_NONE = new SQLCommandEntryOption(1);
		
		private readonly int variant;
		private readonly Object value;

		//////CONSTRUCTIE SAU CASTARE
		private SQLCommandEntryOption(int variant) : base() {
			this.hash = 0;
			this.variant = variant;
			this.value = null;
			return;
		}

		private SQLCommandEntryOption(int variant, Object value) : base() {
			this.hash = 0;
			// Only the command constructor takes a value, so in eq and GetHashCode a null value
			// stands for the none case.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
			return;
		}

		//////CONSTRUCTORI
		public static SQLCommandEntryOption createCommand(SQLCommandEntry value) {
			return new SQLCommandEntryOption(0, value);
		}

		public static SQLCommandEntryOption createNone() {
			return (SQLCommandEntryOption)SQLCommandEntryOption.CONST_NONE;
		}

		public static SQLCommandEntryOption mkCommand(int idx, String command) {
			return SQLCommandEntryOption.createCommand(SQLCommandEntry.create(idx, command));
		}

		//////VERIFICARE CAZ
		public virtual bool isCommand() {
			return this.variant == 0;
		}

		public virtual bool isNone() {
			return this.variant == 1;
		}

		//////CASTARE-SI-PROIECTARE
		public virtual SQLCommandEntry asCommand() {
			// Callers test isCommand first; this ensure guards against unpacking the none case.
			schema.runtime.err.SchemaException.ensure(this.isCommand());
			return (SQLCommandEntry)this.value;
		}

		//////SIMPLA TESTARE
		public virtual void match() {
			if(this.isCommand())
				return;
			if(this.isNone())
			return;
			throw ocean.common.Err.errM(this);
		}

		public virtual void matchUnpack() {
			if(this.isCommand()) {
				this.asCommand(); return;
			}
			if(this.isNone())
			return;
			throw ocean.common.Err.errM(this);
		}

		//////TIPARIRE
		public override String ToString() {
			if(this.isCommand())
				return new java.lang.StringBuffer().append("command(").append(this.asCommand()).append(")").ToString();
			if(this.isNone())
			return "none";
			throw schema.runtime.err.SchemaException.err();
		}

		//////COMPARARE
		public virtual bool eq(SQLCommandEntryOption obj) {
			if(obj == null)
			return false;
			if(this == obj)
			return true;
			// Options are equal when the variants match and the values are both null or Equals
			// each other, so two command options wrapping equal entries are equal even as distinct
			// objects.
			if(this.variant == obj.variant && ((this.value == null) ? obj.value == null : (obj.value != null && this.value.Equals(obj.value))) == true)
			return true;
			return false;
		}

		public override bool Equals(Object obj) {
			if(obj is SQLCommandEntryOption && this.eq((SQLCommandEntryOption)obj) == true)
			return true;
			return false;
		}

		/////GET-HASH-CODE
		public override int GetHashCode() {
			if(this.hash == 0) {
				// Variant 0 gives 0*(-79)+1601 = 1601, and variant 1 gives 1*(-78)+1601 = 1523,
				// before the value or TYPE_HASH is mixed in.
				int val_1 = this.variant * (this.variant - 79) + 1601;

				if(this.value != null) {
					Object val_2 = this.value;
					val_1 = val_1 ^ ((val_2 is System.String) ? (com.ms.vjsharp.lang.StringImpl.hashCode((String)val_2)) : (com.ms.vjsharp.lang.ObjectImpl.hashCode(val_2)));
				}
				else
				{
					val_1 = val_1 ^ SQLCommandEntryOption.TYPE_HASH;
				}

				// Since 0 marks an uncomputed hash, a computed 0 is replaced with TYPE_HASH so the
				// cache still holds.
				this.hash = (val_1 == 0) ? SQLCommandEntryOption.TYPE_HASH : val_1;
			}

			return this.hash;
		}

		/////CLONARE
		[com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]public virtual Object MemberwiseClone() {
		    com.ms.vjsharp.lang.ObjectImpl.clone(this);
		    return base.MemberwiseClone();
		}
	}

}
