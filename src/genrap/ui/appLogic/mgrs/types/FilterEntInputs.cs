/*
 * A FilterEntInputs holds a StringInput name, an EntityRef baseName, a StringInput filterExpr and
 * two copy flags. create and each setter run non-null checks on the reference fields and return a
 * new instance with one field replaced. The readonly fields of the existing instance stay as they
 * were. eq compares the reference fields through their own eq methods and the flags directly.
 * GetHashCode XORs per-field hashes into a value it caches in the hash field.
 */
namespace genrap.ui.appLogic.mgrs.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FilterEntInputs : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -318378500;
        /// <summary>
        /// Hash cache; 0 means not computed yet.
        /// </summary>
        private int hash;
        private readonly genrap.ui.appLogic.dialog.types.StringInput name;
        private readonly genrap.odl.intf.types.expr.EntityRef baseName;
        private readonly genrap.ui.appLogic.dialog.types.StringInput filterExpr;
        private readonly bool copyProperties;
        private readonly bool copyRelations;
        private FilterEntInputs(genrap.ui.appLogic.dialog.types.StringInput name, genrap.odl.intf.types.expr.EntityRef baseName, genrap.ui.appLogic.dialog.types.StringInput filterExpr, bool copyProperties, bool copyRelations)
        {
            hash = 0;
            this.name = name;
            this.baseName = baseName;
            this.filterExpr = filterExpr;
            this.copyProperties = copyProperties;
            this.copyRelations = copyRelations;
        }

        /// <summary>
        /// Checks name, baseName and filterExpr for null in that order, so the first null among
        /// them is the one that fails ensure. The flag checks cannot fail.
        /// </summary>
        public static genrap.ui.appLogic.mgrs.types.FilterEntInputs create(genrap.ui.appLogic.dialog.types.StringInput name, genrap.odl.intf.types.expr.EntityRef baseName, genrap.ui.appLogic.dialog.types.StringInput filterExpr, bool copyProperties, bool copyRelations)
        {
            int a;
            if (name == null)
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            schema.runtime.err.SchemaException.ensure(a != 0);
            int b;
            if (baseName == null)
            {
                b = 0;
            }
            else
            {
                b = 1;
            }
            schema.runtime.err.SchemaException.ensure(b != 0);
            int c;
            if (filterExpr == null)
            {
                c = 0;
            }
            else
            {
                c = 1;
            }
            schema.runtime.err.SchemaException.ensure(c != 0);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.ui.appLogic.mgrs.types.FilterEntInputs(name, baseName, filterExpr, copyProperties, copyRelations);
        }

        public virtual genrap.ui.appLogic.dialog.types.StringInput getName()
        {
            return name;
        }

        public virtual genrap.odl.intf.types.expr.EntityRef getBaseName()
        {
            return baseName;
        }

        public virtual genrap.ui.appLogic.dialog.types.StringInput getFilterExpr()
        {
            return filterExpr;
        }

        public virtual bool getCopyProperties()
        {
            return copyProperties;
        }

        public virtual bool getCopyRelations()
        {
            return copyRelations;
        }

        /// <summary>
        /// Copy with a new name input; this instance keeps its own, and a null input fails the
        /// ensure check.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.FilterEntInputs setName(genrap.ui.appLogic.dialog.types.StringInput name)
        {
            int a;
            if (name == null)
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            schema.runtime.err.SchemaException.ensure(a != 0);
            return new genrap.ui.appLogic.mgrs.types.FilterEntInputs(name, baseName, filterExpr, copyProperties, copyRelations);
        }

        /// <summary>
        /// Copy with a new EntityRef base; a null reference fails the ensure check.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.FilterEntInputs setBaseName(genrap.odl.intf.types.expr.EntityRef baseName)
        {
            int a;
            if (baseName == null)
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            schema.runtime.err.SchemaException.ensure(a != 0);
            return new genrap.ui.appLogic.mgrs.types.FilterEntInputs(name, baseName, filterExpr, copyProperties, copyRelations);
        }

        /// <summary>
        /// Copy with a new filter-expression input, checked for null the same way.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.FilterEntInputs setFilterExpr(genrap.ui.appLogic.dialog.types.StringInput filterExpr)
        {
            int a;
            if (filterExpr == null)
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            schema.runtime.err.SchemaException.ensure(a != 0);
            return new genrap.ui.appLogic.mgrs.types.FilterEntInputs(name, baseName, filterExpr, copyProperties, copyRelations);
        }

        /// <summary>
        /// Nothing to validate for a bool; only copyProperties differs in the result.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.FilterEntInputs setCopyProperties(bool copyProperties)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.ui.appLogic.mgrs.types.FilterEntInputs(name, baseName, filterExpr, copyProperties, copyRelations);
        }

        /// <summary>
        /// Copy differing only in copyRelations.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.FilterEntInputs setCopyRelations(bool copyRelations)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.ui.appLogic.mgrs.types.FilterEntInputs(name, baseName, filterExpr, copyProperties, copyRelations);
        }

        /// <summary>
        /// Arguments that are not FilterEntInputs, null included, are unequal and never reach eq.
        /// </summary>
        public override bool Equals(object obj)
        {
            int a;
            if (!(obj is genrap.ui.appLogic.mgrs.types.FilterEntInputs) || !eq((genrap.ui.appLogic.mgrs.types.FilterEntInputs)obj))
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            return a != 0;
        }

        /// <summary>
        /// Identity gives a quick true. Otherwise name, baseName, filterExpr and the two flags are
        /// compared in that order, stopping at the first difference.
        /// </summary>
        public virtual bool eq(genrap.ui.appLogic.mgrs.types.FilterEntInputs obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (((object)this) == ((object)obj))
            {
                return true;
            }
            int a;
            if (!eqName(this, obj) || !eqBaseName(this, obj) || !eqFilterExpr(this, obj) || !eqCopyProperties(this, obj) || !eqCopyRelations(this, obj))
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            return a != 0;
        }

        /// <summary>
        /// Null-aware comparison; non-null inputs are compared with StringInput.eq rather than
        /// Equals.
        /// </summary>
        private static bool eqName(genrap.ui.appLogic.mgrs.types.FilterEntInputs o1, genrap.ui.appLogic.mgrs.types.FilterEntInputs o2)
        {
            genrap.ui.appLogic.dialog.types.StringInput a = o1.getName();
            genrap.ui.appLogic.dialog.types.StringInput b = o2.getName();
            int c;
            if (a == null)
            {
                if (b != null)
                {
                    c = 0;
                }
                else
                {
                    c = 1;
                }
            }
            else if (b == null || !a.eq(b))
            {
                c = 0;
            }
            else
            {
                c = 1;
            }
            return c != 0;
        }

        /// <summary>
        /// Same pattern for the base, using EntityRef.eq.
        /// </summary>
        private static bool eqBaseName(genrap.ui.appLogic.mgrs.types.FilterEntInputs o1, genrap.ui.appLogic.mgrs.types.FilterEntInputs o2)
        {
            genrap.odl.intf.types.expr.EntityRef a = o1.getBaseName();
            genrap.odl.intf.types.expr.EntityRef b = o2.getBaseName();
            int c;
            if (a == null)
            {
                if (b != null)
                {
                    c = 0;
                }
                else
                {
                    c = 1;
                }
            }
            else if (b == null || !a.eq(b))
            {
                c = 0;
            }
            else
            {
                c = 1;
            }
            return c != 0;
        }

        /// <summary>
        /// Same as eqName, applied to the filter-expression input.
        /// </summary>
        private static bool eqFilterExpr(genrap.ui.appLogic.mgrs.types.FilterEntInputs o1, genrap.ui.appLogic.mgrs.types.FilterEntInputs o2)
        {
            genrap.ui.appLogic.dialog.types.StringInput a = o1.getFilterExpr();
            genrap.ui.appLogic.dialog.types.StringInput b = o2.getFilterExpr();
            int c;
            if (a == null)
            {
                if (b != null)
                {
                    c = 0;
                }
                else
                {
                    c = 1;
                }
            }
            else if (b == null || !a.eq(b))
            {
                c = 0;
            }
            else
            {
                c = 1;
            }
            return c != 0;
        }

        /// <summary>
        /// Plain equality of the two flags.
        /// </summary>
        private static bool eqCopyProperties(genrap.ui.appLogic.mgrs.types.FilterEntInputs o1, genrap.ui.appLogic.mgrs.types.FilterEntInputs o2)
        {
            bool a = o1.getCopyProperties();
            bool b = o2.getCopyProperties();
            return ((a == b) ? 1 : 0) != 0;
        }

        private static bool eqCopyRelations(genrap.ui.appLogic.mgrs.types.FilterEntInputs o1, genrap.ui.appLogic.mgrs.types.FilterEntInputs o2)
        {
            bool a = o1.getCopyRelations();
            bool b = o2.getCopyRelations();
            return ((a == b) ? 1 : 0) != 0;
        }

        /// <summary>
        /// Text form is {name=..., baseName=..., filterExpr=..., copyProperties=...,
        /// copyRelations=...}, each field rendered by its own string form.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer a = new java.lang.StringBuffer();
            a.append("{");
            a.append("name=");
            a.append(getName());
            a.append(", ");
            a.append("baseName=");
            a.append(getBaseName());
            a.append(", ");
            a.append("filterExpr=");
            a.append(getFilterExpr());
            a.append(", ");
            a.append("copyProperties=");
            a.append(getCopyProperties());
            a.append(", ");
            a.append("copyRelations=");
            a.append(getCopyRelations());
            a.append("}");
            return a.ToString();
        }

        /// <summary>
        /// Uses the same per-field offsets and flag constants as FilterEnt.GetHashCode, but a
        /// different TYPE_HASH seed. The component hashes come from the GetHashCode of StringInput
        /// and EntityRef, which requires the three reference fields to be set.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int a = TYPE_HASH;
                a ^= (name.GetHashCode() + -605825061);
                a ^= (baseName.GetHashCode() + 1073896012);
                a ^= (filterExpr.GetHashCode() + 647012061);
                // Each flag's constants are bitwise complements of each other, so toggling a flag
                // flips every bit it contributes.
                a ^= (!copyProperties ? -1562182617 : 1562182616);
                a ^= (!copyRelations ? 204478797 : -204478798);
                // A result of 0 is swapped for TYPE_HASH, so the cache check still sees a computed
                // value.
                hash = ((a != 0) ? a : TYPE_HASH);
            }
            return hash;
        }

        /// <summary>
        /// Shallow copy from base.MemberwiseClone; it shares the field references and the current
        /// hash cache.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
