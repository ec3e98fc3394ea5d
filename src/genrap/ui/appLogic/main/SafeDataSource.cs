/*
 * Wraps another data source and forwards every call to it, so that failures become error results
 * instead of exceptions. Each guarded method catches any exception, logs it through Err.info with
 * the same fixed message, and returns an error value built by the result type's own factory.
 * Methods that return nothing swallow the exception after logging, and reloadData reports false.
 * getServer is the one member passed through unguarded.
 */
using System;
using genrap.odl.intf;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.misc;
using genrap.odl.intf.types.parameters;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.server;
using ocean.common;

namespace genrap.ui.appLogic.main {

	public class SafeDataSource : ODDLDataSource {

		/// <summary>
		/// The wrapped source, which does the real work and is set once in the constructor.
		/// </summary>
		private readonly ODDLDataSource @base;

		public SafeDataSource(ODDLDataSource @base) {
			this.@base = @base;
		}

		#region ODDLDataSource Members

		public virtual ODDLSchemaResult retrieveODDL() {
			try {
				return @base.retrieveODDL();
			} catch (Exception t) {
				ODDLSchemaResult result;
				// The stray semicolons are empty statements. The net effect is to log, then return
				// a generic error result that carries no exception detail.
				Err.info(t, "ODDLDataSource error"); ; result = ODDLSchemaResult.createError(); ; ;
				return result;
			}
		}

		public virtual SetServerResult setServer(Server server) {
			try {
				return @base.setServer(server);
			} catch (Exception t) {
				SetServerResult result;
				// Unlike the other error paths, this one keeps the exception text. A null Message
				// becomes an empty string, so the error always holds a string.
				Err.info(t, "ODDLDataSource error"); ; result = SetServerResult.createError(SetServerError.createOther(t.Message != null ? t.Message : "")); ; ;
				return result;
			}
		}

		public virtual Server getServer() {
			// Not wrapped in try/catch, so any exception from the wrapped source reaches the
			// caller unchanged.
			return @base.getServer();
		}

		public virtual LimitedTreeDataResult fetchData(ODDLSchema schema, RSQuery query, RSQueryArgs args, DataLimit limit) {
			try {
				return @base.fetchData(schema, query, args, limit);
			} catch (Exception t) {
				LimitedTreeDataResult result;
				Err.info(t, "ODDLDataSource error"); ; result = LimitedTreeDataResult.createError(); ; ;
				return result;
			}
		}

		public virtual OddlParameterArrayOption getFirstArgValue(String entity, ODDLSchema oddl) {
			try {
				return @base.getFirstArgValue(entity, oddl);
			} catch (Exception t) {
				OddlParameterArrayOption result;
				Err.info(t, "ODDLDataSource error"); ; result = OddlParameterArrayOption.createError(); ; ;
				return result;
			}
		}

		public virtual OddlParameterArrayOption getPreviousArgValue(OddlParameterArray currVal, String entity, ODDLSchema oddl) {
			try {
				return @base.getPreviousArgValue(currVal, entity, oddl);
			} catch (Exception t) {
				OddlParameterArrayOption result;
				Err.info(t, "ODDLDataSource error"); ; result = OddlParameterArrayOption.createError(); ; ;
				return result;
			}
		}

		public virtual OddlParameterArrayOption getNextArgValue(OddlParameterArray currVal, String entity, ODDLSchema oddl) {
			try {
				return @base.getNextArgValue(currVal, entity, oddl);
			} catch (Exception t) {
				OddlParameterArrayOption result;
				Err.info(t, "ODDLDataSource error"); ; result = OddlParameterArrayOption.createError(); ; ;
				return result;
			}
		}

		public virtual OddlParameterArrayOption getLastArgValue(String entity, ODDLSchema oddl) {
			try {
				return @base.getLastArgValue(entity, oddl);
			} catch (Exception t) {
				OddlParameterArrayOption result;
				Err.info(t, "ODDLDataSource error"); ; result = OddlParameterArrayOption.createError(); ; ;
				return result;
			}
		}

		public virtual SPResultDefResult retrieveProcRetType(ODDLSchema schema, UserProcCall proc) {
			try {
				return @base.retrieveProcRetType(schema, proc);
			} catch (Exception t) {
				SPResultDefResult result;
				Err.info(t, "ODDLDataSource error"); ; result = SPResultDefResult.createError(); ; ;
				return result;
			}
		}

		public virtual QueryMetaRes retrieveQueryMetadata(String query, bool executeOnly) {
			try {
				return @base.retrieveQueryMetadata(query, executeOnly);
			} catch (Exception t) {
				QueryMetaRes result;
				// The fallback here is a connection error, built with createConnError, rather than
				// the plain createError used by the other methods.
				Err.info(t, "ODDLDataSource error"); ; result = QueryMetaRes.createConnError(); ; ;
				return result;
			}
		}

		public virtual bool reloadData() {
			try {
				return @base.reloadData();
			} catch (Exception t) {
				Err.info(t, "ODDLDataSource error"); ;
			    // A thrown exception reports false, so callers cannot tell it apart from a reload
			    // that simply failed.
			    return false;
			}
		}

		public virtual void close() {
			try {
				@base.close();
			} catch (Exception t) {
				// The exception is logged and dropped, so the caller sees close as having
				// completed.
				Err.info(t, "ODDLDataSource error"); ;
			}
		}

		public virtual void cancel() {
			try {
				@base.cancel();
			} catch (Exception t) {
				Err.info(t, "ODDLDataSource error"); ;
			}
		}

		#endregion

		public virtual QueryUtils getQueryUtils() {
			try {
				return @base.getQueryUtils();
			} catch (Exception t) {
				Err.info(t, "ODDLDataSource error"); ;
				// A failure yields a new EmptyQueryUtils instance on each call, so callers always
				// get a usable object instead of an exception.
				return new EmptyQueryUtils();
			}
		}

	}

}
