/*
 * Pairs a value of any type with a display name that can be localised. When a ResourceManager is
 * attached, Name returns the resource string keyed by the stored name; otherwise it returns the
 * name itself.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.Resources;

namespace fenvaRia
{
    public class Pair<T>
    {
        public ResourceManager rm;

        private String mName;
        public String Name
        {
            get
            {
                if (rm != null)
                {
                    // Writes the key and its translation to the console on each read of Name.
                    Console.Write(mName + rm.GetString(mName));
                    return rm.GetString(mName);
                }
                return mName;
            }
            set
            {
                mName = value;
            }
        }

        private T mValue;
        /// <summary>
        /// Read-only; the value is set only through the constructor.
        /// </summary>
        public T Value
        {
            get
            {
                return mValue;
            }
        }
        public Pair(T val, String name, ResourceManager resman=null)
        {
            this.mName = name;
            this.mValue = val;
            this.rm = resman;
        }
    };
}
