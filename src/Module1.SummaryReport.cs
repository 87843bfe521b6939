/*
 * Helpers over raw pointers to native-layout report structures: list and span setup and teardown,
 * section layout, pair-record lookups, working-info recalculation, fixed-stride array access and
 * criteria-record initialisation. SpanctlConstruct and SpanctlDestroy delegate to
 * SupportListConstruct and SupportListDestroy. Spanctl needs SpanctlBind before ehz, because ehz
 * reads the page control that SpanctlBind stores. elg drives recalculation on a RptssWorkingInfo
 * in stages chosen by createSchedIflags bits, ending in ele and WorkingInfoRecomputeGroups. Each
 * InitSentinels group reads the value its predecessor wrote, so within a letter the four calls
 * must run in order 1 to 4.
 */
using System;
using NM_QPBASE;
using NM_MAIN;

internal unsafe partial class Module1
{
    /// <summary>
    /// dlk runs before ehj, and its result is the header number handed to ehm, whose value is
    /// returned; ehj runs only while IdentifierlessRec is zero.
    /// </summary>
    internal static double ehn(NM_MAIN.SupportRptSps* e)
    {
        int Hdrnum = dlk(e->hdrIdPF);

        if (e->IdentifierlessRec == 0)
            ehj(e);

        return ehm(e, Hdrnum);
    }

    /// <summary>
    /// The base part is initialised first. The block, size and phrase fields are then zeroed so
    /// that SupportListDestroy sees nothing to release.
    /// </summary>
    internal static SupportList* SupportListConstruct(SupportList* e)
    {
        SupportRptSpsInit((SupportRptSps*)e);
    
        // RecsRenderedThisPage starts at zero; ehz compares it with TotalRecsInSectBlock to decide
        // whether ehs runs.
        e->yBegBlock = 0;
        e->RecsRenderedThisPage = 0;
        e->NMarraysetBlockIndex = 0;
        e->Section_size = 0;
        e->sectUsesBlock = 0;
        e->phraseStrsStrs = 0;

        return e;
    }

    /// <summary>
    /// A zero handle means nothing is held and that release is skipped; the block index goes to
    /// delete, the other two to free. The fields keep their values after release.
    /// </summary>
    internal static void SupportListDestroy(SupportList* e)
    {
        uint BlockArray;
        uint Section_Size;
        uint phraseStrsStrs;

        if ((BlockArray = (uint)e->NMarraysetBlockIndex) != 0)
            delete(BlockArray);

        if ((Section_Size = (uint)e->Section_size) != 0)
            free(Section_Size);

        if ((phraseStrsStrs = (uint)e->phraseStrsStrs) != 0)
            free(phraseStrsStrs);
    }

    internal static Spanctl* SpanctlConstruct(Spanctl* e)
    {
        // The Spanctl is treated as a SupportList, so construction is just the list construction
        // and the same pointer is returned.
        SupportListConstruct((SupportList*)e);
    
        return e;
    }

    internal static void SpanctlDestroy(Spanctl* e)
    {
        SupportListDestroy((SupportList*)e);
    }

    /// <summary>
    /// Only the pointers are stored; the page control and header info must outlive this span, since
    /// ehz reads ppdfctl.
    /// </summary>
    internal static void SpanctlBind(Spanctl* e, PdfCtl* pagectl, RptHdrsBase* hdrs)
    {
        e->phdrsinfoSps = hdrs;
        e->ppdfctl = pagectl;
    }

    internal static void SpanctlSetSection(Spanctl* e, RptSps_section section, e_labspresent lab)
    {
        ehq((SupportList*)e, section, lab);
    }

