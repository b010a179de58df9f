using System;
using System.Drawing;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace Website_Emails_Extractor
{
    /// <summary>
    /// Borderless start-up window with the product's name, version and copyright from the
    /// assembly. Program.Main shows it and calls Update once before any message loop runs, then
    /// blocks for a few seconds, so everything must be drawn inside that one Update call: no
    /// timer, animation or later repaint can run while it is on screen.
    /// </summary>
    public class SplashScreen1 : Form
    {
        private Label lblProductName;
        private Label lblVersion;
        private Label lblCopyright;
        private Label lblLoading;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private const int WM_PAINT = 0x000F;

        public SplashScreen1()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The name and copyright come from the assembly. The version label's text from the
            // resx is the format, such as "Version {0}". With no product attribute the title
            // from the resx stays.
            Assembly asm = Assembly.GetExecutingAssembly();
            object[] attributes = asm.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            if (attributes.Length > 0 && ((AssemblyProductAttribute)attributes[0]).Product != "")
                this.lblProductName.Text = ((AssemblyProductAttribute)attributes[0]).Product;
            else
                this.lblProductName.Text = this.Text;
            this.lblVersion.Text = String.Format(this.lblVersion.Text, asm.GetName().Version.ToString());
            attributes = asm.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
            if (attributes.Length > 0)
                this.lblCopyright.Text = ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
        }

        #region Painting without a message loop

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Under Mono the expose event of the newly shown window is only read by a message
            // loop, so the Update call that follows Show finds nothing to paint. Marking the form
            // and its labels as needing paint here makes that Update paint them.
            if (this.Visible)
                this.Invalidate(true);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT)
            {
                // Update paints only the form itself, not its child windows, so the labels are
                // painted here too.
                foreach (Control control in this.Controls)
                    control.Update();
                // Mono's X11 output is buffered until the next call that waits for the X server;
                // without one the painting would stay unsent during Program's Thread.Sleep.
                // PointToScreen is such a call; its result is not needed.
                this.PointToScreen(Point.Empty);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // A frame, since the window has no border of its own.
            using (Pen pen = new Pen(Color.FromArgb(52, 96, 133)))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1);
            }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashScreen1));
            this.lblProductName = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.lblLoading = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblProductName
            // 
            resources.ApplyResources(this.lblProductName, "lblProductName");
            this.lblProductName.BackColor = System.Drawing.Color.Transparent;
            this.lblProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(96)))), ((int)(((byte)(133)))));
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVersion
            // 
            resources.ApplyResources(this.lblVersion, "lblVersion");
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCopyright
            // 
            resources.ApplyResources(this.lblCopyright, "lblCopyright");
            this.lblCopyright.BackColor = System.Drawing.Color.Transparent;
            this.lblCopyright.ForeColor = System.Drawing.Color.DimGray;
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLoading
            // 
            resources.ApplyResources(this.lblLoading, "lblLoading");
            this.lblLoading.BackColor = System.Drawing.Color.Transparent;
            this.lblLoading.ForeColor = System.Drawing.Color.DimGray;
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SplashScreen1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Azure;
            this.Controls.Add(this.lblLoading);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblProductName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashScreen1";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
