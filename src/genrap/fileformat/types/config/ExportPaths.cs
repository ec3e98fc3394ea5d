/*
 * An immutable record that holds one non-null FSPathHistory and gives it value equality, a cached
 * hash code and a string form. Instances come from create, from setExportPathHistory, or from the
 * nested Constr builder. The builder's FieldConstr opens the single field through a FSPathHistory
 * sub-builder with nextFieldConstr, closes it and keeps its result with done, and then
 * Constr.dispose builds the record. FieldTraverser reads the same field back by index and hands it
 * on to the history's own traverser. The builder and its FieldConstr share the next counter and
 * the isDone flag, so the calls must run in the order nextFieldConstr, done, dispose.
 */
using genrap.fileformat.types.config;
namespace genrap.fileformat.types.config
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ExportPaths : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Built once from this class's Type and shared by every instance.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ExportPaths));
        
        public const string TYPE_NAME = "ExportPaths";
        
        /// <summary>
        /// Seeds GetHashCode, and stands in for the result when the mixed value comes out zero.
        /// </summary>
        private const int TYPE_HASH = -441322118;
        
        /// <summary>
        /// Lazily cached hash; zero means "not yet computed", so a computed hash is never stored as
        /// zero.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Both create and setExportPathHistory reject null, so every record holds a history.
        /// GetHashCode and FieldTraverser.tryGetField rely on this when they call it without a null
        /// check.
        /// </summary>
        private readonly FSPathHistory exportPathHistory;
        
        /// <summary>
        /// Private, so outside code reaches it only through create or setExportPathHistory, which
        /// both check for null first; Constr.dispose also goes through create.
        /// </summary>
        private ExportPaths(FSPathHistory exportPathHistory)
        {
            hash = 0;
            this.exportPathHistory = exportPathHistory;
        }
        
        /// <summary>
        /// Factory that rejects a null history by failing SchemaException.ensure.
        /// </summary>
        public static ExportPaths create(FSPathHistory exportPathHistory)
        {
            int exportPathHistoryresult;
            if (exportPathHistory == null)
            {
                exportPathHistoryresult = 0;
            }
            else
            {
                exportPathHistoryresult = 1;
            }
            schema.runtime.err.SchemaException.ensure(exportPathHistoryresult != 0);
            return new ExportPaths(exportPathHistory);
        }
        
        public virtual FSPathHistory getExportPathHistory()
        {
            return exportPathHistory;
        }
        
        /// <summary>
        /// Returns a new record with the history replaced; this instance is left unchanged.
        /// </summary>
        public virtual ExportPaths setExportPathHistory(FSPathHistory exportPathHistory)
        {
            int exportPathHistoryresult;
            if (exportPathHistory == null)
            {
                exportPathHistoryresult = 0;
            }
            else
            {
                exportPathHistoryresult = 1;
            }
            // This repeats create's check, so the copy keeps the non-null rule.
            schema.runtime.err.SchemaException.ensure(exportPathHistoryresult != 0);
            return new ExportPaths(exportPathHistory);
        }
        
        public override bool Equals(object obj)
        {
            int eqResult;
            // The is test is false for null, so Equals(null) returns false. Subclass instances
            // pass the test and are compared by the history alone.
            if ((obj is ExportPaths) && eq(((ExportPaths)(obj))))
            {
                eqResult = 1;
            }
            else
            {
                eqResult = 0;
            }
            return eqResult != 0;
        }
        
        /// <summary>
        /// A null argument is unequal and the same reference is equal without comparing the
        /// history.
        /// </summary>
        public virtual bool eq(ExportPaths obj)
        {
            if (obj == null)
            {
                return false;
            }
			
            if (this == obj)
            {
                return true;
            }
            // Only the history is compared, so two different records that hold equal histories are
            // equal.
            return eqExportPathHistory(this, obj);
        }
        
		/// <summary>
		/// Two nulls count as equal; otherwise the history's own eq decides.
		/// </summary>
		private static bool eqExportPathHistory(ExportPaths o1, ExportPaths o2)
		{
			FSPathHistory x1 = o1.getExportPathHistory();
			FSPathHistory x2 = o2.getExportPathHistory();
			int eqExportPathHistoryResult;
			if (x1 == null)
			{
				if (x2 != null)
				{
					eqExportPathHistoryResult = 0;
				}
				else
				{
					eqExportPathHistoryResult = 1;
				}
			}
			else if ((x2 == null || (!x1.eq(x2))))
			{
				eqExportPathHistoryResult = 0;
			}
			else
			{
				eqExportPathHistoryResult = 1;
			}
			return eqExportPathHistoryResult != 0;
		}
        
        public override string ToString()
        {
            java.lang.StringBuffer b = new java.lang.StringBuffer();
            b.append("{");
            b.append("exportPathHistory=");
            // The history is appended as an object, so its own string form appears, giving text
            // such as {exportPathHistory=...}.
            b.append((object)getExportPathHistory());
            b.append("}");
            return b.ToString();
        }
        
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int hashTmp = TYPE_HASH;
                // The history hash h is offset by a fixed constant and XORed with TYPE_HASH, and
                // the addition wraps in unchecked int arithmetic. The result is zero only when h +
                // 1602475275 equals TYPE_HASH, that is when h is -2043797393.
                hashTmp = (hashTmp ^ (((int) (exportPathHistory.GetHashCode())) + 1602475275));
                // A result of zero is replaced by TYPE_HASH so the zero sentinel keeps meaning
                // "not cached".
                hash = (hashTmp != 0 ? hashTmp : TYPE_HASH);
            }
            return hash;
        }
        
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            // Each call makes a new traverser over this record.
            return new schema.runtime.accessors.traversers.SchemaTraverser(new genrap.fileformat.types.config.ExportPaths.FieldTraverser(this));
        }
        
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static genrap.fileformat.types.config.ExportPaths.Constr constructor()
        {
            // Each call returns a fresh builder with next at 0 and isDone false.
            return new genrap.fileformat.types.config.ExportPaths.Constr();
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // The copy is shallow: it shares the same history object and also copies the cached
            // hash.
            return base.MemberwiseClone();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Counts the fields opened so far, 0 before nextFieldConstr and 1 after it.
            /// FieldConstr reads and advances it.
            /// </summary>
            private int next;
            
            /// <summary>
            /// Only FieldConstr.done sets this, and dispose requires it.
            /// </summary>
            private bool isDone;
            
            /// <summary>
            /// Holds the open sub-builder between nextFieldConstr and the disposePrevious call that
            /// closes it; null at every other time.
            /// </summary>
            private genrap.fileformat.types.config.FSPathHistory.Constr exportPathHistoryConstrOrNull;
            
            /// <summary>
            /// Filled with the sub-builder's result when disposePrevious closes it. dispose passes
            /// it to create, which rejects it if it is still null.
            /// </summary>
            private genrap.fileformat.types.config.FSPathHistory exportPathHistoryVal;

            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr()
            {
                next = 0;
                isDone = false;
                exportPathHistoryConstrOrNull = null;
            }
            
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                // Every call wraps a new FieldConstr, but all of them share this builder's fields,
                // so progress made through one shows in the others.
                return new schema.runtime.accessors.constructors.UntypedConstr(new genrap.fileformat.types.config.ExportPaths.Constr.FieldConstr(this));
            }
            
            public virtual genrap.fileformat.types.config.ExportPaths dispose()
            {
                // Calling dispose before done fails here. The state is not reset afterwards, so a
                // second dispose builds another equal record.
                schema.runtime.err.SchemaException.ensure(isDone);
                return genrap.fileformat.types.config.ExportPaths.create(exportPathHistoryVal);
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                // A shallow copy shares the open sub-builder with the original, so finishing the
                // field through one copy affects the other.
                return base.MemberwiseClone();
            }
			
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
            
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [com.ms.vjsharp.cor.InnerAttribute()]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
            {
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private genrap.fileformat.types.config.ExportPaths.Constr owner;
				
				/// <summary>
				/// Finishes the history sub-builder once it has been opened (next 1); with next 0
				/// nothing has been opened yet.
				/// </summary>
				private void disposePrevious()
				{
					// Subtracting 1 maps next 0 to case -1 and next 1 to case 0. A next of 2 or
					// more, which a failed second open or skipNextOptField can leave, lands on the
					// default and fails.
					switch ((owner.next - 1))
					{
						case -1:
						{
							break;
						}

						case 0:
						{
							int exportPathHistoryState = 0;
							if ((owner.exportPathHistoryConstrOrNull == null))
							{
								exportPathHistoryState = 2;
							}
							else
							{
								exportPathHistoryState = 3;
							}
							// This catches the case where next reached 1 without any sub-builder,
							// for example when skipNextOptField ran at index 0 and done follows.
							schema.runtime.err.SchemaException.ensure((exportPathHistoryState != 2));
							owner.exportPathHistoryVal = owner.exportPathHistoryConstrOrNull.dispose();
							// Cleared so that running disposePrevious again at next 1 fails the
							// check above instead of disposing the sub-builder twice.
							owner.exportPathHistoryConstrOrNull = null;
							break;
						}

						default:
						{
							throw schema.runtime.err.SchemaException.err();
						}

					}
				}
				
				/// <summary>
				/// Only index 0 exists, so a second call fails.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					genrap.fileformat.types.config.ExportPaths.Constr.FieldConstr self = this;
					// This closes the previous field before opening a new one. On a second call it
					// stores the history value, moves next to 2, and then the default case throws.
					self.disposePrevious();
					int current = owner.next;
					// The counter moves before the switch, so even a call that fails leaves it
					// past the index it tried.
					owner.next = (current + 1);
					switch (current)
					{
						case 0:
						{
							// The generic caller fills in the history through the returned untyped
							// view; disposePrevious collects the result later.
							owner.exportPathHistoryConstrOrNull = genrap.fileformat.types.config.FSPathHistory.constructor();
							return owner.exportPathHistoryConstrOrNull.asUntyped();
						}

						default:
						{
							throw schema.runtime.err.SchemaException.err();
						}

					}
				}
				
				/// <summary>
				/// The single field is not optional, so this always fails after closing any open
				/// field.
				/// </summary>
				public virtual void skipNextOptField()
				{
					genrap.fileformat.types.config.ExportPaths.Constr.FieldConstr self = this;
					self.disposePrevious();
					owner.next = owner.next + 1;
					throw schema.runtime.err.SchemaException.err();
				}
				
				public virtual void skipNextDefField()
				{
					// No field here has a default, so this fails without touching any state.
					throw schema.runtime.err.SchemaException.err();
				}
				
				/// <summary>
				/// Requires the one field to have been opened and done not called before; it closes
				/// that field so dispose has a value.
				/// </summary>
				public virtual void done()
				{
					bool doneValue = true;
					genrap.fileformat.types.config.ExportPaths.Constr.FieldConstr self = this;
					// This check comes first, so a repeated done fails before disposePrevious can
					// run again.
					schema.runtime.err.SchemaException.ensure(((owner.isDone != doneValue)));
					// The count must be exactly 1: 0 means the field was never opened, and 2 means
					// a second open that failed.
					schema.runtime.err.SchemaException.ensure((owner.next == 1));
					self.disposePrevious();
					// The flag is set only after disposePrevious succeeds, so if the sub-builder's
					// dispose throws, isDone stays false and dispose stays blocked.
					owner.isDone=doneValue;
				}
				                
                public FieldConstr(genrap.fileformat.types.config.ExportPaths.Constr a)
				{
					owner = a;
					// Calling getClass on a null owner raises the null-reference error at
					// construction.
					if (a == null)
					{
						com.ms.vjsharp.lang.ObjectImpl.getClass(a);
					}
				}

				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				public virtual object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					// The copy points to the same builder, so it shares the counter and flags with
					// the original.
					return base.MemberwiseClone();
				}

				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override string ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}

            }
        }
        
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
        {
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private genrap.fileformat.types.config.ExportPaths owner;
            
            /// <summary>
            /// Index 0 yields the history's own traverser; any other index fails.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
            {
				switch (fieldIndex)
				{
                case 0:
                    return owner.getExportPathHistory().traverser();
				
				}
				throw schema.runtime.err.SchemaException.err();
            }
            
            /// <summary>
            /// The field has no default, so it is always written.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }
            
            public FieldTraverser(genrap.fileformat.types.config.ExportPaths a)
            {
                owner = a;
                if ((a == null))
                {
                    // As in FieldConstr's constructor, a null record fails at construction rather
                    // than at the first tryGetField.
                    com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                }
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                // The copy traverses the same record as the original.
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
}
