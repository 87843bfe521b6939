/*
 * Collects unmanaged helper routines for Module1: string setters, chained sentinel initializers,
 * form and dialog launchers, report-object lifecycle calls, and growable-array support. The string
 * setters each measure a NUL-terminated byte string and hand it, with its length, to cqg at a
 * fixed byte offset inside a record. The launchers create a shell form or dialog, run it, and
 * return its status; the two form launchers turn exceptions into a message box and a zero result.
 * The array helpers share one three-word header layout: buffer start, end of the used elements,
 * and end of the allocated block. They serve 24-byte elements (std.ww), 16-byte KbLabHead elements
 * (std.yg) and 176-byte LabHeadBrief elements (std.nn). The sentinel initializers update shared
 * static fields and depend on being called in their numbered order.
 */
using System;

using NM_QPDB_F3;

internal partial class Module1
{
    internal static unsafe void etv(NM_MAIN.Cinstanceinfo* e, sbyte* sz)
    {
        sbyte* f;
        uint num;
        // Counts bytes up to the NUL terminator. For "abc", f stops at sz+3, so num is 3. An empty
        // string skips the loop and gives 0. sz must be non-null and terminated, or the scan runs
        // past the buffer.
        if (*sz == 0) { num = 0; } else { f = sz; do { f += 1; } while (*f != 0); num = (uint)(f - sz); }
        // The text goes to the member at byte offset 972 of the instance. etw uses the same length
        // scan but writes to offset 996, so the two setters reach separate members.
        cqg((std.bo*)((byte*)e + 972), sz, num);
    }

    internal static unsafe void etw(NM_MAIN.Cinstanceinfo* e, sbyte* sz)
    {
        sbyte* f;
        uint num;
        if (*sz == 0) { num = 0; } else { f = sz; do { f += 1; } while (*f != 0); num = (uint)(f - sz); }
        cqg((std.bo*)((byte*)e + 996), sz, num);
    }

    /// <summary>
    /// The four InitSentinelsAB steps form a chain. Each value is the previous one plus 1E+293,
    /// starting from dashAB, so they must run 1, 2, 3, 4 in order. A step run early reads a value
    /// that has not been set yet.
    /// </summary>
    internal static void InitSentinelsAB1()
    {
        sentinelAB1 = dashAB + 1E+293;
    }

    internal static void InitSentinelsAB2()
    {
        sentinelAB2 = sentinelAB1 + 1E+293;
    }

    internal static void InitSentinelsAB3()
    {
        sentinelMinQuantAB = sentinelAB2 + 1E+293;
    }

    internal static void InitSentinelsAB4()
    {
        quantMinAB = sentinelMinQuantAB + 1E+293;
    }

    /// <summary>
    /// Same chained order as the AB group, seeded from dashAC. Each step reads the field the
    /// previous step wrote.
    /// </summary>
    internal static void InitSentinelsAC1()
    {
        sentinelAC1 = dashAC + 1E+293;
    }

    internal static void InitSentinelsAC2()
    {
        sentinelAC2 = sentinelAC1 + 1E+293;
    }

    internal static void InitSentinelsAC3()
    {
        sentinelMinQuantAC = sentinelAC2 + 1E+293;
    }

    internal static void InitSentinelsAC4()
    {
        quantMinAC = sentinelMinQuantAC + 1E+293;
    }

    /// <summary>
    /// Measures szname with the same terminator scan, so an empty name passes length 0. It stores
    /// the name through cqg at byte offset 32 of the TmpltInfo record.
    /// </summary>
    internal static unsafe void TmpltInfoSetName(NM_QPBASE.TmpltInfo* e, sbyte* szname)
    {
        sbyte* f;
        uint num;
        if (*szname == 0) { num = 0; } else { f = szname; do { f += 1; } while (*f != 0); num = (uint)(f - szname); }
        cqg((std.bo*)((byte*)e + 32), szname, num);
    }

    /// <summary>
    /// Returns an interior pointer at byte offset 44 of the shell rather than a copy. It is valid
    /// only while the shell itself stays alive and in place.
    /// </summary>
    internal static unsafe DbTemplate* DbShellTemplates(NM_MAIN.DbShell* e)
    {
        return (DbTemplate*)((byte*)e + 44);
    }

    /// <summary>
    /// ini must run before run on the same instance. The templates object is local, so nothing from
    /// it outlives the call.
    /// </summary>
    internal static void RunSpecTemplates()
    {
        ShellSpecTemplates templates = new ShellSpecTemplates();

        templates.ini();
        templates.run();
    }

    /// <summary>
    /// AD group, seeded from dashAD, with the same four-step ordering rule as AB.
    /// </summary>
    internal static void InitSentinelsAD1()
    {
        sentinelAD1 = dashAD + 1E+293;
    }

    internal static void InitSentinelsAD2()
    {
        sentinelAD2 = sentinelAD1 + 1E+293;
    }

    internal static void InitSentinelsAD3()
    {
        sentinelMinQuantAD = sentinelAD2 + 1E+293;
    }

