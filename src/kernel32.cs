/*
 * Exposes the Win32 IsProcessorFeaturePresent call, along with the feature numbers for SSE and
 * SSE2.
 */
using System.Runtime.InteropServices;

namespace fenvaRia
{
    class kernel32
    {
        public const int PF_XMMI_INSTRUCTIONS_AVAILABLE = 6; //SSE instructions
        public const int PF_XMMI64_INSTRUCTIONS_AVAILABLE = 10; //SSE2 instructions


        [DllImport("kernel32.dll")]
        public static extern bool IsProcessorFeaturePresent(uint ProcessorFeature);

    }
}
