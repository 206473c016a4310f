/*
 * Draws a scrolling bar trace of drive data into an off-screen bitmap that a PictureBox shows. The
 * handler fetches buffered samples from a shared MtdCtrlLog and keeps one sample in every bmpXRes.
 * For each kept sample it draws one vertical bar in the current column, then moves the column
 * right, wrapping at the bitmap width. After that it invalidates the PictureBox, and paint copies
 * the bitmap onto the given Graphics. SetYScale sets the transform so the drawing calls can use
 * data units directly.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Obdalia;
namespace MtConfigDN.LAA
{
    class ControlOsci
    {
        /// <summary>
        /// Static, so SetXScale changes the thinning rate of every instance at once.
        /// </summary>
        static private int bmpXRes = 1; // Sekunden breiter Bildausschnitt
        /// <summary>
        /// Created by the first constructed instance, with that instance's PictureBox width; later
        /// instances reuse it.
        /// </summary>
        static private MtdCtrlLog ctoLog = null;

        /// <summary>
        /// Counts samples since the last drawn column; it runs from 0 to bmpXRes-1.
        /// </summary>
        private int bmpI=0;
        private int bmpIMax=0;

        /// <summary>
        /// Half the bitmap height expressed in data units, used as the top and bottom of each
        /// cleared column.
        /// </summary>
        private float bmpYMax= 0f;
        private float bmpYFac=0.1f;

        private int laaMapping;

        public enum  DspDataType
        {
            FollowingError,
            Speed
        }

        private DspDataType dataType;

        public int bmpX;

        private PictureBox pbox;
        private Bitmap bmgr;
        private Graphics gr;

        private Pen penCto;
        private Pen penBlank;
        private Pen penScale;

        // Anzeige Control Osci Init
        public ControlOsci(PictureBox pbox)
        {
            this.pbox = pbox;
            if (ctoLog == null) ctoLog = new MtdCtrlLog((uint)pbox.Width, "drv");

            bmgr = new Bitmap(pbox.Width, pbox.Height);
            gr = Graphics.FromImage(bmgr);

            penCto = new Pen(Color.Red);
            penBlank = new Pen(Color.White);
            penScale  = new Pen(Color.Gray);
            SetYScale( 200);
        }

        public void Dispose()
        {
            gr.Dispose();
            bmgr.Dispose();
            penBlank.Dispose();
            penCto.Dispose();
            penScale.Dispose();
        }
        public static void SetXScale(uint xres)
        {
            bmpXRes = (int)xres;
        }
        public void SetYScale(uint ymax)
        {
            bmpIMax = bmgr.Width;
            // Height/2 uses integer division. Example: Height 200 and ymax 200 give bmpYFac 0.5
            // and bmpYMax 200, so bmpYMax matches ymax.
            bmpYFac = bmgr.Height/2 / (float) ymax;
            bmpYMax = 0.5f * bmgr.Height / bmpYFac;
            gr.ResetTransform();
            // Puts the origin at mid-height, flips y so positive values go up, and scales only y,
            // so bmpX stays a pixel column.
            gr.TranslateTransform( 0, bmgr.Height/2 );
            gr.ScaleTransform(1, -1 * bmpYFac);
        }

        public void SetDataType( DspDataType t)
        {
            dataType = t;
        }
        public void SetAxis(int i)
        {
            laaMapping = i;
        }

        public void paint(Graphics g)
        {
            g.DrawImage(bmgr, 0, 0);
        }

        public void handler(uint masterFlag)
        {
            try
            {
                int nbuf = ctoLog.TraceRead(MtdCtrlLog.MtdCtrlDataType.Spd, MtdCtrlLog.MtdCtrlDataType.Fe, (uint)laaMapping, masterFlag); // MtdCtrlLog

                for (int i = 0; i < nbuf; i++)
                {
                    // Only the first sample of each group is drawn; with bmpXRes 3, samples 0, 3,
                    // 6 and so on become columns.
                    if (bmpI == 0)
                    {
                        float cto = (float)ctoLog.data1[i];
                        float ctodata;
                        if (dataType == DspDataType.FollowingError)
                            ctodata = (float)ctoLog.data0[i]; // Fe
                        else ctodata = cto;

                        // The colour follows the sign of data1 even in FollowingError mode. A
                        // negative data1 also negates the plotted value, so a following error of
                        // opposite sign to data1 still ends up below zero.
                        if( cto >= 0) penCto.Color = Color.Green;
                        else
                        {
                            penCto.Color = Color.Red;
                            ctodata = -ctodata;
                        }

                        // White is drawn over the rest of the column, which erases the previous
                        // pass at this x.
                        if (ctodata >= 0)
                        {
                            gr.DrawLine(penBlank, bmpX, -bmpYMax, bmpX, 0);
                            gr.DrawLine(penCto, bmpX, 0, bmpX, ctodata);
                            gr.DrawLine(penBlank, bmpX, ctodata, bmpX, bmpYMax);
                        }
                        else
                        {
                            gr.DrawLine(penBlank, bmpX, -bmpYMax, bmpX, ctodata);
                            gr.DrawLine(penCto, bmpX, ctodata, bmpX, 0);
                            gr.DrawLine(penBlank, bmpX, 0, bmpX, bmpYMax);
                        }

                        // Marks the next column in the pen colour as the write position; it is
                        // overwritten when that column is drawn.
                        gr.DrawLine(penCto, bmpX + 1, -bmpYMax, bmpX + 1, bmpYMax);
                        bmpX++; if (bmpX >= bmpIMax) bmpX = 0;
                    }

                    bmpI++; 
                    if( bmpI >= bmpXRes) bmpI = 0;
                }
            }
            catch
            {
                // Any failure becomes this generic exception, and Invalidate is then skipped.
                throw new Exception("Error in trace graphic handler");
            }

            pbox.Invalidate();
        }

    }

    /// <summary>
    /// dirty and vdbl are not set by the constructor, so they start as false and 0.
    /// </summary>
    class TBTagData
    {
        public int iax;
        public int ipar;
        public bool dirty;
        public double vdbl;

        public TBTagData(int iax, int ipar)
        {
            this.iax = iax;
            this.ipar = ipar;
        }
    }
}
