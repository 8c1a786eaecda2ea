#region Usings

using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

#endregion
namespace CSharpDemo
{
	internal partial class frmDemo : Form
	{

		#region Vars
		//Define Constants
		private const string mstrDCC_ERR = "Scanner Error ";
		private const string mstrBMP = "BMP";
		private const string mstrJPG = "JPG";
		private const string mstrTIF = "TIF";

		// Stores the file extension identifier <BMP|TIF|JPG>
		private string mstrFileExt = string.Empty;
		private int mlngItems;

		//create the delegate for MICR only callback
		private DCCAPI.MICRCallBackDelegate dMICRCallBack = null;

		//create the delegate for user START call back
		private DCCAPI.UserStartCallBackDelegate dUserStartCallBack = null;

		private bool isInitializingComponent;
		private static frmDemo m_vb6FormDefInstance;
		private static bool m_InitializingDefInstance;

		public Label[] Label1 = new Label[2];
		#endregion

		#region Form instance
		public frmDemo()
		{
			if (m_vb6FormDefInstance == null)
			{
				if (m_InitializingDefInstance)
				{
					m_vb6FormDefInstance = this;
				}
				else
				{
					try
					{
						//the form started from Main becomes the default instance
						if (System.Reflection.Assembly.GetExecutingAssembly().EntryPoint.DeclaringType == GetType())
						{
							m_vb6FormDefInstance = this;
						}
					}
					catch
					{
					}
				}
			}
			isInitializingComponent = true;
			InitializeComponent();
			isInitializingComponent = false;
			InitializeLabel1();
		}

		public static frmDemo DefInstance
		{
			get
			{
				if (m_vb6FormDefInstance == null || m_vb6FormDefInstance.IsDisposed)
				{
					m_InitializingDefInstance = true;
					m_vb6FormDefInstance = new frmDemo();
					m_vb6FormDefInstance.Closed += new EventHandler(m_vb6FormDefInstance.ReleaseResources);
					m_InitializingDefInstance = false;
				}
				return m_vb6FormDefInstance;
			}
			set
			{
				m_vb6FormDefInstance = value;
			}
		}

		private void ReleaseResources(Object eventSender, EventArgs eventArgs)
		{
			Dispose(true);
			m_vb6FormDefInstance = null;
		}
		#endregion