    /// <summary>
    /// Lays out nSections bands and returns the height from the last band's ehu call, or -1.0 when
    /// nSections is zero or negative. Before the loop it runs ehj when IdentifierlessRec is zero,
    /// then ehr, then ehs only if RecsRenderedThisPage differs from TotalRecsInSectBlock.
    /// </summary>
    internal static double ehz(Spanctl* e, bool doAccepBlock)
    {
        int Hdr;
        double Lastheight;
        int Blockey;
        int sectionsLeftToRender;
        int yTo;
        int Npages;
        int lineHeight;
        int yLimit;

        PdfCtl* _t_pagectl = e->ppdfctl;

        // Returned unchanged when the loop body never runs.
        Lastheight = -1.0;
        // The return value is ignored here, unlike in ehn.
        dlk(e->hdrIdPF);
       
        if (e->IdentifierlessRec == 0)
            ehj((SupportRptSps*)e);
   
        ehr((SupportList*)e);
        
        if (e->RecsRenderedThisPage != e->TotalRecsInSectBlock)
            ehs((SupportList*)e);
  
        Npages = e->nSections;
        lineHeight = e->lineHeightSec;
        yLimit = e->ysecttopCOL1;
        Blockey = 0;
        yTo = 0;
        sectionsLeftToRender = 0;
        // yTo grows by lineHeightSec per band but never exceeds ysecttopCOL1. With lineHeight 10,
        // yLimit 25 and 4 sections, the bands are 0-10, 10-20, 20-25 and 25-25.
        if (0 < Npages)
        {
            PdfDoc* _t_pdfObjPF = &_t_pagectl->pdfDoc;
            do
            {
                yTo = lineHeight + yTo;
                if (yTo > yLimit)
                {
                    yTo = yLimit;
                }

                // sectionsLeftToRender counts up from 0 to Npages - 1 and serves as the page index
                // for dll and dks.
                Hdr = dll(_t_pagectl, sectionsLeftToRender);

                dks(_t_pdfObjPF, sectionsLeftToRender, yTo);

                // Each pass overwrites Lastheight: ehm's value feeds eht (only when doAccepBlock)
                // and then ehu, each returning the new height.
                Lastheight = ehm((SupportRptSps*)e, Hdr);
               
                if (doAccepBlock)
                    Lastheight = eht((SupportList*)e, Blockey, yTo, Lastheight);

                Lastheight = ehu((SupportList*)e, Blockey, yTo, Lastheight);

                // The next band starts where this one ended.
                Blockey = yTo;
                sectionsLeftToRender++;
            } while (sectionsLeftToRender < Npages);
        }

        return Lastheight;
    }

	/// <summary>
	/// Thin wrapper around the Win32 ANSI MessageBoxA; its button result is returned unchanged.
	/// </summary>
	internal static int MessageBox(HWND__* hWnd, sbyte* lpText, sbyte* lpCaption, uint uType)
	{
		return MessageBoxA(hWnd, lpText, lpCaption, uType);
	}

	/// <summary>
	/// Each step adds 1e+293 to the previous level, so these four must run in order after dashS is
	/// set. If dashS were 0, the levels would be 1e+293, 2e+293, 3e+293 and 4e+293, which stays
	/// below the double maximum.
	/// </summary>
	internal static void InitSentinelsS1()
	{
		sentinelS1 = dashS + 1e+293;
	}

	internal static void InitSentinelsS2()
	{
		sentinelS2 = sentinelS1 + 1e+293;
	}

	internal static void InitSentinelsS3()
	{
		sentinelMinQuantS = sentinelS2 + 1e+293;
	}

	internal static void InitSentinelsS4()
	{
		quantMinS = sentinelMinQuantS + 1e+293;
	}

	/// <summary>
	/// Tests bit 4 (mask 16) of eFlags; ein and eiu test the same bit of their own flag fields.
	/// </summary>
	internal static bool eim(PdfDoc* e)
	{
		bool RetValue = (e->eFlags >> 4 & 1) != 0;

		return RetValue;
	}

	internal static bool ein(PdfCtl* e)
	{
		bool RetValue = (e->flags_mf >> 4 & 1) != 0;

		return RetValue;
	}

	internal static void eio(PdfCtl* e)
	{
		dlc(&e->Settings);
	}

	internal static void eip(PdfCtl* e)
	{
		dld(&e->Settings);
	}

	internal static bool STRrecsetValid(STRrecset_base* e)
	{
		bool retValue = e->valid != 0;
	   
		return retValue;
	}

	/// <summary>
	/// Unlike the SupportList and Spanctl variants, this does not store sssdataSps; it only
	/// forwards to SupportRptSpsSetData.
	/// </summary>
	internal static void SupportRptSpsSetWorkingInfo(SupportRptSps* e, RptssWorkingInfo* sssdata)
	{
		SupportRptSpsSetData(e, sssdata);
	}

	/// <summary>
	/// The pointer is stored before SupportRptSpsSetData runs, so that call already sees sssdataSps
	/// set.
	/// </summary>
	internal static void SupportListSetWorkingInfo(SupportList* e, RptssWorkingInfo* sssdata)
	{
		e->sssdataSps = sssdata;

		SupportRptSpsSetData((SupportRptSps*)e, sssdata);
	}

	internal static void SpanctlSetWorkingInfo(Spanctl* e, RptssWorkingInfo* sssdata)
	{
		e->sssdataSps = sssdata;
  
		SupportRptSpsSetData((SupportRptSps*)e, sssdata);
	}

	internal static bool eiu(RptSps* e)
	{
		bool retValue = (e->flagsHF >> 4 & 1) != 0;
	   
		return retValue;
	}

	/// <summary>
	/// Always returns 0, whatever ecz does.
	/// </summary>
	internal static int eiz(ShellRptSps* e)
	{ 
		ecz((ShellRptBase*)e, bop);

		return 0;
	}

