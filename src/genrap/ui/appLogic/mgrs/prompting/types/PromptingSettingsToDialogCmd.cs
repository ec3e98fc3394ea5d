/*
 * Two immutable value types for the prompting dialog. The first is a tagged union of commands sent
 * to that dialog. A command is a close request, an expression-creator id/command pair, or a prompt
 * control command; each is built through static factories and read back through is/as accessors.
 * Nested adapters convert between a single invoke callback and a per-variant callback interface.
 * The second is a prompting state record. Its factory checks every field, its setters return
 * modified copies, and it provides field-wise equality and a lazily cached hash.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.logic.intf.appliers;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.prompting.types {
    /// <summary>
    /// Immutable union whose active member is identified by the integer variant: 0 for close
    /// dialog, 1 for expression creator, 2 for control. Instances are created only through the
    /// static factories, so only these three variants are produced.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PromptingSettingsToDialogCmd : ImmObject {

        /// <summary>
        /// Fixed seed mixed into the hash when there is no payload, and the substitute value used
        /// when a computed hash comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 1711044022;

        /// <summary>
        /// Lazily computed hash cache; zero means not yet computed, so GetHashCode never stores
        /// zero here.
        /// </summary>
        private int hash;

        /// <summary>
        /// Shared instance for the payload-free close variant. createDoCloseDialog always returns
        /// it, so equality checks between close commands usually succeed on the reference test
        /// alone.
        /// </summary>
        private static readonly PromptingSettingsToDialogCmd CONST_DOCLOSEDIALOG = new PromptingSettingsToDialogCmd(0);

        private readonly int variant;

        /// <summary>
        /// Payload of the active member: an ExprCreatorIdCmd for variant 1, a PromptSetControlCmd
        /// for variant 2, and null for variant 0.
        /// </summary>
        private readonly object value;

        /// <summary>
        /// Constructor for payload-free variants; only used for the close-dialog singleton.
        /// </summary>
        private PromptingSettingsToDialogCmd(int variant){
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Constructor for variants that carry data; rejects a null payload, so variants 1 and 2
        /// always hold a non-null value.
        /// </summary>
        private PromptingSettingsToDialogCmd(int variant, object value){
            this.hash = 0;
            // Fails through SchemaException before any field is assigned, so a null payload never
            // yields an instance.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// Returns the shared singleton instead of allocating, so every close command is the same
        /// object.
        /// </summary>
        public static PromptingSettingsToDialogCmd createDoCloseDialog(){
            return PromptingSettingsToDialogCmd.CONST_DOCLOSEDIALOG;
        }

        /// <summary>
        /// Wraps an existing id/command pair as variant 1; a null argument is rejected by the
        /// two-argument constructor.
        /// </summary>
        public static PromptingSettingsToDialogCmd createExprCreator(ExprCreatorIdCmd value){
            return new PromptingSettingsToDialogCmd(1, value);
        }

        /// <summary>
        /// Wraps a control command as variant 2; a null argument is rejected by the two-argument
        /// constructor.
        /// </summary>
        public static PromptingSettingsToDialogCmd createControl(PromptSetControlCmd value){
            return new PromptingSettingsToDialogCmd(2, value);
        }

        /// <summary>
        /// Convenience method for creating union member exprCreator,
        /// the purpose is to avoid verbosity when used in for example expressions. The implementation is just a pass-thru,
        /// it is implemented as: 
        /// <pre>return createExprCreator(ExprCreatorIdCmd.create(id, cmd));</pre>
        /// </summary>
        /// <param name="id"></param>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public static PromptingSettingsToDialogCmd mkExprCreator(ExprCreatorId id, ExprCreatorCmd cmd){
            return PromptingSettingsToDialogCmd.createExprCreator(ExprCreatorIdCmd.create(id, cmd));
        }

        public virtual bool isDoCloseDialog(){
            return this.variant == 0;
        }

        public virtual bool isExprCreator(){
            return this.variant == 1;
        }

        /// <summary>
        /// Guarded accessor: throws through SchemaException when the variant is not 1, so callers
        /// should test isExprCreator first or be sure of the variant.
        /// </summary>
        public virtual ExprCreatorIdCmd asExprCreator(){
            SchemaException.ensure(this.isExprCreator());
            return (ExprCreatorIdCmd) this.value;
        }

        public virtual bool isControl(){
            return this.variant == 2;
        }

        /// <summary>
        /// Guarded accessor for variant 2; throws through SchemaException on any other variant
        /// rather than returning null.
        /// </summary>
        public virtual PromptSetControlCmd asControl(){
            SchemaException.ensure(this.isControl());
            return (PromptSetControlCmd) this.value;
        }

        /// <summary>
        /// Checks that the variant is one of the three known members and does nothing else. Any
        /// other variant value reaches Err.errM, which is thrown with this instance.
        /// </summary>
        public virtual void match(){
            if(this.isDoCloseDialog()) return;
            if(this.isExprCreator()) return;
            if(this.isControl()) return;
            throw Err.errM(this);
        }

        /// <summary>
        /// Like match, but also calls the guarded accessor of the active member, so the payload
        /// cast is exercised. Variant 0 has no payload and takes the empty branch.
        /// </summary>
        public virtual void matchUnpack(){
            if(this.isDoCloseDialog()){
                
            } else if(this.isExprCreator()){
                this.asExprCreator();
            } else if(this.isControl()){
                this.asControl();
            } else throw Err.errM(this);
        }

        /// <summary>
        /// Renders the member name, followed by the payload in parentheses for data variants, e.g.
        /// exprCreator(...) or control(...). An unknown variant throws instead of returning text.
        /// </summary>
        public override string ToString(){
            if(this.isDoCloseDialog()) return "doCloseDialog";
            if(this.isExprCreator()) return "exprCreator(" + this.asExprCreator() + ")";
            if(this.isControl()) return "control(" + this.asControl() + ")";
            throw SchemaException.err();
        }

        /// <summary>
        /// Equal when the other object is non-null and is the same reference, or has the same
        /// variant and payloads that are both null or Equals each other. Payload comparison defers
        /// to the payload type's own Equals.
        /// </summary>
        public virtual bool eq(PromptingSettingsToDialogCmd obj){
            return ((obj != null) && ((this == obj) || ((this.variant == obj.variant) && ((this.value == null && obj.value == null) || (this.value != null && obj.value != null && this.value.Equals(obj.value)))))) ? true : false;
        }

        /// <summary>
        /// Accepts only PromptingSettingsToDialogCmd instances; any other type, or null, is unequal
        /// without calling eq.
        /// </summary>
        public override bool Equals(object obj){
            return ((obj is PromptingSettingsToDialogCmd) && this.eq((PromptingSettingsToDialogCmd) obj)) ? true : false;
        }

        /// <summary>
        /// Computes the hash once and caches it, so repeated calls after the first return the
        /// stored field.
        /// </summary>
        public override int GetHashCode(){
            if(this.hash == 0) {
                // Per-variant base value from a quadratic in the variant: 0 gives 1601, 1 gives
                // 1*(-78)+1601 = 1523, and 2 gives 2*(-77)+1601 = 1447.
                int h = this.variant * (this.variant - 79) + 1601;
                if(this.value != null){
                    object o_81 = this.value;
                    // Strings are hashed by content through StringImpl. Other payloads use
                    // ObjectImpl.hashCode, keeping the hash consistent with the Equals-based
                    // payload comparison in eq.
                    h ^= (o_81 is string) ? StringImpl.hashCode((string)o_81) : ObjectImpl.hashCode(o_81);
                } else {
                    // Only the close variant has no payload, so for it the base value 1601 is
                    // XORed with TYPE_HASH.
                    h = h ^ PromptingSettingsToDialogCmd.TYPE_HASH;
                }
                // A zero result is replaced by TYPE_HASH because zero is the cache's not-computed
                // marker and would otherwise force recomputation on every call.
                this.hash = h == 0 ? PromptingSettingsToDialogCmd.TYPE_HASH : h;
            }
            return this.hash;
        }

        /// <summary>
        /// Auxiliary interface which can be used to aid in matchUnpack operations.
        /// </summary>
        [JavaFlags(41)]
        public class MMConv {

            /// <summary>
            /// Adapts a single-callback handler to the per-variant interface. Each per-variant call
            /// is rebuilt into a command object and passed to the handler's invoke.
            /// </summary>
            public static PromptingSettingsToDialogCmd.MMIntf asIntf(PromptingSettingsToDialogCmd.MM mm){
                return new MyMMIntf(mm);
            }

            /// <summary>
            /// Adapts a per-variant handler to the single-callback interface, so one invoke call
            /// dispatches to the matching method. Together with asIntf this lets either handler
            /// style serve code written for the other.
            /// </summary>
            public static PromptingSettingsToDialogCmd.MM asSimple(PromptingSettingsToDialogCmd.MMIntf mm){
                return new MyMM(mm);
            }

            /// <summary>
            /// Per-variant facade over an MM handler; each method reconstructs the corresponding
            /// union value through the public factories.
            /// </summary>
            [JavaFlags(42)]
            [JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptingSettingsToDialogCmd+MMIntf;")]
            private class MyMMIntf : PromptingSettingsToDialogCmd.MMIntf {

                private readonly PromptingSettingsToDialogCmd.MM mm;

                public MyMMIntf(PromptingSettingsToDialogCmd.MM mm){
                    this.mm = mm;
                }

                public virtual void doCloseDialog(){
                    this.mm.invoke(PromptingSettingsToDialogCmd.createDoCloseDialog());
                }

                /// <summary>
                /// Rebuilds the pair with ExprCreatorIdCmd.create before wrapping it, mirroring
                /// mkExprCreator, so the handler sees the same shape a direct caller would produce.
                /// </summary>
                public virtual void exprCreator(ExprCreatorId id, ExprCreatorCmd cmd){
                    this.mm.invoke(PromptingSettingsToDialogCmd.createExprCreator(ExprCreatorIdCmd.create(id, cmd)));
                }

                public virtual void control(PromptSetControlCmd value){
                    this.mm.invoke(PromptingSettingsToDialogCmd.createControl(value));
                }

            }

            /// <summary>
            /// Single-callback facade over an MMIntf handler; it inspects the command's variant and
            /// unpacks the payload into the per-variant call.
            /// </summary>
            [JavaFlags(42)]
            [JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptingSettingsToDialogCmd+MM;")]
            private class MyMM : PromptingSettingsToDialogCmd.MM {

                private readonly PromptingSettingsToDialogCmd.MMIntf mm;

                public MyMM(PromptingSettingsToDialogCmd.MMIntf mm){
                    this.mm = mm;
                }

                /// <summary>
                /// Dispatches in the same variant order as match. An unknown variant ends in
                /// Err.err, which is thrown, so a command is never silently dropped.
                /// </summary>
                public virtual void invoke(PromptingSettingsToDialogCmd cmd){
                    if(cmd.isDoCloseDialog()){
                        this.mm.doCloseDialog();
                    } else if(cmd.isExprCreator()){
                        // Splits the stored pair back into id and command, because the per-variant
                        // interface takes them as separate arguments.
                        ExprCreatorIdCmd idCmd = cmd.asExprCreator();
                        this.mm.exprCreator(idCmd.getId(), idCmd.getCmd());
                    } else if(cmd.isControl()){
                        this.mm.control(cmd.asControl());
                    } else throw Err.err();
                }

            }
            
            public MMConv(){
                
            }
        }

        /// <summary>
        /// Single-callback handler: receives each command whole and must inspect its variant
        /// itself.
        /// </summary>
        [JavaFlags(1545)]
        [JavaInterface]
        public interface MM {

            void invoke(PromptingSettingsToDialogCmd cmd);
        }

        /// <summary>
        /// Per-variant handler with one method per union member. The expression-creator method
        /// takes the id and command already unpacked.
        /// </summary>
        [JavaFlags(1545)]
        [JavaInterface]
        public interface MMIntf {

            void doCloseDialog();

            void exprCreator(ExprCreatorId id, ExprCreatorCmd cmd);

            void control(PromptSetControlCmd value);
        }
    }

    /// <summary>
    /// Immutable snapshot of the prompting state. It holds schema state, privileges, data limit,
    /// language constants, prompt settings, valid arguments, the data updater, parameter order and
    /// inputs, an initialization flag and the last focus request.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PromptingState : ImmObject {

        /// <summary>
        /// Seed for the field-wise hash and the replacement used when the combined hash is zero.
        /// </summary>
        private const int TYPE_HASH = -1593418925;

        /// <summary>
        /// Lazily filled hash cache, where zero means not yet computed.
        /// </summary>
        private int hash;

        private readonly ODDLState oddlState;

        private readonly SchemaPrivilegesOption privileges;

        private readonly ODDLSchema oddlSchema;

        private readonly DataLimit limit;

        private readonly PromptingLangConst langConsts;

        private readonly ParameterPrompts promptingSettings;
        
        private readonly ParamValues validArgs;

        private readonly PromptDataUpdater dataUpdater;

        private readonly ParameterKeys parameterOrder;

        private readonly ParameterInputs parameterInputs;

        /// <summary>
        /// Plain boolean, so unlike the other fields it has no null rule; the factory and setter
        /// checks for it are always true.
        /// </summary>
        private readonly bool justInitialized;

        /// <summary>
        /// Stored string, compared by content in eqLastFocusRequest and hashed by content in
        /// GetHashCode; it must be non-null.
        /// </summary>
        private readonly string lastFocusRequest;

        /// <summary>
        /// Unchecked constructor: it assigns fields as given, so the non-null invariant depends on
        /// every caller passing checked values, as create and the setters do.
        /// </summary>
        private PromptingState(ODDLState oddlState, SchemaPrivilegesOption privileges, ODDLSchema oddlSchema, DataLimit limit, PromptingLangConst langConsts, ParameterPrompts promptingSettings, ParamValues validArgs, PromptDataUpdater dataUpdater, ParameterKeys parameterOrder, ParameterInputs parameterInputs, bool justInitialized, string lastFocusRequest){
            this.hash = 0;
            this.oddlState = oddlState;
            this.privileges = privileges;
            this.oddlSchema = oddlSchema;
            this.limit = limit;
            this.langConsts = langConsts;
            this.promptingSettings = promptingSettings;
            this.validArgs = validArgs;
            this.dataUpdater = dataUpdater;
            this.parameterOrder = parameterOrder;
            this.parameterInputs = parameterInputs;
            this.justInitialized = justInitialized;
            this.lastFocusRequest = lastFocusRequest;
        }

        /// <summary>
        /// Public entry point. It rejects a null in any reference field before constructing, which
        /// is what lets GetHashCode dereference every field without its own null checks.
        /// </summary>
        public static PromptingState create(ODDLState oddlState, SchemaPrivilegesOption privileges, ODDLSchema oddlSchema, DataLimit limit, PromptingLangConst langConsts, ParameterPrompts promptingSettings, ParamValues validArgs, PromptDataUpdater dataUpdater, ParameterKeys parameterOrder, ParameterInputs parameterInputs, bool justInitialized, string lastFocusRequest){
            SchemaException.ensure(oddlState != null);
            SchemaException.ensure(privileges != null);
            SchemaException.ensure(oddlSchema != null);
            SchemaException.ensure(limit != null);
            SchemaException.ensure(langConsts != null);
            SchemaException.ensure(promptingSettings != null);
            SchemaException.ensure(validArgs != null);
            SchemaException.ensure(dataUpdater != null);
            SchemaException.ensure(parameterOrder != null);
            SchemaException.ensure(parameterInputs != null);
            SchemaException.ensure(true);
            SchemaException.ensure(lastFocusRequest != null);
            return new PromptingState(oddlState, privileges, oddlSchema, limit, langConsts, promptingSettings, validArgs, dataUpdater, parameterOrder, parameterInputs, justInitialized, lastFocusRequest);
        }

        public virtual ODDLState getOddlState(){
            return this.oddlState;
        }

        public virtual SchemaPrivilegesOption getPrivileges(){
            return this.privileges;
        }

        public virtual ODDLSchema getOddlSchema(){
            return this.oddlSchema;
        }

        public virtual DataLimit getLimit(){
            return this.limit;
        }

        public virtual PromptingLangConst getLangConsts(){
            return this.langConsts;
        }

        public virtual ParameterPrompts getPromptingSettings(){
            return this.promptingSettings;
        }

        public virtual ParamValues getValidArgs(){
            return this.validArgs;
        }

        public virtual PromptDataUpdater getDataUpdater(){
            return this.dataUpdater;
        }

        public virtual ParameterKeys getParameterOrder(){
            return this.parameterOrder;
        }

        public virtual ParameterInputs getParameterInputs(){
            return this.parameterInputs;
        }

        public virtual bool getJustInitialized(){
            return this.justInitialized;
        }

        public virtual string getLastFocusRequest(){
            return this.lastFocusRequest;
        }

        /// <summary>
        /// Each setter validates only its own argument and copies all other fields from this
        /// instance, returning a new object; the receiver is left unchanged and the new copy starts
        /// with an empty hash cache.
        /// </summary>
        public virtual PromptingState setOddlState(ODDLState oddlState){
            SchemaException.ensure(oddlState != null);
            return new PromptingState(oddlState, this.privileges, this.oddlSchema, this.limit, this.langConsts, this.promptingSettings, this.validArgs, this.dataUpdater, this.parameterOrder, this.parameterInputs, this.justInitialized, this.lastFocusRequest);
        }

        public virtual PromptingState setPrivileges(SchemaPrivilegesOption privileges){
            SchemaException.ensure(privileges != null);
            return new PromptingState(this.oddlState, privileges, this.oddlSchema, this.limit, this.langConsts, this.promptingSettings, this.validArgs, this.dataUpdater, this.parameterOrder, this.parameterInputs, this.justInitialized, this.lastFocusRequest);
        }

        public virtual PromptingState setOddlSchema(ODDLSchema oddlSchema){
            SchemaException.ensure(oddlSchema != null);
            return new PromptingState(this.oddlState, this.privileges, oddlSchema, this.limit, this.langConsts, this.promptingSettings, this.validArgs, this.dataUpdater, this.parameterOrder, this.parameterInputs, this.justInitialized, this.lastFocusRequest);
        }

        public virtual PromptingState setLimit(DataLimit limit){
            SchemaException.ensure(limit != null);
            return new PromptingState(this.oddlState, this.privileges, this.oddlSchema, limit, this.langConsts, this.promptingSettings, this.validArgs, this.dataUpdater, this.parameterOrder, this.parameterInputs, this.justInitialized, this.lastFocusRequest);
        }

        public virtual PromptingState setLangConsts(PromptingLangConst langConsts){
            SchemaException.ensure(langConsts != null);
            return new PromptingState(this.oddlState, this.privileges, this.oddlSchema, this.limit, langConsts, this.promptingSettings, this.validArgs, this.dataUpdater, this.parameterOrder, this.parameterInputs, this.justInitialized, this.lastFocusRequest);
        }

        public virtual PromptingState setPromptingSettings(ParameterPrompts promptingSettings){
            SchemaException.ensure(promptingSettings != null);
            return new PromptingState(this.oddlState, this.privileges, this.oddlSchema, this.limit, this.langConsts, promptingSettings, this.validArgs, this.dataUpdater, this.parameterOrder, this.parameterInputs, this.justInitialized, this.lastFocusRequest);
        }

        public virtual PromptingState setValidArgs(ParamValues validArgs){
            SchemaException.ensure(validArgs != null);
            return new PromptingState(this.oddlState, this.privileges, this.oddlSchema, this.limit, this.langConsts, this.promptingSettings, validArgs, this.dataUpdater, this.parameterOrder, this.parameterInputs, this.justInitialized, this.lastFocusRequest);
        }

        public virtual PromptingState setDataUpdater(PromptDataUpdater dataUpdater){
            SchemaException.ensure(dataUpdater != null);
            return new PromptingState(this.oddlState, this.privileges, this.oddlSchema, this.limit, this.langConsts, this.promptingSettings, this.validArgs, dataUpdater, this.parameterOrder, this.parameterInputs, this.justInitialized, this.lastFocusRequest);
        }

        public virtual PromptingState setParameterOrder(ParameterKeys parameterOrder){
            SchemaException.ensure(parameterOrder != null);
            return new PromptingState(this.oddlState, this.privileges, this.oddlSchema, this.limit, this.langConsts, this.promptingSettings, this.validArgs, this.dataUpdater, parameterOrder, this.parameterInputs, this.justInitialized, this.lastFocusRequest);
        }

        public virtual PromptingState setParameterInputs(ParameterInputs parameterInputs){
            SchemaException.ensure(parameterInputs != null);
            return new PromptingState(this.oddlState, this.privileges, this.oddlSchema, this.limit, this.langConsts, this.promptingSettings, this.validArgs, this.dataUpdater, this.parameterOrder, parameterInputs, this.justInitialized, this.lastFocusRequest);
        }

        /// <summary>
        /// Copies every field but the flag; the check is a constant true because a bool cannot be
        /// null.
        /// </summary>
        public virtual PromptingState setJustInitialized(bool justInitialized){
            SchemaException.ensure(true);
            return new PromptingState(this.oddlState, this.privileges, this.oddlSchema, this.limit, this.langConsts, this.promptingSettings, this.validArgs, this.dataUpdater, this.parameterOrder, this.parameterInputs, justInitialized, this.lastFocusRequest);
        }

        public virtual PromptingState setLastFocusRequest(string lastFocusRequest){
            SchemaException.ensure(lastFocusRequest != null);
            return new PromptingState(this.oddlState, this.privileges, this.oddlSchema, this.limit, this.langConsts, this.promptingSettings, this.validArgs, this.dataUpdater, this.parameterOrder, this.parameterInputs, this.justInitialized, lastFocusRequest);
        }

        public override bool Equals(object obj){
            return ((obj is PromptingState) && this.eq((PromptingState) obj)) ? true : false;
        }

        /// <summary>
        /// Structural equality: same reference, or every field equal through its dedicated
        /// comparison helper. The chain stops at the first differing field.
        /// </summary>
        public virtual bool eq(PromptingState obj){
            return ((obj != null) && ((this == obj) || (PromptingState.eqOddlState(this, obj) && PromptingState.eqPrivileges(this, obj) && PromptingState.eqOddlSchema(this, obj) && PromptingState.eqLimit(this, obj) && PromptingState.eqLangConsts(this, obj) && PromptingState.eqPromptingSettings(this, obj) && PromptingState.eqValidArgs(this, obj) && PromptingState.eqDataUpdater(this, obj) && PromptingState.eqParameterOrder(this, obj) && PromptingState.eqParameterInputs(this, obj) && PromptingState.eqJustInitialized(this, obj) && PromptingState.eqLastFocusRequest(this, obj)))) ? true : false;
        }

        /// <summary>
        /// The field helpers treat two nulls as equal and a single null as unequal, then delegate
        /// to the field type's own eq method, not Equals.
        /// </summary>
        private static bool eqOddlState(PromptingState o1, PromptingState o2){
            ODDLState v1 = o1.getOddlState();
            ODDLState v2 = o2.getOddlState();
            return ((v1 == null) ? v2 == null : ((v2 != null) && v1.eq(v2))) ? true : false;
        }

        private static bool eqPrivileges(PromptingState o1, PromptingState o2){
            SchemaPrivilegesOption v1 = o1.getPrivileges();
            SchemaPrivilegesOption v2 = o2.getPrivileges();
            return ((v1 == null) ? v2 == null : ((v2 != null) && v1.eq(v2))) ? true : false;
        }

        private static bool eqOddlSchema(PromptingState o1, PromptingState o2){
            ODDLSchema v1 = o1.getOddlSchema();
            ODDLSchema v2 = o2.getOddlSchema();
            return ((v1 == null) ? v2 == null : ((v2 != null) && v1.eq(v2))) ? true : false;
        }

        private static bool eqLimit(PromptingState o1, PromptingState o2){
            DataLimit v1 = o1.getLimit();
            DataLimit v2 = o2.getLimit();
            return ((v1 == null) ? v2 == null : ((v2 != null) && v1.eq(v2))) ? true : false;
        }

        private static bool eqLangConsts(PromptingState o1, PromptingState o2){
            PromptingLangConst v1 = o1.getLangConsts();
            PromptingLangConst v2 = o2.getLangConsts();
            return ((v1 == null) ? v2 == null : ((v2 != null) && v1.eq(v2))) ? true : false;
        }

        private static bool eqPromptingSettings(PromptingState o1, PromptingState o2){
            ParameterPrompts v1 = o1.getPromptingSettings();
            ParameterPrompts v2 = o2.getPromptingSettings();
            return ((v1 == null) ? v2 == null : ((v2 != null) && v1.eq(v2))) ? true : false;
        }

        private static bool eqValidArgs(PromptingState o1, PromptingState o2){
            ParamValues v1 = o1.getValidArgs();
            ParamValues v2 = o2.getValidArgs();
            return ((v1 == null) ? v2 == null : ((v2 != null) && v1.eq(v2))) ? true : false;
        }

        private static bool eqDataUpdater(PromptingState o1, PromptingState o2){
            PromptDataUpdater v1 = o1.getDataUpdater();
            PromptDataUpdater v2 = o2.getDataUpdater();
            return ((v1 == null) ? v2 == null : ((v2 != null) && v1.eq(v2))) ? true : false;
        }

        private static bool eqParameterOrder(PromptingState o1, PromptingState o2){
            ParameterKeys v1 = o1.getParameterOrder();
            ParameterKeys v2 = o2.getParameterOrder();
            return ((v1 == null) ? v2 == null : ((v2 != null) && v1.eq(v2))) ? true : false;
        }

        private static bool eqParameterInputs(PromptingState o1, PromptingState o2){
            ParameterInputs v1 = o1.getParameterInputs();
            ParameterInputs v2 = o2.getParameterInputs();
            return ((v1 == null) ? v2 == null : ((v2 != null) && v1.eq(v2))) ? true : false;
        }

        /// <summary>
        /// Booleans compare by value directly, with no null handling needed.
        /// </summary>
        private static bool eqJustInitialized(PromptingState o1, PromptingState o2){
            bool v1 = o1.getJustInitialized();
            bool v2 = o2.getJustInitialized();
            return (v1 == v2) ? true : false;
        }

        /// <summary>
        /// The focus request compares by string content through StringImpl.equals, not by
        /// reference.
        /// </summary>
        private static bool eqLastFocusRequest(PromptingState o1, PromptingState o2){
            string v1 = o1.getLastFocusRequest();
            string v2 = o2.getLastFocusRequest();
            return ((v1 == null) ? v2 == null : ((v2 != null) && StringImpl.equals(v1, v2))) ? true : false;
        }

        /// <summary>
        /// Builds a brace-wrapped, comma-separated list of name=value pairs in field declaration
        /// order, for example {oddlState=..., ..., lastFocusRequest=...}.
        /// </summary>
        public override string ToString(){
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("oddlState=");
            sb.append(this.getOddlState());
            sb.append(", ");
            sb.append("privileges=");
            sb.append(this.getPrivileges());
            sb.append(", ");
            sb.append("oddlSchema=");
            sb.append(this.getOddlSchema());
            sb.append(", ");
            sb.append("limit=");
            sb.append(this.getLimit());
            sb.append(", ");
            sb.append("langConsts=");
            sb.append(this.getLangConsts());
            sb.append(", ");
            sb.append("promptingSettings=");
            sb.append(this.getPromptingSettings());
            sb.append(", ");
            sb.append("validArgs=");
            sb.append(this.getValidArgs());
            sb.append(", ");
            sb.append("dataUpdater=");
            sb.append(this.getDataUpdater());
            sb.append(", ");
            sb.append("parameterOrder=");
            sb.append(this.getParameterOrder());
            sb.append(", ");
            sb.append("parameterInputs=");
            sb.append(this.getParameterInputs());
            sb.append(", ");
            sb.append("justInitialized=");
            sb.append(this.getJustInitialized());
            sb.append(", ");
            sb.append("lastFocusRequest=");
            sb.append(this.getLastFocusRequest());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Combines the field hashes once and caches the result. Every reference field is
        /// dereferenced, so this relies on the non-null rule enforced by create and the setters.
        /// </summary>
        public override int GetHashCode(){
            if(this.hash == 0) {
                int h = TYPE_HASH;
                // Each field's hash is offset by its own constant before the XOR. Without the
                // offsets, two fields holding the same hash value would cancel each other out.
                h ^= (this.oddlState.GetHashCode() + 1915320868);
                h ^= (this.privileges.GetHashCode() + 546111794);
                h ^= (this.oddlSchema.GetHashCode() + -770100626);
                h ^= (this.limit.GetHashCode() + -1602316181);
                h ^= (this.langConsts.GetHashCode() + 605727310);
                h ^= (this.promptingSettings.GetHashCode() + -2000086287);
                h ^= (this.validArgs.GetHashCode() + -347018327);
                h ^= (this.dataUpdater.GetHashCode() + 2075688559);
                h ^= (this.parameterOrder.GetHashCode() + -557662603);
                h ^= (this.parameterInputs.GetHashCode() + -282767454);
                // The flag contributes -1536131336 when true and 1536131335 when false, so
                // toggling it always changes the combined hash.
                h ^= (this.justInitialized ? -1536131336 : 1536131335);
                h ^= (StringImpl.hashCode(this.lastFocusRequest) + -372953699);
                // A combined result of zero is stored as TYPE_HASH, keeping zero reserved as the
                // not-computed marker.
                this.hash = h == 0 ? TYPE_HASH : h;
            }
            return this.hash;
        }
    }
}