    internal static void InitSentinelsAD4()
    {
        quantMinAD = sentinelMinQuantAD + 1E+293;
    }

    /// <summary>
    /// Dereferences propvals for ini, so the pointer must be non-null. The caller receives runDlg's
    /// result unchanged.
    /// </summary>
    internal static unsafe bool RunTargetSpecsDialog(NM_MAIN.PropTraits* propvals)
    {
        ShellDlgTargetspecs dlg = new ShellDlgTargetspecs();
        dlg.ini(*propvals);
        return dlg.runDlg();
    }

    /// <summary>
    /// AE group, seeded from dashAE. Each step adds 1E+293 to the field set by the step before it.
    /// </summary>
    internal static void InitSentinelsAE1()
    {
        sentinelAE1 = dashAE + 1E+293;
    }

    internal static void InitSentinelsAE2()
    {
        sentinelAE2 = sentinelAE1 + 1E+293;
    }

    internal static void InitSentinelsAE3()
    {
        sentinelMinQuantAE = sentinelAE2 + 1E+293;
    }

    internal static void InitSentinelsAE4()
    {
        quantMinAE = sentinelMinQuantAE + 1E+293;
    }

    /// <summary>
    /// Only an exact double.MinValue counts as blank. NaN, zero, and every other negative value
    /// return false.
    /// </summary>
    internal static bool isfBlank(double f)
    {
        if (f == double.MinValue) { return true; }
        return false;
    }

    /// <summary>
    /// Reinterprets the same address, so the KaLabHead key is read from the first bytes of the
    /// LabHeadFull record. No data is moved.
    /// </summary>
    internal static unsafe KaLabHead* LabHeadFullKey(NM_QPBASE.LabHeadFull* e)
    {
        return (KaLabHead*)e;
    }

    /// <summary>
    /// Returns 0 unless bld succeeds and the form runs to completion. In that case it returns
    /// getModStatus.
    /// </summary>
    internal static unsafe int RunSamplesForm(NM_QPBASE.LabHeadFull* labhd)
    {
        ShellFormSamples form;
        int retv = 0;
        try
        {
            form = new ShellFormSamples();

            // run and getModStatus are reached only when bld returns 0. Any other bld result
            // leaves retv at 0.
            if (form.bld(labhd) == 0)
            {
                form.run();

                retv = form.getModStatus();
            }
        }
        catch (Exception e)
        {
            // Any exception from building or running the form is shown in a message box and
            // swallowed. Because retv is assigned last, the caller then gets 0.
            System.Windows.Forms.MessageBox.Show(e.Message, "Samples (Test Results) Form");
        }
        return retv;
    }

    /// <summary>
    /// AF group, seeded from dashAF, with the same ordered chain of four additions.
    /// </summary>
    internal static void InitSentinelsAF1()
    {
        sentinelAF1 = dashAF + 1E+293;
    }

    internal static void InitSentinelsAF2()
    {
        sentinelAF2 = sentinelAF1 + 1E+293;
    }

    internal static void InitSentinelsAF3()
    {
        sentinelMinQuantAF = sentinelAF2 + 1E+293;
    }

    internal static void InitSentinelsAF4()
    {
        quantMinAF = sentinelMinQuantAF + 1E+293;
    }

    /// <summary>
    /// Shows the QlDlgGrasum dialog and does nothing more unless the user confirms with OK. On OK
    /// it builds a ShellRptGrasum from the dialog's options and the nkeys entries of akeys, runs
    /// it, then tears it down.
    /// </summary>
    internal static unsafe void ewv(int nkeys, LabHeadKaFlds* akeys)
    {
        NM_QLPF_FORMS.QlDlgGrasum rungra;
        rungra = new NM_QLPF_FORMS.QlDlgGrasum();
        rungra.load_dlgRptgs(4096u);

        if (rungra.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            // The option bits returned by getResults pass straight to dty along with the key
            // array.
            uint specopts = rungra.getResults();

            // Requests 28 bytes from @new. ecx runs on the block only if the allocation returned
            // non-null.
            NM_MAIN.ShellRptGrasum* repgrasum = (NM_MAIN.ShellRptGrasum*)@new(28u);
            try
            {
                if (repgrasum != null) { ecx((NM_MAIN.ShellRptBase*)repgrasum); }
            }
            catch
            {
                // If ecx throws, the raw block is released and the exception rethrown, so a
                // half-built object does not stay allocated.
                delete((void*)repgrasum);
                throw;
            }

            // dtx runs on the new object before dty.
            dtx(repgrasum);

            // eda runs only when dty returns 0. A non-zero result skips it but still reaches the
            // teardown below.
            if (dty(repgrasum, nkeys, akeys, specopts) == 0)
            {
                eda((NM_MAIN.ShellRptBase*)repgrasum);
            }

            // Teardown runs ecy first and then frees the block. Reversing the order would hand
            // freed memory to ecy.
            if (repgrasum != null)
            {
                ecy((NM_MAIN.ShellRptBase*)repgrasum);
                delete((void*)repgrasum);
            }
        }
    }

