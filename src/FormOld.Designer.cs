namespace LaserCarver
{
    public partial class FormOld
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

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

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOld));
            this.button_connection = new System.Windows.Forms.Button();
            this.button_start = new System.Windows.Forms.Button();
            this.button_pause = new System.Windows.Forms.Button();
            this.button_restart = new System.Windows.Forms.Button();
            this.button_download = new System.Windows.Forms.Button();
            this.groupBox_information = new System.Windows.Forms.GroupBox();
            this.label_timeused = new System.Windows.Forms.Label();
            this.label_timeusedname = new System.Windows.Forms.Label();
            this.textBox_information = new System.Windows.Forms.TextBox();
            this.label_language = new System.Windows.Forms.Label();
            this.trackBar_hottime = new System.Windows.Forms.TrackBar();
            this.comboBox_language = new System.Windows.Forms.ComboBox();
            this.groupBox_view = new System.Windows.Forms.GroupBox();
            this.pictureBox_show = new System.Windows.Forms.PictureBox();
            this.groupBox_locate = new System.Windows.Forms.GroupBox();
            this.button_locate = new System.Windows.Forms.Button();
            this.button_center = new System.Windows.Forms.Button();
            this.button_origin = new System.Windows.Forms.Button();
            this.groupBox_direct = new System.Windows.Forms.GroupBox();
            this.button_right = new System.Windows.Forms.Button();
            this.button_left = new System.Windows.Forms.Button();
            this.button_down = new System.Windows.Forms.Button();
            this.button_up = new System.Windows.Forms.Button();
            this.groupBox_process = new System.Windows.Forms.GroupBox();
            this.button_forward = new System.Windows.Forms.Button();
            this.button_backward = new System.Windows.Forms.Button();
            this.button_redo = new System.Windows.Forms.Button();
            this.groupBox_imageedit = new System.Windows.Forms.GroupBox();
            this.button_rotate = new System.Windows.Forms.Button();
            this.button_small = new System.Windows.Forms.Button();
            this.button_reload = new System.Windows.Forms.Button();
            this.button_clear = new System.Windows.Forms.Button();
            this.label_x = new System.Windows.Forms.Label();
            this.label_y = new System.Windows.Forms.Label();
            this.groupBox_insert = new System.Windows.Forms.GroupBox();
            this.checkBox_edit = new System.Windows.Forms.CheckBox();
            this.button_font = new System.Windows.Forms.Button();
            this.textBox_edit = new System.Windows.Forms.TextBox();
            this.serialPort_Laser = new System.IO.Ports.SerialPort(this.components);
            this.fontDialog_Edit = new System.Windows.Forms.FontDialog();
            this.timer_Serial = new System.Windows.Forms.Timer(this.components);
            this.label_hottime = new System.Windows.Forms.Label();
            this.timer_time = new System.Windows.Forms.Timer(this.components);
            this.timer_draw = new System.Windows.Forms.Timer(this.components);
            this.label_hottimename = new System.Windows.Forms.Label();
            this.groupBox_information.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_hottime)).BeginInit();
            this.groupBox_view.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_show)).BeginInit();
            this.groupBox_locate.SuspendLayout();
            this.groupBox_direct.SuspendLayout();
            this.groupBox_process.SuspendLayout();
            this.groupBox_imageedit.SuspendLayout();
            this.groupBox_insert.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_connection
            // 
            this.button_connection.Location = new System.Drawing.Point(11, 13);
            this.button_connection.Margin = new System.Windows.Forms.Padding(2);
            this.button_connection.Name = "button_connection";
            this.button_connection.Size = new System.Drawing.Size(150, 40);
            this.button_connection.TabIndex = 0;
            this.button_connection.Text = "正在连接";
            this.button_connection.UseVisualStyleBackColor = true;
            this.button_connection.Click += new System.EventHandler(this.button_connection_Click);
            // 
            // button_start
            // 
            this.button_start.Location = new System.Drawing.Point(261, 13);
            this.button_start.Margin = new System.Windows.Forms.Padding(2);
            this.button_start.Name = "button_start";
            this.button_start.Size = new System.Drawing.Size(100, 40);
            this.button_start.TabIndex = 1;
            this.button_start.Text = "开始";
            this.button_start.UseVisualStyleBackColor = true;
            this.button_start.Click += new System.EventHandler(this.button_start_Click);
            // 
            // button_pause
            // 
            this.button_pause.Location = new System.Drawing.Point(424, 13);
            this.button_pause.Margin = new System.Windows.Forms.Padding(2);
            this.button_pause.Name = "button_pause";
            this.button_pause.Size = new System.Drawing.Size(100, 40);
            this.button_pause.TabIndex = 2;
            this.button_pause.Text = "暂停";
            this.button_pause.UseVisualStyleBackColor = true;
            this.button_pause.Click += new System.EventHandler(this.button_pause_Click);
            // 
            // button_restart
            // 
            this.button_restart.Location = new System.Drawing.Point(598, 13);
            this.button_restart.Margin = new System.Windows.Forms.Padding(2);
            this.button_restart.Name = "button_restart";
            this.button_restart.Size = new System.Drawing.Size(100, 40);
            this.button_restart.TabIndex = 3;
            this.button_restart.Text = "重启";
            this.button_restart.UseVisualStyleBackColor = true;
            this.button_restart.Click += new System.EventHandler(this.button_restart_Click);
            // 
            // button_download
            // 
            this.button_download.Location = new System.Drawing.Point(779, 4);
            this.button_download.Margin = new System.Windows.Forms.Padding(2);
            this.button_download.Name = "button_download";
            this.button_download.Size = new System.Drawing.Size(199, 59);
            this.button_download.TabIndex = 4;
            this.button_download.Text = "发送图片到雕刻机";
            this.button_download.UseVisualStyleBackColor = true;
            this.button_download.Click += new System.EventHandler(this.button_download_Click);
            // 
            // groupBox_information
            // 
            this.groupBox_information.AutoSize = true;
            this.groupBox_information.Controls.Add(this.label_timeused);
            this.groupBox_information.Controls.Add(this.label_timeusedname);
            this.groupBox_information.Controls.Add(this.textBox_information);
            this.groupBox_information.Location = new System.Drawing.Point(11, 57);
            this.groupBox_information.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_information.Name = "groupBox_information";
            this.groupBox_information.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_information.Size = new System.Drawing.Size(205, 314);
            this.groupBox_information.TabIndex = 6;
            this.groupBox_information.TabStop = false;
            this.groupBox_information.Text = "信息";
            // 
            // label_timeused
            // 
            this.label_timeused.AutoSize = true;
            this.label_timeused.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_timeused.Location = new System.Drawing.Point(49, 281);
            this.label_timeused.Name = "label_timeused";
            this.label_timeused.Size = new System.Drawing.Size(48, 16);
            this.label_timeused.TabIndex = 2;
            this.label_timeused.Text = "00:00";
            // 
            // label_timeusedname
            // 
            this.label_timeusedname.AutoSize = true;
            this.label_timeusedname.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_timeusedname.Location = new System.Drawing.Point(6, 281);
            this.label_timeusedname.Name = "label_timeusedname";
            this.label_timeusedname.Size = new System.Drawing.Size(40, 16);
            this.label_timeusedname.TabIndex = 1;
            this.label_timeusedname.Text = "用时";
            // 
            // textBox_information
            // 
            this.textBox_information.BackColor = System.Drawing.Color.White;
            this.textBox_information.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.textBox_information.Location = new System.Drawing.Point(4, 25);
            this.textBox_information.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_information.Multiline = true;
            this.textBox_information.Name = "textBox_information";
            this.textBox_information.ReadOnly = true;
            this.textBox_information.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_information.Size = new System.Drawing.Size(189, 250);
            this.textBox_information.TabIndex = 0;
            this.textBox_information.TextChanged += new System.EventHandler(this.textBox_information_TextChanged);
            // 
            // label_language
            // 
            this.label_language.AutoSize = true;
            this.label_language.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_language.Location = new System.Drawing.Point(12, 580);
            this.label_language.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_language.Name = "label_language";
            this.label_language.Size = new System.Drawing.Size(37, 14);
            this.label_language.TabIndex = 7;
            this.label_language.Text = "语言";
            // 
            // trackBar_hottime
            // 
            this.trackBar_hottime.Location = new System.Drawing.Point(11, 625);
            this.trackBar_hottime.Margin = new System.Windows.Forms.Padding(2);
            this.trackBar_hottime.Maximum = 120;
            this.trackBar_hottime.Minimum = 1;
            this.trackBar_hottime.Name = "trackBar_hottime";
            this.trackBar_hottime.Size = new System.Drawing.Size(729, 45);
            this.trackBar_hottime.TabIndex = 8;
            this.trackBar_hottime.TickFrequency = 10;
            this.trackBar_hottime.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBar_hottime.Value = 30;
            this.trackBar_hottime.Scroll += new System.EventHandler(this.trackBar_hottime_Scroll);
            this.trackBar_hottime.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBar_hottime_MouseUp);
            // 
            // comboBox_language
            // 
            this.comboBox_language.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_language.FormattingEnabled = true;
            this.comboBox_language.Location = new System.Drawing.Point(91, 577);
            this.comboBox_language.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_language.Name = "comboBox_language";
            this.comboBox_language.Size = new System.Drawing.Size(113, 21);
            this.comboBox_language.TabIndex = 9;
            this.comboBox_language.Text = "简体中文";
            this.comboBox_language.SelectedIndexChanged += new System.EventHandler(this.comboBox_language_SelectedIndexChanged);
            // 
            // groupBox_view
            // 
            this.groupBox_view.Controls.Add(this.pictureBox_show);
            this.groupBox_view.Location = new System.Drawing.Point(220, 57);
            this.groupBox_view.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_view.Name = "groupBox_view";
            this.groupBox_view.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_view.Size = new System.Drawing.Size(520, 541);
            this.groupBox_view.TabIndex = 10;
            this.groupBox_view.TabStop = false;
            this.groupBox_view.Text = "预览";
            // 
            // pictureBox_show
            // 
            this.pictureBox_show.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBox_show.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_show.BackgroundImage")));
            this.pictureBox_show.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_show.Location = new System.Drawing.Point(4, 18);
            this.pictureBox_show.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox_show.Name = "pictureBox_show";
            this.pictureBox_show.Size = new System.Drawing.Size(512, 512);
            this.pictureBox_show.TabIndex = 0;
            this.pictureBox_show.TabStop = false;
            this.pictureBox_show.WaitOnLoad = true;
            this.pictureBox_show.Click += new System.EventHandler(this.pictureBox_show_Click);
            this.pictureBox_show.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureBox_show_DragDrop);
            this.pictureBox_show.DragEnter += new System.Windows.Forms.DragEventHandler(this.pictureBox_show_DragEnter);
            this.pictureBox_show.MouseEnter += new System.EventHandler(this.pictureBox_show_MouseEnter);
            // 
            // groupBox_locate
            // 
            this.groupBox_locate.Controls.Add(this.button_locate);
            this.groupBox_locate.Controls.Add(this.button_center);
            this.groupBox_locate.Controls.Add(this.button_origin);
            this.groupBox_locate.Location = new System.Drawing.Point(775, 65);
            this.groupBox_locate.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_locate.Name = "groupBox_locate";
            this.groupBox_locate.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_locate.Size = new System.Drawing.Size(208, 191);
            this.groupBox_locate.TabIndex = 11;
            this.groupBox_locate.TabStop = false;
            this.groupBox_locate.Text = "定位方式";
            // 
            // button_locate
            // 
            this.button_locate.Location = new System.Drawing.Point(4, 133);
            this.button_locate.Margin = new System.Windows.Forms.Padding(2);
            this.button_locate.Name = "button_locate";
            this.button_locate.Size = new System.Drawing.Size(189, 50);
            this.button_locate.TabIndex = 2;
            this.button_locate.Text = "框定位";
            this.button_locate.UseVisualStyleBackColor = true;
            this.button_locate.Click += new System.EventHandler(this.button_locate_Click);
            // 
            // button_center
            // 
            this.button_center.Location = new System.Drawing.Point(4, 79);
            this.button_center.Margin = new System.Windows.Forms.Padding(2);
            this.button_center.Name = "button_center";
            this.button_center.Size = new System.Drawing.Size(189, 50);
            this.button_center.TabIndex = 1;
            this.button_center.Text = "到中心";
            this.button_center.UseVisualStyleBackColor = true;
            this.button_center.Click += new System.EventHandler(this.button_center_Click);
            // 
            // button_origin
            // 
            this.button_origin.Location = new System.Drawing.Point(4, 25);
            this.button_origin.Margin = new System.Windows.Forms.Padding(2);
            this.button_origin.Name = "button_origin";
            this.button_origin.Size = new System.Drawing.Size(189, 50);
            this.button_origin.TabIndex = 0;
            this.button_origin.Text = "到原点";
            this.button_origin.UseVisualStyleBackColor = true;
            this.button_origin.Click += new System.EventHandler(this.button_origin_Click);
            // 
            // groupBox_direct
            // 
            this.groupBox_direct.Controls.Add(this.button_right);
            this.groupBox_direct.Controls.Add(this.button_left);
            this.groupBox_direct.Controls.Add(this.button_down);
            this.groupBox_direct.Controls.Add(this.button_up);
            this.groupBox_direct.Location = new System.Drawing.Point(775, 272);
            this.groupBox_direct.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_direct.Name = "groupBox_direct";
            this.groupBox_direct.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_direct.Size = new System.Drawing.Size(208, 113);
            this.groupBox_direct.TabIndex = 12;
            this.groupBox_direct.TabStop = false;
            this.groupBox_direct.Text = "运动控制";
            // 
            // button_right
            // 
            this.button_right.Location = new System.Drawing.Point(133, 62);
            this.button_right.Margin = new System.Windows.Forms.Padding(2);
            this.button_right.Name = "button_right";
            this.button_right.Size = new System.Drawing.Size(50, 40);
            this.button_right.TabIndex = 3;
            this.button_right.Text = "右";
            this.button_right.UseVisualStyleBackColor = true;
            this.button_right.Click += new System.EventHandler(this.button_right_Click);
            // 
            // button_left
            // 
            this.button_left.Location = new System.Drawing.Point(25, 62);
            this.button_left.Margin = new System.Windows.Forms.Padding(2);
            this.button_left.Name = "button_left";
            this.button_left.Size = new System.Drawing.Size(50, 40);
            this.button_left.TabIndex = 2;
            this.button_left.Text = "左";
            this.button_left.UseVisualStyleBackColor = true;
            this.button_left.Click += new System.EventHandler(this.button_left_Click);
            // 
            // button_down
            // 
            this.button_down.Location = new System.Drawing.Point(79, 62);
            this.button_down.Margin = new System.Windows.Forms.Padding(2);
            this.button_down.Name = "button_down";
            this.button_down.Size = new System.Drawing.Size(50, 40);
            this.button_down.TabIndex = 1;
            this.button_down.Text = "下";
            this.button_down.UseVisualStyleBackColor = true;
            this.button_down.Click += new System.EventHandler(this.button_down_Click);
            // 
            // button_up
            // 
            this.button_up.Location = new System.Drawing.Point(79, 18);
            this.button_up.Margin = new System.Windows.Forms.Padding(2);
            this.button_up.Name = "button_up";
            this.button_up.Size = new System.Drawing.Size(50, 40);
            this.button_up.TabIndex = 0;
            this.button_up.Text = "上";
            this.button_up.UseVisualStyleBackColor = true;
            this.button_up.Click += new System.EventHandler(this.button_up_Click);
            // 
            // groupBox_process
            // 
            this.groupBox_process.Controls.Add(this.button_forward);
            this.groupBox_process.Controls.Add(this.button_backward);
            this.groupBox_process.Controls.Add(this.button_redo);
            this.groupBox_process.Location = new System.Drawing.Point(775, 396);
            this.groupBox_process.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_process.Name = "groupBox_process";
            this.groupBox_process.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_process.Size = new System.Drawing.Size(208, 73);
            this.groupBox_process.TabIndex = 13;
            this.groupBox_process.TabStop = false;
            this.groupBox_process.Text = "进度控制";
            // 
            // button_forward
            // 
            this.button_forward.Location = new System.Drawing.Point(144, 25);
            this.button_forward.Margin = new System.Windows.Forms.Padding(2);
            this.button_forward.Name = "button_forward";
            this.button_forward.Size = new System.Drawing.Size(60, 40);
            this.button_forward.TabIndex = 6;
            this.button_forward.Text = "快进";
            this.button_forward.UseVisualStyleBackColor = true;
            this.button_forward.Click += new System.EventHandler(this.button_forward_Click);
            // 
            // button_backward
            // 
            this.button_backward.Location = new System.Drawing.Point(15, 25);
            this.button_backward.Margin = new System.Windows.Forms.Padding(2);
            this.button_backward.Name = "button_backward";
            this.button_backward.Size = new System.Drawing.Size(60, 40);
            this.button_backward.TabIndex = 5;
            this.button_backward.Text = "快退";
            this.button_backward.UseVisualStyleBackColor = true;
            this.button_backward.Click += new System.EventHandler(this.button_backward_Click);
            // 
            // button_redo
            // 
            this.button_redo.Location = new System.Drawing.Point(79, 25);
            this.button_redo.Margin = new System.Windows.Forms.Padding(2);
            this.button_redo.Name = "button_redo";
            this.button_redo.Size = new System.Drawing.Size(60, 40);
            this.button_redo.TabIndex = 4;
            this.button_redo.Text = "重做";
            this.button_redo.UseVisualStyleBackColor = true;
            this.button_redo.Click += new System.EventHandler(this.button_redo_Click);
            // 
            // groupBox_imageedit
            // 
            this.groupBox_imageedit.Controls.Add(this.button_rotate);
            this.groupBox_imageedit.Controls.Add(this.button_small);
            this.groupBox_imageedit.Controls.Add(this.button_reload);
            this.groupBox_imageedit.Controls.Add(this.button_clear);
            this.groupBox_imageedit.Location = new System.Drawing.Point(776, 485);
            this.groupBox_imageedit.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_imageedit.Name = "groupBox_imageedit";
            this.groupBox_imageedit.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_imageedit.Size = new System.Drawing.Size(207, 138);
            this.groupBox_imageedit.TabIndex = 14;
            this.groupBox_imageedit.TabStop = false;
            this.groupBox_imageedit.Text = "图像编辑";
            // 
            // button_rotate
            // 
            this.button_rotate.Location = new System.Drawing.Point(117, 72);
            this.button_rotate.Margin = new System.Windows.Forms.Padding(2);
            this.button_rotate.Name = "button_rotate";
            this.button_rotate.Size = new System.Drawing.Size(75, 50);
            this.button_rotate.TabIndex = 10;
            this.button_rotate.Text = "旋转";
            this.button_rotate.UseVisualStyleBackColor = true;
            this.button_rotate.Click += new System.EventHandler(this.button_rotate_Click);
            // 
            // button_small
            // 
            this.button_small.Location = new System.Drawing.Point(24, 72);
            this.button_small.Margin = new System.Windows.Forms.Padding(2);
            this.button_small.Name = "button_small";
            this.button_small.Size = new System.Drawing.Size(75, 50);
            this.button_small.TabIndex = 9;
            this.button_small.Text = "缩小";
            this.button_small.UseVisualStyleBackColor = true;
            this.button_small.Click += new System.EventHandler(this.button_small_Click);
            // 
            // button_reload
            // 
            this.button_reload.Location = new System.Drawing.Point(117, 18);
            this.button_reload.Margin = new System.Windows.Forms.Padding(2);
            this.button_reload.Name = "button_reload";
            this.button_reload.Size = new System.Drawing.Size(75, 50);
            this.button_reload.TabIndex = 8;
            this.button_reload.Text = "重载";
            this.button_reload.UseVisualStyleBackColor = true;
            this.button_reload.Click += new System.EventHandler(this.button_reload_Click);
            // 
            // button_clear
            // 
            this.button_clear.Location = new System.Drawing.Point(24, 18);
            this.button_clear.Margin = new System.Windows.Forms.Padding(2);
            this.button_clear.Name = "button_clear";
            this.button_clear.Size = new System.Drawing.Size(75, 50);
            this.button_clear.TabIndex = 7;
            this.button_clear.Text = "清除";
            this.button_clear.UseVisualStyleBackColor = true;
            this.button_clear.Click += new System.EventHandler(this.button_clear_Click);
            // 
            // label_x
            // 
            this.label_x.AutoSize = true;
            this.label_x.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_x.Location = new System.Drawing.Point(12, 538);
            this.label_x.Name = "label_x";
            this.label_x.Size = new System.Drawing.Size(53, 16);
            this.label_x.TabIndex = 16;
            this.label_x.Text = "X:000";
            // 
            // label_y
            // 
            this.label_y.AutoSize = true;
            this.label_y.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_y.Location = new System.Drawing.Point(108, 538);
            this.label_y.Name = "label_y";
            this.label_y.Size = new System.Drawing.Size(53, 16);
            this.label_y.TabIndex = 17;
            this.label_y.Text = "Y:000";
            // 
            // groupBox_insert
            // 
            this.groupBox_insert.Controls.Add(this.checkBox_edit);
            this.groupBox_insert.Controls.Add(this.button_font);
            this.groupBox_insert.Controls.Add(this.textBox_edit);
            this.groupBox_insert.Location = new System.Drawing.Point(11, 374);
            this.groupBox_insert.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_insert.Name = "groupBox_insert";
            this.groupBox_insert.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_insert.Size = new System.Drawing.Size(205, 152);
            this.groupBox_insert.TabIndex = 18;
            this.groupBox_insert.TabStop = false;
            this.groupBox_insert.Text = "插入文字";
            // 
            // checkBox_edit
            // 
            this.checkBox_edit.AutoSize = true;
            this.checkBox_edit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_edit.Location = new System.Drawing.Point(121, 111);
            this.checkBox_edit.Name = "checkBox_edit";
            this.checkBox_edit.Size = new System.Drawing.Size(59, 20);
            this.checkBox_edit.TabIndex = 3;
            this.checkBox_edit.Text = "插入";
            this.checkBox_edit.UseVisualStyleBackColor = true;
            this.checkBox_edit.CheckedChanged += new System.EventHandler(this.checkBox_edit_CheckedChanged);
            // 
            // button_font
            // 
            this.button_font.Location = new System.Drawing.Point(23, 107);
            this.button_font.Margin = new System.Windows.Forms.Padding(2);
            this.button_font.Name = "button_font";
            this.button_font.Size = new System.Drawing.Size(65, 30);
            this.button_font.TabIndex = 2;
            this.button_font.Text = "字体";
            this.button_font.UseVisualStyleBackColor = true;
            this.button_font.Click += new System.EventHandler(this.button_font_Click);
            // 
            // textBox_edit
            // 
            this.textBox_edit.AcceptsReturn = true;
            this.textBox_edit.AcceptsTab = true;
            this.textBox_edit.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_edit.Location = new System.Drawing.Point(4, 22);
            this.textBox_edit.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_edit.Multiline = true;
            this.textBox_edit.Name = "textBox_edit";
            this.textBox_edit.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_edit.Size = new System.Drawing.Size(189, 80);
            this.textBox_edit.TabIndex = 0;
            this.textBox_edit.TextChanged += new System.EventHandler(this.textBox_edit_TextChanged);
            // 
            // serialPort_Laser
            // 
            this.serialPort_Laser.BaudRate = 57600;
            this.serialPort_Laser.ErrorReceived += new System.IO.Ports.SerialErrorReceivedEventHandler(this.serialPort_Laser_ErrorReceived);
            this.serialPort_Laser.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort_Laser_DataReceived);
            // 
            // timer_Serial
            // 
            this.timer_Serial.Interval = 500;
            this.timer_Serial.Tick += new System.EventHandler(this.timer_Serial_Tick);
            // 
            // label_hottime
            // 
            this.label_hottime.AutoSize = true;
            this.label_hottime.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_hottime.Location = new System.Drawing.Point(400, 603);
            this.label_hottime.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_hottime.Name = "label_hottime";
            this.label_hottime.Size = new System.Drawing.Size(0, 14);
            this.label_hottime.TabIndex = 19;
            // 
            // timer_time
            // 
            this.timer_time.Interval = 1000;
            this.timer_time.Tick += new System.EventHandler(this.timer_time_Tick);
            // 
            // timer_draw
            // 
            this.timer_draw.Interval = 50;
            this.timer_draw.Tick += new System.EventHandler(this.timer_draw_Tick);
            // 
            // label_hottimename
            // 
            this.label_hottimename.AutoSize = true;
            this.label_hottimename.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_hottimename.Location = new System.Drawing.Point(797, 639);
            this.label_hottimename.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_hottimename.Name = "label_hottimename";
            this.label_hottimename.Size = new System.Drawing.Size(67, 14);
            this.label_hottimename.TabIndex = 15;
            this.label_hottimename.Text = "灼烧时间";
            // 
            // FormOld
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1007, 681);
            this.Controls.Add(this.label_hottime);
            this.Controls.Add(this.groupBox_insert);
            this.Controls.Add(this.label_y);
            this.Controls.Add(this.label_x);
            this.Controls.Add(this.label_hottimename);
            this.Controls.Add(this.groupBox_imageedit);
            this.Controls.Add(this.groupBox_process);
            this.Controls.Add(this.groupBox_direct);
            this.Controls.Add(this.groupBox_locate);
            this.Controls.Add(this.groupBox_view);
            this.Controls.Add(this.comboBox_language);
            this.Controls.Add(this.trackBar_hottime);
            this.Controls.Add(this.label_language);
            this.Controls.Add(this.groupBox_information);
            this.Controls.Add(this.button_download);
            this.Controls.Add(this.button_restart);
            this.Controls.Add(this.button_pause);
            this.Controls.Add(this.button_start);
            this.Controls.Add(this.button_connection);
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.Name = "FormOld";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BRALADEX Miniature Laser Carver";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormOld_FormClosing);
            this.Load += new System.EventHandler(this.Form_Old_Load);
            this.Shown += new System.EventHandler(this.FormOld_Shown);
            this.groupBox_information.ResumeLayout(false);
            this.groupBox_information.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_hottime)).EndInit();
            this.groupBox_view.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_show)).EndInit();
            this.groupBox_locate.ResumeLayout(false);
            this.groupBox_direct.ResumeLayout(false);
            this.groupBox_process.ResumeLayout(false);
            this.groupBox_imageedit.ResumeLayout(false);
            this.groupBox_insert.ResumeLayout(false);
            this.groupBox_insert.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button_connection;
        private System.Windows.Forms.Button button_start;
        private System.Windows.Forms.Button button_pause;
        private System.Windows.Forms.Button button_restart;
        private System.Windows.Forms.Button button_download;
        private System.Windows.Forms.GroupBox groupBox_information;
        private System.Windows.Forms.TextBox textBox_information;
        private System.Windows.Forms.Label label_language;
        private System.Windows.Forms.TrackBar trackBar_hottime;
        private System.Windows.Forms.ComboBox comboBox_language;
        private System.Windows.Forms.GroupBox groupBox_view;
        private System.Windows.Forms.GroupBox groupBox_locate;
        private System.Windows.Forms.Button button_locate;
        private System.Windows.Forms.Button button_center;
        private System.Windows.Forms.Button button_origin;
        private System.Windows.Forms.GroupBox groupBox_direct;
        private System.Windows.Forms.Button button_right;
        private System.Windows.Forms.Button button_left;
        private System.Windows.Forms.Button button_down;
        private System.Windows.Forms.Button button_up;
        private System.Windows.Forms.GroupBox groupBox_process;
        private System.Windows.Forms.Button button_forward;
        private System.Windows.Forms.Button button_backward;
        private System.Windows.Forms.Button button_redo;
        private System.Windows.Forms.GroupBox groupBox_imageedit;
        private System.Windows.Forms.Button button_rotate;
        private System.Windows.Forms.Button button_small;
        private System.Windows.Forms.Button button_reload;
        private System.Windows.Forms.Button button_clear;
        private System.Windows.Forms.Label label_x;
        private System.Windows.Forms.Label label_y;
        private System.Windows.Forms.GroupBox groupBox_insert;
        private System.Windows.Forms.Button button_font;
        private System.Windows.Forms.TextBox textBox_edit;
        private System.IO.Ports.SerialPort serialPort_Laser;
        private System.Windows.Forms.PictureBox pictureBox_show;
        private System.Windows.Forms.FontDialog fontDialog_Edit;
        private System.Windows.Forms.CheckBox checkBox_edit;
        private System.Windows.Forms.Timer timer_Serial;
        private System.Windows.Forms.Label label_hottime;
        private System.Windows.Forms.Label label_timeusedname;
        private System.Windows.Forms.Label label_timeused;
        private System.Windows.Forms.Timer timer_time;
        private System.Windows.Forms.Timer timer_draw;
        private System.Windows.Forms.Label label_hottimename;
    }
}
