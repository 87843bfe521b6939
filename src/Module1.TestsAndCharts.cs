/*
 * Keeps a table of 304-byte per-property records and runs statistical comparisons on it:
 * variance-ratio F tests, two-sample t tests and paired t tests. The same file holds chained
 * sentinel setters, small accessors over PDF and report structures, control-chart and histogram
 * report setup, and decimal-place helpers. A Ccritrecs holds the record count at offset 4 and the
 * record array pointer at offset 8. It is used in order: CcritrecsInit, CcritrecsAllocate,
 * CcritrecsLoadInputs, then the tests, and finally CcritrecsFree. CcritrecsTwoSampleTTests reads
 * the unpaired F-test flags, so CcritrecsVarianceRatioTests with ispaired false must run before
 * it.
 */
using System;

internal partial class Module1
{
	/// <summary>
	/// Starts the table with count -1, a zeroed first field and no record array, so CcritrecsFree
	/// has nothing to release until CcritrecsAllocate runs.
	/// </summary>
	unsafe static internal Ccritrecs* CcritrecsInit(Ccritrecs* self)
	{
		*(int*)((uint)self + 4) = -1;
		*(int*)self = 0;
		*(int*)((uint)self + 8) = 0;
		return self;
	}

	unsafe static internal void CcritrecsFree(Ccritrecs* self)
	{
		// The array pointer is kept as a 32-bit integer at offset 8, and only a non-zero value is
		// handed to fpg.
		uint props = (uint)(*(int*)((uint)self + 8));
		if (props != 0u)
		{
			Module1.fpg((void*)props);
		}
	}

	/// <summary>
	/// Sizes the table from the count at offset 236 of the lab header, allocates one 304-byte
	/// S_critprop per entry, and runs eoq on each record before storing the array at offset 8.
	/// </summary>
	unsafe static internal void CcritrecsAllocate(Ccritrecs* self, NM_QPBASE.LabHeadFull* labhd)
	{
		int count = *(int*)((uint)labhd + 236u);
		*(int*)((uint)self + 4) = count;
		int size;
		// The guard keeps the byte count inside 32 bits: 14128181 × 304 = 4294967024, just under
		// the uint limit. Anything larger passes -1, which fpq receives as 0xFFFFFFFF.
		if ((uint)count <= 14128181u)
		{
			size = count * 304;
		}
		else
		{
			size = -1;
		}
		S_critprop* props = (S_critprop*)Module1.fpq((uint)size);
		bool constructed = false;
		S_critprop* result;
		try
		{
			if (props != null)
			{
				S_critprop* cursor = props;
				// Counts down from count - 1 to 0, so eoq runs exactly count times; a count of
				// zero constructs nothing.
				int remaining = count - 1;
				if (remaining >= 0)
				{
					do
					{
						Module1.eoq(cursor);
						cursor = (S_critprop*)((uint)cursor + 304u);
						remaining--;
					}
					while (remaining >= 0);
				}
				result = props;
			}
			else
			{
				// When fpq returns null, a null array is stored at offset 8.
				result = null;
			}
			constructed = true;
		}
		finally
		{
			// constructed is still false only if an exception escaped the construction loop, and
			// in that case the partly built block is released before the exception goes on.
			if (!constructed)
			{
				Module1.fpg((void*)props);
			}
		}
		*(int*)((uint)self + 8) = (int)result;
	}

