/*
 * Defines an immutable tagged union of seven commands, each identified by an integer variant from
 * 0 to 6, for a step that picks and edits union columns. Three variants carry a payload: 0 carries
 * a selected column, and 4 and 5 carry a column result. The four payload-free variants are shared
 * singletons. Nested adapters convert between two dispatch styles: one takes a single command
 * object, the other has one method per variant. Each style has a plain form and a state-passing
 * form. InvokerST keeps a current state and folds every incoming command into it through whichever
 * form it was built with.
 */
using System;
namespace genrap.ui.appLogic.mgrs.types{
	public class UnionSecondStepCmd:schema.runtime.datatypes.ImmObject{
		/// <summary>
		/// Mixed into the hash of payload-free variants, and used instead of a zero hash so that
		/// zero can keep meaning "not yet computed".
		/// </summary>
		private const int TYPE_HASH=-1891400373;
		
		/// <summary>
		/// Lazily cached result of GetHashCode; 0 means it has not been computed yet. It is the
		/// only mutable field, and recomputing it always gives the same value.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// Discriminator: 0 setSelectedColumn, 1 addButtonPressed, 2 removeButtonPressed, 3
		/// modifyButtonPressed, 4 addColumn, 5 setColumn, 6 removeAll.
		/// </summary>
		private readonly int variant;
		
		/// <summary>
		/// Payload, cast back by the matching as* accessor. It is null only for the payload-free
		/// variants 1, 2, 3 and 6.
		/// </summary>
		private readonly Object value;
		
		private UnionSecondStepCmd(int variant){
			hash=0;
			this.variant=variant;
			value=null;
		}
		/// <summary>
		/// Payload variants go through SchemaException.ensure on a non-null value, so value==null
		/// can later stand for "no payload".
		/// </summary>
		private UnionSecondStepCmd(int variant, Object value){
			hash=0;
			schema.runtime.err.SchemaException.ensure(value!=null);
			this.variant=variant;
			this.value=value;
		}
		
		public static UnionSecondStepCmd createSetSelectedColumnCmd(UnionSelectedCol value){
			return new UnionSecondStepCmd(0, value);
		}

		/// <summary>
		/// The payload-free variants are created once and handed out by their factories, so
		/// repeated calls return the same reference.
		/// </summary>
		private static readonly UnionSecondStepCmd CONST_ADDBUTTONPRESSEDCMD=new UnionSecondStepCmd(1);
		
		public static UnionSecondStepCmd createAddButtonPressedCmd(){
			return CONST_ADDBUTTONPRESSEDCMD;
		}

		private static readonly UnionSecondStepCmd CONST_REMOVEBUTTONPRESSEDCMD=new UnionSecondStepCmd(2);
		
		public static UnionSecondStepCmd createRemoveButtonPressedCmd(){
			return CONST_REMOVEBUTTONPRESSEDCMD;
		}

		private static readonly UnionSecondStepCmd CONST_MODIFYBUTTONPRESSEDCMD=new UnionSecondStepCmd(3);
		
		public static UnionSecondStepCmd createModifyButtonPressedCmd(){
			return CONST_MODIFYBUTTONPRESSEDCMD;
		}
		
		public static UnionSecondStepCmd createAddColumnCmd(UnionColumnResult value){
			return new UnionSecondStepCmd(4, value);
		}
		
		public static UnionSecondStepCmd createSetColumnCmd(UnionColumnResult value){
			return new UnionSecondStepCmd(5, value);
		}

		private static readonly UnionSecondStepCmd CONST_REMOVEALLCMD=new UnionSecondStepCmd(6);
		
		public static UnionSecondStepCmd createRemoveAllCmd(){
			return CONST_REMOVEALLCMD;
		}
		
		/// <summary>
		/// Builds the UnionColumnResult from its two parts, so callers need not create it
		/// themselves; mkSetColumnCmd does the same for variant 5.
		/// </summary>
		public static UnionSecondStepCmd mkAddColumnCmd(UnionColumn column, UnionSelectedColumns relatedColumns){
			return createAddColumnCmd(UnionColumnResult.create(column, relatedColumns));
		}
		