		#region Custom Frank Logic
		/// <summary>
		/// Scans the same item a second time into Y/Z-prefixed files, so the F/B images from the
		/// main scan loop are not overwritten. It temporarily changes several scanner parameters
		/// and restores them at the end. Errors go to the error handler but do not stop the
		/// routine, and it always returns 0.
		/// </summary>
		private int RtnScan(string mstrPath,int mlngItems, ref bool bRPrintBMPFlag, string sMICRData)
		{

			System.Text.StringBuilder sMICR = new System.Text.StringBuilder(255);
			System.Text.StringBuilder sResolvedMICR = new System.Text.StringBuilder(255);
			System.Text.StringBuilder sOCR = new System.Text.StringBuilder(255);
			
			int l_Reply = 0;
			// Out Param for function call below
			//Store image quality of the document
			int lImgQuality = 0;

			//Store the contrast value that was used to scan the document
			int lconstUsed = 0;
			DCCAPI.typDocStatus mstpDocStatus = DCCAPI.typDocStatus.CreateInstance();

			string sOCREngine = String.Empty;
			string mstrSideaTIFFname;
			// Rear Endorse Filename
			string mstrSidebTIFF;
			// Print offset passed to funcTS400SetPrint when the design file is printed.
			int lPrintOffset = 400;
			//set to read the micr check bit if the image fails
			l_Reply = DCCAPI.BUICSetParam(119, 1);
			if (l_Reply < 0)
			{
				Utility.errHandler(ref l_Reply);
			}
			//enables out of order images.
			l_Reply = DCCAPI.BUICSetParam(126, 1);
			if (l_Reply < 0)
			{
				Utility.errHandler(ref l_Reply);
			}

			//changes the scans behavoir to allow images to be kept in memory again for display later
			l_Reply = DCCAPI.BUICSetParam(191, 1);
			l_Reply = DCCAPI.BUICSetParam(193, 200);

			//Print the BMP to Design File
			if (bRPrintBMPFlag == true)
			{
				l_Reply = DCCAPI.funcTS400SetPrint(DCCAPI.TBPARAM_PRINT_FILENAME, lPrintOffset, "ScanCX30.BMP");
			}

			// A -553 reply turns endorsement printing off for this call and reports it back to the
			// caller through the ref flag.
			if (l_Reply == -553)
			{
				bRPrintBMPFlag = false;
				l_Reply = DCCAPI.BUICSetParam(DCCAPI.BPARAM_PRINTER, 0);
			}

			// File numbers are zero-padded to seven digits, so item 42 becomes Y0000042.tif.
			mstrSideaTIFFname = mstrPath + "\\Images\\Y" + mlngItems.ToString("0000000") + ".tif";
			mstrSidebTIFF = mstrPath + "\\Images\\Z" + mlngItems.ToString("0000000") + ".tif";
			string mstrSideaJPGname = mstrPath + "\\Images\\Y" + mlngItems.ToString("0000000") + ".jpg";
			string mstrSidebJPG = mstrPath + "\\Images\\Z" + mlngItems.ToString("0000000") + ".jpg";

			// Front file with Unique Number
			l_Reply = DCCAPI.DCCScan(mstrSideaTIFFname, mstrSidebTIFF, mstrSideaJPGname, mstrSidebJPG, sMICR, ref lImgQuality, ref lconstUsed, ref mstpDocStatus);
			if (l_Reply < 0)
			{
				Utility.errHandler(ref l_Reply);
			}

			//If we receive any other MICR Status besides a 5 then we use OCR as default if TS-OCR is enabled
			if (mstpDocStatus.MICRQualityStatus < 5)
			{
				l_Reply = DCCAPI.DCCScanGetOCRMicr(sMICR, sOCR);
				sOCREngine = "OCR";
				lstMICR.BackColor = Color.Yellow;
			}
			else
			{
				sOCREngine = "MICR";
				lstMICR.BackColor = SystemColors.Window;
			}
			if (DCCAPI.sDispImgT == "FT")
			{
				l_Reply = DCCAPI.BUICSetImageMultPage(mstrSideaTIFFname, 1, 1);
			}
			else if (DCCAPI.sDispImgT == "BT")
			{
				l_Reply = DCCAPI.BUICSetImageMultPage(mstrSidebTIFF, 1, 1);
			}
			else if (DCCAPI.sDispImgT == "FJ")
			{
				l_Reply = DCCAPI.BUICSetImageMultPage(mstrSideaJPGname, 1, 1);
			}
			else if (DCCAPI.sDispImgT == "BJ")
			{
				l_Reply = DCCAPI.BUICSetImageMultPage(mstrSidebJPG, 1, 1);
			}

			if (DCCAPI.sDispImgB == "FT")
			{
				l_Reply = DCCAPI.BUICSetImageMultPage(mstrSideaTIFFname, 1, 2);
			}
			else if (DCCAPI.sDispImgB == "BT")
			{
				l_Reply = DCCAPI.BUICSetImageMultPage(mstrSidebTIFF, 1, 2);
			}
			else if (DCCAPI.sDispImgB == "FJ")
			{
				l_Reply = DCCAPI.BUICSetImageMultPage(mstrSideaJPGname, 1, 2);
			}
			else if (DCCAPI.sDispImgB == "BJ")
			{
				l_Reply = DCCAPI.BUICSetImageMultPage(mstrSidebJPG, 1, 2);
			}

			if (l_Reply < 0)
			{
				Utility.errHandler(ref l_Reply);
			}

			//We use the micr data from the TS-400 and pass it into DCCResolveTwoPassMICR 

			//With this function we will be able tell how the MICR line is being read
			l_Reply = DCCAPI.DCCResolveTwoPassMICR(sMICRData, sMICR.ToString(), sResolvedMICR);

			//Display data on screen
			lstMICR.Items.Clear();
			lstMICR.Items.Add(sOCREngine + " Data " + sResolvedMICR);
			lstMICR.Items.Add("Final Image Quality: " + lImgQuality.ToString() + ", Contrast Used: " + lconstUsed.ToString());
			lstMICR.Items.Add("MICR Quality Status: " + mstpDocStatus.MICRQualityStatus.ToString());
			lstMICR.Items.Add("Speckle Count: " + mstpDocStatus.SpecklesRemoved.ToString());
			lstMICR.Items.Add("Document Skew: " + mstpDocStatus.Skew.ToString());
			lstMICR.Items.Add("Document Size: " + CkszN10ths(mstpDocStatus.DocSizeInTenths));
			lstMICR.Items.Add("Image File Size: " + mstpDocStatus.CompressedImgSize.ToString());
			lstMICR.Refresh();
			
			//set the original global pass through data back
			l_Reply = DCCAPI.BUICSetParam(193, 100);
			l_Reply = DCCAPI.BUICSetParam(191, 2);
			l_Reply = DCCAPI.BUICSetParam(119, 0);
			if (l_Reply < 0)
			{
				Utility.errHandler(ref l_Reply);
			}
			l_Reply = DCCAPI.BUICSetParam(126, 0);
			if (l_Reply < 0)
			{
				Utility.errHandler(ref l_Reply);
			}
			return 0;
		}
		#endregion

		#region Cleanup
		public void CleanUp()
		{
			try
			{
				// Both image windows are closed before BUICExit, because they were opened against
				// the interface that BUICExit shuts down.
				int l_Reply = DCCAPI.BUICCloseImageWindow(1); // Close Image Windows and Free Display Memory
				l_Reply = DCCAPI.BUICCloseImageWindow(2); // Close Image Windows and Free Display Memory
				l_Reply = DCCAPI.BUICExit(); // Close Buic and Free Memory
				Application.DoEvents();
				DCCAPI.Sleep(1000);
				// Only l_Reply from BUICExit is checked, and a reply of 1 counts as success.
				if (l_Reply != 1)
				{
					MessageBox.Show("Exit Problem - BUICExit Err: " + l_Reply.ToString() + ".", "Exit Error");
				}
				Application.DoEvents();
			}
			catch (Exception exc)
			{
				throw new Exception("Migration Exception: The following exception could be handled in a different way after the conversion: " + exc.Message);
			}
		}
		#endregion

