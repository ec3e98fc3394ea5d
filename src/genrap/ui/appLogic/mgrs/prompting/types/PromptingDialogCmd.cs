/*
 * Models each command a prompting dialog can receive as one immutable tagged value: an integer tag
 * from 0 to 10 picks the variant, and seven variants also carry a non-null payload. The four
 * variants without a payload are shared singletons, while the others are built fresh by the create
 * factories and read back through the paired is/as methods. Nested adapters convert between two
 * handler styles: a single invoke method that takes the whole command, and an interface with one
 * method per variant. They do this both for void callbacks (MMST, MMIntfST) and for functions that
 * take and return a PromptingState (NianioFunc, NianioMMFunc). InvokerST holds the current state
 * and an accumulator, pushes each incoming command through such a function, and stores the
 * returned state; callers then read the final state and the collected external commands.
 */
#pragma warning disable 105, 108

namespace genrap.ui.appLogic.mgrs.prompting.types
{
using System;

/**
 * Immutable object. 
 */
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class PromptingDialogCmd : schema.runtime.datatypes.ImmObject
{
    
    /// <summary>
    /// Cached hash code, where 0 means not computed yet. GetHashCode fills it on first use and
    /// never stores 0, so each instance computes its hash only once.
    /// </summary>
    private int hash;
    /// <summary>
    /// Variant tag: 0 open, 1 oddlStateChanged, 2 oddlSchemaChanged, 3 privChanged, 4 dataFetched,
    /// 5 setDataLimit, 6 okPressed, 7 cancelPressed, 8 requestClose, 9 setLangConsts, 10
    /// paramValueChanged. Every is method, dispatcher, ToString and GetHashCode reads it, so
    /// renumbering a variant changes all of them together.
    /// </summary>
    private readonly int variant;
    /// <summary>
    /// Payload. It is null for tags 0, 6, 7 and 8 and non-null for every other tag, because the
    /// payload constructor checks for null. eq relies on this pairing.
    /// </summary>
    private readonly object value;
    
    /// <summary>
    /// Used only by the four static constants, so the payload-less variants exist once each and are
    /// compared by reference first in eq.
    /// </summary>
    private PromptingDialogCmd(int variant) {
        this.variant = variant;
        value = null;
        hash = 0;
    }
    
    private PromptingDialogCmd(int variant, object value) {
        // The null check runs before any field is set, so a create factory given null never yields
        // a payload variant whose as method would return null.
        schema.runtime.err.SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
        hash = 0;
    }
    
    /// <summary>
    /// Shared instances for the variants without a payload. Their tags (0, 6, 7, 8) must match the
    /// is methods below.
    /// </summary>
    private static readonly PromptingDialogCmd CONST_OPEN = new PromptingDialogCmd(0);
    private static readonly PromptingDialogCmd CONST_OKPRESSED = new PromptingDialogCmd(6);
    private static readonly PromptingDialogCmd CONST_CANCELPRESSED = new PromptingDialogCmd(7);
    private static readonly PromptingDialogCmd CONST_REQUESTCLOSE = new PromptingDialogCmd(8);
    
    // Static factory methods for immutable objects without parameters.
    public static PromptingDialogCmd createOpen()
    {
        // Returns the shared constant, so createOpen() == createOpen() holds by reference and no
        // allocation happens.
        return CONST_OPEN;
    }
    
    // Static factory methods for objects with one immutable parameter.
    public static PromptingDialogCmd createOddlStateChanged(genrap.logic.intf.appliers.ODDLState value)
    {
        // Allocates a new command on each call. Two calls with equal payloads give distinct
        // objects that are still equal through Equals, because eq compares the payloads.
        return new PromptingDialogCmd(1, value);
    }
    
    public static PromptingDialogCmd createOddlSchemaChanged(genrap.odl.intf.types.erschema.ODDLSchema value)
    {
        return new PromptingDialogCmd(2, value);
    }
    
    public static PromptingDialogCmd createPrivChanged(genrap.odl.intf.types.erschema.SchemaPrivilegesOption value)
    {
        return new PromptingDialogCmd(3, value);
    }
    
    public static PromptingDialogCmd createDataFetched(genrap.odl.intf.types.datatypes.LimitedTreeDataResult value)
    {
        return new PromptingDialogCmd(4, value);
    }
    
    public static PromptingDialogCmd createSetDataLimit(genrap.odl.intf.types.query.DataLimit value)
    {
        // The payload type here must be the same type that asSetDataLimit casts to. The private
        // constructors keep that pairing, since only these factories choose a tag.
        return new PromptingDialogCmd(5, value);
    }
    
    public static PromptingDialogCmd createOkPressed()
    {
        return CONST_OKPRESSED;
    }
    
    public static PromptingDialogCmd createCancelPressed()
    {
        return CONST_CANCELPRESSED;
    }
    
    public static PromptingDialogCmd createRequestClose()
    {
        return CONST_REQUESTCLOSE;
    }
    
    public static PromptingDialogCmd createSetLangConsts(PromptingLangConst value)
    {
        // The payload is one PromptingLangConst that bundles the input field value and the
        // defaults. The dispatchers split it back into two arguments.
        return new PromptingDialogCmd(9, value);
    }
    
    public static PromptingDialogCmd createParamValueChanged(PromptingDialogValueChangedCmd value)
    {
        // The payload is one PromptingDialogValueChangedCmd bundling a key and a change. MyMM and
        // MyNianioFunc unpack it with getKey and getChange.
        return new PromptingDialogCmd(10, value);
    }
    
    // Utility creator methods
    public static PromptingDialogCmd mkSetLangConsts(string inputFieldValue, PromptingDefValConst defaults)
    {
        // Packs the two arguments into a PromptingLangConst first. The result equals calling
        // createSetLangConsts with that pair, and it is the same packing that
        // MyMMIntf.setLangConsts performs.
        return createSetLangConsts(PromptingLangConst.create(inputFieldValue, defaults));
    }
    
    public static PromptingDialogCmd mkParamValueChanged(string key, PromptingDialogValueChange change)
    {
        // Packs key and change into a PromptingDialogValueChangedCmd, then tags it as variant 10.
        // It mirrors the unpacking in the dispatchers below.
        return createParamValueChanged(PromptingDialogValueChangedCmd.create(key, change));
    }
    
    // Methods for the special variant class retagger.
    public virtual bool isOpen()
    {
        // The is methods look only at the tag and never at the payload, so they are cheap and
        // cannot fail.
        return variant == 0;
    }
    
    public virtual bool isOddlStateChanged()
    {
        return variant == 1;
    }
    
    public virtual genrap.logic.intf.appliers.ODDLState asOddlStateChanged()
    {
        // Each as method checks its own is method first. Calling it on the wrong variant therefore
        // fails this ensure check instead of producing an invalid cast or a null.
        schema.runtime.err.SchemaException.ensure(isOddlStateChanged());
        // The cast matches the type that createOddlStateChanged accepted for tag 1. Adding a
        // variant means keeping the factory, tag and cast in step.
        return (genrap.logic.intf.appliers.ODDLState) value;
    }
    
    public virtual bool isOddlSchemaChanged()
    {
        return variant == 2;
    }
    
    public virtual genrap.odl.intf.types.erschema.ODDLSchema asOddlSchemaChanged()
    {
        schema.runtime.err.SchemaException.ensure(isOddlSchemaChanged());
        return (genrap.odl.intf.types.erschema.ODDLSchema) value;
    }
    
    public virtual bool isPrivChanged()
    {
        return variant == 3;
    }
    
    public virtual genrap.odl.intf.types.erschema.SchemaPrivilegesOption asPrivChanged()
    {
        schema.runtime.err.SchemaException.ensure(isPrivChanged());
        return (genrap.odl.intf.types.erschema.SchemaPrivilegesOption) value;
    }
    
    public virtual bool isDataFetched()
    {
        return variant == 4;
    }
    
    public virtual genrap.odl.intf.types.datatypes.LimitedTreeDataResult asDataFetched()
    {
        schema.runtime.err.SchemaException.ensure(isDataFetched());
        return (genrap.odl.intf.types.datatypes.LimitedTreeDataResult) value;
    }
    
    public virtual bool isSetDataLimit()
    {
        return variant == 5;
    }
    
    public virtual genrap.odl.intf.types.query.DataLimit asSetDataLimit()
    {
        schema.runtime.err.SchemaException.ensure(isSetDataLimit());
        return (genrap.odl.intf.types.query.DataLimit) value;
    }
    
    public virtual bool isOkPressed()
    {
        return variant == 6;
    }
    
    public virtual bool isCancelPressed()
    {
        return variant == 7;
    }
    
    public virtual bool isRequestClose()
    {
        return variant == 8;
    }
    
    public virtual bool isSetLangConsts()
    {
        return variant == 9;
    }
    
    public virtual PromptingLangConst asSetLangConsts()
    {
        schema.runtime.err.SchemaException.ensure(isSetLangConsts());
        return (PromptingLangConst) value;
    }
    
    public virtual bool isParamValueChanged()
    {
        return variant == 10;
    }
    
    public virtual PromptingDialogValueChangedCmd asParamValueChanged()
    {
        schema.runtime.err.SchemaException.ensure(isParamValueChanged());
        return (PromptingDialogValueChangedCmd) value;
    }
    
    // Check state matching as if a normal match expression were used
    public virtual void match()
    {
        // Runs the tag through all eleven is checks in tag order. The empty branches accept every
        // known tag, and only a tag outside 0..10 reaches the throw. The private constructors
        // never produce such a tag.
        if (isOpen())
            { }
        else if (isOddlStateChanged())
            { }
        else if (isOddlSchemaChanged())
            { }
        else if (isPrivChanged())
            { }
        else if (isDataFetched())
            { }
        else if (isSetDataLimit())
            { }
        else if (isOkPressed())
            { }
        else if (isCancelPressed())
            { }
        else if (isRequestClose())
            { }
        else if (isSetLangConsts())
            { }
        else if (isParamValueChanged())
            { }
        else
            throw ocean.common.Err.errM(this);
    }
    
    // Unpack variants as if a normal match expression with extractions were used
    public virtual void matchUnpack()
    {
        // Like match, but it also calls the as method of each payload variant and discards the
        // result. This checks that the payload passes that accessor's tag check and cast.
        if (isOpen())
            { }
        else if (isOddlStateChanged())
            asOddlStateChanged();
        else if (isOddlSchemaChanged())
            asOddlSchemaChanged();
        else if (isPrivChanged())
            asPrivChanged();
        else if (isDataFetched())
            asDataFetched();
        else if (isSetDataLimit())
            asSetDataLimit();
        else if (isOkPressed())
            { }
        else if (isCancelPressed())
            { }
        else if (isRequestClose())
            { }
        else if (isSetLangConsts())
            asSetLangConsts();
        else if (isParamValueChanged())
            asParamValueChanged();
        else
            throw ocean.common.Err.errM(this);
    }
    
    public override System.String ToString()
    {
        // Output is the variant name, with the payload's own string in parentheses for payload
        // variants. For example, createOkPressed() gives "okPressed" and createSetDataLimit(x)
        // gives "setDataLimit(" + x + ")".
        if (isOpen())
            return "open";
        else if (isOddlStateChanged())
            return "oddlStateChanged(" + asOddlStateChanged() + ")";
        else if (isOddlSchemaChanged())
            return "oddlSchemaChanged(" + asOddlSchemaChanged() + ")";
        else if (isPrivChanged())
            return "privChanged(" + asPrivChanged() + ")";
        else if (isDataFetched())
            return "dataFetched(" + asDataFetched() + ")";
        else if (isSetDataLimit())
            return "setDataLimit(" + asSetDataLimit() + ")";
        else if (isOkPressed())
            return "okPressed";
        else if (isCancelPressed())
            return "cancelPressed";
        else if (isRequestClose())
            return "requestClose";
        else if (isSetLangConsts())
            return "setLangConsts(" + asSetLangConsts() + ")";
        else if (isParamValueChanged())
            return "paramValueChanged(" + asParamValueChanged() + ")";
        else
            throw schema.runtime.err.SchemaException.err();
    }
    
    /// <summary>
    /// Mixed into the hash of payload-less variants, and also used as the stored hash whenever the
    /// computed value comes out as 0.
    /// </summary>
    private const int TYPE_HASH = -2124870508;
    
    public virtual bool eq(PromptingDialogCmd obj)
    {
        // A null argument is never equal, so callers need no null check of their own.
        if (obj == null)
            return false;
        // The casts to System.Object force a reference comparison. This fast path covers the
        // shared payload-less constants.
        if ((System.Object) this == (System.Object) obj)
            return true;
        
        // Equal only when the tags match and the payloads match. For payload-less variants both
        // payloads are null, so the tag decides; createOpen() versus createOkPressed() is false.
        // Two createDataFetched(r) with the same r are true through value.Equals.
        return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }
    
    public override bool Equals(System.Object obj)
    {
        // Any non-command argument, null included, is rejected by the type test before eq runs. eq
        // then does the tag and payload comparison.
        return obj is genrap.ui.appLogic.mgrs.prompting.types.PromptingDialogCmd && this.eq((PromptingDialogCmd) obj);
    }
    
    public override int GetHashCode()
    {
        // A zero cache means the hash is not computed yet. Since 0 is never stored, this branch
        // runs once per instance.
        if (hash == 0) {
            // This local shadows the hash field until the final assignment. Its seed depends only
            // on the tag: variant 0 gives 0*(0-79)+1601 = 1601, variant 6 gives 6*(-73)+1601 =
            // 1163, and variant 10 gives 10*(-69)+1601 = 911.
            int hash = variant * (variant - 79) + 1601;
            
            if (value != null) {
                // A string payload is hashed through StringImpl.hashCode and any other payload
                // through ObjectImpl.hashCode. Both are then XORed into the tag seed, so equal
                // payloads under different tags still hash differently.
                int valueHash = value is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
                hash ^= valueHash;
            } else {
                // A payload-less variant has only its tag seed, so TYPE_HASH is XORed in to spread
                // these four values.
                hash ^= TYPE_HASH;
            }
            
            // A result of exactly 0 would look uncomputed and be recalculated on every call, so it
            // is replaced by TYPE_HASH before caching.
            this.hash = hash != 0 ? hash : TYPE_HASH;
        }
        
        return hash;
    }
    
    /**
     * Implementation of Java clone.
     * <p>Provides means for peculiar creation of new instances of the object.
     */
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public new virtual System.Object MemberwiseClone()
    {
        // ObjectImpl.clone is called before the shallow copy is made, so if it throws (the
        // attribute declares CloneNotSupportedException) no copy is returned. A copy keeps the
        // same tag, payload reference and cached hash.
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    
    [com.ms.vjsharp.cor.JavaFlags(41)]
    public class MMConvST {
        public static PromptingDialogCmd.MMIntfST asIntf(PromptingDialogCmd.MMST mm) {
            // The returned MMIntfST turns each per-variant call into a command and passes it to
            // mm.invoke.
            return new PromptingDialogCmd.MMConvST.MyMMIntf(mm);
        }
        
        public static PromptingDialogCmd.MMST asSimple(PromptingDialogCmd.MMIntfST mm) {
            // The returned MMST takes a command, unpacks it and calls the matching method of mm.
            return new PromptingDialogCmd.MMConvST.MyMM(mm);
        }
        
        /**
         * Implementation of Java clone.
         * <p>Provides means for peculiar creation of new instances of the object.
         */
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public new virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override System.String ToString()
        {
            // Uses the generic object string from ObjectImpl, so it names the adapter and not a
            // command variant.
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
        
        [com.ms.vjsharp.cor.JavaFlags(42)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptingDialogCmd+MMST;")]
        private class MyMM : PromptingDialogCmd.MMST {
            private readonly PromptingDialogCmd.MMIntfST mm;
            
            public MyMM(PromptingDialogCmd.MMIntfST mm) {
                this.mm = mm;
            }
            
            public virtual void invoke(PromptingDialogCmd cmd) {
                // Each branch tests a tag and then reads the payload through the matching as
                // method, so a command built by the factories cannot fail the ensure checks here.
                if (cmd.isOpen())
                    {
                        mm.open();
                    }
                else if (cmd.isOddlStateChanged())
                    {
                        mm.oddlStateChanged(cmd.asOddlStateChanged());
                    }
                else if (cmd.isOddlSchemaChanged())
                    {
                        mm.oddlSchemaChanged(cmd.asOddlSchemaChanged());
                    }
                else if (cmd.isPrivChanged())
                    {
                        mm.privChanged(cmd.asPrivChanged());
                    }
                else if (cmd.isDataFetched())
                    {
                        mm.dataFetched(cmd.asDataFetched());
                    }
                else if (cmd.isSetDataLimit())
                    {
                        mm.setDataLimit(cmd.asSetDataLimit());
                    }
                else if (cmd.isOkPressed())
                    {
                        mm.okPressed();
                    }
                else if (cmd.isCancelPressed())
                    {
                        mm.cancelPressed();
                    }
                else if (cmd.isRequestClose())
                    {
                        mm.requestClose();
                    }
                else if (cmd.isSetLangConsts())
                    {
                        // Splits the bundled payload into its two parts, reversing the packing
                        // done by mkSetLangConsts and MyMMIntf.setLangConsts.
                        PromptingLangConst pair3 = cmd.asSetLangConsts();
                        mm.setLangConsts(pair3.getInputFieldValue(), pair3.getDefaults());
                    }
                else if (cmd.isParamValueChanged())
                    {
                        // Splits key and change back out so that the per-variant handler receives
                        // them as separate arguments.
                        PromptingDialogValueChangedCmd pair10 = cmd.asParamValueChanged();
                        mm.paramValueChanged(pair10.getKey(), pair10.getChange());
                    }
                else
                    throw ocean.common.Err.err();
            }
            
            /**
             * Implementation of Java clone.
             * <p>Provides means for peculiar creation of new instances of the object.
             */
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public new virtual System.Object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override System.String ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(42)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptingDialogCmd+MMIntfST;")]
        private class MyMMIntf : PromptingDialogCmd.MMIntfST {
            private readonly PromptingDialogCmd.MMST mm;
            
            public MyMMIntf(PromptingDialogCmd.MMST mm) {
                this.mm = mm;
            }
            
            public virtual void open() {
                // createOpen returns the shared instance, so repeated open calls pass the same
                // object to mm.
                mm.invoke(PromptingDialogCmd.createOpen());
            }
            
            public virtual void oddlStateChanged(genrap.logic.intf.appliers.ODDLState value) {
                mm.invoke(PromptingDialogCmd.createOddlStateChanged(value));
            }
            
            public virtual void oddlSchemaChanged(genrap.odl.intf.types.erschema.ODDLSchema value) {
                mm.invoke(PromptingDialogCmd.createOddlSchemaChanged(value));
            }
            
            public virtual void privChanged(genrap.odl.intf.types.erschema.SchemaPrivilegesOption value) {
                mm.invoke(PromptingDialogCmd.createPrivChanged(value));
            }
            
            public virtual void dataFetched(genrap.odl.intf.types.datatypes.LimitedTreeDataResult value) {
                mm.invoke(PromptingDialogCmd.createDataFetched(value));
            }
            
            public virtual void setDataLimit(genrap.odl.intf.types.query.DataLimit value) {
                mm.invoke(PromptingDialogCmd.createSetDataLimit(value));
            }
            
            public virtual void okPressed() {
                mm.invoke(PromptingDialogCmd.createOkPressed());
            }
            
            public virtual void cancelPressed() {
                mm.invoke(PromptingDialogCmd.createCancelPressed());
            }
            
            public virtual void requestClose() {
                mm.invoke(PromptingDialogCmd.createRequestClose());
            }
            
            public virtual void setLangConsts(System.String inputFieldValue, PromptingDefValConst defaults) {
                // Builds the bundled PromptingLangConst first, which makes this call equal to
                // invoking mm with mkSetLangConsts(inputFieldValue, defaults).
                mm.invoke(PromptingDialogCmd.createSetLangConsts(PromptingLangConst.create(inputFieldValue, defaults)));
            }
            
            public virtual void paramValueChanged(System.String key, PromptingDialogValueChange change) {
                mm.invoke(PromptingDialogCmd.createParamValueChanged(PromptingDialogValueChangedCmd.create(key, change)));
            }
            
            /**
             * Implementation of Java clone.
             * <p>Provides means for peculiar creation of new instances of the object.
             */
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public new virtual System.Object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override System.String ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
    
    [com.ms.vjsharp.cor.JavaFlags(41)]
    public class NianioConvFunc {
        public static PromptingDialogCmd.NianioMMFunc asNianioMMFunc(PromptingDialogCmd.NianioFunc mm) {
            // The result exposes one method per variant, each building a command and calling
            // func.invoke.
            return new PromptingDialogCmd.NianioConvFunc.MyNianioMMFunc(mm);
        }
        
        public static PromptingDialogCmd.NianioFunc asNianioFunc(PromptingDialogCmd.NianioMMFunc mm) {
            // The result exposes a single invoke that unpacks the command and calls the matching
            // per-variant method of mm.
            return new PromptingDialogCmd.NianioConvFunc.MyNianioFunc(mm);
        }
        
        /**
         * Implementation of Java clone.
         * <p>Provides means for peculiar creation of new instances of the object.
         */
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public new virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
        
        [com.ms.vjsharp.cor.JavaFlags(42)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptingDialogCmd+NianioMMFunc;")]
        private class MyNianioMMFunc : PromptingDialogCmd.NianioMMFunc {
            private readonly PromptingDialogCmd.NianioFunc mm;
            
            public MyNianioMMFunc(PromptingDialogCmd.NianioFunc mm) {
                this.mm = mm;
            }
            
            public virtual PromptingState open(PromptingState state, PromptingDialogExtCmds.AccIntfFunc deliverer) {
                // The returned state comes entirely from mm.invoke; this adapter adds no state
                // change of its own.
                return mm.invoke(state, PromptingDialogCmd.createOpen(), deliverer);
            }
            
            public virtual PromptingState oddlStateChanged(PromptingState state, genrap.logic.intf.appliers.ODDLState value, PromptingDialogExtCmds.AccIntfFunc deliverer) {
                return mm.invoke(state, PromptingDialogCmd.createOddlStateChanged(value), deliverer);
            }
            
            public virtual PromptingState oddlSchemaChanged(PromptingState state, genrap.odl.intf.types.erschema.ODDLSchema value, PromptingDialogExtCmds.AccIntfFunc deliverer) {
                return mm.invoke(state, PromptingDialogCmd.createOddlSchemaChanged(value), deliverer);
            }
            
            public virtual PromptingState privChanged(PromptingState state, genrap.odl.intf.types.erschema.SchemaPrivilegesOption value, PromptingDialogExtCmds.AccIntfFunc deliverer) {
                return mm.invoke(state, PromptingDialogCmd.createPrivChanged(value), deliverer);
            }
            
            public virtual PromptingState dataFetched(PromptingState state, genrap.odl.intf.types.datatypes.LimitedTreeDataResult value, PromptingDialogExtCmds.AccIntfFunc deliverer) {
                return mm.invoke(state, PromptingDialogCmd.createDataFetched(value), deliverer);
            }
            
            public virtual PromptingState setDataLimit(PromptingState state, genrap.odl.intf.types.query.DataLimit value, PromptingDialogExtCmds.AccIntfFunc deliverer) {
                return mm.invoke(state, PromptingDialogCmd.createSetDataLimit(value), deliverer);
            }
            
            public virtual PromptingState okPressed(PromptingState state, PromptingDialogExtCmds.AccIntfFunc deliverer) {
                return mm.invoke(state, PromptingDialogCmd.createOkPressed(), deliverer);
            }
            
            public virtual PromptingState cancelPressed(PromptingState state, PromptingDialogExtCmds.AccIntfFunc deliverer) {
                return mm.invoke(state, PromptingDialogCmd.createCancelPressed(), deliverer);
            }
            
            public virtual PromptingState requestClose(PromptingState state, PromptingDialogExtCmds.AccIntfFunc deliverer) {
                return mm.invoke(state, PromptingDialogCmd.createRequestClose(), deliverer);
            }
            
            public virtual PromptingState setLangConsts(PromptingState state, System.String inputFieldValue, PromptingDefValConst defaults, PromptingDialogExtCmds.AccIntfFunc deliverer) {
                // Packs the two arguments into the same PromptingLangConst that mkSetLangConsts
                // would build before handing the command to mm.
                return mm.invoke(state, PromptingDialogCmd.createSetLangConsts(PromptingLangConst.create(inputFieldValue, defaults)), deliverer);
            }
            
            public virtual PromptingState paramValueChanged(PromptingState state, System.String key, PromptingDialogValueChange change, PromptingDialogExtCmds.AccIntfFunc deliverer) {
                // Packs key and change into a PromptingDialogValueChangedCmd, so mm sees exactly
                // what mkParamValueChanged would produce.
                return mm.invoke(state, PromptingDialogCmd.createParamValueChanged(PromptingDialogValueChangedCmd.create(key, change)), deliverer);
            }
            
            /**
             * Implementation of Java clone.
             * <p>Provides means for peculiar creation of new instances of the object.
             */
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public new virtual System.Object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override System.String ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        
        [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptingDialogCmd+NianioFunc;")]
        [com.ms.vjsharp.cor.JavaFlags(42)]
        private class MyNianioFunc : PromptingDialogCmd.NianioFunc {
            private readonly PromptingDialogCmd.NianioMMFunc mm;
            
            public MyNianioFunc(PromptingDialogCmd.NianioMMFunc mm) {
                this.mm = mm;
            }
            
            public virtual PromptingState invoke(PromptingState state, PromptingDialogCmd cmd, PromptingDialogExtCmds.AccIntfFunc deliverer) {
                // Every branch returns the chosen method's result directly. This adapter never
                // keeps or changes state itself.
                if (cmd.isOpen())
                    return mm.open(state, deliverer);
                else if (cmd.isOddlStateChanged())
                    return mm.oddlStateChanged(state, cmd.asOddlStateChanged(), deliverer);
                else if (cmd.isOddlSchemaChanged())
                    return mm.oddlSchemaChanged(state, cmd.asOddlSchemaChanged(), deliverer);
                else if (cmd.isPrivChanged())
                    return mm.privChanged(state, cmd.asPrivChanged(), deliverer);
                else if (cmd.isDataFetched())
                    return mm.dataFetched(state, cmd.asDataFetched(), deliverer);
                else if (cmd.isSetDataLimit())
                    return mm.setDataLimit(state, cmd.asSetDataLimit(), deliverer);
                else if (cmd.isOkPressed())
                    return mm.okPressed(state, deliverer);
                else if (cmd.isCancelPressed())
                    return mm.cancelPressed(state, deliverer);
                else if (cmd.isRequestClose())
                    return mm.requestClose(state, deliverer);
                else if (cmd.isSetLangConsts())
                    {
                        // The bundled payload is split so that the per-variant function receives
                        // inputFieldValue and defaults as separate arguments.
                        PromptingLangConst pair3 = cmd.asSetLangConsts();
                        return mm.setLangConsts(state, pair3.getInputFieldValue(), pair3.getDefaults(), deliverer);
                    }
                else if (cmd.isParamValueChanged())
                    {
                        // Key and change are unpacked from the bundled payload before the call.
                        PromptingDialogValueChangedCmd pair10 = cmd.asParamValueChanged();
                        return mm.paramValueChanged(state, pair10.getKey(), pair10.getChange(), deliverer);
                    }
                else
                    throw ocean.common.Err.errM(cmd);
            }
            
            /**
             * Implementation of Java clone.
             * <p>Provides means for peculiar creation of new instances of the object.
             */
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public new virtual System.Object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override System.String ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
    
    [com.ms.vjsharp.cor.JavaFlags(41)]
    public class InvokerST {
        /// <summary>
        /// Replaced after every handled command. Before the first command it is the state given to
        /// create.
        /// </summary>
        private PromptingState state;
        
        /// <summary>
        /// Whole-command entry point. It feeds commands into the NianioFunc form of the handler.
        /// </summary>
        private readonly genrap.ui.appLogic.mgrs.prompting.types.PromptingDialogCmd.MMST mm;
        
        /// <summary>
        /// Per-variant entry point. It feeds calls into the NianioMMFunc form of the handler.
        /// </summary>
        private readonly genrap.ui.appLogic.mgrs.prompting.types.PromptingDialogCmd.MMIntfST mmIntf;
        
        /// <summary>
        /// Accumulator passed as the deliverer on every call, so all external commands from one
        /// invoker collect in this one object.
        /// </summary>
        private readonly PromptingDialogExtCmds.AccST acc;
        
        public static PromptingDialogCmd.InvokerST create(PromptingState state, PromptingDialogCmd.NianioFunc func) {
            // Whichever handler form is given, the other is made by NianioConvFunc. For a
            // NianioFunc f, getIntf calls f directly, while getMMIntf goes through MyNianioMMFunc,
            // which rebuilds the command and still calls f.invoke.
            return new PromptingDialogCmd.InvokerST(state, func, PromptingDialogCmd.NianioConvFunc.asNianioMMFunc(func));
        }
        
        public static PromptingDialogCmd.InvokerST create(PromptingState state, PromptingDialogCmd.NianioMMFunc func) {
            // Mirror of the other create. Here getMMIntf calls func directly, and getIntf goes
            // through MyNianioFunc, which dispatches on the tag.
            return new PromptingDialogCmd.InvokerST(state, PromptingDialogCmd.NianioConvFunc.asNianioFunc(func), func);
        }
        
        private InvokerST(PromptingState state, PromptingDialogCmd.NianioFunc func, PromptingDialogCmd.NianioMMFunc mmFunc) {
            // Each invoker gets its own new accumulator, so external commands from separate
            // invokers never mix.
            acc = new PromptingDialogExtCmds.AccST();
            this.state = state;
            // Both entry points hold a reference back to this invoker and read and write its state
            // and accumulator at call time. Commands given through either one therefore act on the
            // same shared state, in call order.
            mm = new PromptingDialogCmd.InvokerST.MyIntf(this, func);
            mmIntf = new PromptingDialogCmd.InvokerST.MyMMIntf(this, mmFunc);
        }
        
        public virtual PromptingState getResult() {
            // Returns the state after all commands handled so far. It holds no copy, just the last
            // value a handler returned.
            return state;
        }
        
        public virtual PromptingDialogCmd.MMST getIntf() {
            return mm;
        }
        
        public virtual PromptingDialogCmd.MMIntfST getMMIntf() {
            return mmIntf;
        }
        
        public virtual PromptingDialogExtCmds getExternalCmds() {
            // Reads whatever the accumulator has gathered from the handler calls made so far.
            return acc.getResult();
        }
        
        /**
         * Implementation of Java clone.
         * <p>Provides means for peculiar creation of new instances of the object.
         */
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public new virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
        
        [com.ms.vjsharp.cor.JavaFlags(34)]
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptingDialogCmd+MMST;")]
        private class MyIntf : PromptingDialogCmd.MMST {
            private readonly PromptingDialogCmd.NianioFunc func;
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private PromptingDialogCmd.InvokerST invoker;
            
            public MyIntf(PromptingDialogCmd.InvokerST invoker, PromptingDialogCmd.NianioFunc func) {
                this.invoker = invoker;
                if (invoker == null)
                    com.ms.vjsharp.lang.ObjectImpl.getClass(invoker);
                this.func = func;
            }
            
            public virtual void invoke(PromptingDialogCmd cmd) {
                // The current state is read, passed to func with the accumulator, and the returned
                // state is written back. If func throws, the assignment never happens and the old
                // state stays.
                invoker.state = func.invoke(invoker.state, cmd, invoker.acc);
            }
            
            /**
             * Implementation of Java clone.
             * <p>Provides means for peculiar creation of new instances of the object.
             */
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public new virtual System.Object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override System.String ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(34)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptingDialogCmd+MMIntfST;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        private class MyMMIntf : PromptingDialogCmd.MMIntfST {
            private readonly PromptingDialogCmd.NianioMMFunc func;
            
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private PromptingDialogCmd.InvokerST invoker;
            
            public MyMMIntf(PromptingDialogCmd.InvokerST invoker, PromptingDialogCmd.NianioMMFunc func) {
                this.invoker = invoker;
                if (invoker == null)
                    com.ms.vjsharp.lang.ObjectImpl.getClass(invoker);
                this.func = func;
            }
            
            public virtual void open() {
                // Same read-call-write pattern as MyIntf.invoke: an exception from func leaves the
                // invoker's state as it was.
                invoker.state = func.open(invoker.state, invoker.acc);
            }
            
            public virtual void oddlStateChanged(genrap.logic.intf.appliers.ODDLState value) {
                invoker.state = func.oddlStateChanged(invoker.state, value, invoker.acc);
            }
            
            public virtual void oddlSchemaChanged(genrap.odl.intf.types.erschema.ODDLSchema value) {
                invoker.state = func.oddlSchemaChanged(invoker.state, value, invoker.acc);
            }
            
            public virtual void privChanged(genrap.odl.intf.types.erschema.SchemaPrivilegesOption value) {
                invoker.state = func.privChanged(invoker.state, value, invoker.acc);
            }
            
            public virtual void dataFetched(genrap.odl.intf.types.datatypes.LimitedTreeDataResult value) {
                invoker.state = func.dataFetched(invoker.state, value, invoker.acc);
            }
            
            public virtual void setDataLimit(genrap.odl.intf.types.query.DataLimit value) {
                invoker.state = func.setDataLimit(invoker.state, value, invoker.acc);
            }
            
            public virtual void okPressed() {
                invoker.state = func.okPressed(invoker.state, invoker.acc);
            }
            
            public virtual void cancelPressed() {
                invoker.state = func.cancelPressed(invoker.state, invoker.acc);
            }
            
            public virtual void requestClose() {
                invoker.state = func.requestClose(invoker.state, invoker.acc);
            }
            
            public virtual void setLangConsts(System.String inputFieldValue, PromptingDefValConst defaults) {
                // The two arguments go to func unbundled. With a NianioFunc-based invoker, the
                // adapter behind func repacks them into one command.
                invoker.state = func.setLangConsts(invoker.state, inputFieldValue, defaults, invoker.acc);
            }
            
            public virtual void paramValueChanged(System.String key, PromptingDialogValueChange change) {
                // Key and change go to func as separate arguments, and the resulting state
                // replaces the invoker's state.
                invoker.state = func.paramValueChanged(invoker.state, key, change, invoker.acc);
            }
            
            /**
             * Implementation of Java clone.
             * <p>Provides means for peculiar creation of new instances of the object.
             */
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public new virtual System.Object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override System.String ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
    
    [com.ms.vjsharp.cor.JavaFlags(1545)]
    [com.ms.vjsharp.cor.JavaInterface]
    public interface MMIntfST {
        void open();
        
        void oddlStateChanged(genrap.logic.intf.appliers.ODDLState value);
        
        void oddlSchemaChanged(genrap.odl.intf.types.erschema.ODDLSchema value);
        
        void privChanged(genrap.odl.intf.types.erschema.SchemaPrivilegesOption value);
        
        void dataFetched(genrap.odl.intf.types.datatypes.LimitedTreeDataResult value);
        
        void setDataLimit(genrap.odl.intf.types.query.DataLimit value);
        
        void okPressed();
        
        void cancelPressed();
        
        void requestClose();
        
        void setLangConsts(System.String inputFieldValue, PromptingDefValConst defaults);
        
        void paramValueChanged(System.String key, PromptingDialogValueChange change);
    }
    
    [com.ms.vjsharp.cor.JavaFlags(1545)]
    [com.ms.vjsharp.cor.JavaInterface]
    public interface MMST {
        void invoke(PromptingDialogCmd cmd);
    }
    
    [com.ms.vjsharp.cor.JavaFlags(1545)]
    [com.ms.vjsharp.cor.JavaInterface]
    public interface NianioFunc {
        PromptingState invoke(PromptingState state, PromptingDialogCmd cmd, PromptingDialogExtCmds.AccIntfFunc deliverer);
    }
    
    [com.ms.vjsharp.cor.JavaFlags(1545)]
    [com.ms.vjsharp.cor.JavaInterface]
    public interface NianioMMFunc {
        PromptingState open(PromptingState state, PromptingDialogExtCmds.AccIntfFunc deliverer);
        
        PromptingState oddlStateChanged(PromptingState state, genrap.logic.intf.appliers.ODDLState value, PromptingDialogExtCmds.AccIntfFunc deliverer);
        
        PromptingState oddlSchemaChanged(PromptingState state, genrap.odl.intf.types.erschema.ODDLSchema value, PromptingDialogExtCmds.AccIntfFunc deliverer);
        
        PromptingState privChanged(PromptingState state, genrap.odl.intf.types.erschema.SchemaPrivilegesOption value, PromptingDialogExtCmds.AccIntfFunc deliverer);
        
        PromptingState dataFetched(PromptingState state, genrap.odl.intf.types.datatypes.LimitedTreeDataResult value, PromptingDialogExtCmds.AccIntfFunc deliverer);
        
        PromptingState setDataLimit(PromptingState state, genrap.odl.intf.types.query.DataLimit value, PromptingDialogExtCmds.AccIntfFunc deliverer);
        
        PromptingState okPressed(PromptingState state, PromptingDialogExtCmds.AccIntfFunc deliverer);
        
        PromptingState cancelPressed(PromptingState state, PromptingDialogExtCmds.AccIntfFunc deliverer);
        
        PromptingState requestClose(PromptingState state, PromptingDialogExtCmds.AccIntfFunc deliverer);
        
        PromptingState setLangConsts(PromptingState state, System.String inputFieldValue, PromptingDefValConst defaults, PromptingDialogExtCmds.AccIntfFunc deliverer);
        
        PromptingState paramValueChanged(PromptingState state, System.String key, PromptingDialogValueChange change, PromptingDialogExtCmds.AccIntfFunc deliverer);
    }
}
}
