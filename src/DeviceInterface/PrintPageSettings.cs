/*
 * Modal dialog that edits a PaperOptions object: a paper size from a fixed list of A3, A4 and A5,
 * an orientation, and four margins. The constructor builds the controls and fills the size list
 * with A4 selected. It then copies in the given options if their paper name is in the list.
 * ActivePageSetting reads the controls back into that same object and returns it. The OK and
 * Cancel buttons only set DialogResult, so the caller decides whether to read the result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using PrntLib;

using RptLib;

namespace Jalnetia.DeviceInterface
{
    public class PrintPageSettings : Form
    {
        private Label label1;
        private ComboBox comboBoxPaperSize;

        private PaperOptions reportPaperOptions;

        RadioButton radioButtonLandscape;
        RadioButton radioButton2;
        GroupBox groupBox1;
        GroupBox groupBox2;
        Label label2;
        Label label5;
        Label label4;
        Label label3;
        TextBox textBoxTop;
        TextBox textBoxBottom;
        TextBox textBoxRight;
        TextBox textBoxLeft;
        Button button1;
        Button button2;

        
        //! CONSTRUCTOR
        public PrintPageSettings(PaperOptions reportPaperOptions)
        {
            // InitializeControls needs the combo box created here. LoadPaperOptions must come last
            // so the given options override the defaults. ReportPaperSizes is already set, since
            // field initializers run before this body.
            InitializeComponent();
            InitializeControls();
            this.reportPaperOptions = reportPaperOptions;
            LoadPaperOptions();
        }

        /// <summary>
        /// Matches by paper name only. Index i in ReportPaperSizes is item i in the combo because
        /// InitializeControls adds them in the same order.
        /// </summary>
        private int FindComboIndex(PaperSize size)
        {
            for (int i = 0; i < ReportPaperSizes.Length; i++)
            {
                if (ReportPaperSizes[i].PaperName == size.PaperName)
                {
                    return i;
                }
            }
            return -1;
        }


        //Page ayarlarını yükle
        private void LoadPaperOptions()
        {
            int comboIndex = FindComboIndex(reportPaperOptions.Size);

            // With an unknown paper name nothing is copied, so the defaults stay: A4, portrait and
            // 10 mm margins.
            if (comboIndex == -1)
            { 
                return; 
            }

            comboBoxPaperSize.SelectedIndex = comboIndex;
            radioButtonLandscape.Checked = reportPaperOptions.Landscape;
            textBoxLeft.Text = reportPaperOptions.Left.ToString();
            textBoxRight.Text = reportPaperOptions.Right.ToString();
            textBoxTop.Text = reportPaperOptions.Top.ToString();
            textBoxBottom.Text = reportPaperOptions.Bottom.ToString();
            
        }

        //! Sayfa ebatlarını listele
        private void InitializeControls()
        {
            
            foreach (PaperSize paperSize in ReportPaperSizes)
            {
                comboBoxPaperSize.Items.Add(paperSize.PaperName);
            }
            // Index 1 is A4 in ReportPaperSizes.
            comboBoxPaperSize.SelectedIndex = 1;

        }

        public PaperOptions ActivePageSetting
        {
            get
            {
                // Writes into the object passed to the constructor. Margin text that is not a
                // number makes Convert.ToDecimal throw FormatException; parsing uses the current
                // culture.
                reportPaperOptions.Size = ReportPaperSizes[comboBoxPaperSize.SelectedIndex];
                reportPaperOptions.Landscape = radioButtonLandscape.Checked;
                reportPaperOptions.Left = Convert.ToDecimal(textBoxLeft.Text);
                reportPaperOptions.Right = Convert.ToDecimal(textBoxRight.Text);
                reportPaperOptions.Top = Convert.ToDecimal(textBoxTop.Text);
                reportPaperOptions.Bottom = Convert.ToDecimal(textBoxBottom.Text);

                return reportPaperOptions;
            }
        }

        /// <summary>
        /// Sizes are in hundredths of an inch, as PaperSize expects, so A4's 826 × 1169 is 8.26 by
        /// 11.69 inches.
        /// </summary>
        private readonly PaperSize[] ReportPaperSizes =
            {
            new PaperSize("A3", 1169, 1652),
            new PaperSize("A4", 826, 1169),
            new PaperSize("A5", 582, 826),
            };

        #region Dispose...

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxPaperSize = new System.Windows.Forms.ComboBox();


            this.radioButtonLandscape = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxLeft = new System.Windows.Forms.TextBox();
            this.textBoxRight = new System.Windows.Forms.TextBox();
            this.textBoxBottom = new System.Windows.Forms.TextBox();
            this.textBoxTop = new System.Windows.Forms.TextBox();

            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();

            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Sayfa Ebatı";
            // 
            // comboBoxPaperSize
            // 
            this.comboBoxPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPaperSize.FormattingEnabled = true;
            this.comboBoxPaperSize.Location = new System.Drawing.Point(93, 6);
            this.comboBoxPaperSize.Name = "comboBoxPaperSize";
            this.comboBoxPaperSize.Size = new System.Drawing.Size(125, 21);
            this.comboBoxPaperSize.TabIndex = 1;
            // 
            // radioButtonLandscape
            // 
            this.radioButtonLandscape.AutoSize = true;
            this.radioButtonLandscape.Location = new System.Drawing.Point(16, 49);
            this.radioButtonLandscape.Name = "radioButtonLandscape";
            this.radioButtonLandscape.Size = new System.Drawing.Size(52, 17);
            this.radioButtonLandscape.TabIndex = 2;
            this.radioButtonLandscape.TabStop = true;
            this.radioButtonLandscape.Text = "Yatay";
            this.radioButtonLandscape.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Checked = true;
            this.radioButton2.Location = new System.Drawing.Point(16, 19);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(52, 17);
            this.radioButton2.TabIndex = 2;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Dikey";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonLandscape);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Location = new System.Drawing.Point(15, 45);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(80, 79);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Yön";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBoxTop);
            this.groupBox2.Controls.Add(this.textBoxBottom);
            this.groupBox2.Controls.Add(this.textBoxRight);
            this.groupBox2.Controls.Add(this.textBoxLeft);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(115, 46);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(197, 78);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Kenar Boşlukları (mm)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Sol:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Üst:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(104, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Sağ:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(104, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(22, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Alt:";
            // 
            // textBoxLeft
            // 
            this.textBoxLeft.Location = new System.Drawing.Point(38, 19);
            this.textBoxLeft.Name = "textBoxLeft";
            this.textBoxLeft.Size = new System.Drawing.Size(52, 20);
            this.textBoxLeft.TabIndex = 1;
            this.textBoxLeft.Text = "10";
            // 
            // textBoxRight
            // 
            this.textBoxRight.Location = new System.Drawing.Point(139, 17);
            this.textBoxRight.Name = "textBoxRight";
            this.textBoxRight.Size = new System.Drawing.Size(52, 20);
            this.textBoxRight.TabIndex = 1;
            this.textBoxRight.Text = "10";
            // 
            // textBoxBottom
            // 
            this.textBoxBottom.Location = new System.Drawing.Point(139, 47);
            this.textBoxBottom.Name = "textBoxBottom";
            this.textBoxBottom.Size = new System.Drawing.Size(52, 20);
            this.textBoxBottom.TabIndex = 1;
            this.textBoxBottom.Text = "10";
            // 
            // textBoxTop
            // 
            this.textBoxTop.Location = new System.Drawing.Point(38, 47);
            this.textBoxTop.Name = "textBoxTop";
            this.textBoxTop.Size = new System.Drawing.Size(52, 20);
            this.textBoxTop.TabIndex = 1;
            this.textBoxTop.Text = "10";
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(202, 130);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(110, 22);
            this.button1.TabIndex = 5;
            this.button1.Text = "İptal";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button2.Location = new System.Drawing.Point(86, 130);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(110, 22);
            this.button2.TabIndex = 5;
            this.button2.Text = "Tamam";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // PrintPageSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(327, 158);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.comboBoxPaperSize);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintPageSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PrintPageSettings";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
