/*
 * Builds per-group ratings over arrays of property items, copies lab and lot rows from database
 * selects into in-memory records, and supplies the helper routines for a growable array of 40-byte
 * LabinfoDelenda_s elements. A group goes through CcagroupInit, then CcagroupAllocate, then
 * repeated CcagroupAddScore, then one CcagroupAverage, and then CcagroupRate, which stores the
 * rating that CcagroupRecomputeRating later checks and rebuilds. The save wrappers pick a
 * key-based call when the incoming key is positive and another call otherwise. The fetch wrappers
 * copy columns only when frj returns status 0. Each sentinel initializer builds on the value left
 * by the one before it, so they must run in order.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Puts a group into its empty state. The count is zero, the array pointer is null and the sum
    /// is zero. The rating at +32 is double.MinValue, which CcagroupRecomputeRating treats as no rating yet.
    /// </summary>
    internal static unsafe NM_MAIN.Ccagroup* CcagroupInit(NM_MAIN.Ccagroup* e)
    {
        *(int*)e = 0;
        *(int*)((nint)e + 4u) = 0;
        *(double*)((nint)e + 32u) = double.MinValue;
        *(sbyte*)((nint)e + 40u) = 0;
        *(sbyte*)((nint)e + 41u) = 0;
        *(int*)((nint)e + 16u) = 0;
        *(double*)((nint)e + 24u) = 0.0;
        *(sbyte*)((nint)e + 12u) = 0;
        *(sbyte*)((nint)e + 13u) = 0;
        *(sbyte*)((nint)e + 14u) = 0;
        // Returns the same pointer it was given, so the call can be nested in an expression.
        return e;

    }

    /// <summary>
    /// Releases the item array whose address is held as a 32-bit value at +0; a zero address means
    /// nothing was allocated. The count, type and address fields are left as they were.
    /// </summary>
    internal static unsafe void CcagroupFree(NM_MAIN.Ccagroup* e)
    {
        uint block;
        block = (uint)(*(int*)e);
        // Zero at +0 means no array was allocated, for example when fpq returned null in
        // CcagroupAllocate, so nothing is deleted.
        if (block != 0)
        {
            if (*(int*)((nint)e + 8u) == 1)
            {
                delete(block);
            }
            else
            {
                delete(block);
            }
        }
        return;
    }

    /// <summary>
    /// Records catype at +8 and the item count at +4, then allocates and constructs the item array
    /// and stores its address at +0. catype 0 gives 160-byte Scabasic items built by cum; any other
    /// catype gives 200-byte Scaql items built by cus. Every path shown returns 0. If fpq returns
    /// null, +0 is set to 0.
    /// </summary>
    internal static unsafe int CcagroupAllocate(NM_MAIN.Ccagroup* e, int nprops, int catype)
    {
        *(int*)((nint)e + 8u) = catype;
        *(int*)((nint)e + 4u) = nprops;
        if (catype == 0)
        {
            int size;
            // 26843545 is the largest count whose byte total still fits in 32 unsigned bits:
            // 26843545 × 160 = 4294967200. The unsigned cast also sends a negative nprops to the
            // -1 branch.
            if ((uint)nprops <= 26843545u)
            {
                // For counts above the signed range the product wraps, but the cast to uint at the
                // fpq call restores the true byte total.
                size = nprops * 160;
            }
            else
            {
                // -1 becomes 0xFFFFFFFF when cast for fpq, a request no smaller than any valid
                // total.
                size = -1;
            }
            NM_MAIN.Scabasic* block = (NM_MAIN.Scabasic*)fpq((uint)size);
            NM_MAIN.Scabasic* items = null;
            bool constructed = false;
            try
            {
                if (block != null)
                {
                    void* item = (void*)block;
                    // Counting down from nprops - 1 runs the constructor exactly nprops times. For
                    // nprops 0, remaining starts at -1 and nothing is constructed.
                    int remaining = nprops - 1;
                    if (remaining >= 0)
                    {
                        do
                        {
                            cum((NM_MAIN.Scabasic*)item);
                            item = (void*)((nint)item + 160u);
                            remaining = remaining - 1;
                        }
                        while (remaining >= 0);
                    }
                    items = block;
                }
                // Set only after every constructor has returned. If cum throws partway, the
                // finally block sees false and releases the raw block through fpg.
                constructed = true;
            }
            finally
            {
                if (constructed == false)
                {
                    fpg((void*)block);
                }
            }
            *(int*)e = (int)items;
        }
        else
        {
            int size;
            // Same bound for 200-byte items: 21474836 × 200 = 4294967200, still within 32 unsigned
            // bits.
            if ((uint)nprops <= 21474836u)
            {
                size = nprops * 200;
            }
            else
            {
                size = -1;
            }
            NM_MAIN.Scaql* block = (NM_MAIN.Scaql*)fpq((uint)size);
            NM_MAIN.Scaql* items = null;
            bool constructed = false;
            try
            {
                if (block != null)
                {
                    void* item = (void*)block;
                    int remaining = nprops - 1;
                    if (remaining >= 0)
                    {
                        do
                        {
                            // Each Scaql is constructed in place by cus at a 200-byte stride.
                            cus((NM_MAIN.Scaql*)item);
                            item = (void*)((nint)item + 200u);
                            remaining = remaining - 1;
                        }
                        while (remaining >= 0);
                    }
                    items = block;
                }
                // As in the catype 0 branch, a throw from cus leaves this false, so fpg frees the
                // block.
                constructed = true;
            }
            finally
            {
                if (constructed == false)
                {
                    fpg((void*)block);
                }
            }
            *(int*)e = (int)items;
        }
        // No status other than 0 is produced here, even when allocation failed; callers must check
        // +0.
        return 0;

    }

    /// <summary>
    /// Feeds one score into the group. A non-negative score is added to the running sum at +24 and
    /// counted at +16, and flag +12 is set. The negative value held in dashE is not summed but still
    /// sets the flag, so the group counts as having input. Any other negative score is ignored
    /// entirely.
    /// </summary>
    internal static unsafe void CcagroupAddScore(NM_MAIN.Ccagroup* e, double abpf)
    {
        // Example: scores 0.5 and 1.5 give sum 2.0 and count 2. A following -0.2 that is not dashE
        // changes nothing.
        if (abpf >= 0.0)
        {
            *(sbyte*)((nint)e + 12u) = 1;
            *(double*)((nint)e + 24u) += abpf;
            *(int*)((nint)e + 16u) = *(int*)((nint)e + 16u) + 1;
        }
        else if (abpf == dashE)
        {
            *(sbyte*)((nint)e + 12u) = 1;
        }
        return;
    }

    /// <summary>
    /// Turns the running sum into a mean, in place, once all scores have been fed in. Example: sum
    /// 3.0 over count 4 becomes 0.75. Nothing changes when flag +12 is clear or the count is zero,
    /// so an empty group never divides by zero. Calling this twice divides twice, so it must run
    /// exactly once, after the last CcagroupAddScore and before CcagroupRate or CcagroupRecomputeRating read +24.
    /// </summary>
    internal static unsafe void CcagroupAverage(NM_MAIN.Ccagroup* e)
    {
        int count;
        double sum;
        if (*(sbyte*)((nint)e + 12u) != 0)
        {
            count = *(int*)((nint)e + 16u);
            if (count > 0)
            {
                sum = *(double*)((nint)e + 24u);
                // A negative sum is left as it stands and not divided.
                if (sum >= 0.0)
                {
                    *(double*)((nint)e + 24u) = sum / count;
                }
            }
        }

    }

    /// <summary>
    /// Computes the group rating into +32 and the all-marked flag into +40. It walks the spec array
    /// (344-byte entries) and the item array (200-byte entries) in step, so both must hold at least
    /// +4 entries in the same order. Items are read as Scaql, so this path assumes a group built by
    /// CcagroupAllocate with a non-zero catype.
    /// </summary>
    internal static unsafe void CcagroupRate(NM_MAIN.Ccagroup* e, NM_QPBASE.Propset* propset)
    {
        double result, limit, minType2, minOther;
        NM_MAIN.Scaql* item;
        NM_QPBASE.PropSpec* spec;
        int index, count, specOffset, itemOffset, used;
        double average;
        bool allMarked = true;
        // Both minimums start at 2.05, above every threshold tested after the loop. A minimum that
        // no item lowers therefore falls through to the fallback of 1.
        minOther = 2.05;
        minType2 = 2.05;
        used = 0;
        average = *(double*)((nint)e + 24u);
        index = 0;
        count = *(int*)((nint)e + 4u);
        if (0 < count)
        {
            itemOffset = 0;
            specOffset = 0;
            do
            {
                double fraction;
                uint indicator;
                // An empty spec vector, where the start and end pointers at +8 and +12 are equal,
                // yields a null spec. This is the same test as SpecsEmpty.
                std.de* specs = (std.de*)((nint)propset + 8u);
                if (*(int*)specs == *(int*)((nint)specs + 4u))
                {
                    spec = null;
                }
                else
                {
                    // The spec for index i sits at the vector start plus i × 344, built up through
                    // specOffset.
                    spec = (NM_QPBASE.PropSpec*)(*(int*)((nint)propset + 8u) + specOffset);
                }
                // An item is taken only while index is below the count at +4 and the type at +8 is
                // at least 1, which matches the Scaql layout with 200-byte entries.
                if (index < count && *(int*)((nint)e + 8u) >= 1)
                {
                    item = (NM_MAIN.Scaql*)(itemOffset + *(int*)e);
                }
                else
                {
                    item = null;
                }
                indicator = (uint)(*(int*)((nint)spec + 72u));
                // An entry is skipped when the spec flags at +72 have bit 0, 4 or 3 set, or when
                // the item's double at +80 is negative.
                if ((indicator & 17u) == 0u && (indicator & 8u) == 0u && !(*(double*)((nint)item + 80u) < 0.0))
                {
                    fraction = *(double*)((nint)item + 176u);
                    if (fraction >= 0.0)
                    {
                        // A zero byte at +196 in any participating item clears allMarked, even if
                        // spec +84 keeps that item out of the minimums below. With no
                        // participating items allMarked stays true.
                        if (*(byte*)((nint)item + 196u) == 0)
                        {
                            allMarked = false;
                        }
                        // Only entries whose spec int at +84 is zero feed a minimum and count
                        // toward used.
                        if (*(int*)((nint)spec + 84u) == 0)
                        {
                            // Entries whose spec type at +80 is 2 keep their own minimum, apart
                            // from all other types.
                            if (*(int*)((nint)spec + 80u) == 2)
                            {
                                if (fraction < minType2)
                                {
                                    minType2 = fraction;
                                }
                            }
                            else
                            {
                                if (fraction < minOther)
                                {
                                    minOther = fraction;
                                }
                            }
                            used = used + 1;
                        }
                    }
                }
                index = index + 1;
                specOffset = specOffset + 344;
                itemOffset = itemOffset + 200;
            }
            while (index < count);
        }
        if (used > 0)
        {
            // Examples: minOther 0.9 and minType2 0.8 give 0.8. minOther 0.9 and minType2 1.2 give
            // 0.9. minOther 1.02 and minType2 2.05 give 1.02. minOther 1.5 and minType2 0.95 give
            // 0.95. minOther 1.5 and minType2 2.05 give 1.
            if (minOther <= 1.05)
            {
                if (minType2 < 1 && minType2 < minOther)
                {
                    limit = minType2;
                }
                else
                {
                    limit = minOther;
                }
            }
            else if (minType2 <= 1)
            {
                limit = minType2;
            }
            else
            {
                limit = 1;
            }
            if (*(sbyte*)((nint)e + 12u) != 0)
            {
                if (average >= 0.0)
                {
                    if (limit >= 0.0)
                    {
                        // Arithmetically this is limit + average - 1. Example: limit 0.9 and
                        // average 0.75 give 0.65.
                        result = limit - 1 + 1 + (average - 1);
                    }
                    else if (limit < 0.0)
                    {
                        result = average;
                    }
                    else
                    {
                        result = double.MinValue;
                    }
                }
                else
                {
                    // When the averaged scores were present but the mean is negative, the rating
                    // becomes the dashE marker.
                    result = dashE;
                }
            }
            else
            {
                // When no scores were fed in, the rating is the limit alone.
                result = limit;
            }
        }
        else
        {
            // With no participating property, the rating is the plain average if scores were fed
            // in, otherwise the dashE marker.
            if (*(sbyte*)((nint)e + 12u) != 0)
            {
                result = average;
            }
            else
            {
                result = dashE;
            }
        }
        *(double*)((nint)e + 32u) = result;
        *(bool*)((nint)e + 40u) = allMarked;
        return;
    }

    /// <summary>
    /// Rebuilds a rating from each item's int at +192, mapped through ctr, and does not write +32.
    /// A negative stored rating at +32, including the double.MinValue left by CcagroupInit,
    /// short-circuits to double.MinValue, so CcagroupRate must have produced a non-negative rating
    /// first. minType2 starts at 2.0 instead of 2.05; both lie above the thresholds tested after
    /// the loop.
    /// </summary>
    internal static unsafe double CcagroupRecomputeRating(NM_MAIN.Ccagroup* e, NM_QPBASE.Propset* propset)
    {
        double result;
        if (*(double*)((nint)e + 32u) < 0.0)
        {
            result = double.MinValue;
        }
        else
        {
            double minType2, average, score;
            double minOther = 2.05;
            minType2 = 2.0;
            NM_QPBASE.PropSpec* spec;
            NM_MAIN.Scaql* item;
            std.de* specs;
            int index, specOffset, itemOffset, prec;
            int count = *(int*)((nint)e + 4u);
            index = 0;
            if (0 < count)
            {
                itemOffset = 0;
                specOffset = 0;
                do
                {
                    specs = (std.de*)((nint)propset + 8u);
                    if (*(int*)specs == *(int*)((nint)specs + 4u))
                    {
                        spec = null;
                    }
                    else
                    {
                        spec = (NM_QPBASE.PropSpec*)(*(int*)((nint)propset + 8u) + specOffset);
                    }
                    // The count is re-read from +4 on each pass, and items are read as Scaql only
                    // when the type at +8 is at least 1.
                    if (index < *(int*)((nint)e + 4u) && *(int*)((nint)e + 8u) >= 1)
                    {
                        item = (NM_MAIN.Scaql*)(itemOffset + *(int*)e);
                    }
                    else
                    {
                        item = null;
                    }
                    // The int at +192 is compared as a double, so any value of 0 or more is used
                    // and a negative value skips the item.
                    prec = *(int*)((nint)item + 192u);
                    if (prec >= 0.0)
                    {
                        // ctr receives the item value, the spec int at +76, and 1 for specs whose
                        // type at +80 is not 2, or 0 for type 2.
                        int notType2 = *(int*)((nint)spec + 80u) == 2 ? 0 : 1;
                        score = ctr(prec, *(int*)((nint)spec + 76u), notType2);
                        if (*(int*)((nint)spec + 80u) == 2)
                        {
                            if (score < minType2)
                            {
                                minType2 = score;
                            }
                        }
                        else
                        {
                            if (score < minOther)
                            {
                                minOther = score;
                            }
                        }
                    }
                    index = index + 1;
                    specOffset = specOffset + 344;
                    itemOffset = itemOffset + 200;
                }
                while (index < count);
                // Same selection as in CcagroupRate: the smaller minimum when at or below its threshold,
                // otherwise 1. A group with no items also yields 1.
                if (minOther <= 1.05)
                {
                    if (minType2 < 1 && minType2 < minOther)
                    {
                        result = minType2;
                    }
                    else
                    {
                        result = minOther;
                    }
                }
                else if (minType2 <= 1)
                {
                    result = minType2;
                }
                else
                {
                    result = 1;
                }
            }
            else
            {
                result = 1;
            }
            // Without the input flag at +12, average becomes double.MinValue, which steers the
            // combination below.
            if (*(sbyte*)((nint)e + 12u) != 0)
            {
                average = *(double*)((nint)e + 24u);
            }
            else
            {
                average = double.MinValue;
            }
            // Example: result 1 and average 0.6 give 1 + 0.6 - 1 = 0.6. A negative result with a
            // non-negative average takes the average.
            if (result >= 0.0 && average >= 0.0)
            {
                result = result - 1 + 1 + (average - 1);
            }
            else if (result < 0.0 && average >= 0.0)
            {
                result = average;
            }
            else if (!(average < 0.0) || !(result >= 0.0))
            {
                result = double.MinValue;
            }
        }
        return result;

    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SpecsEmpty(std.de* e)
    {
        // True when the vector's start and end pointers are equal, meaning it is empty. CcagroupRate and
        // CcagroupRecomputeRating use the same test to treat the spec as null.
        return *(int*)e == *(int*)((nint)e + 4u);
    }

    /// <summary>
    /// Returns the address of entry _Pos in the 344-byte spec array that starts at the vector's
    /// first pointer. Example: _Pos 3 gives offset 1032. The caller must keep _Pos below the entry
    /// count.
    /// </summary>
    internal static unsafe NM_QPBASE.PropSpec* SpecsAt(std.de* e, uint _Pos)
    {
        int offset;
        offset = (int)(_Pos * 344u);
        return (NM_QPBASE.PropSpec*)(offset + *(int*)e);
    }

    /// <summary>
    /// The F chain starts from dashF, and each of the four initializers adds 1E+293 to the value
    /// set by the previous one. They must therefore run F1, F2, F3, F4 in that order, or a later
    /// step builds on an unset value.
    /// </summary>
    internal static void InitSentinelsF1()
    {
        sentinelF1 = dashF + 1E+293;

    }

    internal static void InitSentinelsF2()
    {
        sentinelF2 = sentinelF1 + 1E+293;

    }

    internal static void InitSentinelsF3()
    {
        sentinelMinQuantF = sentinelF2 + 1E+293;

    }

    internal static void InitSentinelsF4()
    {
        quantMinF = sentinelMinQuantF + 1E+293;

    }

    /// <summary>
    /// Returns the address of the string attributes embedded at +120 of the spec, not a copy, so
    /// writes through it change the spec.
    /// </summary>
    internal static unsafe NM_QPBASE.PropAtts_str* PropSpecStrAtts(NM_QPBASE.PropSpec* e)
    {
        unsafe
        {
            return (NM_QPBASE.PropAtts_str*)((nint)e + 120u);
        }
    }
    /// <summary>
    /// Reads the int stored at offset 0 of the property set.
    /// </summary>
    internal static unsafe int cvr(NM_QPBASE.Propset* e)
    {
        unsafe
        {
            return *(int*)e;
        }
    }

    /// <summary>
    /// Reads the 64-bit value stored at +24 of the template info.
    /// </summary>
    internal static unsafe long cvs(NM_QPBASE.TmpltInfo* e)
    {
        return unchecked(*(long*)((nint)e + 24u));
    }

    /// <summary>
    /// Returns the address of the string object embedded at +32 of the template info.
    /// </summary>
    internal static unsafe std.bo* cvt(NM_QPBASE.TmpltInfo* e)
    {
        unsafe
        {
            return (std.bo*)((nint)e + 32u);
        }
    }

    /// <summary>
    /// The property set is embedded at +4 of the template info; this returns its address.
    /// </summary>
    internal static unsafe NM_QPBASE.Propset* TmpltInfoPropset(NM_QPBASE.TmpltInfo* e)
    {
        unsafe
        {
            return (NM_QPBASE.Propset*)((nint)e + 4u);
        }

    }

    /// <summary>
    /// The shell begins with a DbQlpfMain, so the same pointer is constructed as that type first;
    /// the DbTemplate at +44 is constructed second.
    /// </summary>
    internal static unsafe NM_MAIN.DbShell* DbShellConstruct(NM_MAIN.DbShell* e)
    {
        unsafe
        {
            fqt((NM_QPDB_F3.DbQlpfMain*)e);
            fqb((NM_QPDB_F3.DbTemplate*)((nint)e + 44u));
            return e;
        }

    }

    /// <summary>
    /// Passes only the DbQlpfMain part at +0 to fqx; the template at +44 is not passed.
    /// </summary>
    internal static unsafe void cwc(NM_MAIN.DbShell* e)
    {
        unsafe
        {
            fqx((NM_QPDB_F3.DbQlpfMain*)e);
        }

    }

    /// <summary>
    /// A positive *kbLot sends the lot fields to fql together with that key. Zero or a negative key
    /// sends them to fqk, which also receives the kbLot pointer and the sample-table name. The
    /// status from either call is returned unchanged.
    /// </summary>
    internal static unsafe int DbShellSaveLot(NM_MAIN.DbShell* e, long* kbLot, sbyte* szProjid, sbyte* szItemname, sbyte* szLotname, sbyte* szProjname, sbyte* szProjnr, sbyte* szAB0811, std.bo* pscNameTblSmpls)
    {
        long lotKey;
        NM_QPDB_F3.TblLot* lots;
        int status;
        // The lot table is obtained from the shell viewed as DbQlpfCore.
        lots = fpw((NM_QPDB_F3.DbQlpfCore*)e);
        lotKey = *kbLot;
        if (lotKey > 0L)
        {
            status = fql(lots, lotKey, szProjid, szItemname, szLotname, szProjname, szProjnr, szAB0811);
        }
        else
        {
            status = fqk(lots, szProjid, szItemname, szLotname, szProjname, szProjnr, szAB0811, kbLot, pscNameTblSmpls);
        }
        return status;
    }

    /// <summary>
    /// Same split as DbShellSaveLot: a positive *kbLab goes to fqo, and otherwise fqn receives the
    /// owning kbLot and the kbLab pointer. kbLot is used only on the fqn path.
    /// </summary>
    internal static unsafe int DbShellSaveLab(NM_MAIN.DbShell* e, long* kbLab, long kbLot, sbyte* szLabname)
    {
        long labKey;
        NM_QPDB_F3.TblLab* labs;
        int status;
        labs = fpu((NM_QPDB_F3.DbQlpfCore*)e);
        labKey = *kbLab;
        if (labKey > 0L)
        {
            status = fqo(labs, labKey, szLabname);
        }
        else
        {
            status = fqn(labs, kbLot, szLabname, kbLab);
        }
        return status;
    }

    internal static unsafe int DbShellWriteSampleTable(NM_MAIN.DbShell* e, long kbLot, sbyte* pszNameTblSmpls, int* aColIDs)
    {
        // fqi is called only when a column list is given and its first entry is non-zero. A null
        // list or a leading zero returns 0 without touching the database.
        if (aColIDs != null && *aColIDs != 0)
        {
            return fqi((NM_QPDB_F3.DbQlpfCore*)e, kbLot, pszNameTblSmpls, aColIDs);
        }
        return 0;
    }

    /// <summary>
    /// The G chain follows the same pattern from dashG: each step adds 1E+293 to the previous
    /// result, so G1 to G4 must run in order.
    /// </summary>
    internal static void InitSentinelsG1()
    {
        sentinelG1 = dashG + 1E+293;

    }

    internal static void InitSentinelsG2()
    {
        sentinelG2 = sentinelG1 + 1E+293;

    }

    internal static void InitSentinelsG3()
    {
        sentinelMinQuantG = sentinelG2 + 1E+293;

    }

    internal static void InitSentinelsG4()
    {
        quantMinG = sentinelMinQuantG + 1E+293;

    }

    /// <summary>
    /// Measures the NUL-terminated name by scanning to its terminator; "AB" gives length 2. It then
    /// assigns the name to the string at +32 through cqg and stores that string's 32-bit address at
    /// +12. szlabname must not be null.
    /// </summary>
    internal static unsafe void LabHeadFullSetLabName(NM_QPBASE.LabHeadFull* e, sbyte* szlabname)
    {
        sbyte* end;
        NM_QPBASE.LabHeadFull* name;
        uint length;
        if (*szlabname == 0)
        {
            length = 0u;
        }
        else
        {
            end = szlabname;
            do
            {
                end = (sbyte*)((nint)end + 1);
            }
            while (*end != 0);
            // The pointer difference is the character count, excluding the terminator.
            length = (uint)(int)((nint)end - (nint)szlabname);
        }
        name = (NM_QPBASE.LabHeadFull*)((nint)e + 32u);
        cqg((std.bo*)name, szlabname, length);
        *(int*)((nint)e + 12u) = (int)name;

    }

    /// <summary>
    /// Returns the address of the LotInfo embedded at +56 of the full lab head.
    /// </summary>
    internal static unsafe NM_QPBASE.LotInfo* LabHeadFullLotInfo(NM_QPBASE.LabHeadFull* e)
    {
        unsafe
        {
            return (NM_QPBASE.LotInfo*)((nint)e + 56u);
        }

    }

    /// <summary>
    /// The shell and its DbQlpfMain share address +0, so this is a reinterpretation of the same
    /// pointer.
    /// </summary>
    internal static unsafe NM_QPDB_F3.DbQlpfMain* DbShellMain(NM_MAIN.DbShell* e)
    {
        unsafe
        {
            return (NM_QPDB_F3.DbQlpfMain*)e;
        }
    }
    /// <summary>
    /// frh binds the select to the database. Seek then positions it through fri, and each Fetch
    /// reads one row through frj.
    /// </summary>
    internal static unsafe void NextLabHeadBriefOpen(NM_MAIN.NextLabHeadBriefFromDB* e, NM_QPDB_F3.DbQlpfCore* db)
    {
        frh((NM_QPDB_F3.LabHeadSelect*)e, db);
    }

    internal static unsafe int NextLabHeadBriefSeek(NM_MAIN.NextLabHeadBriefFromDB* e, NM_QPDB_F3.KaLabHead* akey)
    {
        return fri((NM_QPDB_F3.LabHeadSelect*)e, akey, true);
    }

    /// <summary>
    /// On status 0, copies six column texts into the 24-byte string slots of the brief record and
    /// the two keys into +144 and +152. The mapping is not in offset order: frp goes to +120, frq
    /// to +72 and frr to +96. Any non-zero status leaves keyx unchanged.
    /// </summary>
    internal static unsafe int NextLabHeadBriefFetch(NM_MAIN.NextLabHeadBriefFromDB* e, NM_QPBASE.LabHeadBrief* keyx)
    {
        NM_QPDB_F3.LabHeadSelect* select = (NM_QPDB_F3.LabHeadSelect*)e;
        int status = frj(select);
        if (status == 0)
        {
            sbyte* text;
            uint length;

            text = frm(select);
            length = 0u;
            // Inline length scan; an empty text gives 0 and still assigns an empty string.
            while (text[length] != 0)
            {
                length++;
            }
            cqg((std.bo*)keyx, text, length);

            text = frn(select);
            length = 0u;
            while (text[length] != 0)
            {
                length++;
            }
            cqg((std.bo*)((nint)keyx + 24u), text, length);

            text = fro(select);
            length = 0u;
            while (text[length] != 0)
            {
                length++;
            }
            cqg((std.bo*)((nint)keyx + 48u), text, length);

            text = frp(select);
            length = 0u;
            while (text[length] != 0)
            {
                length++;
            }
            cqg((std.bo*)((nint)keyx + 120u), text, length);

            text = frq(select);
            length = 0u;
            while (text[length] != 0)
            {
                length++;
            }
            cqg((std.bo*)((nint)keyx + 72u), text, length);

            text = frr(select);
            length = 0u;
            while (text[length] != 0)
            {
                length++;
            }
            cqg((std.bo*)((nint)keyx + 96u), text, length);

            *(long*)((nint)keyx + 144u) = frk(select);
            *(long*)((nint)keyx + 152u) = frl(select);
        }
        return status;
    }

    internal static unsafe void NextLabHeadOpen(NM_MAIN.NextLabHeadFromDB* e, NM_QPDB_F3.DbQlpfCore* db)
    {
        frh((NM_QPDB_F3.LabHeadSelect*)e, db);

    }

    internal static unsafe int NextLabHeadSeek(NM_MAIN.NextLabHeadFromDB* e, NM_QPDB_F3.KaLabHead* akey)
    {
        return fri((NM_QPDB_F3.LabHeadSelect*)e, akey, true);
    }

    internal static unsafe int NextLabHeadFetch(NM_MAIN.NextLabHeadFromDB* e, NM_QPBASE.LabHeadFull* labhd)
    {
        sbyte* text;
        uint length;
        // Uses the same select layout as the brief fetch, reinterpreted from the NextLabHeadFromDB
        // object.
        int status = frj((NM_QPDB_F3.LabHeadSelect*)e);
        if (status == 0)
        {
            *(long*)((nint)labhd + 16u) = frk((NM_QPDB_F3.LabHeadSelect*)e);
            *(long*)((nint)labhd + 24u) = frl((NM_QPDB_F3.LabHeadSelect*)e);
            text = frp((NM_QPDB_F3.LabHeadSelect*)e);
            if (*text == 0)
            {
                length = 0u;
            }
            else
            {
                sbyte* end = text;
                do
                {
                    end = (sbyte*)((nint)end + 1);
                }
                while (*end != 0);
                length = (uint)(int)((nint)end - (nint)text);
            }
            cqg((std.bo*)((nint)labhd + 32u), text, length);
            // fsh fills the LotInfo at +56 from the int at +16 of the select object, the lot key,
            // and seven column texts. frp's text is not among them because it was already stored
            // as the lab name at +32.
            fsh((NM_QPBASE.LotInfo*)((nint)labhd + 56u), *(int*)((nint)e + 16u), *(long*)((nint)labhd + 16u), frm((NM_QPDB_F3.LabHeadSelect*)e), frn((NM_QPDB_F3.LabHeadSelect*)e), fro((NM_QPDB_F3.LabHeadSelect*)e), frq((NM_QPDB_F3.LabHeadSelect*)e), frr((NM_QPDB_F3.LabHeadSelect*)e), frs((NM_QPDB_F3.LabHeadSelect*)e), frt((NM_QPDB_F3.LabHeadSelect*)e));
        }
        return status;
    }

    internal static unsafe void LabinfoDelendaSelectOpen(NM_MAIN.LabinfoDelendaSelect* e, NM_QPDB_F3.DbQlpfCore* db)
    {
        frh((NM_QPDB_F3.LabHeadSelect*)e, db);

    }

    /// <summary>
    /// On status 0, writes the two keys into bkey at +0 and +8 and assigns frt's text to
    /// scNameTblSmpls. Any other status leaves both outputs unchanged.
    /// </summary>
    internal static unsafe int LabinfoDelendaSelectFetch(NM_MAIN.LabinfoDelendaSelect* e, NM_QPDB_F3.KbLabHead* bkey, std.bo* scNameTblSmpls)
    {
        sbyte* text;
        uint length;
        int status = frj((NM_QPDB_F3.LabHeadSelect*)e);
        if (status == 0)
        {
            *(long*)bkey = frk((NM_QPDB_F3.LabHeadSelect*)e);
            *(long*)((nint)bkey + 8u) = frl((NM_QPDB_F3.LabHeadSelect*)e);
            text = frt((NM_QPDB_F3.LabHeadSelect*)e);
            if (*text == 0)
            {
                length = 0u;
            }
            else
            {
                sbyte* end = text;
                do
                {
                    end = (sbyte*)((nint)end + 1);
                }
                while (*end != 0);
                length = (uint)(int)((nint)end - (nint)text);
            }
            cqg(scNameTblSmpls, text, length);
        }
        return status;
    }

    /// <summary>
    /// Prepares the string at +16 of the 40-byte element by zeroing its ints at +16 and +20 and
    /// then calling cqi(false, 0). cqe runs the same steps on a bare string.
    /// </summary>
    internal static unsafe NM_MAIN.LabinfoDelenda_s* LabinfoDelendaConstruct(NM_MAIN.LabinfoDelenda_s* e)
    {
        std.bo* str;
        unsafe
        {
            str = (std.bo*)((nint)e + 16u);
            *(int*)((nint)str + 16u) = 0;
            *(int*)((nint)str + 20u) = 0;
            cqi(str, false, 0u);
            return e;
        }
    }

    /// <summary>
    /// Runs cqi(true, 0) on the element's string. cyp, czh and czk use the same call to tear down
    /// elements.
    /// </summary>
    internal static unsafe void LabinfoDelendaDestroy(NM_MAIN.LabinfoDelenda_s* e)
    {
        unsafe
        {
            cqi((std.bo*)((nint)e + 16u), true, 0u);
        }
    }

    internal static unsafe std.bo* cqe(std.bo* e)
    {
        unsafe
        {
            *(int*)((nint)e + 16u) = 0;
            *(int*)((nint)e + 20u) = 0;
            cqi(e, false, 0u);
            return e;
        }
    }

    /// <summary>
    /// Assigns a NUL-terminated text to the string: the length is found by scanning, then cqg
    /// copies that many characters.
    /// </summary>
    internal static unsafe std.bo* cxk(std.bo* e, sbyte* _Ptr)
    {
        sbyte* end;
        uint length;
        if (*_Ptr == 0)
        {
            length = 0u;
        }
        else
        {
            end = _Ptr;
            do
            {
                end = (sbyte*)((nint)end + 1);
            }
            while (*end != 0);
            length = (uint)(int)((nint)end - (nint)_Ptr);
        }
        return cqg(e, _Ptr, length);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cxn(std.im* e, NM_MAIN.LabinfoDelenda_s* _Ptr)
    {
        int inside;
        // True only for addresses from the vector's first pointer at +0 up to, but not including,
        // its last pointer at +4, compared as unsigned 32-bit values. Example: with first 0x1000
        // and last 0x1050, 0x1028 is inside and 0x1050 is not.
        inside = (((uint)_Ptr < (uint)(*(int*)((nint)e + 4u))) && ((uint)(*(int*)e) <= (uint)_Ptr)) ? 1 : 0;
        return inside != 0;
    }

    internal static unsafe void cxp(std.im* e, NM_MAIN.LabinfoDelenda_s* A_0, NM_MAIN.LabinfoDelenda_s* A_1)
    {
    }

    internal static unsafe std.ip* cxq(std.io* e, std.ip* f)
    {
        return f;
    }

    /// <summary>
    /// The vector keeps first, last and end-of-storage pointers at +0, +4 and +8, so end minus last
    /// divided by 40 is the number of free slots. Example: first 0x1000, last 0x1050, end 0x10A0
    /// gives 2 used and 2 free.
    /// </summary>
    internal static unsafe uint cxr(std.im* e)
    {
        return (uint)((*(int*)((nint)e + 8u) - *(int*)((nint)e + 4u)) / 40);
    }

    internal static unsafe uint cxs(std.im* e)
    {
        // Element count: (last - first) / 40.
        return (uint)((*(int*)((nint)e + 4u) - *(int*)e) / 40);
    }

    /// <summary>
    /// 107374182 is 4294967295 / 40 rounded down, the largest count whose byte size fits in 32
    /// bits.
    /// </summary>
    internal static unsafe uint cxt(std.im* e)
    {
        return unchecked(107374182u);
    }

    /// <summary>
    /// Growth rule: the new capacity is the current capacity plus half of it, raised to _Count when
    /// that is more. Example: capacity 10 gives 15, and a request for 20 gives 20.
    /// </summary>
    internal static unsafe uint cxu(std.im* e, uint _Count)
    {
        uint capacity, grown;
        uint size = (uint)((*(int*)((nint)e + 8u) - *(int*)e) / 40);
        uint half = size >> 1;
        // If adding half would pass the maximum count, grown is 0, so the result falls back to
        // _Count.
        if (107374182u - half < size)
        {
            grown = 0u;
        }
        else
        {
            grown = half + size;
        }
        capacity = grown;
        if (capacity < _Count)
        {
            capacity = _Count;
        }
        return capacity;

    }

    internal static unsafe std.ip* cxx(std.ip* e)
    {
        return e;
    }

    /// <summary>
    /// Capacity in elements: (end - first) / 40.
    /// </summary>
    internal static unsafe uint cxy(std.im* e)
    {
        return (uint)((*(int*)((nint)e + 8u) - *(int*)e) / 40);
    }

    internal static unsafe std.it* cya(std.it* e)
    {
        return e;
    }

    internal static unsafe NM_MAIN.LabinfoDelenda_s* cyb(std.ip* e, uint _Count)
    {
        void* block = null;
        if (_Count != 0u)
        {
            if (_Count <= 107374182u)
            {
                block = @new(_Count * 40u);
            }
            if (block == null)
            {
                fpl();
                return null;
            }
        }
        return (NM_MAIN.LabinfoDelenda_s*)block;
    }

    /// <summary>
    /// Releases storage through delete. The count is accepted but not used, as in cye.
    /// </summary>
    internal static unsafe void cyc(std.ip* e, NM_MAIN.LabinfoDelenda_s* _Ptr, uint _Count)
    {
        delete((void*)_Ptr);

    }

    internal static unsafe uint cyd(std.ip* e)
    {
        return unchecked(107374182u);
    }

    internal static unsafe void cye(std.it* e, NM_MAIN.LabinfoDelenda_s* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);

    }

    internal static unsafe NM_MAIN.LabinfoDelenda_s* cyf(std.it* e, uint _Count)
    {
        void* block = null;
        if (_Count != 0u)
        {
            if (_Count <= 107374182u)
            {
                block = @new(_Count * 40u);
            }
            if (block == null)
            {
                fpl();
                return null;
            }
        }
        return (NM_MAIN.LabinfoDelenda_s*)block;
    }

    internal static unsafe uint cyg(std.it* _Al)
    {
        return unchecked(107374182u);
    }

    internal static unsafe uint cyh(std.it* e)
    {
        return unchecked(107374182u);
    }

    /// <summary>
    /// Identity helper that returns its argument unchanged, like cyw, cyy and cze.
    /// </summary>
    internal static unsafe NM_MAIN.LabinfoDelenda_s* cyl(NM_MAIN.LabinfoDelenda_s* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Constructs an element in place through LabinfoDelendaConstruct when the target is not null. A null target counts
    /// as done. On an exception the finally block releases the storage.
    /// </summary>
    internal static unsafe void cym(std.ip* e, NM_MAIN.LabinfoDelenda_s* _Ptr, NM_MAIN.LabinfoDelenda_s* f)
    {
        NM_MAIN.LabinfoDelenda_s* place;
        bool constructed;
        place = _Ptr;
        constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                LabinfoDelendaConstruct(_Ptr, f);
                constructed = true;
            }
        }
        finally
        {
            if (constructed == false)
            {
                delete((void*)place, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same construct-in-place pattern as cym: a null target counts as done, and on an exception
    /// the storage is released.
    /// </summary>
    internal static unsafe void cyn(std.ip* e, NM_MAIN.LabinfoDelenda_s* _Ptr, NM_MAIN.LabinfoDelenda_s* f)
    {
        NM_MAIN.LabinfoDelenda_s* place;
        bool constructed;
        place = _Ptr;
        constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                LabinfoDelendaConstruct(_Ptr, f);
                constructed = true;
            }
        }
        finally
        {
            if (constructed == false)
            {
                delete((void*)place, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Tears down the string of each 40-byte element from _First up to, but not including, _Last.
    /// An empty range does nothing, and the element storage itself is not freed.
    /// </summary>
    internal static unsafe void cyp(NM_MAIN.LabinfoDelenda_s* _First, NM_MAIN.LabinfoDelenda_s* _Last, std.ip* _Al)
    {
        NM_MAIN.LabinfoDelenda_s* e;
        e = _First;
        if (_First != _Last)
        {
            do
            {
                unsafe
                {
                    cqi((std.bo*)((nint)e + 16u), true, 0u);
                    e = (NM_MAIN.LabinfoDelenda_s*)((nint)e + 40u);
                }
            }
            while (e != _Last);
        }

    }

    internal static unsafe NM_MAIN.LabinfoDelenda_s* cyq(uint _Count, NM_MAIN.LabinfoDelenda_s* __unnamed001)
    {
        void* block = null;
        if (_Count != 0u)
        {
            if (_Count <= 107374182u)
            {
                block = @new(_Count * 40u);
            }
            if (block == null)
            {
                fpl();
                return null;
            }
        }
        return (NM_MAIN.LabinfoDelenda_s*)block;
    }

    internal static unsafe NM_MAIN.LabinfoDelenda_s* cyw(NM_MAIN.LabinfoDelenda_s* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same construct-in-place pattern as cym, here taking the allocator as std.it.
    /// </summary>
    internal static unsafe void cyx(std.it* _Al, NM_MAIN.LabinfoDelenda_s* _Ptr, NM_MAIN.LabinfoDelenda_s* e)
    {
        NM_MAIN.LabinfoDelenda_s* place;
        bool constructed;
        place = _Ptr;
        constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                LabinfoDelendaConstruct(_Ptr, e);
                constructed = true;
            }
        }
        finally
        {
            if (constructed == false)
            {
                delete((void*)place, (void*)_Ptr);
            }
        }
    }

    internal static unsafe NM_MAIN.LabinfoDelenda_s* cyy(NM_MAIN.LabinfoDelenda_s* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same construct-in-place pattern as cym.
    /// </summary>
    internal static unsafe void cyz(std.it* _Al, NM_MAIN.LabinfoDelenda_s* _Ptr, NM_MAIN.LabinfoDelenda_s* e)
    {
        NM_MAIN.LabinfoDelenda_s* place;
        bool constructed;
        place = _Ptr;
        constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                LabinfoDelendaConstruct(_Ptr, e);
                constructed = true;
            }
        }
        finally
        {
            if (constructed == false)
            {
                delete((void*)place, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Passes a default nonscalar iterator tag so czj is chosen for element-wise handling of the
    /// range. czf does the same.
    /// </summary>
    internal static unsafe NM_MAIN.LabinfoDelenda_s* cza(NM_MAIN.LabinfoDelenda_s* _First, NM_MAIN.LabinfoDelenda_s* _Last, NM_MAIN.LabinfoDelenda_s* _Dest, std.ip* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        return czj(_First, _Last, _Dest, _Al, 0, tag);
    }

    /// <summary>
    /// Returns a default tag whatever the two pointers are.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag czb(NM_MAIN.LabinfoDelenda_s* A_0, NM_MAIN.LabinfoDelenda_s* A_1)
    {
        std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
        return result;
    }

    /// <summary>
    /// Same element-by-element teardown as the three-argument cyp, reached when the tag argument is
    /// supplied.
    /// </summary>
    internal static unsafe void cyp(NM_MAIN.LabinfoDelenda_s* _First, NM_MAIN.LabinfoDelenda_s* _Last, std.ip* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        if (_First != _Last)
        {
            do
            {
                unsafe
                {
                    cqi((std.bo*)((nint)_First + 16u), true, 0u);
                    _First = (NM_MAIN.LabinfoDelenda_s*)((nint)_First + 40u);
                }
            }
            while (_First != _Last);
        }

    }

    /// <summary>
    /// Same construct-in-place pattern as cym, constructing from _Val.
    /// </summary>
    internal static unsafe void czc(std.it* e, NM_MAIN.LabinfoDelenda_s* _Ptr, NM_MAIN.LabinfoDelenda_s* _Val)
    {
        NM_MAIN.LabinfoDelenda_s* place;
        bool constructed;
        place = _Ptr;
        constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                LabinfoDelendaConstruct(_Ptr, _Val);
                constructed = true;
            }
        }
        finally
        {
            if (constructed == false)
            {
                delete((void*)place, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same construct-in-place pattern as cym.
    /// </summary>
    internal static unsafe void czd(std.it* e, NM_MAIN.LabinfoDelenda_s* _Ptr, NM_MAIN.LabinfoDelenda_s* f)
    {
        NM_MAIN.LabinfoDelenda_s* place;
        bool constructed;
        place = _Ptr;
        constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                LabinfoDelendaConstruct(_Ptr, f);
                constructed = true;
            }
        }
        finally
        {
            if (constructed == false)
            {
                delete((void*)place, (void*)_Ptr);
            }
        }
    }

    internal static unsafe NM_MAIN.LabinfoDelenda_s* cze(NM_MAIN.LabinfoDelenda_s* _Src)
    {
        return _Src;
    }

    internal static unsafe NM_MAIN.LabinfoDelenda_s* czf(NM_MAIN.LabinfoDelenda_s* _First, NM_MAIN.LabinfoDelenda_s* _Last, NM_MAIN.LabinfoDelenda_s* _Dest, std.ip* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        return czj(_First, _Last, _Dest, _Al, 0, tag);
    }

    /// <summary>
    /// Stores the element address as a 32-bit value into *_Dest and returns _Dest for chaining.
    /// </summary>
    internal static unsafe NM_MAIN.LabinfoDelenda_s** czg(NM_MAIN.LabinfoDelenda_s** _Dest, NM_MAIN.LabinfoDelenda_s* _Src)
    {
        unsafe
        {
            *(int*)_Dest = unchecked((int)_Src);
            return _Dest;
        }
    }

    /// <summary>
    /// Tears down one element's string at +16; the 40-byte element storage is not released here.
    /// </summary>
    internal static unsafe void czh(std.ip* e, NM_MAIN.LabinfoDelenda_s* _Ptr)
    {
        unsafe
        {
            cqi((std.bo*)((nint)_Ptr + 16u), true, 0u);
        }
    }

    /// <summary>
    /// Returns null whatever pointer is passed.
    /// </summary>
    internal static unsafe NM_MAIN.LabinfoDelenda_s* czi(NM_MAIN.LabinfoDelenda_s* A_0)
    {
        return null;
    }

    /// <summary>
    /// Same single-element teardown as czh, taking the allocator as std.it.
    /// </summary>
    internal static unsafe void czk(std.it* _Al, NM_MAIN.LabinfoDelenda_s* _Ptr)
    {
        unsafe
        {
            cqi((std.bo*)((nint)_Ptr + 16u), true, 0u);
        }
    }
}