	/// <summary>
	/// Copies the group statistics from the working info into each record's test inputs and returns
	/// how many input blocks it filled. Each record yields up to three: the two passes plus the
	/// difference block.
	/// </summary>
	unsafe static internal int CcritrecsLoadInputs(Ccritrecs* self, NM_MAIN.RptssWorkingInfo* sssdata)
	{
		int loaded = 0;
		// The property set lives at offset 236 of the lab header that the working info points to.
		// Its spec vector begins at offset 8 of that set.
		uint propset = (uint)(*(int*)sssdata + 236);
		int index = 0;
		if (index < *(int*)((uint)self + 4))
		{
			uint propsField = (uint)self + 8;
			// Four running offsets walk the parallel arrays at once: 344 bytes per spec, 304 per
			// record, and 160 or 200 per statistics entry, depending on the group kind.
			int offset200 = 0;
			int offset160 = 0;
			int critOffset = 0;
			int specOffset = 0;
			do
			{
				NM_QPBASE.PropSpec* spec;
				std.de* specs = (std.de*)(propset + 8u);
				// A vector whose begin equals its end is empty, and then no spec is taken.
				if (*(int*)specs == *(int*)((uint)specs + 4u))
				{
					spec = null;
				}
				else
				{
					spec = (NM_QPBASE.PropSpec*)(*(int*)(propset + 8u) + specOffset);
				}
				// mainLarger compares the counts at offset 12 of the groups at offsets 208 and
				// 304, and it decides which group feeds the first input and which the second.
				int mainCount = *(int*)((uint)Module1.dwg((NM_MAIN.Ccagroup*)((uint)sssdata + 208u), index) + 12u);
				bool mainLarger = mainCount > *(int*)((uint)Module1.dwg((NM_MAIN.Ccagroup*)((uint)sssdata + 304u), index) + 12u);
				S_critprop* prop = (S_critprop*)(*(int*)propsField + critOffset);
				std.bo* name = (std.bo*)((uint)spec + 144u);
				sbyte* szName;
				// This is the standard std::string layout: a capacity of 16 or more at offset 20
				// means the text is on the heap, and below that the text sits inline.
				if ((uint)(*(int*)((uint)name + 20u)) >= 16u)
				{
					szName = (sbyte*)(*(int*)name);
				}
				else
				{
					szName = (sbyte*)name;
				}
				*(int*)prop = (int)szName;
				// Pass 0 fills the unpaired inputs at record offsets 8 and 88. Pass 1 fills the
				// paired inputs at offsets 48 and 128.
				int pass = 0;
				do
				{
					NM_MAIN.Scabasic* statsFirst;
					NM_MAIN.Scabasic* statsSecond;
					S_critinput* inputFirst;
					S_critinput* inputSecond;
					if (pass == 0)
					{
						if (mainLarger)
						{
							statsFirst = Module1.dwg((NM_MAIN.Ccagroup*)((uint)sssdata + 208u), index);
							statsSecond = Module1.dwg((NM_MAIN.Ccagroup*)((uint)sssdata + 112u), index);
						}
						else
						{
							statsFirst = Module1.dwg((NM_MAIN.Ccagroup*)((uint)sssdata + 304u), index);
							statsSecond = Module1.dwg((NM_MAIN.Ccagroup*)((uint)sssdata + 64u), index);
						}
						inputFirst = (S_critinput*)((uint)prop + 8u);
						inputSecond = (S_critinput*)((uint)prop + 88u);
					}
					else
					{
						// Group lookups here are written out inline. The data pointer is at offset
						// 0, the count at 4 and the kind at 8. Kind 0 uses 160-byte entries and
						// kind 1 uses 200-byte entries, and an index past the count or any other
						// kind yields null.
						if (mainLarger)
						{
							statsFirst = null;
							if (index < *(int*)((uint)sssdata + 256u + 4u))
							{
								int kind = *(int*)((uint)sssdata + 256u + 8u);
								if (kind == 0)
								{
									statsFirst = (NM_MAIN.Scabasic*)(offset160 + *(int*)((uint)sssdata + 256u));
								}
								else if (kind == 1)
								{
									statsFirst = (NM_MAIN.Scabasic*)(offset200 + *(int*)((uint)sssdata + 256u));
								}
							}
							statsSecond = null;
							if (index < *(int*)((uint)sssdata + 160u + 4u))
							{
								int kind = *(int*)((uint)sssdata + 160u + 8u);
								if (kind == 0)
								{
									statsSecond = (NM_MAIN.Scabasic*)(offset160 + *(int*)((uint)sssdata + 160u));
								}
								else if (kind == 1)
								{
									statsSecond = (NM_MAIN.Scabasic*)(offset200 + *(int*)((uint)sssdata + 160u));
								}
							}
						}
						else
						{
							statsFirst = null;
							if (index < *(int*)((uint)sssdata + 160u + 4u))
							{
								int kind = *(int*)((uint)sssdata + 160u + 8u);
								if (kind == 0)
								{
									statsFirst = (NM_MAIN.Scabasic*)(*(int*)((uint)sssdata + 160u) + offset160);
								}
								else if (kind == 1)
								{
									statsFirst = (NM_MAIN.Scabasic*)(*(int*)((uint)sssdata + 160u) + offset200);
								}
							}
							statsSecond = null;
							if (index < *(int*)((uint)sssdata + 256u + 4u))
							{
								int kind = *(int*)((uint)sssdata + 256u + 8u);
								if (kind == 0)
								{
									statsSecond = (NM_MAIN.Scabasic*)(offset160 + *(int*)((uint)sssdata + 256u));
								}
								else if (kind == 1)
								{
									statsSecond = (NM_MAIN.Scabasic*)(offset200 + *(int*)((uint)sssdata + 256u));
								}
							}
						}
						inputFirst = (S_critinput*)((uint)prop + 48u);
						inputSecond = (S_critinput*)((uint)prop + 128u);
					}
					// Any of the low three bits of the spec word at offset 72 marks the property
					// as excluded, so both inputs get only flag 8 and nothing is counted.
					if ((*(int*)((uint)spec + 72u) & 7) != 0)
					{
						*(int*)((uint)inputFirst + 32u) = 8;
						*(int*)((uint)inputSecond + 32u) = 8;
					}
					else
					{
						int countSecond = *(int*)((uint)statsSecond + 12u);
						*(int*)inputSecond = countSecond;
						// With fewer than two samples no variance exists, so flag 17 is added in
						// place of copying the statistics. Otherwise the value at offset 56 goes
						// to input offset 24 and the value at offset 64 goes to input offset 8.
						if (countSecond >= 2)
						{
							*(double*)((uint)inputSecond + 24u) = *(double*)((uint)statsSecond + 56u);
							*(double*)((uint)inputSecond + 8u) = *(double*)((uint)statsSecond + 64u);
						}
						else
						{
							*(int*)((uint)inputSecond + 32u) |= 17;
						}
						int countFirst = *(int*)((uint)statsFirst + 12u);
						*(int*)inputFirst = countFirst;
						if (countFirst >= 2)
						{
							*(double*)((uint)inputFirst + 8u) = *(double*)((uint)statsFirst + 64u);
							*(double*)((uint)inputFirst + 24u) = *(double*)((uint)statsFirst + 56u);
						}
						else
						{
							*(int*)((uint)inputFirst + 32u) |= 17;
						}
						loaded++;
					}
					pass++;
				}
				while (pass < 2);
				NM_MAIN.Ccagroup* diffGroup;
				// The difference statistics come from offset 400 when mainLarger is true and from
				// offset 352 otherwise, looked up the same way as in pass 1.
				if (mainLarger)
				{
					diffGroup = (NM_MAIN.Ccagroup*)((uint)sssdata + 400u);
				}
				else
				{
					diffGroup = (NM_MAIN.Ccagroup*)((uint)sssdata + 352u);
				}
				NM_MAIN.Scabasic* diffStats = null;
				if (index < *(int*)((uint)diffGroup + 4u))
				{
					int kind = *(int*)((uint)diffGroup + 8u);
					if (kind == 0)
					{
						diffStats = (NM_MAIN.Scabasic*)(offset160 + *(int*)diffGroup);
					}
					else if (kind == 1)
					{
						diffStats = (NM_MAIN.Scabasic*)(offset200 + *(int*)diffGroup);
					}
				}
				if ((*(int*)((uint)spec + 72u) & 7) != 0)
				{
					*(int*)((uint)prop + 168u + 32u) = 8;
				}
				else
				{
					// The difference block at record offset 168 also receives the value at offset
					// 72 into its offset 16, which the paired t test reads as the standard
					// deviation.
					int diffCount = *(int*)((uint)diffStats + 12u);
					if (diffCount < 2)
					{
						*(int*)((uint)prop + 168u + 32u) |= 17;
					}
					else
					{
						*(int*)((uint)prop + 168u) = diffCount;
						*(double*)((uint)prop + 168u + 24u) = *(double*)((uint)diffStats + 56u);
						*(double*)((uint)prop + 168u + 8u) = *(double*)((uint)diffStats + 64u);
						*(double*)((uint)prop + 168u + 16u) = *(double*)((uint)diffStats + 72u);
					}
					loaded++;
				}
				index++;
				specOffset += 344;
				critOffset += 304;
				offset160 += 160;
				offset200 += 200;
			}
			while (index < *(int*)((uint)self + 4));
		}
		return loaded;
	}

