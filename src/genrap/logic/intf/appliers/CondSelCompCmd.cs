/*
 * Represents one command for the condition selection component as a tagged value. The integer
 * variant, from 0 to 4, picks select, showConditions, setClipboard, update or updateFromConfig,
 * and value holds that command's payload. The create factories set the variant and payload
 * directly. The mk factories first wrap a clipboard, logic document or config in its command
 * object. Each is/as pair tests the variant and unpacks the payload. MMConv converts a handler
 * that takes whole commands (MM) into one with a method per command (MMIntf) and back, so either
 * side can be driven through the other.
 */
using System;
using genrap.config;
using genrap.reportschema;
using genrap.reportschema.document;
using schema.runtime;
using schema.runtime.err;

using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using ocean.common;
using java.lang;
using com.ms.vjsharp.lang;

namespace genrap.logic.intf.appliers {



    public class CondSelCompCmd : schema.runtime.datatypes.ImmObject {
        
        
        private const int TYPE_HASH = 557073107;
    
    
        private int hash;
        
        
        /// <summary>
        /// Tag chosen by the factory: 0 is select, 1 showConditions, 2 setClipboard, 3 update and 4
        /// updateFromConfig. Both the is methods and the as methods rely on this mapping.
        /// </summary>
        private readonly int variant;
        
        
        /// <summary>
        /// Payload whose runtime type follows the variant: java.lang.Integer for select,
        /// java.lang.Boolean for showConditions, and the matching command object for the other
        /// three.
        /// </summary>
        private readonly Object value;
        
        
        /// <summary>
        /// Private, so every instance comes from the factories below. A null payload is refused
        /// through SchemaException.ensure.
        /// </summary>
        private CondSelCompCmd(
            int variant,
            Object value
        ){
            this.hash = 0;
            SchemaException.ensure(value!=null);
            this.variant = variant;
            this.value = value;
        }
        
        
        
        

        public static CondSelCompCmd createSelect(
                int value
        ){
            // The int is boxed as java.lang.Integer so it can sit in the shared Object field;
            // asSelect unboxes it again.
            return new CondSelCompCmd(/*variant*/ 0, new java.lang.Integer(value));
        }

        
        
        
        public static CondSelCompCmd createShowConditions(
                bool value
        ){
            return new CondSelCompCmd(/*variant*/ 1, new java.lang.Boolean(value));
        }

        
        
                
        public static CondSelCompCmd createSetClipboard(
                SetClipboardCmd value
        ){
            return new CondSelCompCmd(/*variant*/ 2, value);
        }

        
        
        
        public static CondSelCompCmd createUpdate(
                UpdateCondSelCmd value
        ){
            return new CondSelCompCmd(/*variant*/ 3, value);
        }

        
        
        
        public static CondSelCompCmd createUpdateFromConfig(
                UpdateFromConfigCmd value
        ){
            return new CondSelCompCmd(/*variant*/ 4, value);
        }

        
        
        
        /// <summary>
        /// Convenience form of createSetClipboard that builds the SetClipboardCmd from the
        /// clipboard itself. mkUpdate and mkUpdateFromConfig do the same for their payloads.
        /// </summary>
        public static CondSelCompCmd mkSetClipboard(
                genrap.reportschema.CondSelModifierInfo clipboard
        ){
            return createSetClipboard(SetClipboardCmd.create(clipboard));
        }

        
        
        
        public static CondSelCompCmd mkUpdate(
                LogicDoc logic
        ){
            return createUpdate(UpdateCondSelCmd.create(logic));
        }

        
        
        
        public static CondSelCompCmd mkUpdateFromConfig(
                FullConfig config
        ){
            return createUpdateFromConfig(UpdateFromConfigCmd.create(config));
        }

        
        
        
        public virtual bool isSelect() {
            return variant == 0;
        }


        /// <summary>
        /// Checks the variant before the cast, so calling it on another kind of command fails in
        /// SchemaException.ensure rather than in the cast. The other as methods follow the same
        /// pattern.
        /// </summary>
        public virtual int asSelect() {
            SchemaException.ensure(isSelect());
            return ((java.lang.Integer)value).intValue();
        }


        public virtual bool isShowConditions() {
            return variant == 1;
        }


        public virtual bool asShowConditions() {
            SchemaException.ensure(isShowConditions());
            return ((java.lang.Boolean)value).booleanValue();
        }


        public virtual bool isSetClipboard() {
            return variant == 2;
        }


