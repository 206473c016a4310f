/*
 * Keeps the bitmaps behind the form's picture boxes and links them to the script engine reached
 * through Mt. Engine-side drawing arrives through MtDeleg_Graph: it lends the engine a device
 * context of the object-content or shapes bitmap, then releases it and repaints. It also sets the
 * pen and draws lines directly. Mouse drags, zoom and view selection send vtrans commands.
 * VtransChanged then applies the transform, reads back reference values, redraws the cube and
 * paints axis scales. The constructor builds every bitmap, Graphics object and script name, so it
 * must run before any other member.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using static Obdalia.Mtasc;

namespace Dralenix
{
  public class G3View
  {
    public enum viewCtrlDcOc
    {
      dc = 1, // Drawing conten
      oc = 2  // Object content  
    }
    
    public enum viewCtrlMode
    {
      ofs = 1,
      rot = 2,
      fac = 3,
      mat = 4
    }
    
    public enum ZoomMode
    {
      AllGraph = 0,
      McLim = 1,
      User = 2
    }

    //--------------------------------------------------------
    //--- data
    //--------------------------------------------------------
    private FormGrStat frm;  // our workspace
    /// <summary>
    /// Script-side name "appIAg" plus the form's mtagI, built in the constructor and used as a
    /// command prefix.
    /// </summary>
    private String mtcAppIAg;
    /// <summary>
    /// Script-side name "mtIAg&lt;n&gt;.g3"; the OC calls append "crc" to it.
    /// </summary>
    private String mtcMtIAgG3;

    private int width;       // our working area
    private int height;

    public viewCtrlDcOc vctrlDcOc = viewCtrlDcOc.dc;
    public viewCtrlMode vctrlMode = viewCtrlMode.ofs;
        
    /// <summary>
    /// bmpOc is the background of pboxOc; bmpShapes is the foreground image of pboxShapes, so
    /// scales and lines drawn there sit on top of the object content.
    /// </summary>
    private Bitmap bmpOc;
    private Bitmap bmpTool;
    private Bitmap bmpShapes;
    
    private Graphics gBmpOc;
    private Graphics gBmpTool;
    private Graphics gBmpShapes;
    
    private Pen grDrawPen;
    /// <summary>
    /// Filled from vtrans.lbdcoc in VtransChanged; DrawScale starts its tick walk on each axis from
    /// these values.
    /// </summary>
    private double[] lbdcoc = new double[3];
    
    private Boolean g3Used = false;

    public Boolean mouseDown = false;
    private Point mousePos = new Point(0,0);
    /// <summary>
    /// Axis mask for drags: 0x01 is x, 0x02 is y, 0x04 is z, and zero disables drag handling; the
    /// constructor sets it to 0x03 after its first recalculation.
    /// </summary>
    public int bitXYZ = 0;
    public ZoomMode zoomMode = ZoomMode.McLim;

    public int matI;
    public double rotAng;
    /// <summary>
    /// Read back in VtransChanged; DrawScale skips an axis whose projection is under half of it.
    /// </summary>
    private double scaleFact;
    
    /// <summary>
    /// Offsets in ofs mode, the uniform factor in fac mode, and zero in rot mode; sent with every
    /// recalculation.
    /// </summary>
    public double dx, dy, dz;

    //--------------------------------------------------------
    //--- called by other threads through a delegate
    //--------------------------------------------------------
    public void MtDeleg_Graph(DCallerType fType, int fIndex, params object[] par)
    {
      // fIndex 1 targets bmpOc and pboxOc, fIndex 2 targets bmpShapes and pboxShapes, and other
      // values do nothing; any exception not caught inside ends in a message box.
      try
      {
        switch (fType)
        {
          case DCallerType.Gr:
            try
            {
              // GetHdc locks the Graphics until ReleaseHdc, so a second Gr or OC call before its
              // clear call throws and shows the "already drawing" message. Gr hands the handle to
              // the g3 name; OC hands it to the name with "crc".
              if (fIndex == 1)
              {   // assign Hdc  for first draw pass
                Mt.ExecFmt("{0}.setHdc {1}", this.mtcMtIAgG3, (uint)gBmpOc.GetHdc());
              }
              else if (fIndex == 2)
              { // second draw pass
                Mt.ExecFmt("{0}.setHdc {1}", this.mtcMtIAgG3, (uint)gBmpShapes.GetHdc());
              }
            }
            catch
            {
              Mt.MsgBox("Graphic error - already drawing?");
              return;
            }
            break;
            
          case DCallerType.OC:
            try
            {
              if (fIndex == 1)
              { // assign Hdc  for first draw pass
                Mt.ExecFmt("{0}crc.setHdc {1}", this.mtcMtIAgG3, (uint)gBmpOc.GetHdc());
              }
              else if (fIndex == 2)
              { // second draw pass
                Mt.ExecFmt("{0}crc.setHdc {1}", this.mtcMtIAgG3, (uint)gBmpShapes.GetHdc());
              }
            }
            catch
            {
              Mt.MsgBox("Graphic error - already drawing?");
              return;
            }
            break;
            
          case DCallerType.clear1:
            if (fIndex == 1)
            { // clear first draw pass
              gBmpOc.Clear(System.Drawing.Color.Transparent);
              frm.pboxOc.Invalidate();
            }
            else if (fIndex == 2)
            {
              gBmpShapes.Clear(System.Drawing.Color.Transparent);
              frm.pboxShapes.Invalidate();
            }
            break;

          // clear2 ends a Gr pass and clear3 ends an OC pass; each releases the handle, repaints
          // and resets the matching engine handle to 0.
          case DCallerType.clear2:
            if (fIndex == 1)
            { // clear Hdc  of first draw pass
              gBmpOc.ReleaseHdc();
              frm.pboxOc.Invalidate();
              Mt.ExecFmt("{0}.setHdc 0",this.mtcMtIAgG3);
            }
            else if (fIndex == 2)
            {
              gBmpShapes.ReleaseHdc();
              frm.pboxShapes.Invalidate();
              Mt.ExecFmt("{0}.setHdc 0",this.mtcMtIAgG3);
            }
            break;

          case DCallerType.clear3:
            if (fIndex == 1)
            {               
              gBmpOc.ReleaseHdc();
              frm.pboxOc.Invalidate();
              Mt.ExecFmt("{0}crc.setHdc 0",this.mtcMtIAgG3);
            }
            else if (fIndex == 2)
            {
              gBmpShapes.ReleaseHdc();
              frm.pboxShapes.Invalidate();
              Mt.ExecFmt("{0}crc.setHdc 0",this.mtcMtIAgG3);
            }
            break;

          // par[0] is an ARGB int. Two arguments make the line solid, five set par[1..4] as the
          // dash pattern, and any other count changes only the color.
          case DCallerType.setshape:
            this.grDrawPen.Color = Color.FromArgb((int)par[0]);
            if (par.Length == 2)   // solid
            {  
              this.grDrawPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            }
            else if (par.Length == 5)   // user pattern
            {
              this.grDrawPen.DashPattern = new float[] {(int)par[1],(int)par[2],(int)par[3],(int)par[4]};
            }
            break;

          // endarrow differs from line only by its arrow end cap; par[0..3] are x1, y1, x2, y2 in
          // bitmap pixels.
          case DCallerType.line:
          case DCallerType.endarrow:
            if (fType == DCallerType.endarrow)
            {
              this.grDrawPen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            }
            else
            {
              this.grDrawPen.EndCap = System.Drawing.Drawing2D.LineCap.NoAnchor;
            }
            if (fIndex == 1)
            {
              this.gBmpOc.DrawLine(this.grDrawPen, (int)par[0], (int)par[1], (int)par[2], (int)par[3]);
              frm.pboxOc.Invalidate();
            }
            else
              if (fIndex == 2)
            {
              this.gBmpShapes.DrawLine(this.grDrawPen, (int)par[0], (int)par[1], (int)par[2], (int)par[3]);
              frm.pboxShapes.Invalidate();
            }
            break;
        } // switch
      }
      catch
      {
        MessageBox.Show("MtDeleg_Graph() failed");
      }
    } // MtDeleg_Graph()
    
    //--------------------------------------------------------
    //--- event handlers
    //--------------------------------------------------------
    public void MouseMove(System.Drawing.Point mousePosNew)
    {
      if (g3Used)
        return;
      
      // Deltas are taken against the previous event's position, stored at the end even when
      // nothing is sent, so each event moves only by its own step.
      if (mouseDown && bitXYZ != 0)
      {
        if (this.vctrlMode == viewCtrlMode.ofs)
        {
          // Example in dc mode with mask 0x03: a move from (100,50) to (104,47) gives dx=4 and
          // dy=-3; in oc mode dy becomes +3.
          if ((bitXYZ & 0x01) != 0) dx = (mousePosNew.X - mousePos.X)/1.0;
          if ((bitXYZ & 0x02) != 0) {dy = (mousePosNew.Y - mousePos.Y)/1.0; if (this.vctrlDcOc == viewCtrlDcOc.oc) dy = -dy;}
          if ((bitXYZ & 0x04) != 0) dz = (mousePosNew.Y - mousePos.Y)/1.0;
        }
        else
        if (this.vctrlMode == viewCtrlMode.rot)
        {
          dx = dy = dz = 0.0;
          // 100 px of motion is 1.0 of rotAng: the x bit uses vertical motion, otherwise the y or
          // z bits use horizontal motion, with the sign flipped.
          if ((bitXYZ & 0x01) != 0) rotAng = -(mousePosNew.Y - mousePos.Y)/100.0;
          else if ((bitXYZ & 0x06) != 0) rotAng = -(mousePosNew.X - mousePos.X)/100.0;
        }
        else
        if (this.vctrlMode == viewCtrlMode.fac)
        {
          // Example: 50 px right gives 1.5; 50 px left gives fac -0.5 and 1/1.5 ≈ 0.667, so equal
          // opposite drags cancel out.
          double fac = (mousePosNew.X - mousePos.X)/100.0;
          if (fac >= 0.0)
            dx = dy = dz = (1.0+fac);
          else
            dx = dy = dz = (1.0/(1.0-fac));
        }
        // Sends mode, mask, angle and deltas to three decimals, then reruns DrawCube.ts with flag
        // 1, while VtransChanged uses 0.
        Mt.Exec(string.Format(Mt.ciFormat,
                              "@vtrans.vtReCalc 'O' {1} {2} {3} {4:F3} {5:F3} {6:F3} {7:F3} {0}",
                              mtcMtIAgG3, (int)vctrlDcOc, (int)vctrlMode, bitXYZ, rotAng, dx, dy, dz));
        Mt.ExecFmt("@fcallP (MtApp.path & \"/DrawCube.ts\") {0} {1}.wdtrans 1;", this.mtcAppIAg, mtcMtIAgG3);
      }
      mousePos = mousePosNew;
    } // MouseMove()
    
    public void setMat(int i)
    {
      this.matI = i;
      // Sends mat mode with matI in the mask slot, leaving vctrlMode unchanged.
      Mt.Exec(string.Format(Mt.ciFormat, "@vtrans.vtReCalc 'O' {1} {2} {3} {4:F3} {5:F3} {6:F3} {7:F3} {0}",
                            mtcMtIAgG3, (int)vctrlDcOc, (int)viewCtrlMode.mat, matI, rotAng, dx, dy, dz));
      this.VtransChanged();
    }

    public void zoomAllGraph()
    {
      // Flag 1 zooms to the whole graph; zoomAllMcLim sends 0 for the McLim limits.
      Mt.ExecFmt("vtrans.vtZoomAll {0} 1", this.mtcMtIAgG3);
      this.VtransChanged();
      this.zoomMode = ZoomMode.AllGraph;
    }
    
    public void zoomAllMcLim()
    {
      Mt.ExecFmt("vtrans.vtZoomAll {0} 0", this.mtcMtIAgG3);
      this.VtransChanged();
      this.zoomMode = ZoomMode.McLim;
    }

    /// <summary>
    /// Order matters: vtApply must run before lbdcoc, the scale factor and matI are read, and
    /// DrawScale relies on those values.
    /// </summary>
    public void VtransChanged()
    {
      Mt.Exec("@vtrans.vtApply");
      lbdcoc[0] = (double)Mt.ReadObject("vtrans.lbdcoc[0]").obj;
      lbdcoc[1] = (double)Mt.ReadObject("vtrans.lbdcoc[1]").obj;
      lbdcoc[2] = (double)Mt.ReadObject("vtrans.lbdcoc[2]").obj;
      scaleFact = (double)Mt.ReadObject("@vtrans.scf = vtrans.trOc2Dc.scaleFact").obj;
      Mt.Exec(this.mtcAppIAg + ".oc2dc = " + mtcMtIAgG3 + ".wdtrans");
      Mt.ExecFmt("@fcallP (MtApp.path & \"/DrawCube.ts\") {0} {1}.wdtrans 0;",
                 this.mtcAppIAg, mtcMtIAgG3);
      // matI picks the two scaled axes: 0 is x and y, 1 is y and z, 2 is x and z; any other value
      // draws no scale.
      this.matI = Mt.ReadInt("vtrans.matI");
      if (this.matI == 0)
      {
        DrawScale(0);
        DrawScale(1);
      }
      else if (this.matI == 1)
      {
        DrawScale(1);
        DrawScale(2);
      }
      else if (this.matI == 2)
      {
        DrawScale(0);
        DrawScale(2);
      }
    }
    
    public void Resize()
    {
      this.width  = frm.pboxOc.Size.Width;
      this.height = frm.pboxOc.Size.Height;
      // Bitmaps anpassen
      Bitmap bmpBuff = this.bmpOc;
      // The old object content is copied to the origin of the new bitmap, kept as it was and cut
      // off when shrinking. The shapes bitmap starts empty and its scales return through
      // VtransChanged.
      bmpOc = new Bitmap(width, height);
      frm.pboxOc.BackgroundImage = bmpOc;
      gBmpOc.Dispose();
      gBmpOc    = Graphics.FromImage(bmpOc);
      gBmpOc.DrawImage(bmpBuff, 0, 0);
      bmpBuff.Dispose();
      
      bmpShapes.Dispose();
      bmpShapes = new Bitmap(width, height);
      frm.pboxShapes.Image = bmpShapes;
      gBmpShapes.Dispose();
      gBmpShapes = Graphics.FromImage(bmpShapes);
      
      // Example: an 800x600 box sets mdc to (400,300) and lbdc to (20,580), 20 px in from the left
      // and bottom edges.
      Mt.Exec(string.Format(Mt.ciFormat,"@vtrans.mdc[0] = {0}; vtrans.mdc[1] = {1};", width/2,  height/2));
      Mt.Exec(string.Format(Mt.ciFormat,"@vtrans.lbdc[0] = {0}; vtrans.lbdc[1] = {1};", 20,  height-20));
      VtransChanged();
    }
    
    public void Oc2Dc(double[] oc, ref int dcx, ref int dcy)
    {
      // Only the first two components of the transformed vector are used, truncated to int pixels.
      Obdalia.MtObject mo  = Mt.ReadObject(string.Format(Mt.ciFormat,"@(vtrans.trOc2Dc.transVct (array 3 {0:F3} {1:F3} {2:F3}))._ 6", oc[0], oc[1], oc[2]));
      dcx = (int)((double)mo.mo(0));
      dcy = (int)((double)mo.mo(1));
    }

    public void DrawString(string str, Font font, SolidBrush brush, StringAlignment align, int rx, int ry, int rdx, int rdy)
    {
      Rectangle fillRectangle;
      
      // Center puts the rectangle's middle at (rx,ry); otherwise its left edge is at rx, still
      // centred vertically.
      if (align == StringAlignment.Center)
        fillRectangle = new Rectangle(rx-rdx/2, ry-rdy/2,rdx, rdy);
      else
        fillRectangle = new Rectangle(rx, ry-rdy/2,rdx, rdy);
      
      // Text schreiben
      StringFormat format = new StringFormat();
      format.Alignment = align;
      
      gBmpShapes.DrawString(str, font, brush, fillRectangle, format);
      format.Dispose();
    } // DrawString();

    public void DrawScale(int oci) // x=0 , y=1 , z=2
    {
      // matFwd[oci] and matFwd[3+oci] give how far one unit along this axis moves in the first and
      // second output direction. The larger one decides a horizontal scale with labels below, or a
      // vertical one with labels to the right.
      double vdci = (double)Mt.ReadObjectFmt("vtrans.trOc2Dc.matFwd[{0}]", oci).obj;
      double vdcj = (double)Mt.ReadObjectFmt("vtrans.trOc2Dc.matFwd[3 + {0}]", oci).obj;
      
      double vabsi = Math.Abs(vdci);
      double vabsj = Math.Abs(vdcj);
      
      double[] coc = new double[3];
      lbdcoc.CopyTo(coc, 0);
      
      double step = 0.0;
      double val = 0.0;
      int x = 0;
      int y = 0;
      
      if (vabsi < 0.5*scaleFact && vabsj < 0.5*scaleFact)
        return;
      Font font = new Font("Arial", 10);
      SolidBrush brush = new SolidBrush(Color.FromArgb(128,200,200,200));
      Pen pen = new Pen(Color.FromArgb(200, oci == 0 ? 200 : 0 , oci == 1 ? 200 : 0, oci == 2 ? 200 : 0), 2);
      
      if (vabsi > vabsj)
      {
        // The step is the power of ten at or below 100/|v| units, multiplied by 5 when ticks would
        // fall under 50 px apart. Example: vabsi=3 gives 33.3, then 10, and 30 px is under 50, so
        // the step becomes 50 units, 150 px apart.
        step = 100.0/vabsi;
        double log10 = Math.Log10(step);
        log10 = Math.Floor(log10);
        step = Math.Pow(10.0, log10);
        if (step*vabsi < 50.0) step *= 5.0;
        for (double sign = -1.0; sign <= 1.0; sign += 2.0)
        {
          // Walks down (sign -1) then up from the step multiple near lbdcoc. Each walk always
          // draws its first two ticks and stops at the first later one outside the bitmap.
          val = Math.Floor((lbdcoc[oci] + (step*sign)*0.5)/step)*step;
          int cnt = 0;
          coc[oci] = val;
          do
          {
            Oc2Dc(coc, ref x, ref y);
            if (++cnt > 2 && (x < 0 || x > width || y < 0 || y > height)) { break; }
            DrawString(coc[oci].ToString(Mt.ciFormat), font, brush, StringAlignment.Center, x, y + 10, 100, 20);
            gBmpShapes.DrawLine(pen, x, y + 3, x, y - 3);
            coc[oci] += step*sign;
          }
          while(true);
        }
      }
      else
      {
        step = 100.0/vabsj;
        double log10 = Math.Log10(step);
        log10 = Math.Floor(log10);
        step = Math.Pow(10.0, log10);
        if (step*vabsj < 50.0) step *= 5.0;
        for (double sign = -1.0; sign <= 1.0; sign += 2.0)
        {
          val = Math.Floor((lbdcoc[oci] + (step*sign)*0.5)/step)*step;
          int cnt = 0;
          coc[oci] = val;
          do
          {
            Oc2Dc(coc, ref x, ref y);
            if (++cnt > 2 && (x < 0 || x > width || y < 0 || y > height)) {break;}
            DrawString(coc[oci].ToString(Mt.ciFormat), font, brush, StringAlignment.Near, x+2, y, 100, 20);
            gBmpShapes.DrawLine(pen, x - 3, y, x + 3, y);
            coc[oci] += step*sign;
          }
          while(true);
        }
      }
      // Invalidate makes pboxShapes repaint with the new ticks.
      font.Dispose();
      brush.Dispose();
      pen.Dispose();
      frm.pboxShapes.Invalidate();
    } // DrawScale()

    /// <summary>
    /// Also draws an orange ring on the tool bitmap and a small indigo circle in the shapes corner.
    /// The first vtReCalc is sent with mask 0 before the mask is set to 0x03.
    /// </summary>
    public G3View(FormGrStat frm) // constructor
    {
      this.frm   = frm;
      this.width = frm.pboxOc.Size.Width;
      this.height = frm.pboxOc.Size.Height;
      // Bitmaps anpassen
      bmpOc = new Bitmap(width, height);
      frm.pboxOc.BackgroundImage = bmpOc;
      gBmpOc    = Graphics.FromImage(bmpOc);
      
      this.bmpTool = new Bitmap(frm.pboxTool.Size.Width, frm.pboxTool.Size.Height);
      gBmpTool = Graphics.FromImage(bmpTool);
      frm.pboxTool.Image = bmpTool;
      gBmpTool.DrawEllipse(new Pen(Color.DarkOrange, 2.0f), 1, 1, bmpTool.Width - 2, bmpTool.Height - 2);
      
      this.bmpShapes = new Bitmap(width, height);
      gBmpShapes    = Graphics.FromImage(bmpShapes);
      frm.pboxShapes.Image = bmpShapes;
      gBmpShapes.DrawEllipse(new Pen(Color.Indigo, 2.0f), 1, 1, 20, 20);
      
      mtcAppIAg = "appIAg" + frm.mtagI.ToString();
      mtcMtIAgG3 = "mtIAg" + frm.mtagI.ToString() + ".g3";
      Mt.Exec(mtcAppIAg + ".fIndex = 2");
      Mt.Exec(mtcAppIAg + ".oc2dc = " + mtcMtIAgG3 + ".wdtrans");
      vctrlMode = viewCtrlMode.ofs;
      Mt.ExecFmt("@vtrans.vtReCalc 'O' {1} {2} {3} {4:F3} {5:F3} {6:F3} {7:F3} {0}",
                 mtcMtIAgG3, (int)vctrlDcOc, (int)vctrlMode, bitXYZ, rotAng, dx, dy, dz);
      bitXYZ = 0x03;
      grDrawPen = new Pen(Color.Black);
    }
  }
}
