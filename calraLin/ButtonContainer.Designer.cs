namespace calraLin
{
    partial class ButtonContainer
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
        public System.Drawing.Image PictureBoxImage
        {
            get { return this.pictureBoxCallImage.Image; }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ButtonContainer));
            this.pictureBoxCallImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCallImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxCallImage
            // 
            this.pictureBoxCallImage.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxCallImage.Image")));
            this.pictureBoxCallImage.Location = new System.Drawing.Point(67, 36);
            this.pictureBoxCallImage.Name = "pictureBoxCallImage";
            this.pictureBoxCallImage.Size = new System.Drawing.Size(49, 46);
            this.pictureBoxCallImage.TabIndex = 0;
            this.pictureBoxCallImage.TabStop = false;
            // 
            // ButtonContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.pictureBoxCallImage);
            this.Name = "ButtonContainer";
            this.Text = "ButtonContainer";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCallImage)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.PictureBox pictureBoxCallImage;
    }
}
