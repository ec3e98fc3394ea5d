/*
 * Closed set of four table kinds. Each kind is one shared instance that carries an integer variant
 * from 0 to 3. The constructor is private and the four create methods return these fixed
 * instances, so eq, Equals and the is-tests all reduce to comparing variant numbers. ToString maps
 * each variant to its name.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
namespace genrap.ui.appLogic.metadataEditor.types {
	public class SQLTableKind : ImmObject {
		const int TYPE_HASH = 564803188;
		private readonly int variant;
		/// <summary>
		/// The four shared instances. The create methods return these instead of allocating, so
		/// repeated calls for one kind return the same object.
		/// </summary>
		private static readonly SQLTableKind CONST_SQLTABLENAME = new SQLTableKind(0);
		private static readonly SQLTableKind CONST_SQLQUERY = new SQLTableKind(1);
		private static readonly SQLTableKind CONST_ENTWITHFILTER = new SQLTableKind(2);
		private static readonly SQLTableKind CONST_UNIONENT = new SQLTableKind(3);

		private SQLTableKind(int variant) {
			this.variant = variant;
		}

		public static SQLTableKind createSqlTableName() {
			return CONST_SQLTABLENAME;
		}

		public static SQLTableKind createSqlQuery() {
			return CONST_SQLQUERY;
		}

		public static SQLTableKind createEntWithFilter() {
			return CONST_ENTWITHFILTER;
		}

		public static SQLTableKind createUnionEnt() {
			return CONST_UNIONENT;
		}

		/// <summary>
		/// Throws Err.errM when the variant is none of the four. For the four shared instances it
		/// always returns normally.
		/// </summary>
		public virtual void match() {
			if (!(this.isSqlTableName() || this.isSqlQuery() || this.isEntWithFilter() || this.isUnionEnt()))
				throw Err.errM(this);
		}

		public virtual bool isSqlTableName() {
			return this.variant == 0;
		}

		public virtual bool isSqlQuery() {
			return this.variant == 1;
		}

		public virtual bool isEntWithFilter() {
			return this.variant == 2;
		}

		public virtual bool isUnionEnt() {
			return this.variant == 3;
		}

		public override String ToString() {
			if (this.isSqlTableName()) {
				return "sqlTableName";
			}
			if (this.isSqlQuery()) {
				return "sqlQuery";
			}
			if (this.isEntWithFilter()) {
				return "entWithFilter";
			}
			if (this.isUnionEnt()) {
				return "unionEnt";
			}
			// Reached only for a variant outside 0 to 3, which the private constructor and the
			// four constants never produce.
			throw SchemaException.err();
		}

		public virtual bool eq(SQLTableKind obj) {
			return obj != null && this.variant == obj.variant;
		}

		public override bool Equals(Object obj) {
			return obj is SQLTableKind && this.eq((SQLTableKind)obj);
		}

		public override int GetHashCode() {
			// The operators bind as ((variant * (variant - 79)) + 1601) ^ TYPE_HASH. For variant 1
			// that is (-78 + 1601) = 1523 XOR TYPE_HASH, and for variant 0 it is 1601 XOR
			// TYPE_HASH.
			return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
		}

		public virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

	}

}
