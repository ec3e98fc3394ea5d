/*
 * Holds an immutable command with five cases: toogleRequired, labelCmd, descriptionCmd,
 * displayCondidtion and readonlyCondition, where the variant field selects the case and value
 * holds its payload. Factories build instances, the isX tests and asX accessors read them back,
 * and equality and hashing combine variant and payload. Nested adapters translate between a
 * handler taking the whole command and one with a method per case, for plain actions and for state
 * functions. InvokerST folds a sequence of commands into one PromptSetBasicState and collects
 * external commands in one shared accumulator, which callers read after sending the commands.
 */
namespace genrap.ui.appLogic.mgrs.prompting.types
{

    using System;
    using System.ComponentModel;
    
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using com.ms.vjsharp.lang;
    using com.ms.vjsharp.cor;
    using ocean.common;

    /// <summary><p>
    ///  The ADT main interface type of five
    ///  variants.
    /// 
    ///  With functions and classes to manipulate handling
    ///  its all variants.
    ///
    ///  Generated from /app_logic/mgrs/prompting/types/prompt_set_cmds.ads
    ///           on 2012/03/08
    /// </p></summary>
    [JavaInterfaces( "1;schema/runtime/datatypes/ImmObject;" )]
    public class PromptSetBasicCmd: schema.runtime.datatypes.ImmObject
    {
        //$SchemaAdt.objectMembers(.../prompt_set_cmds.ads:96,5)
        private const int TYPE_HASH = 319603850;

        /// <summary>
        /// Cached result of GetHashCode, where 0 means not yet computed. GetHashCode never stores
        /// 0, so the cache is filled at most once per instance.
        /// </summary>
        private int hash = 0;

        /// <summary>
        /// The single shared instance of the payload-free toogleRequired case. Because every
        /// request for that case returns this object, eq finds two such commands equal through its
        /// reference check before comparing any fields.
        /// </summary>
        private static readonly PromptSetBasicCmd CONST_TOOGLEREQUIRED = new PromptSetBasicCmd( 0 );

        /// <summary>
        /// The case tag, from 0 to 4 in factory order: 0 toogleRequired, 1 labelCmd, 2
        /// descriptionCmd, 3 displayCondidtion, 4 readonlyCondition. Every isX test and the
        /// GetHashCode formula depend on this numbering.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload of the case, typed as Object and cast back by the asX accessors. It is null only
        /// for toogleRequired, which is built by the one-argument constructor.
        /// </summary>
        private readonly Object value;

        /// <summary>
        /// Builds a case that carries no payload. Only CONST_TOOGLEREQUIRED is made this way, with
        /// variant 0.
        /// </summary>
        private PromptSetBasicCmd( int variant)
        {
            hash = 0;
            this.variant = variant;
            this.value = null;
           
        }

        /// <summary>
        /// Builds a case that carries a payload. All four payload factories come through here.
        /// </summary>
        private PromptSetBasicCmd( int variant, Object value)
        {
            hash = 0;
            // A payload case must never hold null, so eq, GetHashCode and ToString can rely on
            // value being set whenever the variant is 1 to 4.
            SchemaException.ensure( value != null);

            this.variant = variant;
            this.value = value;
           
        }
        
        //$SchemaAdt.static:103
        /// <summary>
        ///  The ADT constructor
        /// </summary>
        public static PromptSetBasicCmd createToogleRequired()
        {

            // No new object is allocated here. Every caller receives the same instance.
            return CONST_TOOGLEREQUIRED;
        }

        //$SchemaAdt.static:122
        /// <summary>
        ///  The ADT constructor
        /// </summary>
        public static PromptSetBasicCmd createLabelCmd( EnableableStringChange value)
        {

            // Each call creates a new object. Two label commands built from equal payloads are
            // equal under eq, but they are not the same reference.
            return new PromptSetBasicCmd( 1, value);
        }

        //$SchemaAdt.static:138
        /// <summary>
        ///  The ADT constructor
        /// </summary>
        public static PromptSetBasicCmd createDescriptionCmd( EnableableStringChange value)
        {

            return new PromptSetBasicCmd( 2, value);
        }

