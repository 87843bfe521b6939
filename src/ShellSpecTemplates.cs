/*
 * Backs the spec-template window. The three hearCmd methods map command ids from the form to
 * handlers, with no argument, a template name or a list row. Dispose(true) calls destroy and
 * suppresses finalization.
 */
using std;
using NM_QPBASE;
using NM_QLPF_FORMS;
using System.Windows.Forms;
using NM_MAIN;
using System;
#pragma warning disable 1591

partial class ShellSpecTemplates:IDisposable
{
	ShellDlgSelProp m_dlgpropsel;
	PropsetVis _propsVis;

	QlFormSpectplt _frm;

	unsafe TmpltInfo * _tmpltinf;

	
	unsafe public ShellSpecTemplates()
	{
		_tmpltinf=null;
	}


	/// <summary>
	/// Runs on command 257 and saves the property list's column widths into the lot-spec grid
	/// settings.
	/// </summary>
	void onClosing()
	{
		NM_QLPF_FORMS.ListViewx_00 tblProps;

		tblProps=_frm.getTblProps();
		NM_MAIN.GuiSettingsFormLotspec settings2=NM_MAIN.GuiSettingsFormLotspec.acqPropGridParams();
		settings2.savecolwidths(tblProps);
	}




	/// <summary>
	/// Show is non-modal, so run returns while the window stays open.
	/// </summary>
	public void run()
	{
		_frm.Show();
	}


	public void hearCmd(int cmdID)
	{
		switch(cmdID)
		{
			case 256:	doSave();		break;
			case 257:	onClosing();		break;// closing

			
			case 258:	doAddPropRows(true);	break;
			default:	break;
		}
	}


	public void hearCmdSm(int cmdID,string sm)
	{
		switch(cmdID)
		{
			case 262:	doSelTemplate(sm);	break;
			case 263:	doDelTemplate(sm);	break;
			default:	break;
		}
	}


	public void hearCmdLVX(int cmdID,ListViewItem lvrow)
	{
		switch(cmdID)
		{
			case 260:	doAddPropRows(false);		break;
			case 261:	doDlgTargspecs(lvrow);		break;
			default:	break;
		}
	}


	protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.destroy();
		}
	}

	
	public void Dispose() 
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
