/*
 * Declares the managed face of unlha32.dll: P/Invoke entry points, blittable Pack = 1 structures
 * that the DLL and its callbacks read or write through pointers, and int and uint constants for
 * modes, function indices, resource IDs, status and error codes and flag bits. The IntPtr returned
 * by UnlhaOpenArchiveW or UnlhaOpenArchive2W is the _harc argument taken by the find, query and
 * UnlhaCloseArchive functions, and each callback-registering Set... function has a Kill or Clear
 * counterpart. String parameters go out as UTF-16 only on declarations with CharSet.Unicode, which
 * are the ...W functions and UnlhaExtractMem; all others, Unlha and UnlhaCompressMem included, use
 * the default ANSI marshaling, and a StringBuilder output brings back at most its capacity. The
 * only runtime state is the Valid flag, which the static constructor sets once after probing the
 * library with UnlhaGetVersion.
 */
using System;
using System.Text;
using System.Resources;
using System.Runtime.InteropServices;

namespace ArchiveLib
{
	/// <summary>
	/// Holds only static members. Touching any non-const static member, including the first call to
	/// any extern method, runs the static constructor first. Reading a const such as DllName, an
	/// ISARC_* index or an ERROR_* code does not, because constants are copied into the calling
	/// code at compile time.
	/// </summary>
	public class Unlha32
	{
		/// <summary>
		/// Must stay a const, since DllImport and other attribute arguments accept only constant
		/// expressions. Each extern method binds to the library lazily, on its own first call, so a
		/// wrong name shows up as DllNotFoundException on that call rather than when the class
		/// loads.
		/// </summary>
		public const String DllName = "unlha32.dll";

		//================================================
		// バージョン取得
		//================================================
		[DllImport(DllName)]
		public static extern ushort UnlhaGetVersion();

		//================================================
		// 実行状態取得
		//================================================
		[DllImport(DllName)]
		public static extern int UnlhaGetRunning();


		//================================================
		// バックグラウンド状態取得
		//================================================
		[DllImport(DllName)]
		public static extern int UnlhaGetBackGroundMode();


		//================================================
		// バックグラウンド状態セット
		//================================================
		[DllImport(DllName)]
		public static extern int UnlhaSetBackGroundMode(int _BackGroundMode);


		//================================================
		// マウスカーソル制御状態取得
		//================================================
		[DllImport(DllName)]
		public static extern int UnlhaGetCursorMode();


		//================================================
		// マウスカーソル制御状態セット
		//================================================
		[DllImport(DllName)]
		public static extern int UnlhaSetCursorMode(int _CursorMode);


		//================================================
		// マウスカーソル計測間隔取得
		//================================================
		[DllImport(DllName)]
		public static extern ushort UnlhaGetCursorInterval();


		//================================================
		// マウスカーソル計測間隔セット
		//================================================
		[DllImport(DllName)]
		public static extern int UnlhaSetCursorInterval(ushort _Interval);


		
		//================================================
		// UNLHAアーカイブのDLLでの操作
		//================================================
		[DllImport(DllName)]
		public static extern int Unlha(IntPtr _hwnd, String _szCmdLine, StringBuilder _szOutput, uint _dwSize);


		//================================================
		// チェック圧縮ファイル
		//================================================
		public const int CHECKARCHIVE_RAPID	= 0x000;
		/// <summary>
		/// CHECKARCHIVE_RAPID is 0 and the remaining modes are single bits, so modes combine with |
		/// and are tested with &amp;. Example: CHECKARCHIVE_BASIC | CHECKARCHIVE_FULLCRC is 0x003.
		/// Because (mode &amp; CHECKARCHIVE_RAPID) is always 0, rapid mode can only be recognised
		/// as the value 0 itself.
		/// </summary>
		public const int CHECKARCHIVE_BASIC	= 0x001;
		public const int CHECKARCHIVE_FULLCRC	= 0x002;
		public const int CHECKARCHIVE_RECOVERY	= 0x004;
		public const int CHECKARCHIVE_SFX	= 0x008;
		public const int CHECKARCHIVE_ALL	= 0x010;
		/// <summary>
		/// Highest bit in the group; all six non-zero modes together give 0x03F.
		/// </summary>
		public const int CHECKARCHIVE_ENDDATA	= 0x020;
		
		/// <summary>
		/// _iMode takes a combination of the CHECKARCHIVE_* bits above. _szFileName has no CharSet,
		/// so the marshaler converts it to ANSI before the call and characters outside that code
		/// page are lost.
		/// </summary>
		[DllImport(DllName)]
		public static extern int UnlhaCheckArchive(String _szFileName, int _iMode);


		//================================================
		// サブファイル数取得
		//================================================
		[DllImport(DllName)]
		public static extern int UnlhaGetFileCount(String _szArcFile);


		/// <summary>
		/// _iMode values for UnlhaConfigDialog below. Its StringBuilder is marshaled as an in/out
		/// buffer sized from the builder's capacity, so the capacity must be set before the call to
		/// whatever the DLL may write back.
		/// </summary>
		public const int UNPACK_CONFIG_MODE = 1;
		public const int PACK_CONFIG_MODE = 2;
		//================================================
		// オプションダイアログ
		//================================================
		[DllImport(DllName)]
		public static extern int UnlhaConfigDialog(
			IntPtr _hwnd, StringBuilder _lpszComBuffer, int _iMode);
		

		/// <summary>
		/// _iFunction takes one of the ISARC_* indices declared next. A loop from
		/// ISARC_FUNCTION_START to ISARC_FUNCTION_END inclusive visits 0 through 114, including
		/// unnamed indices such as 9–15, so it must handle values with no constant here.
		/// </summary>
		[DllImport(DllName)]
		public static extern int UnlhaQueryFunctionList(int _iFunction);

		/// <summary>
		/// ISARC_FUNCTION_START and ISARC are both 0. ISARC_FUNCTION_END equals the last named
		/// index, ISARC_SET_UNICODE_MODE (114), so adding a higher index means raising
		/// ISARC_FUNCTION_END as well, or range loops stop short of it.
		/// </summary>
		public const int ISARC_FUNCTION_START	= 0;
		public const int ISARC	= 0;
		public const int ISARC_GET_VERSION	= 1;
		public const int ISARC_GET_CURSOR_INTERVAL	= 2;
		public const int ISARC_SET_CURSOR_INTERVAL	= 3;
		public const int ISARC_GET_BACK_GROUND_MODE	= 4;
		public const int ISARC_SET_BACK_GROUND_MODE	= 5;
		public const int ISARC_GET_CURSOR_MODE	= 6;
		public const int ISARC_SET_CURSOR_MODE	= 7;
		public const int ISARC_GET_RUNNING	= 8;
		/// <summary>
		/// Numbering jumps from 8 to 16; indices 9 to 15 have no name.
		/// </summary>
		public const int ISARC_CHECK_ARCHIVE	= 16;
		public const int ISARC_CONFIG_DIALOG	= 17;
		public const int ISARC_GET_FILE_COUNT	= 18;
		public const int ISARC_QUERY_FUNCTION_LIST	= 19;
		public const int ISARC_HOUT	= 20;
		public const int ISARC_STRUCTOUT	= 21;
		public const int ISARC_GET_ARC_FILE_INFO	= 22;
		public const int ISARC_OPEN_ARCHIVE	= 23;
		public const int ISARC_CLOSE_ARCHIVE	= 24;
		public const int ISARC_FIND_FIRST	= 25;
		public const int ISARC_FIND_NEXT	= 26;
		public const int ISARC_EXTRACT	= 27;
		public const int ISARC_ADD	= 28;
		public const int ISARC_MOVE	= 29;
		public const int ISARC_DELETE	= 30;
		public const int ISARC_SETOWNERWINDOW	= 31;
		public const int ISARC_CLEAROWNERWINDOW	= 32;
		public const int ISARC_SETOWNERWINDOWEX	= 33;
		public const int ISARC_KILLOWNERWINDOWEX	= 34;
		/// <summary>
		/// Jumps from 34 to 40; indices 35 to 39 have no name.
		/// </summary>
		public const int ISARC_GET_ARC_FILE_NAME	= 40;
		public const int ISARC_GET_ARC_FILE_SIZE	= 41;
		public const int ISARC_GET_ARC_ORIGINAL_SIZE	= 42;
		public const int ISARC_GET_ARC_COMPRESSED_SIZE	= 43;
		public const int ISARC_GET_ARC_RATIO	= 44;
		public const int ISARC_GET_ARC_DATE	= 45;
		public const int ISARC_GET_ARC_TIME	= 46;
		public const int ISARC_GET_ARC_OS_TYPE	= 47;
		public const int ISARC_GET_ARC_IS_SFX_FILE	= 48;
		public const int ISARC_GET_ARC_WRITE_TIME_EX	= 49;
		public const int ISARC_GET_ARC_CREATE_TIME_EX	= 50;
		public const int ISARC_GET_ARC_ACCESS_TIME_EX	= 51;
		public const int ISARC_GET_ARC_CREATE_TIME_EX2	= 52;
		public const int ISARC_GET_ARC_WRITE_TIME_EX2	= 53;
		/// <summary>
		/// Jumps from 53 to 57; indices 54 to 56 have no name.
		/// </summary>
		public const int ISARC_GET_FILE_NAME	= 57;
		public const int ISARC_GET_ORIGINAL_SIZE	= 58;
		public const int ISARC_GET_COMPRESSED_SIZE	= 59;
		public const int ISARC_GET_RATIO	= 60;
		public const int ISARC_GET_DATE	= 61;
		public const int ISARC_GET_TIME	= 62;
		public const int ISARC_GET_CRC	= 63;
		public const int ISARC_GET_ATTRIBUTE	= 64;
		public const int ISARC_GET_OS_TYPE	= 65;
		public const int ISARC_GET_METHOD	= 66;
		public const int ISARC_GET_WRITE_TIME	= 67;
		public const int ISARC_GET_CREATE_TIME	= 68;
		public const int ISARC_GET_ACCESS_TIME	= 69;
		public const int ISARC_GET_WRITE_TIME_EX	= 70;
		public const int ISARC_GET_CREATE_TIME_EX	= 71;
		public const int ISARC_GET_ACCESS_TIME_EX	= 72;
		/// <summary>
		/// Jumps from 72 to 80; indices 73 to 79 have no name.
		/// </summary>
		public const int ISARC_SET_ENUM_MEMBERS_PROC	= 80;
		public const int ISARC_CLEAR_ENUM_MEMBERS_PROC	= 81;
		public const int ISARC_GET_ARC_FILE_SIZE_EX	= 82;
		public const int ISARC_GET_ARC_ORIGINAL_SIZE_EX	= 83;
		public const int ISARC_GET_ARC_COMPRESSED_SIZE_EX	= 84;
		public const int ISARC_GET_ORIGINAL_SIZE_EX	= 85;
		public const int ISARC_GET_COMPRESSED_SIZE_EX	= 86;
		public const int ISARC_SETOWNERWINDOWEX64	= 87;
		public const int ISARC_KILLOWNERWINDOWEX64	= 88;
		public const int ISARC_SET_ENUM_MEMBERS_PROC64	= 89;
		public const int ISARC_CLEAR_ENUM_MEMBERS_PROC64	= 90;
		public const int ISARC_OPEN_ARCHIVE2	= 91;
		public const int ISARC_GET_ARC_READ_SIZE	= 92;
		public const int ISARC_GET_ARC_READ_SIZE_EX	= 93;
		/// <summary>
		/// The SET_LANGUE_* names at 94–96 lack the ISARC_ prefix but sit in the same sequence, so
		/// a START-to-END loop includes them. The prefixed ISARC_SET_LANGUE_* names follow at 97–99
		/// with different values.
		/// </summary>
		public const int SET_LANGUE_JAPANESE	= 94;
		public const int SET_LANGUE_ENGLISH	= 95;
		public const int SET_LANGUE_SPECIFIED	= 96;
		public const int ISARC_SET_LANGUE_SPECIFIED	= 97;
		public const int ISARC_SET_LANGUE_JAPANESE	= 98;
		public const int ISARC_SET_LANGUE_ENGLISH	= 99;
		public const int ISARC_SET_PRIORITY	= 100;
		public const int ISARC_GET_ATTRIBUTES	= 101;
		public const int ISARC_SET_CP	= 102;
		public const int ISARC_GET_CP	= 103;
		public const int ISARC_GET_LAST_ERROR	= 104;
		public const int ISARC_GET_ARC_WRITE_TIME	= 105;
		public const int ISARC_GET_ARC_CREATE_TIME	= 106;
		public const int ISARC_GET_ARC_ACCESS_TIME	= 107;
		public const int ISARC_GET_ARC_WRITE_TIME_64	= 108;
		public const int ISARC_GET_ARC_CREATE_TIME_64	= 109;
		public const int ISARC_GET_ARC_ACCESS_TIME_64	= 110;
		public const int ISARC_GET_WRITE_TIME_64	= 111;
		public const int ISARC_GET_CREATE_TIME_64	= 112;
		public const int ISARC_GET_ACCESS_TIME_64	= 113;
		public const int ISARC_SET_UNICODE_MODE	= 114;
		/// <summary>
		/// Inclusive upper bound; keep it equal to the highest index above.
		/// </summary>
		public const int ISARC_FUNCTION_END	= 114;

