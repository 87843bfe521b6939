/*
 * Gives managed code typed access to native records by reading and writing their fields at fixed
 * byte offsets, and supplies the element helpers that native vectors of pointers need. Records
 * nest at fixed offsets: a PdfCtl at 176 and a GsData at 648 inside an RptGs, and a PdfDoc at 24
 * inside a PdfCtl. Accessors on an outer type therefore use the inner offset plus the inner
 * accessor's offset. RGS_Encode stores the request bits that QLReporter_RunReport later tests, so
 * encoding must come first. The vector helpers read a record whose begin, end and capacity-end
 * addresses sit at offsets 0, 4 and 8, with 4-byte elements.
 */
using System;
using System.Windows.Forms;

namespace jalteno
{
    internal unsafe partial class Module1
    {
        /// <summary>
        /// Copy-constructs *_Val into the storage at _Ptr. A null _Ptr does nothing. The finally
        /// block frees that storage only when CopyConstructBrief throws, because flag is still
        /// false then; the exception still propagates afterwards.
        /// </summary>
        public static void Construct(std.nt* allocator, NM_QPBASE.LabHeadBrief* _Ptr, NM_QPBASE.LabHeadBrief* _Val)
        {
            NM_QPBASE.LabHeadBrief* _Cache = _Ptr;
            bool flag = false;
            try
            {
                if (_Ptr == null)
                {
                    flag = true;
                }
                else
                {
                    CopyConstructBrief(_Ptr, _Val);
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    // Reached only when CopyConstructBrief threw, so memory that never held a
                    // complete brief is released.
                    delete((void*)_Cache, (void*)_Ptr);
                }
            }
        }

        /// <summary>
        /// Works the same way as Construct: a null target is skipped, and the storage is freed only
        /// if the copy throws.
        /// </summary>
        public static void ConstructAt(std.nt* allocator, NM_QPBASE.LabHeadBrief* _Ptr, NM_QPBASE.LabHeadBrief* _Val)
        {
            NM_QPBASE.LabHeadBrief* _Cache = _Ptr;
            bool flag = false;
            try
            {
                if (_Ptr == null)
                {
                    flag = true;
                }
                else
                {
                    CopyConstructBrief(_Ptr, _Val);
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    delete((void*)_Cache, (void*)_Ptr);
                }
            }
        }

        public static NM_QPBASE.LabHeadBrief* AddressOf(NM_QPBASE.LabHeadBrief* _Src)
        {
            return _Src;
        }

        /// <summary>
        /// Passes the range on to UninitializedCopy with a default iterator tag and a zero
        /// argument, and returns that call's result unchanged.
        /// </summary>
        public static NM_QPBASE.LabHeadBrief* UncheckedCopy(NM_QPBASE.LabHeadBrief* _First, NM_QPBASE.LabHeadBrief* _Last, NM_QPBASE.LabHeadBrief* _Dest, std.np* _Al)
        {
            std._Nonscalar_ptr_iterator_tag scalar = default(std._Nonscalar_ptr_iterator_tag);
            return UninitializedCopy(_First, _Last, _Dest, _Al, 0, scalar);
        }

        /// <summary>
        /// Writes the pointer _Src into the slot at _Dest and returns the slot itself, so calls can
        /// be chained.
        /// </summary>
        public static NM_QPBASE.LabHeadBrief** CopyValue(NM_QPBASE.LabHeadBrief** _Dest, NM_QPBASE.LabHeadBrief* _Src)
        {
            *_Dest = _Src;
            return _Dest;
        }

        /// <summary>
        /// Destroys the brief in place by treating it as a LabSrFlds; the memory itself is not
        /// freed here.
        /// </summary>
        public static void Destroy(std.np* allocator, NM_QPBASE.LabHeadBrief* _Ptr)
        {
            DestroyLabSrFlds((NM_QPDB_F3.LabSrFlds*)_Ptr);
        }

        public static NM_QPBASE.LabHeadBrief* NullBrief(NM_QPBASE.LabHeadBrief* brief)
        {
            return null;
        }

        public static void Destroy(std.nt* _Al, NM_QPBASE.LabHeadBrief* _Ptr)
        {
            DestroyLabSrFlds((NM_QPDB_F3.LabSrFlds*)_Ptr);
        }

        /// <summary>
        /// Same construct pattern as the other overloads: it does nothing for a null _Ptr and frees
        /// the storage only if CopyConstructBrief throws.
        /// </summary>
        public static void Construct(std.np* allocator, NM_QPBASE.LabHeadBrief* _Ptr, NM_QPBASE.LabHeadBrief* _Val)
        {
            NM_QPBASE.LabHeadBrief* _Cache = _Ptr;
            bool flag = false;
            try
            {
                if (_Ptr == null)
                {
                    flag = true;
                }
                else
                {
                    CopyConstructBrief(_Ptr, _Val);
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    delete((void*)_Cache, (void*)_Ptr);
                }
            }
        }

        /// <summary>
        /// Destroys in place only, through the LabSrFlds destructor, without releasing memory.
        /// </summary>
        public static void DestroyAt(std.nt* allocator, NM_QPBASE.LabHeadBrief* _Ptr)
        {
            DestroyLabSrFlds((NM_QPDB_F3.LabSrFlds*)_Ptr);
        }

        /// <summary>
        /// Always destroys the object first. Bit 0 of flags then decides whether its memory is
        /// freed as well. The pointer is returned in both cases, so a caller that passes flags 0
        /// gets back storage it can still reuse.
        /// </summary>
        public static void* ScalarDeletingDestructor(NM_QPBASE.LabHeadBrief* _Ptr, uint flags)
        {
            DestroyLabSrFlds((NM_QPDB_F3.LabSrFlds*)_Ptr);
            if ((flags & 1u) != 0u)
            {
                delete((void*)_Ptr);
            }
            return (void*)_Ptr;
        }

        public static NM_QPBASE.LabHeadBrief* GetUnwrapped(NM_QPBASE.LabHeadBrief* _Arg)
        {
            return _Arg;
        }

        /// <summary>
        /// Same null check and same free-on-throw as Construct.
        /// </summary>
        public static void ConstructTraits(std.nt* _Al, NM_QPBASE.LabHeadBrief* _Ptr, NM_QPBASE.LabHeadBrief* _Val)
        {
            NM_QPBASE.LabHeadBrief* _Cache = _Ptr;
            bool flag = false;
            try
            {
                if (_Ptr == null)
                {
                    flag = true;
                }
                else
                {
                    CopyConstructBrief(_Ptr, _Val);
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    delete((void*)_Cache, (void*)_Ptr);
                }
            }
        }

