/*
 * The main window of the laser carver controller: it finds the carver by probing serial ports,
 * prepares a dropped image on a 490 by 490 canvas, and sends either that image or one- and
 * two-byte commands over the port. The image path is DragDrop, then FormChoose, then BaseImage;
 * text can be stamped onto the canvas, and button_download_Click packs the canvas into a 512 by
 * 512 frame for upload. serialPort_Laser_DataReceived runs on the port's own thread. It turns
 * five-byte position frames into pointBuff entries and single status bytes into serialState,
 * powerState and log messages. timer_draw draws those points in red every 50 ms and flushes
 * publicStr to the log, timer_Serial moves serialState through searching and connected, and
 * timer_time counts elapsed seconds. The four *ButtonAction methods switch which machine buttons
 * are enabled at each stage.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace LaserCarver
{
    public partial class FormOld : Form
    {
        //---------------------------------常量
        private const int BaseImageWidth = 490;     //画布的宽
        /// <summary>
        /// Both sides are 490, inside the 512 by 512 upload frame built in button_download_Click,
        /// so the canvas sits in the top left of that frame with a white margin. The width is also
        /// the target size for ToEqualSmall on dropped images.
        /// </summary>
        private const int BaseImageHeight = 490;    //画布的高

        /// <summary>
        /// Written straight into the log by trackBar_hottime_MouseUp, and passed through publicStr
        /// by the command buttons and serialPort_Laser_ErrorReceived.
        /// </summary>
        private const string ErrDataTransmit = "Error Data Transmit\r\n";       //数据传输遇到问题

        /// <summary>
        /// Loaded into errTime together with a publicStr message. Failures use ErrFrames, while the
        /// bad file type and finished messages use the shorter WarnFrames.
        /// </summary>
        private const int ErrFrames = 19;               //用于红色背景的帧数
        private const int WarnFrames = 9;        //用于红色背景的帧数

        //---------------------------------公共变量
        public static Bitmap OriginImage = null;                //用于每次添加新图片时保存原始图片
        //---------------------------------局部变量
        private LaserImage CursorImage = new LaserImage();                  //用于将文字绘制到鼠标上
        /// <summary>
        /// The one canvas that everything works on: drops and reloads center into it, text is
        /// stamped on it, shrink and rotate change it, received points are painted on it in red,
        /// and the upload copies it.
        /// </summary>
        private LaserImage BaseImage = new LaserImage(new Size(BaseImageWidth, BaseImageHeight));               //用于存储图象的类
        /// <summary>
        /// Starts at 1 because the designer texts are the second language in initLanguage's list.
        /// changeLanguage finds controls by matching their texts against this table, so it must
        /// always name the language currently shown.
        /// </summary>
        private int currentLanguageIndex = 1;               //当前语言指示
        /// <summary>
        /// A one-slot mailbox for log messages, written by UI handlers and by the serial receive
        /// thread and emptied by timer_draw. If two messages are set between two ticks, only the
        /// later one reaches the log.
        /// </summary>
        private string publicStr = "";                      //公用的字符串数据
        //---------------------------------私有变量
        private int serialState;                        //串口状态量，用于判断连接情况
        /// <summary>
        /// Starts at 0, which is neither value, so the first power byte received is always
        /// reported. After that a message appears only when the state changes.
        /// </summary>
        private int powerState;                        //雕刻机的电源状态量，1是关闭，2是开启
        //秒定时器初始值，用于显示已用时间
        private int timeCnt;             //显示时间的计数
        /// <summary>
        /// Remaining timer_draw ticks of log flashing; 0 means no flashing.
        /// </summary>
        private int errTime;                    //用于闪烁warning消息
        /// <summary>
        /// Holds a position frame still being received and is kept between DataReceived calls, so a
        /// frame split across two reads is joined. While it is non-empty every byte counts as frame
        /// data, even the values that act as status bytes outside a frame.
        /// </summary>
        private List<Byte> serialBuff = new List<byte>();               //串口接收数据缓冲区
        /// <summary>
        /// Filled on the serial thread and drained by timer_draw on the UI thread, so every access
        /// locks the list itself.
        /// </summary>
        private List<Point> pointBuff = new List<Point>();              //点云缓冲区

        /// <summary>
        /// Constructor
        /// </summary>
        public FormOld()
        {
            InitializeComponent();
        }

        private void Form_Old_Load(object sender, EventArgs e)
        {
            // GetProcessesByName also counts this process, so the prompt appears only when a
            // second LaserCarver is running. Answering No closes this form.
            if (!singleProgramCheck())
            {
                if (MessageBox.Show("Program already exisited,\r\nsurely to open it?", "Warning", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    this.Close();                   //确认不需要运行2个程序
                }
            }
            // Runs before timer_Serial is enabled, so the first port probe already uses these
            // settings.
            initSerial();                   //初始化串口设置
            pictureBox_show.AllowDrop = true;           //允许拖放图片
            timer_Serial.Enabled = true;                //启用自动连接循环
            timer_draw.Enabled = true;                  //启用绘图循环
            BaseImage.ToClear(Color.White);                    //画布清空
        }
        private void FormOld_Shown(object sender, EventArgs e)
        {
            // Setting SelectedIndex inside initLanguage raises
            // comboBox_language_SelectedIndexChanged, which translates the form and redraws the
            // preview background.
            initLanguage();                         //初始化界面
            Properties.MyConfig.Default.Reload();                   //加载保存的配置项
            trackBar_hottime.Value = Properties.MyConfig.Default.hotValue;              //恢复上次的输出状态
            // Called directly with null arguments, which the handler ignores, so the label shows
            // the restored value without a scroll event.
            trackBar_hottime_Scroll(null, null);            //更新显示数值
            fontDialog_Edit.Font = Properties.MyConfig.Default.savedFont;               //恢复上次的字体设置
            // Disables every machine button until timer_Serial confirms a carver, whatever state
            // the designer set.
            connectingButtonAction();                  //为不是插入图片可操作按钮
        }
        private void FormOld_FormClosing(object sender, FormClosingEventArgs e)
        {
            //赞同参数配置
            Properties.MyConfig.Default.Save();                 //存储相关的配置信息
            // Ends the whole process straight after saving, including the serial port's event
            // thread.
            Environment.Exit(0);                        //强行退出程序
        }

        //---------动作事件
        private void comboBox_language_SelectedIndexChanged(object sender, EventArgs e)
        {
            // changeLanguage uses currentLanguageIndex as the source table and then sets it to the
            // new index. So the value saved on the next line is the index just selected.
            changeLanguage(comboBox_language.SelectedIndex);                //改变语言
            languageChangedBackImageAction(comboBox_language.SelectedIndex);                //改变预览窗口的背景
            Properties.MyConfig.Default.languageIndex = currentLanguageIndex;           //保存语言选项
            // The caption labels are AutoSize and change width with the new language, so each
            // value label and the combo box are moved to sit just right of their caption.
            label_hottime.Left = label_hottimename.Right;
            label_hottime.Top = label_hottimename.Top;
            label_timeused.Left = label_timeusedname.Right;
            label_timeused.Top = label_timeusedname.Top;
            comboBox_language.Left = label_language.Right;
            comboBox_language.Top = label_language.Top;

        }
        private void textBox_edit_TextChanged(object sender, EventArgs e)
        {
            // Clearing the text leaves insert mode, so an empty string can never be stamped.
            if (textBox_edit.Text.Length == 0)
            {
                checkBox_edit.Checked = false;
            }
        }
        private void checkBox_edit_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_edit.Checked)
            {
                // Assigning the trimmed text raises textBox_edit_TextChanged, so text made only of
                // spaces leaves the box empty and insert mode is turned off. Setting Checked to
                // false raises this handler again, and it does nothing when unchecked.
                textBox_edit.Text = textBox_edit.Text.Trim();
                if (textBox_edit.Text.Length == 0)
                {
                    checkBox_edit.Checked = false;
                }
            }
        }
        private void pictureBox_show_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops get an effect. Anything else gets None, so DragDrop is not raised
            // for it.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Link;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }

        }
        private void pictureBox_show_DragDrop(object sender, DragEventArgs e)
        {
            string filename;
            try
            {
                // Only the first dropped file is used and any others are ignored. A missing or
                // unreadable drop list ends here with an error flash.
                filename = ((System.Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString();
            }
            catch
            {
                publicStr = "Error File Name!\r\nPlease Check!\r\n";
                errTime = ErrFrames;
                return;
            }
            Bitmap image;
            try
            {
                // Files that Bitmap cannot load end here with the shorter warning flash.
                image = new Bitmap(filename);
            }
            catch
            {
                publicStr = "Error File Type!\r\nPlease Check!\r\n";
                errTime = WarnFrames;
                return;
            }
            LaserImage grayImage = new LaserImage(image);
            image.Dispose();
            // The grayscale copy is sized to the canvas width first, and both candidates below are
            // built from it, so the dialog compares two treatments of the same pixels.
            grayImage.ToEqualSmall(BaseImageWidth);
            grayImage.ToGray();
            LaserImage bwImage = new LaserImage(grayImage.Image);
            bwImage.ToBW();
            LaserImage massImage = new LaserImage(grayImage.Image);
            massImage.ToTremble();

            // The dialog gets clones, so whatever it does to its bitmaps does not touch bwImage or
            // massImage.
            FormChoose frmCho = new FormChoose();
            frmCho.bwImage = (Bitmap)bwImage.Image.Clone();
            frmCho.massImage = (Bitmap)massImage.Image.Clone();
            try
            {
                frmCho.ShowDialog();
            }
            catch
            {
                publicStr = "Unable to open choose form\r\n";
                errTime = ErrFrames;
                return;
            }
            // A ReturnResult of 2 selects massImage. Any other value, including one left by
            // closing the dialog without choosing, selects the black-and-white image.
            if (frmCho.ReturnResult == 2)
            {
                OriginImage = (Bitmap)massImage.Image.Clone();
            }
            else
            {
                OriginImage = (Bitmap)bwImage.Image.Clone();
            }
            // After centering, OriginImage is replaced by a clone of the whole 490 by 490 canvas.
            // Reload therefore restores the canvas as it was right after this drop.
            BaseImage.ToClear(Color.White);
            BaseImage.ToCenter(OriginImage);
            OriginImage.Dispose();
            OriginImage = (Bitmap)BaseImage.Image.Clone();
            pictureBox_show.Image = BaseImage.Image;
            if (serialPort_Laser.IsOpen)
            {
                // When connected, only the download button stays enabled. The other machine
                // buttons return after a finished upload through downloadedButtonAction.
                dragDropButtonAction(true);
            }
            //显示计数归零
            timeCnt = 0;
            label_timeused.Text = "00:00";
        }
        private void pictureBox_show_MouseEnter(object sender, EventArgs e)
        {
            if (checkBox_edit.Checked)
            {
                // The form's Graphics is used only to measure the text in the chosen font, so the
                // cursor bitmap is exactly the size of the text.
                Graphics graphics = this.CreateGraphics();
                SizeF textSize = graphics.MeasureString(textBox_edit.Text, fontDialog_Edit.Font);
                graphics.Dispose();
                // The cursor is rebuilt on every entry into the picture box, so changes to the
                // text or font since the last entry are picked up.
                CursorImage.Create(textSize.ToSize());
                CursorImage.ToClear(Color.White);
                CursorImage.DrawString(textBox_edit.Text, fontDialog_Edit.Font, new Point(0, 0));
                CursorImage.ToBW();
                CursorImage.MakeTransparent();
                pictureBox_show.Cursor = new Cursor(CursorImage.Image.GetHicon());
            }
            else
            {
                pictureBox_show.Cursor = System.Windows.Forms.Cursors.Arrow;
            }
        }
        private void pictureBox_show_Click(object sender, EventArgs e)
        {
            if (checkBox_edit.Checked)
            {
                // Screen position of the mouse turned into picture box coordinates, which match
                // canvas pixels because the canvas is drawn from the box's top left.
                Point position = pictureBox_show.PointToClient(Control.MousePosition);
                // Shifting by half the text size centers the stamp on the click. For example, a
                // 100 by 30 text clicked at (200, 150) is drawn from (150, 135).
                position.X = position.X - CursorImage.Image.Width / 2;
                position.Y = position.Y - CursorImage.Image.Height / 2;
                BaseImage.ToPosition(CursorImage.Image, position);
                pictureBox_show.Image = BaseImage.Image;
                // Each checkbox tick allows one stamp; the user must tick it again for another.
                checkBox_edit.Checked = false;
                pictureBox_show.Cursor = Cursors.Arrow;
                if (serialPort_Laser.IsOpen)
                {
                    // Download is enabled here only when a carver is connected, since the upload
                    // needs an open port.
                    button_download.Enabled = true;
                }
            }

        }
        private void textBox_information_TextChanged(object sender, EventArgs e)
        {
            // Runs on every append to the log, so the newest line stays in view.
            textBox_information.SelectionStart = textBox_information.Text.Length;                  //将光标移到最后
            textBox_information.ScrollToCaret();                    //滚动到光标处
        }

        //---------------菜单栏按钮动作事件
        private void button_clear_Click(object sender, EventArgs e)
        {
            BaseImage.ToClear(Color.White);                         //清除
            pictureBox_show.Image = BaseImage.Image;

            textBox_information.Text += "Clear Bitmap\r\n";

            GC.Collect();                           //垃圾回收
        }
        private void button_reload_Click(object sender, EventArgs e)
        {
            // OriginImage stays null until the first successful drop, so Reload does nothing
            // before then. It undoes stamps, shrinks, rotations and red points drawn since that
            // drop.
            if (OriginImage != null)
            {
                BaseImage.ToClear(Color.White);
                BaseImage.ToCenter(OriginImage);
                pictureBox_show.Image = BaseImage.Image;

                textBox_information.Text += "Reload Bitmap\r\n";
            }
        }
        private void button_small_Click(object sender, EventArgs e)
        {
            // Sizes to nine tenths of the longer side. For the 490 canvas that is 441, so each
            // click shrinks the content, border included, by 10 percent before it is re-centered
            // on a fresh 490 by 490 white canvas.
            BaseImage.ToEqualSmall((BaseImage.Width > BaseImage.Height ? BaseImage.Width : BaseImage.Height) * 9 / 10);
            BaseImage.ToBW();
            Bitmap imageTemp = (Bitmap)BaseImage.Image.Clone();
            BaseImage.Create(new Size(BaseImageWidth, BaseImageHeight));
            BaseImage.ToClear(Color.White);
            BaseImage.ToCenter(imageTemp);
            pictureBox_show.Image = BaseImage.Image;

            textBox_information.Text += "Shrink Image\r\n";
        }
        private void button_rotate_Click(object sender, EventArgs e)
        {
            // Rotates the canvas bitmap in place by 90 degrees. The canvas is square, so its size
            // does not change.
            BaseImage.Image.RotateFlip(RotateFlipType.Rotate90FlipNone);
            pictureBox_show.Image = BaseImage.Image;

            textBox_information.Text += "Rotate Bitmap\r\n";
        }
        private void button_font_Click(object sender, EventArgs e)
        {
            // Disabled while the modal dialog is open, and the font is saved to the config only
            // when the user confirms with OK.
            button_font.Enabled = false;
            if (fontDialog_Edit.ShowDialog() == DialogResult.OK)
            {
                Properties.MyConfig.Default.savedFont = fontDialog_Edit.Font;
                textBox_information.Text += "Font Changed\r\n";
            }
            button_font.Enabled = true;
        }
        private void trackBar_hottime_Scroll(object sender, EventArgs e)
        {
            label_hottime.Text = trackBar_hottime.Value.ToString();
        }
        private void trackBar_hottime_MouseUp(object sender, MouseEventArgs e)
        {
            // The track bar range is 1 to 120, so the value always fits in one byte. On a closed
            // port Write throws, the error is logged and the value is not saved.
            byte[] data = new byte[] { (byte)trackBar_hottime.Value };
            try
            {
                serialPort_Laser.Write(data, 0, 1);
            }
            catch
            {
                textBox_information.Text += ErrDataTransmit;
                return;
            }

            textBox_information.Text += "Laser Value : " + trackBar_hottime.Value.ToString() + "\r\n";

            //保存演示的用于下次打开时的用户环境
            Properties.MyConfig.Default.hotValue = trackBar_hottime.Value;              //灼烧指定参数
        }

        //----------------------操作按钮---------------------------
        private void button_connection_Click(object sender, EventArgs e)
        {
            // Three cases: auto-connect running with no port stops it, auto-connect stopped with
            // no port restarts it, and a connected port is closed. Any other combination does
            // nothing. Language entry 1 is the stopped text and entry 2 the connecting text.
            if ((timer_Serial.Enabled) && (!serialPort_Laser.IsOpen))
            {
                timer_Serial.Enabled = false;
                button_connection.Text = Language.Languages[Properties.MyConfig.Default.languageIndex][1];
                textBox_information.Text += "Auto Connection Closed\r\n";
            }
            else if ((!timer_Serial.Enabled) && (!serialPort_Laser.IsOpen))
            {
                timer_Serial.Enabled = true;
                button_connection.Text = Language.Languages[Properties.MyConfig.Default.languageIndex][2];
                textBox_information.Text += "Connecting...\r\n";
            }
            else if ((timer_Serial.Enabled) && (serialPort_Laser.IsOpen))
            {
                // serialState stays 2 after this close. When auto-connect is turned back on, the
                // next tick sees state 2 with a closed port, logs a lost connection and returns to
                // searching.
                timer_Serial.Enabled = false;
                try
                {
                    serialPort_Laser.Close();
                }
                catch
                {
                    publicStr = "Disconnect Error\r\n";
                    errTime = ErrFrames;
                }
                connectingButtonAction();

                button_connection.Text = Language.Languages[Properties.MyConfig.Default.languageIndex][1];
                textBox_information.Text += "Disconnected\r\n";
            }
        }
        private void button_download_Click(object sender, EventArgs e)
        {
            if (serialPort_Laser.IsOpen)
            {
                List<Byte> dataTemp = new List<byte>();              //存储要传输的数据
                // Eight 0xFE bytes are written before the image data, and the log then reports
                // memory erasing.
                for (int cnt = 0; cnt < 8; cnt++)           //清除8个区块
                {
                    dataTemp.Add(0xFE);
                }
                try
                {
                    serialPort_Laser.Write(dataTemp.ToArray(), 0, dataTemp.Count);              //发送需要清除的数据
                }
                catch
                {
                    publicStr = ErrDataTransmit;
                    errTime = ErrFrames;
                    return;
                }
                //清除后回话提示请稍等
                textBox_information.Text += "Erasing Menory...\r\n";
                // Lets the log repaint before the conversion and the blocking wait below.
                Application.DoEvents();

                LaserImage imageTemp = new LaserImage(new Size(512, 512));               //要发送时需要转换为512的规格           
                imageTemp.ToClear(Color.White);             //全白
                // The canvas is copied to the top left of a white 512 by 512 frame, the layout
                // that ToByte then packs into bytes.
                imageTemp.ToPosition(BaseImage.Image, new Point(0, 0));                //将稿件定位到左上角
                imageTemp.To1bppImage();                //8位转1bit
                // Flipped after the 1bpp conversion: libgdiplus does not flip a 32bpp image drawn on.
                // Rotate180FlipX gives the same result as a vertical flip (RotateNoneFlipY).
                imageTemp.Image.RotateFlip(RotateFlipType.Rotate180FlipX);              //坐标系与雕刻机的方向问题，旋转180再翻转

                dataTemp.Clear();

                dataTemp.AddRange(imageTemp.ToByte());              //转换为数据

                pictureBox_show.Image = BaseImage.Image;            //显示为黑白图像

                //清除后等待3秒，雕刻机5秒清除完成
                System.Threading.Thread.Sleep(3000);
                Application.DoEvents();
                textBox_information.Text += "Downloading...\r\n";
                Application.DoEvents();

                // The image bytes are written only when ToByte produced exactly 32830 bytes and
                // the port is still open after the wait. The buttons are re-enabled and Finished
                // is logged either way.
                if ((dataTemp.Count == 32830) && (serialPort_Laser.IsOpen))
                {
                    try
                    {
                        serialPort_Laser.Write(dataTemp.ToArray(), 0, dataTemp.Count);
                    }
                    catch
                    {
                        publicStr = ErrDataTransmit;
                        errTime = ErrFrames;
                        return;
                    }
                }
                downloadedButtonAction();
                textBox_information.Text += "Download Finished\r\n";
            }
        }
        /// <summary>
        /// Every command button follows the same pattern. It acts only while the port is open, and
        /// a failed Write sets an error flash and returns before the log line and any timer change.
        /// </summary>
        private void button_start_Click(object sender, EventArgs e)
        {
            if (serialPort_Laser.IsOpen)
            {
                // The start command carries the current track bar value as its second byte.
                byte[] data = new byte[] { 0xF1, (byte)(trackBar_hottime.Value) };
                try
                {
                    serialPort_Laser.Write(data, 0, data.Length);
                }
                catch
                {
                    publicStr = ErrDataTransmit;
                    errTime = ErrFrames;
                    return;
                }
                // Turns insert mode off so a stray click on the preview does not stamp text during
                // carving.
                checkBox_edit.Checked = false;
                checkBox_edit_CheckedChanged(null, null);
                textBox_information.Text += "Started\r\n";

                // timeCnt is not reset here, so starting again after a pause carries on the
                // elapsed time.
                timer_time.Enabled = true;
            }
        }
        private void button_pause_Click(object sender, EventArgs e)
        {
            if (serialPort_Laser.IsOpen)
            {
                byte[] data = new byte[] { 0xF2 };
                try
                {
                    serialPort_Laser.Write(data, 0, data.Length);
                }
                catch
                {
                    publicStr = ErrDataTransmit;
                    errTime = ErrFrames;
                    return;
                }
                textBox_information.Text += "Paused\r\n";

                // Stops the clock without resetting timeCnt.
                timer_time.Enabled = false;
            }
        }
        private void button_restart_Click(object sender, EventArgs e)
        {
            if (serialPort_Laser.IsOpen)
            {
                byte[] data = new byte[] { 0xF9 };
                try
                {
                    serialPort_Laser.Write(data, 0, data.Length);
                }
                catch
                {
                    publicStr = ErrDataTransmit;
                    errTime = ErrFrames;
                    return;
                }
                textBox_information.Text += "Reboot\r\n";

                timer_time.Enabled = false;
                // The count is reset, but label_timeused keeps its old text until timer_time ticks
                // again.
                timeCnt = 0;
            }
        }
        private void button_origin_Click(object sender, EventArgs e)
        {
            if (serialPort_Laser.IsOpen)
            {
                byte[] data = new byte[] { 0xF3 };
                try
                {
                    serialPort_Laser.Write(data, 0, data.Length);
                }
                catch
                {
                    publicStr = ErrDataTransmit;
                    errTime = ErrFrames;
                    return;
                }
                textBox_information.Text += "To Origin\r\n";
            }
        }
        private void button_center_Click(object sender, EventArgs e)
        {
            if (serialPort_Laser.IsOpen)
            {
                byte[] data = new byte[] { 0xFB };
                try
                {
                    serialPort_Laser.Write(data, 0, data.Length);
                }
                catch
                {
                    publicStr = ErrDataTransmit;
                    errTime = ErrFrames;
                    return;
                }
                textBox_information.Text += "To Center\r\n";
            }
        }
        private void button_locate_Click(object sender, EventArgs e)
        {
            if (serialPort_Laser.IsOpen)
            {
                byte[] data = new byte[] { 0xF4 };
                try
                {
                    serialPort_Laser.Write(data, 0, data.Length);
                }
                catch
                {
                    publicStr = ErrDataTransmit;
                    errTime = ErrFrames;
                    return;
                }
                textBox_information.Text += "Box Locating\r\n";
            }
        }
        private void button_up_Click(object sender, EventArgs e)
        {
            if (serialPort_Laser.IsOpen)
            {
                // The four move buttons send 0xF5 followed by 1 for up, 2 for down, 3 for left and
                // 4 for right.
                byte[] data = new byte[] { 0xF5, 0x01 };
                try
                {
                    serialPort_Laser.Write(data, 0, data.Length);
                }
                catch
                {
                    publicStr = ErrDataTransmit;
                    errTime = ErrFrames;
                    return;
                }
                textBox_information.Text += "Up\r\n";
            }

        }
        private void button_down_Click(object sender, EventArgs e)
        {
            if (serialPort_Laser.IsOpen)
            {
                byte[] data = new byte[] { 0xF5, 0x02 };
                try
                {
                    serialPort_Laser.Write(data, 0, data.Length);
                }
                catch
                {
                    publicStr = ErrDataTransmit;
                    errTime = ErrFrames;
                    return;
                }
                textBox_information.Text += "Down\r\n";
            }
        }
        private void button_left_Click(object sender, EventArgs e)
        {
            if (serialPort_Laser.IsOpen)
            {
                byte[] data = new byte[] { 0xF5, 0x03 };
                try
                {
                    serialPort_Laser.Write(data, 0, data.Length);
                }
                catch
                {
                    publicStr = ErrDataTransmit;
                    errTime = ErrFrames;
                    return;
                }
                textBox_information.Text += "Left\r\n";
            }
        }
        private void button_right_Click(object sender, EventArgs e)
        {
            if (serialPort_Laser.IsOpen)
            {
                byte[] data = new byte[] { 0xF5, 0x04 };
                try
                {
                    serialPort_Laser.Write(data, 0, data.Length);
                }
                catch
                {
                    publicStr = ErrDataTransmit;
                    errTime = ErrFrames;
                    return;
                }
                textBox_information.Text += "Right\r\n";
            }
        }
        private void button_backward_Click(object sender, EventArgs e)
        {
            if (serialPort_Laser.IsOpen)
            {
                // The three progress buttons send 0xFC followed by 0x55 for backward, 0xAA for
                // forward and 0x77 for redo.
                byte[] data = new byte[] { 0xFC, 0x55 };
                try
                {
                    serialPort_Laser.Write(data, 0, data.Length);
                }
                catch
                {
                    publicStr = ErrDataTransmit;
                    errTime = ErrFrames;
                    return;
                }
                textBox_information.Text += "Fast Backward\r\n";
            }
        }
        private void button_forward_Click(object sender, EventArgs e)
        {
            if (serialPort_Laser.IsOpen)
            {
                byte[] data = new byte[] { 0xFC, 0xAA };
                try
                {
                    serialPort_Laser.Write(data, 0, data.Length);
                }
                catch
                {
                    publicStr = ErrDataTransmit;
                    errTime = ErrFrames;
                    return;
                }
                textBox_information.Text += "Fast Forward\r\n";
            }
        }
        private void button_redo_Click(object sender, EventArgs e)
        {
            if (serialPort_Laser.IsOpen)
            {
                byte[] data = new byte[] { 0xFC, 0x77 };
                try
                {
                    serialPort_Laser.Write(data, 0, data.Length);
                }
                catch
                {
                    publicStr = ErrDataTransmit;
                    errTime = ErrFrames;
                    return;
                }
                textBox_information.Text += "Redo\r\n";

                // Only the count is reset; the clock keeps its current running state.
                timeCnt = 0;            //重置时间备份
            }
        }

        //---------------------------串口接受事件
        private void serialPort_Laser_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            if (serialPort_Laser.IsOpen)
            {
                // Reads every byte already waiting in one call. The loop then parses them one at a
                // time, so one read can hold several frames and status bytes.
                int byteCnt = serialPort_Laser.BytesToRead;
                byte[] dataBuffTemp = new byte[byteCnt];
                serialPort_Laser.Read(dataBuffTemp, 0, byteCnt);
                for (int cnt = 0; cnt < byteCnt; cnt++)
                {
                    // A frame opens with 0xFF and collects five bytes in all. For example, FF 02
                    // 2D 01 05 gives X = 2*100 + 45 = 245 and Y = 1*100 + 5 = 105. Bytes outside a
                    // frame that match none of the status values below are dropped.
                    if ((0xFF == dataBuffTemp[cnt]) || (0 != serialBuff.Count))         //位置数据帧
                    {
                        serialBuff.Add(dataBuffTemp[cnt]);                              //不断加入数据
                        if (5 == serialBuff.Count)
                        {
                            Point position = new Point(0, 0);
                            position.X = serialBuff[1] * 100 + serialBuff[2];               //得出位置
                            position.Y = serialBuff[3] * 100 + serialBuff[4];
                            lock (pointBuff) pointBuff.Add(position);                       //加入点队列
                            serialBuff.Clear();                                         //清除数据
                        }
                    }
                    else if ((0x65 == dataBuffTemp[cnt]) && (0 == serialBuff.Count))    //驱动1确认帧
                    {
                        // The state timer_Serial's probe waits for after it writes 0xF6.
                        serialState = 2;
                    }
                    else if ((0x66 == dataBuffTemp[cnt]) && (0 == serialBuff.Count))    //雕刻完毕
                    {
                        // Carving finished: the elapsed clock stops, and the message flashes as a
                        // warning.
                        timer_time.Enabled = false;
                        publicStr = "Finished!\r\n";
                        errTime = WarnFrames;
                    }
                    else if ((0x78 == dataBuffTemp[cnt]) && (0 == serialBuff.Count))    //电源没有开启
                    {
                        if (powerState != 1)            //避免重复信息
                        {
                            publicStr = "No power detected, Please insert the power supply\r\n";
                            errTime = ErrFrames;
                            powerState = 1;
                        }
                    }
                    else if ((0x79 == dataBuffTemp[cnt]) && (0 == serialBuff.Count))    //电源开启
                    {
                        if (powerState != 2)            //避免重复信息
                        {
                            publicStr = "Power detected, the initialization is successful!\r\n";
                            powerState = 2;
                        }
                    }
                }
            }
        }

        //---------------------------循环定时器动作
        private void timer_Serial_Tick(object sender, EventArgs e)
        {
            //---------状态0
            if (serialState == 0)
            {
                // The initial state runs only on the first tick, logging the search once before
                // probing starts in the same tick.
                serialState = 1;
                textBox_information.Text += "Searching...\r\n";
            }
            //---------状态1
            if ((serialState == 1) && !serialPort_Laser.IsOpen)             //如果状态为1并且串口没有打开
            {
                List<string> portNames = new List<string>();
                // Ports are listed fresh on each tick, so a carver plugged in later is found on a
                // later 500 ms tick.
                portNames.AddRange(System.IO.Ports.SerialPort.GetPortNames());                //获取可用串口名

                if (portNames.Count != 0)                          //如果串口名不为空则进行通信
                {
                    foreach (string name in portNames)             //逐个串口尝试
                    {
                        // PortName can only be changed while the port is closed. Failed probes are
                        // closed below before the next name is tried.
                        serialPort_Laser.PortName = name;                   //改变端口号
                        try
                        {
                            // A port that fails to open, for example one in use elsewhere, is
                            // skipped.
                            serialPort_Laser.Open();                        //打开串口
                        }
                        catch                   
                        {
                            continue;
                        }
                        // From here the port must be closed before the loop moves on, unless the
                        // carver answers.
                        if (serialPort_Laser.IsOpen)                        //确认打开串口
                        {
                            byte[] data = new byte[] { 0xF6 };
                            try
                            {
                                serialPort_Laser.Write(data, 0, data.Length);               //写入确认帧
                            }
                            catch
                            {
                                serialPort_Laser.Close();
                                continue;
                            }
                            System.Threading.Thread.Sleep(50);              //延时50mS确保收到了确认帧
                            Application.DoEvents();
                            // DataReceived sets state 2 when it sees 0x65. With no reply the port
                            // is closed and the next name is tried, and if no port answers the
                            // state stays 1 for the next tick.
                            if (serialState == 2)               //如果有数据进来，就认为确认了
                            {
                                // Download is enabled only when the canvas is not empty. Language
                                // entry 0 is the connected text.
                                connectedButtonAction(!this.BaseImage.IsEmpty);
                                button_connection.Text = Language.Languages[Properties.MyConfig.Default.languageIndex][0];
                                textBox_information.Text += "BRALADEX-DK3000\r\nConnect OK!\r\n";
                                // Leaves this port open and stops probing further names.
                                break;              //退出循环
                            }
                            else
                            {
                                serialPort_Laser.Close();           //关闭
                            }
                        }
                    }
                }
            }
            //---------状态2
            if ((serialState == 2) && !serialPort_Laser.IsOpen)
            {
                connectingButtonAction();
                textBox_information.Text += "Connect lost,retrying...\r\n";
                button_connection.Text = Language.Languages[Properties.MyConfig.Default.languageIndex][2];
                serialState = 1;
            }
        }
        private void timer_time_Tick(object sender, EventArgs e)
        {
            timeCnt++;                  //加1
            // Minutes and seconds from the second count. For example, 125 gives "02:05"; past 99
            // minutes the minutes field grows, so 6000 gives "100:00".
            label_timeused.Text = string.Format("{0:D2}:{1:D2}", timeCnt / 60, timeCnt % 60);
        }
        private void timer_draw_Tick(object sender, EventArgs e)
        {
            // DataReceived adds points on the serial port's thread, so the list is locked while drawn.
            lock (pointBuff)
            {
                if (pointBuff.Count > 0)                //数据
                {
                    // The count is taken once. The lock keeps the serial thread from adding points
                    // during the loop, so only this batch is drawn.
                    int cnt = pointBuff.Count;            //获取当前数量记录
                    for (int count = 0; count < cnt; count++)
                    {
                        // Point values are used directly as canvas pixel coordinates.
                        BaseImage.Image.SetPixel(pointBuff[count].X, pointBuff[count].Y, Color.Red);            //不断叠加
                    }
                    pictureBox_show.Image = BaseImage.Image;
                    // Shows the oldest point in this batch.
                    label_x.Text = "X:" + pointBuff[0].X.ToString();
                    label_y.Text = "Y:" + pointBuff[0].Y.ToString();
                    try
                    {
                        // Removes four fifths of the points just drawn, rounded down. For 10 points, 8
                        // go and 2 are redrawn next tick.
                        pointBuff.RemoveRange(0, cnt * 4 / 5);                  //清除绘制了的数据
                    }
                    catch
                    {
                    }
                    // Because the removal rounds down, a batch of 1 removes nothing, and batches
                    // of 2 to 5 leave exactly one point. That point is dropped here so it does not
                    // stay in the list forever. A batch of 6 removes 4 and keeps 2 for the next
                    // tick.
                    if (1 == pointBuff.Count)
                    {
                        pointBuff.Clear();
                    }
                }
            }
            // A message that comes without errTime, such as power detected or a serial error,
            // turns the box red here. The errTime == 0 branch below turns it back to white in the
            // same tick, so the line is added without a visible flash.
            if (publicStr != "")
            {
                textBox_information.Text += publicStr;              //加入到文本框
                publicStr = "";             //信息使用完毕
                textBox_information.BackColor = Color.Red;             //闪红灯
            }
            // Each 50 ms tick toggles the log background while errTime counts down. ErrFrames (19)
            // flashes for about 0.95 s and WarnFrames (9) for about 0.45 s.
            if (errTime > 0)
            {
                errTime--;
                if (textBox_information.BackColor != Color.Red)
                {
                    textBox_information.BackColor = Color.Red;
                }
                else
                {
                    // Counts starting from red toggle an odd number of times, so 19 and 9 both end
                    // on white. The last branch also forces white once the count reaches 0.
                    textBox_information.BackColor = Color.White;            //闪烁对应的帧数
                }
            }
            else if ((errTime == 0) && (textBox_information.BackColor == Color.Red))
            {
                textBox_information.BackColor = Color.White;
            }
        }

        //----------------串口错误响应
        private void serialPort_Laser_ErrorReceived(object sender, System.IO.Ports.SerialErrorReceivedEventArgs e)
        {
            // Sets only the message, so the log gets the text but no flash.
            publicStr = ErrDataTransmit;
        }
        #region 自定义函数区
        //----------------------------初始化串口
        private void initSerial()
        {
            // These properties belong to the SerialPort object and are kept across the close and
            // open cycles of the probe loop.
            serialPort_Laser.BaudRate = 57600;
            serialPort_Laser.DataBits = 8;
            serialPort_Laser.StopBits = System.IO.Ports.StopBits.One;
            serialPort_Laser.Parity = System.IO.Ports.Parity.None;
            serialPort_Laser.ReadTimeout = 100;             //接受超时临界时间，100mS
            serialPort_Laser.Handshake = System.IO.Ports.Handshake.None;           //无握手协议
        }
        //----------------------------初始化界面
        private void initLanguage()
        {
            // The order must match the tables in Language.Languages, since the selected index is
            // used directly as a table index.
            string[] languageNames = new string[] { "English", "简体中文", "日本語", "Francais", "Italian", "Deutsch" };
            comboBox_language.Items.AddRange(languageNames);                //填充选择项
            comboBox_language.SelectedIndex = Properties.MyConfig.Default.languageIndex;
        }
        //----------------------------换语言方法
        private void changeLanguage(int dstLanguageIndex)
        {
            // Translation is done by lookup. A control whose text matches an entry in the current
            // table gets the entry at the same position in the target table. If two entries share
            // a text, IndexOf takes the first.
            List<string> curLanguage = new List<string>(Language.Languages[currentLanguageIndex]);         //存储当前标签
            List<string> dstLanguage = new List<string>(Language.Languages[dstLanguageIndex]);
            // Only top-level controls and the direct children of group boxes are scanned. Texts
            // not in the table, such as the coordinates and the log, stay as they are.
            foreach (Control ctrl in this.Controls)
            {
                if (curLanguage.Contains(ctrl.Text))
                {
                    ctrl.Text = dstLanguage[curLanguage.IndexOf(ctrl.Text)];                //文本
                    // Translated controls keep their size but switch font: top-level ones to
                    // Calibri, and those inside group boxes to Cambria.
                    ctrl.Font = new Font("Calibri", ctrl.Font.Size);            //字体
                }
                if (ctrl is GroupBox)                   //组框单独检查
                {
                    foreach (Control ctrl1 in ctrl.Controls)               //组框内的也扫描
                    {
                        if (curLanguage.Contains(ctrl1.Text))
                        {
                            ctrl1.Text = dstLanguage[curLanguage.IndexOf(ctrl1.Text)];           //文本
                            ctrl1.Font = new Font("Cambria", ctrl1.Font.Size);          //字体
                        }
                    }
                }
            }
            // Must be updated, or the next change would match the on-screen texts against the
            // wrong table and translate nothing.
            currentLanguageIndex = dstLanguageIndex;
        }

        //----------------------------按钮使能按钮
        //---------未连接情况下所有按钮失效
        private void connectingButtonAction()
        {
            // The editing buttons (clear, reload, shrink, rotate, font) are never touched by these
            // four methods and stay usable at every stage.
            button_start.Enabled = false;
            button_pause.Enabled = false;
            button_restart.Enabled = false;
            button_download.Enabled = false;
            button_up.Enabled = false;
            button_down.Enabled = false;
            button_left.Enabled = false;
            button_right.Enabled = false;
            button_origin.Enabled = false;
            button_center.Enabled = false;
            button_locate.Enabled = false;
            button_forward.Enabled = false;
            button_backward.Enabled = false;
            button_redo.Enabled = false;
        }
        //---------连接好以后所有按钮恢复使能
        private void connectedButtonAction(bool enableDownload)
        {
            button_start.Enabled = true;
            button_pause.Enabled = true;
            button_restart.Enabled = true;
            button_download.Enabled = enableDownload;
            button_up.Enabled = true;
            button_down.Enabled = true;
            button_left.Enabled = true;
            button_right.Enabled = true;
            button_origin.Enabled = true;
            button_center.Enabled = true;
            button_locate.Enabled = true;
            button_forward.Enabled = true;
            button_backward.Enabled = true;
            button_redo.Enabled = true;
        }
        //---------拖动放置后关闭塞：下载按钮使能
        private void dragDropButtonAction(bool enableDownload)
        {
            // After a drop while connected, only download can be enabled, which holds the machine
            // buttons until the new image is uploaded.
            button_start.Enabled = false;
            button_pause.Enabled = false;
            button_restart.Enabled = false;
            button_download.Enabled = enableDownload;
            button_up.Enabled = false;
            button_down.Enabled = false;
            button_left.Enabled = false;
            button_right.Enabled = false;
            button_origin.Enabled = false;
            button_center.Enabled = false;
            button_locate.Enabled = false;
            button_forward.Enabled = false;
            button_backward.Enabled = false;
            button_redo.Enabled = false;
        }
        //---------发送图片以后恢复所有按钮使能
        private void downloadedButtonAction()
        {
            button_start.Enabled = true;
            button_pause.Enabled = true;
            button_restart.Enabled = true;
            button_download.Enabled = true;
            button_up.Enabled = true;
            button_down.Enabled = true;
            button_left.Enabled = true;
            button_right.Enabled = true;
            button_origin.Enabled = true;
            button_center.Enabled = true;
            button_locate.Enabled = true;
            button_forward.Enabled = true;
            button_backward.Enabled = true;
            button_redo.Enabled = true;
        }

        //----------------------------更改语言背景图片
        private void languageChangedBackImageAction(int languageIndex)
        {
            // Draws table entry 3 centered on a fresh copy of the ruler resource. For example,
            // 200-pixel-wide text on a 512-pixel-wide image starts at x = 156.
            Bitmap imageResources = new Bitmap(Properties.Resources.ruler);
            Graphics g = Graphics.FromImage(imageResources);
            Font font = new Font("Cambria", 20);
            SizeF hintSize = g.MeasureString(Language.Languages[languageIndex][3], font);
            //画上提示等待的英文字
            g.DrawString(Language.Languages[languageIndex][3], font, Brushes.Black, new PointF((imageResources.Width - hintSize.Width) / 2, (imageResources.Height - hintSize.Height) / 2));
            g.Dispose();
            font.Dispose();
            // The previous background, first loaded from the form resources, is released before
            // the new one is assigned.
            pictureBox_show.BackgroundImage.Dispose();                 //释放上一张背景
            pictureBox_show.BackgroundImage = imageResources;
        }

        //----------------------------进程互斥
        private bool singleProgramCheck()
        {
            bool isok = true;
            // Matches the process name LaserCarver, so the check depends on the executable keeping
            // that name.
            System.Diagnostics.Process[] thisProcess = System.Diagnostics.Process.GetProcessesByName("LaserCarver");
            if (thisProcess.Length > 1)
            {
                isok = false;
            }
            return isok;
        }
        #endregion
    }
}
