/*
 * Stores ListView column widths for the property grid in an unmanaged block of ten ints: nine
 * column slots indexed by PropCols, plus a saved flag at index nPropCols. The block is zeroed on
 * construction and filled either from a delimited text buffer or from a live ListView. The
 * finalizer frees it, and the shared instance is reached through GuiSettingsFormLotspec.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NM_MAIN
{
    public class PropGridParams
    {
        public enum PropCols : int {
            oPropName = 0,
            oPropCrit = 1,
            oPropTargtype = 2,
            oPropTargval = 3,
            oPropAlldev = 4,
            oPropLoval = 5,
            oPropHival = 6,
            oPropEstnr = 7,
            oPropIntid = 8,
            nPropCols = 9,
        }

        // one width per column plus a trailing "widths saved" flag
        private unsafe int* m_acolwidths = (int*)Marshal.AllocHGlobal(((int)PropCols.nPropCols + 1) * sizeof(int));

        // AllocHGlobal leaves the memory as it was: no width and no saved flag before a save.
        public unsafe PropGridParams() {
            for (int i = 0; i <= (int)PropCols.nPropCols; i++) {
                m_acolwidths[i] = 0;
            }
        }

        /// <summary>
        /// Because the block is freed here, its lifetime follows garbage collection, so a pointer
        /// taken from getcolwidths is valid only while this object is reachable.
        /// </summary>
        unsafe ~PropGridParams() {
            Marshal.FreeHGlobal((System.IntPtr)m_acolwidths);
        }

        public static PropGridParams acqPropGridParams() {
            return GuiSettingsFormLotspec.acqPropGridParams();
        }

        // reads up to 8 widths separated by any non-digit character
        public unsafe void readSzWidths(sbyte* buffer) {
            sbyte* start = buffer;
            sbyte* p = buffer;
            bool last = false;
            for (int i = 0; i < 8; i++) {
                while (Module1.isdigit(*p) != 0) {
                    p++;
                }
                // A terminator after a run of digits marks the last field. The separator or
                // terminator is then overwritten with 0, which changes the caller's buffer. For
                // example, "120,80" fills slot 0 from "120" and slot 1 from "80", then stops.
                if (*p == 0) {
                    last = true;
                }
                *p = 0;
                m_acolwidths[i] = Module1.aztoi(start);
                if (last) {
                    break;
                }
                p++;
                start = p;
            }
        }

        public unsafe int* getcolwidths() {
            return m_acolwidths;
        }

        public unsafe void savecolwidths(ListView vw) {
            ListView.ColumnHeaderCollection cols = vw.Columns;
            if (cols.Count == 0) {
                return;
            }
            int* widths = m_acolwidths;
            // Reads ListView columns 0 to 7, so the view needs at least eight of them. The id slot
            // is stored as 0, and setting index nPropCols to 1 marks the widths as saved.
            for (PropCols col = PropCols.oPropName; col < PropCols.nPropCols; col++) {
                if (col == PropCols.oPropIntid) {
                    widths[(int)PropCols.oPropIntid] = 0;
                } else {
                    widths[(int)col] = cols[(int)col].Width;
                }
            }
            widths[(int)PropCols.nPropCols] = 1;
        }
    }
}