    /// <summary>
    /// Runs the ShellRptBase setup through ecx on memory the caller already owns, and returns the
    /// same pointer.
    /// </summary>
    internal static unsafe NM_MAIN.ShellRptGrasum* ShellRptGrasumConstruct(NM_MAIN.ShellRptGrasum* e)
    {
        ecx((NM_MAIN.ShellRptBase*)e);
        return e;
    }

    /// <summary>
    /// Bit 0 of flags decides whether the memory is freed. Flags 1 runs ecy and frees the block;
    /// flags 0 runs ecy only. The returned address must not be dereferenced after a free.
    /// </summary>
    internal static unsafe void* ShellRptGrasumDelete(NM_MAIN.ShellRptGrasum* e, uint flags)
    {
        ecy((NM_MAIN.ShellRptBase*)e);
        if ((flags & 1u) != 0u) { delete((void*)e); }
        return e;
    }

    /// <summary>
    /// Runs ecy without freeing, for objects whose memory is owned elsewhere.
    /// </summary>
    internal static unsafe void ShellRptGrasumDestroy(NM_MAIN.ShellRptGrasum* e)
    {
        ecy((NM_MAIN.ShellRptBase*)e);
    }

    /// <summary>
    /// AG group, seeded from dashAG, with the same four-step order.
    /// </summary>
    internal static void InitSentinelsAG1()
    {
        sentinelAG1 = dashAG + 1E+293;
    }

    internal static void InitSentinelsAG2()
    {
        sentinelAG2 = sentinelAG1 + 1E+293;
    }

    internal static void InitSentinelsAG3()
    {
        sentinelMinQuantAG = sentinelAG2 + 1E+293;
    }

    internal static void InitSentinelsAG4()
    {
        quantMinAG = sentinelMinQuantAG + 1E+293;
    }

    /// <summary>
    /// exl through exq set six string members of a LotRec, at offsets 32, 56, 80, 104, 128 and 152.
    /// Those offsets sit 24 bytes apart. Each uses the same terminator scan as etv.
    /// </summary>
    internal static unsafe void exl(NM_QPBASE.LotRec* e, sbyte* psz)
    {
        sbyte* f;
        uint num;
        if (*psz == 0) { num = 0; } else { f = psz; do { f += 1; } while (*f != 0); num = (uint)(f - psz); }
        cqg((std.bo*)((byte*)e + 32), psz, num);
    }

    internal static unsafe void exm(NM_QPBASE.LotRec* e, sbyte* psz)
    {
        sbyte* f;
        uint num;
        if (*psz == 0) { num = 0; } else { f = psz; do { f += 1; } while (*f != 0); num = (uint)(f - psz); }
        cqg((std.bo*)((byte*)e + 56), psz, num);
    }

    internal static unsafe void exn(NM_QPBASE.LotRec* e, sbyte* psz)
    {
        sbyte* f;
        uint num;
        if (*psz == 0) { num = 0; } else { f = psz; do { f += 1; } while (*f != 0); num = (uint)(f - psz); }
        cqg((std.bo*)((byte*)e + 80), psz, num);
    }

    internal static unsafe void exo(NM_QPBASE.LotRec* e, sbyte* psz)
    {
        sbyte* f;
        uint num;
        if (*psz == 0) { num = 0; } else { f = psz; do { f += 1; } while (*f != 0); num = (uint)(f - psz); }
        cqg((std.bo*)((byte*)e + 104), psz, num);
    }

    internal static unsafe void exp(NM_QPBASE.LotRec* e, sbyte* psz)
    {
        sbyte* f;
        uint num;
        if (*psz == 0) { num = 0; } else { f = psz; do { f += 1; } while (*f != 0); num = (uint)(f - psz); }
        cqg((std.bo*)((byte*)e + 128), psz, num);
    }

    internal static unsafe void exq(NM_QPBASE.LotRec* e, sbyte* psz)
    {
        sbyte* f;
        uint num;
        if (*psz == 0) { num = 0; } else { f = psz; do { f += 1; } while (*f != 0); num = (uint)(f - psz); }
        cqg((std.bo*)((byte*)e + 152), psz, num);
    }

    /// <summary>
    /// Unlike RunSamplesForm, there is no build check. ini, run and getModStatusInt always run in
    /// sequence, and an exception anywhere yields a message box and a 0 result.
    /// </summary>
    internal static unsafe int RunLotSpecsForm(NM_QPBASE.LabHeadFull* labhd)
    {
        ShellLotSpecs form;
        int retv = 0;
        try
        {
            form = new ShellLotSpecs();
            form.ini(labhd);
            form.run();
            retv = form.getModStatusInt();
        }
        catch (Exception e)
        {
            System.Windows.Forms.MessageBox.Show(e.Message, "Lot Specs Form");
        }
        return retv;
    }

    /// <summary>
    /// Zeroes all three header words, leaving an empty array with no buffer. eya checks the first
    /// word against zero to decide whether anything needs freeing.
    /// </summary>
    internal static unsafe std.ww* exu(std.ww* e)
    {
        *(int*)e = 0;
        *(int*)((byte*)e + 4) = 0;
        *(int*)((byte*)e + 8) = 0;
        return e;
    }

