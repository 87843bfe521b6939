
/*
 * Names three grid column positions, oTstExclude through oTstbProps, numbered 0 to 2.
 */
namespace NM_MAIN
{
	public class SmplGridParams
	{
		public enum tblTstcols
		{
			oTstExclude,
			oTstSamplenr,
			oTstbProps
		}
	}
}
