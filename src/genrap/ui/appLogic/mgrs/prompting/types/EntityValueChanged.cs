/*
 * Models prompt entry events as a tagged value with seven cases, and connects that value to
 * handlers of four shapes. Factories build events, and the isX/asX pairs read them back. match,
 * matchUnpack, ToString and the dispatchers all branch over the same variant codes 0 to 6.
 * MMConvST and NianioConvFunc convert between a handler that takes a whole event and one with a
 * method per case: the first for handlers with no state, the second for handlers that take an
 * EntityInput and a deliverer and return the next EntityInput. InvokerST keeps the current
 * EntityInput and one accumulator, and each event sent through either of its two interfaces
 * replaces that state with the handler's result.
 */
namespace genrap.ui.appLogic.mgrs.prompting.types {
    using System;
    using System.ComponentModel;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    
    /// <summary>
    /// Tagged union of prompt entry events. The variant code selects the case (0 inputValue, 1
    /// comboboxValue, 2 toggleInputKindTo, 3 toggleInputKind, 4 setData, 5 revalidate, 6
    /// requestFocus) and value holds the payload, or null for the payload-free cases.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EntityValueChanged : global::schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Mixed into GetHashCode for payload-free variants, and used whenever a computed hash
        /// comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 663113638;
        
        /// <summary>
        /// Lazily cached hash code. Zero means "not computed yet", so GetHashCode never stores zero
        /// as a real result.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// The payload-free variants are shared singletons, so their factories hand back the same
        /// instance on every call.
        /// </summary>
        private static readonly global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged CONST_TOGGLEINPUTKIND = new global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged(0x3);
        
        /// <summary>
        /// Like CONST_TOGGLEINPUTKIND, this is a single instance with a null payload. Because the
        /// same object is returned each time, eq matches it through the reference check, and its
        /// cached hash is computed once for all callers.
        /// </summary>
        private static readonly global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged CONST_REVALIDATE = new global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged(0x5);
        
        /// <summary>
        /// This is the shared requestFocus event, variant 6. Its hash starts from 6*(6-79)+1601 =
        /// 1163 and is then XORed with TYPE_HASH, since value is null.
        /// </summary>
        private static readonly global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged CONST_REQUESTFOCUS = new global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged(0x6);
        
        /// <summary>
        /// Case selector, from 0 to 6 for instances made by the factories. Only the private
        /// constructors set it, and every isX test compares against it.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// Payload stored as a plain object: a string, a boxed java.lang.Integer, an
        /// EntityValueInputKind or an EVDataFetchResult, depending on variant. It is null only for
        /// variants 3, 5 and 6. Each asX accessor casts it back to the type its factory stored.
        /// </summary>
        private readonly object value;
        
