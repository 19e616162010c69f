/*
 * Form event handlers and helpers for bank deposit entry, numbering and printing. Key, focus and
 * click handlers call SaveRecord and set bChanged when neither bIsNewRecord nor bIsEditing is set.
 * GetLastNumber and UpdateLastNumber share FrmMain.ConnectionStd, opening it only when closed and
 * closing it afterwards, and pass the number between them through alxy. RecordDetails (for alxl
 * "PAY") and RecordDetails1 (for alxl "REV") rebuild the detail rows in ambq from the current
 * dvBank row, alyu and the account editors. PrintReportCmd picks a data source by the report's
 * Tag, fills it through those methods, FormatReport or getBankDetails, then prints or previews.
 */
#pragma warning disable 1591

namespace LorveNia
{
    public partial class FrmBankDeposit : MDIForm
    {
        /// <summary>
        /// Metodo para cambiar el color del control de entrada
        /// </summary>
        /// <param name="sender">Control que genera la salida</param>
        /// <param name="e">Argumentos</param>
        private void OnKeyColor(object sender, System.EventArgs e)
        {
            // The cast accepts only a CheckBox sender; any other control wired to this handler
            // throws InvalidCastException here.
            System.Windows.Forms.CheckBox mySender = (System.Windows.Forms.CheckBox)sender;
            mySender.BackColor = this.checkBoxBackColor;
        }
        /// <summary>
        /// Registrar el control donde estuvo el cursor antes que otro entre al foco
        /// </summary>
        /// <param name="sender">Control que genera la salida</param>
        /// <param name="e">Argumentos</param>
        private void SaveTransEntered(object sender, System.EventArgs e)
        {
            // SaveRecord runs only when the form is neither new nor editing and alyn is set, but
            // bChanged is set in every case.
            if (!(this.bIsNewRecord | this.bIsEditing))
            {
                if (this.alyn)
                {
                    this.SaveRecord();
                }
            }

            this.bChanged = true;
        }
        /// <summary>
        /// Colocar las cuentas de banco segun el tipo de transaccion
        /// </summary>
        private void LookFill()
        {
            // Only "PAY" and "REV" fill the two editors, from different pairs of fields; any other
            // alxl value leaves amfx and amfy as they were.
            if (this.alxl == "PAY")
            {
                this.amfx.EditValue = this.alxp;
                this.amfy.EditValue = this.alxr;
            }
            else if (this.alxl == "REV")
            {
                this.amfx.EditValue = this.alxo;
                this.amfy.EditValue = this.alxn;
            }
        }
        /// <summary>
        /// Leer el ultimo numero registrado
        /// </summary>
        private void GetLastNumber()
        {
            System.Data.Odbc.OdbcCommand cmdNumber = new System.Data.Odbc.OdbcCommand();
            cmdNumber.Connection = FrmMain.ConnectionStd;
            // The same alxf == 1 test picks the query here and in UpdateLastNumber, so a read and
            // its later update use matching texts.
            if (this.alxf == 1)
            {
                cmdNumber.CommandText = bv.axad(1092751);
            }
            else
            {
                cmdNumber.CommandText = bv.axad(959319);
            }
            // The shared connection is opened only if it is closed, and it is closed again right
            // after the query.
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // ExecuteScalar returns the first column of the first row, which is stored as a string
            // in alxy for UpdateLastNumber to splice into its command.
            this.alxy = cmdNumber.ExecuteScalar().ToString();
            FrmMain.ConnectionStd.Close();
        }
        /// <summary>
        /// Actualizar el ultimo numero registrado
        /// </summary>
        private void UpdateLastNumber()
        {
            System.Data.Odbc.OdbcCommand cmdNumber = new System.Data.Odbc.OdbcCommand();
            cmdNumber.Connection = FrmMain.ConnectionStd;
            if (this.alxf == 1)
            {
                // alxy is put straight into the command text between two fixed pieces, so
                // GetLastNumber or other code must set alxy before this runs.
                cmdNumber.CommandText = bv.axad(1093471) + this.alxy + bv.axad(959335);
            }
            else
            {
                cmdNumber.CommandText = bv.axad(775250) + this.alxy + bv.axad(959335);
            }
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            cmdNumber.ExecuteNonQuery();
            FrmMain.ConnectionStd.Close();
        }
        /// <summary>
        /// Manejador de evento
        /// </summary>
        private void cmdRefresh_Click(object sender, System.EventArgs e)
        {
            // Refresh runs the same auto-numbering as F5 does in CheckKeyInput1.
            GetAllAutoNumbers();
        }
        /// <summary>
        /// Colocar el autonumerico en el control que coincida con el formato
        /// </summary>
        private void GetAllAutoNumbers()
        {
            // Auto-numbering is skipped entirely when dvBank has no rows.
            long i = this.dvBank.Count;
            long j = 0;
            if (i > j)
            {
                // SaveRecord is called before numbering only when the form is neither new nor
                // editing; bChanged is set either way while dvBank has rows.
                if (!(this.bIsNewRecord | this.bIsEditing))
                {
                    this.SaveRecord();
                }
                this.bChanged = true;
                this.objGeneralPurpose.GetNewNumber(bv.axad(29778));
                // The number returned for the bv.axad(29778) key becomes amao's text, and Refresh
                // repaints the control at once.
                this.amao.Text = this.objGeneralPurpose.GetNewNumber(bv.axad(29778));
                this.amao.Refresh();
            }
        }
        /// <summary>
        /// Rellenar el detalle de la transaccion de pago
        /// </summary>
        private void RecordDetails()
        {
            long i = this.ambq.Count;
            long j = 0;
            if (i > j)
            {
                // Clearing the underlying table removes every detail row, not only those visible
                // in the view, so each call starts from an empty ambq.
                System.Data.DataTable dTable = this.ambq.Table;
                dTable.Clear();
            }

            string strBankCode = this.ambe.SelectedValue.ToString();

            string strArea = this.alya;

            string strAcc = this.amfk.Text;

            // The area defaults to alya and is replaced by the AreaCode of the current amay row
            // when that binding has a position.
            if ((this.BindingContext[this.amay].Position != -1)) strArea = this.amay[this.BindingContext[this.amay].Position]["AreaCode"].ToString();

            double dblCashAmt = 0d;
            double dblTransAmt = 0d;
            double dblRevAmt = 0d;
            // Each amount is unboxed from the current dvBank row; a value that is not a boxed
            // double, such as DBNull, throws and the amount stays 0.
            try { dblCashAmt = (double)(this.dvBank[this.BindingContext[this.dvBank].Position]["TransAmt"]); } catch { }
            try { dblTransAmt = (double)(this.dvBank[this.BindingContext[this.dvBank].Position]["DebitAmt"]); } catch { }
            try { dblRevAmt = (double)(this.dvBank[this.BindingContext[this.dvBank].Position]["CreditAmt"]); } catch { }
            string strremark = this.ambm.Text;
            // AddNew moves the binding position to the new row. Current is read right after AddNew
            // so that drvRow points at that row, and EndEdit commits it before the next AddNew.
            this.BindingContext[this.ambq].AddNew();
            this.drvRow = (System.Data.DataRowView)this.BindingContext[this.ambq].Current;
            drvRow["transNr"] = buttonEditDocNo.Text;
            drvRow["intTransNr"] = this.alxj;

            drvRow["transDate"] = amaf.Value;
            drvRow["accountNr"] = this.amfx.Text;
            drvRow["accountName"] = FrmMain.GetAccountName(amfx.Text);
            drvRow["remark"] = strremark;
            // Worked example: TransAmt 100, DebitAmt 500, CreditAmt 50 and alyu 20 give 500 + 100
            // - 50 - 20 = 530 on amfx. With the 50 and 20 rows below, debits total 600, matching
            // credits of 500 to the bank and 100 to amfy.
            drvRow["debitAmt"] = dblTransAmt + dblCashAmt - dblRevAmt - this.alyu;
            drvRow["creditAmt"] = 0;
            drvRow["areaCode"] = strArea;
            drvRow["customerCode"] = strAcc;
            drvRow["chequeNr"] = amao.Text;
            drvRow["chequedate"] = amap.Value.Date;
            this.drvRow.EndEdit();

            // This row is added only when CreditAmt is positive. It debits the amount to alxx,
            // which is part of what the first row holds back.
            if (dblRevAmt > 0)
            {
                this.BindingContext[this.ambq].AddNew();
                this.drvRow = (System.Data.DataRowView)this.BindingContext[this.ambq].Current;
                this.drvRow["transNr"] = this.buttonEditDocNo.Text;
                this.drvRow["intTransNr"] = this.alxj;

                this.drvRow["transDate"] = this.amaf.Value;
                this.drvRow["accountNr"] = this.alxx;
                this.drvRow["accountName"] = FrmMain.GetAccountName(this.alxx);
                this.drvRow["remark"] = strremark;
                this.drvRow["debitAmt"] = dblRevAmt;
                this.drvRow["creditAmt"] = 0;
                this.drvRow["areaCode"] = strArea;
                this.drvRow["customerCode"] = strAcc;
                this.drvRow["chequeNr"] = amao.Text;
                this.drvRow["chequedate"] = amap.Value.Date;
                this.drvRow.EndEdit();
            }

            // Only a positive alyu gets its own debit row, posted to the AccCode of the current
            // dvBank row.
            if (this.alyu > 0)
            {
                this.BindingContext[this.ambq].AddNew();
                this.drvRow = (System.Data.DataRowView)this.BindingContext[this.ambq].Current;
                this.drvRow["transNr"] = this.buttonEditDocNo.Text;
                this.drvRow["intTransNr"] = this.alxj;

                this.drvRow["transDate"] = this.amaf.Value;
                this.drvRow["accountNr"] = this.dvBank[this.BindingContext[this.dvBank].Position]["AccCode"].ToString();
                this.drvRow["accountName"] = FrmMain.GetAccountName(dvBank[this.BindingContext[this.dvBank].Position]["AccCode"].ToString());
                this.drvRow["remark"] = strremark;
                this.drvRow["debitAmt"] = this.alyu;
                this.drvRow["creditAmt"] = 0;
                this.drvRow["areaCode"] = strArea;
                this.drvRow["customerCode"] = strAcc;
                this.drvRow["chequeNr"] = amao.Text;
                this.drvRow["chequedate"] = amap.Value.Date;
                this.drvRow.EndEdit();
            }

            // The bank account chosen in ambe is always credited with DebitAmt, even when that
            // amount is 0.
            this.BindingContext[this.ambq].AddNew();
            this.drvRow = (System.Data.DataRowView)this.BindingContext[this.ambq].Current;
            this.drvRow["transNr"] = this.buttonEditDocNo.Text;
            this.drvRow["intTransNr"] = this.alxj;

            this.drvRow["transDate"] = this.amaf.Value;
            this.drvRow["accountNr"] = strBankCode;
            this.drvRow["accountName"] = FrmMain.GetAccountName(strBankCode);
            this.drvRow["remark"] = strremark;
            this.drvRow["debitAmt"] = 0;
            this.drvRow["creditAmt"] = dblTransAmt;
            this.drvRow["areaCode"] = strArea;
            this.drvRow["customerCode"] = strAcc;
            this.drvRow["chequeNr"] = amao.Text;
            this.drvRow["chequedate"] = amap.Value.Date;
            this.drvRow.EndEdit();
            // The amfy credit row is added only when TransAmt is positive.
            if (dblCashAmt > 0)
            {
                this.BindingContext[this.ambq].AddNew();
                this.drvRow = (System.Data.DataRowView)this.BindingContext[this.ambq].Current;
                this.drvRow["transNr"] = this.buttonEditDocNo.Text;
                this.drvRow["intTransNr"] = this.alxj;

                this.drvRow["transDate"] = this.amaf.Value;
                this.drvRow["accountNr"] = this.amfy.Text;
                this.drvRow["accountName"] = FrmMain.GetAccountName(amfy.Text);
                this.drvRow["remark"] = strremark;
                this.drvRow["debitAmt"] = 0;
                this.drvRow["creditAmt"] = dblCashAmt;
                this.drvRow["areaCode"] = strArea;
                this.drvRow["customerCode"] = strAcc;
                this.drvRow["chequeNr"] = amao.Text;
                this.drvRow["chequedate"] = amap.Value.Date;
                this.drvRow.EndEdit();
            }
        }
        /// <summary>
        /// Rellenar el detalle de la transaccion de reverso
        /// </summary>
        private void RecordDetails1()
        {
            // Same layout as RecordDetails with debits and credits swapped between the bank and
            // the editor accounts; ambq is emptied first.
            long i = this.ambq.Count;
            long j = 0;
            if (i > j)
            {
                System.Data.DataTable dTable = this.ambq.Table;
                dTable.Clear();
            }

            string strBankCode = this.ambe.SelectedValue.ToString();

            string strArea = this.alya;

            string strAcc = this.amfk.Text;

            if ((this.BindingContext[this.amay].Position != -1)) strArea = this.amay[this.BindingContext[this.amay].Position]["AreaCode"].ToString();
            double dblCashAmt = 0d;
            double dblTransAmt = 0d;
            double dblRevAmt = 0d;
            try { dblCashAmt = (double)(this.dvBank[this.BindingContext[this.dvBank].Position]["TransAmt"]); } catch { }
            try { dblTransAmt = (double)(this.dvBank[this.BindingContext[this.dvBank].Position]["DebitAmt"]); } catch { }
            try { dblRevAmt = (double)(this.dvBank[this.BindingContext[this.dvBank].Position]["CreditAmt"]); } catch { }
            string strremark = this.ambm.Text;
            this.BindingContext[this.ambq].AddNew();
            this.drvRow = (System.Data.DataRowView)this.BindingContext[this.ambq].Current;
            this.drvRow["transNr"] = this.buttonEditDocNo.Text;
            this.drvRow["intTransNr"] = this.alxj;
            this.drvRow["transDate"] = this.amaf.Value;
            this.drvRow["accountNr"] = strBankCode;
            this.drvRow["accountName"] = FrmMain.GetAccountName(strBankCode);
            this.drvRow["remark"] = strremark;
            // Worked example: DebitAmt 500 and alyu 20 debit the bank with 480. The cash 100 and
            // alyu 20 rows bring debits to 600, matching the 50 credit to alxw plus the 550
            // credited to amfx at the end.
            this.drvRow["debitAmt"] = dblTransAmt - this.alyu;
            this.drvRow["creditAmt"] = 0;
            this.drvRow["areaCode"] = strArea;
            this.drvRow["customerCode"] = strAcc;
            this.drvRow["chequeNr"] = amao.Text;
            this.drvRow["chequedate"] = amap.Value.Date;
            this.drvRow.EndEdit();

            // Here TransAmt is a debit to amfy, where RecordDetails credits it.
            if (dblCashAmt > 0)
            {
                this.BindingContext[this.ambq].AddNew();
                this.drvRow = (System.Data.DataRowView)this.BindingContext[this.ambq].Current;
                this.drvRow["transNr"] = this.buttonEditDocNo.Text;
                this.drvRow["intTransNr"] = this.alxj;
                this.drvRow["transDate"] = this.amaf.Value;
                this.drvRow["accountNr"] = this.amfy.Text;
                this.drvRow["accountName"] = FrmMain.GetAccountName(amfy.Text);
                this.drvRow["remark"] = strremark;
                this.drvRow["debitAmt"] = dblCashAmt;
                this.drvRow["creditAmt"] = 0;
                this.drvRow["areaCode"] = strArea;
                this.drvRow["customerCode"] = strAcc;
                this.drvRow["chequeNr"] = amao.Text;
                this.drvRow["chequedate"] = amap.Value.Date;
                this.drvRow.EndEdit();
            }

            if (this.alyu > 0)
            {
                this.BindingContext[this.ambq].AddNew();
                this.drvRow = (System.Data.DataRowView)this.BindingContext[this.ambq].Current;
                this.drvRow["transNr"] = this.buttonEditDocNo.Text;
                this.drvRow["intTransNr"] = this.alxj;
                this.drvRow["transDate"] = this.amaf.Value;
                this.drvRow["accountNr"] = this.dvBank[this.BindingContext[this.dvBank].Position]["AccCode"].ToString();
                this.drvRow["accountName"] = FrmMain.GetAccountName(this.dvBank[this.BindingContext[this.dvBank].Position]["AccCode"].ToString());
                this.drvRow["remark"] = strremark;
                this.drvRow["debitAmt"] = this.alyu;
                this.drvRow["creditAmt"] = 0;
                this.drvRow["areaCode"] = strArea;
                this.drvRow["customerCode"] = strAcc;
                this.drvRow["chequeNr"] = amao.Text;
                this.drvRow["chequedate"] = amap.Value.Date;
                this.drvRow.EndEdit();
            }

            // A positive CreditAmt is credited to alxw, where RecordDetails debits alxx.
            if (dblRevAmt > 0)
            {
                this.BindingContext[this.ambq].AddNew();
                this.drvRow = (System.Data.DataRowView)this.BindingContext[this.ambq].Current;
                this.drvRow["transNr"] = this.buttonEditDocNo.Text;
                this.drvRow["intTransNr"] = this.alxj;
                this.drvRow["transDate"] = this.amaf.Value;
                this.drvRow["accountNr"] = this.alxw;
                this.drvRow["accountName"] = FrmMain.GetAccountName(this.alxw);
                this.drvRow["remark"] = strremark;
                this.drvRow["debitAmt"] = 0;
                this.drvRow["creditAmt"] = dblRevAmt;
                this.drvRow["areaCode"] = strArea;
                this.drvRow["customerCode"] = strAcc;
                this.drvRow["chequeNr"] = amao.Text;
                this.drvRow["chequedate"] = amap.Value.Date;
                this.drvRow.EndEdit();
            }

            this.BindingContext[this.ambq].AddNew();
            this.drvRow = (System.Data.DataRowView)this.BindingContext[this.ambq].Current;
            this.drvRow["transNr"] = this.buttonEditDocNo.Text;
            this.drvRow["intTransNr"] = this.alxj;

            this.drvRow["transDate"] = this.amaf.Value;
            this.drvRow["accountNr"] = this.amfx.Text;
            this.drvRow["accountName"] = FrmMain.GetAccountName(this.amfx.Text);
            this.drvRow["remark"] = strremark;
            this.drvRow["debitAmt"] = 0;
            // The final row credits amfx with DebitAmt + TransAmt - CreditAmt; with 500, 100 and
            // 50 that is 550.
            this.drvRow["creditAmt"] = dblTransAmt + dblCashAmt - dblRevAmt;
            this.drvRow["areaCode"] = strArea;
            this.drvRow["customerCode"] = strAcc;
            this.drvRow["chequeNr"] = this.amao.Text;
            this.drvRow["chequedate"] = this.amap.Value.Date;
            this.drvRow.EndEdit();
        }
        /// <summary>
        /// Reforzar la entrada de datos en los Controles de Texto
        /// </summary>
        private void ReFormat(object sender, System.EventArgs e)
        {
            // Formatting goes ahead only when alyh is false or alyo is true; otherwise the text is
            // left untouched.
            if (!(!this.alyh | this.alyo)) return;
            System.Windows.Forms.TextBox myText = (System.Windows.Forms.TextBox)sender;
            try
            {
                // A value that does not parse keeps its text as typed, unlike the parameterless
                // ReFormat, which writes 0.00.
                double dblV = double.Parse(myText.Text);
                myText.Text = dblV.ToString("N2");
            }
            catch
            {
            }
        }
        /// <summary>
        /// Aceptar solo caracteres numerico en los controles de entrada
        /// </summary>
        private void CheckNumericInput(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            bool blnCh1 = this.bIsNewRecord;
            bool blnCh2 = this.bIsEditing;
            if (!blnCh1 & !blnCh2)
            {
                // Enter ('\r') and Escape (char 27) are excluded, so only other keys call
                // SaveRecord and set bChanged.
                if (!((e.KeyChar == '\r') | (e.KeyChar == ((char)27))))
                {
                    SaveRecord();
                    this.bChanged = true;
                }
            }
        }
        /// <summary>
        /// Monitorear las teclas que se presiona en el formulario
        /// </summary>
        private void CheckKeyInput(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            bool blnCh1 = !this.bIsNewRecord & !this.bIsEditing;
            bool blnCh3 = e.KeyCode == System.Windows.Forms.Keys.Delete;
            // The OR means Delete saves even when bIsNewRecord or bIsEditing is set. Any key saves when both are
            // clear, and it returns before the arrow and Enter navigation is reached.
            if (blnCh1 | blnCh3)
            {
                SaveRecord();
                this.bChanged = true;
                return;
            }

            if ((((e.KeyCode == System.Windows.Forms.Keys.Down) | (e.KeyCode == System.Windows.Forms.Keys.Return))))
            {
                // Down and Return move focus to the next control in tab order, and Up moves it
                // back.
                base.ProcessTabKey(true);
                return;
            }
            if (((e.KeyCode == System.Windows.Forms.Keys.Up)))
            {
                base.ProcessTabKey(false);
            }
        }

