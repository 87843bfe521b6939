/*
 * Keeps one shared settings object for the Lotspec form, holding a form-location string and a
 * PropGridParams column-width store that is created along with it.
 */
namespace NM_MAIN
{
    public class GuiSettingsFormLotspec
    {
        private static GuiSettingsFormLotspec _this;
        private string _smFormLocation;
        private PropGridParams _grid;

        private GuiSettingsFormLotspec() {
            _smFormLocation = null;
            _grid = new PropGridParams();
        }

        public static GuiSettingsFormLotspec acqLotspecFormGuiSettings() {
            if (_this == null) {
                _this = new GuiSettingsFormLotspec();
            }
            return _this;
        }

        /// <summary>
        /// Reads the shared instance without creating it, so acqLotspecFormGuiSettings must have
        /// run first; otherwise _this is null and this call throws.
        /// </summary>
        public static PropGridParams acqPropGridParams() {
            return _this._grid;
        }

        public void setFormLocation(string smLoc) {
            _smFormLocation = smLoc;
        }

        public string getFormLocation() {
            return _smFormLocation;
        }
    }
}
