/*
 * Represents an immutable command for a list-like component as one of three cases: set content,
 * try to set content for a named item, or enable. The static create and mk factories pair an
 * integer variant with one boxed payload and pass them to the private constructor. The is methods
 * test the variant, and the as methods check it through SchemaException.ensure before casting the
 * payload. Equality and hashing combine the variant and the payload, and the hash is cached after
 * first use. The nested MMConv adapters convert between a handler that takes whole commands (MM)
 * and one with a method per case (MMIntf).
 */
using java.lang;
namespace genrap.ui.compLib.types {
    using System;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using ocean.common;

    [com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
    public class LiCmd : ImmObject {
        private const int TYPE_HASH = 73383517;
        /// <summary>
        /// Cached hash; 0 means not yet computed, and GetHashCode never stores 0.
        /// </summary>
        private int hash;
        /// <summary>
        /// Case tag set by the factories: 0 setContent, 1 trySetContent, 2 enable.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload for the current case; enable stores a java.lang.Boolean so every case fits in
        /// this one object field.
        /// </summary>
        private readonly object value;

        private LiCmd(int variant, object value) {
            this.hash = 0;
            // The payload must be non-null, as checked by SchemaException.ensure.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static LiCmd createSetContent(seeshell.list.intf.types.ListContent value) {
            return new LiCmd(0, value);
        }

        public static LiCmd createTrySetContent(genrap.ui.compLib.types.TrySetContentLiCmd value) {
            return new LiCmd(1, value);
        }

        public static LiCmd createEnable(bool value) {
            // The bool is boxed so it fits the shared object field; asEnable unboxes it again.
            return new LiCmd(2, new java.lang.Boolean(value));
        }

        /// <summary>
        /// Builds the TrySetContentLiCmd payload from its two parts and wraps it as variant 1.
        /// </summary>
        public static LiCmd mkTrySetContent(System.String item, seeshell.list.intf.types.ListContent content) {
            return createTrySetContent(TrySetContentLiCmd.create(item, content));
        }

        public virtual bool isSetContent() {
            return variant == 0;
        }

        public virtual seeshell.list.intf.types.ListContent asSetContent() {
            // Each as method checks the variant with ensure before it casts the payload.
            SchemaException.ensure(isSetContent());
            return (seeshell.list.intf.types.ListContent)value;
        }

        public virtual bool isTrySetContent() {
            return variant == 1;
        }

        public virtual TrySetContentLiCmd asTrySetContent() {
            SchemaException.ensure(isTrySetContent());
            return (TrySetContentLiCmd)value;
        }

        public virtual bool isEnable() {
            return variant == 2;
        }

        public virtual bool asEnable() {
            SchemaException.ensure(isEnable());
            return ((java.lang.Boolean)value).booleanValue();
        }

        /// <summary>
        /// Only checks that the variant is one of the three known cases; the branches are empty,
        /// and any other variant is reported through Err.errM with this command.
        /// </summary>
        public virtual void match() {
            if (isSetContent()) {
            } else if (isTrySetContent()) {
            } else if (isEnable()) {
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
            } else if (isEnable()) {
                this.asEnable();
            } else {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Renders as caseName(payload); for example, createEnable(true) gives enable(true).
        /// </summary>
        public override System.String ToString() {
            if (isSetContent()) {
                return new StringBuffer().append("setContent(").append(this.asSetContent())
                                         .append(")").ToString();
            } else if (isTrySetContent()) {
                return new StringBuffer().append("trySetContent(").append(this.asTrySetContent())
                                         .append(")")
                                         .ToString();
            } else if (isEnable()) {
                return new StringBuffer().append("enable(")
                                         .append(this.asEnable())
                                         .append(")")
                                         .ToString();
            } else {
                throw SchemaException.err();
            }
        }

        /// <summary>
        /// Two commands are equal when they are the same instance, or when their variants match and
        /// their payloads are Equals. So two separately created enable(true) commands are equal
        /// through their Boolean payloads.
        /// </summary>
        public virtual bool eq(genrap.ui.compLib.types.LiCmd obj) {
            return obj != null && (this == obj ||
                                 variant == obj.variant &&
                                 (value == null
                                     ? obj.value == null            
                                     : obj.value != null && value.Equals(obj.value)));
        }

        public override bool Equals(System.Object obj) {
            return obj is LiCmd && this.eq((LiCmd)obj);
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
                // A computed 0 is replaced by TYPE_HASH, so the check above does not mistake it
                // for an empty cache and recompute on every call.
                hash = hashVal != 0 ? hashVal : TYPE_HASH;
            }
            return hash;
        }


        [com.ms.vjsharp.cor.JavaFlags(0x00000029)]
        public class MMConv {
            public static genrap.ui.compLib.types.LiCmd.MMIntf asIntf(genrap.ui.compLib.types.LiCmd.MM mm) {
                return new MyMMIntf(mm);
            }

            public static genrap.ui.compLib.types.LiCmd.MM asSimple(genrap.ui.compLib.types.LiCmd.MMIntf mm) {
                return new MyMM(mm);
            }

            [com.ms.vjsharp.cor.JavaFlags(0x0000002a)]
            [com.ms.vjsharp.cor.JavaInterfaces(@"1;genrap/ui/compLib/types/LiCmd+MM;")]
            private class MyMM : genrap.ui.compLib.types.LiCmd.MM {
                private readonly genrap.ui.compLib.types.LiCmd.MMIntf mm;

                public MyMM(genrap.ui.compLib.types.LiCmd.MMIntf mm) {
                    this.mm = mm;
                }

                public virtual void invoke(genrap.ui.compLib.types.LiCmd cmd) {
                    if (cmd.isSetContent()) {
                        mm.setContent(cmd.asSetContent());
                    } else if (cmd.isTrySetContent()) {
                        TrySetContentLiCmd trySetContent = cmd.asTrySetContent();
                        // The trySetContent payload is split back into its item and content
                        // arguments.
                        mm.trySetContent(trySetContent.getItem(), trySetContent.getContent());
                    } else if (cmd.isEnable()) {
                        mm.enable(cmd.asEnable());
                    } else {
                        // Any variant outside the three cases ends here with Err.err().
                        throw Err.err();
                    }
                }
            }

            [com.ms.vjsharp.cor.JavaFlags(0x0000002a)]
            [com.ms.vjsharp.cor.JavaInterfaces(@"1;genrap/ui/compLib/types/LiCmd+MMIntf;")]
            private class MyMMIntf : genrap.ui.compLib.types.LiCmd.MMIntf {
                private readonly genrap.ui.compLib.types.LiCmd.MM mm;

                public MyMMIntf(genrap.ui.compLib.types.LiCmd.MM mm) {
                    this.mm = mm;
                }

                public virtual void setContent(seeshell.list.intf.types.ListContent value) {
                    mm.invoke(LiCmd.createSetContent(value));
                }

                public virtual void trySetContent(
                    System.String item,
                    seeshell.list.intf.types.ListContent content) {
                    mm.invoke(LiCmd.createTrySetContent(TrySetContentLiCmd.create(
                                                            item,
                                                            content)));
                }

                public virtual void enable(bool value) {
                    mm.invoke(LiCmd.createEnable(value));
                }
            }
        }


        [com.ms.vjsharp.cor.JavaFlags(0x00000609)]
        [com.ms.vjsharp.cor.JavaInterface]
        public interface MM {
            void invoke(genrap.ui.compLib.types.LiCmd cmd);
        }

        [com.ms.vjsharp.cor.JavaFlags(0x00000609)]
        [com.ms.vjsharp.cor.JavaInterface]
        public interface MMIntf {
            void setContent(seeshell.list.intf.types.ListContent value);

            void trySetContent(
                System.String item,
                seeshell.list.intf.types.ListContent content);

            void enable(bool value);
        }
    }
}
