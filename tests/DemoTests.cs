/*
 * Each fact hands DemoHarness.InProgram a scanner type, the hopper's MICR lines and an action. In
 * the test runner the harness starts a new process that runs the same method by name. Inside that
 * process the action drives the main window through its buttons, menu items and dialogs, then
 * checks the window's fields, the image files, errlog.txt and the device log of calls. Because
 * every fact runs in a process of its own, static values such as DCCAPI's counters start from
 * their initial values in each fact.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CSharpDemo;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The demo's jobs, each run by DemoHarness in a program process of its own.
	/// </summary>
	public class DemoTests
	{
		/// <summary>
		/// Most facts share these lines. The third differs from the first only by a '?' in place of
		/// a digit, so the batch scan test finds OCR data on a yellow list for the last item, and
		/// the frank test expects the third item to be treated differently.
		/// </summary>
		private static readonly string[] ThreeDocuments = { "021000021 1234567890<", "011000015 555<", "0210?0021 1234567890<" };

		/// <summary>
		/// Command2's click blocks while the modal dialog is open, so Dialog queues the change to
		/// run once the dialog shows. If the change throws, Dialog closes the dialog and rethrows.
		/// Only one frmViewConfig may be open, because Dialog picks it with Single.
		/// </summary>
		private static void Configure(frmDemo demo, Action<frmViewConfig> change)
		{
			DemoHarness.Dialog<frmViewConfig>(() => demo.Command2.PerformClick(), config =>
			{
				change(config);
				// Pressing OK ends the modal dialog, so Command2's click returns and the test goes
				// on. The later checks expect the scan to use the settings made here.
				config.cmdOK.PerformClick();
			});
		}

		[Fact]
		public void StartInitialisesTheScannerAndBothImageWindows()
		{
			DemoHarness.InProgram(null, ThreeDocuments, demo =>
			{
				Assert.True(demo.Command1.Enabled);
				Assert.Equal("Scanner Initialized...", demo.lstMICR.Items[0]);
				Assert.True(frmFront.DefInstance.Visible);
				Assert.True(frmBack.DefInstance.Visible);
				// The log names each image window by its handle as a number, followed by 1 for the
				// front window or 2 for the back, so the expected lines are built from the live
				// handles.
				Assert.Contains("BUICStartImageWindow " + frmFront.DefInstance.Handle.ToInt32() + " 1", DemoHarness.DeviceLog());
				Assert.Contains("BUICStartImageWindow " + frmBack.DefInstance.Handle.ToInt32() + " 2", DemoHarness.DeviceLog());
			});
		}

		[Fact]
		public void StartWithoutAScannerLeavesStartScanDisabled()
		{
			// With no documents the harness sets no hopper at all, so no scanner is found.
			// Utility.errHandler then writes the same "Error " text to lblErr and to errlog.txt,
			// and Trim drops the newline it appends.
			DemoHarness.InProgram(null, new string[0], demo =>
			{
				Assert.False(demo.Command1.Enabled);
				Assert.Equal("Error No Scanner Detected", demo.lblErr.Text);
				Assert.Equal("Error No Scanner Detected", File.ReadAllText(DCCAPI.mstrPath + "/errlog.txt").Trim());
			});
		}

		[Fact]
		public void BatchScanScansEveryDocumentUntilTheFeederIsEmpty()
		{
			DemoHarness.InProgram(null, ThreeDocuments, demo =>
			{
				// The checks straight after the click expect the whole batch to have ended when
				// the click returns.
				demo.Command1.PerformClick();

				// The names are sorted, so every B file comes before the F files. Three items,
				// each giving a jpg and a tif for each side, make twelve files numbered from
				// 0000001.
				Assert.Equal(new[] { "B0000001.jpg", "B0000001.tif", "B0000002.jpg", "B0000002.tif", "B0000003.jpg", "B0000003.tif", "F0000001.jpg", "F0000001.tif", "F0000002.jpg", "F0000002.tif", "F0000003.jpg", "F0000003.tif" }, DemoHarness.Images());
				Assert.Equal("3", demo.Text2.Text);
				Assert.Equal("3", demo.Text3.Text);
				// The empty feeder is reported through errHandler and ends the batch, and the
				// button's text goes back to Start Scan.
				Assert.Equal("Error Feeder Empty", demo.lblErr.Text);
				Assert.Equal("&Start Scan", demo.Command1.Text);
				// The last line has an unread character, so its MICR line comes from OCR
				Assert.Equal("OCR Data 0210?0021 1234567890<", demo.lstMICR.Items[0]);
				Assert.Equal(Color.Yellow, demo.lstMICR.BackColor);
				// Items 0 to 6 belong to the last item scanned, so the file size is that of its
				// front tif.
				Assert.Equal("MICR Quality Status: 3", demo.lstMICR.Items[2]);
				Assert.Equal("Document Size: 6.05x2.75", demo.lstMICR.Items[5]);
				Assert.Equal("Image File Size: " + new FileInfo(DCCAPI.mstrPath + "/Images/F0000003.tif").Length, demo.lstMICR.Items[6]);
			});
		}

		[Fact]
		public void MICRQualityStatus5IsAGoodMICRRead()
		{
			// A tab and a number after the MICR line set the quality status reported for that
			// document. Here it is 5 rather than the 3 shown above, and the list keeps the default
			// window colour.
			DemoHarness.InProgram(null, new[] { "021000021 1234567890<\t5" }, demo =>
			{
				demo.Command1.PerformClick();

				Assert.Equal("MICR Data 021000021 1234567890<", demo.lstMICR.Items[0]);
				Assert.Equal(SystemColors.Window, demo.lstMICR.BackColor);
			});
		}

		[Fact]
		public void StopScanEndsTheBatchAfterTheItemInTheTrack()
		{
			DemoHarness.InProgram(null, ThreeDocuments, demo =>
			{
				// The queued click runs on the message loop during the batch that the next line
				// starts, acting as a second press of the same button. The batch then stops,
				// leaving two of the three items scanned and no error.
				demo.BeginInvoke((Action)(() => demo.Command1.PerformClick()));
				demo.Command1.PerformClick();

				Assert.Equal("2", demo.Text2.Text);
				Assert.Equal("", demo.lblErr.Text);
				Assert.False(demo.Command3.Enabled);
				Assert.Equal(0, DCCAPI.BUICStatus());
			});
		}

		[Fact]
		public void ScanHaltedByTheUserResumesFromTheKeypad()
		{
			// The HALT line halts the scan, and the errlog.txt check expects it to resume and take
			// the last document. Two real documents give Text2 "2", and the log then holds the
			// halt followed by the empty feeder.
			DemoHarness.InProgram("7200", new[] { "021000021 1234567890<", "HALT", "011000015 555<" }, demo =>
			{
				demo.Command1.PerformClick();

				Assert.Equal("2", demo.Text2.Text);
				Assert.Contains("BUICSetParam 222 0", DemoHarness.DeviceLog());
				Assert.Equal(new[] { "Error Scanner Halted by User", "Error Feeder Empty" }, File.ReadAllLines(DCCAPI.mstrPath + "/errlog.txt"));
			});
		}

		[Fact]
		public void DropFeedWaitsForTheHopperToEmpty()
		{
			DemoHarness.InProgram(null, ThreeDocuments, demo =>
			{
				demo.opAutoScan.Checked = true;
				demo.Command1.PerformClick();

				Assert.Equal("3", demo.Text2.Text);
				// In drop feed the program polls BUICStatus until the hopper is empty, rather than
				// ending on the first empty-feeder report.
				Assert.Contains("BUICStatus", DemoHarness.DeviceLog());
			});
		}

		[Fact]
		public void ScanToMemoryWritesTheImagesShownFromMemory()
		{
			DemoHarness.InProgram(null, ThreeDocuments, demo =>
			{
				Configure(demo, config =>
				{
					config.chkScan2Mem.Checked = true;
					config.chkDspMem.Checked = true;
					config.cboDispImgT.SelectedItem = "FT";
				});
				demo.Command1.PerformClick();

				// Only tif files are written when scanning to memory, and the last front image is
				// passed on as a page of F0000003.tif.
				Assert.Equal(new[] { "B0000001.tif", "B0000002.tif", "B0000003.tif", "F0000001.tif", "F0000002.tif", "F0000003.tif" }, DemoHarness.Images());
				Assert.Contains(DemoHarness.DeviceLog(), line => line.StartsWith("DCCScan MD:"));
				Assert.Contains(DemoHarness.DeviceLog(), line => line.StartsWith("BUICSetImageMultPage") && line.Contains("F0000003.tif 1 1"));
				Assert.Equal("Error Feeder Empty", File.ReadAllText(DCCAPI.mstrPath + "/errlog.txt").Trim());
			});
		}

		[Fact]
		public void LongPaperScansOneLongFrontImage()
		{
			DemoHarness.InProgram(null, ThreeDocuments, demo =>
			{
				Configure(demo, config => config.chkScanLongPaper.Checked = true);
				demo.Command1.PerformClick();

				// With long paper each item leaves a single front jpg, and no back images at all.
				Assert.Equal(new[] { "F0000001.jpg", "F0000002.jpg", "F0000003.jpg" }, DemoHarness.Images());
				Assert.Equal("3", demo.Text2.Text);
			});
		}

		[Fact]
		public void MICROnlyCallbackCountsEachItem()
		{
			DemoHarness.InProgram(null, ThreeDocuments, demo =>
			{
				Configure(demo, config => config.chkMICRCallBack.Checked = true);
				demo.Command1.PerformClick();

				// ibatchitemsCB is read straight from the program's static field, which counted
				// one callback for each of the three items.
				Assert.Equal(3, DCCAPI.ibatchitemsCB);
				Assert.Contains("BUICSetParam 218 8", DemoHarness.DeviceLog());
			});
		}

		[Fact]
		public void SortTableFromBesideTheExeGoesToTheScanner()
		{
			DemoHarness.InProgram(null, ThreeDocuments, demo =>
			{
				Configure(demo, config => config.chkSortTable.Checked = true);
				demo.Command1.PerformClick();

				// The table is read from SortTable.txt beside the exe, and the log line ends with
				// the length of that text.
				Assert.Contains("DCCSetSortTable 1 1 0 4 " + File.ReadAllText(DCCAPI.mstrPath + "/SortTable.txt").Length, DemoHarness.DeviceLog());
			});
		}

		[Fact]
		public void EndorsementSettingsGoToTheScanner()
		{
			DemoHarness.InProgram(null, ThreeDocuments, demo =>
			{
				Configure(demo, config =>
				{
					config.txtVEStrtCtr.Text = "5";
					config.txtVEIncAmt.Text = "1";
					config.chkVEnd.Checked = true;
					config.txtVEStringText.Text = "PAID";
					config.txtVEStartPos.Text = "10";
					config.txtVEAction.Text = "1";
					config.txtVETextHeight.Text = "20";
					config.txtVERotate.Text = "90";
					config.txtVEFont.Text = "Courier";
					config.chkPrintBMP.Checked = true;
					config.txtEndTxt.Text = "DEPOSIT";
					config.txtBMPEndOffset.Text = "40";
					config.txtBMPTextHeight.Text = "17";
				});
				demo.Command1.PerformClick();

				// Both lines carry the start counter 5 and the increment 1 from the shared fields.
				// The bitmap line ends in Arial, which the test does not set.
				Assert.Contains("DCCScanVirtualEndorsement PAID 10 1 5 1 20 90 Courier", DemoHarness.DeviceLog());
				Assert.Contains("DCCBatchPrintBMP DEPOSIT 40 5 1 17 Arial", DemoHarness.DeviceLog());
			});
		}

		[Fact]
		public void CX30ScansEachItemASecondTimeIntoYAndZFiles()
		{
			// Two hopper lines make one item read twice, so the files stop at 0000001. The first
			// pass writes F and B, and the second writes Y and Z.
			DemoHarness.InProgram("30", new[] { "0210?0021 1234567890<", "021000021 1234567890<" }, demo =>
			{
				Configure(demo, config => config.chkSPR.Checked = true);
				demo.Command1.PerformClick();

				Assert.Equal(new[] { "B0000001.jpg", "B0000001.tif", "F0000001.jpg", "F0000001.tif", "Y0000001.jpg", "Y0000001.tif", "Z0000001.jpg", "Z0000001.tif" }, DemoHarness.Images());
				// The second pass fills in the character the first could not read
				Assert.Equal("MICR Data 021000021 1234567890<", demo.lstMICR.Items[0]);
			});
		}

		[Fact]
		public void CustomFrankModeFranksOnlyGoodMICR()
		{
			DemoHarness.InProgram(null, ThreeDocuments, demo =>
			{
				Configure(demo, config => config.cboFrankMode.Text = "3");
				demo.Command1.PerformClick();

				string[] franks = DemoHarness.DeviceLog().Where(line => line.StartsWith("DCCSetFrank")).ToArray();
				// One frank call is made for each item: the two good reads get "1 0 0", and the
				// third, with its unread character, gets "0 0 0".
				Assert.Equal(new[] { "DCCSetFrank 1 0 0", "DCCSetFrank 1 0 0", "DCCSetFrank 0 0 0" }, franks);
			});
		}

		[Fact]
		public void ResetBatchCounterRestartsTheBatchCount()
		{
			DemoHarness.InProgram(null, ThreeDocuments, demo =>
			{
				Configure(demo, config => config.txtVEStrtCtr.Text = "5");
				demo.BeginInvoke((Action)(() => demo.Command1.PerformClick()));
				demo.Command1.PerformClick();
				// As a batch print run moves the counter on
				DCCAPI.lVEStrtCtr = 8;

				// After the interrupted batch, the reset sets the batch count to 0 and returns
				// lVEStrtCtr from 8 to the configured 5.
				demo.button1.PerformClick();

				Assert.Equal("0", demo.Text3.Text);
				Assert.Equal(5, DCCAPI.lVEStrtCtr);
				demo.Command1.PerformClick();
				// Two items from the first batch plus the one left in the hopper make Text2 "3",
				// while Text3 counts only the new batch's single item.
				Assert.Equal("3", demo.Text2.Text);
				Assert.Equal("1", demo.Text3.Text);
			});
		}

		[Fact]
		public void EjectAndCleanReachTheScanner()
		{
			DemoHarness.InProgram(null, ThreeDocuments, demo =>
			{
				demo.Command3.PerformClick();
				demo.mnuHelp.DropDownItems[3].PerformClick();

				// The first four lines, written while the program started, are skipped. Clean mode
				// is turned on and then off.
				Assert.Equal(new[] { "BUICEjectDocument", "DCCCleanMode 1", "DCCCleanMode 0" }, DemoHarness.DeviceLog().Skip(4));
			});
		}

		[Fact]
		public void ExitClosesBothImageWindowsAndTheScannerInterface()
		{
			string[] log = DemoHarness.InProgram(null, ThreeDocuments, demo => demo.Command4.PerformClick());

			// The log is read after the process ends, so its last three lines are the program's
			// final calls.
			Assert.Equal(new[] { "BUICCloseImageWindow 1", "BUICCloseImageWindow 2", "BUICExit" }, log.Skip(log.Length - 3));
		}

		[Fact]
		public void DiagnosticsShowTheScannersFigures()
		{
			DemoHarness.InProgram("240", ThreeDocuments, demo =>
			{
				demo.Command1.PerformClick();
				DemoHarness.Dialog<frmDiag>(() => demo.mnuHelp.DropDownItems[2].PerformClick(), diag =>
				{
					// The three docs come from the batch scanned just before the dialog opened.
					Assert.Equal("Scanner Type: 240\r\nStatus: 1\r\nSerial No. STANDIN-0001\r\nSince maintenance: 3 docs in 0 minutes.", diag.txtDiag.Text);
					diag.cmdOK.PerformClick();
				});
			});
		}

		[Fact]
		public void AboutShowsTheScannerAndTheDevicesTheDriverSupports()
		{
			DemoHarness.InProgram(null, ThreeDocuments, demo =>
			{
				DemoHarness.Dialog<frmAbout>(() => demo.mnuHelpAbout.PerformClick(), about =>
				{
					Assert.Equal("Stand-in\r\nCheck scanner stand-in\r\nAdapter 1, SCSI ID 2\r\nSerial No. STANDIN-0001\r\nEst. 0 docs in 0 minutes.\r\nSupported Devices-\r\n"
						+ "    BUIC 1000\r\n    BUIC 1500\r\n    TS/200\r\n    TS/300\r\n    TS/300EBS\r\n    TS/400\r\n    TS/220\r\n    TS/230\r\n    TS/240\r\n    TS/4120\r\n    CX30\r\n", about.txtScannerInfo.Text);
					Assert.Equal("API Version 1", about.lblAPIVer.Text);
					Assert.Equal("Firmware Version 1.0", about.lblFirmwareVer.Text);
					about.cmdOK.PerformClick();
				});
			});
		}

		[Fact]
		public void MinimizingTheMainWindowHidesBothImageWindows()
		{
			DemoHarness.InProgram(null, ThreeDocuments, demo =>
			{
				// The window manager changes the state, so the test waits for it; restoring is asked
				// of it as a click in its task bar does, by activating the window
				demo.WindowState = FormWindowState.Minimized;
				// WaitFor gives up after ten seconds without failing, so the assertions below are
				// what fail if the windows never hide.
				DemoHarness.WaitFor(() => !frmBack.DefInstance.Visible);
				Assert.False(frmFront.DefInstance.Visible);
				Assert.False(frmBack.DefInstance.Visible);

				demo.Activate();
				DemoHarness.WaitFor(() => frmBack.DefInstance.Visible);
				Assert.True(frmFront.DefInstance.Visible);
				Assert.True(frmBack.DefInstance.Visible);
			});
		}
	}
}
