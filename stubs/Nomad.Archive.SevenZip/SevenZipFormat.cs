// Stand-in for the outside Nomad.Archive.SevenZip library, which cannot be had here: only the
// lookup of 7-Zip's COM class id for a format, which SevenZArchive.Open calls.
using System;

namespace Nomad.Archive.SevenZip
{
	// The value is 7-Zip's id for the format, the byte that its handler's class id carries
	public enum KnownSevenZipFormat
	{
		SevenZip = 7
	}

	public static class SevenZipFormat
	{
		// 7-Zip's handlers have the class ids 23170F69-40C1-278A-1000-000110xx0000, xx the format's id
		public static Guid GetClassIdFromKnownFormat( KnownSevenZipFormat format )
		{
			return new Guid( "23170F69-40C1-278A-1000-000110" + ( (int)format ).ToString( "X2" ) + "0000" );
		}
	}
}