        public virtual SetClipboardCmd asSetClipboard() {
            SchemaException.ensure(isSetClipboard());
            return (SetClipboardCmd)this.value;
        }


        public virtual bool isUpdate() {
            return variant == 3;
        }


        public virtual UpdateCondSelCmd asUpdate() {
            SchemaException.ensure(isUpdate());
            return (UpdateCondSelCmd)this.value;
        }


        public virtual bool isUpdateFromConfig() {
            return variant == 4;
        }


        public virtual UpdateFromConfigCmd asUpdateFromConfig() {
            SchemaException.ensure(isUpdateFromConfig());
            return (UpdateFromConfigCmd)this.value;
        }
        
        
        
        /// <summary>
        /// Tests the variants in order. The final throw is reached only for a variant outside 0 to
        /// 4, which none of the factories produce.
        /// </summary>
        public virtual void match() {
            if (isSelect()) {
                
            } else if(isShowConditions()) {
                
            } else if(isSetClipboard()) {
                
            } else if(isUpdate()) {
                
            } else if(isUpdateFromConfig()) {
                
            } else {
                throw Err.errM(this);
            }               
        }
        
        /// <summary>
        /// Works like match, but also calls the as method of the chosen variant, which casts the
        /// payload and discards the result.
        /// </summary>
        public virtual void matchUnpack() {
            if (isSelect()) {
                 asSelect();
                
            } else if(isShowConditions()) {
                 asShowConditions();
                
            } else if(isSetClipboard()) {
                 asSetClipboard();
                
            } else if(isUpdate()) {
                 asUpdate();
                
            } else if(isUpdateFromConfig()) {
                 asUpdateFromConfig();
                
            } else {
                throw Err.errM(this);
            }               
        }
        
        
        
        
        
        
        
        /// <summary>
        /// Prints the variant name with its payload in parentheses; for example, createSelect(3)
        /// prints as select(3).
        /// </summary>
        public override String ToString() {
            if (isSelect()) {
                return new StringBuffer().append("select(").append(asSelect()).append(")").ToString();
            } else if(isShowConditions()) {
                return new StringBuffer().append("showConditions(").append(asShowConditions()).append(")").ToString();
            } else if(isSetClipboard()) {
                return new StringBuffer().append("setClipboard(").append(asSetClipboard()).append(")").ToString();
            } else if(isUpdate()) {
                return new StringBuffer().append("update(").append(asUpdate()).append(")").ToString();
            } else if(isUpdateFromConfig()) {
                return new StringBuffer().append("updateFromConfig(").append(asUpdateFromConfig()).append(")").ToString();
            } else {
                throw SchemaException.err();
            }
        }       
        
        
        /// <summary>
        /// Two commands match when their variants agree and their payloads are equal by Equals. So
        /// createSelect(2) equals another createSelect(2), but never a showConditions command,
        /// because the variants differ.
        /// </summary>
        public virtual bool eq(CondSelCompCmd obj) {
            if (obj == null) {
                return false;
            } else if (this==obj) {
                return true; 
            } else {
                return this.variant==obj.variant && (this.value==null?obj.value==null:obj.value!=null && this.value.Equals(obj.value));
            }
        }
    
        
        public override bool Equals(object obj) {
            return (obj is CondSelCompCmd) && (eq((CondSelCompCmd)obj));
        }
        
        /// <summary>
        /// Seeds h from the variant as variant * (variant - 79) + 1601. This gives 1601 for select,
        /// 1523 for showConditions, 1447 for setClipboard, 1373 for update and 1301 for
        /// updateFromConfig. It then XORs in the payload hash, using StringImpl.hashCode for
        /// strings and ObjectImpl.hashCode otherwise. A result of 0 is replaced by TYPE_HASH, so
        /// the cached field never holds 0 after the first call.
        /// </summary>
        public override int GetHashCode() {
            if (hash==0) {
                int h = variant * (variant - 79) + 1601;
                if (value != null) {
                    int err = h;
                    Object var=value;
                    if (var is String) {
                        var s = (String)var;
                        h = err ^ (StringImpl.hashCode(s));
                    } else {
                        h = err ^ (ObjectImpl.hashCode(var));
                    } 
                } else {
                    h ^= TYPE_HASH;
                }
                hash = (h!=0?h:TYPE_HASH);
            }
            return hash;
        }
        
        
    
        
        
        
        

        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        
        
    
        /// <summary>
        /// Adapters between the two handler shapes. Neither wrapper keeps any state of its own;
        /// each only forwards calls to the object it holds.
        /// </summary>
        public class MMConv {


