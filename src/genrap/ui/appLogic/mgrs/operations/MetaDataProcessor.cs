/*
 * Runs server changes and metadata retrieval as work items posted to procQueue, so the public
 * methods only register and post them. Each request takes a numbered key under statsLock, may mark
 * every pending key as halted and cancel the data source, then registers its own key. When a work
 * item runs, it disables retrieving in docMM and drops out if its key was halted. Otherwise it
 * does its data-source work under retrieveLock and publishes the server and ODDL state through
 * docMM, then removes its key and runs the caller's callbacks outside both locks. stateM and
 * oddlValueM supply the current server state and ODDL value that each step starts from.
 */
using System;
using System.Collections;
using genrap.logic.intf.appliers;
using genrap.odl.intf;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.server;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.mgrs.helpers;
using genrap.ui.appLogic.mgrs.types;
using ocean.common;
using ocean.models;
using MMIntf = genrap.logic.intf.appliers.DocumentCmd.MMIntf;
namespace genrap.ui.appLogic.mgrs.operations
{
	
	public class MetaDataProcessor
	{
		
		private const string PROC_NAME = "MetaDataRetrieving";
		
		private static readonly RetrievingState RETR_ENABLED = RetrievingState.create(true);
		
		private static readonly RetrievingState RETR_DISABLED = RetrievingState.create(false);
		
		/// <summary>
		/// Held across each proc's reads of stateM and oddlValueM, its data-source calls and its
		/// docMM updates, so these steps of two procs do not interleave.
		/// </summary>
		private readonly Monitor retrieveLock;
		
		/// <summary>
		/// Guards statsId and stats; every read or change of them outside the constructor happens
		/// while it is held.
		/// </summary>
		private readonly Monitor statsLock;
		
		/// <summary>
		/// Handed to procQueue only; this class never locks it itself.
		/// </summary>
		private readonly Monitor queueLock;
		
		/// <summary>
		/// Next key number; generateStatsKey increments it once per request.
		/// </summary>
		private int statsId;
		
		/// <summary>
		/// One entry per request that was registered and not yet finished or dropped, keyed by its
		/// generated key, with a halt flag that halt() sets.
		/// </summary>
		private StatItems stats;
		
		private readonly MMIntf docMM;
		
		private readonly ODDLDataSource dataSource;
		
		private readonly ProcQueue procQueue;
		
		private readonly Model stateM;
		
		private readonly Model oddlValueM;
		
		public MetaDataProcessor(MMIntf docMM, ODDLDataSource dataSource, Model stateM, Model oddlValueM)
		{
			retrieveLock = new Monitor();
			statsLock = new Monitor();
			queueLock = new Monitor();
			statsId = 0;
			stats = StatItems.EMPTY;
			this.docMM = docMM;
			this.dataSource = dataSource;
			this.stateM = stateM;
			this.oddlValueM = oddlValueM;
			procQueue = new ProcQueue(queueLock, true, PROC_NAME);
		}
		
		public virtual void setServer(Server newServer, ODDLSchema oddlOrNull, ODDLState oddlStateOrNull, ArgProc outerSetterProc, bool checkChangedUfn)
		{
			System.String key;
			Proc proc;

			// Key creation, halting and registering share one locked block, with halt before
			// addStat, so every earlier pending request is marked halted and the new one is not.
			// Example: with key "0" still pending, this call gets "1", marks "0" halted and adds
			// "1" unhalted; when "0" runs, synchBeg drops it.
			lock(statsLock)
			{
				key = this.generateStatsKey();
				this.halt();
				this.addStat(key);
			}


			// Posted after the lock is released; the proc carries the key so it can later check
			// whether it was halted.
			proc = this.createServerSetterProc(key,newServer, oddlOrNull,oddlStateOrNull,outerSetterProc,checkChangedUfn);
			this.procQueue.postProc(proc);
		}
		private Proc createServerSetterProc(System.String key, Server newServer, ODDLSchema oddlOrNull, ODDLState oddlStateOrNull, ArgProc servSetterProc, bool checkChangedUfn)
		{
			return new Proc_doSetServer(this,key,newServer,oddlOrNull,oddlStateOrNull,servSetterProc,checkChangedUfn);
		}
		
