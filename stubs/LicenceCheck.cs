// Stand-in for the maker's licence check on saving the data. The real check is outside code that
// is not part of this program and cannot be had here. This stand-in always refuses: it holds no
// key, and no code, setting or date gets past it.
namespace versat_p3d_2010
{
	public static class LicenceCheck
	{
		public static bool Grants(string code)
		{
			return false;
		}
	}
}