	/// <summary>
	/// eix always runs. The memory is released only when bit 0 of A_0 is set, and e is returned in
	/// both cases, so with that bit set the returned address no longer refers to live memory.
	/// </summary>
	internal static void* RptSpsDelete(RptSps* e, uint A_0)
	{
		eix(e);

		if ((A_0 & 1) != 0)
			delete(e);
 
		return e;
	}

	/// <summary>
	/// Same chain as the S sentinels, built on dashT; keep the order T1 to T4.
	/// </summary>
	internal static void InitSentinelsT1()
	{
		sentinelT1 = dashT + 1e+293;
	}

	internal static void InitSentinelsT2()
	{
		sentinelT2 = sentinelT1 + 1e+293;
	}

	internal static void InitSentinelsT3()
	{
		sentinelMinQuantT = sentinelT2 + 1e+293;
	}

	internal static void InitSentinelsT4()
	{
		quantMinT = sentinelMinQuantT + 1e+293;
	}

	internal static int ejo(LotInfo* e)
	{
		int RetValue = e->num180;

		return RetValue;
	}

	/// <summary>
	/// Copies the ignore and default values only when the lender has flag_12 set. Otherwise e is
	/// left untouched, and its own flag_12 is never cleared here.
	/// </summary>
	internal static void CcagroupTakeFromLender(Ccagroup* e, Ccagroup* lender)
	{
		if (lender->flag_12 != 0)
		{
			e->flag_12 = 1;
			e->fIgnValue = lender->fIgnValue;
			e->fDefValue = lender->fDefValue;
		}
	}

	internal static void CcagroupSetNeededCalcs(Ccagroup* e, bool need)
	{
		e->NeededCalcs = need;
	}

	internal static void CcagroupSetIsSet(Ccagroup* e, bool v)
	{
		e->IsSet = v;
	}

	internal static bool CcagroupIsSet(Ccagroup* e)
	{
		bool RetValue = e->IsSet;

		return RetValue;
	}

	internal static int STRrecRefint(STRrec_base* e)
	{
		int refintrec = e->refintrec;

		return refintrec;
	}

	internal static long ejv(SmplSelectHi* e)
	{
		return fza((NM_QPDB_F3.SmplRowsSelect*)e);
	}

	/// <summary>
	/// The lab is first tested as a bit against labspresent and then matched exactly. LABPUSD maps
	/// to Stuff[1] and LABPUCAD to Point. An absent bit, or a value that passes the mask but
	/// matches neither, such as a combination, yields null.
	/// </summary>
	internal static STRrec_base.Labinfo* PairLabinfo(PairSTRrec* e, e_labspresent lab)
	{
		STRrec_base.Labinfo* Labinfox;
		
		int hasLab = (int)lab & e->labspresent;
	 
		if (hasLab != 0)
		{
			if (lab == e_labspresent.LABPUSD)
				Labinfox = &e->Stuff[1];
			else
			{
				if (lab == e_labspresent.LABPUCAD)
					Labinfox = &e->Point;
				else
					Labinfox = null;
			}
		}
		else
			Labinfox = null;

		return Labinfox;
	}

	/// <summary>
	/// Uses the same slot choice as PairLabinfo. Then xp * 24 is added to the slot's pVals before
	/// calling cxk; for xp = 2 that adds 48.
	/// </summary>
	internal static void ejx(PairSTRrec* e, e_labspresent lab, int xp, std.bo* sc)
	{
		STRrec_base.Labinfo* Loci;
	  
		int hasLab = (int)lab & e->labspresent;
	 
		if (hasLab != 0)
		{
			if (lab == e_labspresent.LABPUSD)
				Loci = &e->Stuff[1];
			else
			{
				if (lab == e_labspresent.LABPUCAD)
					Loci = &e->Point;
				else
					Loci = null;
			}
		}
		else
			Loci = null;
	  
		cxk(xp * 24 + Loci->pVals, sc);
	}

	internal static e_labspresent PairLabsPresent(PairSTRrec* e)
	{
		e_labspresent RetValue = (e_labspresent)e->labspresent;

		return RetValue;
	}
  
	/// <summary>
	/// Returns false for an absent or unmatched lab; otherwise returns whether fDoDisplay is
	/// nonzero. ekd does the same for fOmitPercent.
	/// </summary>
	internal static bool PairDoDisplay(PairSTRrec* e, e_labspresent lab)
	{
		STRrec_base.Labinfo* Labinfox;
	  
		int hasLab = (int)lab & e->labspresent;
	 
		if (hasLab != 0)
		{
			if (lab == e_labspresent.LABPUSD)
				Labinfox = &e->Stuff[1];
			else
			{
				if (lab == e_labspresent.LABPUCAD)
					Labinfox = &e->Point;
				else
					Labinfox = null;
			}

			if (Labinfox != null)
				return Labinfox->fDoDisplay != 0;
		}

		return false;
	}