    internal static unsafe void exv(std.ww* e)
    {
        eya(e);
    }

    /// <summary>
    /// Element address is buffer start plus _Pos times 24. For _Pos 2 that is start+48. Callers
    /// must keep _Pos below the count from eyg.
    /// </summary>
    internal static unsafe std.bo* exw(std.ww* e, uint _Pos)
    {
        return (std.bo*)(*(int*)e + (int)(_Pos * 24u));
    }

    /// <summary>
    /// A half-open test. A pointer equal to the end of the used elements is outside, while the
    /// buffer start itself is inside.
    /// </summary>
    internal static unsafe bool exy(std.ww* e, std.bo* _Ptr)
    {
        uint ptr = (uint)_Ptr;
        return ptr < (uint)(*(int*)((byte*)e + 4)) && (uint)(*(int*)e) <= ptr;
    }

    /// <summary>
    /// Does nothing when the buffer word is 0. A second call after a release is therefore harmless,
    /// since the words are zeroed at the end.
    /// </summary>
    internal static unsafe void eya(std.ww* e)
    {
        if (*(int*)e != 0)
        {
            frc((std._Container_base0*)e);
            // Each used element is passed to cqi through eyi before the buffer is deleted. Only
            // the used range is visited, not the spare capacity.
            eyi(e, (std.bo*)(*(int*)e), (std.bo*)(*(int*)((byte*)e + 4)));
            delete((void*)(*(int*)e));
            *(int*)e = 0;
            *(int*)((byte*)e + 4) = 0;
            *(int*)((byte*)e + 8) = 0;
        }
    }

    internal static unsafe void eyb(std.ww* e, std.bo* first, std.bo* last)
    {
    }

    internal static unsafe std.wx* eyc(std.wx* e)
    {
        return e;
    }

    internal static unsafe std.wy* eyd(std.wy* e, std.wx* alloc)
    {
        *(int*)e = 0;
        *(int*)((byte*)e + 4) = 0;
        *(int*)((byte*)e + 8) = 0;
        return e;
    }

    internal static unsafe std.wz* eye(std.wy* e, std.wz* f)
    {
        return f;
    }

    internal static unsafe uint eyf(std.ww* e)
    {
        // Spare slots are the bytes between the used end and the allocated end, divided by 24.
        // With used end 1072 and allocated end 1120, that gives 2.
        return (uint)((*(int*)((byte*)e + 8) - *(int*)((byte*)e + 4)) / 24);
    }

    internal static unsafe uint eyg(std.ww* e)
    {
        // Element count is the used bytes divided by 24. Start 1000 and end 1072 give 72/24 = 3.
        return (uint)((*(int*)((byte*)e + 4) - *(int*)e) / 24);
    }

    internal static unsafe uint eyh(std.ww* e)
    {
        // 178956970 is uint.MaxValue / 24 rounded down. Any count up to it, multiplied by 24,
        // still fits in a uint.
        return 178956970u;
    }

    internal static unsafe void eyi(std.ww* e, std.bo* _First, std.bo* _Last)
    {
        // Steps 24 bytes at a time and calls cqi(item, true, 0) on each element. An empty range,
        // where _First equals _Last, makes no calls.
        for (std.bo* item = _First; item != _Last; item = (std.bo*)((byte*)item + 24))
        {
            cqi(item, true, 0u);
        }
    }

    /// <summary>
    /// Proposes a new capacity: the current capacity plus half, or _Count if that is larger. With
    /// capacity 10 the proposal is 15, so _Count 12 yields 15 and _Count 20 yields 20.
    /// </summary>
    internal static unsafe uint eyj(std.ww* e, uint _Count)
    {
        uint capacity = (uint)((*(int*)((byte*)e + 8) - *(int*)e) / 24);
        uint half = capacity >> 1;
        uint grown;
        // If adding half would exceed 178956970, the grown value is set to 0. That makes _Count
        // the result instead of an overflowing size.
        if (178956970u - half < capacity) { grown = 0; } else { grown = half + capacity; }
        if (grown >= _Count) { return grown; }
        return _Count;
    }

    internal static unsafe std.wz* eym(std.wz* e)
    {
        return e;
    }