		//================================================
		// 所有ウィンドウハンドル設定
		//================================================
		[DllImport(DllName)]
		public extern static int UnlhaSetOwnerWindow(IntPtr _hwnd);

		[DllImport(DllName)]
		public extern static int UnlhaClearOwnerWindow();

		/// <summary>
		/// Callback signature taken by UnlhaSetOwnerWindowEx and UnlhaSetOwnerWindowEx64. The
		/// marshaler hands the DLL a native function pointer that stays valid only while the
		/// delegate object is alive. The caller must therefore hold a reference, for example in a
		/// static field, for as long as the DLL may call it; an inline delegate can be
		/// garbage-collected and the next callback then fails. _lpEis is untyped, and casting it to
		/// an EXTRACTINGINFO structure only reads correctly if that layout matches the bytes the
		/// DLL wrote.
		/// </summary>
		public unsafe delegate int ARCHIVERPROC(
			IntPtr _hwnd,	// スレッド実行ウィンドウハンドル
			uint _uMsg,	// UNLHAからの通知メッセージ
			uint _nState, void* _lpEis);	// UNLHA32.DLLからの状態コード
		/// <summary>
		/// Registers _lpArcProc for _hwnd. The delegate-lifetime rule on ARCHIVERPROC holds at
		/// least until UnlhaKillOwnerWindowEx has been called for the same handle.
		/// </summary>
		[DllImport(DllName)]
		public extern static int UnlhaSetOwnerWindowEx(IntPtr _hwnd,
			ARCHIVERPROC _lpArcProc);

		/// <summary>
		/// Takes only the window handle, not the delegate, so the managed side decides on its own
		/// when the delegate reference may be dropped.
		/// </summary>
		[DllImport(DllName)]
		public extern static int UnlhaKillOwnerWindowEx(IntPtr _hwnd);

		//================================================
		// 所有ウィンドウハンドル設定
		//================================================
		[DllImport(DllName)]
		public extern static int UnlhaSetOwnerWindowEx64(IntPtr _hwnd,
			ARCHIVERPROC _lpArcProc, uint _dwStructSize);

		/// <summary>
		/// Counterpart of UnlhaSetOwnerWindowEx64, which also forwards _dwStructSize unchanged;
		/// nothing in this class computes that size.
		/// </summary>
		[DllImport(DllName)]
		public extern static int UnlhaKillOwnerWindowEx64(IntPtr _hwnd);


		/// <summary>
		/// With Pack = 1 and 513-unit name buffers (FNAME_MAX32 + 1), the layout is 4 + 4 + 1026 +
		/// 6 + 1026 + 6 = 2072 bytes with no padding. Every larger EXTRACTINGINFO* structure below
		/// embeds it, so changing a field here moves their later offsets too. It is unmanaged, so a
		/// pointer received from a callback can be cast to it directly.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct EXTRACTINGINFO
		{
			/// <summary>
			/// uint, so it holds at most 4,294,967,295; EXTRACTINGINFOEX64 carries long sizes
			/// instead.
			/// </summary>
			public uint dwFileSize; // ファイルのサイズ
			public uint dwWriteSize; // 処理の終わったサイズ
			/// <summary>
			/// UTF-16 code units. Cast the buffer to char* and pass it to new string(char*), which
			/// stops at the first zero unit. The +1 leaves one unit beyond FNAME_MAX32, room for a
			/// terminating zero after 512 characters.
			/// </summary>
			public unsafe fixed ushort szSourceFileName[FNAME_MAX32 + 1]; // 解凍元ファイル名
			/// <summary>
			/// The 3 extra units bring the 513-unit name up to 516 units, or 1032 bytes, a multiple
			/// of 4.
			/// </summary>
			public unsafe fixed ushort dummy1[3]; // 予備
			public unsafe fixed ushort szDestFileName[FNAME_MAX32 + 1]; // 出力先ファイル名
			public unsafe fixed ushort dummy[3]; // 予備
		};

		/// <summary>
		/// Two 32-bit halves of one 64-bit count. Combine them as ((long)dwHighDateTime &lt;&lt;
		/// 32) | dwLowDateTime, the form DateTime.FromFileTime and FromFileTimeUtc take; for
		/// example, high 1 and low 0 give 4,294,967,296. There is no StructLayout attribute, but C#
		/// structs default to sequential layout, and two uints take 8 bytes with no padding. That
		/// is what lets this type sit inside the Pack = 1 structures and behind the FILETIME*
		/// parameters of the ...TimeEx functions.
		/// </summary>
		public struct FILETIME
		{
			/// <summary>
			/// Being uint, it widens to long without sign extension, so low halves from 0x80000000
			/// up survive the OR intact.
			/// </summary>
			public uint dwLowDateTime;
			public uint dwHighDateTime;
		}

