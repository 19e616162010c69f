/*
 * A one-button dialog that applies a fixed set of schema changes to the database reached through
 * FrmMain.ConnectionStd. Clicking the button runs Update_Database, which picks one of two SQL
 * scripts by FrmMain.piDatabase (4 or 1), and then calls the closing handler directly, which
 * disposes the form. Each statement, or small group of statements, sits in its own empty catch, so
 * a statement that fails (for example because the column or table already exists) is skipped and
 * the rest still run. The form shares state with FrmMain: it reads the font, color and connection
 * from it, and sets its menu flag and toolbar mode on closing.
 */
#pragma warning disable 
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.Odbc;

namespace LorveNia
{
	/// <summary>
	/// Summary description for FrmFileUpdateDB.
	/// </summary>
	public class FrmFileUpdateDB : System.Windows.Forms.Form
	{
		/// <summary>
		/// One command object is reused for every statement in Update_Database; its Connection is
		/// only set in the Load handler, so the update depends on Load having run first.
		/// </summary>
		private System.Data.Odbc.OdbcCommand sql = new System.Data.Odbc.OdbcCommand();
		/// <summary>
		/// Toolbar mode handed to GeneralPurpose.RefreshColor each time the form is activated or
		/// entered; Load sets it to DisableAll.
		/// </summary>
		private LorveNiaEnum.RefreshToolbarText TbrRefresh;
		private System.Windows.Forms.Button cmdOk;
		/// <summary>
		/// Color captured in Load and restored by the BackColorChanged handler when a later change
		/// is reverted.
		/// </summary>
		private Color BackColorOld;
		/// <summary>
		/// Toggled on each BackColorChanged event to decide whether that change is kept or
		/// reverted.
		/// </summary>
		private bool formshown;
		private GeneralPurpose generalPurpose = new GeneralPurpose();
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
		
		/// <summary>
		/// LoadLabel runs after InitializeComponent so cmdOk is already in Controls when fonts are
		/// swapped. The BackColor set afterwards replaces the designer's ControlLightLight and,
		/// because BackColorChanged is already wired, fires the handler once if pcSkillColor
		/// differs, flipping formshown to true.
		/// </summary>
		public FrmFileUpdateDB()
		{
			InitializeComponent();
			LoadLabel();
			BackColor = FrmMain.pcSkillColor;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Container components are released only on an explicit Dispose (disposing true), not
			// from a finalizer.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// BackColor is assigned before the BackColorChanged handler is attached, so the designer's
		/// own color does not trigger it. Enter is routed to the same handler as Activated.
		/// </summary>
		private void InitializeComponent()
		{
			 System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFileUpdateDB));
			this.cmdOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// cmdOk
			// 
			this.cmdOk.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.cmdOk.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.cmdOk.Location = new System.Drawing.Point(313, 27);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(126, 31);
			this.cmdOk.TabIndex = 2;
			this.cmdOk.Text = "Run Update";
			this.cmdOk.UseVisualStyleBackColor = false;
			this.cmdOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			// 
			// FrmFileUpdateDB
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(460, 86);
			this.Controls.Add(this.cmdOk);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmFileUpdateDB";
			this.Text = "Star Shop Database Update";
			this.BackColorChanged += new EventHandler(FrmFileUpdateDB_BackColorChanged);
			this.Load += new System.EventHandler(FrmFileUpdateDB_Load);
			this.Activated += new System.EventHandler(this.FrmFileUpdateDB_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmFileUpdateDB_Closing);
			this.Enter += new EventHandler(FrmFileUpdateDB_Activated);
			this.ResumeLayout(false);

		}
		//---------------------------------------------------------
		private void FrmFileUpdateDB_Load(object sender, EventArgs e)
		{	
			// Only binds the connection; it is opened later in Update_Database if it is closed.
			sql.Connection = FrmMain.ConnectionStd;
			Cursor.Current = Cursors.Default;
            // Taken after the constructor applied pcSkillColor, so the color the form reverts to
            // is the skill color.
            BackColorOld = BackColor;
			TbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;

            RefreshToolbarColor(TbrRefresh);
		}
		public void LoadLabel()
		{
			// Fonts are replaced only when FrmMain.pbFontChange is true, and only on the form's
			// direct child controls, not on controls nested inside them.
			if(FrmMain.pbFontChange == true)
			{
				foreach(Control x in this.Controls)
				{
					x.Font = FrmMain.pfFont;
				}
			}
		}
		//---------------------------------------------------------
		private void FrmFileUpdateDB_Activated(object sender, EventArgs e)
		{
            // Reapplies this form's toolbar mode whenever it gains focus, so the main toolbar
            // matches this dialog, and clears the main status text.
            RefreshToolbarColor(TbrRefresh);
			FrmMain.toolStripStatusLabel2.Text = "";
		}
		//---------------------------------------------------------
		private void RefreshToolbarColor(LorveNiaEnum.RefreshToolbarText refresh)
		{
			// Passes an empty string as the third argument to RefreshColor.
			generalPurpose.RefreshColor(this, refresh, "");
		}
		//---------------------------------------------------------
		private void FrmFileUpdateDBcolor()
		{
			// Sets the parent form's color to AliceBlue and straight back to the saved value, so
			// the parent gets two BackColorChanged events and ends on its original color. This
			// relies on the form being hosted in a parent form.
			Color tmpcolor;
			tmpcolor = this.ParentForm.BackColor;
			this.ParentForm.BackColor = Color.AliceBlue;
			this.ParentForm.BackColor = tmpcolor;
		}
		//---------------------------------------------------------
		private void FrmFileUpdateDB_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// bbol is always true here, so pbMenu is set on every close.
			bool bbol = true;
			
