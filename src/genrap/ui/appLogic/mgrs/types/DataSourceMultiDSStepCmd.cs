/*
 * Models one command sent to a data-source selection step as an immutable tagged union. A private
 * integer tag from 0 to 15 picks the kind, an optional payload object holds its data, and static
 * create* factories are the only way to build one. Consumers come in two shapes, a single
 * invoke(cmd) method or one method per kind. The nested adapters turn either shape into the other,
 * by packing arguments into a command or by testing tags in order 0 to 15 and unpacking.
 * State-transition functions follow the same two shapes: they take the current state, a command
 * and a deliverer and return the next state. InvokerST owns one current state and one accumulator,
 * exposes both consumer shapes over them, and replaces the state after every command, so getResult
 * and getExternalCmds read out what a sequence of commands produced.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.config;
using genrap.odl.intf.types.server;
using System;
using System.ComponentModel;
using ODBCDriverKind = genrap.odl.intf.types.server.ODBCDriverKind;
using ODBCParameter = genrap.odl.intf.types.server.ODBCParameter;

namespace genrap.ui.appLogic.mgrs.types
{
	/// <summary>
	/// An immutable tagged union of the commands this wizard step accepts. Each instance holds one
	/// variant number and at most one payload.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DataSourceMultiDSStepCmd : schema.runtime.datatypes.ImmObject
    {
		/// <summary>
		/// A consumer that receives every kind of command through one method and must tell the
		/// kinds apart itself; MMConvST turns it into and from the per-kind MMIntfST shape.
		/// </summary>
		[JavaFlags(1545)]
		[JavaInterface]
		public interface MMST
        {
			void invoke(DataSourceMultiDSStepCmd cmd);
		}

		/// <summary>
		/// Interface for methods of match
		/// </summary>
		[JavaFlags(1545)]
		[JavaInterface]
		public interface MMIntfST
        {
			/// <summary>
			/// There is one method per tag, declared in tag order 0 to 15, and each takes that
			/// tag's payload already unpacked. The payload-free tags 8, 10, 11 and 12 get methods
			/// without parameters.
			/// </summary>
			void setDSNameCmd(string value);

            void setSelectedDSCmd(SelectedDSOption value);

            void setSelectedODBCParamCmd(SelectedODBCParamOption value);

            void setSelectedODBCDriverKind(ODBCDriverKind value);

            /// <summary>
            /// Unlike the other tags, tag 4 is handed over as its two fields rather than as the
            /// SetODBCNameCmd object, so implementers never see the pair type.
            /// </summary>
            void setODBCNameCmd(string name, bool setPath);

            void addDSButtonPressedCmd(string value);

            void setODBCParam(ODBCParameter value);

            void addODBCParam(ODBCParameter value);

            void removeDSButtonPressedCmd();

            void addODBCParamButtonPressedCmd(string value);

            void editODBCParamButtonPressedCmd();

            void removeODBCParamButtonPressedCmd();

            void dsnFileButtonPressedCmd();

            void setLastHistoryChosenCmd(DatabaseServerOption value);

            /// <summary>
            /// The two bool methods, for tags 14 and 15, receive the plain unboxed value read back
            /// by the as* accessor, not the boxed payload object stored in the command.
            /// </summary>
            void setSelDSChangesEnabledCmd(bool value);

            void setSelParamChangesEnabledCmd(bool value);
		}


		/// <summary>
		/// Generated class for conversion between simplified and interfaced methods of match
		/// </summary>
		[JavaFlags(41)]
		public class MMConvST
        {
			/// <summary>
			/// Turns a per-kind handler into a single invoke consumer, so code that only knows how
			/// to pass whole commands can drive an MMIntfST implementation.
			/// </summary>
			[JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourceMultiDSStepCmd+MMST;")]
			[JavaFlags(42)]
			private class MyMM : MMST
			{
/// <summary>
/// The wrapped per-kind handler; each invoke forwards to exactly one of its methods, and the
/// adapter keeps no other state between calls.
/// </summary>
private  readonly MMIntfST mm;
			public MyMM(MMIntfST mm)
				: base()
				{
					// The handler is stored without a null check, so a null handler fails only
					// when the first command is invoked, not here.
					this.mm = mm;
				}

 /// <summary>
 /// Tests the variants in a fixed order and calls the matching handler method exactly once. A
 /// command matching none of them throws.
 /// </summary>
 public virtual void invoke(DataSourceMultiDSStepCmd cmd)
				{
					bool HEADTMP;

					// Each command carries exactly one tag, so at most one test succeeds and the
					// order only decides how many tests run. For example, a tag-13 command fails
					// the 13 tests for tags 0 to 12 before its own matches.
					if ((HEADTMP = cmd.isSetDSNameCmd())==true) 
					{
						// The as* accessor repeats the tag test through ensure before casting, so
						// the payload is checked a second time on its way to the handler.
						mm.setDSNameCmd(cmd.asSetDSNameCmd());
					}
					else
                    {
                        if ((HEADTMP = cmd.isSetSelectedDSCmd())==true) 
                        {
                            mm.setSelectedDSCmd(cmd.asSetSelectedDSCmd());
                        }
                        else
                        {
                            if ((HEADTMP = cmd.isSetSelectedODBCParamCmd())==true) 
                            {
                                mm.setSelectedODBCParamCmd(cmd.asSetSelectedODBCParamCmd());
                            }
                            else
                            {
                                if ((HEADTMP = cmd.isSetSelectedODBCDriverKind())==true) 
                                {
                                    mm.setSelectedODBCDriverKind(cmd.asSetSelectedODBCDriverKind());
                                }
                                else
                                {
                                    if ((HEADTMP = cmd.isSetODBCNameCmd())==true) 
                                    {
                                        // The ODBC name command carries a pair, so it is split
                                        // into name and setPath before the handler is called.
                                        SetODBCNameCmd xx;
                                        xx = cmd.asSetODBCNameCmd();
                                        // The pair is read back in the same order as the handler's
                                        // parameters, name first and setPath second, matching how
                                        // the reverse adapter packs them with
                                        // SetODBCNameCmd.create.
                                        mm.setODBCNameCmd(xx.getName(), xx.getSetPath());
                                    }
                                    else
                                    {
                                        if ((HEADTMP = cmd.isAddDSButtonPressedCmd())==true) 
                                        {
                                            mm.addDSButtonPressedCmd(cmd.asAddDSButtonPressedCmd());
                                        }
                                        else
                                        {
                                            if ((HEADTMP = cmd.isSetODBCParam())==true) 
                                            {
                                                mm.setODBCParam(cmd.asSetODBCParam());
                                            }
                                            else
                                            {
                                                if ((HEADTMP = cmd.isAddODBCParam())==true) 
                                                {
                                                    mm.addODBCParam(cmd.asAddODBCParam());
                                                }
                                                else
                                                {
                                                    if ((HEADTMP = cmd.isRemoveDSButtonPressedCmd())==true) 
                                                    {
                                                        // Payload-free tags have no as* accessor, so the
                                                        // handler is called with no arguments and nothing is
                                                        // read from the command.
                                                        mm.removeDSButtonPressedCmd();
                                                    }
                                                    else
                                                    {
                                                        if ((HEADTMP = cmd.isAddODBCParamButtonPressedCmd())==true) 
                                                        {
                                                            mm.addODBCParamButtonPressedCmd(cmd.asAddODBCParamButtonPressedCmd());
                                                        }
                                                        else
                                                        {
                                                            if ((HEADTMP = cmd.isEditODBCParamButtonPressedCmd())==true) 
                                                            {
                                                                mm.editODBCParamButtonPressedCmd();
                                                            }
                                                            else
                                                            {
                                                                if ((HEADTMP = cmd.isRemoveODBCParamButtonPressedCmd())==true) 
                                                                {
                                                                    mm.removeODBCParamButtonPressedCmd();
                                                                }
                                                                else
                                                                {
                                                                    if ((HEADTMP = cmd.isDsnFileButtonPressedCmd())==true) 
                                                                    {
                                                                        mm.dsnFileButtonPressedCmd();
                                                                    }
                                                                    else
                                                                    {
                                                                        if ((HEADTMP = cmd.isSetLastHistoryChosenCmd())==true) 
                                                                        {
                                                                            mm.setLastHistoryChosenCmd(cmd.asSetLastHistoryChosenCmd());
                                                                        }
                                                                        else
                                                                        {
                                                                            if ((HEADTMP = cmd.isSetSelDSChangesEnabledCmd())==true) 
                                                                            {
                                                                                // Tags 14 and 15 are unboxed by their accessors, so
                                                                                // the handler receives a bool value rather than the
                                                                                // stored java.lang.Boolean object.
                                                                                mm.setSelDSChangesEnabledCmd(cmd.asSetSelDSChangesEnabledCmd());
                                                                            }
                                                                            else
                                                                            {
                                                                                if ((HEADTMP = cmd.isSetSelParamChangesEnabledCmd())==true) 
                                                                                {
                                                                                    mm.setSelParamChangesEnabledCmd(cmd.asSetSelParamChangesEnabledCmd());
                                                                                }
                                                                                else
                                                                                {
                                                                                    // The create* factories and constants cover every
                                                                                    // tag from 0 to 15 and the constructors are private,
                                                                                    // so commands built through them never reach this
                                                                                    // branch. Unlike MyNianioFunc, this throw attaches
                                                                                    // no command.
                                                                                    throw ocean.common.Err.err();
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            }


			/// <summary>
			/// The reverse of MyMM. Composing asSimple(asIntf(x)) gives a consumer that unpacks
			/// each command and rebuilds it before handing it to x, so x receives a command equal
			/// by eq to the original. For payload-free tags it is the very same shared instance.
			/// </summary>
			[JavaFlags(42)]
			[JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourceMultiDSStepCmd+MMIntfST;")]
			private class MyMMIntf : MMIntfST
			{
/// <summary>
/// The single-method consumer that every rebuilt command is sent to; this adapter adds nothing but
/// the packing step.
/// </summary>
private  readonly MMST mm;
			public MyMMIntf(MMST mm)
				: base()
				{
					this.mm = mm;
				}

   /// <summary>
   /// Each method wraps its arguments into the matching command and passes it to the wrapped
   /// single-method consumer.
   /// </summary>
   public virtual void setDSNameCmd(string value)
				{
					// The factory passes the value to the payload constructor, which rejects null
					// through ensure, so a null name fails here before the consumer is reached.
					mm.invoke(createSetDSNameCmd(value));
				}

 public virtual void setSelectedDSCmd(SelectedDSOption value)
				{
					mm.invoke(createSetSelectedDSCmd(value));
				}

 public virtual void setSelectedODBCParamCmd(SelectedODBCParamOption value)
				{
					mm.invoke(createSetSelectedODBCParamCmd(value));
				}

 public virtual void setSelectedODBCDriverKind(ODBCDriverKind value)
				{
					mm.invoke(createSetSelectedODBCDriverKind(value));
				}

 public virtual void setODBCNameCmd(string name, bool setPath)
				{
					// The pair is built first and then wrapped as tag 4, the same two steps that
					// mkSetODBCNameCmd performs.
					mm.invoke(createSetODBCNameCmd(SetODBCNameCmd.create(name, setPath)));
				}

 public virtual void addDSButtonPressedCmd(string value)
				{
					mm.invoke(createAddDSButtonPressedCmd(value));
				}

 public virtual void setODBCParam(ODBCParameter value)
				{
					mm.invoke(createSetODBCParam(value));
				}

 public virtual void addODBCParam(ODBCParameter value)
				{
					mm.invoke(createAddODBCParam(value));
				}

 public virtual void removeDSButtonPressedCmd()
				{
					// Payload-free factories return a shared constant, so every call here hands
					// the consumer the same instance; eq then matches by reference without
					// touching payloads.
					mm.invoke(createRemoveDSButtonPressedCmd());
				}

 public virtual void addODBCParamButtonPressedCmd(string value)
				{
					mm.invoke(createAddODBCParamButtonPressedCmd(value));
				}

 public virtual void editODBCParamButtonPressedCmd()
				{
					mm.invoke(createEditODBCParamButtonPressedCmd());
				}

 public virtual void removeODBCParamButtonPressedCmd()
				{
					mm.invoke(createRemoveODBCParamButtonPressedCmd());
				}

 public virtual void dsnFileButtonPressedCmd()
				{
					mm.invoke(createDsnFileButtonPressedCmd());
				}

   public virtual void setLastHistoryChosenCmd(DatabaseServerOption value)
				{
					mm.invoke(createSetLastHistoryChosenCmd(value));
				}

  public virtual void setSelDSChangesEnabledCmd(bool value)
				{
					// The factory boxes the bool as a java.lang.Boolean, because the payload field
					// holds an object and the payload constructor refuses null.
					mm.invoke(createSetSelDSChangesEnabledCmd(value));
				}

 public virtual void setSelParamChangesEnabledCmd(bool value)
				{
					mm.invoke(createSetSelParamChangesEnabledCmd(value));
				}



            }


            /// <summary>
            /// A new adapter is made on every call and nothing is cached, so two calls with the
            /// same consumer return distinct wrappers that forward to it alike.
            /// </summary>
            public static MMIntfST asIntf(MMST mm)
            {
                return new MyMMIntf(mm);
            }
			
			/// <summary>
			/// Like asIntf, it allocates a fresh wrapper each time, and the wrapper's behaviour
			/// depends only on the handler given.
			/// </summary>
			public static MMST asSimple(MMIntfST mm)
            {
                return new MyMM(mm);
            }
        }

		/// <summary>
		/// Generated class for conversion between simplified and generalized method of invoke
		/// method
		/// </summary>
		[JavaFlags(41)]
		public class InvokerST
        {
			/// <summary>
			/// The single-method view of an InvokerST. Each command is fed into the invoker's
			/// NianioFunc together with the invoker's current state and accumulator.
			/// </summary>
			[JavaFlags(34)]
			[JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourceMultiDSStepCmd+MMST;")]
			[InnerAttribute]
			private class MyIntf : MMST
			{
/// <summary>
/// A back-reference to the owning invoker. It is set once in the constructor, and state and acc are
/// read through it at call time, never copied.
/// </summary>
[EditorBrowsable(EditorBrowsableState.Never)]
[JavaFlags(32770)]
private  InvokerST invoker;
/// <summary>
/// The single-method step function; InvokerST.create either receives it directly or builds it from
/// a NianioMMFunc.
/// </summary>
private  readonly NianioFunc func;
			public MyIntf(InvokerST invoker, NianioFunc func)
				: base()
				{
					this.invoker = invoker;
    				// Within this file the only caller passes the owning InvokerST's this, so the
    				// condition is false on that path and the call is skipped.
    				if (invoker == null) ObjectImpl.getClass(invoker);
					this.func = func;
				}

 /// <summary>
 /// The state is replaced by the value the function returns. Whatever the function emits through
 /// acc stays in the shared accumulator.
 /// </summary>
 public virtual void invoke(DataSourceMultiDSStepCmd cmd)
				{
					// State is read from and written back to the invoker, so each call sees the
					// result of the previous call made through either view. For example, sending a
					// through getIntf and then b through getMMIntf leaves the step applied to a,
					// then to b. If func throws, the assignment does not happen and the earlier
					// state stays.
					invoker.state = func.invoke(invoker.state, cmd, invoker.acc);
				}


            }


			/// <summary>
			/// The per-method view of the same invoker. Each method calls the matching NianioMMFunc
			/// method with the invoker's current state and accumulator, and stores the returned
			/// state.
			/// </summary>
			[JavaFlags(34)]
			[InnerAttribute]
			[JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourceMultiDSStepCmd+MMIntfST;")]
			private class MyMMIntf : MMIntfST
			{
[EditorBrowsable(EditorBrowsableState.Never)]
[JavaFlags(32770)]
private  InvokerST invoker;
/// <summary>
/// The per-method step function, either supplied to create directly or built there from a
/// NianioFunc by NianioConvFunc.
/// </summary>
private  readonly NianioMMFunc func;
			public MyMMIntf(InvokerST invoker, NianioMMFunc func)
				: base()
				{
					this.invoker = invoker;
    				// As in MyIntf, the only caller passes the enclosing invoker, so the condition
    				// does not hold on that path.
    				if (invoker == null) ObjectImpl.getClass(invoker);
					this.func = func;
				}

 public virtual void setDSNameCmd(string value)
				{
					// The accumulator is passed as the deliverer, so any outgoing commands the
					// handler emits land in the same acc that getExternalCmds reads.
					invoker.state = func.setDSNameCmd(invoker.state, value, invoker.acc);
				}

 public virtual void setSelectedDSCmd(SelectedDSOption value)
				{
					invoker.state = func.setSelectedDSCmd(invoker.state, value, invoker.acc);
				}

 public virtual void setSelectedODBCParamCmd(SelectedODBCParamOption value)
				{
					invoker.state = func.setSelectedODBCParamCmd(invoker.state, value, invoker.acc);
				}

 public virtual void setSelectedODBCDriverKind(ODBCDriverKind value)
				{
					invoker.state = func.setSelectedODBCDriverKind(invoker.state, value, invoker.acc);
				}

 public virtual void setODBCNameCmd(string name, bool setPath)
				{
					// Name and setPath go through as separate arguments, and no SetODBCNameCmd is
					// built here. One is built only when mmFunc came from a NianioFunc, inside
					// MyNianioMMFunc.
					invoker.state = func.setODBCNameCmd(invoker.state, name, setPath, invoker.acc);
				}

 public virtual void addDSButtonPressedCmd(string value)
				{
					invoker.state = func.addDSButtonPressedCmd(invoker.state, value, invoker.acc);
				}

 public virtual void setODBCParam(ODBCParameter value)
				{
					invoker.state = func.setODBCParam(invoker.state, value, invoker.acc);
				}

 public virtual void addODBCParam(ODBCParameter value)
				{
					invoker.state = func.addODBCParam(invoker.state, value, invoker.acc);
				}

 public virtual void removeDSButtonPressedCmd()
				{
					// Payload-free handlers receive only the state and the deliverer; the returned
					// state replaces the current one just as for the payload tags.
					invoker.state = func.removeDSButtonPressedCmd(invoker.state, invoker.acc);
				}

 public virtual void addODBCParamButtonPressedCmd(string value)
				{
					invoker.state = func.addODBCParamButtonPressedCmd(invoker.state, value, invoker.acc);
				}

 public virtual void editODBCParamButtonPressedCmd()
				{
					invoker.state = func.editODBCParamButtonPressedCmd(invoker.state, invoker.acc);
				}

 public virtual void removeODBCParamButtonPressedCmd()
				{
					invoker.state = func.removeODBCParamButtonPressedCmd(invoker.state, invoker.acc);
				}

 public virtual void dsnFileButtonPressedCmd()
				{
					invoker.state = func.dsnFileButtonPressedCmd(invoker.state, invoker.acc);
				}

  public virtual void setLastHistoryChosenCmd(DatabaseServerOption value)
				{
					invoker.state = func.setLastHistoryChosenCmd(invoker.state, value, invoker.acc);
				}

 public virtual void setSelDSChangesEnabledCmd(bool value)
				{
					invoker.state = func.setSelDSChangesEnabledCmd(invoker.state, value, invoker.acc);
				}

 public virtual void setSelParamChangesEnabledCmd(bool value)
				{
					invoker.state = func.setSelParamChangesEnabledCmd(invoker.state, value, invoker.acc);
				}



            }


			/// <summary>
			/// The only field that changes after construction. Both views overwrite it after each
			/// command, and it starts as the state given to create.
			/// </summary>
			private  DataSourceMultiDSStepState state;
			/// <summary>
			/// Built once in the constructor, so getIntf returns this same object on every call.
			/// </summary>
			private  readonly MMST mm;
			/// <summary>
			/// Also built once, so getMMIntf returns the same per-method view each time; it shares
			/// state and acc with mm.
			/// </summary>
			private  readonly MMIntfST mmIntf;
			/// <summary>
			/// The one accumulator that both views pass as the deliverer argument, so AccST is used
			/// wherever AccIntfFunc is expected.
			/// </summary>
			private  readonly DataSourceMultiDSStepExtCmds.AccST acc;
			/// <summary>
			/// The constructor is private, so callers go through create, which supplies the missing
			/// function form by conversion. acc is created fresh here, so each invoker collects
			/// only its own outgoing commands.
			/// </summary>
			private InvokerST(DataSourceMultiDSStepState state, NianioFunc func, NianioMMFunc mmFunc)
				: base()
				{
					// The views below keep a reference to this and read acc and state only when a
					// command arrives, so the order of these assignments cannot make a view see a
					// missing accumulator.
					acc = new DataSourceMultiDSStepExtCmds.AccST();
					this.state = state;
					// Passing this before the constructor ends is harmless here, because MyIntf's
					// constructor only stores the reference and evaluates a null test that is
					// false.
					mm = new MyIntf(this, func);
					mmIntf = new MyMMIntf(this, mmFunc);
				}

			/// <summary>
			/// Builds the per-method form from the given single-method function, so both views lead
			/// to the same logic.
			/// </summary>
			public static InvokerST create(DataSourceMultiDSStepState state, NianioFunc func)
            {
                // With this overload, a call such as getMMIntf().setDSNameCmd("a") goes through
                // MyNianioMMFunc, which builds a tag-0 command and calls func.invoke with it.
                return new InvokerST(state, func, NianioConvFunc.asNianioMMFunc(func));
            }

			/// <summary>
			/// Builds the single-method form from the given per-method function.
			/// </summary>
			public static InvokerST create(DataSourceMultiDSStepState state, NianioMMFunc func)
            {
                // With this overload, getIntf().invoke(cmd) goes through MyNianioFunc, which tests
                // the tag and calls the matching method of func.
                return new InvokerST(state, NianioConvFunc.asNianioFunc(func), func);
            }

			/// <summary>
			/// Returns the state after all commands delivered so far. Before any command, this is
			/// the state passed to create.
			/// </summary>
			public virtual DataSourceMultiDSStepState getResult()
            {
                // The reference is returned as stored. If a handler threw partway through a
                // sequence, this is the state from the last call that completed.
                return state;
            }

			public virtual MMST getIntf()
            {
                // Commands passed to this consumer update this invoker's state and accumulator.
                return mm;
            }

			public virtual MMIntfST getMMIntf()
            {
                // The per-method counterpart of getIntf. It drives the same state, so both views
                // can be mixed freely in one sequence.
                return mmIntf;
            }

			/// <summary>
			/// Returns the outgoing commands gathered by every handler call made through this
			/// invoker.
			/// </summary>
			public virtual DataSourceMultiDSStepExtCmds getExternalCmds()
            {
                // The result is taken from the accumulator shared by both views, so it covers
                // deliveries made through getIntf and through getMMIntf alike.
                return acc.getResult();
            }


        }


		/// <summary>
		/// Functional interface with additional parameters
		/// </summary>
		[JavaFlags(1545)]
		[JavaInterface]
		public interface NianioFunc
        {
			/// <summary>
			/// One step of the state machine: it maps the current state and one command to the next
			/// state, and it may emit outgoing commands through the deliverer along the way.
			/// </summary>
			DataSourceMultiDSStepState invoke(DataSourceMultiDSStepState state, DataSourceMultiDSStepCmd cmd, DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer);
		}

		/// <summary>
		/// Interfaced functional interface with additional parameters
		/// </summary>
		[JavaFlags(1545)]
		[JavaInterface]
		public interface NianioMMFunc
        {
			/// <summary>
			/// Each method mirrors the MMIntfST method of the same name, with the state added first
			/// and the deliverer added last; each returns the next state.
			/// </summary>
			DataSourceMultiDSStepState setDSNameCmd(DataSourceMultiDSStepState state, string value, DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer);

            DataSourceMultiDSStepState setSelectedDSCmd(DataSourceMultiDSStepState state, SelectedDSOption value, DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer);

            DataSourceMultiDSStepState setSelectedODBCParamCmd(DataSourceMultiDSStepState state, SelectedODBCParamOption value, DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer);

            DataSourceMultiDSStepState setSelectedODBCDriverKind(DataSourceMultiDSStepState state, ODBCDriverKind value, DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer);

            /// <summary>
            /// Tag 4 again arrives as separate name and setPath arguments rather than as its
            /// SetODBCNameCmd payload.
            /// </summary>
            DataSourceMultiDSStepState setODBCNameCmd(DataSourceMultiDSStepState state, string name, bool setPath, DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer);

            DataSourceMultiDSStepState addDSButtonPressedCmd(DataSourceMultiDSStepState state, string value, DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer);

            DataSourceMultiDSStepState setODBCParam(DataSourceMultiDSStepState state, ODBCParameter value, DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer);

            DataSourceMultiDSStepState addODBCParam(DataSourceMultiDSStepState state, ODBCParameter value, DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer);

            DataSourceMultiDSStepState removeDSButtonPressedCmd(DataSourceMultiDSStepState state, DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer);

            DataSourceMultiDSStepState addODBCParamButtonPressedCmd(DataSourceMultiDSStepState state, string value, DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer);

            DataSourceMultiDSStepState editODBCParamButtonPressedCmd(DataSourceMultiDSStepState state, DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer);

            DataSourceMultiDSStepState removeODBCParamButtonPressedCmd(DataSourceMultiDSStepState state, DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer);

            DataSourceMultiDSStepState dsnFileButtonPressedCmd(DataSourceMultiDSStepState state, DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer);

            DataSourceMultiDSStepState setLastHistoryChosenCmd(DataSourceMultiDSStepState state, DatabaseServerOption value, DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer);

            DataSourceMultiDSStepState setSelDSChangesEnabledCmd(DataSourceMultiDSStepState state, bool value, DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer);

            DataSourceMultiDSStepState setSelParamChangesEnabledCmd(DataSourceMultiDSStepState state, bool value, DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer);
		}

		/// <summary>
		/// Adapters between the two step-function forms. The state and deliverer pass through
		/// unchanged.
		/// </summary>
		[JavaFlags(41)]
		public class NianioConvFunc
        {
			/// <summary>
			/// Turns a single-method step function into the per-method shape: each method packs its
			/// arguments into a command and calls the wrapped function once.
			/// </summary>
			[JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourceMultiDSStepCmd+NianioMMFunc;")]
			[JavaFlags(42)]
			private class MyNianioMMFunc : NianioMMFunc
			{
/// <summary>
/// The wrapped single-method step function. State and deliverer are handed to it unchanged, and its
/// result is returned as is.
/// </summary>
private  readonly NianioFunc mm;
			public MyNianioMMFunc(NianioFunc mm)
				: base()
				{
					this.mm = mm;
				}

 public virtual DataSourceMultiDSStepState setDSNameCmd(DataSourceMultiDSStepState state, string value, DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer)
				{
					// Like every method here, it adds only command construction, so a null string
					// fails in the factory before the wrapped function runs.
					return mm.invoke(state, createSetDSNameCmd(value), deliverer);
				}

  public virtual DataSourceMultiDSStepState setSelectedDSCmd(DataSourceMultiDSStepState state, SelectedDSOption value, DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, createSetSelectedDSCmd(value), deliverer);
				}

 public virtual DataSourceMultiDSStepState setSelectedODBCParamCmd(DataSourceMultiDSStepState state, SelectedODBCParamOption value, DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, createSetSelectedODBCParamCmd(value), deliverer);
				}

 public virtual DataSourceMultiDSStepState setSelectedODBCDriverKind(DataSourceMultiDSStepState state, ODBCDriverKind value, DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, createSetSelectedODBCDriverKind(value), deliverer);
				}

 public virtual DataSourceMultiDSStepState setODBCNameCmd(DataSourceMultiDSStepState state, string name, bool setPath, DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer)
				{
					// The pair is built and wrapped as tag 4 so the wrapped function sees the same
					// command that mkSetODBCNameCmd would produce.
					return mm.invoke(state, createSetODBCNameCmd(SetODBCNameCmd.create(name, setPath)), deliverer);
				}

 public virtual DataSourceMultiDSStepState addDSButtonPressedCmd(DataSourceMultiDSStepState state, string value, DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, createAddDSButtonPressedCmd(value), deliverer);
				}

 public virtual DataSourceMultiDSStepState setODBCParam(DataSourceMultiDSStepState state, ODBCParameter value, DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, createSetODBCParam(value), deliverer);
				}

 public virtual DataSourceMultiDSStepState addODBCParam(DataSourceMultiDSStepState state, ODBCParameter value, DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, createAddODBCParam(value), deliverer);
				}

 public virtual DataSourceMultiDSStepState removeDSButtonPressedCmd(DataSourceMultiDSStepState state, DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer)
				{
					// The shared tag-8 constant is passed, so the wrapped function gets the same
					// instance on every call.
					return mm.invoke(state, createRemoveDSButtonPressedCmd(), deliverer);
				}

 public virtual DataSourceMultiDSStepState addODBCParamButtonPressedCmd(DataSourceMultiDSStepState state, string value, DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, createAddODBCParamButtonPressedCmd(value), deliverer);
				}

 public virtual DataSourceMultiDSStepState editODBCParamButtonPressedCmd(DataSourceMultiDSStepState state, DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, createEditODBCParamButtonPressedCmd(), deliverer);
				}

 public virtual DataSourceMultiDSStepState removeODBCParamButtonPressedCmd(DataSourceMultiDSStepState state, DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, createRemoveODBCParamButtonPressedCmd(), deliverer);
				}

 public virtual DataSourceMultiDSStepState dsnFileButtonPressedCmd(DataSourceMultiDSStepState state, DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, createDsnFileButtonPressedCmd(), deliverer);
				}

 public virtual DataSourceMultiDSStepState setLastHistoryChosenCmd(DataSourceMultiDSStepState state, DatabaseServerOption value, DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, createSetLastHistoryChosenCmd(value), deliverer);
				}

 public virtual DataSourceMultiDSStepState setSelDSChangesEnabledCmd(DataSourceMultiDSStepState state, bool value, DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, createSetSelDSChangesEnabledCmd(value), deliverer);
				}

 public virtual DataSourceMultiDSStepState setSelParamChangesEnabledCmd(DataSourceMultiDSStepState state, bool value, DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, createSetSelParamChangesEnabledCmd(value), deliverer);
				}


            }


			/// <summary>
			/// Turns a per-method step function into the single-method shape by testing the tag and
			/// calling the one matching method.
			/// </summary>
			[JavaFlags(42)]
			[JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourceMultiDSStepCmd+NianioFunc;")]
			private class MyNianioFunc : NianioFunc
			{
/// <summary>
/// The wrapped per-method step function; every branch of invoke returns its result directly.
/// </summary>
private  readonly NianioMMFunc mm;
			public MyNianioFunc(NianioMMFunc mm)
				: base()
				{
					this.mm = mm;
				}

 /// <summary>
 /// Dispatches in the same fixed variant order as MyMM.invoke and returns the handler's new state.
 /// An unmatched command throws with the command attached.
 /// </summary>
 public virtual DataSourceMultiDSStepState invoke(DataSourceMultiDSStepState state, DataSourceMultiDSStepCmd cmd, DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer)
				{
					bool HEADTMP;

					// Every matching branch returns, so control reaches the final throw only when
					// all sixteen tests fail.
					if ((HEADTMP = cmd.isSetDSNameCmd())==true) 
					{
						return mm.setDSNameCmd(state, cmd.asSetDSNameCmd(), deliverer);
					}
					else
                    {
                        if ((HEADTMP = cmd.isSetSelectedDSCmd())==true) 
                        {
                            return mm.setSelectedDSCmd(state, cmd.asSetSelectedDSCmd(), deliverer);
                        }
                        else
                        {
                            if ((HEADTMP = cmd.isSetSelectedODBCParamCmd())==true) 
                            {
                                return mm.setSelectedODBCParamCmd(state, cmd.asSetSelectedODBCParamCmd(), deliverer);
                            }
                            else
                            {
                                if ((HEADTMP = cmd.isSetSelectedODBCDriverKind())==true) 
                                {
                                    return mm.setSelectedODBCDriverKind(state, cmd.asSetSelectedODBCDriverKind(), deliverer);
                                }
                                else
                                {
                                    if ((HEADTMP = cmd.isSetODBCNameCmd())==true) 
                                    {
                                        SetODBCNameCmd xx;
                                        xx = cmd.asSetODBCNameCmd();
                                        // The pair is split so the per-method function gets name
                                        // and setPath as separate arguments, the mirror of how
                                        // MyNianioMMFunc packs them.
                                        return mm.setODBCNameCmd(state, xx.getName(), xx.getSetPath(), deliverer);
                                    }
                                    else
                                    {
                                        if ((HEADTMP = cmd.isAddDSButtonPressedCmd())==true) 
                                        {
                                            return mm.addDSButtonPressedCmd(state, cmd.asAddDSButtonPressedCmd(), deliverer);
                                        }
                                        else
                                        {
                                            if ((HEADTMP = cmd.isSetODBCParam())==true) 
                                            {
                                                return mm.setODBCParam(state, cmd.asSetODBCParam(), deliverer);
                                            }
                                            else
                                            {
                                                if ((HEADTMP = cmd.isAddODBCParam())==true) 
                                                {
                                                    return mm.addODBCParam(state, cmd.asAddODBCParam(), deliverer);
                                                }
                                                else
                                                {
                                                    if ((HEADTMP = cmd.isRemoveDSButtonPressedCmd())==true) 
                                                    {
                                                        // Payload-free tags forward only state and
                                                        // deliverer, since there is nothing to unpack.
                                                        return mm.removeDSButtonPressedCmd(state, deliverer);
                                                    }
                                                    else
                                                    {
                                                        if ((HEADTMP = cmd.isAddODBCParamButtonPressedCmd())==true) 
                                                        {
                                                            return mm.addODBCParamButtonPressedCmd(state, cmd.asAddODBCParamButtonPressedCmd(), deliverer);
                                                        }
                                                        else
                                                        {
                                                            if ((HEADTMP = cmd.isEditODBCParamButtonPressedCmd())==true) 
                                                            {
                                                                return mm.editODBCParamButtonPressedCmd(state, deliverer);
                                                            }
                                                            else
                                                            {
                                                                if ((HEADTMP = cmd.isRemoveODBCParamButtonPressedCmd())==true) 
                                                                {
                                                                    return mm.removeODBCParamButtonPressedCmd(state, deliverer);
                                                                }
                                                                else
                                                                {
                                                                    if ((HEADTMP = cmd.isDsnFileButtonPressedCmd())==true) 
                                                                    {
                                                                        return mm.dsnFileButtonPressedCmd(state, deliverer);
                                                                    }
                                                                    else
                                                                    {
                                                                        if ((HEADTMP = cmd.isSetLastHistoryChosenCmd())==true) 
                                                                        {
                                                                            return mm.setLastHistoryChosenCmd(state, cmd.asSetLastHistoryChosenCmd(), deliverer);
                                                                        }
                                                                        else
                                                                        {
                                                                            if ((HEADTMP = cmd.isSetSelDSChangesEnabledCmd())==true) 
                                                                            {
                                                                                return mm.setSelDSChangesEnabledCmd(state, cmd.asSetSelDSChangesEnabledCmd(), deliverer);
                                                                            }
                                                                            else
                                                                            {
                                                                                if ((HEADTMP = cmd.isSetSelParamChangesEnabledCmd())==true) 
                                                                                {
                                                                                    return mm.setSelParamChangesEnabledCmd(state, cmd.asSetSelParamChangesEnabledCmd(), deliverer);
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Commands from the create* factories always carry a
                                                                                    // tag from 0 to 15, so this throw is not reached for
                                                                                    // them.
                                                                                    throw ocean.common.Err.errM(cmd);
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            }


			/// <summary>
			/// Round trip: asNianioFunc(asNianioMMFunc(f)) rebuilds an equal command for each call
			/// and hands it to f with the same state and deliverer, so it returns what f returns.
			/// </summary>
			public static NianioMMFunc asNianioMMFunc(NianioFunc mm)
            {
                return new MyNianioMMFunc(mm);
            }
			
			/// <summary>
			/// Round trip the other way: asNianioMMFunc(asNianioFunc(g)) packs arguments into a
			/// command and unpacks them again before calling the matching method of g.
			/// </summary>
			public static NianioFunc asNianioFunc(NianioMMFunc mm)
            {
                return new MyNianioFunc(mm);
            }
        }

		/// <summary>
		/// Mixed into the hash of the payload-free variants and used as the fallback when the
		/// computed hash is 0.
		/// </summary>
		private const int TYPE_HASH = 1547293195;

		/// <summary>
		/// It is not readonly because GetHashCode fills it lazily after construction, and that is
		/// its only write other than the constructors' reset to 0.
		/// </summary>
		private int hash;
		// Constants
		private static readonly DataSourceMultiDSStepCmd CONST_REMOVEDSBUTTONPRESSEDCMD = new DataSourceMultiDSStepCmd(8);
		/// <summary>
		/// The four payload-free commands, tags 8, 10, 11 and 12, are single static instances, so
		/// their create* methods return the same object every time and never allocate.
		/// </summary>
		private static readonly DataSourceMultiDSStepCmd CONST_EDITODBCPARAMBUTTONPRESSEDCMD = new DataSourceMultiDSStepCmd(10);
		private static readonly DataSourceMultiDSStepCmd CONST_REMOVEODBCPARAMBUTTONPRESSEDCMD = new DataSourceMultiDSStepCmd(11);
		private static readonly DataSourceMultiDSStepCmd CONST_DSNFILEBUTTONPRESSEDCMD = new DataSourceMultiDSStepCmd(12);
		/// <summary>
		/// variant is the tag of this tagged union, and every is* method tests one fixed number.
		/// The numbers used by the create* methods must stay in step with those tests. Changing one
		/// side alone makes a command dispatch to the wrong handler or fall through to the error
		/// branch.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Holds the payload for the tagged variant. The as* accessors cast it back to the type
		/// their create* method put in.
		/// </summary>
		private readonly object value;
		/// <summary>
		/// Used for the variants that carry no payload (8, 10, 11, 12). hash starts at 0 so
		/// GetHashCode fills it lazily.
		/// </summary>
		private DataSourceMultiDSStepCmd(int variant)
			: base()
		{hash = 0;
			// The tag is fixed for the object's lifetime; every is* test, dispatch chain and the
			// hash seed read it.
			this.variant = variant;
			// A null payload marks a payload-free tag. eq and GetHashCode both branch on this
			// null, which matches the tag split because only this constructor leaves it null.
			value = null;
		}

		/// <summary>
		/// Payload-carrying variants must never hold null; the ensure check rejects it at
		/// construction. Only the constructor without a payload leaves value null. eq and
		/// GetHashCode rely on that split.
		/// </summary>
		private DataSourceMultiDSStepCmd(int variant, object value)
			: base()
		{
			hash = 0;
			// The check comes before the fields are assigned, so a null payload aborts
			// construction and no half-built command escapes.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static DataSourceMultiDSStepCmd createSetDSNameCmd(string value)
        {
            // Tag 0. Only null is rejected, so an empty string is a valid payload and is stored as
            // given.
            return new DataSourceMultiDSStepCmd(0, value);
        }
			

		public static DataSourceMultiDSStepCmd createSetSelectedDSCmd(SelectedDSOption value)
        {
            // Tag 1; the payload is kept by reference, and its own Equals and hash decide this
            // command's equality and hash.
            return new DataSourceMultiDSStepCmd(1, value);
        }
			

		public static DataSourceMultiDSStepCmd createSetSelectedODBCParamCmd(SelectedODBCParamOption value)
        {
            // Tag 2, checked by isSetSelectedODBCParamCmd and cast back by
            // asSetSelectedODBCParamCmd.
            return new DataSourceMultiDSStepCmd(2, value);
        }
			

		public static DataSourceMultiDSStepCmd createSetSelectedODBCDriverKind(ODBCDriverKind value)
        {
            // Tag 3; the driver kind is stored as the payload object and cast back to
            // ODBCDriverKind by its accessor.
            return new DataSourceMultiDSStepCmd(3, value);
        }
			

		public static DataSourceMultiDSStepCmd createSetODBCNameCmd(SetODBCNameCmd value)
        {
            // Tag 4. The payload is the pair object itself, so equality of two tag-4 commands
            // depends on SetODBCNameCmd's Equals.
            return new DataSourceMultiDSStepCmd(4, value);
        }
			

		public static DataSourceMultiDSStepCmd createAddDSButtonPressedCmd(string value)
        {
            // Tag 5 also carries a string, yet it is distinct from tag 0. createSetDSNameCmd("a")
            // and createAddDSButtonPressedCmd("a") are unequal because 0 differs from 5, and their
            // hash seeds differ too, 1601 against 1231.
            return new DataSourceMultiDSStepCmd(5, value);
        }
			

		public static DataSourceMultiDSStepCmd createSetODBCParam(ODBCParameter value)
        {
            // Tag 6 and tag 7 share the ODBCParameter payload type, so only the tag distinguishes
            // setting a parameter from adding one.
            return new DataSourceMultiDSStepCmd(6, value);
        }
			

		public static DataSourceMultiDSStepCmd createAddODBCParam(ODBCParameter value)
        {
            // Tag 7; the same ODBCParameter value under tag 6 would be unequal to this command.
            return new DataSourceMultiDSStepCmd(7, value);
        }
			

		public static DataSourceMultiDSStepCmd createRemoveDSButtonPressedCmd()
        {
            // Tag 8 has no payload, so this returns the shared constant instead of calling a
            // constructor.
            return CONST_REMOVEDSBUTTONPRESSEDCMD;
        }
			

		public static DataSourceMultiDSStepCmd createAddODBCParamButtonPressedCmd(string value)
        {
            // Tag 9 carries a string like tags 0 and 5, read back with
            // asAddODBCParamButtonPressedCmd.
            return new DataSourceMultiDSStepCmd(9, value);
        }
			

		public static DataSourceMultiDSStepCmd createEditODBCParamButtonPressedCmd()
        {
            return CONST_EDITODBCPARAMBUTTONPRESSEDCMD;
        }
			

		public static DataSourceMultiDSStepCmd createRemoveODBCParamButtonPressedCmd()
        {
            return CONST_REMOVEODBCPARAMBUTTONPRESSEDCMD;
        }
			

		public static DataSourceMultiDSStepCmd createDsnFileButtonPressedCmd()
        {
            return CONST_DSNFILEBUTTONPRESSEDCMD;
        }
			

		public static DataSourceMultiDSStepCmd createSetLastHistoryChosenCmd(DatabaseServerOption value)
        {
            // Tag 13, the last tag with an object payload; tags 14 and 15 that follow carry boxed
            // bools.
            return new DataSourceMultiDSStepCmd(13, value);
        }
			

		/// <summary>
		/// A bool payload is boxed as java.lang.Boolean because value is an object and the payload
		/// constructor refuses null. asSetSelDSChangesEnabledCmd unboxes it again.
		/// </summary>
		public static DataSourceMultiDSStepCmd createSetSelDSChangesEnabledCmd(bool value)
        {
            return new DataSourceMultiDSStepCmd(14, new java.lang.Boolean(value));
        }
			

		/// <summary>
		/// Boxed for the same reason as variant 14; read back by asSetSelParamChangesEnabledCmd.
		/// </summary>
		public static DataSourceMultiDSStepCmd createSetSelParamChangesEnabledCmd(bool value)
        {
            return new DataSourceMultiDSStepCmd(15, new java.lang.Boolean(value));
        }

		/// <summary>
		/// A shortcut that builds the SetODBCNameCmd pair and wraps it as variant 4 in one call.
		/// </summary>
		public static DataSourceMultiDSStepCmd mkSetODBCNameCmd(string name, bool setPath)
        {
            // The result is equal by eq to createSetODBCNameCmd(SetODBCNameCmd.create(name,
            // setPath)) for the same arguments, since it performs exactly those calls.
            return createSetODBCNameCmd(SetODBCNameCmd.create(name, setPath));
        }

		public virtual bool isSetDSNameCmd()
        {
            // The is* tests compare only the tag, so they never throw and cost one integer
            // comparison each.
            return variant == 0;
        }

		/// <summary>
		/// Each as* accessor first checks the variant with ensure. Calling it on a command of
		/// another kind fails there instead of producing a bad cast.
		/// </summary>
		public virtual string asSetDSNameCmd()
        {
            // If the tag is not 0, ensure fails before the cast, so a wrong-kind call never
            // reaches the cast.
            schema.runtime.err.SchemaException.ensure(isSetDSNameCmd());
            // For commands built by createSetDSNameCmd the payload is always a string, so this
            // cast cannot fail once the tag check has passed.
            return (string)value;
        }

		public virtual bool isSetSelectedDSCmd()
        {
            return variant == 1;
        }

		public virtual SelectedDSOption asSetSelectedDSCmd()
        {
            schema.runtime.err.SchemaException.ensure(isSetSelectedDSCmd());
            return (SelectedDSOption)value;
        }

		public virtual bool isSetSelectedODBCParamCmd()
        {
            return variant == 2;
        }

		public virtual SelectedODBCParamOption asSetSelectedODBCParamCmd()
        {
            schema.runtime.err.SchemaException.ensure(isSetSelectedODBCParamCmd());
            return (SelectedODBCParamOption)value;
        }

		public virtual bool isSetSelectedODBCDriverKind()
        {
            return variant == 3;
        }

		public virtual ODBCDriverKind asSetSelectedODBCDriverKind()
        {
            schema.runtime.err.SchemaException.ensure(isSetSelectedODBCDriverKind());
            return (ODBCDriverKind)value;
        }

		public virtual bool isSetODBCNameCmd()
        {
            return variant == 4;
        }

		public virtual SetODBCNameCmd asSetODBCNameCmd()
        {
            schema.runtime.err.SchemaException.ensure(isSetODBCNameCmd());
            // The object returned is the stored payload itself, the same pair passed to
            // createSetODBCNameCmd.
            return (SetODBCNameCmd)value;
        }

		public virtual bool isAddDSButtonPressedCmd()
        {
            return variant == 5;
        }

		public virtual string asAddDSButtonPressedCmd()
        {
            schema.runtime.err.SchemaException.ensure(isAddDSButtonPressedCmd());
            return (string)value;
        }

		public virtual bool isSetODBCParam()
        {
            return variant == 6;
        }

		public virtual ODBCParameter asSetODBCParam()
        {
            schema.runtime.err.SchemaException.ensure(isSetODBCParam());
            return (ODBCParameter)value;
        }

		public virtual bool isAddODBCParam()
        {
            return variant == 7;
        }

		public virtual ODBCParameter asAddODBCParam()
        {
            schema.runtime.err.SchemaException.ensure(isAddODBCParam());
            return (ODBCParameter)value;
        }

		/// <summary>
		/// Tag 8 has no as* accessor because it has no payload; the same holds for tags 10, 11 and
		/// 12.
		/// </summary>
		public virtual bool isRemoveDSButtonPressedCmd()
        {
            return variant == 8;
        }

		public virtual bool isAddODBCParamButtonPressedCmd()
        {
            return variant == 9;
        }

		public virtual string asAddODBCParamButtonPressedCmd()
        {
            schema.runtime.err.SchemaException.ensure(isAddODBCParamButtonPressedCmd());
            return (string)value;
        }

		public virtual bool isEditODBCParamButtonPressedCmd()
        {
            return variant == 10;
        }

		public virtual bool isRemoveODBCParamButtonPressedCmd()
        {
            return variant == 11;
        }

		public virtual bool isDsnFileButtonPressedCmd()
        {
            return variant == 12;
        }

		public virtual bool isSetLastHistoryChosenCmd()
        {
            return variant == 13;
        }

		public virtual DatabaseServerOption asSetLastHistoryChosenCmd()
        {
            schema.runtime.err.SchemaException.ensure(isSetLastHistoryChosenCmd());
            return (DatabaseServerOption)value;
        }

		public virtual bool isSetSelDSChangesEnabledCmd()
        {
            return variant == 14;
        }

		public virtual bool asSetSelDSChangesEnabledCmd()
        {
            schema.runtime.err.SchemaException.ensure(isSetSelDSChangesEnabledCmd());
            // The stored object is a java.lang.Boolean created by the factory, and booleanValue
            // turns it back into a plain bool.
            return ((java.lang.Boolean)value).booleanValue();
        }

		public virtual bool isSetSelParamChangesEnabledCmd()
        {
            return variant == 15;
        }

		public virtual bool asSetSelParamChangesEnabledCmd()
        {
            schema.runtime.err.SchemaException.ensure(isSetSelParamChangesEnabledCmd());
            // Mirrors the tag-14 accessor, differing only in the tag checked.
            return ((java.lang.Boolean)value).booleanValue();
        }

		/// <summary>
		/// Only checks that the variant is one of the sixteen known kinds. Any other tag throws.
		/// </summary>
		public virtual void match()
        {
            // Tags are tested in the same order 0 to 15 as the dispatchers, and every branch is
            // empty, so for any factory-built command the method returns without effect.
            if (isSetDSNameCmd())
            {
            }
            else
            {
                if (isSetSelectedDSCmd())
                {
                }
                else
                {
                    if (isSetSelectedODBCParamCmd())
                    {
                    }
                    else
                    {
                        if (isSetSelectedODBCDriverKind())
                        {
                        }
                        else
                        {
                            if (isSetODBCNameCmd())
                            {
                            }
                            else
                            {
                                if (isAddDSButtonPressedCmd())
                                {
                                }
                                else
                                {
                                    if (isSetODBCParam())
                                    {
                                    }
                                    else
                                    {
                                        if (isAddODBCParam())
                                        {
                                        }
                                        else
                                        {
                                            if (isRemoveDSButtonPressedCmd())
                                            {
                                            }
                                            else
                                            {
                                                if (isAddODBCParamButtonPressedCmd())
                                                {
                                                }
                                                else
                                                {
                                                    if (isEditODBCParamButtonPressedCmd())
                                                    {
                                                    }
                                                    else
                                                    {
                                                        if (isRemoveODBCParamButtonPressedCmd())
                                                        {
                                                        }
                                                        else
                                                        {
                                                            if (isDsnFileButtonPressedCmd())
                                                            {
                                                            }
                                                            else
                                                            {
                                                                if (isSetLastHistoryChosenCmd())
                                                                {
                                                                }
                                                                else
                                                                {
                                                                    if (isSetSelDSChangesEnabledCmd())
                                                                    {
                                                                    }
                                                                    else
                                                                    {
                                                                        if (isSetSelParamChangesEnabledCmd())
                                                                        {
                                                                        }
                                                                        else
                                                                        {
                                                                            throw ocean.common.Err.errM(this);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Like match, but it also runs each payload accessor. A payload whose variant check or
		/// cast fails therefore surfaces here.
		/// </summary>
		public virtual void matchUnpack()
        {
            if (isSetDSNameCmd())
            {
                // The returned payload is discarded; the call is made for its ensure check and
                // cast.
                asSetDSNameCmd();
            }
            else
            {
                if (isSetSelectedDSCmd())
                {
                    asSetSelectedDSCmd();
                }
                else
                {
                    if (isSetSelectedODBCParamCmd())
                    {
                        asSetSelectedODBCParamCmd();
                    }
                    else
                    {
                        if (isSetSelectedODBCDriverKind())
                        {
                            asSetSelectedODBCDriverKind();
                        }
                        else
                        {
                            if (isSetODBCNameCmd())
                            {
                                asSetODBCNameCmd();
                            }
                            else
                            {
                                if (isAddDSButtonPressedCmd())
                                {
                                    asAddDSButtonPressedCmd();
                                }
                                else
                                {
                                    if (isSetODBCParam())
                                    {
                                        asSetODBCParam();
                                    }
                                    else
                                    {
                                        if (isAddODBCParam())
                                        {
                                            asAddODBCParam();
                                        }
                                        else
                                        {
                                            // Payload-free tags have nothing to unpack, so their
                                            // branches stay empty, just as in match.
                                            if (isRemoveDSButtonPressedCmd())
                                            {
                                            }
                                            else
                                            {
                                                if (isAddODBCParamButtonPressedCmd())
                                                {
                                                    asAddODBCParamButtonPressedCmd();
                                                }
                                                else
                                                {
                                                    if (isEditODBCParamButtonPressedCmd())
                                                    {
                                                    }
                                                    else
                                                    {
                                                        if (isRemoveODBCParamButtonPressedCmd())
                                                        {
                                                        }
                                                        else
                                                        {
                                                            if (isDsnFileButtonPressedCmd())
                                                            {
                                                            }
                                                            else
                                                            {
                                                                if (isSetLastHistoryChosenCmd())
                                                                {
                                                                    asSetLastHistoryChosenCmd();
                                                                }
                                                                else
                                                                {
                                                                    if (isSetSelDSChangesEnabledCmd())
                                                                    {
                                                                        asSetSelDSChangesEnabledCmd();
                                                                    }
                                                                    else
                                                                    {
                                                                        if (isSetSelParamChangesEnabledCmd())
                                                                        {
                                                                            asSetSelParamChangesEnabledCmd();
                                                                        }
                                                                        else
                                                                        {
                                                                            throw ocean.common.Err.errM(this);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Payload variants print as name(payload), and the no-payload variants print their bare
		/// name. An unknown tag throws rather than returning text.
		/// </summary>
		public override string ToString()
        {
            // Each tag returns as soon as its test succeeds, so at most one string is built per
            // call.
            if (isSetDSNameCmd())
            {
                // The string payload uses the string overload of append, while other payloads are
                // cast to object to use the object overload. For example, createSetDSNameCmd("x")
                // prints as setDSNameCmd(x).
                return new java.lang.StringBuffer().append("setDSNameCmd(").append(asSetDSNameCmd()).append(")").ToString();
            }

            if (isSetSelectedDSCmd())
            {
                return new java.lang.StringBuffer().append("setSelectedDSCmd(").append((object)asSetSelectedDSCmd()).append(")").ToString();
            }

            if (isSetSelectedODBCParamCmd())
            {
                return new java.lang.StringBuffer().append("setSelectedODBCParamCmd(").append((object)asSetSelectedODBCParamCmd()).append(")").ToString();
            }

            if (isSetSelectedODBCDriverKind())
            {
                return new java.lang.StringBuffer().append("setSelectedODBCDriverKind(").append((object)asSetSelectedODBCDriverKind()).append(")").ToString();
            }

            if (isSetODBCNameCmd())
            {
                // The pair prints through its own string form, not as separate name and setPath
                // values.
                return new java.lang.StringBuffer().append("setODBCNameCmd(").append((object)asSetODBCNameCmd()).append(")").ToString();
            }

            if (isAddDSButtonPressedCmd())
            {
                return new java.lang.StringBuffer().append("addDSButtonPressedCmd(").append(asAddDSButtonPressedCmd()).append(")").ToString();
            }

            if (isSetODBCParam())
            {
                return new java.lang.StringBuffer().append("setODBCParam(").append((object)asSetODBCParam()).append(")").ToString();
            }

            if (isAddODBCParam())
            {
                return new java.lang.StringBuffer().append("addODBCParam(").append((object)asAddODBCParam()).append(")").ToString();
            }

            if (isRemoveDSButtonPressedCmd())
            {
                // No parentheses are added, so the result is exactly the bare name, for example
                // removeDSButtonPressedCmd.
                return "removeDSButtonPressedCmd";
            }

            if (isAddODBCParamButtonPressedCmd())
            {
                return new java.lang.StringBuffer().append("addODBCParamButtonPressedCmd(").append(asAddODBCParamButtonPressedCmd()).append(")").ToString();
            }

            if (isEditODBCParamButtonPressedCmd())
            {
                return "editODBCParamButtonPressedCmd";
            }

            if (isRemoveODBCParamButtonPressedCmd())
            {
                return "removeODBCParamButtonPressedCmd";
            }

            if (isDsnFileButtonPressedCmd())
            {
                return "dsnFileButtonPressedCmd";
            }

            if (isSetLastHistoryChosenCmd())
            {
                return new java.lang.StringBuffer().append("setLastHistoryChosenCmd(").append((object)asSetLastHistoryChosenCmd()).append(")").ToString();
            }

            if (isSetSelDSChangesEnabledCmd())
            {
                // The bool goes through the boolean overload of append, so
                // createSetSelDSChangesEnabledCmd(true) prints as setSelDSChangesEnabledCmd(true).
                return new java.lang.StringBuffer().append("setSelDSChangesEnabledCmd(").append(asSetSelDSChangesEnabledCmd()).append(")").ToString();
            }

            if (isSetSelParamChangesEnabledCmd())
            {
                return new java.lang.StringBuffer().append("setSelParamChangesEnabledCmd(").append(asSetSelParamChangesEnabledCmd()).append(")").ToString();
            }

            // Unlike match and matchUnpack, which use Err.errM, this path throws through
            // SchemaException.err.
            throw schema.runtime.err.SchemaException.err();
        }

		/// <summary>
		/// Two commands are equal when their variants match and their payloads are equal by Equals.
		/// A null argument always yields false. The same reference yields true without comparing
		/// payloads.
		/// </summary>
		public virtual bool eq(DataSourceMultiDSStepCmd obj)
        {
            // Starts false, so a null argument, which takes the empty first branch, ends up
            // returning false.
            bool result = false;
            bool HEADTMP;

            if ((HEADTMP = obj == null) == true)
            {
            }
            else if ((HEADTMP = (object)this == (object)obj) == true)
            {
                // Identity comes first, so a shared payload-free constant equals itself without
                // reading value.
                result = true;
            }
            else if ((HEADTMP = variant == obj.variant) == true && (HEADTMP = value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)) == true)
            {
                // Equal tags imply the same nullness of value, since only payload-free tags hold
                // null. Two separate createSetDSNameCmd("a") calls give different objects, both
                // tag 0, and "a".Equals("a") holds, so they are equal.
                result = true;
            }

            // Exactly one branch can set result, and nothing changes it afterwards.
            return result;
        }

		public override bool Equals(object obj)
        {
            // The is test is false for null and for any other type, so those return false without
            // calling eq.
            return obj is DataSourceMultiDSStepCmd && eq((DataSourceMultiDSStepCmd) obj);
        }

		/// <summary>
		/// The hash is computed once and cached in hash, where 0 means "not computed yet". The seed
		/// depends only on the variant. For example, variant 0 gives 0*(0-79)+1601 = 1601, and
		/// variant 5 gives 5*(5-74... that is 5*(-74)+1601 = 1231. The payload's hash is then XORed
		/// in. Variants without a payload XOR in TYPE_HASH instead.
		/// </summary>
		public override int GetHashCode()
        {
            // The check-then-store only ever writes one value for a given command, so computing it
            // more than once gives the same result.
            if (hash == 0)
            {
                // The seed strictly decreases over tags 0 to 15, from 1601 for tag 0 to 641 for
                // tag 15, so no two tags share a seed. For example, tag 8 gives 8*(8-79)+1601 =
                // 1033.
                int h = variant * (variant - 79) + 1601;
                // Value is non-null exactly for the payload tags, so this branch covers tags 0 to
                // 7, 9 and 13 to 15.
                if (value != null)
                {
                    // Strings are hashed through StringImpl so the result follows the Java string
                    // hash rather than the .NET one. Every other payload goes through ObjectImpl.
                    h ^= value is string ? StringImpl.hashCode((string) value) : ObjectImpl.hashCode(value);
                }
                else
                {
                    // Only tags 8, 10, 11 and 12 reach this line, each with its own seed, so the
                    // four constants still get different hashes.
                    h = h ^ TYPE_HASH;
                }

                // If the mix comes out as exactly 0, TYPE_HASH is stored in its place. Storing 0
                // would look like "not computed" and force the hash to be recomputed on every
                // call.
                hash = h == 0 ? TYPE_HASH : h;
            }
            // After the first call the field is non-zero, so later calls return at once without
            // hashing the payload again.
            return hash;
        }

		/// <summary>
		/// It returns a shallow copy made by base.MemberwiseClone, which shares the same payload
		/// reference and carries over the tag and the cached hash.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                // The copy keeps the same tag and payload, so it is equal by eq to this command
                // and hashes the same.
                return base.MemberwiseClone();
            }
    }
}