        //$SchemaAdt.static:160
        /// <summary>
        ///  The ADT constructor
        /// </summary>
        public static PromptSetBasicCmd createDisplayCondidtion( PromptSetCondCmd value)
        {

            return new PromptSetBasicCmd( 3, value);
        }

        //$SchemaAdt.static:173
        /// <summary>
        ///  The ADT constructor
        /// </summary>
        public static PromptSetBasicCmd createReadonlyCondition( PromptSetCondCmd value)
        {

            return new PromptSetBasicCmd( 4, value);
        }

        //$SchemaAdt.isVariant:182
        /// <summary>
        ///  Discriminant tells whether the object variant
        ///  is toogleRequired
        /// </summary>
        public virtual bool isToogleRequired()
        {

            // The isX tests only compare the tag. They never look at value, so they cannot fail.
            return variant == 0;
        }

        //$SchemaAdt.isVariant:186
        /// <summary>
        ///  Discriminant tells whether the object variant
        ///  is labelCmd
        /// </summary>
        public virtual bool isLabelCmd()
        {

            return variant == 1;
        }

        //$SchemaAdt.access:190
        /// <summary>
        ///  Access to the value of variant labelCmd
        /// 
        ///  Pre: Self.is_label_cmd
        /// </summary>
        public virtual EnableableStringChange asLabelCmd()
        {

            // Calling the accessor for the wrong case fails this ensure check before the cast
            // runs. Callers should test the case first, as MyMM and MyNianioFunc do.
            SchemaException.ensure( isLabelCmd());
            return (EnableableStringChange)value;
        }

        //$SchemaAdt.isVariant:130
        /// <summary>
        ///  Discriminant tells whether the object variant
        ///  is descriptionCmd
        /// </summary>
        public virtual bool isDescriptionCmd()
        {

            return variant == 2;
        }

        //$SchemaAdt.access:143
        /// <summary>
        ///  Access to the value of variant descriptionCmd
        /// 
        ///  Pre: Self.is_description_cmd
        /// </summary>
        public virtual EnableableStringChange asDescriptionCmd()
        {

            SchemaException.ensure( isDescriptionCmd());
            return (EnableableStringChange)value;
        }

        //$SchemaAdt.isVariant:148
        /// <summary>
        ///  Discriminant tells whether the object variant
        ///  is displayCondidtion
        /// </summary>
        public virtual bool isDisplayCondidtion()
        {

            return variant == 3;
        }

        //$SchemaAdt.access:165
        /// <summary>
        ///  Access to the value of variant displayCondidtion
        /// 
        ///  Pre: Self.is_display_condidtion
        /// </summary>
        public virtual PromptSetCondCmd asDisplayCondidtion()
        {

            SchemaException.ensure( isDisplayCondidtion());
            return (PromptSetCondCmd)value;
        }

        //$SchemaAdt.isVariant:157
        /// <summary>
        ///  Discriminant tells whether the object variant
        ///  is readonlyCondition
        /// </summary>
        public virtual bool isReadonlyCondition()
        {

            return variant == 4;
        }

        //$SchemaAdt.access:178
        /// <summary>
        ///  Access to the value of variant readonlyCondition
        /// 
        ///  Pre: Self.is_readonly_condition
        /// </summary>
        public virtual PromptSetCondCmd asReadonlyCondition()
        {

            SchemaException.ensure( isReadonlyCondition());
            return (PromptSetCondCmd)value;
        }

        /// <summary>
        ///  Simple match, which does not yield any
        ///  value nor extracts values the variants,
        ///  but just performs actions by side effects.
        /// </summary>
        public virtual void  match()
        {
            // The branches are empty. The only effect is to throw for a tag outside 0–4, which the
            // five factories never produce.
            if (isToogleRequired())
            {
            }
            else if (isLabelCmd())
            {
            }
            else if (isDescriptionCmd())
            {
            }
            else if (isDisplayCondidtion())
            {
            }
            else if (isReadonlyCondition())
            {
            }
            else
            {
                // Err.errM receives this command, so the failure reports the unexpected object.
                throw Err.errM( this);
            }
        }

