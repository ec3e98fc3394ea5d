namespace genrap.geom.layout.bidi
{
	/// <summary>
	/// http://www.unicode.org/reports/tr9/#Resolving_Numbers
	/// </summary>
	public class WeakTypesResolver
	{
		// types array and bounds and the run level
		private sbyte[] resultTypes;
		/// <summary>
		/// Exclusive upper bound of the run inside resultTypes.
		/// </summary>
		private int start;
		private int limit;
		private sbyte level;
		// eor is sor if the next char is not already resolved
		// (i.e. this run is the last one at this level)
		private sbyte sor;
		/// <summary>
		/// Direction used past the end of the run, for ET runs at the limit in W5.
		/// </summary>
		private sbyte eor;

		/// <summary>
		/// Resolves weak types of resultTypes[start, limit) in place, one level run per call.
		/// </summary>
		public static void resolveWeakTypes(sbyte[] resultTypes, int start, int limit, sbyte level, sbyte sor, sbyte eor)
		{
			WeakTypesResolver weakTypesResolver = new WeakTypesResolver(resultTypes, start, limit, level, sor, eor);
			weakTypesResolver.resolveWeakTypes();
		}

		private WeakTypesResolver(sbyte[] resultTypes, int start, int limit, sbyte level, sbyte sor, sbyte eor)
		{
			this.resultTypes = resultTypes;
			this.start = start;
			this.limit = limit;
			this.level = level;
			this.sor = sor;
			this.eor = eor;
		}

		private void resolveWeakTypes()
		{
			// Checks that only types allowed before weak resolution are present in the run.
			BidiReferenceHelper.assertOnly(resultTypes, start, limit, new sbyte[] { 
				BidiReference.L, BidiReference.R, BidiReference.AL, BidiReference.EN, BidiReference.ES, BidiReference.ET, BidiReference.AN, BidiReference.CS, BidiReference.B, BidiReference.S, BidiReference.WS, BidiReference.ON, BidiReference.NSM});

			// The W steps run in this order because each reads types left by the steps before it:
			// W2 needs the AL that W3 removes, W5 needs the EN kept by W4, and W7 must follow W6.
			processW1();
			processW2();
			processW3();
			processW4();
			processW5();
			processW6();
			processW7();
		}

		/// <summary>
		/// W7: an EN whose nearest preceding strong type in the run (or sor) is L becomes L. AL is
		/// already gone after W3, so only L and R are looked for.
		/// </summary>
		private void processW7()
		{
			for (int t = start; t < limit; t++)
			{
				if (resultTypes[t] == BidiReference.EN)
				{
					// set default if we reach the limit first
					sbyte prevStrongType = sor;
					for (int preceding = t - 1; preceding >= start; preceding += -1)
					{
						sbyte type = resultTypes[preceding];
						if (type == BidiReference.L || type == BidiReference.R)
						{
							prevStrongType = type;
							break;
						}
					}

					if (prevStrongType == BidiReference.L)
					{
						resultTypes[t] = BidiReference.L;
					}
				}
			}
		}

		/// <summary>
		/// W6: separators and terminators still left become ON.
		/// </summary>
		private void processW6()
		{
			for (int t = start; t < limit; t++)
			{
				sbyte type = resultTypes[t];
				if (type == BidiReference.ES || type == BidiReference.ET || type == BidiReference.CS)
				{
					resultTypes[t] = BidiReference.ON; // W6.
				}
			}
		}

		/// <summary>
		/// W5: a whole run of ET touching an EN on either side, or sor/eor at the run edge, becomes
		/// EN.
		/// </summary>
		private void processW5()
		{
			for (int t = start; t < limit; t++)
			{
				if (resultTypes[t] == BidiReference.ET)
				{
					int etStart = t;
					int etLimit = BidiReference.findRunLimit(resultTypes, etStart, limit, new sbyte[] { (sbyte)BidiReference.ET });

					// set default if we reach the limit first
					sbyte prevType = etStart == start ? sor : resultTypes[etStart - 1];
					if (prevType != BidiReference.EN)
					{
						// No EN before the ET run, so the type just after it decides, or eor when
						// the run reaches the limit.
						prevType = etLimit != limit ? resultTypes[etLimit] : eor;
					}
					if (prevType == BidiReference.EN)
					{
						BidiReferenceHelper.setTypes(resultTypes, etStart, etLimit, BidiReference.EN);
					}
					// Skips past the ET run; the loop's t++ then also skips resultTypes[etLimit],
					// which is not ET.
					t = etLimit;
				}
			}
		}

		// 4. Characters that are logically between two European numbers and
		// that act as numeric separators (common separators) should be changed
		// to numerals before running rule W4.
		// http://unicode.org/mail-arch/unicode-ml/y2000-q3/msg01750.html :
		// Although W5 has not yet been implemented, I would like to point
		// out that if there are separators that are preceded or followed by
		// multiple number such separators also must be changed
		// This loop implements a bug fix described in that e-mail thread.
		private void processW4()
		{
			// Bounds leave one neighbour on each side, so separators at the first or last position
			// never change. Fewer than three elements means no iteration.
			for (int t = start + 1; t < limit - 1; t++)
			{
				if (resultTypes[t] == BidiReference.ES || resultTypes[t] == BidiReference.CS)
				{
					// Neighbours are read after earlier changes in this same loop, so "1,2,3" with
					// ES/CS between ENs becomes all EN in one pass.
					sbyte prevSepType = resultTypes[t - 1];
					sbyte succSepType = resultTypes[t + 1];
					if (prevSepType == BidiReference.EN && succSepType == BidiReference.EN)
					{
						resultTypes[t] = BidiReference.EN;
					}
					else if (resultTypes[t] == BidiReference.CS && prevSepType == BidiReference.AN && succSepType == BidiReference.AN)
					{
						resultTypes[t] = BidiReference.AN;
					}
				}
			}
		}

		// W3.
		private void processW3()
		{
			// AL goes to R only after W2 has used it to turn ENs into AN.
			for (int t = start; t < limit; t++)
			{
				if (resultTypes[t] == BidiReference.AL)
				{
					resultTypes[t] = BidiReference.R;
				}
			}
		}

		// W2.
		// Search backwards from each instance of a European number
		// until the first strong type (R, L, AL, or sor) is found.  If an
		// AL is found, change the type of the European number to Arabic
		// number.
		private void processW2()
		{
			for (int t = start; t < limit; t++)
			{
				if (resultTypes[t] == BidiReference.EN)
				{
					// Scan stops at the first strong type; reaching start without one leaves EN
					// unchanged.
					for (int j = t - 1; j >= start; j += -1)
					{
						sbyte t1 = resultTypes[j];
						if (t1 == BidiReference.L || t1 == BidiReference.R || t1 == BidiReference.AL)
						{
							if (t1 == BidiReference.AL)
							{
								resultTypes[t] = BidiReference.AN;
							}
							break;
						}
					}
				}
			}
		}

		// W1. Examine each nonspacing mark (NSM) in the level run, and change the type of the NSM to the
		// type of the previous character. If the NSM is at the start of the level run, it will get
		// the type of sor.
		private void processW1()
		{
			// An NSM at the run start takes sor; consecutive NSMs all copy the last non-NSM type.
			sbyte prevType = sor;
			for (int t = start; t < limit; t++)
			{
				sbyte temp = resultTypes[t];
				if (temp == BidiReference.NSM)
				{
					resultTypes[t] = prevType;
				}
				else
				{
					prevType = temp;
				}
			}
		}
	}
	
}