	internal static bool ekd(PairSTRrec* e, e_labspresent lab)
	{
		STRrec_base.Labinfo* Labinfox;

		int hasLab = (int)lab & e->labspresent;
	 
		if (hasLab != 0)
		{
			if (lab == e_labspresent.LABPUSD)
				Labinfox = &e->Stuff[1];
			else
			{
				if (lab == e_labspresent.LABPUCAD)
					Labinfox = &e->Point;
				else
					Labinfox = null;
			}

			if (Labinfox != null)
				return Labinfox->fOmitPercent != 0;
		}

		return false;
	}

	/// <summary>
	/// eks supplies the record tagged LABPUSD, and PairsetFillMain fills it from the main sample.
	/// </summary>
	internal static PairSTRrec* PairsetAddMain(PairSTRrecset* e, SmplRec* recM)
	{
		PairSTRrec* rec = eks(e, e_labspresent.LABPUSD);

		PairsetFillMain(e, recM, rec);

		return rec;
	}

	/// <summary>
	/// Repeats PairsetFillAlternate's steps inline: ekt, copy refintrec, then ekp with
	/// SmplARecRefint.
	/// </summary>
	internal static PairSTRrec* PairsetAddAlternate(PairSTRrecset* e, SmplRec* recA)
	{
		PairSTRrec* rec = eks(e, e_labspresent.LABPUCAD);

		ekt(e, recA, rec, e_labspresent.LABPUCAD);

		rec->refintrec = recA->refintrec;
		
		ekp(rec, e->SmplARecRefint);

		return rec;
	}

	/// <summary>
	/// Matched records use LABPUMAD, and ekw fills them from both samples at once.
	/// </summary>
	internal static PairSTRrec* PairsetAddMatched(PairSTRrecset* e, SmplRec* recM, SmplRec* smplA)
	{
		PairSTRrec* rec = eks(e, e_labspresent.LABPUMAD);

		ekw(e, recM, smplA, rec);

		return rec;
	}
  
	/// <summary>
	/// Bit 1 (mask 2) of Flags; WorkingInfoRecomputeGroups uses the same bit to decide whether
	/// lender and fincom defaults apply.
	/// </summary>
	internal static bool eki(RptssWorkingInfo* e)
	{
		bool RetValue = (e->Flags >> 1 & 1) != 0;
		
		return RetValue;
	}

	internal static int WorkingInfoCCAsCount(RptssWorkingInfo* e)
	{
		int RetValue = e->nCCAs;

		return RetValue;
	}

	internal static int WorkingInfoCCAQsCount(RptssWorkingInfo* e)
	{
		int RetValue = e->nCCAQs;
 
		return RetValue;
	}

	internal static int WorkingInfoCCAAMTsCount(RptssWorkingInfo* e)
	{
		int RetValue = e->nCCAAMTs;

		return RetValue;
	}

	internal static Ccagroup* WorkingInfoCCAs(RptssWorkingInfo* e)
	{
		return &e->CCAs;
	}

	internal static Ccagroup* WorkingInfoCCAAMTs(RptssWorkingInfo* e)
	{
		return &e->CCAAMTs;
	}

	/// <summary>
	/// After filling, ApplicationArchiveApprovedAllAsPosted is set to 1 when bit 0 of the record's
	/// labspresent is set and Stuff[1] displays. It is only ever set here, never cleared, so it
	/// stays 1 across later records.
	/// </summary>
	internal static void PairsetFillMain(PairSTRrecset* e, SmplRec* smplM, PairSTRrec* rec)
	{
		ekt(e, smplM, rec, e_labspresent.LABPUSD);
		rec->refintrec = smplM->refintrec;

		ekp(rec, e->ChdrRefint);

		if (((int)rec->labspresent & 1) != 0)
		{
			STRrec_base.Labinfo* labinfo = &rec->Stuff[1];
			if (labinfo != null)
			{
				if (labinfo->fDoDisplay != 0)
					e->ApplicationArchiveApprovedAllAsPosted = 1;
			}
		}
	}

	internal static void PairsetFillAlternate(PairSTRrecset* e, SmplRec* smplA, PairSTRrec* rec)
	{
		ekt(e, smplA, rec, e_labspresent.LABPUCAD);
 
		rec->refintrec = smplA->refintrec;

		ekp(rec, e->SmplARecRefint);
	}

