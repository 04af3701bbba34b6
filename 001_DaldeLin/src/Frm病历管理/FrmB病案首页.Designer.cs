using System;
using System.Drawing;
using System.Windows.Forms;
using ZnCommon.MyControl;
using ZnDatabaseConnection;
using znproc.MyClass;
using znproc.MyContral;
using ZnCommon.MyClass;

namespace DaldeLin.Frm病历管理
{
    partial class FrmB病案首页
    {
        private System.ComponentModel.IContainer components = null;


        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel74 = new System.Windows.Forms.Panel();
            this.label228 = new System.Windows.Forms.Label();
            this.label227 = new System.Windows.Forms.Label();
            this.label226 = new System.Windows.Forms.Label();
            this.T离院方式 = new ZnCommon.MyControl.LineComboBox();
            this.T综合医疗服务类1 = new ZnCommon.MyControl.LineTextBox();
            this.T综合医疗服务类2 = new ZnCommon.MyControl.LineTextBox();
            this.T综合医疗服务类3 = new ZnCommon.MyControl.LineTextBox();
            this.T手术01_8 = new ZnCommon.MyControl.LineComboBox();
            this.T手术01_7 = new ZnCommon.MyControl.LineComboBox();
            this.T手术01_9 = new ZnCommon.MyControl.LineComboBox();
            this.T手术01_6 = new ZnCommon.MyControl.LineComboBox();
            this.T手术01_5 = new ZnCommon.MyControl.LineComboBox();
            this.label176 = new System.Windows.Forms.Label();
            this.label175 = new System.Windows.Forms.Label();
            this.label174 = new System.Windows.Forms.Label();
            this.label196 = new System.Windows.Forms.Label();
            this.T手术01_0 = new ZnCommon.MyControl.LineTextBox();
            this.button34 = new System.Windows.Forms.Button();
            this.label199 = new System.Windows.Forms.Label();
            this.label200 = new System.Windows.Forms.Label();
            this.label201 = new System.Windows.Forms.Label();
            this.label204 = new System.Windows.Forms.Label();
            this.label205 = new System.Windows.Forms.Label();
            this.panel98 = new System.Windows.Forms.Panel();
            this.label206 = new System.Windows.Forms.Label();
            this.label207 = new System.Windows.Forms.Label();
            this.label209 = new System.Windows.Forms.Label();
            this.label222 = new System.Windows.Forms.Label();
            this.label223 = new System.Windows.Forms.Label();
            this.T手术01_4 = new ZnCommon.MyControl.LineComboBox();
            this.T总费用1 = new ZnCommon.MyControl.LineTextBox();
            this.T总费用2 = new ZnCommon.MyControl.LineTextBox();
            this.T手术01_3 = new ZnCommon.MyControl.LineTextBox();
            this.label202 = new System.Windows.Forms.Label();
            this.myTabControl1 = new znproc.MyContral.MyTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel74.SuspendLayout();
            this.panel98.SuspendLayout();
            this.myTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel74
            // 
            this.panel74.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panel74.Controls.Add(this.label228);
            this.panel74.Controls.Add(this.label227);
            this.panel74.Controls.Add(this.label226);
            this.panel74.Controls.Add(this.T离院方式);
            this.panel74.Controls.Add(this.T综合医疗服务类1);
            this.panel74.Controls.Add(this.T综合医疗服务类2);
            this.panel74.Controls.Add(this.T综合医疗服务类3);
            this.panel74.Controls.Add(this.T手术01_8);
            this.panel74.Controls.Add(this.T手术01_7);
            this.panel74.Controls.Add(this.T手术01_9);
            this.panel74.Controls.Add(this.T手术01_6);
            this.panel74.Controls.Add(this.T手术01_5);
            this.panel74.Controls.Add(this.label176);
            this.panel74.Controls.Add(this.label175);
            this.panel74.Controls.Add(this.label174);
            this.panel74.Controls.Add(this.label196);
            this.panel74.Controls.Add(this.T手术01_0);
            this.panel74.Controls.Add(this.button34);
            this.panel74.Controls.Add(this.label199);
            this.panel74.Controls.Add(this.label200);
            this.panel74.Controls.Add(this.label201);
            this.panel74.Controls.Add(this.label204);
            this.panel74.Controls.Add(this.label205);
            this.panel74.Controls.Add(this.panel98);
            this.panel74.Controls.Add(this.T手术01_4);
            this.panel74.Controls.Add(this.T总费用1);
            this.panel74.Controls.Add(this.T总费用2);
            this.panel74.Controls.Add(this.T手术01_3);
            this.panel74.Controls.Add(this.label202);
            this.panel74.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel74.Location = new System.Drawing.Point(0, 0);
            this.panel74.Name = "panel74";
            this.panel74.Size = new System.Drawing.Size(1368, 412);
            this.panel74.TabIndex = 20;
            // 
            // label228
            // 
            this.label228.AutoSize = true;
            this.label228.ForeColor = System.Drawing.Color.Red;
            this.label228.Location = new System.Drawing.Point(1127, 295);
            this.label228.Name = "label228";
            this.label228.Size = new System.Drawing.Size(11, 12);
            this.label228.TabIndex = 40;
            this.label228.Text = "*";
            // 
            // label227
            // 
            this.label227.AutoSize = true;
            this.label227.ForeColor = System.Drawing.Color.Red;
            this.label227.Location = new System.Drawing.Point(1127, 262);
            this.label227.Name = "label227";
            this.label227.Size = new System.Drawing.Size(11, 12);
            this.label227.TabIndex = 39;
            this.label227.Text = "*";
            // 
            // label226
            // 
            this.label226.AutoSize = true;
            this.label226.ForeColor = System.Drawing.Color.Red;
            this.label226.Location = new System.Drawing.Point(401, 39);
            this.label226.Name = "label226";
            this.label226.Size = new System.Drawing.Size(11, 12);
            this.label226.TabIndex = 38;
            this.label226.Text = "*";
            // 
            // T离院方式
            // 
            this.T离院方式.Content = "";
            this.T离院方式.Cursor = System.Windows.Forms.Cursors.Hand;
            this.T离院方式.Font = new System.Drawing.Font("MS Reference Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.T离院方式.Label = null;
            this.T离院方式.LineButtonText = "";
            this.T离院方式.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.T离院方式.Location = new System.Drawing.Point(226, 179);
            this.T离院方式.Name = "T离院方式";
            this.T离院方式.Size = new System.Drawing.Size(167, 22);
            this.T离院方式.TabIndex = 37;
            // 
            // T综合医疗服务类1
            // 
            this.T综合医疗服务类1.Content = "";
            this.T综合医疗服务类1.Font = new System.Drawing.Font("MS Reference Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.T综合医疗服务类1.Label = null;
            this.T综合医疗服务类1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.T综合医疗服务类1.Location = new System.Drawing.Point(69, 125);
            this.T综合医疗服务类1.Name = "T综合医疗服务类1";
            this.T综合医疗服务类1.NumericUpDownContral = false;
            this.T综合医疗服务类1.Size = new System.Drawing.Size(97, 22);
            this.T综合医疗服务类1.TabIndex = 0;
            // 
            // T综合医疗服务类2
            // 
            this.T综合医疗服务类2.Content = "";
            this.T综合医疗服务类2.Font = new System.Drawing.Font("MS Reference Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.T综合医疗服务类2.Label = null;
            this.T综合医疗服务类2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.T综合医疗服务类2.Location = new System.Drawing.Point(169, 125);
            this.T综合医疗服务类2.Name = "T综合医疗服务类2";
            this.T综合医疗服务类2.NumericUpDownContral = false;
            this.T综合医疗服务类2.Size = new System.Drawing.Size(97, 22);
            this.T综合医疗服务类2.TabIndex = 1;
            // 
            // T综合医疗服务类3
            // 
            this.T综合医疗服务类3.Content = "";
            this.T综合医疗服务类3.Font = new System.Drawing.Font("MS Reference Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.T综合医疗服务类3.Label = null;
            this.T综合医疗服务类3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.T综合医疗服务类3.Location = new System.Drawing.Point(269, 125);
            this.T综合医疗服务类3.Name = "T综合医疗服务类3";
            this.T综合医疗服务类3.NumericUpDownContral = false;
            this.T综合医疗服务类3.Size = new System.Drawing.Size(97, 22);
            this.T综合医疗服务类3.TabIndex = 2;
            // 
            // T手术01_8
            // 
            this.T手术01_8.Content = "";
            this.T手术01_8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.T手术01_8.Font = new System.Drawing.Font("MS Reference Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.T手术01_8.Label = null;
            this.T手术01_8.LineButtonText = "";
            this.T手术01_8.LineColor = System.Drawing.Color.PaleTurquoise;
            this.T手术01_8.Location = new System.Drawing.Point(1144, 129);
            this.T手术01_8.Name = "T手术01_8";
            this.T手术01_8.Size = new System.Drawing.Size(86, 22);
            this.T手术01_8.TabIndex = 8;
            // 
            // T手术01_7
            // 
            this.T手术01_7.Content = "";
            this.T手术01_7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.T手术01_7.Font = new System.Drawing.Font("MS Reference Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.T手术01_7.Label = null;
            this.T手术01_7.LineButtonText = "";
            this.T手术01_7.LineColor = System.Drawing.Color.PaleTurquoise;
            this.T手术01_7.Location = new System.Drawing.Point(1000, 129);
            this.T手术01_7.Name = "T手术01_7";
            this.T手术01_7.Size = new System.Drawing.Size(121, 22);
            this.T手术01_7.TabIndex = 7;
            // 
            // T手术01_9
            // 
            this.T手术01_9.Content = "";
            this.T手术01_9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.T手术01_9.Font = new System.Drawing.Font("MS Reference Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.T手术01_9.Label = null;
            this.T手术01_9.LineButtonText = "";
            this.T手术01_9.LineColor = System.Drawing.Color.PaleTurquoise;
            this.T手术01_9.Location = new System.Drawing.Point(1231, 129);
            this.T手术01_9.Name = "T手术01_9";
            this.T手术01_9.Size = new System.Drawing.Size(87, 22);
            this.T手术01_9.TabIndex = 9;
            // 
            // T手术01_6
            // 
            this.T手术01_6.Content = "";
            this.T手术01_6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.T手术01_6.Font = new System.Drawing.Font("MS Reference Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.T手术01_6.Label = null;
            this.T手术01_6.LineButtonText = "";
            this.T手术01_6.LineColor = System.Drawing.Color.PaleTurquoise;
            this.T手术01_6.Location = new System.Drawing.Point(856, 129);
            this.T手术01_6.Name = "T手术01_6";
            this.T手术01_6.Size = new System.Drawing.Size(144, 22);
            this.T手术01_6.TabIndex = 6;
            // 
            // T手术01_5
            // 
            this.T手术01_5.Content = "";
            this.T手术01_5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.T手术01_5.Font = new System.Drawing.Font("MS Reference Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.T手术01_5.Label = null;
            this.T手术01_5.LineButtonText = "";
            this.T手术01_5.LineColor = System.Drawing.Color.PaleTurquoise;
            this.T手术01_5.Location = new System.Drawing.Point(712, 129);
            this.T手术01_5.Name = "T手术01_5";
            this.T手术01_5.Size = new System.Drawing.Size(144, 22);
            this.T手术01_5.TabIndex = 5;
            // 
            // label176
            // 
            this.label176.AutoSize = true;
            this.label176.Location = new System.Drawing.Point(117, 88);
            this.label176.Name = "label176";
            this.label176.Size = new System.Drawing.Size(65, 12);
            this.label176.TabIndex = 30;
            this.label176.Text = "标志(1/0)";
            // 
            // label175
            // 
            this.label175.AutoSize = true;
            this.label175.Location = new System.Drawing.Point(217, 88);
            this.label175.Name = "label175";
            this.label175.Size = new System.Drawing.Size(65, 12);
            this.label175.TabIndex = 29;
            this.label175.Text = "标志(1/0)";
            // 
            // label174
            // 
            this.label174.AutoSize = true;
            this.label174.Location = new System.Drawing.Point(313, 88);
            this.label174.Name = "label174";
            this.label174.Size = new System.Drawing.Size(65, 12);
            this.label174.TabIndex = 28;
            this.label174.Text = "标志(1/0)";
            // 
            // label196
            // 
            this.label196.AutoSize = true;
            this.label196.ForeColor = System.Drawing.Color.Red;
            this.label196.Location = new System.Drawing.Point(1128, 110);
            this.label196.Name = "label196";
            this.label196.Size = new System.Drawing.Size(11, 12);
            this.label196.TabIndex = 27;
            this.label196.Text = "*";
            // 
            // T手术01_0
            // 
            this.T手术01_0.Content = "";
            this.T手术01_0.Font = new System.Drawing.Font("MS Reference Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.T手术01_0.Label = null;
            this.T手术01_0.LineButtonText = "";
            this.T手术01_0.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.T手术01_0.Location = new System.Drawing.Point(475, 104);
            this.T手术01_0.Name = "T手术01_0";
            this.T手术01_0.NumericUpDownContral = false;
            this.T手术01_0.Size = new System.Drawing.Size(216, 22);
            this.T手术01_0.TabIndex = 3;
            // 
            // button34
            // 
            this.button34.BackColor = System.Drawing.Color.MintCream;
            this.button34.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button34.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button34.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.button34.FlatAppearance.BorderSize = 0;
            this.button34.Font = new System.Drawing.Font("MS Reference Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.button34.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.button34.Location = new System.Drawing.Point(694, 104);
            this.button34.Name = "button34";
            this.button34.Size = new System.Drawing.Size(22, 22);
            this.button34.TabIndex = 4;
            this.button34.Text = "C";
            this.button34.UseVisualStyleBackColor = false;
            // 
            // label199
            // 
            this.label199.AutoSize = true;
            this.label199.Location = new System.Drawing.Point(167, 147);
            this.label199.Name = "label199";
            this.label199.Size = new System.Drawing.Size(53, 12);
            this.label199.TabIndex = 25;
            this.label199.Text = "总费用1";
            // 
            // label200
            // 
            this.label200.AutoSize = true;
            this.label200.Location = new System.Drawing.Point(267, 147);
            this.label200.Name = "label200";
            this.label200.Size = new System.Drawing.Size(53, 12);
            this.label200.TabIndex = 24;
            this.label200.Text = "总费用2";
            // 
            // label201
            // 
            this.label201.AutoSize = true;
            this.label201.Location = new System.Drawing.Point(516, 88);
            this.label201.Name = "label201";
            this.label201.Size = new System.Drawing.Size(65, 12);
            this.label201.TabIndex = 23;
            this.label201.Text = "手术代码*";
            // 
            // label204
            // 
            this.label204.AutoSize = true;
            this.label204.Location = new System.Drawing.Point(9, 109);
            this.label204.Name = "label204";
            this.label204.Size = new System.Drawing.Size(53, 12);
            this.label204.TabIndex = 20;
            this.label204.Text = "治疗类别";
            // 
            // label205
            // 
            this.label205.AutoSize = true;
            this.label205.Location = new System.Drawing.Point(717, 110);
            this.label205.Name = "label205";
            this.label205.Size = new System.Drawing.Size(89, 12);
            this.label205.TabIndex = 18;
            this.label205.Text = "麻醉医师工号1";
            // 
            // panel98
            // 
            this.panel98.AutoScroll = true;
            this.panel98.BackColor = System.Drawing.Color.GhostWhite;
            this.panel98.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel98.Controls.Add(this.label206);
            this.panel98.Controls.Add(this.label207);
            this.panel98.Controls.Add(this.label209);
            this.panel98.Controls.Add(this.label222);
            this.panel98.Controls.Add(this.label223);
            this.panel98.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel98.Font = new System.Drawing.Font("MS Reference Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panel98.Location = new System.Drawing.Point(0, 0);
            this.panel98.Name = "panel98";
            this.panel98.Size = new System.Drawing.Size(1368, 30);
            this.panel98.TabIndex = 12;
            // 
            // label206
            // 
            this.label206.AutoSize = true;
            this.label206.ForeColor = System.Drawing.Color.Red;
            this.label206.Location = new System.Drawing.Point(622, 7);
            this.label206.Name = "label206";
            this.label206.Size = new System.Drawing.Size(84, 12);
            this.label206.TabIndex = 13;
            this.label206.Text = "必填项,*为下拉";
            // 
            // label207
            // 
            this.label207.AutoSize = true;
            this.label207.Font = new System.Drawing.Font("MS Reference Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label207.ForeColor = System.Drawing.Color.Black;
            this.label207.Location = new System.Drawing.Point(196, 2);
            this.label207.Name = "label207";
            this.label207.Size = new System.Drawing.Size(162, 19);
            this.label207.TabIndex = 1;
            this.label207.Text = "十一、手术、分娩----";
            // 
            // label209
            // 
            this.label209.AutoSize = true;
            this.label209.Font = new System.Drawing.Font("MS Reference Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label209.Location = new System.Drawing.Point(7, 7);
            this.label209.Name = "label209";
            this.label209.Size = new System.Drawing.Size(185, 14);
            this.label209.TabIndex = 12;
            this.label209.Text = "ZD023填报类型代码和名称";
            // 
            // label222
            // 
            this.label222.AutoSize = true;
            this.label222.ForeColor = System.Drawing.Color.Red;
            this.label222.Location = new System.Drawing.Point(185, 147);
            this.label222.Name = "label222";
            this.label222.Size = new System.Drawing.Size(11, 12);
            this.label222.TabIndex = 16;
            this.label222.Text = "*";
            // 
            // label223
            // 
            this.label223.AutoSize = true;
            this.label223.ForeColor = System.Drawing.Color.Red;
            this.label223.Location = new System.Drawing.Point(285, 147);
            this.label223.Name = "label223";
            this.label223.Size = new System.Drawing.Size(11, 12);
            this.label223.TabIndex = 17;
            this.label223.Text = "*";
            // 
            // T手术01_4
            // 
            this.T手术01_4.Content = "";
            this.T手术01_4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.T手术01_4.Font = new System.Drawing.Font("MS Reference Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.T手术01_4.Label = null;
            this.T手术01_4.LineButtonText = "";
            this.T手术01_4.LineColor = System.Drawing.Color.PaleTurquoise;
            this.T手术01_4.Location = new System.Drawing.Point(651, 129);
            this.T手术01_4.Name = "T手术01_4";
            this.T手术01_4.Size = new System.Drawing.Size(61, 22);
            this.T手术01_4.TabIndex = 4;
            // 
            // T总费用1
            // 
            this.T总费用1.Content = "";
            this.T总费用1.Font = new System.Drawing.Font("MS Reference Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.T总费用1.Label = null;
            this.T总费用1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.T总费用1.Location = new System.Drawing.Point(169, 163);
            this.T总费用1.Name = "T总费用1";
            this.T总费用1.NumericUpDownContral = false;
            this.T总费用1.Size = new System.Drawing.Size(97, 22);
            this.T总费用1.TabIndex = 7;
            // 
            // T总费用2
            // 
            this.T总费用2.Content = "";
            this.T总费用2.Font = new System.Drawing.Font("MS Reference Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.T总费用2.Label = null;
            this.T总费用2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.T总费用2.Location = new System.Drawing.Point(269, 163);
            this.T总费用2.Name = "T总费用2";
            this.T总费用2.NumericUpDownContral = false;
            this.T总费用2.Size = new System.Drawing.Size(97, 22);
            this.T总费用2.TabIndex = 8;
            // 
            // T手术01_3
            // 
            this.T手术01_3.Content = "";
            this.T手术01_3.Font = new System.Drawing.Font("MS Reference Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.T手术01_3.Label = null;
            this.T手术01_3.LineButtonText = "";
            this.T手术01_3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.T手术01_3.Location = new System.Drawing.Point(1001, 104);
            this.T手术01_3.Name = "T手术01_3";
            this.T手术01_3.NumericUpDownContral = false;
            this.T手术01_3.Size = new System.Drawing.Size(319, 22);
            this.T手术01_3.TabIndex = 6;
            // 
            // label202
            // 
            this.label202.AutoSize = true;
            this.label202.Location = new System.Drawing.Point(822, 110);
            this.label202.Name = "label202";
            this.label202.Size = new System.Drawing.Size(83, 12);
            this.label202.TabIndex = 14;
            this.label202.Text = "操作者魔CD工号";
            // 
            // myTabControl1
            // 
            this.myTabControl1.Controls.Add(this.tabPage1);
            this.myTabControl1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.myTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myTabControl1.Font = new System.Drawing.Font("MS Reference Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myTabControl1.Location = new System.Drawing.Point(0, 0);
            this.myTabControl1.Name = "myTabControl1";
            this.myTabControl1.SelectedIndex = 0;
            this.myTabControl1.Size = new System.Drawing.Size(1374, 386);
            this.myTabControl1.TabIndex = 21;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1366, 356);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "手术01";
            // 
            // FrmB病案首页
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1368, 412);
            this.Controls.Add(this.panel74);
            this.Font = new System.Drawing.Font("MS Reference Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MinimumSize = new System.Drawing.Size(1240, 350);
            this.Name = "FrmB病案首页";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBaShouyeAdd_FormClosing);
            this.Load += new System.EventHandler(this.FrmBaShouyeAdd_Load);
            this.panel74.ResumeLayout(false);
            this.panel74.PerformLayout();
            this.panel98.ResumeLayout(false);
            this.panel98.PerformLayout();
            this.myTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private Panel panel74;
        private Label label228;
        private Label label227;
        private Label label226;
        private LineComboBox T离院方式;
        private LineTextBox T综合医疗服务类1;
        private LineTextBox T综合医疗服务类2;
        private LineTextBox T综合医疗服务类3;
        private LineComboBox T手术01_8;
        private LineComboBox T手术01_7;
        private LineComboBox T手术01_9;
        private LineComboBox T手术01_6;
        private LineComboBox T手术01_5;
        private Label label176;
        private Label label175;
        private Label label174;
        private Label label196;
        private LineTextBox T手术01_0;
        private Button button34;
        private Label label199;
        private Label label200;
        private Label label201;
        private Label label204;
        private Label label205;
        private Panel panel98;
        private Label label206;
        private Label label207;
        private Label label209;
        private Label label222;
        private Label label223;
        private LineComboBox T手术01_4;
        private LineTextBox T总费用1;
        private LineTextBox T总费用2;
        private LineTextBox T手术01_3;
        private Label label202;
        private MyTabControl myTabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Panel panel1;
        private ToolStrip toolStrip1;
        private ToolStripButton B保存病案;
        private ToolStripButton toolStripButton2;
        private Button buttonX2;
        private Button buttonX1;
        private Label label1;
        private LineMaskedTextBox T出生日期;
        private Button button2;
        private Label label48;
        private Label label45;
        private Label label40;
        private LineComboBox T出院病房;
        private LineComboBox T转科科别;
        private LineComboBox T出院科别;
        private LineComboBox T入院病房;
        private LineComboBox T入院科别;
        private Label label35;
        private Label label34;
        private Label label32;
        private Label label31;
        private Label label30;
        private Label label29;
        private Label label28;
        private Label label27;
        private Label label26;
        private Label label25;
        private Label label23;
        private Label label21;
        private Label label20;
        private Label label19;
        private Label label18;
        private Label label14;
        private Label label17;
        private Label label16;
        private Label label15;
        private Label Lable23;
        private Label label13;
        private Label label12;
        private Label label11;
        private Label label10;
        private Label label8;
        private Label label7;
        private LineComboBox T联系人地址;
        private LineComboBox T联系人关系;
        private LineComboBox T户口地址;
        private LineComboBox T户口地邮编;
        private LineComboBox T工作单位邮编;
        private LineTextBox T联系人姓名;
        private LineTextBox T门急诊诊断1;
        private LineTextBox T住院天数;
        private LineComboBox T工作单位及地址;
        private LineComboBox T国籍;
        private LineComboBox T民族;
        private LineComboBox T出生地_县;
        private LineTextBox T联系人电话;
        private LineTextBox T工作单位电话;
        private LineComboBox T职业;
        private LineComboBox T性别;
        private LineComboBox T婚姻;
        private Label label6;
        private Label label5;
        private Label label4;
        private LineTextBox T身份证号;
        private LineTextBox T年龄;
        private LineTextBox T病案号;
        private LineTextBox T健康卡号;
        private LineTextBox T姓名;
        private LineTextBox T住院次数;
        private TabPage tabPage3;
        private Panel panel3;
        private LineMaskedTextBox T质控日期;
        private LineComboBox T质控护士;
        private Label label85;
        private Label label92;
        private LineComboBox T质控医师;
        private LineComboBox T编码员;
        private LineComboBox T责任护士;
        private Label label93;
        private Label label94;
        private Label label95;
        private Label label96;
        private LineComboBox T实习医师;
        private LineComboBox T进修医师;
        private Label label97;
        private LineComboBox T病案质量;
        private LineComboBox T住院医师;
        private LineComboBox T主任医师;
        private Label label98;
        private Label label99;
        private Label label100;
        private Label label103;
        private LineComboBox T死亡患者尸检;
        private Label label107;
        private LineComboBox T血型;
        private Label label110;
        private LineComboBox T药物过敏;
        private Button button18;
        private Button button19;
        private LineTextBox T病理诊断2;
        private Label label113;
        private Button button27;
        private Label label114;
        private Label label115;
        private Label label117;
        private Label label126;
        private Label label133;
        private Label label134;
        private Label label138;
        private Label label139;
        private Label label140;
        private LineComboBox T主治医师;
        private LineComboBox T科主任;
        private LineComboBox T出院诊断01_3;
        private LineTextBox T损伤因素2;
        private LineTextBox T病理诊断1;
        private LineTextBox T出院诊断01_1;
        private LineTextBox T损伤因素1;
        private LineComboBox T医疗付费方式;
        private Label label38;
        private LineTextBox T组织机构代码;
        private Label label37;
        private Label label36;
        private LineTextBox T医疗机构;
        private Label label2;
        private Label label41;
        private Label label54;
        private Label label55;
        private Label label56;
        private LineComboBox T现邮编;
        private LineComboBox T现住址;
        private LineTextBox T现电话;
        private Label label53;
        private LineComboBox T籍贯_市;
        private Label label51;
        private Label label52;
        private LineTextBox T新生儿入院体重;
        private Label label43;
        private Label label44;
        private LineTextBox T新生儿出生体重;
        private Label label42;
        private Label label9;
        private Label label3;
        private LineTextBox T不足周岁年龄;
        private LineComboBox T入院途径;
        private Label label57;
        private Label label59;
        private LineTextBox T门急诊诊断2;
        private Label label58;
        private Label label74;
        private Label label73;
        private Label label72;
        private Label label71;
        private Label label70;
        private Label label69;
        private Label label68;
        private Label label67;
        private Label label66;
        private Label label65;
        private Label label64;
        private LineTextBox T出院诊断01_2;
        private Label label63;
        private Label label61;
        private Label label62;
        private Label label60;
        private Label label50;
        private Label label49;
        private Label label39;
        private Label label46;
        private Label label47;
        private Label label33;
        private Label label24;
        private Label label22;
        private LineTextBox T出院诊断02_2;
        private Button button1;
        private LineComboBox T出院诊断02_3;
        private LineTextBox T出院诊断02_1;
        private LineTextBox T出院诊断21_2;
        private Button button15;
        private LineComboBox T出院诊断21_3;
        private LineTextBox T出院诊断21_1;
        private LineTextBox T出院诊断20_2;
        private Button button16;
        private LineComboBox T出院诊断20_3;
        private LineTextBox T出院诊断20_1;
        private LineTextBox T出院诊断19_2;
        private Button button17;
        private LineComboBox T出院诊断19_3;
        private LineTextBox T出院诊断19_1;
        private LineTextBox T出院诊断18_2;
        private Button button20;
        private LineComboBox T出院诊断18_3;
        private LineTextBox T出院诊断18_1;
        private LineTextBox T出院诊断17_2;
        private Button button21;
        private LineComboBox T出院诊断17_3;
        private LineTextBox T出院诊断17_1;
        private LineTextBox T出院诊断16_2;
        private Button button22;
        private LineComboBox T出院诊断16_3;
        private LineTextBox T出院诊断16_1;
        private LineTextBox T出院诊断15_2;
        private Button button23;
        private LineComboBox T出院诊断15_3;
        private LineTextBox T出院诊断15_1;
        private LineTextBox T出院诊断14_2;
        private Button button24;
        private LineComboBox T出院诊断14_3;
        private LineTextBox T出院诊断14_1;
        private LineTextBox T出院诊断13_2;
        private Button button25;
        private LineComboBox T出院诊断13_3;
        private LineTextBox T出院诊断13_1;
        private LineTextBox T出院诊断12_2;
        private Button button26;
        private Label label75;
        private Label label76;
        private LineComboBox T出院诊断12_3;
        private LineTextBox T出院诊断12_1;
        private LineTextBox T出院诊断23_2;
        private Button button12;
        private LineComboBox T出院诊断23_3;
        private LineTextBox T出院诊断23_1;
        private LineTextBox T出院诊断11_2;
        private Button button11;
        private LineComboBox T出院诊断11_3;
        private LineTextBox T出院诊断11_1;
        private LineTextBox T出院诊断10_2;
        private Button button10;
        private LineComboBox T出院诊断10_3;
        private LineTextBox T出院诊断10_1;
        private LineTextBox T出院诊断09_2;
        private Button button9;
        private LineComboBox T出院诊断09_3;
        private LineTextBox T出院诊断09_1;
        private LineTextBox T出院诊断08_2;
        private Button button8;
        private LineComboBox T出院诊断08_3;
        private LineTextBox T出院诊断08_1;
        private LineTextBox T出院诊断07_2;
        private Button button7;
        private LineComboBox T出院诊断07_3;
        private LineTextBox T出院诊断07_1;
        private LineTextBox T出院诊断06_2;
        private Button button6;
        private LineComboBox T出院诊断06_3;
        private LineTextBox T出院诊断06_1;
        private LineTextBox T出院诊断05_2;
        private Button button5;
        private LineComboBox T出院诊断05_3;
        private LineTextBox T出院诊断05_1;
        private LineTextBox T出院诊断04_2;
        private Button button4;
        private LineComboBox T出院诊断04_3;
        private LineTextBox T出院诊断04_1;
        private LineTextBox T出院诊断03_2;
        private Button button3;
        private LineComboBox T出院诊断03_3;
        private LineTextBox T出院诊断03_1;
        private LineTextBox T出院诊断22_2;
        private Button button14;
        private LineComboBox T出院诊断22_3;
        private LineTextBox T出院诊断22_1;
        private Label label86;
        private Label label81;
        private Label label79;
        private Label label78;
        private LineTextBox T病理诊断4;
        private LineTextBox T病理诊断3;
        private Label label77;
        private LineComboBox TRH;
        private Label label87;
        private Label label91;
        private Label label90;
        private Label label89;
        private Label label88;
        private Button button13;
        private Label label82;
        private Label label80;
        private Label label111;
        private Label label109;
        private Label label108;
        private Label label106;
        private Label label104;
        private Label label102;
        private Label label101;
        private Label label84;
        private Label label83;
        private Label label105;
        private Label label112;
        private Label label116;
        private Label label119;
        private LineComboBox T手术03_8;
        private LineComboBox T手术03_7;
        private LineComboBox T手术03_9;
        private LineComboBox T手术03_6;
        private LineComboBox T手术03_5;
        private LineTextBox T手术03_0;
        private Button button29;
        private LineComboBox T手术03_4;
        private LineTextBox T手术03_3;
        private Label label118;
        private LineComboBox T手术02_8;
        private LineComboBox T手术02_7;
        private LineComboBox T手术02_9;
        private LineComboBox T手术02_6;
        private LineComboBox T手术02_5;
        private LineTextBox T手术02_0;
        private Button button28;
        private LineComboBox T手术02_4;
        private LineTextBox T手术02_3;
        private Label label124;
        private LineComboBox T手术08_8;
        private LineComboBox T手术08_7;
        private LineComboBox T手术08_9;
        private LineComboBox T手术08_6;
        private LineComboBox T手术08_5;
        private LineTextBox T手术08_0;
        private Button button35;
        private LineComboBox T手术08_4;
        private LineTextBox T手术08_3;
        private Label label123;
        private LineComboBox T手术07_8;
        private LineComboBox T手术07_7;
        private LineComboBox T手术07_9;
        private LineComboBox T手术07_6;
        private LineComboBox T手术07_5;
        private LineTextBox T手术07_0;
        private Button button33;
        private LineComboBox T手术07_4;
        private LineTextBox T手术07_3;
        private Label label122;
        private LineComboBox T手术06_8;
        private LineComboBox T手术06_7;
        private LineComboBox T手术06_9;
        private LineComboBox T手术06_6;
        private LineComboBox T手术06_5;
        private LineTextBox T手术06_0;
        private Button button32;
        private LineComboBox T手术06_4;
        private LineTextBox T手术06_3;
        private Label label121;
        private LineComboBox T手术05_8;
        private LineComboBox T手术05_7;
        private LineComboBox T手术05_9;
        private LineComboBox T手术05_6;
        private LineComboBox T手术05_5;
        private LineTextBox T手术05_0;
        private Button button31;
        private LineComboBox T手术05_4;
        private LineTextBox T手术05_3;
        private Label label120;
        private LineComboBox T手术04_8;
        private LineComboBox T手术04_7;
        private LineComboBox T手术04_9;
        private LineComboBox T手术04_6;
        private LineComboBox T手术04_5;
        private LineTextBox T手术04_0;
        private Button button30;
        private LineComboBox T手术04_4;
        private LineTextBox T手术04_3;
        private Label label125;
        private Label label127;
        private Label label129;
        private LineComboBox T是否有出院;
        private Label label128;
        private Label label141;
        private Label label142;
        private Label label143;
        private Label label144;
        private LineTextBox T颅脑损伤患者6;
        private LineTextBox T颅脑损伤患者5;
        private LineTextBox T颅脑损伤患者4;
        private Label label137;
        private Label label136;
        private Label label135;
        private Label label132;
        private LineTextBox T颅脑损伤患者3;
        private LineTextBox T颅脑损伤患者2;
        private LineTextBox T颅脑损伤患者1;
        private Label label131;
        private Label label130;
        private LineTextBox T其他类;
        private Label label179;
        private Label label182;
        private LineTextBox T耗材类3;
        private LineTextBox T耗材类2;
        private LineTextBox T血液和血液制品类4;
        private Label label185;
        private Label label186;
        private LineTextBox T耗材类1;
        private LineTextBox T血液和血液制品类5;
        private LineTextBox T血液和血液制品类3;
        private Label label187;
        private Label label188;
        private Label label189;
        private LineTextBox T血液和血液制品类1;
        private LineTextBox T血液和血液制品类2;
        private Label label173;
        private Label label177;
        private Label label170;
        private LineTextBox T中药类1;
        private LineTextBox T中药类2;
        private Label label167;
        private Label label168;
        private LineTextBox T西药类1;
        private LineTextBox T西药类2;
        private Label label164;
        private Label label165;
        private LineTextBox T康复类;
        private LineTextBox T中医类_中医治疗;
        private Label label161;
        private LineTextBox T治疗类3;
        private LineTextBox T治疗类4;
        private LineTextBox T治疗类5;
        private Label label157;
        private Label label158;
        private Label label159;
        private LineTextBox T治疗类1;
        private LineTextBox T治疗类2;
        private Label label155;
        private Label label156;
        private LineTextBox T诊断类4;
        private Label label152;
        private LineTextBox T诊断类1;
        private LineTextBox T诊断类2;
        private LineTextBox T诊断类3;
        private Label label148;
        private Label label149;
        private Label label150;
        private LineTextBox T综合医疗服务类4;
        private Label label146;
        private Label label147;
        private Label label145;
        private Label label151;
        private Label label153;
        private LineTextBox T上柜号;
        private Label label154;
        private ToolStripButton B数据字典;
        private LineTextBox T住院号;
        private Label label160;
        private ToolStripButton B病历首页打印;
        private LineTextBox m床位号;
        private Label label162;
        private LineTextBox T中医诊断编码;
        private Button button36;
        private Label label166;
        private LineTextBox T中医诊断名称;
        private Label label169;
        private LineComboBox T治疗类别;
        private Label label163;
        private LineComboBox T辨证施护;
        private Label label181;
        private LineComboBox T使用中医诊疗技术;
        private Label label180;
        private LineComboBox T使用中医诊疗设备;
        private Label label178;
        private LineComboBox T使用中药制剂;
        private Label label172;
        private LineComboBox T实施临床路径;
        private Label label171;
        private LineTextBox T综合医疗服务类1_1;
        private LineTextBox T综合医疗服务类1_2;
        private Label label183;
        private Label label184;
        private Label label190;
        private LineTextBox T中医类_中医处治;
        private Label label191;
        private LineTextBox T中医类_中医诊断;
        private Label label192;
        private LineTextBox T中医类_中医特殊治疗;
        private LineTextBox T中医类_中医骨伤;
        private LineTextBox T中医类_中医推拿治疗;
        private LineTextBox T中医类_中医肛肠治疗;
        private LineTextBox T中医类_针刺与灸法;
        private Label label198;
        private Label label197;
        private Label label193;
        private Label label194;
        private Label label195;
        private Label label203;
        private Label label212;
        private LineTextBox T中医类_辨证施膳;
        private Label label208;
        private LineTextBox T中医类_中医其他;
        private LineTextBox T中医类_中药特殊调配加工;
        private Label label210;
        private Label label211;
        private Label label213;
        private LineTextBox T中药类3;
        private Label label214;
        private LineDateTimePicker T出院时间;
        private LineDateTimePicker T入院时间;
        private Panel panel2;
        private LineComboBox T手术08_2;
        private LineComboBox T手术07_2;
        private LineComboBox T手术06_2;
        private LineComboBox T手术05_2;
        private LineComboBox T手术04_2;
        private LineComboBox T手术03_2;
        private LineComboBox T手术02_2;
        private LineComboBox T手术01_2;
        private LineMaskedTextBox T手术01_1;
        private LineMaskedTextBox T手术02_1;
        private LineMaskedTextBox T手术04_1;
        private LineMaskedTextBox T手术03_1;
        private LineMaskedTextBox T手术05_1;
        private LineMaskedTextBox T手术06_1;
        private LineMaskedTextBox T手术08_1;
        private LineMaskedTextBox T手术07_1;
        private Label label217;
        private LineComboBox T出院状态;
        private Label label218;
        private LineNumericUpDown TQJCS;
        private ToolStripDropDownButton B刷新费用;
        private ToolStripMenuItem 刷新费用ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem B费用关联编辑;
        private Label L付款方式;
        private Label label215;
        private LineComboBox T文化;
        private Label label225;
        private Label label224;
        private Label label220;
        private Label label221;
        private Label label216;
        private LineComboBox T出生地_市;
        private LineComboBox T出生地_省;
        private LineComboBox T籍贯_省;
        private Label label231;
        private Label label232;
        private Label label233;
        private LineComboBox T户口地址_市;
        private LineComboBox T户口地址_省;
        private LineComboBox T户口地址_县;
        private Label label219;
        private Label label229;
        private Label label230;
        private LineComboBox T现住址_市;
        private LineComboBox T现住址_省;
        private LineComboBox T现住址_县;
    }
}
