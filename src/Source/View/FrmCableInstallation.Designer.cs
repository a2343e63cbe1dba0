using DevExpress.Utils;
using DevExpress.XtraEditors;
using TelroVia.Properties;

namespace TelroVia.Source.View
{
    partial class FrmCableInstallation
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControlSituation = new DevExpress.XtraEditors.GroupControl();
            this.lblAirTemperature = new DevExpress.XtraEditors.LabelControl();
            this.cmbTemperature = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControlAirTemperatureUnit = new DevExpress.XtraEditors.LabelControl();
            this.lstSituation = new DevExpress.XtraEditors.ListBoxControl();
            this.groupControlInstallation = new DevExpress.XtraEditors.GroupControl();
            this.lstSubInstallation = new DevExpress.XtraEditors.ListBoxControl();
            this.lstInstallation = new DevExpress.XtraEditors.ListBoxControl();
            this.groupControlLayout = new DevExpress.XtraEditors.GroupControl();
            this.cmbCircuits = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbTrays = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lstSubLayout = new DevExpress.XtraEditors.ListBoxControl();
            this.labelControlCircuits = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTrays = new DevExpress.XtraEditors.LabelControl();
            this.lstLayout = new DevExpress.XtraEditors.ListBoxControl();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlMethod = new DevExpress.XtraEditors.LabelControl();
            this.imgInstallation = new DevExpress.XtraEditors.PictureEdit();
            this.groupCore = new DevExpress.XtraEditors.GroupControl();
            this.cmbCore = new DevExpress.XtraEditors.LookUpEdit();
            this.groupControlMethod = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSituation)).BeginInit();
            this.groupControlSituation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTemperature.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSituation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlInstallation)).BeginInit();
            this.groupControlInstallation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstSubInstallation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstInstallation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlLayout)).BeginInit();
            this.groupControlLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCircuits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTrays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSubLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgInstallation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupCore)).BeginInit();
            this.groupCore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCore.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMethod)).BeginInit();
            this.groupControlMethod.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControlSituation
            // 
            this.groupControlSituation.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.groupControlSituation.Appearance.Options.UseFont = true;
            this.groupControlSituation.Controls.Add(this.lblAirTemperature);
            this.groupControlSituation.Controls.Add(this.cmbTemperature);
            this.groupControlSituation.Controls.Add(this.labelControlAirTemperatureUnit);
            this.groupControlSituation.Controls.Add(this.lstSituation);
            this.groupControlSituation.Location = new System.Drawing.Point(4, 57);
            this.groupControlSituation.Name = "groupControlSituation";
            this.groupControlSituation.Size = new System.Drawing.Size(717, 86);
            this.groupControlSituation.TabIndex = 1;
            this.groupControlSituation.Tag = "ID1801003";
            this.groupControlSituation.Text = "施設条件";
            // 
            // lblAirTemperature
            // 
            this.lblAirTemperature.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.lblAirTemperature.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAirTemperature.Appearance.Options.UseFont = true;
            this.lblAirTemperature.Appearance.Options.UseTextOptions = true;
            this.lblAirTemperature.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblAirTemperature.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblAirTemperature.Location = new System.Drawing.Point(352, 23);
            this.lblAirTemperature.Name = "lblAirTemperature";
            this.lblAirTemperature.Size = new System.Drawing.Size(283, 18);
            this.lblAirTemperature.TabIndex = 8;
            this.lblAirTemperature.Tag = "ID1801007";
            this.lblAirTemperature.Text = "周囲温度";
            // 
            // cmbTemperature
            // 
            this.cmbTemperature.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.cmbTemperature.Location = new System.Drawing.Point(641, 22);
            this.cmbTemperature.Name = "cmbTemperature";
            this.cmbTemperature.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbTemperature.Properties.Appearance.Options.UseFont = true;
            this.cmbTemperature.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTemperature.Size = new System.Drawing.Size(48, 18);
            this.cmbTemperature.TabIndex = 1;
            // 
            // labelControlAirTemperatureUnit
            // 
            this.labelControlAirTemperatureUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.labelControlAirTemperatureUnit.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.labelControlAirTemperatureUnit.Appearance.Options.UseFont = true;
            this.labelControlAirTemperatureUnit.Location = new System.Drawing.Point(696, 26);
            this.labelControlAirTemperatureUnit.Name = "labelControlAirTemperatureUnit";
            this.labelControlAirTemperatureUnit.Size = new System.Drawing.Size(12, 12);
            this.labelControlAirTemperatureUnit.TabIndex = 7;
            this.labelControlAirTemperatureUnit.Tag = "ID1801008";
            this.labelControlAirTemperatureUnit.Text = "℃";
            // 
            // lstSituation
            // 
            this.lstSituation.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lstSituation.Appearance.Options.UseFont = true;
            this.lstSituation.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstSituation.Location = new System.Drawing.Point(4, 23);
            this.lstSituation.Name = "lstSituation";
            this.lstSituation.Size = new System.Drawing.Size(290, 58);
            this.lstSituation.TabIndex = 0;
            this.lstSituation.SelectedIndexChanged += new System.EventHandler(this.lstSituation_SelectedIndexChanged);
            // 
            // groupControlInstallation
            // 
            this.groupControlInstallation.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.groupControlInstallation.Appearance.Options.UseFont = true;
            this.groupControlInstallation.Controls.Add(this.lstSubInstallation);
            this.groupControlInstallation.Controls.Add(this.lstInstallation);
            this.groupControlInstallation.Location = new System.Drawing.Point(4, 147);
            this.groupControlInstallation.Name = "groupControlInstallation";
            this.groupControlInstallation.Size = new System.Drawing.Size(717, 99);
            this.groupControlInstallation.TabIndex = 2;
            this.groupControlInstallation.Tag = "ID1801004";
            this.groupControlInstallation.Text = "設置条件";
            // 
            // lstSubInstallation
            // 
            this.lstSubInstallation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lstSubInstallation.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lstSubInstallation.Appearance.Options.UseFont = true;
            this.lstSubInstallation.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstSubInstallation.Location = new System.Drawing.Point(297, 21);
            this.lstSubInstallation.Name = "lstSubInstallation";
            this.lstSubInstallation.Size = new System.Drawing.Size(415, 73);
            this.lstSubInstallation.TabIndex = 1;
            this.lstSubInstallation.SelectedIndexChanged += new System.EventHandler(this.lstSubInstallation_SelectedIndexChanged);
            // 
            // lstInstallation
            // 
            this.lstInstallation.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lstInstallation.Appearance.Options.UseFont = true;
            this.lstInstallation.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstInstallation.Location = new System.Drawing.Point(4, 21);
            this.lstInstallation.Name = "lstInstallation";
            this.lstInstallation.Size = new System.Drawing.Size(290, 73);
            this.lstInstallation.TabIndex = 0;
            this.lstInstallation.SelectedIndexChanged += new System.EventHandler(this.lstInstallation_SelectedIndexChanged);
            // 
            // groupControlLayout
            // 
            this.groupControlLayout.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.groupControlLayout.Appearance.Options.UseFont = true;
            this.groupControlLayout.Controls.Add(this.cmbCircuits);
            this.groupControlLayout.Controls.Add(this.cmbTrays);
            this.groupControlLayout.Controls.Add(this.lstSubLayout);
            this.groupControlLayout.Controls.Add(this.labelControlCircuits);
            this.groupControlLayout.Controls.Add(this.labelControlTrays);
            this.groupControlLayout.Controls.Add(this.lstLayout);
            this.groupControlLayout.Location = new System.Drawing.Point(4, 252);
            this.groupControlLayout.Name = "groupControlLayout";
            this.groupControlLayout.Size = new System.Drawing.Size(717, 86);
            this.groupControlLayout.TabIndex = 3;
            this.groupControlLayout.Tag = "ID1801005";
            this.groupControlLayout.Text = "配置条件";
            // 
            // cmbCircuits
            // 
            this.cmbCircuits.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.cmbCircuits.Location = new System.Drawing.Point(664, 48);
            this.cmbCircuits.Name = "cmbCircuits";
            this.cmbCircuits.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCircuits.Properties.Appearance.Options.UseFont = true;
            this.cmbCircuits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCircuits.Size = new System.Drawing.Size(48, 18);
            this.cmbCircuits.TabIndex = 3;
            // 
            // cmbTrays
            // 
            this.cmbTrays.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.cmbTrays.Location = new System.Drawing.Point(664, 24);
            this.cmbTrays.Name = "cmbTrays";
            this.cmbTrays.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTrays.Properties.Appearance.Options.UseFont = true;
            this.cmbTrays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTrays.Properties.DropDownRows = 10;
            this.cmbTrays.Size = new System.Drawing.Size(48, 18);
            this.cmbTrays.TabIndex = 2;
            // 
            // lstSubLayout
            // 
            this.lstSubLayout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lstSubLayout.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lstSubLayout.Appearance.Options.UseFont = true;
            this.lstSubLayout.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstSubLayout.Location = new System.Drawing.Point(297, 21);
            this.lstSubLayout.Name = "lstSubLayout";
            this.lstSubLayout.Size = new System.Drawing.Size(142, 60);
            this.lstSubLayout.TabIndex = 1;
            this.lstSubLayout.SelectedIndexChanged += new System.EventHandler(this.lstSubLayout_SelectedIndexChanged);
            // 
            // labelControlCircuits
            // 
            this.labelControlCircuits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.labelControlCircuits.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.labelControlCircuits.Appearance.Options.UseFont = true;
            this.labelControlCircuits.Appearance.Options.UseTextOptions = true;
            this.labelControlCircuits.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControlCircuits.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlCircuits.Location = new System.Drawing.Point(436, 48);
            this.labelControlCircuits.Name = "labelControlCircuits";
            this.labelControlCircuits.Size = new System.Drawing.Size(221, 18);
            this.labelControlCircuits.TabIndex = 7;
            this.labelControlCircuits.Tag = "ID1801010";
            this.labelControlCircuits.Text = "回路数";
            // 
            // labelControlTrays
            // 
            this.labelControlTrays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.labelControlTrays.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.labelControlTrays.Appearance.Options.UseFont = true;
            this.labelControlTrays.Appearance.Options.UseTextOptions = true;
            this.labelControlTrays.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControlTrays.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlTrays.Location = new System.Drawing.Point(436, 24);
            this.labelControlTrays.Name = "labelControlTrays";
            this.labelControlTrays.Size = new System.Drawing.Size(221, 18);
            this.labelControlTrays.TabIndex = 5;
            this.labelControlTrays.Tag = "ID1801009";
            this.labelControlTrays.Text = "トレイ数";
            // 
            // lstLayout
            // 
            this.lstLayout.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lstLayout.Appearance.Options.UseFont = true;
            this.lstLayout.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstLayout.Location = new System.Drawing.Point(4, 21);
            this.lstLayout.Name = "lstLayout";
            this.lstLayout.Size = new System.Drawing.Size(290, 60);
            this.lstLayout.TabIndex = 0;
            this.lstLayout.SelectedIndexChanged += new System.EventHandler(this.lstLayout_SelectedIndexChanged);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnConfirm.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnConfirm.Appearance.Options.UseFont = true;
            this.btnConfirm.Location = new System.Drawing.Point(578, 411);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(64, 20);
            this.btnConfirm.TabIndex = 5;
            this.btnConfirm.Tag = "ID0000002";
            this.btnConfirm.Text = "OK";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnCancel.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.Location = new System.Drawing.Point(648, 411);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(64, 20);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Tag = "ID0000003";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // labelControlMethod
            // 
            this.labelControlMethod.Appearance.BorderColor = System.Drawing.Color.Black;
            this.labelControlMethod.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.labelControlMethod.Appearance.Options.UseBorderColor = true;
            this.labelControlMethod.Appearance.Options.UseFont = true;
            this.labelControlMethod.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMethod.Location = new System.Drawing.Point(121, 21);
            this.labelControlMethod.Name = "labelControlMethod";
            this.labelControlMethod.Size = new System.Drawing.Size(51, 27);
            this.labelControlMethod.TabIndex = 1;
            // 
            // imgInstallation
            // 
            this.imgInstallation.Cursor = System.Windows.Forms.Cursors.Default;
            this.imgInstallation.EditValue = global::TelroVia.Properties.Resources.NOIMAGE;
            this.imgInstallation.Location = new System.Drawing.Point(4, 21);
            this.imgInstallation.Name = "imgInstallation";
            this.imgInstallation.Properties.ErrorImage = global::TelroVia.Properties.Resources.NOIMAGE;
            this.imgInstallation.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.imgInstallation.Size = new System.Drawing.Size(111, 61);
            this.imgInstallation.TabIndex = 0;
            // 
            // groupCore
            // 
            this.groupCore.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupCore.Appearance.Options.UseFont = true;
            this.groupCore.Controls.Add(this.cmbCore);
            this.groupCore.Location = new System.Drawing.Point(4, 9);
            this.groupCore.Name = "groupCore";
            this.groupCore.Size = new System.Drawing.Size(717, 43);
            this.groupCore.TabIndex = 0;
            this.groupCore.Tag = "ID1801002";
            this.groupCore.Text = "コア構成";
            // 
            // cmbCore
            // 
            this.cmbCore.Location = new System.Drawing.Point(4, 23);
            this.cmbCore.Name = "cmbCore";
            this.cmbCore.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbCore.Properties.Appearance.Options.UseFont = true;
            this.cmbCore.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCore.Size = new System.Drawing.Size(100, 18);
            this.cmbCore.TabIndex = 0;
            this.cmbCore.EditValueChanged += new System.EventHandler(this.cmbCore_EditValueChanged);
            // 
            // groupControlMethod
            // 
            this.groupControlMethod.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.groupControlMethod.Appearance.Options.UseFont = true;
            this.groupControlMethod.Controls.Add(this.imgInstallation);
            this.groupControlMethod.Controls.Add(this.labelControlMethod);
            this.groupControlMethod.Location = new System.Drawing.Point(4, 343);
            this.groupControlMethod.Name = "groupControlMethod";
            this.groupControlMethod.Size = new System.Drawing.Size(294, 86);
            this.groupControlMethod.TabIndex = 4;
            this.groupControlMethod.Tag = "ID1801006";
            this.groupControlMethod.Text = "電線の設置方法";
            // 
            // FrmCableInstallation
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(724, 443);
            this.Controls.Add(this.groupControlMethod);
            this.Controls.Add(this.groupCore);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.groupControlLayout);
            this.Controls.Add(this.groupControlInstallation);
            this.Controls.Add(this.groupControlSituation);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new System.Drawing.Size(740, 480);
            this.MinimumSize = new System.Drawing.Size(740, 480);
            this.Name = "FrmCableInstallation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "ID1801001";
            this.Text = "電線の設置方法";
            this.Load += new System.EventHandler(this.frmCableInstallation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSituation)).EndInit();
            this.groupControlSituation.ResumeLayout(false);
            this.groupControlSituation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTemperature.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSituation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlInstallation)).EndInit();
            this.groupControlInstallation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstSubInstallation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstInstallation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlLayout)).EndInit();
            this.groupControlLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbCircuits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTrays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSubLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgInstallation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupCore)).EndInit();
            this.groupCore.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbCore.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMethod)).EndInit();
            this.groupControlMethod.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraEditors.GroupControl groupControlSituation;
        private DevExpress.XtraEditors.LabelControl labelControlAirTemperatureUnit;
        private DevExpress.XtraEditors.ListBoxControl lstSituation;
        private DevExpress.XtraEditors.GroupControl groupControlInstallation;
        private DevExpress.XtraEditors.ListBoxControl lstSubInstallation;
        private DevExpress.XtraEditors.ListBoxControl lstInstallation;
        private DevExpress.XtraEditors.GroupControl groupControlLayout;
        private DevExpress.XtraEditors.LabelControl labelControlCircuits;
        private DevExpress.XtraEditors.LabelControl labelControlTrays;
        private DevExpress.XtraEditors.ListBoxControl lstLayout;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl labelControlMethod;
        private DevExpress.XtraEditors.PictureEdit imgInstallation;
        private DevExpress.XtraEditors.ListBoxControl lstSubLayout;
        private DevExpress.XtraEditors.GroupControl groupCore;
        private DevExpress.XtraEditors.GroupControl groupControlMethod;
        private DevExpress.XtraEditors.LookUpEdit cmbTemperature;
        private DevExpress.XtraEditors.LookUpEdit cmbCore;
        private DevExpress.XtraEditors.ComboBoxEdit cmbCircuits;
        private DevExpress.XtraEditors.ComboBoxEdit cmbTrays;
        private DevExpress.XtraEditors.LabelControl lblAirTemperature;
    }
}
