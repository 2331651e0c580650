/*
 * Shows a glyph bitmap as a zoomable grid of black and white cells and lets the user toggle cells
 * by clicking or dragging. SetData turns the source into a 0/1 array by a gray threshold.
 * DrawScaledBitmap paints that array as scale-sized black squares over grid lines into the picture
 * box. Each edit flips both bitmapArray and FontBitmap, so the two stay in step, and then
 * repaints. The mouse wheel changes scale in steps of two and repaints; setting EnableEditting
 * hooks or unhooks the click handlers and switches the cursor.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Image_Converter
{
	/// <summary>
	/// Summary description for FontGridControl.
	/// </summary>
	public class FontGridControl : System.Windows.Forms.UserControl
	{
		// Constants
		private const int SCALE_MAX=30;
		private const int SCALE_MIN=2;
		private const int THRESHOLD=128;

		// Public members
		public Bitmap	FontBitmap;
		public PictureBox FontBox;

	
		// Private members
		private Bitmap	orgFontBitmap;
		private Pen gridPen;
		/// <summary>
		/// Last cell edited by the mouse; a drag only toggles a cell when the pointer moves into a
		/// different one, so lingering in one cell does not flip it back and forth.
		/// </summary>
		private int coorX_old=-1;
		private int coorY_old=-1;
		// Public system members
		public  int [,] bitmapArray;  // pixel data array
	
		// private Local members
		private int[] coorX;
		private int[] coorY;

		/// <summary>
		/// Counts move events since the last drag edit; MouseMove acts only once it exceeds 3.
		/// </summary>
		private int mouseCount;
		private bool EditAble;
		/// <summary>
		/// Pixels per glyph cell; the wheel changes it by step, up to SCALE_MAX, and can take it
		/// down to 0, where the raw glyph is shown and edits are skipped.
		/// </summary>
		private int scale=20;
		private int step = 2;
		private int baseLine=-1;

		private  System.ComponentModel.IContainer components;

		/// <summary>
		/// Hooks the wheel and focus handlers that the one-argument constructor does not, so only
		/// controls built this way can zoom; the removals leave click editing off until
		/// EnableEditting is set.
		/// </summary>
		public FontGridControl(Bitmap source,int baseline)
		{
			InitializeComponent();
			
            baseLine=baseline;

			FontBox.MouseDown -=FontBox_MouseDown;
			FontBox.MouseUp   -=FontBox_MouseUp;
			FontBox.MouseMove -=FontBox_MouseMove;
            
			FontBox.MouseWheel+=FontBox_MouseWheel;
			FontBox.MouseEnter+=FontBox_MouseEnter;

			SetData(source);
		}


		public FontGridControl(Bitmap source)
		{
			InitializeComponent();
			SetData(source);
		}

		public void DrawScaledBitmap()    //扩大像素
		{
			if (scale>=SCALE_MIN && scale<=SCALE_MAX)
			{
				Bitmap scaledBitmap=new Bitmap(FontBitmap.Width*scale,FontBitmap.Height*scale);
				// One entry per cell edge: width 8 at scale 20 gives a 160-pixel image, inner
				// lines at 20..140 and coorX = 0,20,...,160 (9 entries).
				coorX=new int[scaledBitmap.Width/scale+1];
				coorY=new int[scaledBitmap.Height/scale+1];
				Graphics g=Graphics.FromImage(scaledBitmap);
				
				if (scale==SCALE_MIN)
				{
                    gridPen = new Pen(Color.FromArgb(235,235,235),0);
				}
				else
				{
					gridPen = new Pen(Color.FromArgb(190, 190, 190), 0);
				}

				int i=1;
				coorX[0]=0;
				for (int x=scale;x<scaledBitmap.Width;x+=scale)
				{
					g.DrawLine(gridPen,x,0,x,scaledBitmap.Height);
					coorX[i++]=x;
				}
				coorX[i]=scaledBitmap.Width;

				i=1;
				coorY[0]=0;
				for (int y=scale;y<scaledBitmap.Height;y+=scale)
				{
					// The baseline marker goes on the line at baseLine*scale; since y starts at
					// scale, baseLine 0 or the default -1 draws no marker, and at the smallest
					// scale the marker is left out.
					if(scale !=SCALE_MIN && y == baseLine*scale){
						using (Pen basePen = new Pen(Color.FromArgb(250,162,96), 3.0f))
							g.DrawLine(basePen, 0, y, scaledBitmap.Width, y);
					}
					else{
						g.DrawLine(gridPen,0,y,scaledBitmap.Width,y);
					}
					coorY[i++]=y;
				}
				coorY[i]=scaledBitmap.Height;


				for (int x=0;x<FontBitmap.Width;x++)   //FontWidth
				{
					for (int y=0;y<FontBitmap.Height;y++)
					{
						// Any nonzero entry is normalised to 1 here, so the array holds only 0
						// (black) and 1 (white).
						if (bitmapArray[x,y]==0)
						{
							g.FillRectangle(Brushes.Black,
								coorX[x],
								coorY[y],
								scale, scale);	
						}
						else
							bitmapArray[x,y]=1;
					}
				}
				
				this.Size   =new Size(scaledBitmap.Width,scaledBitmap.Height);
				// The scaled bitmap shown before is released; FontBitmap stays, it is the glyph.
				Image shown = FontBox.Image;
				FontBox  .Image = scaledBitmap;
				if (shown != null && shown != FontBitmap)
					shown.Dispose();
				g.Dispose();
				gridPen.Dispose();
			}
			// Below SCALE_MIN (reachable as 0 through the wheel, since scale starts at 20 and
			// moves in steps of 2) the glyph is shown at its own size with no grid.
			if (scale<SCALE_MIN)
			{
				FontBox.Image = FontBitmap;
				this.Size   = new Size(FontBitmap.Width,FontBitmap.Height);
			}
			
		}

		public void EditCharacter(int x, int y)    //反选颜色
		{
           
			// A click beyond the glyph's cells gives an out-of-range index; the empty catch turns
			// that into a no-op.
			try
			{
				if (bitmapArray[x,y]==0)
				{
					bitmapArray[x,y]=1;
					FontBitmap.SetPixel(x,y,Color.White);

				}
				else
				{
					bitmapArray[x,y]=0;
					FontBitmap.SetPixel(x,y,Color.Black);
				}


				DrawScaledBitmap();
			}
			catch
			{
			}
		}

		public void SetData(Bitmap source)      // bitmapArray  0 黑色  1 白色
		{				
			FontBitmap  =new Bitmap(source);
			orgFontBitmap=new Bitmap(source);
			bitmapArray=new int[source.Width,source.Height];
            for (int w = 0; w < source.Width; w++)
            {
                for (int h = 0; h < source.Height; h++)
                {
                    Color c = source.GetPixel(w, h);
                    //计算灰度
                    byte r = (byte)(c.R * 0.299);
                    byte g = (byte)(c.G * 0.587);
                    byte b = (byte)(c.B * 0.114);

                    // bitmapArray 0 黑色  1 白色

                    if (r + g + b < THRESHOLD)
                        bitmapArray[w, h] = 0;
                    else
                        bitmapArray[w, h] = 1;
                }
			}

			DrawScaledBitmap();
		}


		public bool EnableEditting
		{ 
			set
			{ 
				EditAble=value;
				RegisterEvents();
				ChangeCursor();
			}
			get {return EditAble;}
		}

		public int BaseLine
		{
			set{baseLine=value;}
			get{return baseLine;}
		}
		
		private void FontBox_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				if (EditAble && scale>0)
				{
					// Integer division maps a pixel to its cell: at scale 20, x = 45 is cell 2.
					EditCharacter(e.X/scale,e.Y/scale);
					coorX_old = e.X/scale;
					coorY_old = e.Y/scale;
				}
				// Dragging is tracked only while the button is down; MouseUp removes this handler
				// again.
				FontBox.MouseMove +=FontBox_MouseMove;
			}

		}

		private void FontBox_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				if (EditAble)
				{
					FontBox.MouseMove -=FontBox_MouseMove;

				}

			}

		}

		private void FontBox_MouseMove(object sender, MouseEventArgs e)
		{
			// Positions on the border or outside the box are ignored, and an edit happens only
			// after more than three move events since the last one, which thins out edits during a
			// fast drag.
			if (e.Button == MouseButtons.Left && mouseCount>3 && e.X>0 && e.X<FontBox.Width && e.Y>0 && e.Y<FontBox.Height && scale>0)
			{  
				int x = e.X/scale;
				int y = e.Y/scale;
				
				//从一个点快速移动到另外一个点时也都能处理
				if (x!=coorX_old || y!=coorY_old){
					EditCharacter(x, y);
					coorX_old = x;
					coorY_old = y;
				}

				mouseCount=0;
			}
			mouseCount++;
		}
		private void FontBox_MouseEnter(object sender, EventArgs e)
		{
			// Takes focus on hover so wheel events reach the picture box without a click first.
			FontBox.Focus();
		}

		private void FontBox_MouseWheel(object sender, MouseEventArgs e)
		{
			if (e.Delta>0 && scale+step<=SCALE_MAX)
			{
				scale+=step;
				DrawScaledBitmap();
			}
			// Lets scale drop to 0, which DrawScaledBitmap handles by showing the unscaled glyph.
			if (e.Delta<0 && scale-step>=0)
			{
				scale-=step;
				DrawScaledBitmap();
			}
		}


		/// <summary>
		/// Enabling adds only the down and up handlers; MouseMove is attached by MouseDown for the
		/// length of a drag.
		/// </summary>
		private void RegisterEvents()
		{
			if (!EditAble)
			{
				FontBox.MouseDown -=FontBox_MouseDown;
				FontBox.MouseUp		-=FontBox_MouseUp;
				FontBox.MouseMove -=FontBox_MouseMove;
 				
			}
			else
			{
				FontBox.MouseDown +=FontBox_MouseDown;
				FontBox.MouseUp		+=FontBox_MouseUp;
			}
		}

		private void ChangeCursor()
		{
			if (EditAble)
			{
				FontBox.Cursor=Cursors.Hand;
			}
			else
			{
				FontBox.Cursor=Cursors.Default;
			}
		}


		#region 组件设计器生成的代码
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.FontBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.FontBox)).BeginInit();
            this.SuspendLayout();
            // 
            // FontBox
            // 
            this.FontBox.BackColor = System.Drawing.Color.White;
            this.FontBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FontBox.Location = new System.Drawing.Point(0, 0);
            this.FontBox.Name = "FontBox";
            this.FontBox.Size = new System.Drawing.Size(282, 353);
            this.FontBox.TabIndex = 0;
            this.FontBox.TabStop = false;
            // 
            // FontGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.FontBox);
            this.DoubleBuffered = true;
            this.Location = new System.Drawing.Point(3, 1);
            this.Name = "FontGridControl";
            this.Size = new System.Drawing.Size(282, 353);
            ((System.ComponentModel.ISupportInitialize)(this.FontBox)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		#endregion
		
	}
}
