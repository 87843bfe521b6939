/*
 * Drives the main window of the application: newForm allocates a native search-field block, builds
 * the QlFormMain, routes its menu commands to hearCmd and fills the sample-set grid from
 * LabsetTblInfo. dst frees what newForm and the table info hold. The search-field block _srflds is
 * shared state: savessflds fills it from the form, sscpytblflds fills it from the current grid
 * row, and ssrestoreflds copies it back to the form, so all three need newForm to have run first.
 * The static DataRowTo helpers copy grid columns into native structs at fixed byte offsets, and
 * SmplsetFormSels walks a grid selection row by row through them.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using NM_MAIN;
using NM_QLPF_FORMS;
using NM_QPBASE;
using NM_versioning_D7;
using std;
#pragma warning disable 1591

namespace NM_MAIN {
	

	partial class ShellMain {

		// menu commands:
		const int mf_Exit=257;
		/// <summary>
		/// Command ids that the form hands to hearCmd through its _dlgtCmd delegate; each is a case
		/// label there, so two equal values would not compile.
		/// </summary>
		const int mf_DBbrowse=529;
		const int mf_ExportTo=530;
		const int mf_ExportToDbms=531;
		const int ms_UserProfile=533;
		const int ms_DefaultUserCfg=534;
		const int mf_Import=769;
		const int mf_PortClearAll=770;
		const int ms_ClearRecentImports=771;
		const int mx_ExportCurSels=785;
		const int mx_ExportSelectedXml=786;
		const int mx_ExportResultsFlx=787;
		const int mf_FormsetsClear=788;
		const int mf_GrdSetsDeleteSelected=817;
		const int mf_GrdSetsCopyFrCurSel=818;
		const int mf_GrdSetsSaveFlds=819;
		const int mf_GrdSetsRestoreFlds=820;
		const int mr_LotspecificationsReport=1030;
		const int mr_SummaryReport=1031;
		const int mr_GlobalsReport=1032;
		const int mr_RansamReport=1033;
		const int mr_LotspecificationsAllReport=1041;
		const int mr_LotspecificationsLabAccept=1042;
		const int mr_LotspecificationsPayFactor=1043;
		const int mr_LotspecificationsCompleteCrit=1044;
		const int mr_LotspecificationsNoSpecs=1045;
		const int mf_LotspecView=1281;
		const int mf_ViewSamples=1537;
		const int mf_Help=1793;
		const int mf_About=1794;

		// forms:
		
		QlFormMain _frm;
		
		// ss:
		LabsetTblInfo _labsetTblInfo;

		/// <summary>
		/// Native block of six 24-byte text slots: contract number at 0, item at 24, lot at 48,
		/// project name at 72, project number at 96 and lab at 120. newForm allocates it and dst
		/// frees it; it stays null until newForm runs, or if the allocation returned null.
		/// </summary>
		unsafe NM_QPDB_F3.LabSrFlds* _srflds;


		/// <summary>
		/// Copies six columns of a sample-set row into the native slots through ToString, so a
		/// DBNull cell becomes an empty string. The offsets match newForm's 144-byte allocation,
		/// where the last slot starts at 120 and ends at 144.
		/// </summary>
		static unsafe void DataRowToLabSrFlds(DataRow row, NM_QPDB_F3.LabSrFlds * srflds)
		{
			QpNative.strToFld(row[(int)Sset.Contractnr].ToString(),(bo*)srflds);
			QpNative.strToFld(row[(int)Sset.Item].ToString(),(bo*)((byte*)srflds+24));
			QpNative.strToFld(row[(int)Sset.Lot].ToString(),(bo*)((byte*)srflds+48));
			QpNative.strToFld(row[(int)Sset.Lab].ToString(),(bo*)((byte*)srflds+120));

			QpNative.strToFld(row[(int)Sset.Project_name].ToString(),(bo*)((byte*)srflds+72));
			QpNative.strToFld(row[(int)Sset.Project_number].ToString(),(bo*)((byte*)srflds+96));
		}

		/// <summary>
		/// Fills the four key fields of a LabHeadKaFlds, which start at offset 16 and are spaced 24
		/// bytes apart like the slots in DataRowToLabSrFlds; the first 16 bytes are not touched.
		/// </summary>
		static unsafe void DataRowToAkey(DataRow row, NM_QPDB_F3.LabHeadKaFlds * akey)
		{
			QpNative.strToFld(row[(int)Sset.Contractnr].ToString(),(bo*)((byte*)akey+16));
			QpNative.strToFld(row[(int)Sset.Item].ToString(),(bo*)((byte*)akey+40));
			QpNative.strToFld(row[(int)Sset.Lot].ToString(),(bo*)((byte*)akey+64));
			QpNative.strToFld(row[(int)Sset.Lab].ToString(),(bo*)((byte*)akey+88));
		}

		static unsafe void DataRowToLabHeadFlds(DataRow row, NM_QPBASE.LabHeadBrief * labhd)
		{
			// The LabHeadBrief is written as if it began with the LabSrFlds layout, so its first
			// 144 bytes take the six text fields.
			DataRowToLabSrFlds(row,(NM_QPDB_F3.LabSrFlds*)labhd);

			// The dbms_ID cell must hold a BKEYgc, or the cast throws. Its lot and lab ids are
			// stored as 64-bit values at offsets 144 and 152, just past the text fields.
			BKEYgc dbmsIDs=(BKEYgc)row[(int)Sset.dbms_ID];
			*(long*)((byte*)labhd+144)=dbmsIDs.lot;
			*(long*)((byte*)labhd+152)=dbmsIDs.lab;
		}


		/// <summary>
		/// Loads the sample sets, but binds them to the grid with saved column widths and captions
		/// only if the database opens with a non-negative status and loadrawssets returns 0. The
		/// test-results menu is set from the record count in every case.
		/// </summary>
		unsafe void iniForm()
		{
			CinstanceM inst=CinstanceM.getInstanceM();

			int[] smColwidths;

			_labsetTblInfo.iniSets();


			const int cntSmNamesCols=7;
			string[] smNameDisps=new string[cntSmNamesCols];
			string[] smNameOrig=new string[cntSmNamesCols];

			int dbstat;
			// Together the two tests accept any status of 0 or more.
			if((dbstat=inst.inidb()) > 0 || dbstat == 0)
			{
				if(_labsetTblInfo.loadrawssets()==0)
				{

					string cap7;

					DataTable ss=_labsetTblInfo.getaSsets();
					string[] scapnames=_labsetTblInfo.m_sscolCaptions;
					cap7=scapnames[(int)Sset.dbms_ID];

					GuiSettingsFormMain settings=GuiSettingsFormMain.acqGuiSettings();
					String location;
					// A saved location is applied only when it is non-null and non-empty.
					location=settings.getFormLocation();
					if(location != null)
						if(location.Length>0)
							_frm.setWindowLocation(location);
					
						int* scw;
						// Points into the stored widths in the settings; seven are read here, in
						// the same order that saveFormSettings writes them.
						scw=settings.getsscolwidths();
						smColwidths=new int[cntSmNamesCols];
						int fx=0;

						for(int i=0;i<cntSmNamesCols;i++)
						{
							// Maps each grid column to its Sset field: column 0 shows
							// dbms_imported, and columns 1 to 6 show contract number, item, lot,
							// lab, project name and project number. For i = 4, fx is Sset.Lab and
							// the display name is that field's caption.
							switch(i)
							{
								case 0:		smNameOrig[0]="Imported"; fx=(int)Sset.dbms_imported; break;
								case 1:		smNameOrig[1]="Contract number"; fx=(int)Sset.Contractnr; break;
								case 2:		smNameOrig[2]="Item"; fx=(int)Sset.Item; break;
								case 3:		smNameOrig[3]="Lot"; fx=(int)Sset.Lot; break;
								case 4:		smNameOrig[4]="Laboratory"; fx=(int)Sset.Lab; break;
								case 5:		smNameOrig[5]="Project name"; fx=(int)Sset.Project_name; break;		
								case 6:		smNameOrig[6]="Project number"; fx=(int)Sset.Project_number; break;

								default:	Debug.Assert(false); break;
							}
							smColwidths[i]=*(scw+i);
							smNameDisps[i]=scapnames[fx];
						}
					// cap7 is the caption of the dbms_ID column; it is passed beside the seven
					// display names and their fixed English originals.
					_frm.iniGrdSs(ss,LabsetTblInfo.m_sssel_tbl_name,cap7,smNameDisps,smNameOrig,smColwidths);
				}
			}

			int nrecs=_labsetTblInfo.getnrecs();
			_frm.enableMnuTestResults(nrecs > 0);

		}


		/// <summary>
		/// Reopens the database and, on a result of 0 or more, empties and reloads the sample-set
		/// table; on a negative result the loaded sets stay as they were.
		/// </summary>
		void reiniForm()
		{
			CinstanceM inst=CinstanceM.getInstanceM();
			int rslt=inst.reinidb();
			if(rslt >= 0)
			{
				_labsetTblInfo.clear();
				_labsetTblInfo.loadrawssets();
			}
		}



		/// <summary>
		/// Dispatches a menu command id to its handler; unknown ids are ignored and the result is
		/// always 0. mf_Exit only saves window settings here. The three export ids pass 1, 3 or 0
		/// to exportss, and portclear gets true for clear-all and false for clearing form sets.
		/// </summary>
		int hearCmd(int cmdID)
		{
			switch(cmdID)
			{
				case mf_DBbrowse:			changeDB();		break;
			
				case mf_Import:				importss();		break;
				case mf_Exit:				saveFormSettings();		break;

				case mf_ExportTo:			QpNative.exportTo(true);		break;
				case mf_ExportToDbms:		QpNative.exportToDbms(true);	break;
				
				case mf_PortClearAll:		portclear(true);break;
				
				case (ms_UserProfile):		doDlgSetups();			break;
				case (ms_DefaultUserCfg):	QpNative.doDlgUserCfgDefault();	break;

				case (ms_ClearRecentImports): _labsetTblInfo.clearRecentimports(); break;

				//=================================================================
				case (mr_LotspecificationsReport):	doRptListSmplsets(false);	break;
				case (mr_SummaryReport):				doRptListSmplsets(true);	break;
				case (mr_GlobalsReport):				doRptGS();	break;

				case (mr_LotspecificationsAllReport):	doRptSps(MnuRptsds.sa);	break;
				case (mr_LotspecificationsLabAccept):	doRptSps(MnuRptsds.la);	break;
				case (mr_LotspecificationsPayFactor):	doRptSps(MnuRptsds.pf);	break;
				case (mr_LotspecificationsCompleteCrit): doRptSps(MnuRptsds.cc); break;
				case (mr_LotspecificationsNoSpecs): doRptSps(MnuRptsds.ns); break;
				case (mr_RansamReport): doRptRansam(); break;

				//=================================================================

				case (mf_LotspecView):		doFormLotspecs();	break;
				case (mf_ViewSamples):		doFormSamples();	break;
				//=================================================================
				case (mf_Help):			doDlgHelp();		break;
				case (mf_About):			doDlgAboutBox();		break;

				case  (mx_ExportCurSels):		exportss(1);break;
				case  (mx_ExportSelectedXml):	exportss(3);break;
				case  (mx_ExportResultsFlx):		exportss(0);break;
				//============================= 
				//form sets save/restore
				case (mf_FormsetsClear):			portclear(false);break;
				case (mf_GrdSetsDeleteSelected):	delSmplsets();break;
				case (mf_GrdSetsCopyFrCurSel):		sscpytblflds();break;
				case (mf_GrdSetsSaveFlds):		savessflds();break;
				case (mf_GrdSetsRestoreFlds):		ssrestoreflds();break;
				//============================= 
				
				default:	break;
			}


			return(0);
		}


		LabsetTblInfo getLabsetTblInfo()
		{
			return _labsetTblInfo;
		}


		void enableMnuTestresults()
		{
			int nrecs=_labsetTblInfo.getnrecs();
			_frm.enableMnuTestResults(nrecs > 0);
		}


		/// <summary>
		/// Stores the window location and, when the form reports column widths, copies the first
		/// seven into the settings buffer that iniForm reads, then writes 1 into the slot after
		/// them. The width array must hold at least seven entries.
		/// </summary>
		unsafe void saveFormSettings()
		{
			GuiSettingsFormMain settings=GuiSettingsFormMain.acqGuiSettings();
			settings.setFormLocation(_frm.getWindowLocation());
			int[] colwidths=_frm.getColWidths();
			if(colwidths != null)
			{
				int* scw=settings.getsscolwidths();
				for(int i=0;i<7;i++)
					*(scw+i)=colwidths[i];
				*(scw+7)=1;
			}
		}


		/// <summary>
		/// Copies the four search boxes into their slots of _srflds; the project name and number
		/// slots keep what they held.
		/// </summary>
		unsafe void savessflds()
		{
			QpNative.strToFld(_frm.getSmContractnr(),(bo*)_srflds);
			QpNative.strToFld(_frm.getSmItem(),(bo*)((byte*)_srflds+24));
			QpNative.strToFld(_frm.getSmLot(),(bo*)((byte*)_srflds+48));
			QpNative.strToFld(_frm.getSmLab(),(bo*)((byte*)_srflds+120));
		}

		/// <summary>
		/// Reverse of savessflds: reads contract number, item and lot through the LotSrFlds
		/// accessors on the same block, and lab through the LabSrFlds one, then sets the form's
		/// boxes.
		/// </summary>
		unsafe void ssrestoreflds()
		{
			string contractnr,item,lot,lab;

			contractnr=new string(QpNative.getContractnr((NM_QPDB_F3.LotSrFlds*)_srflds));
			_frm.setSmContractnr(contractnr);

			item=new string(QpNative.getItem((NM_QPDB_F3.LotSrFlds*)_srflds));
			_frm.setSmItem(item);

			lot=new string(QpNative.getLot((NM_QPDB_F3.LotSrFlds*)_srflds));
			_frm.setSmLot(lot);

			lab=new string(QpNative.getLab(_srflds));
			_frm.setSmLab(lab);
		}

		/// <summary>
		/// Loads all six fields of the grid's current row into _srflds, then shows the four
		/// searchable ones on the form, so a later ssrestoreflds brings back this row's values.
		/// </summary>
		unsafe void sscpytblflds()
		{
			DataRowView rowview;
			string contractnr,item,lot,lab;

			DataGridView sset=_frm.getGrdSs();

			// With no current row, or the new-row placeholder, nothing is copied.
			rowview=sset.CurrentRow != null ? (DataRowView)sset.CurrentRow.DataBoundItem : null;
			if(rowview != null)
			{
				// The bound record of the row, whatever order the grid is sorted in.
				DataRow row=rowview.Row;
			
				DataRowToLabSrFlds(row,_srflds);

				contractnr=new string(QpNative.getContractnr((NM_QPDB_F3.LotSrFlds*)_srflds));
				_frm.setSmContractnr(contractnr);

				item=new string(QpNative.getItem((NM_QPDB_F3.LotSrFlds*)_srflds));
				_frm.setSmItem(item);
				lot=new string(QpNative.getLot((NM_QPDB_F3.LotSrFlds*)_srflds));
				_frm.setSmLot(lot);
				lab=new string(QpNative.getLab(_srflds));
				_frm.setSmLab(lab);
			}
		}


		//====================================
		void doDlgAboutBox()
		{
			// Shows the modal about box with two version lines built from the instance's version
			// data, in the form "QL-PAY   Version <package>   for FP-14" and "<debug> Build
			// <build>, <date>".
			NM_QLPF_FORMS.QlDlgAbout dlg;
			dlg=new NM_QLPF_FORMS.QlDlgAbout();

			dlg.setHdr("QL-PAY   Quality Level - Pay Factor application" + "\n"+"Northwind Roads Agency");


			CinstanceM inst=CinstanceM.getInstanceM();
			U_Version ver;
			ver=inst.getVersion();
			string verString;
			string buildver;
			string builddate;
			int majv=ver.getMajorVersion();
			int minv=ver.getMinorVersion();
			StringBuilder strb;

			String smVerPackageFull=inst.getVerPackageFull();

			strb=new StringBuilder("QL-PAY",50);
			strb.AppendFormat("   Version {0}",smVerPackageFull);
			strb.Append("   for FP-14");
			verString=strb.ToString();
			dlg.setVersionFirstPart(verString);

			// The builder is reused for the second line, so it must be cleared first, or the first
			// line would appear in front of the second.
			strb.Clear();

			string smbuilddebug=ver.getSmBuildDebug();
			buildver=ver.getSmBuild();
			builddate=ver.getSmBuildDate();
			strb.AppendFormat("{0} Build  {1}, {2}",smbuilddebug,buildver,builddate);

			dlg.setVersionSecondPart(strb.ToString());
			dlg.ShowDialog();
			// A form shown with ShowDialog is only hidden when it closes, not disposed, so it is
			// disposed here.
			dlg.Dispose();

		}

        /// <summary>
        /// Only creates the table info; _srflds stays null until newForm allocates it.
        /// </summary>
        public unsafe ShellMain()
		{
			_labsetTblInfo=new LabsetTblInfo();
			_srflds=null;
		}

		/// <summary>
		/// Destroys the contents of the native search-field block before deleting its memory, then
		/// releases the table info.
		/// </summary>
		public unsafe void dst()
		{
			NM_QPDB_F3.LabSrFlds * srflds;
			if((srflds=_srflds) != null)
			{
				QpNative.destroyLabSrFlds(srflds);
				QpNative.delete(srflds);
			}

			_labsetTblInfo.dst();

		}

		/// <summary>
		/// Allocates and constructs the native search-field block before creating the form, because
		/// iniForm and the command handlers use it. If the constructor throws, the finally block
		/// frees the raw memory; an allocation that returns null leaves _srflds null.
		/// </summary>
		public unsafe QlFormMain newForm()
		{
			string[]	smLabs={"Engr's Field Lab","Contractor Lab","Central Lab"};

			NM_QPDB_F3.LabSrFlds * mem=(NM_QPDB_F3.LabSrFlds *)QpNative.@new(144u);
			NM_QPDB_F3.LabSrFlds * srflds;
 			bool bOkDone=false;
            
			try{
				if(mem == null)
					srflds=null;
				else	
					srflds=QpNative.constructLabSrFlds(mem);
				bOkDone=true;
			} finally{
				if(!bOkDone)
					QpNative.delete(mem);
			}
			_srflds=srflds;


			_frm=new QlFormMain();
			_frm._dlgtCmd=hearCmd;
			iniForm();
			// The three lab names are fixed here and set after the grid has been filled.
			_frm.setLstLabs(smLabs);
			return _frm;
		}

		



		/// <summary>
		/// Iterates the selected grid rows, skips rows with no bound item, and fills a native
		/// struct from each. Before ini, getNext returns -1; after the last bound row it returns
		/// -3. With three selected rows where the second is unbound, ini returns 2, getNext returns
		/// 0 for rows 0 and 2, and then returns -3.
		/// </summary>
		private class SmplsetFormSels 
		{
			LabsetTblInfo _ssets;
			DataGridViewRow[] _selRows;
			DataRow _row;
			/// <summary>
			/// _xsel is the next index to read, -1 before ini, or -3 once the selection is used up;
			/// _nSels is how many rows step may look at.
			/// </summary>
			int _xsel,_nSels;


			/// <summary>
			/// Moves to the next bound row and returns 0 with _row set; otherwise it returns the
			/// negative state with _row null.
			/// </summary>
			int step()
			{
				DataRowView rowview;
				if(_xsel >= 0)
				{
					while(_xsel < _nSels)
					{
						rowview=(DataRowView)_selRows[_xsel].DataBoundItem;
						_xsel=_xsel + 1;
						if(rowview != null)
						{
							_row=rowview.Row;
							return 0;
						}
					}
					_xsel=-3;
				}
				_row=null;
				return(_xsel);
			}

			
			public SmplsetFormSels(DataGridViewRow[] selRows,LabsetTblInfo ssets)
			{
				_ssets=ssets;
				_selRows=selRows;
				_row=null;
				_xsel=-1;
				_nSels=0;
			}

			public int ini()
			{
				int n = 0;
				int cnt = 0;
				// If the sample-set table has no rows, n stays 0, so ini returns 0 and the first
				// getNext ends the walk with -3.
				if(_ssets.getaSsets().Select().Length > 0)
				{
					n=(int)_selRows.Length;
					int i = 0;
					if(0 < n)
						do
						{
							if((DataRowView)_selRows[i].DataBoundItem != null)
							{
								cnt = cnt + 1;
							}
							i = i + 1;
						}while(i < n);
				}
				// step walks the whole array and skips the unbound rows itself, so an unbound row
				// ahead of bound ones does not cut off the last of them.
				_xsel=0;
				_nSels=n;
				return cnt;
			}


			public void rel()
			{
			}

			/// <summary>
			/// Each getNext overload moves one row and fills its struct only when step returns 0;
			/// at the end the struct is left untouched.
			/// </summary>
			public unsafe int getNext(NM_QPDB_F3.LabHeadKaFlds * akey)
			{
				int rslt=step();
				if(rslt == 0)
					DataRowToAkey(_row,akey);
				return(rslt);
			}

			public unsafe int getNext(LabHeadBrief * labhd)
			{
				int rslt=step();
				if(rslt == 0)
					DataRowToLabHeadFlds(_row,labhd);
				return(rslt);
			}

			public unsafe int getNext(NM_QPDB_F3.LabSrFlds * srflds)
			{
				int rslt=step();
				if(rslt == 0)
					DataRowToLabSrFlds(_row,srflds);
				return(rslt);
			}

		}

	}
}