		public static UnionSecondStepCmd mkSetColumnCmd(UnionColumn column, UnionSelectedColumns relatedColumns){
			return createSetColumnCmd(UnionColumnResult.create(column, relatedColumns));
		}
		
		public virtual bool isSetSelectedColumnCmd(){
			return variant==0;
		}
		/// <summary>
		/// Checks the variant through SchemaException.ensure before casting, so a wrong-variant
		/// call reaches that check rather than an invalid cast. The other as* accessors follow the
		/// same pattern.
		/// </summary>
		public virtual UnionSelectedCol asSetSelectedColumnCmd(){
			schema.runtime.err.SchemaException.ensure(isSetSelectedColumnCmd());
			return(UnionSelectedCol)value;
		}
		public virtual bool isAddButtonPressedCmd(){
			return variant==1;
		}
		public virtual bool isRemoveButtonPressedCmd(){
			return variant==2;
		}
		public virtual bool isModifyButtonPressedCmd(){
			return variant==3;
		}
		public virtual bool isAddColumnCmd(){
			return variant==4;
		}
		public virtual UnionColumnResult asAddColumnCmd(){
			schema.runtime.err.SchemaException.ensure(isAddColumnCmd());
			return(UnionColumnResult)value;
		}
		public virtual bool isSetColumnCmd(){
			return variant==5;
		}
		public virtual UnionColumnResult asSetColumnCmd(){
			schema.runtime.err.SchemaException.ensure(isSetColumnCmd());
			return(UnionColumnResult)value;
		}
		public virtual bool isRemoveAllCmd(){
			return variant==6;
		}
		
		/// <summary>
		/// Visits the variants in the same order as the is* tests. Only a variant outside 0–6
		/// reaches the throw, and the private constructors together with the factories never
		/// produce one.
		/// </summary>
		public virtual void match(){
			if(this.isSetSelectedColumnCmd()){
			} else if(this.isAddButtonPressedCmd()){
			} else if(this.isRemoveButtonPressedCmd()){
			} else if(this.isModifyButtonPressedCmd()){
			} else if(this.isAddColumnCmd()){
			} else if(this.isSetColumnCmd()){
			} else if(this.isRemoveAllCmd()){
			} else{
				throw ocean.common.Err.errM(this);
			}
		}
		
		/// <summary>
		/// Like match, but each payload branch also reads its payload through the checked accessor.
		/// </summary>
		public virtual void matchUnpack(){
			if(this.isSetSelectedColumnCmd()){
				UnionSelectedCol setSelectedColumnCmdValue=this.asSetSelectedColumnCmd();
			} else if(this.isAddButtonPressedCmd()){
			} else if(this.isRemoveButtonPressedCmd()){
			} else if(this.isModifyButtonPressedCmd()){
			} else if(this.isAddColumnCmd()){
				UnionColumnResult addColumnCmdValue=this.asAddColumnCmd();
			} else if(this.isSetColumnCmd()){
				UnionColumnResult setColumnCmdValue=this.asSetColumnCmd();
			} else if(this.isRemoveAllCmd()){
			} else{
				throw ocean.common.Err.errM(this);
			}
		}
		/// <summary>
		/// Payload variants render as name(payload), using the payload's own ToString; for example,
		/// addColumnCmd(...) wraps the column result. Payload-free variants render as the bare
		/// name.
		/// </summary>
		public override String ToString(){
			if(this.isSetSelectedColumnCmd()){
				return new System.Text.StringBuilder().Append("setSelectedColumnCmd(").Append(this.asSetSelectedColumnCmd()).Append(")").ToString();
			} else if(this.isAddButtonPressedCmd()){
				return "addButtonPressedCmd";
			} else if(this.isRemoveButtonPressedCmd()){
				return "removeButtonPressedCmd";
			} else if(this.isModifyButtonPressedCmd()){
				return "modifyButtonPressedCmd";
			} else if(this.isAddColumnCmd()){
				return new System.Text.StringBuilder().Append("addColumnCmd(").Append(this.asAddColumnCmd()).Append(")").ToString();
			} else if(this.isSetColumnCmd()){
				return new System.Text.StringBuilder().Append("setColumnCmd(").Append(this.asSetColumnCmd()).Append(")").ToString();
			} else if(this.isRemoveAllCmd()){
				return "removeAllCmd";
			} else{
				throw schema.runtime.err.SchemaException.err();
			}
		}
		/// <summary>
		/// Two commands are equal when their variants match and their payloads are both null or are
		/// Equals-equal. The reference check is a fast path that covers the shared singletons.
		/// </summary>
		public virtual bool eq(UnionSecondStepCmd obj){
			if(obj==null){
				return false;
			} else if(this==obj){
				return true;
			} else if(variant==obj.variant && (value==null?obj.value==null:value!=null && obj.value!=null && value.Equals(obj.value))){
				return true;
			} else{
				return false;
			}
		}
		public override bool Equals(Object obj){
			return obj is UnionSecondStepCmd && this.eq((UnionSecondStepCmd)obj);
		}
		/// <summary>
		/// The base value is variant*(variant-79)+1601, then XORed with the payload's hash, or with
		/// TYPE_HASH when there is no payload. For example, variant 1 gives 1*(-78)+1601=1523,
		/// which is then XORed with TYPE_HASH. Variant 0 gives 0*(-79)+1601=1601, which is then
		/// XORed with the selected column's hash.
		/// </summary>
		public override int GetHashCode(){
			if(hash==0){
				int v=variant*(variant-79)+1601;
				if(value!=null){
					Object valueObj=value;
					if(valueObj is String){
						String s=(String)valueObj;
						v^=s.GetHashCode();
					} else{
						v^=valueObj.GetHashCode();
					}
				} else{
					v^=TYPE_HASH;
				}
				// A computed value of 0 would look uncached and be recomputed on every call, so
				// TYPE_HASH is stored in its place.
				hash=v!=0 ? v : TYPE_HASH;
			}
			return hash;
		}
		