    internal static unsafe void eyn(std.wz* e, std.bo* _Ptr, uint _Count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.xc* eyo(std.xc* e)
    {
        *(int*)e = 0;
        *(int*)((byte*)e + 4) = 0;
        *(int*)((byte*)e + 8) = 0;
        return e;
    }

    internal static unsafe uint eyp(std.ww* e)
    {
        return (uint)((*(int*)((byte*)e + 8) - *(int*)e) / 24);
    }

    internal static unsafe void eyq(std.wx* e, std.bo* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.bo* eyr(std.wz* e, uint _Count)
    {
        void* mem = null;
        if (_Count != 0)
        {
            if (178956970u < _Count) { fpl(); return null; }
            mem = @new(_Count * 24u);
            if (mem == null) { fpl(); return null; }
        }
        return (std.bo*)mem;
    }

    internal static unsafe uint eys(std.wz* e)
    {
        return 178956970u;
    }

    internal static unsafe std.bo* eyt(std.wx* e, uint _Count)
    {
        void* mem = null;
        if (_Count != 0)
        {
            if (178956970u < _Count) { fpl(); return null; }
            mem = @new(_Count * 24u);
            if (mem == null) { fpl(); return null; }
        }
        return (std.bo*)mem;
    }

    internal static unsafe uint eyu(std.wx* _Al)
    {
        return 178956970u;
    }

    internal static unsafe uint eyv(std.wx* e)
    {
        return 178956970u;
    }

    internal static unsafe std.bo* eyz(std.bo* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Forwards to ezr with the same element pointer and source.
    /// </summary>
    internal static unsafe void eza(std.wz* e, std.bo* _Ptr, std.bo* f)
    {
        ezr((std.wx*)e, _Ptr, f);
    }

    /// <summary>
    /// Forwards to ezq with the same element pointer and source.
    /// </summary>
    internal static unsafe void ezb(std.wz* e, std.bo* _Ptr, std.bo* f)
    {
        ezq((std.wx*)e, _Ptr, f);
    }

    internal static unsafe void ezc(std.bo* _First, std.bo* _Last, std.wz* _Al)
    {
        // Calls cqi(item, true, 0) on every 24-byte element in the half-open range, in address
        // order.
        for (std.bo* item = _First; item != _Last; item = (std.bo*)((byte*)item + 24))
        {
            cqi(item, true, 0u);
        }
    }

    internal static unsafe std.bo* eze(uint _Count, std.bo* hint)
    {
        void* mem = null;
        if (_Count != 0)
        {
            if (178956970u < _Count) { fpl(); return null; }
            mem = @new(_Count * 24u);
            if (mem == null) { fpl(); return null; }
        }
        return (std.bo*)mem;
    }

    internal static unsafe std.bo* ezk(std.bo* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ezl(std.wx* _Al, std.bo* _Ptr, std.bo* e)
    {
        ezr(_Al, _Ptr, e);
    }

    internal static unsafe std.bo* ezm(std.bo* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ezn(std.wx* _Al, std.bo* _Ptr, std.bo* e)
    {
        ezq(_Al, _Ptr, e);
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag ezo(std.bo* first, std.bo* last)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    internal static unsafe void ezc(std.bo* _First, std.bo* _Last, std.wz* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
        for (; _First != _Last; _First = (std.bo*)((byte*)_First + 24))
        {
            cqi(_First, true, 0u);
        }
    }

    /// <summary>
    /// Forwards to ezy with a default iterator tag, returning whatever pointer ezy returns.
    /// </summary>
    internal static unsafe std.bo* ezp(std.bo* _First, std.bo* _Last, std.bo* _Dest, std.wz* _Al)
    {
        return ezy(_First, _Last, _Dest, _Al, 0, default(std._Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// A null _Ptr returns at once without touching memory.
    /// </summary>
    internal static unsafe void ezq(std.wx* e, std.bo* _Ptr, std.bo* _Val)
    {
        if (_Ptr == null) { return; }
        try
        {
            *(int*)((byte*)_Ptr + 16) = 0;
            *(int*)((byte*)_Ptr + 20) = 0;
            // The words at +16 and +20 are zeroed before cqi and cqg run on the slot.
            cqi(_Ptr, false, 0u);
            // cqg receives the source, start position 0 and uint.MaxValue as its last argument.
            cqg(_Ptr, _Val, 0u, uint.MaxValue);
        }
        catch
        {
            // On any failure the slot is released through the two-pointer delete and the exception
            // is rethrown to the caller.
            delete((void*)_Ptr, (void*)_Ptr);
            throw;
        }
    }

    internal static unsafe void ezr(std.wx* e, std.bo* _Ptr, std.bo* f)
    {
        if (_Ptr == null) { return; }
        try
        {
            *(int*)((byte*)_Ptr + 16) = 0;
            *(int*)((byte*)_Ptr + 20) = 0;
            cqi(_Ptr, false, 0u);
            // Same sequence as ezq, with f as the source passed to cqg.
            cqg(_Ptr, f, 0u, uint.MaxValue);
        }
        catch
        {
            delete((void*)_Ptr, (void*)_Ptr);
            throw;
        }
    }

    internal static unsafe void ezs(std.wz* e, std.bo* _Ptr)
    {
        cqi(_Ptr, true, 0u);
    }

    internal static unsafe std.bo* ezt(std.bo* _Src)
    {
        return _Src;
    }

    internal static unsafe std.bo* ezu(std.bo* _First, std.bo* _Last, std.bo* _Dest, std.wz* _Al)
    {
        return ezy(_First, _Last, _Dest, _Al, 0, default(std._Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// Stores _Src into the slot _Dest points at and returns _Dest, so calls can be chained.
    /// </summary>
    internal static unsafe std.bo** ezv(std.bo** _Dest, std.bo* _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    internal static unsafe void ezw(std.wx* _Al, std.bo* _Ptr)
    {
        cqi(_Ptr, true, 0u);
    }

    internal static unsafe std.bo* ezx(std.bo* ptr)
    {
        return null;
    }

    internal static unsafe void ezz(std.wx* e, std.bo* _Ptr)
    {
        cqi(_Ptr, true, 0u);
    }

    /// <summary>
    /// faa, fab and fac follow the ezq pattern of zeroing +16 and +20 and then calling cqi. The
    /// difference is that they finish with ded on the source instead of cqg.
    /// </summary>
    internal static unsafe void faa(std.wz* e, std.bo* _Ptr, std.bo* f)
    {
        if (_Ptr == null) { return; }
        try
        {
            *(int*)((byte*)_Ptr + 16) = 0;
            *(int*)((byte*)_Ptr + 20) = 0;
            cqi(_Ptr, false, 0u);
            ded(_Ptr, f);
        }
        catch
        {
            delete((void*)_Ptr, (void*)_Ptr);
            throw;
        }
    }

    internal static unsafe void fab(std.wx* _Al, std.bo* _Ptr, std.bo* e)
    {
        if (_Ptr == null) { return; }
        try
        {
            *(int*)((byte*)_Ptr + 16) = 0;
            *(int*)((byte*)_Ptr + 20) = 0;
            cqi(_Ptr, false, 0u);
            ded(_Ptr, e);
        }
        catch
        {
            delete((void*)_Ptr, (void*)_Ptr);
            throw;
        }
    }

    internal static unsafe void fac(std.wx* e, std.bo* _Ptr, std.bo* f)
    {
        if (_Ptr == null) { return; }
        try
        {
            *(int*)((byte*)_Ptr + 16) = 0;
            *(int*)((byte*)_Ptr + 20) = 0;
            cqi(_Ptr, false, 0u);
            ded(_Ptr, f);
        }
        catch
        {
            delete((void*)_Ptr, (void*)_Ptr);
            throw;
        }
    }

    internal static void InitSentinelsAH1()
    {
        sentinelAH1 = dashAH + 1E+293;
    }

    internal static void InitSentinelsAH2()
    {
        sentinelAH2 = sentinelAH1 + 1E+293;
    }

    internal static void InitSentinelsAH3()
    {
        sentinelMinQuantAH = sentinelAH2 + 1E+293;
    }

    internal static void InitSentinelsAH4()
    {
        quantMinAH = sentinelMinQuantAH + 1E+293;
    }

    /// <summary>
    /// Always runs fxh. Bit 0 of flags additionally frees e, so flags 1 must only be used on
    /// heap-allocated records.
    /// </summary>
    internal static unsafe void* fah(LabSrFlds* e, uint flags)
    {
        fxh(e);
        if ((flags & 1u) != 0u) { delete((void*)e); }
        return e;
    }

    /// <summary>
    /// AI group, seeded from dashAI, with the same ordered chain.
    /// </summary>
    internal static void InitSentinelsAI1()
    {
        sentinelAI1 = dashAI + 1E+293;
    }

    internal static void InitSentinelsAI2()
    {
        sentinelAI2 = sentinelAI1 + 1E+293;
    }

    internal static void InitSentinelsAI3()
    {
        sentinelMinQuantAI = sentinelAI2 + 1E+293;
    }

    internal static void InitSentinelsAI4()
    {
        quantMinAI = sentinelMinQuantAI + 1E+293;
    }

    /// <summary>
    /// AJ group, seeded from dashAJ, with the same ordered chain.
    /// </summary>
    internal static void InitSentinelsAJ1()
    {
        sentinelAJ1 = dashAJ + 1E+293;
    }

    internal static void InitSentinelsAJ2()
    {
        sentinelAJ2 = sentinelAJ1 + 1E+293;
    }

    internal static void InitSentinelsAJ3()
    {
        sentinelMinQuantAJ = sentinelAJ2 + 1E+293;
    }

    internal static void InitSentinelsAJ4()
    {
        quantMinAJ = sentinelMinQuantAJ + 1E+293;
    }

    internal static unsafe int LabHeadBriefCompare(NM_QPBASE.LabHeadBrief* ssa, NM_QPBASE.LabHeadBrief* ssb)
    {
        // Compares two brief headers by the key at offset 160; LabHeadBriefLess turns this into a strict
        // less-than for sorting.
        return gan((KaLabHead*)((byte*)ssa + 160), (KaLabHead*)((byte*)ssb + 160));
    }

    internal static unsafe bool LabHeadBriefLess(NM_QPBASE.LabHeadBrief* ssa, NM_QPBASE.LabHeadBrief* ssb)
    {
        return (gan((KaLabHead*)((byte*)ssa + 160), (KaLabHead*)((byte*)ssb + 160)) < 0);
    }

    /// <summary>
    /// Appends the message through the logger returned by ImportLogger.get(). The message is not
    /// copied or checked here.
    /// </summary>
    internal static unsafe void ImportLogAdd(sbyte* szmsg)
    {
        NM_MAIN.ImportLogger.get().addDesc(szmsg);
    }

    /// <summary>
    /// Forwards szmsg and mbatts to addPrompt and returns its int result unchanged.
    /// </summary>
    internal static unsafe int ImportLogPrompt(sbyte* szmsg, uint mbatts)
    {
        return NM_MAIN.ImportLogger.get().addPrompt(szmsg, mbatts);
    }

    /// <summary>
    /// Listmds objects use the same ecx/ecy lifecycle and flags rule as the Grasum report above.
    /// </summary>
    internal static unsafe NM_MAIN.ShellRptListmds* ShellRptListmdsConstruct(NM_MAIN.ShellRptListmds* e)
    {
        ecx((NM_MAIN.ShellRptBase*)e);
        return e;
    }

    internal static unsafe void* ShellRptListmdsDelete(NM_MAIN.ShellRptListmds* e, uint flags)
    {
        ecy((NM_MAIN.ShellRptBase*)e);
        if ((flags & 1u) != 0u) { delete((void*)e); }
        return e;
    }

    internal static unsafe void ShellRptListmdsDestroy(NM_MAIN.ShellRptListmds* e)
    {
        ecy((NM_MAIN.ShellRptBase*)e);
    }

    /// <summary>
    /// Zeroes the three-word header of an std.nn array.
    /// </summary>
    internal static unsafe std.nn* fbn(std.nn* e)
    {
        *(int*)e = 0;
        *(int*)((byte*)e + 4) = 0;
        *(int*)((byte*)e + 8) = 0;
        return e;
    }

    internal static unsafe void fbo(std.nn* e)
    {
        fbx(e);
    }

    /// <summary>
    /// fbp copies the buffer start into f, while fbq copies the end of the used elements. Together
    /// they give the begin and end of the same range.
    /// </summary>
    internal static unsafe std.ye* fbp(std.nn* e, std.ye* f)
    {
        *(int*)f = *(int*)e;
        return f;
    }

    internal static unsafe std.ye* fbq(std.nn* e, std.ye* f)
    {
        *(int*)f = *(int*)((byte*)e + 4);
        return f;
    }

    internal static unsafe std.yg* fbs(std.yg* e)
    {
        *(int*)e = 0;
        *(int*)((byte*)e + 4) = 0;
        *(int*)((byte*)e + 8) = 0;
        return e;
    }

    internal static unsafe void fbt(std.yg* e)
    {
        fcg(e);
    }

    /// <summary>
    /// KbLabHead elements are 16 bytes, so _Pos 3 addresses start+48. _Pos must stay below fcp's
    /// count.
    /// </summary>
    internal static unsafe KbLabHead* fbv(std.yg* e, uint _Pos)
    {
        return (KbLabHead*)(*(int*)e + (int)(_Pos * 16u));
    }

    internal static unsafe void fbx(std.nn* e)
    {
        if (*(int*)e != 0)
        {
            frc((std._Container_base0*)e);
            // doz receives the used LabHeadBrief range before the buffer is deleted, mirroring the
            // eyi step in eya.
            doz(e, (NM_QPBASE.LabHeadBrief*)(*(int*)e), (NM_QPBASE.LabHeadBrief*)(*(int*)((byte*)e + 4)));
            delete((void*)(*(int*)e));
            *(int*)e = 0;
            *(int*)((byte*)e + 4) = 0;
            *(int*)((byte*)e + 8) = 0;
        }
    }

    internal static unsafe std.no* fbz(std.no* e, std.nt* alloc)
    {
        *(int*)e = 0;
        *(int*)((byte*)e + 4) = 0;
        *(int*)((byte*)e + 8) = 0;
        return e;
    }

    internal static unsafe std.ye* fca(std.ye* e, NM_QPBASE.LabHeadBrief* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)e = (int)_Parg;
        return e;
    }

    internal static unsafe uint fcb(std.yg* e)
    {
        // Shifting right by 4 divides the byte span by 16. An allocated span of 160 bytes gives
        // capacity 10.
        return (uint)((*(int*)((byte*)e + 8) - *(int*)e) >> 4);
    }

    internal static unsafe uint fcc(std.yg* e)
    {
        // 268435455 is uint.MaxValue / 16 rounded down, the largest count whose byte size fits in
        // a uint.
        return 268435455u;
    }

    internal static unsafe bool fcd(std.yg* e, KbLabHead* _Ptr)
    {
        uint ptr = (uint)_Ptr;
        return ptr < (uint)(*(int*)((byte*)e + 4)) && (uint)(*(int*)e) <= ptr;
    }

    /// <summary>
    /// Unlike eya and fbx, no per-element call runs before the buffer is deleted. The three words
    /// are then zeroed.
    /// </summary>
    internal static unsafe void fcg(std.yg* e)
    {
        if (*(int*)e != 0)
        {
            frc((std._Container_base0*)e);
            delete((void*)(*(int*)e));
            *(int*)e = 0;
            *(int*)((byte*)e + 4) = 0;
            *(int*)((byte*)e + 8) = 0;
        }
    }

    internal static unsafe void fci(std.yg* e, KbLabHead* first, KbLabHead* last)
    {
    }

    internal static unsafe std.yh* fcj(std.yh* e)
    {
        return e;
    }

    internal static unsafe std.yi* fck(std.yi* e, std.yh* alloc)
    {
        *(int*)e = 0;
        *(int*)((byte*)e + 4) = 0;
        *(int*)((byte*)e + 8) = 0;
        return e;
    }

    internal static unsafe std.yj* fcl(std.yi* e, std.yj* f)
    {
        return f;
    }

    internal static unsafe std.ym* fcm(std.ym* e)
    {
        *(int*)e = 0;
        *(int*)((byte*)e + 4) = 0;
        *(int*)((byte*)e + 8) = 0;
        return e;
    }

    internal static unsafe std.yn* fcn(std.yn* e, NM_QPBASE.LabHeadBrief* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)e = (int)_Parg;
        return e;
    }

    internal static unsafe uint fco(std.yg* e)
    {
        // Spare slots are the bytes between used end and allocated end, divided by 16.
        return (uint)((*(int*)((byte*)e + 8) - *(int*)((byte*)e + 4)) >> 4);
    }

    internal static unsafe uint fcp(std.yg* e)
    {
        return (uint)((*(int*)((byte*)e + 4) - *(int*)e) >> 4);
    }

    internal static unsafe void fcq(std.yg* e, KbLabHead* _First, KbLabHead* _Last)
    {
    }

    internal static unsafe uint fcr(std.yg* e, uint _Count)
    {
        uint capacity = (uint)((*(int*)((byte*)e + 8) - *(int*)e) >> 4);
        uint half = capacity >> 1;
        uint grown;
        // Same growth rule as eyj, with capacity plus half, but capped at 268435455 for 16-byte
        // elements.
        if (268435455u - half < capacity) { grown = 0; } else { grown = half + capacity; }
        if (grown >= _Count) { return grown; }
        return _Count;
    }

    internal static unsafe std.yj* fcs(std.yj* e)
    {
        return e;
    }

    internal static unsafe KbLabHead* fct(std.yj* e, uint _Count)
    {
        void* mem = null;
        if (_Count != 0)
        {
            // A zero count returns null without calling @new. A count above the cap, or a failed
            // @new, calls fpl and returns null.
            if (268435455u < _Count) { fpl(); return null; }
            mem = @new(_Count * 16u);
            if (mem == null) { fpl(); return null; }
        }
        return (KbLabHead*)mem;
    }

    internal static unsafe void fcu(std.yj* e, KbLabHead* _Ptr, uint _Count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe uint fcv(std.yj* e) => 268435455u;

    internal static unsafe std.yo* fcw(std.yo* e)
    {
        *(int*)e = 0;
        *(int*)((byte*)e + 4) = 0;
        *(int*)((byte*)e + 8) = 0;
        return e;
    }

    internal static unsafe void fcx(std.yh* e, KbLabHead* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe KbLabHead* fcy(std.yh* e, uint _Count)
    {
        void* mem = null;
        if (_Count != 0)
        {
            if (268435455u < _Count) { fpl(); return null; }
            mem = @new(_Count * 16u);
            if (mem == null) { fpl(); return null; }
        }
        return (KbLabHead*)mem;
    }

    internal static unsafe uint fcz(std.yh* _Al) => 268435455u;

    internal static unsafe uint fda(std.yh* e) => 268435455u;

    internal static unsafe KbLabHead* fdf(KbLabHead* _Val)
    {
        return _Val;
    }

    internal static unsafe void fdj(KbLabHead* _First, KbLabHead* _Last, std.yj* _Al)
    {
    }

    internal static unsafe KbLabHead* fdk(uint _Count, KbLabHead* hint)
    {
        void* mem = null;
        if (_Count != 0)
        {
            if (268435455u < _Count) { fpl(); return null; }
            mem = @new(_Count * 16u);
            if (mem == null) { fpl(); return null; }
        }
        return (KbLabHead*)mem;
    }

    internal static unsafe KbLabHead* fdr(KbLabHead* _Arg)
    {
        return _Arg;
    }

    internal static unsafe KbLabHead* fdt(KbLabHead* _Arg)
    {
        return _Arg;
    }

    internal static unsafe KbLabHead* fdv(KbLabHead* _First, KbLabHead* _Last, KbLabHead* _Dest, std.yj* _Al)
    {
        // Forwards to feo with a default iterator tag and returns its result.
        return feo(_First, _Last, _Dest, _Al, 0, default(std._Nonscalar_ptr_iterator_tag));
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag fdw(KbLabHead* first, KbLabHead* last)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    internal static unsafe void fdj(KbLabHead* _First, KbLabHead* _Last, std.yj* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
    }

    internal static unsafe int fdx(std.ye* e, std.yn* _Right)
    {
        // Converts a byte distance into a count of 176-byte LabHeadBrief elements. Pointers 352
        // bytes apart give 2, and the result is negative when e lies before _Right.
        return (*(int*)e - *(int*)_Right) / 176;
    }

    internal static unsafe int fdz(std.yn* e, std.yn* _Right)
    {
        // Same 176-byte distance rule as fdx, applied to two std.yn positions.
        return (*(int*)e - *(int*)_Right) / 176;
    }
}
