/*
 * RSIterRow is a choice among six row kinds, none of which carries data. Each kind is a shared
 * singleton identified by an int tag from 0 to 5. Constr builds one by name: ChoiceConstr records
 * the name once as a tag, done maps the tag to its singleton, and dispose returns it.
 * ChoiceTraverser reports the variant name and no value. The name strings in untypedVariantConstr,
 * ToString and getVariantName must stay aligned with the tag numbers.
 */
using java.lang;
namespace genrap.fileformat.types.document {
using System;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using ocean.common;
using java.util;
using java.net;
using java.io;

public class RSIterRow : ImmObject {
    public static readonly Schema SCHEMA = Schemas.INSTANCE.DOCUMENT;

    public class Constr
    {
        /// <summary>
        /// -1 means no variant name has been given yet.
        /// </summary>
        private int chosen = -1;
        private RSIterRow resultOrNull = null;

        public virtual UntypedConstr asUntyped() {
            return new UntypedConstr(new Constr.ChoiceConstr(this));
        }
        public virtual RSIterRow dispose() {
            SchemaException.ensure(this.resultOrNull != null);
            return this.resultOrNull;
        }

        private class ChoiceConstr : VariantConstr
        {
            private RSIterRow.Constr owner;

            /// <summary>
            /// No variant holds a value, so no typed constructor is offered for any name.
            /// </summary>
            public virtual UntypedConstr typedVariantConstr(System.String variantName) {
                throw SchemaException.err();
            }
            public virtual void untypedVariantConstr(System.String variantName) {
                // A variant may be chosen only once per constructor. Any name outside the six
                // listed throws.
                SchemaException.ensure(this.owner.chosen == -1);
                if (variantName.Equals("header")) {
                    this.owner.chosen = 0;
                } else if (variantName.Equals("pageHeader")) {
                    this.owner.chosen = 1;
                } else if (variantName.Equals("detail")) {
                    this.owner.chosen = 2;
                } else if (variantName.Equals("pageFooter")) {
                    this.owner.chosen = 3;
                } else if (variantName.Equals("footer")) {
                    this.owner.chosen = 4;
                } else if (variantName.Equals("unknownVariant")) {
                    this.owner.chosen = 5;
                } else throw SchemaException.err();
            }
            public virtual void done() {
                // A second done fails here because resultOrNull is already set. A done without a
                // chosen name leaves chosen at -1 and falls to the default throw.
                SchemaException.ensure(this.owner.resultOrNull == null);
                switch (this.owner.chosen) {
                    case 0: this.owner.resultOrNull = RSIterRow.createHeader(); break;
                    case 1: this.owner.resultOrNull = RSIterRow.createPageHeader(); break;
                    case 2: this.owner.resultOrNull = RSIterRow.createDetail(); break;
                    case 3: this.owner.resultOrNull = RSIterRow.createPageFooter(); break;
                    case 4: this.owner.resultOrNull = RSIterRow.createFooter(); break;
                    case 5: this.owner.resultOrNull = RSIterRow.createUnknownVariant(); break;
                    default: throw SchemaException.err();
                }
            }
            public ChoiceConstr(/*friend*/Constr a) {
                this.owner = a;
            }
        }
    }



    public const System.String TYPE_NAME = "RSIterRow";
    private const int TYPE_HASH = 222986785;
    /// <summary>
    /// One instance per tag. The create methods return these rather than allocating, so equal
    /// variants are usually the same object.
    /// </summary>
    private static readonly RSIterRow CONST_HEADER = new RSIterRow(0);
    private static readonly RSIterRow CONST_PAGEHEADER = new RSIterRow(1);
    private static readonly RSIterRow CONST_DETAIL = new RSIterRow(2);
    private static readonly RSIterRow CONST_PAGEFOOTER = new RSIterRow(3);
    private static readonly RSIterRow CONST_FOOTER = new RSIterRow(4);
    private static readonly RSIterRow CONST_UNKNOWNVARIANT = new RSIterRow(5);
    private readonly int variant;

