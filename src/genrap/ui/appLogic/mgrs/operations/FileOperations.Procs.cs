/*
 * Command objects (Proc, ArgProc, Filter) for file and server actions, each holding its owning
 * FileOperations and forwarding run or filter to it, so a UI action can be stored now and run
 * later. A wrapper around a FileOperationsHandler passes file reads, writes and path queries
 * through to that handler. On save it turns a UserError into a detailed message shown through the
 * owner and a false result. Reading a data report is bracketed by the owner's status-bar start and
 * done calls.
 */
using genrap.config;
using genrap.convertschema;
using genrap.convertschema.rtf;
using genrap.lang.helpers;
using genrap.logic.intf.appliers;
using genrap.odl.intf.types.server;
using genrap.reportschema;
using genrap.reportschema.fileFormat;
using genrap.reportschema.repository;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.types;
using ocean.common;
using ocean.models;
using FSPath = genrap.ui.compLib.types.FSPath;
using ServerState = genrap.logic.intf.appliers.ServerState;

namespace genrap.ui.appLogic.mgrs.operations
{
	public partial class FileOperations
	{
		/// <summary>
		/// Forwards to the owner's server dialog each time it runs, with no condition.
		/// </summary>
		public class ShowServerDialogProc : Proc
		{
			public virtual void  run()
			{
				owner.doShowServerDialogProc();
			}
			private FileOperations owner;
			public ShowServerDialogProc(FileOperations a) { owner = a; }
		}
		/// <summary>
		/// Receives the server result as the run argument and reports it to the owner together with
		/// the server captured at construction.
		/// </summary>
		public class SetServerResultProc : ArgProc
		{
			public virtual void  run(System.Object param)
			{
				if ((!skip))
				{
					// The argument must be a SetServerResult; any other type makes this cast throw
					// InvalidCastException.
					genrap.odl.intf.types.server.SetServerResult result = (genrap.odl.intf.types.server.SetServerResult) param;
					owner.doSetServerResultProc(server, result);
				}
			}
			private FileOperations owner;
			public readonly bool skip;
			public readonly genrap.odl.intf.types.server.Server server;
			public SetServerResultProc(FileOperations a, bool b, genrap.odl.intf.types.server.Server c)
			{
				owner = a;
				skip = b;
				server = c;
			}
		}
		public class NewUfnProc : Proc
		{
			public virtual void  run()
			{
				owner.doNewUfn();
			}
			private FileOperations owner;
			public NewUfnProc(FileOperations a) { owner = a; }
		}
		/// <summary>
		/// Each run builds a fresh UfnOperations around the owner, so nothing carries over from one
		/// save to the next.
		/// </summary>
		public class SaveUfnProc : Proc
		{
			public virtual void  run()
			{
				new FileOperations.UfnOperations(owner).doSaveUfn();
			}
			private FileOperations owner;
			public SaveUfnProc(FileOperations a) { owner = a; }
		}
		public class SaveAsUfnProc : Proc
		{
			public virtual void  run()
			{
				// Version.createCurrent() picks the format written; SaveAsUfn2006Proc differs only
				// in passing the 2006 version.
				new FileOperations.UfnOperations(owner).saveAsUfn(Version.createCurrent());
			}
			private FileOperations owner;
			public SaveAsUfnProc(FileOperations a) { owner = a; }
		}
		public class SaveAsUfn2006Proc : Proc
		{
			public virtual void  run()
			{
				new FileOperations.UfnOperations(owner).saveAsUfn(Version.createVersion2006());
			}
			private FileOperations owner;
			public SaveAsUfn2006Proc(FileOperations a) { owner = a; }
		}
		/// <summary>
		/// Opens the ufn file at the path given at construction, then applies the outcome to the
		/// owner.
		/// </summary>
		public class OpenUfnProc : Proc
		{
			public virtual void  run()
			{
				// The stored path has the logic-layer FSPath type and is converted to the
				// component-library FSPath that doOpenUfnFile expects.
				AppendUfnResultOption ufnResult = owner.doOpenUfnFile(genrap.ui.appLogic.helpers.TypeConverter.toCompLib(path), true, false, true);
				// The same ufnResult is passed both as the result to apply and to
				// checkRetrMetadata, whose answer is the third argument.
				owner.applyResult(ufnResult, false, checkRetrMetadata(ufnResult, false));
			}
			private FileOperations owner;
			public readonly genrap.logic.intf.appliers.FSPath path;
			public OpenUfnProc(FileOperations a, genrap.logic.intf.appliers.FSPath b)
			{
				owner = a;
				path = b;
			}
		}
		/// <summary>
		/// Maps a DocumentOption to a java.lang.Boolean taken from its store's server state.
		/// </summary>
		public class NotRetrievingFilter : Filter
		{
			public virtual System.Object filter(System.Object o)
			{
				// The filtered object must be a DocumentOption, or this cast throws.
				DocumentOption docOp = (DocumentOption) o;
				ServerState state = docOp.getStore().getServerState();
				
				System.Object result;
				// An external result set gives FALSE at once, and the ODDL state is not consulted.
				if (isExternalResultSet(state))
				{
					result = java.lang.Boolean.FALSE;
				}
				else
				{
					result = new java.lang.Boolean(notRetrieving(state.getOddlState()));
				}
				return result;
			}
			private FileOperations owner;
			public NotRetrievingFilter(FileOperations a) { owner = a; }
		}
		/// <summary>
		/// Shows the server dialog only when skip was false at construction.
		/// OptionalServerDialogProc2 and OptionalServerDialogProc3 have the same body.
		/// </summary>
		public class OptionalServerDialogProc : Proc
		{
			public virtual void  run()
			{
				if ((!skip))
				{
					owner.doShowServerDialogProc();
				}
			}
			private FileOperations owner;
			public readonly bool skip;
			public OptionalServerDialogProc(FileOperations a, bool b)
			{
				owner = a;
				skip = b;
			}
		}
		public class OptionalServerDialogProc2 : Proc
		{
			public virtual void  run()
			{
				if ((!skip))
				{
					owner.doShowServerDialogProc();
				}
			}
			private FileOperations owner;
			public readonly bool skip;
			public OptionalServerDialogProc2(FileOperations a, bool b)
			{
				owner = a;
				skip = b;
			}
		}
		public class OptionalServerDialogProc3 : Proc
		{
			public virtual void  run()
			{
				if ((!skip))
				{
					owner.doShowServerDialogProc();
				}
			}
			private FileOperations owner;
			public readonly bool skip;
			public OptionalServerDialogProc3(FileOperations a, bool b)
			{
				owner = a;
				skip = b;
			}
		}
		public class SaveGrsProc : Proc
		{
			public virtual void  run()
			{
				owner.doSaveGrs();
			}
			private FileOperations owner;
			public SaveGrsProc(FileOperations a) { owner = a; }
		}
		public class SaveAsGrsProc : Proc
		{
			public virtual void  run()
			{
				// With a handler set, saving goes through saveGrsViaHandler. Without one,
				// saveAsGrs runs with the current version.
				if (owner.fileOpHandlerForAppletOrNull != null)
				{
					owner.saveGrsViaHandler(true);
				}
				else
				{
					owner.saveAsGrs(Version.createCurrent());
				}
			}
			private FileOperations owner;
			public SaveAsGrsProc(FileOperations a) { owner = a; }
		}
		public class SaveAsGrs2006Proc : Proc
		{
			public virtual void  run()
			{
				if (owner.fileOpHandlerForAppletOrNull != null)
				{
					owner.saveGrsViaHandler(true);
				}
				else
				{
					owner.saveAsGrs(Version.createVersion2006());
				}
			}
			private FileOperations owner;
			public SaveAsGrs2006Proc(FileOperations a) { owner = a; }
		}
		public partial class FileOpHandlerWrapper : FileOperationsHandler
		{
			public virtual GenrapGrsOrError tryReadGrs(FSPath path)
			{
				GenrapGrsOrError result;
				try
				{
					result = handler.tryReadGrs(path);
				}
				finally
				{
				}
				return result;
			}
			