		/// <summary>
		/// Single-entry dispatch style: the receiver gets the whole command object and inspects the
		/// variant itself.
		/// </summary>
		public interface MMST{
			void invoke(UnionSecondStepCmd cmd);
		}
		/// <summary>
		/// Adapters between MMST and MMIntfST. Going one way or the other, every command reaches
		/// the same handler logic.
		/// </summary>
		public class MMConvST{
			private class MyMM:MMST{
				
				private readonly MMIntfST mm;
				
				public MyMM(MMIntfST mm){
					this.mm=mm;
				}
				/// <summary>
				/// Unpacks the command and calls the matching per-variant method. For variants 4
				/// and 5, the UnionColumnResult is split into column and related columns, because
				/// MMIntfST takes them as separate arguments.
				/// </summary>
				public virtual void invoke(UnionSecondStepCmd cmd){
					if(cmd.isSetSelectedColumnCmd()){
						mm.setSelectedColumnCmd(cmd.asSetSelectedColumnCmd());
					} else if(cmd.isAddButtonPressedCmd()){
						mm.addButtonPressedCmd();
					} else if(cmd.isRemoveButtonPressedCmd()){
						mm.removeButtonPressedCmd();
					} else if(cmd.isModifyButtonPressedCmd()){
						mm.modifyButtonPressedCmd();
					} else if(cmd.isAddColumnCmd()){
						UnionColumnResult x=cmd.asAddColumnCmd();
						mm.addColumnCmd(x.getColumn(), x.getRelatedColumns());
					} else if(cmd.isSetColumnCmd()){
						UnionColumnResult x=cmd.asSetColumnCmd();
						mm.setColumnCmd(x.getColumn(), x.getRelatedColumns());
					} else if(cmd.isRemoveAllCmd()){
						mm.removeAllCmd();
					} else{
						throw ocean.common.Err.err();
					}
				}
			}
			
			public static MMST asSimple(MMIntfST mm){
				return new MyMM(mm);
			}
			
			/// <summary>
			/// Reverse direction: each per-variant call is packed back into a command object
			/// through the factories and sent to a single invoke.
			/// </summary>
			private class MyMMIntf:MMIntfST{
				
				private readonly MMST mm;
				
				public MyMMIntf(MMST mm){
					this.mm=mm;
				}
				