	/// <summary>
	/// Runs an F test for each record and returns a count in the low bits, with bit 16384 set if
	/// any test was significant. The count covers significant tests only, or every non-excluded
	/// test when dofullnh is set.
	/// </summary>
	unsafe static internal uint CcritrecsVarianceRatioTests(Ccritrecs* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool dofullnh, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool ispaired)
	{
		uint result = 0u;
		int index = 0;
		if (index < *(int*)((uint)self + 4))
		{
			uint propsField = (uint)self + 8;
			int offset = 0;
			do
			{
				bool significant = false;
				S_critprop* prop = (S_critprop*)(offset + *(int*)propsField);
				S_critinput* inputSecond;
				S_critinput* inputFirst;
				S_critvals* vals;
				// The paired run tests the inputs at 48 and 128 and writes results at 280. The
				// unpaired run tests 8 and 88 and writes results at 256, where the two-sample t
				// test later looks.
				if (ispaired)
				{
					inputSecond = (S_critinput*)((uint)prop + 128u);
					inputFirst = (S_critinput*)((uint)prop + 48u);
					vals = (S_critvals*)((uint)prop + 280u);
				}
				else
				{
					inputSecond = (S_critinput*)((uint)prop + 88u);
					inputFirst = (S_critinput*)((uint)prop + 8u);
					vals = (S_critvals*)((uint)prop + 256u);
				}
				if ((*(int*)((uint)inputSecond + 32u) & 8) == 0 && (*(int*)((uint)inputFirst + 32u) & 8) == 0)
				{
					int countSecond = *(int*)inputSecond;
					double varSecond = *(double*)((uint)inputSecond + 8u);
					int countFirst = *(int*)inputFirst;
					double varFirst = *(double*)((uint)inputFirst + 8u);
					// A variance at or below bua cannot be divided by, so the ratio and critical
					// value are set to dashV and flag 16 is raised.
					if (varSecond <= Module1.bua || varFirst <= Module1.bua)
					{
						*(int*)((uint)vals + 16u) |= 16;
						*(double*)vals = Module1.dashV;
						*(double*)((uint)vals + 8u) = Module1.dashV;
					}
					else
					{
						// The larger variance always goes on top, so the ratio is at least 1. Each
						// degree of freedom is its sample count minus one.
						double larger;
						int dfNum;
						double smaller;
						int dfDen;
						if (varFirst > varSecond)
						{
							larger = varFirst;
							dfNum = countFirst;
							smaller = varSecond;
							dfDen = countSecond;
						}
						else
						{
							larger = varSecond;
							dfNum = countSecond;
							smaller = varFirst;
							dfDen = countFirst;
						}
						double ratio = larger / smaller;
						// Example: a first variance of 4 from 10 samples and a second of 2 from 8
						// give a ratio of 2, compared against F_table(9, 7).
						double critical = Module1.F_table(dfNum - 1, dfDen - 1);
						if (ratio >= critical)
						{
							significant = true;
							*(int*)((uint)vals + 16u) = 2;
							result |= 16384u;
						}
						*(double*)vals = ratio;
						*(double*)((uint)vals + 8u) = critical;
					}
					if (significant || dofullnh)
					{
						result += 1u;
					}
				}
				else
				{
					*(int*)((uint)vals + 16u) = 8;
				}
				index++;
				offset += 304;
			}
			while (index < *(int*)((uint)self + 4));
		}
		return result;
	}

