/*
 * Models one command as a tagged value with eight variants, numbered 0 to 7. Each instance holds
 * an int `variant` and, for variants 0 and 3 to 6, a non-null payload in `value`. Payload variants
 * are built fresh by their `create*` factories, while variants 1, 2 and 7 reuse shared singletons.
 * Callers test the kind with an `is*` method before calling the matching `as*` accessor, which
 * re-checks the variant and casts the payload. Equality and hashing depend only on `variant` and
 * `value`, and the hash is computed once and cached.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	using System;
	using schema.runtime;
	using schema.runtime.err;
	using com.ms.vjsharp.lang;
	using ocean.common;
	using schema.runtime.datatypes;
	/// <summary>
	/// Class UnionFirstStepExtCmd
	/// </summary>
	public class UnionFirstStepExtCmd : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Type hash.
		/// </summary>
		private const int TYPE_HASH = 650918246;
		/// <summary>
		/// Holds 0 until GetHashCode first runs; 0 is the "not yet computed" marker, so a computed
		/// hash is never stored as 0.
		/// </summary>
		private int hash; // Note: non-final cache variable.
		/// <summary>
		/// Variants 1, 2 and 7 carry no payload, so one shared instance each is enough and the
		/// factories hand these out.
		/// </summary>
		private static readonly genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmd CONST_SETDISTINCTEXTCMD = new UnionFirstStepExtCmd(1);
		private static readonly genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmd CONST_SETALLEXTCMD = new UnionFirstStepExtCmd(2);
		private static readonly genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmd CONST_RUNINITIALFOCUSTRANSFEREXTCMD = new UnionFirstStepExtCmd(7);
		private readonly int variant;
		private readonly object value;
		/// <summary>
		/// Used only for payloadless variants; value stays null, and eq relies on this when it
		/// compares two such commands.
		/// </summary>
		private UnionFirstStepExtCmd(int variant)
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Payload variants must carry a non-null value, and the SchemaException.ensure check below
		/// rejects null before any field is set.
		/// </summary>
		private UnionFirstStepExtCmd(int variant, object value)
		{
			hash = 0;
			bool retVal_1;
			if (retVal_1 = value != null)
			{
				retVal_1 = true;
			}

			SchemaException.ensure(retVal_1);
			this.variant = variant;
			this.value = value;
		}

		/// <summary>
		/// Variant 0 carries a string; each call makes a new object, so comparisons between two
		/// such commands go through eq and do not rely on identity.
		/// </summary>
		public static genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmd createSetNameExtCmd(string value)
		{
			return new UnionFirstStepExtCmd(0, value);
		}

		public static genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmd createSetDistinctExtCmd()
		{
			return CONST_SETDISTINCTEXTCMD;
		}

		public static genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmd createSetAllExtCmd()
		{
			return CONST_SETALLEXTCMD;
		}

		public static genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmd createSetSelectedAvailableExtCmd(genrap.ui.appLogic.mgrs.types.UnionSelectedEntity value)
		{
			return new UnionFirstStepExtCmd(3, value);
		}

		public static genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmd createSetSelectedUnionExtCmd(genrap.ui.appLogic.mgrs.types.UnionSelectedEntity value)
		{
			return new UnionFirstStepExtCmd(4, value);
		}

		public static genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmd createSetAvailableDatasetsExtCmd(genrap.ui.appLogic.mgrs.types.UnionEntities value)
		{
			return new UnionFirstStepExtCmd(5, value);
		}

		public static genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmd createSetUnionDatasetsExtCmd(genrap.ui.appLogic.mgrs.types.UnionEntities value)
		{
			return new UnionFirstStepExtCmd(6, value);
		}

		public static genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmd createRunInitialFocusTransferExtCmd()
		{
			return CONST_RUNINITIALFOCUSTRANSFEREXTCMD;
		}

		/// <summary>
		/// Gives the same result as `variant == 0`.
		/// </summary>
		public virtual bool isSetNameExtCmd()
		{
			int retVal_1;
			if (variant != 0)
			{
				retVal_1 = 0;
			}
			else
			{
				retVal_1 = 1;
			}

			return retVal_1 != 0;
		}

		/// <returns>Java object.</returns>
		public virtual string asSetNameExtCmd()
		{
			// Calling this on any other variant fails the ensure check before the cast runs, so
			// always test with isSetNameExtCmd first.
			SchemaException.ensure(isSetNameExtCmd());
			return (string) value;
		}

		public virtual bool isSetDistinctExtCmd()
		{
			return variant == 1;
		}

		public virtual bool isSetAllExtCmd()
		{
			return variant == 2;
		}

		public virtual bool isSetSelectedAvailableExtCmd()
		{
			return variant == 3;
		}

		/// <returns>Java object.</returns>
		public virtual genrap.ui.appLogic.mgrs.types.UnionSelectedEntity asSetSelectedAvailableExtCmd()
		{
			SchemaException.ensure(isSetSelectedAvailableExtCmd());
			return (genrap.ui.appLogic.mgrs.types.UnionSelectedEntity) value;
		}

		public virtual bool isSetSelectedUnionExtCmd()
		{
			return variant == 4;
		}

		/// <returns>Java object.</returns>
		public virtual genrap.ui.appLogic.mgrs.types.UnionSelectedEntity asSetSelectedUnionExtCmd()
		{
			SchemaException.ensure(isSetSelectedUnionExtCmd());
			return (genrap.ui.appLogic.mgrs.types.UnionSelectedEntity) value;
		}

		public virtual bool isSetAvailableDatasetsExtCmd()
		{
			return variant == 5;
		}

		/// <returns>Java object.</returns>
		public virtual genrap.ui.appLogic.mgrs.types.UnionEntities asSetAvailableDatasetsExtCmd()
		{
			SchemaException.ensure(isSetAvailableDatasetsExtCmd());
			return (genrap.ui.appLogic.mgrs.types.UnionEntities) value;
		}

		public virtual bool isSetUnionDatasetsExtCmd()
		{
			return variant == 6;
		}

		/// <returns>Java object.</returns>
		public virtual genrap.ui.appLogic.mgrs.types.UnionEntities asSetUnionDatasetsExtCmd()
		{
			SchemaException.ensure(isSetUnionDatasetsExtCmd());
			return (genrap.ui.appLogic.mgrs.types.UnionEntities) value;
		}

		public virtual bool isRunInitialFocusTransferExtCmd()
		{
			return variant == 7;
		}

		/// <summary>
		/// Double dispatch on type.
		/// No visitor methods.
		/// </summary>
		public virtual void match()
		{
			// Tests variants in order 0 through 7 and does nothing for any of them; only a variant
			// outside 0 to 7 reaches the throw via Err.errM.
			if (isSetNameExtCmd())
			{
			}
			else
			{
				if (isSetDistinctExtCmd())
				{
				}
				else
				{
					if (isSetAllExtCmd())
					{
					}
					else
					{
						if (isSetSelectedAvailableExtCmd())
						{
						}
						else
						{
							if (isSetSelectedUnionExtCmd())
							{
							}
							else
							{
								if (isSetAvailableDatasetsExtCmd())
								{
								}
								else
								{
									if (isSetUnionDatasetsExtCmd())
									{
									}
									else
									{
										if (isRunInitialFocusTransferExtCmd())
										{
										}
										else
										{
											throw Err.errM(this);
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Double dispatch on type.
		/// No visitor methods.
		/// </summary>
		public virtual void matchUnpack()
		{
			// Follows the same order as match, but also calls the `as*` accessor for each payload
			// variant (0 and 3 to 6), which re-runs its check and cast; the returned payload is
			// discarded.
			if (isSetNameExtCmd())
			{
				asSetNameExtCmd();
			}
			else
			{
				if (isSetDistinctExtCmd())
				{
				}
				else
				{
					if (isSetAllExtCmd())
					{
					}
					else
					{
						if (isSetSelectedAvailableExtCmd())
						{
							asSetSelectedAvailableExtCmd();
						}
						else
						{
							if (isSetSelectedUnionExtCmd())
							{
								asSetSelectedUnionExtCmd();
							}
							else
							{
								if (isSetAvailableDatasetsExtCmd())
								{
									asSetAvailableDatasetsExtCmd();
								}
								else
								{
									if (isSetUnionDatasetsExtCmd())
									{
										asSetUnionDatasetsExtCmd();
									}
									else
									{
										if (isRunInitialFocusTransferExtCmd())
										{
										}
										else
										{
											throw Err.errM(this);
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <returns>String representing object.</returns>
		public override string ToString()
		{
			// Payload variants print as name(payload), for example setNameExtCmd(abc); variants 1,
			// 2 and 7 print their bare name, and any other variant throws SchemaException.err().
			if (isSetNameExtCmd())
			{
				return new java.lang.StringBuffer().append("setNameExtCmd(").append(asSetNameExtCmd()).append(")").ToString();
			}
			else if (isSetDistinctExtCmd())
			{
				return "setDistinctExtCmd";
			}
			else if (isSetAllExtCmd())
			{
				return "setAllExtCmd";
			}
			else if (isSetSelectedAvailableExtCmd())
			{
				return new java.lang.StringBuffer().append("setSelectedAvailableExtCmd(").append(asSetSelectedAvailableExtCmd()).append(")").ToString();
			}
			else if (isSetSelectedUnionExtCmd())
			{
				return new java.lang.StringBuffer().append("setSelectedUnionExtCmd(").append(asSetSelectedUnionExtCmd()).append(")").ToString();
			}
			else if (isSetAvailableDatasetsExtCmd())
			{
				return new java.lang.StringBuffer().append("setAvailableDatasetsExtCmd(").append(asSetAvailableDatasetsExtCmd()).append(")").ToString();
			}
			else if (isSetUnionDatasetsExtCmd())
			{
				return new java.lang.StringBuffer().append("setUnionDatasetsExtCmd(").append(asSetUnionDatasetsExtCmd()).append(")").ToString();
			}
			else if (isRunInitialFocusTransferExtCmd())
			{
				return "runInitialFocusTransferExtCmd";
			}
			else
			{
				throw SchemaException.err();
			}
		}

		/// <summary>
		/// Equality.
		/// </summary>
		/// <param name="obj">The object to compare to.</param>
		/// <returns>True if the object is equal to this.</returns>
		public virtual bool eq(genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmd obj)
		{
			if (obj == null)
			{
				return false;
			}

			// Identity catches the shared singletons quickly; other equal pairs fall through to
			// the field comparison.
			if (this == obj)
			{
				return true;
			}

			int retVal_1 = 0;
			// Equal only when variants match and the values are both null or equal by Equals, so
			// two payloadless commands of the same variant compare equal.
			if (variant == obj.variant)
			{
				int retVal_2;
				if (value == null)
				{
					if (obj.value != null)
					{
						retVal_2 = 0;
					}
					else
					{
						retVal_2 = 1;
					}
				}
				else if (obj.value == null || !value.Equals(obj.value))
				{
					retVal_2 = 0;
				}
				else
				{
					retVal_2 = 1;
				}

				if (retVal_2 != 0)
				{
					retVal_1 = 1;
				}
			}

			return retVal_1 != 0;
		}

		/// <summary>
		/// Equality test.
		/// </summary>
		/// <param name="obj">Other object.</param>
		/// <returns>Result of test.</returns>
		public override bool Equals(object obj)
		{
			int retVal_1;
			// A null argument fails the `is` test, so Equals(null) returns false without reaching
			// eq.
			if (!(obj is UnionFirstStepExtCmd) || !eq((UnionFirstStepExtCmd) obj))
			{
				retVal_1 = 0;
			}
			else
			{
				retVal_1 = 1;
			}

			return retVal_1 != 0;
		}

		/// <summary>
		/// Returns a hash code value for the object.
		/// </summary>
		/// <returns>Hash value.</returns>
		public override int GetHashCode()
		{
			// Computed once; later calls return the cached value, which is safe because variant
			// and value are readonly.
			if (hash == 0)
			{
				// Mixes the variant into a base value; for example variant 1 gives 1*(1-79)+1601 =
				// 1523 and variant 7 gives 7*(-72)+1601 = 1097, which are then XORed with
				// TYPE_HASH because those variants have no payload.
				int result = variant * (variant - 79) + 1601;
				if (value != null)
				{
					int ret2;
					object o2;
					ret2 = result;
					o2 = value;
					result = ret2 ^ ((o2 is string) ? StringImpl.hashCode((string) o2) : ObjectImpl.hashCode(o2));
				}
				else
				{
					result ^= TYPE_HASH;
				}

				// If a string payload's hash happened to equal 1601 (variant 0's base), the XOR
				// would yield 0, so TYPE_HASH is stored instead to keep the cache marker
				// meaningful.
				if (result == 0)
				{
					result = TYPE_HASH; // Make sure there's no recalculation of hash.
				}

				this.hash = result;
			}

			return hash;
		}

		/// <summary>
		/// Creates and returns a copy of this object.
		/// </summary>
		/// <returns>A clone of this instance.</returns>
		public virtual object MemberwiseClone()
		{
			// base.MemberwiseClone makes a shallow copy: the clone shares the same value reference
			// and carries over the cached hash.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
