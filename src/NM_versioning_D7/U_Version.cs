/*
 * Holds version details for an application. ini sets only the branch, and the getters return the
 * other fields as they are.
 */
using System;

namespace NM_versioning_D7
{
    public class U_Version
    {
        private ValueType _date;
        private Version _version;
        private string _smBranch;
        private string _smAppname;
        private string _debug;

        public void ini(string smBranch) {
            _smBranch = smBranch;
        }
        public string getSmBranch() {
            return _smBranch;
        }
        /// <summary>
        /// Throws if _version is null.
        /// </summary>
        public int getMajorVersion() {
            return _version.Major;
        }
        public int getMinorVersion() {
            return _version.Minor;
        }
        public string getSmBuild() {
            return string.Format("{0}.{1}", _version.Build, _version.Revision);
        }
        public string getAppName() {
            return _smAppname;
        }
        public string getSmBuildDebug() {
            return _debug;
        }
    }
}
