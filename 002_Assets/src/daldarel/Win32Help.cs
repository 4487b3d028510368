/*
 * Switches IME input for the active window on Windows: disabling detaches the window's input
 * context and keeps it with its window in static fields, and enabling reattaches it. An enable
 * only restores something after a disable on that same window.
 */
using System;
using System.Runtime.InteropServices;

namespace daldarel
{
    // Windows输入法开关：关闭时把窗口的输入法上下文摘下，打开时还回去
    public static class Win32Help
    {
        [DllImport("user32.dll")]
        private static extern IntPtr GetActiveWindow();

        [DllImport("imm32.dll")]
        private static extern IntPtr ImmAssociateContext(IntPtr hWnd, IntPtr hIMC);

        private static IntPtr savedImc = IntPtr.Zero;
        private static IntPtr savedWnd = IntPtr.Zero;

        public static void SetImeEnable(bool enable)
        {
            // 只有Windows有输入法上下文(imm32)，其它平台没有可开关的东西
            if (!RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                return;
            }
            IntPtr hWnd = GetActiveWindow();
            if (hWnd == IntPtr.Zero)
            {
                return;
            }
            if (enable)
            {
                // The context is restored only to the window it was taken from. Either way the
                // saved pair is cleared, so a second enable does nothing.
                if (savedImc != IntPtr.Zero && savedWnd == hWnd)
                {
                    ImmAssociateContext(hWnd, savedImc);
                }
                savedImc = IntPtr.Zero;
                savedWnd = IntPtr.Zero;
            }
            else
            {
                // Associating a zero context returns the previous one. When the window already has
                // none, zero comes back and the first saved context is kept.
                IntPtr old = ImmAssociateContext(hWnd, IntPtr.Zero);
                if (old != IntPtr.Zero)
                {
                    savedImc = old;
                    savedWnd = hWnd;
                }
            }
        }
    }
}
