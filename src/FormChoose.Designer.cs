namespace LaserCarver
{
    partial class FormChoose
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox_Bin = new System.Windows.Forms.PictureBox();
            this.pictureBox_Mass = new System.Windows.Forms.PictureBox();
            this.label_Choose = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Bin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Mass)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox_Bin
            // 
            this.pictureBox_Bin.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBox_Bin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_Bin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_Bin.Location = new System.Drawing.Point(7, 51);
            this.pictureBox_Bin.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox_Bin.Name = "pictureBox_Bin";
            this.pictureBox_Bin.Size = new System.Drawing.Size(512, 512);
            this.pictureBox_Bin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_Bin.TabIndex = 1;
            this.pictureBox_Bin.TabStop = false;
            this.pictureBox_Bin.WaitOnLoad = true;
            this.pictureBox_Bin.Click += new System.EventHandler(this.pictureBox_Bin_Click);
            // 
            // pictureBox_Mass
            // 
            this.pictureBox_Mass.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBox_Mass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_Mass.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_Mass.Location = new System.Drawing.Point(523, 51);
            this.pictureBox_Mass.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox_Mass.Name = "pictureBox_Mass";
            this.pictureBox_Mass.Size = new System.Drawing.Size(512, 512);
            this.pictureBox_Mass.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_Mass.TabIndex = 2;
            this.pictureBox_Mass.TabStop = false;
            this.pictureBox_Mass.WaitOnLoad = true;
            this.pictureBox_Mass.Click += new System.EventHandler(this.pictureBox_Mass_Click);
            // 
            // label_Choose
            // 
            this.label_Choose.AutoSize = true;
            this.label_Choose.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Choose.Location = new System.Drawing.Point(12, 9);
            this.label_Choose.Name = "label_Choose";
            this.label_Choose.Size = new System.Drawing.Size(327, 27);
            this.label_Choose.TabIndex = 3;
            this.label_Choose.Text = "Please Choose a Image";
            // 
            // FormChoose
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1041, 570);
            this.ControlBox = false;
            this.Controls.Add(this.label_Choose);
            this.Controls.Add(this.pictureBox_Mass);
            this.Controls.Add(this.pictureBox_Bin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChoose";
            this.Text = "FormChoose";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormChoose_FormClosing);
            this.Load += new System.EventHandler(this.FormChoose_Load);
            this.Shown += new System.EventHandler(this.FormChoose_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Bin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Mass)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox_Bin;
        private System.Windows.Forms.PictureBox pictureBox_Mass;
        private System.Windows.Forms.Label label_Choose;
    }
}