	/// <summary>
	/// For each of bits 4 and 8 in createSchedIflags, this walks propset28's arrSize entries and
	/// passes the ctr-th Scaql and the ctr-th PropSpec atts to cuu. Bit 4 uses CCAs and bit 8 uses
	/// CCAAMTs. With flags 12 it does CCAs first, leaving 8, then CCAAMTs, leaving 0, and stops.
	/// </summary>
	internal static void ele(RptssWorkingInfo* e)
	{
		Propset* p_header = &e->refhdrsinfo->propset28;
		int prop_stride = p_header->arrSize;

		PropSpec* patts;

		int e_pass = e->createSchedIflags & 12;

		while (e_pass != 0)
		{
			int t_step;
			Ccagroup* pccagroup;

			if ((e_pass & 4) != 0)
			{
				t_step = 4;
				pccagroup = &e->CCAs;
			}
			else
			{
				if ((e_pass & 8) == 0)
					break;

				t_step = 8;
				pccagroup = &e->CCAAMTs;
			}

			e_pass -= t_step;
			int ctr = 0;

			if (0 < prop_stride)
			{
				int propI = 0;
				int jI = 0;

				do
				{
					Scaql* scaql;

					// The Scaql is null once ctr reaches the group's nCCAs, or when the group's
					// arrSize is below 1, so cuu may get null for trailing properties.
					if (ctr < pccagroup->nCCAs && pccagroup->arrSize >= 1)
						scaql = (Scaql*)((byte*)pccagroup->pArr + jI);
					else
						scaql = null;

					if (p_header->arroff8 == p_header->propCtr)
						patts = null;
					else
						patts = (PropSpec*)((byte*)p_header->arroff8 + propI);

					cuu(scaql, &patts->Innards.Simplified.atts);
				   
					ctr += 1;
					// Element ctr sits at ctr * 200 bytes in the Scaql array and ctr * 344 bytes
					// in the PropSpec array; for ctr = 3 that is 600 and 1032.
					jI += 200;
					propI += 344;
				} while (ctr < prop_stride);
			}
		}
	}

	/// <summary>
	/// Averages both groups, then picks defaults. Only the lender note set gives laps 2 and bill 1;
	/// only fincom set gives laps 1 and bill 2. Both or neither leaves both at 0, and then nothing
	/// is copied.
	/// </summary>
	internal static void WorkingInfoRecomputeGroups(RptssWorkingInfo* e)
	{
		Ccagroup* pccagroupccas = &e->CCAs;

		if (pccagroupccas != null)
			CcagroupAverage(pccagroupccas);

		Ccagroup* pccagroupccaamts = &e->CCAAMTs;

		if (pccagroupccaamts != null)
			CcagroupAverage(pccagroupccaamts);
 
		// Reset on every call, so an earlier choice does not survive when Flags bit 1 is clear;
		// WorkingInfoDefaultLab and WorkingInfoDefaultBill read these.
		e->defaultLapsId = 0;
		e->defaultBillNum = 0;
   
		if ((e->Flags & 2) != 0)
		{
			bool fincomSet = e->refNotefincom != 0;
			bool lenderSet = e->refNotelendr != 0;

			if (lenderSet)
			{
				if (!fincomSet)
				{
					e->defaultLapsId = 2;
					e->defaultBillNum = 1;
				}
			}
			else if (fincomSet)
			{
				e->defaultLapsId = 1;
				e->defaultBillNum = 2;
			}

			int lapsId = e->defaultLapsId;

			// Same rule as CcagroupTakeFromLender. With laps 2 and bill 1, CCAAMTs supplies the
			// values and CCAs receives them; with laps 1 and bill 2 it is the reverse.
			if (lapsId != 0)
			{
				Ccagroup* billGroup;
				if (e->defaultBillNum != 1)
					billGroup = pccagroupccaamts;
				else
					billGroup = pccagroupccas;
				Ccagroup* target = billGroup;

				Ccagroup* lapsGroup;
				if (lapsId != 1)
					lapsGroup = pccagroupccaamts;
				else
					lapsGroup = pccagroupccas;
				Ccagroup* havethis = lapsGroup;

				if (havethis->flag_12 != 0)
				{
					target->flag_12 = 1;
					target->fIgnValue = havethis->fIgnValue;
					target->fDefValue = havethis->fDefValue;
				}
			}
		}

		Propset* propset28 = &e->refhdrsinfo->propset28;
	   
		// Bit 4096 rates CCAs and also stores CCAsValue; bit 8192 rates CCAAMTs but stores no
		// value.
		if ((e->createSchedIflags & 4096) != 0)
		{
			CcagroupRate(pccagroupccas, propset28);
			e->CCAsValue = CcagroupRecomputeRating(pccagroupccas, propset28);
		}

		if ((e->createSchedIflags & 8192) != 0)
			CcagroupRate(pccagroupccaamts, propset28);
	}

