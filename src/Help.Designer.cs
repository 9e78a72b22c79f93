namespace fenvaRia
{
    public partial class Help : System.Windows.Forms.Form
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupRequired;
        private System.Windows.Forms.Label labelSSE2Check;
        private System.Windows.Forms.Label labelSSE2;
        private System.Windows.Forms.Label labelGPU;
        private System.Windows.Forms.Label labelGPUCheck;
        private System.Windows.Forms.LinkLabel linkLabelGPUDriver;
        private System.Windows.Forms.Label labelSupport;
        private System.Windows.Forms.Label labelMailSupport;
        private System.Windows.Forms.Button buttonDiag;
        private System.Windows.Forms.SaveFileDialog saveDxDiagDialog;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fenvaRia.Help));
            this.groupRequired = new System.Windows.Forms.GroupBox();
            this.linkLabelGPUDriver = new System.Windows.Forms.LinkLabel();
            this.labelGPUCheck = new System.Windows.Forms.Label();
            this.labelGPU = new System.Windows.Forms.Label();
            this.labelSSE2Check = new System.Windows.Forms.Label();
            this.labelSSE2 = new System.Windows.Forms.Label();
            this.labelSupport = new System.Windows.Forms.Label();
            this.labelMailSupport = new System.Windows.Forms.Label();
            this.buttonDiag = new System.Windows.Forms.Button();
            this.saveDxDiagDialog = new System.Windows.Forms.SaveFileDialog();
            this.groupRequired.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupRequired
            // 
            this.groupRequired.Controls.Add(this.linkLabelGPUDriver);
            this.groupRequired.Controls.Add(this.labelGPUCheck);
            this.groupRequired.Controls.Add(this.labelGPU);
            this.groupRequired.Controls.Add(this.labelSSE2Check);
            this.groupRequired.Controls.Add(this.labelSSE2);
            resources.ApplyResources(this.groupRequired, "groupRequired");
            this.groupRequired.Name = "groupRequired";
            this.groupRequired.TabStop = false;
            // 
            // linkLabelGPUDriver
            // 
            resources.ApplyResources(this.linkLabelGPUDriver, "linkLabelGPUDriver");
            this.linkLabelGPUDriver.Name = "linkLabelGPUDriver";
            this.linkLabelGPUDriver.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGPUDriver_LinkClicked);
            // 
            // labelGPUCheck
            // 
            resources.ApplyResources(this.labelGPUCheck, "labelGPUCheck");
            this.labelGPUCheck.Name = "labelGPUCheck";
            // 
            // labelGPU
            // 
            resources.ApplyResources(this.labelGPU, "labelGPU");
            this.labelGPU.Name = "labelGPU";
            // 
            // labelSSE2Check
            // 
            resources.ApplyResources(this.labelSSE2Check, "labelSSE2Check");
            this.labelSSE2Check.Name = "labelSSE2Check";
            // 
            // labelSSE2
            // 
            resources.ApplyResources(this.labelSSE2, "labelSSE2");
            this.labelSSE2.Name = "labelSSE2";
            // 
            // labelSupport
            // 
            resources.ApplyResources(this.labelSupport, "labelSupport");
            this.labelSupport.Name = "labelSupport";
            // 
            // labelMailSupport
            // 
            resources.ApplyResources(this.labelMailSupport, "labelMailSupport");
            this.labelMailSupport.Name = "labelMailSupport";
            // 
            // buttonDiag
            // 
            resources.ApplyResources(this.buttonDiag, "buttonDiag");
            this.buttonDiag.Name = "buttonDiag";
            this.buttonDiag.UseVisualStyleBackColor = true;
            this.buttonDiag.Click += new System.EventHandler(this.buttonDiag_Click);
            // 
            // Help
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonDiag);
            this.Controls.Add(this.labelMailSupport);
            this.Controls.Add(this.labelSupport);
            this.Controls.Add(this.groupRequired);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Help";
            this.groupRequired.ResumeLayout(false);
            this.groupRequired.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
