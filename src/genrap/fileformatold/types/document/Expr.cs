namespace genrap.fileformatold.types.document
{
    using global::System;
    using global::genrap.fileformatold.types.query;

    /// <summary>
    /// <para>Schema variant value Expr with the variants global, local, error and exprWithId.</para>
    /// </summary>
    public class Expr : global::schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// <para>Returns a type object that represents the type of this interface or class.</para>
        /// </summary>
        public static readonly global::schema.runtime.types.Schema SCHEMA = new global::schema.runtime.types.Schema(typeof(Expr));

        /// <summary>
        /// <para>The name of the schema type described by this class or interface.</para>
        /// </summary>
        public const string TYPE_NAME = "Expr";

        /// <summary>
        /// Fallback hash used when the mixed hash comes out as zero, because zero in the hash field
        /// means "not yet computed".
        /// </summary>
        private const int TYPE_HASH = 2174485;

        /// <summary>
        /// Lazily cached hash code. Zero means not yet computed, so GetHashCode never stores zero
        /// here.
        /// </summary>
        private int hash;

        /// <summary>
        /// Variant tag: 0 global, 1 local, 2 error, 3 exprWithId. The same numbers are used by the
        /// factories, the is* tests, Constr.chosen and the switch in done, so all of them must
        /// change together.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// Payload of the variant. The constructor rejects null, so every Expr holds a non-null
        /// value.
        /// </summary>
        private readonly global::System.Object value;

        /// <summary>
        /// Only the create* factories call this, so the tag is always one of 0 to 3 and always
        /// matches the payload type that the as* casts expect.
        /// </summary>
        private Expr(int variant, global::System.Object value)
        {


            this.hash = 0;



            // Every Expr variant carries content. A null payload (for example createError(null))
            // fails here rather than later in eq, GetHashCode or ToString.
            global::schema.runtime.err.SchemaException.ensure(value != null);



            this.variant = variant;

            this.value = value;


        }

        /// <summary>
        /// <para>Returns a new <b>Constr</b>, that is, an object that can be used to construct the value step by step.</para>
        /// </summary>
        public static Constr constructor()
        {
            // Each call returns a fresh builder with no variant chosen yet.
            return new Constr();
        }

        /// <summary>
        /// <para>Creates a new constant value for variant global.</para>
        /// </summary>
        public static Expr createGlobal(VarRef value)
        {


            // Tag 0 must agree with isGlobal and with case 0 in done.
            return new Expr(0, value);


        }

        /// <summary>
        /// <para>Creates a new constant value for variant local.</para>
        /// </summary>
        public static Expr createLocal(LocalExpr value)
        {


            // Tag 1 must agree with isLocal and with case 1 in done.
            return new Expr(1, value);


        }

        /// <summary>
        /// <para>Creates a new constant value for variant error.</para>
        /// </summary>
        public static Expr createError(string value)
        {


            // Tag 2 must agree with isError and with case 2 in done. A null text is rejected by
            // the constructor.
            return new Expr(2, value);


        }

        /// <summary>
        /// <para>Creates a new constant value for variant exprWithId.</para>
        /// </summary>
        public static Expr createExprWithId(ExprWithId value)
        {


            // Tag 3 must agree with isExprWithId and with case 3 in done.
            return new Expr(3, value);


        }

        /// <summary>
        /// <para>Creates a new value for variant global from the fields of its content.</para>
        /// </summary>
        public static Expr mkGlobal(string ident, RSQueryVarRef query)
        {


            // Builds the VarRef first and then wraps it, so any check VarRef.create makes on its
            // fields applies before the Expr exists.
            return Expr.createGlobal(VarRef.create(ident, query));


        }

        /// <summary>
        /// <para>Creates a new value for variant local from the fields of its content.</para>
        /// </summary>
        public static Expr mkLocal(string text, LocalExprKind kind)
        {


            // Same wrapping as mkGlobal, for a LocalExpr built from its text and kind.
            return Expr.createLocal(LocalExpr.create(text, kind));


        }

        /// <summary>
        /// <para>Creates a new value for variant exprWithId from the fields of its content.</para>
        /// </summary>
        public static Expr mkExprWithId(string id, ExprKind expr)
        {


            // Same wrapping as mkGlobal, for an ExprWithId built from its id and kind.
            return Expr.createExprWithId(ExprWithId.create(id, expr));


        }

        /// <summary>
        /// <para>Returns true iff this is Global.</para>
        /// </summary>
        public virtual bool isGlobal()
        {


            return this.variant == 0;


        }

        /// <summary>
        /// <para>Returns true iff this is Local.</para>
        /// </summary>
        public virtual bool isLocal()
        {


            return this.variant == 1;


        }

        /// <summary>
        /// <para>Returns true iff this is Error.</para>
        /// </summary>
        public virtual bool isError()
        {


            return this.variant == 2;


        }

        /// <summary>
        /// <para>Returns true iff this is ExprWithId.</para>
        /// </summary>
        public virtual bool isExprWithId()
        {


            return this.variant == 3;


        }

        /// <summary>
        /// <para>Precondition: isGlobal().</para>
        /// <para>Returns this value, where variant Global has been unwrapped.</para>
        /// </summary>
        public virtual VarRef asGlobal()
        {


            // Fails with a SchemaException instead of an InvalidCastException when the variant is
            // wrong.
            global::schema.runtime.err.SchemaException.ensure(this.isGlobal());



            // The cast cannot fail once the tag check passes, because tag 0 is only ever paired
            // with a VarRef.
            return ((VarRef)this.value);


        }

        /// <summary>
        /// <para>Precondition: isLocal().</para>
        /// <para>Returns this value, where variant Local has been unwrapped.</para>
        /// </summary>
        public virtual LocalExpr asLocal()
        {


            // Fails with a SchemaException when this is not the local variant.
            global::schema.runtime.err.SchemaException.ensure(this.isLocal());



            return ((LocalExpr)this.value);


        }

        /// <summary>
        /// <para>Precondition: isError().</para>
        /// <para>Returns this value, where variant Error has been unwrapped.</para>
        /// </summary>
        public virtual string asError()
        {


            // Fails with a SchemaException when this is not the error variant.
            global::schema.runtime.err.SchemaException.ensure(this.isError());



            return ((string)this.value);


        }

        /// <summary>
        /// <para>Precondition: isExprWithId().</para>
        /// <para>Returns this value, where variant ExprWithId has been unwrapped.</para>
        /// </summary>
        public virtual ExprWithId asExprWithId()
        {


            // Fails with a SchemaException when this is not the exprWithId variant.
            global::schema.runtime.err.SchemaException.ensure(this.isExprWithId());



            return ((ExprWithId)this.value);


        }

        /// <summary>
        /// <para>Returns true iff this is equal to the given object obj.
        /// Two objects obj1, obj2 of type Expr are equal just if any of the following hold:
        /// - variant Global; obj1.value.equals(obj2.value)
        /// - variant Local; obj1.value.equals(obj2.value)
        /// - variant Error; obj1.value.equals(obj2.value)
        /// - variant ExprWithId; obj1.value.equals(obj2.value)</para>
        /// </summary>
        public virtual bool eq(Expr obj)
        {


            // A null argument is never equal.
            if (obj != null)
            {

                // The reference check lets x.eq(x) return true without comparing payloads.
                if (this != obj)
                {

                    // Both the tag and the payload must match. Two error values with the same text
                    // but different tags are therefore never equal. The null arms cannot trigger
                    // for Expr, because the constructor forbids a null payload.
                    if (this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value)))
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }


            return false;


        }

        /// <summary>
        /// <para>Returns true iff this is equal to the given object obj.
        /// Two objects obj1, obj2 of type Expr are equal just if any of the following hold:
        /// - variant Global; obj1.value.equals(obj2.value)
        /// - variant Local; obj1.value.equals(obj2.value)
        /// - variant Error; obj1.value.equals(obj2.value)
        /// - variant ExprWithId; obj1.value.equals(obj2.value)</para>
        /// </summary>
        public override bool Equals(global::System.Object obj)
        {


            // Only another Expr can be equal. Objects of any other type, and null, give false.
            if (obj is Expr && this.eq(((Expr)obj)))
            {
                return true;
            }


            return false;


        }

        /// <summary>
        /// <para>Returns a hashcode for this, ensuring that obj1.eq(obj2) implies obj1.hashCode() == obj2.hashCode().</para>
        /// </summary>
        public override int GetHashCode()
        {


            // Zero is the "not computed" marker. Because the stored result is never zero, the
            // mixing below runs at most once per instance.
            if (this.hash == 0)
            {

                // Per-variant seed: 0 gives 1601, 1 gives 1523, 2 gives 1447 and 3 gives 1373.
                // Equal payloads under different tags therefore tend to hash differently.
                int hashTmp = this.variant * (this.variant - 79) + 1601;



                if (this.value != null)
                {

                    // Strings are hashed with the Java string hash, which depends only on the
                    // characters. This keeps equal error texts hashing alike, in line with eq.
                    hashTmp ^= (this.value is string ? global::com.ms.vjsharp.lang.StringImpl.hashCode(((string)this.value)) : global::com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value));


                }
                else
                {

                    // Reached only for a null payload, which the Expr constructor rules out.
                    hashTmp ^= Expr.TYPE_HASH;


                }



                // Example: if the seed XOR the payload hash gives 0, TYPE_HASH (2174485) is stored
                // instead, so the cache still counts as filled.
                this.hash = (hashTmp == 0) ? Expr.TYPE_HASH : hashTmp;


            }


            return this.hash;


        }

        /// <summary>
        /// <para>Matches this value and returns the result as &lt;code&gt;void&lt;/code&gt;. Unwraps variants but not their contents.</para>
        /// </summary>
        public virtual void match()
        {


            // Every Expr built by the factories matches one of these four tests.
            if (this.isGlobal())
            {
                return;
            }



            if (this.isLocal())
            {
                return;
            }



            if (this.isError())
            {
                return;
            }



            if (this.isExprWithId())
            {
                return;
            }



            // Reached only if the tag lies outside 0 to 3, which the factories never produce.
            throw ocean.common.Err.errM(this);


        }

        /// <summary>
        /// <para>Matches this value and returns the result as &lt;code&gt;void&lt;/code&gt;. Unwraps variants and their contents.</para>
        /// </summary>
        public virtual void matchUnpack()
        {


            if (this.isGlobal())
            {

                // Each branch unwraps through as*, so the tag check inside it runs again for the
                // matched variant.
                VarRef unwrapped_global = this.asGlobal();



                return;


            }



            if (this.isLocal())
            {

                LocalExpr unwrapped_local = this.asLocal();



                return;


            }



            if (this.isError())
            {

                global::System.String unwrapped_error = this.asError();



                return;


            }



            if (this.isExprWithId())
            {

                ExprWithId unwrapped_exprWithId = this.asExprWithId();



                return;


            }



            // As in match, this is reached only for a tag outside 0 to 3.
            throw ocean.common.Err.errM(this);


        }

        /// <summary>
        /// <para>Returns a String representation of this value.</para>
        /// </summary>
        public override string ToString()
        {


            if (this.isGlobal())
            {
                // Output form is name(payload). The payload is appended as an object, so its own
                // ToString decides the inner text.
                return new java.lang.StringBuffer().append("global(").append((global::System.Object)this.asGlobal()).append(")").ToString();
            }



            if (this.isLocal())
            {
                return new java.lang.StringBuffer().append("local(").append((global::System.Object)this.asLocal()).append(")").ToString();
            }



            if (this.isError())
            {
                // The error text is appended directly, so it appears unquoted between the
                // parentheses.
                return new java.lang.StringBuffer().append("error(").append(this.asError()).append(")").ToString();
            }



            if (this.isExprWithId())
            {
                return new java.lang.StringBuffer().append("exprWithId(").append((global::System.Object)this.asExprWithId()).append(")").ToString();
            }



            // Reached only for a tag outside 0 to 3.
            throw global::schema.runtime.err.SchemaException.err();


        }

        /// <summary>
        /// <para>Creates a Traverser object, that can be used to traverser the structure of the given Expr value.</para>
        /// </summary>
        public virtual global::schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {


            // The traverser keeps a reference to this instance rather than a copy. That is enough
            // because Expr never changes after construction.
            return new global::schema.runtime.accessors.traversers.SchemaTraverser(new VariantTraverserImpl(this));


        }

        /// <summary>
        /// <para>Creates a clone of this value. One is allowed to ask for clones of any object at any time, but this is particularly intended for mutable Constr objects, enabling one to take snapshots of their contents which can later be finished and returned by the clones.</para>
        /// </summary>
        public virtual object MemberwiseClone()
        {


            // Produces a shallow copy: the fields are copied, but the objects they point to are
            // shared.
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);



            return base.MemberwiseClone();


        }

        /// <summary>
        /// <para>The variant implementation type Constr allows for gradually constructing Expr values step by step.</para>
        /// </summary>
        public class Constr
        {
            /// <summary>
            /// Only the sub-builder for the chosen variant is ever set. The others stay null.
            /// </summary>
            private VarRef.Constr globalConstr;

            private LocalExpr.Constr localConstr;

            private global::schema.runtime.accessors.constructors.SimpleConstr errorConstr;

            private ExprWithId.Constr exprWithIdConstr;

            /// <summary>
            /// Index of the chosen variant, using the same numbering as Expr.variant. A value of -1
            /// means no variant has been chosen yet.
            /// </summary>
            private int chosen;

            /// <summary>
            /// Stays null until done runs. dispose requires that done has already run.
            /// </summary>
            private Expr resultOrNull;

            /// <summary>
            /// <para>Returns an &lt;code&gt;UntypedConstr&lt;/code&gt; that delegates to this constructor.</para>
            /// </summary>
            public virtual global::schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {


                // Each call wraps this same builder, so every untyped view shares its state.
                return new global::schema.runtime.accessors.constructors.UntypedConstr(new VariantConstrImpl(this));


            }

            /// <summary>
            /// <para>Finishes this constructor and returns the built value.</para>
            /// </summary>
            public virtual Expr dispose()
            {


                // Calling dispose before done has produced a value fails here. Calling it again
                // after done returns the same instance.
                global::schema.runtime.err.SchemaException.ensure(this.resultOrNull != null);



                return this.resultOrNull;


            }

            /// <summary>
            /// <para>Creates a clone of this value. One is allowed to ask for clones of any object at any time, but this is particularly intended for mutable Constr objects, enabling one to take snapshots of their contents which can later be finished and returned by the clones.</para>
            /// </summary>
            public virtual object MemberwiseClone()
            {


                // Shallow copy: the clone shares the sub-builder with the original. Work continued
                // through either one is visible to both.
                global::com.ms.vjsharp.lang.ObjectImpl.clone(this);



                return base.MemberwiseClone();


            }

            /// <summary>
            /// <para>Returns a String representation of this value.</para>
            /// </summary>
            public override string ToString()
            {


                return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);


            }

            /// <summary>
            /// <para>Java constructor; creates a new object.</para>
            /// </summary>
            public Constr()
            {


                this.globalConstr = null;



                this.localConstr = null;



                this.errorConstr = null;



                this.exprWithIdConstr = null;



                // -1 marks "no variant chosen". The builder checks for it before any variant is
                // started.
                this.chosen = -1;



                this.resultOrNull = null;


            }

            /// <summary>
            /// Untyped adapter that fills the owning Constr by variant name.
            /// </summary>
            public class VariantConstrImpl : global::schema.runtime.accessors.constructors.VariantConstr
            {
                private Constr owner;

                /// <summary>
                /// <para>Begins an instantiation of a variant with the given name.</para>
                /// </summary>
                public virtual global::schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName)
                {


                    // A variant can be chosen only once per builder. A second call fails even if
                    // it uses the same name.
                    global::schema.runtime.err.SchemaException.ensure(this.owner.chosen == -1);



                    // Names are compared case-sensitively, and a null name throws before any state
                    // changes.
                    if (variantName.Equals("global"))
                    {

                        // chosen is set before the sub-builder is created, so done takes the
                        // matching switch case.
                        this.owner.chosen = 0;



                        this.owner.globalConstr = VarRef.constructor();



                        return this.owner.globalConstr.asUntyped();


                    }



                    if (variantName.Equals("local"))
                    {

                        this.owner.chosen = 1;



                        this.owner.localConstr = LocalExpr.constructor();



                        return this.owner.localConstr.asUntyped();


                    }



                    if (variantName.Equals("error"))
                    {

                        this.owner.chosen = 2;



                        // The error text is collected as a simple value and read back with
                        // asString in done.
                        this.owner.errorConstr = global::schema.runtime.accessors.constructors.SimpleConstr.create();



                        return new global::schema.runtime.accessors.constructors.UntypedConstr(this.owner.errorConstr);


                    }



                    if (variantName.Equals("exprWithId"))
                    {

                        this.owner.chosen = 3;



                        this.owner.exprWithIdConstr = ExprWithId.constructor();



                        return this.owner.exprWithIdConstr.asUntyped();


                    }



                    // An unknown name leaves chosen at -1, so the builder can still be used.
                    throw global::schema.runtime.err.SchemaException.err();


                }

                /// <summary>
                /// <para>Finishes constructor setup for a variant with the given name, lacking any content.</para>
                /// </summary>
                public virtual void untypedVariantConstr(string variantName)
                {


                    // Every Expr variant has content, so no name is accepted here. The call always
                    // fails, either at this check or at the throw below.
                    global::schema.runtime.err.SchemaException.ensure(this.owner.chosen == -1);



                    throw global::schema.runtime.err.SchemaException.err();


                }

                /// <summary>
                /// <para>Finishes the constructor state of this instance after calls to &lt;code&gt;typedVariantConstr&lt;/code&gt; or &lt;code&gt;untypedVariantConstr&lt;/code&gt;.</para>
                /// </summary>
                public virtual void done()
                {


                    // done can run only once. A second call fails instead of replacing the result.
                    global::schema.runtime.err.SchemaException.ensure(this.owner.resultOrNull == null);





                    // The sub-builder for the chosen variant must already be finished, because its
                    // dispose is called here.
                    switch (this.owner.chosen)
                    {

                        case 0:


                            this.owner.resultOrNull = Expr.createGlobal(this.owner.globalConstr.dispose());



                            break;


                        case 1:


                            this.owner.resultOrNull = Expr.createLocal(this.owner.localConstr.dispose());



                            break;


                        case 2:


                            this.owner.resultOrNull = Expr.createError(this.owner.errorConstr.dispose().asString());



                            break;


                        case 3:


                            this.owner.resultOrNull = Expr.createExprWithId(this.owner.exprWithIdConstr.dispose());



                            break;


                        // Reached when no variant was chosen (chosen still -1).
                        default:


                            throw global::schema.runtime.err.SchemaException.err();


                    }


                }

                /// <summary>
                /// <para>Returns a String representation of this value.</para>
                /// </summary>
                public override string ToString()
                {


                    return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);


                }

                /// <summary>
                /// <para>Java constructor; creates a new object.</para>
                /// </summary>
                public VariantConstrImpl(Expr.Constr owner)
                {


                    this.owner = owner;



                    // Fails at once with a NullReferenceException when the owner is null, instead
                    // of at first use.
                    owner.GetType();


                }

                /// <summary>
                /// <para>Creates a clone of this value. One is allowed to ask for clones of any object at any time, but this is particularly intended for mutable Constr objects, enabling one to take snapshots of their contents which can later be finished and returned by the clones.</para>
                /// </summary>
                public virtual object MemberwiseClone()
                {


                    global::com.ms.vjsharp.lang.ObjectImpl.clone(this);



                    return base.MemberwiseClone();


                }
            }
        }

        /// <summary>
        /// Exposes the variant name and the content of one Expr for schema traversal.
        /// </summary>
        public class VariantTraverserImpl : global::schema.runtime.accessors.traversers.VariantTraverser
        {
            private Expr owner;

            /// <summary>
            /// <para>Tries to return the content of this variant. Maybe yields null if variant of no content.</para>
            /// </summary>
            public virtual global::schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
            {


                // Each variant hands out its content's own traverser. The error text has no
                // traverser of its own, so it is wrapped as a simple string value.
                if (this.owner.isGlobal())
                {
                    return this.owner.asGlobal().traverser();
                }



                if (this.owner.isLocal())
                {
                    return this.owner.asLocal().traverser();
                }



                if (this.owner.isError())
                {
                    return new global::schema.runtime.accessors.traversers.SchemaTraverser(global::schema.runtime.accessors.types.SimpleVal.createString(this.owner.asError()));
                }



                if (this.owner.isExprWithId())
                {
                    return this.owner.asExprWithId().traverser();
                }



                // Reached only for a tag outside 0 to 3. For Expr, tryGetValue never returns null.
                throw global::schema.runtime.err.SchemaException.err();


            }

            /// <summary>
            /// <para>Gets the name of this variant value.</para>
            /// </summary>
            public virtual string getVariantName()
            {


                // These names must match the ones accepted by VariantConstrImpl.typedVariantConstr.
                if (this.owner.isGlobal())
                {
                    return "global";
                }



                if (this.owner.isLocal())
                {
                    return "local";
                }



                if (this.owner.isError())
                {
                    return "error";
                }



                if (this.owner.isExprWithId())
                {
                    return "exprWithId";
                }



                throw global::schema.runtime.err.SchemaException.err();


            }

            /// <summary>
            /// <para>Java constructor; creates a new object.</para>
            /// </summary>
            public VariantTraverserImpl(Expr owner)
            {


                this.owner = owner;



                // Fails at once with a NullReferenceException when the owner is null.
                owner.GetType();


            }

            /// <summary>
            /// <para>Creates a clone of this value. One is allowed to ask for clones of any object at any time, but this is particularly intended for mutable Constr objects, enabling one to take snapshots of their contents which can later be finished and returned by the clones.</para>
            /// </summary>
            public virtual object MemberwiseClone()
            {


                global::com.ms.vjsharp.lang.ObjectImpl.clone(this);



                return base.MemberwiseClone();


            }

            /// <summary>
            /// <para>Returns a String representation of this value.</para>
            /// </summary>
            public override string ToString()
            {


                return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);


            }
        }
    }
}