        /// <summary>
        /// Monitorear las teclas que se presiona en el formulario
        /// </summary>
        private void CheckKeyInput1(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            bool blnCh1 = !this.bIsNewRecord & !this.bIsEditing;
            bool blnCh3 = e.KeyCode == System.Windows.Forms.Keys.Delete;
            // Unlike CheckKeyInput, Delete calls SaveRecord here only when both flags are clear,
            // and other keys fall through to the navigation below.
            if (blnCh1 & blnCh3)
            {
                SaveRecord();
                this.bChanged = true;
                return;
            }

            if ((((e.KeyCode == System.Windows.Forms.Keys.Down) | (e.KeyCode == System.Windows.Forms.Keys.Return))))
            {
                base.ProcessTabKey(true);
                return;
            }
            if ((e.KeyCode == System.Windows.Forms.Keys.Up))
            {
                base.ProcessTabKey(false);
                return;
            }
            // F5 runs auto-numbering only while amaw is visible.
            if (e.KeyCode == System.Windows.Forms.Keys.F5 & amaw.Visible)
            {
                GetAllAutoNumbers();
            }
        }
        /// <summary>
        /// Ubicarse en el control de texto donde se asocia la fecha que entra
        /// </summary>
        private void DateTransEntered(object sender, System.EventArgs e)
        {
            bool blnCh1 = this.bIsNewRecord;
            bool blnCh2 = this.bIsEditing;
            // The transaction date is refreshed only while a record is new or being edited.
            if (blnCh1 | blnCh2)
            {
                RefreshTransDate();
            }
        }
        /// <summary>
        /// Funcion para completar la cadena de caracteres 
        /// </summary>
        private void ReFormat()
        {
            double dblV = 0d;
            // Each of the three fields is parsed and rewritten in N2 form with the current
            // culture, so 1234.5 becomes "1,234.50" under en-US, and text that fails to parse
            // becomes 0.00.
            try { dblV = double.Parse(this.ambn.Text); } catch { dblV = 0d; }
            this.ambn.Text = dblV.ToString("N2");

            try { dblV = double.Parse(this.amaq.Text); } catch { dblV = 0d; }
            this.amaq.Text = dblV.ToString("N2");

            try { dblV = double.Parse(this.amfr.Text); } catch { dblV = 0d; }
            this.amfr.Text = dblV.ToString("N2");
        }
        /// <summary>
        /// Imprimir el reporte asociado al control de depositos
        /// </summary>
        private void PrintReportCmd()
        {
            // With no report layout selected nothing is printed and the cursor is left unchanged.
            if ((amba.SelectedIndex == -1))
            {
                return;
            }
            System.Windows.Forms.Cursor cur = System.Windows.Forms.Cursors.WaitCursor;
            System.Windows.Forms.Cursor.Current = cur;
            // The report object is rebuilt only when the chosen layout name changes. Otherwise the
            // earlier alvp, with its Tag, is reused. Changing the layout also records it as the
            // last report, under a "Tran" or "GL" key chosen by bIsPurchase.
            if (this.amgt != amba.Text)
            {
                this.amgt = amba.Text;
                if (this.bIsPurchase)
                {
                    this.objGeneralPurpose.SaveLastReport(this.Text + " " + "Tran", amba.Text);
                }
                else
                {
                    this.objGeneralPurpose.SaveLastReport(this.Text + " " + "GL", amba.Text);
                }

                alvp = new RepAccount();
                this.objGeneralPurpose.CreateReport(alvp, int.Parse(amba.SelectedValue.ToString()));
            }

            // The Tag on alvp decides which data is built and bound: "BA" uses ambq, "BR" uses
            // dsPrint.BankR1, "BC" uses amcc and any other Tag uses ambc.
            if (alvp.Tag.ToString() == "BA")
            {
                if (this.alxl == "PAY")
                {
                    // For "BA" only the alxl values "PAY" and "REV" rebuild ambq; with any other
                    // value ambq keeps the rows it already had.
                    RecordDetails();
                }
                else if (this.alxl == "REV")
                {
                    RecordDetails1();
                }
                alvp.DataSource = this.ambq;
                alvp.DataMember = this.ambq.Table.TableName;
            }
            else if (alvp.Tag.ToString() == "BR")
            {
                getBankDetails();
                alvp.DataSource = this.dsPrint.BankR1;
                // The data source is set again after CreateReport runs, so the report ends up
                // bound to BankR1 whatever CreateReport assigned.
                this.objGeneralPurpose.CreateReport(alvp, int.Parse(amba.SelectedValue.ToString()));
                alvp.DataSource = this.dsPrint.BankR1;
            }
            else if (alvp.Tag.ToString() == "BC")
            {
                // Both selections of alzs run FormatReport the same way.
                if (alzs.SelectedIndex == 0)
                {
                    FormatReport();
                }
                else
                {
                    FormatReport();
                }
                alvp.DataSource = this.amcc;
            }
            else
            {
                FormatReport();
                alvp.DataSource = this.ambc;
            }
            var printTool = new DevExpress.XtraReports.UI.ReportPrintTool(alvp);
            // The document is built with background page building off, before the print or preview
            // dialog opens.
            printTool.Report.CreateDocument(false);
            // alys chooses a direct print dialog, with the wait cursor reset first, over a preview
            // window.
            if (this.alys)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                printTool.PrintDialog();
            }
            else
            {
                printTool.ShowPreviewDialog();
            }
        }
        /// <summary>
        /// Definir Los detalles a mostrar en los Reportes
        /// </summary>
        private void FormatReport()
        {
            long i = ambc.Count;
            long j = 0;
            if (i > j)
            {
                // ambc is cleared only when it has rows, and any exception from clearing is
                // ignored.
                try
                {
                    ambc.Table.Clear();
                }
                catch { }
            }

            int intFirst;
            int intLast;
            if (this.ambd.Checked)
            {
                // With ambd checked every row of dvBank is printed. Otherwise only the current row
                // is printed (first = last = position).
                intLast = this.dvBank.Count - 1;
                intFirst = 0;
            }
            else
            {
                intLast = this.BindingContext[this.dvBank].Position;
                intFirst = intLast;
            }

            // DataView.Find searches on the sort key, so Customer must be sorted by AccCode before
            // each row's customer is looked up; Find returns -1 when no match exists.
            ambj.Customer.DefaultView.Sort = "AccCode";
            for (int i2 = intFirst; i2 <= intLast; ++i2)
            {
                this.BindingContext[this.ambc].AddNew();
                int newPos = this.BindingContext[this.ambc].Position;
                // For every dvBank row in the range a new ambc row is added, and newPos, read
                // right after AddNew, is where all the columns below are written.
                int intCif = ambj.Customer.DefaultView.Find(dvBank[i2]["AccCode"]);
                ambc[newPos][bv.axad(42904)] = dvBank[i2][bv.axad(42904)];
                ambc[newPos]["AccCode"] = dvBank[i2]["AccCode"];
                ambc[newPos]["transDate"] = dvBank[i2]["transDate"];
                ambc[newPos][bv.axad(18436)] = dvBank[i2][bv.axad(36464)];
                ambc[newPos]["chequeNr"] = dvBank[i2]["chequeNr"];
                ambc[newPos]["chequedate"] = dvBank[i2]["chequedate"];
                ambc[newPos][bv.axad(349242)] = dvBank[i2][bv.axad(349242)];
                ambc[newPos][bv.axad(349232)] = dvBank[i2][bv.axad(349232)];
                ambc[newPos][bv.axad(349199)] = dvBank[i2][bv.axad(349199)];
                ambc[newPos][bv.axad(336603)] = dvBank[i2][bv.axad(336603)];
                // amax is searched by its own sort key; when the value is not found that column
                // keeps its default.
                int intM1 = this.amax.Find(dvBank[i2][bv.axad(113444)]);
                if ((intM1 != -1)) ambc[newPos][bv.axad(113444)] = amax[intM1][bv.axad(4525)];

                double dblamount;
                try { dblamount = (double)dvBank[i2]["DebitAmt"]; }
                catch { dblamount = 0d; }
                // The debit amount goes out twice: once formatted as N2 and once passed through
                // StrNumber, with 0 when the cell does not unbox as a double.
                ambc[newPos][bv.axad(349656)] = dblamount.ToString("N2");
                ambc[newPos][bv.axad(97943)] = this.objGeneralPurpose.StrNumber(dblamount.ToString());

                double dblTransAmt;
                double dblCreamount;
                try { dblTransAmt = (double)dvBank[i2]["TransAmt"]; }
                catch { dblTransAmt = 0d; }
                try { dblCreamount = (double)dvBank[i2][bv.axad(349401)]; }
                catch { dblCreamount = 0d; }
                // These transaction columns are filled only for rows with a nonzero TransAmt; for
                // other rows they keep their defaults.
                if (dblTransAmt != 0d)
                {
                    ambc[newPos]["TransAmt"] = dblTransAmt.ToString("N2");
                    ambc[newPos][bv.axad(349401)] = dblCreamount.ToString("N2");
                    ambc[newPos][bv.axad(63532)] = dblCreamount.ToString("N2");
                    ambc[newPos][bv.axad(349439)] = dblTransAmt.ToString("N2");
                    ambc[newPos][bv.axad(349287)] = this.objGeneralPurpose.StrNumber(dblTransAmt.ToString());
                }

                // When the customer is found, the column keyed by bv.axad(18436), written earlier
                // from dvBank, is replaced by the customer's AreaCode.
                if ((intCif != -1))
                {
                    var _with499 = ambj.Customer.DefaultView[intCif];
                    ambc[newPos][bv.axad(18436)] = _with499["AreaCode"];
                    ambc[newPos][bv.axad(290973)] = _with499[bv.axad(290973)];
                    // Five customer fields, each trimmed, are joined with the bv.axad(64276)
                    // separator between them into one column.
                    ambc[newPos][bv.axad(349203)] = _with499[bv.axad(64318)].ToString().Trim() + bv.axad(64276) + _with499[bv.axad(64308)].ToString().Trim() + bv.axad(64276) + _with499[bv.axad(64290)].ToString().Trim() + bv.axad(64276) + _with499[bv.axad(64292)].ToString().Trim() + bv.axad(64276) + _with499[bv.axad(64464)].ToString().Trim();
                }
            }
        }
        /// <summary>
        /// Construir la sentencia Sql para la impresora
        /// </summary>
        private void getBankDetails()
        {
            System.Data.Odbc.OdbcCommand cmdBank = new System.Data.Odbc.OdbcCommand();
            cmdBank.Connection = FrmMain.ConnectionStd;
            // The query text is assembled by concatenation, with FrmMain.pszFalse used twice and
            // alxj and alxl spliced in between fixed pieces.
            cmdBank.CommandText = string.Concat(new string[] { bv.axad(756080), FrmMain.pszFalse, bv.axad(590413), this.alxj, bv.axad(590450), this.alxl, bv.axad(761682), FrmMain.pszFalse, bv.axad(756586) });
            // ODBC binds parameters by position to ? markers in the text, so the name only serves
            // to find this parameter in the collection.
            cmdBank.Parameters.Add(bv.axad(42904), System.Data.Odbc.OdbcType.NVarChar, 15);
            cmdBank.Parameters[bv.axad(42904)].Value = buttonEditDocNo.Text;
            // alwe must already hold a parameter under this name; it gets the same document
            // number, so both loads cover one document.
            this.alwe.Parameters[bv.axad(42904)].Value = buttonEditDocNo.Text;

            try
            {
                // Both print tables are emptied before loading so rows from an earlier print do
                // not remain; any error here is ignored.
                if ((this.dsPrint.BankDetailR1.Rows.Count > 0))
                {
                    this.dsPrint.BankDetailR1.Clear();
                }
                if ((this.dsPrint.BankR1.Rows.Count > 0))
                {
                    this.dsPrint.BankR1.Clear();
                }
            }
            catch { }

            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            // A failed load is ignored and leaves the table empty; then no row gets the bank name.
            try { this.dsPrint.BankR1.Load(cmdBank.ExecuteReader()); }
            catch { }
            try { this.dsPrint.BankDetailR1.Load(this.alwe.ExecuteReader()); }
            catch { }
            FrmMain.ConnectionStd.Close();

            // Only the first loaded header row gets ambe's text as remark1, and EndEdit commits
            // that change.
            if (this.dsPrint.BankR1.Rows.Count > 0)
            {
                this.dsPrint.BankR1.Rows[0]["remark1"] = ambe.Text;
                this.dsPrint.BankR1.Rows[0].EndEdit();
            }
        }
    }
}
#pragma warning restore 1591