	/// <summary>
	/// Compares the two unpaired means of each record and writes the t value, the critical value
	/// and flags at record offset 208. The return value is built like the F-test result, and bit
	/// 32768 is set when a test cannot be computed.
	/// </summary>
	unsafe static internal uint CcritrecsTwoSampleTTests(Ccritrecs* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool dofullnh)
	{
		uint result = 0u;
		int index = 0;
		if (index < *(int*)((uint)self + 4))
		{
			uint propsField = (uint)self + 8;
			int offset = 0;
			do
			{
				bool significant = false;
				S_critprop* prop = (S_critprop*)(offset + *(int*)propsField);
				S_critvals* vals = (S_critvals*)((uint)prop + 208u);
				bool excluded = true;
				uint flagsSecond = (uint)(*(int*)((uint)prop + 88u + 32u));
				if ((flagsSecond & 8u) == 0u)
				{
					uint flagsFirst = (uint)(*(int*)((uint)prop + 8u + 32u));
					if ((flagsFirst & 8u) == 0u)
					{
						excluded = false;
						// Flag 16 on either input, which is part of the 17 set for fewer than two
						// samples, or on the unpaired F result makes the t value undefined.
						if ((flagsSecond & 16u) != 0u || (flagsFirst & 16u) != 0u || (*(int*)((uint)prop + 256u + 16u) & 16) != 0)
						{
							*(int*)((uint)vals + 16u) |= 16;
							*(double*)vals = Module1.dashV;
							*(double*)((uint)vals + 8u) = Module1.dashV;
							result |= 32768u;
						}
						else
						{
							uint fFlags = (uint)(*(int*)((uint)prop + 256u + 16u));
							// Bit 2 of the F-test flags picks the unequal-variance form.
							bool unequalVariances = (fFlags >> 1 & 1u) != 0u;
							int countSecond = *(int*)((uint)prop + 88u);
							int countFirst = *(int*)((uint)prop + 8u);
							double* critical = (double*)((uint)vals + 8u);
							double tValue;
							if (unequalVariances)
							{
								*(int*)((uint)vals + 16u) |= 2;
								double nFirst = countFirst;
								double nSecond = countSecond;
								// The standard error squared here is each variance divided by its
								// own count, and the t value is the absolute difference of the
								// means at offset 24 divided by its square root.
								double varSum = *(double*)((uint)prop + 88u + 8u) / nSecond + *(double*)((uint)prop + 8u + 8u) / nFirst;
								if (varSum <= 0.0)
								{
									tValue = 9999.999;
								}
								else
								{
									tValue = System.Math.Abs(*(double*)((uint)prop + 88u + 24u) - *(double*)((uint)prop + 8u + 24u)) / System.Math.Sqrt(varSum);
								}
								*(double*)vals = tValue;
								double varFirst = *(double*)((uint)prop + 8u + 8u);
								double varSecond = *(double*)((uint)prop + 88u + 8u);
								varSum = varSecond / nSecond + varFirst / nFirst;
								double numerator = varSum * varSum;
								double termSecond;
								if (varSecond < Module1.bua)
								{
									termSecond = 0.0;
								}
								else
								{
									termSecond = varSecond / nSecond;
									termSecond = termSecond * termSecond / (countSecond + 1);
								}
								double termFirst;
								if (varFirst < Module1.bua)
								{
									termFirst = 0.0;
								}
								else
								{
									termFirst = varFirst / nFirst;
									termFirst = termFirst * termFirst / (countFirst + 1);
								}
								// Example: variances 4 and 9 with counts 10 and 9 give a numerator
								// of 1.4² = 1.96. The terms are 0.16/11 + 1/10 ≈ 0.1145, so the
								// truncated ratio of 17 minus 2 gives 15 degrees of freedom.
								// Results below 1 are raised to 1.
								double denominator = termFirst + termSecond;
								int df;
								if (denominator == 0.0)
								{
									df = 1;
								}
								else
								{
									df = (int)(numerator / denominator) - 2;
									if (df < 1)
									{
										df = 1;
									}
								}
								*critical = Module1.T_table(df);
							}
							else
							{
								// The pooled form uses the combined degrees of freedom, with a
								// minimum of 1.
								int df = countSecond + countFirst - 2;
								if (df < 1)
								{
									df = 1;
								}
								*critical = Module1.T_table(df);
								double diff = System.Math.Abs(*(double*)((uint)prop + 88u + 24u) - *(double*)((uint)prop + 8u + 24u));
								// A mean difference under 0.001 counts as none and gives t = 0.
								if (diff < 0.001)
								{
									tValue = 0.0;
								}
								else
								{
									double variance = *(double*)((uint)prop + 88u + 8u);
									double sumSecond;
									if (variance < Module1.bua)
									{
										sumSecond = 0.0;
									}
									else
									{
										sumSecond = (countSecond - 1) * variance;
									}
									variance = *(double*)((uint)prop + 8u + 8u);
									double sumFirst;
									if (variance < Module1.bua)
									{
										sumFirst = 0.0;
									}
									else
									{
										sumFirst = (countFirst - 1) * variance;
									}
									// Example: counts 10 and 8 with variances 4 and 2 over 16
									// degrees of freedom pool to (36 + 14) / 16 = 3.125. The
									// standard error squared is then 0.3125 + 0.390625 = 0.703125,
									// so a mean difference of 2 gives t ≈ 2.385.
									double pooled = (sumFirst + sumSecond) / df;
									double stdErrSq = pooled / countFirst + pooled / countSecond;
									if (stdErrSq < Module1.bua)
									{
										// A vanishing standard error gives the 9999.999 marker,
										// and the flags are set to exactly 16.
										tValue = 9999.999;
										*(int*)((uint)vals + 16u) = 16;
									}
									else
									{
										tValue = diff / System.Math.Sqrt(stdErrSq);
									}
								}
								*(double*)vals = tValue;
							}
							double value = *(double*)vals;
							// Values out of range are clamped to the 9999.999 marker before the
							// comparison. A marker that compares as significant is then replaced
							// by dashV for display.
							if (value < 0.0 || value > 9999.999)
							{
								*(double*)vals = 9999.999;
							}
							value = *(double*)vals;
							if (value >= *critical)
							{
								significant = true;
							}
							if (value == 9999.999)
							{
								*(double*)vals = Module1.dashV;
							}
							if (significant)
							{
								*(int*)((uint)vals + 16u) |= 4;
								result |= 16384u;
							}
						}
						if (significant || dofullnh)
						{
							result += 1u;
						}
					}
				}
				// Records with flag 8 on either input get flag 8 and double.MinValue for both
				// numbers. They never add to the return value.
				if (excluded)
				{
					*(int*)((uint)vals + 16u) |= 8;
					*(double*)vals = double.MinValue;
					*(double*)((uint)vals + 8u) = double.MinValue;
				}
				index++;
				offset += 304;
			}
			while (index < *(int*)((uint)self + 4));
		}
		return result;
	}

