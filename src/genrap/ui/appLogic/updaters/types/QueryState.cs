/*
 * Represents a three-case state: empty, run holding an int, or done holding an int. The case sits
 * in the integer tag variant, and the int is boxed as a java.lang.Integer in value. The as...
 * accessors check the tag before unboxing. Equality compares tag and boxed value, and the hash is
 * derived from the same pair and cached.
 */
namespace genrap.ui.appLogic.updaters.types
{
	[global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class QueryState : global::schema.runtime.datatypes.ImmObject
	{
#pragma warning disable 169
		[global::com.ms.vjsharp.cor.JavaFlags(26)]
		private const int TYPE_HASH = 1814222025;
#pragma warning restore 169
		private int hash = new int();
		/// <summary>
		/// Shared empty instance returned by every createEmpty call.
		/// </summary>
		private static readonly global::genrap.ui.appLogic.updaters.types.QueryState CONST_EMPTY = new global::genrap.ui.appLogic.updaters.types.QueryState(0);
		[global::com.ms.vjsharp.cor.JavaFlags(4)]
		private readonly int variant = new int();
		[global::com.ms.vjsharp.cor.JavaFlags(4)]
		private readonly object value;
		[global::com.ms.vjsharp.cor.JavaFlags(2)]
		private QueryState(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		[global::com.ms.vjsharp.cor.JavaFlags(2)]
		private QueryState(int variant, object value)
		{
			this.hash = 0;
			global::schema.runtime.err.SchemaException.ensure((value != null));
			this.variant = variant;
			this.value = value;
		}
		[global::com.ms.vjsharp.cor.JavaFlags(8)]
		public static global::genrap.ui.appLogic.updaters.types.QueryState createEmpty()
		{
			return global::genrap.ui.appLogic.updaters.types.QueryState.CONST_EMPTY;
		}
		[global::com.ms.vjsharp.cor.JavaFlags(8)]
		public static global::genrap.ui.appLogic.updaters.types.QueryState createRun(int value)
		{
			return new global::genrap.ui.appLogic.updaters.types.QueryState(1, new global::java.lang.Integer(value));
		}
		[global::com.ms.vjsharp.cor.JavaFlags(8)]
		public static global::genrap.ui.appLogic.updaters.types.QueryState createDone(int value)
		{
			return new global::genrap.ui.appLogic.updaters.types.QueryState(2, new global::java.lang.Integer(value));
		}
		public virtual bool isEmpty()
		{
			return (this.variant == 0);
		}
		public virtual bool isRun()
		{
			return (this.variant == 1);
		}
		/// <summary>
		/// Fails the SchemaException.ensure check unless the tag is run; asDone does the same for
		/// done.
		/// </summary>
		public virtual int asRun()
		{
			global::schema.runtime.err.SchemaException.ensure(this.isRun());
			return ((global::java.lang.Integer)this.value).intValue();
		}
		public virtual bool isDone()
		{
			return (this.variant == 2);
		}
		public virtual int asDone()
		{
			global::schema.runtime.err.SchemaException.ensure(this.isDone());
			return ((global::java.lang.Integer)this.value).intValue();
		}
		/// <summary>
		/// Returns for any of the three known tags and raises Err.errM(this) otherwise; the
		/// factories here produce only 0, 1 and 2.
		/// </summary>
		public virtual void match()
		{
			if (this.isEmpty())
			{
				return;
			}
			if (this.isRun())
			{
				return;
			}
			if (this.isDone())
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
			if (this.isRun())
			{
				this.asRun();
				return;
			}
			if (this.isDone())
			{
				this.asDone();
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
			if (this.isRun())
			{
				return new global::java.lang.StringBuffer().append("run(").append(this.asRun()).append(")").ToString();
			}
			if (this.isDone())
			{
				return new global::java.lang.StringBuffer().append("done(").append(this.asDone()).append(")").ToString();
			}
			throw global::schema.runtime.err.SchemaException.err();
		}
		public virtual bool eq(global::genrap.ui.appLogic.updaters.types.QueryState obj)
		{
			if (((object)obj == null))
			{
				return false;
			}
			if (((object)this == (object)obj))
			{
				return true;
			}
			// Tags must match, then the boxed Integers are compared with object.Equals, which also
			// treats the two null values of empty states as equal.
			return (this.variant == obj.variant && object.Equals(this.value, obj.value));
		}
		public  override bool Equals(object obj)
		{
			return (obj is global::genrap.ui.appLogic.updaters.types.QueryState && this.eq((global::genrap.ui.appLogic.updaters.types.QueryState)obj));
		}
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Seed per tag: 0 gives 1601, 1 gives 1*(1-79)+1601 = 1523, and 2 gives
				// 2*(2-79)+1601 = 1447. Empty then XORs in TYPE_HASH, while run and done XOR in
				// the boxed int's hash.
				int hash = this.variant * (this.variant + -79) + 1601;
				if (this.value != null)
				{
					hash = (hash ^ ((this.value is string) ? (global::com.ms.vjsharp.lang.StringImpl.hashCode((string)this.value)) : (global::com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value))));
				}
				else
				{
					hash = (hash ^ QueryState.TYPE_HASH);
				}
				// 0 is reserved for 'not yet computed' and is replaced by TYPE_HASH.
				if (hash == 0)
				{
					hash = QueryState.TYPE_HASH;
				}
				this.hash = hash;
			}
			return this.hash;
		}
		/// <summary>
		/// Passes this instance to ObjectImpl.clone, then returns what base.MemberwiseClone
		/// produces. That is a shallow copy with the same tag, boxed value and cached hash.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[global::com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