				public virtual void setSelectedColumnCmd(UnionSelectedCol value){
					this.mm.invoke(UnionSecondStepCmd.createSetSelectedColumnCmd(value));
				}
				public virtual void addButtonPressedCmd(){
					this.mm.invoke(UnionSecondStepCmd.createAddButtonPressedCmd());
				}
				public virtual void removeButtonPressedCmd(){
					this.mm.invoke(UnionSecondStepCmd.createRemoveButtonPressedCmd());
				}
				public virtual void modifyButtonPressedCmd(){
					this.mm.invoke(UnionSecondStepCmd.createModifyButtonPressedCmd());
				}
				public virtual void addColumnCmd(UnionColumn column, UnionSelectedColumns relatedColumns){
					this.mm.invoke(UnionSecondStepCmd.createAddColumnCmd(UnionColumnResult.create(column, relatedColumns)));
				}
				public virtual void setColumnCmd(UnionColumn column, UnionSelectedColumns relatedColumns){
					this.mm.invoke(UnionSecondStepCmd.createSetColumnCmd(UnionColumnResult.create(column, relatedColumns)));
				}
				public virtual void removeAllCmd(){
					this.mm.invoke(UnionSecondStepCmd.createRemoveAllCmd());
				}
			}
			
			public static MMIntfST asIntf(MMST mm){
				return new MyMMIntf(mm);
			}
		}
		/// <summary>
		/// Same two-way conversion as MMConvST, but for the state-passing forms. Each call takes
		/// the current state and a deliverer and returns the next state, which the adapters pass
		/// through unchanged.
		/// </summary>
		public class NianioConvFunc{
			private class MyNianioMMFunc:NianioMMFunc{
				
				private readonly NianioFunc mm;
				
				public MyNianioMMFunc(NianioFunc mm){
					this.mm=mm;
				}
				/// <summary>
				/// Each method builds the command for its variant and forwards the state and
				/// deliverer untouched to the wrapped NianioFunc.
				/// </summary>
				public virtual UnionSecondStepState setSelectedColumnCmd(UnionSecondStepState state, UnionSelectedCol value, UnionSecondStepExtCmds.AccIntfFunc deliverer){
					return mm.invoke(state, UnionSecondStepCmd.createSetSelectedColumnCmd(value), deliverer);
				}
				public virtual UnionSecondStepState addButtonPressedCmd(UnionSecondStepState state, UnionSecondStepExtCmds.AccIntfFunc deliverer){
					return mm.invoke(state, UnionSecondStepCmd.createAddButtonPressedCmd(), deliverer);
				}
				public virtual UnionSecondStepState removeButtonPressedCmd(UnionSecondStepState state, UnionSecondStepExtCmds.AccIntfFunc deliverer){
					return mm.invoke(state, UnionSecondStepCmd.createRemoveButtonPressedCmd(), deliverer);
				}
				public virtual UnionSecondStepState modifyButtonPressedCmd(UnionSecondStepState state, UnionSecondStepExtCmds.AccIntfFunc deliverer){
					return mm.invoke(state, UnionSecondStepCmd.createModifyButtonPressedCmd(), deliverer);
				}
				public virtual UnionSecondStepState addColumnCmd(UnionSecondStepState state, UnionColumn column, UnionSelectedColumns relatedColumns, UnionSecondStepExtCmds.AccIntfFunc deliverer){
					return mm.invoke(state, UnionSecondStepCmd.createAddColumnCmd(UnionColumnResult.create(column, relatedColumns)), deliverer);
				}
				public virtual UnionSecondStepState setColumnCmd(UnionSecondStepState state, UnionColumn column, UnionSelectedColumns relatedColumns, UnionSecondStepExtCmds.AccIntfFunc deliverer){
					return mm.invoke(state, UnionSecondStepCmd.createSetColumnCmd(UnionColumnResult.create(column, relatedColumns)), deliverer);
				}
				public virtual UnionSecondStepState removeAllCmd(UnionSecondStepState state, UnionSecondStepExtCmds.AccIntfFunc deliverer){
					return mm.invoke(state, UnionSecondStepCmd.createRemoveAllCmd(), deliverer);
				}
			}
			
			public static NianioMMFunc asNianioMMFunc(NianioFunc mm){
				return new MyNianioMMFunc(mm);
			}
			
			private class MyNianioFunc:NianioFunc{
				
				private readonly NianioMMFunc mm;
				