	/// <summary>
	/// This sets amp first and then runs elc. A nonzero result from elc is returned before any
	/// recalculation. After that the stages run in a fixed order, each gated by its own bits in
	/// createSchedIflags: eld and elh, then ele, then WorkingInfoRecomputeGroups. The function returns 0 on success.
	/// </summary>
	internal static int elg(RptssWorkingInfo* sc)
	{
		// amp is a shared static, set before elc runs, so elc and the later stages see the new
		// value.
		amp = !fyg(&sc->refhdrsinfo->herelogarden);

		int RetValue = elc(sc);

		if (RetValue != 0)
			return RetValue;

		int e_pass = sc->createSchedIflags;

		// 1011 is bits 0, 1 and 4 to 9. It leaves out 4 and 8, which gate ele.
		if ((e_pass & 1011) != 0)
		{
			eld(sc);
			elh(sc);
		}

		if ((e_pass & 12) != 0)
			ele(sc);

		// 12288 is 4096 + 8192, the two rating bits, so groups are recomputed when either is set.
		if ((e_pass & 12288) != 0)
			WorkingInfoRecomputeGroups(sc);

		return 0;
	}

	internal static void InitSentinelsU1()
	{
		sentinelU1 = dashU + 1e+293;
	}

	internal static void InitSentinelsU2()
	{
		sentinelU2 = sentinelU1 + 1e+293;
	}

	internal static void InitSentinelsU3()
	{
		sentinelMinQuantU = sentinelU2 + 1e+293;
	}

	internal static void InitSentinelsU4() 
	{
		quantMinU = sentinelMinQuantU + 1e+293;
	}

	internal static int PropAttsBinCode(PropAtts_bin* e)
	{
		int RetValue = e->bincode;

		return RetValue;
	}

	/// <summary>
	/// &amp; binds before |, so this is ((b_8 &amp; 64) | 128) &gt;&gt; 6. The result is 3 when bit
	/// 6 of b_8 is set and 2 otherwise, never 0 or 1.
	/// </summary>
	internal static int emb(PropAtts_bin* e)
	{
		int RetValue = ((e->b_8 & 64 | 128) >> 6);

		return RetValue;
	}

	internal static int emc(Scaql* e)
	{
		int RetValue = e->num192;

		return RetValue;
	}

	/// <summary>
	/// Nonnegative values become 100 minus the value, so 30 gives 70 and 150 gives -50; negative
	/// values such as -1 pass through unchanged.
	/// </summary>
	internal static int emd(Scaql* e)
	{
		int RetValue = e->num192;
		
		if (RetValue >= 0)
			RetValue = 100 - RetValue;

		return RetValue;
	}

	internal static int PdfDocPageCount(PdfDoc* e)
	{
		int RetValue = e->numPagesPF;

		return RetValue;
	}

	internal static void emf(PdfSettings* e, double th)
	{
		fwx(e->num_0, th);
	}

	internal static double emg(PdfSettings* e)
	{
		double RetValue = e->num296;

		return RetValue;
	}

	/// <summary>
	/// Asks dll about the page after the current one, without changing currPageNum.
	/// </summary>
	internal static int emh(PdfCtl* e)
	{
		int currPageNum = e->currPageNum;
		
		return dll(e, currPageNum + 1);
	}

	internal static int PdfCtlCurrentPage(PdfCtl* e)
	{
		int RetValue = e->currPageNum;

		return RetValue;
	}

	internal static int PairsetChdrRefint(PairSTRrecset* e)
	{
		int RetValue = e->ChdrRefint;

		return RetValue;
	}

	internal static int PairsetSmplARecRefint(PairSTRrecset* e)
	{
		int RetValue = e->SmplARecRefint;

		return RetValue;
	}

	internal static int emm(PairSTRrecset* e)
	{
		int RetValue = e->num52;

		return RetValue;
	}

	internal static double WorkingInfoCCAsValue(RptssWorkingInfo* e)
	{
		double RetValue = e->CCAsValue;

		return RetValue;
	}

	/// <summary>
	/// Zero when WorkingInfoRecomputeGroups chose no default.
	/// </summary>
	internal static e_labspresent WorkingInfoDefaultLab(RptssWorkingInfo* e)
	{
		e_labspresent RetValue = (e_labspresent)e->defaultLapsId;

		return RetValue;
	}

	internal static e_labspresent WorkingInfoDefaultBill(RptssWorkingInfo* e)
	{
		e_labspresent RetValue = (e_labspresent)e->defaultBillNum;

		return RetValue;
	}

	/// <summary>
	/// Returns the xp-th element, or null when xp is not below n1Arr64 or the array type is neither
	/// 0 nor 1. Type 0 uses a 160-byte stride and type 1 a 200-byte stride, so xp = 3 is at byte
	/// 480 or 600. Negative xp is not rejected.
	/// </summary>
	internal static Scabasic* WorkingInfoScabasic64(RptssWorkingInfo* e, int xp)
	{
		Scabasic* scabasicN;

		if (xp < e->n1Arr64)
		{
			int iType = e->YypeArr64;

			if (iType == 0)
				scabasicN = (Scabasic*)((byte*)e->pArrXX64 + xp * 160);
			else
			{
				if (iType == 1)
					scabasicN = (Scabasic*)((byte*)e->pArrXX64 + xp * 200);
				else
					scabasicN = null;
			}
		}
		else
			scabasicN = null;

		return scabasicN;
	}