        /// <summary>
        /// Same null check and same free-on-throw as Construct.
        /// </summary>
        public static void ConstructWrapped(std.nt* allocator, NM_QPBASE.LabHeadBrief* _Ptr, NM_QPBASE.LabHeadBrief* _Val)
        {
            NM_QPBASE.LabHeadBrief* _Cache = _Ptr;
            bool flag = false;
            try
            {
                if (_Ptr == null)
                {
                    flag = true;
                }
                else
                {
                    CopyConstructBrief(_Ptr, _Val);
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    delete((void*)_Cache, (void*)_Ptr);
                }
            }
        }

        /// <summary>
        /// Each AK step reads the value the step before wrote, so steps 1 to 4 must run in order.
        /// With dashAK = 5, the sum 5 + 1E+293 rounds to 1E+293 in a double, so the four values
        /// become about 1E+293, 2E+293, 3E+293 and 4E+293.
        /// </summary>
        public static void InitSentinelsAK1()
        {
            Module1.sentinelAK1 = Module1.dashAK + 1E+293;
        }

        public static void InitSentinelsAK2()
        {
            // Reads sentinelAK1, so InitSentinelsAK1 must have run first.
            Module1.sentinelAK2 = Module1.sentinelAK1 + 1E+293;
        }

        public static void InitSentinelsAK3()
        {
            // Depends on sentinelAK2 from the step before.
            Module1.sentinelMinQuantAK = Module1.sentinelAK2 + 1E+293;
        }

        public static void InitSentinelsAK4()
        {
            // Last AK step; it depends on sentinelMinQuantAK.
            Module1.quantMinAK = Module1.sentinelMinQuantAK + 1E+293;
        }

        /// <summary>
        /// The property id is stored as an int at byte 336 of the PropSpec; SetSmPropTraits writes
        /// the same slot.
        /// </summary>
        public static int SmPropTraits(NM_QPBASE.PropSpec* spec)
        {
            return *(int*)((byte*)spec + 336);
        }

        public static void SetSmPropTraits(NM_QPBASE.PropSpec* spec, int id)
        {
            *(int*)((byte*)spec + 336) = id;
        }

        /// <summary>
        /// Writes a flag into the bool at byte 4 of the Propset. This overload differs from the
        /// PropSpec overload only in its argument types.
        /// </summary>
        public static void SetSmPropTraits(NM_QPBASE.Propset* set, bool v)
        {
            *(bool*)((byte*)set + 4) = v;
        }

        /// <summary>
        /// Builds a list row for one property. The name becomes the item text, and the propid
        /// becomes the Tag. One sub-item is added for each column that has a case in the switch.
        /// Columns are walked in enum order up to but not including oDisplayed, so sub-items appear
        /// in that order.
        /// </summary>
        public static System.Windows.Forms.ListViewItem CreateItemFromName(string smPropName)
        {
            NM_MAIN.PropTraits proptraits;
            ListViewItem.ListViewSubItemCollection items;
            NM_MAIN.PropGridParams.PropCols column;

            ListViewItem item = new ListViewItem(smPropName);
            proptraits = new NM_MAIN.PropTraits();

            // Fills the traits object in place. Every value copied into the row below comes from
            // this call.
            LoadPropTraits(smPropName, proptraits);

            item.Tag = proptraits.propid;
            items = item.SubItems;

            column = NM_MAIN.PropGridParams.PropCols.oPropName;
            // A do-while, so the body runs at least once even if oDisplayed does not lie above
            // oPropName. Enum values with no case, including oPropName itself, add no sub-item, so
            // later sub-items move down one index.
            do
            {
                switch (column)
                {
                    case NM_MAIN.PropGridParams.PropCols.oCritLevelStr:
                        items.Add(proptraits.smcritlevel);
                        break;
                    case NM_MAIN.PropGridParams.PropCols.oTargTypeStr:
                        items.Add(proptraits.smtargtype);
                        break;
                    case NM_MAIN.PropGridParams.PropCols.oTargValStr:
                        items.Add(proptraits.smtargval);
                        break;
                    case NM_MAIN.PropGridParams.PropCols.oProfSmallAlarmValStr:
                        items.Add(proptraits.smalldev);
                        break;
                    case NM_MAIN.PropGridParams.PropCols.oPropLoStr:
                        items.Add(proptraits.smloval);
                        break;
                    case NM_MAIN.PropGridParams.PropCols.oPropHiStr:
                        items.Add(proptraits.smhival);
                        break;
                    case NM_MAIN.PropGridParams.PropCols.oErrRepStr:
                        items.Add(proptraits.smestnr);
                        break;
                }
                // Steps through every numeric value between the two enum bounds, including any
                // value that has no name.
                ++column;
            } while (column < NM_MAIN.PropGridParams.PropCols.oDisplayed);

            return item;
        }

        /// <summary>
        /// AL counterpart of the AK chain: AL1 through AL4 must run in order, each adding 1E+293 to
        /// the value the step before wrote.
        /// </summary>
        public static void InitSentinelsAL1()
        {
            Module1.sentinelAL1 = Module1.dashAL + 1E+293;
        }

        public static void InitSentinelsAL2()
        {
            // Depends on sentinelAL1.
            Module1.sentinelAL2 = Module1.sentinelAL1 + 1E+293;
        }

        public static void InitSentinelsAL3()
        {
            // Depends on sentinelAL2.
            Module1.sentinelMinQuantAL = Module1.sentinelAL2 + 1E+293;
        }

        public static void InitSentinelsAL4()
        {
            // Depends on sentinelMinQuantAL.
            Module1.quantMinAL = Module1.sentinelMinQuantAL + 1E+293;
        }

        /// <summary>
        /// Reads the int at byte 8 of the propdefs list.
        /// </summary>
        public static int GetPropdefsSnr(NM_QPBASE.PropdefsList_F3* propdefs)
        {
            return *(int*)((byte*)propdefs + 8);
        }

        /// <summary>
        /// Reads the int at byte 1208 of the instance info.
        /// </summary>
        public static int GetVsn(NM_MAIN.Cinstanceinfo* info)
        {
            return *(int*)((byte*)info + 1208);
        }

