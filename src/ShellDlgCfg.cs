/*
 * Runs the user-configuration dialog: ini copies the five values into public fields and into the
 * dialog and hooks hearCmd. run shows the dialog modally, and the caller reads the fields
 * afterwards; ini must come before run.
 */
#pragma warning disable 1591

using System.Windows.Forms;
using NM_QLPF_FORMS;

class ShellDlgCfg 
{
	DlgUserCfg _dlg;

	public string _smName;
	public string _smRoot;
	public string _smDbDir;
	public string _smImportDir;
	public string _smExportDir;


	/// <summary>
	/// Command 1 takes the three directories and closes, 2 closes without taking anything, and 3
	/// takes only the root and keeps the dialog open; the name is never read back.
	/// </summary>
	void hearCmd(int cmd)
	{
		switch(cmd)
		{
			case 1:		_smDbDir=_dlg.getDb(); _smExportDir=_dlg.getExport();_smImportDir=_dlg.getImport();	_dlg.Close();break;
			case 2:			_dlg.Close();break;
			case 3:		_smRoot=_dlg.getRoot();	break;

			default:	break;
			
		}
	}


	public ShellDlgCfg()
	{
	}



	public void ini(string smName,string smRoot,string smDb,string smImport,string smExport)
	{
		_dlg=new DlgUserCfg();
		_dlg._dlgtCmd=hearCmd;

		_smName=smName;
		_smRoot=smRoot;
		_smDbDir=smDb;
		_smImportDir=smImport;
		_smExportDir=smExport;

		_dlg.setCfgName(smName);
		_dlg.setRoot(smRoot);
		_dlg.setDb(smDb);
		_dlg.setImport(smImport);
		_dlg.setExport(smExport);
	}


	public DialogResult run()
	{
		DialogResult rtn;
		rtn=_dlg.ShowDialog();
		return rtn;
	}


}
