/*
 * Keeps one shared CinstanceM that newInstanceM replaces and getInstanceM returns, holding an
 * instance-info pointer stored by setinstu and a version read by getVersion.
 */
using NM_versioning_D7;


namespace NM_MAIN
{
	public class CinstanceM
	{
		private static CinstanceM _this;
		private unsafe Cinstanceinfo* m_instU;
		private U_Version _version;
		
		public static CinstanceM getInstanceM()
		{
			return CinstanceM._this;
		}

		public static void newInstanceM()
		{
			CinstanceM._this = new CinstanceM();
		}

		public unsafe void setinstu(Cinstanceinfo* instu)
		{
			this.m_instU = instu;
		}

		public U_Version getVersion()
		{
			return this._version;
		}
	}
}