		/// <summary>
		/// Size is 4 + 2072 + 24 + 2 + 24 + 16 + 2064 = 4206 bytes. Pack = 1 leaves no gap after
		/// the 2-byte wRatio, so ftCreateTime starts at offset 2102, which is not a multiple of 4.
		/// Inserting or reordering any field shifts every later offset away from what the DLL
		/// writes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public unsafe struct EXTRACTINGINFOEX32
		{
			/// <summary>
			/// Sits at offset 0, so it can be read before anything else; when managed code creates
			/// an instance, sizeof(EXTRACTINGINFOEX32) gives 4206.
			/// </summary>
			public uint dwStructSize; // 構造体の大きさ
			/// <summary>
			/// File size, written size and both file names appear both inside exinfo and in fields
			/// further down. This layout only maps memory and does nothing to keep the two copies
			/// equal.
			/// </summary>
			public EXTRACTINGINFO exinfo;
			public uint dwFileSize; // ファイルのサイズ
			public uint dwCompressedSize; // 圧縮されたファイルのサイズ
			public uint dwWriteSize; // 処理の終わったサイズ
			public uint dwAttributes; // 属性
			public uint dwCRC; // ファイルの CRC
			public uint uOSType; // 作成 OS
			/// <summary>
			/// 2 bytes under Pack = 1, so the FILETIME fields after it start at an even but not
			/// 4-aligned offset.
			/// </summary>
			public ushort wRatio; // 圧縮率
			public FILETIME ftCreateTime; // 日付
			public FILETIME ftAccessTime; // 日付
			public FILETIME ftWriteTime; // 日付
			/// <summary>
			/// 8 UTF-16 units, 16 bytes; read it the same way as the name buffers, stopping at the
			/// first zero unit.
			/// </summary>
			public fixed ushort szMode[8]; // 圧縮モード
			public fixed ushort szSourceFileName[FNAME_MAX32 + 1]; // 解凍元ファイル名
			public fixed ushort dummy1[3]; // 予備
			public fixed ushort szDestFileName[FNAME_MAX32 + 1]; // 出力先ファイル名
			public fixed ushort dummy2[3]; // 予備
		}
		/// <summary>
		/// Same field order as EXTRACTINGINFOEX32, except the three sizes are 8-byte long. That
		/// gives 4 + 2072 + 24 + 12 + 2 + 24 + 16 + 2064 = 4218 bytes. llFileSize starts at offset
		/// 2076, which Pack = 1 leaves unaligned for an 8-byte value.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public unsafe struct EXTRACTINGINFOEX64
		{
			public uint dwStructSize; // 構造体の大きさ
			public EXTRACTINGINFO exinfo;
			/// <summary>
			/// Signed 64-bit, with a maximum of 9,223,372,036,854,775,807, so sizes above the uint
			/// limit of the 32-bit variant fit.
			/// </summary>
			public long llFileSize; // ファイルのサイズ
			public long llCompressedSize; // 圧縮されたファイルのサイズ
			public long llWriteSize; // 処理の終わったサイズ
			public uint dwAttributes; // 属性
			public uint dwCRC; // ファイルの CRC
			public uint uOSType; // 作成 OS
			public ushort wRatio; // 圧縮率
			public FILETIME ftCreateTime; // 日付
			public FILETIME ftAccessTime; // 日付
			public FILETIME ftWriteTime; // 日付
			public fixed ushort szMode[8]; // 圧縮モード
			public fixed ushort szSourceFileName[FNAME_MAX32 + 1]; // 解凍元ファイル名
			public fixed ushort dummy1[3]; // 予備
			public fixed ushort szDestFileName[FNAME_MAX32 + 1]; // 出力先ファイル名
			public fixed ushort dummy2[3]; // 予備
		}

		/// <summary>
		/// No dwStructSize and no FILETIME fields. It starts directly with the 2072-byte
		/// EXTRACTINGINFO and adds 12 + 6 + 16 + 16 bytes, for 2122 in all. Date and time are
		/// carried as two separate 16-bit values.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct EXTRACTINGINFOEXW
		{
			public EXTRACTINGINFO exinfo;
			public uint dwCompressedSize; // 圧縮されたファイルのサイズ
			public uint dwCRC; // ファイルの CRC
			public uint uOSType; // 作成 OS
			public ushort wRatio; // 圧縮率
			public ushort wDate; // 日付
			public ushort wTime; // 時刻
			/// <summary>
			/// Attributes here are 8 UTF-16 units of text, unlike the numeric dwAttributes of the
			/// EX structures, so FA_* masks cannot be applied to this field.
			/// </summary>
			public unsafe fixed ushort szAttribute[8]; // 属性文字列
			public unsafe fixed ushort szMode[8]; // モード文字列
		}

		/// <summary>
		/// Declared as text, not as a message number. C# will not compare it directly with the uint
		/// _uMsg that ARCHIVERPROC receives.
		/// </summary>
		public const String WM_ARCEXTRACT = "wm_arcextract";

		/// <summary>
		/// ARCEXTRACT_BEGIN through ARCEXTRACT_COPY run consecutively from 0 to 4 and are not bits.
		/// Test them with == or switch, never with &amp;: BEGIN is 0, and INPROCESS (1) | END (2)
		/// equals OPEN (3).
		/// </summary>
		public const int ARCEXTRACT_BEGIN = 0x0;
		public const int ARCEXTRACT_INPROCESS = 0x1;
		public const int ARCEXTRACT_END = 0x2;
		public const int ARCEXTRACT_OPEN = 0x3;
		public const int ARCEXTRACT_COPY = 0x4;


		/// <summary>
		/// The structure whose address UnlhaFindFirstW and UnlhaFindNextW take; it is 20 + 6 + 1026
		/// + 6 + 16 + 16 = 1090 bytes under Pack = 1. Being unmanaged, a local of this type can be
		/// passed as &amp;info without fixed. A field inside a class object needs a fixed statement
		/// so the garbage collector cannot move it during the call.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public unsafe struct INDIVIDUALINFO
		{
			/// <summary>
			/// uint, limited to 4,294,967,295; the ...SizeEx functions write a long through a
			/// pointer instead.
			/// </summary>
			public uint dwOriginalSize; // 元のサイズ
			public uint dwCompressedSize; // 圧縮サイズ
			public uint dwCRC; // CRC
			public uint uFlag; // 予備
			public uint uOSType; // OSタイプ
			public ushort wRatio; // 圧縮率
			public ushort wDate; // 日付
			public ushort wTime; // 時刻
			/// <summary>
			/// 513 UTF-16 units reached through the W entry points. Read it up to the first zero
			/// unit, as with the EXTRACTINGINFO names.
			/// </summary>
			public fixed ushort szFileName[FNAME_MAX32 + 1]; // パス付きファイル名
			public fixed ushort dummy1[3]; // アライメント調整用ダミー
			public fixed ushort szAttribute[8]; // ファイル属性表示文字列
			public fixed ushort szMode[8]; // 圧縮モード表示文字列
		}

		/// <summary>
		/// CharSet.Unicode sends _szFileName as UTF-16, so names outside the ANSI code page arrive
		/// intact, unlike the ANSI-marshaled String parameters elsewhere. The returned IntPtr is
		/// the _harc taken by the find functions, the Get... queries and UnlhaCloseArchive. _dwMode
		/// is forwarded as given.
		/// </summary>
		[DllImport(DllName, CharSet = CharSet.Unicode)]
		public unsafe extern static IntPtr UnlhaOpenArchiveW(IntPtr _hwnd,
			String _szFileName, uint _dwMode);

		/// <summary>
		/// Same handle result as UnlhaOpenArchiveW, with an extra _szOption string, also sent as
		/// UTF-16.
		/// </summary>
		[DllImport(DllName, CharSet = CharSet.Unicode)]
		public unsafe extern static IntPtr UnlhaOpenArchive2W(IntPtr _hwnd,
			String _szFileName, uint _dwMode, String _szOption);

		//================================================
		// アーカイブファイルを閉じる
		//================================================
		[DllImport(DllName)]
		public extern static int UnlhaCloseArchive(IntPtr _harc);

		//================================================
		// ファイルを検索
		//================================================
		[DllImport(DllName, CharSet = CharSet.Unicode)]
		public unsafe extern static int UnlhaFindFirstW(IntPtr _harc,
			String _szWildName, INDIVIDUALINFO* _lpSubInfo);

		/// <summary>
		/// Takes no search pattern, only the handle from UnlhaOpenArchiveW or UnlhaOpenArchive2W
		/// and a pointer to a full 1090-byte INDIVIDUALINFO. UnlhaFindFirstW just above takes the
		/// pattern _szWildName on the same handle.
		/// </summary>
		[DllImport(DllName, CharSet = CharSet.Unicode)]
		public unsafe extern static int UnlhaFindNextW(IntPtr _harc,
			INDIVIDUALINFO* _lpSubInfo);

		//================================================
		// アーカイブファイル名
		//================================================
		[DllImport(DllName)]
		public extern static int UnlhaGetArcFileName(IntPtr _harc,
			StringBuilder _lpBuffer, int _nSize);

		//================================================
		// ファイルサイズ
		//================================================
		[DllImport(DllName)]
		public extern static uint UnlhaGetArcFileSize(IntPtr _harc);

		//================================================
		// 合計展開ファイルサイズ
		//================================================
		[DllImport(DllName)]
		public extern static uint UnlhaGetArcOriginalSize(IntPtr _harc);

		//================================================
		// 圧縮ファイルサイズ
		//================================================
		[DllImport(DllName)]
		public extern static uint UnlhaGetArcCompressedSize(IntPtr _harc);

		//================================================
		// ファイルサイズ
		//================================================
		[DllImport(DllName)]
		public unsafe extern static int UnlhaGetArcFileSizeEx(IntPtr _harc, long* _lpllSize);

		//================================================
		// 合計展開ファイルサイズ
		//================================================
		[DllImport(DllName)]
		public unsafe extern static int UnlhaGetArcOriginalSizeEx(IntPtr _harc, long* _lpllSize);

		//================================================
		// 圧縮ファイルサイズ
		//================================================
		[DllImport(DllName)]
		public unsafe extern static int UnlhaGetArcCompressedSizeEx(IntPtr _harc, long* _lpllSize);

		//================================================
		// アーカイブ読み込みサイズ
		//================================================
		[DllImport(DllName)]
		public extern static uint UnlhaGetArcReadSize(IntPtr _harc);

		//================================================
		// アーカイブ読み込みサイズ
		//================================================
		[DllImport(DllName)]
		public unsafe extern static int UnlhaGetArcReadSizeEx(IntPtr _harc, long* _lpllSize);

		//================================================
		// 圧縮率
		//================================================
		[DllImport(DllName)]
		public extern static ushort UnlhaGetArcRatio(IntPtr _harc);

		//================================================
		// 圧縮日
		//================================================
		[DllImport(DllName)]
		public extern static ushort UnlhaGetArcDate(IntPtr _harc);

		//================================================
		// 圧縮時間
		//================================================
		[DllImport(DllName)]
		public extern static ushort UnlhaGetArcTime(IntPtr _harc);

		//================================================
		// アーカイブ作成時刻（UNIX時刻）
		//================================================
		[DllImport(DllName)]
		public extern static uint UnlhaGetArcWriteTime(IntPtr _harc);

