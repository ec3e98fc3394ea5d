/*
 * Exposes the two fields of an existing NewLocalExpr to traversal by index. The plain text field
 * is wrapped as a simple string value, and kind is handed off to its own traverser.
 */
using System.ComponentModel;
using genrap.fileformatold;
using genrap.fileformatold.types;
using genrap.fileformatold.types.document;
using genrap.fileformatold.types.query;
using schema.runtime;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.err;
using schema.runtime.types;
using java.lang;
namespace genrap.fileformatold.types.document
{
    //
    //   NewLocalExpr.FieldsTraverser.
    //
    public partial class NewLocalExpr
    {
        public class FieldsTraverser : StructTraverser
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            private NewLocalExpr owner;
            
            /// <summary>
            /// Index 0 maps to text and index 1 maps to kind, the same order in which FieldsConstr
            /// builds them. Any other index throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        // Wrapping the string with SimpleVal.createString lets it be traversed
                        // like a schema value, even though it is stored as a plain string.
                        return new SchemaTraverser(SimpleVal.createString(this.owner.getText()));
                    case 1:
                        return this.owner.getKind().traverser();
                    default:
                        throw SchemaException.err();
                }
            }
            
            /// <summary>
            /// Returns false for every index, so no field is ever reported as holding a default
            /// value.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }
            
            public FieldsTraverser(NewLocalExpr owner)
            {
                this.owner = owner;
            }
        }
    }
}
