namespace TelroVia
{
    partial class FrmVersion
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblApplicationName = new DevExpress.XtraEditors.LabelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.lblVersion = new DevExpress.XtraEditors.LabelControl();
            this.lblCopyRights = new DevExpress.XtraEditors.LabelControl();
            this.picIcon = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblApplicationName
            // 
            this.lblApplicationName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblApplicationName.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblApplicationName.Appearance.Options.UseFont = true;
            this.lblApplicationName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblApplicationName.Location = new System.Drawing.Point(114, 12);
            this.lblApplicationName.Name = "lblApplicationName";
            this.lblApplicationName.Size = new System.Drawing.Size(408, 22);
            this.lblApplicationName.TabIndex = 2;
            this.lblApplicationName.Tag = "";
            this.lblApplicationName.Text = "Product Selection Software";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.Location = new System.Drawing.Point(434, 113);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 0;
            this.btnOK.Tag = "ID1701003";
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblVersion
            // 
            this.lblVersion.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.lblVersion.Appearance.Options.UseFont = true;
            this.lblVersion.Location = new System.Drawing.Point(114, 53);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(106, 14);
            this.lblVersion.TabIndex = 3;
            this.lblVersion.Tag = "ID1701002";
            this.lblVersion.Text = "Version：999.99.99";
            // 
            // lblCopyRights
            // 
            this.lblCopyRights.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.lblCopyRights.Appearance.Options.UseFont = true;
            this.lblCopyRights.Location = new System.Drawing.Point(12, 94);
            this.lblCopyRights.Name = "lblCopyRights";
            this.lblCopyRights.Size = new System.Drawing.Size(493, 13);
            this.lblCopyRights.TabIndex = 4;
            this.lblCopyRights.Text = "Copyright© 2018-2019 Example Corporation ALL RIGHTS RESERVED";
            // 
            // picIcon
            // 
            this.picIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picIcon.CausesValidation = false;
            this.picIcon.Cursor = System.Windows.Forms.Cursors.Default;
            this.picIcon.EditValue = global::TelroVia.Properties.Resources.icon;
            this.picIcon.Location = new System.Drawing.Point(8, 8);
            this.picIcon.Name = "picIcon";
            this.picIcon.Properties.AllowFocused = false;
            this.picIcon.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.False;
            this.picIcon.Properties.AllowScrollOnMouseWheel = DevExpress.Utils.DefaultBoolean.False;
            this.picIcon.Properties.AllowZoomOnMouseWheel = DevExpress.Utils.DefaultBoolean.False;
            this.picIcon.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picIcon.Properties.Appearance.Options.UseBackColor = true;
            this.picIcon.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picIcon.Properties.ReadOnly = true;
            this.picIcon.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picIcon.Properties.ShowMenu = false;
            this.picIcon.Properties.ShowZoomSubMenu = DevExpress.Utils.DefaultBoolean.False;
            this.picIcon.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.picIcon.Size = new System.Drawing.Size(80, 80);
            this.picIcon.TabIndex = 1;
            // 
            // FrmVersion
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(522, 145);
            this.ControlBox = false;
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.lblCopyRights);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblApplicationName);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.InactiveGlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmVersion";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "ID1701001";
            this.Text = "バージョン情報";
            this.Load += new System.EventHandler(this.FrmVersion_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblApplicationName;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.LabelControl lblVersion;
        private DevExpress.XtraEditors.LabelControl lblCopyRights;
        private DevExpress.XtraEditors.PictureEdit picIcon;
    }
}
