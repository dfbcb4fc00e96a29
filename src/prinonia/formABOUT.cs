/*
 * Draws a borderless window that serves both as a splash screen with a progress line and, when
 * isSplash is false, as a framed information window. OnPaint measures each text line, centres it
 * against the width captured in the constructor, stacks three lines down from the top and three up
 * from the bottom, and rebuilds the GraphicsPath fields used as hit areas. The mouse handlers test
 * those paths to underline a line, change the cursor and open an address through the shell.
 * isSplash must be set before the form is first shown, since Load reads it once.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Text;

namespace prinonia
{
    public class formABOUT : Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Set once in the constructor from the outer size, which with no border equals the 450 by
        /// 300 client area; Load adding a frame later does not update them, so centring keeps using
        /// these values.
        /// </summary>
        private int w_w, w_h; //window width, window height
        /// <summary>
        /// Top of the OS line, stored by OnPaint and used by both progress methods; before the
        /// first paint it is 0, so a bar drawn then sits near the top edge.
        /// </summary>
        private int bar_y;
        /// <summary>
        /// Hit areas rebuilt on each paint: rect_support covers the support line, rect_www_mm the
        /// centred logo image and rect_www_app the application name line.
        /// </summary>
        private GraphicsPath rect_support;
        private GraphicsPath rect_www_mm;
        private GraphicsPath rect_www_app;
        /// <summary>
        /// Set by MouseMove and read by OnPaint to draw a one-pixel underline below the support
        /// line or the application line; hovering the logo sets neither.
        /// </summary>
        private bool isHoverEmail;
        private bool isHoverWwwApp;
        /// <summary>
        /// When true the form stays borderless and top-most, skips the OS line, draws the progress
        /// line and a black frame, and ignores the mouse.
        /// </summary>
        public bool isSplash;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Starts borderless, top-most and out of the taskbar, which is the splash look; Load adds
        /// the frame and icon for the information window. KeyPreview lets the form's KeyDown see
        /// Escape before any child control does.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // formABOUT
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(450, 300);
            this.ControlBox = false;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = global::prinonia.Properties.Resources.rmfonicoall;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formABOUT";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ObtaNia - Informacje";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formABOUT_FormClosing);
            this.Load += new System.EventHandler(this.formABOUT_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.formABOUT_KeyDown);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.formABOUT_MouseClick);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.formABOUT_MouseMove);
            this.ResumeLayout(false);

        }

        #endregion

        public formABOUT()
        {
            InitializeComponent();

            w_w = this.Width;
            w_h = this.Height;

            this.Visible = false;
        }

        /// <summary>
        /// Has the EventHandler signature so it can be subscribed to an event such as a timer tick.
        /// Close raises FormClosing with UserClosing, so the handler there hides the form instead
        /// of closing it.
        /// </summary>
        public void KillMe(object o, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Rebuilds the whole picture on every call: fonts, brush, format and logo are created at
        /// the start and disposed at the end, and the three hit paths are replaced, with the old
        /// ones disposed first, so the mouse handlers test the latest layout.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Font font_7 = new Font("Tahoma", 7, FontStyle.Regular);
            Font font_8 = new Font("Tahoma", 8, FontStyle.Regular);
            Font font_9 = new Font("Tahoma", 9, FontStyle.Regular);
            Font font_10 = new Font("Tahoma", 10, FontStyle.Regular);
            SolidBrush drawBrush_b = new SolidBrush(Color.Black);
            StringFormat sFormat = new StringFormat();
            sFormat.Alignment = StringAlignment.Center;
            sFormat.LineAlignment = StringAlignment.Center;

            Bitmap bitPicCenter = Properties.Resources.rmfonlogo;
            // The logo is centred both ways; the vertical offset uses integer division, so an odd
            // difference loses half a pixel, as with 300 minus a 101-pixel image giving 99 rather
            // than 99.5.
            float p_x_pic = (w_w - bitPicCenter.Width) / 2f;
            float p_y_pic = (int)(w_h - bitPicCenter.Height) / 2;
            RectangleF rectPic = new RectangleF(p_x_pic, p_y_pic, bitPicCenter.Width, bitPicCenter.Height);
            if (rect_www_mm != null) rect_www_mm.Dispose();
            rect_www_mm = new System.Drawing.Drawing2D.GraphicsPath();
            rect_www_mm.AddRectangle(rectPic);

            //WWW ObtaNia
            string w_app = Properties.Settings.Default.appName + " " + Properties.Settings.Default.appVersion;
            float p_x_app = p_x(e, w_app, font_10);
            float p_h_app = p_h(e, w_app, font_10);
            float p_w_app = p_w(e, w_app, font_10);

            //WWW RMFFM
            string w_mm = Properties.Settings.Default.appRmffm;
            float p_x_mm = p_x(e, w_mm, font_9);
            float p_h_mm = p_h(e, w_mm, font_9);
            float p_w_mm = p_w(e, w_mm, font_9);

            //WWW DORRARIO
            string w_drj = Properties.Settings.Default.appDorrario;
            float p_x_drj = p_x(e, w_drj, font_7);
            float p_h_drj = p_h(e, w_drj, font_7);
            float p_w_drj = p_w(e, w_drj, font_7);

            //WWW Support data
            string w_email = Properties.Settings.Default.appSupport;
            float p_x_email = p_x(e, w_email, font_9);
            float p_h_email = p_h(e, w_email, font_9);
            float p_w_email = p_w(e, w_email, font_9);

            //OSInfo
            string w_os = getOSLegacy();
            float p_x_os = p_x(e, w_os, font_8);
            float p_h_os = p_h(e, w_os, font_8);
            float p_w_os = p_w(e, w_os, font_8);


            //Copyright data
            int x = DateTime.Now.Year;
            // The year comes from the clock at paint time and sits between the two setting strings
            // with single spaces.
            string copyData = Properties.Settings.Default.appCopyright + " " + x.ToString() + " " + Properties.Settings.Default.appRmffm;
            float p_x_copy = p_x(e, copyData, font_8);
            float p_h_copy = p_h(e, copyData, font_8);
            float p_w_copy = p_w(e, copyData, font_8);

            //Rects

            //w_app
            float x_app = p_x_app;
            float y_app = 10;
            float width_app = p_w_app;
            float height_app = p_h_app;

            RectangleF rectStr_app = new RectangleF(x_app, y_app, width_app, height_app); //Draw INFO RECT

            //lower bounds rect app
            int x_app_l = Convert.ToInt16(x_app);
            int y_app_l = Convert.ToInt16(y_app) + Convert.ToInt16(height_app) + 1;
            int width_app_l = Convert.ToInt16(width_app);
            int height_app_l = 1;

            Rectangle rect_app_l = new Rectangle(x_app_l, y_app_l, width_app_l, height_app_l);

            //path for hover
            if (rect_www_app != null) rect_www_app.Dispose();
            rect_www_app = new GraphicsPath();
            rect_www_app.AddRectangle(rectStr_app);

            //w_mm
            float y_mm = y_app + height_app + 10;
            float x_mm = p_x_mm;
            float width_mm = p_w_mm;
            float height_mm = p_h_mm;

            RectangleF rectStr_mm = new RectangleF(x_mm, y_mm, width_mm, height_mm);

            //w_drj
            float y_drj = y_mm + 10 + height_mm;
            float x_drj = p_x_drj;
            float width_drj = p_w_drj;
            float height_drj = p_h_drj;

            RectangleF rectStr_drj = new RectangleF(x_drj, y_drj, width_drj, height_drj);

            //w_support
            float y_support = ClientSize.Height - 10 - p_h_copy - 10 - p_h_os - 20 - p_h_email;
            float x_support = p_x_email;
            float width_support = p_w_email;
            float height_support = p_h_email;

            RectangleF rectStr_email = new RectangleF(x_support, y_support, width_support, height_support); //Draw INFO RECT

            //lower bounds rect email support
            int x_support_l = Convert.ToInt16(x_support);
            int y_support_l = Convert.ToInt16(y_support) + Convert.ToInt16(height_support) + 1;
            int width_support_l = Convert.ToInt16(width_support);
            int height_support_l = 1;

            Rectangle rect_support_l = new Rectangle(x_support_l, y_support_l, width_support_l, height_support_l);

            //path for hover
            if (rect_support != null) rect_support.Dispose();
            rect_support = new GraphicsPath();
            rect_support.AddRectangle(rectStr_email);


            //w_os
            float y_os = ClientSize.Height - 10 - p_h_copy - 10 - p_h_os;
            // In splash mode the OS text is not drawn, and its slot is where the progress bar
            // goes.
            bar_y = (int)y_os;
            float x_os = p_x_os;
            float width_os = p_w_os;
            float height_os = p_h_os;

            RectangleF rectStr_os = new RectangleF(x_os, y_os, width_os, height_os);

            //w_copyRight
            float y_copy = ClientSize.Height - 10 - p_h_copy;
            float x_copy = p_x_copy;
            float width_copy = p_w_copy;
            float height_copy = p_h_copy;

            RectangleF rectStr_copy = new RectangleF(x_copy, y_copy, width_copy, height_copy);

            //Draw elements

            e.Graphics.Clear(this.BackColor);  //Clear entire page

            e.Graphics.DrawImage(bitPicCenter, p_x_pic, p_y_pic);

            e.Graphics.DrawString(w_app, font_10, drawBrush_b, rectStr_app, sFormat);
            e.Graphics.DrawString(w_mm, font_9, drawBrush_b, rectStr_mm, sFormat);
            
            e.Graphics.DrawString(w_drj, font_7, drawBrush_b, rectStr_drj, sFormat);

            e.Graphics.DrawString(w_email, font_9, drawBrush_b, rectStr_email, sFormat);

	        //No Splash
            if (!isSplash)
            {
                e.Graphics.DrawString(w_os, font_8, drawBrush_b, rectStr_os, sFormat);
            }

            e.Graphics.DrawString(copyData, font_8, drawBrush_b, rectStr_copy, sFormat);

            //hover
            if (isHoverWwwApp)
            {
                e.Graphics.FillRectangle(drawBrush_b, rect_app_l);
            }

            //email hover
            if (isHoverEmail)
            {
                e.Graphics.FillRectangle(drawBrush_b, rect_support_l);
            }

            //Splash progress bar
            if (isSplash)
            {
                ShowProgressStart(e);

                e.Graphics.DrawRectangle(Pens.Black, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }

            font_7.Dispose(); font_8.Dispose(); font_9.Dispose(); font_10.Dispose();
            drawBrush_b.Dispose(); sFormat.Dispose(); bitPicCenter.Dispose();
        }

        //PAINT functions

        private float p_x(PaintEventArgs e, string text, Font font_size)
        {
            SizeF size = e.Graphics.MeasureString(text, font_size);
            // Returns the left edge that centres the text within w_w; text wider than w_w gives a
            // negative x.
            float x = (w_w - size.Width) / 2;
            return x;
        }

        private float p_h(PaintEventArgs e, string text, Font font_size)
        {
            SizeF size = e.Graphics.MeasureString(text, font_size);
            float h = size.Height;
            return h;
        }

        private float p_w(PaintEventArgs e, string text, Font font_size)
        {
            SizeF size = e.Graphics.MeasureString(text, font_size);
            float w = size.Width;
            return w;
        }

        /// <summary>
        /// Tests the hit paths in a fixed order, support, then logo, then application line, so the
        /// first match wins; every move calls Refresh, which repaints at once and rebuilds the
        /// paths.
        /// </summary>
        private void formABOUT_MouseMove(object sender, MouseEventArgs e)
        {
            //splash closes before check
            if (!isSplash)
            {
                if (rect_support.IsVisible(e.X, e.Y))
                {
                    isHoverEmail = true;
                    isHoverWwwApp = false;
                    this.Cursor = Cursors.Hand;
                    this.Refresh();

                }
                else if (rect_www_mm.IsVisible(e.X, e.Y))
                {
                    isHoverEmail = false;
                    isHoverWwwApp = false;
                    this.Cursor = Cursors.Hand;
                    this.Refresh();
                }
                else if (rect_www_app.IsVisible(e.X, e.Y))
                {
                    isHoverEmail = false;
                    isHoverWwwApp = true;
                    this.Cursor = Cursors.Hand;
                    this.Refresh();
                }
                else
                {
                    isHoverEmail = false;
                    isHoverWwwApp = false;
                    this.Cursor = Cursors.Default;
                    this.Refresh();
                }
            }
        }

        private void formABOUT_MouseClick(object sender, MouseEventArgs e)
        {
            //splash closes before check
            if (!isSplash)
            {
                if (rect_support.IsVisible(e.X, e.Y))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(Properties.Settings.Default.appMailTo);
                    sb.Append(Properties.Settings.Default.appMailSubject);
                    Process.Start(sb.ToString());

                }
                else if (rect_www_mm.IsVisible(e.X, e.Y))
                {
                    string www = "http://" + Properties.Settings.Default.wwwAddressess[3];
                    Process.Start(www);
                }
                else if (rect_www_app.IsVisible(e.X, e.Y))
                {
                    string www = "http://" + Properties.Settings.Default.wwwAddressess[5];
                    Process.Start(www);
                }
            }
        }

        /// <summary>
        /// Load runs once, on first show, so isSplash has to be set before then; a non-splash form
        /// gets a frame, control box and icon and stops being top-most.
        /// </summary>
        private void formABOUT_Load(object sender, EventArgs e)
        {
            //Splash doesn't appear when info forms shows in splash
            if (!isSplash)
            {
                ControlBox = true;
                FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
                ShowIcon = true;

                TopMost = false;
            }

        }

        private void formABOUT_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close by the user only hides the form; an application exit or Windows shutdown
            // closes it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }


        /// <summary>
        /// Builds "Windows &lt;name&gt; &lt;service pack&gt;" from Environment.OSVersion; a
        /// platform or version that no switch case covers leaves os_ver empty, and an empty string
        /// is returned.
        /// </summary>
        private string getOSLegacy() //Windows XP
        {
            string os_ver = "";

            OperatingSystem osInfo = Environment.OSVersion;
            Version osVersion = osInfo.Version;

            if (osInfo.Platform == PlatformID.Win32Windows)
            {
                //95 - version Minor = 0
                //98 - version Minor = 10 and Build not 2222
                //98SE - version Minor = 10 and Build 2222 ("2222A")
                //Me - version Minor = 90

                switch (osVersion.Minor)
                {
                    case 0: os_ver = "95"; break;
                    case 10: //there is no switch method for revision
                        {
                            // 98SE is build 2222; its "A" is not part of the version number.
                            if (osVersion.Build == 2222)
                                os_ver = "98SE";
                            else
                                os_ver = "98";
                        }
                        break;
                    case 90: os_ver = "Me"; break;
                    default:
                        break;
                }
            }
            if (osInfo.Platform == PlatformID.Win32NT)
            {
                //NT 3.51 - version Major = 3
                //NT 4.0 - version Major = 4
                //2000 - version Major = 5 and version Minor = 0
                //XP - version Major = 5 and version Minor = 1
                //Vista - version Major = 6 and version Minor = 0
                //7 - version Major = 6 and version Minor = 1
                //8 - version Major = 6 and version Minor = 2
                //8.1 - version Major = 6 and version Minor = 3

                switch (osVersion.Major)
                {
                    case 3: os_ver = "NT 3.51"; break;
                    case 4: os_ver = "NT 4.0"; break;
                    // Under major 5 any minor other than 0 is named XP.
                    case 5:
                        {
                            if (osVersion.Minor == 0)
                                os_ver = "2000";
                            else
                                os_ver = "XP";
                        }
                        break;
                    // Under major 6 any minor of 3 or more is named 8.1.
                    case 6:
                        {
                            if (osVersion.Minor == 0)
                                os_ver = "Vista";
                            else if (osVersion.Minor == 1)
                                os_ver = "7";
                            else if (osVersion.Minor == 2)
                                os_ver = "8";
                            else
                                os_ver = "8.1";
                        }
                        break;
                    default:
                        break;

                }
            }

            string os_version = "";

            if (os_ver != "")
            {
                // With no service pack the format still adds the space, giving "Windows 7 " with a
                // trailing blank.
                os_version = String.Format("Windows {0} {1}", os_ver, getOSServicePackLegacy());
            }

            return os_version;
        }

        /// <summary>
        /// A null, empty or single-space service pack string becomes empty, so only other text
        /// reaches the format.
        /// </summary>
        private string getOSServicePackLegacy() //Windows XP
        {
            string os_servicePack = Environment.OSVersion.ServicePack;

            if (os_servicePack != null &&
                os_servicePack != "" &&
                os_servicePack != " ")
                return os_servicePack;
            else
                return "";
        }
        //End of Windows XP functions

        private void formABOUT_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape goes through Close and so through FormClosing, where a user close only hides
            // the form.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Draws a one-pixel-high segment straight onto the window with CreateGraphics, so it is
        /// not kept past the next repaint. With a 450-pixel client the bar area is 300 wide from x
        /// = 75, and 50 percent gives (300 - 2) * 50 / 100 = 149, drawn from x = 77 with width 148,
        /// two pixels below bar_y.
        /// </summary>
        public void ShowProgress(int percentage)
        {
            int y = bar_y;

            int width = ClientSize.Width - 150;
            int startX = (ClientSize.Width - width) / 2;
            int lengthX = (width - 2) * percentage / 100;

            Graphics g = CreateGraphics();

            g.FillRectangle(Brushes.Black, new Rectangle(startX + 2, y + 2, lengthX - 1, 1));
            g.Dispose();
        }

        /// <summary>
        /// Draws the fixed 10 percent start segment inside OnPaint; with a 450-pixel client, 298 *
        /// 10 / 100 gives 29 pixels by integer division.
        /// </summary>
        private void ShowProgressStart(PaintEventArgs e)
        {
            int y = bar_y;

            int width = ClientSize.Width - 150;
            int startX = (ClientSize.Width - width) / 2;
            int lengthX = (width - 2) * 10 / 100;

            e.Graphics.FillRectangle(Brushes.Black, new Rectangle(startX + 2, y + 2, lengthX, 1));
        }
    }
}
