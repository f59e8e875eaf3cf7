/*
 * Shows a borderless popup that slides up at the bottom-right of the primary screen's working
 * area, waits, then slides down and closes. Main loads the first message row into info and link
 * and runs the form; Load parks it just below the work area and starts the rise. Three timers hand
 * off in turn: tmShowMessage raises it, tmMessageStop waits 20 seconds, tmMessageUnload lowers and
 * closes it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace MINEZO.iSBES.WinUI
{
	/// <summary>
	/// MessageForm 的摘要说明。
	/// </summary>
	public class MessageForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel plTop;
		private System.Windows.Forms.Panel plBottom;
		private System.Windows.Forms.Panel plLeft;
		private System.Windows.Forms.Panel plRight;
		private System.Windows.Forms.Panel plWork;
		private System.Windows.Forms.LinkLabel lkInfo;
		private System.Windows.Forms.Timer tmMessageStop;
		private System.Windows.Forms.Timer tmShowMessage;
		private System.Windows.Forms.Timer tmMessageUnload;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.PictureBox btnClose;
		int pX;
		int pY;
		int height;
		int width;
		int currentHeight;
		public string info;
		public string link;
		public MessageForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		private void MessageForm_Load(object sender, System.EventArgs e)
		{
			InitInfo();
			this.tmShowMessage.Start();
		}
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MessageForm));
			this.plTop = new System.Windows.Forms.Panel();
			this.btnClose = new System.Windows.Forms.PictureBox();
			this.plBottom = new System.Windows.Forms.Panel();
			this.plLeft = new System.Windows.Forms.Panel();
			this.plRight = new System.Windows.Forms.Panel();
			this.plWork = new System.Windows.Forms.Panel();
			this.lkInfo = new System.Windows.Forms.LinkLabel();
			this.tmMessageStop = new System.Windows.Forms.Timer(this.components);
			this.tmShowMessage = new System.Windows.Forms.Timer(this.components);
			this.tmMessageUnload = new System.Windows.Forms.Timer(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.plTop.SuspendLayout();
			this.plWork.SuspendLayout();
			this.SuspendLayout();
			// 
			// plTop
			// 
			this.plTop.BackColor = System.Drawing.Color.Transparent;
			this.plTop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("plTop.BackgroundImage")));
			this.plTop.Controls.Add(this.btnClose);
			this.plTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.plTop.Location = new System.Drawing.Point(0, 0);
			this.plTop.Name = "plTop";
			this.plTop.Size = new System.Drawing.Size(200, 22);
			this.plTop.TabIndex = 0;
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.Transparent;
			this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
			this.btnClose.Location = new System.Drawing.Point(176, 1);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(18, 17);
			this.btnClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.btnClose.TabIndex = 3;
			this.btnClose.TabStop = false;
			this.toolTip1.SetToolTip(this.btnClose, "关闭窗口");
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// plBottom
			// 
			this.plBottom.BackColor = System.Drawing.Color.Transparent;
			this.plBottom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("plBottom.BackgroundImage")));
			this.plBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.plBottom.Location = new System.Drawing.Point(0, 144);
			this.plBottom.Name = "plBottom";
			this.plBottom.Size = new System.Drawing.Size(200, 6);
			this.plBottom.TabIndex = 1;
			// 
			// plLeft
			// 
			this.plLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("plLeft.BackgroundImage")));
			this.plLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.plLeft.Location = new System.Drawing.Point(0, 22);
			this.plLeft.Name = "plLeft";
			this.plLeft.Size = new System.Drawing.Size(5, 122);
			this.plLeft.TabIndex = 2;
			// 
			// plRight
			// 
			this.plRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("plRight.BackgroundImage")));
			this.plRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.plRight.Location = new System.Drawing.Point(195, 22);
			this.plRight.Name = "plRight";
			this.plRight.Size = new System.Drawing.Size(5, 122);
			this.plRight.TabIndex = 3;
			// 
			// plWork
			// 
			this.plWork.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("plWork.BackgroundImage")));
			this.plWork.Controls.Add(this.lkInfo);
			this.plWork.Dock = System.Windows.Forms.DockStyle.Fill;
			this.plWork.Location = new System.Drawing.Point(5, 22);
			this.plWork.Name = "plWork";
			this.plWork.Size = new System.Drawing.Size(190, 122);
			this.plWork.TabIndex = 4;
			// 
			// lkInfo
			// 
			this.lkInfo.BackColor = System.Drawing.Color.Transparent;
			this.lkInfo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lkInfo.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.lkInfo.LinkColor = System.Drawing.Color.OrangeRed;
			this.lkInfo.Location = new System.Drawing.Point(5, 5);
			this.lkInfo.Name = "lkInfo";
			this.lkInfo.Size = new System.Drawing.Size(180, 112);
			this.lkInfo.TabIndex = 0;
			this.lkInfo.TabStop = true;
			this.lkInfo.Text = "t";
			this.lkInfo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lkInfo.VisitedLinkColor = System.Drawing.Color.Red;
			this.lkInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkInfo_LinkClicked);
			this.lkInfo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lkInfo_MouseMove);
			this.lkInfo.MouseLeave += new System.EventHandler(this.lkInfo_MouseLeave);
			// 
			// tmMessageStop
			// 
			this.tmMessageStop.Interval = 20000;
			this.tmMessageStop.Tick += new System.EventHandler(this.tmMessageStop_Tick);
			// 
			// tmShowMessage
			// 
			this.tmShowMessage.Tick += new System.EventHandler(this.tmShowMessage_Tick);
			// 
			// tmMessageUnload
			// 
			this.tmMessageUnload.Tick += new System.EventHandler(this.tmMessageUnload_Tick);
			// 
			// MessageForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(200, 150);
			this.Controls.Add(this.plWork);
			this.Controls.Add(this.plRight);
			this.Controls.Add(this.plLeft);
			this.Controls.Add(this.plBottom);
			this.Controls.Add(this.plTop);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MessageForm";
			this.ShowInTaskbar = false;
			this.Text = "最新信息";
			this.TransparencyKey = System.Drawing.Color.White;
			this.Load += new System.EventHandler(this.MessageForm_Load);
			this.plTop.ResumeLayout(false);
			this.plWork.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		[STAThread]
		static void Main() 
		{
			// With no rows, Rows[0] throws before any form exists.
			System.Data.DataRow row = new Business.Message().GetMessage().Rows[0];
			MessageForm form = new MessageForm();
			form.info = row["Message"].ToString();
			form.link = row["Url"].ToString();
			Application.Run(form);
		}

		private void InitInfo()
		{
			Size ScreenSize = Screen.AllScreens[0].WorkingArea.Size;
			height = this.Height; //记录窗口高度
			width = this.Width; //记录窗口宽度
			// A 1920-wide area and the 200-wide form give pX = 1715, a 5-pixel right margin; pY at
			// the area's height starts the form hidden below it.
			pX = ScreenSize.Width - width - 5; //设置窗口左上角坐标
			pY = ScreenSize.Height;
			this.Location = new Point(pX, pY); //指定窗口位置
			this.lkInfo.Text = this.info; 
			this.toolTip1.SetToolTip(this.lkInfo, this.info);
		}

		private void lkInfo_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			MainForm.bSee = true; 

			// Opens the link off the UI thread, and OpenWin swallows any exception Process.Start
			// throws.
			System.Threading.Thread m_thread = new System.Threading.Thread(new System.Threading.ThreadStart(this.OpenWin));
			m_thread.Name = "openwin";
			m_thread.Start();
		}
		private void OpenWin()
		{
			try
			{
				System.Diagnostics.Process.Start(link);
			}
			catch{} 
		}
		private void tmShowMessage_Tick(object sender, System.EventArgs e)
		{
			// At the default 100 ms interval, the 150-pixel form is fully shown after 15 ticks.
			currentHeight += 10;
			this.Location = new Point(pX, pY - currentHeight); //改变窗口位置

			if (currentHeight >= height) //显示达到最大值 
			{
				tmShowMessage.Stop(); //终止定时器 
				tmMessageStop.Start(); //开启窗口停留定时器
			} 
		}

		private void tmMessageStop_Tick(object sender, System.EventArgs e)
		{
			// Resetting currentHeight and capturing pY makes the descent start from wherever the
			// form now sits.
			currentHeight = 0; //设置currentHeight为0，为隐藏窗口使用 
			pY = this.Location.Y; //记录此时窗口所在位置 

			tmMessageStop.Stop(); //终止窗口停留定时器 
			tmMessageUnload.Start(); //开启窗口隐藏定时器 
		}

		private void tmMessageUnload_Tick(object sender, System.EventArgs e)
		{
			currentHeight += 10; //设置窗口卸载位置 

			this.Location = new Point(pX, pY + currentHeight); //改变窗口位置 
			if (currentHeight >= height) //隐藏达到最大 
			{
				tmMessageUnload.Stop(); //终止定时器 
				currentHeight = 0; //设置currentHeight为0，为下次显示使用 
				this.Close(); //关闭窗口 
			}		
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void lkInfo_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Hovering freezes the popup, even mid-descent; MouseLeave restarts only the wait,
			// whose tick restarts the descent from the current position.
			this.tmMessageStop.Stop();
			this.tmMessageUnload.Stop();
		}

		private void lkInfo_MouseLeave(object sender, System.EventArgs e)
		{
			tmMessageStop.Start();
		}
	}
}
