/*
 * Gives each subclass one fixed Runnable, updater, whose run calls the subclass's doUpdate.
 * Because the same object is created once in the constructor, callers can hand it to schedulers
 * repeatedly and compare it by reference.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;

namespace zalvoza.ocean.common
{
	public abstract class Updater
	{
		[JavaInterfaces("1;java/lang/Runnable;")]
		[InnerAttribute]
		[JavaFlags(32)]
		public class UpdateRunner : Runnable
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private Updater owner;
			public UpdateRunner(Updater owner):
				base()
			{
				this.owner = owner;
			}
			public virtual void run()
			{
				this.owner.doUpdate();
			}
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
		[JavaFlags(20)]
		public readonly Runnable updater;
		[JavaFlags(1028)]
		public abstract void doUpdate();
		public Updater()
		{
			// UpdateRunner keeps a reference to this Updater. doUpdate is therefore dispatched to
			// the subclass override on each run.
			this.updater = new Updater.UpdateRunner(this);
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
