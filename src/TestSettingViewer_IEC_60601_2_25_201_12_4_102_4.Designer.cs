using System;
using System.Windows.Forms;
namespace MivoZa
{
    partial class TestSettingViewer_IEC_60601_2_25_201_12_4_102_4
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numOffsetVp;
        private System.Windows.Forms.Label labelDCOffsetBegin;
        private System.Windows.Forms.Label labelDCOffset;
        private System.Windows.Forms.NumericUpDown numDCOffset;
        private System.Windows.Forms.Label labelDCOffsetUnit;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            numOffsetVp = new NumericUpDown();
            labelDCOffsetBegin = new Label();
            labelDCOffset = new Label();
            numDCOffset = new NumericUpDown();
            labelDCOffsetUnit = new Label();
            ((System.ComponentModel.ISupportInitialize)numOffsetVp).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numDCOffset).BeginInit();
            SuspendLayout();
            label1.Location = new System.Drawing.Point(171, 38);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(37, 19);
            label1.TabIndex = 7;
            label1.Text = "mm";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            numOffsetVp.AccessibleName = "numOffsetVp";
            numOffsetVp.DecimalPlaces = 1;
            numOffsetVp.Location = new System.Drawing.Point(112, 36);
            numOffsetVp.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            numOffsetVp.Name = "numOffsetVp";
            numOffsetVp.Size = new System.Drawing.Size(58, 23);
            numOffsetVp.TabIndex = 6;
            numOffsetVp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            numOffsetVp.Value = new decimal(new int[] { 1, 0, 0, 0 });
            numOffsetVp.ValueChanged += new EventHandler(onOffsetVpValueChanged);
            labelDCOffsetBegin.Location = new System.Drawing.Point(3, 38);
            labelDCOffsetBegin.Name = "labelDCOffsetBegin";
            labelDCOffsetBegin.Size = new System.Drawing.Size(107, 19);
            labelDCOffsetBegin.TabIndex = 5;
            labelDCOffsetBegin.Text = "2s at switch lead";
            labelDCOffsetBegin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelDCOffset.AutoSize = true;
            labelDCOffset.Location = new System.Drawing.Point(3, 9);
            labelDCOffset.Name = "labelDCOffset";
            labelDCOffset.Size = new System.Drawing.Size(58, 15);
            labelDCOffset.TabIndex = 8;
            labelDCOffset.Text = "DC Offset";
            numDCOffset.AccessibleName = "numDCOffset";
            numDCOffset.Location = new System.Drawing.Point(112, 5);
            numDCOffset.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            numDCOffset.Minimum = new decimal(new int[] { 1000, 0, 0, int.MinValue });
            numDCOffset.Name = "numDCOffset";
            numDCOffset.Size = new System.Drawing.Size(58, 23);
            numDCOffset.TabIndex = 9;
            numDCOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            numDCOffset.Value = new decimal(new int[] { 300, 0, 0, 0 });
            labelDCOffsetUnit.Location = new System.Drawing.Point(171, 5);
            labelDCOffsetUnit.Name = "labelDCOffsetUnit";
            labelDCOffsetUnit.Size = new System.Drawing.Size(27, 19);
            labelDCOffsetUnit.TabIndex = 10;
            labelDCOffsetUnit.Text = "mV";
            labelDCOffsetUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(labelDCOffsetUnit);
            Controls.Add(numDCOffset);
            Controls.Add(labelDCOffset);
            Controls.Add(label1);
            Controls.Add(numOffsetVp);
            Controls.Add(labelDCOffsetBegin);
            Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Margin = new Padding(3, 4, 3, 4);
            Name = "TestSettingViewer_IEC_60601_2_25_201_12_4_102_4";
            Size = new System.Drawing.Size(315, 69);
            ((System.ComponentModel.ISupportInitialize)numOffsetVp).EndInit();
            ((System.ComponentModel.ISupportInitialize)numDCOffset).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
