/*
 * A Windows Forms calculator that keeps its working state in fields and uses the text box as both
 * display and entry line. Digit buttons and typed keys append text, while the operator buttons
 * pass the parsed entry through ApplyPendingOperator, which folds it into the accumulator and
 * remembers the next operator. Equals finishes the chain. Two flags coordinate clearing:
 * startNewEntry makes the next digit replace the shown value, and clearOnNextChange lets
 * TextChanged remove an operator character typed on the keyboard. Memory is held apart from the
 * chain and is flagged by the label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LorveNia
{
    public class FrmCalculator : Form
    {
        internal TextBox txtInput;
        /// <summary>The input box under the name the sales invoice screen uses.</summary>
        internal TextBox fpo => this.txtInput;
        private Button btn7;
        private Button btn8;
        private Button btn9;
        private Button btn4;
        private Button btn5;
        private Button btn6;
        private Button btn1;
        private Button btn2;
        private Button btn3;
        private Button btnAppendPercent;
        private Button btnSign;
        private Button btnAppendReciprocal;
        private Button btnClearMemory;
        private Button btnMemoryRecall;
        private Button btnMemoryStore;
        private Button btnMemoryAdd;
        private Button btnDivide;
        private Button btnSubtract;
        private Button btnAdd;
        private Button btnSqrt;
        private Button btnPercent;
        private Button btnReciprocal;
        private Button btnEqual;
        private Label lblMemory;
        private Button btnBack;
        private Button btnClearEntry;
        private Button btnClearAll;
        /// <summary>
        /// This is the left operand built up by ApplyPendingOperator. Equals and clear-all reset it
        /// to 0.
        /// </summary>
        private double accumulator;
        /// <summary>
        /// Only BtnEqual_Click writes this, and it resets it to 0 right after display, so no value
        /// carries over between presses.
        /// </summary>
        private double result;
        /// <summary>
        /// Only the store, add and clear-memory handlers change this. Clear-all leaves it alone.
        /// </summary>
        private double memory;
        /// <summary>
        /// This holds "+", "-", "*", "/" or empty. It starts as null, which falls to the same else
        /// branch as empty in both ApplyPendingOperator and BtnEqual_Click.
        /// </summary>
        private string pendingOperator;
        /// <summary>
        /// Operators, equals, sqrt and the memory recall, store and add handlers set this.
        /// ResetEntryIfNeeded and the KeyPress fallback clear it.
        /// </summary>
        private bool startNewEntry;
        /// <summary>
        /// KeyPress sets this only for the four operator keys, and TxtInput_TextChanged consumes
        /// it.
        /// </summary>
        private bool clearOnNextChange;
        private bool isNegated;
        private Button btnMultiply;
        private Container components;

        public FrmCalculator()
        {
            // Every control field is null until this runs, so no handler can fire before
            // construction completes.
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// This creates and lays out all controls on a grid of 56-pixel columns (x 16, 80, 136 and
        /// so on) and 48-pixel rows (y 72, 120, 168, 216, 264), with digits 1–3 on the upper row.
        /// Each button's action comes from the handler wired here, not from its caption. The MC
        /// caption runs BtnMemoryStore_Click, the M caption runs BtnMemoryAdd_Click, and C runs
        /// BtnClearMemory_Click. All buttons have TabStop off.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resourceManager = new ComponentResourceManager(typeof(FrmCalculator));
            this.txtInput = new TextBox();
            this.btn7 = new Button();
            this.btn8 = new Button();
            this.btn9 = new Button();
            this.btn4 = new Button();
            this.btn5 = new Button();
            this.btn6 = new Button();
            this.btn1 = new Button();
            this.btn2 = new Button();
            this.btn3 = new Button();
            this.btnAppendPercent = new Button();
            this.btnSign = new Button();
            this.btnAppendReciprocal = new Button();
            this.btnClearMemory = new Button();
            this.btnMemoryRecall = new Button();
            this.btnMemoryStore = new Button();
            this.btnMemoryAdd = new Button();
            this.btnDivide = new Button();
            this.btnMultiply = new Button();
            this.btnSubtract = new Button();
            this.btnAdd = new Button();
            this.btnSqrt = new Button();
            this.btnPercent = new Button();
            this.btnReciprocal = new Button();
            this.btnEqual = new Button();
            this.lblMemory = new Label();
            this.btnBack = new Button();
            this.btnClearEntry = new Button();
            this.btnClearAll = new Button();
            this.SuspendLayout();
            this.txtInput.BackColor = SystemColors.HighlightText;
            this.txtInput.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.txtInput.ForeColor = SystemColors.ActiveCaptionText;
            this.txtInput.Location = new Point(16, 16);
            this.txtInput.Name = "txt_Input";
            this.txtInput.Size = new Size(328, 24);
            this.txtInput.TabIndex = 0;
            this.txtInput.TabStop = false;
            this.txtInput.TextAlign = HorizontalAlignment.Right;
            this.txtInput.TextChanged += new EventHandler(this.TxtInput_TextChanged);
            this.txtInput.KeyPress += new KeyPressEventHandler(this.TxtInput_KeyPress);
            this.btn7.BackColor = SystemColors.InactiveCaption;
            this.btn7.FlatStyle = FlatStyle.System;
            this.btn7.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.btn7.ForeColor = SystemColors.ActiveCaptionText;
            this.btn7.Location = new Point(80, 216);
            this.btn7.Name = "bt_07";
            this.btn7.Size = new Size(40, 32);
            this.btn7.TabIndex = 1;
            this.btn7.TabStop = false;
            this.btn7.Text = "7";
            this.btn7.UseVisualStyleBackColor = false;
            this.btn7.Click += new EventHandler(this.Button7_Click);
            this.btn8.BackColor = SystemColors.InactiveCaption;
            this.btn8.FlatStyle = FlatStyle.System;
            this.btn8.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.btn8.ForeColor = SystemColors.ActiveCaptionText;
            this.btn8.Location = new Point(136, 216);
            this.btn8.Name = "bt_08";
            this.btn8.Size = new Size(40, 32);
            this.btn8.TabIndex = 2;
            this.btn8.TabStop = false;
            this.btn8.Text = "8";
            this.btn8.UseVisualStyleBackColor = false;
            this.btn8.Click += new EventHandler(this.Button8_Click);
            this.btn9.BackColor = SystemColors.InactiveCaption;
            this.btn9.FlatStyle = FlatStyle.System;
            this.btn9.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.btn9.ForeColor = SystemColors.ActiveCaptionText;
            this.btn9.Location = new Point(192, 216);
            this.btn9.Name = "bt_09";
            this.btn9.Size = new Size(40, 32);
            this.btn9.TabIndex = 3;
            this.btn9.TabStop = false;
            this.btn9.Text = "9";
            this.btn9.UseVisualStyleBackColor = false;
            this.btn9.Click += new EventHandler(this.Button9_Click);
            this.btn4.BackColor = SystemColors.InactiveCaption;
            this.btn4.FlatStyle = FlatStyle.System;
            this.btn4.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.btn4.ForeColor = SystemColors.ActiveCaptionText;
            this.btn4.Location = new Point(80, 168);
            this.btn4.Name = "bt_04";
            this.btn4.Size = new Size(40, 32);
            this.btn4.TabIndex = 4;
            this.btn4.TabStop = false;
            this.btn4.Text = "4";
            this.btn4.UseVisualStyleBackColor = false;
            this.btn4.Click += new EventHandler(this.Button4_Click);
            this.btn5.BackColor = SystemColors.InactiveCaption;
            this.btn5.FlatStyle = FlatStyle.System;
            this.btn5.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.btn5.ForeColor = SystemColors.ActiveCaptionText;
            this.btn5.Location = new Point(136, 168);
            this.btn5.Name = "bt_05";
            this.btn5.Size = new Size(40, 32);
            this.btn5.TabIndex = 5;
            this.btn5.TabStop = false;
            this.btn5.Text = "5";
            this.btn5.UseVisualStyleBackColor = false;
            this.btn5.Click += new EventHandler(this.Button5_Click);
            this.btn6.BackColor = SystemColors.InactiveCaption;
            this.btn6.FlatStyle = FlatStyle.System;
            this.btn6.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.btn6.ForeColor = SystemColors.ActiveCaptionText;
            this.btn6.Location = new Point(192, 168);
            this.btn6.Name = "bt_06";
            this.btn6.Size = new Size(40, 32);
            this.btn6.TabIndex = 6;
            this.btn6.TabStop = false;
            this.btn6.Text = "6";
            this.btn6.UseVisualStyleBackColor = false;
            this.btn6.Click += new EventHandler(this.Button6_Click);
            this.btn1.BackColor = SystemColors.InactiveCaption;
            this.btn1.FlatStyle = FlatStyle.System;
            this.btn1.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.btn1.ForeColor = SystemColors.ActiveCaptionText;
            this.btn1.Location = new Point(80, 120);
            this.btn1.Name = "bt_01";
            this.btn1.Size = new Size(40, 32);
            this.btn1.TabIndex = 7;
            this.btn1.TabStop = false;
            this.btn1.Text = "1";
            this.btn1.UseVisualStyleBackColor = false;
            this.btn1.Click += new EventHandler(this.Button1_Click);
            this.btn2.BackColor = SystemColors.InactiveCaption;
            this.btn2.FlatStyle = FlatStyle.System;
            this.btn2.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.btn2.ForeColor = SystemColors.ActiveCaptionText;
            this.btn2.Location = new Point(136, 120);
            this.btn2.Name = "bt_02";
            this.btn2.Size = new Size(40, 32);
            this.btn2.TabIndex = 8;
            this.btn2.TabStop = false;
            this.btn2.Text = "2";
            this.btn2.UseVisualStyleBackColor = false;
            this.btn2.Click += new EventHandler(this.Button2_Click);
            this.btn3.BackColor = SystemColors.InactiveCaption;
            this.btn3.FlatStyle = FlatStyle.System;
            this.btn3.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.btn3.ForeColor = SystemColors.ActiveCaptionText;
            this.btn3.Location = new Point(192, 120);
            this.btn3.Name = "bt_03";
            this.btn3.Size = new Size(40, 32);
            this.btn3.TabIndex = 9;
            this.btn3.TabStop = false;
            this.btn3.Text = "3";
            this.btn3.UseVisualStyleBackColor = false;
            this.btn3.Click += new EventHandler(this.Button3_Click);
            this.btnAppendPercent.BackColor = SystemColors.InactiveCaption;
            this.btnAppendPercent.FlatStyle = FlatStyle.System;
            this.btnAppendPercent.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.btnAppendPercent.ForeColor = SystemColors.ActiveCaptionText;
            this.btnAppendPercent.Location = new Point(80, 264);
            this.btnAppendPercent.Name = "bt_10";
            this.btnAppendPercent.Size = new Size(40, 33);
            this.btnAppendPercent.TabIndex = 0;
            this.btnAppendPercent.TabStop = false;
            this.btnAppendPercent.Text = "%";
            this.btnAppendPercent.UseVisualStyleBackColor = false;
            this.btnAppendPercent.Click += new EventHandler(this.BtnAppendPercent_Click);
            this.btnSign.BackColor = SystemColors.InactiveCaption;
            this.btnSign.FlatStyle = FlatStyle.System;
            this.btnSign.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.btnSign.ForeColor = SystemColors.ActiveCaptionText;
            this.btnSign.Location = new Point(136, 264);
            this.btnSign.Name = "bt_11";
            this.btnSign.Size = new Size(40, 33);
            this.btnSign.TabIndex = 11;
            this.btnSign.TabStop = false;
            this.btnSign.Text = "+/-";
            this.btnSign.UseVisualStyleBackColor = false;
            this.btnSign.Click += new EventHandler(this.BtnSign_Click);
            this.btnAppendReciprocal.BackColor = SystemColors.InactiveCaption;
            this.btnAppendReciprocal.FlatStyle = FlatStyle.System;
            this.btnAppendReciprocal.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.btnAppendReciprocal.ForeColor = SystemColors.ActiveCaptionText;
            this.btnAppendReciprocal.Location = new Point(192, 264);
            this.btnAppendReciprocal.Name = "bt_12";
            this.btnAppendReciprocal.Size = new Size(40, 33);
            this.btnAppendReciprocal.TabIndex = 12;
            this.btnAppendReciprocal.TabStop = false;
            this.btnAppendReciprocal.Text = "1/x";
            this.btnAppendReciprocal.UseVisualStyleBackColor = false;
            this.btnAppendReciprocal.Click += new EventHandler(this.BtnAppendReciprocal_Click);
            this.btnClearMemory.BackColor = SystemColors.InactiveCaption;
            this.btnClearMemory.FlatStyle = FlatStyle.System;
            this.btnClearMemory.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnClearMemory.ForeColor = SystemColors.ActiveCaptionText;
            this.btnClearMemory.Location = new Point(16, 120);
            this.btnClearMemory.Name = "bt_BackSpace";
            this.btnClearMemory.Size = new Size(40, 32);
            this.btnClearMemory.TabIndex = 13;
            this.btnClearMemory.TabStop = false;
            this.btnClearMemory.Text = "C";
            this.btnClearMemory.UseVisualStyleBackColor = false;
            this.btnClearMemory.Click += new EventHandler(this.BtnClearMemory_Click);
            this.btnMemoryRecall.BackColor = SystemColors.InactiveCaption;
            this.btnMemoryRecall.FlatStyle = FlatStyle.System;
            this.btnMemoryRecall.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnMemoryRecall.ForeColor = SystemColors.ActiveCaptionText;
            this.btnMemoryRecall.Location = new Point(16, 168);
            this.btnMemoryRecall.Name = "bt_memoryRecover";
            this.btnMemoryRecall.Size = new Size(40, 32);
            this.btnMemoryRecall.TabIndex = 14;
            this.btnMemoryRecall.TabStop = false;
            this.btnMemoryRecall.Text = "MR";
            this.btnMemoryRecall.UseVisualStyleBackColor = false;
            this.btnMemoryRecall.Click += new EventHandler(this.BtnMemoryRecall_Click);
            this.btnMemoryStore.BackColor = SystemColors.InactiveCaption;
            this.btnMemoryStore.FlatStyle = FlatStyle.System;
            this.btnMemoryStore.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnMemoryStore.ForeColor = SystemColors.ActiveCaptionText;
            this.btnMemoryStore.Location = new Point(16, 216);
            this.btnMemoryStore.Name = "bt_memoryCancel";
            this.btnMemoryStore.Size = new Size(40, 32);
            this.btnMemoryStore.TabIndex = 15;
            this.btnMemoryStore.TabStop = false;
            this.btnMemoryStore.Text = "MC";
            this.btnMemoryStore.UseVisualStyleBackColor = false;
            this.btnMemoryStore.Click += new EventHandler(this.BtnMemoryStore_Click);
            this.btnMemoryAdd.BackColor = SystemColors.InactiveCaption;
            this.btnMemoryAdd.FlatStyle = FlatStyle.System;
            this.btnMemoryAdd.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnMemoryAdd.ForeColor = SystemColors.ActiveCaptionText;
            this.btnMemoryAdd.Location = new Point(16, 264);
            this.btnMemoryAdd.Name = "bt_memoryClear";
            this.btnMemoryAdd.Size = new Size(40, 33);
            this.btnMemoryAdd.TabIndex = 16;
            this.btnMemoryAdd.TabStop = false;
            this.btnMemoryAdd.Text = "M";
            this.btnMemoryAdd.UseVisualStyleBackColor = false;
            this.btnMemoryAdd.Click += new EventHandler(this.BtnMemoryAdd_Click);
            this.btnDivide.BackColor = SystemColors.InactiveCaption;
            this.btnDivide.FlatStyle = FlatStyle.System;
            this.btnDivide.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.btnDivide.ForeColor = SystemColors.ActiveCaptionText;
            this.btnDivide.Location = new Point(248, 120);
            this.btnDivide.Name = "bt_mutiply";
            this.btnDivide.Size = new Size(40, 32);
            this.btnDivide.TabIndex = 17;
            this.btnDivide.TabStop = false;
            this.btnDivide.Text = "/";
            this.btnDivide.UseVisualStyleBackColor = false;
            this.btnDivide.Click += new EventHandler(this.BtnDivide_Click);
            this.btnMultiply.BackColor = SystemColors.InactiveCaption;
            this.btnMultiply.FlatStyle = FlatStyle.System;
            this.btnMultiply.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.btnMultiply.ForeColor = SystemColors.ActiveCaptionText;
            this.btnMultiply.Location = new Point(248, 168);
            this.btnMultiply.Name = "bt_cross";
            this.btnMultiply.Size = new Size(40, 32);
            this.btnMultiply.TabIndex = 18;
            this.btnMultiply.TabStop = false;
            this.btnMultiply.Text = "X";
            this.btnMultiply.UseVisualStyleBackColor = false;
            this.btnMultiply.Click += new EventHandler(this.BtnMultiply_Click);
            this.btnSubtract.BackColor = SystemColors.InactiveCaption;
            this.btnSubtract.FlatStyle = FlatStyle.System;
            this.btnSubtract.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.btnSubtract.ForeColor = SystemColors.ActiveCaptionText;
            this.btnSubtract.Location = new Point(248, 216);
            this.btnSubtract.Name = "bt_delete";
            this.btnSubtract.Size = new Size(40, 32);
            this.btnSubtract.TabIndex = 19;
            this.btnSubtract.TabStop = false;
            this.btnSubtract.Text = "-";
            this.btnSubtract.UseVisualStyleBackColor = false;
            this.btnSubtract.Click += new EventHandler(this.BtnSubtract_Click);
            this.btnAdd.BackColor = SystemColors.InactiveCaption;
            this.btnAdd.FlatStyle = FlatStyle.System;
            this.btnAdd.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.btnAdd.ForeColor = SystemColors.ActiveCaptionText;
            this.btnAdd.Location = new Point(248, 264);
            this.btnAdd.Name = "bt_Faster";
            this.btnAdd.Size = new Size(40, 33);
            this.btnAdd.TabIndex = 20;
            this.btnAdd.TabStop = false;
            this.btnAdd.Text = "+";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new EventHandler(this.BtnAdd_Click);
            this.btnSqrt.BackColor = SystemColors.InactiveCaption;
            this.btnSqrt.FlatStyle = FlatStyle.System;
            this.btnSqrt.Font = new Font("Microsoft Sans Serif", 7.8f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.btnSqrt.ForeColor = SystemColors.ActiveCaptionText;
            this.btnSqrt.Location = new Point(304, 120);
            this.btnSqrt.Name = "bt_X2";
            this.btnSqrt.Size = new Size(40, 32);
            this.btnSqrt.TabIndex = 21;
            this.btnSqrt.TabStop = false;
            this.btnSqrt.Text = "√";
            this.btnSqrt.UseVisualStyleBackColor = false;
            this.btnSqrt.Click += new EventHandler(this.BtnSqrt_Click);
            this.btnPercent.BackColor = SystemColors.InactiveCaption;
            this.btnPercent.FlatStyle = FlatStyle.System;
            this.btnPercent.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.btnPercent.ForeColor = SystemColors.ActiveCaptionText;
            this.btnPercent.Location = new Point(304, 168);
            this.btnPercent.Name = "bt_Percent";
            this.btnPercent.Size = new Size(40, 32);
            this.btnPercent.TabIndex = 22;
            this.btnPercent.TabStop = false;
            this.btnPercent.Text = "%";
            this.btnPercent.UseVisualStyleBackColor = false;
            this.btnPercent.Click += new EventHandler(this.BtnPercent_Click);
            this.btnReciprocal.BackColor = SystemColors.InactiveCaption;
            this.btnReciprocal.FlatStyle = FlatStyle.System;
            this.btnReciprocal.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.btnReciprocal.ForeColor = SystemColors.ActiveCaptionText;
            this.btnReciprocal.Location = new Point(304, 216);
            this.btnReciprocal.Name = "bt_sqr";
            this.btnReciprocal.Size = new Size(40, 32);
            this.btnReciprocal.TabIndex = 23;
            this.btnReciprocal.TabStop = false;
            this.btnReciprocal.Text = "1/x";
            this.btnReciprocal.UseVisualStyleBackColor = false;
            this.btnReciprocal.Click += new EventHandler(this.BtnReciprocal_Click);
            this.btnEqual.BackColor = SystemColors.InactiveCaption;
            this.btnEqual.FlatStyle = FlatStyle.System;
            this.btnEqual.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.btnEqual.ForeColor = SystemColors.ActiveCaptionText;
            this.btnEqual.Location = new Point(304, 264);
            this.btnEqual.Name = "bt_Equal";
            this.btnEqual.Size = new Size(40, 33);
            this.btnEqual.TabIndex = 24;
            this.btnEqual.TabStop = false;
            this.btnEqual.Text = "=";
            this.btnEqual.UseVisualStyleBackColor = false;
            this.btnEqual.Click += new EventHandler(this.BtnEqual_Click);
            this.lblMemory.BackColor = SystemColors.HighlightText;
            this.lblMemory.BorderStyle = BorderStyle.FixedSingle;
            this.lblMemory.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)222);
            this.lblMemory.ForeColor = Color.Red;
            this.lblMemory.Location = new Point(16, 72);
            this.lblMemory.Name = "lb_memoryView";
            this.lblMemory.Size = new Size(40, 32);
            this.lblMemory.TabIndex = 25;
            this.lblMemory.TextAlign = ContentAlignment.MiddleCenter;
            this.btnBack.BackColor = SystemColors.InactiveCaption;
            this.btnBack.FlatStyle = FlatStyle.System;
            this.btnBack.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnBack.ForeColor = SystemColors.ActiveCaptionText;
            this.btnBack.Location = new Point(80, 72);
            this.btnBack.Name = "bt_back";
            this.btnBack.Size = new Size(96, 32);
            this.btnBack.TabIndex = 26;
            this.btnBack.TabStop = false;
            this.btnBack.Text = "←";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new EventHandler(this.BtnBack_Click);
            this.btnClearEntry.BackColor = SystemColors.InactiveCaption;
            this.btnClearEntry.FlatStyle = FlatStyle.System;
            this.btnClearEntry.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.btnClearEntry.ForeColor = SystemColors.ActiveCaptionText;
            this.btnClearEntry.Location = new Point(192, 72);
            this.btnClearEntry.Name = "bt_cancel";
            this.btnClearEntry.Size = new Size(72, 32);
            this.btnClearEntry.TabIndex = 27;
            this.btnClearEntry.TabStop = false;
            this.btnClearEntry.Text = "CE";
            this.btnClearEntry.UseVisualStyleBackColor = false;
            this.btnClearEntry.Click += new EventHandler(this.BtnClearEntry_Click);
            this.btnClearAll.BackColor = SystemColors.InactiveCaption;
            this.btnClearAll.FlatStyle = FlatStyle.System;
            this.btnClearAll.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.btnClearAll.ForeColor = SystemColors.ActiveCaptionText;
            this.btnClearAll.Location = new Point(272, 72);
            this.btnClearAll.Name = "bt_clear";
            this.btnClearAll.Size = new Size(72, 32);
            this.btnClearAll.TabIndex = 28;
            this.btnClearAll.TabStop = false;
            this.btnClearAll.Text = "ESC";
            this.btnClearAll.UseVisualStyleBackColor = false;
            this.btnClearAll.Click += new EventHandler(this.BtnClearAll_Click);
            this.AutoScaleBaseSize = new Size(6, 15);
            this.BackColor = SystemColors.ControlLightLight;
            this.ClientSize = new Size(362, 315);
            this.Controls.Add(this.btnClearAll);
            this.Controls.Add(this.btnClearEntry);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.lblMemory);
            this.Controls.Add(this.btnEqual);
            this.Controls.Add(this.btnReciprocal);
            this.Controls.Add(this.btnPercent);
            this.Controls.Add(this.btnSqrt);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnSubtract);
            this.Controls.Add(this.btnMultiply);
            this.Controls.Add(this.btnDivide);
            this.Controls.Add(this.btnMemoryAdd);
            this.Controls.Add(this.btnMemoryStore);
            this.Controls.Add(this.btnMemoryRecall);
            this.Controls.Add(this.btnClearMemory);
            this.Controls.Add(this.btnAppendReciprocal);
            this.Controls.Add(this.btnSign);
            this.Controls.Add(this.btnAppendPercent);
            this.Controls.Add(this.btn3);
            this.Controls.Add(this.btn2);
            this.Controls.Add(this.btn1);
            this.Controls.Add(this.btn6);
            this.Controls.Add(this.btn5);
            this.Controls.Add(this.btn4);
            this.Controls.Add(this.btn9);
            this.Controls.Add(this.btn8);
            this.Controls.Add(this.btn7);
            this.Controls.Add(this.txtInput);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resourceManager.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.Name = "FrmCalculator";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Calculator";
            this.Activated += new EventHandler(this.FrmCalculator_Activated);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Each digit handler resets first, so after equals shows 5, pressing 2 displays "2" rather
        /// than "52".
        /// </summary>
        private void Button2_Click(object sender, EventArgs e)
        {
            this.ResetEntryIfNeeded();
            this.txtInput.Text += "2";
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            this.ResetEntryIfNeeded();
            this.txtInput.Text += "1";
        }

        private void Button3_Click(object sender, EventArgs e)
        {
            this.ResetEntryIfNeeded();
            this.txtInput.Text += "3";
        }

        private void Button4_Click(object sender, EventArgs e)
        {
            this.ResetEntryIfNeeded();
            this.txtInput.Text += "4";
        }

        private void Button5_Click(object sender, EventArgs e)
        {
            this.ResetEntryIfNeeded();
            this.txtInput.Text += "5";
        }

        private void Button6_Click(object sender, EventArgs e)
        {
            this.ResetEntryIfNeeded();
            this.txtInput.Text += "6";
        }

        private void Button7_Click(object sender, EventArgs e)
        {
            this.ResetEntryIfNeeded();
            this.txtInput.Text += "7";
        }

        private void Button8_Click(object sender, EventArgs e)
        {
            this.ResetEntryIfNeeded();
            this.txtInput.Text += "8";
        }

        private void Button9_Click(object sender, EventArgs e)
        {
            this.ResetEntryIfNeeded();
            this.txtInput.Text += "9";
        }

        /// <summary>
        /// This appends a literal '%' character. "50%" does not parse, so a later operator or
        /// equals reads the entry as 0.
        /// </summary>
        private void BtnAppendPercent_Click(object sender, EventArgs e)
        {
            this.ResetEntryIfNeeded();
            this.txtInput.Text += "%";
        }

        /// <summary>
        /// Toggles a leading minus. The text, not the isNegated flag, decides whether a minus is
        /// added or the first character is removed.
        /// </summary>
        private void BtnSign_Click(object sender, EventArgs e)
        {
            // This does not consult startNewEntry, so pressing it after equals negates the shown
            // result in place (5 becomes -5) and the next digit still starts a fresh entry.
            if (!this.txtInput.Text.StartsWith("-"))
            {
                this.txtInput.Text = "-" + this.txtInput.Text;
                this.isNegated = true;
                return;
            }
            // Here the first character is the leading '-'.
            this.txtInput.Text = this.txtInput.Text.Substring(1, this.txtInput.Text.Length - 1);
            this.isNegated = false;
        }

        /// <summary>
        /// This appends the literal text "1/x", which, like the appended '%', makes the entry parse
        /// as 0.
        /// </summary>
        private void BtnAppendReciprocal_Click(object sender, EventArgs e)
        {
            this.ResetEntryIfNeeded();
            this.txtInput.Text += "1/x";
        }

        /// <summary>
        /// Removes the last character. On an empty box Substring throws, and the catch leaves the
        /// box empty.
        /// </summary>
        private void BtnBack_Click(object sender, EventArgs e)
        {
            try
            {
                this.txtInput.Text = this.txtInput.Text.Substring(0, this.txtInput.Text.Length - 1);
            }
            catch
            {
            }
        }

        private void BtnClearEntry_Click(object sender, EventArgs e)
        {
            // Only the entry is cleared, and the accumulator and operator survive. For example, 8
            // + 3 CE 4 = gives 12.
            this.txtInput.Text = string.Empty;
        }

        /// <summary>
        /// Resets the calculation, but memory and its marker are kept.
        /// </summary>
        private void BtnClearAll_Click(object sender, EventArgs e)
        {
            this.txtInput.Text = string.Empty;
            this.result = 0.0;
            this.accumulator = 0.0;
            this.pendingOperator = string.Empty;
            this.isNegated = false;
            // The box is already empty, so no new-entry clear is needed.
            this.startNewEntry = false;
        }

        /// <summary>
        /// Clears memory and hides the marker.
        /// </summary>
        private void BtnClearMemory_Click(object sender, EventArgs e)
        {
            this.memory = 0.0;
            this.lblMemory.Text = string.Empty;
        }

        private void BtnMemoryRecall_Click(object sender, EventArgs e)
        {
            this.txtInput.Text = this.memory.ToString();
            // Setting this makes the next digit replace the recalled value instead of extending
            // it.
            this.startNewEntry = true;
        }

        /// <summary>
        /// Unparseable text leaves memory unchanged, but the marker and new-entry flag are still
        /// set.
        /// </summary>
        private void BtnMemoryStore_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty box throws a FormatException here, and the catch leaves memory as it
                // was.
                this.memory = Convert.ToDouble(this.txtInput.Text);
            }
            catch
            {
            }
            this.lblMemory.Text = "M";
            this.startNewEntry = true;
        }

        /// <summary>
        /// Adds the entry to memory. As with store, unparseable text adds nothing.
        /// </summary>
        private void BtnMemoryAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The entry is added to whatever memory already holds. Store and add both set the
                // marker, so the marker shows after either one.
                this.memory += Convert.ToDouble(this.txtInput.Text);
            }
            catch
            {
            }
            this.lblMemory.Text = "M";
            this.startNewEntry = true;
        }

        private void BtnDivide_Click(object sender, EventArgs e)
        {
            this.ApplyPendingOperator();
            // The previous operator is applied before the new one is recorded. For example, 6 − 2
            // ÷ makes the accumulator 4 and leaves "/" pending.
            this.pendingOperator = "/";
        }

        private void BtnMultiply_Click(object sender, EventArgs e)
        {
            this.ApplyPendingOperator();
            this.pendingOperator = "*";
        }

        private void BtnSubtract_Click(object sender, EventArgs e)
        {
            this.ApplyPendingOperator();
            this.pendingOperator = "-";
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            this.ApplyPendingOperator();
            this.pendingOperator = "+";
        }

        /// <summary>
        /// Replaces the entry with its square root. Zero or unparseable text shows 0. The next
        /// digit starts a new entry.
        /// </summary>
        private void BtnSqrt_Click(object sender, EventArgs e)
        {
            double num1 = 0.0;
            double num2 = num1;
            try
            {
                num2 = Convert.ToDouble(this.txtInput.Text);
            }
            catch
            {
            }
            // A negative entry passes this check, and Math.Sqrt returns NaN, so the culture's NaN
            // symbol is shown.
            if (num2 != 0.0)
                num2 = Math.Sqrt(num2);
            this.txtInput.Text = num2.ToString();
            this.startNewEntry = true;
        }

        /// <summary>
        /// Divides the entry by 100, so 50 becomes 0.5. Unlike sqrt, this does not flag a new
        /// entry, so further digits are appended.
        /// </summary>
        private void BtnPercent_Click(object sender, EventArgs e)
        {
            double num1 = 0.0;
            double num2 = num1;
            try
            {
                num2 = Convert.ToDouble(this.txtInput.Text);
            }
            catch
            {
            }
            if (num2 != num1)
                num2 /= 100.0;
            // With no new-entry flag set, typing 5 after 50 % displays 0.55.
            this.txtInput.Text = num2.ToString();
        }

        /// <summary>
        /// Replaces the entry with 1/x, so 4 becomes 0.25. Zero or unparseable text stays 0 instead
        /// of becoming infinity.
        /// </summary>
        private void BtnReciprocal_Click(object sender, EventArgs e)
        {
            double num1 = 0.0;
            double num2 = num1;
            try
            {
                num2 = Convert.ToDouble(this.txtInput.Text);
            }
            catch
            {
            }
            if (num2 != num1)
                num2 = 1.0 / num2;
            // As with percent, the result stays open for appending, so 4, 1/x and then 1 displays
            // 0.251.
            this.txtInput.Text = num2.ToString();
        }

        /// <summary>
        /// Finishes the pending operation and shows the result. Accumulator, result and operator
        /// are then reset, so the next operator press takes the displayed value as its first
        /// operand.
        /// </summary>
        private void BtnEqual_Click(object sender, EventArgs e)
        {
            double num1 = 0.0;
            double num2 = num1;
            try
            {
                num2 = Convert.ToDouble(this.txtInput.Text);
            }
            catch
            {
            }
            // A finished chain such as 2 + 3 = arrives here with the accumulator at 2 and the
            // operator "+", giving a result of 5.
            if (this.pendingOperator == "+")
                this.result = this.accumulator + num2;
            else if (this.pendingOperator == "-")
                this.result = this.accumulator - num2;
            else if (this.pendingOperator == "*")
                this.result = this.accumulator * num2;
            else if (this.pendingOperator == "/")
            {
                // With a zero divisor, result keeps its value, which every path leaves at 0. So 5
                // / 0 = displays 0.
                if (num2 != num1)
                    this.result = this.accumulator / num2;
            }
            else
                this.result = num2;
            // The result is formatted in the current culture, which keeps it parseable by a later
            // operator press or memory store.
            this.txtInput.Text = this.result.ToString();
            // The text is selected so that typing replaces it.
            this.txtInput.SelectAll();
            this.accumulator = 0.0;
            this.result = 0.0;
            this.pendingOperator = string.Empty;
            this.startNewEntry = true;
        }

        /// <summary>
        /// Clears the box before the first character of a new entry, after an operator, equals,
        /// sqrt or a memory action.
        /// </summary>
        private void ResetEntryIfNeeded()
        {
            if (!this.startNewEntry)
                return;
            this.txtInput.Text = string.Empty;
            this.startNewEntry = false;
        }

        /// <summary>
        /// Folds the displayed number into the accumulator using the operator chosen earlier, so
        /// chains are evaluated left to right with no precedence. For example, 2 + 3 × 4 = gives 5
        /// × 4 = 20. If no operator is pending (first operand, or after equals or clear), the entry
        /// becomes the accumulator. An empty or unparseable entry counts as 0.
        /// </summary>
        private void ApplyPendingOperator()
        {
            double num1 = 0.0;
            double num2 = num1;
            try
            {
                // An empty box, such as after two operator presses in a row, reads as 0. So 5 × ×
                // sets the accumulator to 0, 5 + + leaves it at 5, and 5 ÷ ÷ leaves it at 5 under
                // the zero-divisor rule.
                num2 = Convert.ToDouble(this.txtInput.Text);
            }
            catch
            {
            }
            // On the first operator press the operator is still null, so the else branch copies
            // the entry into the accumulator.
            if (this.pendingOperator == "+")
                this.accumulator += num2;
            else if (this.pendingOperator == "-")
                this.accumulator -= num2;
            else if (this.pendingOperator == "*")
                this.accumulator *= num2;
            else if (this.pendingOperator == "/")
            {
                // A zero divisor leaves the accumulator unchanged rather than producing infinity.
                if (num2 != num1)
                    this.accumulator /= num2;
            }
            else
                this.accumulator = num2;
            // The display is emptied and a new entry is flagged, so the next digit starts the
            // second operand.
            this.txtInput.Text = string.Empty;
            this.startNewEntry = true;
        }

        /// <summary>
        /// KeyPress runs before the typed character reaches the box. Operator keys go through the
        /// same path as the buttons. Other keys start a fresh entry when one is flagged.
        /// </summary>
        private void TxtInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            EventArgs empty = EventArgs.Empty;
            // Enter acts like the equals button.
            if (e.KeyChar == '\r')
            {
                this.BtnEqual_Click(sender, empty);
            }
            else if (e.KeyChar == '*')
            {
                this.BtnMultiply_Click(sender, empty);
                // ApplyPendingOperator has already emptied the box, but the '*' itself is inserted
                // after this handler returns. The flag makes TextChanged wipe that character. It
                // is set after the call so the clear inside the call does not use it up.
                this.clearOnNextChange = true;
            }
            else if (e.KeyChar == '/')
            {
                this.BtnDivide_Click(sender, empty);
                this.clearOnNextChange = true;
            }
            else if (e.KeyChar == '-')
            {
                // Since a typed '-' always means subtract, a leading minus sign can only come from
                // the +/- button.
                this.BtnSubtract_Click(sender, empty);
                this.clearOnNextChange = true;
            }
            else if (e.KeyChar == '+')
            {
                this.BtnAdd_Click(sender, empty);
                this.clearOnNextChange = true;
            }
            else
            {
                // Digits and every other key are not filtered. They pass through to the box, which
                // is emptied first only when a new entry is flagged. For example, after equals
                // shows 5, typing 3 leaves "3".
                if (!this.startNewEntry)
                    return;
                this.txtInput.Text = string.Empty;
                this.startNewEntry = false;
            }
        }

        /// <summary>
        /// Focus goes back to the box on every activation so keyboard entry keeps working. All
        /// buttons have TabStop off.
        /// </summary>
        private void FrmCalculator_Activated(object sender, EventArgs e)
        {
            this.txtInput.Focus();
        }

        /// <summary>
        /// Runs once per pending flag. Setting Text here raises TextChanged again, which returns
        /// early because the flag is cleared by then.
        /// </summary>
        private void TxtInput_TextChanged(object sender, EventArgs e)
        {
            // Code that sets Text, such as the digit buttons and ApplyPendingOperator, also raises
            // this event, but it does nothing unless a keyboard operator set the flag.
            if (!this.clearOnNextChange)
                return;
            this.txtInput.Text = string.Empty;
            this.clearOnNextChange = false;
        }
    }
}