			/// <summary>
			/// A UserError from the handler is shown through the owner's detailed error display and
			/// becomes false, so a false result covers both a reported error and the handler's own
			/// false.
			/// </summary>
			public virtual bool saveGrs(FSPath path, GenrapGrs grs, Version ver)
			{
				bool result;
				UserError err3_1;
				try
				{
					result = handler.saveGrs(path, grs, ver);
				}
				catch (UserError e)
				{
					err3_1 = e;
					UserError err = err3_1;
					owner.showDetailedUserError(err);
					result = false;
				}
				return result;
			}
			
			public virtual HtmlData tryParseHTML(FSPath path, ProcQueue downloadQueue)
			{
                HtmlData result = handler.tryParseHTML(path, downloadQueue);
				return result;
			}
			
			public virtual RtfDocument tryParseRTF(FSPath path)
			{
                RtfDocument result = handler.tryParseRTF(path);
				return result;
			}
			
			public virtual GenrapUfn tryReadUfn(FSPath path)
			{
				GenrapUfn result = null;
				try
				{
                    result = handler.tryReadUfn(path);
				}
				finally
				{
				}
				return result;
			}
			
			/// <summary>
			/// Handles errors the same way as saveGrs: a UserError is shown to the user and the
			/// method returns false.
			/// </summary>
			public virtual bool saveUfn(FSPath path, GenrapUfn ufn, Version ver)
			{
				bool result;
				UserError err3_1;
				try
				{
					result = handler.saveUfn(path, ufn, ver);
				}
				catch (UserError e)
				{
					err3_1 = e;
					UserError err = err3_1;
					owner.showDetailedUserError(err);
					result = false;
				}
				return result;
			}
			
