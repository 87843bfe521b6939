/*
 * Plain data types for the Lotspec code: a key made of two longs, a per-record change flag, a
 * lazily created shared holder for a dialog selection, and one property's trait strings with their
 * defaults.
 */
namespace NM_MAIN
{
    public class BKEYgc
    {
        public long lot;
        public long lab;

        public BKEYgc() {
        }
    }

    // record state: 0 unchanged, 1 modified, 3 new
    public struct ModStatusFlags
    {
        private int _modstatus;

        public bool rec_isnew() {
            return _modstatus == 3;
        }
        public bool rec_ismod() {
            return _modstatus == 1;
        }
        public bool rec_nochange() {
            return _modstatus == 0;
        }
        public void clear() {
            _modstatus = 0;
        }
        public void set_isnew() {
            _modstatus = 3;
        }
        /// <summary>
        /// ORs in bit 1 rather than assigning, so a new record stays new: 0 becomes 1 (modified),
        /// but 3 | 1 is still 3, and rec_ismod then stays false.
        /// </summary>
        public void set_ismod() {
            _modstatus = _modstatus | 1;
        }
        public int getStatusInt() {
            return _modstatus;
        }
    }

    public class ShellDlgSelProp
    {
        private int m_xcurdlgprop;
        private static ShellDlgSelProp _this = null;

        private ShellDlgSelProp() {
            m_xcurdlgprop = -1;
        }
        /// <summary>
        /// Creates the single instance on the first call, with m_xcurdlgprop set to -1, and returns
        /// that same object on every later call.
        /// </summary>
        public static ShellDlgSelProp getShellDlgSelProp() {
            if (_this == null) {
                _this = new ShellDlgSelProp();
            }
            return _this;
        }
    }

    public class PropTraits
    {
        public string smpropname;
        public string smcritlevel;
        public string smtargval;
        public string smtargtype;
        public string smalldev;
        public string smloval;
        public string smhival;
        public string smestnr;
        public int propid;

        /// <summary>
        /// Every string starts empty except smcritlevel, which defaults to "1"; propid starts at 0.
        /// </summary>
        public PropTraits() {
            string empty = "";
            smpropname = empty;
            smcritlevel = "1";
            smtargval = empty;
            smtargtype = empty;
            smalldev = empty;
            smloval = empty;
            smhival = empty;
            smestnr = empty;
            propid = 0;
        }
    }
}
