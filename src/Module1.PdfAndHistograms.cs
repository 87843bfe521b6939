using System.Runtime.InteropServices;

unsafe partial class Module1
{
    /// <summary>
    /// Copies the int at f into the slot at _Ptr; a null _Ptr returns at once with nothing written.
    /// </summary>
    internal static void dzf(std.ji* e, NM_MAIN.STRrec_base** _Ptr, NM_MAIN.STRrec_base** f)
    {
        NM_MAIN.STRrec_base** n;
        bool s;

        n = (NM_MAIN.STRrec_base**)_Ptr;
        // n keeps the same address as _Ptr so the finally block can still pass it to delete if the
        // store throws.
        s = false;

        try
        {
            if ((long)_Ptr == 0L)
            {
                s = true;
                return;
            }

            *(int*)_Ptr = *(int*)f; // may throw
            // s is set only after the store has completed, so the finally block releases the
            // target only on the failing path.
            s = true;
            return;
        }
        finally
        {
            if (!s)
            {
                delete((void*)n, (void*)_Ptr);
            }
        }
    }


    internal static NM_MAIN.STRrec_base** dzg(NM_MAIN.STRrec_base** _Src)
    {
        return _Src;
    }

    /// <summary>
    /// Copies the pointer range [_First, _Last) to _Dest and returns the pointer just past the last
    /// element written.
    /// </summary>
    internal static NM_MAIN.STRrec_base** dzh(NM_MAIN.STRrec_base** _First, NM_MAIN.STRrec_base** _Last, NM_MAIN.STRrec_base** _Dest, std.jf* _Al)
    {
        uint _Count;
        // The byte distance is rounded down to whole 4-byte elements: with _First at 0x1000 and
        // _Last at 0x100A, the distance 10 becomes 8, so two elements are copied and the result is
        // _Dest plus 8 bytes.
        _Count = (uint)(int)((long)_Last - (long)_First >> 2 << 2);

        // memmove is used, so source and destination may overlap.
        return (NM_MAIN.STRrec_base**)((long)memmove((void*)_Dest, (void*)_First, _Count) + (int)_Count);
    }

    /// <summary>
    /// Writes _Src into the slot at _Dest and returns _Dest.
    /// </summary>
    internal static NM_MAIN.STRrec_base*** dzi(NM_MAIN.STRrec_base*** _Dest, NM_MAIN.STRrec_base** _Src)
    {
        *(int*)_Dest = (int)_Src;
        return (NM_MAIN.STRrec_base***)_Dest;
    }

    internal static NM_MAIN.STRrec_base** dzj(NM_MAIN.STRrec_base** A_0)
    {
        NM_MAIN.STRrec_base** _Result = default(NM_MAIN.STRrec_base**);

        // Always returns a null pointer.
        return (NM_MAIN.STRrec_base**)_Result;
    }

    internal static NM_MAIN.STRrec_base** dzk(NM_MAIN.STRrec_base** _First, NM_MAIN.STRrec_base** _Last, NM_MAIN.STRrec_base** _Dest, std.jf* __unnamed003, NM_MAIN.STRrec_base** __unnamed004, std._Scalar_ptr_iterator_tag __unnamed005)
    {
        // Same rounding and memmove as dzh, so both return the same end pointer for the same
        // range.
        uint _Count = (uint)(int)(((long)_Last - (long)_First) >> 2 << 2);

        return (NM_MAIN.STRrec_base**)((long)memmove((void*)_Dest, (void*)_First, _Count) + (int)_Count);
    }

    internal static void InitSentinelsN1()
    {
        // Each step adds 1e+293 to the previous value. With dashN at zero, the chain gives about
        // 1e+293, 2e+293, 3e+293 and 4e+293.
        sentinelN1 = dashN + 1e+293;
    }

    internal static void InitSentinelsN2()
    {
        sentinelN2 = sentinelN1 + 1e+293;
    }

    internal static void InitSentinelsN3()
    {
        sentinelMinQuantN = sentinelN2 + 1e+293;
    }

    internal static void InitSentinelsN4()
    {
        quantMinN = sentinelMinQuantN + 1e+293;
    }

    internal static double dzp(NM_MAIN.RptHdrsBase* e, int pagenr)
    {
        // Passes the RptHdrsId embedded at offset 160 and the first word, which RptHdrsBaseSetPdf
        // fills with the PdfCtl pointer, on to ebv together with pagenr.
        return ebv((NM_MAIN.RptHdrsId*)((int)e + 160), *(int*)e, pagenr);
    }

    internal static double dzq(PdfDoc* e)
    {
        return *(double*)((int)e + 80);
    }

    internal static void dzx(PdfSettings* e)
    {
        // The pen spec is embedded in the settings record at offset 144, so its address is passed
        // rather than a copy.
        dla(e, (PenSpecPDF*)((int)e + 144));
    }

    internal static double dzr(PdfSettings* e)
    {
        // SupportGshgInit copies this value into its own offset 88 and uses it as CHARHEIGHT.
        return *(double*)((int)e + 304);
    }

    internal static void dzy(PdfSettings* e)
    {
        // The colour at offset 48 is passed by value, so a later change in the settings does not
        // affect this call.
        dlb(e, *(ColorPDF*)((int)e + 48));
    }

    internal static double dzs(PdfSettings* e)
    {
        return *(double*)((int)e + 8);
    }

    internal static double dzt(PdfSettings* e)
    {
        // Half of the value dzs returns; SupportGshgInit stores the same half at its offset 160.
        return *(double*)((int)e + 8) * 0.5;
    }

    /// <summary>
    /// Centres text of width wdtxt inside a field of width wdfld that starts at lt. For example, lt
    /// 10, wdfld 100 and wdtxt 40 give 10 + 60 * 0.5 = 40.
    /// </summary>
    internal static double PdfSettingsTextLeft(PdfSettings* e, double lt, double wdfld, double wdtxt)
    {
        double result;

        // Text as wide as the field or wider is placed at lt, so it never starts to the left of
        // the field.
        if (wdfld <= wdtxt)
        {
            result = lt;
        }
        else
        {
            result = (wdfld - wdtxt) * 0.5 + lt;
        }

        return result;
    }