			/// <summary>
			/// Puts the opening-grs-file message from the owner's dictionary in the status area
			/// before reading.
			/// </summary>
			public virtual DataReport tryReadDataReport(FSPath path)
			{
				owner.statOps.setOperationInfo((System.String) owner.dictionary.get(MessageDictLabelKeys.getOpeningGrsFile()).get());
				
				DataReport result;
				UserError err5_1;
				try
				{
					// A UserError from the handler gives a null result instead of propagating. In
					// both the success and UserError cases the status is then marked done.
					result = handler.tryReadDataReport(path);
				}
				catch (UserError t)
				{
					err5_1 = t;
					result = null;
				}
				owner.statOps.setOperationDone();
				return result;
			}
			
			/// <summary>
			/// Path, existence and permission queries pass straight through to the handler with
			/// nothing added.
			/// </summary>
			public virtual System.String getFileSeparator()
			{
				return handler.getFileSeparator();
			}
			
			public virtual bool canWrite(System.String path)
			{
				return handler.canWrite(path);
			}
			
			public virtual bool canRead(System.String path)
			{
				return handler.canRead(path);
			}
			
			public virtual bool fileExists(System.String path)
			{
				return handler.fileExists(path);
			}
			
			public virtual ReportRepositoryFile tryReadRepository(FSPath path)
			{
				throw Err.err();
			}
			
			public virtual bool saveRepository(FSPath path, ReportRepositoryFile repository)
			{
				throw Err.err();
			}
			
			/// <summary>
			/// The error function goes to the wrapped handler, so errors it raises itself go there.
			/// UserErrors caught in saveGrs and saveUfn are shown through the owner instead.
			/// </summary>
			public virtual void  setErrorFunc(ErrorIntf errorFunc)
			{
				handler.setErrorFunc(errorFunc);
			}
			
			public virtual bool createNewFile(System.String path)
			{
				return handler.createNewFile(path);
			}
			
			public virtual System.String tryGetCanonicalPath(System.String path)
			{
				return handler.tryGetCanonicalPath(path);
			}
			
			public virtual Configuration tryReadConfig(FSPath path)
			{
				Configuration result;
				try
				{
					result = handler.tryReadConfig(path);
				}
				finally
				{
				}
				return result;
			}
			
			public virtual bool saveConfig(FSPath path, Configuration conf)
			{
				bool result;
				try
				{
					result = handler.saveConfig(path, conf);
				}
				finally
				{
				}
				return result;
			}
			
			/// <summary>
			/// The owner supplies the status operations, the message dictionary and the error
			/// display. The handler does the actual file work.
			/// </summary>
			public FileOpHandlerWrapper(FileOperations a, FileOperationsHandler b)
			{
				owner = a;
				handler = b;
			}
        }
    }
}
