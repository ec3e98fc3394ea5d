/*
 * Represents a two-case value: empty with no payload, or last carrying a RefreshDataProbe. The
 * case is an integer tag in variant and the payload sits in value. isEmpty and isLast read the
 * tag, asLast returns the payload after checking the tag, and equality and hashing both use the
 * tag plus the payload.
 */
namespace genrap.ui.appLogic.updaters.types
{
	[global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CancelState : global::schema.runtime.datatypes.ImmObject
	{
#pragma warning disable 169
		[global::com.ms.vjsharp.cor.JavaFlags(26)]
		private const int TYPE_HASH = 85150231;
#pragma warning restore 169
		private int hash = new int();
		/// <summary>
		/// Shared instance returned by every createEmpty call, so all empty states are the same
		/// object.
		/// </summary>
		private static readonly global::genrap.ui.appLogic.updaters.types.CancelState CONST_EMPTY = new global::genrap.ui.appLogic.updaters.types.CancelState(0);
		[global::com.ms.vjsharp.cor.JavaFlags(4)]
		private readonly int variant = new int();
		[global::com.ms.vjsharp.cor.JavaFlags(4)]
		private readonly object value;
		[global::com.ms.vjsharp.cor.JavaFlags(2)]
		private CancelState(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		[global::com.ms.vjsharp.cor.JavaFlags(2)]
		private CancelState(int variant, object value)
		{
			this.hash = 0;
			global::schema.runtime.err.SchemaException.ensure((value != null));
			this.variant = variant;
			this.value = value;
		}
		[global::com.ms.vjsharp.cor.JavaFlags(8)]
		public static global::genrap.ui.appLogic.updaters.types.CancelState createEmpty()
		{
			return global::genrap.ui.appLogic.updaters.types.CancelState.CONST_EMPTY;
		}
		[global::com.ms.vjsharp.cor.JavaFlags(8)]
		public static global::genrap.ui.appLogic.updaters.types.CancelState createLast(global::genrap.ui.appLogic.updaters.types.RefreshDataProbe value)
		{
			return new global::genrap.ui.appLogic.updaters.types.CancelState(1, value);
		}
		/// <summary>
		/// Convenience that builds the RefreshDataProbe from the query, server state, arguments and
		/// limit, then wraps it as last.
		/// </summary>
		[global::com.ms.vjsharp.cor.JavaFlags(8)]
		public static global::genrap.ui.appLogic.updaters.types.CancelState mkLast(global::genrap.odl.intf.types.query.RSQuery query, global::genrap.logic.intf.appliers.ServerState serverState, global::genrap.odl.intf.types.query.RSQueryArgs args, global::genrap.odl.intf.types.query.DataLimit limit)
		{
			return global::genrap.ui.appLogic.updaters.types.CancelState.createLast(global::genrap.ui.appLogic.updaters.types.RefreshDataProbe.create(query, serverState, args, limit));
		}
		public virtual bool isEmpty()
		{
			return (this.variant == 0);
		}
		public virtual bool isLast()
		{
			return (this.variant == 1);
		}
		/// <summary>
		/// Calling this on an empty state fails the SchemaException.ensure check instead of
		/// returning null.
		/// </summary>
		public virtual global::genrap.ui.appLogic.updaters.types.RefreshDataProbe asLast()
		{
			global::schema.runtime.err.SchemaException.ensure(this.isLast());
			return (global::genrap.ui.appLogic.updaters.types.RefreshDataProbe)this.value;
		}
		/// <summary>
		/// Returns for either known tag and raises Err.errM(this) for any other; the factories here
		/// produce only tags 0 and 1.
		/// </summary>
		public virtual void match()
		{
			if (this.isEmpty())
			{
				return;
			}
			if (this.isLast())
			{
				return;
			}
			throw global::ocean.common.Err.errM(this);
		}
		public virtual void matchUnpack()
		{
			if (this.isEmpty())
			{
				return;
			}
			if (this.isLast())
			{
				this.asLast();
				return;
			}
			throw global::ocean.common.Err.errM(this);
		}
		public  override string ToString()
		{
			if (this.isEmpty())
			{
				return "empty";
			}
			if (this.isLast())
			{
				return new global::java.lang.StringBuffer().append("last(").append((object)this.asLast()).append(")").ToString();
			}
			throw global::schema.runtime.err.SchemaException.err();
		}
		/// <summary>
		/// Tags must match, then the payloads are compared with object.Equals, which treats the two
		/// null payloads of empty states as equal.
		/// </summary>
		public virtual bool eq(global::genrap.ui.appLogic.updaters.types.CancelState obj)
		{
			if (((object)obj == null))
			{
				return false;
			}
			if (((object)this == (object)obj))
			{
				return true;
			}
			return (this.variant == obj.variant && object.Equals(this.value, obj.value));
		}
		public  override bool Equals(object obj)
		{
			return (obj is global::genrap.ui.appLogic.updaters.types.CancelState && this.eq((global::genrap.ui.appLogic.updaters.types.CancelState)obj));
		}
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Tag-based seed: variant 0 gives 0*(0-79)+1601 = 1601 and variant 1 gives
				// 1*(1-79)+1601 = 1523. Empty then XORs in TYPE_HASH, and last XORs in the
				// payload's hash.
				int hash = this.variant * (this.variant + -79) + 1601;
				if (this.value != null)
				{
					hash = (hash ^ ((this.value is string) ? (global::com.ms.vjsharp.lang.StringImpl.hashCode((string)this.value)) : (global::com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value))));
				}
				else
				{
					hash = (hash ^ CancelState.TYPE_HASH);
				}
				// 0 is reserved for 'not yet computed', so it is mapped to TYPE_HASH.
				if (hash == 0)
				{
					hash = CancelState.TYPE_HASH;
				}
				this.hash = hash;
			}
			return this.hash;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[global::com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
