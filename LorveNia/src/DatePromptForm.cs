/*
 * A small dialog, fixed in size, that shows a label and a short-format date picker above two
 * buttons whose DialogResult values are OK and Cancel. The OK button is also the AcceptButton, so
 * pressing Enter chooses it, and its click sets Confirmed. After the dialog closes, the caller
 * reads that flag or the dialog result, then dateTimePicker1.Value.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

public class DatePromptForm : System.Windows.Forms.Form
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.Button button2;
    internal System.Windows.Forms.DateTimePicker dateTimePicker1;
    /// <summary>
    /// Set only by OnOkButtonClick and never cleared in this class, so a reused instance stays
    /// true.
    /// </summary>
    internal bool Confirmed;
    internal System.Windows.Forms.Label label1;
    public DatePromptForm()
    {
        //
        //Required for Windows Form Designer support
        //
        InitializeComponent();

        // RightToLeftLayout mirrors the layout only when RightToLeft is also Yes.
        if (MainForm.UseCache)
        {
            this.RightToLeftLayout = true;
        }

    }

    private void OnOkButtonClick(object e, System.EventArgs m)
    {
        Confirmed = true;
    }

    /// <summary>
    ///   Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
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
    ///   Required method for Designer support - do not modify
    ///   the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.button1 = new System.Windows.Forms.Button();
        this.button2 = new System.Windows.Forms.Button();
        this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
        this.label1 = new System.Windows.Forms.Label();
        this.SuspendLayout();
        // 
        // button1
        // 
        this.button1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
        this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.button1.Location = new System.Drawing.Point(151, 55);
        this.button1.Name = "button1";
        this.button1.Size = new System.Drawing.Size(75, 26);
        this.button1.TabIndex = 0;
        this.button1.Text = "·«Ì ‘Êœ";
        this.button1.UseVisualStyleBackColor = false;
        this.button1.Click += new System.EventHandler(this.OnOkButtonClick);
        // 
        // button2
        // 
        this.button2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
        this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.button2.Location = new System.Drawing.Point(237, 55);
        this.button2.Name = "button2";
        this.button2.Size = new System.Drawing.Size(75, 26);
        this.button2.TabIndex = 5;
        this.button2.Text = "«‰’—«›";
        this.button2.UseVisualStyleBackColor = false;
        // 
        // dateTimePicker1
        // 
        this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.dateTimePicker1.Location = new System.Drawing.Point(151, 15);
        this.dateTimePicker1.Name = "dateTimePicker1";
        this.dateTimePicker1.Size = new System.Drawing.Size(161, 22);
        this.dateTimePicker1.TabIndex = 6;
        // 
        // label1
        // 
        this.label1.Location = new System.Drawing.Point(12, 15);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(133, 23);
        this.label1.TabIndex = 7;
        this.label1.Text = "label1";
        this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // ar
        // 
        this.AcceptButton = this.button1;
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.ControlLightLight;
        this.ClientSize = new System.Drawing.Size(373, 99);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.dateTimePicker1);
        this.Controls.Add(this.button2);
        this.Controls.Add(this.button1);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.Name = "ar";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.TopMost = true;
        this.ResumeLayout(false);

    }

}