		//================================================
		// アーカイブ作成時刻（UNIX時刻）
		//================================================
		[DllImport(DllName)]
		public extern static uint UnlhaGetArcCreateTime(IntPtr _harc);

		//================================================
		// アーカイブ作成時刻（UNIX時刻）
		//================================================
		[DllImport(DllName)]
		public extern static uint UnlhaGetArcAccessTime(IntPtr _harc);

		//================================================
		// アーカイブ作成時刻（FILE TIME）
		//================================================
		[DllImport(DllName)]
		public unsafe extern static int UnlhaGetArcWriteTimeEx(IntPtr _harc, FILETIME* _lpftLastWriteTime);


		//================================================
		// アーカイブ作成時刻（FILE TIME）
		//================================================
		[DllImport(DllName)]
		public unsafe extern static int UnlhaGetArcCreateTimeEx(IntPtr _harc, FILETIME* _lpftCreationTime);

		//================================================
		// アーカイブ作成時刻（FILE TIME）
		//================================================
		[DllImport(DllName)]
		public unsafe extern static int UnlhaGetArcAccessTimeEx(IntPtr _harc, FILETIME* _lpftLastAccessTime);

		//================================================
		// アーカイブ作成時刻（FILE TIME）
		//================================================
		[DllImport(DllName)]
		public unsafe extern static int UnlhaGetArcWriteTime64(IntPtr _harc, long* _lpllLastWriteTime);

		//================================================
		// アーカイブ作成時刻（FILE TIME）
		//================================================
		[DllImport(DllName)]
		public unsafe extern static int UnlhaGetArcCreateTime64(IntPtr _harc, long* _lpllCreationTime);

		//================================================
		// アーカイブ作成時刻（FILE TIME）
		//================================================
		[DllImport(DllName)]
		public unsafe extern static int UnlhaGetArcAccessTime64(IntPtr _harc, long* _lpllLastAccessTime);

		//================================================
		// 作成OSタイプ
		//================================================
		[DllImport(DllName)]
		public extern static uint UnlhaGetArcOSType(IntPtr _harc);

		//================================================
		// SFXファイル
		//================================================
		[DllImport(DllName)]
		public extern static int UnlhaIsSFXFile(IntPtr _harc);

		//================================================
		// サブファイル名
		//================================================
		[DllImport(DllName)]
		public extern static int UnlhaGetFileName(IntPtr _harc,
			StringBuilder _lpBuffer, int _nSize);

		//================================================
		// 圧縮モード
		//================================================
		[DllImport(DllName)]
		public extern static int UnlhaGetMethod(IntPtr _harc,
			StringBuilder _lpBuffer, int _nSize);

		//================================================
		// 元のサイズ
		//================================================
		[DllImport(DllName)]
		public extern static uint UnlhaGetOriginalSize(IntPtr _harc);

		//================================================
		// 圧縮サイズ
		//================================================
		[DllImport(DllName)]
		public extern static uint UnlhaGetCompressedSize(IntPtr _harc);

		//================================================
		// 元のサイズ
		//================================================
		[DllImport(DllName)]
		public unsafe extern static int UnlhaGetOriginalSizeEx(IntPtr _harc, long* _lpllSize);

		//================================================
		// 圧縮サイズ
		//================================================
		[DllImport(DllName)]
		public unsafe extern static int UnlhaGetCompressedSizeEx(IntPtr _harc, long* _lpllSize);

		//================================================
		// 圧縮率
		//================================================
		[DllImport(DllName)]
		public extern static ushort UnlhaGetRatio(IntPtr _harc);

		//================================================
		// 圧縮日
		//================================================
		[DllImport(DllName)]
		public extern static ushort UnlhaGetDate(IntPtr _harc);

		//================================================
		// 圧縮時刻
		//================================================
		[DllImport(DllName)]
		public extern static ushort UnlhaGetTime(IntPtr _harc);

		//================================================
		// 作成時刻（UNIX時刻）
		//================================================
		[DllImport(DllName)]
		public extern static uint UnlhaGetWriteTime(IntPtr _harc);

		//================================================
		// 作成時刻（UNIX時刻）
		//================================================
		[DllImport(DllName)]
		public extern static uint UnlhaGetAccessTime(IntPtr _harc);

		//================================================
		// 作成時刻（UNIX時刻）
		//================================================
		[DllImport(DllName)]
		public extern static uint UnlhaGetCreateTime(IntPtr _harc);


		//================================================
		// 作成時刻（FILE TIME）
		//================================================
		[DllImport(DllName)]
		public unsafe extern static int UnlhaGetWriteTimeEx(IntPtr _harc, FILETIME* _lpftLastWriteTime);

		//================================================
		// 作成時刻（FILE TIME）
		//================================================
		[DllImport(DllName)]
		public unsafe extern static int UnlhaGetCreateTimeEx(IntPtr _harc, FILETIME* _lpftCreationTime);

		//================================================
		// 作成時刻（FILE TIME）
		//================================================
		[DllImport(DllName)]
		public unsafe extern static int UnlhaGetAccessTimeEx(IntPtr _harc, FILETIME* _lpftLastAccessTime);

		//================================================
		// 作成時刻（FILE TIME）
		//================================================
		[DllImport(DllName)]
		public unsafe extern static int UnlhaGetWriteTime64(IntPtr _harc, long* _lpllLastWriteTime);

		//================================================
		// 作成時刻（FILE TIME）
		//================================================
		[DllImport(DllName)]
		public unsafe extern static int UnlhaGetCreateTime64(IntPtr _harc, long* _lpllCreationTime);

		//================================================
		// 作成時刻（FILE TIME）
		//================================================
		[DllImport(DllName)]
		public unsafe extern static int UnlhaGetAccessTime64(IntPtr _harc, long* _lpllLastAccessTime);

		//================================================
		// CRC
		//================================================
		[DllImport(DllName)]
		public extern static uint UnlhaGetCRC(IntPtr _harc);

		//================================================
		// 属性値
		//================================================
		[DllImport(DllName)]
		public extern static int UnlhaGetAttribute(IntPtr _harc);

		/// <summary>
		/// Managed signature is identical to UnlhaGetAttribute just above, but it binds to a
		/// different entry point, so each resolves or fails independently on its first call.
		/// </summary>
		[DllImport(DllName)]
		public extern static int UnlhaGetAttributes(IntPtr _harc);

		//================================================
		// OSタイプ
		//================================================
		[DllImport(DllName)]
		public extern static uint UnlhaGetOSType(IntPtr _harc);

		
		//================================================
		// アーカイブサブバージョン
		//================================================
		[DllImport(Unlha32.DllName)]
		public extern static ushort UnlhaGetSubVersion();

		//================================================
		// サブファイル展開（メモリ）
		//================================================
		[DllImport(DllName, CharSet = CharSet.Unicode)]
		public unsafe extern static int UnlhaExtractMem(IntPtr _hwndParent,
			String _szCmdLine, byte* _lpBuffer, uint _dwSize, uint* _lpTime,
			ushort* _lpwAttr, uint* _lpdwWriteSize);

		//================================================
		// メモリ圧縮
		//================================================
		[DllImport(DllName)]
		public unsafe extern static int UnlhaCompressMem(IntPtr _hwndParent,
			String _szCmdLine, byte* _lpBuffer, uint _dwSize, uint* _lpTime,
			ushort* _lpwAttr, uint* _lpdwWriteSize);

		// リスト系コマンド
		public const int UNLHA_LIST_COMMAND = 1;	// Llist
		// 変更系コマンド
		public const int UNLHA_ADD_COMMAND = 2;	// Luhare/Lsar/LhaSFX
		/// <summary>
		/// Command numbers run 1 to 11 as plain values, not bits. They are int while the uCommand
		/// field of the enum-member structures is uint, so comparing the two needs a cast.
		/// </summary>
		public const int UNLHA_FRESH_COMMAND = 3;	// Lufresh/Lsfresh
		public const int UNLHA_DELETE_COMMAND = 4;	// Ludelete/Lsdelete
		// 展開系コマンド
		public const int UNLHA_EXTRACT_COMMAND = 5;	// Lxtract/Lnext/Lsxtract
		public const int UNLHA_PRINT_COMMAND = 6;	// LPprint/LNprint
		public const int UNLHA_TEST_COMMAND = 7;	// Ltest
		// その他
		public const int UNLHA_MAKESFX_COMMAND = 8;	// LhaSFX
		/// <summary>
		/// 9, 10 and 11 continue the same sequence; no two command constants share a value.
		/// </summary>
		public const int UNLHA_JOINT_COMMAND = 9;	// Ljoin
		public const int UNLHA_CONVERT_COMMAND = 10; // Lconvert
		public const int UNLHA_RENAME_COMMAND = 11; // Lrename

		/// <summary>
		/// The pointer is untyped. UNLHA_ENUM_MEMBER_INFO (2118 bytes) and UNLHA_ENUM_MEMBER_INFO64
		/// (2126 bytes) both begin with dwStructSize at offset 0, so that field can be read before
		/// choosing a cast. The delegate-lifetime rule on ARCHIVERPROC applies here too.
		/// </summary>
		public unsafe delegate int UNLHA_WND_ENUMMEMBPROC(void* data);
		/// <summary>
		/// The delegate must stay referenced from managed code for as long as the DLL may call it,
		/// at least until UnlhaClearEnumMembersProc.
		/// </summary>
		[DllImport(Unlha32.DllName)]
		public extern static int UnlhaSetEnumMembersProc(UNLHA_WND_ENUMMEMBPROC _lpEnumProc);

		[DllImport(Unlha32.DllName)]
		public extern static int UnlhaClearEnumMembersProc();

