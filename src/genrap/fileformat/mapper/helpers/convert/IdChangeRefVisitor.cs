/*
 * Rewrites identifiers during a reference walk using an IdMap. A mapped id is replaced by its
 * mapped value, while unmapped ids and every EnvRef pass through unchanged.
 */
namespace genrap.fileformat.mapper.helpers.convert {
    using genrap.fileformat.mapper.helpers.types;
    using genrap.fileformat.types.expr;

    public class IdChangeRefVisitor : ExprRefVisitor {
        private readonly IdMap ids;

        public IdChangeRefVisitor(IdMap ids) {
            this.ids = ids;
        }

        public virtual string visitRef(string id) {
            IdMapEntry entry = ids.tryGet(id);
            string ident;
            if (entry != null) {
                ident = entry.getVal();
            } else {
                ident = id;
            }

            return ident;
        }

        public virtual EnvRef visit(EnvRef @ref) {
            return @ref;
        }
    }
}
