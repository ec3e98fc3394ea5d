/*
 * Represents one command of eleven kinds as a tagged value: the variant number 0 to 10 picks the
 * kind, and value holds its payload. Callers build instances only through the create methods, test
 * the kind with the matching is method and read the payload with the as method. An as method fails
 * its ensure check when the kind differs. The close-dialog kind has no payload and is one shared
 * instance, and the three enabled-flag kinds box their bool into java.lang.Boolean. Apart from the
 * cached hash, fields are not changed after construction.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UnionExtCmd : ImmObject
	{
		/// <summary>
		/// XORed into the hash of a payload-free instance, and stored as the cached hash whenever
		/// the computed one would be 0.
		/// </summary>
		private const int TYPE_HASH = 2041484008;
		
		/// <summary>
		/// Filled lazily by GetHashCode; 0 means the hash has not been computed yet.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// Shared instance for variant 9. createCloseDialogExtCmd returns it each time, so every
		/// close-dialog command is this one object.
		/// </summary>
		private static readonly UnionExtCmd CONST_CLOSEDIALOGEXTCMD = new UnionExtCmd(9);
		
		private readonly int variant;
		
		/// <summary>
		/// Null only for variant 9, because the two-argument constructor rejects a null payload.
		/// </summary>
		private readonly Object value;
		
		private UnionExtCmd(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		private UnionExtCmd(int variant, Object value)
		{
			this.hash = 0;
			// A null payload fails the ensure check before variant and value are set. Every create
			// method except close-dialog therefore needs a non-null argument.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static UnionExtCmd createFirstStepExtCmd(UnionFirstStepExtCmd value)
		{
			return new UnionExtCmd(0, value);
		}
		
		public static UnionExtCmd createSecondStepExtCmd(UnionSecondStepExtCmd value)
		{
			return new UnionExtCmd(1, value);
		}
		
		public static UnionExtCmd createSetInitialFocusTransfer(UnionStep value)
		{
			return new UnionExtCmd(2, value);
		}
		
		public static UnionExtCmd createSetDefaultButtonExtCmd(UnionDefaultButtonType value)
		{
			return new UnionExtCmd(3, value);
		}
		
		public static UnionExtCmd createSetHeaderExtCmd(UnionHeader value)
		{
			return new UnionExtCmd(4, value);
		}
		
		public static UnionExtCmd createChangeStepExtCmd(UnionStep value)
		{
			return new UnionExtCmd(5, value);
		}
		
		public static UnionExtCmd createSetOkEnabledExtCmd(bool value)
		{
			// The flag is boxed to fit the Object payload, and the matching as method unboxes it
			// with booleanValue.
			return new UnionExtCmd(6, new java.lang.Boolean(value));
		}
		
		public static UnionExtCmd createSetNextEnabledExtCmd(bool value)
		{
			return new UnionExtCmd(7, new java.lang.Boolean(value));
		}
		
		public static UnionExtCmd createSetPrevEnabledExtCmd(bool value)
		{
			return new UnionExtCmd(8, new java.lang.Boolean(value));
		}
		
		public static UnionExtCmd createCloseDialogExtCmd()
		{
			return UnionExtCmd.CONST_CLOSEDIALOGEXTCMD;
		}
		
		public static UnionExtCmd createCreateUnionResultExtCmd(UnionResultType value)
		{
			return new UnionExtCmd(10, value);
		}
		
		public virtual bool isFirstStepExtCmd()
		{
			return this.variant == 0;
		}
		
		public virtual UnionFirstStepExtCmd asFirstStepExtCmd()
		{
			// Reading the payload of another kind fails here rather than at the cast. For example,
			// a command from createChangeStepExtCmd has variant 5, so this check fails for it.
			SchemaException.ensure(this.isFirstStepExtCmd());
			return ((UnionFirstStepExtCmd) this.value);
		}
		
		public virtual bool isSecondStepExtCmd()
		{
			return this.variant == 1;
		}
		
		public virtual UnionSecondStepExtCmd asSecondStepExtCmd()
		{
			SchemaException.ensure(this.isSecondStepExtCmd());
			return ((UnionSecondStepExtCmd) this.value);
		}
		
		public virtual bool isSetInitialFocusTransfer()
		{
			return this.variant == 2;
		}
		
		public virtual UnionStep asSetInitialFocusTransfer()
		{
			SchemaException.ensure(this.isSetInitialFocusTransfer());
			return ((UnionStep) this.value);
		}
		
		public virtual bool isSetDefaultButtonExtCmd()
		{
			return this.variant == 3;
		}
		
		public virtual UnionDefaultButtonType asSetDefaultButtonExtCmd()
		{
			SchemaException.ensure(this.isSetDefaultButtonExtCmd());
			return ((UnionDefaultButtonType) this.value);
		}
		
		public virtual bool isSetHeaderExtCmd()
		{
			return this.variant == 4;
		}
		
		public virtual UnionHeader asSetHeaderExtCmd()
		{
			SchemaException.ensure(this.isSetHeaderExtCmd());
			return ((UnionHeader) this.value);
		}
		
		public virtual bool isChangeStepExtCmd()
		{
			return this.variant == 5;
		}
		
		public virtual UnionStep asChangeStepExtCmd()
		{
			SchemaException.ensure(this.isChangeStepExtCmd());
			return ((UnionStep) this.value);
		}
		
		public virtual bool isSetOkEnabledExtCmd()
		{
			return this.variant == 6;
		}
		
		public virtual bool asSetOkEnabledExtCmd()
		{
			SchemaException.ensure(this.isSetOkEnabledExtCmd());
			return ((java.lang.Boolean) this.value).booleanValue();
		}
		
		public virtual bool isSetNextEnabledExtCmd()
		{
			return this.variant == 7;
		}
		
		public virtual bool asSetNextEnabledExtCmd()
		{
			SchemaException.ensure(this.isSetNextEnabledExtCmd());
			return ((java.lang.Boolean) this.value).booleanValue();
		}
		
		public virtual bool isSetPrevEnabledExtCmd()
		{
			return this.variant == 8;
		}
		
		public virtual bool asSetPrevEnabledExtCmd()
		{
			SchemaException.ensure(this.isSetPrevEnabledExtCmd());
			return ((java.lang.Boolean) this.value).booleanValue();
		}
		
		public virtual bool isCloseDialogExtCmd()
		{
			return this.variant == 9;
		}
		
		public virtual bool isCreateUnionResultExtCmd()
		{
			return this.variant == 10;
		}
		
		public virtual UnionResultType asCreateUnionResultExtCmd()
		{
			SchemaException.ensure(this.isCreateUnionResultExtCmd());
			return ((UnionResultType) this.value);
		}
		
		/// <summary>
		/// Returns quietly for each known variant. It reaches Err.errM only for a variant outside 0
		/// to 10, which the private constructors are never given.
		/// </summary>
		public virtual void match()
		{
			if (this.isFirstStepExtCmd()) return;
			if (this.isSecondStepExtCmd()) return;
			if (this.isSetInitialFocusTransfer()) return;
			if (this.isSetDefaultButtonExtCmd()) return;
			if (this.isSetHeaderExtCmd()) return;
			if (this.isChangeStepExtCmd()) return;
			if (this.isSetOkEnabledExtCmd()) return;
			if (this.isSetNextEnabledExtCmd()) return;
			if (this.isSetPrevEnabledExtCmd()) return;
			if (this.isCloseDialogExtCmd()) return;
			if (this.isCreateUnionResultExtCmd()) return;
			throw Err.errM(this);
		}
		
		/// <summary>
		/// Dispatches like match but also calls each kind's as method, which runs its ensure check
		/// and cast. Close-dialog returns without unpacking because it has no payload.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (this.isFirstStepExtCmd()) this.asFirstStepExtCmd();
			else if (this.isSecondStepExtCmd()) this.asSecondStepExtCmd();
			else if (this.isSetInitialFocusTransfer()) this.asSetInitialFocusTransfer();
			else if (this.isSetDefaultButtonExtCmd()) this.asSetDefaultButtonExtCmd();
			else if (this.isSetHeaderExtCmd()) this.asSetHeaderExtCmd();
			else if (this.isChangeStepExtCmd()) this.asChangeStepExtCmd();
			else if (this.isSetOkEnabledExtCmd()) this.asSetOkEnabledExtCmd();
			else if (this.isSetNextEnabledExtCmd()) this.asSetNextEnabledExtCmd();
			else if (this.isSetPrevEnabledExtCmd()) this.asSetPrevEnabledExtCmd();
			else if (this.isCloseDialogExtCmd()) return;
			else if (this.isCreateUnionResultExtCmd()) this.asCreateUnionResultExtCmd();
			else throw Err.errM(this);
		}
		
		public override string ToString()
		{
			// Formats the kind name with the payload in parentheses, such as
			// setOkEnabledExtCmd(true). The flag kinds pass the bool straight to append, and
			// close-dialog prints its bare name.
			if (this.isFirstStepExtCmd())
				return new java.lang.StringBuffer().append("firstStepExtCmd(").append((Object) this.asFirstStepExtCmd()).append(")").ToString();
			else if (this.isSecondStepExtCmd())
				return new java.lang.StringBuffer().append("secondStepExtCmd(").append((Object) this.asSecondStepExtCmd()).append(")").ToString();
			else if (this.isSetInitialFocusTransfer())
				return new java.lang.StringBuffer().append("setInitialFocusTransfer(").append((Object) this.asSetInitialFocusTransfer()).append(")").ToString();
			else if (this.isSetDefaultButtonExtCmd())
				return new java.lang.StringBuffer().append("setDefaultButtonExtCmd(").append((Object) this.asSetDefaultButtonExtCmd()).append(")").ToString();
			else if (this.isSetHeaderExtCmd())
				return new java.lang.StringBuffer().append("setHeaderExtCmd(").append((Object) this.asSetHeaderExtCmd()).append(")").ToString();
			else if (this.isChangeStepExtCmd())
				return new java.lang.StringBuffer().append("changeStepExtCmd(").append((Object) this.asChangeStepExtCmd()).append(")").ToString();
			else if (this.isSetOkEnabledExtCmd())
				return new java.lang.StringBuffer().append("setOkEnabledExtCmd(").append(this.asSetOkEnabledExtCmd()).append(")").ToString();
			else if (this.isSetNextEnabledExtCmd())
				return new java.lang.StringBuffer().append("setNextEnabledExtCmd(").append(this.asSetNextEnabledExtCmd()).append(")").ToString();
			else if (this.isSetPrevEnabledExtCmd())
				return new java.lang.StringBuffer().append("setPrevEnabledExtCmd(").append(this.asSetPrevEnabledExtCmd()).append(")").ToString();
			else if (this.isCloseDialogExtCmd())
				return "closeDialogExtCmd";
			else if (this.isCreateUnionResultExtCmd())
				return new java.lang.StringBuffer().append("createUnionResultExtCmd(").append((Object) this.asCreateUnionResultExtCmd()).append(")").ToString();
			throw SchemaException.err();
		}
		
		public virtual bool eq(UnionExtCmd obj)
		{
			if (obj == null)
				return false;
			if (((Object) this == (Object) obj))
				return true;
			// Requires the same variant and payloads that are equal by Equals. The null branch
			// applies only to variant 9.
			return (this.variant == obj.variant) && ((this.value == null) ? (obj.value == null) : ((obj.value != null) && this.value.Equals(obj.value)));
		}
		
		public override bool Equals(Object obj)
		{
			return obj is UnionExtCmd && eq((UnionExtCmd) obj);
		}
		
		public override int GetHashCode()
		{
			if ((this.hash == 0))
			{
				// Seeds the hash from the variant alone. For example, variant 9 gives 9 * (9 - 79)
				// + 1601 = 971, which is then XORed with TYPE_HASH because that kind has no
				// payload.
				int h = ((this.variant * (this.variant - 79)) + 1601);
				if ((this.value != null))
				{
					int prev = h;
					Object val = this.value;
					// Payload hashes come from ObjectImpl.hashCode; string payloads go to
					// StringImpl.hashCode instead.
					h = prev ^ (!(val is String) ? ObjectImpl.hashCode(val) : StringImpl.hashCode((String) val));
				}
				else
					h = h ^ UnionExtCmd.TYPE_HASH;
				// A stored 0 would look uncomputed on the next call, so TYPE_HASH is stored in its
				// place to keep the cache effective.
				this.hash = ((h != 0) ? h : UnionExtCmd.TYPE_HASH);
			}
			return this.hash;
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			// ObjectImpl.clone runs first and its result is discarded. The object returned is the
			// shallow copy from the base MemberwiseClone.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
