namespace W_Subway
{
    partial class ProgramInfo
    {
        private void InitializeComponent()
        {
            this.NameLabel = new System.Windows.Forms.Label();
            this.VersionLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // NameLabel
            // 
            this.NameLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.NameLabel.Location = new System.Drawing.Point(20, 20);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(200, 30);
            this.NameLabel.Text = "W Lite";
            // 
            // VersionLabel
            // 
            this.VersionLabel.ForeColor = System.Drawing.Color.Gray;
            this.VersionLabel.Location = new System.Drawing.Point(20, 55);
            this.VersionLabel.Name = "VersionLabel";
            this.VersionLabel.Size = new System.Drawing.Size(200, 25);
            // 
            // ProgramInfo
            // 
            this.ClientSize = new System.Drawing.Size(240, 100);
            this.Controls.Add(this.VersionLabel);
            this.Controls.Add(this.NameLabel);
            this.Name = "ProgramInfo";
            this.Text = "프로그램 정보";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.Label VersionLabel;
    }
}
