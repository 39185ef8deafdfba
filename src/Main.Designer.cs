namespace LuckyWeChart
{
    partial class Main
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.btn_chou = new System.Windows.Forms.Button();
            this.l_1 = new System.Windows.Forms.Label();
            this.l_info = new System.Windows.Forms.Label();
            this.txt_sl = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.l_2 = new System.Windows.Forms.Label();
            this.l_3 = new System.Windows.Forms.Label();
            this.l_4 = new System.Windows.Forms.Label();
            this.l_5 = new System.Windows.Forms.Label();
            this.l_6 = new System.Windows.Forms.Label();
            this.l_7 = new System.Windows.Forms.Label();
            this.l_8 = new System.Windows.Forms.Label();
            this.l_9 = new System.Windows.Forms.Label();
            this.l_10 = new System.Windows.Forms.Label();
            this.t1 = new System.Windows.Forms.Timer(this.components);
            this.t2 = new System.Windows.Forms.Timer(this.components);
            this.gp = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_re = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_chou
            // 
            this.btn_chou.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_chou.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold);
            this.btn_chou.Location = new System.Drawing.Point(920, 2);
            this.btn_chou.Name = "btn_chou";
            this.btn_chou.Size = new System.Drawing.Size(275, 57);
            this.btn_chou.TabIndex = 1;
            this.btn_chou.Text = "对这个群进行抽奖";
            this.btn_chou.UseVisualStyleBackColor = true;
            this.btn_chou.Click += new System.EventHandler(this.btn_chou_Click);
            // 
            // l_1
            // 
            this.l_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.l_1.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.l_1.Location = new System.Drawing.Point(857, 129);
            this.l_1.Name = "l_1";
            this.l_1.Size = new System.Drawing.Size(338, 43);
            this.l_1.TabIndex = 2;
            this.l_1.Text = " ";
            this.l_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l_info
            // 
            this.l_info.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.l_info.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.l_info.Location = new System.Drawing.Point(6, 11);
            this.l_info.Name = "l_info";
            this.l_info.Size = new System.Drawing.Size(324, 48);
            this.l_info.TabIndex = 2;
            this.l_info.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt_sl
            // 
            this.txt_sl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_sl.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.txt_sl.Location = new System.Drawing.Point(1050, 64);
            this.txt_sl.Name = "txt_sl";
            this.txt_sl.Size = new System.Drawing.Size(145, 36);
            this.txt_sl.TabIndex = 3;
            this.txt_sl.Text = "5";
            this.txt_sl.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_sl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // label3
            // 
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(850, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(194, 36);
            this.label3.TabIndex = 2;
            this.label3.Text = "抽奖数量(1-10):";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l_2
            // 
            this.l_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.l_2.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.l_2.Location = new System.Drawing.Point(857, 179);
            this.l_2.Name = "l_2";
            this.l_2.Size = new System.Drawing.Size(338, 43);
            this.l_2.TabIndex = 2;
            this.l_2.Text = " ";
            this.l_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l_3
            // 
            this.l_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.l_3.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.l_3.Location = new System.Drawing.Point(857, 229);
            this.l_3.Name = "l_3";
            this.l_3.Size = new System.Drawing.Size(338, 43);
            this.l_3.TabIndex = 2;
            this.l_3.Text = " ";
            this.l_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l_4
            // 
            this.l_4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.l_4.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.l_4.Location = new System.Drawing.Point(857, 279);
            this.l_4.Name = "l_4";
            this.l_4.Size = new System.Drawing.Size(338, 43);
            this.l_4.TabIndex = 2;
            this.l_4.Text = " ";
            this.l_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l_5
            // 
            this.l_5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.l_5.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.l_5.Location = new System.Drawing.Point(857, 329);
            this.l_5.Name = "l_5";
            this.l_5.Size = new System.Drawing.Size(338, 43);
            this.l_5.TabIndex = 2;
            this.l_5.Text = " ";
            this.l_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l_6
            // 
            this.l_6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.l_6.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.l_6.Location = new System.Drawing.Point(857, 379);
            this.l_6.Name = "l_6";
            this.l_6.Size = new System.Drawing.Size(338, 43);
            this.l_6.TabIndex = 2;
            this.l_6.Text = " ";
            this.l_6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l_7
            // 
            this.l_7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.l_7.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.l_7.Location = new System.Drawing.Point(857, 429);
            this.l_7.Name = "l_7";
            this.l_7.Size = new System.Drawing.Size(338, 43);
            this.l_7.TabIndex = 2;
            this.l_7.Text = " ";
            this.l_7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l_8
            // 
            this.l_8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.l_8.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.l_8.Location = new System.Drawing.Point(857, 479);
            this.l_8.Name = "l_8";
            this.l_8.Size = new System.Drawing.Size(338, 43);
            this.l_8.TabIndex = 2;
            this.l_8.Text = " ";
            this.l_8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l_9
            // 
            this.l_9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.l_9.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.l_9.Location = new System.Drawing.Point(857, 529);
            this.l_9.Name = "l_9";
            this.l_9.Size = new System.Drawing.Size(338, 43);
            this.l_9.TabIndex = 2;
            this.l_9.Text = " ";
            this.l_9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l_10
            // 
            this.l_10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.l_10.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.l_10.Location = new System.Drawing.Point(857, 579);
            this.l_10.Name = "l_10";
            this.l_10.Size = new System.Drawing.Size(338, 43);
            this.l_10.TabIndex = 2;
            this.l_10.Text = " ";
            this.l_10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t1
            // 
            this.t1.Interval = 60;
            this.t1.Tick += new System.EventHandler(this.t1_Tick);
            // 
            // t2
            // 
            this.t2.Interval = 1000;
            this.t2.Tick += new System.EventHandler(this.t2_Tick);
            // 
            // gp
            // 
            this.gp.Location = new System.Drawing.Point(1, 2);
            this.gp.Name = "gp";
            this.gp.Size = new System.Drawing.Size(850, 692);
            this.gp.TabIndex = 4;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.l_info);
            this.groupBox1.Location = new System.Drawing.Point(857, 624);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(338, 65);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            // 
            // btn_re
            // 
            this.btn_re.BackgroundImage = global::LuckyWeChart.Properties.Resources.refresh;
            this.btn_re.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_re.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_re.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold);
            this.btn_re.Location = new System.Drawing.Point(857, 2);
            this.btn_re.Name = "btn_re";
            this.btn_re.Size = new System.Drawing.Size(57, 57);
            this.btn_re.TabIndex = 1;
            this.btn_re.UseVisualStyleBackColor = true;
            this.btn_re.Click += new System.EventHandler(this.btn_re_Click);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1199, 693);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gp);
            this.Controls.Add(this.txt_sl);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.l_10);
            this.Controls.Add(this.l_9);
            this.Controls.Add(this.l_8);
            this.Controls.Add(this.l_7);
            this.Controls.Add(this.l_6);
            this.Controls.Add(this.l_5);
            this.Controls.Add(this.l_4);
            this.Controls.Add(this.l_3);
            this.Controls.Add(this.l_2);
            this.Controls.Add(this.l_1);
            this.Controls.Add(this.btn_re);
            this.Controls.Add(this.btn_chou);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Main";
            this.Text = "幸运微信群";
            this.Load += new System.EventHandler(this.Main_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btn_chou;
        private System.Windows.Forms.Label l_1;
        private System.Windows.Forms.Label l_info;
        private System.Windows.Forms.TextBox txt_sl;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label l_2;
        private System.Windows.Forms.Label l_3;
        private System.Windows.Forms.Label l_4;
        private System.Windows.Forms.Label l_5;
        private System.Windows.Forms.Label l_6;
        private System.Windows.Forms.Label l_7;
        private System.Windows.Forms.Label l_8;
        private System.Windows.Forms.Label l_9;
        private System.Windows.Forms.Label l_10;
        private System.Windows.Forms.Timer t1;
        private System.Windows.Forms.Timer t2;
        private System.Windows.Forms.Panel gp;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_re;
    }
}