	/// <summary>
	/// Tests the mean of the paired differences in the block at record offset 168 for each record
	/// and writes the results at offset 232. It returns a count and bits in the same form as the
	/// other tests.
	/// </summary>
	unsafe static internal uint CcritrecsPairedTTests(Ccritrecs* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool dofullnh)
	{
		uint result = 0u;
		int count = *(int*)((uint)self + 4);
		if (count > 0)
		{
			uint propsField = (uint)self + 8;
			int offset = 0;
			int remaining = count;
			do
			{
				bool significant = false;
				S_critprop* prop = (S_critprop*)(offset + *(int*)propsField);
				if ((*(int*)((uint)prop + 168u + 32u) & 8) != 0)
				{
					*(int*)((uint)prop + 232u + 16u) = 8;
				}
				else
				{
					int pairs = *(int*)((uint)prop + 168u);
					double tValue;
					double critical;
					// Fewer than two pairs leave no standard deviation, so flag 17, dashV and bit
					// 32768 are set.
					if (pairs < 2)
					{
						*(int*)((uint)prop + 232u + 16u) = 17;
						tValue = Module1.dashV;
						critical = Module1.dashV;
						result |= 32768u;
					}
					else
					{
						// Degrees of freedom are the pair count minus one.
						critical = Module1.T_table(pairs - 1);
						double meanDiff = *(double*)((uint)prop + 168u + 24u);
						// Only a mean difference above quantMinV in size, of either sign, gives a
						// non-zero t; smaller ones count as no difference.
						if (System.Math.Abs(meanDiff) > Module1.quantMinV)
						{
							double stdDev = *(double*)((uint)prop + 168u + 16u);
							if (stdDev >= 0.0001)
							{
								// Example: a mean difference of 1.5 with a standard deviation of 2
								// over 16 pairs gives |1.5 / (2 / 4)| = 3.0, compared against
								// T_table(15).
								tValue = System.Math.Abs(meanDiff / (stdDev / System.Math.Sqrt((double)pairs)));
							}
							else
							{
								tValue = 9999.999;
								*(int*)((uint)prop + 232u + 16u) = 16;
							}
						}
						else
						{
							tValue = 0.0;
						}
					}
					*(double*)((uint)prop + 232u) = tValue;
					*(double*)((uint)prop + 232u + 8u) = critical;
					if (tValue < Module1.quantMinV || tValue > 9999.999)
					{
						*(double*)((uint)prop + 232u + 8u) = 9999.999;
					}
					if (tValue >= *(double*)((uint)prop + 232u + 8u))
					{
						significant = true;
						*(int*)((uint)prop + 232u + 16u) |= 4;
						result |= 16384u;
					}
					// The 9999.999 marker is kept for the comparison and then shown as dashV.
					if (tValue == 9999.999)
					{
						*(double*)((uint)prop + 232u) = Module1.dashV;
					}
					if (significant || dofullnh)
					{
						result += 1u;
					}
				}
				offset += 304;
				remaining--;
			}
			while (remaining > 0);
		}
		return result;
	}

	/// <summary>
	/// Each setter in this chain of four adds 1E+293 to the value set by the one before, so
	/// InitSentinelsW1 to W4 must run in that order. The X, Y, Z and AA chains below work the same
	/// way.
	/// </summary>
	static internal void InitSentinelsW1()
	{
		Module1.sentinelW1 = Module1.dashW + 1E+293;
	}

	static internal void InitSentinelsW2()
	{
		Module1.sentinelW2 = Module1.sentinelW1 + 1E+293;
	}

	static internal void InitSentinelsW3()
	{
		Module1.sentinelMinQuantW = Module1.sentinelW2 + 1E+293;
	}

	static internal void InitSentinelsW4()
	{
		Module1.quantMinW = Module1.sentinelMinQuantW + 1E+293;
	}

	/// <summary>
	/// Passes dkt the document's own field at offset 104.
	/// </summary>
	unsafe static internal int epl(PdfDoc* self)
	{
		return Module1.dkt(self, *(int*)((uint)self + 104u));
	}

	unsafe static internal void epm(PdfCtl* self)
	{
		// The PdfDoc is embedded at offset 24 of a PdfCtl, so epm and epn act on that inner
		// document.
		Module1.dkp((PdfDoc*)((uint)self + 24u));
	}

	unsafe static internal int epn(PdfCtl* self)
	{
		// Does the same as epl on the embedded document, reading its field at 24 + 104.
		return Module1.dkt((PdfDoc*)((uint)self + 24u), *(int*)((uint)self + 24u + 104u));
	}