        /// <summary>
        /// Raises an error when the height stored at byte 144 is zero or negative. A NaN value
        /// fails the &lt;= test, so NaN raises nothing.
        /// </summary>
        public static void CheckLogHeight(NM_MAIN.RptHdrsBlock* block)
        {
            if (*(double*)((byte*)block + 144) <= 0d)
            {
                RaiseLogHeightError(block);
            }
        }

        /// <summary>
        /// The flag is the first byte of the report record, at offset 0.
        /// </summary>
        public static void UpdatePdfGsStatusPrnt(NM_MAIN.ShellRptBase* report, bool val)
        {
            *(bool*)report = val;
        }

        /// <summary>
        /// PdfDoc geometry: five doubles at bytes 40 through 72, 8 bytes apart.
        /// </summary>
        public static double TopMrgn(PdfDoc* doc)
        {
            return *(double*)((byte*)doc + 40);
        }

        public static double LeftMrgn(PdfDoc* doc)
        {
            return *(double*)((byte*)doc + 48);
        }

        public static double PageSzHorz(PdfDoc* doc)
        {
            return *(double*)((byte*)doc + 56);
        }

        public static double PageSzVert(PdfDoc* doc)
        {
            return *(double*)((byte*)doc + 64);
        }

        public static double NextPosition(PdfDoc* doc)
        {
            return *(double*)((byte*)doc + 72);
        }

        /// <summary>
        /// True when the int at byte 104 is zero or greater. For example, -1 gives false and 0
        /// gives true.
        /// </summary>
        public static bool CreatePdfOK(PdfDoc* doc)
        {
            int created;
            if (*(int*)((byte*)doc + 104) < 0)
            {
                created = 0;
            }
            else
            {
                created = 1;
            }
            return created != 0;
        }

        /// <summary>
        /// Reads the double at byte 312 of the settings block.
        /// </summary>
        public static double CurrentWidth(PdfSettings* settings)
        {
            return *(double*)((byte*)settings + 312);
        }

        /// <summary>
        /// Returns the address of the settings block embedded in the control, not a copy of it.
        /// Writes through the result therefore change the control.
        /// </summary>
        public static PdfSettings* Settings(PdfCtl* ctl)
        {
            return (PdfSettings*)((byte*)ctl + 136);
        }

        /// <summary>
        /// The control's PdfDoc sits at byte 24, so these geometry fields are the PdfDoc fields
        /// moved by 24. For example, the top margin at 40 in PdfDoc is at 64 here.
        /// </summary>
        public static double TopMrgn(PdfCtl* ctl)
        {
            return *(double*)((byte*)ctl + 64);
        }

        public static double LeftMrgn(PdfCtl* ctl)
        {
            return *(double*)((byte*)ctl + 72);
        }

        public static double PageSzHorz(PdfCtl* ctl)
        {
            return *(double*)((byte*)ctl + 80);
        }

        public static double PageSzVert(PdfCtl* ctl)
        {
            return *(double*)((byte*)ctl + 88);
        }

        public static double NextPosition(PdfCtl* ctl)
        {
            return *(double*)((byte*)ctl + 96);
        }

        /// <summary>
        /// Opens the PdfDoc embedded at byte 24 of the control and returns the engine's result code
        /// unchanged.
        /// </summary>
        public static int OpenPdf(PdfCtl* ctl, sbyte* szfilename, sbyte* sztitle)
        {
            return NM_engine_OpenPdfDoc((PdfDoc*)((byte*)ctl + 24), szfilename, sztitle);
        }

        /// <summary>
        /// Passes the abort flag to the engine for the embedded PdfDoc and returns its int result.
        /// </summary>
        public static int PdfStream(PdfCtl* ctl, bool isaborted)
        {
            return NM_engine_GetPdfDoc((PdfDoc*)((byte*)ctl + 24), isaborted);
        }

        public static void ClosePdfDoc(PdfCtl* ctl)
        {
            NM_engine_ClosePdfDoc((PdfDoc*)((byte*)ctl + 24));
        }

        /// <summary>
        /// Reads byte 128, which is 24 + 104, so it tests the same field as CreatePdfOK(PdfDoc*) on
        /// the embedded document.
        /// </summary>
        public static bool CreatePdfOK(PdfCtl* ctl)
        {
            int created;
            if (*(int*)((byte*)ctl + 128) < 0)
            {
                created = 0;
            }
            else
            {
                created = 1;
            }
            return created != 0;
        }

        /// <summary>
        /// Treats the whole control as a PdfBase_lo, so that record must begin at offset 0 of the
        /// control.
        /// </summary>
        public static sbyte* ExtractErrorText(PdfCtl* ctl, PDFlib.Exception* ex)
        {
            return ExtractPdfErrText((PdfBase_lo*)ctl, ex);
        }

        /// <summary>
        /// Sizes the string buffer at byte 8 of the control. len is reinterpreted as unsigned, so
        /// -1 arrives as 4294967295.
        /// </summary>
        public static sbyte* ReserveTextBuffer(PdfCtl* ctl, int len)
        {
            return CuStrBuffer_Set((NM_LQUT_EC.CuStrBuffer*)((byte*)ctl + 8), (uint)len);
        }

        /// <summary>
        /// The six path getters read pointers from 4-byte slots at bytes 156 through 176. Each
        /// returns the stored pointer itself, not a copy of the text.
        /// </summary>
        public static sbyte* getfilename(NM_MAIN.Cgsintfile* file)
        {
            return *(sbyte**)((byte*)file + 156);
        }

        public static sbyte* getcurpath(NM_MAIN.Cgsintfile* file)
        {
            return *(sbyte**)((byte*)file + 160);
        }

        public static sbyte* getfullpath(NM_MAIN.Cgsintfile* file)
        {
            return *(sbyte**)((byte*)file + 164);
        }

        public static sbyte* getprevpath(NM_MAIN.Cgsintfile* file)
        {
            return *(sbyte**)((byte*)file + 168);
        }

        public static sbyte* getbasepath(NM_MAIN.Cgsintfile* file)
        {
            return *(sbyte**)((byte*)file + 172);
        }

        public static sbyte* getworkpath(NM_MAIN.Cgsintfile* file)
        {
            return *(sbyte**)((byte*)file + 176);
        }

        /// <summary>
        /// Integer and double fields of the file record follow. The border doubles are not in
        /// offset order: left is at 40, top at 88, center at 104, right at 96 and bottom at 112.
        /// </summary>
        public static int getDJdoff(NM_MAIN.Cgsintfile* file)
        {
            return *(int*)((byte*)file + 48);
        }

        public static int getMJdr(NM_MAIN.Cgsintfile* file)
        {
            return *(int*)((byte*)file + 52);
        }