        /// <summary>
        ///  Simple match, which performs the match and
        ///  accesses each value (for debug or coverage
        ///  analysis).
        /// </summary>
        public virtual void  matchUnpack()
        {
            // Unlike match, this calls each payload accessor. That runs the ensure check and the
            // cast for the current case, and it still throws for an unknown tag.
            if (isToogleRequired())
            {
            }
            else if (isLabelCmd())
            {
                this.asLabelCmd();
            }
            else if (isDescriptionCmd())
            {
                this.asDescriptionCmd();
            }
            else if (isDisplayCondidtion())
            {
                this.asDisplayCondidtion();
            }
            else if (isReadonlyCondition())
            {
                this.asReadonlyCondition();
            }
            else
            {
                throw Err.errM( this);
            }
        }

        public override String ToString()
        {
            // The text is the case name, followed by the payload's own ToString in parentheses
            // when there is one. For example, a labelCmd whose payload prints as X yields
            // "labelCmd(X)", while the shared constant yields "toogleRequired".
            if (isToogleRequired())
            {
                return "toogleRequired";
            }
            else if (isLabelCmd())
            {
                return "labelCmd(" + asLabelCmd() + ")";
            }
            else if (isDescriptionCmd())
            {
                return "descriptionCmd(" + asDescriptionCmd() + ")";
            }
            else if (isDisplayCondidtion())
            {
                return "displayCondidtion(" + asDisplayCondidtion() + ")";
            }
            else if (isReadonlyCondition())
            {
                return "readonlyCondition(" + asReadonlyCondition() + ")";
            }
            else
            {
                // For a tag outside 0–4 this throws instead of returning text.
                throw SchemaException.err();
            }
        }

        /// <summary>
        /// Structural equality. It is true when both commands have the same tag and either both
        /// payloads are null or the payloads are equal under Equals.
        /// </summary>
        public virtual bool eq( PromptSetBasicCmd obj)
        {
            if (obj == null)
            {
                return false;
            }
            // A reference match skips the field comparison. This is the common path for the shared
            // toogleRequired constant.
            if (this == obj)
            {
                return true;
            }
            
            // The tag is compared first, so a labelCmd and a descriptionCmd carrying the same
            // EnableableStringChange are still unequal. The null branch covers toogleRequired,
            // whose payload is always null.
            return variant == obj.variant && 
                (value == null ? 
                                obj.value == null : 
                                obj.value != null && value.Equals(obj.value));
        }
        
        /// <summary>
        /// Any object that is not a PromptSetBasicCmd, including null, yields false before eq is
        /// called.
        /// </summary>
        public override bool Equals( Object obj)
        {
            return obj is PromptSetBasicCmd && eq( (PromptSetBasicCmd) obj);
        }
        