		/// <summary>
		/// Publishes the new server with a Retrieving ODDL state first, then picks the final state
		/// from oddlStateOrNull. Null, online or retrieving asks the data source and derives the
		/// state from its result. No-data-source asks the data source but keeps the given state.
		/// Offline skips the data source and leaves setServerRes null, so servSetterProc is not
		/// run. Any other state throws.
		/// </summary>
		private void  doSetServerProc(string key, Server newServer, ODDLSchema oddlOrNull, ODDLState oddlStateOrNull, ArgProc servSetterProc, bool checkChangedUfn)
		{
			if (!this.synchBeg(key))
			{
				return ;
			}
			
			SetServerResult setServerRes;
			
			lock (this.retrieveLock)
			{
				ServerState state = (ServerState) this.stateM.get();
				state = state.setServer(newServer);
				// Starts from the current ODDL value unless a schema was supplied; correctODDL
				// then swaps in an empty schema when the mapping does not suit the new server.
				ODDLValue oddlValue = this.getOddlValue();
				
				if (oddlOrNull != null)
				{
					oddlValue = MetaDataHelper.createODDLValue(oddlOrNull);
				}
				oddlValue = correctODDL(newServer, oddlValue);
				this.docMM.setODDL(state.setOddlState(ODDLState.createRetrieving()), oddlValue, checkChangedUfn);
				setServerRes = null;
				ODDLState state2;
				if (oddlStateOrNull == null)
				{
					setServerRes = this.dataSource.setServer(newServer);
					state2 = this.createODDLState(newServer, setServerRes);
				}
				else if (oddlStateOrNull.isOnline() || oddlStateOrNull.isRetrieving())
				{
					setServerRes = this.dataSource.setServer(newServer);
					state2 = this.createODDLState(newServer, setServerRes);
				}
				else if (oddlStateOrNull.isNoDataSource())
				{
					setServerRes = this.dataSource.setServer(newServer);
					state2 = oddlStateOrNull;
				}
				else if (oddlStateOrNull.isOffline())
				{
					state2 = oddlStateOrNull;
				}
				else
				{
					throw Err.errM(oddlStateOrNull);
				}
				state = state.setOddlState(state2);
				this.docMM.setServerState(state);
			}
			
			// The key is removed only after the state is published, and the callback runs after
			// both locks are released.
			lock (this.statsLock)
			{
				this.removeStat(key);
			}

			this.runSetServerResultProc(servSetterProc, setServerRes);
		}
		
		/// <summary>
		/// A null result arises only on the offline path, where no data-source call was made, so no
		/// callback runs then.
		/// </summary>
		private void  runSetServerResultProc(ArgProc proc, SetServerResult resOrNull)
		{
			if (resOrNull != null)
			{
				proc.run(resOrNull);
			}
		}
		
		/// <summary>
		/// Cancel is treated like success: for the none server both give NoDataSource, otherwise
		/// Online with an ok status. An error gives Online carrying the error, or NoDataSource for
		/// the none server. Any other result throws.
		/// </summary>
		private ODDLState createODDLState(Server newServer, SetServerResult res)
		{
			
			ODDLState retVal;
			if (res.isOk() || res.isCancel())
			{
				retVal = createODDLStateOk(newServer);
			}
			else if (res.isError())
			{
				retVal = createODDLStateError(newServer, res.asError());
			}
			else
			{
				throw Err.errM(res);
			}
			return retVal;
		}
		