		/// <summary>
		/// Adds _dwStructSize, forwarded unchanged; sizeof(UNLHA_ENUM_MEMBER_INFO64) is 2126 under
		/// Pack = 1.
		/// </summary>
		[DllImport(Unlha32.DllName)]
		public extern static int UnlhaSetEnumMembersProc64(UNLHA_WND_ENUMMEMBPROC _lpEnumProc, uint _dwStructSize);

		[DllImport(Unlha32.DllName)]
		public extern static int UnlhaClearEnumMembersProc64();

		/// <summary>
		/// Size is 28 + 2 + 24 + 2064 = 2118 bytes. The FILETIME fields start at offset 30 because
		/// Pack = 1 leaves no padding after wRatio.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public unsafe struct UNLHA_ENUM_MEMBER_INFO
		{
			public uint dwStructSize; // 構造体の大きさ
			public uint uCommand; // 処理コマンド番号
			public uint dwOriginalSize; // 原寸サイズ
			public uint dwCompressedSize; // 圧縮サイズ
			public uint dwAttributes; // 属性
			public uint dwCRC; // ファイルの CRC
			public uint uOSType; // 作成 OS
			public ushort wRatio; // 圧縮率
			public FILETIME ftCreateTime; // 日付
			public FILETIME ftAccessTime; // 日付
			public FILETIME ftWriteTime; // 日付
			public fixed ushort szFileName[FNAME_MAX32 + 1]; // パス付きファイル名
			public fixed ushort dummy1[3]; // アライメント調整用ダミー
			public fixed ushort szAddFileName[FNAME_MAX32 + 1]; // 処理ファイル名
			public fixed ushort dummy2[3]; // アライメント調整用ダミー
		}

		/// <summary>
		/// Same order as UNLHA_ENUM_MEMBER_INFO but with long sizes, giving 8 + 16 + 12 + 2 + 24 +
		/// 2064 = 2126 bytes. llOriginalSize sits at offset 8.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public unsafe struct UNLHA_ENUM_MEMBER_INFO64
		{
			public uint dwStructSize; // 構造体の大きさ
			public uint uCommand; // 処理コマンド番号
			public long llOriginalSize; // 原寸サイズ
			public long llCompressedSize; // 圧縮サイズ
			public uint dwAttributes; // 属性
			public uint dwCRC; // ファイルの CRC
			public uint uOSType; // 作成 OS
			public ushort wRatio; // 圧縮率
			public FILETIME ftCreateTime; // 日付
			public FILETIME ftAccessTime; // 日付
			public FILETIME ftWriteTime; // 日付
			public fixed ushort szFileName[FNAME_MAX32 + 1]; // パス付きファイル名
			public fixed ushort dummy1[3]; // アライメント調整用ダミー
			public fixed ushort szAddFileName[FNAME_MAX32 + 1]; // 処理ファイル名
			public fixed ushort dummy2[3]; // アライメント調整用ダミー
		}

		/// <summary>
		/// Sets every fixed name buffer to 513 units, or 1026 bytes. C# allows a constant to be
		/// used before its declaration. Changing it resizes every structure here except FILETIME,
		/// and every offset after each name buffer moves with it.
		/// </summary>
		public const int FNAME_MAX32 = 512;


		//================================================
		// メッセージダイアログID
		//================================================
		public const int STID_FONTGOTICK	= 101;
		public const int STID_FONTPGOTICK	= 102;
		public const int STID_REG_STANDARD	= 103;

		//================================================
		// ダイアログID
		//================================================
		public const int STID_UNLHA32DLG1	= 1001;
		/// <summary>
		/// Dialog IDs run 1001–1004 and 1011–1015; 1005–1010 have no name.
		/// </summary>
		public const int STID_UNLHA32DLG2	= 1002;
		public const int STID_UNLHA32DLG3	= 1003;
		public const int STID_UNLHA32DLG4	= 1004;
		public const int STID_GETFNAMEDLG	= 1011;
		public const int STID_GETCMTDLG	= 1012;
		public const int STID_GETWINSFXDLG	= 1013;
		public const int STID_UNLHA32OWDLG	= 1014;
		public const int STID_UNLHA32MKDIRDLG	= 1015;

		//================================================
		// ダイアログ用文字列ID
		//================================================
		public const int STID_DLG_T_PROC	= 1101;
		/// <summary>
		/// Dialog string IDs rise without repeats from 1101 to 1228, with unnamed gaps such as
		/// 1107–1110 and 1112.
		/// </summary>
		public const int STID_DLG_P_ARCNAME	= 1102;
		public const int STID_DLG_P_FILENAME	= 1103;
		public const int STID_DLG_P_EXTRACTDIR	= 1104;
		public const int STID_DLG_P_WRITESIZE	= 1105;
		public const int STID_DLG_P_CANCEL	= 1106;
		public const int STID_DLG_T_LOCALSETTING	= 1111;
		public const int STID_DLG_P_MAKE_DIR	= 1113;
		public const int STID_DLG_P_CHK_SPACE	= 1114;
		public const int STID_DLG_P_TOTAL	= 1115;
		public const int STID_DLG_P_MINI_DLG	= 1116;
		public const int STID_DLG_P_FLUSH	= 1117;
		public const int STID_DLG_P_OLD_LOG	= 1118;
		public const int STID_DLG_P_OLD_GF	= 1119;
		public const int STID_DLG_P_OK	= 1120;
		public const int STID_DLG_P_MAPPEDFILE	= 1121;
		public const int STID_DLG_T_OWDIALOG	= 1131;
		public const int STID_DLG_P_OWGROUP	= 1132;
		public const int STID_DLG_P_OWOVWRITE	= 1133;
		public const int STID_DLG_P_OWNOTOW	= 1134;
		public const int STID_DLG_P_OWALLOW	= 1135;
		public const int STID_DLG_P_OWALLNOT	= 1136;
		public const int STID_DLG_P_BREAK	= 1137;
		public const int STID_DLG_T_CHGFNAME	= 1141;
		public const int STID_DLG_P_FNAMETITLE	= 1142;
		public const int STID_DLG_T_CDDIALOG	= 1151;
		public const int STID_DLG_P_CDCREATE	= 1152;
		public const int STID_DLG_P_CDNOTCREATE	= 1153;
		public const int STID_DLG_P_CDALLCREATE	= 1154;
		public const int STID_DLG_P_CDALLNOT	= 1155;
		public const int STID_DLG_T_CMTDIALOG	= 1161;
		public const int STID_DLG_T_WINSFXSET	= 1171;
		public const int STID_DLG_P_WSWINTITLE	= 1172;
		public const int STID_DLG_P_WSDIRTITLE	= 1173;
		public const int STID_DLG_P_WSINITDIR	= 1174;
		public const int STID_DLG_P_WSCOMMAND	= 1175;
		public const int STID_DLG_P_WSSETATTR	= 1176;
		public const int STID_DLG_P_WSSETPATH	= 1177;
		public const int STID_DLG_P_WSIGNORETIME	= 1178;
		public const int STID_DLG_P_WSAUTOOW	= 1179;
		public const int STID_DLG_P_WSAUTORUN	= 1180;
		public const int STID_DLG_P_WSTAMPERCHK	= 1181;
		public const int STID_DLG_T_SETTING	= 1191;
		public const int STID_DLG_P_SUBASEDIR	= 1192;
		public const int STID_DLG_P_SUFORCE_E	= 1193;
		public const int STID_DLG_P_SUSEL_DIR	= 1194;
		public const int STID_DLG_P_SUABS_DIR	= 1195;
		public const int STID_DLG_P_SUREL_DIR	= 1196;
		public const int STID_DLG_P_SUSEL_OW	= 1197;
		public const int STID_DLG_P_SUALW_OW	= 1198;
		public const int STID_DLG_P_SUQUE_OW	= 1199;
		public const int STID_DLG_P_SUNOT_OW	= 1200;
		public const int STID_DLG_P_SUATR_MODE	= 1201;
		public const int STID_DLG_P_SULOCAL_SET	= 1202;
		public const int STID_DLG_P_SUSAVE_ENV	= 1203;
		public const int STID_DLG_P_SUSEL_PATH	= 1204;
		public const int STID_DLG_P_SUDNY_NO	= 1205;
		public const int STID_DLG_P_SUDNY_PAR	= 1206;
		public const int STID_DLG_P_SUDNY_ABS	= 1207;
		public const int STID_DLG_T_BPDIALOG	= 1211;
		public const int STID_DLG_P_BPCHGNAME	= 1212;
		public const int STID_DLG_P_BPNOT	= 1213;
		public const int STID_DLG_P_BPALLCHG	= 1214;
		public const int STID_DLG_T_APDIALOG	= 1221;
		public const int STID_DLG_P_APRELATIVE	= 1222;
		public const int STID_DLG_P_APABS	= 1223;
		public const int STID_DLG_P_APINVALID	= 1224;
		public const int STID_DLG_T_TLDIALOG	= 1225;
		public const int STID_DLG_T_EEDIALOG	= 1226;
		public const int STID_DLG_P_EEEXTRACT	= 1227;
		public const int STID_DLG_P_EEALLEXT	= 1228;

