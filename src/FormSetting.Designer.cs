namespace JaldeTro {
    partial class FormSetting {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetting));
            this.textBoxList = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpBoxDrawWay = new System.Windows.Forms.GroupBox();
            this.radioButtonPhoto = new System.Windows.Forms.RadioButton();
            this.radioButtonList = new System.Windows.Forms.RadioButton();
            this.groupBoxList = new System.Windows.Forms.GroupBox();
            this.groupBoxPhoto = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnDir = new System.Windows.Forms.Button();
            this.textBoxPhotoPath = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.grpBoxDrawWay.SuspendLayout();
            this.groupBoxList.SuspendLayout();
            this.groupBoxPhoto.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxList
            // 
            this.textBoxList.Location = new System.Drawing.Point(7, 32);
            this.textBoxList.Multiline = true;
            this.textBoxList.Name = "textBoxList";
            this.textBoxList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxList.Size = new System.Drawing.Size(492, 201);
            this.textBoxList.TabIndex = 1;
            this.textBoxList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxList_KeyUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(389, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "抽奖名单：姓名、ID、证件号码均可，一行一个，可直接编辑修改或粘贴";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK.Location = new System.Drawing.Point(65, 390);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确认";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.Location = new System.Drawing.Point(311, 390);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grpBoxDrawWay
            // 
            this.grpBoxDrawWay.Controls.Add(this.radioButtonPhoto);
            this.grpBoxDrawWay.Controls.Add(this.radioButtonList);
            this.grpBoxDrawWay.Location = new System.Drawing.Point(5, 13);
            this.grpBoxDrawWay.Name = "grpBoxDrawWay";
            this.grpBoxDrawWay.Size = new System.Drawing.Size(509, 47);
            this.grpBoxDrawWay.TabIndex = 3;
            this.grpBoxDrawWay.TabStop = false;
            this.grpBoxDrawWay.Text = "抽奖方式";
            // 
            // radioButtonPhoto
            // 
            this.radioButtonPhoto.AutoSize = true;
            this.radioButtonPhoto.Location = new System.Drawing.Point(284, 21);
            this.radioButtonPhoto.Name = "radioButtonPhoto";
            this.radioButtonPhoto.Size = new System.Drawing.Size(215, 16);
            this.radioButtonPhoto.TabIndex = 1;
            this.radioButtonPhoto.TabStop = true;
            this.radioButtonPhoto.Text = "照片/头像抽奖（人数不宜超过200）";
            this.radioButtonPhoto.UseVisualStyleBackColor = true;
            this.radioButtonPhoto.CheckedChanged += new System.EventHandler(this.radioButtonPhoto_CheckedChanged);
            // 
            // radioButtonList
            // 
            this.radioButtonList.AutoSize = true;
            this.radioButtonList.Location = new System.Drawing.Point(7, 21);
            this.radioButtonList.Name = "radioButtonList";
            this.radioButtonList.Size = new System.Drawing.Size(275, 16);
            this.radioButtonList.TabIndex = 0;
            this.radioButtonList.TabStop = true;
            this.radioButtonList.Text = "名单抽奖（姓名、ID、证件号码等，人数不限）";
            this.radioButtonList.UseVisualStyleBackColor = true;
            this.radioButtonList.CheckedChanged += new System.EventHandler(this.radioButtonList_CheckedChanged);
            // 
            // groupBoxList
            // 
            this.groupBoxList.Controls.Add(this.label1);
            this.groupBoxList.Controls.Add(this.textBoxList);
            this.groupBoxList.Location = new System.Drawing.Point(5, 66);
            this.groupBoxList.Name = "groupBoxList";
            this.groupBoxList.Size = new System.Drawing.Size(509, 239);
            this.groupBoxList.TabIndex = 4;
            this.groupBoxList.TabStop = false;
            this.groupBoxList.Text = "名单抽奖";
            // 
            // groupBoxPhoto
            // 
            this.groupBoxPhoto.Controls.Add(this.label3);
            this.groupBoxPhoto.Controls.Add(this.btnDir);
            this.groupBoxPhoto.Controls.Add(this.textBoxPhotoPath);
            this.groupBoxPhoto.Controls.Add(this.label2);
            this.groupBoxPhoto.Location = new System.Drawing.Point(5, 312);
            this.groupBoxPhoto.Name = "groupBoxPhoto";
            this.groupBoxPhoto.Size = new System.Drawing.Size(509, 72);
            this.groupBoxPhoto.TabIndex = 5;
            this.groupBoxPhoto.TabStop = false;
            this.groupBoxPhoto.Text = "照片/头像抽奖";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(431, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "请选择存放抽奖照片/头像的目录，格式支持png、jpg、gif，照片文件小于100KB";
            // 
            // btnDir
            // 
            this.btnDir.Location = new System.Drawing.Point(424, 16);
            this.btnDir.Name = "btnDir";
            this.btnDir.Size = new System.Drawing.Size(75, 23);
            this.btnDir.TabIndex = 2;
            this.btnDir.Text = "选择目录";
            this.btnDir.UseVisualStyleBackColor = true;
            this.btnDir.Click += new System.EventHandler(this.btnDir_Click);
            // 
            // textBoxPhotoPath
            // 
            this.textBoxPhotoPath.Location = new System.Drawing.Point(75, 17);
            this.textBoxPhotoPath.Name = "textBoxPhotoPath";
            this.textBoxPhotoPath.ReadOnly = true;
            this.textBoxPhotoPath.Size = new System.Drawing.Size(343, 21);
            this.textBoxPhotoPath.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "照片目录:";
            // 
            // FormSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 418);
            this.Controls.Add(this.groupBoxPhoto);
            this.Controls.Add(this.groupBoxList);
            this.Controls.Add(this.grpBoxDrawWay);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FormSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormSetting_KeyDown);
            this.grpBoxDrawWay.ResumeLayout(false);
            this.grpBoxDrawWay.PerformLayout();
            this.groupBoxList.ResumeLayout(false);
            this.groupBoxList.PerformLayout();
            this.groupBoxPhoto.ResumeLayout(false);
            this.groupBoxPhoto.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxList;
        private System.Windows.Forms.GroupBox grpBoxDrawWay;
        private System.Windows.Forms.RadioButton radioButtonPhoto;
        private System.Windows.Forms.RadioButton radioButtonList;
        private System.Windows.Forms.GroupBox groupBoxList;
        private System.Windows.Forms.GroupBox groupBoxPhoto;
        private System.Windows.Forms.TextBox textBoxPhotoPath;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnDir;
        private System.Windows.Forms.Label label3;
    }
}