	unsafe static internal int czx(NM_MAIN.SmplSelectHi* self, sbyte* szNameTblSmpls, NM_QPBASE.Propset* props, long kbLab, int bsnr, int esnr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool filterrems)
	{
		// Forwards to the wider overload with 0 in the fifth argument and every other argument
		// unchanged.
		return Module1.czx(self, szNameTblSmpls, props, kbLab, 0L, bsnr, esnr, filterrems);
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	unsafe static internal bool epo(NM_MAIN.SmplSelectHi* self)
	{
		// Passes the same address reinterpreted as an NM_QPDB_F3.SmplRowsSelect.
		return Module1.fsw((NM_QPDB_F3.SmplRowsSelect*)self);
	}

	/// <summary>
	/// Each of these getters reads one double at a fixed offset of its structure, with no checks.
	/// </summary>
	unsafe static internal double epq(NM_MAIN.SupportRptSps* self)
	{
		return *(double*)((uint)self + 32u);
	}

	unsafe static internal double epr(NM_MAIN.SupportRptSps* self)
	{
		return *(double*)((uint)self + 64u);
	}

	unsafe static internal double eps(NM_MAIN.SupportRptSps* self)
	{
		return *(double*)((uint)self + 56u);
	}

	unsafe static internal double ept(NM_MAIN.SupportList* self)
	{
		return *(double*)((uint)self + 176u);
	}

	unsafe static internal double epu(NM_MAIN.SupportList* self)
	{
		return *(double*)((uint)self + 160u);
	}

	unsafe static internal double epv(NM_MAIN.SupportList* self)
	{
		return *(double*)((uint)self + 192u);
	}

	unsafe static internal double epw(NM_MAIN.SupportList* self)
	{
		return *(double*)((uint)self + 200u);
	}

	unsafe static internal double epx(NM_MAIN.SupportList* self)
	{
		return *(double*)((uint)self + 208u);
	}

	unsafe static internal double epy(NM_MAIN.SupportList* self)
	{
		return *(double*)((uint)self + 216u);
	}

	unsafe static internal double epz(NM_MAIN.SupportList* self)
	{
		return *(double*)((uint)self + 224u);
	}

	unsafe static internal void eqb(NM_MAIN.RptSps* self)
	{
		// The main lab is always processed. The alternate lab is processed only when bit 2 of the
		// word at offset 20 is set.
		Module1.eqa(self, NM_MAIN.e_labspresent.LABSP_MAIN);
		if ((*(int*)((uint)self + 20u) & 2) != 0)
		{
			Module1.eqa(self, NM_MAIN.e_labspresent.LABSP_ALT);
		}
	}

	static internal void InitSentinelsX1()
	{
		Module1.sentinelX1 = Module1.dashX + 1E+293;
	}

	static internal void InitSentinelsX2()
	{
		Module1.sentinelX2 = Module1.sentinelX1 + 1E+293;
	}

	static internal void InitSentinelsX3()
	{
		Module1.sentinelMinQuantX = Module1.sentinelX2 + 1E+293;
	}

	static internal void InitSentinelsX4()
	{
		Module1.quantMinX = Module1.sentinelMinQuantX + 1E+293;
	}

	/// <summary>
	/// A PointPDF holds X at offset 0 and Y at offset 8.
	/// </summary>
	unsafe static internal void PointSetX(PointPDF* self, double argx)
	{
		*(double*)self = argx;
	}

	unsafe static internal void PointSetY(PointPDF* self, double argy)
	{
		*(double*)((uint)self + 8u) = argy;
	}

	unsafe static internal void eqr(PdfSettings* self)
	{
		// eqr, eqs and eqt each hand dla one of the pen specs stored at offsets 96, 192 and 240 of
		// the settings.
		Module1.dla(self, (PenSpecPDF*)((uint)self + 96u));
	}

	unsafe static internal void eqs(PdfSettings* self)
	{
		Module1.dla(self, (PenSpecPDF*)((uint)self + 192u));
	}

	unsafe static internal void eqt(PdfSettings* self)
	{
		Module1.dla(self, (PenSpecPDF*)((uint)self + 240u));
	}

	unsafe static internal double equ(NM_MAIN.RptHdrsBlock* self)
	{
		return *(double*)((uint)self + 16u);
	}

	unsafe static internal NM_MAIN.e_labspresent WorkingInfoLabsPresent(NM_MAIN.RptssWorkingInfo* self)
	{
		// This is the same lab-presence word that RptCCBind reads from offset 4.
		return (NM_MAIN.e_labspresent)(*(int*)((uint)self + 4u));
	}

	/// <summary>
	/// Clears the flag byte at offset 8 that SupportCCEnsureInit checks.
	/// </summary>
	unsafe static internal SupportCC* SupportCCInit(SupportCC* self)
	{
		*(sbyte*)((uint)self + 8u) = 0;
		return self;
	}

	unsafe static internal void SupportCCBind(SupportCC* self, PdfCtl* pdf, NM_MAIN.RptHdrsBase* hdrs, NM_MAIN.e_labspresent lab, sbyte* szLabm, sbyte* szLaba)
	{
		*(int*)self = (int)pdf;
		*(int*)((uint)self + 4u) = (int)hdrs;
		*(int*)((uint)self + 12u) = (int)lab;
		*(int*)((uint)self + 16u) = (int)szLabm;
		*(int*)((uint)self + 20u) = (int)szLaba;
	}

	unsafe static internal void SupportCCEnsureInit(SupportCC* self)
	{
		// erb is called only while the flag byte is zero.
		if (*(byte*)((uint)self + 8u) == 0)
		{
			Module1.erb(self);
		}
	}

	unsafe static internal PdfCtl* SupportCCPdfCtl(SupportCC* self)
	{
		return (PdfCtl*)(*(int*)self);
	}

	unsafe static internal NM_MAIN.RptHdrsBase* SupportCCHeaders(SupportCC* self)
	{
		return (NM_MAIN.RptHdrsBase*)(*(int*)((uint)self + 4u));
	}

	unsafe static internal void CtlChartBind(CtlChart* self, SupportCC* support, NM_MAIN.RptssWorkingInfo* sssdata)
	{
		*(int*)self = (int)support;
		*(int*)((uint)self + 4u) = (int)sssdata;
	}

	/// <summary>
	/// An RptCC starts with the same fields as a SupportCC. It also holds the working-info pointer
	/// at offset 112, which is cleared here along with the init flag.
	/// </summary>
	unsafe static internal RptCC* RptCCInit(RptCC* self)
	{
		*(sbyte*)((uint)self + 8u) = 0;
		*(int*)((uint)self + 112u) = 0;
		return self;
	}

	unsafe static internal void RptCCBind(RptCC* self, PdfCtl* pdf, NM_MAIN.RptHdrsBase* hdrs, NM_MAIN.RptssWorkingInfo* sssdata)
	{
		NM_MAIN.e_labspresent labspresent = (NM_MAIN.e_labspresent)(*(int*)((uint)sssdata + 4u));
		NM_QPBASE.LabHeadFull* labhd = (NM_QPBASE.LabHeadFull*)(*(int*)sssdata);
		// The lab header is set on the header block before the names are read. The alternate name
		// comes from the working info and the main name from offset 32 of the lab header, each
		// decoded as std::string.
		Module1.RptHdrsBlockSetLabHead((NM_MAIN.RptHdrsBlock*)hdrs, labhd);
		std.bo* altName = (std.bo*)((uint)sssdata + 8u);
		sbyte* szLaba;
		if ((uint)(*(int*)((uint)altName + 20u)) >= 16u)
		{
			szLaba = (sbyte*)(*(int*)altName);
		}
		else
		{
			szLaba = (sbyte*)altName;
		}
		std.bo* mainName = (std.bo*)((uint)labhd + 32u);
		sbyte* szLabm;
		if ((uint)(*(int*)((uint)mainName + 20u)) >= 16u)
		{
			szLabm = (sbyte*)(*(int*)mainName);
		}
		else
		{
			szLabm = (sbyte*)mainName;
		}
		*(int*)self = (int)pdf;
		*(int*)((uint)self + 4u) = (int)hdrs;
		*(int*)((uint)self + 12u) = (int)labspresent;
		*(int*)((uint)self + 16u) = (int)szLabm;
		*(int*)((uint)self + 20u) = (int)szLaba;
		*(int*)((uint)self + 112u) = (int)sssdata;
	}

	unsafe static internal void RptSpsControlCharts(NM_MAIN.RptSps* self, NM_MAIN.RptHdrsBase* hdrs)
	{
		// This allocation runs the RptCCInit steps inline. If an exception leaves construction
		// unfinished, the finally block releases the memory.
		RptCC* allocated = (RptCC*)Module1.@new(120u);
		bool constructed = false;
		RptCC* rpt;
		try
		{
			if (allocated != null)
			{
				*(sbyte*)((uint)allocated + 8u) = 0;
				*(int*)((uint)allocated + 112u) = 0;
				rpt = allocated;
			}
			else
			{
				rpt = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				Module1.delete((void*)allocated);
			}
		}
		// The report draws through the PdfCtl at offset 472 and reads the working info at offset
		// 16 of the RptSps, and it is deleted as soon as erl returns.
		Module1.RptCCBind(rpt, (PdfCtl*)((uint)self + 472u), hdrs, (NM_MAIN.RptssWorkingInfo*)((uint)self + 16u));
		Module1.erl(rpt);
		Module1.delete((void*)rpt);
	}

	static internal void InitSentinelsY1()
	{
		Module1.sentinelY1 = Module1.dashY + 1E+293;
	}

	static internal void InitSentinelsY2()
	{
		Module1.sentinelY2 = Module1.sentinelY1 + 1E+293;
	}

	static internal void InitSentinelsY3()
	{
		Module1.sentinelMinQuantY = Module1.sentinelY2 + 1E+293;
	}

	static internal void InitSentinelsY4()
	{
		Module1.quantMinY = Module1.sentinelMinQuantY + 1E+293;
	}

	unsafe static internal void erz(PdfSettings* self)
	{
		Module1.dlb(self, *(ColorPDF*)((uint)self + 72u));
	}

	unsafe static internal SupportHg* SupportHgInit(SupportHg* self)
	{
		*(sbyte*)((uint)self + 12u) = 0;
		return self;
	}

	unsafe static internal void SupportHgBind(SupportHg* self, NM_MAIN.RptHdrsBase* hdrs, PdfCtl* pdf)
	{
		*(int*)self = (int)hdrs;
		*(int*)((uint)self + 4u) = (int)pdf;
	}

	/// <summary>
	/// esk sets the flag at offset 12 to 1, so the layout is computed once until SupportHgInit
	/// clears it again.
	/// </summary>
	unsafe static internal void SupportHgEnsureInit(SupportHg* self)
	{
		if (*(byte*)((uint)self + 12u) == 0)
		{
			Module1.esk(self);
		}
	}

	unsafe static internal PdfCtl* SupportHgPdfCtl(SupportHg* self)
	{
		return (PdfCtl*)(*(int*)((uint)self + 4u));
	}

	unsafe static internal NM_MAIN.RptHdrsBase* SupportHgHeaders(SupportHg* self)
	{
		return (NM_MAIN.RptHdrsBase*)(*(int*)self);
	}

	unsafe static internal sbyte* SupportHgLabName(SupportHg* self)
	{
		return (sbyte*)(*(int*)((uint)self + 8u));
	}

	unsafe static internal Hgram* HgramInit(Hgram* self)
	{
		*(sbyte*)((uint)self + 228u) = 0;
		return self;
	}

	unsafe static internal RptHg* esh(RptHg* self)
	{
		return self;
	}

	unsafe static internal void SupportHgSetLabName(SupportHg* self, sbyte* szlabname)
	{
		*(int*)((uint)self + 8u) = (int)szlabname;
	}

	/// <summary>
	/// Works out the histogram page geometry from the PdfCtl and stores it from offset 16 onward,
	/// then marks the layout as done.
	/// </summary>
	unsafe static internal void esk(SupportHg* self)
	{
		PdfCtl* pdf = (PdfCtl*)(*(int*)((uint)self + 4u));
		double left = *(double*)((uint)pdf + 64u);
		double width = *(double*)((uint)pdf + 80u);
		double halfLine = *(double*)((uint)pdf + 136u + 8u) * 0.5;
		double spacing = *(double*)((uint)pdf + 136u + 304u);
		*(double*)((uint)self + 16u) = *(double*)((uint)pdf + 104u) * 0.75 + *(double*)((uint)pdf + 88u) - *(double*)((uint)pdf + 136u + 312u) * 2.0;
		*(double*)((uint)self + 24u) = halfLine;
		*(double*)((uint)self + 32u) = spacing;
		double start = spacing * 5.0 + left + spacing;
		*(double*)((uint)self + 40u) = start;
		// The area after start is split into eleven equal columns. Example: left 36, width 540 and
		// spacing 10 give start = 96, a step of (540 - 48) / 11 ≈ 44.73 and an end of 96 + 492 =
		// 588.
		double step = (width - start * 0.5) / 11.0;
		*(double*)((uint)self + 48u) = step;
		*(double*)((uint)self + 56u) = step * 11.0 + start;
		*(sbyte*)((uint)self + 12u) = 1;
	}

	/// <summary>
	/// The block at offset 216 has the SupportHg layout: headers at 216, the PdfCtl at 220 and the
	/// init flag at 228, which HgramInit clears.
	/// </summary>
	unsafe static internal void HgramBind(Hgram* self, RptHg* rpt, NM_MAIN.RptHdrsBase* hdrs, PdfCtl* pdf)
	{
		*(int*)self = (int)rpt;
		*(int*)((uint)self + 216u) = (int)hdrs;
		*(int*)((uint)self + 216u + 4u) = (int)pdf;
	}

	unsafe static internal void RptHgBind(RptHg* self, PdfCtl* pdf, NM_MAIN.RptHdrsBase* hdrs, NM_MAIN.RptssWorkingInfo* sssdata)
	{
		*(int*)self = (int)sssdata;
		*(int*)((uint)self + 8u) = (int)pdf;
		*(int*)((uint)self + 4u) = (int)hdrs;
		Module1.RptHdrsBlockSetLabHead((NM_MAIN.RptHdrsBlock*)hdrs, (NM_QPBASE.LabHeadFull*)(*(int*)sssdata));
	}

	unsafe static internal void RptSpsHistograms(NM_MAIN.RptSps* self, NM_MAIN.RptHdrsBase* hdrs)
	{
		// The 12 bytes hold the three pointers RptHg keeps: working info, headers and PdfCtl.
		RptHg* allocated = (RptHg*)Module1.@new(12u);
		bool constructed = false;
		RptHg* rpt;
		try
		{
			rpt = allocated;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				Module1.delete((void*)allocated);
			}
		}
		// These steps repeat RptHgBind inline with the RptSps's working info at offset 16 and its
		// PdfCtl at offset 472.
		NM_MAIN.RptssWorkingInfo* sssdata = (NM_MAIN.RptssWorkingInfo*)((uint)self + 16u);
		*(int*)rpt = (int)sssdata;
		*(int*)((uint)rpt + 8u) = (int)((uint)self + 472u);
		*(int*)((uint)rpt + 4u) = (int)hdrs;
		Module1.RptHdrsBlockSetLabHead((NM_MAIN.RptHdrsBlock*)hdrs, (NM_QPBASE.LabHeadFull*)(*(int*)sssdata));
		Module1.esq(rpt);
		Module1.delete((void*)rpt);
	}

