/*
 * Names the two special mode numbers for the current and the registry-stored display settings.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.Resources;

namespace fenvaRia
{
    public enum screenSettings
    {
        ENUM_CURRENT_SETTINGS = -1,
        ENUM_REGISTRY_SETTINGS = -2
    };
}