        public static double LeftBorder(NM_MAIN.Cgsintfile* file)
        {
            return *(double*)((byte*)file + 40);
        }

        public static double TopBorder(NM_MAIN.Cgsintfile* file)
        {
            return *(double*)((byte*)file + 88);
        }

        public static double RightBorder(NM_MAIN.Cgsintfile* file)
        {
            return *(double*)((byte*)file + 96);
        }

        public static double BottomBorder(NM_MAIN.Cgsintfile* file)
        {
            return *(double*)((byte*)file + 112);
        }

        public static double XOffsetToNext(NM_MAIN.Cgsintfile* file)
        {
            return *(double*)((byte*)file + 120);
        }

        public static double CenterBorder(NM_MAIN.Cgsintfile* file)
        {
            return *(double*)((byte*)file + 104);
        }

        public static int LinksInUse(NM_MAIN.Cgsintfile* file)
        {
            return *(int*)((byte*)file + 128);
        }

        public static int QSelectPfNum(NM_MAIN.Cgsintfile* file)
        {
            return *(int*)((byte*)file + 132);
        }

        public static int CurPageHeight(NM_MAIN.Cgsintfile* file)
        {
            return *(int*)((byte*)file + 136);
        }

        public static int CurPageWidth(NM_MAIN.Cgsintfile* file)
        {
            return *(int*)((byte*)file + 140);
        }

        /// <summary>
        /// Reinterprets the stored int as unsigned, so a stored -1 reads as 4294967295.
        /// </summary>
        public static uint OffScaleCount(NM_MAIN.Cgsintfile* file)
        {
            return (uint)(*(int*)((byte*)file + 144));
        }

        /// <summary>
        /// The entry count at byte 192 is stored separately from the table base at byte 196.
        /// </summary>
        public static int GsCount(NM_MAIN.GsData* data)
        {
            return *(int*)((byte*)data + 192);
        }

        /// <summary>
        /// Entries are 64 bytes each, placed after the base address stored as an int at byte 196.
        /// For example, xpd 3 gives base + 192. There is no range check, so the caller must keep
        /// xpd inside the table.
        /// </summary>
        public static NM_MAIN.gs_s* GsEntry(NM_MAIN.GsData* data, int xpd)
        {
            return (NM_MAIN.gs_s*)(xpd * 64 + *(int*)((byte*)data + 196));
        }

        public static int WaitBefore(NM_MAIN.GsData* data)
        {
            return *(int*)((byte*)data + 208);
        }

        public static double PdfFrameWidth(NM_MAIN.GsData* data)
        {
            return *(double*)((byte*)data + 200);
        }

        /// <summary>
        /// GsData begins with its Cgsintfile, so the same address serves as both.
        /// </summary>
        public static NM_MAIN.Cgsintfile* GsIntFile(NM_MAIN.GsData* data)
        {
            return (NM_MAIN.Cgsintfile*)data;
        }

        /// <summary>
        /// The GsData is embedded at byte 648 of the report; the PdfCtl accessor below uses byte
        /// 176.
        /// </summary>
        public static NM_MAIN.GsData* TaskData(NM_MAIN.RptGs* report)
        {
            return (NM_MAIN.GsData*)((byte*)report + 648);
        }

        public static PdfCtl* PdfControl(NM_MAIN.RptGs* report)
        {
            return (PdfCtl*)((byte*)report + 176);
        }

        /// <summary>
        /// Prepares and opens the report's PDF output. If the open returns 0, the current PDF
        /// settings are saved. The function returns the open result either way.
        /// </summary>
        public static int RGS_Start_Pdf(NM_MAIN.RptGs* report, std.bo* scfilepdf, sbyte* szrpttitle)
        {
            // Byte 176 is the report's PdfCtl, so the status update refers to the same control
            // that is opened below.
            UpdatePdfGsStatus((NM_MAIN.RptHdrsBase*)report, (PdfCtl*)((byte*)report + 176));
            // Stores UsePreloadFile into the flag at byte 184 of the report's GsData before the
            // document opens.
            usepftbl_withinrangedbs((NM_MAIN.GsData*)((byte*)report + 648), UsePreloadFile);

            PdfSettings* settings;

            int hpdf;
            sbyte* sbyteArg;
            // When the uint at byte 20 is 16 or more, the characters are reached through the
            // pointer stored at offset 0. Otherwise they lie inline from offset 0.
            if (16u <= *(uint*)((byte*)scfilepdf + 20))
            {
                sbyteArg = *(sbyte**)scfilepdf;
            }
            else
            {
                sbyteArg = (sbyte*)scfilepdf;
            }
            // Byte 200 is 176 + 24, the PdfDoc embedded in the report's PdfCtl, the same one
            // PdfStream and ClosePdfDoc use through the control.
            hpdf = NM_engine_OpenPdfDoc((PdfDoc*)((byte*)report + 200), sbyteArg, szrpttitle);

            if (hpdf == 0)
            {
                // Byte 312 is 176 + 136, the control's settings block, the same address
                // Settings(PdfCtl*) returns.
                settings = (PdfSettings*)((byte*)report + 312);
                p_SavPdfPArms(settings);
                p_SavPdfMArms(settings);
            }

            return hpdf;
        }

        /// <summary>
        /// Stores rq at byte 168 before encoding. QLReporter_RunReport reads its bits from there
        /// later, so this call must come first.
        /// </summary>
        public static int RGS_Encode(NM_MAIN.RptGs* report, int nkeys, NM_QPDB_F3.LabHeadKaFlds* akeys, uint rq)
        {
            *(int*)((byte*)report + 168) = (int)rq;
            return NM_engine_TSC_Encode((NM_MAIN.GsData*)((byte*)report + 648), nkeys, akeys, rq);
        }

        /// <summary>
        /// Runs up to three report stages according to the bits stored by RGS_Encode, in a fixed
        /// order: 0x2000 (view), 0x1000 (PDF export), then 0x8000 (sums). The first two stop the
        /// run on a nonzero result. For example, rq 0x3000 runs the view and then the export. rq 0
        /// returns 0.
        /// </summary>
        public static int QLReporter_RunReport(NM_MAIN.RptGs* report)
        {
            int retcode = 0;

            if ((*(int*)((byte*)report + 168) & 8192) != 0)
            {
                retcode = QLReport_ForPFLabel_View(report);
                if (retcode != 0)
                {
                    return retcode;
                }
            }

            if ((*(int*)((byte*)report + 168) & 4096) != 0)
            {
                retcode = QLReport_PdfExpPrOn(report);
                if (retcode != 0)
                {
                    return retcode;
                }
            }

            // The sums stage runs last, and its result is returned whether or not it is zero.
            if ((*(int*)((byte*)report + 168) & 32768) != 0)
            {
                retcode = QLReport_PDF_SmplLdsSums(report);
            }

            return retcode;
        }