	static internal void InitSentinelsZ1()
	{
		Module1.sentinelZ1 = Module1.dashZ + 1E+293;
	}

	static internal void InitSentinelsZ2()
	{
		Module1.sentinelZ2 = Module1.sentinelZ1 + 1E+293;
	}

	static internal void InitSentinelsZ3()
	{
		Module1.sentinelMinQuantZ = Module1.sentinelZ2 + 1E+293;
	}

	static internal void InitSentinelsZ4()
	{
		Module1.quantMinZ = Module1.sentinelMinQuantZ + 1E+293;
	}

	/// <summary>
	/// Counts decimal digits of val's fractional part by repeatedly taking the distance to
	/// round(val) and multiplying it by 10, stopping when it falls below 1 or after nine digits. If
	/// round gives the nearest integer, 1.2 leaves about 2.0 and then almost nothing, so the result
	/// is 1.
	/// </summary>
	static internal int ete(double val)
	{
		int digits = 0;
		do
		{
			val = System.Math.Abs(val - Module1.round(val)) * 10.0;
			if (val < 1.0)
			{
				break;
			}
			digits++;
		}
		while (digits <= 8);
		return digits;
	}

	/// <summary>
	/// Turns a step size into a number of decimal places: 0 at 100 or more, otherwise up to 3
	/// fractional digits plus one more for each tenfold scaling.
	/// </summary>
	static internal int etf(double delta)
	{
		if (delta >= 100.0)
		{
			return 0;
		}
		int scale = 0;
		// The scaling loop ends only when delta reaches 1, so delta must be positive. Example:
		// 0.025 becomes 2.5 after two steps, ete returns 1, and the result is 3.
		if (delta < 1.0)
		{
			do
			{
				delta *= 10.0;
				scale++;
			}
			while (delta < 1.0);
		}
		int digits = Module1.ete(delta);
		int result;
		if (digits <= 3)
		{
			result = digits;
		}
		else
		{
			result = 3;
		}
		digits = result;
		return digits + scale;
	}