				public MyNianioFunc(NianioMMFunc mm){
					this.mm=mm;
				}
				
				/// <summary>
				/// Dispatches on the variant and returns the per-variant handler's new state.
				/// Unknown variants throw, as in match.
				/// </summary>
				public virtual UnionSecondStepState invoke(UnionSecondStepState state, UnionSecondStepCmd cmd, UnionSecondStepExtCmds.AccIntfFunc deliverer){
					if(cmd.isSetSelectedColumnCmd()){
						return this.mm.setSelectedColumnCmd(state, cmd.asSetSelectedColumnCmd(), deliverer);
					} else if(cmd.isAddButtonPressedCmd()){
						return this.mm.addButtonPressedCmd(state, deliverer);
					} else if(cmd.isRemoveButtonPressedCmd()){
						return this.mm.removeButtonPressedCmd(state, deliverer);
					} else if(cmd.isModifyButtonPressedCmd()){
						return this.mm.modifyButtonPressedCmd(state, deliverer);
					} else if(cmd.isAddColumnCmd()){
						UnionColumnResult x=cmd.asAddColumnCmd();
						return this.mm.addColumnCmd(state, x.getColumn(), x.getRelatedColumns(), deliverer);
					} else if(cmd.isSetColumnCmd()){
						UnionColumnResult x=cmd.asSetColumnCmd();
						return this.mm.setColumnCmd(state, x.getColumn(), x.getRelatedColumns(), deliverer);
					} else if(cmd.isRemoveAllCmd()){
						return this.mm.removeAllCmd(state, deliverer);
					} else{
						throw ocean.common.Err.errM(cmd);
					}
				}
			}
			
			public static NianioFunc asNianioFunc(NianioMMFunc mm){
				return new MyNianioFunc(mm);
			}
		}
		/// <summary>
		/// Turns the pure state-passing functions into stateful handlers. After a sequence of calls
		/// through getIntf or getMMIntf, getResult holds the final state and getExternalCmds holds
		/// what the handlers passed to the accumulator.
		/// </summary>
		public class InvokerST{
			/// <summary>
			/// Replaced on every command with the handler's return value, so each command sees the
			/// state left by the previous one.
			/// </summary>
			private UnionSecondStepState state;
			private readonly MMST mm;
			private readonly MMIntfST mmIntf;
			/// <summary>
			/// Passed as the deliverer on every call and never replaced, so what one call delivers
			/// is still held when later commands run.
			/// </summary>
			private readonly UnionSecondStepExtCmds.AccST acc=new UnionSecondStepExtCmds.AccST();
			
			/// <summary>
			/// Both views are built at construction and share this invoker's state and acc. Calls
			/// through either view can therefore be interleaved.
			/// </summary>
			private InvokerST(UnionSecondStepState state, NianioFunc func, NianioMMFunc mmFunc){
				this.state=state;
				this.mm=new MyIntf(this, func);
				this.mmIntf=new MyMMIntf(this, mmFunc);
			}
			
			public virtual UnionSecondStepState getResult(){
				return this.state;
			}
			public virtual MMST getIntf(){
				return this.mm;
			}
			public virtual MMIntfST getMMIntf(){
				return this.mmIntf;
			}
			public virtual UnionSecondStepExtCmds getExternalCmds(){
				// Reads the accumulator, so it should be called after the commands whose
				// deliveries it must include.
				return this.acc.getResult();
			}
			private class MyIntf:MMST{
				
				private readonly NianioFunc func;
				
				private readonly InvokerST invoker;
				
				public MyIntf(InvokerST invoker, NianioFunc func){
					this.invoker=invoker;
					this.func=func;
				}
				public virtual void invoke(UnionSecondStepCmd cmd){
					// Writes the new state back into the owning invoker instead of keeping it
					// locally; that write is what makes getResult reflect this call.
					invoker.state=this.func.invoke(invoker.state, cmd, invoker.acc);
				}
			}
			private class MyMMIntf:MMIntfST{
				
				private readonly NianioMMFunc func;
				
				private readonly InvokerST invoker;
				
