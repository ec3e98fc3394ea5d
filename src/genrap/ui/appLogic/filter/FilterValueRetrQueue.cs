/*
 * Loads the possible values of filter fields on a background procedure queue, one request at a
 * time in the order they were posted. fetchData appends a request to a locked list and posts a
 * DataFetchProc only when nothing is pending or running. That proc drains the list, calling the
 * entity's getFieldValues and passing the result to each request's setter. cancelFetching removes
 * a request that is still waiting, and dispose clears the list before shutting the queue down.
 */
using genrap.logic.intf.types;
using genrap.ui.framework;
using genrap.ui.lang;
using ocean.common;
using System;
namespace genrap.ui.appLogic.filter
{
	public class FilterValueRetrQueue
		: Disposable
	{
		/// <summary>
		/// One pending request; its id is what cancelFetching matches on.
		/// </summary>
		private class FetchFieldCube
		{
			private readonly FilterValueRetrQueue outer;

			private readonly string id;

			private readonly BasicFilterField field;

			private readonly ArgProc valuesSetter;

			public FetchFieldCube(FilterValueRetrQueue outer, string id, BasicFilterField field, ArgProc valuesSetter)
			{
				this.outer = outer;
				this.id = id;
				this.field = field;
				this.valuesSetter = valuesSetter;
			}

			public virtual string getId()
			{
				return this.id;
			}

			public virtual BasicFilterField getField()
			{
				return this.field;
			}

			public virtual ArgProc getValuesSetter()
			{
				return this.valuesSetter;
			}
		}

		private readonly FilterMgr.EntityIntf entityFunc;

		private readonly ProcQueue valueRetrieverQueue;

		private readonly LinkedList fieldsToFetch;

		/// <summary>
		/// Guards both fieldsToFetch and isRunning, which are always read and written together
		/// under it.
		/// </summary>
		private readonly Monitor listLock;

		/// <summary>
		/// True while a DataFetchProc is draining the list, so fetchData does not post a second
		/// one.
		/// </summary>
		private bool isRunning;

		private FilterValueRetrQueue(FilterMgr.EntityIntf entityFunc)
		{
			this.fieldsToFetch = new LinkedList();
			this.listLock = new Monitor();
			this.entityFunc = entityFunc;
			this.valueRetrieverQueue = new ProcQueue(new Monitor(), true, "FilterValueRetriever"
				);
		}

		public static FilterValueRetrQueue create(FilterMgr.EntityIntf entityFunc)
		{
			return new FilterValueRetrQueue(entityFunc);
		}

		private Proc getDataFetchProc()
		{
			return new FilterValueRetrQueue.DataFetchProc(this);
		}

		private void doFetchData(BasicFilterField field, ArgProc valuesSetter)
		{
			// The fetch and the setter call happen together, on whichever thread runs the proc.
			valuesSetter.run(this.entityFunc.getFieldValues(field));
		}

		public virtual void dispose()
		{
			lock (this.listLock)
			{
				this.fieldsToFetch.clear();
			}
			// The list is emptied first so a proc still looping finds nothing more to take.
			this.valueRetrieverQueue.disposeNow();
		}

		public virtual void fetchData(string id, BasicFilterField field, ArgProc valuesSetter
			)
		{
			FilterValueRetrQueue _Entity = this;
			bool wasEmpty;
			lock (_Entity.listLock)
			{
				// Example: with an empty list and no proc running, the first call posts a proc; a
				// second call made before that proc starts sees a non-empty list and only appends.
				wasEmpty = _Entity.fieldsToFetch.isEmpty() && !_Entity.isRunning;
				_Entity.fieldsToFetch.addLast(new FilterValueRetrQueue.FetchFieldCube(this, id, field
					, valuesSetter));
			}
			if (wasEmpty)
			{
				_Entity.valueRetrieverQueue.postProc(_Entity.getDataFetchProc());
			}
		}

		public virtual void cancelFetching(string filterId)
		{
			lock (this.listLock)
			{
				// Only the first waiting request with this id is removed; a request already taken
				// by the running proc still completes.
				java.util.Iterator it = this.fieldsToFetch.iterator();
				while (it.hasNext())
				{
					FilterValueRetrQueue.FetchFieldCube itVal = (FilterValueRetrQueue.FetchFieldCube
						)it.next();
					if (itVal == null)
					{
						continue;
					}
					if (itVal.getId().Equals(filterId))
					{
						it.remove();
						break;
					}
				}
			}
		}

		public class DataFetchProc
			: Proc
		{
			private readonly FilterValueRetrQueue outer;

			public virtual void run()
			{
				lock (outer.listLock)
				{
					// Marked running under the lock before the list is checked, so concurrent
					// fetchData calls see a busy drainer.
					outer.isRunning = true;
					if (outer.fieldsToFetch.isEmpty())
					{
						outer.isRunning = false;
						return;
					}
				}
				for (; ; )
				{
					FilterValueRetrQueue.FetchFieldCube cube;
					lock (outer.listLock)
					{
						if (outer.fieldsToFetch.isEmpty())
						{
							outer.isRunning = false;
							break;
						}
						// The request is taken out under the lock but fetched outside it, so new
						// requests can be added during a slow fetch.
						cube = (FilterValueRetrQueue.FetchFieldCube)outer
							.fieldsToFetch.removeFirst();
					}
					var field = cube.getField();
					var valuesSetter = cube.getValuesSetter();
					bool fetched = false;
					try
					{
						outer.doFetchData(field, valuesSetter);
						fetched = true;
					}
					finally
					{
						// When a fetch throws, the running flag is cleared and, if requests
						// remain, a fresh proc is posted so they are not stranded.
						if (!fetched)
						{
							bool more;
							lock (outer.listLock)
							{
								outer.isRunning = false;
								more = !outer.fieldsToFetch.isEmpty();
							}
							if (more)
							{
								outer.valueRetrieverQueue.postProc(outer.getDataFetchProc());
							}
						}
					}
				}
			}
			public DataFetchProc(FilterValueRetrQueue outer)
			{
				this.outer = outer;
			}
		}
	}
}