		#region Load Image
		public void LoadImage(string strFile, int intPage)
		{
			int hImageObject = 0;
			int lImgRefHndl = 0;
			// The buffer handed to the loader is 1664 * 1024 = 1,703,936 bytes. The memory is
			// released as soon as the load call returns.
			int height = 1024;

			if (DCCAPI.MemoryGet(ref hImageObject, ref lImgRefHndl) == false)
			{
				MessageBox.Show("Unable to allocate memory for Image.", Application.ProductName);
				return;
			}
			else
			{
				//Load image
				int l_Reply = DCCAPI.DCCLoadImage(strFile, intPage, lImgRefHndl, 1664 * height);
				Debug.WriteLine(l_Reply);
				DCCAPI.MemoryRelease(hImageObject);

			}
		}
		#endregion

		#region Display Image
		// /showimage() - displays image on form
		public void ShowImage(string strFile, int intSide)
		{
			int l_Reply = DCCAPI.BUICSetImageMultPage(strFile, 1, intSide);
			if (l_Reply < 0)
			{
				MessageBox.Show("Error " + l_Reply.ToString() + " displaying image.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
		#endregion

		#region Start Scanner button
		/// <summary>
		/// The button text serves as the scan state. "&amp;Start Scan" runs the scan loop, and
		/// "&amp;Stop Scan" only sets stop flags. Because the loop calls Application.DoEvents, a
		/// second click arrives here while the first call is still looping.
		/// </summary>
		public void Command1_Click(Object eventSender, EventArgs eventArgs)
		{
			int l_Reply = 0;
			StringBuilder lstrMICR = new StringBuilder(255);
			StringBuilder DataBuffer = new StringBuilder(256);
			StringBuilder lstrBarcode = new StringBuilder(255);
			StringBuilder lstrHiTpLetter = new StringBuilder(255);
			StringBuilder lstrOCRDataD = new StringBuilder(255);
			StringBuilder OCRDataD = new StringBuilder(256);
			StringBuilder OCRDataDZXY = new StringBuilder(4096);
			StringBuilder lstrOCRDataDZXY = new StringBuilder(256);
			String mstrSideaTIFF = null;

			String sSortTable = null;

			//Test scanner type
			DCCAPI.lScannerType = DCCAPI.BUICGetParam(167);

			// Store results of Image Front
			int lImgRefHndlFormA = 0;
			// Store results of Image Back
			int lImgRefHndlFormB = 0;
			// Memory for both sides is taken on every start click and released only when the form
			// closes.
			DCCAPI.MemoryGet(ref DCCAPI.imgmemhwndFront, ref lImgRefHndlFormA);
			DCCAPI.MemoryGet(ref DCCAPI.imgmemhwndBack, ref lImgRefHndlFormB);

			//Store image quality of the document
			int lImgQuality = 0;

			//Store the contrast value that was used to scan the document
			int lconstUsed = 0;

			//Time information
			int lCurrentTime = 0;

			//Documents scanned since the timer started
			int lScanCount = 0;

			String mstrSidebTIFF = String.Empty;
			String mstrSidea = String.Empty;

			String mstrSideb = String.Empty;
			bool bRPrintBMPFlag = false;

			DCCAPI.typDocStatus mstpDocStatus = DCCAPI.typDocStatus.CreateInstance();

			string sOCREngine = string.Empty;

			//Select MICR Only Callback when enabled
			if (DCCAPI.MICRCallBackYN == true)
			{
				//Pass the callback function address
				dMICRCallBack = new DCCAPI.MICRCallBackDelegate(DCCAPI.MICRCallBack);
				l_Reply = DCCAPI.funcSetUpCallBack(0x100000, dMICRCallBack);
				DCCAPI.ibatchitemsCB = 0;
				l_Reply = DCCAPI.BUICSetParam(218, 8);
			}
			else
			{
				//remove the callback function address
				l_Reply = DCCAPI.funcSetUpCallBack(0x100000, null);
				l_Reply = DCCAPI.BUICSetParam(218, 6);
			}

			// The sort table is loaded only when the MICR-only callback is off.
			if (DCCAPI.MICRCallBackYN == false && DCCAPI.bSortFlag == true)
			{
				sSortTable = Utility.SortTblLoader();
				l_Reply = DCCAPI.DCCSetSortTable(1, 1, 0, 0x4, sSortTable, sSortTable.Length);
			}

			//Use virtual endorsement when selected
			if (DCCAPI.bVEndFlag == true)
			{
				virtend();
			}

			DCCAPI.bStopScan = false;
			// After a halt by the user, setting bStartScan lets the wait loop further down resume.
			if (lblErr.Text == "Error Scanner Halted by User")
			{
				DCCAPI.bStartScan = true;
			}

			// Check if current scanner type is TGD-7200 (USB Scanner)
			if (DCCAPI.BUICGetParam(167) == 7200)
			{

				//pass the callback function address
				dUserStartCallBack = new DCCAPI.UserStartCallBackDelegate(DCCAPI.UserStart_Callback);

				DCCAPI.funcSetUpCallBack(0x20000000, dUserStartCallBack);
			}
			if (Command1.Text == "&Start Scan")
			{

				l_Reply = DCCAPI.BUICGetParam(160);
				// Parameter 160 is set to 1 only when it is currently 0. The stop path in the loop
				// clears it again.
				if (l_Reply == 0)
				{
					//  continue in routine
					l_Reply = DCCAPI.BUICSetParam(160, 1);
				}

				while (true)
				{

					Command1.Text = "&Stop Scan";
					Command3.Enabled = true; // Enable Eject Key
					// this sets the scanning to behave in same way as auto, just displays only,
					//Code is executed when MICR Callback only is enabled
					DCCAPI.ScanLastItemFlag = 0;

					// The timer and lScanCount restart on every pass of the outer loop.
					lCurrentTime = Environment.TickCount; // Start Timer
					lScanCount = 0;

					lblErr.Text = "";

					//Print Dynamic BMP to Design File
					if (DCCAPI.bPrintBMPFlag == true)
					{
						// Get BMP Print Parameters from the Form Options
						if (DCCAPI.IncTmp > 0)
						{
							// The counter start becomes the increment plus the batch count shown
							// in Text3. int.Parse throws if Text3 does not hold an integer.
							DCCAPI.lVEStrtCtr = DCCAPI.lVEIncAmt + int.Parse(Text3.Text);
						}

						l_Reply = DCCAPI.DCCBatchPrintBMP(DCCAPI.sEndTxt, DCCAPI.BMP_END_Offset, 0, DCCAPI.lVEStrtCtr, DCCAPI.lVEIncAmt, DCCAPI.lBMPTextHeight, 0, 1, 1, 0, "Arial");
						DCCAPI.bRestartBatch = false;
					}
					// Reply -553 or -619 turns BMP printing off for the rest of the session and
					// sets the printer parameter to 0.
					if (l_Reply == -553 || l_Reply == -619)
					{
						DCCAPI.bPrintBMPFlag = false;
						l_Reply = DCCAPI.BUICSetParam(DCCAPI.BPARAM_PRINTER, 0);
					}
					
					while (l_Reply >= 0)
					{
						// Once stop has been requested, the loop keeps scanning while parameter
						// 160 is nonzero or ScanLastItemFlag is still above 0. Each extra pass
						// clears 160 and counts the flag down, so items still in the track get
						// processed before the break.
						if (DCCAPI.bStopScan)
						{
							l_Reply = DCCAPI.BUICGetParam(160);
							if (l_Reply < 0)
							{
								Utility.errHandler(ref l_Reply);
							}
							if (l_Reply == 0 && DCCAPI.ScanLastItemFlag <= 0)
							{
								break;
							}
							else
							{
								l_Reply = DCCAPI.BUICSetParam(160, 0);
								DCCAPI.ScanLastItemFlag--;
							}
						}

						if (DCCAPI.bPrintBMPFlag == true && DCCAPI.IncBMPEndorse == true && DCCAPI.BatchScanFlag == false)
						{
							l_Reply = PrintFixedwCounter();
						}

						if (l_Reply == -553 || l_Reply == -619)
						{
							DCCAPI.bPrintBMPFlag = false;
							l_Reply = DCCAPI.BUICSetParam(DCCAPI.BPARAM_PRINTER, 0);
						}

						// Names use mlngItems + 1 because the counter is incremented only after a
						// successful scan. The file number therefore equals the item count shown
						// afterwards, for example F0000001.tif for the first item.
						mstrSideaTIFF = DCCAPI.mstrPath + "\\Images\\F" + (mlngItems + 1).ToString("0000000") + ".tif";
						mstrSidebTIFF = DCCAPI.mstrPath + "\\Images\\B" + (mlngItems + 1).ToString("0000000") + ".tif";

						mstrSidea = DCCAPI.mstrPath + "\\Images\\F" + (mlngItems + 1).ToString("0000000") + ".jpg";
						mstrSideb = DCCAPI.mstrPath + "\\Images\\B" + (mlngItems + 1).ToString("0000000") + ".jpg";

						//Scanning
						if (DCCAPI.Scan2MemYN)
						{
							// In memory mode the images go to the handles obtained at the start of
							// the click. The "MD:" prefix marks them as handles rather than file
							// paths.
							l_Reply = DCCAPI.DCCScan("MD:" + lImgRefHndlFormA, "MD:" + lImgRefHndlFormB, null, null, lstrMICR, ref lImgQuality, ref lconstUsed, ref mstpDocStatus);
						}
						else if (DCCAPI.ScanLongPaper)
						{
							l_Reply = DCCAPI.DCCScanLong(mstrSidea, null, ref lImgRefHndlFormA, 4);
						}
						else
						{
							l_Reply = DCCAPI.DCCScan(mstrSideaTIFF, mstrSidebTIFF, mstrSidea, mstrSideb, lstrMICR, ref lImgQuality, ref lconstUsed, ref mstpDocStatus);
						}

						// A negative scan reply ends the inner loop after reporting. The outer
						// loop then decides whether to resume.
						if (l_Reply < 0)
						{
							Utility.errHandler(ref l_Reply);
							break;
						}
						else
						{

							if (DCCAPI.DspMemYN)
							{
								// Writes the memory images to the same F/B .tif paths, so the
								// display code below can still show them by file name.
								l_Reply = DCCAPI.DCCWriteMemoryData(lImgRefHndlFormA, DCCAPI.DCCGetSinglePageSize(lImgRefHndlFormA), mstrSideaTIFF);
								l_Reply = DCCAPI.DCCWriteMemoryData(lImgRefHndlFormB, DCCAPI.DCCGetSinglePageSize(lImgRefHndlFormB), mstrSidebTIFF);
								//we want to give the system time to release these images before looping back
								Application.DoEvents();
							}
						}

						//If we receive any other MICR Status besides a 5 then we use OCR as default if TS-OCR is enabled
						if (mstpDocStatus.MICRQualityStatus < 5)
						{
							l_Reply = DCCAPI.DCCScanGetOCRMicr(lstrMICR, lstrBarcode);
							sOCREngine = "OCR";
							lstMICR.BackColor = Color.Yellow;
						}
						else
						{
							sOCREngine = "MICR";
							lstMICR.BackColor = SystemColors.Window;
						}

						DCCAPI.ibatchitems++;

						DCCAPI.IncTmp++;
						mlngItems++;
						lScanCount++;

						Text2.Text = mlngItems.ToString();
						Text3.Text = DCCAPI.ibatchitems.ToString();
						l_Reply = DCCAPI.BUICGetParam(DCCAPI.CFG_FRANK_MODE);
						// Franking is decided per document, from this document's MICR quality
						// status.
						if (l_Reply == 3) //if Custom Frank Mode is being used (3 = Custom)
						{
							CustomFrankLogic(mstpDocStatus.MICRQualityStatus);
						}

						//Display images
						if (DCCAPI.sDispImgT == "FT")
						{
							l_Reply = DCCAPI.BUICSetImageMultPage(mstrSideaTIFF, 1, 1);
						}
						else if (DCCAPI.sDispImgT == "BT")
						{
							l_Reply = DCCAPI.BUICSetImageMultPage(mstrSidebTIFF, 1, 1);
						}
						else if (DCCAPI.sDispImgT == "FJ")
						{
							l_Reply = DCCAPI.BUICSetImageMultPage(mstrSidea, 1, 1);
						}
						else if (DCCAPI.sDispImgT == "BJ")
						{
							l_Reply = DCCAPI.BUICSetImageMultPage(mstrSideb, 1, 1);
						}

						if (DCCAPI.sDispImgB == "FT")
						{
							l_Reply = DCCAPI.BUICSetImageMultPage(mstrSideaTIFF, 1, 2);
						}
						else if (DCCAPI.sDispImgB == "BT")
						{
							l_Reply = DCCAPI.BUICSetImageMultPage(mstrSidebTIFF, 1, 2);
						}
						else if (DCCAPI.sDispImgB == "FJ")
						{
							l_Reply = DCCAPI.BUICSetImageMultPage(mstrSidea, 1, 2);
						}
						else if (DCCAPI.sDispImgB == "BJ")
						{
							l_Reply = DCCAPI.BUICSetImageMultPage(mstrSideb, 1, 2);
						}

						if (l_Reply < 0)
						{
							Utility.errHandler(ref l_Reply);
						}

						// The barcode and OCR zone coordinates are fixed, and each read runs on a
						// fixed image side and format. The front TIFF is used for the barcode and
						// OCR A reads, and the front JPEG for OCR B.
						l_Reply = DCCAPI.DCCSeekBarCode(mstrSideaTIFF, 1, 0, 0, 1600, 600, 0, 1071, 0, 0, 12, 8, 4, DataBuffer, 256);

						l_Reply = DCCAPI.FindOCR_TypeB(mstrSidea, 1, lstrOCRDataDZXY, lstrOCRDataD, 0, 0, 0, 0, 50, 2, 1);
						l_Reply = DCCAPI.FindOCR_TypeAEx(mstrSideaTIFF, 1, 0, OCRDataD, lstrHiTpLetter, 375, 75, 775, 275, 23, OCRDataDZXY, 3, 10, 3);

						//Display information on screen
						lstMICR.Items.Clear();
						lstMICR.Items.Add(sOCREngine + " Data " + lstrMICR);
						lstMICR.Items.Add("Final Image Quality: " + lImgQuality.ToString() + ", Contrast Used: " + lconstUsed.ToString());
						lstMICR.Items.Add("MICR Quality Status: " + mstpDocStatus.MICRQualityStatus.ToString());
						lstMICR.Items.Add("Speckle Count: " + mstpDocStatus.SpecklesRemoved.ToString());
						lstMICR.Items.Add("Document Skew: " + mstpDocStatus.Skew.ToString());
						lstMICR.Items.Add("Document Size: " + CkszN10ths(mstpDocStatus.DocSizeInTenths));
						lstMICR.Items.Add("Image File Size: " + mstpDocStatus.CompressedImgSize.ToString());
						lstMICR.Items.Add("Barcode Data: " + DataBuffer);
						lstMICR.Items.Add("OCR A Data: " + OCRDataD);
						lstMICR.Items.Add("OCR B Data: " + lstrOCRDataDZXY);

						//start of the Custom Frank
						if (DCCAPI.iSPR == 1 && DCCAPI.lScannerType == 30)
						{
							bRPrintBMPFlag = true;
							l_Reply = RtnScan(DCCAPI.mstrPath, mlngItems, ref bRPrintBMPFlag, lstrMICR.ToString());
						}
						//end of the Custom Frank
						Application.DoEvents();

						// Throughput is refreshed every fifth document as documents per minute.
						// For example, 5 items in 3000 ms gives 5 * 60 / 3.0 = 100.00.
						if (lScanCount % 5 == 0)
						{
							Text1.Text = ((lScanCount * 60.0) / ((Environment.TickCount - lCurrentTime) / 1000.0)).ToString("F");
						}

					}

					if (l_Reply < 0)
					{
						Utility.errHandler(ref l_Reply);
					}

					//if we get an user halted error, create an infinite loop to resume scanning when BUICScanCheck is called again
					if (lblErr.Text == "Error Scanner Halted by User")
					{
						Command1.Text = "&Start Scan";
						while (DCCAPI.bStartScan == false)
						{

							DCCAPI.Sleep(500);
							Application.DoEvents();
							DCCAPI.Sleep(500);
						}
						DCCAPI.BUICSetParam(222, 0);
						DCCAPI.bStartScan = false;
					}
					else
					{
						Command1.Text = "&Start Scan";

						//if we are using auto scan (drop feed) then wait for the hopper to be empty and then check for more docs
						if (DCCAPI.AutoScanFlag && (Command1.Text == "&Start Scan"))
						{
							while (DCCAPI.BUICStatus() != 1)
							{
								DCCAPI.Sleep(1500);
								Application.DoEvents();
								DCCAPI.Sleep(1500);
							}
							//If we get a scanning lamp error, scan again in autoscan mode
							if (l_Reply != 212)
							{
								break;
							}
						}
						else
						{
							break;
						}
					}
				}
				Command1.Text = "&Start Scan";
			}
			else if (Command1.Text == "&Stop Scan") //stop scan button clicked
			{

				// Scanning will terminate after current check scanned
				// This is controlled in the area of calling Scannimg function
				// If the Repeater is on no more check in feed but still on repeat keep scanning
				Command3.Enabled = false; // Disable Eject Key when Scanning is Stopped

				// This only raises the flag. The running loop in the other invocation of this
				// handler sees it at the top of its next pass.
				DCCAPI.bStopScan = true;

				// TGD-7200
				if (DCCAPI.BUICGetParam(167) == 7200)
				{
					//In case that the Keypad is still displaying
					DCCAPI.BUICSetParam(178, 1);
				}
				DCCAPI.IncTmp = 0;
				// The number of further items to process after a stop is read from parameter 211.
				DCCAPI.ScanLastItemFlag = DCCAPI.BUICGetParam(211);
				// Stopping always returns the form to batch mode, so drop feed does not restart by
				// itself.
				DCCAPI.AutoScanFlag = false;
				opBatchscan.Checked = true;
				//Return to Radio Button
			}
		}
		#endregion

		#region View Config button
		private void Command2_Click(Object eventSender, EventArgs eventArgs)
		{
			frmViewConfig.DefInstance.ShowDialog();

		}

		#endregion

		#region Eject button
		private void Command3_Click(Object eventSender, EventArgs eventArgs)
		{

			DCCAPI.BUICEjectDocument();

		}
		#endregion

		#region Exit Button
		//Close Program Button
		private void Command4_Click(Object eventSender, EventArgs eventArgs)
		{
			CleanUp();

			Close();

			DCCAPI.AutoScanFlag = false;
			Application.DoEvents();
			Environment.Exit(0);
		}

		#endregion

		#region Form Resize
		private void frmDemo_Resize(Object eventSender, EventArgs eventArgs)
		{
			if (isInitializingComponent)
			{
				return;
			}
			// The front and back image forms follow the main window. They are hidden when it is
			// minimized and moved back beside it when it is restored.
			if (WindowState == FormWindowState.Minimized)
			{
				frmFront.DefInstance.WindowState = FormWindowState.Minimized;
				frmBack.DefInstance.WindowState = FormWindowState.Minimized;
				frmFront.DefInstance.Visible = false;
				frmBack.DefInstance.Visible = false;
			}
			else
			{
				frmFront.DefInstance.Show();
				frmFront.DefInstance.Location = new Point(DefInstance.Left - frmFront.DefInstance.Width / 2, DefInstance.Location.Y + 200);
				frmFront.DefInstance.WindowState = FormWindowState.Normal;
				frmBack.DefInstance.Show();
				frmBack.DefInstance.Location = new Point(frmFront.DefInstance.Location.X, frmFront.DefInstance.Location.Y + 300);
				frmBack.DefInstance.WindowState = FormWindowState.Normal;
			}
		}
		#endregion

		#region Close program

		private void frmDemo_Closed(Object eventSender, EventArgs eventArgs)
		{
			DCCAPI.MemoryRelease(DCCAPI.imgmemhwndFront);
			DCCAPI.MemoryRelease(DCCAPI.imgmemhwndBack);
			DCCAPI.AutoScanFlag = false;
			Application.DoEvents();
			Environment.Exit(0);
		}
		#endregion

		#region Exit
		public void mnuFileExit_Click(Object eventSender, EventArgs eventArgs)
		{
			Command4_Click(Command4, new EventArgs());
		}
		#endregion

		#region vb6frm_Load
		private void frmDemo_Load(Object eventSender, EventArgs eventArgs)
		{
			DCCAPI.mstrPath = Path.GetDirectoryName(Application.ExecutablePath);
			
			if (Utility.DirExists(DCCAPI.mstrPath + "\\Images") == false)
			{
				Directory.CreateDirectory(DCCAPI.mstrPath + "\\Images");
			}

			Application.DoEvents();

			// The check uses the process name plus start time. A second copy exits when its start
			// time differs from the earliest one among the processes with the same name.
			Process[] processlist = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
			if (processlist.Length > 1 && Process.GetCurrentProcess().StartTime != processlist.Min(process => process.StartTime))
			{
				MessageBox.Show("Application already running", Application.ProductName);
				Environment.Exit(0);
			}

			try
			{
				// The error log starts empty on each run. A failed delete, such as when the file
				// does not exist, is ignored.
				File.Delete(DCCAPI.mstrPath + "\\errlog.txt");
			}
			catch
			{
			}
			try
			{
				Utility.errLoader();
				Show();
				DefInstance.Show();
				DefInstance.Location = new Point(Screen.PrimaryScreen.WorkingArea.Width / 2 - DefInstance.Width / 2, 50);

				frmFront.DefInstance.Show();
				frmFront.DefInstance.Location = new Point(DefInstance.Left + DefInstance.Width / 2 - frmFront.DefInstance.Width / 2, DefInstance.Location.Y + 225);

				frmBack.DefInstance.Show();
				frmBack.DefInstance.Location = new Point(frmFront.DefInstance.Location.X, frmFront.DefInstance.Location.Y + 285);

				DefInstance.lstMICR.Items.Add("Initialzing device...");
				//force the software to use a user defined name
				int l_Reply = DCCAPI.BUICSetParamString(135, DCCAPI.mstrPath + "\\BUICSCAN.INI");
				l_Reply = DCCAPI.BUICInit(); // Initialize Buic Interface
				// If initialization fails, Start Scan stays disabled, so none of the scan code can
				// run without an initialized interface.
				if (l_Reply < 0)
				{
					Command1.Enabled = false;
					mlngItems = 0;
					Utility.errHandler(ref l_Reply);
				}
				else
				{
					DefInstance.lstMICR.Items.Clear();
					DefInstance.lstMICR.Items.Add("Scanner Initialized...");
					Application.DoEvents();

					// Window 1 shows on the front form and window 2 on the back form. These
					// numbers match the side argument of BUICSetImageMultPage.
					l_Reply = DCCAPI.BUICStartImageWindow(frmFront.DefInstance.Handle.ToInt32(), 1);
					l_Reply = DCCAPI.BUICStartImageWindow(frmBack.DefInstance.Handle.ToInt32(), 2);
					// Default display is the front JPEG on top and the back TIFF below.
					DCCAPI.sDispImgT = "FJ";
					DCCAPI.sDispImgB = "BT";
					DCCAPI.IncBMPEndorse = false;
					DCCAPI.bRestartBatch = false;
					DCCAPI.IncTmp = 0;
					Command1.Enabled = true;
					Command3.Enabled = true;
				}

			}
			catch (Exception exc)
			{
				throw new Exception("Migration Exception: The following exception could be handled in a different way after the conversion: " + exc.Message);
			}
		}
		#endregion

		#region About C#
		public void mnuHelpAbout_Click(Object eventSender, EventArgs eventArgs)
		{
			frmAbout.DefInstance.ShowDialog();
		}
		#endregion

		#region Show Form
		public void mnuShowForm_Click(Object eventSender, EventArgs eventArgs)
		{
			frmViewConfig.DefInstance.ShowDialog();
		}
		#endregion

		#region Print BMP Single Mode
		public int PrintSingleBMP()
		{
			int l_Reply = 0;
			// Set Printer To Design File
			l_Reply = DCCAPI.BUICSetParam(DCCAPI.BPARAM_PRINTER, 1);
			if (DCCAPI.IncBMPEndorse)
			{
				// Only Increment Single Mode
				if (DCCAPI.IncTmp < DCCAPI.lVEStrtCtr)
				{
					DCCAPI.IncTmp = DCCAPI.lVEIncAmt + DCCAPI.IncTmp;
				}

				// Retrieve Left String
				string sLast;
				// The first '%' in the endorsement text is replaced with the counter. For example,
				// "PAID %" with IncTmp 3 becomes "PAID 3". sEndTxt keeps its '%' for the next call.
				if (DCCAPI.sEndTxt.IndexOf("%") >= 0)
				{
					// Parameterize the 0 count
					sLast = DCCAPI.sEndTxt.Substring(0, DCCAPI.sEndTxt.IndexOf("%"));
					sLast = sLast + DCCAPI.IncTmp.ToString();
					sLast = sLast + DCCAPI.sEndTxt.Substring(DCCAPI.sEndTxt.IndexOf("%") + 1);
				}
				else
				{
					sLast = DCCAPI.sEndTxt;
				}

				// Single BMP File Set Up
				l_Reply = DCCAPI.CheckEndorsementStart(DCCAPI.lScannerType, 600);
				l_Reply = DCCAPI.CheckEndorsementText(DCCAPI.lScannerType, 17, 0, 1, 1, 0, DCCAPI.sFont, sLast);
				l_Reply = DCCAPI.CheckEndorsementEnd(DCCAPI.lScannerType, DCCAPI.mstrPath + "\\TestPrnt.BMP");
				l_Reply = DCCAPI.funcTS400SetPrint(DCCAPI.TBPARAM_PRINT_FILENAME, DCCAPI.BMP_END_Offset, DCCAPI.mstrPath + "\\TestPrnt.BMP");
				return l_Reply;
			}
			return l_Reply;
		}
		#endregion

		#region Print BMP Dynamic
		public int PrintFixedwCounter()
		{
			int l_Reply = 0;
			// Set Printer To Design File
			l_Reply = DCCAPI.BUICSetParam(DCCAPI.BPARAM_PRINTER, 1);

			// Print BMP Dynamic Mode
			if (DCCAPI.bRestartBatch)
			{
				l_Reply = DCCAPI.DCCBatchPrintBMP(DCCAPI.sEndTxt, DCCAPI.BMP_END_Offset, 0, DCCAPI.lVEStrtCtr, DCCAPI.lVEIncAmt, DCCAPI.lBMPTextHeight, 0, 1, 1, 0, "Arial");
				DCCAPI.bRestartBatch = false;
			}
			return l_Reply;
		}
		#endregion

		#region Custom Frank Logic
		private int CustomFrankLogic(int MICR)
		{
			int l_Reply;
			// Franking is switched on only for MICR quality statuses above 8.
			if (MICR > 8)
			{
				l_Reply = DCCAPI.DCCSetFrank(1, 0, 0);
			}
			else
			{
				l_Reply = DCCAPI.DCCSetFrank(0, 0, 0);
			}
			return l_Reply;
		}

		#endregion

		#region Virtual Endorsement
		public void virtend()
		{
			//Print a banner across the bottom of the check
			int l_Reply;
			l_Reply = DCCAPI.DCCScanVirtualEndorsement(DCCAPI.sVEStringText, DCCAPI.lVEStartPos, DCCAPI.lVEAction, DCCAPI.lVEStrtCtr, DCCAPI.lVEIncAmt, DCCAPI.lVETextHeight, 1, 1, 1, 0, DCCAPI.lVERotate, 0, 0, 0, 0, DCCAPI.sVEFont);
			if (l_Reply < 0)
			{
				Console.Beep();
			}
		}
		#endregion

		#region mnu Support
		public void mnuSupport_Click(Object eventSender, EventArgs eventArgs)
		{
			MessageBox.Show("For Technical Support Contact: \r\nJane Sample, API Support Manager\r\nPH 555 010-0100\r\napisupport@vendor.example", "Support", MessageBoxButtons.OK);
		}
		#endregion

		#region Checkbox Autoscan
		private void opAutoScan_CheckedChanged(Object eventSender, EventArgs eventArgs)
		{
			if (isInitializingComponent)
			{
				return;
			}
			if (((RadioButton) eventSender).Checked)
			{
				DCCAPI.BatchScanFlag = opBatchscan.Checked;
				DCCAPI.AutoScanFlag = opAutoScan.Checked;
			}
		}

		private void opBatchscan_CheckedChanged(Object eventSender, EventArgs eventArgs)
		{
			if (isInitializingComponent)
			{
				return;
			}
			if (((RadioButton) eventSender).Checked)
			{
				DCCAPI.BatchScanFlag = opBatchscan.Checked;
				DCCAPI.AutoScanFlag = opAutoScan.Checked;
			}
		}
		#endregion

		#region Doc size functions
		/// <summary>
		/// The value holds two sizes in tenths of an inch. The low byte is the vertical size, and
		/// the whole value divided by 256 gives the horizontal size. Each is rounded by adding 0.5
		/// and then divided by 10. For example, 15388 gives 60 and 28, which displays as
		/// "6.05x2.85".
		/// </summary>
		public string CkszN10ths(int SzN10ths)
		{
			float InchH = SzN10ths / 256;
			float InchV = SzN10ths % 256;
			InchV = (float)((InchV + .5)/10.0);
			InchH = (float)((InchH + .5)/10.0);
			return InchH.ToString("F") + "x" + InchV.ToString("F");
		}
		#endregion

		#region Main
		[STAThread]
		static void Main()
		{
			Application.Run(new frmDemo());
		}
		#endregion


		private void lblErr_Click(object sender, EventArgs e)
		{

		}

		private void button1_Click(object sender, EventArgs e)
		{
			// Clears the batch counters and restores the start counter. bRestartBatch makes the
			// next PrintFixedwCounter call send the BMP setup again.
			DCCAPI.bRestartBatch = true;
			DCCAPI.ibatchitems = 0;
			DCCAPI.IncTmp = 0;
			DCCAPI.lVEStrtCtr = DCCAPI.lVEStrtCtrRst;
			Text3.Text = "0";
		}

		private void scannerDagnosticsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			frmDiag f = new frmDiag();
			f.ShowDialog();
		}

        private void cleanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DCCAPI.DCCCleanMode(1);
            // This blocks the UI thread for 30 seconds while clean mode is on, then turns clean
            // mode off.
            System.Threading.Thread.Sleep(30000);
            DCCAPI.DCCCleanMode(0);
        }

        private void mnuHelp_Click(object sender, EventArgs e)
        {

        }

        private void MainMenu1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void text3_TextChanged(object sender, EventArgs e)
        {

        }

        private void Text1_TextChanged(object sender, EventArgs e)
        {

        }

        private void Text2_TextChanged(object sender, EventArgs e)
        {

        }
	}
}
