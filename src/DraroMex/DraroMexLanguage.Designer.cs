namespace DraroMexLanguage
{
    partial class DraroMexLanguage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.przyciskPL = new System.Windows.Forms.Button();
            this.przyciskEN = new System.Windows.Forms.Button();
            this.przyciskRU = new System.Windows.Forms.Button();
            this.przyciskDE = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // przyciskPL
            //
            this.przyciskPL.Location = new System.Drawing.Point(12, 12);
            this.przyciskPL.Name = "przyciskPL";
            this.przyciskPL.Size = new System.Drawing.Size(100, 40);
            this.przyciskPL.TabIndex = 0;
            this.przyciskPL.Tag = "PL";
            this.przyciskPL.Text = "Polski";
            this.przyciskPL.Click += new System.EventHandler(this.przycisk_Click);
            //
            // przyciskEN
            //
            this.przyciskEN.Location = new System.Drawing.Point(122, 12);
            this.przyciskEN.Name = "przyciskEN";
            this.przyciskEN.Size = new System.Drawing.Size(100, 40);
            this.przyciskEN.TabIndex = 1;
            this.przyciskEN.Tag = "EN";
            this.przyciskEN.Text = "English";
            this.przyciskEN.Click += new System.EventHandler(this.przycisk_Click);
            //
            // przyciskRU
            //
            this.przyciskRU.Location = new System.Drawing.Point(232, 12);
            this.przyciskRU.Name = "przyciskRU";
            this.przyciskRU.Size = new System.Drawing.Size(100, 40);
            this.przyciskRU.TabIndex = 2;
            this.przyciskRU.Tag = "RU";
            this.przyciskRU.Text = "Русский";
            this.przyciskRU.Click += new System.EventHandler(this.przycisk_Click);
            //
            // przyciskDE
            //
            this.przyciskDE.Location = new System.Drawing.Point(342, 12);
            this.przyciskDE.Name = "przyciskDE";
            this.przyciskDE.Size = new System.Drawing.Size(100, 40);
            this.przyciskDE.TabIndex = 3;
            this.przyciskDE.Tag = "DE";
            this.przyciskDE.Text = "Deutsch";
            this.przyciskDE.Click += new System.EventHandler(this.przycisk_Click);
            //
            // DraroMexLanguage
            //
            this.ClientSize = new System.Drawing.Size(454, 64);
            this.Controls.Add(this.przyciskPL);
            this.Controls.Add(this.przyciskEN);
            this.Controls.Add(this.przyciskRU);
            this.Controls.Add(this.przyciskDE);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "DraroMexLanguage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Język / Language / Язык / Sprache";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button przyciskPL;
        private System.Windows.Forms.Button przyciskEN;
        private System.Windows.Forms.Button przyciskRU;
        private System.Windows.Forms.Button przyciskDE;
    }
}
