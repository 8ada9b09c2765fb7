/*
 * Lists every entry of an archive on standard output and, given an entry name and output path,
 * extracts each entry whose name matches exactly. The archive kind is chosen from the file
 * extension, compared case-insensitively, and exit code 2 means bad arguments or an unknown
 * extension.
 */
using System;
using System.IO;
using ArchiveLib;

namespace ArchiveList
{
	// ArchiveList <archive> [<entry> <output> [<password>]]: lists an archive's entries and
	// extracts one of them
	public static class Program
	{
		public static int Main( string[] args )
		{
			// Two arguments are rejected because an entry name needs an output path.
			if ( args.Length != 1 && args.Length != 3 && args.Length != 4 )
			{
				Console.Error.WriteLine( "usage: ArchiveList <archive> [<entry> <output> [<password>]]" );
				return 2;
			}

			IArchive archive;
			switch ( Path.GetExtension( args[ 0 ] ).ToLowerInvariant() )
			{
				case ".zip": archive = new ZipArchive(); break;
				case ".rar": archive = new RarArchive(); break;
				case ".lzh": case ".lha": archive = new LzhArchive(); break;
				case ".7z": archive = new SevenZArchive(); break;
				default:
					Console.Error.WriteLine( "unknown archive kind: " + args[ 0 ] );
					return 2;
			}

			using ( archive )
			{
				archive.Open( args[ 0 ] );
				// Set after Open, the password still reaches an open RAR reader through the
				// property setter.
				if ( args.Length == 4 )
					archive.Password = args[ 3 ];

				foreach ( IArchiveEntry entry in archive.GetAllEntries() )
				{
					Console.WriteLine( entry );
					if ( args.Length > 1 && entry.FileName == args[ 1 ] )
						archive.Extract( entry, args[ 2 ] );
				}
			}
			return 0;
		}
	}
}
