/*
 * Drives the progress log and modal prompts of an import run through one static ImportLogger.
 * create builds it, ini shows the log form and turns on the wait cursor, addPrompt shows the
 * dialog chosen by mbatts and returns the user's answer as a code, rel closes the log and shows a
 * closing dialog carrying the log text, and destruct closes any open form and drops the instance.
 * Each prompt dialog is placed at the log form's position and shows its current log text.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using NM_QLPF_FORMS;


namespace NM_MAIN
{
	internal class ImportLogger
	{
		private QlDlgimportLog _form;
		/// <summary>
		/// Tracks whether the wait cursor is set, so waitCursor changes Cursor.Current only when
		/// the state actually flips.
		/// </summary>
		private bool _iswaitcursor;
		private static ImportLogger _this = null;


		private void waitCursor([MarshalAs(UnmanagedType.U1)] bool on)
		{
			if (on)
			{
				if (!this._iswaitcursor)
				{
					Cursor.Current = Cursors.WaitCursor;
					this._iswaitcursor = true;
				}
			}
			else if (this._iswaitcursor)
			{
				Cursor.Current = Cursors.Default;
				this._iswaitcursor = false;
			}
		}

		private ImportLogger()
		{
			this._form = null;
			this._iswaitcursor = false;
		}

		/// <summary>
		/// Returns 1 on Cancel, 4 on Yes and 2 on any other result, with 0x100 OR-ed in when the
		/// dialog's do-for-all option is chosen; Yes with do-for-all gives 0x104.
		/// </summary>
		private int queryForLabImport(string smMsg)
		{
			int num;
			DialogResult dialogResult;
			string logText;
			int classnr = default;
			int systnr = default;
			int winwidth = default;
			int winheight = default;
			this._form.getWindowPosition(ref systnr, ref classnr, ref winheight, ref winwidth);
			QlDlgImportLab qlDlgImportLab = new QlDlgImportLab();
			logText = this._form.getLogText();
			qlDlgImportLab.setPosition(systnr, classnr);
			qlDlgImportLab.setLogText(logText);
			qlDlgImportLab.setPromptText(smMsg);
			dialogResult = qlDlgImportLab.ShowDialog();
			if (dialogResult == DialogResult.Cancel)
			{
				num = 1;
			}
			else
			{
				int num2;
				if (dialogResult != DialogResult.Yes)
				{
					num2 = 2;
				}
				else
				{
					num2 = 4;
				}
				num = num2;
				if (qlDlgImportLab.doForAll())
				{
					num = num | 0x100;
				}
			}
			return num;
		}

		private int queryForLotImport(string smMsg, [MarshalAs(UnmanagedType.U1)] bool newlot)
		{
			int num;
			DialogResult dialogResult;
			string logText;
			int classnr = default;
			int systnr = default;
			int winwidth = default;
			int winheight = default;
			this._form.getWindowPosition(ref systnr, ref classnr, ref winheight, ref winwidth);
			QlDlgImportLot qlDlgImportLot = new QlDlgImportLot();
			logText = this._form.getLogText();
			qlDlgImportLot.setPosition(systnr, classnr);
			// Only when newlot is true is the dialog switched to its for-all import text.
			if (newlot)
			{
				qlDlgImportLot.useForAllImportText();
			}
			qlDlgImportLot.setLogText(logText);
			qlDlgImportLot.setPromptText(smMsg);
			dialogResult = qlDlgImportLot.ShowDialog();
			if (dialogResult == DialogResult.Cancel)
			{
				num = 1;
			}
			else
			{
				int num2;
				if (dialogResult != DialogResult.Yes)
				{
					num2 = 2;
				}
				else
				{
					num2 = 4;
				}
				num = num2;
				if (qlDlgImportLot.doForAll())
				{
					num = num | 0x100;
				}
			}
			return num;
		}

		/// <summary>
		/// Same codes as the lab query except that a result other than Yes or Cancel leaves 0, so
		/// such a result with do-for-all gives 0x100.
		/// </summary>
		private int queryForLotNext(string smMsg)
		{
			int num = 0;
			DialogResult dialogResult;
			string logText;
			int classnr = default;
			int systnr = default;
			int winwidth = default;
			int winheight = default;
			this._form.getWindowPosition(ref systnr, ref classnr, ref winheight, ref winwidth);
			QlDlgImportLotNext qlDlgImportLotNext = new QlDlgImportLotNext();
			logText = this._form.getLogText();
			qlDlgImportLotNext.setPosition(systnr, classnr);
			qlDlgImportLotNext.setLogText(logText);
			qlDlgImportLotNext.setPromptText(smMsg);
			dialogResult = qlDlgImportLotNext.ShowDialog();
			if (dialogResult == DialogResult.Cancel)
			{
				num = 1;
			}
			else
			{
				int num2;
				if (dialogResult != DialogResult.Yes)
				{
					num2 = num;
				}
				else
				{
					num2 = 4;
				}
				num = num2;
				if (qlDlgImportLotNext.doForAll())
				{
					num = num | 0x100;
				}
			}
			return num;
		}

		private int logClose()
		{
			QlDlgImportClose qlDlgImportClose;
			QlDlgimportLog form;
			string logText;
			int classnr = default;
			int systnr = default;
			int winwidth = default;
			int winheight = default;
			// Position and log text are taken before the form is closed, so the close dialog can
			// reuse them.
			this._form.getWindowPosition(ref classnr, ref systnr, ref winwidth, ref winheight);
			logText = this._form.getLogText();
			form = this._form;
			if (form != null)
			{
				form.Close();
			}
			qlDlgImportClose = new QlDlgImportClose();
			qlDlgImportClose.setPosition(classnr, systnr);
			qlDlgImportClose.setLogText(logText);
			// The wait cursor is cleared before the modal close dialog blocks.
			this.waitCursor(false);
			qlDlgImportClose.ShowDialog();
			return 0;
		}

		private void dst()
		{
			QlDlgimportLog form = this._form;
			if (form != null)
			{
				form.Close();
				this.waitCursor(false);
			}
		}

		public static ImportLogger get()
		{
			return ImportLogger._this;
		}

		/// <summary>
		/// Always builds a new logger and overwrites any previous one; get returns null until this
		/// runs.
		/// </summary>
		public static ImportLogger create()
		{
			ImportLogger._this = new ImportLogger();
			return ImportLogger._this;
		}

		public static void destruct()
		{
			if (ImportLogger._this != null)
			{
				ImportLogger._this.dst();
				ImportLogger._this = null;
			}
		}

		public int ini()
		{
			QlDlgimportLog qlDlgimportLog = new QlDlgimportLog();
			this._form = qlDlgimportLog;
			qlDlgimportLog.Show();
			this.waitCursor(true);
			return 0;
		}

		public void rel()
		{
			this.logClose();
		}

		public unsafe int addPrompt(sbyte* szMsg, uint mbatts)
		{
			// Clears the wait cursor while a modal prompt is up and restores it afterwards.
			this.waitCursor(false);
			int num;
			string smMsg = new string(szMsg);
			// Dispatches on exact mbatts values; 33554433 has the low bit set, so it opens the lot
			// dialog with newlot true, while 33554432 opens it with false, and any unmatched value
			// goes to Module1.cqa.
			if (mbatts == 16777216u)
			{
				num = this.queryForLabImport(smMsg);
			}
			else if (mbatts == 33554432u || mbatts == 33554433u)
			{
				num = this.queryForLotImport(smMsg, (mbatts & 1u) != 0u);
			}
			else if (mbatts == 50331648u)
			{
				num = this.queryForLotNext(smMsg);
			}
			else
			{
				num = Module1.cqa(smMsg, mbatts);
			}
			this.waitCursor(true);
			return num;
		}
	}
}