		//================================================
		// メッセージ用文字列ID
		//================================================
		public const int STID_MES_T_UNLHA32_WAR	= 2001;
		/// <summary>
		/// IDs 2001–2132 rise without repeats. The STID_LOG_WAR_* names at 2127–2128 share this
		/// numbering with the STID_MES_* names.
		/// </summary>
		public const int STID_MES_T_UNLHA32_ERR	= 2002;
		public const int STID_MES_T_PROC	= 2011;
		public const int STID_MES_T_COMPRESS	= 2012;
		public const int STID_MES_P_PROCFILE	= 2013;
		public const int STID_MES_P_ADDFILE	= 2014;
		public const int STID_MES_P_WORKFILE	= 2015;
		public const int STID_MES_P_FILECOPY	= 2021;
		public const int STID_MES_T_DELETE	= 2101;
		public const int STID_MES_P_DELETE	= 2102;
		public const int STID_MES_P_OVERWRITE	= 2104;
		public const int STID_MES_T_ROWRITE	= 2105;
		public const int STID_MES_P_ROWRITE	= 2106;
		public const int STID_MES_P_CRCCHECK	= 2107;
		public const int STID_MES_T_CRCERR	= 2108;
		public const int STID_MES_P_CRCERR	= 2109;
		public const int STID_MES_T_CRCERR2	= 2110;
		public const int STID_MES_P_CRCERR2	= 2111;
		public const int STID_MES_T_BADHUF	= 2112;
		public const int STID_MES_P_BADHUF	= 2113;
		public const int STID_MES_T_NAMECHANGE	= 2114;
		public const int STID_MES_P_NAMECHANGE	= 2115;
		public const int STID_MES_P_SHARE	= 2116;
		public const int STID_MES_T_MAKEDIR	= 2117;
		public const int STID_MES_P_MAKEDIR	= 2118;
		public const int STID_MES_T_CONTINUE	= 2119;
		public const int STID_MES_P_CONTINUE	= 2120;
		public const int STID_MES_T_BADARC	= 2121;
		public const int STID_MES_P_BADARC	= 2122;
		public const int STID_MES_T_CONFIRM	= 2123;
		public const int STID_MES_P_DICSIZ_WAR	= 2124;
		public const int STID_MES_P_DISKSPACE	= 2125;
		public const int STID_MES_T_SFXSET32	= 2126;
		public const int STID_LOG_WAR_EXTDATA	= 2127;
		public const int STID_LOG_WAR_SFX	= 2128;
		public const int STID_MES_P_BADPATH = 2129;
		public const int STID_MES_P_ABSPATH = 2130;
		public const int STID_MES_P_TOOBIG	= 2131;
		public const int STID_MES_P_EXECUTABLE = 2132;

		//================================================
		// ステータスメッセージID
		//================================================
		public const int STID_M_CANTOPEN = 3001;
		/// <summary>
		/// Status IDs fall into three runs: 3001–3015, 3101–3106 and 3201–3202.
		/// </summary>
		public const int STID_M_MAKEDIR = 3002;
		public const int STID_M_DIFFHOST = 3003;
		public const int STID_M_FEXISTS = 3004;
		public const int STID_M_FNEW = 3005;
		public const int STID_M_FOLD = 3006;
		public const int STID_M_FSAME = 3007;
		public const int STID_M_FNOEXIST = 3008;
		public const int STID_M_NOTSPCE = 3009;
		public const int STID_M_RDONLY = 3010;
		public const int STID_M_SPATTR = 3011;
		public const int STID_M_USKIP = 3012;
		public const int STID_M_WRITEER = 3013;
		public const int STID_M_DANNAME = 3014;
		public const int STID_M_SHARE = 3015;
		public const int STID_M_TOOLONG = 3101;
		public const int STID_M_TOOBIG = 3102;
		/// <summary>
		/// STID_M_TOOBIG and STID_M_TOOLARGE are both 3102. A switch cannot have case labels for
		/// both, since a duplicate case value does not compile, and a lookup by value cannot tell
		/// them apart.
		/// </summary>
		public const int STID_M_TOOLARGE	= 3102;
		public const int STID_M_UNKNMETH = 3103;
		public const int STID_M_BADPATH	= 3104;
		public const int STID_M_TOO_BIG2	= 3105;
		public const int STID_M_EXEFILE	= 3106;

		/// <summary>
		/// Starts the third run at 3201.
		/// </summary>
		public const int STID_M_ERRORCNT = 3201;
		public const int STID_M_NOSPCL = 3202;


		//================================================
		// エラー詳細表示ID
		//================================================
		public const int STID_ERR_8005 = 9001;
		/// <summary>
		/// Each STID_ERR_xxxx equals 9001 + (0xxxxx − 0x8005), so the ID for an ERROR_* code c from
		/// 0x8005 to 0x804F is 9001 + (c − 0x8005). Example: ERROR_FILE_CRC 0x800C gives 7, so
		/// 9008, which is STID_ERR_800C. ERROR_HDR_NO_NAME 0x804F gives 74, so 9075.
		/// </summary>
		public const int STID_ERR_8006 = 9002;
		public const int STID_ERR_8007 = 9003;
		public const int STID_ERR_8008 = 9004;
		public const int STID_ERR_8009 = 9005;
		public const int STID_ERR_800A = 9006;
		public const int STID_ERR_800B = 9007;
		public const int STID_ERR_800C = 9008;
		public const int STID_ERR_800D = 9009;
		public const int STID_ERR_800E = 9010;
		public const int STID_ERR_800F = 9011;
		public const int STID_ERR_8010 = 9012;
		public const int STID_ERR_8011 = 9013;
		public const int STID_ERR_8012 = 9014;
		public const int STID_ERR_8013 = 9015;
		public const int STID_ERR_8014 = 9016;
		public const int STID_ERR_8015 = 9017;
		public const int STID_ERR_8016 = 9018;
		public const int STID_ERR_8017 = 9019;
		public const int STID_ERR_8018 = 9020;
		public const int STID_ERR_8019 = 9021;
		public const int STID_ERR_801A = 9022;
		public const int STID_ERR_801B = 9023;
		public const int STID_ERR_801C = 9024;
		public const int STID_ERR_801D = 9025;
		public const int STID_ERR_801E = 9026;
		public const int STID_ERR_801F = 9027;
		public const int STID_ERR_8020 = 9028;
		public const int STID_ERR_8021 = 9029;
		public const int STID_ERR_8022 = 9030;
		public const int STID_ERR_8023 = 9031;
		public const int STID_ERR_8024 = 9032;
		public const int STID_ERR_8025 = 9033;
		public const int STID_ERR_8026 = 9034;
		public const int STID_ERR_8027 = 9035;
		public const int STID_ERR_8028 = 9036;
		public const int STID_ERR_8029 = 9037;
		public const int STID_ERR_802A = 9038;
		public const int STID_ERR_802B = 9039;
		public const int STID_ERR_802C = 9040;
		public const int STID_ERR_802D = 9041;
		public const int STID_ERR_802E = 9042;
		public const int STID_ERR_802F = 9043;
		public const int STID_ERR_8030 = 9044;
		public const int STID_ERR_8031 = 9045;
		public const int STID_ERR_8032 = 9046;
		public const int STID_ERR_8033 = 9047;
		public const int STID_ERR_8034 = 9048;
		public const int STID_ERR_8035 = 9049;
		public const int STID_ERR_8036 = 9050;
		public const int STID_ERR_8037 = 9051;
		public const int STID_ERR_8038 = 9052;
		public const int STID_ERR_8039 = 9053;
		public const int STID_ERR_803A = 9054;
		public const int STID_ERR_803B = 9055;
		public const int STID_ERR_803C = 9056;
		public const int STID_ERR_803D = 9057;
		public const int STID_ERR_803E = 9058;
		public const int STID_ERR_803F = 9059;
		public const int STID_ERR_8040 = 9060;
		public const int STID_ERR_8041 = 9061;
		public const int STID_ERR_8042 = 9062;
		public const int STID_ERR_8043 = 9063;
		public const int STID_ERR_8044 = 9064;
		public const int STID_ERR_8045 = 9065;
		public const int STID_ERR_8046 = 9066;
		public const int STID_ERR_8047 = 9067;
		public const int STID_ERR_8048 = 9068;
		public const int STID_ERR_8049 = 9069;
		public const int STID_ERR_804A = 9070;
		public const int STID_ERR_804B = 9071;
		public const int STID_ERR_804C = 9072;
		public const int STID_ERR_804D = 9073;
		public const int STID_ERR_804E = 9074;
		/// <summary>
		/// Last entry of the 75-value run 9001–9075, matching the 75 codes 0x8005–0x804F one to
		/// one.
		/// </summary>
		public const int STID_ERR_804F = 9075;
		