    internal static double dzw(PdfSettings* e)
    {
        return *(double*)((int)e + 40);
    }

    internal static void dzz(PdfSettings* e, double xpos, double ypos)
    {
        // dzz, eaa and eab each pass the int stored at the start of the settings record to fwq,
        // fwo and fwz.
        fwq(*(int*)e, xpos, ypos);
    }

    internal static void eaa(PdfSettings* e, double xpos, double ypos)
    {
        fwo(*(int*)e, xpos, ypos);
    }

    internal static void eab(PdfSettings* e)
    {
        fwz(*(int*)e);
    }

    internal static void eac(PdfCtl* e)
    {
        // A PdfCtl embeds its PdfSettings at offset 136; SupportGshgInit runs dkz on the same
        // address.
        dkz((PdfSettings*)((int)e + 136));
    }

    internal static PdfBase_lo* ead(PdfCtl* e)
    {
        // A PdfBase_lo is read at the same address, so its fields must start at offset 0 of
        // PdfCtl.
        return (PdfBase_lo *) e;
    }

    internal static double eae(PdfCtl* e)
    {
        // SupportGshgInit copies this value into its offset 80, and SupportGshgLayoutLimits takes
        // three quarters of it.
        return *(double*)((int)e + 104);
    }

    internal static int eaf(NM_MAIN.GsData* e)
    {
        return *(int*)((int)e + 480);
    }

    /// <summary>
    /// This is a lazy one-time init. SupportGshgInit sets the byte at offset 36 to 1 when it finishes.
    /// </summary>
    internal static void SupportGshgEnsureInit(SupportGshg* e)
    {
        // Any nonzero byte counts as initialised.
        if (*(byte*)((int)e + 36) == 0)
        {
            SupportGshgInit(e);
        }
    }

    /// <summary>
    /// The limit at offset 144 stays at zero or below until SupportGshgLayoutLimits has run. After that, later calls
    /// keep the first vcur.
    /// </summary>
    internal static void SupportGshgEnsureLimits(SupportGshg* e, double vcur)
    {
        // SupportGshgLayoutLimits writes dc4 here. If dc4 is itself zero or negative, the next
        // call recomputes everything with its own vcur.
        if (*(double*)((int)e + 144) <= 0.0)
        {
            SupportGshgLayoutLimits(e, vcur);
        }
    }

    /// <summary>
    /// A SupportGshg holds three pointers: the header block at offset 0, the PdfCtl at 4 and the
    /// GsData at 8. These three accessors read them back, and SupportGshgInit reads the first two
    /// directly.
    /// </summary>
    internal static PdfCtl* SupportGshgPdfCtl(SupportGshg* e)
    {
        return (PdfCtl*)*(int*)((int)e + 4);
    }

    internal static NM_MAIN.RptHdrsBase* SupportGshgHeaders(SupportGshg* e)
    {
        return (NM_MAIN.RptHdrsBase*)*(int*)e;
    }

    internal static NM_MAIN.GsData* SupportGshgData(SupportGshg* e)
    {
        return (NM_MAIN.GsData*)*(int*)((int)e + 8);
    }

    internal static void SupportGshgInit(SupportGshg* e)
    {
        PdfCtl* pagectl = (PdfCtl*)*(int*)((int)e + 4);

        // Same embedded settings address that eac uses, and dkz runs on it before any setting is
        // read below.
        PdfSettings* pdfsettings = (PdfSettings*)((int)pagectl + 136);
        dkz(pdfsettings);

        NM_MAIN.RptHdrsBlock* hdrsptr = (NM_MAIN.RptHdrsBlock*)*(int*)e;
        // Offset 144 of the header block is the per-row advance that RptHdrsBlockDraw adds.
        // RptHdrsBlockInit leaves it at zero, so ebz is called until it turns positive.
        if (*(double*)((int)hdrsptr + 144) <= 0.0)
        {
            ebz(hdrsptr);
        }

        *(double*)((int)e + 40) = *(double*)((int)pagectl + 64);
        *(double*)((int)e + 48) = *(double*)((int)pagectl + 72);
        *(double*)((int)e + 56) = *(double*)((int)pagectl + 88);
        *(double*)((int)e + 64) = *(double*)((int)pagectl + 96);
        *(double*)((int)e + 72) = *(double*)((int)pagectl + 80);
        *(double*)((int)e + 80) = *(double*)((int)pagectl + 104);

        *(double*)((int)e + 88) = *(double*)((int)pdfsettings + 304);
        *(double*)((int)e + 96) = *(double*)((int)pdfsettings + 312);
        // The copies above fill offsets 40 to 80 of this record from PdfCtl offsets 64, 72, 88,
        // 96, 80 and 104, and offsets 88 and 96 from the settings at 304 and 312.
        // SupportGshgLayoutLimits later reads 56, 80, 96 and this half-height at 160.
        double ypos = *(double*)((int)pdfsettings + 8) * 0.5;
        *(double*)((int)e + 160) = ypos;

        double CHARHEIGHT = *(double*)((int)e + 88);
        *(double*)((int)e + 192) = CHARHEIGHT;

        // Six character heights plus the value at offset 40: a height of 10 with 30 at offset 40
        // gives 50 + 30 + 10 = 90.
        double ysmlcharheight = CHARHEIGHT * 5.0 + *(double*)((int)e + 40) + CHARHEIGHT;
        *(double*)((int)e + 176) = ysmlcharheight;

        // Worked numbers: with a full page height of 1100 and a small char height of 100, the
        // value is (1100 - 100) / 11 = 90.91, so eleven rows of it plus the 100 header band fill
        // the page.
        double yhistheight = (*(double*)((int)e + 72) - ysmlcharheight) / 11.0;
        *(double*)((int)e + 200) = yhistheight;

        *(double*)((int)e + 184) = yhistheight * 11.0 + ysmlcharheight;
        *(sbyte*)((int)e + 36) = 1;
    }

