using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using ZnCommon.MyControl;
using ZnDatabaseConnection;
using ZnDatabaseConnection.SqlRun;

namespace DaldeLin.FrmMkhdzbl
{
    public partial class FrmMkhDictEdit : System.Windows.Forms.Form
    {
        readonly RunSqlCommon _runsqlcommon = RunSqlCommon.GetRunSqlCommon(Assembly.GetExecutingAssembly().Location);
        readonly string _caption;
        DataRow _drMain;
        readonly string _strAe;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
     
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.B返回 = new System.Windows.Forms.Button();
            this.B保存 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.T是否使用 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.T编码 = new ZnCommon.MyControl.MyTextBox();
            this.T名称 = new ZnCommon.MyControl.MyTextBox();
            this.T表名 = new ZnCommon.MyControl.MyTextBox();
            this.T关联字段 = new ZnCommon.MyControl.MyTextBox();
            this.T编辑表单 = new ZnCommon.MyControl.MyTextBox();
            this.T序号 = new ZnCommon.MyControl.MyNumericUpDown();
            this.T打印模式 = new ZnCommon.MyControl.MyComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.T序号)).BeginInit();
            this.SuspendLayout();
            // 
            // B返回
            // 
            this.B返回.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.B返回.Location = new System.Drawing.Point(715, 296);
            this.B返回.Margin = new System.Windows.Forms.Padding(6);
            this.B返回.Name = "B返回";
            this.B返回.Size = new System.Drawing.Size(162, 69);
            this.B返回.TabIndex = 39;
            this.B返回.Text = "返  回";
            this.B返回.UseVisualStyleBackColor = false;
            this.B返回.Click += new System.EventHandler(this.B返回_Click);
            // 
            // B保存
            // 
            this.B保存.BackColor = System.Drawing.SystemColors.Control;
            this.B保存.Location = new System.Drawing.Point(516, 296);
            this.B保存.Margin = new System.Windows.Forms.Padding(6);
            this.B保存.Name = "B保存";
            this.B保存.Size = new System.Drawing.Size(162, 69);
            this.B保存.TabIndex = 38;
            this.B保存.Text = "保  存";
            this.B保存.UseVisualStyleBackColor = false;
            this.B保存.Click += new System.EventHandler(this.B保存_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(42, 147);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(97, 21);
            this.label3.TabIndex = 90;
            this.label3.Text = "病例字段：";
            // 
            // T是否使用
            // 
            this.T是否使用.AutoSize = true;
            this.T是否使用.Location = new System.Drawing.Point(298, 255);
            this.T是否使用.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.T是否使用.Name = "T是否使用";
            this.T是否使用.Size = new System.Drawing.Size(141, 25);
            this.T是否使用.TabIndex = 92;
            this.T是否使用.Text = "启用仅此一次";
            this.T是否使用.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(42, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 21);
            this.label1.TabIndex = 94;
            this.label1.Text = "编    码：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(42, 195);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 21);
            this.label4.TabIndex = 96;
            this.label4.Text = "关联字段：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(42, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(97, 21);
            this.label2.TabIndex = 98;
            this.label2.Text = "名    称：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(42, 243);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(97, 21);
            this.label5.TabIndex = 102;
            this.label5.Text = "编辑表单：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(42, 315);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(97, 21);
            this.label6.TabIndex = 104;
            this.label6.Text = "序号(小前)：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(297, 315);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(82, 21);
            this.label7.TabIndex = 107;
            this.label7.Text = "打印模式";
            // 
            // T编码
            // 
            this.T编码.AcceptsTab = true;
            this.T编码.BackColor = System.Drawing.Color.White;
            this.T编码.BankValueCol = null;
            this.T编码.BankValueColLike = null;
            this.T编码.Location = new System.Drawing.Point(137, 23);
            this.T编码.Margin = new System.Windows.Forms.Padding(4);
            this.T编码.Name = "T编码";
            this.T编码.Size = new System.Drawing.Size(320, 27);
            this.T编码.TabIndex = 108;
            this.T编码.ValueCol = null;
            this.T编码.WaterText = null;
            // 
            // T名称
            // 
            this.T名称.AcceptsTab = true;
            this.T名称.BackColor = System.Drawing.Color.White;
            this.T名称.BankValueCol = null;
            this.T名称.BankValueColLike = null;
            this.T名称.Location = new System.Drawing.Point(137, 71);
            this.T名称.Margin = new System.Windows.Forms.Padding(4);
            this.T名称.Name = "T名称";
            this.T名称.Size = new System.Drawing.Size(320, 27);
            this.T名称.TabIndex = 109;
            this.T名称.ValueCol = null;
            this.T名称.WaterText = null;
            // 
            // T表名
            // 
            this.T表名.AcceptsTab = true;
            this.T表名.BackColor = System.Drawing.Color.White;
            this.T表名.BankValueCol = null;
            this.T表名.BankValueColLike = null;
            this.T表名.Location = new System.Drawing.Point(137, 119);
            this.T表名.Margin = new System.Windows.Forms.Padding(4);
            this.T表名.Name = "T表名";
            this.T表名.Size = new System.Drawing.Size(320, 27);
            this.T表名.TabIndex = 110;
            this.T表名.ValueCol = null;
            this.T表名.WaterText = null;
            // 
            // T关联字段
            // 
            this.T关联字段.AcceptsTab = true;
            this.T关联字段.BackColor = System.Drawing.Color.White;
            this.T关联字段.BankValueCol = null;
            this.T关联字段.BankValueColLike = null;
            this.T关联字段.Location = new System.Drawing.Point(137, 167);
            this.T关联字段.Margin = new System.Windows.Forms.Padding(4);
            this.T关联字段.Name = "T关联字段";
            this.T关联字段.Size = new System.Drawing.Size(320, 27);
            this.T关联字段.TabIndex = 111;
            this.T关联字段.ValueCol = null;
            this.T关联字段.WaterText = null;
            // 
            // T编辑表单
            // 
            this.T编辑表单.AcceptsTab = true;
            this.T编辑表单.BackColor = System.Drawing.Color.White;
            this.T编辑表单.BankValueCol = null;
            this.T编辑表单.BankValueColLike = null;
            this.T编辑表单.Location = new System.Drawing.Point(137, 239);
            this.T编辑表单.Margin = new System.Windows.Forms.Padding(4);
            this.T编辑表单.Name = "T编辑表单";
            this.T编辑表单.Size = new System.Drawing.Size(320, 27);
            this.T编辑表单.TabIndex = 112;
            this.T编辑表单.ValueCol = null;
            this.T编辑表单.WaterText = null;
            // 
            // T序号
            // 
            this.T序号.Location = new System.Drawing.Point(137, 311);
            this.T序号.Maximum = new decimal(new int[] {
            30000,
            0,
            0,
            0});
            this.T序号.Name = "T序号";
            this.T序号.Size = new System.Drawing.Size(120, 27);
            this.T序号.TabIndex = 113;
            // 
            // T打印模式
            // 
            this.T打印模式.FormattingEnabled = true;
            this.T打印模式.Location = new System.Drawing.Point(395, 310);
            this.T打印模式.Name = "T打印模式";
            this.T打印模式.Size = new System.Drawing.Size(170, 28);
            this.T打印模式.TabIndex = 114;
            // 
            // FrmMkhDictEdit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(885, 385);
            this.Controls.Add(this.T打印模式);
            this.Controls.Add(this.T序号);
            this.Controls.Add(this.T编辑表单);
            this.Controls.Add(this.T关联字段);
            this.Controls.Add(this.T表名);
            this.Controls.Add(this.T名称);
            this.Controls.Add(this.T编码);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.T是否使用);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.B返回);
            this.Controls.Add(this.B保存);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmMkhDictEdit";
            this.Text = "FrmForm1";
            this.Load += new System.EventHandler(this.FrmMkhDictEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.T序号)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button B返回;
        private System.Windows.Forms.Button B保存;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox T是否使用;
        
        private MyTextBox T编码;
        private System.Windows.Forms.Label label1;
        private MyTextBox T名称;
        private System.Windows.Forms.Label label2;
        private MyTextBox T表名;
        private System.Windows.Forms.Label label4;
        private MyTextBox T关联字段;
        private System.Windows.Forms.Label label5;
        private MyTextBox T编辑表单;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private MyNumericUpDown T序号;
        private MyComboBox T打印模式;
    }
}
