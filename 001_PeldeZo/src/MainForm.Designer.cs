namespace PeldeZo
{
    partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.MenuWorker = new System.ComponentModel.BackgroundWorker();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.ProgressGroup = new System.Windows.Forms.GroupBox();
            this.ProgressLabel = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.UuidLabel = new System.Windows.Forms.Label();
            this.ProgressGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenuWorker
            // 
            this.MenuWorker.WorkerReportsProgress = true;
            this.MenuWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.MenuWorker_DoWork);
            this.MenuWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.MenuWorker_ProgressChanged);
            this.MenuWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.MenuWorker_RunWorkerCompleted);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(21, 54);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(4);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(527, 28);
            this.progressBar1.TabIndex = 0;
            // 
            // ProgressGroup
            // 
            this.ProgressGroup.Controls.Add(this.ProgressLabel);
            this.ProgressGroup.Controls.Add(this.progressBar1);
            this.ProgressGroup.Location = new System.Drawing.Point(16, 219);
            this.ProgressGroup.Margin = new System.Windows.Forms.Padding(4);
            this.ProgressGroup.Name = "ProgressGroup";
            this.ProgressGroup.Padding = new System.Windows.Forms.Padding(4);
            this.ProgressGroup.Size = new System.Drawing.Size(571, 123);
            this.ProgressGroup.TabIndex = 1;
            this.ProgressGroup.TabStop = false;
            // 
            // ProgressLabel
            // 
            this.ProgressLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ProgressLabel.Location = new System.Drawing.Point(4, 17);
            this.ProgressLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ProgressLabel.Name = "ProgressLabel";
            this.ProgressLabel.Size = new System.Drawing.Size(561, 31);
            this.ProgressLabel.TabIndex = 1;
            this.ProgressLabel.Text = "...";
            this.ProgressLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(131, 37);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(314, 42);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "Quavotec <> Prism";
            // 
            // UuidLabel
            // 
            this.UuidLabel.Location = new System.Drawing.Point(138, 92);
            this.UuidLabel.Name = "UuidLabel";
            this.UuidLabel.Size = new System.Drawing.Size(307, 23);
            this.UuidLabel.TabIndex = 4;
            this.UuidLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.UuidLabel.DoubleClick += new System.EventHandler(this.UuidLabel_DblClick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(603, 357);
            this.Controls.Add(this.UuidLabel);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.ProgressGroup);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MainForm";
            this.Text = "Quavotec Menu Agent";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ProgressGroup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.ComponentModel.BackgroundWorker MenuWorker;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.GroupBox ProgressGroup;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label ProgressLabel;
        private System.Windows.Forms.Label UuidLabel;
    }
}
