/*
 * Provides static helpers over std-namespace types (strings, allocators, error codes and
 * categories, exception raising) that work on raw memory at fixed byte offsets with addresses held
 * as 32-bit ints. Alongside these are alert message boxes, chains of sentinel values, rating
 * factor tables and a sample statistics accumulator. Five sentinel chains (A to E) each derive a
 * minimum-quant bound from a dash value, and the E chain decides which doubles the statistics code
 * treats as real values. The accumulator is used in stages: ScabasicInit or ScaqlInit, ScabasicAdd
 * per value, ScabasicFinish, then optionally ScabasicAddMoments per value with
 * ScabasicComputeShape, and ScabasicSetLimits followed by ScaqlEvaluate. Each stage marks its
 * progress as bits 1, 2 and 4 in the first word, and results that are absent are written as
 * double.MinValue, int.MinValue or dashE.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using qpForms;


internal partial class Module1
{
    /// <summary>
    /// Forwards both arguments unchanged to _hypot and returns its result.
    /// </summary>
    internal static double hypot(double x, double y)
    {
        return _hypot(x, y);
    }

    /// <summary>
    /// Copies _Rhs into self through __ExceptionPtrCopy and returns self so that assignments can be
    /// chained.
    /// </summary>
    [SpecialName]
    internal static unsafe std.exception_ptr* ExceptionPtrAssign(std.exception_ptr* self, std.exception_ptr* _Rhs)
    {
        __ExceptionPtrCopy(self, _Rhs);
        return self;
    }

    /// <summary>
    /// Placement form: nothing is allocated, the size is ignored and _Where is returned, so the
    /// caller constructs into memory it already owns.
    /// </summary>
    internal static unsafe void* @new(uint size, void* _Where)
    {
        return _Where;
    }

    internal static unsafe void delete(void* ptr, void* place)
    {
    }

    /// <summary>
    /// Counts the bytes before the first zero byte. The pointer must be non-null and the text must
    /// be zero-terminated. Example: "ab" followed by a zero returns 2, and an empty string returns
    /// 0 without entering the loop.
    /// </summary>
    internal static unsafe uint CharTraitsLength(sbyte* _First)
    {
        if (0 == *_First)
        {
            return 0;
        }

        sbyte* ptr = _First;
        do
        {
            ptr += 1;
        }
        while (0 != *ptr);
        return (uint) (ptr - _First);
    }

    /// <summary>
    /// Copies _Count bytes from _First2 to _First1 through memmove, which tolerates overlapping
    /// ranges. A count of zero skips the call and still returns _First1.
    /// </summary>
    internal static unsafe sbyte* CharTraitsMove(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        if (0u == _Count)
        {
            return _First1;
        }
        else
        {
            return (sbyte*) memmove((void*) _First1, (void*) _First2, _Count);
        }
    }

    /// <summary>
    /// Copies the single byte at _Right into _Left; neither pointer is checked.
    /// </summary>
    internal static unsafe void CharTraitsAssign(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    /// <summary>
    /// When a parent is given, copies the parent's first 32-bit word into the iterator's first
    /// word. A null parent leaves the iterator untouched.
    /// </summary>
    internal static unsafe void IteratorAdopt(std._Iterator_base12* self, std._Container_base12* _Parent)
    {
        if (null != _Parent)
        {
            *((int*) self) = *((int*) _Parent);
        }
    }

    /// <summary>
    /// Writes nothing into self and only returns it. CopyConstructBp, CopyConstructDn and the
    /// allocator constructors below behave the same way, returning their target or result pointer
    /// unchanged.
    /// </summary>
    [SpecialName]
    internal static unsafe std.bn* CopyConstructBn(std.bn* self, std.bn* other)
    {
        return self;
    }

    /// <summary>
    /// Hands the object to fpk, viewed as its std.exception base. The other DoRaise methods below
    /// take the same path.
    /// </summary>
    internal static unsafe void RuntimeErrorDoRaise(std.runtime_error* self)
    {
        fpk((std.exception*)self);
    }

    internal static unsafe std._Ignore* IgnoreConstruct(std._Ignore* self)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe std.bp* CopyConstructBp(std.bp* self, std.bp* other)
    {
        return self;
    }

    /// <summary>
    /// Compares the categories by address, so two distinct category objects are never equal, even
    /// when their contents match.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ErrorCategoryEquals(std.error_category* self, std.error_category* _Right)
    {
        return self == _Right;
    }

    /// <summary>
    /// An error_code keeps its value in the first 4 bytes and a category address in the 4 bytes at
    /// offset 4; ErrorCodeCategory reads that second word.
    /// </summary>
    internal static unsafe int ErrorCodeValue(std.error_code* self)
    {
        return *((int*) self);
    }

    internal static unsafe std.error_category* ErrorCodeCategory(std.error_code* self)
    {
        return (std.error_category*) *((int*) ((nint) ((void*) self) + 4));
    }

    /// <summary>
    /// Fills the same two-word layout as error_code, with the value at offset 0 and the category
    /// address at offset 4, then returns self.
    /// </summary>
    internal static unsafe std.error_condition* ErrorConditionConstruct(std.error_condition* self, int _Val, std.error_category* _Cat)
    {
        *((int*) self) = _Val;
        *((int*) ((nint) ((void*) self) + 4)) = (int) _Cat;
        return self;
    }

    internal static unsafe int ErrorConditionValue(std.error_condition* self)
    {
        return *((int*) self);
    }

    internal static unsafe std.error_category* ErrorConditionCategory(std.error_condition* self)
    {
        return (std.error_category*) *((int*) ((nint) ((void*) self) + 4));
    }

    /// <summary>
    /// Equal only when both the category address and the value match; the category word is compared
    /// first.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ErrorConditionEquals(std.error_condition* self, std.error_condition* _Right)
    {
        return *((int*) ((nint) ((void*) self) + 4)) == *((int*) ((nint) ((void*) _Right) + 4)) && *((int*) self) == *((int*) _Right);
    }

    /// <summary>
    /// Builds into result a condition that pairs _Errval with this category object itself.
    /// </summary>
    internal static unsafe std.error_condition* DefaultErrorCondition(std.error_category* self, std.error_condition* result, int _Errval)
    {
        *((int*) result) = _Errval;
        *((int*) ((nint) ((void*) result) + 4)) = (int) self;
        return result;
    }

    /// <summary>
    /// True only when the code belongs to this exact category object and carries the value _Errval.
    /// For example, a code of value 5 in this category matches _Errval 5 but not 6.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ErrorCategoryEquivalent(std.error_category* self, std.error_code* _Code, int _Errval)
    {
        return (int) self == *((int*) ((nint) ((void*) _Code) + 4)) && *((int*) _Code) == _Errval;
    }

    internal static unsafe void SystemErrorBaseDoRaise(std._System_error* self)
    {
        fpk((std.exception*)self);
    }

    internal static unsafe void SystemErrorDoRaise(std.system_error* self)
    {
        fpk((std.exception*)self);
    }

    internal static unsafe void IosFailureDoRaise(std.ios_base.failure* self)
    {
        fpk((std.exception*)self);
    }

    /// <summary>
    /// Sentinel chain over dashA: sentinelA1, sentinelA2, sentinelMinQuantA and quantMinA each
    /// equal the previous value plus 1E+293. A1 through A4 must therefore run in that order,
    /// because each reads the field the one before set.
    /// </summary>
    internal static void InitSentinelsA1()
    {
        Module1.sentinelA1 = Module1.dashA + 1E+293;
    }

    internal static void InitSentinelsA2()
    {
        Module1.sentinelA2 = Module1.sentinelA1 + 1E+293;
    }

    internal static void InitSentinelsA3()
    {
        Module1.sentinelMinQuantA = Module1.sentinelA2 + 1E+293;
    }

    internal static void InitSentinelsA4()
    {
        Module1.quantMinA = Module1.sentinelMinQuantA + 1E+293;
    }

    /// <summary>
    /// Returns the address 624 bytes into the instance info, where a CuStrBuffer is laid out;
    /// nothing is copied.
    /// </summary>
    internal static unsafe NM_LQUT_EC.CuStrBuffer* InstanceInfoStrBuffer(NM_QPBASE.CqInstanceInfo* self)
    {
        return (NM_LQUT_EC.CuStrBuffer*) ((nint) ((void*) self) + 624);
    }

    /// <summary>
    /// Creates the alert handler first, because AlertHandler.get() is used right after. A caption
    /// is applied only when isBlanksz reports the text as non-blank, so a blank caption leaves the
    /// handler's own default in place.
    /// </summary>
    internal static unsafe void g_createAlertHandler(sbyte* szDefaultCaption)
    {
        AlertHandler.create();
        if (!(Module1.isBlanksz(szDefaultCaption) != 0))
        {
            string caption = new string(szDefaultCaption);
            AlertHandler.get().setDefaultCaption(caption);
        }
    }

    /// <summary>
    /// Passes the message and attribute bits straight to the handler's showmb and narrows its
    /// result to int. g_createAlertHandler must have run before this is called.
    /// </summary>
    internal static int ShowMessageBox(string smMsg, uint msgatts)
    {
        return (int) AlertHandler.get().showmb(smMsg, msgatts);
    }

    internal static unsafe int ShowMessageBox(sbyte* szMsg, uint mbatts)
    {
        string smMsg = new string(szMsg);
        return (int) AlertHandler.get().showmb(smMsg, mbatts);
    }

    /// <summary>
    /// Works like ShowMessageBox but first maps msgatts through fpf, so callers pass the attribute
    /// coding fpf expects rather than the one showmb takes.
    /// </summary>
    internal static unsafe int ShowMessageBoxMapped(sbyte* szMsg, uint msgatts)
    {
        uint mapped = Module1.fpf(msgatts);
        string smMsg = new string(szMsg);
        return (int) AlertHandler.get().showmb(smMsg, mapped);
    }

    /// <summary>
    /// String layout used here: the size word is at offset 16, and the word at offset 20 decides
    /// where the characters live (see StringInside). Both words are zeroed before cqi runs, so cqi
    /// sees an empty object. cqg then fills it from _Right, starting at position 0 with
    /// uint.MaxValue as the count.
    /// </summary>
    [SpecialName]
    internal static unsafe std.bo* StringConstruct(std.bo* self, std.bo* _Right)
    {
        *((int*) self + 4) = 0;
        *((int*) self + 5) = 0;
        Module1.cqi(self, false, 0u);
        Module1.cqg(self, _Right, 0u, 4294967295u);
        return self;
    }

    /// <summary>
    /// Measures _Ptr the same way as CharTraitsLength and passes the byte count to cqg; _Ptr must
    /// be non-null and zero-terminated. Example: "abc" gives a count of 3.
    /// </summary>
    internal static unsafe std.bo* StringConstruct(std.bo* self, sbyte* _Ptr)
    {
        *((int*) self + 4) = 0;
        *((int*) self + 5) = 0;
        Module1.cqi(self, false, 0u);
        uint count;
        if (0 == *_Ptr)
        {
            count = 0u;
        }
        else
        {
            sbyte* ptr = _Ptr;
            do
            {
                ptr += 1;
            }
            while (0 != *ptr);
            count = (uint) (ptr - _Ptr);
        }
        Module1.cqg(self, _Ptr, count);
        return self;
    }

    /// <summary>
    /// Calls cqi with true, unlike the constructors, which pass false before any content exists.
    /// </summary>
    internal static unsafe void StringDestroy(std.bo* self)
    {
        Module1.cqi(self, true, 0u);
    }

    /// <summary>
    /// Uses the same length scan as the constructor but does not reset the size and offset-20
    /// words, since self already holds a string.
    /// </summary>
    internal static unsafe std.bo* StringAssign(std.bo* self, sbyte* _Ptr)
    {
        uint count;
        if (0 == *_Ptr)
        {
            count = 0u;
        }
        else
        {
            sbyte* ptr = _Ptr;
            do
            {
                ptr += 1;
            }
            while (0 != *ptr);
            count = (uint) (ptr - _Ptr);
        }
        return Module1.cqg(self, _Ptr, count);
    }

    /// <summary>
    /// Reads the size word at offset 16 that the constructors zero.
    /// </summary>
    internal static unsafe uint StringSize(std.bo* self)
    {
        return (uint) (*((int*) self + 4));
    }

    internal static unsafe std.df* AllocatorConstruct(std.df* self)
    {
        return self;
    }

    /// <summary>
    /// Zeroes the size and offset-20 words; the allocator argument is not used.
    /// </summary>
    internal static unsafe std.dg* StringValConstruct(std.dg* self, std.df* allocator)
    {
        *((int*) self + 4) = 0;
        *((int*) self + 5) = 0;
        return self;
    }

    internal static unsafe std.dh* StringValGetAllocator(std.dg* self, std.dh* result)
    {
        return result;
    }

    internal static unsafe std.dh* AllocatorSelectForCopy(std.dh* self, std.dh* result)
    {
        return result;
    }

    /// <summary>
    /// True when _Ptr points into the current characters, that is data &lt;= _Ptr &lt; data + size.
    /// When the offset-20 word is 16 or more, the characters live at the address stored in the
    /// first word; below 16 they sit inline starting at self. Example: data at 1000 with size 5
    /// gives true for 1004 and false for 1005. A null _Ptr gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringInside(std.bo* self, sbyte* _Ptr)
    {
        if (null != _Ptr)
        {
            uint capacity = (uint) *((int*) self + 5);
            sbyte* data;
            if (16u <= capacity)
            {
                data = (sbyte*) (*((int*) self));
            }
            else
            {
                data = (sbyte*) self;
            }
            if ((nuint) ((void*) _Ptr) >= (nuint) ((void*) data))
            {
                sbyte* dataEnd;
                if (16u <= capacity)
                {
                    dataEnd = (sbyte*) (*((int*) self));
                }
                else
                {
                    dataEnd = (sbyte*) self;
                }
                if ((nuint) (*((int*) self + 4) + (nint) ((void*) dataEnd)) > (nuint) ((void*) _Ptr))
                {
                    return true;
                }
            }
        }
        return false;
    }

    internal static unsafe std.dh* RebindAllocatorConstruct(std.dh* self)
    {
        return self;
    }

    internal static unsafe std.dh* RebindAllocatorConstruct(std.dh* self, std.df* _Right)
    {
        return self;
    }

    /// <summary>
    /// Frees through the one-argument delete; _Count is ignored.
    /// </summary>
    internal static unsafe void AllocatorDeallocate(std.dh* self, sbyte* _Ptr, uint _Count)
    {
        Module1.delete((void*) _Ptr);
    }

    internal static unsafe std.df* AllocatorConstructFrom(std.df* self, std.df* _Al)
    {
        return self;
    }

    internal static unsafe std.dk* StringValConstruct(std.dk* self)
    {
        *((int*) self + 4) = 0;
        *((int*) self + 5) = 0;
        return self;
    }

    /// <summary>
    /// A fixed limit of uint.MaxValue minus one, which is one less than the allocator limits below.
    /// </summary>
    internal static unsafe uint StringMaxSize(std.bo* self)
    {
        return 4294967294u;
    }

    internal static unsafe std.df* AllocatorSelectForCopy(std.df* self, std.df* result)
    {
        return result;
    }

    [SpecialName]
    internal static unsafe std.df* AllocatorCopyConstruct(std.df* self, std.df* other)
    {
        return self;
    }

    internal static unsafe void AllocatorDeallocate(std.df* self, sbyte* _Ptr, uint count)
    {
        Module1.delete((void*) _Ptr);
    }

    [SpecialName]
    internal static unsafe std.dn* CopyConstructDn(std.dn* self, std.dn* other)
    {
        return self;
    }

    internal static unsafe sbyte* AllocatorAllocate(std.dh* self, uint _Count)
    {
        void* ptr = null;
        if (0u != _Count)
        {
            ptr = Module1.@new(_Count);
            if (null == ptr)
            {
                Module1.fpl();
                return null;
            }
        }
        return (sbyte*) ptr;
    }

    internal static unsafe uint AllocatorMaxSize(std.dh* self)
    {
        return 4294967295u;
    }

    internal static unsafe sbyte* AllocatorAllocate(std.df* self, uint _Count)
    {
        void* ptr = null;
        if (0u != _Count)
        {
            ptr = Module1.@new(_Count);
            if (null == ptr)
            {
                Module1.fpl();
                return null;
            }
        }
        return (sbyte*) ptr;
    }

    internal static unsafe uint AllocatorTraitsMaxSize(std.df* _Al)
    {
        return 4294967295u;
    }

    internal static unsafe uint AllocatorMaxSize(std.df* self)
    {
        return 4294967295u;
    }

    /// <summary>
    /// Stores the 32-bit pointer value from value into *_Ptr when _Ptr is non-null. done is set
    /// only after the store, so if the store throws, the finally block runs the placement delete,
    /// which frees nothing, and the exception continues.
    /// </summary>
    internal static unsafe void AllocatorConstructElement(std.dh* self, sbyte** _Ptr, sbyte** value)
    {
        sbyte** ptr = _Ptr;
        bool done = false;
        try
        {
            if (null != _Ptr)
            {
                *((int*) _Ptr) = *((int*) value);
            }
            done = true;
        }
        finally
        {
            if (!(done))
            {
                Module1.delete((void*) ptr, (void*) _Ptr);
            }
        }
    }

    /// <summary>
    /// The elements are plain pointers, so destroying one needs no work.
    /// </summary>
    internal static unsafe void AllocatorDestroyElement(std.dh* self, sbyte** _Ptr)
    {
    }

    internal static unsafe sbyte* Forward(sbyte* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Follows the same allocation path as AllocatorAllocate; hint is ignored.
    /// </summary>
    internal static unsafe sbyte* Allocate(uint _Count, sbyte* hint)
    {
        void* ptr = null;
        if (0u != _Count)
        {
            ptr = Module1.@new(_Count);
            if (null == ptr)
            {
                Module1.fpl();
                return null;
            }
        }
        return (sbyte*) ptr;
    }

    internal static unsafe sbyte** Forward(sbyte** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Follows the same store-then-cleanup path as AllocatorConstructElement.
    /// </summary>
    internal static unsafe void AllocatorTraitsConstructElement(std.df* _Al, sbyte** _Ptr, sbyte** value)
    {
        sbyte** ptr = _Ptr;
        bool done = false;
        try
        {
            if (null != _Ptr)
            {
                *((int*) _Ptr) = *((int*) value);
            }
            done = true;
        }
        finally
        {
            if (!(done))
            {
                Module1.delete((void*) ptr, (void*) _Ptr);
            }
        }
    }

    internal static unsafe void AllocatorTraitsDestroyElement(std.df* _Al, sbyte** _Ptr)
    {
    }

    internal static unsafe void AllocatorConstructElement(std.df* self, sbyte** _Ptr, sbyte** value)
    {
        sbyte** ptr = _Ptr;
        bool done = false;
        try
        {
            if (null != _Ptr)
            {
                *((int*) _Ptr) = *((int*) value);
            }
            done = true;
        }
        finally
        {
            if (!(done))
            {
                Module1.delete((void*) ptr, (void*) _Ptr);
            }
        }
    }

    internal static unsafe void AllocatorDestroyElement(std.df* self, sbyte** _Ptr)
    {
    }

    /// <summary>
    /// Same four-step chain as A1 to A4, built on dashB.
    /// </summary>
    internal static void InitSentinelsB1()
    {
        Module1.sentinelB1 = Module1.dashB + 1E+293;
    }

    internal static void InitSentinelsB2()
    {
        Module1.sentinelB2 = Module1.sentinelB1 + 1E+293;
    }

    internal static void InitSentinelsB3()
    {
        Module1.sentinelMinQuantB = Module1.sentinelB2 + 1E+293;
    }

    internal static void InitSentinelsB4()
    {
        Module1.quantMinB = Module1.sentinelMinQuantB + 1E+293;
    }

    /// <summary>
    /// Converts the id string with flu and maps the result through fpo.
    /// </summary>
    internal static unsafe int LookupPropertyId(string smpropid)
    {
        return Module1.fpo(Module1.flu(smpropid));
    }

    /// <summary>
    /// Resolves the id the same way as LookupPropertyId, then passes it and propvals to cse and
    /// returns cse's result.
    /// </summary>
    internal static unsafe int LookupPropertyTraits(string smpropid, NM_MAIN.PropTraits propvals)
    {
        return Module1.cse(Module1.fpo(Module1.flu(smpropid)), propvals);
    }

    /// <summary>
    /// Same chain again, built on dashC.
    /// </summary>
    internal static void InitSentinelsC1()
    {
        Module1.sentinelC1 = Module1.dashC + 1E+293;
    }

    internal static void InitSentinelsC2()
    {
        Module1.sentinelC2 = Module1.sentinelC1 + 1E+293;
    }

    internal static void InitSentinelsC3()
    {
        Module1.sentinelMinQuantC = Module1.sentinelC2 + 1E+293;
    }

    internal static void InitSentinelsC4()
    {
        Module1.quantMinC = Module1.sentinelMinQuantC + 1E+293;
    }

    /// <summary>
    /// Maps a measured result to a factor on the ladder 1.01, 1, 0.95, 0.9, 0.75, 0, chosen by
    /// code. Codes 2, 4 and 7 reward larger results (&gt;= thresholds), while codes 5 (&lt;=) and 6
    /// (&lt;) reward smaller ones. Code 3, and any code outside 2 to 7, returns double.MinValue.
    /// </summary>
    internal static double ComputeRatingFactor(int icode, double result)
    {
        // The case labels are icode minus 2, so case 0 is icode 2 and case 5 is icode 7.
        switch (icode - 2)
        {
        // icode 2: a result of 0.9 is below 0.995 but at least 0.885, so 0.95 is returned.
        case 0:
        {
            if (result >= 1.165)
            {
                return 1.01;
            }
            if (result >= 0.995)
            {
                return 1;
            }
            if (result >= 0.885)
            {
                return 0.95;
            }
            if (result >= 0.765)
            {
                return 0.9;
            }
            if (result >= 0.495)
            {
                return 0.75;
            }
            return 0;
        }
        case 2:
        {
            if (result >= 2.685)
            {
                return 1.01;
            }
            if (result >= 2.195)
            {
                return 1;
            }
            if (result >= 1.955)
            {
                return 0.95;
            }
            if (result >= 1.425)
            {
                return 0.9;
            }
            if (result >= 1.095)
            {
                return 0.75;
            }
            return 0;
        }
        // icode 5 uses inclusive bounds: 5000.5 still gives 1, while 5000.6 gives 0.95.
        case 3:
        {
            if (result <= 4711.5)
            {
                return 1.01;
            }
            if (result <= 5000.5)
            {
                return 1;
            }
            if (result <= 5289.5)
            {
                return 0.95;
            }
            if (result <= 5578.5)
            {
                return 0.9;
            }
            if (result <= 5867.5)
            {
                return 0.75;
            }
            return 0;
        }
        // icode 6 uses strict bounds: 300.5 is not below 300.5, so it falls through to 0.95.
        case 4:
        {
            if (result < 247.5)
            {
                return 1.01;
            }
            if (result < 300.5)
            {
                return 1;
            }
            if (result < 338.5)
            {
                return 0.95;
            }
            if (result < 388.5)
            {
                return 0.9;
            }
            if (result < 449.5)
            {
                return 0.75;
            }
            return 0;
        }
        case 5:
        {
            if (result >= 0.3195)
            {
                return 1.01;
            }
            if (result >= 0.2995)
            {
                return 1;
            }
            if (result >= 0.2935)
            {
                return 0.95;
            }
            if (result >= 0.2775)
            {
                return 0.9;
            }
            if (result >= 0.2605)
            {
                return 0.75;
            }
            return 0;
        }
        // double.MinValue marks that no factor exists; CombineFactors treats any negative factor
        // as missing.
        case 1:
        default:
        {
            return double.MinValue;
        }
        }
    }

    internal static double GetRatingFactor(int icode, double result)
    {
        return Module1.ComputeRatingFactor(icode, result);
    }

    /// <summary>
    /// Same chain again, built on dashD.
    /// </summary>
    internal static void InitSentinelsD1()
    {
        Module1.sentinelD1 = Module1.dashD + 1E+293;
    }

    internal static void InitSentinelsD2()
    {
        Module1.sentinelD2 = Module1.sentinelD1 + 1E+293;
    }

    internal static void InitSentinelsD3()
    {
        Module1.sentinelMinQuantD = Module1.sentinelD2 + 1E+293;
    }

    internal static void InitSentinelsD4()
    {
        Module1.quantMinD = Module1.sentinelMinQuantD + 1E+293;
    }

    /// <summary>
    /// The E chain is the one read by the getters, isfDash, isfQuant and all of the statistics
    /// methods.
    /// </summary>
    internal static void InitSentinelsE1()
    {
        Module1.sentinelE1 = Module1.dashE + 1E+293;
    }

    internal static void InitSentinelsE2()
    {
        Module1.sentinelE2 = Module1.sentinelE1 + 1E+293;
    }

    internal static void InitSentinelsE3()
    {
        Module1.sentinelMinQuantE = Module1.sentinelE2 + 1E+293;
    }

    internal static void InitSentinelsE4()
    {
        Module1.quantMinE = Module1.sentinelMinQuantE + 1E+293;
    }

    /// <summary>
    /// The getters expose the E chain's dash and minimum-quant sentinel.
    /// </summary>
    internal static double getfDash()
    {
        return Module1.dashE;
    }

    internal static double getfSentinelMinQuant()
    {
        return Module1.sentinelMinQuantE;
    }

    /// <summary>
    /// This is the same literal that ScabasicInit stores as the starting minimum.
    /// </summary>
    internal static double getfSentinelMaxQuant()
    {
        return 1.79769313486231E+308;
    }

    /// <summary>
    /// An exact equality test against dashE.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool isfDash(double f)
    {
        return f == Module1.dashE;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool isfQuant(double f)
    {
        // A value counts as a real measurement only inside [quantMinE, quantMaxE], which excludes the lower
        // sentinels and the dash.
        return f >= Module1.quantMinE && f <= Module1.quantMaxE;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PropAttsIsType2(NM_QPBASE.PropAtts_bin* self)
    {
        return *((int*) self + 4) == 2;
    }

    /// <summary>
    /// Points at the PropAtts_bin embedded 64 bytes into the spec; nothing is copied.
    /// </summary>
    internal static unsafe NM_QPBASE.PropAtts_bin* PropSpecInstanceAtts(NM_QPBASE.PropSpec* self)
    {
        return (NM_QPBASE.PropAtts_bin*) ((nint) ((void*) self) + 64);
    }

    /// <summary>
    /// At offset 8 sits a std.de whose first two words are its begin and end addresses. Equal words
    /// mean an empty list and return null; otherwise the xp-th 344-byte PropSpec is returned. xp is
    /// not checked against the end, so callers must pass a valid index.
    /// </summary>
    internal static unsafe NM_QPBASE.PropSpec* PropsetGetSpec(NM_QPBASE.Propset* self, int xp)
    {
        std.de* specs = (std.de*) ((nint) ((void*) self) + 8);
        if (*((int*) specs) != *((int*) ((nint) ((void*) specs) + 4)))
        {
            return (NM_QPBASE.PropSpec*) (xp * 344 + *((int*) specs));
        }
        return null;
    }

    /// <summary>
    /// Sample standard deviation from running sums: sqrt((sumsq - sum^2/n)/(n-1)). Example: sums 12
    /// and 56 over n = 3 give sqrt(8/2) = 2. n must be at least 2; with n = 1 the divisor is zero,
    /// and double arithmetic yields NaN or infinity rather than throwing.
    /// </summary>
    internal static double StdDev(double sumsq, double sum, int n)
    {
        return Math.Sqrt((sumsq - sum * sum / (double) n) / (double) (n - 1));
    }

    /// <summary>
    /// The same sample variance as StdDev without the square root; for the example above it is 4.
    /// </summary>
    internal static double Variance(double sumsq, double sum, int n)
    {
        return (sumsq - sum * sum / (double) n) / (double) (n - 1);
    }

    /// <summary>
    /// A negative factor counts as missing. When both factors are present the result reduces to
    /// tradpf + abpf - 1, so 1.01 and 0.95 give 0.96. When one is missing the other is returned,
    /// and when both are missing the result is double.MinValue. A factor of 0 counts as present.
    /// </summary>
    internal static double CombineFactors(double tradpf, double abpf)
    {
        if (tradpf >= 0.0 && abpf >= 0.0)
        {
            return tradpf - 1.0 + 1.0 + (abpf - 1.0);
        }
        if (tradpf < 0.0 && abpf >= 0.0)
        {
            return abpf;
        }
        if (abpf < 0.0 && tradpf >= 0.0)
        {
            return tradpf;
        }
        return double.MinValue;
    }

    /// <summary>
    /// The byte at offset 12 gates the double at offset 24; when the byte is zero, the value is
    /// reported as double.MinValue.
    /// </summary>
    internal static unsafe double CagroupValue(NM_MAIN.Ccagroup* self)
    {
        if (0 != *((sbyte*) self + 12))
        {
            return *((double*) self + 3);
        }
        return double.MinValue;
    }

    /// <summary>
    /// The first word is the base address of 200-byte Scaql results, and the second is the count
    /// that xp must stay below; the third word must be at least 1. A negative xp is not rejected.
    /// </summary>
    internal static unsafe NM_MAIN.Scaql* CagroupGetResult(NM_MAIN.Ccagroup* self, int xp)
    {
        if (xp < *((int*) self + 1) && *((int*) self + 2) >= 1)
        {
            return (NM_MAIN.Scaql*) (xp * 200 + *((int*) self));
        }
        return null;
    }

    /// <summary>
    /// Scabasic layout: word 0 holds the state bits, word 1 the finish flags and word 3 the value
    /// count. Doubles 3 and 4 hold the running max and min, 5 and 6 the sum and sum of squares, 7
    /// the mean, 8 the variance, 9 the deviation, and 10 to 12 the target, lower and upper limits.
    /// Shorts 10 and 11 hold the tnr of the max and min, and word 26 with doubles 14 to 19 serve
    /// the higher moments. Max starts at sentinelMinQuantE and min at the getfSentinelMaxQuant
    /// literal, the opposite ends from which ScabasicAdd's comparisons move.
    /// </summary>
    internal static unsafe NM_MAIN.Scabasic* ScabasicInit(NM_MAIN.Scabasic* self)
    {
        *((int*) self) = 0;
        *((int*) self + 2) = 0;
        *((int*) self + 3) = 0;
        *((int*) self + 1) = 1;
        *((double*) self + 5) = 0.0;
        *((double*) self + 6) = 0.0;
        *((double*) self + 7) = double.MinValue;
        *((double*) self + 8) = double.MinValue;
        *((double*) self + 9) = double.MinValue;
        *((short*) self + 11) = 0;
        *((short*) self + 10) = 0;
        *((double*) self + 4) = 1.79769313486231E+308;
        *((double*) self + 3) = Module1.sentinelMinQuantE;
        *((double*) self + 11) = double.MinValue;
        *((double*) self + 12) = double.MinValue;
        *((double*) self + 10) = double.MinValue;
        *((int*) self + 26) = 0;
        *((double*) self + 14) = 0.0;
        *((double*) self + 17) = 0.0;
        *((double*) self + 16) = double.MinValue;
        *((double*) self + 15) = double.MinValue;
        *((double*) self + 19) = double.MinValue;
        *((double*) self + 18) = double.MinValue;
        return self;
    }

    /// <summary>
    /// Adds one value. Values outside the quant range [quantMinE, quantMaxE] are ignored entirely, so dashes
    /// and sentinels never reach the count or the sums. The tnr of the current extreme is kept as a
    /// short.
    /// </summary>
    internal static unsafe void ScabasicAdd(NM_MAIN.Scabasic* self, int tnr, double val)
    {
        int inRange;
        // Example: adding 2, 4 and 6 leaves a count of 3, a sum of 12 and a sum of squares of 56.
        if (val >= Module1.quantMinE && val <= Module1.quantMaxE)
        {
            inRange = 1;
        }
        else
        {
            inRange = 0;
        }
        if (0 != inRange)
        {
            *((int*) self + 3) = *((int*) self + 3) + 1;
            *((double*) self + 5) = val + *((double*) self + 5);
            *((double*) self + 6) = val * val + *((double*) self + 6);
            // The comparisons are strict, so on ties the first tnr is kept and a repeated extreme
            // does not move the recorded tnr.
            if (val > *((double*) self + 3))
            {
                *((double*) self + 3) = val;
                *((short*) self + 10) = (short) tnr;
            }
            if (val < *((double*) self + 4))
            {
                *((double*) self + 4) = val;
                *((short*) self + 11) = (short) tnr;
            }
        }
    }

    /// <summary>
    /// Ends the first pass. It must run before ScabasicSetLimits, ScaqlTarget and ScaqlEvaluate,
    /// which read the flags it stores in word 1 and the mean and deviation it fills. A max or min
    /// still outside the quant range at this point becomes double.MinValue.
    /// </summary>
    internal static unsafe void ScabasicFinish(NM_MAIN.Scabasic* self, uint fl)
    {
        double minVal = *((double*) self + 4);
        int minOk;
        if (minVal >= Module1.quantMinE)
        {
            minOk = ((minVal <= Module1.quantMaxE) ? 1 : 0);
        }
        else
        {
            minOk = 0;
        }
        if (0 == minOk)
        {
            *((double*) self + 4) = double.MinValue;
        }
        double maxVal = *((double*) self + 3);
        int maxOk;
        if (maxVal >= Module1.quantMinE)
        {
            maxOk = ((maxVal <= Module1.quantMaxE) ? 1 : 0);
        }
        else
        {
            maxOk = 0;
        }
        if (0 == maxOk)
        {
            *((double*) self + 3) = double.MinValue;
        }
        // Flag bit 1 suppresses the moments: the mean and deviation become double.MinValue, and an
        // empty count becomes int.MinValue.
        if (0u != (fl & 1u))
        {
            *((double*) self + 7) = double.MinValue;
            *((double*) self + 9) = double.MinValue;
            if (0 == *((int*) self + 3))
            {
                *((int*) self + 3) = int.MinValue;
            }
        }
        else
        {
            int count = *((int*) self + 3);
            // Flag bit 4, or a count of zero, also suppresses them, but marks the mean and
            // deviation with dashE instead.
            if (count > 0 && 0u == (fl & 4u))
            {
                double sum = *((double*) self + 5);
                *((double*) self + 7) = sum / (double) count;
                // A single value gives a mean but no spread, so the deviation is dashE and the
                // variance keeps its initial MinValue. Example with 2, 4 and 6: mean 4, variance
                // (56 - 144/3)/2 = 4, deviation 2.
                if (count < 2)
                {
                    *((double*) self + 9) = Module1.dashE;
                }
                else
                {
                    *((double*) self + 8) = (*((double*) self + 6) - sum * sum / (double) count) / (double) (count - 1);
                    *((double*) self + 9) = Math.Sqrt((*((double*) self + 6) - sum * sum / (double) count) / (double) (count - 1));
                }
            }
            else
            {
                *((double*) self + 7) = Module1.dashE;
                *((double*) self + 9) = Module1.dashE;
            }
        }
        *((int*) self + 1) = (int) fl;
        *((int*) self) = *((int*) self) | 1;
    }

    /// <summary>
    /// Second pass over the values, called once per value after ScabasicFinish because it measures
    /// deviations from the stored mean. It skips the value when either the mean or the value is not
    /// above quantMinE, and counts the accepted values in word 26, separately from word 3.
    /// </summary>
    internal static unsafe void ScabasicAddMoments(NM_MAIN.Scabasic* self, double val)
    {
        double mean = *((double*) self + 7);
        if (!(mean > Module1.quantMinE) || !(val > Module1.quantMinE))
        {
            return;
        }
        double x = val - mean;
        *((double*) self + 14) = Math.Pow(x, 3.0) + *((double*) self + 14);
        *((double*) self + 17) = Math.Pow(x, 4.0) + *((double*) self + 17);
        *((int*) self + 26) = *((int*) self + 26) + 1;
    }

    /// <summary>
    /// Converts the sums into sample skewness n*S3/((n-1)(n-2)s^3) and excess kurtosis
    /// n(n+1)S4/((n-1)(n-2)(n-3)s^4) - 3(n-1)^2/((n-2)(n-3)), using the deviation from
    /// ScabasicFinish. Their standard errors are sqrt(6/n) and sqrt(24/n), and each statistic is
    /// also stored divided by its error.
    /// </summary>
    internal static unsafe void ScabasicComputeShape(NM_MAIN.Scabasic* self)
    {
        int n = *((int*)self + 26);
        // Skewness needs at least three values and a non-zero deviation. Otherwise slot 14 becomes
        // MinValue, and its error and ratio keep their initial MinValue.
        if (n <= 2 || Math.Pow(*((double*)self + 9), 3.0) * (double)((n - 2) * (n - 1)) == 0.0)
        {
            *((double*)self + 14) = double.MinValue;
        }
        else
        {
            double dn = (double)n;
            double skew = *((double*)self + 14) * dn / (Math.Pow(*((double*)self + 9), 3.0) * (double)((n - 2) * (n - 1)));
            *((double*)self + 14) = skew;
            // Example: n = 6 gives an error of sqrt(1) = 1, so the ratio equals the skewness
            // itself.
            double skewErr = Math.Sqrt(6.0 / dn);
            *((double*)self + 15) = skewErr;
            *((double*)self + 16) = skew / skewErr; // skewness
        }
        // Kurtosis needs at least four values; the early return leaves slots 18 and 19 at their
        // initial MinValue.
        if (n <= 3 || Math.Pow(*((double*)self + 9), 4.0) == 0.0)
        {
            *((double*)self + 17) = double.MinValue;
            return;
        }
        // Example with n = 5: a1 = 6 and a2 = 4, so the leading factor is 30/24 = 1.25 and the
        // subtracted term is 48/6 = 8.
        int a1 = (n - 3) * (n - 2);
        int a2 = n - 1;
        double kurt = (double)((n + 1) * n) / (double)(a1 * a2) * *((double*)self + 17) / Math.Pow(*((double*)self + 9), 4.0) - (double)((n * 3 - 3) * a2) / (double)a1;
        *((double*)self + 17) = kurt;
        double kurtErr = Math.Sqrt(24.0 / (double)n);
        *((double*)self + 18) = kurtErr;
        *((double*)self + 19) = kurt / kurtErr; // kurtosis
    }

    /// <summary>
    /// Sets the target, lower and upper limits from the mode bits of the finish flags and from the
    /// definition, then marks state bit 2. 16128 is 0x3F00, covering bits 0x100 to 0x2000. The mode
    /// must equal exactly one of the values handled below; any other value, including zero or a
    /// combination of bits, leaves all three at MinValue.
    /// </summary>
    internal static unsafe void ScabasicSetLimits(NM_MAIN.Scabasic* self, NM_QPBASE.PropAtts_bin* def)
    {
        double target = double.MinValue;
        double lower = double.MinValue;
        double upper = double.MinValue;
        uint mode = (uint) (*((int*) self + 1) & 16128);
        // Mode 2048: the target is the sample mean. A valid tolerance gives a symmetric band, so a
        // mean of 10 with tolerance 0.5 gives 9.5 to 10.5. Without a tolerance, the definition's
        // limits are used and the target is clamped into them, so a mean of 3 with a lower limit
        // of 5 becomes 5.
        if (mode == 2048u)
        {
            target = *((double*) self + 7);
            if (target > Module1.quantMinE)
            {
                double tolerance = *((double*) def + 4);
                if (tolerance > Module1.quantMinE)
                {
                    lower = target - tolerance;
                    upper = tolerance + target;
                }
                else
                {
                    lower = *((double*) def + 5);
                    if (lower > Module1.quantMinE && target < lower)
                    {
                        target = lower;
                    }
                    upper = *((double*) def + 6);
                    if (upper > Module1.quantMinE && target > upper)
                    {
                        target = upper;
                    }
                }
            }
        }
        else if (mode == 512u)
        {
            // Only a lower limit applies: upper is set to dashE, which ScaqlEvaluate reads as an
            // absent side, and the target equals the lower limit.
            upper = Module1.dashE;
            lower = *((double*) def + 5);
            target = lower;
        }
        else if (mode == 1024u)
        {
            // The mirror case: lower is set to dashE and the target equals the definition's upper
            // limit.
            lower = Module1.dashE;
            upper = *((double*) def + 6);
            target = upper;
        }
        else if (mode == 4096u)
        {
            // Mode 4096: the target is the definition's nominal value at double 3 rather than the
            // mean, and the limits are set only when both the nominal and the tolerance are valid.
            target = *((double*) def + 3);
            if (target > Module1.quantMinE)
            {
                double tolerance = *((double*) def + 4);
                if (tolerance > Module1.quantMinE)
                {
                    lower = target - tolerance;
                    upper = tolerance + target;
                }
            }
        }
        *((double*) self + 10) = target;
        *((double*) self + 11) = lower;
        *((double*) self + 12) = upper;
        *((int*) self) = *((int*) self) | 2;
    }

    /// <summary>
    /// Extends a Scabasic: word 2 is set to 1 instead of 0, the Scaql results at doubles 20 to 22
    /// and words 46 to 48 start at their MinValues, and the byte at offset 196 starts at 1.
    /// </summary>
    internal static unsafe NM_MAIN.Scaql* ScaqlInit(NM_MAIN.Scaql* self)
    {
        Module1.ScabasicInit((NM_MAIN.Scabasic*) self);
        *((int*) self + 2) = 1;
        *((double*) self + 22) = double.MinValue;
        *((double*) self + 21) = double.MinValue;
        *((double*) self + 20) = double.MinValue;
        *((int*) self + 48) = int.MinValue;
        *((int*) self + 47) = int.MinValue;
        *((int*) self + 46) = int.MinValue;
        *((sbyte*) self + 196) = 1;
        return self;
    }

    /// <summary>
    /// Returns the stored target only when none of the status flags in mask 0x17 is set and the
    /// value is a valid quant. Otherwise it returns sentinelE2.
    /// </summary>
    internal static unsafe double ScaqlTarget(NM_MAIN.Scaql* self)
    {
        uint fl = (uint) *((int*) self + 1);
        // The order of checks matters: bits 14336 (2048, 4096 and 8192) select the stored target
        // before 512 or 1024 are looked at, and a lower or upper limit is returned only if it lies
        // inside the quant range. Example: flags 512 with a lower limit of 4 return 4.
        if ((fl & 23u) == 0u)
        {
            if ((fl & 14336u) != 0u)
            {
                double target = *((double*) self + 10);
                if (target > Module1.quantMinE)
                {
                    return target;
                }
            }
            else if ((fl & 512u) != 0u)
            {
                double lower = *((double*) self + 11);
                if (lower >= Module1.quantMinE && lower <= Module1.quantMaxE)
                {
                    return lower;
                }
            }
            else if ((fl & 1024u) != 0u)
            {
                double upper = *((double*) self + 12);
                if (upper >= Module1.quantMinE && upper <= Module1.quantMaxE)
                {
                    return upper;
                }
            }
        }
        return Module1.sentinelE2;
    }

    /// <summary>
    /// Needs ScabasicSetLimits to have run first, for the target and limits. Definition flag bit 1
    /// resets every result to MinValue and returns without setting state bit 4. Otherwise the
    /// results start at dashE and -2147483647, and state bit 4 is set at the end.
    /// </summary>
    internal static unsafe void ScaqlEvaluate(NM_MAIN.Scaql* self, NM_QPBASE.PropAtts_bin* defs)
    {
        uint flags = (uint) *((int*) defs + 2);
        double lower = *((double*) self + 11);
        double upper = *((double*) self + 12);
        if ((flags & 1u) != 0u)
        {
            *((double*) self + 21) = double.MinValue;
            *((double*) self + 20) = double.MinValue;
            *((double*) self + 22) = double.MinValue;
            *((int*) self + 47) = int.MinValue;
            *((int*) self + 46) = int.MinValue;
            *((int*) self + 48) = int.MinValue;
            return;
        }

        *((double*) self + 21) = Module1.dashE;
        *((double*) self + 20) = Module1.dashE;
        *((double*) self + 22) = Module1.dashE;
        *((int*) self + 47) = -2147483647;
        *((int*) self + 46) = -2147483647;
        *((int*) self + 48) = -2147483647;
        // The evaluation runs only when definition bits 8 and 16 are clear and the target is
        // non-negative. Otherwise the dash defaults stay, and the byte at offset 196 is left
        // untouched.
        if ((flags & 8u) == 0u && *((double*) self + 10) >= 0.0 && (flags & 16u) == 0u)
        {
            // The definition word at offset 20 must be zero for the calculation; any other value
            // sets every result to MinValue.
            if (*((int*) defs + 5) == 0)
            {
                int count = *((int*) self + 3);
                // With fewer than three values, the dash defaults stay.
                if (count >= 3)
                {
                    // A side is enabled when its limit is not dashE and the matching definition
                    // bit (512 for the upper side, 1024 for the lower) is clear; (~flags >> 9) & 1
                    // yields 1 for a clear bit.
                    if (!(upper == Module1.dashE))
                    {
                        *((int*) self + 47) = (int) ((~flags >> 9) & 1u);
                    }
                    if (!(lower == Module1.dashE))
                    {
                        *((int*) self + 46) = (int) ((~flags >> 10) & 1u);
                    }
                    // For an enabled side, z = (upper - mean)/deviation; a mean of 10, deviation 2
                    // and upper limit 16 give 3. A deviation below 0.0001 gives +5 or -5,
                    // depending on which side of the mean the limit lies. ctq turns z and the
                    // count into the side's integer, and a disabled side gets 100.
                    if (*((int*) self + 47) > 0)
                    {
                        double stdev = *((double*) self + 9);
                        if (stdev >= 0.0001)
                        {
                            *((double*) self + 21) = (upper - *((double*) self + 7)) / stdev;
                        }
                        else
                        {
                            *((double*) self + 21) = upper > *((double*) self + 7) ? 5.0 : -5.0;
                        }
                        *((int*) self + 47) = Module1.ctq(*((double*) self + 21), count);
                    }
                    else
                    {
                        *((int*) self + 47) = 100;
                    }
                    // The same computation for the lower side, with z = (mean - lower)/deviation.
                    if (*((int*) self + 46) > 0)
                    {
                        double stdev = *((double*) self + 9);
                        if (stdev >= 0.0001)
                        {
                            *((double*) self + 20) = (*((double*) self + 7) - lower) / stdev;
                        }
                        else
                        {
                            *((double*) self + 20) = lower < *((double*) self + 7) ? 5.0 : -5.0;
                        }
                        *((int*) self + 46) = Module1.ctq(*((double*) self + 20), *((int*) self + 3));
                    }
                    else
                    {
                        *((int*) self + 46) = 100;
                    }
                    // Subtracting 100 makes a disabled side neutral: with only the lower side
                    // enabled, the total equals that side's value.
                    int total = *((int*) self + 47) + *((int*) self + 46) - 100;
                    *((int*) self + 48) = total;
                    // The third argument to ctr is 0 for type-2 definitions and 1 otherwise.
                    int oneSided = Module1.PropAttsIsType2(defs) ? 0 : 1;
                    *((double*) self + 22) = Module1.ctr(total, *((int*) self + 3), oneSided);
                }
            }
            else
            {
                *((double*) self + 21) = double.MinValue;
                *((double*) self + 20) = double.MinValue;
                *((int*) self + 47) = int.MinValue;
                *((int*) self + 46) = int.MinValue;
                *((int*) self + 48) = int.MinValue;
                *((double*) self + 22) = double.MinValue;
            }
            // Clears the byte at offset 196 when slot 22 is negative or the count is below the
            // definition's threshold at offset 12. The MinValue set when the offset-20 word is
            // non-zero therefore always clears it.
            if (*((double*) self + 22) < 0.0 || *((int*) self + 3) < *((int*) defs + 3))
            {
                *((sbyte*) self + 196) = 0;
            }
        }
        *((int*) self) = *((int*) self) | 4;
    }
}
