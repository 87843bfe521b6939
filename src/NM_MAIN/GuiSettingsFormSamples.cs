/*
 * Keeps a lazily created single settings object holding a placement string, which saveSettings
 * writes into a session through Module1 calls when the converted text is non-empty.
 */
using System.Runtime.CompilerServices;
using NM_QLPF_FORMS;
using NM_LQUT_EC;


namespace NM_MAIN
{
	public class GuiSettingsFormSamples
	{
		private static GuiSettingsFormSamples _this;
		private string _smPlacement = null;

		private GuiSettingsFormSamples()
		{
		}

		public static GuiSettingsFormSamples acqSmplsetFormGuiSettings()
		{
			if (GuiSettingsFormSamples._this == null)
			{
				GuiSettingsFormSamples._this = new GuiSettingsFormSamples();
			}
			return GuiSettingsFormSamples._this;
		}
		
		public unsafe void saveSettings(CwrSession* session)
		{
			sbyte* smbPlacement;
			sbyte* seclab = Module1.fxs();
			// A null or empty placement writes nothing.
			if (this._smPlacement != null && this._smPlacement.Length > 0)
			{
				sbyte* smURef = Module1.fzr();
				smbPlacement = Module1.flu(this._smPlacement);
				// Counts bytes up to the terminating zero of the converted text, so the write
				// happens only if at least one byte precedes it.
				sbyte* ptr2 = smbPlacement;
				if (*ptr2 != 0)
				{
					do
					{
						ptr2 += 1;
					}
					while (*ptr2 != 0);
				}
				if (ptr2 - smbPlacement > 0)
				{
					Module1.fvh(session, seclab, smURef, smbPlacement);
				}
			}
		}

		public void setFormLocation(string smLoc)
		{
			this._smPlacement = smLoc;
		}

		public string getFormLocation()
		{
			return this._smPlacement;
		}
	}
}
