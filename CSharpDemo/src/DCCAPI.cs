/*
 * Gathers the native entry points of the DCCAPI library, the parameter numbers passed to them, and
 * the static settings and flags that the forms share. The configuration dialog loads these fields
 * into its controls and writes them back on OK. The driver callbacks update a counter, a resume
 * flag and the MICR list of the main form. Image buffers come from a keyed pool: MemoryGet
 * allocates an unmanaged block and returns its key as both handle and address, and MemoryRelease
 * frees the block for that key. A block stays allocated until MemoryRelease is called with its
 * key, since nothing else in the class frees it.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

#endregion
namespace CSharpDemo
{
	/// <summary>
	/// Every member is static, so the settings and flags below exist once for the whole program,
	/// and a value written by one form is what every other reader sees.
	/// </summary>
	internal static class DCCAPI
	{

		#region Driver parameters
		// Parameter numbers of the printer, the print design file and the frank mode
		public const int BPARAM_PRINTER = 301;
		public const int TBPARAM_PRINT_FILENAME = 302;
		public const int CFG_FRANK_MODE = 300;
		#endregion

		#region Settings and state
		// Image shown in the top and the bottom window: FT, BT, FJ or BJ
		public static string sDispImgT = string.Empty;
		/// <summary>
		/// Takes the same four codes as the top window. Both start empty, which matches no entry in
		/// the dialog's lists, so the dialog opens with nothing chosen until a code is set.
		/// </summary>
		public static string sDispImgB = string.Empty;
		public static string mstrPath = string.Empty;
		public static int lScannerType;
		public static int imgmemhwndFront;
		public static int imgmemhwndBack;
		/// <summary>
		/// Mirrors the MICR only callback box of the configuration dialog, which copies it in on
		/// load and out on OK.
		/// </summary>
		public static bool MICRCallBackYN;
		/// <summary>
		/// Incremented once per MICRCallBack call, so it counts the items reported through that
		/// callback.
		/// </summary>
		public static int ibatchitemsCB;
		public static int ibatchitems;
		public static bool bSortFlag;
		public static bool bVEndFlag;
		public static bool bStopScan;
		public static bool bStartScan;
		public static int ScanLastItemFlag;
		public static bool bPrintBMPFlag;
		public static bool IncBMPEndorse;
		public static int IncTmp;
		public static bool bRestartBatch;
		// Batch Scan is the radio button checked at start
		public static bool BatchScanFlag = true;
		public static bool AutoScanFlag;
		public static bool Scan2MemYN;
		public static bool ScanLongPaper;
		public static bool DspMemYN;
		// 1 = CX30 scan, park and return second scan
		public static int iSPR;
		public static string sEndTxt = string.Empty;
		public static string sFont = string.Empty;
		public static int BMP_END_Offset;
		public static int lBMPTextHeight;
		public static int lVEStrtCtr;
		/// <summary>
		/// Holds the counter start saved by the dialog's OK, kept apart from lVEStrtCtr so that the
		/// running counter can be put back to it.
		/// </summary>
		public static int lVEStrtCtrRst;
		public static int lVEIncAmt;
		public static string sVEStringText = string.Empty;
		public static string sVEFont = string.Empty;
		public static int lVEStartPos;
		public static int lVEAction;
		public static int lVETextHeight;
		public static int lVERotate;
		#endregion

		#region Document status
		/// <summary>
		/// Sequential layout keeps the five ints in declared order, so the struct passes by
		/// reference to DCCScan as one block of five 32-bit values that the driver fills.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct typDocStatus
		{
			public int MICRQualityStatus;
			public int SpecklesRemoved;
			public int Skew;
			public int DocSizeInTenths;
			public int CompressedImgSize;

			/// <summary>
			/// Returns the default value, with all five fields zero.
			/// </summary>
			public static typDocStatus CreateInstance()
			{
				return new typDocStatus();
			}
		}
		#endregion

		#region Callbacks
		/// <summary>
		/// Signature for the MICR only callback; MICRCallBack matches it.
		/// </summary>
		public delegate void MICRCallBackDelegate(string sMICR);

		public delegate void UserStartCallBackDelegate();

		// MICR only mode: the driver hands over each item's MICR line
		public static void MICRCallBack(string sMICR)
		{
			ibatchitemsCB++;
			frmDemo.DefInstance.lstMICR.Items.Add(sMICR);
		}

		// Start pressed on the scanner keypad: a scan halted by the user resumes
		public static void UserStart_Callback()
		{
			// Only raises the flag and never clears it; any reset happens outside this method.
			bStartScan = true;
		}
		#endregion

		#region Memory
		/// <summary>
		/// Each block is 1664 * 1024 = 1,703,936 bytes.
		/// </summary>
		private const int ImageBufferSize = 1664 * 1024;
		/// <summary>
		/// Maps each key handed out by MemoryGet to its unmanaged block; an entry leaves only when
		/// its block is freed.
		/// </summary>
		private static readonly Dictionary<int, IntPtr> memoryBlocks = new Dictionary<int, IntPtr>();
		/// <summary>
		/// Last key issued; it starts at 0, so the first key is 1 and a key of 0 never names a
		/// block.
		/// </summary>
		private static int lastMemoryKey;

		// The key of the block stands for both the handle and the address, so no pointer is
		// truncated to an int
		public static bool MemoryGet(ref int hMem, ref int pMem)
		{
			// Incrementing first keeps every key unique, so Add below never meets a duplicate, and
			// freed keys are not reused.
			lastMemoryKey++;
			// AllocHGlobal throws OutOfMemoryException when it cannot allocate, so the method
			// never returns false; on that path no entry is stored, although lastMemoryKey has
			// already advanced.
			memoryBlocks.Add(lastMemoryKey, Marshal.AllocHGlobal(ImageBufferSize));
			// Both outputs get the same key, for example 1 on the first call and 2 on the second,
			// while the block's address stays inside the dictionary.
			hMem = lastMemoryKey;
			pMem = lastMemoryKey;
			return true;
		}

		public static void MemoryRelease(int hMem)
		{
			IntPtr block;
			// An unknown key, or one already released, leaves everything unchanged, so a second
			// release of the same key does nothing.
			if (memoryBlocks.TryGetValue(hMem, out block))
			{
				// The block is freed before its entry is removed; afterwards the key no longer
				// resolves.
				Marshal.FreeHGlobal(block);
				memoryBlocks.Remove(hMem);
			}
		}

		public static void Sleep(int ms)
		{
			// Blocks the calling thread; on the UI thread the forms neither repaint nor take input
			// while it waits.
			Thread.Sleep(ms);
		}
		#endregion

		#region Driver calls
		/// <summary>
		/// The imports use the DllImport defaults: string arguments are marshalled as ANSI, and
		/// each StringBuilder is a buffer the driver writes into, so it needs enough capacity
		/// beforehand, as frmDiag gives with 255 characters. The callers shown treat a negative int
		/// reply as an error.
		/// </summary>
		[DllImport("DCCAPI")]
		public static extern int BUICInit();

		[DllImport("DCCAPI")]
		public static extern int BUICExit();

		[DllImport("DCCAPI")]
		public static extern int BUICStatus();

		[DllImport("DCCAPI")]
		public static extern int BUICSetParam(int lParam, int lValue);

		[DllImport("DCCAPI")]
		public static extern int BUICGetParam(int lParam);

		[DllImport("DCCAPI")]
		public static extern int BUICSetParamString(int lParam, string sValue);

		[DllImport("DCCAPI")]
		public static extern int BUICStartImageWindow(int hWnd, int lWindow);

		[DllImport("DCCAPI")]
		public static extern int BUICCloseImageWindow(int lWindow);

		[DllImport("DCCAPI")]
		public static extern int BUICSetImageMultPage(string sFile, int lPage, int lWindow);

		[DllImport("DCCAPI")]
		public static extern int BUICEjectDocument();

		/// <summary>
		/// Adapter and target come back through the two byte refs, and vendor, product and release
		/// are written into the three builders.
		/// </summary>
		[DllImport("DCCAPI")]
		public static extern int BUICGetScannerInfo(ref byte bytAdapter, ref byte bytTarget, StringBuilder sVendor, StringBuilder sProduct, StringBuilder sRelease, int lFlags);

		/// <summary>
		/// Writes the serial number into the builder and the two maintenance counters into the
		/// refs.
		/// </summary>
		[DllImport("DCCAPI")]
		public static extern int BUICGetScannerSerialNumber(StringBuilder sSerial, ref int nIngestedSinceLastMaintenance, ref int nMinutes);

		[DllImport("DCCAPI")]
		public static extern int DCCAPIVersion();

		[DllImport("DCCAPI")]
		public static extern int DCCAPISupportedScanners();

		/// <summary>
		/// The four file names are inputs; the MICR line is written into sMICR, and the quality,
		/// contrast and document status refs are filled on return.
		/// </summary>
		[DllImport("DCCAPI")]
		public static extern int DCCScan(string sFrontTIF, string sBackTIF, string sFrontJPG, string sBackJPG, StringBuilder sMICR, ref int lImgQuality, ref int lContrastUsed, ref typDocStatus stDocStatus);

		[DllImport("DCCAPI")]
		public static extern int DCCScanLong(string sFront, string sBack, ref int lImage, int lMode);

		[DllImport("DCCAPI")]
		public static extern int DCCScanGetOCRMicr(StringBuilder sMICR, StringBuilder sOCR);

		[DllImport("DCCAPI")]
		public static extern int DCCResolveTwoPassMICR(string sFirstPass, string sSecondPass, StringBuilder sResolved);

		[DllImport("DCCAPI")]
		public static extern int DCCSeekBarCode(string sFile, int lPage, int l1, int l2, int l3, int l4, int l5, int l6, int l7, int l8, int l9, int l10, int l11, StringBuilder sData, int lLength);

		[DllImport("DCCAPI")]
		public static extern int FindOCR_TypeB(string sFile, int lPage, StringBuilder sData, StringBuilder sLetters, int l1, int l2, int l3, int l4, int l5, int l6, int l7);

		[DllImport("DCCAPI")]
		public static extern int FindOCR_TypeAEx(string sFile, int lPage, int lSide, StringBuilder sData, StringBuilder sLetters, int lLeft, int lTop, int lRight, int lBottom, int lFont, StringBuilder sZones, int l1, int l2, int l3);

		[DllImport("DCCAPI")]
		public static extern int DCCLoadImage(string sFile, int lPage, int pMem, int lSize);

		[DllImport("DCCAPI")]
		public static extern int DCCGetSinglePageSize(int pMem);

		[DllImport("DCCAPI")]
		public static extern int DCCWriteMemoryData(int pMem, int lSize, string sFile);

		[DllImport("DCCAPI")]
		public static extern int DCCSetSortTable(int l1, int l2, int l3, int l4, string sTable, int lLength);

		[DllImport("DCCAPI")]
		public static extern int DCCSetFrank(int lOn, int l1, int l2);

		[DllImport("DCCAPI")]
		public static extern int DCCCleanMode(int lOn);

		[DllImport("DCCAPI")]
		public static extern int DCCBatchPrintBMP(string sText, int lOffset, int l1, int lStart, int lIncrement, int lHeight, int l2, int l3, int l4, int l5, string sFont);

		[DllImport("DCCAPI")]
		public static extern int DCCScanVirtualEndorsement(string sText, int lStartPos, int lAction, int lStart, int lIncrement, int lHeight, int l1, int l2, int l3, int l4, int lRotate, int l5, int l6, int l7, int l8, string sFont);

		[DllImport("DCCAPI")]
		public static extern int CheckEndorsementStart(int lScannerType, int lWidth);

		[DllImport("DCCAPI")]
		public static extern int CheckEndorsementText(int lScannerType, int lHeight, int l1, int l2, int l3, int l4, string sFont, string sText);

		[DllImport("DCCAPI")]
		public static extern int CheckEndorsementEnd(int lScannerType, string sFile);

		[DllImport("DCCAPI")]
		public static extern int funcTS400SetPrint(int lParam, int lOffset, string sFile);

		/// <summary>
		/// The delegate is marshalled to a native function pointer that does not keep it alive, so
		/// the instance passed has to stay referenced for as long as the driver may call it.
		/// </summary>
		[DllImport("DCCAPI")]
		public static extern int funcSetUpCallBack(int lType, Delegate dCallBack);
		#endregion
	}
}
