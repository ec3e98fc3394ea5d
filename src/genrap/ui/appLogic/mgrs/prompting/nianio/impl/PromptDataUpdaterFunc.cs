/*
 * Drives a per-parameter fetch state machine for prompt data, with states Waiting, RequestSend,
 * CancelSend and Ready. update builds a query for each parameter in fetch order, skips parameters
 * whose arguments are not all available, and records changed requests, sending a cancel if a fetch
 * is in flight. The other entry points, setConnection and requestFinished, also move states. Each
 * of the three ends in chooseNext, which posts a fetch only when no request is in flight, so at
 * most one fetch is outstanding at a time. The code reassigns the result of every put and set call
 * on state objects.
 */
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using genrap.ui.appLogic.mgrs.prompting.types;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.prompting.nianio.impl
{
	public class PromptDataUpdaterFunc : ParameterFetchCmd.NianioMMFunc
	{
		private PromptDataUpdaterFunc()
		{
		}

		public static ParameterFetchCmd.NianioFunc create()
		{
			return ParameterFetchCmd.NianioConvFunc.asNianioFunc(new PromptDataUpdaterFunc());
		}

		public virtual PromptDataUpdater update(PromptDataUpdater state, ParamValues args, ODDLSchema schema, DataLimit limit, ParameterPrompts prompts, SchemaPrivilegesOption priv, FetchDataCmds.AccIntfFunc deliverer)
		{
			PromptDataUpdaterFunc m = this;
			ParameterKeys fetchOrder = state.getFetchOrder();
			ParameterFetchStates fetchStats = state.getFetchStats();
			for (int i = 0, n = fetchOrder.size(); i < n; i++)
			{
				string paramKey = fetchOrder.get(i);
				ParamPrompt promptOrNull = prompts.tryGet(paramKey);
				Err.errN(promptOrNull);
				RSQuery query = PromptingQueryFunc.createQuery(promptOrNull, schema, state.getValueParams(), state.getEntityParams(), priv);
				// External arguments are merged on each iteration but only under names not already
				// in args, so values already present take precedence.
				args = m.addExternal(args, state.getExternalArgs());
				RSQueryArgs argsOrNull = m.tryGetArgs(args, query.getParams(), query.getValueParams());
				// A parameter with any missing argument is skipped: its fetch state is left
				// untouched and no request is built or sent for it.
				if (argsOrNull == null)
				{
					continue;
				}
				FetchDataQueryCmd newQuery = FetchDataQueryCmd.create(promptOrNull.getName(), schema, query, argsOrNull, limit);
				// A key seen for the first time gets a Waiting state whose last request is
				// newQuery itself, so the equality check below passes and chooseNext will later
				// pick it up.
				ParameterFetchState fetchState = PromptDataUpdaterFunc.getFetchState(fetchStats, paramKey, newQuery);
				if (!fetchState.getLastRequest().eq(newQuery))
				{
					fetchState = m.changeRequest(fetchState, newQuery, deliverer);
				}
				fetchStats = fetchStats.put(fetchState);
			}
			return m.chooseNext(state.setFetchStats(fetchStats), deliverer);
		}

		private ParamValues addExternal(ParamValues args, RSQueryArgs externalArgs)
		{
			for (int i = 0, n = externalArgs.size(); i < n; i++)
			{
				RSQueryArg el = externalArgs.get(i);
				if (!args.hasKey(RSQueryArgHelper.getArgName(el)))
				{
					args = args.put(ParamValue.create(RSQueryArgHelper.getArgName(el), el));
				}
			}
			return args;
		}

		/// <summary>
		/// Records the new request and moves the state. Ready becomes Waiting so the data is
		/// fetched again. RequestSend posts a cancel and becomes CancelSend. CancelSend and Waiting
		/// stay as they are, because the stored last request is what gets fetched next. Any other
		/// state throws.
		/// </summary>
		private ParameterFetchState changeRequest(ParameterFetchState fs, FetchDataQueryCmd newQuery, FetchDataCmds.AccIntfFunc deliverer)
		{
			fs = fs.setLastRequest(newQuery);
			ParameterFetchCmdState oldState = fs.getState();
			ParameterFetchCmdState state;
			if (oldState.isReady())
			{
				state = ParameterFetchCmdState.createWaiting();
			}
			else if (oldState.isRequestSend())
			{
				deliverer.post(FetchDataCmd.createCancel());
				state = ParameterFetchCmdState.createCancelSend();
			}
			else if (oldState.isCancelSend() || oldState.isWaiting())
			{
				state = oldState;
			}
			else
			{
				throw Err.errM(oldState);
			}
			return fs.setState(state);
		}

		/// <summary>
		/// While disconnected, nothing is posted and the state is returned unchanged. Otherwise a
		/// request still in flight is kept as current. With none in flight, the first Waiting
		/// parameter in fetch order is fetched with its last request and marked RequestSend. If
		/// nothing waits, the current request becomes null.
		/// </summary>
		private PromptDataUpdater chooseNext(PromptDataUpdater state, FetchDataCmds.AccIntfFunc deliverer)
		{
			PromptDataUpdaterFunc m = this;
			if (!state.getConnected())
			{
				return state;
			}
			string currentRequest = m.tryUpdateCurrent(state);
			if (currentRequest == null)
			{
				ParameterFetchStates fetchStats = state.getFetchStats();
				ParameterFetchState nextOrNull = PromptDataUpdaterFunc.tryGetNextToProcess(fetchStats, state.getFetchOrder());
				if (nextOrNull != null)
				{
					deliverer.post(FetchDataCmd.createFetch(nextOrNull.getLastRequest()));
					nextOrNull = nextOrNull.setState(ParameterFetchCmdState.createRequestSend());
					currentRequest = nextOrNull.getKey();
					state = state.setFetchStats(fetchStats.put(nextOrNull));
				}
			}
			return state.setCurrentRequest(currentRequest);
		}

		/// <summary>
		/// Keys without a fetch state and Ready keys are skipped. An in-flight state throws,
		/// because this is only called when no current request is in flight. Example: order [a, b,
		/// c] with a Ready, b absent and c Waiting returns c.
		/// </summary>
		private static ParameterFetchState tryGetNextToProcess(ParameterFetchStates fetchStats, ParameterKeys order)
		{
			for (int i = 0, n = order.size(); i < n; i++)
			{
				ParameterFetchState orOrNull = fetchStats.tryGet(order.get(i));
				if (orOrNull == null)
				{
					continue;
				}
				ParameterFetchCmdState s = orOrNull.getState();
				if (s.isReady())
				{
					continue;
				}
				if (s.isRequestSend() || s.isCancelSend())
				{
					throw Err.err();
				}
				if (s.isWaiting())
				{
					return orOrNull;
				}
				else
				{
					throw Err.errM(s);
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the current key only while its request is still in flight (RequestSend or
		/// CancelSend). Otherwise it returns null, so chooseNext may start a new fetch.
		/// </summary>
		private string tryUpdateCurrent(PromptDataUpdater state)
		{
			string currentOrNull = state.tryGetCurrentRequest();
			if (currentOrNull == null)
			{
				return null;
			}
			ParameterFetchState orOrNull = state.getFetchStats().tryGet(currentOrNull);
			Err.errN(orOrNull);
			ParameterFetchCmdState s = orOrNull.getState();
			if (s.isReady())
			{
				return null;
			}
			if (s.isRequestSend() || s.isCancelSend())
			{
				return currentOrNull;
			}
			if (s.isWaiting())
			{
				return null;
			}
			else
			{
				throw Err.errM(s);
			}
		}

		/// <summary>
		/// Collects argument values for plain params first and then value params, in that order. It
		/// returns null at the first missing key. With no params at all, it returns the empty
		/// RSQueryArgs, not null.
		/// </summary>
		private RSQueryArgs tryGetArgs(ParamValues args, RSQueryParams @params, RSQueryValueParams valueParams)
		{
			RSQueryArgs o = RSQueryArgs.EMPTY;
			foreach (RSQueryParams.Entry entry in @params.getAll())
			{
				Err.errN(entry);
				ParamValue val = args.tryGet(entry.key);
				if (val == null)
				{
					return null;
				}
				o = o.add(val.getVal());
			}
			foreach (RSQueryValueParams.Entry entry in valueParams.getAll())
			{
				Err.errN(entry);
				ParamValue val = args.tryGet(entry.key);
				if (val == null)
				{
					return null;
				}
				o = o.add(val.getVal());
			}
			return o;
		}

		/// <summary>
		/// Linear search by argument name; returns the first match or null.
		/// </summary>
		public static RSQueryArg tryFindArg(RSQueryArgs args, string key)
		{
			for (int i = 0; i < args.size(); i++)
			{
				RSQueryArg el = args.get(i);
				if (string.Equals(RSQueryArgHelper.getArgName(el), key))
				{
					return el;
				}
			}
			return null;
		}

		private static ParameterFetchState getFetchState(ParameterFetchStates state, string key, FetchDataQueryCmd query)
		{
			ParameterFetchState fetchState = state.tryGet(key);
			if (fetchState != null)
			{
				return fetchState;
			}
			else
			{
				return ParameterFetchState.create(key, query, ParameterFetchCmdState.createWaiting());
			}
		}

		/// <summary>
		/// On disconnect, every in-flight state is reset to Waiting and the current request is
		/// cleared, so the next chooseNext after reconnecting sends those requests again.
		/// </summary>
		public virtual PromptDataUpdater setConnection(PromptDataUpdater state, bool value, FetchDataCmds.AccIntfFunc deliverer)
		{
			PromptDataUpdaterFunc m = this;
			if (!value)
			{
				state = state.setFetchStats(PromptDataUpdaterFunc.waitAll(state.getFetchStats()));
				state = state.setCurrentRequest(null);
			}
			return m.chooseNext(state.setConnected(value), deliverer);
		}

		private static ParameterFetchStates waitAll(ParameterFetchStates fetchStats)
		{
			ParameterFetchStates ret = ParameterFetchStates.EMPTY;
			ParameterFetchState[] stats = fetchStats.getAll();
			for (int i = 0; i < stats.Length; i++)
			{
				ParameterFetchState fs = stats[i];
				Err.errN(fs);
				ParameterFetchCmdState s = fs.getState();
				if (s.isReady() || s.isWaiting())
				{
				}
				else if (s.isRequestSend() || s.isCancelSend())
				{
					fs = fs.setState(ParameterFetchCmdState.createWaiting());
				}
				else
				{
					throw Err.errM(s);
				}
				ret = ret.put(fs);
			}
			return ret;
		}

		/// <summary>
		/// Requires a current request in RequestSend or CancelSend; Ready or Waiting throws. A
		/// finished RequestSend becomes Ready, or Waiting if it was cancelled so it is retried. A
		/// finished CancelSend always becomes Waiting so its replacement request is fetched next.
		/// </summary>
		public virtual PromptDataUpdater requestFinished(PromptDataUpdater state, bool cancel, FetchDataCmds.AccIntfFunc deliverer)
		{
			PromptDataUpdaterFunc m = this;
			ParameterFetchStates fetchStats = state.getFetchStats();
			string currentOrNull = state.tryGetCurrentRequest();
			Err.errN(currentOrNull);
			ParameterFetchState orOrNull = fetchStats.tryGet(currentOrNull);
			Err.errN(orOrNull);
			ParameterFetchCmdState oldState = orOrNull.getState();
			ParameterFetchCmdState newState;
			if (oldState.isReady() || oldState.isWaiting())
			{
				throw Err.err();
			}
			else if (oldState.isRequestSend())
			{
				newState = cancel ? ParameterFetchCmdState.createWaiting() : ParameterFetchCmdState.createReady();
			}
			else if (oldState.isCancelSend())
			{
				newState = ParameterFetchCmdState.createWaiting();
			}
			else
			{
				throw Err.errM(oldState);
			}
			return m.chooseNext(state.setFetchStats(fetchStats.put(orOrNull.setState(newState))), deliverer);
		}
	}
}
