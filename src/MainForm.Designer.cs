namespace EAS.App
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        private EAS.ChromiumBrowser.CefWebBrowser myBrowser;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.myBrowser = new EAS.ChromiumBrowser.CefWebBrowser();
            this.SuspendLayout();
            // 
            // myBrowser
            // 
            this.myBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myBrowser.Location = new System.Drawing.Point(0, 0);
            this.myBrowser.Name = "myBrowser";
            this.myBrowser.Size = new System.Drawing.Size(766, 501);
            this.myBrowser.TabIndex = 0;
            this.myBrowser.Text = "myBrowser";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(766, 501);
            this.Controls.Add(this.myBrowser);
            this.Name = "MainForm";
            this.Text = "Xilium CefGlue Client";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);

        }
    }
}
