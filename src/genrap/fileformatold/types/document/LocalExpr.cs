/*
 * Defines an immutable value holding two required fields, a text string and a LocalExprKind, plus
 * schema plumbing to build and read it field by field. Instances come from create or from the
 * setText/setKind copy methods, which reject nulls through SchemaException.ensure. Equality and
 * hashing go field by field, and the hash is computed on first use and then cached. The nested
 * Constr builds an instance step by step: a caller wraps it with asUntyped, asks for field
 * constructors in order (text, then kind), calls done, and then dispose returns the LocalExpr.
 * StructTraverserImpl exposes the same two fields by the same indexes for reading.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.err;
using schema.runtime.types;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.fileformatold.types.document
{
    /**
     * Schema-based java implementation.
     */

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class LocalExpr : schema.runtime.datatypes.ImmObject
    {
        // ------- STATIC

        public static readonly Schema SCHEMA = new Schema(typeof(LocalExpr));

        public const String TYPE_NAME = "LocalExpr";

        /// <summary>
        /// Seed for GetHashCode, and also the value cached when the mixed hash comes out as 0.
        /// </summary>
        private const int TYPE_HASH = 798326752;

        /// <summary>
        /// Cached hash, where 0 means not yet computed; the only field that changes after
        /// construction.
        /// </summary>
        private int hash;

        private readonly string text;

        private readonly LocalExprKind kind;

        /// <summary>
        /// Does no checks itself; create, setText and setKind validate their arguments before
        /// calling it.
        /// </summary>
        private LocalExpr(string text, LocalExprKind kind)
        {
            hash = 0;

            this.text = text;
            this.kind = kind;
        }

        /// <summary>
        /// Both arguments must be non-null, so every instance reachable through the public methods
        /// has non-null text and kind.
        /// </summary>
        public static LocalExpr create(string text, LocalExprKind kind)
        {
            SchemaException.ensure(text != null);
            SchemaException.ensure(kind != null);

            return new LocalExpr(text, kind);
        }

        // ------- METHODS

        public virtual string getText()
        {
            return this.text;
        }

        public virtual LocalExprKind getKind()
        {
            return this.kind;
        }

        /// <summary>
        /// Returns a new instance that keeps the current kind; the receiver is left unchanged and
        /// its cached hash still applies.
        /// </summary>
        public virtual LocalExpr setText(string text)
        {
            SchemaException.ensure(text != null);
            return new LocalExpr(text, this.kind);
        }

        public virtual LocalExpr setKind(LocalExprKind kind)
        {
            SchemaException.ensure(kind != null);
            return new LocalExpr(this.text, kind);
        }

        public override bool Equals(Object obj)
        {
            return (obj is LocalExpr) && this.eq((LocalExpr) obj);
        }

        /// <summary>
        /// Same-reference objects match at once; otherwise text is compared with Equals and kind
        /// with its own eq method.
        /// </summary>
        public virtual bool eq(LocalExpr obj)
        {
            if (obj == null)
                return false;

            if (this == obj)
                return true;

            return LocalExpr.eqText(this, obj) && LocalExpr.eqKind(this, obj);
        }

        private static bool eqText(LocalExpr o1, LocalExpr o2)
        {
            String v1 = o1.getText();
            String v2 = o2.getText();

            // Handles nulls on both sides even though create rejects them; two nulls count as
            // equal and one null as unequal.
            return v1 == null
              ? v2 == null
              : v2 != null && v1.Equals(v2);
        }

        private static bool eqKind(LocalExpr o1, LocalExpr o2)
        {
            LocalExprKind v1 = o1.getKind();
            LocalExprKind v2 = o2.getKind();

            return v1 == null
              ? v2 == null
              : v2 != null && v1.eq(v2);
        }

        public override string ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("{");

            buf.append("text=");
            buf.append(this.getText());
            buf.append(", ");

            buf.append("kind=");
            // The cast selects the object overload of append, so the kind prints through its own
            // string form, giving e.g. {text=x, kind=...}.
            buf.append((object)this.getKind());

            buf.append("}");

            return buf.ToString();
        }

        public override int GetHashCode()
        {
            // The hash is computed lazily on first call; as the fields are readonly, the cached
            // result stays valid.
            if (this.hash == 0)
            {
                int h = TYPE_HASH;

                h ^= StringImpl.hashCode(this.text) - 605642115;

                h ^= this.kind.GetHashCode() - 605906716;

                // Zero is replaced by TYPE_HASH so the cache never holds the "not computed" marker
                // and the mix is not redone on each call.
                this.hash = (h != 0 ? h : TYPE_HASH);
            }

            return this.hash;
        }

        public virtual SchemaTraverser traverser()
        {

            // Field order here matches Constr: index 0 is text, index 1 is kind.
            return new SchemaTraverser(new StructTraverserImpl(this));
        }

        [JavaFlags(25)]
        public static Constr constructor()
        {
            return new LocalExpr.Constr();
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(41)]
        public class Constr
        {

            /// <summary>
            /// Count of field constructors handed out: 0 before any, 1 after text, 2 after kind.
            /// </summary>
            private int next;

            /// <summary>
            /// Set by done; dispose refuses to build until it is true.
            /// </summary>
            private bool isDone;

            /// <summary>
            /// Holds the text constructor from the time it is handed out until the next step
            /// disposes it into textVal.
            /// </summary>
            private schema.runtime.accessors.constructors.SimpleConstr textConstrOrNull;

            private genrap.fileformatold.types.document.LocalExprKind.Constr kindConstrOrNull;

            /// <summary>
            /// Finished field values, filled by disposePrevious as each field is completed.
            /// </summary>
            private string textVal;

            private genrap.fileformatold.types.document.LocalExprKind kindVal;

            [JavaFlags(2)]
            public Constr()
            {
                this.next = 0;

                this.isDone = false;

                this.textConstrOrNull = null;
                this.kindConstrOrNull = null;
            }

            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                return new schema.runtime.accessors.constructors.UntypedConstr(new StructConstrImpl(this));
            }

            public virtual LocalExpr dispose()
            {

                // done must come first; create then checks that both finished values are non-null.
                SchemaException.ensure(this.isDone);
                return LocalExpr.create(this.textVal, this.kindVal);
            }



            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }


            [JavaFlags(4227073)]
            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [JavaFlags(32)]
            [InnerAttribute]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            public class StructConstrImpl : schema.runtime.accessors.constructors.StructConstr
            {
                [JavaFlags(32770)]
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private genrap.fileformatold.types.document.LocalExpr.Constr owner;

                private void disposePrevious()
                {
                    // Finishes the field handed out last, whose index is next - 1. Trace: before
                    // any field, case -1 does nothing; after text, case 0 moves its string into
                    // textVal; after kind, case 1 stores the built kind. Clearing the pending
                    // constructor keeps a field from being finished twice.
                    switch (this.owner.next - 1)
                    {
                        case -1:
                            break;

                        case 0:
                            SchemaException.ensure(this.owner.textConstrOrNull !=
                              null);
                            this.owner.textVal = (this.owner.textConstrOrNull.dispose().asString());

                            this.owner.textConstrOrNull = null;

                            break;

                        case 1:

                            SchemaException.ensure(this.owner.kindConstrOrNull !=
                              null);
                            this.owner.kindVal = this.owner.kindConstrOrNull.dispose();

                            this.owner.kindConstrOrNull = null;
                            break;

                        default:
                            throw SchemaException.err();
                    }
                }

                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();

                    // The switch reads next before the increment. First call (next 0) returns a
                    // text constructor and leaves next at 1; second call finishes text and returns
                    // a kind constructor, next 2; a third call finishes kind and then throws.
                    switch (this.owner.next++)
                    {
                        case 0:
                            this.owner.textConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.textConstrOrNull);
                        case 1:
                            // Kind is itself a structured value, so its own Constr is nested here
                            // and exposed through asUntyped.
                            this.owner.kindConstrOrNull = LocalExprKind.constructor();
                            return this.owner.kindConstrOrNull.asUntyped();
                        default:
                            throw SchemaException.err();
                    }
                }

                public virtual void skipNextOptField()
                {
                    // Neither field is optional, so this ends by throwing once the previous field
                    // is finished and the counter moves on.
                    this.disposePrevious();
                    this.owner.next++;
                    throw SchemaException.err();
                }

                public virtual void skipNextDefField()
                {
                    // No field has a default value, which matches isDefault in the traverser
                    // always returning false.
                    throw SchemaException.err();
                }

                public virtual void done()
                {

                    // done may run only once, and only after both field constructors have been
                    // handed out; it then finishes the kind field.
                    SchemaException.ensure(!this.owner.isDone);
                    SchemaException.ensure(this.owner.next == 2);

                    this.disposePrevious();
                    this.owner.isDone = true;

                }
                
                /// <summary>
                /// The wrapper keeps no state of its own; it reads and writes the owning Constr's
                /// fields.
                /// </summary>
                public StructConstrImpl(Constr a)
                {
                    this.owner = a;
                    if(a==null)
                    {
                        ObjectImpl.getClass(a);
                    }
                }

                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        [JavaFlags(32)]
        [InnerAttribute]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        public class StructTraverserImpl : schema.runtime.accessors.traversers.StructTraverser
        {
            [JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private genrap.fileformatold.types.document.LocalExpr owner;

            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
            {
                // Text is wrapped as a simple string value; kind hands back its own traverser. Any
                // other index throws.
                switch (fieldIndex)
                {
                    case 0:
                        return new SchemaTraverser(SimpleVal.createString(this.owner.getText()));

                    case 1:
                        return this.owner.getKind().traverser();
                    default:
                        throw SchemaException.err();
                }
            }

            public virtual bool isDefault(int fieldIndex)
            {
                // Both fields are required and have no default, so no index reports as default.
                return false;
            }

            public StructTraverserImpl(LocalExpr a)
            {
                this.owner = a;
                if (a == null)
                {
                    ObjectImpl.getClass(a);
                }
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }


            [JavaFlags(4227073)]
            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

    }
}