		//================================================
		// エラー詳細テーブル
		//================================================
		public const int ERROR_START = 0x8000;
		/// <summary>
		/// Codes run without gaps from 0x8005 to 0x804F, that is 32773 to 32847. ERROR_START is
		/// 0x8000 and 0x8000–0x8004 have no error name, so the test ERROR_START &lt;= c &amp;&amp;
		/// c &lt;= ERROR_END also accepts those five values.
		/// </summary>
		public const int ERROR_DISK_SPACE	= 0x8005;
		public const int ERROR_READ_ONLY	= 0x8006;
		public const int ERROR_USER_SKIP	= 0x8007;
		public const int ERROR_UNKNOWN_TYPE	= 0x8008;
		public const int ERROR_METHOD	= 0x8009;
		public const int ERROR_PASSWORD_FILE	= 0x800A;
		public const int ERROR_VERSION	= 0x800B;
		public const int ERROR_FILE_CRC	= 0x800C;
		public const int ERROR_FILE_OPEN	= 0x800D;
		public const int ERROR_MORE_FRESH	= 0x800E;
		public const int ERROR_NOT_EXIST	= 0x800F;
		public const int ERROR_ALREADY_EXIST	= 0x8010;
		public const int ERROR_TOO_MANY_FILES	= 0x8011;
		public const int ERROR_MAKEDIRECTORY	= 0x8012;
		public const int ERROR_CANNOT_WRITE	= 0x8013;
		public const int ERROR_HUFFMAN_CODE	= 0x8014;
		public const int ERROR_COMMENT_HEADER	= 0x8015;
		public const int ERROR_HEADER_CRC	= 0x8016;
		public const int ERROR_HEADER_BROKEN	= 0x8017;
		public const int ERROR_ARC_FILE_OPEN	= 0x8018;
		public const int ERROR_NOT_ARC_FILE	= 0x8019;
		public const int ERROR_CANNOT_READ	= 0x801A;
		public const int ERROR_FILE_STYLE	= 0x801B;
		public const int ERROR_COMMAND_NAME	= 0x801C;
		public const int ERROR_MORE_HEAP_MEMORY	= 0x801D;
		public const int ERROR_ENOUGH_MEMORY	= 0x801E;
		public const int ERROR_ALREADY_RUNNING	= 0x801F;
		public const int ERROR_USER_CANCEL	= 0x8020;
		public const int ERROR_HARC_ISNOT_OPENED	= 0x8021;
		public const int ERROR_NOT_SEARCH_MODE	= 0x8022;
		public const int ERROR_NOT_SUPPORT	= 0x8023;
		public const int ERROR_TIME_STAMP	= 0x8024;
		public const int ERROR_TMP_OPEN	= 0x8025;
		public const int ERROR_LONG_FILE_NAME	= 0x8026;
		public const int ERROR_ARC_READ_ONLY	= 0x8027;
		public const int ERROR_SAME_NAME_FILE	= 0x8028;
		public const int ERROR_NOT_FIND_ARC_FILE	= 0x8029;
		public const int ERROR_RESPONSE_READ	= 0x802A;
		public const int ERROR_NOT_FILENAME	= 0x802B;
		public const int ERROR_TMP_COPY	= 0x802C;
		public const int ERROR_EOF	= 0x802D;
		public const int ERROR_ADD_TO_LARC	= 0x802E;
		public const int ERROR_TMP_BACK_SPACE	= 0x802F;
		public const int ERROR_SHARING	= 0x8030;
		public const int ERROR_NOT_FIND_FILE	= 0x8031;
		public const int ERROR_LOG_FILE	= 0x8032;
		public const int ERROR_NO_DEVICE	= 0x8033;
		public const int ERROR_GET_ATTRIBUTES	= 0x8034;
		public const int ERROR_SET_ATTRIBUTES	= 0x8035;
		public const int ERROR_GET_INFORMATION	= 0x8036;
		public const int ERROR_GET_POINT	= 0x8037;
		public const int ERROR_SET_POINT	= 0x8038;
		public const int ERROR_CONVERT_TIME	= 0x8039;
		public const int ERROR_GET_TIME	= 0x803A;
		public const int ERROR_SET_TIME	= 0x803B;
		public const int ERROR_CLOSE_FILE	= 0x803C;
		public const int ERROR_HEAP_MEMORY	= 0x803D;
		public const int ERROR_HANDLE	= 0x803E;
		public const int ERROR_TIME_STAMP_RANGE	= 0x803F;
		public const int ERROR_MAKE_ARCHIVE	= 0x8040;
		public const int ERROR_NOT_CONFIRM_NAME	= 0x8041;
		public const int ERROR_UNEXPECTED_EOF	= 0x8042;
		public const int ERROR_INVALID_END_MARK	= 0x8043;
		public const int ERROR_INVOLVED_LZH	= 0x8044;
		public const int ERROR_NO_END_MARK	= 0x8045;
		public const int ERROR_HDR_INVALID_SIZE = 0x8046;
		public const int ERROR_UNKNOWN_LEVEL	= 0x8047;
		public const int ERROR_BROKEN_DATA	= 0x8048;
		public const int ERROR_INVALID_PATH	= 0x8049;
		public const int ERROR_TOO_BIG = 0x804A;
		public const int ERROR_EXECUTABLE_FILE	= 0x804B;
		public const int ERROR_INVALID_VALUE	= 0x804C;
		public const int ERROR_HDR_EXPLOIT		= 0x804D;
		public const int ERROR_HDR_NO_CRC		= 0x804E;
		public const int ERROR_HDR_NO_NAME		= 0x804F;
		/// <summary>
		/// Inclusive upper bound, equal to ERROR_HDR_NO_NAME. Raise it and extend the STID_ERR_*
		/// run together with any new code, or range tests and the 9001-based mapping drift apart.
		/// </summary>
		public const int ERROR_END	= 0x804F;

		//================================================
		// UNLHA32.DLL メッセージ
		//================================================
		// LIST1 の先頭行
		//  ファイル名
		public const uint M_INIT_FILE_USE	= 0x00000001;
		// -F で初期値ファイルを強制使用
		public const uint M_REGARDLESS_INIT_FILE	= 0x00000002;
		// -Q でバックグラウンド実行しない
		public const uint M_NO_BACKGROUND_MODE	= 0x00000004;
		// -N でタイムスタンプの情報を使用しない
		public const uint M_NOT_USE_TIME_STAMP	= 0x00000008;
		// -O を付けた場合
		public const uint M_EXTRACT_REPLACE_FILE	= 0x00000010;
		// -GNを付けた場合
		public const uint M_EXTRACT_NEW_FILE	= 0x00000020;
		// -GUを付けた場合
		public const uint M_EXTRACT_UPDATE_FILE	= 0x00000040;
		// -P解凍元にパスがある時に調べる
		public const uint M_CHECK_ALL_PATH	= 0x00000100;
		// -PP指定した場合
		public const uint M_CHECK_FILENAME_ONLY	= 0x00000200;
		// -U常にディスクの空き領域チェックをする
		public const uint M_CHECK_DISK_SIZE	= 0x00000400;
		// -UU 指定した場合
		public const uint M_REGARDLESS_DISK_SIZE	= 0x00000800;
		// -n 指定した場合
		public const uint M_USE_DRIVE_LETTER	= 0x00001000;
		// -nn 指定した場合
		public const uint M_NOT_USE_DRIVE_LETTER	= 0x00002000;
		// -c 指定した場合
		public const uint M_INQUIRE_DIRECTORY	= 0x00004000;
		// -cc 指定した場合
		public const uint M_NOT_INQUIRE_DIRECTORY	= 0x00008000;
		// -z 指定した場合
		public const uint M_INQUIRE_WRITE	= 0x00010000;
		// -zz 指定した場合
		public const uint M_NOT_INQUIRE_WRITE	= 0x00020000;
		// -r 指定した場合
		public const uint M_CHECK_READONLY	= 0x00040000;
		// -rr 指定した場合
		public const uint M_REGARDLESS_READONLY	= 0x00080000;
		// -e -e を指定した場合
		public const uint M_REGARD_E_COMMAND	= 0x00100000;
		// -x -x を指定した場合
		public const uint M_REGARD_X_COMMAND	= 0x00200000;
		// -xe メッセージを表示する
		public const uint M_ERROR_MESSAGE_ON	= 0x00400000;
		// -Ss メッセージは表示しない
		public const uint M_ERROR_MESSAGE_OFF	= 0x00800000;
		// 表示する
		public const uint M_BAR_WINDOW_ON	= 0x01000000;
		// -Sb 表示しない
		public const uint M_BAR_WINDOW_OFF	= 0x02000000;
		// -NP ディレクトリ名などを付加
		//  -P- ディレクトリ名などを付加しない
		public const uint M_CHECK_PATH	= 0x04000000;
		// -NR リカバリレコード使用
		//  -NR- リカバリレコードを使用しない
		public const uint M_RECOVERY_ON	= 0x08000000;
		// -NI インデックスファイルを作成
		//  -NI- インデックスファイルを作成しない
		public const uint M_MAKE_INDEX_FILE	= 0x10000000;
		// インデックスファイルを作成しない
		public const uint M_NOT_MAKE_INDEX_FILE	= 0x20000000;
		// 抜き出しにマッチング条件を指定しない
		public const uint EXTRACT_FOUND_FILE	= 0x40000000;
		// 抜き出しにマッチング条件を指定した
		public const uint EXTRACT_NAMED_FILE	= 0x80000000;

		//================================================
		// SFXファイル判定フラグ
		//================================================

		// SFX以外
		public const int SFX_NOT = 0;

		// MS-DOSセルフファイル
		public const int SFX_DOS_S = 1;
		/// <summary>
		/// SFX_DOS_S, SFX_DOS_204S and SFX_DOS_213S are all 1, so a value cannot be mapped back to
		/// one name, and a switch can list only one of each equal group.
		/// </summary>
		public const int SFX_DOS_204S = 1;
		public const int SFX_DOS_213S = 1;
		public const int SFX_DOS_250S = 2;
		public const int SFX_DOS_260S = 3;
		/// <summary>
		/// SFX_DOS_265S shares 3 with SFX_DOS_260S.
		/// </summary>
		public const int SFX_DOS_265S = 3;
		/// <summary>
		/// Each long DOS form is its short form plus 50; for example, SFX_DOS_250S 2 + 50 = 52 =
		/// SFX_DOS_250L.
		/// </summary>
		public const int SFX_DOS_L = 51;
		public const int SFX_DOS_204L = 51;
		public const int SFX_DOS_213L = 51;
		public const int SFX_DOS_250L = 52;
		public const int SFX_DOS_260L = 53;
		public const int SFX_DOS_265L = 53;
		/// <summary>
		/// The LARC pair differs by 1 (201 and 202), not by 50.
		/// </summary>
		public const int SFX_DOS_LARC = 201;
		public const int SFX_DOS_LARC_S = 201;
		public const int SFX_DOS_LARC_L = 202;
		/// <summary>
		/// The LHARC pair returns to a difference of 50: 301 and 351.
		/// </summary>
		public const int SFX_DOS_LHARC = 301;
		public const int SFX_DOS_LHARC_S = 301;
		public const int SFX_DOS_LHARC_L = 351;

		// Win16セルフファイル
		public const int SFX_WIN16_213 = 1001;
		/// <summary>
		/// Win16 values lie between 1001 and 1021; SFX_WIN16_213 and SFX_WIN16_213_1 are aliases.
		/// </summary>
		public const int SFX_WIN16_213_1 = 1001;
		public const int SFX_WIN16_213_2 = 1002;
		public const int SFX_WIN16_213_3 = 1003;
		public const int SFX_WIN16_250 = 1011;
		public const int SFX_WIN16_250_1 = 1011;
		public const int SFX_WIN16_255_1 = 1021;

