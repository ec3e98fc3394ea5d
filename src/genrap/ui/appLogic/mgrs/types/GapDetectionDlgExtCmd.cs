/*
 * Models a closed set of commands as an immutable tagged value, and converts between two ways of
 * receiving those commands. A GapDetectionDlgExtCmd holds an integer variant from 0 to 30. Nine of
 * those variants also carry a non-null payload. The other twenty-two are shared instances built in
 * the static constructor and returned by their create methods. Callers read a command through
 * paired is and as methods, which check the tag before casting. MMConv adapts a handler that takes
 * whole commands (MM) to one with a method per command (MMIntf), and back again.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using StringBuffer = java.lang.StringBuffer;
namespace genrap.ui.appLogic.mgrs.types {
    /// <summary>
    /// Variant and value are readonly, so only the lazily filled hash cache changes after
    /// construction. Equality and hashing go by variant and payload, so a shared constant and a
    /// clone of it compare equal.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GapDetectionDlgExtCmd: schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// A stateless pair of static adapters. The wrappers they return hold only the wrapped
        /// handler, so converting twice, as in asSimple(asIntf(m)), gives a two-layer wrapper
        /// around m rather than m itself.
        /// </summary>
        [JavaFlags(41)]
        public class MMConv {
            /// <summary>
            /// Wraps a command sink so that calls such as close() or setColor(c) are first packed
            /// into a GapDetectionDlgExtCmd and then passed to mm.invoke. Nothing is cached, so two
            /// calls with the same mm give two distinct wrappers.
            /// </summary>
            public static MMIntf asIntf(MM mm) {
                return new MMConv.MyMMIntf(mm);
            }
            /// <summary>
            /// Wraps a per-command handler so that invoke(cmd) reads the command's variant and
            /// calls the matching MMIntf method, unpacking the payload where the variant carries
            /// one.
            /// </summary>
            public static MM asSimple(MMIntf mm) {
                return new MMConv.MyMM(mm);
            }
            public MMConv() {
            }
            /// <summary>
            /// Runs ObjectImpl.clone on this instance before returning the runtime's shallow copy;
            /// the same two-step pattern appears in all four classes of this file.
            /// </summary>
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
            /// <summary>
            /// Adapter from the per-command MMIntf to the single-entry MM interface; its only state
            /// is the target it forwards to.
            /// </summary>
            [JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/GapDetectionDlgExtCmd+MM;")]
            [JavaFlags(42)]
            class MyMM: MM {
                /// <summary>
                /// Target of every dispatch. The constructor stores it without a null check, so a
                /// null target only fails when invoke first calls a method on it.
                /// </summary>
                readonly MMIntf mm;
                public MyMM(MMIntf mm) {
                    this.mm = mm;
                }
                /// <summary>
                /// Tests the variants in tag order from 0 to 30 and stops at the first match, so
                /// one command leads to exactly one MMIntf call. For example, createSetExpr("x")
                /// has variant 15: it fails the fifteen earlier tests and reaches mm.setExpr("x")
                /// via asSetExpr, whose own tag check passes. A null cmd throws at the first
                /// isClose call.
                /// </summary>
                public virtual void invoke(GapDetectionDlgExtCmd cmd) {
                    if (cmd.isClose()) {
                        mm.close();
                    } else {
                        if (cmd.isCancel()) {
                            mm.cancel();
                        } else {
                            // Payload variants read their value through the as accessor, which
                            // re-checks the tag with SchemaException.ensure before casting. The
                            // cast therefore never meets a payload stored for another variant.
                            if (cmd.isSelectResult()) {
                                mm.selectResult(cmd.asSelectResult());
                            } else {
                                if (cmd.isDeselectResult()) {
                                    mm.deselectResult(cmd.asDeselectResult());
                                } else {
                                    if (cmd.isSetColor()) {
                                        mm.setColor(cmd.asSetColor());
                                    } else {
                                        if (cmd.isSetShowGap()) {
                                            mm.setShowGap();
                                        } else {
                                            if (cmd.isSetShowGapRange()) {
                                                mm.setShowGapRange();
                                            } else {
                                                if (cmd.isSetNullAsGap()) {
                                                    mm.setNullAsGap();
                                                } else {
                                                    if (cmd.isUnsetShowGap()) {
                                                        mm.unsetShowGap();
                                                    } else {
                                                        if (cmd.isUnsetShowGapRange()) {
                                                            mm.unsetShowGapRange();
                                                        } else {
                                                            if (cmd.isUnsetNullAsGap()) {
                                                                mm.unsetNullAsGap();
                                                            } else {
                                                                if (cmd.isFormatPressed()) {
                                                                    mm.formatPressed();
                                                                } else {
                                                                    if (cmd.isSetDataType()) {
                                                                        mm.setDataType(cmd.asSetDataType());
                                                                    } else {
                                                                        if (cmd.isSetGapValue()) {
                                                                            mm.setGapValue(cmd.asSetGapValue());
                                                                        } else {
                                                                            if (cmd.isSetField()) {
                                                                                mm.setField(cmd.asSetField());
                                                                            } else {
                                                                                if (cmd.isSetExpr()) {
                                                                                    mm.setExpr(cmd.asSetExpr());
                                                                                } else {
                                                                                    if (cmd.isShowExprCreator()) {
                                                                                        mm.showExprCreator();
                                                                                    } else {
                                                                                        if (cmd.isShowExprPanel()) {
                                                                                            mm.showExprPanel();
                                                                                        } else {
                                                                                            if (cmd.isShowFieldPanel()) {
                                                                                                mm.showFieldPanel();
                                                                                            } else {
                                                                                                // Message text and message colour are separate
                                                                                                // commands, variants 19 and 20, each with its own
                                                                                                // payload type.
                                                                                                if (cmd.isSetMsg()) {
                                                                                                    mm.setMsg(cmd.asSetMsg());
                                                                                                } else {
                                                                                                    if (cmd.isSetMsgColor()) {
                                                                                                        mm.setMsgColor(cmd.asSetMsgColor());
                                                                                                    } else {
                                                                                                        // From here on every branch is payload-free
                                                                                                        // (variants 21 to 30), so the call passes no
                                                                                                        // argument.
                                                                                                        if (cmd.isSetGapEnable()) {
                                                                                                            mm.setGapEnable();
                                                                                                        } else {
                                                                                                            if (cmd.isSetDataTypeEnable()) {
                                                                                                                mm.setDataTypeEnable();
                                                                                                            } else {
                                                                                                                if (cmd.isSetSelectOptionsEnable()) {
                                                                                                                    mm.setSelectOptionsEnable();
                                                                                                                } else {
                                                                                                                    if (cmd.isSetAddOptionsEnable()) {
                                                                                                                        mm.setAddOptionsEnable();
                                                                                                                    } else {
                                                                                                                        if (cmd.isSetOkEnable()) {
                                                                                                                            mm.setOkEnable();
                                                                                                                        } else {
                                                                                                                            if (cmd.isSetGapDisable()) {
                                                                                                                                mm.setGapDisable();
                                                                                                                            } else {
                                                                                                                                if (cmd.isSetDataTypeDisable()) {
                                                                                                                                    mm.setDataTypeDisable();
                                                                                                                                } else {
                                                                                                                                    if (cmd.isSetSelectOptionsDisable()) {
                                                                                                                                        mm.setSelectOptionsDisable();
                                                                                                                                    } else {
                                                                                                                                        if (cmd.isSetAddOptionsDisable()) {
                                                                                                                                            mm.setAddOptionsDisable();
                                                                                                                                        } else {
                                                                                                                                            if (cmd.isSetOkDisable()) {
                                                                                                                                                mm.setOkDisable();
                                                                                                                                            } else {
                                                                                                                                                // Reached only if the variant lies outside 0 to 30.
                                                                                                                                                // The private constructors are called with those
                                                                                                                                                // values alone, so this branch covers a tag that no
                                                                                                                                                // factory in this class produces.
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
                /// Same clone pattern as the outer adapter. The shallow copy shares the same target
                /// mm, because the field reference is copied as-is.
                /// </summary>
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
            /// Adapter from the single-entry MM interface to the per-command MMIntf. Each method
            /// builds the matching command through the outer factory methods and forwards it in one
            /// call.
            /// </summary>
            [JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/GapDetectionDlgExtCmd+MMIntf;")]
            [JavaFlags(42)]
            class MyMMIntf: MMIntf {
                /// <summary>
                /// Receiver of every command built here; like MyMM, it stores the reference without
                /// checking it.
                /// </summary>
                readonly MM mm;
                public MyMMIntf(MM mm) {
                    this.mm = mm;
                }
                /// <summary>
                /// Payload-free commands come from the shared constants, so repeated calls pass the
                /// same instance to invoke and allocate nothing.
                /// </summary>
                public virtual void close() {
                    mm.invoke(createClose());
                }
                public virtual void cancel() {
                    mm.invoke(createCancel());
                }
                /// <summary>
                /// Payload commands are allocated fresh on each call. A null value fails
                /// SchemaException.ensure in the command constructor before mm.invoke is reached.
                /// </summary>
                public virtual void selectResult(ResultType value) {
                    mm.invoke(createSelectResult(value));
                }
                public virtual void deselectResult(ResultType value) {
                    mm.invoke(createDeselectResult(value));
                }
                public virtual void setColor(genrap.reportschema.@base.Color value) {
                    mm.invoke(createSetColor(value));
                }
                public virtual void setShowGap() {
                    mm.invoke(createSetShowGap());
                }
                public virtual void setShowGapRange() {
                    mm.invoke(createSetShowGapRange());
                }
                public virtual void setNullAsGap() {
                    mm.invoke(createSetNullAsGap());
                }
                public virtual void unsetShowGap() {
                    mm.invoke(createUnsetShowGap());
                }
                public virtual void unsetShowGapRange() {
                    mm.invoke(createUnsetShowGapRange());
                }
                public virtual void unsetNullAsGap() {
                    mm.invoke(createUnsetNullAsGap());
                }
                public virtual void formatPressed() {
                    mm.invoke(createFormatPressed());
                }
                /// <summary>
                /// The DatePart argument becomes the payload of variant 12, so the receiver gets it
                /// back via asSetDataType.
                /// </summary>
                public virtual void setDataType(genrap.odl.intf.types.expr.DatePart value) {
                    mm.invoke(createSetDataType(value));
                }
                /// <summary>
                /// Strings are stored as the payload object unchanged; the only value rejected on
                /// the way in is null.
                /// </summary>
                public virtual void setGapValue(string value) {
                    mm.invoke(createSetGapValue(value));
                }
                public virtual void setField(genrap.logic.intf.types.ValueRefExpr value) {
                    mm.invoke(createSetField(value));
                }
                public virtual void setExpr(string value) {
                    mm.invoke(createSetExpr(value));
                }
                public virtual void showExprCreator() {
                    mm.invoke(createShowExprCreator());
                }
                public virtual void showExprPanel() {
                    mm.invoke(createShowExprPanel());
                }
                public virtual void showFieldPanel() {
                    mm.invoke(createShowFieldPanel());
                }
                public virtual void setMsg(Msgs value) {
                    mm.invoke(createSetMsg(value));
                }
                public virtual void setMsgColor(MsgColor value) {
                    mm.invoke(createSetMsgColor(value));
                }
                /// <summary>
                /// Enable and disable are separate payload-free commands (variants 21 to 25 and 26
                /// to 30) rather than one command with a flag.
                /// </summary>
                public virtual void setGapEnable() {
                    mm.invoke(createSetGapEnable());
                }
                public virtual void setDataTypeEnable() {
                    mm.invoke(createSetDataTypeEnable());
                }
                public virtual void setSelectOptionsEnable() {
                    mm.invoke(createSetSelectOptionsEnable());
                }
                public virtual void setAddOptionsEnable() {
                    mm.invoke(createSetAddOptionsEnable());
                }
                public virtual void setOkEnable() {
                    mm.invoke(createSetOkEnable());
                }
                public virtual void setGapDisable() {
                    mm.invoke(createSetGapDisable());
                }
                public virtual void setDataTypeDisable() {
                    mm.invoke(createSetDataTypeDisable());
                }
                public virtual void setSelectOptionsDisable() {
                    mm.invoke(createSetSelectOptionsDisable());
                }
                public virtual void setAddOptionsDisable() {
                    mm.invoke(createSetAddOptionsDisable());
                }
                public virtual void setOkDisable() {
                    mm.invoke(createSetOkDisable());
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
            }
        }
        /// <summary>
        /// Single-entry form of a command receiver. The handler gets the whole tagged value and
        /// must branch on its variant itself, as MyMM does.
        /// </summary>
        [JavaFlags(1545)]
        [JavaInterface]
        public interface MM {
            /// <summary>
            /// MyMM's implementation throws through ocean.common.Err for a tag it does not
            /// recognise.
            /// </summary>
            void invoke(GapDetectionDlgExtCmd cmd);
        }
        /// <summary>
        /// Per-command form of the receiver, with one method for each of the 31 variants in tag
        /// order; payload variants take their payload as the argument. Adding a variant means
        /// adding a method here, a branch in both MMConv adapters, and cases in match, matchUnpack
        /// and ToString.
        /// </summary>
        [JavaFlags(1545)]
        [JavaInterface]
        public interface MMIntf {
            void close();
            void cancel();
            /// <summary>
            /// Payload methods take the value the command would carry. Passing null to the MyMMIntf
            /// implementation fails inside the command constructor.
            /// </summary>
            void selectResult(ResultType value);
            void deselectResult(ResultType value);
            void setColor(genrap.reportschema.@base.Color value);
            void setShowGap();
            void setShowGapRange();
            void setNullAsGap();
            void unsetShowGap();
            void unsetShowGapRange();
            void unsetNullAsGap();
            void formatPressed();
            void setDataType(genrap.odl.intf.types.expr.DatePart value);
            void setGapValue(string value);
            void setField(genrap.logic.intf.types.ValueRefExpr value);
            void setExpr(string value);
            void showExprCreator();
            void showExprPanel();
            void showFieldPanel();
            void setMsg(Msgs value);
            void setMsgColor(MsgColor value);
            void setGapEnable();
            void setDataTypeEnable();
            void setSelectOptionsEnable();
            void setAddOptionsEnable();
            void setOkEnable();
            void setGapDisable();
            void setDataTypeDisable();
            void setSelectOptionsDisable();
            void setAddOptionsDisable();
            void setOkDisable();
        }
        /// <summary>
        /// Fixed seed that is XORed into the hashes of payload-free commands. It is also the
        /// fallback whenever the computed hash is zero.
        /// </summary>
        const int TYPE_HASH = 97352041;
        /// <summary>
        /// Lazily filled hash cache, where 0 means not yet computed; this is why GetHashCode never
        /// stores 0. Concurrent first calls each derive the same number from readonly fields, so
        /// the result does not depend on which write lands last.
        /// </summary>
        int hash;
        /// <summary>
        /// Shared instances for the 22 payload-free variants, assigned once in the static
        /// constructor; the create methods return these instead of allocating.
        /// </summary>
        static readonly GapDetectionDlgExtCmd CONST_CLOSE;
        static readonly GapDetectionDlgExtCmd CONST_CANCEL;
        static readonly GapDetectionDlgExtCmd CONST_SETSHOWGAP;
        static readonly GapDetectionDlgExtCmd CONST_SETSHOWGAPRANGE;
        static readonly GapDetectionDlgExtCmd CONST_SETNULLASGAP;
        static readonly GapDetectionDlgExtCmd CONST_UNSETSHOWGAP;
        static readonly GapDetectionDlgExtCmd CONST_UNSETSHOWGAPRANGE;
        static readonly GapDetectionDlgExtCmd CONST_UNSETNULLASGAP;
        static readonly GapDetectionDlgExtCmd CONST_FORMATPRESSED;
        static readonly GapDetectionDlgExtCmd CONST_SHOWEXPRCREATOR;
        static readonly GapDetectionDlgExtCmd CONST_SHOWEXPRPANEL;
        static readonly GapDetectionDlgExtCmd CONST_SHOWFIELDPANEL;
        static readonly GapDetectionDlgExtCmd CONST_SETGAPENABLE;
        static readonly GapDetectionDlgExtCmd CONST_SETDATATYPEENABLE;
        static readonly GapDetectionDlgExtCmd CONST_SETSELECTOPTIONSENABLE;
        static readonly GapDetectionDlgExtCmd CONST_SETADDOPTIONSENABLE;
        static readonly GapDetectionDlgExtCmd CONST_SETOKENABLE;
        static readonly GapDetectionDlgExtCmd CONST_SETGAPDISABLE;
        static readonly GapDetectionDlgExtCmd CONST_SETDATATYPEDISABLE;
        static readonly GapDetectionDlgExtCmd CONST_SETSELECTOPTIONSDISABLE;
        static readonly GapDetectionDlgExtCmd CONST_SETADDOPTIONSDISABLE;
        static readonly GapDetectionDlgExtCmd CONST_SETOKDISABLE;
        /// <summary>
        /// Tag in the range 0 to 30 that selects the command. The is methods compare against it,
        /// and its numbering fixes the test order in MyMM.invoke.
        /// </summary>
        readonly int variant;
        /// <summary>
        /// Payload for variants 2, 3, 4, 12, 13, 14, 15, 19 and 20, where it is never null; null
        /// for every other variant. Its runtime type is fixed by the factory that set it, which the
        /// as methods rely on when casting.
        /// </summary>
        readonly object value;
        /// <summary>
        /// Used only by the static constructor for payload-free variants. Value stays null, so eq
        /// and GetHashCode take their null branches for these commands.
        /// </summary>
        GapDetectionDlgExtCmd(int variant) {
            hash = 0;
            this.variant = variant;
            value = null;
        }
        /// <summary>
        /// Used by the payload factories. The ensure call throws before any field is assigned when
        /// value is null, so no payload variant can exist with a null payload.
        /// </summary>
        GapDetectionDlgExtCmd(int variant, object value) {
            hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        /// <summary>
        /// Returns the shared variant-0 instance, so two calls give the same object. A
        /// MemberwiseClone of it is a distinct object that eq still treats as equal.
        /// </summary>
        public static GapDetectionDlgExtCmd createClose() {
            return CONST_CLOSE;
        }
        public static GapDetectionDlgExtCmd createCancel() {
            return CONST_CANCEL;
        }
        /// <summary>
        /// Builds a new variant-2 command around value on each call. Two calls with equal values
        /// give distinct objects that eq treats as equal.
        /// </summary>
        public static GapDetectionDlgExtCmd createSelectResult(ResultType value) {
            return new GapDetectionDlgExtCmd(2, value);
        }
        public static GapDetectionDlgExtCmd createDeselectResult(ResultType value) {
            return new GapDetectionDlgExtCmd(3, value);
        }
        public static GapDetectionDlgExtCmd createSetColor(genrap.reportschema.@base.Color value) {
            return new GapDetectionDlgExtCmd(4, value);
        }
        public static GapDetectionDlgExtCmd createSetShowGap() {
            return CONST_SETSHOWGAP;
        }
        public static GapDetectionDlgExtCmd createSetShowGapRange() {
            return CONST_SETSHOWGAPRANGE;
        }
        public static GapDetectionDlgExtCmd createSetNullAsGap() {
            return CONST_SETNULLASGAP;
        }
        public static GapDetectionDlgExtCmd createUnsetShowGap() {
            return CONST_UNSETSHOWGAP;
        }
        public static GapDetectionDlgExtCmd createUnsetShowGapRange() {
            return CONST_UNSETSHOWGAPRANGE;
        }
        public static GapDetectionDlgExtCmd createUnsetNullAsGap() {
            return CONST_UNSETNULLASGAP;
        }
        public static GapDetectionDlgExtCmd createFormatPressed() {
            return CONST_FORMATPRESSED;
        }
        public static GapDetectionDlgExtCmd createSetDataType(genrap.odl.intf.types.expr.DatePart value) {
            return new GapDetectionDlgExtCmd(12, value);
        }
        /// <summary>
        /// Variants 13 and 15 both carry a string, so the tag, not the payload type, tells a gap
        /// value from an expression. eq keeps them apart because it compares the variant first.
        /// </summary>
        public static GapDetectionDlgExtCmd createSetGapValue(string value) {
            return new GapDetectionDlgExtCmd(13, value);
        }
        public static GapDetectionDlgExtCmd createSetField(genrap.logic.intf.types.ValueRefExpr value) {
            return new GapDetectionDlgExtCmd(14, value);
        }
        public static GapDetectionDlgExtCmd createSetExpr(string value) {
            return new GapDetectionDlgExtCmd(15, value);
        }
        public static GapDetectionDlgExtCmd createShowExprCreator() {
            return CONST_SHOWEXPRCREATOR;
        }
        public static GapDetectionDlgExtCmd createShowExprPanel() {
            return CONST_SHOWEXPRPANEL;
        }
        public static GapDetectionDlgExtCmd createShowFieldPanel() {
            return CONST_SHOWFIELDPANEL;
        }
        public static GapDetectionDlgExtCmd createSetMsg(Msgs value) {
            return new GapDetectionDlgExtCmd(19, value);
        }
        public static GapDetectionDlgExtCmd createSetMsgColor(MsgColor value) {
            return new GapDetectionDlgExtCmd(20, value);
        }
        public static GapDetectionDlgExtCmd createSetGapEnable() {
            return CONST_SETGAPENABLE;
        }
        public static GapDetectionDlgExtCmd createSetDataTypeEnable() {
            return CONST_SETDATATYPEENABLE;
        }
        public static GapDetectionDlgExtCmd createSetSelectOptionsEnable() {
            return CONST_SETSELECTOPTIONSENABLE;
        }
        public static GapDetectionDlgExtCmd createSetAddOptionsEnable() {
            return CONST_SETADDOPTIONSENABLE;
        }
        public static GapDetectionDlgExtCmd createSetOkEnable() {
            return CONST_SETOKENABLE;
        }
        public static GapDetectionDlgExtCmd createSetGapDisable() {
            return CONST_SETGAPDISABLE;
        }
        public static GapDetectionDlgExtCmd createSetDataTypeDisable() {
            return CONST_SETDATATYPEDISABLE;
        }
        public static GapDetectionDlgExtCmd createSetSelectOptionsDisable() {
            return CONST_SETSELECTOPTIONSDISABLE;
        }
        public static GapDetectionDlgExtCmd createSetAddOptionsDisable() {
            return CONST_SETADDOPTIONSDISABLE;
        }
        public static GapDetectionDlgExtCmd createSetOkDisable() {
            return CONST_SETOKDISABLE;
        }
        /// <summary>
        /// Tag tests are plain integer comparisons that never throw. Unlike the as accessors, they
        /// can be called on any variant.
        /// </summary>
        public virtual bool isClose() {
            return variant == 0;
        }
        public virtual bool isCancel() {
            return variant == 1;
        }
        public virtual bool isSelectResult() {
            return variant == 2;
        }
        /// <summary>
        /// Throws through SchemaException.ensure when called on another variant, so the cast below
        /// runs only on a payload stored by createSelectResult.
        /// </summary>
        public virtual ResultType asSelectResult() {
            schema.runtime.err.SchemaException.ensure(isSelectResult());
            return (ResultType)value;
        }
        public virtual bool isDeselectResult() {
            return variant == 3;
        }
        public virtual ResultType asDeselectResult() {
            schema.runtime.err.SchemaException.ensure(isDeselectResult());
            return (ResultType)value;
        }
        public virtual bool isSetColor() {
            return variant == 4;
        }
        public virtual genrap.reportschema.@base.Color asSetColor() {
            schema.runtime.err.SchemaException.ensure(isSetColor());
            return (genrap.reportschema.@base.Color)value;
        }
        public virtual bool isSetShowGap() {
            return variant == 5;
        }
        public virtual bool isSetShowGapRange() {
            return variant == 6;
        }
        public virtual bool isSetNullAsGap() {
            return variant == 7;
        }
        public virtual bool isUnsetShowGap() {
            return variant == 8;
        }
        public virtual bool isUnsetShowGapRange() {
            return variant == 9;
        }
        public virtual bool isUnsetNullAsGap() {
            return variant == 10;
        }
        public virtual bool isFormatPressed() {
            return variant == 11;
        }
        public virtual bool isSetDataType() {
            return variant == 12;
        }
        public virtual genrap.odl.intf.types.expr.DatePart asSetDataType() {
            schema.runtime.err.SchemaException.ensure(isSetDataType());
            return (genrap.odl.intf.types.expr.DatePart)value;
        }
        public virtual bool isSetGapValue() {
            return variant == 13;
        }
        /// <summary>
        /// Returns the string from createSetGapValue. asSetExpr reads the same field but accepts
        /// only variant 15, so the two strings cannot be mixed up at run time.
        /// </summary>
        public virtual string asSetGapValue() {
            schema.runtime.err.SchemaException.ensure(isSetGapValue());
            return (string)value;
        }
        public virtual bool isSetField() {
            return variant == 14;
        }
        public virtual genrap.logic.intf.types.ValueRefExpr asSetField() {
            schema.runtime.err.SchemaException.ensure(isSetField());
            return (genrap.logic.intf.types.ValueRefExpr)value;
        }
        public virtual bool isSetExpr() {
            return variant == 15;
        }
        public virtual string asSetExpr() {
            schema.runtime.err.SchemaException.ensure(isSetExpr());
            return (string)value;
        }
        public virtual bool isShowExprCreator() {
            return variant == 16;
        }
        public virtual bool isShowExprPanel() {
            return variant == 17;
        }
        public virtual bool isShowFieldPanel() {
            return variant == 18;
        }
        public virtual bool isSetMsg() {
            return variant == 19;
        }
        public virtual Msgs asSetMsg() {
            schema.runtime.err.SchemaException.ensure(isSetMsg());
            return (Msgs)value;
        }
        public virtual bool isSetMsgColor() {
            return variant == 20;
        }
        public virtual MsgColor asSetMsgColor() {
            schema.runtime.err.SchemaException.ensure(isSetMsgColor());
            return (MsgColor)value;
        }
        public virtual bool isSetGapEnable() {
            return variant == 21;
        }
        public virtual bool isSetDataTypeEnable() {
            return variant == 22;
        }
        public virtual bool isSetSelectOptionsEnable() {
            return variant == 23;
        }
        public virtual bool isSetAddOptionsEnable() {
            return variant == 24;
        }
        public virtual bool isSetOkEnable() {
            return variant == 25;
        }
        public virtual bool isSetGapDisable() {
            return variant == 26;
        }
        public virtual bool isSetDataTypeDisable() {
            return variant == 27;
        }
        public virtual bool isSetSelectOptionsDisable() {
            return variant == 28;
        }
        public virtual bool isSetAddOptionsDisable() {
            return variant == 29;
        }
        public virtual bool isSetOkDisable() {
            return variant == 30;
        }
        /// <summary>
        /// Checks that the tag is one of the 31 known variants and throws Err.errM(this) otherwise.
        /// It reads no payload, so it costs only integer comparisons. For a command made by any
        /// factory in this class, it returns without effect.
        /// </summary>
        public virtual void match() {
            if (!(isClose() || isCancel() || isSelectResult() || isDeselectResult() || isSetColor()
                    || isSetShowGap() || isSetShowGapRange() || isSetNullAsGap()
                    || isUnsetShowGap() || isUnsetShowGapRange() || isUnsetNullAsGap()
                    || isFormatPressed() || isSetDataType() || isSetGapValue() || isSetField() || isSetExpr()
                    || isShowExprCreator() || isShowExprPanel() || isShowFieldPanel()
                    || isSetMsg() || isSetMsgColor()
                    || isSetGapEnable() || isSetDataTypeEnable() || isSetSelectOptionsEnable() || isSetAddOptionsEnable() || isSetOkEnable()
                    || isSetGapDisable() || isSetDataTypeDisable() || isSetSelectOptionsDisable() || isSetAddOptionsDisable() || isSetOkDisable())) {
                throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// Works like match, but for payload variants it also calls the as accessor, which repeats
        /// the tag check and casts the stored value; the result is discarded. The payload-free
        /// variants are checked afterwards in one combined test, and anything else throws
        /// Err.errM(this).
        /// </summary>
        public virtual void matchUnpack() {
            if (isSelectResult()) {
                asSelectResult();
            } else if (isDeselectResult()) {
                asDeselectResult();
            } else if (isSetColor()) {
                asSetColor();
            } else if (isSetDataType()) {
                asSetDataType();
            } else if (isSetGapValue()) {
                asSetGapValue();
            } else if (isSetField()) {
                asSetField();
            } else if (isSetExpr()) {
                asSetExpr();
            } else if (isSetMsg()) {
                asSetMsg();
            } else if (isSetMsgColor()) {
                asSetMsgColor();
            } else if (!(isClose() || isCancel()
                    || isSetShowGap() || isSetShowGapRange() || isSetNullAsGap()
                    || isUnsetShowGap() || isUnsetShowGapRange() || isUnsetNullAsGap()
                    || isFormatPressed()
                    || isShowExprCreator() || isShowExprPanel() || isShowFieldPanel()
                    || isSetGapEnable() || isSetDataTypeEnable() || isSetSelectOptionsEnable() || isSetAddOptionsEnable() || isSetOkEnable()
                    || isSetGapDisable() || isSetDataTypeDisable() || isSetSelectOptionsDisable() || isSetAddOptionsDisable() || isSetOkDisable())) {
                throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// Renders payload-free variants as their bare name and payload variants as name(payload).
        /// For example, setExpr with payload a+b gives "setExpr(a+b)". The payload's text comes
        /// from StringBuffer.append.
        /// </summary>
        public override string ToString() {
            if (isClose()) {
                return "close";
            }
            if (isCancel()) {
                return "cancel";
            }
            // The payload branches go through the as accessors, whose tag check has already passed
            // on the line above, so they do not throw here.
            if (isSelectResult()) {
                return new StringBuffer().append("selectResult(").append(asSelectResult()).append(")").ToString();
            }
            if (isDeselectResult()) {
                return new StringBuffer().append("deselectResult(").append(asDeselectResult()).append(")").ToString();
            }
            if (isSetColor()) {
                return new StringBuffer().append("setColor(").append(asSetColor()).append(")").ToString();
            }
            if (isSetShowGap()) {
                return "setShowGap";
            }
            if (isSetShowGapRange()) {
                return "setShowGapRange";
            }
            if (isSetNullAsGap()) {
                return "setNullAsGap";
            }
            if (isUnsetShowGap()) {
                return "unsetShowGap";
            }
            if (isUnsetShowGapRange()) {
                return "unsetShowGapRange";
            }
            if (isUnsetNullAsGap()) {
                return "unsetNullAsGap";
            }
            if (isFormatPressed()) {
                return "formatPressed";
            }
            if (isSetDataType()) {
                return new StringBuffer().append("setDataType(").append(asSetDataType()).append(")").ToString();
            }
            if (isSetGapValue()) {
                return new StringBuffer().append("setGapValue(").append(asSetGapValue()).append(")").ToString();
            }
            if (isSetField()) {
                return new StringBuffer().append("setField(").append(asSetField()).append(")").ToString();
            }
            if (isSetExpr()) {
                return new StringBuffer().append("setExpr(").append(asSetExpr()).append(")").ToString();
            }
            if (isShowExprCreator()) {
                return "showExprCreator";
            }
            if (isShowExprPanel()) {
                return "showExprPanel";
            }
            if (isShowFieldPanel()) {
                return "showFieldPanel";
            }
            if (isSetMsg()) {
                return new StringBuffer().append("setMsg(").append(asSetMsg()).append(")").ToString();
            }
            if (isSetMsgColor()) {
                return new StringBuffer().append("setMsgColor(").append(asSetMsgColor()).append(")").ToString();
            }
            if (isSetGapEnable()) {
                return "setGapEnable";
            }
            if (isSetDataTypeEnable()) {
                return "setDataTypeEnable";
            }
            if (isSetSelectOptionsEnable()) {
                return "setSelectOptionsEnable";
            }
            if (isSetAddOptionsEnable()) {
                return "setAddOptionsEnable";
            }
            if (isSetOkEnable()) {
                return "setOkEnable";
            }
            if (isSetGapDisable()) {
                return "setGapDisable";
            }
            if (isSetDataTypeDisable()) {
                return "setDataTypeDisable";
            }
            if (isSetSelectOptionsDisable()) {
                return "setSelectOptionsDisable";
            }
            if (isSetAddOptionsDisable()) {
                return "setAddOptionsDisable";
            }
            if (isSetOkDisable()) {
                return "setOkDisable";
            }
            // Reached only for a tag outside 0 to 30. This method throws SchemaException.err(),
            // while match and MyMM.invoke throw through ocean.common.Err instead.
            throw schema.runtime.err.SchemaException.err();
        }
        /// <summary>
        /// Compares by variant and payload. A null argument gives false, the same reference gives
        /// true without further work, and otherwise both the tag and the payload must agree.
        /// </summary>
        public virtual bool eq(GapDetectionDlgExtCmd obj) {
            if (obj == null) {
                return false;
            }
            if (this == ((object)obj)) {
                return true;
            }
            // Payload-free commands match when both values are null, and payload commands compare
            // with the payload's Equals. For example, two createSetGapValue("5") results are
            // equal, while createSetExpr("5") differs by variant even though the payload is equal.
            return variant == obj.variant && (value == null? obj.value == null : obj.value != null && value.Equals(obj.value));
        }
        /// <summary>
        /// Accepts any object. A non-command, including null, gives false at the type test before
        /// eq is reached.
        /// </summary>
        public override bool Equals(object obj) {
            return obj is GapDetectionDlgExtCmd && eq((GapDetectionDlgExtCmd)obj);
        }
        /// <summary>
        /// Computes the hash from the tag and the payload once and caches it in hash. Because eq
        /// compares the same two parts, equal commands get equal hashes as long as the payload's
        /// own Equals and hash agree.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                // Quadratic mix of the tag. For variant 2 this gives 2 * (2 - 79) + 1601 = -154 +
                // 1601 = 1447, and for variant 0 it gives 1601.
                int h = variant * (variant - 79) + 1601;
                if (value != null) {
                    // Strings hash through StringImpl.hashCode and other payloads through
                    // ObjectImpl.hashCode, and the result is XORed into the tag mix.
                    h ^= value is string ? StringImpl.hashCode((string)value) : ObjectImpl.hashCode(value);
                } else {
                    // Payload-free variants XOR in the fixed TYPE_HASH instead, so their hash
                    // depends on the tag alone.
                    h ^= TYPE_HASH;
                }
                // A computed 0 would look the same as the not-yet-computed marker, so it is
                // replaced by TYPE_HASH. Without this, such a command would recompute its hash on
                // every call.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }
        /// <summary>
        /// The shallow copy carries the same variant, payload reference and cached hash, so it
        /// stays equal to the source under eq.
        /// </summary>
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        /// <summary>
        /// Builds the 22 shared payload-free instances when the type is first used. Their tags must
        /// match the is methods. The gaps (2 to 4, 12 to 15, 19 and 20) belong to the payload
        /// variants, which the factories create per call.
        /// </summary>
        static GapDetectionDlgExtCmd() {
            CONST_CLOSE = new GapDetectionDlgExtCmd(0);
            CONST_CANCEL = new GapDetectionDlgExtCmd(1);
            CONST_SETSHOWGAP = new GapDetectionDlgExtCmd(5);
            CONST_SETSHOWGAPRANGE = new GapDetectionDlgExtCmd(6);
            CONST_SETNULLASGAP = new GapDetectionDlgExtCmd(7);
            CONST_UNSETSHOWGAP = new GapDetectionDlgExtCmd(8);
            CONST_UNSETSHOWGAPRANGE = new GapDetectionDlgExtCmd(9);
            CONST_UNSETNULLASGAP = new GapDetectionDlgExtCmd(10);
            CONST_FORMATPRESSED = new GapDetectionDlgExtCmd(11);
            CONST_SHOWEXPRCREATOR = new GapDetectionDlgExtCmd(16);
            CONST_SHOWEXPRPANEL = new GapDetectionDlgExtCmd(17);
            CONST_SHOWFIELDPANEL = new GapDetectionDlgExtCmd(18);
            CONST_SETGAPENABLE = new GapDetectionDlgExtCmd(21);
            CONST_SETDATATYPEENABLE = new GapDetectionDlgExtCmd(22);
            CONST_SETSELECTOPTIONSENABLE = new GapDetectionDlgExtCmd(23);
            CONST_SETADDOPTIONSENABLE = new GapDetectionDlgExtCmd(24);
            CONST_SETOKENABLE = new GapDetectionDlgExtCmd(25);
            CONST_SETGAPDISABLE = new GapDetectionDlgExtCmd(26);
            CONST_SETDATATYPEDISABLE = new GapDetectionDlgExtCmd(27);
            CONST_SETSELECTOPTIONSDISABLE = new GapDetectionDlgExtCmd(28);
            CONST_SETADDOPTIONSDISABLE = new GapDetectionDlgExtCmd(29);
            CONST_SETOKDISABLE = new GapDetectionDlgExtCmd(30);
        }
    }
}