        /// <summary>
        /// Reports 0 without checking what the preload did.
        /// </summary>
        public static int QLReport_TSK_GS_PrelSummary4PDF(NM_MAIN.ShellRptGrasum* report)
        {
            ShellRptPreload((NM_MAIN.ShellRptBase*)report, UseAlternatePFArchiveFile);
            return 0;
        }

        /// <summary>
        /// Runs the report destructor, then frees the memory only when bit 0 of flags is set. The
        /// pointer is returned in either case.
        /// </summary>
        public static void* ScalarDeletingDestructor(NM_MAIN.RptGs* report, uint flags)
        {
            RptGsDestructor(report);
            if ((flags & 1u) != 0u)
            {
                delete((void*)report);
            }
            return (void*)report;
        }

        /// <summary>
        /// Destroys the header block in place and hands back the same pointer, which still refers
        /// to allocated storage.
        /// </summary>
        public static NM_MAIN.RptHdrsBase* DestroyHeaders(NM_MAIN.RptHdrsBase* headers)
        {
            RptHdrsBlockDestructor((NM_MAIN.RptHdrsBlock*)headers);
            return headers;
        }

        /// <summary>
        /// AM counterpart of the sentinel chain: AM1 to AM4 must run in order, each adding 1E+293
        /// to the value before.
        /// </summary>
        public static void InitSentinelsAM1()
        {
            Module1.sentinelAM1 = Module1.dashAM + 1E+293;
        }

        public static void InitSentinelsAM2()
        {
            // Depends on sentinelAM1.
            Module1.sentinelAM2 = Module1.sentinelAM1 + 1E+293;
        }

        public static void InitSentinelsAM3()
        {
            // Depends on sentinelAM2.
            Module1.sentinelMinQuantAM = Module1.sentinelAM2 + 1E+293;
        }

        public static void InitSentinelsAM4()
        {
            // Depends on sentinelAM3's result, sentinelMinQuantAM.
            Module1.quantMinAM = Module1.sentinelMinQuantAM + 1E+293;
        }

        /// <summary>
        /// Saves the path into the string at the start of gsfile, then opens the file embedded at
        /// byte 24 and switches it to view 1. It returns the first nonzero code, or 0 if both steps
        /// succeed.
        /// </summary>
        public static int CreateDocType(NM_MAIN.Cgsintfile* gsfile, sbyte* szpath)
        {
            sbyte* end;
            uint slen;
            NM_MAIN.Cgsintfile* file;
            int retscan;

            // Measures the zero-terminated path by hand. An empty path gives slen 0 without
            // entering the loop. "abc" stops at its terminator after three steps, so slen is 3.
            if (*szpath == 0)
            {
                slen = 0u;
            }
            else
            {
                end = szpath;
                do
                {
                    ++end;
                }
                while (*end != 0);
                slen = (uint)(end - szpath);
            }

            AssignString((std.bo*)gsfile, szpath, slen);
            file = (NM_MAIN.Cgsintfile*)((byte*)gsfile + 24);

            retscan = CuFile_open((NM_LQUT_EC.CuFile*)file, szpath, 532480u);
            // The view switch runs only after a successful open, which returns 0.
            if (retscan == 0)
            {
                retscan = Pcuasciifile_switchview((NM_LQUT_EC.CuFile*)file, 1, 0L);
            }

            return retscan;
        }

        /// <summary>
        /// Reopens the file using the path CreateDocType stored, with other open flags, and then
        /// switches the view as CreateDocType does.
        /// </summary>
        public static int CheckFileType(NM_MAIN.Cgsintfile* gsfile)
        {
            int rtv;
            NM_MAIN.Cgsintfile* file;
            sbyte* sbyteArg;
            // Same inline-or-pointer rule as in RGS_Start_Pdf: a value of 16 or more at byte 20
            // means the text is reached through the pointer at offset 0.
            if (16u <= *(uint*)((byte*)gsfile + 20))
            {
                sbyteArg = *(sbyte**)gsfile;
            }
            else
            {
                sbyteArg = (sbyte*)gsfile;
            }
            file = (NM_MAIN.Cgsintfile*)((byte*)gsfile + 24);

            rtv = CuFile_open((NM_LQUT_EC.CuFile*)file, sbyteArg, 135168u);
            if (rtv == 0)
            {
                rtv = Pcuasciifile_switchview((NM_LQUT_EC.CuFile*)file, 1, 0L);
            }
            return rtv;
        }

        /// <summary>
        /// AN counterpart of the sentinel chain: AN1 to AN4 must run in order.
        /// </summary>
        public static void InitSentinelsAN1()
        {
            Module1.sentinelAN1 = Module1.dashAN + 1E+293;
        }

        public static void InitSentinelsAN2()
        {
            // Depends on sentinelAN1.
            Module1.sentinelAN2 = Module1.sentinelAN1 + 1E+293;
        }

        public static void InitSentinelsAN3()
        {
            // Depends on sentinelAN2.
            Module1.sentinelMinQuantAN = Module1.sentinelAN2 + 1E+293;
        }

        public static void InitSentinelsAN4()
        {
            // Depends on sentinelMinQuantAN.
            Module1.quantMinAN = Module1.sentinelMinQuantAN + 1E+293;
        }

        /// <summary>
        /// Rounds halves away from zero: 2.5 gives 3, -2.5 gives -3 and -2.4 gives -2.
        /// </summary>
        public static double round(double num)
        {
            if (num < 0d)
            {
                return Math.Ceiling(num - 0.5);
            }
            else
            {
                return Math.Floor(num + 0.5);
            }
        }

        /// <summary>
        /// Uses the same half-away-from-zero rule as round, then truncates to int. For example, 1.5
        /// gives 2 and -1.5 gives -2.
        /// </summary>
        public static int iround(double f)
        {
            double temp;
            if (f < 0)
                temp = Math.Ceiling(f - 0.5);
            else
                temp = Math.Floor(f + 0.5);

            return (int)temp;
        }

