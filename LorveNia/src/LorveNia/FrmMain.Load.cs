/*
 * Runs the main form's startup sequence. jbz first restores the quick access toolbar, fits the
 * ribbon and colours to the screen and the system palette, and reads interface choices from
 * Config\State.xml. It then loads connection settings from the registry or, when the key is
 * missing, from a resource file whose values it copies into the registry. It opens the database in
 * a loop that calls jcb again after each failure. Once connected it runs the registration or trial
 * checks, shows the login dialog, and turns labels and ControlPara rows into the form's flag and
 * format fields. It also builds database-specific SQL fragments and starts LoadData on its own
 * thread. The field pbOK carries the outcome between these steps and the dialogs they open, and
 * most failure paths end in CloseConnectionsAndExit, which closes the four connections and asks
 * the application to exit.
 */
namespace LorveNia {
	using System;
	using System.Data;
	using System.Data.Odbc;
	using System.Drawing;
	using System.Collections;
	using System.Windows.Forms;
	using System.IO;

	using System.Xml;
	using Microsoft.Win32;
	using System.Globalization;
	using System.Text;
	using System.Threading;

	using System.Resources; 

	// DEV
	using DevExpress.Skins;
	using DevExpress.LookAndFeel;
	using DevExpress.XtraReports.UserDesigner;
	using DevExpress.XtraGrid.Menu;
	using DevExpress.XtraReports;
	using DevExpress.XtraGrid.Views;
	using DevExpress.XtraGrid;
	using DevExpress.XtraReports.UI;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraNavBar;
	using DevExpress.XtraBars.Helpers;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraTreeList;
	using DevExpress.XtraTreeList.Nodes;
	using DevExpress.XtraPivotGrid;
	using DevExpress.XtraPivotGrid.Data;
	using System.Net.NetworkInformation;
	using SpreadsheetGear;
	using DevExpress.XtraGauges.Core.Model;
	using DevExpress.XtraGauges.Win;

public partial class FrmMain : System.Windows.Forms.Form
{
	private void jbz(object sender, System.EventArgs e)
	{
		// Gives pfFont a value before anything else runs, so the later registry font steps can
		// fail inside their catch blocks and still leave a usable font behind.
		pfFont = new System.Drawing.Font("Arial Unicode MS", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		
		// Each do { ...; continue; } while (false) block runs its body exactly once: continue
		// jumps to the false condition and leaves that small loop, so these blocks behave like
		// plain statements.
		do {
			ribbonControl.Toolbar.ItemLinks.Clear();
			continue;
		} while (false);
		
		do {
			// Clearing first means the layout saved under "ToolbarAcc" replaces the designer's
			// links instead of being appended to them.
			ribbonControl.Toolbar.RestoreLayoutFromRegistry(@"ToolbarAcc");
			continue;
		} while (false);
		
		// One flag per caption the restored layout has to contain; b_19 stands for a link whose
		// caption is empty.
		System.Boolean b_1 = false, b_2 = false, b_3 = false, b_4 = false, b_5 = false, b_6 = false, b_7 = false, b_8 = false, b_9 = false, b_10 = false;
		System.Boolean b_11 = false, b_12 = false, b_13 = false, b_14 = false, b_15 = false, b_16 = false, b_17 = false, b_18 = false, b_19 = false;
		
		for (System.Int32 Icnt = 0; Icnt < ribbonControl.Toolbar.ItemLinks.Count; Icnt++)
		{
			string str = ribbonControl.Toolbar.ItemLinks[Icnt].Caption.ToString();
			// Matching is on the exact caption text, so a renamed or translated caption is not
			// counted and its flag stays false.
			switch (str)
			{
				case "":
				{
					do {
						b_19 = true;
						continue;
					} while (false);
					break;
				}
				case "Mail":
				{
					do {
						b_1 = true;
						continue;
					} while (false);
					break;
				}
				case "MReceive":
				{
					do {
						b_2 = true;
						continue;
					} while (false);
					break;
				}
				case "MSend":
				{
					do {
						b_3 = true;
						continue;
					} while (false);
					break;
				}
				case "MChat":
				{
					do {
						b_4 = true;
						continue;
					} while (false);
					break;
				}
				case "ePrint":
				{
					do {
						b_5 = true;
						continue;
					} while (false);
					break;
				}
				case "Options":
				{
					do {
						b_6 = true;
						continue;
					} while (false);
					break;
				}
				case "bCompanyInfor":
				{
					do {
						b_7 = true;
						continue;
					} while (false);
					break;
				}
				case "Utility":
				{
					do {
						b_8 = true;
						continue;
					} while (false);
					break;
				}
				case "Lock":
				{
					do {
						b_9 = true;
						continue;
					} while (false);
					break;
				}
				case "Administrator":
				{
					do {
						b_10 = true;
						continue;
					} while (false);
					break;
				}
				case "ChgUser":
				{
					do {
						b_11 = true;
						continue;
					} while (false);
					break;
				}
				case "Bio":
				{
					do {
						b_12 = true;
						continue;
					} while (false);
					break;
				}
				case "ClearBio":
				{
					do {
						b_13 = true;
						continue;
					} while (false);
					break;
				}
				case "eQList":
				{
					do {
						b_14 = true;
						continue;
					} while (false);
					break;
				}
				case "eQEmail":
				{
					do {
						b_15 = true;
						continue;
					} while (false);
					break;
				}
				case "eQForum":
				{
					do {
						b_16 = true;
						continue;
					} while (false);
					break;
				}
				case "eQWiki":
				{
					do {
						b_17 = true;
						continue;
					} while (false);
					break;
				}
				case "eQSupport":
				{
					do {
						b_18 = true;
						continue;
					} while (false);
					break;
				}
			} // switch
		} // for

		// The restored layout is kept only if all 19 captions were seen. For example, a saved
		// toolbar holding just "Mail" and "Lock" sets b_1 and b_9, fails this test and is replaced
		// by the default set below.
		if (b_1 & b_2 & b_3 & b_4 & b_5 & b_6 & b_7 & b_8 & b_9 & b_10 & b_11 & b_12 & b_13 & b_14 & b_15 & b_16 & b_17 & b_18 & b_19)
		{
		}
		else
		{
			// Rebuilds the default toolbar of 20 links. A second argument of true makes that link
			// begin a new group, so a separator is drawn before it.
			ribbonControl.Toolbar.ItemLinks.Clear();
			ribbonControl.Toolbar.ItemLinks.Add(toolbarSpacer);
			ribbonControl.Toolbar.ItemLinks.Add(rBBToolMoveFirst, true);
			ribbonControl.Toolbar.ItemLinks.Add(rBBtoolMovePrevious);
			ribbonControl.Toolbar.ItemLinks.Add(rBBtoolMoveNext);
			ribbonControl.Toolbar.ItemLinks.Add(rBBToolMoveLast);
			ribbonControl.Toolbar.ItemLinks.Add(rBBToolAdd, true);
			ribbonControl.Toolbar.ItemLinks.Add(rBBToolRestore);
			ribbonControl.Toolbar.ItemLinks.Add(rBBToolSave);
			ribbonControl.Toolbar.ItemLinks.Add(rBBToolDelete, true);
			ribbonControl.Toolbar.ItemLinks.Add(rBBToolRecurringSave, true);
			ribbonControl.Toolbar.ItemLinks.Add(rBBToolRecurringUse);
			ribbonControl.Toolbar.ItemLinks.Add(rBBToolPrint, true);
			ribbonControl.Toolbar.ItemLinks.Add(rBBToolPreview);
			ribbonControl.Toolbar.ItemLinks.Add(rBBToolReportEdit);
			ribbonControl.Toolbar.ItemLinks.Add(rBBToolReportDelete);
			ribbonControl.Toolbar.ItemLinks.Add(rBBToolExcel, true);
			ribbonControl.Toolbar.ItemLinks.Add(rBBToolAttach);
			ribbonControl.Toolbar.ItemLinks.Add(isi, true);
			ribbonControl.Toolbar.ItemLinks.Add(jbw, true);
			ribbonControl.Toolbar.ItemLinks.Add(jbv, true);
		}
		
		do {
			pbOK = true;
			continue;
		} while (false);
		
		// An 800-pixel working area gets the compact setup: pbIsMax is set and the ribbon is
		// collapsed.
		if ((System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width == 800))
		{
			do {
				pbIsMax = true;
				continue;
			} while (false);
			
			do {
				ribbonControl.Minimized = true;
				continue;
			} while (false);
		}
		else
		{
			if ((System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width == 1024))
			{
				System.Drawing.Graphics g1 = this.CreateGraphics();
				// DpiY is a float, so this holds only at exactly 120 DPI; at 96 DPI the 1024-wide
				// screen keeps the full ribbon.
				if ((g1.DpiY / 120 == 1f))
				{
					do {
						pbIsMax = true;
						continue;
					} while (false);
					
					do {
						ribbonControl.Minimized = true;
						continue;
					} while (false);
				}
			}
		}
		
		do {
			// The subtraction and the division by 2 are integer operations, and only then is the
			// result scaled by 0.8. With a width of 1280 and the 20 default links: 1280 - 560 =
			// 720, 720 / 2 = 360, and 360 * 0.8 gives 288.
			toolbarSpacer.Width = (int)System.Math.Round((System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - ribbonControl.Toolbar.ItemLinks.Count * 28) / 2 * 0.8, 0);
			continue;
		} while (false);
		
		// The skin read here is whichever one is active before the saved Skin entry is applied
		// further down, so pcSkillColor comes from that skin.
		DevExpress.Skins.Skin currentSkin = DevExpress.Skins.CommonSkins.GetSkin(defaultLookAndFeel1.LookAndFeel);
		
		do {
			pcSkillColor = currentSkin.TranslateColor(System.Drawing.SystemColors.ControlDark);
			continue;
		} while (false);
		
		// Converting through ToKnownColor and FromKnownColor yields the current system value of
		// InactiveCaptionText, so the RGB tests below see the live palette.
		System.Drawing.Color co = System.Drawing.Color.FromKnownColor(System.Drawing.SystemColors.InactiveCaptionText.ToKnownColor());
		// The branches compare exact RGB triples, and the first match decides BackColor.
		// pcGridBackColor is set only in this branch and the next-but-one; otherwise it keeps its
		// existing value.
		if (co.B == 248 & co.G == 228 & co.R == 216)
		{
			do {
				this.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
				continue;
			} while (false);
			
			do {
				pcGridBackColor = this.BackColor;
				continue;
			} while (false);
		}
		else
		{
			if (co.B == 255 & co.G == 255 & co.R == 255)
			{
				do {
					this.BackColor = System.Drawing.Color.FromArgb(232, 234, 206);
					continue;
				} while (false);
			}
			else
			{
				if (co.B == 161 & co.G == 161 & co.R == 162)
				{
					do {
						this.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
						continue;
					} while (false);
					
					do {
						pcGridBackColor = System.Drawing.SystemColors.ScrollBar;
						continue;
					} while (false);
				}
				else
				{
					// Both arms of this test assign ControlLightLight, so every palette not
					// matched above ends with the same back colour.
					if ((co.B == 80 & co.G == 80 & co.R == 80) | (co.B == 84 & co.G == 78 & co.R == 67))
					{
						do {
							this.BackColor = System.Drawing.SystemColors.ControlLightLight;
							continue;
						} while (false);
					}
					else
					{
						do {
							this.BackColor = System.Drawing.SystemColors.ControlLightLight;
							continue;
						} while (false);
					}   
				}
			}
		}
		
		// Only the white palette and the 67/78/84 palette change pcGridLineColor; any other
		// palette leaves it as it was.
		if ((co.B == 255 & co.G == 255 & co.R == 255) | (co.B == 84 & co.G == 78 & co.R == 67))
		{
			do {
				pcGridLineColor = System.Drawing.SystemColors.InactiveCaption;
				continue;
			} while (false);
		}
		
		do {
			// psResource is rebuilt from StartupPath, so it does not depend on the working
			// directory, unlike the Config paths below.
			psResource = System.Windows.Forms.Application.StartupPath + @"\fs\bin\eOStarN.resx";
			continue;
		} while (false);
		
		// Config\State.xml is relative to the current working directory. The Config folder must
		// already exist, because XmlTextWriter does not create directories. A missing file is
		// seeded with an empty State/Section skeleton so the reads below have a file to work on.
		if (!System.IO.File.Exists(@"Config\State.xml"))
		{
			System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(@"Config\State.xml", System.Text.Encoding.UTF8);
			
			writer.WriteStartDocument(true);
			writer.WriteStartElement("State");
			writer.WriteStartElement("Section");
			writer.WriteEndElement();
			writer.WriteEndElement();
			writer.WriteEndDocument();
			writer.Close();
		}
		
		// coConfig stays in a field and is used for every entry read or written in this method and
		// beyond it.
		coConfig = new LorveNia.Config();
		coConfig.cfgFile = @"Config\State.xml";
		string IniValue = "";
		char[] Separator = {','};
		
		string Entity = @"ProductInformation";
		// Entries are comma-separated and only the first field counts; a stored "Ribbon,1" yields
		// "Ribbon".
		string sValueA = coConfig.GetValue(Entity);
		if (!string.IsNullOrEmpty(sValueA))
		{
			string[] arr1 = sValueA.Split(Separator);
			IniValue = (string)arr1.GetValue(0);
		}
		
		// This assignment runs on every path, so it replaces whatever the screen-size check set
		// for Minimized; pbIsMax keeps its earlier value.
		if ((IniValue == @"Ribbon"))
		{
			do {
				ribbonControl.Minimized = true;
				continue;
			} while (false);
		}
		else
		{
			do {
				ribbonControl.Minimized = false;
				continue;
			} while (false);
		}
		

		// IniValue is not reset between entries. If NormalTab is empty, the previous value carries
		// over; a leftover "Ribbon" matches no case here and selects ripPrint.
		Entity = @"NormalTab";
		sValueA = coConfig.GetValue(Entity);
		if (!string.IsNullOrEmpty(sValueA))
		{
			string[] arr1 = sValueA.Split(Separator);
			IniValue = (string)arr1.GetValue(0);
		}

		// Any value not listed, including an empty one, selects the Print page.
		switch (IniValue)
		{
			case "SaleTab":
			{
				do {
					ribbonControl.SelectedPage = ripSales;
					continue;
				} while (false);
				break;
			}
			case "Utility":
			{
				do {
					ribbonControl.SelectedPage = ripUtility;
					continue;
				} while (false);
				break;
			}
			case "Print":
			{
				do {
					ribbonControl.SelectedPage = ripPrint;
					continue;
				} while (false);
				break;
			}
			case "Document":
			{
				do {
					ribbonControl.SelectedPage = ripDocument;
					continue;
				} while (false);
				break;
			}
			case "PurchaseTab":
			{
				do {
					ribbonControl.SelectedPage = ripPurchase;
					continue;
				} while (false);
				break;
			}
			case "AccountingTab":
			{
				do {
					ribbonControl.SelectedPage = ripAccounting;
					continue;
				} while (false);
				break;
			}
			case "InventoryTab":
			{
				do {
					ribbonControl.SelectedPage = ripInventory;
					continue;
				} while (false);
				break;
			}
			default:
			{
				do {
					ribbonControl.SelectedPage = ripPrint;
					continue;
				} while (false);
				break;
			}
		} // switch
		
		do {
			Entity = @"Skin";
			continue;
		} while (false);
		
		do {
			sValueA = coConfig.GetValue(Entity);
			continue;
		} while (false);
		
		// The same carry-over applies: with no Skin entry, IniValue still holds the NormalTab
		// value, such as "SaleTab". That value is not in the list below, so the skin becomes
		// "Liquid Sky".
		do {
			if (!string.IsNullOrEmpty(sValueA))
			{
				string[] arr1 = sValueA.Split(Separator);
				IniValue = (string)arr1.GetValue(0);
			}
			continue;
		} while (false);
		
		if (!string.IsNullOrEmpty(IniValue))
		{
			// Only these nine skin names are accepted, and anything else falls back to "Liquid
			// Sky"; `|` evaluates every comparison, which does not change the result.
			if ((IniValue == @"Foggy") | (IniValue == @"Liquid Sky") | (IniValue == @"London Liquid Sky") | (IniValue == @"Pumpkin") | (IniValue == @"Darkroom") | (IniValue == @"DevExpress Dark Style") | (IniValue == @"Office 2007 Blue") | (IniValue == @"Blue") | (IniValue == @"WXI"))
			{
				do {
					defaultLookAndFeel1.LookAndFeel.SkinName = IniValue;
					continue;
				} while (false);
			}
			else
			{
				do {
					defaultLookAndFeel1.LookAndFeel.SkinName = @"Liquid Sky";
					continue;
				} while (false);
			}   
		}
		else
		{
			do {
				defaultLookAndFeel1.LookAndFeel.SkinName = @"Liquid Sky";
				continue;
			} while (false);
		}
		
		do {
			// Must run after SkinName is set, so the colours come from the skin just chosen.
			ApplySkinColors();
			continue;
		} while (false);
		
		do {
			Entity = @"ToolbarLocation";
			continue;
		} while (false);
		
		do {
			sValueA = coConfig.GetValue(Entity);
			continue;
		} while (false);
		
		do {
			if (!string.IsNullOrEmpty(sValueA))
			{
				string[] arr1 = sValueA.Split(Separator);
				IniValue = (string)arr1.GetValue(0);
			}
			continue;
		} while (false);
		
		// Only the exact text "Below Ribbon" moves the toolbar. An empty entry leaves the Skin
		// value in IniValue, which puts the toolbar above the ribbon.
		if ((IniValue == @"Below Ribbon"))
		{
			do {
				ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Below;
				continue;
			} while (false);
		}
		else
		{
			do {
				ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Above;
				continue;
			} while (false);
		}
		
		// LCID holds the culture name, not a numeric identifier. It is compared with
		// "th-TH-x-Etpms" to choose culture-specific messages and forms.
		string LCID = System.Globalization.CultureInfo.CurrentCulture.Name;
		
		do {
			// These composite format strings group digits and keep at least one integer digit; the
			// separators come from the current culture. With en-US, pszNumberF00 formats 1234.5 as
			// "1,234.50", and pszNumberFP gives "1,234.5" for 1234.5 and "1,234.57" for 1234.567.
			pszNumberF = "{0:###,###,###,###,###,###,##0}";
			continue;
		} while (false);
		
		do {
			pszNumberFP = "{0:###,###,###,###,###,###,##0.0#}";
			continue;
		} while (false);
		
		do {
			pszNumberF0 = "{0:###,###,###,###,###,###,##0.0}";
			continue;
		} while (false);
		
		do {
			pszNumberF00 = "{0:###,###,###,###,###,###,##0.00}";
			continue;
		} while (false);
		
		do {
			pszNumberF000 = "{0:###,###,###,###,###,###,##0.000}";
			continue;
		} while (false);
		
		// Passing false for useUserOverride gives the culture's stock patterns and ignores the
		// user's regional overrides.
		System.Globalization.CultureInfo association = new System.Globalization.CultureInfo(System.Globalization.CultureInfo.CurrentCulture.Name, false);
		System.Globalization.DateTimeFormatInfo info = association.DateTimeFormat;
		
		do {
			// For en-US this yields "M/d/yyyy h:mm tt".
			pszDateTime = info.ShortDatePattern + @" " + info.ShortTimePattern;
			continue;
		} while (false);
		
		do {
			// Only the constructor's side effects matter; the instance is not stored.
			new ValidateLic();
			continue;
		} while (false);
		
		// Read Application Setting
		Microsoft.Win32.RegistryKey regKey1 = Registry.CurrentUser.OpenSubKey(@"Software\Agape\" + pszApplication + @"\Connection\" + pszDatabase);
		#region Connetion
		// The connection key is named per application and per pszDatabase under the current user's
		// hive. A missing key leads to the resource fallback, but only when pszDatabase is empty;
		// otherwise the connection fields keep their current values.
		if ((regKey1 == null))
		{
			if (string.IsNullOrEmpty(pszDatabase))
			{
				do {
					psResource = System.Windows.Forms.Application.StartupPath + @"\fs\bin\eOStarN.resx";
					continue;
				} while (false);
				
				try
				{
					// Walks every entry in the resource and picks the known keys. Any exception
					// ends the walk silently, and values read before it remain set.
					ResourceReader reader = new ResourceReader(psResource);
					
					IDictionaryEnumerator enumerator = reader.GetEnumerator();
					
					while (enumerator.MoveNext())
					{
						if ((enumerator.Key.ToString() == "ServerName"))
						{
							do {
								psServer = (string)enumerator.Value;
								continue;
							} while (false);
						}
						
						if ((enumerator.Key.ToString() == "DatabaseNameDSNFile"))
						{
							// When ire is set and psFile already has a value, that value is kept;
							// in every other case the resource value replaces it.
							if ((ire && string.IsNullOrEmpty(psFile)) | !ire)
							{
								do {
									psFile = (string)enumerator.Value;
									continue;
								} while (false);
							}
						}
						
						if ((enumerator.Key.ToString() == "UserId"))
						{
							do {
								psUserID = (string)enumerator.Value;
								continue;
							} while (false);
						}
						
						if ((enumerator.Key.ToString() == "Password"))
						{
							do {
								psPassword = (string)enumerator.Value;
								continue;
							} while (false);
						}
						
						// Database is read only when ire is false. The value "1" also clears
						// psServer, so that setting is used without a server name.
						if ((enumerator.Key.ToString() == "Database") & !ire)
						{
							string str2 = (string)enumerator.Value;
							
							do {
								piDatabase = int.Parse(str2);
								continue;
							} while (false);
							
							if ((str2 == "1"))
							{
								do {
									psServer = "";
									continue;
								} while (false);
							}
						}
						
						if ((enumerator.Key.ToString() == "Trusted Connection"))
						{
							if ((enumerator.Value.ToString() == @"Yes"))
							{
								do {
									pbTrusted = true;
									continue;
								} while (false);
							}
							else
							{
								do {
									pbTrusted = false;
									continue;
								} while (false);
							}
						}
						
					}
					
					reader.Close();
				}
				catch
				{
				}
				
				// The registry key is written only when a database name was obtained, so the next
				// start takes the registry branch.
				if (!string.IsNullOrEmpty(psFile))
				{
					do {
						regKey1 = Registry.CurrentUser.CreateSubKey(@"Software\Agape\" + pszApplication + @"\Connection\" + pszDatabase);
						continue;
					} while (false);
				
					// A null result triggers SetRegPermission and a single retry of CreateSubKey
					// before the values are written.
					if (regKey1 == null)
					{
						do {
							SetRegPermission();
							continue;
						} while (false);
						
						do {
							regKey1 = Registry.CurrentUser.CreateSubKey(@"Software\Agape\" + pszApplication + @"\Connection\" + pszDatabase);
							continue;
						} while (false);
					}
				
					regKey1.SetValue(@"ServerName", psServer);
					regKey1.SetValue(@"DatabaseNameDSNFile", psFile);
					regKey1.SetValue(@"UserId", psUserID);
					// The password is stored through EncryptString; the registry branch reads it
					// back through DecryptString.
					regKey1.SetValue(@"Password", EncryptString(psPassword));
					regKey1.SetValue(@"Database", piDatabase.ToString());
					
					if (pbTrusted)
					{
						do {
							regKey1.SetValue(@"Trusted Connection", @"Yes");
							continue;
						} while (false);
					}
					else
					{
						do {
							regKey1.SetValue(@"Trusted Connection", @"No");
							continue;
						} while (false);
					}
					
					regKey1.SetValue(null, 7);

					do {
						regKey1.Close();
						continue;
					} while (false);
				}
			}
		}
		else
		{
			do {
				psServer = regKey1.GetValue(@"ServerName", "") as string;
				continue;
			} while (false);
			// psPort is otherwise never set (3306, MySQL's): PostgreSQL's port comes from the key.
			psPort = regKey1.GetValue(@"Port", psPort) as string;
			
			// Same rule as in the resource branch: the stored name replaces psFile unless ire is
			// set and psFile is already filled.
			if ((ire && string.IsNullOrEmpty(psFile)) | !ire)
			{
				do {
					psFile = regKey1.GetValue(@"DatabaseNameDSNFile", "") as string;
					continue;
				} while (false);
			}

			
			try
			{
				// A failure in DecryptString or in the reads is swallowed, leaving psUserID or
				// psPassword with whatever it held at that moment.
				psUserID = regKey1.GetValue(@"UserId", "") as string;
				if (!string.IsNullOrEmpty(regKey1.GetValue(@"Password", "").ToString()))
				{
					psPassword = DecryptString(regKey1.GetValue(@"Password", "").ToString());
				}
				else
				{
					psPassword = "";
				}
			}
			catch
			{
			}
			
			string str2 = regKey1.GetValue(@"Database", "") as string;
			
			do {
				// This parse sits outside any try, so a missing or non-numeric Database value
				// throws from the handler.
				piDatabase = int.Parse(str2);
				continue;
			} while (false);
			
			if ((str2 == "1"))
			{
				do {
					psServer = "";
					continue;
				} while (false);
			}
			
			str2 = regKey1.GetValue(@"Trusted Connection", "") as string;
			
			// Only the exact text "Yes" turns on a trusted connection; any other stored value, or
			// none, turns it off.
			if ((str2 == "Yes"))
			{
				do {
					pbTrusted = true;
					continue;
				} while (false);
			}
			else
			{
				do {
					pbTrusted = false;
					continue;
				} while (false);
			}
			
			do {
				regKey1.Close();
				continue;
			} while (false);
		}
		#endregion 
		
		#region  Connection to Network Server
		// Application.Exit only asks the message loop to end and does not stop this method, so
		// the method returns right after it.
		if ((piDatabase != 1 && !ConnectionExists()))
		{
			do {
				System.Windows.Forms.Application.Exit();
				continue;
			} while (false);
			return;
		}
		#endregion
		
		#region Local Connection
		do {
			// iro and irp are replaced by what CryptString returns. iro then becomes the local
			// ODBC connection string, and irp the server name used when psServer is "Local".
			iro = CryptString(iro);
			continue;
		} while (false);
		
		do {
			irp = CryptString(irp);
			continue;
		} while (false);
		
		OdbcConnection localConnection = new OdbcConnection();
		
		do {
			localConnection.ConnectionString = iro;
			continue;
		} while (false);
		
		OdbcCommand localCommand = new OdbcCommand();
		
		do {
			localCommand.Connection = localConnection;
			continue;
		} while (false);
		#endregion 

		#region No Excel File Selected
		
		// `|` binds tighter than `&&`, so for piDatabase 1 the name must be non-empty and the file
		// must exist. For other types only emptiness is checked: psFile "sales" with piDatabase 3
		// passes, while a missing file with piDatabase 1 triggers the prompt.
		if (((piDatabase == 1 && psFile == string.Empty | !System.IO.File.Exists(psFile)) || (piDatabase != 1 && psFile == string.Empty)))
		{
			do {
				psFile = string.Empty;
				continue;
			} while (false);
			
			// The culture named th-TH-x-Etpms gets its own message text; when ire is set no
			// message is shown at all.
			if ((LCID != "th-TH-x-Etpms"))
			{
				if (!ire)
				{
					do {
						System.Windows.Forms.MessageBox.Show("Please Select Database!", psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
						continue;
					} while (false);
				}
			}
			else
			{
				if (!ire)
				{
					do {
						System.Windows.Forms.MessageBox.Show("àÅ×Í¡©ÒÂ¨Ó¡Ñ´¢éÍÁÙÅ!", psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
						continue;
					} while (false);
				}
			}
			
			do {
				// jcb runs next, and the method continues only if pbOK is still true afterwards.
				jcb();
				continue;
			} while (false);
			
			// 1st or Choose unsuccesful
			if (!pbOK)
			{
				CloseConnectionsAndExit();
				return;
			}
		}
		#endregion 
		
		#region Connection Factory
		LorveNia.ConnectionStringStd connStrStd = new ConnectionStringStd();

		do {
			// ConnectionString() is called for its side effects and its return value is ignored.
			// It is called again inside the loop after psServer and psPassword change.
			connStrStd.ConnectionString();
			continue;
		} while (false);

		LorveNia.DbFactoryClass dbfactory = new DbFactoryClass();
		LorveNia.DbProviderClass dbprovider = new DbProviderClass();
		
		// pDbfactory is set here and rebuilt on every pass of the retry loop, so it follows any
		// change made by jcb.
		pDbfactory = dbfactory.GetDbFactory();

		#endregion 
		#region DataView
		do {
			dataView1 = new System.Data.DataView();
			continue;
		} while (false);
		
		do {
			// FormLabel is sorted on ID because the BUTTON-ENGLISH lookup further down uses
			// DataView.Find, which searches the sort key and throws on an unsorted view.
			dataView1.Table = dsCommon1.FormLabel;
			continue;
		} while (false);
		
		do {
			dataView1.Sort = "ID";
			continue;
		} while (false);
		
		do {
			// dvAccount, dvControlAC and dvInventoryBarcode get sort keys so Find can be used on
			// them; dvPeriodAC, dvCurrencyRate, dvItemSet and dvMiscTable have none, so Find would
			// throw on those.
			dvAccount = new System.Data.DataView();
			continue;
		} while (false);
		
		do {
			dvAccount.Table = dsCommon1.AccInformation;
			continue;
		} while (false);
		
		do {
			dvAccount.Sort = "Type";
			continue;
		} while (false);
		
		do {
			dvControlAC = new System.Data.DataView();
			continue;
		} while (false);
		
		do {
			dvControlAC.Table = dsCommon1.ControlDef;
			continue;
		} while (false);
		
		do {
			dvControlAC.Sort = "ID";
			continue;
		} while (false);
		
		do {
			dvPeriodAC = new System.Data.DataView();
			continue;
		} while (false);
		
		do {
			dvPeriodAC.Table = dsCommon1.AccPeriod;
			continue;
		} while (false);
		
		do {
			dvCurrencyRate = new System.Data.DataView();
			continue;
		} while (false);
		
		do {
			dvCurrencyRate.Table = dsCommon1.CurrencyTable;
			continue;
		} while (false);
		
		do {
			dvInventoryBarcode = new System.Data.DataView();
			continue;
		} while (false);
		
		do {
			dvInventoryBarcode.Table = dsCommon1.InventoryBarcode;
			continue;
		} while (false);
		
		do {
			dvInventoryBarcode.Sort = "Barcode";
			continue;
		} while (false);
		
		do {
			dvItemSet = new System.Data.DataView();
			continue;
		} while (false);
		
		do {
			dvItemSet.Table = dsCommon1.InventoryManyUnits;
			continue;
		} while (false);
		
		do {
			dvMiscTable = new System.Data.DataView();
			continue;
		} while (false);
		
		do {
			dvMiscTable.Table = dsCommon1.MiscTable;
			continue;
		} while (false);
		#endregion 

		// Without a database name the whole connect, login and settings block is skipped, and the
		// method goes straight to the toolbar refresh.
		if (psFile != string.Empty)
		{
			int OpenDataBaseCnt = 1;
			// This loop ends only through the break after a successful Open or through one of the
			// return statements.
			do
			{
				#region Loop till opened or alert
				// psServer is overwritten with irp, so this lookup runs on the first pass only,
				// unless jcb puts "Local" back into psServer.
				if (psServer == "Local" && piDatabase != 1)
				{
					do {
						psServer = irp;
						continue;
					} while (false);
					
					do {
						localConnection.Open();
						continue;
					} while (false);
					
					do {
						// Single quotes in the user id are doubled so the value stays inside the
						// quoted literal; "O'Neil" becomes "O''Neil".
						localCommand.CommandText = irq + (psUserID ?? "").Replace("'", "''") + @"'";
						continue;
					} while (false);
					
					try
					{
						// psPassword takes the first column of the first row. On failure a message
						// is shown and the old password is kept.
						psPassword = localCommand.ExecuteScalar().ToString();
					}
					catch
					{
						System.Windows.Forms.MessageBox.Show("Error connecting data.", psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
					}
					
					do {
						localConnection.Close();
						continue;
					} while (false);
					
					do {
						// The connection string is rebuilt because psServer and psPassword have
						// just changed.
						connStrStd.ConnectionString();
						continue;
					} while (false);
				}
				
				do {
					ConnectionStd.ConnectionString = pszConnectionStr;
					continue;
				} while (false);
				
				do {
					dbfactory = new DbFactoryClass();
					continue;
				} while (false);
				
				do {
					pDbfactory = dbfactory.GetDbFactory();
					continue;
				} while (false);
				
				do {
					// All three connections come from the same provider and share one connection
					// string; only ConnectionDb is opened in this loop.
					ConnectionDb = dbprovider.GetConnection();
					continue;
				} while (false);
				
				do {
					ConnectionDb1 = dbprovider.GetConnection();
					continue;
				} while (false);
				
				do {
					ConnectionDb2 = dbprovider.GetConnection();
					continue;
				} while (false);
				
				do {
					dbCommand = dbprovider.GetCommand();
					continue;
				} while (false);
				
				do {
					dbCommand.Connection = ConnectionDb;
					continue;
				} while (false);
				
				do {
					dbCommand.CommandText = "Select STDBOpt From CompInfo";
					continue;
				} while (false);
				
				int r = 0;
				
				// For piDatabase 1 the DSN is queried first. A STDBOpt value of 1 ends the program
				// with the "Network Version Only." message.
				if (piDatabase == 1)
				{
					OdbcConnection dsnConnection = new OdbcConnection();
		
					OdbcCommand dsnCommand = new OdbcCommand();
					
					do {
						dsnCommand.CommandText = "Select STDBOpt From CompInfo";
						continue;
					} while (false);
				
					do {
						dsnConnection.ConnectionString = @"DSN=" + psFile + ";Uid=Admin;Pwd=;";
						continue;
					} while (false);
					
					do {
						dsnCommand.Connection = dsnConnection;
						continue;
					} while (false);
					
					r = 0;
					
					try
					{
						dsnConnection.Open();
						// Any failure to open or read leaves r at 0, so a DSN that cannot be
						// queried does not block startup.
						r = int.Parse(dsnCommand.ExecuteScalar().ToString());
					}
					catch
					{
					}
					
					if (r == 1)
					{
						do {
							System.Windows.Forms.MessageBox.Show("Network Version Only.", psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
							continue;
						} while (false);
						
						do {
							pbOK = false;
							continue;
						} while (false);
						
						CloseConnectionsAndExit();
						return;
					}
					
					do {
						dsnConnection.Close();
						continue;
					} while (false);
				}
				
				r = 0;
				try
				{
					if (ConnectionDb.State == System.Data.ConnectionState.Closed)
					{
						// Opening only when the connection is Closed means a connection left open
						// by an earlier pass is reused as it is.
						ConnectionDb.Open();
					}
					
					// This break leaves the retry loop, because the try block is not inside one of
					// the do-while(false) wrappers. Putting this line inside such a wrapper would
					// make it exit only the wrapper.
					break;
				}
				catch
				{
				}
				
				// For piDatabase 1, the first failure retries silently. Trace: Open fails with the
				// count at 1, the count becomes 2 and the loop repeats. If Open fails again, the
				// message appears, jcb runs and the count is reset to 1.
				if ((OpenDataBaseCnt == 1 & piDatabase == 1))
				{
					do {
						OpenDataBaseCnt = OpenDataBaseCnt + 1;
						continue;
					} while (false);
				}
				else
				{
					// Other database types show this message on every failed Open. The
					// th-TH-x-Etpms culture gets its own text.
					if ((LCID != "th-TH-x-Etpms"))
					{
						do {
							System.Windows.Forms.MessageBox.Show("Cannot open database. Please check your account and try again.", psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
							continue;
						} while (false);
					}
					else
					{
						do {
							System.Windows.Forms.MessageBox.Show("ÃÐºº·ÕèåÁèÊÒÁÒÃ¶à»´äÅ×Í¡¿ÍÈÒ¤à¸ÒåòéÐãÁèÊÒÁÒÃ¶à»´äÅ×Í¡¿ÍÈÒ¤à¸ÒåòéÐãÁèÊÒÁÒÃ¶à»´äÅ×Í¡¿ÍÈÒ¤à¸ÒåòéÐãÁèÊÒÁÒÃ¶à»´äÅ×Í¡¿ÍÈÒ¤à¸ÒåòéÐãÁèÊÒÁÒÃ¶à»´äÅ×Í¡¿ÍÈÒ¤à¸ÒåòéÐãÁèÊÒÁÒÃ¶à»´äÅ×Í¡¿ÍÈÒ¤à¸ÒåòéÐãÁèÊÒÁÒÃ¶à»´äÅ×Í¡¿ÍÈÒ¤à¸ÒåòéÐãÁèÊÒÁÒÃ¶à»´äÅ×¡ÒÃºàÔ¡½éÔÅÇàÅé­ ", psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
							continue;
						} while (false);
					}
					
					do {
						jcb();
						continue;
					} while (false);
					
					// 1st or Choose unsuccesful
					if (!pbOK)
					{
						CloseConnectionsAndExit();
						return;
					}
					
					do {
						// Resetting the count gives the next piDatabase 1 attempt its silent retry
						// again.
						OpenDataBaseCnt = 1;
						continue;
					} while (false);
				}
				#endregion
			} while (true);
			#region OK for Opened Files
			do {
				// jcc runs once per successful open, before the registration checks.
				this.jcc();
				continue;
			} while (false);
			
			do {
				tabControl1.Visible = false;
				continue;
			} while (false);
			if (pbOK)
			{
				#region Registration
				MRegistration regInfo = new MRegistration();

				if (ire)
				{
					// `&` calls both checks even when the first returns false. The trial dialog
					// appears only when both pass; otherwise the program exits.
					if (regInfo.CheckInstallDate() & regInfo.CheckTransactionDate())
					{
						FrmTrialPeriod frmTrialPeriod = new FrmTrialPeriod();
						frmTrialPeriod.ShowDialog();
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("Trial Period Expired", psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
						pbOK = false;
						CloseConnectionsAndExit();
						return;
					}
				}
				else
				{
					// On OS major versions above 4, an unregistered copy keeps running jcb and
					// re-checking. The loop ends only when a fresh MRegistration reports
					// CheckRegister(1) as true.
					if (System.Environment.OSVersion.Version.Major > 4 && (regInfo.CheckRegister(1) == false))
					{
						do
						{
							this.jcb();
							regInfo = new MRegistration();
						}
						while (!regInfo.CheckRegister(1));
					}
				}
				#endregion

				if (ire)
				{
					jav.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
					jap.Visible = false;
				}
				do {
					// pbOK is cleared before login, and nothing in this method sets it true again
					// before the test below. The code that runs during the login dialog has to set
					// it, or startup ends there.
					pbOK = false;
					continue;
				} while (false);
				
				do {
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
					continue;
				} while (false);
				
				string psTitle1 = psTitle;
				Form loginForm = new FrmLogin();

				#region Login
				try
				{
					loginForm.ShowDialog();
				}
				catch
				{
				}
				#endregion

				// The window caption takes psTitle as it stands after the dialog, and psTitle
				// itself is then returned to its value from before the dialog.
				this.Text = psTitle;
				psTitle = psTitle1;
				if (irm)
				{
					try
					{
						Form startPage;
						// The th-TH-x-Etpms culture gets FrmStartPage; every other culture gets
						// LocalizedAboutForm. Errors from either dialog are ignored.
						if ((LCID == "th-TH-x-Etpms"))
						{
							startPage = new FrmStartPage();
						}
						else
						{
							startPage = new LocalizedAboutForm();
						}
						
						startPage.ShowDialog();
					}
					catch
					{
					}
				}
				
				do {
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
					continue;
				} while (false);
				
				if (LCID != "th-TH-x-Etpms")
				{
					if ((psLanguage == "Thai"))
					{
						do {
							barButtonViedo.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
							continue;
						} while (false);
					}
				}

				do {
					// The dialogs above may leave ConnectionDb closed, so it is reopened here;
					// this Open is not inside a try.
					if (ConnectionDb.State != System.Data.ConnectionState.Open)
					{
						ConnectionDb.Open();
					}
					continue;
				} while (false);
				
				if (!pbOK)
				{
					CloseConnectionsAndExit();
					return;
				}

				#region App Name
				// With no AppName stored, a fixed name is used and saved to the config, so later
				// starts take the else branch.
				string AppName = coConfig.GetValue("AppName");
				if (string.IsNullOrEmpty(AppName))
				{
					try
					{
						AppName = @"Sample Ledger";
						dbCommand.CommandText = "Select AppName='Sample Ledger'";
						if (!string.IsNullOrEmpty(AppName))
						{
							coConfig.SetValue("AppName", AppName);
						}
					}
					catch
					{
						dbCommand.CommandText = "Select AppName=''";
					}
				}
				else
				{
					do {
						// Single quotes in the stored name are doubled so it stays inside the SQL
						// literal.
						dbCommand.CommandText = "Select AppName='" + AppName.Replace("'", "''") + "'";
						continue;
					} while (false);
				}
				
				try
				{
					// Whatever the reader returns is loaded into FormLabel, and a failure leaves
					// the table as it was.
					dsCommon1.FormLabel.Load(dbCommand.ExecuteReader());
				}
				catch
				{
				}
				#endregion

				do {
					dbCommand.CommandText = "Select Count(*) From Item";
					continue;
				} while (false);
				
				// Fewer than 10000 rows in Item sets pbIsOnlineInv: 9999 sets it, while 10000
				// leaves it at its existing value, because nothing here clears it.
				if (int.Parse(dbCommand.ExecuteScalar().ToString()) < 10000)
				{
					do {
						pbIsOnlineInv = true;
						continue;
					} while (false);
				}
				
				do {
					GetFormRole();
					continue;
				} while (false);
				
				// Backup, restore, ita and new-company items appear only for piDatabase 1, and the
				// setting button's style changes with them.
				if (piDatabase == 1)
				{
					do {
						rBBtBackup.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
						continue;
					} while (false);
					
					do {
						rBBRestore.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
						continue;
					} while (false);
					
					do {
						ita.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
						continue;
					} while (false);

					do {
						bbiNewCompany.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
						continue;
					} while (false);

					do {
						rBBtnSetting.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
						continue;
					} while (false);
				}
				else
				{
					do {
						rBBtBackup.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
						continue;
					} while (false);

					do {
						rBBRestore.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
						continue;
					} while (false);

					do {
						ita.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
						continue;
					} while (false);

					do {
						bbiNewCompany.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
						continue;
					} while (false);

					do {
						rBBtnSetting.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
						continue;
					} while (false);
				}
				
				try  // psLanguage
				{
					do {
						// Find returns -1 when no row has ID "BUTTON-ENGLISH". Indexing with -1
						// throws, the catch swallows it, and psLanguage stays unchanged.
						psLanguage = dataView1[dataView1.Find("BUTTON-ENGLISH")]["Label"].ToString();
						continue;
					} while (false);
				}
				catch
				{
				}
				
				do {
					// Captures the back colour chosen by the palette checks near the top.
					pcMainBackColor = this.BackColor;
					continue;
				} while (false);
				
				do {
					bbiCascade.Checked = false;
					continue;
				} while (false);

				string value2 = "";
				try
				{
					value2 = coConfig.GetValue("Language");
				}
				catch
				{
				}
				
				// A non-empty Language entry in the config wins over the label read from the
				// database.
				if (value2 != "")
				{
					psLanguage = value2;
				}
				
				// Only "Thai" checks bbiLanguageChinese; every other language checks
				// bbiLanguageEnglish.
				if ((psLanguage == "Thai"))
				{
					do {
						bbiLanguageChinese.Checked = true;
						continue;
					} while (false);
					
					do {
						bbiLanguageEnglish.Checked = false;
						continue;
					} while (false);
				}
				else
				{
					do {
						bbiLanguageChinese.Checked = false;
						continue;
					} while (false);
					
					do {
						bbiLanguageEnglish.Checked = true;
						continue;
					} while (false);
				}
				
				do {
					// The help file name is relative and built from the language, for example
					// "Thai.chm".
					pszHelpFile = psLanguage + @".chm";
					continue;
				} while (false);
				
				do {
					helpProvider1.HelpNamespace = pszHelpFile;
					continue;
				} while (false);
				
				do {
					pszRecord = GetWord("Record-");
					continue;
				} while (false);
				#region Font
				if (!string.IsNullOrEmpty(AppName))
				{
					do {
						bbiLanguageEnglish.Caption = AppName;
						continue;
					} while (false);
				}
				
				string sFontFamily = "";
				string sFontSize = "";
				try
				{
					// The font key sits beside the connection key. When it is missing it is
					// created, again with one SetRegPermission retry, and seeded with the default
					// family and size 9.
					Microsoft.Win32.RegistryKey regKey2 = Registry.CurrentUser.OpenSubKey(@"Software\Agape\" + pszApplication + @"\Font");
					if (regKey2 == null)
					{
						do {
							regKey2 = Registry.CurrentUser.CreateSubKey(@"Software\Agape\" + pszApplication + @"\Font");
							continue;
						} while (false);
						
						if (regKey2 == null)
						{
							do {
								SetRegPermission();
								continue;
							} while (false);
							
							do {
								regKey2 = Registry.CurrentUser.CreateSubKey(@"Software\Agape\" + pszApplication + @"\Font");
								continue;
							} while (false);
						}
						
						regKey2.SetValue("fFamily", "Arial Unicode MS");
						regKey2.SetValue("iSize", "9");

						do {
							regKey2.Close();
							continue;
						} while (false);

					
						do {
							pfFont = new System.Drawing.Font(@"Arial Unicode MS", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
							continue;
						} while (false);
					}
					else
					{
						sFontFamily = regKey2.GetValue("fFamily", "") as string;
						sFontSize = regKey2.GetValue("iSize", "") as string;
						
						do {
							regKey2.Close();
							continue;
						} while (false);

						// The size is parsed as a whole number. A missing or fractional size
						// throws, and the catch leaves pfFont as it was.
						pfFont = new System.Drawing.Font(sFontFamily, int.Parse(sFontSize), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
					}
				}
				catch
				{
				}
				try
				{
					// Constructing a FontFamily throws when the name is not an installed family.
					// In that case pfFont is rebuilt with the default family at size 9.
					System.Drawing.FontFamily FontFamilyTemp = new System.Drawing.FontFamily(pfFont.Name);
				}
				catch
				{
					try
					{
						pfFont = new System.Drawing.Font(@"Arial Unicode MS", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
					}
					catch
					{
					}
				}

				// Config entries override the registry values. When an entry is missing, the
				// registry value read above, or "" for a freshly created key, stays in sFontFamily
				// or sFontSize.
				Entity = @"Font";
				sValueA = coConfig.GetValue(Entity);
				if (!string.IsNullOrEmpty(sValueA))
				{
					string[] arr1 = sValueA.Split(Separator);
					sFontFamily = (string)arr1.GetValue(0);
				}
				Entity = @"Font Size";
				sValueA = coConfig.GetValue(Entity);
				if (!string.IsNullOrEmpty(sValueA))
				{
					string[] arr1 = sValueA.Split(Separator);
					sFontSize = (string)arr1.GetValue(0);
				}
				
				try
				{
					// A size such as "9.5" or "" fails int.Parse, so the ribbon falls back to
					// pfFont.
					this.ribbonFont = new System.Drawing.Font(sFontFamily, int.Parse(sFontSize), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
				}
				catch
				{
					this.ribbonFont = pfFont;
				}
				
				do {
					// The same ribbon font is applied to ribbon items, page headers, group
					// captions, bars and bar items.
					defaultBarAndDockingController1.Controller.AppearancesRibbon.Item.Font = this.ribbonFont;
					continue;
				} while (false);
				
				do {
					defaultBarAndDockingController1.Controller.AppearancesRibbon.PageHeader.Font = this.ribbonFont;
					continue;
				} while (false);
				
				do {
					defaultBarAndDockingController1.Controller.AppearancesRibbon.PageGroupCaption.Font = this.ribbonFont;
					continue;
				} while (false);
				
				do {
					defaultBarAndDockingController1.Controller.AppearancesBar.Bar.Font = this.ribbonFont;
					continue;
				} while (false);
				
				do {
					defaultBarAndDockingController1.Controller.AppearancesBar.ItemsFont = this.ribbonFont;
					continue;
				} while (false);

				// On OS major versions 4 and below, font changes are turned off through barFont
				// and pbFontChange.
				if (System.Environment.OSVersion.Version.Major <= 4)
				{
					// Old OS
					do {
						barFont.Enabled = false; 
						continue;
					} while (false);
					
					do {
						pbFontChange = false;
						continue;
					} while (false);
				}
				#endregion

				#region ControlPara
				do {
					// ControlPara is loaded only to set the option fields below, and it is emptied
					// once the loop is done.
					dbCommand.CommandText = "Select PNoteInfo,PText From ControlPara";
					continue;
				} while (false);
				
				try
				{
					dsCommon1.ControlPara.Load(dbCommand.ExecuteReader());
				}
				catch
				{
				}
				
				#region Detail
				if (dsCommon1.ControlPara.DefaultView.Count > 0)
				{
					// Each row is tested against the option names in order, and continue moves on
					// to the next row after the first match. When names repeat, the last row wins;
					// options with no row keep their current values.
					for (System.Int32 Icnt = 0; Icnt < dsCommon1.ControlPara.DefaultView.Count; Icnt++)
					{
                        if (dsCommon1.ControlPara.DefaultView[Icnt]["PNoteInfo"].ToString() == "Price Decimal")
						{
							// TryParse writes 0 when the text does not parse, so a PText of "two"
							// sets piDecimalC to 0.
							int.TryParse(dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString(), out piDecimalC);
							continue;
						}
                        if (dsCommon1.ControlPara.DefaultView[Icnt]["PNoteInfo"].ToString() == "Currency Decimal")
						{
							int.TryParse(dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString(), out piDecimalCur);
							continue;
						}
                        if (dsCommon1.ControlPara.DefaultView[Icnt]["PNoteInfo"].ToString() == "Show Serial Number")
						{
							int.TryParse(dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString(), out piSerial);
							continue;
						}
                        // These options are true unless PText is exactly "No", so an empty PText
                        // turns pbIsJob on.
                        if (dsCommon1.ControlPara.DefaultView[Icnt]["PNoteInfo"].ToString() == "Show Project/Department")
						{
							if (dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString() == "No")
							{
								pbIsJob = false;
								continue;
							}
							else
							{
								pbIsJob = true;
								continue;
							}
						}
                        if (dsCommon1.ControlPara.DefaultView[Icnt]["PNoteInfo"].ToString() == "Over Limit PO")
						{
							if (dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString() == "No")
							{
								pbIsOverPO = false;
								continue;
							}
							else
							{
								pbIsOverPO = true;
								continue;
							}
						}
						
                        if (dsCommon1.ControlPara.DefaultView[Icnt]["PNoteInfo"].ToString() == "Over Limit AR")
						{
							if (dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString() == "No")
							{
								pbIsOverCredit = false;
								continue;
							}
							else
							{
								pbIsOverCredit = true;
								continue;
							}
						}
						
                        if (dsCommon1.ControlPara.DefaultView[Icnt]["PNoteInfo"].ToString() == "Show Multiple Exchange Rate Currency")
						{
							if (dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString() == "No")
							{
								pbIsCurrency = false;
								continue;
							}
							else
							{
								pbIsCurrency = true;
								continue;
							}
						}
						
                        if (dsCommon1.ControlPara.DefaultView[Icnt]["PNoteInfo"].ToString() == "Item-Expire Day")
						{
							int.TryParse(dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString(), out piExpiryDays);
							continue;
						}
						
                        if (dsCommon1.ControlPara.DefaultView[Icnt]["PNoteInfo"].ToString() == "Volume Discounts for SO")
						{
							if (dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString() == "No")
							{
								pbIsVolDisSO = false;
								continue;
							}
							else
							{
								pbIsVolDisSO = true;
								continue;
							}
						}
						
                        if (dsCommon1.ControlPara.DefaultView[Icnt]["PNoteInfo"].ToString() == "Volume Discounts for POS")
						{
							if (dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString() == "No")
							{
								pbIsVolDisPOS = false;
								continue;
							}
							else
							{
								pbIsVolDisPOS = true;
								continue;
							}
						}
						
                        // These options are true only for the exact text "Yes"; an empty PText
                        // turns pbIsPOSNextLine off.
                        if (dsCommon1.ControlPara.DefaultView[Icnt]["PNoteInfo"].ToString() == "Grid Next Line (POS)")
						{
							if (dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString() == "Yes")
							{
								pbIsPOSNextLine = true;
								continue;
							}
							else
							{
								pbIsPOSNextLine = false;
								continue;
							}
						}
						
                        if (dsCommon1.ControlPara.DefaultView[Icnt]["PNoteInfo"].ToString() == "Show Image")
						{
							if (dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString() == "Yes")
							{
								pbIsShowImage = true;
								continue;
							}
							else
							{
								pbIsShowImage = false;
								continue;
							}
						}
						
                        if (dsCommon1.ControlPara.DefaultView[Icnt]["PNoteInfo"].ToString() == "Blank Cheque Date")
						{
							if (dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString() == "Yes")
							{
								pbIsCheckDateJD = true;
								continue;
							}
							else
							{
								pbIsCheckDateJD = false;
								continue;
							}
						}
						
                        if (dsCommon1.ControlPara.DefaultView[Icnt]["PNoteInfo"].ToString() == "Point of Sales Round Currency")
						{
							if (dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString() == "Yes")
							{
								// "Yes" selects banker's rounding, so 2.5 rounds to 2; any other
								// value rounds halves away from zero, so 2.5 gives 3.
								pMRound = System.MidpointRounding.ToEven;
								continue;
							}
							else
							{
								pMRound = System.MidpointRounding.AwayFromZero;
								continue;
							}
						}
						
                        if (dsCommon1.ControlPara.DefaultView[Icnt]["PNoteInfo"].ToString() == "Tax Calculation")
						{
							if (dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString() == "Yes")
							{
								pbTaxOnTotal = true;
								continue;
							}
							else
							{
								pbTaxOnTotal = false;
								continue;
							}
						}
						
                        if (dsCommon1.ControlPara.DefaultView[Icnt]["PNoteInfo"].ToString() == "Show Raw Sales Report Size")
						{
							if (dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString() == "Yes")
							{
								pbIsRawSales = true;
								continue;
							}
							else
							{
								pbIsRawSales = false;
								continue;
							}
						}
						
                        if (dsCommon1.ControlPara.DefaultView[Icnt]["PNoteInfo"].ToString() == "Number Generate By Module")
						{
							if (dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString() == "Yes")
							{
								pbIsNoByModule = true;
								continue;
							}
							else
							{
								pbIsNoByModule = false;
								continue;
							}
						}
						
                        if (dsCommon1.ControlPara.DefaultView[Icnt]["PNoteInfo"].ToString() == "Bill Receipt Non-Accountability")
						{
							if (dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString() == "Yes")
							{
								pbIsBillRecGL = true;
								continue;
							}
							else
							{
								pbIsBillRecGL = false;
								continue;
							}
						}
						
                        if (dsCommon1.ControlPara.DefaultView[Icnt]["PNoteInfo"].ToString() == "Warning Module")
						{
							if (dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString() == "Yes")
							{
								pbIsWarningOn = true;
								continue;
							}
							else
							{
								pbIsWarningOn = false;
								continue;
							}
						}
						
                        // A three-way option: "Yes" sets pbIsNoPOSODesc, "English+Thai" sets
                        // pbIsEngThai, and anything else clears both.
                        if (dsCommon1.ControlPara.DefaultView[Icnt]["PNoteInfo"].ToString() == "Print Discount POS Version")
						{
							if (dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString() == "Yes")
							{
								pbIsNoPOSODesc = true;
								pbIsEngThai = false;
								continue;
							}
							else
							{
								if (dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString() == "English+Thai")
								{
									pbIsNoPOSODesc = false;
									pbIsEngThai = true;
									continue;
								}
								else
								{
									pbIsNoPOSODesc = false;
									pbIsEngThai = false;
									continue;
								}
							}
						}
						
                        if (dsCommon1.ControlPara.DefaultView[Icnt]["PNoteInfo"].ToString() == "Use Inventory")
						{
							// For this option and those below it, "Yes" or an empty PText turns
							// the flag on; any other text turns it off.
							if ((dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString() == "Yes") | (string.IsNullOrEmpty(dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString())))
							{
								pbIsInventory = true;
								continue;
							}
							else
							{
								pbIsInventory = false;
								continue;
							}
						}
						
                        if (dsCommon1.ControlPara.DefaultView[Icnt]["PNoteInfo"].ToString() == "Use Loyalty Points Discount")
						{
							if ((dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString() == "Yes") | (string.IsNullOrEmpty(dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString())))
							{
								pbIsLPDiscount = true;
								continue;
							}
							else
							{
								pbIsLPDiscount = false;
								continue;
							}
						}
						
                        if (dsCommon1.ControlPara.DefaultView[Icnt]["PNoteInfo"].ToString() == "Quantity Only")
						{
							if ((dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString() == "Yes") | (string.IsNullOrEmpty(dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString())))
							{
								pbIsQuantityOnly = true;
								continue;
							}
							else
							{
								pbIsQuantityOnly = false;
								continue;
							}
						}
						
                        if (dsCommon1.ControlPara.DefaultView[Icnt]["PNoteInfo"].ToString() == "Allow Edit Consignment Stock In NT")
						{
							if ((dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString() == "Yes") | (string.IsNullOrEmpty(dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString())))
							{
								pbIsConsignmentNT = true;
								continue;
							}
							else
							{
								pbIsConsignmentNT = false;
								continue;
							}
						}
						
                        if (dsCommon1.ControlPara.DefaultView[Icnt]["PNoteInfo"].ToString() == "Module No Re-Use")
						{
							if ((dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString() == "Yes") | (string.IsNullOrEmpty(dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString())))
							{
								pbIsReUseNo = true;
								continue;
							}
							else
							{
								pbIsReUseNo = false;
								continue;
							}
						}
						
                        if (dsCommon1.ControlPara.DefaultView[Icnt]["PNoteInfo"].ToString() == "Module Descripton Optional")
						{
							if ((dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString() == "Yes") | (string.IsNullOrEmpty(dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString())))
							{
								pbIsNoDescription = true;
								continue;
							}
							else
							{
								pbIsNoDescription = false;
								continue;
							}
						}
						
                        if (dsCommon1.ControlPara.DefaultView[Icnt]["PNoteInfo"].ToString() == "Module Approval")
						{
							if ((dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString() == "Yes") | (string.IsNullOrEmpty(dsCommon1.ControlPara.DefaultView[Icnt]["PText"].ToString())))
							{
								pbIsApprove = true;
								continue;
							}
							else
							{
								pbIsApprove = false;
								continue;
							}
						}
					
					} // for
					dsCommon1.ControlPara.Clear();
				}
				#endregion

				// Runs after the option flags are set and before the SQL fragments are built.
				ApplyMenuCaptions();  
				#endregion
					
				// piDatabase 2 uses "No" for the false text; every other database type uses
				// "False".
				if (piDatabase == 2)
				{
					do {
						pszFalse = "No";
						continue;
					} while (false);
				}
				else
				{
					do {
						pszFalse = "False";
						continue;
					} while (false);
				}
				
				// Both branches build the same Round fragments; with piDecimalC 2, pszRoundDecimal
				// is "Round(2,0)". The branches differ only in pszDistinctCustomer.
				if (piDatabase == 4)
				{
					do {
						pszRoundDecimal = @"Round(" + piDecimalC.ToString() + ",0)";
						continue;
					} while (false);

					do {
						pszRoundMoney = @"Round(" + piDecimal.ToString() + ",0)";
						continue;
					} while (false);
					
					do {
						pszDistinctCustomer = @"ID ASC";
						continue;
					} while (false);
				}
				else
				{
					do {
						pszRoundDecimal = @"Round(" + piDecimalC.ToString() + ",0)";
						continue;
					} while (false);

					do {
						pszRoundMoney = @"Round(" + piDecimal.ToString() + ",0)";
						continue;
					} while (false);
					
					do {
						pszDistinctCustomer = @"MIN(ID)";
						continue;
					} while (false);
				}

				// A new Thread is a foreground thread by default, so LoadData keeps the process alive
				// until it finishes.
				Thread ThrdUpdGrpCodeC = new Thread(LoadData);
				// LoadData runs alongside the remaining setup on this thread, so it works in
				// parallel with ApplyLanguage and the config reads below.
				ThrdUpdGrpCodeC.Start();
				
				do {
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
					continue;
				} while (false);

				ApplyLanguage();
				
				// The message-box options are read only when GetWord finds a "Subject:" word.
				if (!string.IsNullOrEmpty(GetWord("Subject:")))
				{
					int msgBoxOption;
					#region MsgBox & Reports
					msgBoxOption = 0;
					Entity = @"Voucher";
					sValueA = coConfig.GetValue(Entity);
					if (!string.IsNullOrEmpty(sValueA))
					{
						string[] arr1 = sValueA.Split(Separator);
						// Each option takes the first field as an integer. Any value other than 1
						// sets its flag, and a missing entry also sets it. A stored 1 leaves the
						// flag unchanged, so "1,x" changes nothing while "0" sets it; a
						// non-numeric first field throws.
						msgBoxOption = int.Parse((string)arr1.GetValue(0));
						
						if (msgBoxOption != 1)
						{
							do {
								pbIsMessageBox = true;
								continue;
							} while (false);
						}
					}
					else
					{
						do {
							pbIsMessageBox = true;
							continue;
						} while (false);
					}
					msgBoxOption = 0;
					Entity = @"Reports";
					sValueA = coConfig.GetValue(Entity);
					if (!string.IsNullOrEmpty(sValueA))
					{
						string[] arr1 = sValueA.Split(Separator);
						msgBoxOption = int.Parse((string)arr1.GetValue(0));
						
						if (msgBoxOption != 1)
						{
							do {
								pbIsMessageBoxRep = true;
								continue;
							} while (false);
						}
					}
					else
					{
						do {
							pbIsMessageBoxRep = true;
							continue;
						} while (false);
					}
					#endregion

					#region MsgBox Menu
					msgBoxOption = 0;
					Entity = @"Menu";
					sValueA = coConfig.GetValue(Entity);
					
					if (!string.IsNullOrEmpty(sValueA))
					{
						string[] arr1 = sValueA.Split(Separator);
						msgBoxOption = int.Parse((string)arr1.GetValue(0));
						
						if (msgBoxOption != 1)
						{
							do {
								pbIsMessageBoxMenu = true;
								continue;
							} while (false);
						}
					}
					else
					{
						do {
							pbIsMessageBoxMenu = true;
							continue;
						} while (false);
					}
					#endregion
				}
			}
			else
			{
				// Reached when pbOK is false after jcc, and startup ends here.
				do {
					pbOK = false;
					continue;
				} while (false);
				CloseConnectionsAndExit();
				return;
			}
			#endregion
		}
		
		do {
			// Runs on every path that gets this far, including the path where no database name was
			// available.
			TbrRefresh(LorveNiaEnum.RefreshToolbarText.DisableAll);
			continue;
		} while (false);
		
		// Startup succeeded only if pbOK is still true at this point; anything else closes the
		// connections and exits.
		if (pbOK)
		{
			return;
		}

		CloseConnectionsAndExit();
	}

	/// <summary>
	/// Closes the standard connection and the three provider connections, then asks the application
	/// to exit.
	/// </summary>
	private void CloseConnectionsAndExit()
	{
		// The four checks share one try, so an exception from one of them skips the connections
		// after it.
		try
		{
			if (ConnectionStd.State == System.Data.ConnectionState.Open)
			{
				ConnectionStd.Close();
			}
			
			if (ConnectionDb.State == System.Data.ConnectionState.Open)
			{
				ConnectionDb.Close();
			}
			
			if (ConnectionDb1.State == System.Data.ConnectionState.Open)
			{
				ConnectionDb1.Close();
			}
			
			if (ConnectionDb2.State == System.Data.ConnectionState.Open)
			{
				ConnectionDb2.Close();
			}
		}
		catch
		{
		}
		
		do {
			// Exit still runs even when closing a connection threw, because the catch above
			// swallows the error.
			System.Windows.Forms.Application.Exit();
			continue;
		} while (false);
	}
}
}
