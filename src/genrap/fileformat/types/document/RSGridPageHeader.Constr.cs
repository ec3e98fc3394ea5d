/*
 * Builds an RSGridPageHeader by the same field-by-field protocol as RSGridHeader, with two fields.
 * always is built by a SimpleConstr and read back as a bool, and header is built by a nested
 * RSGridHeader constructor. done requires next == 2 and collects header last.
 */
using java.lang;

using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.types;

using genrap.fileformat.types.document;

namespace genrap.fileformat.types.document {
    public partial class RSGridPageHeader {
        public static Constr constructor() {
            return new Constr();
        }


        public partial class Constr {
            public class FieldConstructor : StructConstr {
                public FieldConstructor(Constr owner) {
                    this.owner = owner;
                }

 
                /// <summary>
                /// For always (case 0) the SimpleConstr result is converted with asBool before
                /// storing; case -1 means no field has started yet.
                /// </summary>
                private void disposePrevious() {
                    switch (owner.next - 1) {
                        case 0 :
                        SchemaException.ensure(owner.alwaysConstrOrNull != null);
                        owner.alwaysVal = owner.alwaysConstrOrNull.dispose().asBool();
                        owner.alwaysConstrOrNull = null;
                        break;

                        case 1 :
                        SchemaException.ensure(owner.headerConstrOrNull != null);
                        owner.headerVal = owner.headerConstrOrNull.dispose();
                        owner.headerConstrOrNull = null;
                        break;

                        case -1 :
                        break;

                        default :
                        throw SchemaException.err();
                    }
                }

                public UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    // Index 0 gives the caller a SimpleConstr for the flag and index 1 a nested
                    // RSGridHeader builder, whose own done must have run before the next call here
                    // disposes it, since its dispose requires isDone.
                    switch (owner.next++) {
                        case 0 :
                        owner.alwaysConstrOrNull = SimpleConstr.create();
                        return new UntypedConstr(owner.alwaysConstrOrNull);

                        case 1 :
                        owner.headerConstrOrNull = genrap.fileformat.types.document.RSGridHeader.constructor();
                        return owner.headerConstrOrNull.asUntyped();

                        default :
                        throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Neither field is optional; every index throws after the previous field is
                /// disposed.
                /// </summary>
                public void skipNextOptField() {
                    this.disposePrevious();
                    switch (owner.next++) {

                        default :
                        throw SchemaException.err();
                    }
                }

                public void skipNextDefField() {
                    throw SchemaException.err();
                }

                /// <summary>
                /// With next at 2, disposePrevious collects header as the final step.
                /// </summary>
                public void done() {
                    SchemaException.ensure(!owner.isDone);
                    SchemaException.ensure(owner.next == 2);

                    this.disposePrevious();
                    owner.isDone = true;
                }


                private Constr owner;
            }
        }
    }
}
