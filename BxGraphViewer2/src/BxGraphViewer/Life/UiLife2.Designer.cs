using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MelmeVo;
using ResultModel;
namespace BxGraphViewer.Life
{
	public class UiLife2 : UserControl, IGVObserver, IUiProfilePain, IUiBase
	{
		private IContainer components;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripContainer toolStripContainer1;
		private ToolStrip toolStrip1;
		private ToolStripButton tsAddComment;
		private ToolStripButton tsbDellComment;
		private PictureBox GraphPicBox;
		private ToolStrip tsProfile;
		private ToolStripLabel toolStripLabel1;
		private ToolStripButton tsbZoomIn1;
		private ToolStripButton tsbZoomOut1;
		private ToolStripButton tsbY1Up;
		private ToolStripButton tsbY1Down;
		private ToolStripLabel toolStripLabel2;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripLabel toolStripLabel3;
		private ToolStripSeparator toolStripSeparator11;
		private ToolStripLabel toolStripLabel4;
		private FormLifeOverLap fmLife;
		private bool m_IsCurrentTab;
		private BaseDraw m_BaseDraw;
		private WaveDraw m_WaveDraw;
		private LifeComment m_LifeComment;
		private LifeConst m_LifeConst;
		private float m_Height;
		private float m_Width;
		private List<LifeRec> m_LifeRec;
		private SelectedColumn[] m_SelectedColumn;
		private Graphics m_Graphics;
		private bool m_HasData;
		private int Y2Offset;
		private int Y3Offset;
		private int Y4Offset;
		private ToolStrip tsLife;
		private ImageList imgListYButton;
		private ToolStripButton y2ZoomIn;
		private ToolStripButton y2ZoomOut;
		private ToolStripButton y2Up;
		private ToolStripButton y2Down;
		private ToolStripButton y3ZoomIn;
		private ToolStripButton y3ZoomOut;
		private ToolStripButton y3Up;
		private ToolStripButton y3Down;
		private ToolStripButton y4ZoomIn;
		private ToolStripButton y4ZoomOut;
		private ToolStripButton y4Up;
		private ToolStripButton y4Down;
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(UiLife2));
			this.toolStripContainer1 = new ToolStripContainer();
			this.toolStrip1 = new ToolStrip();
			this.tsAddComment = new ToolStripButton();
			this.tsbDellComment = new ToolStripButton();
			this.GraphPicBox = new PictureBox();
			this.tsProfile = new ToolStrip();
			this.toolStripLabel1 = new ToolStripLabel();
			this.tsbZoomIn1 = new ToolStripButton();
			this.tsbZoomOut1 = new ToolStripButton();
			this.tsbY1Up = new ToolStripButton();
			this.tsbY1Down = new ToolStripButton();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.toolStripLabel2 = new ToolStripLabel();
			this.toolStripSeparator6 = new ToolStripSeparator();
			this.toolStripLabel3 = new ToolStripLabel();
			this.toolStripSeparator11 = new ToolStripSeparator();
			this.toolStripLabel4 = new ToolStripLabel();
			this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			((ISupportInitialize)this.GraphPicBox).BeginInit();
			this.tsProfile.SuspendLayout();
			base.SuspendLayout();
			this.toolStripContainer1.AccessibleDescription = null;
			this.toolStripContainer1.AccessibleName = null;
			resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
			this.toolStripContainer1.BottomToolStripPanel.AccessibleDescription = null;
			this.toolStripContainer1.BottomToolStripPanel.AccessibleName = null;
			this.toolStripContainer1.BottomToolStripPanel.BackgroundImage = null;
			resources.ApplyResources(this.toolStripContainer1.BottomToolStripPanel, "toolStripContainer1.BottomToolStripPanel");
			this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.toolStrip1);
			this.toolStripContainer1.BottomToolStripPanel.Font = null;
			this.toolStripContainer1.ContentPanel.AccessibleDescription = null;
			this.toolStripContainer1.ContentPanel.AccessibleName = null;
			resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
			this.toolStripContainer1.ContentPanel.BackgroundImage = null;
			this.toolStripContainer1.ContentPanel.Controls.Add(this.GraphPicBox);
			this.toolStripContainer1.ContentPanel.Font = null;
			this.toolStripContainer1.Font = null;
			this.toolStripContainer1.LeftToolStripPanel.AccessibleDescription = null;
			this.toolStripContainer1.LeftToolStripPanel.AccessibleName = null;
			this.toolStripContainer1.LeftToolStripPanel.BackgroundImage = null;
			resources.ApplyResources(this.toolStripContainer1.LeftToolStripPanel, "toolStripContainer1.LeftToolStripPanel");
			this.toolStripContainer1.LeftToolStripPanel.Font = null;
			this.toolStripContainer1.LeftToolStripPanelVisible = false;
			this.toolStripContainer1.Name = "toolStripContainer1";
			this.toolStripContainer1.RightToolStripPanel.AccessibleDescription = null;
			this.toolStripContainer1.RightToolStripPanel.AccessibleName = null;
			this.toolStripContainer1.RightToolStripPanel.BackgroundImage = null;
			resources.ApplyResources(this.toolStripContainer1.RightToolStripPanel, "toolStripContainer1.RightToolStripPanel");
			this.toolStripContainer1.RightToolStripPanel.Font = null;
			this.toolStripContainer1.RightToolStripPanelVisible = false;
			this.toolStripContainer1.TopToolStripPanel.AccessibleDescription = null;
			this.toolStripContainer1.TopToolStripPanel.AccessibleName = null;
			this.toolStripContainer1.TopToolStripPanel.BackgroundImage = null;
			resources.ApplyResources(this.toolStripContainer1.TopToolStripPanel, "toolStripContainer1.TopToolStripPanel");
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.tsProfile);
			this.toolStripContainer1.TopToolStripPanel.Font = null;
			this.toolStrip1.AccessibleDescription = null;
			this.toolStrip1.AccessibleName = null;
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.BackgroundImage = null;
			this.toolStrip1.Font = null;
			this.toolStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.tsAddComment,
				this.tsbDellComment
			});
			this.toolStrip1.Name = "toolStrip1";
			this.tsAddComment.AccessibleDescription = null;
			this.tsAddComment.AccessibleName = null;
			resources.ApplyResources(this.tsAddComment, "tsAddComment");
			this.tsAddComment.BackgroundImage = null;
			this.tsAddComment.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsAddComment.Name = "tsAddComment";
			this.tsAddComment.Click += new EventHandler(this.tsAddComment_Click);
			this.tsbDellComment.AccessibleDescription = null;
			this.tsbDellComment.AccessibleName = null;
			resources.ApplyResources(this.tsbDellComment, "tsbDellComment");
			this.tsbDellComment.BackgroundImage = null;
			this.tsbDellComment.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbDellComment.Name = "tsbDellComment";
			this.tsbDellComment.Click += new EventHandler(this.tsbDellComment_Click);
			this.GraphPicBox.AccessibleDescription = null;
			this.GraphPicBox.AccessibleName = null;
			resources.ApplyResources(this.GraphPicBox, "GraphPicBox");
			this.GraphPicBox.BackColor = Color.DarkBlue;
			this.GraphPicBox.BackgroundImage = null;
			this.GraphPicBox.Font = null;
			this.GraphPicBox.ImageLocation = null;
			this.GraphPicBox.Name = "GraphPicBox";
			this.GraphPicBox.TabStop = false;
			this.GraphPicBox.MouseMove += new MouseEventHandler(this.GraphPicBox_MouseMove);
			this.GraphPicBox.Resize += new EventHandler(this.GraphPicBox_Resize);
			this.GraphPicBox.MouseDown += new MouseEventHandler(this.GraphPicBox_MouseDown);
			this.GraphPicBox.Paint += new PaintEventHandler(this.GraphPicBox_Paint);
			this.GraphPicBox.MouseUp += new MouseEventHandler(this.GraphPicBox_MouseUp);
			this.tsProfile.AccessibleDescription = null;
			this.tsProfile.AccessibleName = null;
			resources.ApplyResources(this.tsProfile, "tsProfile");
			this.tsProfile.BackgroundImage = null;
			this.tsProfile.Font = null;
			this.tsProfile.Items.AddRange(new ToolStripItem[]
			{
				this.toolStripLabel1,
				this.tsbZoomIn1,
				this.tsbZoomOut1,
				this.tsbY1Up,
				this.tsbY1Down,
				this.toolStripSeparator3,
				this.toolStripLabel2,
				this.toolStripSeparator6,
				this.toolStripLabel3,
				this.toolStripSeparator11,
				this.toolStripLabel4
			});
			this.tsProfile.Name = "tsProfile";
			this.toolStripLabel1.AccessibleDescription = null;
			this.toolStripLabel1.AccessibleName = null;
			resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
			this.toolStripLabel1.BackgroundImage = null;
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.tsbZoomIn1.AccessibleDescription = null;
			this.tsbZoomIn1.AccessibleName = null;
			resources.ApplyResources(this.tsbZoomIn1, "tsbZoomIn1");
			this.tsbZoomIn1.BackgroundImage = null;
			this.tsbZoomIn1.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbZoomIn1.Name = "tsbZoomIn1";
			this.tsbZoomIn1.Tag = msgtxt.ST_HEADERNULL;
			this.tsbZoomIn1.Click += new EventHandler(this.tsbZoomIn1_Click);
			this.tsbZoomOut1.AccessibleDescription = null;
			this.tsbZoomOut1.AccessibleName = null;
			resources.ApplyResources(this.tsbZoomOut1, "tsbZoomOut1");
			this.tsbZoomOut1.BackgroundImage = null;
			this.tsbZoomOut1.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbZoomOut1.Name = "tsbZoomOut1";
			this.tsbZoomOut1.Tag = "0";
			this.tsbZoomOut1.Click += new EventHandler(this.tsbZoomOut1_Click);
			this.tsbY1Up.AccessibleDescription = null;
			this.tsbY1Up.AccessibleName = null;
			resources.ApplyResources(this.tsbY1Up, "tsbY1Up");
			this.tsbY1Up.BackgroundImage = null;
			this.tsbY1Up.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbY1Up.Image = global::BxGraphViewer.Properties.Resources.UpBlue;
			this.tsbY1Up.Name = "tsbY1Up";
			this.tsbY1Up.Tag = "0";
			this.tsbY1Up.Click += new EventHandler(this.tsbY1Up_Click);
			this.tsbY1Down.AccessibleDescription = null;
			this.tsbY1Down.AccessibleName = null;
			resources.ApplyResources(this.tsbY1Down, "tsbY1Down");
			this.tsbY1Down.BackgroundImage = null;
			this.tsbY1Down.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbY1Down.Image = global::BxGraphViewer.Properties.Resources.DownBlue;
			this.tsbY1Down.Name = "tsbY1Down";
			this.tsbY1Down.Tag = "0";
			this.tsbY1Down.Click += new EventHandler(this.tsbY1Down_Click);
			this.toolStripSeparator3.AccessibleDescription = null;
			this.toolStripSeparator3.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripLabel2.AccessibleDescription = null;
			this.toolStripLabel2.AccessibleName = null;
			resources.ApplyResources(this.toolStripLabel2, "toolStripLabel2");
			this.toolStripLabel2.BackgroundImage = null;
			this.toolStripLabel2.Name = "toolStripLabel2";
			this.toolStripSeparator6.AccessibleDescription = null;
			this.toolStripSeparator6.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripLabel3.AccessibleDescription = null;
			this.toolStripLabel3.AccessibleName = null;
			resources.ApplyResources(this.toolStripLabel3, "toolStripLabel3");
			this.toolStripLabel3.BackgroundImage = null;
			this.toolStripLabel3.Name = "toolStripLabel3";
			this.toolStripSeparator11.AccessibleDescription = null;
			this.toolStripSeparator11.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripLabel4.AccessibleDescription = null;
			this.toolStripLabel4.AccessibleName = null;
			resources.ApplyResources(this.toolStripLabel4, "toolStripLabel4");
			this.toolStripLabel4.BackgroundImage = null;
			this.toolStripLabel4.Name = "toolStripLabel4";
			base.AccessibleDescription = null;
			base.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = null;
			base.Controls.Add(this.toolStripContainer1);
			this.Font = null;
			base.Name = "UiLife2";
			this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.PerformLayout();
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((ISupportInitialize)this.GraphPicBox).EndInit();
			this.tsProfile.ResumeLayout(false);
			this.tsProfile.PerformLayout();
			base.ResumeLayout(false);
		}
		public UiLife2()
		{
			this.m_BaseDraw = new BaseDraw(this);
			this.m_WaveDraw = new WaveDraw(this);
			this.m_LifeComment = new LifeComment(this);
			this.InitializeComponent();
			this.InitializeComponent2();
			this.m_Graphics = this.GraphPicBox.CreateGraphics();
			this.m_LifeConst = new LifeConst();
			this.y2ZoomIn = new ToolStripButton(this.imgListYButton.Images[0]);
			this.y2ZoomOut = new ToolStripButton(this.imgListYButton.Images[1]);
			this.y2Up = new ToolStripButton(this.imgListYButton.Images[2]);
			this.y2Down = new ToolStripButton(this.imgListYButton.Images[3]);
			this.y3ZoomIn = new ToolStripButton(this.imgListYButton.Images[0]);
			this.y3ZoomOut = new ToolStripButton(this.imgListYButton.Images[1]);
			this.y3Up = new ToolStripButton(this.imgListYButton.Images[2]);
			this.y3Down = new ToolStripButton(this.imgListYButton.Images[3]);
			this.y4ZoomIn = new ToolStripButton(this.imgListYButton.Images[0]);
			this.y4ZoomOut = new ToolStripButton(this.imgListYButton.Images[1]);
			this.y4Up = new ToolStripButton(this.imgListYButton.Images[2]);
			this.y4Down = new ToolStripButton(this.imgListYButton.Images[3]);
			this.y2ZoomIn.Click += new EventHandler(this.tsbZoomIn1_Click);
			this.y2ZoomOut.Click += new EventHandler(this.tsbZoomOut1_Click);
			this.y2Up.Click += new EventHandler(this.tsbY1Up_Click);
			this.y2Down.Click += new EventHandler(this.tsbY1Down_Click);
			this.y3ZoomIn.Click += new EventHandler(this.tsbZoomIn1_Click);
			this.y3ZoomOut.Click += new EventHandler(this.tsbZoomOut1_Click);
			this.y3Up.Click += new EventHandler(this.tsbY1Up_Click);
			this.y3Down.Click += new EventHandler(this.tsbY1Down_Click);
			this.y4ZoomIn.Click += new EventHandler(this.tsbZoomIn1_Click);
			this.y4ZoomOut.Click += new EventHandler(this.tsbZoomOut1_Click);
			this.y4Up.Click += new EventHandler(this.tsbY1Up_Click);
			this.y4Down.Click += new EventHandler(this.tsbY1Down_Click);
			this.tsbZoomIn1.Tag = new GraphEvent(GVEventCode.ButtonZoomIn, GVElement.Life, 0);
			this.tsbZoomOut1.Tag = new GraphEvent(GVEventCode.ButtonZoomOut, GVElement.Life, 0);
			this.tsbY1Up.Tag = new GraphEvent(GVEventCode.ButtonUp, GVElement.Life, 0);
			this.tsbY1Down.Tag = new GraphEvent(GVEventCode.ButtonDown, GVElement.Life, 0);
			this.y2ZoomIn.Tag = new GraphEvent(GVEventCode.ButtonZoomIn, GVElement.Life, 1);
			this.y2ZoomOut.Tag = new GraphEvent(GVEventCode.ButtonZoomOut, GVElement.Life, 1);
			this.y2Up.Tag = new GraphEvent(GVEventCode.ButtonUp, GVElement.Life, 1);
			this.y2Down.Tag = new GraphEvent(GVEventCode.ButtonDown, GVElement.Life, 1);
			this.y3ZoomIn.Tag = new GraphEvent(GVEventCode.ButtonZoomIn, GVElement.Life, 2);
			this.y3ZoomOut.Tag = new GraphEvent(GVEventCode.ButtonZoomOut, GVElement.Life, 2);
			this.y3Up.Tag = new GraphEvent(GVEventCode.ButtonUp, GVElement.Life, 2);
			this.y3Down.Tag = new GraphEvent(GVEventCode.ButtonDown, GVElement.Life, 2);
			this.y4ZoomIn.Tag = new GraphEvent(GVEventCode.ButtonZoomIn, GVElement.Life, 3);
			this.y4ZoomOut.Tag = new GraphEvent(GVEventCode.ButtonZoomOut, GVElement.Life, 3);
			this.y4Up.Tag = new GraphEvent(GVEventCode.ButtonUp, GVElement.Life, 3);
			this.y4Down.Tag = new GraphEvent(GVEventCode.ButtonDown, GVElement.Life, 3);
			this.tsLife = this.tsProfile;
			this.SetToolStripBottun();
		}
		private void InitializeComponent2()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(UiProfilePain));
			this.imgListYButton = new ImageList(this.components);
			this.imgListYButton.ImageStream = (ImageListStreamer)resources.GetObject("imgListYButton.ImageStream");
			this.imgListYButton.TransparentColor = Color.Magenta;
			this.imgListYButton.Images.SetKeyName(0, "ZoomInY.bmp");
			this.imgListYButton.Images.SetKeyName(1, "ZoomOutY.bmp");
			this.imgListYButton.Images.SetKeyName(2, "UpBlue.bmp");
			this.imgListYButton.Images.SetKeyName(3, "DownBlue.bmp");
		}
		private void SetSize()
		{
			this.m_LifeComment.ReSize(this.GraphPicBox.Size);
			this.m_Width = (float)(this.GraphPicBox.Width - 20);
			this.m_Height = (float)(this.GraphPicBox.Height - 20);
		}
		public void UpdateUserDefineInfo()
		{
		}
		public void SetLifeRec(List<LifeRec> data, SelectedColumn[] selectedColumn)
		{
			this.m_LifeRec = data;
			this.m_SelectedColumn = selectedColumn;
			this.m_HasData = true;
			this.GraphPicBox.Refresh();
		}
		public bool UpDate(GraphEvent pfxEvent)
		{
			switch (pfxEvent.EventCode)
			{
			case GVEventCode.UpDate:
				this.SetSize();
				this.GraphPicBox.Refresh();
				break;
			case GVEventCode.Close:
				this.m_HasData = false;
				this.GraphPicBox.Refresh();
				break;
			case GVEventCode.Init:
				break;
			case GVEventCode.Open:
				break;
			case GVEventCode.LifeDataUpDate:
				break;
			case GVEventCode.EfficientDataUpDate:
				break;
			}
			return true;
		}
		public FormLifeOverLap FormLifeOverLap
		{
			get
			{
				return this.fmLife;
			}
			set
			{
				this.fmLife = value;
			}
		}
		public UserDefineInfo UserDefInfo
		{
			get
			{
				return Program.tmProfileCustom.UserDefineInfo;
			}
			set
			{
			}
		}
		public bool IsCurrentTab
		{
			get
			{
				return this.m_IsCurrentTab;
			}
			set
			{
				this.m_IsCurrentTab = value;
			}
		}
		public float LifeHeight
		{
			get
			{
				return this.m_Height;
			}
		}
		public float LifeWidth
		{
			get
			{
				return this.m_Width;
			}
		}
		public bool HasData
		{
			get
			{
				return this.m_HasData;
			}
		}
		public Color BaseColor
		{
			get
			{
				return Program.tmProfileCustom.UserDefineInfo.Custom.AxisBackColor;
			}
		}
		public Color AxisColor
		{
			get
			{
				return Program.tmProfileCustom.UserDefineInfo.Custom.AxisColor;
			}
		}
		public Color GridColor
		{
			get
			{
				return Program.tmProfileCustom.UserDefineInfo.Custom.GridColor;
			}
		}
		public Color GetColor(SelectedColumn sc)
		{
			return Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[(int)sc].AxisColor;
		}
		public LineCustomData GetLineCustomData(SelectedColumn sc)
		{
			return Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[(int)sc];
		}
		public string GetSelectedColumnCaption(SelectedColumn sc)
		{
			return Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[(int)sc].Caption;
		}
		public LifeConst LifeConst
		{
			get
			{
				return this.m_LifeConst;
			}
		}
		public void RefreshBindingSource(BindingSource b1)
		{
			this.m_LifeComment.RefreshBindingSource(b1);
		}
		public void ReDraw()
		{
			this.SetSize();
			this.GraphPicBox.Refresh();
		}
		public void WriteFullScreen(Bitmap bmp)
		{
			this.SaveCurrPos();
			Graphics graphics = Graphics.FromImage(bmp);
			this.GraphPicBox_Paint(graphics, bmp.Size, true);
			graphics.Dispose();
			this.ResetPoint();
		}
		public void Snapshot(SaveFileDialog sfd, Size size)
		{
			this.SaveCurrPos();
			Bitmap bitmap = new Bitmap(size.Width, size.Height);
			Graphics graphics = Graphics.FromImage(bitmap);
			this.GraphPicBox_Paint(graphics, bitmap.Size, true);
			switch (sfd.FilterIndex)
			{
			case 1:
				bitmap.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
				break;
			case 2:
				try
				{
					bitmap.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
				}
				catch (Exception)
				{
				}
				break;
			case 3:
				bitmap.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Png);
				break;
			}
			bitmap.Dispose();
			graphics.Dispose();
			this.ResetPoint();
		}
		public Graphics GetGraphics()
		{
			return this.m_Graphics;
		}
		public Bitmap GetBitmap(Size size)
		{
			this.SaveCurrPos();
			Bitmap image = new Bitmap(size.Width, size.Height);
			Graphics graphics = Graphics.FromImage(image);
			this.GraphPicBox_Paint(graphics, size, true);
			graphics.Dispose();
			this.ResetPoint();
			return image;
		}
		public void SetToolStripBottun()
		{
			if (this.m_SelectedColumn == null)
			{
				return;
			}
			if (this.m_SelectedColumn[2] != (SelectedColumn)99)
			{
				this.AddButtonLife(1);
			}
			else
			{
				this.RemoveButtonLife(1);
			}
			if (this.m_SelectedColumn[3] != (SelectedColumn)99)
			{
				this.AddButtonLife(2);
			}
			else
			{
				this.RemoveButtonLife(2);
			}
			if (this.m_SelectedColumn[4] != (SelectedColumn)99)
			{
				this.AddButtonLife(3);
				return;
			}
			this.RemoveButtonLife(3);
		}
		protected void AddButtonLife(int yAxisToolStripNo)
		{
			switch (yAxisToolStripNo)
			{
			case 1:
				if (this.Y2Offset != 0)
				{
					return;
				}
				this.Y2Offset = 4;
				this.AddToolStripButton(this.tsLife, 7, this.y2ZoomIn, this.y2ZoomOut, this.y2Up, this.y2Down);
				return;
			case 2:
				if (this.Y3Offset != 0)
				{
					return;
				}
				this.Y3Offset = 4;
				this.AddToolStripButton(this.tsLife, 9 + this.Y2Offset, this.y3ZoomIn, this.y3ZoomOut, this.y3Up, this.y3Down);
				return;
			case 3:
				if (this.Y4Offset != 0)
				{
					return;
				}
				this.Y4Offset = 4;
				this.AddToolStripButton(this.tsLife, 11 + this.Y2Offset + this.Y3Offset, this.y4ZoomIn, this.y4ZoomOut, this.y4Up, this.y4Down);
				return;
			default:
				return;
			}
		}
		protected void RemoveButtonLife(int yAxisToolStripNo)
		{
			switch (yAxisToolStripNo)
			{
			case 1:
				if (this.Y2Offset != 4)
				{
					return;
				}
				this.Y2Offset = 0;
				this.RemoveToolStripButton(this.tsLife, this.y2ZoomIn, this.y2ZoomOut, this.y2Up, this.y2Down);
				return;
			case 2:
				if (this.Y3Offset != 4)
				{
					return;
				}
				this.Y3Offset = 0;
				this.RemoveToolStripButton(this.tsLife, this.y3ZoomIn, this.y3ZoomOut, this.y3Up, this.y3Down);
				return;
			case 3:
				if (this.Y4Offset != 4)
				{
					return;
				}
				this.Y4Offset = 0;
				this.RemoveToolStripButton(this.tsLife, this.y4ZoomIn, this.y4ZoomOut, this.y4Up, this.y4Down);
				return;
			default:
				return;
			}
		}
		protected void RemoveToolStripButton(ToolStrip ts, ToolStripButton zoomIn, ToolStripButton zoomOut, ToolStripButton up, ToolStripButton down)
		{
			ts.Items.Remove(zoomIn);
			ts.Items.Remove(zoomOut);
			ts.Items.Remove(up);
			ts.Items.Remove(down);
		}
		protected void AddToolStripButton(ToolStrip ts, int offset, ToolStripButton zoomIn, ToolStripButton zoomOut, ToolStripButton up, ToolStripButton down)
		{
			ts.Items.Insert(offset, zoomIn);
			ts.Items.Insert(offset + 1, zoomOut);
			ts.Items.Insert(offset + 2, up);
			ts.Items.Insert(offset + 3, down);
		}
		private void GraphPicBox_Resize(object sender, EventArgs e)
		{
			this.SetSize();
			this.GraphPicBox.Refresh();
		}
		private void GraphPicBox_Paint(object sender, PaintEventArgs e)
		{
			this.GraphPicBox_Paint(e.Graphics, this.GraphPicBox.Size, false);
		}
		private void GraphPicBox_Paint(Graphics g, Size size, bool calsize)
		{
			this.SetToolStripBottun();
			if (calsize)
			{
				this.m_LifeComment.CalcPosition(this.m_BaseDraw);
			}
			this.m_BaseDraw.InitClear(g);
			this.m_BaseDraw.Draw(g, size, this.m_SelectedColumn, this.m_LifeRec);
			this.m_WaveDraw.Draw(g, size, this.m_SelectedColumn, this.m_LifeRec, this.m_BaseDraw);
			this.m_BaseDraw.DrawMask(g, size, this.m_SelectedColumn, this.m_LifeRec);
			if (calsize)
			{
				this.m_LifeComment.MovePosition(this.m_BaseDraw);
			}
			this.m_LifeComment.DrawCommentLayer(g, size, calsize);
		}
		private void tsbY1Up_Click(object sender, EventArgs e)
		{
			ToolStripButton toolStripButton = (ToolStripButton)sender;
			GraphEvent graphEvent = (GraphEvent)toolStripButton.Tag;
			if (graphEvent.Data == 0)
			{
				this.m_BaseDraw.UpY1();
			}
			else
			{
				if (graphEvent.Data == 1)
				{
					this.m_BaseDraw.UpY2();
				}
				else
				{
					if (graphEvent.Data == 2)
					{
						this.m_BaseDraw.UpY3();
					}
					else
					{
						this.m_BaseDraw.UpY4();
					}
				}
			}
			this.GraphPicBox.Refresh();
		}
		private void tsbY1Down_Click(object sender, EventArgs e)
		{
			ToolStripButton toolStripButton = (ToolStripButton)sender;
			GraphEvent graphEvent = (GraphEvent)toolStripButton.Tag;
			if (graphEvent.Data == 0)
			{
				this.m_BaseDraw.DownY1();
			}
			else
			{
				if (graphEvent.Data == 1)
				{
					this.m_BaseDraw.DownY2();
				}
				else
				{
					if (graphEvent.Data == 2)
					{
						this.m_BaseDraw.DownY3();
					}
					else
					{
						this.m_BaseDraw.DownY4();
					}
				}
			}
			this.GraphPicBox.Refresh();
		}
		public void RestoreABCurrPosition()
		{
		}
		private void tsbZoomIn1_Click(object sender, EventArgs e)
		{
			ToolStripButton toolStripButton = (ToolStripButton)sender;
			GraphEvent graphEvent = (GraphEvent)toolStripButton.Tag;
			if (graphEvent.Data == 0)
			{
				this.m_BaseDraw.ZoomInY1();
			}
			else
			{
				if (graphEvent.Data == 1)
				{
					this.m_BaseDraw.ZoomInY2();
				}
				else
				{
					if (graphEvent.Data == 2)
					{
						this.m_BaseDraw.ZoomInY3();
					}
					else
					{
						this.m_BaseDraw.ZoomInY4();
					}
				}
			}
			this.GraphPicBox.Refresh();
		}
		private void tsbZoomOut1_Click(object sender, EventArgs e)
		{
			ToolStripButton toolStripButton = (ToolStripButton)sender;
			GraphEvent graphEvent = (GraphEvent)toolStripButton.Tag;
			if (graphEvent.Data == 0)
			{
				this.m_BaseDraw.ZoomOutY1();
			}
			else
			{
				if (graphEvent.Data == 1)
				{
					this.m_BaseDraw.ZoomOutY2();
				}
				else
				{
					if (graphEvent.Data == 2)
					{
						this.m_BaseDraw.ZoomOutY3();
					}
					else
					{
						this.m_BaseDraw.ZoomOutY4();
					}
				}
			}
			this.GraphPicBox.Refresh();
		}
		private void tsAddComment_Click(object sender, EventArgs e)
		{
			Size size = new Size((int)this.m_Width, (int)this.m_Height);
			this.m_LifeComment.AddComment(this.m_Graphics, size);
		}
		private void tsbDellComment_Click(object sender, EventArgs e)
		{
			Size size = new Size((int)this.m_Width, (int)this.m_Height);
			this.m_LifeComment.DellComment(this.m_Graphics, size);
			this.GraphPicBox.Refresh();
		}
		private void GraphPicBox_MouseDown(object sender, MouseEventArgs e)
		{
			this.m_LifeComment.SetCurrentComment(e, base.Location);
		}
		private void GraphPicBox_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				this.m_LifeComment.MoveGraphObjects(e, this.m_Graphics, base.Location);
				this.GraphPicBox.Refresh();
			}
		}
		private void GraphPicBox_MouseUp(object sender, MouseEventArgs e)
		{
			this.m_LifeComment.Mouse_Up();
			this.GraphPicBox.Refresh();
		}
		private void SaveCurrPos()
		{
			this.m_LifeComment.SavePosition();
		}
		private void ResetPoint()
		{
			this.m_LifeComment.LoadPosition();
		}
		public void SetPaintPictureEvent()
		{
		}
	}
}
