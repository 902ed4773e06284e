using System.Windows.Forms;

namespace TorbeLix
{
    public partial class frmTaskManager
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTaskManager));
            this.btKill = new System.Windows.Forms.Button();
            this.btRefresh = new System.Windows.Forms.Button();
            this.procList = new System.Windows.Forms.ListBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btKill
            // 
            resources.ApplyResources(this.btKill, "btKill");
            this.btKill.Name = "btKill";
            this.btKill.Click += new System.EventHandler(this.btKill_Click);
            // 
            // btRefresh
            // 
            resources.ApplyResources(this.btRefresh, "btRefresh");
            this.btRefresh.Name = "btRefresh";
            this.btRefresh.Click += new System.EventHandler(this.btRefresh_Click);
            // 
            // procList
            // 
            resources.ApplyResources(this.procList, "procList");
            this.procList.Name = "procList";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // frmTaskManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.button1);
            this.Controls.Add(this.procList);
            this.Controls.Add(this.btKill);
            this.Controls.Add(this.btRefresh);
            this.Name = "frmTaskManager";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btKill;
        private System.Windows.Forms.Button btRefresh;
        private ListBox procList;
        private Button button1;
    }
}