        /// <summary>
        /// Returns the address of the header fields embedded at byte 8 of the lot record.
        /// </summary>
        public static std.bo* DtHeaderFlds(NM_QPBASE.LotRec* lot)
        {
            return (std.bo*)((byte*)lot + 8);
        }

        /// <summary>
        /// True exactly when the variant at byte 152 is not empty.
        /// </summary>
        public static bool hasppvrelpersonal(NM_QPBASE.LotInfo* info)
        {
            int hasValue;
            if (FncVarIsEmpty((std.bo*)((byte*)info + 152)))
            {
                hasValue = 0;
            }
            else
            {
                hasValue = 1;
            }
            return hasValue != 0;
        }

        public static NM_QPDB_F3.KbLabHead* KbLabHeadOf(NM_QPBASE.LabHeadFull* head)
        {
            return (NM_QPDB_F3.KbLabHead*)((byte*)head + 16);
        }

        /// <summary>
        /// True exactly when the variant at byte 208 of the full head is not empty.
        /// </summary>
        public static bool EditInfoRetrieved(NM_QPBASE.LabHeadFull* head)
        {
            int retrieved;
            if (FncVarIsEmpty((std.bo*)((byte*)head + 208)))
            {
                retrieved = 0;
            }
            else
            {
                retrieved = 1;
            }
            return retrieved != 0;
        }

        /// <summary>
        /// The NextLabHeadFromDB record is treated as a LabHeadSelect starting at the same address.
        /// </summary>
        public static void MakeCurrentSelect(NM_MAIN.NextLabHeadFromDB* next)
        {
            LabHeadSelect_SetKbapi((NM_QPDB_F3.LabHeadSelect*)next);
        }

        public static void set_amp(bool v)
        {
            amp = v;
        }

        /// <summary>
        /// Sets up the display with the int at byte 8 of def, then applies def's conditions. This
        /// overload calls the uint overload first.
        /// </summary>
        public static void InitRunSmplDspltSet(NM_MAIN.Scabasic* self, NM_QPBASE.PropAtts_bin* def)
        {
            InitRunSmplDspltSet(self, (uint)(*(int*)((byte*)def + 8)));
            imrptconds_CA(self, def);
        }

        /// <summary>
        /// Returns the record at index xp, or null. The stride comes from the mode at byte 8: 160
        /// bytes for mode 0 and 200 for mode 1. Any other mode, or an xp not below the count at
        /// byte 4, gives null. For example, xp 2 in mode 1 gives base + 400.
        /// </summary>
        public static NM_MAIN.Scabasic* SCArec(NM_MAIN.Ccagroup* group, int xp)
        {
            if (xp < *(int*)((byte*)group + 4))
            {
                int mapflag = *(int*)((byte*)group + 8);
                if (mapflag == 0)
                {
                    return (NM_MAIN.Scabasic*)(xp * 160 + *(int*)group);
                }
                if (mapflag == 1)
                {
                    return (NM_MAIN.Scabasic*)(xp * 200 + *(int*)group);
                }
            }
            return null;
        }

        public static void SetValsAtStage(NM_MAIN.STRrec_base* rec, NM_MAIN.STRrec_base.Labinfo* li, int xp, std.bo* sc)
        {
            // Stage values are 24-byte elements after the base address stored as the first int of
            // li.
            set_valsAtindex((std.bo*)(xp * 24 + *(int*)li), sc);
        }

        /// <summary>
        /// Returns null when li is null or its stored base is 0; otherwise it returns the 24-byte
        /// element at xp. For example, xp 2 gives base + 48.
        /// </summary>
        public static std.bo* GetpSavPivotvalsAtStage(NM_MAIN.STRrec_base* rec, NM_MAIN.STRrec_base.Labinfo* li, int xp)
        {
            if (li != null)
            {
                uint thisOffset;
                thisOffset = (uint)(*(int*)li);
                if (thisOffset != 0u)
                {
                    return (std.bo*)(xp * 24 + (int)thisOffset);
                }
            }

            return null;
        }

        public static void set_full_snr(NM_MAIN.STRrec_base* rec, int snr)
        {
            *(int*)rec = snr;
        }

        public static bool UseSummaryEnc(NM_MAIN.STRrec_base* rec, NM_MAIN.STRrec_base.Labinfo* li)
        {
            // The flag is the byte at offset 20 of the Labinfo.
            return *((byte*)li + 20) != 0;
        }

        public static int* PivotValues(NM_MAIN.STRrecset_base* set)
        {
            return *(int**)((byte*)set + 20);
        }

        /// <summary>
        /// Sets the current pivot index at byte 24 to -1, which is outside every valid index.
        /// </summary>
        public static void init_curSPivotIndx(NM_MAIN.STRrecset_base* set)
        {
            *(int*)((byte*)set + 24) = -1;
        }

        /// <summary>
        /// The SmplSelectHi record is used directly as a SmplRowsSelect for these row queries.
        /// </summary>
        public static int TotalRows(NM_MAIN.SmplSelectHi* select)
        {
            return SmplRows_rcount((NM_QPDB_F3.SmplRowsSelect*)select);
        }

        public static sbyte* RowsWithOrWithout(NM_MAIN.SmplSelectHi* select)
        {
            return SmplRowsWithOrWithout((NM_QPDB_F3.SmplRowsSelect*)select);
        }

        public static sbyte* SelectProp(NM_MAIN.SmplSelectHi* select, int xprop)
        {
            return SmplRowsProp_select_sva((NM_QPDB_F3.SmplRowsSelect*)select, xprop);
        }

        /// <summary>
        /// The CuFile sits at byte 24 of the file record, the same offset CreateDocType opens.
        /// </summary>
        public static void RereadLong(NM_MAIN.Cgsintfile* file)
        {
            CuFile_rrlong((NM_LQUT_EC.CuFile*)((byte*)file + 24));
        }

        public static void STRrec_DBPivotConstructor(NM_MAIN.STRrec* rec, int* abcodes)
        {
            // An STRrec embeds its Labinfo at byte 12. That is why the STRrec overloads below read
            // byte 12 and byte 32 (12 + 20).
            STRrec_base_DBPivotConstructor((NM_MAIN.STRrec_base*)rec,
               (NM_MAIN.STRrec_base.Labinfo*)((byte*)rec + 12), abcodes);
        }

        public static void SetValsAtStage(NM_MAIN.STRrec* rec, int xp, std.bo* sc)
        {
            set_valsAtindex((std.bo*)(xp * 24 + *(int*)((byte*)rec + 12)), sc);
        }