    /// <summary>
    /// Reads offsets 56, 80, 96 and 160, which only SupportGshgInit fills, so SupportGshgEnsureInit
    /// has to run before this.
    /// </summary>
    internal static void SupportGshgLayoutLimits(SupportGshg* e, double vcur)
    {
        double ysmallspace = *(double*)((int)e + 96);

        double distance3 = ysmallspace * 3.0;
        // Worked example: with offset 96 at 5, offset 80 at 800 and offset 56 at 50, dc1 is 600 +
        // 50 - 15 = 635.
        double dc1 = *(double*)((int)e + 80) * 0.75 + *(double*)((int)e + 56) - distance3;
        *(double*)((int)e + 104) = dc1;
        *(double*)((int)e + 120) = vcur;

        double dc2 = ysmallspace + vcur;
        *(double*)((int)e + 128) = dc2;
        double dc3 = dc2 + ysmallspace;
        *(double*)((int)e + 136) = dc3;

        // Continuing with vcur 100 and 20 at offset 160: dc2 is 105, dc3 is 110 and dc4 is 130.
        double dc4 = *(double*)((int)e + 160) + dc3;
        *(double*)((int)e + 144) = dc4;

        // The space between dc4 and three small gaps above dc1 is split into nine parts: (635 - 15
        // - 130) / 9 = 54.44. Offset 152 then becomes dc4 plus nine parts, which is 620, that is
        // dc1 minus three gaps.
        double tmpdist = (dc1 - distance3 - dc4) / 9.0;
        *(double*)((int)e + 168) = tmpdist;

        *(double*)((int)e + 152) = tmpdist * 9.0 + dc4;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GsHgramHasEnough(GsHgram* e)
    {
        // The count at offset 132 grows only for values at or above the lower limit, including
        // values beyond the last bin edge.
        return *(int*)((int)e + 132) >= 3;
    }

    /// <summary>
    /// This resets the count, the sum and the ten bins. Offset 24 is seeded from sentinelMinQuantN rather
    /// than zero.
    /// </summary>
    internal static GsHgram* GsHgramReset(GsHgram* e)
    {
        *(int*)((int)e + 132) = 0;
        *(double*)((int)e + 8) = 0.0;
        *(double*)((int)e + 24) = sentinelMinQuantN;
        *(double*)((int)e + 32) = 0.0;

        // Bins are ten 4-byte ints starting at offset 144. Keep this loop in step with the bin
        // search in GsHgramAdd.
        for (int i = 0; i < 10; i++)
        {
            *(int*)((int)e + 144 + i * 4) = 0;
        }

        // Offsets 40 to 127, which GsHgramAdd reads as the lower limit and the ten edges, are not
        // written, so edges set before a reset still hold after it.
        return e;
    }

    internal static void eat(GsHgram* e)
    {
    }

    internal static void GsHgramAdd(GsHgram* e, double delta)
    {
        *(double*)((int)e + 8) += delta;
        // The sum at offset 8 takes every delta, but bins and count only change for deltas at or
        // above the limit at offset 40.
        if (delta >= *(double*)((int)e + 40))
        {
            int next = 0;
            double* t = (double*)((int)e + 48);

            // Edges are ten doubles from offset 48, and the scan stops at the first edge greater
            // than delta. With edges 1 to 10, a delta of 2.5 passes 1 and 2 and lands in bin 2.
            while (next < 10 && delta >= *t)
            {
                next++;
                t++;
            }

            // A delta at or above all ten edges sets next to 10, so no bin changes, yet the count
            // below still grows.
            if (next < 10)
            {
                (*(int*)((int)e + 144 + next * 4))++;
            }

            *(int*)((int)e + 132) += 1;
        }
    }

    internal static void eaz(SupportGshg* e)
    {
        cqi((std.bo*)((int)e + 12), true, 0U);
    }

    internal static void* RptGsHgDelete(RptGsHg* e,  uint A_0)
    {
        // e is returned even when bit 0 has freed it, so callers must not use the result after a
        // freeing call.
        eba(e);

        if ((A_0 & 0x00000001) != 0)
        {
            delete((void*)e);
        }

        return e;
    }

    internal static void InitSentinelsO1()
    {
        sentinelO1 = dashO + 1e+293;
    }

    internal static void InitSentinelsO2()
    {
        sentinelO2 = sentinelO1 + 1e+293;
    }

    internal static void InitSentinelsO3()
    {
        sentinelMinQuantO = sentinelO2 + 1e+293;
    }

    internal static void InitSentinelsO4()
    {
        quantMinO = sentinelMinQuantO + 1e+293;
    }

    internal static void ebr(NM_MAIN.RptHdrsId* e)
    {
        // ebu runs only while the global bht is false; RptHdrsBaseSetPdf and RptListmdsOpen use
        // the same guard.
        if (!bht)
        {
            ebu(e);
        }
    }

    internal static double ebs(NM_MAIN.RptHdrsBlock* e)
    {
        return *(double*)((int)e + 8);
    }

    internal static void ebt(double pf, sbyte* buffer)
    {
        fmn(pf, 2, buffer);
    }

    /// <summary>
    /// Zeroes the row advance at 144 and offset 136, and fills the two label tables read by
    /// RptHdrsBlockDraw: offsets 48 to 56 pair with the texts at 60 to 68 for ece, and 72 to 80
    /// pair with 84 to 92 for ecf.
    /// </summary>
    internal static NM_MAIN.RptHdrsBlock* RptHdrsBlockInit(NM_MAIN.RptHdrsBlock* e)
    {
        *(double*)((int)e + 136) = 0.0;
        *(double*)((int)e + 144) = 0.0;

        *(int*)((int)e + 48) = bhu;
        *(int*)((int)e + 52) = bic;
        *(int*)((int)e + 56) = bia;
        *(int*)((int)e + 72) = bib;
        *(int*)((int)e + 76) = bhy;
        *(int*)((int)e + 80) = bhz;

        return e;
    }

    /// <summary>
    /// RptHdrsBaseDraw later reads this first word back as the PdfCtl to draw on.
    /// </summary>
    internal static void RptHdrsBlockSetPdf(NM_MAIN.RptHdrsBlock* e, PdfCtl* pdf)
    {
        *(int*)((int)e + 0) = (int) pdf;
    }

    /// <summary>
    /// Stores character pointers taken from five strings in labhd, not copies of the text, so they
    /// stay valid only while labhd lives and those strings are unchanged. Offset 92 is set to zero,
    /// which makes RptHdrsBlockDraw take its no-title path on the third row.
    /// </summary>
    internal static void RptHdrsBlockSetLabHead(NM_MAIN.RptHdrsBlock* e, NM_QPBASE.LabHeadFull* labhd)
    {
        sbyte* itemname, lotname, projname, projnr, projid;

        std.bo* field;

        field = (std.bo*)((int)labhd + 160);

        // A string object keeps its text in a separate block whose pointer is its first word when
        // the word at offset 20 is 16 or more. Below that, the text starts at the object itself.
        // The same test appears in each string read in this file.
        if (16u <= (uint)*(int*)((int)field + 20))
        {
            projnr = (sbyte*)*(int*)field;
        }
        else
        {
            projnr = (sbyte*)field;
        }

        *(int*)((int)e + 64) = (int)projnr;

        field = (std.bo*)((int)labhd + 184);

        if (16u <= (uint)*(int*)((int)field + 20))
        {
            projid = (sbyte*)*(int*)field;
        }
        else
        {
            projid = (sbyte*)field;
        }

        *(int*)((int)e + 68) = (int)projid;

        field = (std.bo*)((int)labhd + 88);
        if (16u <= (uint)*(int*)((int)field + 20))
        {
            projname = (sbyte*)*(int*)field;
        }
        else
        {
            projname = (sbyte*)field;
        }

        *(int*)((int)e + 60) = (int)projname;

        field = (std.bo*)((int)labhd + 112);

        if (16u <= (uint)*(int*)((int)field + 20))
        {
            itemname = (sbyte*)*(int*)field;
        }
        else
        {
            itemname = (sbyte*)field;
        }

        *(int*)((int)e + 84) = (int)itemname;

        field = (std.bo*)((int)labhd + 136);
        if (16u <= (uint)*(int*)((int)field + 20))
        {
            lotname = (sbyte*)*(int*)field;
        }
        else
        {
            lotname = (sbyte*)field;
        }

        *(int*)((int)e + 88) = (int)lotname;

        *(int*)((int)e + 92) = 0;

    }

    /// <summary>
    /// Caller pointers are stored directly, including szlabname at 92; a null szlabname gives the
    /// same no-title behaviour as the other overload.
    /// </summary>
    internal static void RptHdrsBlockSetLabHead(NM_MAIN.RptHdrsBlock* e, 
        sbyte *szprojname, sbyte *szprojnr, sbyte *szprojid, sbyte *szitemname, sbyte *szlotname, sbyte *szlabname
        )
    {
        *(int*)((int)e + 60) = (int)szprojname;
        *(int*)((int)e + 64) = (int)szprojnr;
        *(int*)((int)e + 68) = (int)szprojid;
        *(int*)((int)e + 84) = (int)szitemname;
        *(int*)((int)e + 88) = (int)szlotname;
        *(int*)((int)e + 92) = (int)szlabname;
    }

    /// <summary>
    /// Clears the title pointer at 164 and offset 152, so RptHdrsBaseSetTitle has to be called
    /// after this, not before.
    /// </summary>
    internal static void RptHdrsBaseSetPdf(NM_MAIN.RptHdrsBase* e, PdfCtl *pdf)
    {
        *(int*)((int)e + 0) = (int) pdf;
        if (!bht)
        {
            ebu((NM_MAIN.RptHdrsId*)((int)e + 160));
        }

        *(double*)((int)e + 152) = 0.0;
        *(int*)((int)e + 164) = 0;
    }

    /// <summary>
    /// Offset 152 is reset together with the title, the same way RptHdrsBaseSetPdf resets it.
    /// </summary>
    internal static void RptHdrsBaseSetTitle(NM_MAIN.RptHdrsBase* e, sbyte* sztitle)
    {
        *(int*)((int)e + 164) = (int) sztitle;
        *(double*)((int)e + 152) = 0.0;
    }

    internal static double RptHdrsBlockDraw(NM_MAIN.RptHdrsBlock* e, PdfCtl* pdf, double vcur)
    {
        int i;
        PdfSettings* pdfsettings;
        sbyte* szrpttitle;

        szrpttitle = (sbyte*)*(int*)((int)e + 92);
        // Drawing starts two row advances below the given vcur.
        vcur = *(double*)((int)e + 144) * 2.0 + vcur;

        pdfsettings = (PdfSettings*)((int)pdf + 136);

        i = 0;

        do
        {
            // Row i uses label 48+4i with text 60+4i for ece, and label 72+4i with text 84+4i for
            // ecf.
            ece(e, pdfsettings, vcur, *(int*)((int)e + 48 + i * 4), *(int*)((int)e + 60 + i * 4));


            // On the third row with no title at offset 92, ecf is skipped and the row position is
            // kept at offset 96, where efz reads it.
            if (i == 2 && szrpttitle == null)
            {
                *(double*)((int)e + 96) = vcur;
            }
            else
            {
                ecf(e, pdfsettings, vcur, *(int*)((int)e + 72 + i * 4), *(int*)((int)e + 84 + i * 4));
            }

            vcur = *(double*)((int)e + 144) + vcur;
            ++i;
        }
        while (i < 3);

        // Five advances in all: with an advance of 12 and vcur 100, rows sit at 124, 136 and 148,
        // and 160 is returned.
        return vcur;
    }

    /// <summary>
    /// The header block is reached by casting the base, so both layouts must share the field
    /// offsets used by RptHdrsBlockDraw.
    /// </summary>
    internal static double RptHdrsBaseDraw(NM_MAIN.RptHdrsBase * e, int pagenr)
    {
        // The starting vcur comes from ecg(e, pagenr), and the PdfCtl is the first word set by
        // RptHdrsBaseSetPdf.
        return RptHdrsBlockDraw((NM_MAIN.RptHdrsBlock *) e, (PdfCtl*)*(int*)e, ecg(e, pagenr));
    }

    internal static sbyte* strchr(sbyte* _Str, int _Ch)
    {
        return gbd(_Str, _Ch);
    }

    internal static void InitSentinelsP1()
    {
        sentinelP1 = dashP + 1e+293;
    }

    internal static void InitSentinelsP2()
    {
        sentinelP2 = sentinelP1 + 1e+293;
    }

    internal static void InitSentinelsP3()
    {
        sentinelMinQuantP = sentinelP2 + 1e+293;
    }

    internal static void InitSentinelsP4()
    {
        quantMinP = sentinelMinQuantP + 1e+293;
    }

    internal static int ecv(PdfCtl* e)
    {
        // A PdfCtl embeds its PdfDoc at offset 24; RptListmds and RptRansam place theirs by the
        // same rule.
        return dkq((PdfDoc*)((int)e + 24));
    }

    internal static void RptListmdsClose(RptListmds* e, [MarshalAs(UnmanagedType.U1)] bool isaborted)
    {
        // The result of dko is discarded here, unlike in RptRansamClose.
        dko((PdfDoc*)((int)e + 24), isaborted);
    }

    internal static sbyte* RptListmdsFileName(RptListmds* e)
    {
        // The name is read from the buffer at offset 8 of the record.
        return fsi((NM_LQUT_EC.CuStrBuffer*)((int)e + 8), 0U);
    }

    internal static int RptListmdsOpen(RptListmds* e, std.bo* scFilerpt, sbyte* sztitle)
    {
        *(int*)((int)e + 632) = (int)sztitle;

        sbyte* tempstr;
        if (16u <= (uint)*(int*)((int)scFilerpt + 20))
        {
            tempstr = (sbyte*)*(int*)scFilerpt;
        }
        else
        {
            tempstr = (sbyte*)scFilerpt;
        }
        

        // The title is stored at 632 before dkn runs, and the header setup below happens whatever
        // dkn returns.
        int mFilerpt = dkn((PdfDoc*)((int)e + 24), tempstr, sztitle);

        if (!bht)
        {
            ebu((NM_MAIN.RptHdrsId*)((int)e + 472));
        }

        // The record itself is passed as the PdfCtl, which matches its PdfDoc sitting at offset 24
        // as in ecv.
        RptHdrsBlockSetPdf((NM_MAIN.RptHdrsBlock*)((int)e + 480), (PdfCtl *)e);
        return mFilerpt;
    }
    
    internal static int edf(NM_MAIN.ShellRptListmds* e)
    {
        // Always returns 0, whatever ecz does.
        ecz((NM_MAIN.ShellRptBase*)e, bjc);
        return 0;
    }

    internal static long edr(long* _Time)
    {
        // Forwards to the C runtime, which returns the current time in seconds and also stores it
        // through _Time when that is not null.
        return _time64(_Time);
    }

    internal static void eds(std._Iterator_base0* e, void* A_0)
    {
        // do nothing
    }

    internal static void InitSentinelsQ1()
    {
        // Same four-step chain as the N group, for the Q values.
        sentinelQ1 = dashQ + 1e+293;
    }

    internal static void InitSentinelsQ2()
    {
        sentinelQ2 = sentinelQ1 + 1e+293;
    }

    internal static void InitSentinelsQ3()
    {
        sentinelMinQuantQ = sentinelQ2 + 1e+293;
    }

    internal static void InitSentinelsQ4()
    {
        quantMinQ = sentinelMinQuantQ + 1e+293;
    }

    internal static sbyte* RptRansamFileName(NM_MAIN.RptRansam* e)
    {
        // RptRansamClose reads the same buffer at offset 184.
        return fsi((NM_LQUT_EC.CuStrBuffer*)((int)e + 184), 0U);
    }

    /// <summary>
    /// Clearing the flag makes the next RandomnrNext call reseed.
    /// </summary>
    internal static Crandomnr* RandomnrInit(Crandomnr* e)
    {
        *(sbyte*)e = 0;
        return e;
    }

    internal static double RandomnrNext(Crandomnr* e)
    {
        if (*(byte*)e == 0)
        {
            // srand seeds the process-wide generator, so every Crandomnr that reaches this branch
            // reseeds the one sequence, and reseeds within the same second repeat it.
            srand((uint)_time64(null));
            // The first value after seeding is drawn and dropped.
            rand();
            *(sbyte*)e = 1;
        }

        // Where RAND_MAX is 32767, the result runs from 0.0 to 1.0 inclusive.
        return rand() / 32767.0;
    }

    internal static double StationfmtSpan(Cstationfmt* e)
    {
        // Holds 1000 or 100, as set by StationfmtSetMetric.
        return *(double*)e;
    }

    internal static double eeb()
    {
        // Evaluates to one third.
        return 70.0 / 210.0;
    }

    internal static void StationfmtSetMetric(Cstationfmt* e, [MarshalAs(UnmanagedType.U1)] bool ismetric)
    {
        double stationvalue;

        *(bool*)((int)e + 8) = ismetric;
        if (ismetric)
        {
            stationvalue = 1000.0;
        }
        else
        {
            stationvalue = 100.0;
        }

        *(double*)e = stationvalue;
    }

    internal static NM_MAIN.RptRansam* RptRansamConstruct(NM_MAIN.RptRansam* e)
    {
        // RptRansam begins with the header block layout, and its PdfCtl is embedded at offset 176.
        RptHdrsBlockInit((NM_MAIN.RptHdrsBlock*)e);
        dlh((PdfCtl*)((int)e + 176));

        return e;
    }

    /// <summary>
    /// The title is stored before the document opens. The header base is then bound to the control
    /// at offset 176, which is also where RptRansamConstruct initialises it.
    /// </summary>
    internal static int RptRansamOpen(NM_MAIN.RptRansam* e, std.bo* scpdffilename, sbyte* szrpttitle)
    {
        *(int*)((int)e + 168) = (int)szrpttitle;

        sbyte* tempstr;
        if (16u <= (uint)*(int*)((int)scpdffilename + 20))
        {
            tempstr = (sbyte*)*(int*)scpdffilename;
        }
        else
        {
            tempstr = (sbyte*)scpdffilename;
        }

        // Offset 200 is the PdfDoc inside the PdfCtl at 176, since 176 + 24 = 200.
        int mFilerpt = dkn((PdfDoc*)((int)e + 200), tempstr, szrpttitle);

        // RptHdrsBaseSetPdf clears offsets 152 and 164 of this record but leaves the title stored
        // at 168.
        RptHdrsBaseSetPdf((NM_MAIN.RptHdrsBase*)e, (PdfCtl*)((int)e + 176));
        return mFilerpt;
    }


    internal static int RptRansamClose(NM_MAIN.RptRansam* e, [MarshalAs(UnmanagedType.U1)] bool isaborted)
    {
        int mFilerpt = dko((PdfDoc*)((int)e + 200), isaborted);

        // Only on a nonzero result is the file name from the buffer at 184 passed to cqc with a
        // fixed flag value. The dko result is returned either way.
        if (mFilerpt != 0)
        {
            sbyte *tofix = fsi((NM_LQUT_EC.CuStrBuffer*)((int)e + 184), 0U);

            cqc(tofix, 67108864U);
        }

        return mFilerpt;
    }

    internal static int eeq(NM_MAIN.RptRansam* e, NM_MAIN.SrandomArgs* prandargs)
    {
        int yreturn = 0;
        int rptd_type = *(int*)((int)prandargs + 244);

        // Type 1 goes to eem, types 2 and 3 go to eep, and any other value returns 0 without
        // calling either.
        switch (rptd_type)
        {
            case 1:
                yreturn = eem(e, prandargs);
                break;
            case 2:
            case 3:
                yreturn = eep(e, prandargs);
                break;
        }

        return yreturn;
    }

    internal static std.bo* gbc(std.bo* e, std.bo* _Right)
    {
        // Assigning an object to itself returns it unchanged, without calling cqi or ded.
        if (e != _Right)
        {
            cqi(e, true, 0U);
            ded(e, _Right);
        }

        return e;
    }

    internal static std.dw* ees(std.bo* e, std.dw* f)
    {
        sbyte* wherebo;
        // Writes the start of the characters into f.
        if (16u <= (uint)*(int*)((int)e + 20))
        {
            wherebo = (sbyte*)*(int*)e;
        }
        else
        {
            wherebo = (sbyte*)e;
        }

        *(int*)f = (int)wherebo;

        return f;
    }

    internal static std.dw* eet(std.bo* e, std.dw* f)
    {
        sbyte* wherebo;
        if (16u <= (uint)*(int*)((int)e + 20))
        {
            wherebo = (sbyte*)*(int*)e;
        }
        else
        {
            wherebo = (sbyte*)e;
        }

        *(int*)f = (int)((int)wherebo + *(int*)((int)e + 16));

        return f;
    }

    internal static std.dw* eeu(std.dw* e, sbyte* _Parg, std._Container_base0* _Pstring)
    {
        *(int*)e = (int)_Parg;

        return e;
    }

    internal static std.ao* eev(std.ao* e, sbyte* _Parg, std._Container_base0* _Pstring)
    {
        *(int*)e = (int)_Parg;

        return e;
    }

    internal static int eex(std.ao* e, std.ao* _Right)
    {
        // Difference of the two stored char pointers, so a count of characters.
        return *(int*)e - *(int*)_Right;
    }

    internal static void eey(std.ao* e, std.ao* A_0)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool efh(std.ao* e, std.ao* _Right)
    {
        return *(int*)e == *(int*)_Right;
    }

    internal static sbyte* efi(std.dw* e)
    {
        return (sbyte*)*(int*)e;
    }

    internal static sbyte* efk(std.ao* e)
    {
        return (sbyte*)*(int*)e;
    }

    internal static void InitSentinelsR1()
    {
        sentinelR1 = dashR + 1e+293;
    }

    internal static void InitSentinelsR2()
    {
        sentinelR2 = sentinelR1 + 1e+293;
    }

    internal static void InitSentinelsR3()
    {
        sentinelMinQuantR = sentinelR2 + 1e+293;
    }

    internal static void InitSentinelsR4()
    {
        quantMinR = sentinelMinQuantR + 1e+293;
    }

    internal static uint efr(uint flags)
    {
        // Keeps only bits 8 to 13; efs applies the same mask to the word at offset 8.
        return flags & 0x3F00;
    }

    internal static uint efs(NM_QPBASE.PropAtts_bin* e)
    {
        return *(uint*)((int)e + 8) & 0x3F00U;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool eft(NM_QPBASE.PropAtts_bin* e)
    {
        // Tests bit 4 of the word at offset 8; efu tests the same bit at offset 72 of a PropSpec.
        return (*(int*)((int)e + 8) & 0x0010) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool efu(NM_QPBASE.PropSpec* e)
    {
        return (*(int*)((int)e + 72) & 0x0010) != 0;
    }

    internal static sbyte* efv(PdfSettings *e)
    {
        return (sbyte*)*(int*)((int)e + 24);
    }

    internal static sbyte* efw(PdfSettings* e)
    {
        return (sbyte*)*(int*)((int)e + 28);
    }

    internal static double efx(PdfSettings* e)
    {
        return *(double*)((int)e + 320);
    }

    internal static void efy(PdfCtl* e, int xspanpage, int userinfo)
    {
        // Forwards to dks on the PdfDoc embedded at offset 24.
        dks((PdfDoc*)((int)e + 24), xspanpage, userinfo);
    }

    internal static double efz(NM_MAIN.RptHdrsBlock* e)
    {
        // Holds a row position only after RptHdrsBlockDraw has run with no title at offset 92.
        return *(double*)((int)e + 96);
    }

    internal static NM_QPBASE.LabHeadFull* WorkingInfoLabHead(NM_MAIN.RptssWorkingInfo* e)
    {
        // SupportRptSpsSetData reads the lab head from the same first word.
        return (NM_QPBASE.LabHeadFull*)*(int*)e;
    }

    internal static NM_MAIN.PairSTRrecset* WorkingInfoPairs(NM_MAIN.RptssWorkingInfo* e)
    {
        return (NM_MAIN.PairSTRrecset*)*(int*)((int)e + 60);
    }

    internal static void SupportRptSpsEnsureInit(NM_MAIN.SupportRptSps* e)
    {
        if (*(byte*)((int)e + 72) == 0)
        {
            ehj(e);
        }
    }

    internal static PdfCtl* SupportRptSpsPdfCtl(NM_MAIN.SupportRptSps* e)
    {
        return (PdfCtl*)*(int*)e;
    }

    internal static NM_MAIN.RptSps_section SupportRptSpsSection(NM_MAIN.SupportRptSps* e)
    {
        // SupportRptSpsSetSection writes this field.
        return (NM_MAIN.RptSps_section)*(int*)((int)e + 88);
    }

    internal static double egl(NM_MAIN.SupportRptSps* e)
    {
        return *(double*)((int)e + 8);
    }

    internal static double egm(NM_MAIN.SupportRptSps* e)
    {
        return *(double*)((int)e + 40);
    }

    internal static int egn(NM_MAIN.SupportList* e)
    {
        // Calls dlk with the PdfCtl pointer from the first word, the same call ehk makes.
        return dlk(*(int*)e);
    }

    internal static double ego(NM_MAIN.SupportList* e, int pagenr)
    {
        // A SupportList is read as a SupportRptSps, so both must share their leading fields;
        // SupportListBind writes the same offsets 0 and 4 as SupportRptSpsBind.
        return ehm((NM_MAIN.SupportRptSps*) e, pagenr);
    }

    internal static NM_MAIN.SupportRptSps* SupportListAsSps(NM_MAIN.SupportList *e)
    {
        return (NM_MAIN.SupportRptSps *) e;
    }

    internal static void SupportListBind(NM_MAIN.SupportList* e, PdfCtl* pagectl, NM_MAIN.RptHdrsBase* hdrs)
    {
        *(int*)((int)e + 4) = (int) hdrs;
        *(int*)((int)e + 0) = (int) pagectl;
    }

    internal static NM_MAIN.RptSps_section SupportListSection(NM_MAIN.SupportList* e)
    {
        // The list keeps its section at offset 112, not the 88 used by SupportRptSpsSection, so
        // the two readers give different values for the same object.
        return (NM_MAIN.RptSps_section)*(int*)((int)e + 112);
    }

    internal static int egs(NM_MAIN.SupportList* e)
    {
        return *(int*)((int)e + 188);
    }

    internal static int egt(NM_MAIN.SupportList* e)
    {
        return *(int*)((int)e + 184);
    }

    internal static int egu(NM_MAIN.SupportList* e)
    {
        return *(int*)((int)e + 144);
    }

    internal static NM_MAIN.SupportList* SpanctlAsList(NM_MAIN.Spanctl* e)
    {
        // A Spanctl is built by SupportListConstruct in SupportctlCreate with the same 240 bytes,
        // so it can be read as a list.
        return (NM_MAIN.SupportList*) e;
    }

    /// <summary>
    /// With all slots zero, SupportctlFree frees nothing and every lookup returns null.
    /// </summary>
    internal static NM_MAIN.Supportctl* SupportctlInit(NM_MAIN.Supportctl* e)
    {
        *(int*)((int)e + 4) = 0;
        *(int*)((int)e + 8) = 0;
        *(int*)((int)e + 12) = 0;
        *(int*)e = 0;

        return e;
    }

    /// <summary>
    /// The three slots are freed in order: span, list, then sps. Each slot is checked for zero, and
    /// the first two are torn down by SupportListDestroy before their memory is released. The slots are not zeroed
    /// afterwards, so calling this twice would free them again.
    /// </summary>
    internal static void SupportctlFree(NM_MAIN.Supportctl* e)
    {
        int old_ptr;
        NM_MAIN.SupportList* supptrctl;
        NM_MAIN.Spanctl* spnptrctl;

        if ((old_ptr = *(int*)((int)e + 12)) != 0)
        {
            spnptrctl = (NM_MAIN.Spanctl*)old_ptr;
            SupportListDestroy ((NM_MAIN.SupportList*)spnptrctl);
            delete((void*)spnptrctl);
        }

        if ((old_ptr = *(int*)((int)e + 8)) != 0)
        {
            supptrctl = (NM_MAIN.SupportList*)old_ptr;
            SupportListDestroy (supptrctl);
            delete((void*)supptrctl);
        }

        // The sps slot is released with delete alone, without a teardown call. The type code at
        // offset 0 is not reset, so lookups keep returning the freed addresses until
        // SupportctlInit runs.
        if ((old_ptr = *(int*)((int)e + 4)) != 0)
        {
            delete((void*)old_ptr);
        }
    }

    /// <summary>
    /// Bit 0 of A_0 asks to free the memory after teardown. Without it, only SupportListDestroy runs. SupportListDelete and RptGsHgDelete
    /// follow the same rule.
    /// </summary>
    internal static void* SpanctlDelete(NM_MAIN.Spanctl* e, uint A_0)
    {
        SupportListDestroy((NM_MAIN.SupportList*)e);

        if ((A_0 & 0x00000001) != 0)
        {
            delete((void*)e);
        }

        return (void *) e;
    }

    internal static void* SupportListDelete(NM_MAIN.SupportList* e, uint A_0)
    {
        SupportListDestroy(e);

        if ((A_0 & 0x00000001) != 0)
        {
            delete((void*)e);
        }

        return (void*)e;
    }

    /// <summary>
    /// Any pointer already in the chosen slot is overwritten without being freed. The type code at
    /// offset 0 is written last, after construction has succeeded.
    /// </summary>
    internal static void SupportctlCreate(NM_MAIN.Supportctl* e, NM_MAIN.Supportctl.whichtype which)
    {
        int newtype;

        switch (which)
        {
            case NM_MAIN.Supportctl.whichtype.m_reckind_3:
            {
                NM_MAIN.Spanctl* spnptr;
                spnptr = (NM_MAIN.Spanctl*)@new(240U);
                bool throwflag_2 = false;
                try
                {
                    if (spnptr != null)
                    {
                        SupportListConstruct((NM_MAIN.SupportList*)spnptr);
                        newtype = (int)spnptr;
                    }
                    else
                    {
                        // A null allocation stores 0 in the slot and still sets the flag, so no
                        // delete runs.
                        newtype = 0;
                    }

                    // The flag is set only after construction succeeds. If SupportListConstruct throws, the finally
                    // block frees the raw block. The same pattern is used in the two cases below.
                    throwflag_2 = true;
                }
                finally
                {
                    if (throwflag_2 == false)
                    {
                        delete((void*)spnptr);
                    }
                }

                *(int*)((int)e + 12) = newtype;
                break;
            }

            case NM_MAIN.Supportctl.whichtype.m_reckind_2:
            {
                NM_MAIN.SupportList* slsptr;
                slsptr = (NM_MAIN.SupportList*)@new(240U);
                bool throwflag_3 = false;
                try
                {
                    if (slsptr != null)
                    {
                        newtype = (int)SupportListConstruct(slsptr);
                    }
                    else
                    {
                        newtype = 0;
                    }

                    throwflag_3 = true;
                }
                finally
                {
                    if (throwflag_3 == false)
                    {
                        delete((void*)slsptr);
                    }
                }

                *(int*)((int)e + 8) = newtype;
                break;
            }

            case NM_MAIN.Supportctl.whichtype.m_reckind_1:
            // Any other value also builds an sps object in slot 4 but is stored at offset 0
            // unchanged, and SupportctlSps returns that object only when the code is 1.
            default:
            {
                NM_MAIN.SupportRptSps* sptptr;
                // 104 bytes is enough for the sps fields up to the pointer at offset 100 that
                // SupportRptSpsSetData writes.
                sptptr = (NM_MAIN.SupportRptSps*)@new(104U);
                bool throwflag = false;
                try
                {
                    if (sptptr != null)
                    {
                        newtype = (int)SupportRptSpsInit(sptptr);
                    }
                    else
                    {
                        newtype = 0;
                    }

                    throwflag = true;
                }
                finally
                {
                    if (throwflag == false)
                    {
                        delete((void*)sptptr);
                    }
                }

                *(int*)((int)e + 4) = newtype;
                break;
            }
        }

        *(int*)e = (int)which;
    }

    internal static NM_MAIN.SupportRptSps* SupportctlSps(NM_MAIN.Supportctl* e)
    {
        // For codes 2 and 3, the list or span object is returned as a SupportRptSps, which relies
        // on the shared leading layout; any other code gives null.
        switch (*(int*)e)
        {
            case 1:
                return (NM_MAIN.SupportRptSps*)*(int*)((int)e + 4);

            case 2:
                return (NM_MAIN.SupportRptSps*)*(int*)((int)e + 8);

            case 3:
                return (NM_MAIN.SupportRptSps*)*(int*)((int)e + 12);
        }

        return null;
    }

    internal static NM_MAIN.SupportList* SupportctlList(NM_MAIN.Supportctl* e)
    {
        // The list is found in slot 8 for code 2, and a span in slot 12 is also returned as a list
        // for code 3.
        switch (*(int*)e)
        {
            case 2:
                return (NM_MAIN.SupportList*)*(int*)((int)e + 8);

            case 3:
                return (NM_MAIN.SupportList*)*(int*)((int)e + 12);
        }

        return null;
    }

    internal static NM_MAIN.Spanctl* SupportctlSpan(NM_MAIN.Supportctl* e)
    {
        if (*(int*)e == 3)
        {
            return (NM_MAIN.Spanctl*)*(int*)((int)e + 12);
        }

        return null;
    }

    /// <summary>
    /// The flag at offset 72 is cleared so that SupportRptSpsEnsureInit runs ehj on first use.
    /// </summary>
    internal static NM_MAIN.SupportRptSps* SupportRptSpsInit(NM_MAIN.SupportRptSps* e)
    {
        *(int*)e = 0;
        *(int*)((int)e + 4) = 0;
        *(sbyte*)((int)e + 72) = 0;
        *(int*)((int)e + 84) = 0;
        *(int*)((int)e + 88) = 0;
        *(int*)((int)e + 76) = 0;
        *(int*)((int)e + 80) = 0;

        return e;
    }

    internal static void SupportRptSpsBind(NM_MAIN.SupportRptSps* e, PdfCtl* pagectl, NM_MAIN.RptHdrsBase* hdrs)
    {
        *(int*)((int)e + 4) = (int)hdrs;
        *(int*)((int)e + 0) = (int)pagectl;
    }

    /// <summary>
    /// Needs SupportRptSpsBind first, because the header block pointer at offset 4 is zero after
    /// SupportRptSpsInit.
    /// </summary>
    internal static void SupportRptSpsSetData(NM_MAIN.SupportRptSps* e, NM_MAIN.RptssWorkingInfo* sssdata)
    {
        *(int*)((int)e + 76) = 0;
        NM_QPBASE.LabHeadFull* labhd = (NM_QPBASE.LabHeadFull*)*(int*)sssdata;
        RptHdrsBlockSetLabHead((NM_MAIN.RptHdrsBlock*)*(int*)((int)e + 4), labhd);

        std.bo* labNameString;
        // The lab name is read from offset 32 of the lab head, and its character pointer is kept
        // at offset 96.
        labNameString = (std.bo*)((int)labhd + 32);
        if (16u <= (uint)*(int*)((int)labNameString + 20))
        {
            *(int*)((int)e + 96) = *(int*)labNameString;
        }
        else
        {
            *(int*)((int)e + 96) = (int)labNameString;
        }


        std.bo* workingString;
        // The working string at offset 8 of sssdata gives the pointer kept at 100; like the lab
        // head fields, it points into the caller's strings.
        workingString = (std.bo*)((int)sssdata + 8);
        if (16u <= (uint)*(int*)((int)workingString + 20))
        {
            *(int*)((int)e + 100) = *(int*)workingString;
        }
        else
        {
            *(int*)((int)e + 100) = (int)workingString;
        }
    }

    internal static void SupportRptSpsSetSection(NM_MAIN.SupportRptSps* e, NM_MAIN.RptSps_section section, NM_MAIN.e_labspresent lab)
    {
        *(int*)((int)e + 88) = (int)section;
        *(int*)((int)e + 80) = (int)lab;
    }

    /// <summary>
    /// Calls dlk with the PdfCtl pointer at offset 0, the same call egn makes for a list.
    /// </summary>
    internal static int ehk(NM_MAIN.SupportRptSps* e)
    {
        return dlk(*(int*)e);
    }
}
