namespace TP3_4
{
    partial class frmMain
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.btnChangeSuspect = new System.Windows.Forms.Button();
            this.tmrVideo = new System.Windows.Forms.Timer(this.components);
            this.picCamera = new System.Windows.Forms.PictureBox();
            this.grpCamera = new System.Windows.Forms.GroupBox();
            this.grpSuspect = new System.Windows.Forms.GroupBox();
            this.picSuspect = new System.Windows.Forms.PictureBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.grpMethod = new System.Windows.Forms.GroupBox();
            this.lblThreshold = new System.Windows.Forms.Label();
            this.tkbThreshold = new System.Windows.Forms.TrackBar();
            this.rdbMethod6 = new System.Windows.Forms.RadioButton();
            this.rdbMethod5 = new System.Windows.Forms.RadioButton();
            this.rdbMethod4 = new System.Windows.Forms.RadioButton();
            this.rdbMethod3 = new System.Windows.Forms.RadioButton();
            this.rdbMethod2 = new System.Windows.Forms.RadioButton();
            this.rdbMethod1 = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.picCamera)).BeginInit();
            this.grpCamera.SuspendLayout();
            this.grpSuspect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSuspect)).BeginInit();
            this.grpMethod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbThreshold)).BeginInit();
            this.SuspendLayout();
            // 
            // btnChangeSuspect
            // 
            this.btnChangeSuspect.Location = new System.Drawing.Point(6, 296);
            this.btnChangeSuspect.Name = "btnChangeSuspect";
            this.btnChangeSuspect.Size = new System.Drawing.Size(165, 23);
            this.btnChangeSuspect.TabIndex = 3;
            this.btnChangeSuspect.Text = "Changer de suspect";
            this.btnChangeSuspect.UseVisualStyleBackColor = true;
            this.btnChangeSuspect.Click += new System.EventHandler(this.btnChangeSuspect_Click);
            // 
            // tmrVideo
            // 
            this.tmrVideo.Enabled = true;
            this.tmrVideo.Interval = 30;
            this.tmrVideo.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // picCamera
            // 
            this.picCamera.Location = new System.Drawing.Point(6, 19);
            this.picCamera.Name = "picCamera";
            this.picCamera.Size = new System.Drawing.Size(381, 306);
            this.picCamera.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCamera.TabIndex = 4;
            this.picCamera.TabStop = false;
            // 
            // grpCamera
            // 
            this.grpCamera.Controls.Add(this.picCamera);
            this.grpCamera.Location = new System.Drawing.Point(195, 12);
            this.grpCamera.Name = "grpCamera";
            this.grpCamera.Size = new System.Drawing.Size(393, 331);
            this.grpCamera.TabIndex = 5;
            this.grpCamera.TabStop = false;
            this.grpCamera.Text = "Caméra";
            // 
            // grpSuspect
            // 
            this.grpSuspect.Controls.Add(this.picSuspect);
            this.grpSuspect.Controls.Add(this.btnChangeSuspect);
            this.grpSuspect.Location = new System.Drawing.Point(12, 12);
            this.grpSuspect.Name = "grpSuspect";
            this.grpSuspect.Size = new System.Drawing.Size(177, 331);
            this.grpSuspect.TabIndex = 5;
            this.grpSuspect.TabStop = false;
            this.grpSuspect.Text = "Suspect";
            // 
            // picSuspect
            // 
            this.picSuspect.Location = new System.Drawing.Point(6, 19);
            this.picSuspect.Name = "picSuspect";
            this.picSuspect.Size = new System.Drawing.Size(165, 271);
            this.picSuspect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSuspect.TabIndex = 4;
            this.picSuspect.TabStop = false;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            this.openFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog_FileOk);
            // 
            // grpMethod
            // 
            this.grpMethod.Controls.Add(this.lblThreshold);
            this.grpMethod.Controls.Add(this.tkbThreshold);
            this.grpMethod.Controls.Add(this.rdbMethod6);
            this.grpMethod.Controls.Add(this.rdbMethod5);
            this.grpMethod.Controls.Add(this.rdbMethod4);
            this.grpMethod.Controls.Add(this.rdbMethod3);
            this.grpMethod.Controls.Add(this.rdbMethod2);
            this.grpMethod.Controls.Add(this.rdbMethod1);
            this.grpMethod.Location = new System.Drawing.Point(594, 12);
            this.grpMethod.Name = "grpMethod";
            this.grpMethod.Size = new System.Drawing.Size(199, 331);
            this.grpMethod.TabIndex = 6;
            this.grpMethod.TabStop = false;
            this.grpMethod.Text = "Méthode";
            // 
            // lblThreshold
            // 
            this.lblThreshold.AutoSize = true;
            this.lblThreshold.Location = new System.Drawing.Point(6, 262);
            this.lblThreshold.Name = "lblThreshold";
            this.lblThreshold.Size = new System.Drawing.Size(54, 13);
            this.lblThreshold.TabIndex = 7;
            this.lblThreshold.Text = "Threshold";
            // 
            // tkbThreshold
            // 
            this.tkbThreshold.Location = new System.Drawing.Point(6, 280);
            this.tkbThreshold.Minimum = -10;
            this.tkbThreshold.Name = "tkbThreshold";
            this.tkbThreshold.Size = new System.Drawing.Size(187, 45);
            this.tkbThreshold.TabIndex = 6;
            // 
            // rdbMethod6
            // 
            this.rdbMethod6.AutoSize = true;
            this.rdbMethod6.Location = new System.Drawing.Point(6, 134);
            this.rdbMethod6.Name = "rdbMethod6";
            this.rdbMethod6.Size = new System.Drawing.Size(162, 17);
            this.rdbMethod6.TabIndex = 5;
            this.rdbMethod6.TabStop = true;
            this.rdbMethod6.Text = "CV_TM_CCOEFF_NORMED";
            this.rdbMethod6.UseVisualStyleBackColor = true;
            // 
            // rdbMethod5
            // 
            this.rdbMethod5.AutoSize = true;
            this.rdbMethod5.Location = new System.Drawing.Point(6, 111);
            this.rdbMethod5.Name = "rdbMethod5";
            this.rdbMethod5.Size = new System.Drawing.Size(108, 17);
            this.rdbMethod5.TabIndex = 4;
            this.rdbMethod5.TabStop = true;
            this.rdbMethod5.Text = "CV_TM_CCOEFF";
            this.rdbMethod5.UseVisualStyleBackColor = true;
            // 
            // rdbMethod4
            // 
            this.rdbMethod4.AutoSize = true;
            this.rdbMethod4.Location = new System.Drawing.Point(6, 88);
            this.rdbMethod4.Name = "rdbMethod4";
            this.rdbMethod4.Size = new System.Drawing.Size(159, 17);
            this.rdbMethod4.TabIndex = 3;
            this.rdbMethod4.TabStop = true;
            this.rdbMethod4.Text = "CV_TM_CCORR_NORMED";
            this.rdbMethod4.UseVisualStyleBackColor = true;
            // 
            // rdbMethod3
            // 
            this.rdbMethod3.AutoSize = true;
            this.rdbMethod3.Location = new System.Drawing.Point(6, 65);
            this.rdbMethod3.Name = "rdbMethod3";
            this.rdbMethod3.Size = new System.Drawing.Size(105, 17);
            this.rdbMethod3.TabIndex = 2;
            this.rdbMethod3.TabStop = true;
            this.rdbMethod3.Text = "CV_TM_CCORR";
            this.rdbMethod3.UseVisualStyleBackColor = true;
            // 
            // rdbMethod2
            // 
            this.rdbMethod2.AutoSize = true;
            this.rdbMethod2.Location = new System.Drawing.Point(6, 42);
            this.rdbMethod2.Name = "rdbMethod2";
            this.rdbMethod2.Size = new System.Drawing.Size(159, 17);
            this.rdbMethod2.TabIndex = 1;
            this.rdbMethod2.TabStop = true;
            this.rdbMethod2.Text = "CV_TM_SQDIFF_NORMED";
            this.rdbMethod2.UseVisualStyleBackColor = true;
            // 
            // rdbMethod1
            // 
            this.rdbMethod1.AutoSize = true;
            this.rdbMethod1.Checked = true;
            this.rdbMethod1.Location = new System.Drawing.Point(6, 19);
            this.rdbMethod1.Name = "rdbMethod1";
            this.rdbMethod1.Size = new System.Drawing.Size(105, 17);
            this.rdbMethod1.TabIndex = 0;
            this.rdbMethod1.TabStop = true;
            this.rdbMethod1.Text = "CV_TM_SQDIFF";
            this.rdbMethod1.UseVisualStyleBackColor = true;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(805, 355);
            this.Controls.Add(this.grpMethod);
            this.Controls.Add(this.grpSuspect);
            this.Controls.Add(this.grpCamera);
            this.Name = "frmMain";
            this.Text = "Suivi d\'un suspect";
            ((System.ComponentModel.ISupportInitialize)(this.picCamera)).EndInit();
            this.grpCamera.ResumeLayout(false);
            this.grpSuspect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSuspect)).EndInit();
            this.grpMethod.ResumeLayout(false);
            this.grpMethod.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbThreshold)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button btnChangeSuspect;
        private System.Windows.Forms.PictureBox picCamera;
        private System.Windows.Forms.GroupBox grpCamera;
        private System.Windows.Forms.GroupBox grpSuspect;
        private System.Windows.Forms.PictureBox picSuspect;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Timer tmrVideo;
        private System.Windows.Forms.GroupBox grpMethod;
        private System.Windows.Forms.RadioButton rdbMethod6;
        private System.Windows.Forms.RadioButton rdbMethod5;
        private System.Windows.Forms.RadioButton rdbMethod4;
        private System.Windows.Forms.RadioButton rdbMethod3;
        private System.Windows.Forms.RadioButton rdbMethod2;
        private System.Windows.Forms.RadioButton rdbMethod1;
        private System.Windows.Forms.Label lblThreshold;
        private System.Windows.Forms.TrackBar tkbThreshold;
    }
}