		/// <summary>
		/// Keeps the value when MetaDataHelper accepts its schema's mapping for the server;
		/// otherwise returns a value built from an empty schema for that server.
		/// </summary>
		private static ODDLValue correctODDL(Server server, ODDLValue oddlValue)
		{
			
			ODDLValue retVal;
			if (MetaDataHelper.isMappingSuitable(server, oddlValue.getSchema().getSchema().getMapping()))
			{
				retVal = oddlValue;
			}
			else
			{
				ODDLSchema oddlSchema = MetaDataHelper.createEmptyODDL(server);
				retVal = MetaDataHelper.createODDLValue(oddlSchema);
			}
			return retVal;
		}


		
		/// <summary>
		/// Works like the instance overload, except that a given state other than online or
		/// retrieving wins: offline and no-data-source are returned as is, and anything else
		/// throws. Its only caller passes null, so there the result depends on res alone.
		/// </summary>
		private static ODDLState createODDLState(SetServerResult res, Server server, ODDLState oddlStateOrNull)
		{
			
			ODDLState retVal;
			if (oddlStateOrNull != null && !oddlStateOrNull.isOnline() && !oddlStateOrNull.isRetrieving())
			{
				if (oddlStateOrNull.isOffline() || oddlStateOrNull.isNoDataSource())
				{
					retVal = oddlStateOrNull;
				}
				else
				{
					throw Err.errM(oddlStateOrNull);
				}
			}
			else if (res.isOk() || res.isCancel())
			{
				retVal = createODDLStateOk(server);
			}
			else if (res.isError())
			{
				retVal = createODDLStateError(server, res.asError());
			}
			else
			{
				throw Err.errM(res);
			}
			return retVal;
		}
		
		private static ODDLState createODDLStateOk(Server server)
		{
			ODDLState retVal;
			if (ODDLHelper.isNoneServer(server))
			{
				retVal = ODDLState.createNoDataSource();
			}
			else
			{
				retVal = ODDLState.createOnline(OperationStatus.createOk());
			}
			return retVal;
		}
		
		/// <summary>
		/// For the none server the error is dropped and NoDataSource returned, as in
		/// createODDLStateOk.
		/// </summary>
		private static ODDLState createODDLStateError(Server server, SetServerError error)
		{
			ODDLState retVal;
			if (ODDLHelper.isNoneServer(server))
			{
				retVal = ODDLState.createNoDataSource();
			}
			else
			{
				retVal = ODDLState.createOnline(OperationStatus.createError(error));
			}
			return retVal;
		}
		
		/// <summary>
		/// With haltOthers false, pending requests and any running data-source call go on; the new
		/// request is only registered and posted.
		/// </summary>
		public virtual void  retrieve(ODDLSchema oddlOrNull, Proc errorRetrieveProc, ArgProc appenderProc, bool haltOthers)
		{
			System.String key;
			Proc proc;

			lock(statsLock)
			{
				key = this.generateStatsKey();
				if (haltOthers)
				{
					this.halt();
				}
				this.addStat(key);
			}

			proc = this.createRetrieveProc(key,oddlOrNull,errorRetrieveProc,appenderProc);
			this.procQueue.postProc(proc);
		}
		
		private Proc createRetrieveProc(System.String key, ODDLSchema oddlOrNull, Proc errorRetrieveProc, ArgProc appenderProc)
		{
			return new Proc_doRetrieve(this,key,oddlOrNull,errorRetrieveProc,appenderProc);
		}
		
		/// <summary>
		/// Marks the ODDL state as retrieving, fetches the schema and then sets the final state. A
		/// cancel appends nothing but still ends Online with an ok status.
		/// </summary>
		private void doRetrieveProc(string key, ODDLSchema oddlOrNull, Proc errorRetrieveProc, ArgProc appenderProc)
		{
			if (!this.synchBeg(key))
			{
				return ;
			}
			
			ODDLSchemaResult retrRes;
			bool retrError = false;
			lock (this.retrieveLock)
			{
				this.docMM.setODDLState(ODDLState.createRetrieving());
				retrRes = this.dataSource.retrieveODDL();
				// Passing no server skips the none-server check, so the state is always Online,
				// with an ok or error status depending on retrRes.
				ODDLState state = createODDLState(retrRes, null);
				
				if (retrRes.isCancel())
				{
				}
				else if (retrRes.isError())
				{
					retrError = true;
				}
				else if (retrRes.isSchema())
				{
					// The supplied schema, or else the document's current one, is paired with the
					// retrieved schema and handed to appenderProc while retrieveLock is still
					// held.
					ODDLSchema toSetSchema = oddlOrNull == null?this.getSchema():oddlOrNull;
					ODDLSchemas value = ODDLSchemas.create(toSetSchema, retrRes.asSchema());
					appenderProc.run(value);
				}
				else
				{
					throw Err.errM(retrRes);
				}
				this.docMM.setODDLState(state);
			}
			
			lock (this.statsLock)
			{
				this.removeStat(key);
			}

			// The error callback runs after the key is removed and outside both locks.
			if (retrError)
			{
				errorRetrieveProc.run();
			}
		}

