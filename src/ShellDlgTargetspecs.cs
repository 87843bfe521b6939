/*
 * Edits a property's target specifications in a dialog: ini fills the dialog from a PropTraits
 * value, and runDlg writes the edited values back only when the user presses OK and the dialog
 * reports a change.
 */
#pragma warning disable 1591

using NM_QLPF_FORMS;
using System.Windows.Forms;
using std;
using NM_MAIN;

class ShellDlgTargetspecs
{
	/// <summary>
	/// These masks share bits: afAlldev is 4096 + 2048, so a type with bit 4096 set passes both the
	/// afTargval and the afAlldev tests.
	/// </summary>
	const uint afTargval=4096u;
	const uint afAlldev=6144u;
	const uint afLoval=2560u;
	const uint afHival=3072u;

	QlDlgTargets _dlg;
	PropTraits _propvals;

	unsafe void iniDlg()
	{
		_dlg=new QlDlgTargets();

		_dlg.setPropname(_propvals.smpropname);
		_dlg.setCritlevel(_propvals.smcritlevel);
		_dlg.setEstnr(_propvals.smestnr);
		uint targtype=QpNative.parseTargType(_propvals.smtargtype);
		uint targetType=QpNative.normTargType(targtype);
		_dlg.setTargetType(targetType);
		// A type of 0 after normalizing leaves all four value boxes unset.
		if(targetType != 0)
		{
			if((targetType & afTargval)!=0)
				_dlg.setTv(_propvals.smtargval);
			if((targetType & afAlldev)!=0)
				_dlg.setAlldev(_propvals.smalldev);
			if((targetType & afLoval)!=0)
				_dlg.setLoval(_propvals.smloval);
			if((targetType & afHival)!=0)
				_dlg.setHival(_propvals.smhival);
		}
	}



	/// <summary>
	/// Each value whose mask does not match the chosen type is cleared to an empty string, so
	/// values left over from another type are not kept.
	/// </summary>
	unsafe void saveChanges()
	{
		uint targetType=_dlg.getTargtype();
		sbyte * targetTypeStr=QpNative.targTypeToStr(targetType);
		_propvals.smtargtype=new string(targetTypeStr);

		if((targetType & afTargval)!=0)
			_propvals.smtargval=_dlg.getTv();
		else
			_propvals.smtargval="";

		if((targetType & afAlldev)!=0)
			_propvals.smalldev=_dlg.getAlldev();
		else
			_propvals.smalldev="";

		if((targetType & afLoval)!=0)
			_propvals.smloval=_dlg.getLoval();
		else
			_propvals.smloval="";

		if((targetType & afHival)!=0)
			_propvals.smhival=_dlg.getHival();
		else
			_propvals.smhival="";
		_propvals.smpropname=_dlg.getPropname();
		_propvals.smcritlevel=_dlg.getCritlevel();
		_propvals.smestnr=_dlg.getEstnr();

	}



	public void ini(PropTraits propvals)
	{
		_propvals=propvals;

		iniDlg();
	}



	/// <summary>
	/// The return value is marshaled as a one-byte bool for interop callers. It is true only when
	/// the dialog returned OK and reports a change, and in that case saveChanges has already run.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public bool runDlg()
	{
		DialogResult rslt;
		rslt=_dlg.ShowDialog();
		if(rslt==DialogResult.OK)
			if(_dlg.ismod())
			{
				saveChanges();
				return true;
			}
		return false;
	}


	public ShellDlgTargetspecs()
	{
	}

}
