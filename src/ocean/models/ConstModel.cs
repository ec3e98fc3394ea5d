/*
 * A model whose value is fixed at construction. Listeners are accepted into a list created on the
 * first addListener, but nothing in this class ever runs them.
 */
using System;
using System.Resources;
using java.lang;
using Object = object;
using ocean.common;
using ocean.models;
namespace ocean.models
{
	public class ConstModel:Model
	{
		private readonly System.Object value;
		private readonly ocean.common.Monitor lock_Renamed = new ocean.common.Monitor();
		private ListenerList listeners = null;
		
		public ConstModel(System.Object value)
		{
			this.value = value;
		}
		
		public virtual System.Object get()
		{
			lock (lock_Renamed)
			{
				return value;
			}
		}

		public virtual Disposable addListener(Proc proc)
		{
			lock (lock_Renamed)
			{
				if (listeners == null) listeners = new ListenerList();
				return listeners.add(proc);
			}
		}
	}
}