		// Win32セルフファイル
		public const int SFX_WIN32_213 = 2001;
		/// <summary>
		/// Win32 values lie between 2001 and 2021, with aliases 2001, 2011 and 2021.
		/// </summary>
		public const int SFX_WIN32_213_1 = 2001;
		public const int SFX_WIN32_213_3 = 2002;
		public const int SFX_WIN32_214_1 = 2003;
		public const int SFX_WIN32_250 = 2011;
		public const int SFX_WIN32_250_1 = 2011;
		public const int SFX_WIN32_250_6 = 2012;
		public const int SFX_WIN32_300 = 2021;
		public const int SFX_WIN32_300_1 = 2021;

		// LZHAsterisk
		public const int SFX_LZHSFX = 2051;
		/// <summary>
		/// Values run 2051–2103. SFX_LZHAUTO_1000 and SFX_LZHAUTO_1002 are both 2102, so equality
		/// cannot distinguish them.
		/// </summary>
		public const int SFX_LZHSFX_1002 = 2051;
		public const int SFX_LZHSFX_1100 = 2052;
		public const int SFX_LZHAUTO = 2101;
		public const int SFX_LZHAUTO_0002 = 2101;
		public const int SFX_LZHAUTO_1000 = 2102;
		public const int SFX_LZHAUTO_1002 = 2102;
		public const int SFX_LZHAUTO_1100 = 2103;

		// Lhaplus LHASAセルフファイル
		public const int SFX_WIN32_LHASA = 3001;

		// 不明
		public const int SFX_DOS_UNKNOWN = 9901;
		/// <summary>
		/// The three unknown values 9901, 9911 and 9921 are distinct, so each family's unknown case
		/// can be told apart.
		/// </summary>
		public const int SFX_WIN16_UNKNOWN = 9911;
		public const int SFX_WIN32_UNKNOWN = 9921;

		/// <summary>
		/// Single bits: combine with | and test with (attr &amp; FA_DIREC) != 0. Example: read-only
		/// plus archive is 0x0001 | 0x0020 = 0x0021. Bits 0x0040 through 0x0400 have no name here.
		/// </summary>
		public const int FA_RDONLY = 0x0001;
		public const int FA_HIDDEN = 0x0002;
		public const int FA_SYSTEM = 0x0004;
		public const int FA_LABEL = 0x0008;
		public const int FA_DIREC = 0x0010;
		public const int FA_ARCH = 0x0020;
		/// <summary>
		/// FA_COMPRESSED and FA_ENCRYPTED lie above the low byte, so they survive only in values at
		/// least 16 bits wide.
		/// </summary>
		public const int FA_COMPRESSED = 0x0800;
		public const int FA_ENCRYPTED = 0x4000;

		//================================================
		// ウィンドウSFX操作フラグ
		//================================================
		public const int SFXFLAG_AUTO	= 0x01;
		/// <summary>
		/// Each NO_ flag is its positive flag shifted left by 8: SFXFLAG_AUTO 0x01 becomes
		/// SFXFLAG_NO_AUTO 0x100, and SFXFLAG_ATTRIBUTE 0x10 becomes SFXFLAG_NO_ATTRIBUTE 0x1000.
		/// Positive and NO_ bits never overlap, so both can be set at once.
		/// </summary>
		public const int SFXFLAG_OVERWRITE	= 0x02;
		public const int SFXFLAG_CHECKCRC	= 0x04;
		public const int SFXFLAG_CHECKTIME	= 0x08;
		public const int SFXFLAG_ATTRIBUTE	= 0x10;
		/// <summary>
		/// Alias of SFXFLAG_ATTRIBUTE, with the same 0x10.
		/// </summary>
		public const int SFXFLAG_ATTRIBUTES	= 0x10;
		public const int SFXFLAG_NO_AUTO	= 0x100;
		public const int SFXFLAG_NO_OVERWRITE	= 0x200;
		public const int SFXFLAG_NO_CHECKCRC	= 0x400;
		public const int SFXFLAG_NO_CHECKTIME	= 0x800;
		public const int SFXFLAG_NO_ATTRIBUTE	= 0x1000;
		/// <summary>
		/// Alias of SFXFLAG_NO_ATTRIBUTE, with the same 0x1000.
		/// </summary>
		public const int SFXFLAG_NO_ATTRIBUTES	= 0x1000;
		/// <summary>
		/// Has no positive counterpart in the low byte.
		/// </summary>
		public const int SFXFLAG_NO_WAIT	= 0x2000;

		//================================================
		// 経路拡張子制御フラグ
		//================================================
		public const int BPL_NORMAL	= 0x0;
		/// <summary>
		/// The deny flags are disjoint bits from 0x1 to 0x10; BPL_NORMAL (0) sets none of them.
		/// </summary>
		public const int BPL_DENY_TOO_MANY_PARENTS	= 0x1;
		public const int BPL_DENY_ABS_PATH	= 0x2;
		public const int BPL_DENY_PARENTS	= 0x4;
		public const int BPL_DENY_EXECUTABLE	= 0x8;
		public const int BPL_DENY_CTRLCHARS	= 0x10;
		/// <summary>
		/// 0x1 | 0x2 | 0x4 | 0x8 | 0x10 = 0x1F, every deny bit.
		/// </summary>
		public const int BPL_DENY_ALL	= 0x1F;
		public const int BPL_DENY_LEVEL_0 = BPL_NORMAL;
		public const int BPL_DENY_LEVEL_1 = BPL_DENY_TOO_MANY_PARENTS;
		/// <summary>
		/// The levels use + on disjoint bits, which equals |: LEVEL_2 = 1 + 2 = 3 and LEVEL_3 = 1 +
		/// 2 + 4 = 7. No level includes BPL_DENY_EXECUTABLE or BPL_DENY_CTRLCHARS; only
		/// BPL_DENY_ALL adds them. Adding a flag that is already present would carry into the next
		/// bit, so new levels should keep terms distinct.
		/// </summary>
		public const int BPL_DENY_LEVEL_2 = (BPL_DENY_TOO_MANY_PARENTS + BPL_DENY_ABS_PATH);
		public const int BPL_DENY_LEVEL_3 = (BPL_DENY_TOO_MANY_PARENTS + BPL_DENY_ABS_PATH + BPL_DENY_PARENTS);

		//================================================
		// 圧縮/解凍/転送群
		//================================================
	 	[DllImport(DllName)]
		public extern static int UnlhaSetCP(uint _uCodePage);

		/// <summary>
		/// UnlhaSetCP and UnlhaGetCP act inside the DLL only. The .NET marshaler converts String
		/// parameters to ANSI before the call without consulting them.
		/// </summary>
		[DllImport(DllName)]
		public extern static uint UnlhaGetCP();

		/// <summary>
		/// Writes a system error code through _lpdwSystemError. Pass the address of a uint local,
		/// which needs no fixed; the int return value and the written uint are separate results.
		/// </summary>
		[DllImport(DllName)]
		public unsafe extern static int UnlhaGetLastError(uint* _lpdwSystemError);

		/// <summary>
		/// Changes nothing on the managed side: declarations without CharSet.Unicode still marshal
		/// their String parameters as ANSI whatever is passed here.
		/// </summary>
		[DllImport(DllName)]
		public extern static int UnlhaSetUnicodeMode(int _bUnicode);

		//================================================
		// 言語設定
		//================================================
		[DllImport(DllName)]
		public extern static int SetLangueSpecified(uint _wLanguage);

		/// <summary>
		/// SetLangueSpecified, SetLangueJapanese and SetLangueEnglish bind to unprefixed entry
		/// points, separate from the Unlha-prefixed trio below. If the DLL exports only one set,
		/// only calls to the other throw EntryPointNotFoundException, and only when first called.
		/// </summary>
		[DllImport(DllName)]
		public extern static int SetLangueJapanese();

		[DllImport(DllName)]
		public extern static int SetLangueEnglish();

		/// <summary>
		/// Prefixed counterparts of the three functions above, bound independently.
		/// </summary>
		[DllImport(DllName)]
		public extern static int UnlhaSetLangueSpecified(uint _wLanguage);

		[DllImport(DllName)]
		public extern static int UnlhaSetLangueJapanese();

		[DllImport(DllName)]
		public extern static int UnlhaSetLangueEnglish();
		/// <summary>
		/// Written only by the static constructor and false by default, so a failed probe leaves it
		/// false. The runtime runs a static constructor once and blocks other threads until it
		/// finishes, so every reader sees the final value.
		/// </summary>
		private static bool valid = false;
		/// <summary>
		/// Reading Valid triggers the static constructor if it has not run yet. Checking it before
		/// any extern call avoids DllNotFoundException, which each call would otherwise throw when
		/// the library cannot be loaded.
		/// </summary>
		public static bool Valid
		{
			get
			{
				return valid;
			}
		}

		/// <summary>
		/// Probes the library once per application domain by calling UnlhaGetVersion. Because the
		/// body catches everything, a load failure never surfaces as TypeInitializationException:
		/// the type stays usable and Valid reports false. It runs before the first extern call too,
		/// so the probe always precedes real use.
		/// </summary>
		static Unlha32()
		{
			// The bare catch takes every exception. That covers DllNotFoundException when
			// unlha32.dll cannot be found, EntryPointNotFoundException when it has no
			// UnlhaGetVersion export, and BadImageFormatException when its bitness differs from
			// the process; all three end with valid still false.
			try
			{
                // Only loading and returning matter. The ushort result is discarded, so any
                // version, even 0, counts as success.
                UnlhaGetVersion();
                // Reached only if the call returned normally; an exception skips this line and
                // leaves valid at false.
                valid = true;
            }
			catch {}
		}
	}
}
