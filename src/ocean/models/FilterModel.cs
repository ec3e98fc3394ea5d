/*
 * A read-through view that passes the base model's current value through a filter on every get,
 * with no caching.
 */
using System;
using System.Resources;
using java.lang;
using Object = object;
using ocean.models;
using ocean.common;
namespace ocean.models
{
	public class FilterModel:Model
	{
		private readonly Model baseModel;
		private readonly Filter filter;
		private readonly ocean.common.Monitor lock_Renamed = new ocean.common.Monitor();
		private readonly ocean.common.Monitor valLock = new ocean.common.Monitor();
		
		public FilterModel(Model baseModel, Filter filter)
		{
			Err.errN(baseModel);
			Err.errN(filter);
			
			this.baseModel = baseModel;
			this.filter = filter;
		}
		
		public virtual System.Object get()
		{
			System.Object rawData = baseModel.get();
			lock (valLock)
			{
				// The base is read outside the lock, so only the filter calls are serialized.
				return filter.filter(rawData);
			}
		}

		public virtual Disposable addListener(Proc proc)
		{
			Err.errN(proc);
			lock (lock_Renamed)
			{
				// Listeners go straight to the base, so they hear every base change, and the
				// returned handle is the base's own.
				return baseModel.addListener(proc);
			}
		}
	}
}
