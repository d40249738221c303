/*
 * Holds one text style: a Font plus fore, back, shade-to and box colours and the transparency,
 * shading and box flags. The defaults are 9-point Arial, black on a transparent white background.
 * Height and AvgWidth are plain fields that the plot code reads for layout; neither Equals nor
 * Copy touches them.
 */
using System;
using System.Drawing;

namespace MDAccess
{
    public class fontClass
    {
        public Font font = new Font("Arial", 9);
        public Color foreColor = System.Drawing.Color.Black;
        public Color backColor = System.Drawing.Color.White;
        public Color backShadetoColor = System.Drawing.Color.White;
        public Color boxColor = Color.Black;

        public int Height, AvgWidth;

        public bool bBackColorTransparent = true;
        public bool bBackColorShadeto = false;
        public bool bBox;

        public fontClass() { }

        public fontClass(int ISize)
        {
            font = new Font("Arial", (float)ISize);
        }

        /// <summary>
        /// Two styles match when font name, size, style, underline, strikeout and every colour and
        /// flag agree. The argument must be a fontClass or the cast throws.
        /// </summary>
        public override System.Boolean Equals(System.Object ofntCls2)
        {
            fontClass fntCls2 = (fontClass)ofntCls2;
            if (font.Name != fntCls2.font.Name) return false;
            if (font.Size != fntCls2.font.Size) return false;
            if (font.Style != fntCls2.font.Style) return false;

            if (font.Underline != fntCls2.font.Underline) return false;
            if (font.Strikeout != fntCls2.font.Strikeout) return false;

            if (bBackColorTransparent != fntCls2.bBackColorTransparent) return false;
            if (bBackColorShadeto != fntCls2.bBackColorShadeto) return false;
            if (foreColor != fntCls2.foreColor) return false;
            if (backColor != fntCls2.backColor) return false;
            if (backShadetoColor != fntCls2.backShadetoColor) return false;
            if (boxColor != fntCls2.boxColor) return false;
            if (this.bBox != fntCls2.bBox) return false;
            return true;
        }

        /// <summary>
        /// Copies this style into the argument, not the reverse; the Font is cloned so each object
        /// holds its own instance.
        /// </summary>
        public void Copy(fontClass fntCls2)
        {
            fntCls2.font = (Font)this.font.Clone();
            fntCls2.bBackColorTransparent = this.bBackColorTransparent;
            fntCls2.bBackColorShadeto = this.bBackColorShadeto;
            fntCls2.foreColor = this.foreColor;
            fntCls2.backColor = this.backColor;
            fntCls2.backShadetoColor = this.backShadetoColor;
            fntCls2.boxColor = this.boxColor;
            fntCls2.bBox = this.bBox;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