        /// <summary>
        /// Used only for payload-free variants, so value stays null here.
        /// </summary>
        private EntityValueChanged(int variant) {
            // hash starts at zero, so the first GetHashCode call computes and caches it.
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        /// <summary>
        /// Every payload-carrying variant rejects a null payload. A null string, kind or fetch
        /// result fails here instead of surfacing later in asX or GetHashCode.
        /// </summary>
        private EntityValueChanged(int variant, object value) {
            this.hash = 0;
            // The check runs before any field is set, so when it fails the constructor ends by
            // exception and no event with a null payload reaches a caller.
            global::schema.runtime.err.SchemaException.ensure(!(value == null));
            this.variant = variant;
            this.value = value;
        }
        
        /// <summary>
        /// A null string fails the constructor check, but an empty string is accepted.
        /// </summary>
        public static global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged createInputValue(string value) {
            // Each call builds a new instance, unlike the payload-free factories. Two inputValue
            // events with equal strings are still equal through eq, because string Equals compares
            // contents.
            return new global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged(0x0, value);
        }
        
        /// <summary>
        /// The int is boxed so that value stays a single object field. asComboboxValue unboxes it
        /// again.
        /// </summary>
        public static global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged createComboboxValue(int value) {
            return new global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged(0x1, new java.lang.Integer(value));
        }
        
        /// <summary>
        /// The target input kind travels as the payload. A null kind fails the constructor check,
        /// and asToggleInputKindTo later returns this same object.
        /// </summary>
        public static global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged createToggleInputKindTo(global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueInputKind value) {
            return new global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged(0x2, value);
        }
        
        /// <summary>
        /// Toggles without naming a target mode, unlike createToggleInputKindTo.
        /// </summary>
        public static global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged createToggleInputKind() {
            // Returns the static instance, so this factory never allocates and every
            // toggleInputKind event is the same object.
            return global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.CONST_TOGGLEINPUTKIND;
        }
        
        /// <summary>
        /// Takes a ready-made fetch result. mkSetData and the per-case setData adapters build one
        /// from data and hasMore before calling here.
        /// </summary>
        public static global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged createSetData(global::genrap.ui.appLogic.mgrs.prompting.types.EVDataFetchResult value) {
            return new global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged(0x4, value);
        }
        
        /// <summary>
        /// Returns the shared instance, so repeated revalidate events compare equal by reference.
        /// </summary>
        public static global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged createRevalidate() {
            return global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.CONST_REVALIDATE;
        }

        /// <summary>
        /// Follows the same shared-instance pattern as createRevalidate.
        /// </summary>
        public static global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged createRequestFocus() {
            return global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.CONST_REQUESTFOCUS;
        }
        
        /// <summary>
        /// Shorthand that wraps the loaded choices and the "more available" flag in an
        /// EVDataFetchResult. EVDataFetchResult.create rejects null data.
        /// </summary>
        public static global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged mkSetData(global::genrap.ui.appLogic.mgrs.prompting.types.PromptingEntityValues data, bool hasMore) {
            // Built in two steps: EVDataFetchResult.create packs data and hasMore, then
            // createSetData wraps that result as variant 4.
            return global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.createSetData(global::genrap.ui.appLogic.mgrs.prompting.types.EVDataFetchResult.create(data, hasMore));
        }
        
        public virtual bool isInputValue() {
            // Written as an if/else, but it gives the same result as the one-line tests below:
            // true only for variant 0.
            if ((this.variant != 0x0)) {
                return false;
            }
            else {
                return true;
            }
        }
        
        /// <summary>
        /// Each asX accessor checks its own variant first, so calling it on the wrong case throws
        /// instead of returning a miscast payload.
        /// </summary>
        public virtual string asInputValue() {
            global::schema.runtime.err.SchemaException.ensure(this.isInputValue());
            // The runtime helper turns the object payload back into a string. For variant 0, only
            // createInputValue stores the payload, and it stores a string.
            return com.ms.vjsharp.lang.VerifierFix.genCastToString(this.value);
        }
        
        public virtual bool isComboboxValue() {
            // Variant 1 is produced only by createComboboxValue, so for these instances the
            // payload is a boxed Integer.
            return (this.variant == 0x1);
        }
        
        public virtual int asComboboxValue() {
            global::schema.runtime.err.SchemaException.ensure(this.isComboboxValue());
            // Unboxes the java.lang.Integer stored by createComboboxValue. For example,
            // createComboboxValue(3).asComboboxValue() gives 3.
            return ((java.lang.Integer)(this.value)).intValue();
        }
        
        public virtual bool isToggleInputKindTo() {
            return (this.variant == 0x2);
        }
        
        public virtual global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueInputKind asToggleInputKindTo() {
            global::schema.runtime.err.SchemaException.ensure(this.isToggleInputKindTo());
            // Returns the stored kind reference itself, so the caller gets the same
            // EntityValueInputKind object that the factory received.
            return ((global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueInputKind)(this.value));
        }
        
        /// <summary>
        /// Variant 3 has no asX accessor because it carries no payload.
        /// </summary>
        public virtual bool isToggleInputKind() {
            return (this.variant == 0x3);
        }
        
        public virtual bool isSetData() {
            return (this.variant == 0x4);
        }
        
        public virtual global::genrap.ui.appLogic.mgrs.prompting.types.EVDataFetchResult asSetData() {
            global::schema.runtime.err.SchemaException.ensure(this.isSetData());
            // Hands back the whole EVDataFetchResult. The dispatchers split it with getData and
            // getHasMore.
            return ((global::genrap.ui.appLogic.mgrs.prompting.types.EVDataFetchResult)(this.value));
        }
        
        /// <summary>
        /// Like isToggleInputKind and isRequestFocus, this tests a payload-free variant, so no
        /// accessor goes with it.
        /// </summary>
        public virtual bool isRevalidate() {
            return (this.variant == 0x5);
        }
        
        public virtual bool isRequestFocus() {
            return (this.variant == 0x6);
        }
        
        /// <summary>
        /// Exhaustiveness check: it does nothing for every known variant and throws for any other
        /// variant code. Add any new variant here, in matchUnpack and in both dispatchers.
        /// </summary>
        public virtual void match() {
            if (this.isInputValue()) {
            }
            else {
                // Reached only when the variant is not 0. The other six cases are listed as
                // negated tests, so any code outside 0 to 6 falls through to the throw.
                if ((!this.isComboboxValue() 
                            && !this.isToggleInputKindTo() 
                            && !this.isToggleInputKind() 
                            && !this.isSetData() 
                            && !this.isRevalidate() 
                            && !this.isRequestFocus())) {
                    // The event itself is passed to errM when the failure is raised.
                    throw global::ocean.common.Err.errM(this);
                }
            }
        }
        
        /// <summary>
        /// Like match, but it also runs each payload accessor, so a payload of the wrong runtime
        /// type fails here through its cast.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isInputValue()) {
                // The return value is discarded: the call is made only for its variant check and
                // cast.
                this.asInputValue();
            }
            else {
                if (this.isComboboxValue()) {
                    this.asComboboxValue();
                }
                else {
                    if (this.isToggleInputKindTo()) {
                        this.asToggleInputKindTo();
                    }
                    else {
                        // When the event is toggleInputKind, this negated test is false and
                        // nothing more runs, since there is no payload to unpack.
                        if (!this.isToggleInputKind()) {
                            if (this.isSetData()) {
                                this.asSetData();
                            }
                            else {
                                // revalidate and requestFocus carry no payload either, so only an
                                // unknown code reaches the throw.
                                if ((!this.isRevalidate() && !this.isRequestFocus())) {
                                    throw global::ocean.common.Err.errM(this);
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Renders as case name plus payload, for example "comboboxValue(3)". Payload-free cases
        /// render as the bare name.
        /// </summary>
        public override string ToString() {
            if (this.isInputValue()) {
                // Each branch reads its payload through the matching asX accessor, so the variant
                // check runs again before printing. An empty input string renders as inputValue().
                return new java.lang.StringBuffer().append("inputValue(").append(this.asInputValue()).append(")").ToString();
            }
            if (this.isComboboxValue()) {
                // The int overload of append prints the number, so createComboboxValue(-1) renders
                // as comboboxValue(-1).
                return new java.lang.StringBuffer().append("comboboxValue(").append(this.asComboboxValue()).append(")").ToString();
            }
            if (this.isToggleInputKindTo()) {
                // The kind is appended as an object, so its text comes from the kind's own string
                // form.
                return new java.lang.StringBuffer().append("toggleInputKindTo(").append(this.asToggleInputKindTo()).append(")").ToString();
            }
            if (this.isToggleInputKind()) {
                return "toggleInputKind";
            }
            if (this.isSetData()) {
                // Likewise, the fetch result's own string form fills the parentheses.
                return new java.lang.StringBuffer().append("setData(").append(this.asSetData()).append(")").ToString();
            }
            if (this.isRevalidate()) {
                return "revalidate";
            }
            if (this.isRequestFocus()) {
                return "requestFocus";
            }
            // Unreachable for instances built by the factories, because every variant code returns
            // above.
            throw global::schema.runtime.err.SchemaException.err();
        }
        
        /// <summary>
        /// Two events are equal when their variant codes match and their payloads are both null or
        /// equal by Equals.
        /// </summary>
        public virtual bool eq(global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged obj) {
            // A null argument gives false before any field is read.
            if ((obj == null)) {
                return false;
            }
            // The same reference, including the shared singletons, counts as equal without
            // comparing fields.
            if (object.ReferenceEquals(this, obj)) {
                return true;
            }
            // The payload test short-circuits, so this.value.Equals is reached only when
            // this.value is non-null. If this.value is null, the result is false unless obj.value
            // is also null. If it is non-null, Equals must succeed and obj.value must be non-null.
            // Example: two inputValue events holding "a" pass, while inputValue("a") and
            // comboboxValue(1) fail on the variant test first.
            if (((this.variant != obj.variant) 
                        || (((this.value == null) 
                                    || (!(this.value.Equals(obj.value)) || (obj.value == null))) 
                                && ((this.value != null) 
                                    || (!(obj.value == null)))))) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Delegates to eq, so it holds only between EntityValueChanged instances. Any other type,
        /// or null, gives false.
        /// </summary>
        public override bool Equals(object obj) {
            // The type test comes first, so the cast passed to eq never fails.
            if ((!(obj is global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged) 
                        || (!(this.eq(((global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged)(obj)))) || (obj == null)))) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Hashes the variant code with a quadratic spread, then XORs in the payload hash, or
        /// TYPE_HASH when there is no payload. Example: variant 3 gives 3*(3-79)+1601 = 1373.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                // 0x4f is 79 and 0x641 is 1601. For variants 0 to 6 this gives 1601, 1523, 1447,
                // 1373, 1301, 1231 and 1163, so each starting value differs.
                int curHash = ((this.variant * (this.variant - 0x4f)) + 0x641);
                // Only the payload-free variants 3, 5 and 6 take the else branch. The others XOR
                // in their payload's hash.
                if ((this.value != null)) {
                    object obj = this.value;
                    // String payloads use the Java string hash, so the result is consistent with
                    // the java.lang semantics used elsewhere in this runtime.
                    curHash = (curHash 
                                ^ (((obj is string)
                                    ? StringImpl.hashCode(((string)(obj)))
                                    : ObjectImpl.hashCode(obj))));
                }
                else {
                    // Example: requestFocus gives 1163 XOR TYPE_HASH. That value is cached in the
                    // shared instance, so every later requestFocus event reuses it.
                    curHash = (curHash ^ TYPE_HASH);
                }
                // Zero is replaced by TYPE_HASH so the cache check above never recomputes the hash
                // forever.
                this.hash = ((curHash != 0x0) ? curHash : TYPE_HASH);
            }
            return this.hash;
        }
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // Runs the runtime's clone check before the shallow copy. The check can throw
            // CloneNotSupportedException, as the attribute declares.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Converts between the single-method handler MMST, which takes a whole event, and the
        /// per-case handler MMIntfST, which has one method per variant.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class MMConvST {
            /// <summary>
            /// Wraps a whole-event handler so that each per-case call builds the matching event and
            /// forwards it. No state or result is involved.
            /// </summary>
            public static global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.MMIntfST asIntf(global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.MMST mm) {
                return new global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.MMConvST.MyMMIntf(mm);
            }
            
            /// <summary>
            /// The reverse wrap: whole events are unpacked into per-case calls. Converting back and
            /// forth nests wrappers rather than returning the original handler.
            /// </summary>
            public static global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.MMST asSimple(global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.MMIntfST mm) {
                return new global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.MMConvST.MyMM(mm);
            }
            
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [JavaFlags(4227073)]
            public override string ToString() {
                // Uses the runtime's default object text, not an event rendering.
                return ObjectImpl.jloToString(this);
            }
            
            [JavaFlags(42)]
            [JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/EntityValueChanged+MMST;")]
            private class MyMM : global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.MMST {
                /// <summary>
                /// Per-case target that invoke unpacks into, set once in the constructor.
                /// </summary>
                private readonly global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.MMIntfST mm;
                
                public MyMM(global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.MMIntfST mm) {
                    this.mm = mm;
                }
                
                /// <summary>
                /// Unpacks the event and calls the matching per-case method. setData is split back
                /// into its data and hasMore arguments.
                /// </summary>
                public virtual void invoke(global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged cmd) {
                    // Tests run in variant-code order from 0 to 6, each paired with its own
                    // accessor, so that accessor's check always passes on this path.
                    if (cmd.isInputValue()) {
                        this.mm.inputValue(cmd.asInputValue());
                    }
                    else {
                        if (cmd.isComboboxValue()) {
                            this.mm.comboboxValue(cmd.asComboboxValue());
                        }
                        else {
                            if (cmd.isToggleInputKindTo()) {
                                this.mm.toggleInputKindTo(cmd.asToggleInputKindTo());
                            }
                            else {
                                if (cmd.isToggleInputKind()) {
                                    this.mm.toggleInputKind();
                                }
                                else {
                                    if (cmd.isSetData()) {
                                        global::genrap.ui.appLogic.mgrs.prompting.types.EVDataFetchResult cmdAsSetData = cmd.asSetData();
                                        // getData and getHasMore restore the two arguments that
                                        // were packed when the event was built by mkSetData or a
                                        // per-case setData.
                                        this.mm.setData(cmdAsSetData.getData(), cmdAsSetData.getHasMore());
                                    }
                                    else {
                                        if (cmd.isRevalidate()) {
                                            this.mm.revalidate();
                                        }
                                        else {
                                            if (!cmd.isRequestFocus()) {
                                                // Unreachable for instances built by the factories.
                                                throw global::ocean.common.Err.err();
                                            }
                                            else {
                                                this.mm.requestFocus();
                                            }
                                        }
                                    }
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
            
            [JavaFlags(42)]
            [JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/EntityValueChanged+MMIntfST;")]
            private class MyMMIntf : global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.MMIntfST {
                /// <summary>
                /// Whole-event handler that every per-case method below feeds.
                /// </summary>
                private readonly global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.MMST mm;
                
                public MyMMIntf(global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.MMST mm) {
                    this.mm = mm;
                }
                
                public virtual void inputValue(string value) {
                    // Each per-case method builds one event with the factory for its case and
                    // hands it to invoke. The factory payload checks apply, so a null string fails
                    // here before the handler runs.
                    this.mm.invoke(global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.createInputValue(value));
                }
                
                public virtual void comboboxValue(int value) {
                    this.mm.invoke(global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.createComboboxValue(value));
                }
                
                public virtual void toggleInputKindTo(global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueInputKind value) {
                    this.mm.invoke(global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.createToggleInputKindTo(value));
                }
                
                public virtual void toggleInputKind() {
                    // Payload-free cases forward the shared singleton rather than a new event.
                    this.mm.invoke(global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.createToggleInputKind());
                }
                
                public virtual void setData(global::genrap.ui.appLogic.mgrs.prompting.types.PromptingEntityValues data, bool hasMore) {
                    // The two arguments are packed into an EVDataFetchResult before the event is
                    // built.
                    this.mm.invoke(global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.createSetData(global::genrap.ui.appLogic.mgrs.prompting.types.EVDataFetchResult.create(data, hasMore)));
                }
                
                public virtual void revalidate() {
                    this.mm.invoke(global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.createRevalidate());
                }
                
                public virtual void requestFocus() {
                    this.mm.invoke(global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.createRequestFocus());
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
        }

        /// <summary>
        /// Provides the same pair of conversions as MMConvST, but for functions that take the
        /// current EntityInput and a deliverer and return the next EntityInput.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class NianioConvFunc {
            /// <summary>
            /// The returned per-case function builds one event per call and passes state and
            /// deliverer unchanged to the wrapped function.
            /// </summary>
            public static global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.NianioMMFunc asNianioMMFunc(global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.NianioFunc mm) {
                return new global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.NianioConvFunc.MyNianioMMFunc(mm);
            }
            
            /// <summary>
            /// The returned whole-event function unpacks each event and calls the matching per-case
            /// method of the wrapped function.
            /// </summary>
            public static global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.NianioFunc asNianioFunc(global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.NianioMMFunc mm) {
                return new global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.NianioConvFunc.MyNianioFunc(mm);
            }
            
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
            
            [JavaFlags(42)]
            [JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/EntityValueChanged+NianioMMFunc;")]
            private class MyNianioMMFunc : global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.NianioMMFunc {
                /// <summary>
                /// Whole-event function. Each method below returns its result as is.
                /// </summary>
                private readonly global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.NianioFunc mm;
                
                public MyNianioMMFunc(global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.NianioFunc mm) {
                    this.mm = mm;
                }
                
                public virtual global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput inputValue(global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput state, string value, global::genrap.ui.appLogic.mgrs.prompting.types.EntityInputExtCmds.AccIntfFunc deliverer) {
                    // state and deliverer pass through untouched; only the per-case value is
                    // wrapped into an event.
                    return this.mm.invoke(state, global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.createInputValue(value), deliverer);
                }
                
                public virtual global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput comboboxValue(global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput state, int value, global::genrap.ui.appLogic.mgrs.prompting.types.EntityInputExtCmds.AccIntfFunc deliverer) {
                    return this.mm.invoke(state, global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.createComboboxValue(value), deliverer);
                }
                
                public virtual global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput toggleInputKindTo(global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput state, global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueInputKind value, global::genrap.ui.appLogic.mgrs.prompting.types.EntityInputExtCmds.AccIntfFunc deliverer) {
                    return this.mm.invoke(state, global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.createToggleInputKindTo(value), deliverer);
                }
                
                public virtual global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput toggleInputKind(global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput state, global::genrap.ui.appLogic.mgrs.prompting.types.EntityInputExtCmds.AccIntfFunc deliverer) {
                    return this.mm.invoke(state, global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.createToggleInputKind(), deliverer);
                }
                
                public virtual global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput setData(global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput state, global::genrap.ui.appLogic.mgrs.prompting.types.PromptingEntityValues data, bool hasMore, global::genrap.ui.appLogic.mgrs.prompting.types.EntityInputExtCmds.AccIntfFunc deliverer) {
                    // The setData arguments are repacked into a fetch result before the event is
                    // built, so null data fails in EVDataFetchResult.create.
                    return this.mm.invoke(state, global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.createSetData(global::genrap.ui.appLogic.mgrs.prompting.types.EVDataFetchResult.create(data, hasMore)), deliverer);
                }
                
                public virtual global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput revalidate(global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput state, global::genrap.ui.appLogic.mgrs.prompting.types.EntityInputExtCmds.AccIntfFunc deliverer) {
                    return this.mm.invoke(state, global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.createRevalidate(), deliverer);
                }
                
                public virtual global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput requestFocus(global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput state, global::genrap.ui.appLogic.mgrs.prompting.types.EntityInputExtCmds.AccIntfFunc deliverer) {
                    return this.mm.invoke(state, global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.createRequestFocus(), deliverer);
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
            
            [JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/EntityValueChanged+NianioFunc;")]
            [JavaFlags(42)]
            private class MyNianioFunc : global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.NianioFunc {
                private readonly global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.NianioMMFunc mm;
                
                public MyNianioFunc(global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.NianioMMFunc mm) {
                    this.mm = mm;
                }
                
                /// <summary>
                /// Same case order as MyMM.invoke. It returns the handler's new state unchanged.
                /// </summary>
                public virtual global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput invoke(global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput state, global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged cmd, global::genrap.ui.appLogic.mgrs.prompting.types.EntityInputExtCmds.AccIntfFunc deliverer) {
                    // Each isX test is followed by its own asX accessor, so the accessor's variant
                    // check cannot fail on this path.
                    if (cmd.isInputValue()) {
                        return this.mm.inputValue(state, cmd.asInputValue(), deliverer);
                    }
                    else {
                        if (cmd.isComboboxValue()) {
                            return this.mm.comboboxValue(state, cmd.asComboboxValue(), deliverer);
                        }
                        else {
                            if (cmd.isToggleInputKindTo()) {
                                return this.mm.toggleInputKindTo(state, cmd.asToggleInputKindTo(), deliverer);
                            }
                            else {
                                if (cmd.isToggleInputKind()) {
                                    return this.mm.toggleInputKind(state, deliverer);
                                }
                                else {
                                    if (cmd.isSetData()) {
                                        global::genrap.ui.appLogic.mgrs.prompting.types.EVDataFetchResult cmdAsSetData = cmd.asSetData();
                                        // Splits the fetch result back into data and hasMore for
                                        // the per-case setData.
                                        return this.mm.setData(state, cmdAsSetData.getData(), cmdAsSetData.getHasMore(), deliverer);
                                    }
                                    else {
                                        if (cmd.isRevalidate()) {
                                            return this.mm.revalidate(state, deliverer);
                                        }
                                        else {
                                            if (cmd.isRequestFocus()) {
                                                return this.mm.requestFocus(state, deliverer);
                                            }
                                            else {
                                                // Unlike MyMM.invoke, this unknown-case error passes
                                                // the event to errM.
                                                throw global::ocean.common.Err.errM(cmd);
                                            }
                                        }
                                    }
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
        }

        /// <summary>
        /// Holds a mutable EntityInput state and feeds each event through a handler. After each
        /// call the state is replaced with the handler's result, and external commands are
        /// collected in acc.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class InvokerST {
            /// <summary>
            /// Not readonly: both adapters overwrite it after each event. It starts as the state
            /// passed to create.
            /// </summary>
            private global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput state;
            
            /// <summary>
            /// Whole-event entry point returned by getIntf. It writes through to state.
            /// </summary>
            private readonly global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.MMST mm;
            
            /// <summary>
            /// Per-case entry point returned by getMMIntf. It writes through to the same state.
            /// </summary>
            private readonly global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.MMIntfST mmIntf;
            
            /// <summary>
            /// Passed as the deliverer on every call, so one accumulator collects commands across
            /// the whole sequence of events.
            /// </summary>
            private readonly global::genrap.ui.appLogic.mgrs.prompting.types.EntityInputExtCmds.AccST acc;
            
            public static global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.InvokerST create(global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput state, global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.NianioFunc func) {
                // Both handler shapes are stored, one converted from the other, so callers can
                // drive the invoker by whole events or by per-case calls.
                return new global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.InvokerST(state, func, global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.NianioConvFunc.asNianioMMFunc(func));
            }
            
            /// <summary>
            /// Mirror of the overload above: the per-case function is kept as given, and the
            /// whole-event one is derived from it. Either way, both entry points end up calling the
            /// same user function.
            /// </summary>
            public static global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.InvokerST create(global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput state, global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.NianioMMFunc func) {
                return new global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.InvokerST(state, global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.NianioConvFunc.asNianioFunc(func), func);
            }
            
            /// <summary>
            /// One accumulator is shared by both adapters, so commands from either entry path land
            /// in the same result.
            /// </summary>
            private InvokerST(global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput state, global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.NianioFunc func, global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.NianioMMFunc mmFunc) {
                // The adapters read acc and state through the parent on each call, not at
                // construction, so the order of these assignments does not matter to them.
                this.acc = new global::genrap.ui.appLogic.mgrs.prompting.types.EntityInputExtCmds.AccST();
                this.state = state;
                // MyIntf calls func.invoke directly with the current state.
                this.mm = new MyIntf(this, func);
                // When the invoker was created from a NianioFunc, mmFunc is the converted wrapper,
                // so a per-case call here builds an event and reaches the same func.invoke.
                this.mmIntf = new MyMMIntf(this, mmFunc);
            }
            
            /// <summary>
            /// The state after every event delivered so far, or the initial state if none was
            /// delivered.
            /// </summary>
            public virtual global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput getResult() {
                return this.state;
            }
            
            /// <summary>
            /// Events sent here advance the same state as calls made through getMMIntf, so the two
            /// entry points can be mixed.
            /// </summary>
            public virtual global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.MMST getIntf() {
                return this.mm;
            }
            
            /// <summary>
            /// Per-case counterpart of getIntf, backed by the same state and accumulator.
            /// </summary>
            public virtual global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.MMIntfST getMMIntf() {
                return this.mmIntf;
            }
            
            /// <summary>
            /// Reads the accumulated external commands. Each call to acc.getResult() returns the
            /// current accumulation.
            /// </summary>
            public virtual global::genrap.ui.appLogic.mgrs.prompting.types.EntityInputExtCmds getExternalCmds() {
                return this.acc.getResult();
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
            
            [JavaFlags(34)]
            [JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/EntityValueChanged+MMST;")]
            [InnerAttribute]
            private class MyIntf : global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.MMST {
                /// <summary>
                /// Whole-event function that decides each next state.
                /// </summary>
                private readonly global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.NianioFunc func;
                
                /// <summary>
                /// Back-reference to the owning invoker, used to read and replace its state and to
                /// reach its acc.
                /// </summary>
                [EditorBrowsableAttribute(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.InvokerST _this_x;
                
                /// <summary>
                /// getClass on a null parent raises the runtime's null-reference error, so
                /// construction fails fast when there is no invoker.
                /// </summary>
                public MyIntf(global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.InvokerST _parent, global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.NianioFunc func) {
                    this._this_x = _parent;
                    if ((_parent == null)) {
                        ObjectImpl.getClass(_parent);
                    }
                    this.func = func;
                }
                
                public virtual void invoke(global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged cmd) {
                    // The write-back is the only way state advances. Events must be delivered one
                    // at a time, because each event's output state is the next event's input.
                    this._this_x.state = this.func.invoke(this._this_x.state, cmd, this._this_x.acc);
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
            
            [JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/EntityValueChanged+MMIntfST;")]
            [InnerAttribute]
            [JavaFlags(34)]
            private class MyMMIntf : global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.MMIntfST {
                /// <summary>
                /// Per-case function, kept as given or derived by NianioConvFunc in
                /// InvokerST.create.
                /// </summary>
                private readonly global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.NianioMMFunc func;
                
                [EditorBrowsableAttribute(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.InvokerST _this_x;
                
                /// <summary>
                /// Uses the same null-parent check as MyIntf.
                /// </summary>
                public MyMMIntf(global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.InvokerST _parent, global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.NianioMMFunc func) {
                    this._this_x = _parent;
                    if ((_parent == null)) {
                        ObjectImpl.getClass(_parent);
                    }
                    this.func = func;
                }
                
                public virtual void inputValue(string value) {
                    // Each per-case method reads the current state, passes it with its argument
                    // and acc, and stores the result, so calls chain in the order they are made.
                    // Example: inputValue then revalidate applies revalidate to the state that
                    // inputValue returned.
                    this._this_x.state = this.func.inputValue(this._this_x.state, value, this._this_x.acc);
                }
                
                public virtual void comboboxValue(int value) {
                    this._this_x.state = this.func.comboboxValue(this._this_x.state, value, this._this_x.acc);
                }
                
                public virtual void toggleInputKindTo(global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueInputKind value) {
                    this._this_x.state = this.func.toggleInputKindTo(this._this_x.state, value, this._this_x.acc);
                }
                
                public virtual void toggleInputKind() {
                    this._this_x.state = this.func.toggleInputKind(this._this_x.state, this._this_x.acc);
                }
                
                public virtual void setData(global::genrap.ui.appLogic.mgrs.prompting.types.PromptingEntityValues data, bool hasMore) {
                    // data and hasMore stay separate here. They are packed into a fetch result
                    // only when func is a converted whole-event function.
                    this._this_x.state = this.func.setData(this._this_x.state, data, hasMore, this._this_x.acc);
                }
                
                public virtual void revalidate() {
                    this._this_x.state = this.func.revalidate(this._this_x.state, this._this_x.acc);
                }
                
                public virtual void requestFocus() {
                    this._this_x.state = this.func.requestFocus(this._this_x.state, this._this_x.acc);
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
        }

        /// <summary>
        /// Per-case handler with no state or result: one method per event case, each taking that
        /// case's payload. setData receives the fetch result split into its two parts.
        /// </summary>
        [JavaFlags(1545)]
        [JavaInterface]
        public interface MMIntfST {
            void comboboxValue(int value);
            void inputValue(string value);
            void requestFocus();
            void revalidate();
            void setData(global::genrap.ui.appLogic.mgrs.prompting.types.PromptingEntityValues data, bool hasMore);
            void toggleInputKind();
            void toggleInputKindTo(global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueInputKind value);
        }

        /// <summary>
        /// Whole-event handler with no state or result. MMConvST converts between this and
        /// MMIntfST.
        /// </summary>
        [JavaFlags(1545)]
        [JavaInterface]
        public interface MMST {
            void invoke(global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged cmd);
        }

        /// <summary>
        /// Whole-event step function: it takes the current EntityInput and an event, along with a
        /// deliverer, and returns the next EntityInput. InvokerST calls it with its own state and
        /// accumulator.
        /// </summary>
        [JavaFlags(1545)]
        [JavaInterface]
        public interface NianioFunc {
            global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput invoke(global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput state, global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged cmd, global::genrap.ui.appLogic.mgrs.prompting.types.EntityInputExtCmds.AccIntfFunc deliverer);
        }

        /// <summary>
        /// Per-case form of NianioFunc: each method takes the state, that case's payload and the
        /// deliverer, and returns the next state.
        /// </summary>
        [JavaFlags(1545)]
        [JavaInterface]
        public interface NianioMMFunc {
            global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput comboboxValue(global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput state, int value, global::genrap.ui.appLogic.mgrs.prompting.types.EntityInputExtCmds.AccIntfFunc deliverer);
            
            global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput inputValue(global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput state, string value, global::genrap.ui.appLogic.mgrs.prompting.types.EntityInputExtCmds.AccIntfFunc deliverer);
            
            global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput requestFocus(global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput state, global::genrap.ui.appLogic.mgrs.prompting.types.EntityInputExtCmds.AccIntfFunc deliverer);
            
            global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput revalidate(global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput state, global::genrap.ui.appLogic.mgrs.prompting.types.EntityInputExtCmds.AccIntfFunc deliverer);
            
            global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput setData(global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput state, global::genrap.ui.appLogic.mgrs.prompting.types.PromptingEntityValues data, bool hasMore, global::genrap.ui.appLogic.mgrs.prompting.types.EntityInputExtCmds.AccIntfFunc deliverer);
            
            global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput toggleInputKind(global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput state, global::genrap.ui.appLogic.mgrs.prompting.types.EntityInputExtCmds.AccIntfFunc deliverer);
            
            global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput toggleInputKindTo(global::genrap.ui.appLogic.mgrs.prompting.types.EntityInput state, global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueInputKind value, global::genrap.ui.appLogic.mgrs.prompting.types.EntityInputExtCmds.AccIntfFunc deliverer);
        }
    }
}