            /// <summary>
            /// Cast from MM to MMIntf
            /// 
            /// Instance type is of MM
            /// Destination type is of MMIntf
            /// 
            /// Condition for casting:
            /// The conversion will succeeded only
            /// if all inner calls will succeeded
            /// </summary>

            
            public static MMIntf asIntf(
                MM mm) {
                
                return new MyMMIntf(mm);
                
            }
            
            
            /// <summary>
            /// 
            /// Instance type is of MMIntf
            /// Destination type is of MM
            /// 
            /// Condition for casting:
            /// The inner invokes will always succeed
            /// </summary>
            public static MM asSimple(
                MMIntf mm) {
                
                
                return new MyMM(mm);
                
            }
            
            
            public MMConv() {
            }
            
            
            public virtual  object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
            
            
            /// <summary>
            /// Wraps an MMIntf so it can act as an MM. invoke reads the variant and calls the
            /// matching MMIntf method with the unpacked payload.
            /// </summary>
            private class MyMM: MM{
            
            
                private readonly MMIntf mm;
                public MyMM(MMIntf mm) {
                    this.mm=mm;
                }
                public virtual  void invoke(CondSelCompCmd cmd) {
                    if (cmd.isSelect()) {
                        mm.select(cmd.asSelect());
                    } else if (cmd.isShowConditions()) {
                        mm.showConditions(cmd.asShowConditions());
                    } else if (cmd.isSetClipboard()) {
                        // For the three command-object variants, the inner command is opened and
                        // only its field is passed on. The MMIntf side therefore never sees
                        // SetClipboardCmd, UpdateCondSelCmd or UpdateFromConfigCmd.
                        SetClipboardCmd cmd2 = cmd.asSetClipboard();
                        mm.setClipboard(cmd2.getClipboard());
                    } else if (cmd.isUpdate()) {
                        UpdateCondSelCmd cmd2 = cmd.asUpdate();
                        mm.update(cmd2.getLogic());
                    } else if (cmd.isUpdateFromConfig()) {
                        UpdateFromConfigCmd cmd2 = cmd.asUpdateFromConfig();
                        mm.updateFromConfig(cmd2.getConfig());
                    } else {
                        throw Err.err();
                    }
                }
                    
                public virtual  object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                
                
                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
    
            }
            
            /// <summary>
            /// Wraps an MM so it can act as an MMIntf: each method builds the matching command from
            /// its arguments and passes it to invoke. Wrapping an MM with asIntf and then asSimple
            /// gives an MM whose invoke unpacks each command and builds a new one of the same
            /// variant before reaching the original.
            /// </summary>
            private class MyMMIntf: MMIntf{
            
            
                private readonly MM mm;
                public MyMMIntf(MM mm) {
                    this.mm=mm;
                }
                
                
                
                public virtual  void select(int value) {
                    mm.invoke(createSelect(value));
                }
                public virtual  void showConditions(bool value) {
                    mm.invoke(createShowConditions(value));
                }
                public virtual  void setClipboard(genrap.reportschema.CondSelModifierInfo clipboard) {
                    mm.invoke(createSetClipboard(SetClipboardCmd.create(clipboard)));
                }
                public virtual  void update(LogicDoc logic) {
                    mm.invoke(CondSelCompCmd.createUpdate(UpdateCondSelCmd.create(logic)));
                }
                public virtual  void updateFromConfig(FullConfig config) {
                    mm.invoke(CondSelCompCmd.createUpdateFromConfig(UpdateFromConfigCmd.create(config)));
                }
                
                public virtual  object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                
                
                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
            
        }
        
        /// <summary>
        /// Single-entry handler that receives every command as one CondSelCompCmd value.
        /// </summary>
        public interface MM {
            
            void invoke(CondSelCompCmd cmd);
            
        }
        
        /// <summary>
        /// Handler with one method per variant. Its parameters are the unpacked payloads, not the
        /// command objects.
        /// </summary>
        public interface MMIntf {
            
            void select(int value);
            void showConditions(bool value);
            void setClipboard(genrap.reportschema.CondSelModifierInfo clipboard);
            void update(LogicDoc logic);
            void updateFromConfig(FullConfig config);
            
        }

        
        
        
        
    }
    
    

}
