/*
 * Models one command sent out of the prompting dialog as an immutable tagged value with four
 * variants. fetchData, setResult and inputCmd carry a non-null payload, while close carries none
 * and is one shared instance. The variant number 0 to 3 selects the case, and each as-method
 * checks it before casting the stored object. MMConv converts between two handler shapes: MM takes
 * the whole command, and MMIntf has one method per variant. This lets a command be routed either
 * way. Equality compares variant and payload, and the hash is computed once and then cached.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.query;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.prompting.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PromptingDialogExtCmd : ImmObject {
        
        /// <summary>
        /// XORed into the hash of the payload-free close variant, and also cached in place of a
        /// computed hash of 0.
        /// </summary>
        private const int TYPE_HASH = 1573633471;
        
        /// <summary>
        /// createClose always returns this instance, built with variant 3 and a null payload.
        /// </summary>
        private static readonly PromptingDialogExtCmd CONST_CLOSE = new PromptingDialogExtCmd(3);
        
        private readonly int variant;
        
        /// <summary>
        /// Payload of the three carrying variants, stored as object and cast back by the matching
        /// as-method; it is null only for variant 3.
        /// </summary>
        private readonly object value;
        
        /// <summary>
        /// Cached hash in which 0 means not yet computed; GetHashCode fills it on first use, which
        /// is why the field is not readonly.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Single-method handler that receives a whole command; MMConv.asSimple builds one that
        /// dispatches to an MMIntf, and asIntf exposes one as per-variant calls.
        /// </summary>
        [JavaInterface]
        [JavaFlags(1545)]
        public interface MM {
            
            /// <param name="cmd">
            /// Legal values: None
            /// <br />
            /// PLSE:comment(wrap):value range.
            /// <br />
            /// </param>
            void invoke(PromptingDialogExtCmd cmd);
        }
        
        /// <summary>
        /// Per-variant handler: each method stands for one command case, and inputCmd receives the
        /// key and command that the inputCmd variant packs into one PromptingInputIdCmd.
        /// </summary>
        [JavaInterface]
        [JavaFlags(1545)]
        public interface MMIntf {
            
            void fetchData(FetchDataCmd value);
            
            void setResult(RSQueryArgs value);
            
            /// <param name="inputKey">
            /// Legal values: Valid namespaced input key (with colon, e.g. "genrap:Prompting").
            /// <br />
            /// PLSE:comment(wrap):value range.
            /// <br />
            /// </param>
            void inputCmd(string inputKey, PromptingInputCmd cmd);
            
            void close();
        }
        
        [JavaFlags(41)]
        public class MMConv {
            
            /// <summary>
            /// Turns each typed call into the matching command object and passes it to the wrapped
            /// MM's invoke.
            /// </summary>
            [JavaFlags(42)]
            [JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptingDialogExtCmd+MMIntf;")]
            private class MyMMIntf : MMIntf {
                
                private readonly MM mm;
                
                public MyMMIntf(MM mm) {
                    this.mm = mm;
                }
                
                public virtual void fetchData(FetchDataCmd value) {
                    this.mm.invoke(createFetchData(value));
                }
                
                public virtual void setResult(RSQueryArgs value) {
                    this.mm.invoke(createSetResult(value));
                }
                
                /// <summary>
                /// Packs key and command into a PromptingInputIdCmd the same way mkInputCmd does,
                /// so the MM sees a single inputCmd command.
                /// </summary>
                public virtual void inputCmd(string inputKey, PromptingInputCmd cmd) {
                    this.mm.invoke(createInputCmd(PromptingInputIdCmd.create(inputKey, cmd)));
                }
                
                public virtual void close() {
                    this.mm.invoke(createClose());
                }
                
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
            
            /// <summary>
            /// Works in the other direction: it inspects a command and calls the MMIntf method for
            /// its variant, passing the unpacked payload.
            /// </summary>
            [JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptingDialogExtCmd+MM;")]
            [JavaFlags(42)]
            private class MyMM : MM {
                
                private readonly MMIntf mm;
                
                public MyMM(MMIntf mm) {
                    this.mm = mm;
                }
                
                /// <param name="cmd">
                /// Legal values: None
                /// <br />
                /// PLSE:comment(wrap):value range.
                /// <br />
                /// </param>
                public virtual void invoke(PromptingDialogExtCmd cmd) {
                    // Tests the variants in the order 0 to 3; for inputCmd the packed
                    // PromptingInputIdCmd is split back into its key and command before the call.
                    if (cmd.isFetchData()) {
                        mm.fetchData(cmd.asFetchData());
                    } else {
                        if (cmd.isSetResult()) {
                            mm.setResult(cmd.asSetResult());
                        } else {
                            if (cmd.isInputCmd()) {
                                PromptingInputIdCmd args = cmd.asInputCmd();
                                mm.inputCmd(args.getInputKey(), args.getCmd());
                            } else {
                                if (cmd.isClose()) {
                                    mm.close();
                                } else {
                                    // Reached only for a variant outside 0 to 3, which no factory
                                    // in this class creates.
                                    throw Err.err();
                                }
                            }
                        }
                    }
                }
                
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }

            /// <summary>
            /// Each call allocates a new adapter around the given MM; nothing is cached or shared
            /// between calls.
            /// </summary>
            public static MMIntf asIntf(MM mm) {
                return new MyMMIntf(mm);
            }
            
            public static MM asSimple(MMIntf mm) {
                return new MyMM(mm);
            }

            public MMConv() {
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
        
        private PromptingDialogExtCmd(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        private PromptingDialogExtCmd(int variant, object value) {
            this.hash = 0;
            // Rejects a null payload, so createFetchData(null), createSetResult(null) and
            // createInputCmd(null) fail here instead of producing a command whose as-method would
            // return null.
            SchemaException.ensure(!(value == null));
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// The variant numbers are fixed by these factories: 0 fetchData, 1 setResult, 2 inputCmd,
        /// 3 close. The is-methods, ToString, MMConv dispatch and the hash all depend on this
        /// mapping.
        /// </summary>
        public static PromptingDialogExtCmd createFetchData(FetchDataCmd value) {
            return new PromptingDialogExtCmd(0, value);
        }

        public static PromptingDialogExtCmd createSetResult(RSQueryArgs value) {
            return new PromptingDialogExtCmd(1, value);
        }

        public static PromptingDialogExtCmd createInputCmd(PromptingInputIdCmd value) {
            return new PromptingDialogExtCmd(2, value);
        }

        public static PromptingDialogExtCmd createClose() {
            return CONST_CLOSE;
        }

        /// <summary>
        /// Builds the PromptingInputIdCmd payload from a key and command and wraps it as variant 2.
        /// </summary>
        public static PromptingDialogExtCmd mkInputCmd(string inputKey, PromptingInputCmd cmd) {
            return createInputCmd(PromptingInputIdCmd.create(inputKey, cmd));
        }

        /// <summary>
        /// Returns &lt;code&gt;true&lt;/code&gt; if this Cmd with a value represents a case fetchData. 
        /// <br /> </summary>
        public virtual bool isFetchData() {
            return variant == 0;
        }

        /// <summary>
        /// Precondition: isFetchData.
        /// <br />
        /// Invariant: value from genrap/ui/appLogic/mgrs/prompting/types/FetchDataCmd; Not null.
        /// <br /> </summary>
        public virtual FetchDataCmd asFetchData() {
            // On any other variant the ensure fails instead of the cast; asSetResult and
            // asInputCmd follow the same check-then-cast pattern.
            SchemaException.ensure(this.isFetchData());
            return ((FetchDataCmd) (value));
        }

        /// <summary>
        /// Returns &lt;code&gt;true&lt;/code&gt; if this Cmd with a value represents a case setResult. 
        /// <br /> </summary>
        public virtual bool isSetResult() {
            return variant == 1;
        }

        /// <summary>
        /// Precondition: isSetResult.
        /// <br />
        /// Invariant: value from genrap/odl/intf/types/query/RSQueryArgs; Not null.
        /// <br />
        /// Extra: When the dataset configuration or filtering query or other variables are changed. Contains the RSQueryArgs.
        /// <br /> </summary>
        public virtual RSQueryArgs asSetResult() {
            SchemaException.ensure(this.isSetResult());
            return ((RSQueryArgs) (value));
        }

        public virtual bool isInputCmd() {
            return variant == 2;
        }

        public virtual PromptingInputIdCmd asInputCmd() {
            SchemaException.ensure(this.isInputCmd());
            return ((PromptingInputIdCmd) (value));
        }

        /// <summary>
        /// Returns &lt;code&gt;true&lt;/code&gt; if this Cmd does not have a value represent a case close. 
        /// <br /> </summary>
        public virtual bool isClose() {
            return variant == 3;
        }

        /// <summary>
        /// Exhaustive pattern-match over all variants.
        /// <br />
        /// Invokes a branch depending on the type of this object.
        /// <br />
        /// If there is no branch for this variant, does nothing.
        /// <br /> </summary>
        public virtual void match() {
            if (isFetchData()) {
                return;
            }
            if (isSetResult()) {
                return;
            }
            if (isInputCmd()) {
                return;
            }
            if (isClose()) {
                return;
            }
            throw Err.errM(this);
        }

        public virtual void matchUnpack() {
            if (isFetchData()) {
                FetchDataCmd fetchData = this.asFetchData();
                return;
            }
            if (isSetResult()) {
                RSQueryArgs setResult = this.asSetResult();
                return;
            }
            if (isInputCmd()) {
                PromptingInputIdCmd inputCmd = this.asInputCmd();
                return;
            }
            if (isClose()) {
                return;
            }
            throw Err.errM(this);
        }
        
        /// <summary>
        /// Renders the case name with its payload's own string form in parentheses, for example
        /// setResult(...), or just close for the payload-free case.
        /// </summary>
        public override string ToString() {
            if (isFetchData()) {
                return new StringBuffer().append("fetchData(").append(asFetchData()).append(")").ToString();
            }
            if (isSetResult()) {
                return new StringBuffer().append("setResult(").append(asSetResult()).append(")").ToString();
            }
            if (isInputCmd()) {
                return new StringBuffer().append("inputCmd(").append(asInputCmd()).append(")").ToString();
            }
            if (isClose()) {
                return "close";
            }
            throw SchemaException.err();
        }

        public virtual bool eq(PromptingDialogExtCmd obj) {
            if (obj == null) {
                return false;
            }
            // Same-reference shortcut. Otherwise the variants must match and the payloads must
            // both be null or compare equal through the payload's Equals.
            if (this == obj) {
                return true;
            }
            return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
        }
        
        public override bool Equals(object obj) {
            return obj is PromptingDialogExtCmd && eq(((PromptingDialogExtCmd) obj));
        }
        
        public override int GetHashCode() {
            int hash = this.hash;
            if (hash == 0) {
                // The variant term is 1601 for 0, 1523 for 1, 2*(-77)+1601 = 1447 for 2 and
                // 3*(-76)+1601 = 1373 for 3. Payload variants then XOR in the payload hash, taken
                // through StringImpl.hashCode for strings. Close XORs in TYPE_HASH instead.
                hash = variant * (variant - 79) + 1601;
                if (value != null) {
                    hash ^= (!(value is string)) ? ObjectImpl.hashCode(value) : StringImpl.hashCode(((string) (value)));
                } else {
                    hash ^= TYPE_HASH;
                }
                // A result of 0 would look uncomputed and be recalculated on every call, so it is
                // replaced by TYPE_HASH before caching.
                this.hash = hash == 0 ? TYPE_HASH : hash;
            }
            return this.hash;
        }
        
        /// <summary>
        /// ObjectImpl.clone runs before the shallow copy, so an exception from it stops the copy;
        /// the copy keeps whatever cached hash the original held.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
