/*
 * Shows two bitmaps side by side, each drawn via ToCenter onto its own white 512×512 LaserImage,
 * and closes on the first click, recording which one was picked. The caller sets bwImage and
 * massImage before showing the form and reads ReturnResult after it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace LaserCarver
{
    /// <summary>
    /// 选择对话框
    /// </summary>
    public partial class FormChoose : Form
    {
        #region 图片
        /// <summary>
        /// 512×512 matches each picture box size, so the CenterImage mode shows the canvas without
        /// cropping.
        /// </summary>
        LaserImage bwBaseImage = new LaserImage(new Size(512, 512));
        LaserImage massBaseImage = new LaserImage(new Size(512, 512));
        public int ReturnResult { get; set; }
        public Bitmap bwImage;
        public Bitmap massImage;
        #endregion

        #region 初始化
        /// <summary>
        /// 选择对话框构造
        /// </summary>
        public FormChoose()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 选择对话框加载
        /// </summary>
        private void FormChoose_Load(object sender, EventArgs e)
        {

        }

        #endregion

        #region 窗体控制
        private void FormChoose_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// 鼠标单击图像消息处理
        /// </summary>
        private void pictureBox_Bin_Click(object sender, EventArgs e)
        {
            // Left image gives 1 and right gives 2; ReturnResult keeps its prior value if neither
            // is clicked.
            ReturnResult = 1;
            this.Close();
        }
        private void pictureBox_Mass_Click(object sender, EventArgs e)
        {
            ReturnResult = 2;
            this.Close();
        }
        #endregion

        /// <summary>
        /// Drawing waits for Shown so bitmaps assigned after construction are used; DoEvents lets
        /// each box repaint before the next step.
        /// </summary>
        private void FormChoose_Shown(object sender, EventArgs e)
        {
            bwBaseImage.ToClear(Color.White);
            bwBaseImage.ToCenter(bwImage);
            this.pictureBox_Bin.Image = bwBaseImage.Image;
            Application.DoEvents();

            massBaseImage.ToClear(Color.White);
            massBaseImage.ToCenter(massImage);
            this.pictureBox_Mass.Image = massBaseImage.Image;
            Application.DoEvents();
        }
    }
}
