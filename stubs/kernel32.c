/* Stand-in for Windows' kernel32.dll IsProcessorFeaturePresent, which these machines lack.
 * Mono maps kernel32.dll to its own symbols, so this library is loaded with LD_PRELOAD (stubs/run)
 * and found among the process's global symbols.
 * Feature 10 (SSE2) is answered from the real processor: on x86 its own flag, elsewhere false. */

int IsProcessorFeaturePresent(unsigned int feature)
{
#if defined(__i386__) || defined(__x86_64__)
    if (feature == 10)
    {
        __builtin_cpu_init();
        return __builtin_cpu_supports("sse2") != 0;
    }
#endif
    return 0;
}
