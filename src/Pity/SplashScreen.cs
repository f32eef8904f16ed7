/*
 * Borderless 600 by 400 splash window that loads its picture from the software folder and stays on
 * top. It closes when clicked or when a two-second timer finds FormMain.m_formMainShow set.
 * ShowSplash and SetText both show it modally, so their caller waits until the window closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Pity
{
    public class SplashScreen : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer m_timer;

        public SplashScreen()
        {
            InitializeComponent();
            // The path is written with backslashes and converted to the platform separator.
            // Image.FromFile throws if the file is missing, so construction then fails.
            BackgroundImage = Image.FromFile((Document.GetPathToSoftware() + @"opp\splash.png").Replace('\\', System.IO.Path.DirectorySeparatorChar));
            
        }
        public static void ShowSplash()
        {
            Pity.SplashScreen form = new Pity.SplashScreen();
            form.CenterToScreen();
            form.ShowDialog();            
        }
        public void CenterWindow()
        {
            this.CenterToParent();
        }
        // Method to call in secondary thread.
        public delegate void SetTextDelegate(SplashScreen ctrl);
        public void SetText(SplashScreen ctrl)
        {
            // InvokeRequired required compares the thread ID of the 
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (ctrl.InvokeRequired)
            {
                SetTextDelegate d
                              = new SetTextDelegate(SetText);
                // Invoke reruns this method on the thread that owns ctrl, where InvokeRequired is
                // false, and blocks the caller until ShowDialog there returns.
                ctrl.Invoke(d, new object[] { ctrl });
            }
            else
            {
                ctrl.ShowDialog();
            }
        }
        private void SplashScreen_Load(object sender, System.EventArgs e)
        {
            TopMost = true;
        }
        private void m_timer_Tick(object sender, System.EventArgs e)
        {
            // The timer ticks every 2000 ms, so the window can stay up to two seconds after the
            // flag turns true.
            if (FormMain.m_formMainShow) Close();
        }
        #region Destructors
        void SplashScreen_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
                /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // components owns m_timer, so disposing it also disposes the timer.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Designer Code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // m_timer
            // 
            this.m_timer.Enabled = true;
            this.m_timer.Interval = 2000;
            this.m_timer.Tick += new System.EventHandler(this.m_timer_Tick);
            // 
            // SplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashScreen";
            this.ShowInTaskbar = false;
            this.Text = "SplashScreen";
            this.Load += new System.EventHandler(this.SplashScreen_Load);
            this.Click+=new EventHandler(SplashScreen_Click);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
