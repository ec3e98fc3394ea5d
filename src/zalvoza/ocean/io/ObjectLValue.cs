// zalvoza.ocean.io.ObjectLValue: a plain read-write slot holding one ImmObj.
using System;
using zalvoza.ocean.datatypes;

namespace zalvoza.ocean.io
{
	/// <summary>
	/// Holds the model a manipulator works on: it starts with the given value and get returns the
	/// last value set.
	/// </summary>
	public class ObjectLValue : LValue
	{
		private readonly global::ocean.common.Monitor @lock = new global::ocean.common.Monitor();
		private ImmObj v;

		public ObjectLValue(ImmObj v)
		{
			this.v = v;
		}

		public virtual void set(ImmObj v)
		{
			lock (@lock)
			{
				this.v = v;
			}
		}

		public virtual ImmObj get()
		{
			lock (@lock)
			{
				return v;
			}
		}
	}
}
