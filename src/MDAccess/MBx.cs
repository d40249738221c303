/*
 * Models one rectangle on a BasePlot: its position and size, its depth, fill, shade and color
 * settings, and its margins as fractions of a container box. Draw and the line helpers hand these
 * values to the plot's MBar and MLine with the pen rebuilt each call. Drawing needs a BasePlot
 * passed to a constructor, and Draw returns without drawing when none was given. The percentage
 * methods convert between absolute coordinates and container fractions, and they rescale a box
 * when its container changes size.
 */
using System.IO;

namespace MDAccess
{
    public class MBx
    {
        public int ILeft;
        public int ITop;
        public int IWid;
        public int IHeight;
        public int IDepthUp;
        public int IDepthRight;
        /// <summary>
        /// Defaults to 1, and in picture mode the image is drawn only while this stays 1.
        /// </summary>
        public int IFill = 1;
        public int I3D;
        public int ITransparent;
        public int IShade;
        public System.Drawing.Color IColor = System.Drawing.Color.White;
        public System.Drawing.Color ShadeToColor = System.Drawing.Color.White;
        public System.Drawing.Color boxOutlineColor = System.Drawing.Color.Black;
        public bool bBox = true;
        public bool bOff = false;
        public bool bUserPositioned = false;
        public bool bPicture = false;
        /// <summary>
        /// Fractions of the container's width or height, e.g. PerOffLeft 0.1 in a container 500
        /// wide gives ILeft 50.
        /// </summary>
        public double PerOffLeft;
        public double PerOffTop;
        public double PerOffRight;
        public double PerOffBottom;
        public string strToolTip;
        public string strPictureFile = "";

        /// <summary>
        /// Supplies PS (surface, LocBox, plot depths) and the MBar and MLine calls, and stays null
        /// after the parameterless constructor.
        /// </summary>
        private BasePlot CP;
        private System.Drawing.Pen mPen;