		/// <summary>
		/// Halts like setServer: every pending request is marked halted and the data source
		/// cancelled before this one is registered.
		/// </summary>
		public virtual void setServerAndRetriveMetaData(Server newServer, ODDLSchema oddlOrNull, ArgProc outerSetterProc, Proc errorRetrieveProc, ArgProc appenderProc)
		{
			System.String key;
			Proc proc;

			lock(statsLock)
			{
				key = this.generateStatsKey();
				this.halt();
				this.addStat(key);
			}

			proc = this.createServerAndRetriveMetaDataSetterProc(key,newServer,oddlOrNull,outerSetterProc,errorRetrieveProc,appenderProc);
			this.procQueue.postProc(proc);
		}
		
		private Proc createServerAndRetriveMetaDataSetterProc(System.String key, Server newServer, ODDLSchema oddlOrNull, ArgProc servSetterProc, Proc errorRetrieveProc, ArgProc appenderProc)
		{
			return new Proc_doSetServerAndRetrive(this,key,newServer,oddlOrNull,servSetterProc,errorRetrieveProc,appenderProc);
		}
		
		/// <summary>
		/// Publishes the new server with a Retrieving state, always asking docMM to check for
		/// changes. It then sets the server on the data source and retrieves only if that returned
		/// ok. After a failed or cancelled set, the state stays as derived from that result. A
		/// retrieval error replaces it with an Online error state and triggers errorRetrieveProc,
		/// and a cancelled retrieval keeps the ok state.
		/// </summary>
		private void  doSetServerAndRetriveMetaDataProc(string key, Server newServer, ODDLSchema oddlOrNull, ArgProc servSetterProc, Proc errorRetrieveProc, ArgProc appenderProc)
		{
			if (!this.synchBeg(key))
			{
				return ;
			}
			
			SetServerResult setServerRes;
			bool retrError = false;
			ServerState state;
			lock (this.retrieveLock)
			{
				state = (ServerState) this.stateM.get();
				state = state.setServer(newServer);
				state = state.setOddlState(ODDLState.createRetrieving());
				ODDLValue oddlValue = this.getOddlValue();
				if (oddlOrNull != null)
				{
					oddlValue = MetaDataHelper.createODDLValue(oddlOrNull);
				}
				oddlValue = correctODDL(newServer, oddlValue);
				this.docMM.setODDL(state, oddlValue, true);
				setServerRes = this.dataSource.setServer(newServer);
				// The null argument makes the result depend on setServerRes only.
				ODDLState state2 = createODDLState(setServerRes, newServer, null);
				state = state.setOddlState(state2);
				if (setServerRes.isOk())
				{
					ODDLSchemaResult retrRes = this.dataSource.retrieveODDL();
					if (retrRes.isCancel())
					{
					}
					else if (retrRes.isError())
					{
						// Resolves to the ODDLSchemaResult overload, which reports a retrieval
						// error as an invalid-server error status.
						state2 = createODDLState(retrRes, newServer);
						state = state.setOddlState(state2);
						retrError = true;
					}
					else if (retrRes.isSchema())
					{
						ODDLSchemas value = ODDLSchemas.create(this.getSchema(oddlOrNull), retrRes.asSchema());
						appenderProc.run(value);
					}
					else
					{
						throw Err.errM(setServerRes);
					}
				}
				else if (setServerRes.isCancel() || setServerRes.isError())
				{
				}
				else
				{
					throw Err.errM(setServerRes);
				}
			}
			// Unlike doSetServerProc, the final state is published after retrieveLock is released.
			this.docMM.setServerState(state);
			
			lock (this.statsLock)
			{
				this.removeStat(key);
			}
			
			// setServerRes is never null on this path, so the callback runs even after a cancelled
			// or failed set.
			servSetterProc.run(setServerRes);
			if (retrError)
			{
				errorRetrieveProc.run();
			}
		}
		
		/// <summary>
		/// Called first in each proc body. A halted key is removed and false returned, so the proc
		/// does nothing more. A key not found counts as not halted.
		/// </summary>
		private bool  synchBeg(string key)
		{
			lock (this.statsLock)
			{
				if (this.checkHaltStat(key))
				{
					this.removeStat(key);
					return false;
				}
				return true;
			}
		}
		