	/// <summary>
	/// Gives fixed decimal places by magnitude: 0 from 1 up, 1 from 0.1, 2 from 0.01 and 3 below
	/// that, so 0.05 gives 2.
	/// </summary>
	static internal int etg(double delta)
	{
		if (delta >= 1.0)
		{
			return 0;
		}
		if (delta >= 0.1)
		{
			return 1;
		}
		if (delta >= 0.01)
		{
			return 2;
		}
		return 3;
	}

	unsafe static internal int eth(NM_MAIN.Scabasic* stats)
	{
		double val = *(double*)((uint)stats + 80u);
		int inRange;
		// Outside the quantMinZ to quantMaxZ range, the mean at offset 56 is used in place of the value at 80
		// to choose 0 or 3 decimals.
		if (val >= Module1.quantMinZ && val <= Module1.quantMaxZ)
		{
			inRange = 1;
		}
		else
		{
			inRange = 0;
		}
		if (inRange == 0)
		{
			val = *(double*)((uint)stats + 56u);
		}
		// Example: a chosen value of 250000 gives 0 decimals, and 12.5 gives 3.
		if (val >= 100000.0)
		{
			return 0;
		}
		return 3;
	}

	static internal void InitSentinelsAA1()
	{
		Module1.sentinelAA1 = Module1.dashAA + 1E+293;
	}

	static internal void InitSentinelsAA2()
	{
		Module1.sentinelAA2 = Module1.sentinelAA1 + 1E+293;
	}

	static internal void InitSentinelsAA3()
	{
		Module1.sentinelMinQuantAA = Module1.sentinelAA2 + 1E+293;
	}

	static internal void InitSentinelsAA4()
	{
		Module1.quantMinAA = Module1.sentinelMinQuantAA + 1E+293;
	}

	/// <summary>
	/// Measures the null-terminated string by scanning to its terminator, so "abc" gives 3 and an
	/// empty string gives 0. It then passes the text and its length to cqg for the std::string at
	/// offset 576.
	/// </summary>
	unsafe static internal void etu(NM_MAIN.Cinstanceinfo* self, sbyte* sz)
	{
		uint length;
		if (*sz == 0)
		{
			length = 0u;
		}
		else
		{
			sbyte* end = sz;
			do
			{
				end = end + 1;
			}
			while (*end != 0);
			length = (uint)(end - sz);
		}
		Module1.cqg((std.bo*)((uint)self + 576u), sz, length);
	}
}