        public MBx() { }
        public MBx(BasePlot CP)
        {
            this.CP = CP;
        }
        public MBx(BasePlot CP, int ILeft, int ITop, int IHeight, int IWid)
        {
            this.CP = CP;
            SetLocation(ILeft, ITop, IHeight, IWid);
        }
        /// <summary>
        /// Copies only geometry, the four percentage offsets, the positioning flag and the tooltip,
        /// leaving Box2's style fields as they were.
        /// </summary>
        public void CopyTo(MBx Box2)
        {
            Box2.ILeft = this.ILeft;
            Box2.ITop = this.ITop;
            Box2.IWid = this.IWid;
            Box2.IHeight = this.IHeight;
            Box2.PerOffLeft = this.PerOffLeft;
            Box2.PerOffTop = this.PerOffTop;
            Box2.PerOffRight = this.PerOffRight;
            Box2.PerOffBottom = this.PerOffBottom;
            Box2.bUserPositioned = this.bUserPositioned;
            Box2.strToolTip = this.strToolTip;
        }
        /// <summary>
        /// Copies every public setting except IDepthUp and IDepthRight, and never the plot
        /// reference.
        /// </summary>
        public void CopyFullTo(MBx Box2)
        {
            Box2.ILeft = this.ILeft;
            Box2.ITop = this.ITop;
            Box2.IWid = this.IWid;
            Box2.IHeight = this.IHeight;
            Box2.IFill = this.IFill; 
            Box2.I3D = this.I3D; 
            Box2.ITransparent = this.ITransparent; 
            Box2.IShade = this.IShade;
            Box2.IColor = this.IColor; 
            Box2.ShadeToColor = this.ShadeToColor; 
            Box2.boxOutlineColor = this.boxOutlineColor;
            Box2.bBox = this.bBox; 
            Box2.bOff = this.bOff;
            Box2.bPicture = this.bPicture;
            Box2.strPictureFile = this.strPictureFile;
            Box2.PerOffLeft = this.PerOffLeft;
            Box2.PerOffTop = this.PerOffTop;
            Box2.PerOffRight = this.PerOffRight;
            Box2.PerOffBottom = this.PerOffBottom;
            Box2.bUserPositioned = this.bUserPositioned;
            Box2.strToolTip = this.strToolTip;
        }
        public void Draw()
        {
            if (bOff || CP == null) { return; }
            if (bPicture)
            {
                // The image is placed at the plot's LocBox origin plus ILeft and ITop and
                // stretched to IWid by IHeight, and the using block disposes it after drawing.
                if (File.Exists(strPictureFile) && IFill == 1) 
                { using (System.Drawing.Image img = System.Drawing.Image.FromFile(strPictureFile))
                  CP.PS.PlotObj.DrawImage(
                        img,
                        CP.PS.LocBox.ILeft + ILeft,
                        CP.PS.LocBox.ITop + ITop,
                        this.IWid, this.IHeight); 
                }
                // Passes 0 in the places where the plain path passes IFill and I3D.
                if (bBox)
                {
                    mPen = new System.Drawing.Pen(boxOutlineColor);
                    CP.MBar(ILeft, ITop, IWid, IHeight,
                       IDepthUp, IDepthRight, 0, 0,
                       IColor, IShade, ShadeToColor, bBox, mPen);
                }
                // Returning here means the transparent 3D edge pass below never runs for pictures.
                return;
            }
            mPen = new System.Drawing.Pen(boxOutlineColor);
            CP.MBar(ILeft, ITop, IWid, IHeight,
                IDepthUp, IDepthRight, IFill, I3D,
                IColor, IShade, ShadeToColor, bBox, mPen);
            // Redraws the edges a transparent 3D box would show: a zero-width left face, a
            // zero-height bottom face, a back rectangle, a zero-width right face and two
            // diagonals. The back rectangle's x comes from this box's IDepthRight but its y from
            // ITopTop, which uses the plot-wide PS.IDepthUp; with ILeft 10, ITop 20, IDepthRight 4
            // and PS.IDepthUp 6 it starts at (14, 14).
            if (I3D == 1 && ITransparent == 1)
            {
                CP.MBar(ILeft, ITop, 0, IHeight,
                  IDepthUp, IDepthRight, IFill, I3D,
                  IColor, IShade, ShadeToColor, bBox, mPen);
                CP.MBar(ILeft, IBottom, IWid, 0,
                  IDepthUp, IDepthRight, IFill, I3D,
                  IColor, IShade, ShadeToColor, bBox, mPen);
                CP.MBar(ILeft + IDepthRight, ITopTop, IWid, IHeight,
                  IDepthUp, IDepthRight, 0, 0,
                  IColor, IShade, ShadeToColor, bBox, mPen);
                CP.MBar(IRight, ITop, 0, IHeight,
                  IDepthUp, IDepthRight, IFill, I3D,
                  IColor, IShade, ShadeToColor, bBox, mPen);
                CP.MLine(ILeft, ITop, IDepthRight, -IDepthUp, mPen);
                CP.MLine(ILeft, IBottom, IDepthRight, -IDepthUp, mPen);
            }
        }
        /// <summary>
        /// Zero depths and zero in the fill and 3D places, so only the front rectangle is drawn.
        /// </summary>
        public void DrawFrontOutline()
        {
            if (bOff) { return; }
            mPen = new System.Drawing.Pen(boxOutlineColor);
            CP.MBar(ILeft, ITop, IWid, IHeight,
                  0, 0, 0, 0,
                  IColor, IShade, ShadeToColor, bBox, mPen);
        }
        /// <summary>
        /// Spans the full box width at the given offset below ITop.
        /// </summary>
        public void DrawHorzLine(int IUnitsFromTop)
        {
            if (bOff) { return; }
            mPen = new System.Drawing.Pen(boxOutlineColor);
            CP.MLine(ILeft, ITop + IUnitsFromTop, IWid, 0, mPen);
        }
        public void DrawVertLine(int IUnitsFromLeft)
        {
            if (bOff) { return; }
            mPen = new System.Drawing.Pen(boxOutlineColor);
            CP.MLine(ILeft+IUnitsFromLeft, ITop, 0, IHeight, mPen);
        }
        /// <summary>
        /// Offsets are taken from the container's size only, not its origin, and truncated, e.g.
        /// height 200 with PerOffTop 0.25 gives ITop 50.
        /// </summary>
        public void SetITopILeftFromPercentOffPos(MBx ContainerBox)
        {
            ITop = (int)(ContainerBox.IHeight * PerOffTop);
            ILeft = (int)(ContainerBox.IWid * PerOffLeft);
        }
        public void SetPercentOffPosFromITopILeft(MBx ContainerBox)
        {
            // A zero-size container leaves the previous fraction in place instead of dividing by
            // zero.
            if (ContainerBox.IHeight > 0)
            { PerOffTop = (double)this.ITop / (double)(ContainerBox.IHeight); }
            if (ContainerBox.IWid > 0)
            { PerOffLeft = (double)this.ILeft / (double)(ContainerBox.IWid); }
        }
        /// <summary>
        /// Adds the container origin, and the size is what remains after both margins, e.g.
        /// container ILeft 100 and IWid 400 with PerOffLeft 0.1 and PerOffRight 0.2 give ILeft 140
        /// and IWid 280.
        /// </summary>
        public void SetAbsLeftRightTopBottomFromPercentOffLeftRightTopBottom
             (MBx ContainerBox)
        {
            ITop = ContainerBox.ITop + 
                (int)(ContainerBox.IHeight * PerOffTop);
            ILeft = ContainerBox.ILeft +
                (int)(ContainerBox.IWid * PerOffLeft);
            IWid = 
                (int)(ContainerBox.IWid - ContainerBox.IWid * 
                (PerOffLeft + PerOffRight));
            IHeight = 
                (int)(ContainerBox.IHeight - ContainerBox.IHeight * 
                (PerOffTop + PerOffBottom));
        }
        public void SetPercentOffLeftRightTopBottomFromAbsLeftRightTopBottom
             (MBx ContainerBox)
        {
            if (ContainerBox.IHeight > 0)
            { PerOffTop = (double)ITop / (double)ContainerBox.IHeight; }
            if (ContainerBox.IWid > 0)
            { PerOffLeft = (double)ILeft / (double)ContainerBox.IWid; }
            // The bottom and right margins are the remainder past IBottom and IRight, e.g. IBottom
            // 150 in height 200 gives PerOffBottom 0.25.
            if (ContainerBox.IHeight > 0)
            { PerOffBottom = 1.0 - (double)IBottom / (double)ContainerBox.IHeight; }
            if (ContainerBox.IWid > 0)
            { PerOffRight = 1.0 - (double)IRight/(double)ContainerBox.IWid; }
        }
        public void SetNewContainedSizePosFromOld
            (MBx OldContainerBox,MBx NewContainerBox)
        {
            // Changes IWid and IHeight according to percentage changes in
            // the size of ContainerBox	
            if(OldContainerBox.IHeight > 0)
 	         { IHeight = (int) ((double) IHeight /
                 (double) OldContainerBox.IHeight * NewContainerBox.IHeight); }
            if (OldContainerBox.IWid > 0)
            { IWid = (int) ((double) IWid /
                (double) OldContainerBox.IWid * NewContainerBox.IWid); }
            // Position scales by the same ratios as size, e.g. ILeft 30 with old width 200 and new
            // width 300 becomes 45.
            if (OldContainerBox.IWid > 0)
 	         { ILeft = (int) ((double) ILeft /
                 (double) OldContainerBox.IWid * NewContainerBox.IWid); }
            if (OldContainerBox.IHeight > 0)
 	         { ITop = (int) ((double) ITop /
                 (double) OldContainerBox.IHeight * NewContainerBox.IHeight); }
        }
        /// <summary>
        /// Compares only style fields, not IFill, I3D, depths or position. A user-positioned box, a
        /// picture box or one with any picture file name returns false, even against itself.
        /// </summary>
        public override  bool Equals(object oMBx)
        {
            MBx Box2 = (MBx)oMBx;
            if (this.ITransparent != Box2.ITransparent) { return false; }
            if (this.IShade != Box2.IShade) { return false; }
            if (this.IColor != Box2.IColor) { return false; }
            if (this.ShadeToColor != Box2.ShadeToColor) { return false; }
            if (this.boxOutlineColor != Box2.boxOutlineColor) { return false; }
            if (this.bBox != Box2.bBox) { return false; }
            if (this.bOff != Box2.bOff) { return false; }
            if (this.bUserPositioned == true) { return false; }
            if (this.bPicture == true) { return false; }
            if (this.strPictureFile.Length > 0) { return false; }
            
            // No need to check positioning
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Height comes before width in the parameters. A negative size is flipped by moving the
        /// origin, e.g. ITop 50 with IHeight -20 becomes ITop 30 with IHeight 20.
        /// </summary>
        public void SetLocation(int ILeftI, int ITopI, int IHeightI, int IWidI)
        {
            ILeft = ILeftI; IHeight = IHeightI; ITop = ITopI; IWid = IWidI;
            if (IHeight < 0) { ITop += IHeight; IHeight = -IHeight; }
            if (IWid < 0) { ILeft += IWid; IWid = -IWid; }
        }
        public int IBottom
        {
            get { return ITop + IHeight;  }
        }
        public int IRight
        {
            get { return ILeft + IWid;  }
        }
        /// <summary>
        /// Uses the plot's shared depth rather than this box's IDepthUp, and needs CP to be set.
        /// </summary>
        public int ITopTop
        {
            get { return ITop - CP.PS.IDepthUp; }
        }
        public int IRightRight
        {
            get { return IRight + CP.PS.IDepthRight; }
        }
    }
}