				public MyMMIntf(InvokerST invoker, NianioMMFunc func){
					this.invoker=invoker;
					this.func=func;
				}
				/// <summary>
				/// Each per-variant method follows the same read-state, call-function, store-state
				/// pattern as MyIntf.invoke.
				/// </summary>
				public virtual void setSelectedColumnCmd(UnionSelectedCol value){
					invoker.state=this.func.setSelectedColumnCmd(invoker.state, value, invoker.acc);
				}
				public virtual void addButtonPressedCmd(){
					invoker.state=this.func.addButtonPressedCmd(invoker.state, invoker.acc);
				}
				public virtual void removeButtonPressedCmd(){
					invoker.state=this.func.removeButtonPressedCmd(invoker.state, invoker.acc);
				}
				public virtual void modifyButtonPressedCmd(){
					invoker.state=this.func.modifyButtonPressedCmd(invoker.state, invoker.acc);
				}
				public virtual void addColumnCmd(UnionColumn column, UnionSelectedColumns relatedColumns){
					invoker.state=this.func.addColumnCmd(invoker.state, column, relatedColumns, invoker.acc);
				}
				public virtual void setColumnCmd(UnionColumn column, UnionSelectedColumns relatedColumns){
					invoker.state=this.func.setColumnCmd(invoker.state, column, relatedColumns, invoker.acc);
				}
				public virtual void removeAllCmd(){
					invoker.state=this.func.removeAllCmd(invoker.state, invoker.acc);
				}
			}
			
			/// <summary>
			/// Only one function form is supplied, so the other form is derived through
			/// NianioConvFunc. Both views then run the same function.
			/// </summary>
			public static InvokerST create(UnionSecondStepState state, NianioFunc func){
				return new InvokerST(state, func, NianioConvFunc.asNianioMMFunc(func));
			}
			public static InvokerST create(UnionSecondStepState state, NianioMMFunc func){
				return new InvokerST(state, NianioConvFunc.asNianioFunc(func), func);
			}
		}
		/// <summary>
		/// State-passing handler for a whole command: it returns the next state and may deliver
		/// external commands through the given deliverer.
		/// </summary>
		public interface NianioFunc{
			UnionSecondStepState invoke(UnionSecondStepState state, UnionSecondStepCmd cmd, UnionSecondStepExtCmds.AccIntfFunc deliverer);
		}
		/// <summary>
		/// Per-variant form of MMST, in which the payloads of variants 4 and 5 arrive as a separate
		/// column and related columns.
		/// </summary>
		public interface MMIntfST{
			void setSelectedColumnCmd(UnionSelectedCol value);
			void addButtonPressedCmd();
			void removeButtonPressedCmd();
			void modifyButtonPressedCmd();
			void addColumnCmd(UnionColumn column, UnionSelectedColumns relatedColumns);
			void setColumnCmd(UnionColumn column, UnionSelectedColumns relatedColumns);
			void removeAllCmd();
		}
		/// <summary>
		/// Per-variant form of NianioFunc. Every method takes the current state and deliverer and
		/// returns the next state.
		/// </summary>
		public interface NianioMMFunc{
			UnionSecondStepState setSelectedColumnCmd(UnionSecondStepState state, UnionSelectedCol value, UnionSecondStepExtCmds.AccIntfFunc deliverer);
			UnionSecondStepState addButtonPressedCmd(UnionSecondStepState state, UnionSecondStepExtCmds.AccIntfFunc deliverer);
			UnionSecondStepState removeButtonPressedCmd(UnionSecondStepState state, UnionSecondStepExtCmds.AccIntfFunc deliverer);
			UnionSecondStepState modifyButtonPressedCmd(UnionSecondStepState state, UnionSecondStepExtCmds.AccIntfFunc deliverer);
			UnionSecondStepState addColumnCmd(UnionSecondStepState state, UnionColumn column, UnionSelectedColumns relatedColumns, UnionSecondStepExtCmds.AccIntfFunc deliverer);
			UnionSecondStepState setColumnCmd(UnionSecondStepState state, UnionColumn column, UnionSelectedColumns relatedColumns, UnionSecondStepExtCmds.AccIntfFunc deliverer);
			UnionSecondStepState removeAllCmd(UnionSecondStepState state, UnionSecondStepExtCmds.AccIntfFunc deliverer);
		}
	}
}
