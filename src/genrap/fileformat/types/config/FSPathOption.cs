/*
 * Represents an immutable three-way choice, tagged by the int variant: no path (0), a path
 * carrying an FSPath (1), or an unknown variant (2). The path payload is kept in value. The none
 * and unknown cases are shared singletons, and each path case is a new instance. The type connects
 * to the schema runtime in two directions. traverser() exposes the chosen variant and its payload
 * for reading. Constr builds an instance through VariantConstr callbacks, and dispose() returns
 * the result once done() has run.
 */
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using ocean.common;
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using System.ComponentModel;
namespace genrap.fileformat.types.config{

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FSPathOption : ImmObject
{
            public static readonly Schema SCHEMA = new Schema(typeof(FSPathOption));
            public const string TYPE_NAME = "FSPathOption";
            /// <summary>
            /// Used by GetHashCode in two ways: it is mixed into the hash of payload-free variants,
            /// and it replaces a computed hash of zero.
            /// </summary>
            private const int TYPE_HASH = 39481767;
            /// <summary>
            /// Cached hash code, filled in lazily by GetHashCode; 0 means not computed yet.
            /// </summary>
            private int hash;
            /// <summary>
            /// Shared instance, so createNone returns the same object on every call.
            /// </summary>
            private static readonly FSPathOption CONST_NONE = new FSPathOption(0);
            private static readonly FSPathOption CONST_UNKNOWNVARIANT = new FSPathOption(2);
            /// <summary>
            /// Only 0, 1 or 2 are ever stored, because both constructors are private and are called
            /// only with these values.
            /// </summary>
            private readonly int variant;
            /// <summary>
            /// Non-null only for the path variant, where it holds the FSPath.
            /// </summary>
            private readonly Object value;

            /// <summary>
            /// Used for the payload-free variants, so value stays null.
            /// </summary>
            private FSPathOption(int variant) /*throws ()*/ {
                hash = 0;
                this.variant = variant;
                value = null;
            }

            private FSPathOption(int variant, Object value) /*throws ()*/ {
                hash = 0;
                // Rejects a null payload, so a path variant always carries a value.
                SchemaException.ensure(value != null);
                this.variant = variant;
                this.value = value;
            }

            public static FSPathOption createNone() /*throws ()*/ {
                return CONST_NONE;
            }

            /// <summary>
            /// Allocates on every call; two paths over equal FSPath values are distinct objects but
            /// compare equal under eq.
            /// </summary>
            public static FSPathOption createPath(FSPath value) /*throws ()*/ {
                return new FSPathOption(1, (Object) value);
            }

            public static FSPathOption createUnknownVariant() /*throws ()*/ {
                return CONST_UNKNOWNVARIANT;
            }

            /// <summary>
            /// Passes the string through FSPath.create before wrapping it, so any failure from
            /// FSPath.create surfaces here.
            /// </summary>
            public static FSPathOption mkPath(string path) /*throws ()*/ {
                return createPath(FSPath.create(path));
            }

            public virtual bool isNone() /*throws ()*/ {
                return variant == 0;
            }

            public virtual bool isPath() /*throws ()*/ {
                return variant == 1;
            }

            /// <summary>
            /// Fails via SchemaException.ensure unless the variant is path, which is why ToString
            /// and the traverser test isPath before calling it.
            /// </summary>
            public virtual FSPath asPath() /*throws ()*/ {
                SchemaException.ensure(isPath());
                return (FSPath) value;
            }

            public virtual bool isUnknownVariant() /*throws ()*/ {
                return variant == 2;
            }

            /// <summary>
            /// Returns normally for each of the three variants; the throw is reached only if
            /// variant held some other value.
            /// </summary>
            public virtual void match() /*throws ()*/ {
                if (isNone()) {
                    return;
                }
                if (isPath() || isUnknownVariant()) {
                    return;
                }
                throw Err.errM((Object) this);
            }

            /// <summary>
            /// Same as match, but the path case reads the payload through asPath, so that check
            /// runs; the returned FSPath is discarded.
            /// </summary>
            public virtual void matchUnpack() /*throws ()*/ {
                if (isNone()) {
                    return;
                }
                if (isPath()) {
                    asPath();
                    return;
                }
                if (isUnknownVariant()) {
                    return;
                }
                throw Err.errM((Object) this);
            }

            /// <summary>
            /// Text is "none", "unknownVariant", or "path(" followed by the FSPath's string form
            /// and ")".
            /// </summary>
            public override String ToString() /*throws ()*/ {
                if (isNone()) {
                    return "none";
                }
                if (isPath()) {
                    return new java.lang.StringBuffer().append("path(").append((Object) asPath()).append(")").ToString();
                }
                if (isUnknownVariant()) {
                    return "unknownVariant";
                }
                throw SchemaException.err();
            }

            /// <summary>
            /// Null gives false; the reference check covers the shared singletons. Otherwise the
            /// variants must match and the payloads must be equal by Equals, with two null payloads
            /// counting as equal.
            /// </summary>
            public virtual bool eq(FSPathOption obj) /*throws ()*/ {
                if (obj == null) {
                    return false;
                }
                if ((Object) this == (Object) obj) {
                    return true;
                }
                return variant == obj.variant
                    && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
            }

            /// <summary>
            /// Any argument that is not an FSPathOption, including null, gives false without
            /// reaching eq.
            /// </summary>
            public override bool Equals(Object obj) /*throws ()*/ {
                return obj is FSPathOption && eq((FSPathOption) obj);
            }

            /// <summary>
            /// The base value is variant*(variant-79)+1601: 1601 for none, 1*(-78)+1601=1523 for
            /// path and 2*(-77)+1601=1447 for unknown. A path XORs in its payload's hash, using
            /// StringImpl.hashCode for strings. Payload-free variants XOR in TYPE_HASH instead. A
            /// zero result is stored as TYPE_HASH so the hash==0 test does not recompute it every
            /// time. Equal values under eq share variant and payload, so they hash alike.
            /// </summary>
            public override int GetHashCode() {
                if (hash == 0) {
                    int result = variant * (variant - 79) + 1601;
                    if (value != null) {
                        result ^= value is string ? StringImpl.hashCode((string) value) : ObjectImpl.hashCode(value);
                    } else {
                        result ^= TYPE_HASH;
                    }
                    hash = (result == 0) ? TYPE_HASH : result;
                }
                return hash;
            }

            /// <summary>
            /// Builds a fresh traverser wrapper over this instance on each call.
            /// </summary>
            public virtual SchemaTraverser traverser() /*throws ()*/ {
                return new SchemaTraverser((VariantTraverser) new VariantTraverserImpl(this));
            }

            [JavaFlags(25)]
            public static Constr constructor() /*throws ()*/ {
                return new Constr();
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public new virtual Object MemberwiseClone(){
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

                /// <summary>
                /// Builder state: chosen is -1 until a variant is picked, and resultOrNull is set
                /// once by done. The required order is asUntyped, exactly one variant call, filling
                /// the nested path constructor if path was chosen, then done, then dispose.
                /// </summary>
                [JavaFlags(41)]
                public class Constr {
                        private FSPath.Constr/*null*/ pathConstr;
                        private int chosen;
                        private FSPathOption/*null*/ resultOrNull;
                    
                        [JavaFlags(2)]
                        public Constr() /*throws ()*/ {
                            pathConstr = null;
                            chosen = -1;
                            resultOrNull = null;
                        }
                    
                        /// <summary>
                        /// Each call creates a new VariantConstrImpl, but all of them read and
                        /// write this Constr's fields.
                        /// </summary>
                        public virtual UntypedConstr asUntyped() /*throws ()*/ {
                            return new UntypedConstr((VariantConstr) new VariantConstrImpl(this));
                        } 
                    
                        /// <summary>
                        /// Fails until done has stored a result; after that, each call returns the
                        /// same instance.
                        /// </summary>
                        public virtual FSPathOption dispose() /*throws ()*/ {
                            SchemaException.ensure(resultOrNull != null);
                            return resultOrNull;
                        }
                    
                        [JavaFlags(4227077)]
                        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                        public new virtual Object MemberwiseClone(){
                            ObjectImpl.clone(this);
                            return base.MemberwiseClone();
                        }
                    
                        [JavaFlags(4227073)]
                        public override String ToString(){
                            return ObjectImpl.jloToString(this);
                        }

                        [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
                        [JavaFlags(32)]
                        [InnerAttribute]
                        public class VariantConstrImpl : VariantConstr {
                                [JavaFlags(32770)]
                                [EditorBrowsable(EditorBrowsableState.Never)]
                                private FSPathOption.Constr owner;

                            /// <summary>
                            /// Only "path" carries a payload. It records chosen=1 and hands back
                            /// the nested FSPath constructor, which the caller must fill before
                            /// done. Any other name, or a second variant choice, fails.
                            /// </summary>
                            public virtual UntypedConstr typedVariantConstr(String variantName) /*throws ()*/ {
                                SchemaException.ensure(owner.chosen == -1);
                                if (variantName.Equals("path")) {
                                    owner.chosen = 1;
                                    owner.pathConstr = FSPath.constructor();
                                    return owner.pathConstr.asUntyped();
                                }
                                throw SchemaException.err();
                            }

                            /// <summary>
                            /// Handles the payload-free variants "none" and "unknownVariant".
                            /// Passing "path" here throws because that variant needs a payload.
                            /// </summary>
                            public virtual void untypedVariantConstr(String variantName) /*throws ()*/ {
                                SchemaException.ensure(owner.chosen == -1);
                                if (variantName.Equals("none")) {
                                    owner.chosen = 0;
                                    return;
                                }
                                if (variantName.Equals("unknownVariant")) {
                                    owner.chosen = 2;
                                    return;
                                }
                                throw SchemaException.err();
                            }

                            /// <summary>
                            /// The ensure on resultOrNull allows done to run only once. With no
                            /// variant chosen (-1) the default branch throws. For path, the nested
                            /// FSPath constructor is disposed here, so it must already be complete.
                            /// </summary>
                            public virtual void done() /*throws ()*/ {
                                SchemaException.ensure(owner.resultOrNull == null);
                                switch (owner.chosen)
                                {
                                    case 0:
                                        owner.resultOrNull = FSPathOption.createNone();
                                        break;
                                    case 1:
                                        owner.resultOrNull = FSPathOption.createPath(owner.pathConstr.dispose());
                                        break;
                                    case 2:
                                        owner.resultOrNull = FSPathOption.createUnknownVariant();
                                        break;
                                    default:
                                        throw SchemaException.err();
                                }
                            }

                            public VariantConstrImpl(FSPathOption.Constr owner) {
                                this.owner = owner;
                            }

                            [JavaFlags(4227077)]
                            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                            public new virtual Object MemberwiseClone(){
                                ObjectImpl.clone(this);
                                return base.MemberwiseClone();
                            }

                            [JavaFlags(4227073)]
                            public override String ToString(){
                                return ObjectImpl.jloToString(this);
                            }
                        }
                    }

            /// <summary>
            /// Read-only view of one FSPathOption for the schema runtime.
            /// </summary>
            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
            [InnerAttribute]
            public class VariantTraverserImpl : VariantTraverser {
                    [EditorBrowsable(EditorBrowsableState.Never)]
                    [JavaFlags(32770)]
                    private FSPathOption owner;

                
                /// <summary>
                /// Returns the FSPath's traverser for a path, and null for none and unknownVariant,
                /// which have no payload.
                /// </summary>
                public virtual SchemaTraverser tryGetValue() /*throws ()*/ {
                    if (owner.isNone()) {
                        return null;
                    }
                    if (owner.isPath()) {
                        return owner.asPath().traverser();
                    }
                    if (owner.isUnknownVariant()) {
                        return null;
                    }
                    throw SchemaException.err();
                } 
                
                /// <summary>
                /// These names match those accepted by Constr's variant calls, so a traversed value
                /// can be rebuilt by feeding the same name back.
                /// </summary>
                public virtual string getVariantName() /*throws ()*/ {
                    if (owner.isNone()) {
                        return "none";
                    }
                    if (owner.isPath()) {
                        return "path";
                    }
                    if (owner.isUnknownVariant()) {
                        return "unknownVariant";
                    }
                    throw SchemaException.err();
                } 

                public VariantTraverserImpl(FSPathOption owner) {
                    this.owner = owner;
                }

					[JavaFlags(4227077)]
					[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
					public new virtual Object MemberwiseClone(){
						ObjectImpl.clone(this);
						return base.MemberwiseClone();
					}
					[JavaFlags(4227073)]
					public override String ToString(){
						return ObjectImpl.jloToString(this);
					}
            }
}
}