        /// <summary>
        /// The hash is computed lazily on first use and then kept in the hash field. Changing this
        /// formula changes the hash of every command.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // The seed depends only on the tag. It gives 1601 for 0, 1523 for 1, 1447 for 2,
                // 1373 for 3 and 1301 for 4, since for example 1 × (1 − 79) + 1601 = 1523.
                int valueHash = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    // Payload cases mix in the payload's hash. A String payload goes through
                    // StringImpl.hashCode, and any other payload goes through ObjectImpl.hashCode.
                    valueHash = valueHash ^ (value is String ?
                                                  StringImpl.hashCode((String)value)   :
                                                   ObjectImpl.hashCode(value));
                }
                else
                {
                    // The payload-free case has nothing to mix in, so it is mixed with TYPE_HASH
                    // instead.
                    valueHash = valueHash ^ TYPE_HASH;
                }
                // A computed 0 is replaced by TYPE_HASH. This way the value 0 keeps meaning "not
                // cached", and a later call does not recompute.
                hash = (valueHash != 0 ? valueHash : TYPE_HASH);
            }
            return hash;
        }

        //////////////////////////////////////////////////////////
        //
        // convert
        //
        //$SchemaAdt.convertMlInterface.decl:81
        /// <summary>
        ///  Simple match interface. Multi-method simplified to
        ///  one method.
        /// </summary>
        [JavaInterface, JavaFlags( 1545 /*ACC_PUBLIC | ACC_ABSTRACT | ACC_STATIC | ACC_INTERFACE*/)]
        public interface MMST
        {
            /// <summary>
            /// A handler that receives the whole command and must branch on its case itself.
            /// </summary>
            void  invoke( PromptSetBasicCmd cmd);
        }

        //$SchemaAdt.convertMlInterface.decl:81
        /// <summary>
        ///  Match interface. Multi-method simplified to
        ///  one method.
        /// </summary>
        [JavaInterface, JavaFlags( 1545 /*ACC_PUBLIC | ACC_ABSTRACT | ACC_STATIC | ACC_INTERFACE*/)]
        public interface MMIntfST
        {
            /// <summary>
            /// The per-case handler form. The dispatcher has already chosen the case, so each
            /// method receives the unwrapped payload, and toogleRequired receives none.
            /// </summary>
            void  toogleRequired();
            void  labelCmd( EnableableStringChange value);
            void  descriptionCmd( EnableableStringChange value);
            void  displayCondidtion( PromptSetCondCmd value);
            void  readonlyCondition( PromptSetCondCmd value);
        }

        //$SchemaAdt.convertMlConv.instance.decl:91
        /// <summary>
        ///  Conversion from the main interface to multi-match
        ///  interface.
        /// </summary>
        [JavaFlags( 41 /*ACC_PUBLIC | ACC_FINAL | ACC_STATIC*/)]
        public class MMConvST
        {
            public MMConvST()
            {
            }

            /// <summary>
            ///  Conversion from the main interface to multi-match
            ///  interface.
            /// </summary>
            public static PromptSetBasicCmd.MMIntfST asIntf( PromptSetBasicCmd.MMST mm)
            {
                // Wraps a whole-command handler so that it can be driven through per-case calls.
                // Each case method rebuilds the matching command and passes it to invoke.
                return new MyMMIntf( mm);
            }

            /// <summary>
            ///  Convertion from multi-match function to a simple
            ///  one.
            /// </summary>
            public static PromptSetBasicCmd.MMST asSimple( PromptSetBasicCmd.MMIntfST mm)
            {
                // Wraps a per-case handler so that it can be driven with whole commands. invoke
                // tests the tag and calls the method for that case with its payload.
                return new MyMM( mm);
            }

            //$SchemaAdt.anonymousType:156
            [JavaInterfaces( "1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetBasicCmd+MMST;"), JavaFlags( 42 /*ACC_PRIVATE | ACC_FINAL | ACC_SUPER*/)]
            private class MyMM: PromptSetBasicCmd.MMST
            {
                //$SchemaAdt.objectMembers(*anonymous:156,4)
                private readonly PromptSetBasicCmd.MMIntfST mm;

                //.MMConv.MMConv:786
                public MyMM( PromptSetBasicCmd.MMIntfST mm)
                {

                    // The wrapped per-case handler is held without any null check. A null handler
                    // only fails when invoke is first called.
                    this.mm = mm;
                }

                //.MMConv.MMConv:248
                public virtual void  invoke( PromptSetBasicCmd cmd)
                {
                    // The tests run in factory order, and at most one matches. For example, a
                    // readonlyCondition command fails the first four tests and calls
                    // mm.readonlyCondition with its PromptSetCondCmd.
                    if (cmd.isToogleRequired())
                    {
                        mm.toogleRequired();
                    }
                    else if (cmd.isLabelCmd())
                    {
                        mm.labelCmd( cmd.asLabelCmd());
                    }
                    else if (cmd.isDescriptionCmd())
                    {
                        mm.descriptionCmd( cmd.asDescriptionCmd());
                    }
                    else if (cmd.isDisplayCondidtion())
                    {
                        mm.displayCondidtion( cmd.asDisplayCondidtion());
                    }
                    else if (cmd.isReadonlyCondition())
                    {
                        mm.readonlyCondition( cmd.asReadonlyCondition());
                    }
                    else
                    {
                        // The result is an exception for a tag outside 0–4. Unlike the other
                        // dispatchers, Err.err is given no object to report.
                        throw Err.err();
                    }
                }
            }

            //$SchemaAdt.anonymousType:299
            [JavaInterfaces( "1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetBasicCmd+MMIntfST;"), JavaFlags( 42 /*ACC_PRIVATE | ACC_FINAL | ACC_SUPER*/)]
            private class MyMMIntf: PromptSetBasicCmd.MMIntfST
            {
                //$SchemaAdt.objectMembers(*anonymous:299,4)
                private readonly PromptSetBasicCmd.MMST mm;

                //.MMConv.MMConv:794
                public MyMMIntf( PromptSetBasicCmd.MMST mm)
                {

                    this.mm = mm;
                }

                //.MMConv.MMConv:363
                public virtual void  toogleRequired()
                {
                    // A new command is rebuilt for the forwarded call. For toogleRequired this is
                    // the shared constant, and the payload factories check that the value is not
                    // null before mm is called.
                    mm.invoke( PromptSetBasicCmd.createToogleRequired());
                }

                //.MMConv.MMConv:368
                public virtual void  labelCmd( EnableableStringChange value)
                {
                    mm.invoke( PromptSetBasicCmd.createLabelCmd( value));
                }

                //.MMConv.MMConv:374
                public virtual void  descriptionCmd( EnableableStringChange value)
                {
                    mm.invoke( PromptSetBasicCmd.createDescriptionCmd( value));
                }

                //.MMConv.MMConv:380
                public virtual void  displayCondidtion( PromptSetCondCmd value)
                {
                    mm.invoke( PromptSetBasicCmd.createDisplayCondidtion( value));
                }

                //.MMConv.MMConv:386
                public virtual void  readonlyCondition( PromptSetCondCmd value)
                {
                    mm.invoke( PromptSetBasicCmd.createReadonlyCondition( value));
                }
            }

        }

        //$SchemaAdt.convertNianio.decl:76
        /// <summary>
        ///  Nianio function interface.
        /// </summary>
        [JavaInterface, JavaFlags( 1545 /*ACC_PUBLIC | ACC_ABSTRACT | ACC_STATIC | ACC_INTERFACE*/)]
        public interface NianioFunc
        {
            /// <summary>
            ///  Invoke function with the state and value.
            /// </summary>
            PromptSetBasicState invoke( PromptSetBasicState state, PromptSetBasicCmd cmd, PromptSetBasicExtCmds.AccIntfFunc deliverer);
        }

        //$SchemaAdt.convertNianio.decl:88
        /// <summary>
        ///  Multi-match Nianio function interface.
        /// </summary>
        [JavaInterface, JavaFlags( 1545 /*ACC_PUBLIC | ACC_ABSTRACT | ACC_STATIC | ACC_INTERFACE*/)]
        public interface NianioMMFunc
        {
            /// <summary>
            /// The per-case form of a state transition. Each method receives the current state, the
            /// case payload if any, and the deliverer, and it returns the next state.
            /// </summary>
            PromptSetBasicState toogleRequired( PromptSetBasicState state, PromptSetBasicExtCmds.AccIntfFunc deliverer);
            PromptSetBasicState labelCmd( PromptSetBasicState state, [JavaFlags( 16)] EnableableStringChange value, PromptSetBasicExtCmds.AccIntfFunc deliverer);
            PromptSetBasicState descriptionCmd( PromptSetBasicState state, [JavaFlags( 16)] EnableableStringChange value, PromptSetBasicExtCmds.AccIntfFunc deliverer);
            PromptSetBasicState displayCondidtion( PromptSetBasicState state, [JavaFlags( 16)] PromptSetCondCmd value, PromptSetBasicExtCmds.AccIntfFunc deliverer);
            PromptSetBasicState readonlyCondition( PromptSetBasicState state, [JavaFlags( 16)] PromptSetCondCmd value, PromptSetBasicExtCmds.AccIntfFunc deliverer);
        }

        //$SchemaAdt.convertNianio.conv.instance.decl:97
        /// <summary>
        ///  Conversion from nianio functions to multi-match nianio
        ///  ones.
        /// </summary>
        [JavaFlags( 41 /*ACC_PUBLIC | ACC_FINAL | ACC_STATIC*/)]
        public class NianioConvFunc
        {
            public NianioConvFunc()
            {
            }

            /// <summary>
            ///  Conversion from nianio-function to multi-match nianio
            ///  function.
            /// </summary>
            public static PromptSetBasicCmd.NianioMMFunc asNianioMMFunc( PromptSetBasicCmd.NianioFunc mm)
            {
                // Wraps a whole-command state function so that it can be called per case. Each
                // method rebuilds the command and passes the state and deliverer through
                // unchanged.
                return new MyNianioMMFunc( mm);
            }

            /// <summary>
            ///  Conversion from multi-match nianio function to
            ///  standard nianio-function.
            /// </summary>
            public static PromptSetBasicCmd.NianioFunc asNianioFunc( PromptSetBasicCmd.NianioMMFunc mm)
            {
                // Wraps a per-case state function so that it can be called with whole commands.
                // The returned invoke dispatches on the tag.
                return new MyNianioFunc( mm);
            }

            //$SchemaAdt.anonymousType:407
            [JavaInterfaces( "1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetBasicCmd+NianioMMFunc;"), JavaFlags( 42 /*ACC_PRIVATE | ACC_FINAL | ACC_SUPER*/)]
            private class MyNianioMMFunc: PromptSetBasicCmd.NianioMMFunc
            {
                //$SchemaAdt.objectMembers(*anonymous:407,4)
                private readonly PromptSetBasicCmd.NianioFunc mm;

                //.MMConv.MMConv:975
                public MyNianioMMFunc( PromptSetBasicCmd.NianioFunc mm)
                {

                    this.mm = mm;
                }

                public virtual PromptSetBasicState toogleRequired( PromptSetBasicState state, PromptSetBasicExtCmds.AccIntfFunc deliverer)
                {
                    // The state and deliverer go to mm unchanged. Whatever state mm.invoke returns
                    // becomes the result.
                    return mm.invoke( state, PromptSetBasicCmd.createToogleRequired(), deliverer);
                }

                public virtual PromptSetBasicState labelCmd( PromptSetBasicState state, [JavaFlags( 16)] EnableableStringChange value, PromptSetBasicExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke( state, PromptSetBasicCmd.createLabelCmd( value), deliverer);
                }

                public virtual PromptSetBasicState descriptionCmd( PromptSetBasicState state, [JavaFlags( 16)] EnableableStringChange value, PromptSetBasicExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke( state, PromptSetBasicCmd.createDescriptionCmd( value), deliverer);
                }

                public virtual PromptSetBasicState displayCondidtion( PromptSetBasicState state, [JavaFlags( 16)] PromptSetCondCmd value, PromptSetBasicExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke( state, PromptSetBasicCmd.createDisplayCondidtion( value), deliverer);
                }

                public virtual PromptSetBasicState readonlyCondition( PromptSetBasicState state, [JavaFlags( 16)] PromptSetCondCmd value, PromptSetBasicExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke( state, PromptSetBasicCmd.createReadonlyCondition( value), deliverer);
                }
            }

            //$SchemaAdt.anonymousType:477
            [JavaInterfaces( "1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetBasicCmd+NianioFunc;"), JavaFlags( 42 /*ACC_PRIVATE | ACC_FINAL | ACC_SUPER*/)]
            private class MyNianioFunc: PromptSetBasicCmd.NianioFunc
            {
                //$SchemaAdt.objectMembers(*anonymous:477,4)
                private readonly PromptSetBasicCmd.NianioMMFunc mm;

                //.MMConv.MMConv:984
                public MyNianioFunc( PromptSetBasicCmd.NianioMMFunc mm)
                {

                    this.mm = mm;
                }

                //.MMConv.MMConv:1006
                public virtual PromptSetBasicState invoke( PromptSetBasicState state, PromptSetBasicCmd cmd, PromptSetBasicExtCmds.AccIntfFunc deliverer)
                {
                    // The dispatch follows the same case order as MyMM.invoke, but it returns the
                    // new state produced by the chosen case method.
                    if (cmd.isToogleRequired())
                    {
                        return mm.toogleRequired( state, deliverer);
                    }
                    else if (cmd.isLabelCmd())
                    {
                        return mm.labelCmd( state, cmd.asLabelCmd(), deliverer);
                    }
                    else if (cmd.isDescriptionCmd())
                    {
                        return mm.descriptionCmd( state, cmd.asDescriptionCmd(), deliverer);
                    }
                    else if (cmd.isDisplayCondidtion())
                    {
                        return mm.displayCondidtion( state, cmd.asDisplayCondidtion(), deliverer);
                    }
                    else if (cmd.isReadonlyCondition())
                    {
                        return mm.readonlyCondition( state, cmd.asReadonlyCondition(), deliverer);
                    }
                    else
                    {
                        // Err.errM receives the command for a tag outside 0–4. No state is
                        // returned.
                        throw Err.errM( cmd);
                    }
                }
            }

        }

        //$SchemaAdt.convertInvoker.decl:96
        /// <summary>
        ///  Invoke object of simple match.
        /// </summary>
        [JavaFlags( 41 /*ACC_PUBLIC | ACC_FINAL | ACC_STATIC*/)]
        public class InvokerST
        {
            /// <summary>
            /// The current state in the fold. It is not readonly, because both inner handlers
            /// overwrite it after each command they process.
            /// </summary>
            private PromptSetBasicState state;
            private readonly PromptSetBasicCmd.MMST mm;
            private readonly PromptSetBasicCmd.MMIntfST mmIntf;
            /// <summary>
            /// One accumulator for the invoker's whole lifetime. It is passed as the deliverer on
            /// every command, so its result reflects all commands fed through either interface.
            /// </summary>
            private readonly PromptSetBasicExtCmds.AccST acc;
            
            //$SchemaAdt.staticContructor.convert:56
            public static PromptSetBasicCmd.InvokerST create( PromptSetBasicState state, PromptSetBasicCmd.NianioFunc func)
            {
                // The given function is used directly for whole commands, and a per-case wrapper
                // of it is used for getMMIntf. Both paths therefore run the same logic.
                return new PromptSetBasicCmd.InvokerST( state, func, PromptSetBasicCmd.NianioConvFunc.asNianioMMFunc( func));
            }

            //$SchemaAdt.staticContructor.convert:64
            public static PromptSetBasicCmd.InvokerST create( PromptSetBasicState state, PromptSetBasicCmd.NianioMMFunc func)
            {
                // This is the mirror of the other create method. The per-case function is used as
                // given, and a whole-command wrapper of it is built for getIntf.
                return new PromptSetBasicCmd.InvokerST( state, PromptSetBasicCmd.NianioConvFunc.asNianioFunc( func), func);
            }

            //.MMConv.MMConv:1306
            private InvokerST( PromptSetBasicState state, PromptSetBasicCmd.NianioFunc func, PromptSetBasicCmd.NianioMMFunc mmFunc)
            {

                // A new accumulator is created for each invoker, so external commands are never
                // shared between invokers.
                acc = new PromptSetBasicExtCmds.AccST();
                this.state = state;
                // Both handlers are given this invoker, so commands sent through either one update
                // the same state and accumulator in the order they are sent.
                this.mm = new MyIntf( this, func);
                this.mmIntf = new MyMMIntf( this, mmFunc);
            }

            //.MMConv.MMConv:329
            public virtual PromptSetBasicState getResult()
            {
                // Returns the state after every command sent so far. Before any command is sent,
                // it is the state passed to create.
                return state;
            }

            //.MMConv.MMConv:333
            public virtual PromptSetBasicCmd.MMST getIntf()
            {
                return mm;
            }

            //.MMConv.MMConv:337
            public virtual PromptSetBasicCmd.MMIntfST getMMIntf()
            {
                return mmIntf;
            }

            //.MMConv.MMConv:341
            public virtual PromptSetBasicExtCmds getExternalCmds()
            {
                // Reads what the shared accumulator has collected. Callers should ask for it after
                // sending their commands.
                return acc.getResult();
            }

            //$SchemaAdt.anonymousType:260
            [JavaInterfaces( "1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetBasicCmd+MMST;"), JavaFlags( 34), InnerAttribute]
            private class MyIntf: PromptSetBasicCmd.MMST
            {
                //$SchemaAdt.objectMembers(*anonymous:260,28)
                [EditorBrowsable( EditorBrowsableState.Never), JavaFlags( 32770)]
                private PromptSetBasicCmd.InvokerST invoker;

                /// <summary>
                /// A whole-command state function. In the form built by the second create method,
                /// it is a wrapper around a per-case function.
                /// </summary>
                private readonly PromptSetBasicCmd.NianioFunc func;

                //.MMConv.MMConv:1314
                public MyIntf( PromptSetBasicCmd.InvokerST outer, PromptSetBasicCmd.NianioFunc func)
                {
                    // The back reference gives this handler access to the invoker's private state
                    // and acc fields.
                    this.invoker = outer;
                    // This line is reached only when no invoker was given. No check is made on
                    // func.
                    if (outer == null) ObjectImpl.getClass( outer);
                

                    this.func = func;
                }

                //.MMConv.MMConv:672
                public virtual void  invoke( PromptSetBasicCmd cmd)
                {
                    // This is a fold step. The current state and the shared accumulator go into
                    // the function, and its returned state replaces the invoker's state for the
                    // next command.
                    invoker.state = func.invoke( invoker.state, cmd, invoker.acc);
                }
            }

            //$SchemaAdt.anonymousType:350
            [JavaInterfaces( "1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetBasicCmd+MMIntfST;"), JavaFlags( 34), InnerAttribute]
            private class MyMMIntf: PromptSetBasicCmd.MMIntfST
            {
                //$SchemaAdt.objectMembers(*anonymous:350,25)
                [EditorBrowsable( EditorBrowsableState.Never), JavaFlags( 32770)]
                private PromptSetBasicCmd.InvokerST invoker;

                private readonly PromptSetBasicCmd.NianioMMFunc func;

                //.MMConv.MMConv:1325
                public MyMMIntf( PromptSetBasicCmd.InvokerST outer, PromptSetBasicCmd.NianioMMFunc func)
                {
                    this.invoker = outer;
                    if (outer == null) ObjectImpl.getClass( outer);
                

                    this.func = func;
                }

                //.MMConv.MMConv:443
                public virtual void  toogleRequired()
                {
                    // Each per-case call performs the same fold step. It passes the current state
                    // and the shared accumulator to the matching method of func, then stores the
                    // returned state back into the invoker.
                    invoker.state = func.toogleRequired( invoker.state, invoker.acc);
                }

                //.MMConv.MMConv:457
                public virtual void  labelCmd( EnableableStringChange value)
                {
                    invoker.state = func.labelCmd( invoker.state, value, invoker.acc);
                }

                //.MMConv.MMConv:471
                public virtual void  descriptionCmd( EnableableStringChange value)
                {
                    invoker.state = func.descriptionCmd( invoker.state, value, invoker.acc);
                }

                //.MMConv.MMConv:485
                public virtual void  displayCondidtion( PromptSetCondCmd value)
                {
                    invoker.state = func.displayCondidtion( invoker.state, value, invoker.acc);
                }

                //.MMConv.MMConv:499
                public virtual void  readonlyCondition( PromptSetCondCmd value)
                {
                    invoker.state = func.readonlyCondition( invoker.state, value, invoker.acc);
                }
            }
        }
    }
}
