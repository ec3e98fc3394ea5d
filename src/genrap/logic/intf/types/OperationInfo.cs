/*
 * Pairs a required render command node (RRepNodeCmd) with an optional current document
 * (RRepCurrentDoc) in a value object whose fields are fixed at construction. Instances come from
 * create or from the two setters, and each of these builds a new object instead of changing this
 * one; create and setOperation both pass operation != null to SchemaException.ensure. Equality
 * compares both fields through their own eq methods and treats two absent documents as equal. The
 * hash code is computed lazily and cached in the one mutable field.
 */
using System;
using System.Text;
using genrap.renderschema;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types {

	public class OperationInfo : ImmObject {
		private const int TYPE_HASH = 890622613;
		/// <summary>
		/// Cached hash; 0 means not yet computed, so GetHashCode never stores 0.
		/// </summary>
		private int hash;
		private readonly RRepCurrentDoc currentDoc;
		private readonly RRepNodeCmd operation;

		private OperationInfo(RRepCurrentDoc currentDoc, RRepNodeCmd operation) {
			this.hash = 0;
			this.currentDoc = currentDoc;
			this.operation = operation;
		}

		public static OperationInfo create(RRepCurrentDoc currentDocOrNull, RRepNodeCmd operation) {
			SchemaException.ensure(operation != null);
			return new OperationInfo(currentDocOrNull, operation);
		}

		public virtual RRepCurrentDoc tryGetCurrentDoc() {
			return currentDoc;
		}

		public virtual RRepNodeCmd getOperation() {
			return operation;
		}

		/// <summary>
		/// Accepts null, which clears the document, and keeps the same operation reference.
		/// </summary>
		public virtual OperationInfo setCurrentDoc(RRepCurrentDoc currentDocOrNull) {
			return new OperationInfo(currentDocOrNull, this.operation);
		}

		public virtual OperationInfo setOperation(RRepNodeCmd operation) {
			SchemaException.ensure(operation != null);
			return new OperationInfo(this.currentDoc, operation);
		}

		public override bool Equals(Object obj) {
			return obj is OperationInfo && eq((OperationInfo)obj);
		}

		public virtual bool eq(OperationInfo obj) {
			if (obj == null) {
				return false;
			}
			if (object.ReferenceEquals(this, obj)) {
				return true;
			}
			return eqCurrentDoc(this, obj) && eqOperation(this, obj);
		}

		private static bool eqCurrentDoc(OperationInfo o1, OperationInfo o2) {
			RRepCurrentDoc p1 = o1.tryGetCurrentDoc();
			RRepCurrentDoc p2 = o2.tryGetCurrentDoc();
			// Two nulls count as equal; exactly one null, or eq returning false, counts as
			// different.
			if (p1 == null) {
				if (p2 != null) {
					return false;
				}
			} else if (p2 == null || !p1.eq(p2)) {
				return false;
			}
			return true;
		}

		private static bool eqOperation(OperationInfo o1, OperationInfo o2) {
			RRepNodeCmd p1 = o1.getOperation();
			RRepNodeCmd p2 = o2.getOperation();
			if (p1 == null) {
				if (p2 != null) {
					return false;
				}
			} else if (p2 == null || !p1.eq(p2)) {
				return false;
			}
			return true;
		}

		public override string ToString() {
			StringBuilder o = new StringBuilder();
			o.Append("{");
			o.Append("currentDoc=");
			// The cast to object lets ?? fall back to the string, so a missing document prints as
			// currentDoc=null.
			o.Append((object)tryGetCurrentDoc() ?? "null");
			o.Append(", ");
			o.Append("operation=");
			o.Append(getOperation());
			o.Append("}");
			return o.ToString();
		}

		public override int GetHashCode() {
			if (hash == 0) {
				int a = TYPE_HASH;
				// An absent document still XORs in the constant, so it changes the value away from
				// TYPE_HASH alone.
				a ^= currentDoc != null ? currentDoc.GetHashCode() + 1111511631 : 1111511631;
				a ^= operation.GetHashCode() + -1868543465;
				// If the XOR lands on 0, TYPE_HASH is stored instead, which keeps 0 free as the
				// not-computed marker.
				hash = a != 0 ? a : TYPE_HASH;
			}
			return hash;
		}
	}
}