	internal static Scabasic* WorkingInfoScabasic112(RptssWorkingInfo* e, int xp)
	{
		Scabasic* scabasicN;

		if (xp < e->n1Arr112)
		{
			int iType = e->YypeArr112;

			if (iType == 0)
				scabasicN = (Scabasic*)((byte*)e->pArrXX112 + xp * 160);
			else
			{
				if (iType == 1)
					scabasicN = (Scabasic*)((byte*)e->pArrXX112 + xp * 200);
				else
					scabasicN = null;
			}
		}
		else
			scabasicN = null;

		return scabasicN;
	}

	/// <summary>
	/// Only arrays of type 1 or higher are treated as Scaql, at a 200-byte stride. Unlike the
	/// Scabasic accessor, types above 1 still yield an element here rather than null.
	/// </summary>
	internal static Scaql* WorkingInfoScaql64(RptssWorkingInfo* e, int xp)
	{
		Scaql* scaqlN;

		if (xp < e->n1Arr64 && e->YypeArr64 >= 1)
			scaqlN = (Scaql*)((byte*)e->pArrXX64 + xp * 200);
		else
			scaqlN = null;

		return scaqlN;
	}

	internal static Scaql* WorkingInfoScaql112(RptssWorkingInfo* e, int xp)
	{
		Scaql* scaqlN;

		int Yypearr112;

		if (xp < e->n1Arr112 && (Yypearr112 = e->YypeArr112) >= 1)
			scaqlN = (Scaql*)((byte*)e->pArrXX112 + xp * 200);
		else
			scaqlN = null;

		return scaqlN;
	}

	internal static void emu(RptPf* e)
	{
		dkp(e->refhdrs + 24);
	}

	/// <summary>
	/// emz runs only while T072 is zero or negative.
	/// </summary>
	internal static void emw(RptPf* e)
	{
		if (e->T072 <= 0)
			emz(e);
	}

	internal static RptPf* emx(RptPf* e)
	{
		e->tFlags = 0;
	 
		return e;
	}

	/// <summary>
	/// ehn's height is taken first, then emz may run; the height returned is the one from before
	/// emz.
	/// </summary>
	internal static double ena(RptPf* e)
	{
		double RetValue = ehn(e->sptbl_sps);

		if (e->T072 <= 0)
			emz(e);
 
		return RetValue;
	}

	internal static void InitSentinelsV1()
	{
		sentinelV1 = dashV + 1e+293;
	}

	internal static void InitSentinelsV2()
	{
		sentinelV2 = sentinelV1 + 1e+293;
	}

	internal static void InitSentinelsV3()
	{
		sentinelMinQuantV = sentinelV2 + 1e+293;
	}

	internal static void InitSentinelsV4()
	{
		quantMinV = sentinelMinQuantV + 1e+293;
	}

	/// <summary>
	/// The cast to uint turns a negative Ptyp_72 into a large unsigned value.
	/// </summary>
	internal static uint env(PropSpec* e)
	{
		uint RetValue = (uint)e->Ptyp_72;

		return RetValue;
	}

	internal static Ccagroup* enw(RptssWorkingInfo* e)
	{
		return &e->CCA2QEs64;
	}

	internal static Ccagroup* enx(RptssWorkingInfo* e)
	{
		return &e->CCA2QEs112;
	}

	/// <summary>
	/// Same indexing and type rules as WorkingInfoScabasic64, applied to the 160 array; enz, eoa
	/// and eob do the same for the 208, 256 and 304 arrays.
	/// </summary>
	internal static Scabasic* eny(RptssWorkingInfo* e, int xp)
	{
		Scabasic* scabasicN;

		if (xp < e->n1Arr160)
		{
			int iType = e->YypeArr160;

			if (iType == 0)
				scabasicN = (Scabasic*)((byte*)e->pArrXX160 + xp * 160);
			else
			{
				if (iType == 1)
					scabasicN = (Scabasic*)((byte*)e->pArrXX160 + xp * 200);
				else
					scabasicN = null;
			}
		}
		else
			scabasicN = null;

		return scabasicN;
	}

	internal static Scabasic* enz(RptssWorkingInfo* e, int xp)
	{
		Scabasic* scabasicN;

		int n1Arr208;

		if (xp < (n1Arr208 = e->n1Arr208))
		{
			int iType = e->YypeArr208;

			if (iType == 0)
				scabasicN = (Scabasic*)((byte*)e->pArrXX208 + xp * 160);
			else
			{
				if (iType == 1)
					scabasicN = (Scabasic*)((byte*)e->pArrXX208 + xp * 200);
				else
					scabasicN = null;
			}
		}
		else
			scabasicN = null;

		return scabasicN;
	}

