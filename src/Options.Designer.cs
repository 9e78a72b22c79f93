using System;
using System.Windows.Forms;
using fenvaRia.Properties;
using System.ComponentModel;
using System.Drawing;

namespace fenvaRia
{
    public partial class Options : System.Windows.Forms.Form
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupDisplay;
        private System.Windows.Forms.CheckBox checkBoxShadow;
        private System.Windows.Forms.CheckBox checkBoxFullscreen;
        private System.Windows.Forms.Label labelResolution;
        private System.Windows.Forms.ComboBox resolutionsBox;
        private System.Windows.Forms.Label labelShadowQuality;
        private System.Windows.Forms.ComboBox shadowBox;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelAdvancedShadows;
        private System.Windows.Forms.Label labelFullscreen;
        private System.Windows.Forms.ComboBox vegetationBox;
        private System.Windows.Forms.Label labelVegetation;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fenvaRia.Options));
            this.groupDisplay = new System.Windows.Forms.GroupBox();
            this.labelAdvancedShadows = new System.Windows.Forms.Label();
            this.labelFullscreen = new System.Windows.Forms.Label();
            this.checkBoxShadow = new System.Windows.Forms.CheckBox();
            this.vegetationBox = new System.Windows.Forms.ComboBox();
            this.shadowBox = new System.Windows.Forms.ComboBox();
            this.checkBoxFullscreen = new System.Windows.Forms.CheckBox();
            this.labelResolution = new System.Windows.Forms.Label();
            this.labelVegetation = new System.Windows.Forms.Label();
            this.resolutionsBox = new System.Windows.Forms.ComboBox();
            this.labelShadowQuality = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupDisplay.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupDisplay
            // 
            this.groupDisplay.Controls.Add(this.labelAdvancedShadows);
            this.groupDisplay.Controls.Add(this.labelFullscreen);
            this.groupDisplay.Controls.Add(this.checkBoxShadow);
            this.groupDisplay.Controls.Add(this.vegetationBox);
            this.groupDisplay.Controls.Add(this.shadowBox);
            this.groupDisplay.Controls.Add(this.checkBoxFullscreen);
            this.groupDisplay.Controls.Add(this.labelResolution);
            this.groupDisplay.Controls.Add(this.labelVegetation);
            this.groupDisplay.Controls.Add(this.resolutionsBox);
            this.groupDisplay.Controls.Add(this.labelShadowQuality);
            resources.ApplyResources(this.groupDisplay, "groupDisplay");
            this.groupDisplay.Name = "groupDisplay";
            this.groupDisplay.TabStop = false;
            // 
            // labelAdvancedShadows
            // 
            resources.ApplyResources(this.labelAdvancedShadows, "labelAdvancedShadows");
            this.labelAdvancedShadows.Name = "labelAdvancedShadows";
            // 
            // labelFullscreen
            // 
            resources.ApplyResources(this.labelFullscreen, "labelFullscreen");
            this.labelFullscreen.Name = "labelFullscreen";
            // 
            // checkBoxShadow
            // 
            resources.ApplyResources(this.checkBoxShadow, "checkBoxShadow");
            this.checkBoxShadow.Name = "checkBoxShadow";
            this.checkBoxShadow.UseVisualStyleBackColor = true;
            // 
            // vegetationBox
            // 
            this.vegetationBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.vegetationBox.FormattingEnabled = true;
            resources.ApplyResources(this.vegetationBox, "vegetationBox");
            this.vegetationBox.Name = "vegetationBox";
            // 
            // shadowBox
            // 
            this.shadowBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.shadowBox.FormattingEnabled = true;
            resources.ApplyResources(this.shadowBox, "shadowBox");
            this.shadowBox.Name = "shadowBox";
            // 
            // checkBoxFullscreen
            // 
            resources.ApplyResources(this.checkBoxFullscreen, "checkBoxFullscreen");
            this.checkBoxFullscreen.Name = "checkBoxFullscreen";
            this.checkBoxFullscreen.UseVisualStyleBackColor = true;
            // 
            // labelResolution
            // 
            resources.ApplyResources(this.labelResolution, "labelResolution");
            this.labelResolution.Name = "labelResolution";
            // 
            // labelVegetation
            // 
            resources.ApplyResources(this.labelVegetation, "labelVegetation");
            this.labelVegetation.Name = "labelVegetation";
            // 
            // resolutionsBox
            // 
            this.resolutionsBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.resolutionsBox.FormattingEnabled = true;
            resources.ApplyResources(this.resolutionsBox, "resolutionsBox");
            this.resolutionsBox.Name = "resolutionsBox";
            // 
            // labelShadowQuality
            // 
            resources.ApplyResources(this.labelShadowQuality, "labelShadowQuality");
            this.labelShadowQuality.Name = "labelShadowQuality";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // Options
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupDisplay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Options";
            this.groupDisplay.ResumeLayout(false);
            this.groupDisplay.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