		/// <summary>
		/// Removes the key and returns false if it had been halted, true otherwise.
		/// </summary>
		private bool  synchEnd(string key)
		{
			bool shallShow;
			lock (this.statsLock)
			{
				shallShow = this.checkHaltStat(key);
				this.removeStat(key);
				if (shallShow)
				{
					return false;
				}
				return true;
			}
		}
		
		/// <summary>
		/// Checks for the none server first, so for it the result is NoDataSource whatever res
		/// holds. A retrieval error becomes an invalid-server error status, and cancel is treated
		/// like a schema: both give Online with an ok status.
		/// </summary>
		private static ODDLState createODDLState(ODDLSchemaResult res, Server serverOrNull)
		{
			ODDLState retVal;
			if (serverOrNull != null && ODDLHelper.isNoneServer(serverOrNull))
			{
				retVal = ODDLState.createNoDataSource();
			}
			else if (res.isCancel())
			{
				retVal = ODDLState.createOnline(OperationStatus.createOk());
			}
			else if (res.isError())
			{
				retVal = ODDLState.createOnline(OperationStatus.createError(SetServerError.createInvalidServer()));
			}
			else if (res.isSchema())
			{
				retVal = ODDLState.createOnline(OperationStatus.createOk());
			}
			else
			{
				throw Err.errM(res);
			}
			return retVal;
		}
		
		private ODDLSchema getSchema(ODDLSchema oddlOrNull)
		{
			ODDLSchema retVal;
			if (oddlOrNull != null)
			{
				retVal = oddlOrNull;
			}
			else
			{
				retVal = this.getOddlValue().getSchema().getSchema();
			}
			return retVal;
		}
		
		private ODDLSchema getSchema()
		{
			ODDLValue val = this.getOddlValue();
			return val.getSchema().getSchema();
		}
		
		private ODDLValue getOddlValue()
		{
			ODDLValue retVal;
			{
				ODDLValue value = (ODDLValue) this.oddlValueM.get();
				retVal = value;
			}
			return retVal;
		}
		
		/// <summary>
		/// Caller must hold statsLock; a key no longer in stats counts as not halted.
		/// </summary>
		private bool  checkHaltStat(string key)
		{
			StatItem item;
			{
				item = this.stats.tryGet(key);
			}
			bool retVal;
			if (item == null)
			{
				retVal = false;
			}
			else
			{
				retVal = item.getHalt();
			}
			return retVal;
		}
		
		private void  removeStat(string key)
		{
			this.stats = this.stats.remove(key);
		}
		
		private void  addStat(string key)
		{
			this.stats = this.stats.put(StatItem.create(key, false));
		}
		
		/// <summary>
		/// Caller must hold statsLock. Marks every registered key halted, then cancels the data
		/// source without taking retrieveLock, so the cancel does not wait for a proc holding that
		/// lock during a data-source call. A proc already past synchBeg never rechecks its flag;
		/// only the cancel can affect it.
		/// </summary>
		private void 	halt()
		{
			{
				IEnumerator items = this.stats.getAll().GetEnumerator();
				while (items.MoveNext())
				{
					StatItem item = (StatItem) items.Current;
					Err.errN(item);
					string key = item.getKey();
					StatItem old = this.stats.tryGet(key);
					if (old != null)
					{
						this.stats = this.stats.put(old.setHalt(true));
					}
				}
			}
			this.dataSource.cancel();
		}
		
		/// <summary>
		/// Caller must hold statsLock. The key is the counter's decimal text, so the first call
		/// returns "0" and the next "1".
		/// </summary>
		private System.String generateStatsKey()
		{
			System.String retVal;
			{
				int temp = this.statsId++;
				retVal = (new System.Text.StringBuilder("")).Append(temp).ToString();
			}
			return retVal;
		}
		
		/// <summary>
		/// Halts everything under statsLock, as the request methods do, before disposing the queue.
		/// </summary>
		public virtual void  dispose()
		{
			Object obj;
			{
				obj = this.statsLock;
			}

			lock(obj)
			{
				this.halt();
			}
			this.procQueue.dispose();
		}
		