			if (bbol == true)
			{
				FrmMain.pbMenu = true;
			}
			// Returns the main toolbar to DisableAll as this dialog goes away.
			FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            FrmFileUpdateDBcolor();
			// Disposing here is what removes the form when cmdOk_Click calls this handler directly
			// after the update.
			base.Dispose();
		}
		private void FrmFileUpdateDB_BackColorChanged(object sender, EventArgs e)
		{
			// The handler alternates. When formshown is false the new color is kept and the flag
			// is set. When it is true the flag is cleared and the color is reverted to
			// BackColorOld. Example: the constructor's pcSkillColor change sets the flag. A later
			// change to X clears it and reverts, and that revert raises one more event that sets
			// it again, so X never sticks. If pcSkillColor equals ControlLightLight, the
			// constructor fires no event and the first later change is kept.
			bool bolformshown;
			bolformshown = formshown;
			if(bolformshown == false)
			{
				formshown = true;
				return;
			}
			formshown = false;
			this.BackColor = BackColorOld;
		}		
		//*************************************************************************
		private void cmdOk_Click(object sender, EventArgs e)
		{
			// Runs synchronously on the UI thread; the form is only closed after every statement
			// has been tried.
			Update_Database();
			// A fresh CancelEventArgs is passed in; the closing handler never reads Cancel.
			System.ComponentModel.CancelEventArgs ee = new System.ComponentModel.CancelEventArgs();
			this.FrmFileUpdateDB_Closing(this, ee);
		}
		//*************************************************************************
		private void Update_Database()
		{
			// Only values 4 and 1 are handled; any other value returns without running anything or
			// showing a message.
			int piDatabase = FrmMain.piDatabase;

			if(piDatabase == 4)
			{
				// Opened only when Closed. Open sits outside any try, so a failure here propagates
				// out of cmdOk_Click and the form is not closed.
				if(FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
				{
					FrmMain.ConnectionStd.Open();
				}
				// This branch uses plain ADD without COLUMN, CHARACTER(1) flags and float, whereas
				// the piDatabase 1 branch uses boolean, double precision, timestamp and IF NOT
				// EXISTS.
				try {sql.CommandText = "ALTER TABLE sl ADD jCredno CHARACTER(1) DEFAULT ''"; sql.ExecuteNonQuery();} catch {}
				try {sql.CommandText = "ALTER TABLE sl ADD CreNo float DEFAULT 0.00"; sql.ExecuteNonQuery();} catch {}
				// Each column has its own try, so an existing LocalPoint does not stop
				// PickupLocationID being added.
				try { sql.CommandText = "ALTER TABLE rvoucher ADD LocalPoint float DEFAULT 0.00"; sql.ExecuteNonQuery();} catch {}
				try { sql.CommandText = "ALTER TABLE rvoucher ADD PickupLocationID varchar(20) default ''"; sql.ExecuteNonQuery();} catch {}


				// The table and its unique index share one try: if CREATE TABLE fails, for example
				// because the table exists, the index is not attempted either.
				try 
				{ 
					sql.CommandText = "CREATE TABLE Sl_pickupsalesid(SalesID varchar(20) default '', Pickupfrom varchar(200) default '', Pickupto varchar(200) default '');"; sql.ExecuteNonQuery();
					sql.CommandText = "CREATE UNIQUE INDEX Sl_pickupsalesid_PKey ON Sl_pickupsalesid(SalesID);"; sql.ExecuteNonQuery();
				} catch {}
				try
				{ 
					sql.CommandText = "CREATE TABLE sl_ord_pickuplocation (SalesID varchar(20) default '', ProductNO varchar(20) default '', PickupLocationID varchar(20) default ''); "; sql.ExecuteNonQuery();
					sql.CommandText = "CREATE UNIQUE INDEX sl_ord_pickuplocation_PKey ON sl_ord_pickuplocation (SalesID, ProductNO);"; sql.ExecuteNonQuery();
				} catch {}
				try 
				{
					// Both indexes share one try, so if the first fails the spc_price index is
					// skipped.
					sql.CommandText = "CREATE UNIQUE INDEX spc_cusproduct_PKey ON spc_cusproduct (ProductNO);"; sql.ExecuteNonQuery();
					sql.CommandText = "CREATE UNIQUE INDEX spc_pricePKey ON spc_price(ProductNO, CurrencyID);"; sql.ExecuteNonQuery();
				} catch {}

				try { sql.CommandText = "ALTER TABLE dpo ADD jPCLocationID VARCHAR(20) DEFAULT '0'"; sql.ExecuteNonQuery();} catch {}
				try { sql.CommandText = "ALTER TABLE dpo ADD FIFOLocationID Varchar(20) default ''"; sql.ExecuteNonQuery();} catch {}
				try { sql.CommandText = "ALTER TABLE dpo ADD jsetupdetail text DEFAULT ''"; sql.ExecuteNonQuery();} catch {}
				try { sql.CommandText = "ALTER TABLE pr ADD jPCLocationID float DEFAULT 0.00"; sql.ExecuteNonQuery();} catch {}
				try { sql.CommandText = "ALTER TABLE rr ADD jPCLocationID varchar (20) DEFAULT 0"; sql.ExecuteNonQuery();} catch {}
				try { sql.CommandText = "ALTER TABLE rri ADD jPCLocationID varchar (20) DEFAULT 0"; sql.ExecuteNonQuery();} catch {}
				try { sql.CommandText = "ALTER TABLE rri ADD jsetupdetail text DEFAULT ''"; sql.ExecuteNonQuery();} catch {}

				try { sql.CommandText = "ALTER TABLE bpsls ADD rr varchar(20) DEFAULT ''"; sql.ExecuteNonQuery();} catch {}
				// No existence check guards this insert, so each run attempts it again.
				try { sql.CommandText = "INSERT INTO bpsl (BPLN,BPLS) VALUES ('RR','Goods Received'); "; sql.ExecuteNonQuery();} catch {}
				try { sql.CommandText = "ALTER TABLE sl ADD paymentbeforetax CHARACTER(1) DEFAULT '0'"; sql.ExecuteNonQuery();} catch {}
				// Same table-plus-index pairing as the pickup tables: a failing CREATE TABLE skips
				// the index.
				try 
				{ 
					sql.CommandText = "CREATE TABLE bpsls_expand(ProductBrandID varchar(20) DEFAULT '', ProductModelID varchar(20) DEFAULT ''); "; sql.ExecuteNonQuery();
					sql.CommandText = "CREATE UNIQUE INDEX bpsls_expand_PKey ON bpsls_expand(ProductBrandID,ProductModelID); "; sql.ExecuteNonQuery();
				} catch {}

				// Each credit memo table has its own try, so one that already exists does not
				// stop the others being created.
				try { sql.CommandText = "CREATE TABLE spo_cm (SalesCreditMemoID varchar(20), sCustomerID varchar(20), vCustomerCategoryID varchar(20), vCustomerDesc varchar(255), jVanID varchar(20), vDesc varchar(255), wWarehouseNO varchar(20), wWarehouseDesc varchar(255), mMemoCount float, Amount float, Net float, Tax float, Discount float, Charges float, UploadDate DateTime, SalesCreditMemoDatetime DateTime)"; sql.ExecuteNonQuery();} catch {}
				try { sql.CommandText = "CREATE TABLE spo_cmi (SalesCreditMemoID varchar(20), ProductNO varchar(20), ProductDesc varchar(255), Qty0 float, Qty1 float, Qty2 float, Price0 float, Price1 float, Price2 float, Pv0 float, Pv1 float, Pv2 float, Pp0 float, Pp1 float, Pp2 float, UploadDate DateTime)"; sql.ExecuteNonQuery();} catch {}
				try { sql.CommandText = "CREATE TABLE spo_cmt (SalesCreditMemoID varchar(20), CustomerTransferOwnerID varchar(20), CustomerTransferOwnerDesc varchar(255))"; sql.ExecuteNonQuery();} catch {}
				try { sql.CommandText = "CREATE TABLE spo_cmtmp (SalesCreditMemoID varchar(20), PromotionID varchar(20), PromotionDesc varchar(255), Amount float, Amountmin float, vRefSaleDoc varchar(20))"; sql.ExecuteNonQuery();} catch {}
				try { sql.CommandText = "CREATE TABLE vp_cm(brtag bit,SCID varchar(20),SalesCreditMemoID varchar(20),sCustomerID varchar(20),vCustomerCategoryID varchar(20),vCustomerDesc varchar(255),SalesCreditMemoDatetime DateTime,mMemoCount float,vSrcProductId float,jSource varchar(20),jProductTransfer varchar(20),wWarehouseNO varchar(20),wWarehouseDesc varchar(255),vRefSaleDoc varchar(20),jComputerID varchar(50),Amount float,Discount float,Charges float,Net float,Tax float,UploadDate DateTime)"; sql.ExecuteNonQuery();} catch {}
				try { sql.CommandText = "CREATE TABLE vp_cmi(brtag bit,SCIID varchar(20),SalesCreditMemoID varchar(20),ProductNO varchar(20),ProductDesc varchar(255),Qty0 float,Qty1 float,Qty2 float,Price0 float,Price1 float,Price2 float,Pv0 float,Pv1 float,Pv2 float,Pp0 float,Pp1 float,Pp2 float,UploadDate DateTime)"; sql.ExecuteNonQuery();} catch {}
				try { sql.CommandText = "CREATE TABLE vp_cmt (brtag bit,SCTID varchar(20),SalesCreditMemoID varchar(20),CustomerTransferOwnerID varchar(20),CustomerTransferOwnerDesc varchar(255))"; sql.ExecuteNonQuery();} catch {}
				try { sql.CommandText = "CREATE TABLE vp_cmtmp(brtag bit,SCPID varchar(20),SalesCreditMemoID varchar(20),PromotionID varchar(20),PromotionDesc varchar(255),Amount float,vRefSaleDoc varchar(20));"; sql.ExecuteNonQuery();} catch {}
				try { sql.CommandText = "ALTER TABLE vw ADD vRefSaleDoc varchar(200) default''"; sql.ExecuteNonQuery();} catch{}

				// Both customer-type renames share one try, so if the first fails the second is
				// skipped; the renames that follow each have their own try.
				try 
				{
					sql.CommandText = "ALTER TABLE spc_customertype RENAME TO jc_spccustomertype; "; sql.ExecuteNonQuery();
					sql.CommandText = "ALTER TABLE spc_customertypeitem RENAME TO jc_spccustomertypeitem; "; sql.ExecuteNonQuery(); 
				} catch{}
				try { sql.CommandText = "ALTER TABLE spc_pricec RENAME TO Jc_spcPriceClaffification; "; sql.ExecuteNonQuery(); } catch{}
				try { sql.CommandText = "ALTER TABLE sw RENAME TO js_ProductPreallocate; "; sql.ExecuteNonQuery(); } catch{}
				try { sql.CommandText = "ALTER TABLE bpwid RENAME TO js_ProductPurchaseProrate;"; sql.ExecuteNonQuery(); } catch{}
				try { sql.CommandText = "ALTER TABLE bpwi RENAME TO js_ProductPurchaseAllocate;"; sql.ExecuteNonQuery(); } catch{}
				try { sql.CommandText = "ALTER TABLE cv RENAME TO Jc_DateFrequency; "; sql.ExecuteNonQuery(); } catch{}
				try { sql.CommandText = "ALTER TABLE jpc RENAME COLUMN jDescription1 TO JProductTransferDesc;"; sql.ExecuteNonQuery(); } catch{}
				// Column renames here use RENAME without the COLUMN keyword, unlike the piDatabase
				// 1 branch.
				try { sql.CommandText = "ALTER TABLE pws RENAME pwed TO pws1ed; "; sql.ExecuteNonQuery(); } catch{}
				try { sql.CommandText = "ALTER TABLE pws RENAME pwed1 TO pws2ed; "; sql.ExecuteNonQuery(); } catch{}
				try { sql.CommandText = "ALTER TABLE pws RENAME pwst TO pws1st; "; sql.ExecuteNonQuery(); } catch{}
				try { sql.CommandText = "ALTER TABLE pws RENAME pwst1 TO pws2st; "; sql.ExecuteNonQuery(); } catch{}
				// Closed unconditionally, even if the connection was already open before the
				// update began.
				FrmMain.ConnectionStd.Close();
				// Shown after the last statement regardless of how many statements failed, since
				// every failure is swallowed.
				MessageBox.Show("Database update completed.");
				return;
			}
			if(piDatabase == 1)
			{
				if(FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
				{
					FrmMain.ConnectionStd.Open();
				}
				// Only this branch shows a wait cursor during the update.
				Cursor.Current = Cursors.WaitCursor;
				// The flag columns in this branch are boolean with default false, rather than
				// CHARACTER(1).
				try {sql.CommandText = "ALTER TABLE sl ADD jCredno boolean DEFAULT false"; sql.ExecuteNonQuery();} catch {}
				try {sql.CommandText = "ALTER TABLE sl ADD CreNo float DEFAULT 0.00"; sql.ExecuteNonQuery();} catch {}
				// LocalPoint is added here without a default value.
				try { sql.CommandText = "ALTER TABLE rvoucher ADD COLUMN LocalPoint double precision"; sql.ExecuteNonQuery();} catch {}
				try { sql.CommandText = "ALTER TABLE rvoucher ADD COLUMN PickupLocationID varchar(20) default '';"; sql.ExecuteNonQuery();} catch {}
				// Each pickup table has its own try, so a failure on the first table or its index
				// does not skip sl_ord_pickuplocation.
				try 
				{ 
					// Unlike the piDatabase 4 branch, these pickup columns have no defaults; the
					// table and index again share one try.
					sql.CommandText = "CREATE TABLE Sl_pickupsalesid (SalesID varchar(20), Pickupfrom varchar(200), Pickupto varchar(200));"; sql.ExecuteNonQuery();
					sql.CommandText = "CREATE UNIQUE INDEX Sl_pickupsalesid_PKey ON Sl_pickupsalesid (SalesID);"; sql.ExecuteNonQuery();
				} catch {}
				try 
				{ 
					sql.CommandText = "CREATE TABLE sl_ord_pickuplocation (SalesID varchar(20), ProductNO varchar(20), PickupLocationID varchar(20));"; sql.ExecuteNonQuery();
					sql.CommandText = "CREATE UNIQUE INDEX sl_ord_pickuplocation_PKey ON sl_ord_pickuplocation (SalesID, ProductNO);"; sql.ExecuteNonQuery();
				} catch {}
				try 
				{
					sql.CommandText = "CREATE UNIQUE INDEX spc_cusproduct_PKey ON spc_cusproduct (ProductNO);"; sql.ExecuteNonQuery();
					sql.CommandText = "CREATE UNIQUE INDEX spc_pricePKey ON spc_price(ProductNO, CurrencyID);"; sql.ExecuteNonQuery();
				} catch {}
				try { sql.CommandText = "ALTER TABLE pr ADD COLUMN jPCLocationID Varchar(20) DEFAULT ''"; sql.ExecuteNonQuery(); } catch { }
				try { sql.CommandText = "ALTER TABLE dpo ADD COLUMN jPCLocationID Varchar(20) DEFAULT ''"; sql.ExecuteNonQuery(); } catch { }
				try { sql.CommandText = "ALTER TABLE dpo ADD COLUMN FIFOLocationID Varchar(20) DEFAULT ''"; sql.ExecuteNonQuery(); } catch { }
				try { sql.CommandText = "ALTER TABLE dpo ADD COLUMN jsetupdetail Text DEFAULT ''"; sql.ExecuteNonQuery(); } catch { }
				try { sql.CommandText = "ALTER TABLE pr ADD COLUMN jPCLocationID Varchar(20) DEFAULT ''"; sql.ExecuteNonQuery(); } catch { }
				try { sql.CommandText = "ALTER TABLE rr ADD COLUMN jPCLocationID Varchar(20) DEFAULT ''"; sql.ExecuteNonQuery(); } catch { }
				try { sql.CommandText = "ALTER TABLE rri ADD COLUMN jPCLocationID Varchar(20) DEFAULT ''"; sql.ExecuteNonQuery(); } catch { }
				try { sql.CommandText = "ALTER TABLE rri ADD COLUMN jsetupdetail Text DEFAULT ''"; sql.ExecuteNonQuery(); } catch { }

				try { sql.CommandText = "ALTER TABLE bpsls ADD COLUMN rr boolean DEFAULT false"; sql.ExecuteNonQuery(); } catch { }
				// Also sets column a to true on the inserted row; as in the other branch, nothing
				// stops the insert being tried again on a repeat run.
				try { sql.CommandText = "INSERT INTO bpsl (BPLN,BPLS,a) VALUES('RR','Goods Received',true); "; sql.ExecuteNonQuery(); } catch { }
				try { sql.CommandText = "ALTER TABLE sl ADD paymentbeforetax boolean DEFAULT false"; sql.ExecuteNonQuery(); } catch { }
				try 
				{ 
					// IF NOT EXISTS means an existing table does not throw, and the key is
					// declared inline as PRIMARY KEY instead of through a separate unique index.
					sql.CommandText = "CREATE TABLE IF NOT EXISTS bpsls_expand("+
						"ProductBrandID varchar(20) NOT NULL DEFAULT '', " +
						"ProductModelID varchar(20) NOT NULL DEFAULT '', "+
						"PRIMARY KEY(ProductBrandID, ProductModelID)); " ;
					sql.ExecuteNonQuery();
				} catch {}
				
				try { sql.CommandText = "ALTER TABLE vw ADD COLUMN vRefSaleDoc varchar(200) DEFAULT ''"; sql.ExecuteNonQuery(); } catch { }

				try 
				{
					// All eight credit memo tables share one try. IF NOT EXISTS stops existing
					// tables from throwing, but any other failure skips every table after it.
					sql.CommandText = "CREATE TABLE IF NOT EXISTS spo_cm("+
						"SalesCreditMemoID varchar(20), sCustomerID varchar(20), vCustomerCategoryID varchar(20), vCustomerDesc varchar(255), jVanID varchar(20),vDesc varchar(255), "+
						"wWarehouseNO varchar(20), wWarehouseDesc varchar(255),mMemoCount float, Amount float , Net float, Tax float, Discount float, Charges float, UploadDate timestamp ); "; 
					sql.ExecuteNonQuery();
					sql.CommandText = 
						"CREATE TABLE IF NOT EXISTS spo_cmi("+
						"SalesCreditMemoID varchar(20), ProductNO varchar(20), ProductDesc Varchar(255), "+
						"Qty0 double precision, Qty1 double precision, Qty2 double precision, "+
						"Price0 double precision, Price1 double precision, Price2 double precision, "+
						"Pv0 double precision, Pv1 double precision, Pv2 double precision, "+
						"Pp0 double precision, Pp1 double precision, Pp2 double precision, UploadDate timestamp)"; sql.ExecuteNonQuery();
					sql.CommandText = "CREATE TABLE IF NOT EXISTS spo_cmt("+
						"SalesCreditMemoID varchar(20), CustomerTransferOwnerID varchar(20), CustomerTransferOwnerDesc varchar(255))"; sql.ExecuteNonQuery();
					sql.CommandText = 
						"CREATE TABLE IF NOT EXISTS spo_cmtmp( SalesCreditMemoID varchar(20), PromotionID varchar(20), PromotionDesc varchar(255), Amount double precision, Amountmin double precision, vRefSaleDoc varchar(20))"; sql.ExecuteNonQuery();
					sql.CommandText =
						"CREATE TABLE IF NOT EXISTS vp_cm("+
						"brtag bit, SCID varchar(20), SalesCreditMemoID varchar(20), sCustomerID varchar(20), vCustomerCategoryID varchar(20), vCustomerDesc varchar(255), SalesCreditMemoDatetime timestamp, "+
						"mMemoCount double precision, vSrcProductId double precision, jSource varchar(20), jProductTransfer varchar(20), wWarehouseNO varchar(20), wWarehouseDesc varchar(255),vRefSaleDoc varchar(20), jComputerID varchar(50),"+
						"Amount double precision, Discount double precision, Charges double precision, Net double precision, Tax double precision, UploadDate timestamp)"; sql.ExecuteNonQuery();
					sql.CommandText = "CREATE TABLE IF NOT EXISTS vp_cmi("+
						"brtag bit, SCIID varchar(20), SalesCreditMemoID varchar(20), "+
						"ProductNO varchar(20), ProductDesc varchar(255), "+
						"Qty0 double precision, Qty1 double precision, Qty2 double precision, "+
						"Price0 double precision, Price1 double precision, Price2 double precision, "+
						"Pv0 double precision, Pv1 double precision, Pv2 double precision, "+
						"Pp0 double precision, Pp1 double precision, Pp2 double precision, UploadDate timestamp)"; sql.ExecuteNonQuery();
					sql.CommandText = "CREATE TABLE IF NOT EXISTS vp_cmt("+
						"brtag bit, SCTID varchar(20), SalesCreditMemoID varchar(20), "+
						"CustomerTransferOwnerID varchar(20), CustomerTransferOwnerDesc varchar(255) )"; sql.ExecuteNonQuery();
					sql.CommandText = "CREATE TABLE IF NOT EXISTS vp_cmtmp("+
						"brtag bit, SCPID varchar(20), SalesCreditMemoID varchar(20), "+
						"PromotionID varchar(20), PromotionDesc varchar(255), Amount double precision,vRefSaleDoc varchar(20)); "; sql.ExecuteNonQuery();
				} catch {}

				// Here each rename has its own try, so a missing source table affects only that
				// statement.
				try { sql.CommandText = "ALTER TABLE spc_customertype rename to jc_spccustomertype"; sql.ExecuteNonQuery(); } catch { }
				try { sql.CommandText = "ALTER TABLE spc_customertypeitem rename to jc_spccustomertypeitem"; sql.ExecuteNonQuery(); } catch { }
				try { sql.CommandText = "ALTER TABLE spc_pricec rename to Jc_spcPriceClaffification "; sql.ExecuteNonQuery(); } catch { }
				try { sql.CommandText = "ALTER TABLE sw rename to js_ProductPreallocate "; sql.ExecuteNonQuery(); } catch { }
				try { sql.CommandText = "ALTER TABLE bpwid rename to js_ProductPurchaseProrate "; sql.ExecuteNonQuery(); } catch { }
				try { sql.CommandText = "ALTER TABLE bpwi rename to js_ProductPurchaseAllocate "; sql.ExecuteNonQuery(); } catch { }
				try { sql.CommandText = "ALTER TABLE cv rename to Jc_DateFrequency"; sql.ExecuteNonQuery(); } catch { }
				try { sql.CommandText = "ALTER TABLE jpc RENAME COLUMN jDescription1 to JProductTransferDesc "; sql.ExecuteNonQuery(); } catch { }

				// Each pws column rename is separate, so a column already renamed does not block
				// the others.
				try { sql.CommandText = "ALTER TABLE pws RENAME COLUMN pwed To pws1ed";  sql.ExecuteNonQuery(); } catch { }
				try { sql.CommandText = "ALTER TABLE pws RENAME COLUMN pwed1 To pws2ed";  sql.ExecuteNonQuery(); } catch { }
				try { sql.CommandText = "ALTER TABLE pws RENAME COLUMN pwst To pws1st";  sql.ExecuteNonQuery(); } catch { }
				try { sql.CommandText = "ALTER TABLE pws RENAME COLUMN pwst1 To pws2st";  sql.ExecuteNonQuery(); } catch { }
				// The connection is closed and the cursor reset only after every statement has
				// been tried.
				FrmMain.ConnectionStd.Close();
				Cursor.Current = Cursors.Default;
				MessageBox.Show("Database update completed.");
			}
		}
	}
}