    private RSIterRow(int variant) {
        this.variant = variant;
    }
    public static RSIterRow createHeader() {
        return RSIterRow.CONST_HEADER;
    }
    public static RSIterRow createPageHeader() {
        return RSIterRow.CONST_PAGEHEADER;
    }
    public static RSIterRow createDetail() {
        return RSIterRow.CONST_DETAIL;
    }
    public static RSIterRow createPageFooter() {
        return RSIterRow.CONST_PAGEFOOTER;
    }
    public static RSIterRow createFooter() {
        return RSIterRow.CONST_FOOTER;
    }
    public static RSIterRow createUnknownVariant() {
        return RSIterRow.CONST_UNKNOWNVARIANT;
    }

    /// <summary>
    /// Every branch is empty, so the only effect is to throw via Err.errM when the tag is none of
    /// the six known values.
    /// </summary>
    public virtual void match() {
        if (this.isHeader()) {
        } else if (this.isPageHeader()) {
        } else if (this.isDetail()) {
        } else if (this.isPageFooter()) {
        } else if (this.isFooter()) {
        } else if (this.isUnknownVariant()) {
        } else throw Err.errM(this);
    }

    public virtual bool isHeader() {
        return this.variant == 0;
    }
    public virtual bool isPageHeader() {
        return this.variant == 1;
    }
    public virtual bool isDetail() {
        return this.variant == 2;
    }
    public virtual bool isPageFooter() {
        return this.variant == 3;
    }
    public virtual bool isFooter() {
        return this.variant == 4;
    }
    public virtual bool isUnknownVariant() {
        return this.variant == 5;
    }

    public override System.String ToString() {
        if (this.isHeader()) return "header";
        if (this.isPageHeader()) return "pageHeader";
        if (this.isDetail()) return "detail";
        if (this.isPageFooter()) return "pageFooter";
        if (this.isFooter()) return "footer";
        if (this.isUnknownVariant()) return "unknownVariant";
        throw SchemaException.err();
    }
    /// <summary>
    /// Comparing tags is enough because variants carry no data.
    /// </summary>
    public virtual bool eq(RSIterRow obj) {
        if (obj == null) return false;
        return this.variant == obj.variant;
    }
    public override bool Equals(System.Object obj) {
        return obj is RSIterRow && this.eq((RSIterRow)obj);
    }
    public override int GetHashCode() {
        // Precedence gives ((variant * (variant - 79)) + 1601) ^ TYPE_HASH. For example, for
        // detail (2): 2 * -77 = -154, plus 1601 is 1447, which is then XORed with TYPE_HASH.
        return this.variant * (this.variant - 79) + 1601 ^ RSIterRow.TYPE_HASH;
    }

    public virtual SchemaTraverser traverser() {
        return new SchemaTraverser(new ChoiceTraverser(this));
    }

    public static RSIterRow.Constr constructor() {
        return new RSIterRow.Constr();
    }




    private class ChoiceTraverser : VariantTraverser
    {
        private RSIterRow value;

        public virtual SchemaTraverser tryGetValue() {
            // Always null, since no variant has a payload to traverse.
            return null;
        }
        public virtual System.String getVariantName() {
            // Same mapping as ToString: tag 0 is "header" and so on up to 5, "unknownVariant".
            if (this.value.isHeader()) return "header";
            if (this.value.isPageHeader()) return "pageHeader";
            if (this.value.isDetail()) return "detail";
            if (this.value.isPageFooter()) return "pageFooter";
            if (this.value.isFooter()) return "footer";
            if (this.value.isUnknownVariant()) return "unknownVariant";
            throw SchemaException.err();
        }
        public ChoiceTraverser(/*friend*/RSIterRow a) {
            this.value = a;
        }
}    
}
}
