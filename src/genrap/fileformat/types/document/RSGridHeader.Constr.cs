/*
 * Builds an RSGridHeader field by field for the schema runtime and exposes its fields for reading
 * by index. The runtime calls nextFieldConstr once per field, in the order cells, horizBorders,
 * vertBorders, and fills the child constructor it gets back. Each call first finalizes the
 * previous child through disposePrevious, which stores the child's result in the shared Constr
 * state. done must follow the third field, and only then can Constr.dispose assemble the header.
 * FieldTraverser maps indexes 0 to 2 onto the same three fields for reading.
 */
using java.lang;

using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.types;

using genrap.fileformat.types.document;

namespace genrap.fileformat.types.document {
    public partial class RSGridHeader {
        /// <summary>
        /// Returns a fresh builder with next at 0; wrap it with asUntyped to hand it to the
        /// runtime.
        /// </summary>
        public static Constr constructor() {
            return new Constr();
        }


        public partial class Constr {
            /// <summary>
            /// Adapter that Constr.asUntyped hands to the runtime; it keeps only the owner
            /// reference and works on the owner's counter, child constructors and collected values.
            /// </summary>
            public class FieldConstructor : StructConstr {
                public FieldConstructor(Constr owner) {
                    this.owner = owner;
                }

 
                /// <summary>
                /// Finalizes the child handed out by the previous nextFieldConstr call, chosen by
                /// next - 1. With next at 0 no field has started, so this is case -1 and does
                /// nothing; with next at 2 the horizontal border constructor is disposed into
                /// horizBordersVal. The child reference is then cleared to null.
                /// </summary>
                private void disposePrevious() {
                    switch (owner.next - 1) {
                        case 0 :
                        SchemaException.ensure(owner.cellsConstrOrNull != null);
                        owner.cellsVal = owner.cellsConstrOrNull.dispose();
                        owner.cellsConstrOrNull = null;
                        break;

                        case 1 :
                        SchemaException.ensure(owner.horizBordersConstrOrNull != null);
                        owner.horizBordersVal = owner.horizBordersConstrOrNull.dispose();
                        owner.horizBordersConstrOrNull = null;
                        break;

                        case 2 :
                        SchemaException.ensure(owner.vertBordersConstrOrNull != null);
                        owner.vertBordersVal = owner.vertBordersConstrOrNull.dispose();
                        owner.vertBordersConstrOrNull = null;
                        break;

                        case -1 :
                        break;

                        default :
                        throw SchemaException.err();
                    }
                }

                public UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    // Post-increment: the switch sees the index of the field being started, and
                    // next then points past it, which disposePrevious relies on next time; a
                    // fourth call reaches default and throws.
                    switch (owner.next++) {
                        case 0 :
                        owner.cellsConstrOrNull = genrap.fileformat.types.document.RSCells.constructor();
                        return owner.cellsConstrOrNull.asUntyped();

                        case 1 :
                        owner.horizBordersConstrOrNull = genrap.fileformat.types.document.RSBorderLines.constructor();
                        return owner.horizBordersConstrOrNull.asUntyped();

                        case 2 :
                        owner.vertBordersConstrOrNull = genrap.fileformat.types.document.RSBorderLines.constructor();
                        return owner.vertBordersConstrOrNull.asUntyped();

                        default :
                        throw SchemaException.err();
                    }
                }

                /// <summary>
                /// No field of this struct is optional, so every index reaches default and throws,
                /// after the previous field has been disposed and next advanced.
                /// </summary>
                public void skipNextOptField() {
                    this.disposePrevious();
                    switch (owner.next++) {

                        default :
                        throw SchemaException.err();
                    }
                }

                /// <summary>
                /// No field has a default value, so skipping one is always an error.
                /// </summary>
                public void skipNextDefField() {
                    throw SchemaException.err();
                }

                /// <summary>
                /// Requires all three fields to have been started (next == 3) and done not to have
                /// run yet; the dispose here collects vertBorders, since next - 1 is 2.
                /// </summary>
                public void done() {
                    SchemaException.ensure(!owner.isDone);
                    SchemaException.ensure(owner.next == 3);

                    this.disposePrevious();
                    owner.isDone = true;
                }


                private Constr owner;
            }
        }


        /// <summary>
        /// Read-side counterpart: indexes match construction order, 0 cells, 1 horizBorders, 2
        /// vertBorders.
        /// </summary>
        public class FieldTraverser : StructTraverser {
            public FieldTraverser(RSGridHeader target) {
                this.target = target;
            }


            public SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0:
                    return this.target.getCells().traverser();

                    case 1:
                    return this.target.getHorizBorders().traverser();

                    case 2:
                    return this.target.getVertBorders().traverser();

                    default:
                    throw SchemaException.err();
                }
            }

            /// <summary>
            /// No field has a default, so every index reports false, out-of-range ones included.
            /// </summary>
            public bool isDefault(int fieldIndex) {
                return false;
            }


            private RSGridHeader target;
        }
    }
}
