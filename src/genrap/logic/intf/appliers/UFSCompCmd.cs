/*
 * Represents one of ten tree-view commands as an immutable tagged value. A private integer tag
 * from 0 to 9 picks the case, and a single non-null payload object carries its argument. Static
 * factories build each case, and paired isX/asX methods test the tag and cast the payload back.
 * Equality, hashing and the text form read just the tag and the payload. MMConv converts between
 * two handler shapes: a single invoke method that takes a whole command, and an interface with one
 * method per case. Its wrappers turn a per-case call into a command and a command back into the
 * matching per-case call, unpacking the two composite payloads on the way.
 */
using System;

namespace genrap.logic.intf.appliers
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFSCompCmd : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Handler shape that receives a whole command in one call and must inspect its tag itself;
		/// MMConv.asIntf adapts it to the per-case shape.
		/// </summary>
		[com.ms.vjsharp.cor.JavaInterface, com.ms.vjsharp.cor.JavaFlags(1545)]
		public interface MM
		{
			/**/void invoke(genrap.logic.intf.appliers.UFSCompCmd cmd);
		} // ~

		/// <summary>
		/// Handler shape with one method per command case; updateFromLogic and setODDL take the
		/// unpacked fields rather than the wrapper payloads that the commands actually store.
		/// </summary>
		[com.ms.vjsharp.cor.JavaInterface, com.ms.vjsharp.cor.JavaFlags(1545)]
		public interface MMIntf
		{
			/**/void setSelected(genrap.ufscomp.types.TreeNodesPtr value);
			/**/void addToSelection(genrap.ufscomp.types.TreeNodePtr value);
			/**/void removeFromSelection(genrap.ufscomp.types.TreeNodePtr value);
			/**/void expand(genrap.ufscomp.types.TreeNodePtr value);
			/**/void collapse(genrap.ufscomp.types.TreeNodePtr value);
			/**/void setUFSDict(genrap.ufscomp.types.UFSDict value);
			/**/void updateFromLogic(genrap.logic.intf.appliers.LogicDoc doc);
			/**/void updateFromConfig(genrap.config.FullConfig value);
			/**/void setODDL(genrap.logic.intf.appliers.ODDLValue oddl, genrap.logic.intf.appliers.ODDLState oddlState);
			/**/void filterTree(string value);
		} // ~

		/// <summary>
		/// Fallback hash used when the computed hash is exactly 0, so that 0 can stay reserved as
		/// the "not yet computed" marker in the hash field.
		/// </summary>
		private const int TYPE_HASH = -252061335;

		/// <summary>
		/// Lazily cached hash code; 0 means it has not been computed yet, and the value is filled
		/// on the first GetHashCode call.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// Case tag, fixed at construction; each factory passes its own number from 0 to 9, and the
		/// matching isX method compares against that same number, so renumbering one side without
		/// the other breaks every accessor.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Payload whose runtime type is set by the tag, for example a TreeNodePtr for tags 1 to 4
		/// or a string for tag 9.
		/// </summary>
		private readonly object value; // ImmObject | string

		/// <summary>
		/// Private, so the static factories are the only way to build a command, which keeps the
		/// tag within 0 to 9.
		/// </summary>
		private UFSCompCmd(int variant, object value)
		{
			this.hash = 0;
			
			// A null payload fails this check for every case, including createFilterTree(null).
			schema.runtime.err.SchemaException.ensure(value != null);
			
			this.variant = variant;
			this.value = value;
		} // ~

		public static /*final*/ genrap.logic.intf.appliers.UFSCompCmd createSetSelected(genrap.ufscomp.types.TreeNodesPtr value)
		{
			return new genrap.logic.intf.appliers.UFSCompCmd(0, value);
		} // ~
		
		public static /*final*/ genrap.logic.intf.appliers.UFSCompCmd createAddToSelection(genrap.ufscomp.types.TreeNodePtr value)
		{
			return new genrap.logic.intf.appliers.UFSCompCmd(1, value);
		} // ~
		
		public static /*final*/ genrap.logic.intf.appliers.UFSCompCmd createRemoveFromSelection(genrap.ufscomp.types.TreeNodePtr value)
		{
			return new genrap.logic.intf.appliers.UFSCompCmd(2, value);
		} // ~
		
		public static /*final*/ genrap.logic.intf.appliers.UFSCompCmd createExpand(genrap.ufscomp.types.TreeNodePtr value)
		{
			return new genrap.logic.intf.appliers.UFSCompCmd(3, value);
		} // ~
		
		public static /*final*/ genrap.logic.intf.appliers.UFSCompCmd createCollapse(genrap.ufscomp.types.TreeNodePtr value)
		{
			return new genrap.logic.intf.appliers.UFSCompCmd(4, value);
		} // ~
		
		public static /*final*/ genrap.logic.intf.appliers.UFSCompCmd createSetUFSDict(genrap.ufscomp.types.UFSDict value)
		{
			return new genrap.logic.intf.appliers.UFSCompCmd(5, value);
		} // ~
		
		public static /*final*/ genrap.logic.intf.appliers.UFSCompCmd createUpdateFromLogic(genrap.logic.intf.appliers.UpdateUFCompFromLogicCmd value)
		{
			return new genrap.logic.intf.appliers.UFSCompCmd(6, value);
		} // ~
		
		public static /*final*/ genrap.logic.intf.appliers.UFSCompCmd createUpdateFromConfig(genrap.config.FullConfig value)
		{
			return new genrap.logic.intf.appliers.UFSCompCmd(7, value);
		} // ~
		
		public static /*final*/ genrap.logic.intf.appliers.UFSCompCmd createSetODDL(genrap.logic.intf.appliers.SetODDLInUFSCompCmd value)
		{
			return new genrap.logic.intf.appliers.UFSCompCmd(8, value);
		} // ~
		
		public static /*final*/ genrap.logic.intf.appliers.UFSCompCmd createFilterTree(string value)
		{
			return new genrap.logic.intf.appliers.UFSCompCmd(9, value);
		} // ~
		
        /// <summary>
        /// Convenience form that first packs the document into an UpdateUFCompFromLogicCmd payload,
        /// giving the same command as MyMMIntf.updateFromLogic builds.
        /// </summary>
        public static /*final*/ genrap.logic.intf.appliers.UFSCompCmd mkUpdateFromLogic(genrap.logic.intf.appliers.LogicDoc doc)
        {
            return createUpdateFromLogic(genrap.logic.intf.appliers.UpdateUFCompFromLogicCmd.create(doc));
        }
        
        /// <summary>
        /// Packs the value and its state into one SetODDLInUFSCompCmd payload, because a command
        /// holds exactly one payload object.
        /// </summary>
        public static /*final*/ genrap.logic.intf.appliers.UFSCompCmd mkSetODDL(genrap.logic.intf.appliers.ODDLValue oddl, genrap.logic.intf.appliers.ODDLState oddlState)
        {
            return createSetODDL(genrap.logic.intf.appliers.SetODDLInUFSCompCmd.create(oddl, oddlState));
        }

		public virtual bool isSetSelected()
		{
			return variant == 0;
		} // ~
		
		/// <summary>
		/// Each asX accessor first checks the tag through SchemaException.ensure and only then
		/// casts, so calling it on a different case fails that check instead of returning a wrongly
		/// typed value.
		/// </summary>
		public virtual genrap.ufscomp.types.TreeNodesPtr asSetSelected()
		{
			schema.runtime.err.SchemaException.ensure(isSetSelected());
			return (genrap.ufscomp.types.TreeNodesPtr) value;
		} // ~

		public virtual bool isAddToSelection()
		{
			return variant == 1;
		} // ~
		
		public virtual genrap.ufscomp.types.TreeNodePtr asAddToSelection()
		{
			schema.runtime.err.SchemaException.ensure(isAddToSelection());
			return (genrap.ufscomp.types.TreeNodePtr) value;
		} // ~

		public virtual bool isRemoveFromSelection()
		{
			return variant == 2;
		} // ~
		
		public virtual genrap.ufscomp.types.TreeNodePtr asRemoveFromSelection()
		{
			schema.runtime.err.SchemaException.ensure(isRemoveFromSelection());
			return (genrap.ufscomp.types.TreeNodePtr) value;
		} // ~

		public virtual bool isExpand()
		{
			return variant == 3;
		} // ~
		
		public virtual genrap.ufscomp.types.TreeNodePtr asExpand()
		{
			schema.runtime.err.SchemaException.ensure(isExpand());
			return (genrap.ufscomp.types.TreeNodePtr) value;
		} // ~

		public virtual bool isCollapse()
		{
			return variant == 4;
		} // ~
		
		public virtual genrap.ufscomp.types.TreeNodePtr asCollapse()
		{
			schema.runtime.err.SchemaException.ensure(isCollapse());
			return (genrap.ufscomp.types.TreeNodePtr) value;
		} // ~

		public virtual bool isSetUFSDict()
		{
			return variant == 5;
		} // ~
		
		public virtual genrap.ufscomp.types.UFSDict asSetUFSDict()
		{
			schema.runtime.err.SchemaException.ensure(isSetUFSDict());
			return (genrap.ufscomp.types.UFSDict) value;
		} // ~

		public virtual bool isUpdateFromLogic()
		{
			return variant == 6;
		} // ~
		
		public virtual genrap.logic.intf.appliers.UpdateUFCompFromLogicCmd asUpdateFromLogic()
		{
			schema.runtime.err.SchemaException.ensure(isUpdateFromLogic());
			return (genrap.logic.intf.appliers.UpdateUFCompFromLogicCmd) value;
		} // ~

		public virtual bool isUpdateFromConfig()
		{
			return variant == 7;
		} // ~
		
		public virtual genrap.config.FullConfig asUpdateFromConfig()
		{
			schema.runtime.err.SchemaException.ensure(isUpdateFromConfig());
			return (genrap.config.FullConfig) value;
		} // ~

		public virtual bool isSetODDL()
		{
			return variant == 8;
		} // ~
		
		public virtual genrap.logic.intf.appliers.SetODDLInUFSCompCmd asSetODDL()
		{
			schema.runtime.err.SchemaException.ensure(isSetODDL());
			return (genrap.logic.intf.appliers.SetODDLInUFSCompCmd) value;
		} // ~

		public virtual bool isFilterTree()
		{
			return variant == 9;
		} // ~
		
		public virtual string asFilterTree()
		{
			schema.runtime.err.SchemaException.ensure(isFilterTree());
			// The payload is converted to string through the library helper rather than a direct
			// cast, unlike the other accessors.
			return com.ms.vjsharp.lang.VerifierFix.genCastToString(value);
		} // ~

		/// <summary>
		/// Only verifies that the tag is one of the ten known cases; every recognised branch does
		/// nothing, and any other tag raises the error built by Err.errM.
		/// </summary>
		public virtual void match()
		{
			if(isSetSelected())
			{
			}
			else if(isAddToSelection())
			{
			}
			else if(isRemoveFromSelection())
			{
			}
			else if(isExpand())
			{
			}
			else if(isCollapse())
			{
			}
			else if(isSetUFSDict())
			{
			}
			else if(isUpdateFromLogic())
			{
			}
			else if(isUpdateFromConfig())
			{
			}
			else if(isSetODDL())
			{
			}
			else if(isFilterTree())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			} // if
			return;
		} // ~

		/// <summary>
		/// Runs the accessor for the current case and discards its result, so the tag check and the
		/// payload cast are both exercised; a payload of the wrong runtime type would surface here
		/// as a cast failure.
		/// </summary>
		public virtual void matchUnpack()
		{
			if(isSetSelected())
			{
				/*ignored*/asSetSelected();
			}
			else if(isAddToSelection())
			{
				/*ignored*/asAddToSelection();
			}
			else if(isRemoveFromSelection())
			{
				/*ignored*/asRemoveFromSelection();
			}
			else if(isExpand())
			{
				/*ignored*/asExpand();
			}
			else if(isCollapse())
			{
				/*ignored*/asCollapse();
			}
			else if(isSetUFSDict())
			{
				/*ignored*/asSetUFSDict();
			}
			else if(isUpdateFromLogic())
			{
				/*ignored*/asUpdateFromLogic();
			}
			else if(isUpdateFromConfig())
			{
				/*ignored*/asUpdateFromConfig();
			}
			else if(isSetODDL())
			{
				/*ignored*/asSetODDL();
			}
			else if(isFilterTree())
			{
				/*ignored*/asFilterTree();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			} // if
			return;
		} // ~

		/// <summary>
		/// Formats as the case name followed by the payload in parentheses, for example a
		/// filterTree command holding "abc" prints as filterTree(abc).
		/// </summary>
		public override string ToString()
		{
			if(isSetSelected())
			{
				// The payloads are appended as objects, so their own ToString output appears
				// between the parentheses; filterTree appends its string directly.
				return new java.lang.StringBuffer().append("setSelected(").append((object) asSetSelected()).append(")").ToString();
			}
			else if(isAddToSelection())
			{
				return new java.lang.StringBuffer().append("addToSelection(").append((object) asAddToSelection()).append(")").ToString();
			}
			else if(isRemoveFromSelection())
			{
				return new java.lang.StringBuffer().append("removeFromSelection(").append((object) asRemoveFromSelection()).append(")").ToString();
			}
			else if(isExpand())
			{
				return new java.lang.StringBuffer().append("expand(").append((object) asExpand()).append(")").ToString();
			}
			else if(isCollapse())
			{
				return new java.lang.StringBuffer().append("collapse(").append((object) asCollapse()).append(")").ToString();
			}
			else if(isSetUFSDict())
			{
				return new java.lang.StringBuffer().append("setUFSDict(").append((object) asSetUFSDict()).append(")").ToString();
			}
			else if(isUpdateFromLogic())
			{
				return new java.lang.StringBuffer().append("updateFromLogic(").append((object) asUpdateFromLogic()).append(")").ToString();
			}
			else if(isUpdateFromConfig())
			{
				return new java.lang.StringBuffer().append("updateFromConfig(").append((object) asUpdateFromConfig()).append(")").ToString();
			}
			else if(isSetODDL())
			{
				return new java.lang.StringBuffer().append("setODDL(").append((object) asSetODDL()).append(")").ToString();
			}
			else if(isFilterTree())
			{
				return new java.lang.StringBuffer().append("filterTree(").append(asFilterTree()).append(")").ToString();
			}
			else
			{
				// Reached only for a tag outside 0 to 9, which the factories never produce.
				throw schema.runtime.err.SchemaException.err();
			} // if
		} // ~
		
		/// <summary>
		/// Two commands are equal when their tags match and their payloads are equal by the payload
		/// type's own Equals; reference identity short-circuits to true, and a null argument gives
		/// false.
		/// </summary>
		public virtual bool eq(genrap.logic.intf.appliers.UFSCompCmd obj)
		{
			if(obj == null)
			{
				return false;
			} // if
			
			if((object) this == (object) obj)
			{
				return true;
			} // if
			
			return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
		} // ~
		
		public override bool Equals(object obj)
		{
			// Any non-UFSCompCmd argument, null included, fails the type test and yields false
			// before eq is called.
			return obj is genrap.logic.intf.appliers.UFSCompCmd && eq((genrap.logic.intf.appliers.UFSCompCmd) obj);
		} // ~

		public override /*virtual*/ int GetHashCode()
		{
			if(hash == 0)
			{
				// Mixes the tag into a base value with a quadratic: for tag 0 the result is 1601,
				// and for tag 3 it is 3 × (3 − 79) + 1601 = 1373.
				int result = ( variant * (variant - 79) ) + 1601;
				
				if(value != null)
				{
					// Strings are hashed through StringImpl and every other payload through
					// ObjectImpl, and the result is XORed into the tag-derived base.
					result ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
				}
				else
				{
					result ^= TYPE_HASH;
				} // if
				
				// Substitutes TYPE_HASH when the mix comes out as 0, since storing 0 would make
				// the next call recompute instead of using the cache. Concurrent first calls would
				// each compute and store the same value.
				hash = result != 0 ? result : TYPE_HASH;
			} // if
			
			return hash;
		} // ~

		[com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			/*throw*/com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// The result of ObjectImpl.clone above is discarded and that call runs only for its
			// effects; the returned copy is the shallow base copy, which shares the payload
			// reference and carries over the cached hash.
			return base.MemberwiseClone();
		} // ~

		/// <summary>
		/// Static adapters between the two handler shapes; each call wraps the given handler in a
		/// new object that forwards to it.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class MMConv
		{
#region // methods
			/// <summary>
			/// Lets code that handles whole commands be called through the per-case interface; each
			/// interface call becomes a new command passed to invoke.
			/// </summary>
			public static /*final*/ genrap.logic.intf.appliers.UFSCompCmd.MMIntf asIntf(genrap.logic.intf.appliers.UFSCompCmd.MM mm)
			{
				return new genrap.logic.intf.appliers.UFSCompCmd.MMConv.MyMMIntf(mm);
			} // ~

			/// <summary>
			/// Lets a per-case handler receive whole commands; invoke reads the tag and calls the
			/// one matching method.
			/// </summary>
			public static /*final*/ genrap.logic.intf.appliers.UFSCompCmd.MM asSimple(genrap.logic.intf.appliers.UFSCompCmd.MMIntf mm)
			{
				return new genrap.logic.intf.appliers.UFSCompCmd.MMConv.MyMM(mm);
			} // ~

			[com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				/*throw*/com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			} // ~

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			} // ~
#endregion // methods
#region // privates
			[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/logic/intf/appliers/UFSCompCmd+MM;"), com.ms.vjsharp.cor.JavaFlags(42)]
			private class MyMM : genrap.logic.intf.appliers.UFSCompCmd.MM
			{
				private readonly genrap.logic.intf.appliers.UFSCompCmd.MMIntf mm;
	
				public MyMM(genrap.logic.intf.appliers.UFSCompCmd.MMIntf mm)
				{
					this.mm = mm;
				} // ~
				
				/// <summary>
				/// Tests the tags in the same order as the factories; since a command has exactly
				/// one tag, at most one branch runs per call.
				/// </summary>
				public virtual void invoke(genrap.logic.intf.appliers.UFSCompCmd cmd)
				{
					if(cmd.isSetSelected())
					{
						mm.setSelected(cmd.asSetSelected());
					}
					else if(cmd.isAddToSelection())
					{
						mm.addToSelection(cmd.asAddToSelection());
					}
					else if(cmd.isRemoveFromSelection())
					{
						mm.removeFromSelection(cmd.asRemoveFromSelection());
					}
					else if(cmd.isExpand())
					{
						mm.expand(cmd.asExpand());
					}
					else if(cmd.isCollapse())
					{
						mm.collapse(cmd.asCollapse());
					}
					else if(cmd.isSetUFSDict())
					{
						mm.setUFSDict(cmd.asSetUFSDict());
					}
					else if(cmd.isUpdateFromLogic())
					{
						// The stored payload is the wrapper record, so its document is extracted
						// before calling the per-case method, which takes a LogicDoc.
						genrap.logic.intf.appliers.UpdateUFCompFromLogicCmd v = cmd.asUpdateFromLogic();
						mm.updateFromLogic(v.getDoc());
					}
					else if(cmd.isUpdateFromConfig())
					{
						mm.updateFromConfig(cmd.asUpdateFromConfig());
					}
					else if(cmd.isSetODDL())
					{
						// Splits the wrapper payload back into the two arguments that setODDL
						// expects.
						genrap.logic.intf.appliers.SetODDLInUFSCompCmd v = cmd.asSetODDL();
						mm.setODDL(v.getOddl(), v.getOddlState());
					}
					else if(cmd.isFilterTree())
					{
						mm.filterTree(cmd.asFilterTree());
					}
					else
					{
						// Reached only for a tag outside the ten cases; this throws Err.err()
						// without the command, unlike match, which passes it to Err.errM.
						throw ocean.common.Err.err();
					} // if
					return;
				} // ~
				
				[com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
				{
					/*throw*/com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				} // ~

				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override string ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				} // ~
			} // ~MyMM
		
			[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/logic/intf/appliers/UFSCompCmd+MMIntf;"), com.ms.vjsharp.cor.JavaFlags(42)]
			private class MyMMIntf : genrap.logic.intf.appliers.UFSCompCmd.MMIntf
			{
				private readonly genrap.logic.intf.appliers.UFSCompCmd.MM mm;
	
				public MyMMIntf(genrap.logic.intf.appliers.UFSCompCmd.MM mm)
				{
					this.mm = mm;
				} // ~
				
				/// <summary>
				/// Each per-case method builds the matching command through its factory and hands
				/// it to the wrapped handler, so the payload goes through the same non-null check
				/// as any other command.
				/// </summary>
				public virtual void setSelected(genrap.ufscomp.types.TreeNodesPtr value)
				{
					mm.invoke(genrap.logic.intf.appliers.UFSCompCmd.createSetSelected(value));
				} // ~
				
				public virtual void addToSelection(genrap.ufscomp.types.TreeNodePtr value)
				{
					mm.invoke(genrap.logic.intf.appliers.UFSCompCmd.createAddToSelection(value));
				} // ~
				
				public virtual void removeFromSelection(genrap.ufscomp.types.TreeNodePtr value)
				{
					mm.invoke(genrap.logic.intf.appliers.UFSCompCmd.createRemoveFromSelection(value));
				} // ~
				
				public virtual void expand(genrap.ufscomp.types.TreeNodePtr value)
				{
					mm.invoke(genrap.logic.intf.appliers.UFSCompCmd.createExpand(value));
				} // ~
				
				public virtual void collapse(genrap.ufscomp.types.TreeNodePtr value)
				{
					mm.invoke(genrap.logic.intf.appliers.UFSCompCmd.createCollapse(value));
				} // ~
				
				public virtual void setUFSDict(genrap.ufscomp.types.UFSDict value)
				{
					mm.invoke(genrap.logic.intf.appliers.UFSCompCmd.createSetUFSDict(value));
				} // ~
				
                /// <summary>
                /// Wraps the document in UpdateUFCompFromLogicCmd before building the command,
                /// which is the reverse of the unpacking in MyMM.invoke.
                /// </summary>
                public virtual void updateFromLogic(genrap.logic.intf.appliers.LogicDoc doc)
                {
                    mm.invoke(genrap.logic.intf.appliers.UFSCompCmd.createUpdateFromLogic(genrap.logic.intf.appliers.UpdateUFCompFromLogicCmd.create(doc)));
                } // ~
                
				public virtual void updateFromConfig(genrap.config.FullConfig value)
				{
					mm.invoke(genrap.logic.intf.appliers.UFSCompCmd.createUpdateFromConfig(value));
				} // ~
				
                /// <summary>
                /// Packs the pair into one payload, since the command can only hold one;
                /// MyMM.invoke splits it again through getOddl and getOddlState.
                /// </summary>
                public virtual void setODDL(genrap.logic.intf.appliers.ODDLValue oddl, genrap.logic.intf.appliers.ODDLState oddlState)
                {
                    mm.invoke(genrap.logic.intf.appliers.UFSCompCmd.createSetODDL(genrap.logic.intf.appliers.SetODDLInUFSCompCmd.create(oddl, oddlState)));
                } // ~
                
				public virtual void filterTree(string value)
				{
					mm.invoke(genrap.logic.intf.appliers.UFSCompCmd.createFilterTree(value));
				} // ~
				
				[com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
				{
					/*throw*/com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				} // ~

				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override string ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				} // ~
			} // ~MyMMIntf
#endregion // privates
		} // ~MMConv
	} // ~UFSCompCmd
} // ~path
