/*
 * Describes a display mode by width, height and refresh rate. It gives a readable label and a
 * single integer for comparing or sorting modes.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.Resources;


namespace fenvaRia
{
    public class Resolution
    {
        private int mWidth;
        public int Width
        {
            get
            {
                return mWidth;
            }
            set
            {
                mWidth = value;
            }
        }

        private int mHeight;
        public int Height
        {
            get
            {
                return mHeight;
            }
            set
            {
                mHeight = value;
            }
        }

        private int mRefresh;
        public int Refresh
        {
            get
            {
                return mRefresh;
            }
            set
            {
                mRefresh = value;
            }
        }
        public string Name
        {
            get
            {
                // For 1920, 1080 and 60, this gives "1920 x 1080 60Hz".
                return Width + " x " + Height + " " + Refresh + "Hz";
            }
        }
        public int Value
        {
            get
            {
                // Pixel count plus refresh, so 1920, 1080 and 60 give 2073660. Between modes of
                // equal size, the higher refresh rate gives the higher value.
                return mWidth * mHeight + mRefresh;
            }
        }

        public Resolution(int width, int height, int refresh)
        {
            mWidth = width;
            mHeight = height;
            mRefresh = refresh;
        }
    }
}
