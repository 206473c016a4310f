/*
 * Drives a camera through the ICube SDK and either shows its live frames in a small top-most
 * window with a centered crosshair or saves one still image to a file. Each frame arrives through
 * a native callback. The callback copies the raw buffer into a 1280x1024 24-bit bitmap, rotates it
 * by the configured setting and swaps it into a shared field under a lock. A WinForms timer draws
 * that field, under the same lock, into a double-buffered panel. startCam must succeed before any
 * frame or saved image exists, and closing the window stops both the timer and the camera.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.IO;
using Dralenix.Properties;

namespace Dralenix
{
    public class CamiCube
    {

        public class MyDrawPanel : Panel
        {
            public MyDrawPanel()
            {

                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            }
        }

        /// <summary>
        /// Signature handed to the SDK as a native function pointer; MyCallbackFunc treats its
        /// arguments as a frame buffer address and its byte length.
        /// </summary>
        public delegate int MyCallback(IntPtr pBuf, int lBufferSize, int pCBContext);

        private int camIndex = 0;
        private int preview = 0;
        private int callback = 1;
        private int crosshairOffsetX = 0;
        private int crosshairOffsetY = 0;

        private Panel drawingPanel;
        private bool camRunning = false;
        /// <summary>
        /// Latest rotated frame, set by the callback and drawn by the timer under frameLock; the
        /// callback disposes the frame it replaces.
        /// </summary>
        private Image actImg = null;
        private Form f = null;
        private Timer t = null;

        private Color crosshairColor = Color.Green;
        
        private int OutputFormHeight = 300;
        private int OutputFormWidth = 400;
        private int updateInterval = 30;
        /// <summary>
        /// Set once in the constructor; flipWidthHeight is true for the 90 and 270 degree settings,
        /// where the output size is swapped to fit the upright frame.
        /// </summary>
        private RotateFlipType camRotation;
        private bool flipWidthHeight;
        
        public bool IsVisible = false;

        /// <summary>
        /// Kept in a field so the delegate stays referenced while native code holds its function
        /// pointer; a delegate held only in a local could be garbage collected.
        /// </summary>
        MyCallback cb;

        object frameLock = new object(); // used when getting/updating frame from camera to drawing panel


        public CamiCube()
            {
            // int.Parse throws on a non-numeric setting, so the constructor fails in that case.
            int camRotationX = int.Parse(Mt.ReadObject("MtApp.xml.Privavio.PGlb.v0.camRotation.!A!v0").obj);

            // Setting 1 gives 270 degrees and 3 gives 90 degrees; 2 and any other number give no
            // rotation.
            switch (camRotationX)
            {
                case (1):
                    camRotation = RotateFlipType.Rotate270FlipNone;
                    flipWidthHeight = true;
                    break;
                case (2):
                    camRotation = RotateFlipType.RotateNoneFlipNone;
                    flipWidthHeight = false;
                    break;
                case (3):
                    camRotation = RotateFlipType.Rotate90FlipNone;
                    flipWidthHeight = true;
                    break;
                default:
                    camRotation = RotateFlipType.RotateNoneFlipNone;
                    flipWidthHeight = false;
                    break;

            }

            // Example: setting 1 turns the 400x300 output area into 300x400.
            if (flipWidthHeight)
            {
                int temp = OutputFormHeight;
                OutputFormHeight = OutputFormWidth;
                OutputFormWidth = temp;

            }


        }
        

        /// <summary>
        /// Returns 0 once the camera is started and -1 when the frame callback can't be registered.
        /// </summary>
        private int startCam()
        {
            // SDK Init
            ICube.ICubeSDK_Init();
            ICube.ICubeSDK_Open(camIndex);

            // Set Mode
            ICube.ICubeSDK_SetMode(camIndex, ICube.MODE_1280x1024);


            // Set Callback
            cb = new MyCallback(MyCallbackFunc);
            IntPtr faddr = Marshal.GetFunctionPointerForDelegate(cb); 

            // A failed registration is reported as no camera, and the device is closed again
            // before returning.
            if (ICube.ICubeSDK_SetCallback(camIndex, 0, faddr, 0) != ICube.IC_SUCCESS)
            {
                MessageBox.Show(Localization.Localize.Texts("ErrorNoCam"));
                ICube.ICubeSDK_Close(camIndex);
                return -1;
            }

            // Run
            ICube.ICubeSDK_Start(camIndex, IntPtr.Zero, this.preview, this.callback); // Single Callback
            // The calling thread blocks for half a second before the camera is marked running.
            System.Threading.Thread.Sleep(500);
            camRunning = true;
            return 0;
            
        }

        private void stopCam()
        {
            // Stop
            ICube.ICubeSDK_Stop(camIndex);
            ICube.ICubeSDK_Close(camIndex);
            camRunning = false;
        }

        /// <summary>
        /// Saves one frame as a JPEG under the user's application data folder and loads it. It
        /// returns null if the camera can't start or the save fails, and it leaves the camera
        /// running afterwards.
        /// </summary>
        public Image GetImage()
        {

            string imagePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Dralenix", "ctmp.jpg");
            if (!Directory.Exists(Path.GetDirectoryName(imagePath)))
                Directory.CreateDirectory(Path.GetDirectoryName(imagePath));
            if (File.Exists(imagePath))
                File.Delete(imagePath);

            if (!camRunning)
                if (startCam() != 0)
                    return null;

            int error = ICube.ICubeSDK_SaveToFile(camIndex, imagePath);
            if (error != ICube.IC_SUCCESS)
            {
                MessageBox.Show("CamError: " + error.ToString());
                return null;
            }
            System.Threading.Thread.Sleep(500);
            
            // Image.FromFile keeps the file open while the image lives, so the next call can
            // delete ctmp.jpg only after the caller has disposed this image.
            return Image.FromFile(imagePath);
        }

        /// <summary>
        /// Returns without a window if the camera fails to start or reports an empty name.
        /// </summary>
        public void Show()
        {
            // start Cam
            if (startCam() != 0)
                return;

            f = new Form();

            f.KeyPreview = true;
            f.TopMost = true;
            f.MaximizeBox = false;
            f.Icon = Icon.FromHandle(Resources.PrivaVio.GetHicon());
            f.FormBorderStyle = FormBorderStyle.FixedSingle;
            // opened with f.Show() makes it everytime on top while f.ShowDialog() re-opens it beyond the current form..hmmm
            f.Width = (this.OutputFormWidth + 40);
            f.Height = (this.OutputFormHeight + 50);
            f.StartPosition = FormStartPosition.Manual;
            // The right edge sits on the screen's right edge and the bottom edge sits 100 pixels
            // above the screen bottom.
            f.Location = new Point(Screen.PrimaryScreen.Bounds.Width - f.Width, Screen.PrimaryScreen.Bounds.Height - f.Height - 100);
            drawingPanel = new MyDrawPanel();
            drawingPanel.Dock = DockStyle.Fill;
           
            drawingPanel.BackgroundImageLayout = ImageLayout.Center;

            // The handler is empty; all drawing happens in t_Tick.
            drawingPanel.Paint += new PaintEventHandler(drawingPanel_Paint);
            f.Controls.Add(drawingPanel);

            // Get Camera Name
            StringBuilder sName = new StringBuilder();
            ICube.ICubeSDK_GetName(camIndex, sName);
            // With an empty camera name the form is never shown and the camera is stopped again.
            if (sName.ToString() == "")
            {
                stopCam();
                f.Dispose();
                return;
            }
            f.Text = sName.ToString();

            // Closing Event
            f.FormClosing += new FormClosingEventHandler(f_FormClosing);
            f.KeyDown += new KeyEventHandler(f_KeyDown);

            // Show returns at once, and the timer started below drives every redraw.
            f.Show();
            IsVisible = true;

            // Start drawer
            t = new Timer();
            t.Tick += new EventHandler(t_Tick);
            // A 30 ms interval gives about 33 redraw attempts per second.
            t.Interval = updateInterval;
            t.Start();
        }

        /// <summary>
        /// KeyPreview, set in Show, lets the form see these keys before the panel does.
        /// </summary>
        private void f_KeyDown(object sender, KeyEventArgs e)
            {
            if ((e.KeyCode == Keys.Escape) || (e.KeyCode == Keys.F2))
                {
                ((Form)sender).Close();
                }
            }
        /// <summary>
        /// Does nothing unless Show created both the form and the timer. Closing the form raises
        /// f_FormClosing, which stops the camera.
        /// </summary>
        public void Close()
            {
            if (f != null && t != null)
                {
                t.Stop();
                f.Close();
                }
            }

        /// <summary>
        /// Runs on every close path, including Close, Escape, F2 and the title bar, so the camera
        /// is released whichever way the window closes.
        /// </summary>
        private void f_FormClosing(object sender, FormClosingEventArgs e)
        {
            IsVisible = false;
            if (t.Enabled)
                t.Stop();
            if (camRunning)
                stopCam();
        }

        /// <summary>
        /// A new BufferedGraphicsContext is made on each tick so the buffer matches the panel's
        /// current visible size, and every GDI object is disposed at the end of the tick.
        /// </summary>
        private void t_Tick(object sender, EventArgs e)
        {
            // Nothing is drawn before the first frame arrives or after the panel is disposed.
            if (actImg != null && !drawingPanel.IsDisposed)
            {
               

                  Graphics g = drawingPanel.CreateGraphics();
                  Pen p = new Pen(crosshairColor);
                 
                  BufferedGraphicsContext currentContext = new BufferedGraphicsContext(); // neu erstellen nötig wg. der Graphicsgrösse
                  BufferedGraphics myBuffer = currentContext.Allocate(g, new Rectangle(new Point(0,0), g.VisibleClipBounds.Size.ToSize())); // Size not the same as the pbox.size
                  

                  // Holding the lock keeps the callback from disposing actImg during the draw.
                  lock (frameLock)
                  {
                      myBuffer.Graphics.DrawImage(actImg, new Point(0, 0));
                  }
                  // Example: on a 400x300 panel the lines run along y=150 and x=200.
                  myBuffer.Graphics.DrawLine(p, new Point(0, drawingPanel.Height / 2), new Point(drawingPanel.Width, drawingPanel.Height / 2));
                  myBuffer.Graphics.DrawLine(p, new Point(drawingPanel.Width / 2, 0), new Point(drawingPanel.Width / 2, drawingPanel.Height));

                  // Render copies the finished buffer to the screen in one step, so the frame and
                  // the crosshair appear together.
                  myBuffer.Render(g);

                  myBuffer.Dispose();
                  currentContext.Dispose();
                  p.Dispose();
                  g.Dispose();

            }
        }

        private void drawingPanel_Paint(object sender, PaintEventArgs e)
        {
        }

      

        public void SetCrosshairOffset(int x, int y)
        {
            crosshairOffsetX = x;
            crosshairOffsetY = y;
        }


        /// <summary>
        /// Copies lBufferSize bytes out of native memory into a managed array before the bitmap is
        /// built, then returns 0 to the SDK.
        /// </summary>
        private int MyCallbackFunc(IntPtr pBuf, int lBufferSize, int pCBContext)
        {
            byte[] imgBuf = new byte[lBufferSize];
            Marshal.Copy(pBuf, imgBuf, 0, lBufferSize);
            Image actTmpImg = CreateBitmapFromRawDataBuffer(imgBuf); // liefert 1280 x 1024 bitmap
            
            lock (frameLock)
            {
                // Copying happens outside the lock; the rotation and the swap into actImg are
                // locked. The frame it replaces is released.
                if (actImg != null)
                    actImg.Dispose();
                actImg = Rotate(actTmpImg);
            }
            
            return 0;
        }

        
        /// <summary>
        /// The buffer must hold no more than 3,932,160 bytes, which is 1280*3 = 3840 bytes per row
        /// times 1024 rows, because Marshal.Copy writes buffer.Length bytes starting at Scan0.
        /// </summary>
        public Bitmap CreateBitmapFromRawDataBuffer(byte[] buffer)
        {
            var size = new Size(1280, 1024);
            var format = System.Drawing.Imaging.PixelFormat.Format24bppRgb;
            var bitmap = new Bitmap(size.Width, size.Height, format);

            var area = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
            var source = bitmap.LockBits(area, System.Drawing.Imaging.ImageLockMode.WriteOnly, bitmap.PixelFormat);
            Marshal.Copy(buffer, 0, source.Scan0, buffer.Length);
            bitmap.UnlockBits(source);
            return bitmap;
        }

        /// <summary>
        /// Rotates in place and returns the same object; at 90 or 270 degrees a 1280x1024 frame
        /// becomes 1024x1280.
        /// </summary>
        private Image Rotate(Image frame)
        {
            frame.RotateFlip(camRotation);
            return frame;
        }

    }
}
