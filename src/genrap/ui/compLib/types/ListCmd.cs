/*
 * Represents an immutable command for a list component as one of three cases: set content, try to
 * set content for a named item, or set enabled. The factories store an integer variant with one
 * boxed payload, and the is and as methods test and extract it, with as checking the variant
 * through SchemaException.ensure. Equality and the cached hash combine the variant and the
 * payload. MMConv converts between a handler taking whole commands (MM) and one with a method per
 * case (MMIntf), whose setContent takes the four ListContent fields separately.
 */
using java.lang;
namespace genrap.ui.compLib.types {
    using System;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using ocean.common;

    [com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
    public class ListCmd : ImmObject {
        private const int TYPE_HASH = 1846592412;
        /// <summary>
        /// Cached hash; 0 means not yet computed, and GetHashCode never stores 0.
        /// </summary>
        private int hash;
        /// <summary>
        /// Case tag set by the factories: 0 setContent, 1 trySetContent, 2 setEnabled.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload for the current case; setEnabled stores a java.lang.Boolean so every case fits
        /// in this one field.
        /// </summary>
        private readonly object value;

        private ListCmd(int variant, object value) {
            this.hash = 0;
            // The payload must be non-null, as checked by SchemaException.ensure.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static ListCmd createSetContent(genrap.ui.compLib.types.ListContent value) {
            return new ListCmd(0, value);
        }

        public static ListCmd createTrySetContent(
            genrap.ui.compLib.types.TrySetContentListCmd value) {
            return new ListCmd(1, value);
        }

        public static ListCmd createSetEnabled(bool value) {
            // The bool is boxed here and unboxed again by asSetEnabled.
            return new ListCmd(2, new java.lang.Boolean(value));
        }

        /// <summary>
        /// Builds the payload through ListContent.create, so that method's non-null checks on items
        /// and selectedItems apply, then wraps it as variant 0.
        /// </summary>
        public static ListCmd mkSetContent(ListItems items,
                                           ListSelection selectedItems,
                                           int selAnchor,
                                           int focusedItem) {
            return createSetContent(ListContent.create(
                                        items,
                                        selectedItems,
                                        selAnchor,
                                        focusedItem));
        }

        /// <summary>
        /// Packs item and content into a TrySetContentListCmd and wraps it as variant 1.
        /// </summary>
        public static ListCmd mkTrySetContent(System.String item, ListContent content) {
            return createTrySetContent(TrySetContentListCmd.create(item, content));
        }

        public virtual bool isSetContent() {
            return variant == 0;
        }

        public virtual ListContent asSetContent() {
            // Each as method checks the variant with ensure before it casts the payload.
            SchemaException.ensure(isSetContent());
            return (ListContent)value;
        }

        public virtual bool isTrySetContent() {
            return variant == 1;
        }

        public virtual TrySetContentListCmd asTrySetContent() {
            SchemaException.ensure(isTrySetContent());
            return (TrySetContentListCmd)value;
        }

        public virtual bool isSetEnabled() {
            return variant == 2;
        }

        public virtual bool asSetEnabled() {
            SchemaException.ensure(isSetEnabled());
            return ((java.lang.Boolean)value).booleanValue();
        }

        /// <summary>
        /// Only checks that the variant is one of the three known cases; any other variant is
        /// reported through Err.errM with this command.
        /// </summary>
        public virtual void match() {
            if (isSetContent()) {
            } else if (isTrySetContent()) {
            } else if (isSetEnabled()) {
            } else {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Like match, but also calls each case's as accessor, so that case's ensure check and cast
        /// run for the current variant.
        /// </summary>
        public virtual void matchUnpack() {
            if (isSetContent()) {
                this.asSetContent();
            } else if (isTrySetContent()) {
                this.asTrySetContent();
            } else if (isSetEnabled()) {
                this.asSetEnabled();
            } else {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Renders as caseName(payload); for example, createSetEnabled(false) gives
        /// setEnabled(false), and setContent shows the ListContent braces form inside the
        /// parentheses.
        /// </summary>
        public override System.String ToString() {
            if (isSetContent()) {
                return new StringBuffer().append("setContent(").append(this.asSetContent())
                                         .append(")").ToString();
            } else if (isTrySetContent()) {
                return new StringBuffer().append("trySetContent(").append(this.asTrySetContent())
                                         .append(")")
                                         .ToString();
            } else if (isSetEnabled()) {
                return new StringBuffer().append("setEnabled(")
                                         .append(this.asSetEnabled())
                                         .append(")")
                                         .ToString();
            } else {
                throw SchemaException.err();
            }
        }

        /// <summary>
        /// Two commands are equal when they are the same instance, or when their variants match and
        /// their payloads are Equals; a setContent payload compares field by field through
        /// ListContent.Equals.
        /// </summary>
        public virtual bool eq(genrap.ui.compLib.types.ListCmd obj) {
            return obj != null && (this == obj ||
                                 variant == obj.variant &&
                                 (value == null
                                     ? obj.value == null            
                                     : obj.value != null && value.Equals(obj.value)));
        }

        public override bool Equals(System.Object obj) {
            return obj is ListCmd && this.eq((ListCmd)obj);
        }

        /// <summary>
        /// Computes the hash lazily and caches it, which works because variant and value are
        /// readonly.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                // Mixes in the variant first: variant 0 gives 1601, 1 gives 1523 and 2 gives 1447,
                // before the payload hash is XORed in.
                int hashVal = variant * (variant - 79) + 1601;
                if (value != null) {
                    object __val = value;
                    // String payloads hash through StringImpl.hashCode; all other payloads use
                    // their own GetHashCode.
                    hashVal ^= (__val is System.String)
                                 ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)__val)
                                 : __val.GetHashCode();
                } else {
                    hashVal ^= TYPE_HASH;
                }
                // A computed 0 is replaced by TYPE_HASH, so the zero check above does not keep
                // recomputing it.
                hash = hashVal != 0 ? hashVal : TYPE_HASH;
            }
            return hash;
        }


        [com.ms.vjsharp.cor.JavaFlags(0x00000029)]
        public class MMConv {
            public static genrap.ui.compLib.types.ListCmd.MMIntf asIntf(
                genrap.ui.compLib.types.ListCmd.MM mm) {
                return new MyMMIntf(mm);
            }

            public static genrap.ui.compLib.types.ListCmd.MM asSimple(
                genrap.ui.compLib.types.ListCmd.MMIntf mm) {
                return new MyMM(mm);
            }

            [com.ms.vjsharp.cor.JavaFlags(0x0000002a)]
            [com.ms.vjsharp.cor.JavaInterfaces(@"1;genrap/ui/compLib/types/ListCmd+MM;")]
            private class MyMM : genrap.ui.compLib.types.ListCmd.MM {
                private readonly genrap.ui.compLib.types.ListCmd.MMIntf mm;

                public MyMM(genrap.ui.compLib.types.ListCmd.MMIntf mm) {
                    this.mm = mm;
                }

                public virtual void invoke(genrap.ui.compLib.types.ListCmd cmd) {
                    if (cmd.isSetContent()) {
                        // The setContent payload is spread into its four fields, so
                        // MMIntf.setContent never receives the ListContent object itself.
                        ListContent setContent = cmd.asSetContent();
                        mm.setContent(setContent.getItems(),
                                      setContent.getSelectedItems(),
                                      setContent.getSelAnchor(),
                                      setContent.getFocusedItem());
                    } else if (cmd.isTrySetContent()) {
                        TrySetContentListCmd trySetContent = cmd.asTrySetContent();
                        // The trySetContent payload is split into item and content, but its
                        // content stays a ListContent.
                        mm.trySetContent(trySetContent.getItem(), trySetContent.getContent());
                    } else if (cmd.isSetEnabled()) {
                        mm.setEnabled(cmd.asSetEnabled());
                    } else {
                        // Any variant outside the three cases ends here with Err.err().
                        throw Err.err();
                    }
                }
            }

            [com.ms.vjsharp.cor.JavaFlags(0x0000002a)]
            [com.ms.vjsharp.cor.JavaInterfaces(@"1;genrap/ui/compLib/types/ListCmd+MMIntf;")]
            private class MyMMIntf : genrap.ui.compLib.types.ListCmd.MMIntf {
                private readonly genrap.ui.compLib.types.ListCmd.MM mm;

                public MyMMIntf(genrap.ui.compLib.types.ListCmd.MM mm) {
                    this.mm = mm;
                }

                public virtual void setContent(
                    ListItems items,
                    ListSelection selectedItems,
                    int selAnchor,
                    int focusedItem) {
                    // Rebuilds the ListContent from the four fields. A command passed through MyMM
                    // and then back through here comes out eq to the original, because ListContent
                    // equality is field by field.
                    mm.invoke(ListCmd.createSetContent(
                                  ListContent.create(
                                      items,
                                      selectedItems,
                                      selAnchor,
                                      focusedItem)));
                }

                public virtual void trySetContent(
                    System.String item,
                    genrap.ui.compLib.types.ListContent content) {
                    mm.invoke(ListCmd.createTrySetContent(TrySetContentListCmd.create(
                                                              item,
                                                              content)));
                }

                public virtual void setEnabled(bool value) {
                    mm.invoke(ListCmd.createSetEnabled(value));
                }
            }
        }


        [com.ms.vjsharp.cor.JavaFlags(0x00000609)]
        [com.ms.vjsharp.cor.JavaInterface]
        public interface MM {
            void invoke(genrap.ui.compLib.types.ListCmd cmd);
        }

        [com.ms.vjsharp.cor.JavaFlags(0x00000609)]
        [com.ms.vjsharp.cor.JavaInterface]
        public interface MMIntf {
            void setContent(
                ListItems items,
                ListSelection selectedItems,
                int selAnchor,
                int focusedItem);

            void trySetContent(
                System.String item,
                genrap.ui.compLib.types.ListContent content);

            void setEnabled(bool value);
        }
    }
}
