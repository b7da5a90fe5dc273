// Stands in for the MiviTro CAD engine: small helpers (generic array, window messages, number format,
// action status codes, text/fill constants).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MiviTro.Generics
{
    /// <summary>The engine's growable array.</summary>
    public class vdArray<T> : IEnumerable<T>
    {
        private readonly List<T> items = new List<T>();
        public int Count => items.Count;
        public void AddItem(T item) { items.Add(item); }
        public IEnumerator<T> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }
}

namespace MiviTro.WinMessages
{
    public static class Kernel32
    {
        /// <summary>True when the program runs on the Mono virtual machine.</summary>
        public static bool IsMonoVM => Type.GetType("Mono.Runtime") != null;
    }

    public static class MessageManager
    {
        [DllImport("user32.dll", EntryPoint = "PostMessage")]
        private static extern bool NativePostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>Posts a window message (Windows only; returns false where there is no user32).</summary>
        public static bool PostMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            try { return NativePostMessage(hwnd, msg, wParam, lParam); }
            catch (Exception) { return false; }
        }
    }
}

namespace MiviTro.Serialize
{
    public static class Activator
    {
        /// <summary>The number format the engine writes numbers with (invariant).</summary>
        public static IFormatProvider GetNumberFormat() => System.Globalization.CultureInfo.InvariantCulture.NumberFormat;
    }
}

namespace MiviTro.Actions
{
    /// <summary>Outcome of a user-input action.</summary>
    public enum StatusCode { Done = 0, Cancel = 1 }
}

namespace MiviTro.Professional.Constants
{
    /// <summary>Horizontal text justification (several engine versions' names for the same values).</summary>
    public enum VdConstHorJust
    {
        VdTextHorLeft = 0,
        VdTextHorCenter = 1,
        VdTextHorRight = 2,
        VdTextAlignHFit = 5,
        vdAlignLeft = VdTextHorLeft,
        vdAlignCenter = VdTextHorCenter,
        vdAlignRight = VdTextHorRight,
        VdTextAlignLeft = VdTextHorLeft,
        VdTextAlignHCenter = VdTextHorCenter,
        VdTextAlignRight = VdTextHorRight,
    }

    /// <summary>Vertical text justification.</summary>
    public enum VdConstVerJust
    {
        VdTextVerBaseLine = 0,
        vdAlignBottom = 1,
        vdAlignTop = 3,
        VdTextAlignVBase = VdTextVerBaseLine,
    }

    public enum VdConstFill { VdFillModeSolid = 1 }
}