        public static bool UseSummaryEnc(NM_MAIN.STRrec* rec)
        {
            return *((byte*)rec + 32) != 0;
        }

        /// <summary>
        /// Reads the int at byte 36 of the record set.
        /// </summary>
        public static int MatchedCount(NM_MAIN.STRrecset* set)
        {
            return *(int*)((byte*)set + 36);
        }

        /// <summary>
        /// Appends a new record to the set, fills it from the sample, and returns it. Every call
        /// adds a new record.
        /// </summary>
        public static NM_MAIN.STRrec* Getpprecinset(NM_MAIN.STRrecset* set, NM_QPBASE.SmplRec* smplrec)
        {
            NM_MAIN.STRrec* psetRec;

            psetRec = GrowSetref_addRec(set);
            InitSpivotPropFromSample(set, smplrec, psetRec);

            return psetRec;
        }

        /// <summary>
        /// Stores the flag that RGS_Start_Pdf sets before it opens the document.
        /// </summary>
        public static void usepftbl_withinrangedbs(NM_MAIN.GsData* data, bool usecurrentpf)
        {
            *(bool*)((byte*)data + 184) = usecurrentpf;
        }

        /// <summary>
        /// Links in the file at byte 476 of GsData. A zero result from that step gives -144;
        /// otherwise the view-switch result is returned.
        /// </summary>
        public static int CheckIfQld(NM_MAIN.GsData* data)
        {
            int pfReadError;
            NM_MAIN.GsData* atThePf;

            atThePf = (NM_MAIN.GsData*)((byte*)data + 476);

            if (NM_engine_gsi_LinkBlockIn((NM_LQUT_EC.CuFile*)atThePf) == 0)
            {
                pfReadError = -144;
            }
            else
            {
                pfReadError = Pcuasciifile_switchview((NM_LQUT_EC.CuFile*)atThePf, 1, 0L);
            }

            return pfReadError;
        }

        public static void filterlot_InTableName(NM_MAIN.SmplSelectHi* select)
        {
            SmplRows_ProcessTableInfo((NM_QPDB_F3.SmplRowsSelect*)select);
        }

        /// <summary>
        /// Constructs the LabHeadSelect in place at next and returns the same pointer.
        /// </summary>
        public static NM_MAIN.NextLabHeadFromDB* NextLabhed_DummyInc(NM_MAIN.NextLabHeadFromDB* next)
        {
            LabHeadSelectConstructor((NM_QPDB_F3.LabHeadSelect*)next);
            return next;
        }

        public static void NextLabhed_AddQueryFilter(NM_MAIN.NextLabHeadFromDB* next)
        {
            LabHeadSelect_CompleteResultConstruction((NM_QPDB_F3.LabHeadSelect*)next);
        }

        /// <summary>
        /// Appends the pointer held in *_Val. If _Val points into the vector's own storage, its
        /// index is taken before Reserve runs, and the element is read again through the begin
        /// pointer read afterwards. For example, begin 1000 and _Val 1008 give index 2.
        /// </summary>
        public static void PushBack(std.jd* vector, NM_MAIN.STRrec_base** _Val)
        {
            uint last = *(uint*)((byte*)vector + 4);
            bool inside = (uint)_Val < last && *(uint*)vector <= (uint)_Val;

            if (inside)
            {
                int index = (int)(((byte*)_Val - *(byte**)vector) >> 2);
                // End equal to capacity end means the buffer is full, so more room is requested
                // before the slot at end is written.
                if (last == *(uint*)((byte*)vector + 8))
                {
                    Reserve(vector, 1u);
                }
                NM_MAIN.STRrec_base** source = *(NM_MAIN.STRrec_base***)vector + index;
                NM_MAIN.STRrec_base** slot = *(NM_MAIN.STRrec_base***)((byte*)vector + 4);
                NM_MAIN.STRrec_base** cache = slot;
                bool constructed = false;
                try
                {
                    if (slot == null)
                    {
                        constructed = true;
                    }
                    else
                    {
                        *slot = *source;
                        constructed = true;
                    }
                }
                finally
                {
                    if (!constructed)
                    {
                        // Reached only if the copy threw; it releases the slot before the
                        // exception propagates.
                        delete((void*)cache, (void*)slot);
                    }
                }
                *(int*)((byte*)vector + 4) += 4;
            }
            else
            {
                if (last == *(uint*)((byte*)vector + 8))
                {
                    Reserve(vector, 1u);
                }
                NM_MAIN.STRrec_base** slot = *(NM_MAIN.STRrec_base***)((byte*)vector + 4);
                // A null slot is skipped, but the end pointer still moves by 4 bytes.
                if (slot != null)
                {
                    *slot = *_Val;
                }
                *(int*)((byte*)vector + 4) += 4;
            }
        }

        /// <summary>
        /// True when begin &lt;= _Ptr &lt; end, so the end address itself counts as outside.
        /// </summary>
        public static bool IsInside(std.jd* vector, NM_MAIN.STRrec_base** _Ptr)
        {
            return (uint)_Ptr < *(uint*)((byte*)vector + 4) && *(uint*)vector <= (uint)_Ptr;
        }

        public static void OrphanRange(std.jd* vector, NM_MAIN.STRrec_base** first, NM_MAIN.STRrec_base** last)
        {
        }

        /// <summary>
        /// Free element count: (capacity end - end) / 4. For example, 40 free bytes give 10.
        /// </summary>
        public static uint UnusedCapacity(std.jd* vector)
        {
            return (uint)((*(int*)((byte*)vector + 8) - *(int*)((byte*)vector + 4)) >> 2);
        }

        /// <summary>
        /// 1073741823 elements of 4 bytes each is 4294967292 bytes, which still fits in a uint.
        /// </summary>
        public static uint MaxSize(std.jd* vector)
        {
            return 1073741823u;
        }

        /// <summary>
        /// Proposes a new capacity: the current capacity plus half of it, or _Count if that is
        /// larger. For example, capacity 10 and _Count 11 give 15, capacity 10 and _Count 20 give
        /// 20, and capacity 0 and _Count 1 give 1. If growth would pass the maximum size, grown is
        /// 0 and _Count is returned.
        /// </summary>
        public static uint GrowTo(std.jd* vector, uint _Count)
        {
            uint capacity = (uint)((*(int*)((byte*)vector + 8) - *(int*)vector) >> 2);
            uint half = capacity >> 1;
            uint grown;
            if (1073741823u - half < capacity)
            {
                grown = 0u;
            }
            else
            {
                grown = half + capacity;
            }
            if (grown >= _Count)
            {
                return grown;
            }
            return _Count;
        }