	internal static Scabasic* eoa(RptssWorkingInfo* e, int xp)
	{
		Scabasic* scabasicN;

		int iType;

		if (xp < e->n1Arr256)
		{
			iType = e->YypeArr256;

			if (iType == 0)
				scabasicN = (Scabasic*)((byte*)e->pArrXX256 + xp * 160);
			else
			{
				if (iType == 1)
					scabasicN = (Scabasic*)((byte*)e->pArrXX256 + xp * 200);
				else
					scabasicN = null;
			}
		}
		else
			scabasicN = null;

		return scabasicN;
	}

	internal static Scabasic* eob(RptssWorkingInfo* e, int xp)
	{
		Scabasic* scabasicN;

		int iType;

		if (xp < e->n1Arr304)
		{
			iType = e->YypeArr304;

			if (iType == 0)
				scabasicN = (Scabasic*)((byte*)e->pArrXX304 + xp * 160);
			else
			{
				if (iType == 1)
					scabasicN = (Scabasic*)((byte*)e->pArrXX304 + xp * 200);
				else
					scabasicN = null;
			}
		}
		else
			scabasicN = null;

		return scabasicN;
	}

	/// <summary>
	/// fmn writes num into the caller's buffer, so loc must be large enough; returning loc lets the
	/// call be nested in an expression.
	/// </summary>
	internal static sbyte* eoc(sbyte* loc, double num)
	{
		fmn(num, 3, loc);

		return loc;
	}

	/// <summary>
	/// S_critprop holds five S_critinput blocks 40 bytes apart, at 8, 48, 88, 128 and 168; eoe to
	/// eoh return the later ones.
	/// </summary>
	internal static S_critinput* eod(S_critprop* e)
	{
		var RetValue = (S_critinput*)((byte*)e + 8);

		return RetValue;
	}

	internal static S_critinput* eoe(S_critprop* e)
	{
		var RetValue = (S_critinput*)((byte*)e + 48);
		
		return RetValue;
	}

	internal static S_critinput* eof(S_critprop* e)
	{
		var RetValue = (S_critinput*)((byte*)e + 88);

		return RetValue;
	}

	internal static S_critinput* eog(S_critprop* e)
	{
		var RetValue = (S_critinput*)((byte*)e + 128);
	   
		return RetValue;
	}

	internal static S_critinput* eoh(S_critprop* e)
	{
		var RetValue = (S_critinput*)((byte*)e + 168);
		
		return RetValue;
	}

	/// <summary>
	/// Four S_critvals blocks follow, 24 bytes apart, at 208, 232, 256 and 280. 280 + 24 = 304, the
	/// record stride eon uses.
	/// </summary>
	internal static S_critvals* eoi(S_critprop* e)
	{
		var RetValue = (S_critvals*)((byte*)e + 208);
		
		return RetValue;
	}

	internal static S_critvals* eoj(S_critprop* e)
	{
		var RetValue = (S_critvals*)((byte*)e + 232);

		return RetValue;
	}

	internal static S_critvals* eok(S_critprop* e)
	{
		var RetValue = (S_critvals*)((byte*)e + 256);
	   
		return RetValue;
	}

	internal static S_critvals* eol(S_critprop* e)
	{
		var RetValue = (S_critvals*)((byte*)e + 280);
		
		return RetValue;
	}

	internal static int eom(Ccritrecs* e)
	{
		var RetValue = e->critrecN;
		
		return RetValue;
	}

	/// <summary>
	/// xp is not checked against critrecN, so callers must keep it below eom's count.
	/// </summary>
	internal static S_critprop* eon(Ccritrecs* e, int xp)
	{
		return (S_critprop*)((byte*)e->num8 + xp * 304);
	}

	/// <summary>
	/// Clears the two leading fields and sets the three doubles to -1.0.
	/// </summary>
	internal static S_critinput* eoo(S_critinput* e)
	{
		e->num0 = 0;
		e->num32 = 0;
		e->num24 = -1.0;
		e->num8 = -1.0;
		e->num16 = -1.0;
		 
		return e;
	}

	internal static S_critvals* eop(S_critvals* e)
	{
		e->num16 = 0;
		e->num0 = -1.0;
		e->num8 = -1.0;
		 
		return e;
	}

	/// <summary>
	/// Resets every sub-block through its accessor, then crit0, and returns the same pointer so it
	/// can be used in an expression.
	/// </summary>
	internal static S_critprop* eoq(S_critprop* e)
	{
		S_critprop* RetValue;

		eoo(eod(e));
		eoo(eoe(e));
		eoo(eof(e));
		eoo(eog(e));
		eoo(eoh(e));
		eop(eoi(e));
		eop(eoj(e));
		eop(eok(e));
		eop(eol(e));
		e->crit0 = 0;

		RetValue = e;

		return RetValue;
	}
}
