/*
 * Provides a lazily created single GuiSettingsFormMain that holds a form-location string and hands
 * out its column-width pointer as stored.
 */
using System.Runtime.CompilerServices;

namespace NM_MAIN
{
	internal class GuiSettingsFormMain
		
	{
		public enum sscols
		{
			oSsImported,
			oSsContractnr,
			oSsItem,
			oSsLot,
			oSsLab,
			oSsProjname,
			oSsProjnr,
			oSsBkey,
			ncolsGrid,
			/// <summary>
			/// Set to 7, the same value as oSsBkey; ncolsGrid follows the eight column members and
			/// equals 8.
			/// </summary>
			m_nsscolwidths = 7
		}

		private static GuiSettingsFormMain _guisettings = null;
		private unsafe int* m_asscolwidths;
		private string _smFormLocation;
		
		private static void createInstance()
		{
			GuiSettingsFormMain._guisettings = new GuiSettingsFormMain();
		}

		public static GuiSettingsFormMain acqGuiSettings()
		{
			if (GuiSettingsFormMain._guisettings == null)
			{
				GuiSettingsFormMain.createInstance();
			}
			return GuiSettingsFormMain._guisettings;
		}

		public unsafe int* getsscolwidths()
		{
			return m_asscolwidths;
		}

		public void setFormLocation(string smLoc)
		{
			this._smFormLocation = smLoc;
		}

		public string getFormLocation()
		{
			return this._smFormLocation;
		}
	}
}