        public static uint Capacity(std.jd* vector)
        {
            return (uint)((*(int*)((byte*)vector + 8) - *(int*)vector) >> 2);
        }

        /// <summary>
        /// Zero elements returns null without allocating. A count above the maximum goes to
        /// ThrowBadAlloc. Otherwise it allocates 4 bytes per element, and the size limit keeps that
        /// product inside a uint.
        /// </summary>
        public static NM_MAIN.STRrec_base** Allocate(std.jf* allocator, uint _Count)
        {
            void* memory = null;
            if (_Count != 0u)
            {
                if (1073741823u < _Count)
                {
                    ThrowBadAlloc();
                    return null;
                }
                memory = @new(_Count << 2);
                if (memory == null)
                {
                    ThrowBadAlloc();
                    return null;
                }
            }
            return (NM_MAIN.STRrec_base**)memory;
        }

        public static uint MaxSize(std.jf* allocator)
        {
            return 1073741823u;
        }

        /// <summary>
        /// Same rules as the other Allocate: null for 0, ThrowBadAlloc for counts above the maximum
        /// or a null allocation.
        /// </summary>
        public static NM_MAIN.STRrec_base** Allocate(std.ji* allocator, uint _Count)
        {
            void* memory = null;
            if (_Count != 0u)
            {
                if (1073741823u < _Count)
                {
                    ThrowBadAlloc();
                    return null;
                }
                memory = @new(_Count << 2);
                if (memory == null)
                {
                    ThrowBadAlloc();
                    return null;
                }
            }
            return (NM_MAIN.STRrec_base**)memory;
        }

        public static uint MaxSize(std.ji* _Al)
        {
            return 1073741823u;
        }

        public static uint MaxSizeTraits(std.ji* allocator)
        {
            return 1073741823u;
        }

        public static NM_MAIN.STRrec_base** AddressOf(NM_MAIN.STRrec_base** _Val)
        {
            return _Val;
        }

        /// <summary>
        /// Copies the pointer value into *_Ptr. The finally block frees _Ptr only if the copy
        /// throws, and a null _Ptr does nothing.
        /// </summary>
        public static void Construct(std.jf* allocator, NM_MAIN.STRrec_base** _Ptr, NM_MAIN.STRrec_base** _Val)
        {
            NM_MAIN.STRrec_base** _Cache = _Ptr;
            bool flag = false;
            try
            {
                if (_Ptr == null)
                {
                    flag = true;
                }
                else
                {
                    *_Ptr = *_Val;
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    delete((void*)_Cache, (void*)_Ptr);
                }
            }
        }

        /// <summary>
        /// Copies the pointer into *_Ptr, skipping a null target.
        /// </summary>
        public static void ConstructAt(std.jf* allocator, NM_MAIN.STRrec_base** _Ptr, NM_MAIN.STRrec_base** _Val)
        {
            if (_Ptr != null)
            {
                *_Ptr = *_Val;
            }
        }

        /// <summary>
        /// Moves the elements from _First to _Last to _Ptr with memmove, so the two ranges may
        /// overlap. It returns the address just past the last element written. For example, 12
        /// bytes of range move 3 elements and return _Ptr + 12.
        /// </summary>
        public static NM_MAIN.STRrec_base** MoveRange(std.jd* vector, NM_MAIN.STRrec_base** _First, NM_MAIN.STRrec_base** _Last, NM_MAIN.STRrec_base** _Ptr)
        {
            uint bytes = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
            return (NM_MAIN.STRrec_base**)((byte*)memmove((void*)_Ptr, (void*)_First, bytes) + (int)bytes);
        }

        /// <summary>
        /// Follows the same allocation rules as the other Allocate overloads; the hint argument is
        /// not read.
        /// </summary>
        public static NM_MAIN.STRrec_base** Allocate(uint _Count, NM_MAIN.STRrec_base** hint)
        {
            void* memory = null;
            if (_Count != 0u)
            {
                if (1073741823u < _Count)
                {
                    ThrowBadAlloc();
                    return null;
                }
                memory = @new(_Count << 2);
                if (memory == null)
                {
                    ThrowBadAlloc();
                    return null;
                }
            }
            return (NM_MAIN.STRrec_base**)memory;
        }

        public static NM_MAIN.STRrec_base** GetUnwrapped(NM_MAIN.STRrec_base** _Arg)
        {
            return _Arg;
        }

        /// <summary>
        /// Copies the pointer value, with the same null skip and free-on-throw as the std.jf
        /// overload.
        /// </summary>
        public static void Construct(std.ji* _Al, NM_MAIN.STRrec_base** _Ptr, NM_MAIN.STRrec_base** _Val)
        {
            NM_MAIN.STRrec_base** _Cache = _Ptr;
            bool flag = false;
            try
            {
                if (_Ptr == null)
                {
                    flag = true;
                }
                else
                {
                    *_Ptr = *_Val;
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    delete((void*)_Cache, (void*)_Ptr);
                }
            }
        }

        public static NM_MAIN.STRrec_base** Rewrap(NM_MAIN.STRrec_base** _Arg)
        {
            return _Arg;
        }

        /// <summary>
        /// Copies the pointer value into *_Ptr when _Ptr is not null.
        /// </summary>
        public static void ConstructAt(std.ji* _Al, NM_MAIN.STRrec_base** _Ptr, NM_MAIN.STRrec_base** _Val)
        {
            if (_Ptr != null)
            {
                *_Ptr = *_Val;
            }
        }

        /// <summary>
        /// Copies with memmove like MoveRange and returns _Dest plus the number of bytes copied.
        /// </summary>
        public static NM_MAIN.STRrec_base** CopyRange(NM_MAIN.STRrec_base** _First, NM_MAIN.STRrec_base** _Last, NM_MAIN.STRrec_base** _Dest, std.jf* _Al)
        {
            uint bytes = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
            return (NM_MAIN.STRrec_base**)((byte*)memmove((void*)_Dest, (void*)_First, bytes) + (int)bytes);
        }

        /// <summary>
        /// Copies the pointer value into *_Ptr when _Ptr is not null.
        /// </summary>
        public static void ConstructTraits(std.ji* allocator, NM_MAIN.STRrec_base** _Ptr, NM_MAIN.STRrec_base** _Val)
        {
            if (_Ptr != null)
            {
                *_Ptr = *_Val;
            }
        }
    }
}