		public class Proc_doSetServer : Proc
		{
			public Proc_doSetServer(MetaDataProcessor enclInstance, string key, Server newServer, ODDLSchema oddlOrNull, ODDLState oddlStateOrNull, ArgProc servSetterProc, bool checkChangedUfn)
			{
				this.enclosingInstance = enclInstance;
				this.checkChangedUfn = checkChangedUfn;
				this.key = key;
				this.newServer = newServer;
				this.oddlOrNull = oddlOrNull;
				this.oddlStateOrNull = oddlStateOrNull;
				this.servSetterProc = servSetterProc;
			}
			/// <summary>
			/// Retrieving stays disabled in docMM for the whole call, including when the request is
			/// dropped as halted; it is re-enabled only when doSetServerProc returns normally.
			/// </summary>
			public virtual void run()
			{
				enclosingInstance.docMM.setRetrievingState(MetaDataProcessor.RETR_DISABLED);
				enclosingInstance.doSetServerProc(key, newServer, oddlOrNull, oddlStateOrNull, servSetterProc, checkChangedUfn);
				enclosingInstance.docMM.setRetrievingState(MetaDataProcessor.RETR_ENABLED);
			}
			private MetaDataProcessor enclosingInstance;
			public readonly bool checkChangedUfn;
			public readonly string key;
			public readonly Server newServer;
			public readonly ODDLSchema oddlOrNull;
			public readonly ODDLState oddlStateOrNull;
			public readonly ArgProc servSetterProc;
		}
		
		public class Proc_doRetrieve : Proc
		{
			public Proc_doRetrieve(MetaDataProcessor enclInstance, string key, ODDLSchema oddlOrNull, Proc errorRetrieveProc, ArgProc appenderProc)
			{
                this.enclosingInstance = enclInstance;
				this.key = key;
				this.oddlOrNull = oddlOrNull;
				this.errorRetrieveProc = errorRetrieveProc;
				this.appenderProc = appenderProc;
			}
			/// <summary>
			/// Same bracketing as Proc_doSetServer.run, around doRetrieveProc.
			/// </summary>
			public virtual void run()
			{
				enclosingInstance.docMM.setRetrievingState(MetaDataProcessor.RETR_DISABLED);
				enclosingInstance.doRetrieveProc(key, oddlOrNull, errorRetrieveProc, appenderProc);
				enclosingInstance.docMM.setRetrievingState(MetaDataProcessor.RETR_ENABLED);
			}
			private MetaDataProcessor enclosingInstance;
			public readonly ArgProc appenderProc;
			public readonly Proc errorRetrieveProc;
			public readonly string key;
			public readonly ODDLSchema oddlOrNull;
		}
		
		public class Proc_doSetServerAndRetrive : Proc
		{
			public Proc_doSetServerAndRetrive(MetaDataProcessor enclInstance, string key, Server newServer, ODDLSchema oddlOrNull, ArgProc servSetterProc, Proc errorRetrieveProc, ArgProc appenderProc)
			{
				this.enclosingInstance = enclInstance;
				this.key = key;
				this.newServer = newServer;
				this.oddlOrNull = oddlOrNull;
				this.servSetterProc = servSetterProc;
				this.errorRetrieveProc = errorRetrieveProc;
				this.appenderProc = appenderProc;
			}
			/// <summary>
			/// Same bracketing as Proc_doSetServer.run, around doSetServerAndRetriveMetaDataProc.
			/// </summary>
			public virtual void run()
			{
				enclosingInstance.docMM.setRetrievingState(MetaDataProcessor.RETR_DISABLED);
				enclosingInstance.doSetServerAndRetriveMetaDataProc(key, newServer, oddlOrNull, servSetterProc, errorRetrieveProc, appenderProc);
				enclosingInstance.docMM.setRetrievingState(MetaDataProcessor.RETR_ENABLED);
			}
			public readonly ArgProc appenderProc;
			public readonly ArgProc servSetterProc;
			public readonly Proc errorRetrieveProc;
			public readonly string key;
			public readonly Server newServer;
			public readonly ODDLSchema oddlOrNull;
			private MetaDataProcessor enclosingInstance;
		}
	}
}
