/*
 * Wraps six comctl32 ImageList drag functions behind public methods of the same names, each
 * checking Native before it calls into the DLL. Because a DllImport is bound only when it is first
 * called, the short-circuit keeps comctl32 from being loaded at all on platforms other than
 * Win32NT.
 */
using System;
using System.Runtime.InteropServices;

namespace Secretariat
{
    /// <summary>
    /// The drag image of a dragged grid row: the common controls' ImageList drag functions on Windows. Elsewhere
    /// (Mono) there is no comctl32: the drag goes on without its image.
    /// </summary>
    public static class DragHelper
    {
        /// <summary>
        /// Computed once when the type loads; any platform other than Win32NT counts as not native.
        /// </summary>
        static readonly bool Native = Environment.OSVersion.Platform == PlatformID.Win32NT;

        [DllImport("comctl32.dll", EntryPoint = "ImageList_BeginDrag")] static extern bool BeginDrag(IntPtr himlTrack, int iTrack, int dxHotspot, int dyHotspot);
        [DllImport("comctl32.dll", EntryPoint = "ImageList_EndDrag")] static extern void EndDrag();
        [DllImport("comctl32.dll", EntryPoint = "ImageList_DragEnter")] static extern bool DragEnter(IntPtr hwndLock, int x, int y);
        [DllImport("comctl32.dll", EntryPoint = "ImageList_DragLeave")] static extern bool DragLeave(IntPtr hwndLock);
        [DllImport("comctl32.dll", EntryPoint = "ImageList_DragMove")] static extern bool DragMove(int x, int y);
        [DllImport("comctl32.dll", EntryPoint = "ImageList_DragShowNolock")] static extern bool DragShowNolock(bool fShow);

        /// <summary>
        /// Off Windows, BeginDrag reports success so the caller goes on with the drag, EndDrag does
        /// nothing and the other four report false.
        /// </summary>
        public static bool ImageList_BeginDrag(IntPtr himlTrack, int iTrack, int dxHotspot, int dyHotspot) { return !Native || BeginDrag(himlTrack, iTrack, dxHotspot, dyHotspot); }
        public static void ImageList_EndDrag() { if (Native) EndDrag(); }
        public static bool ImageList_DragEnter(IntPtr hwndLock, int x, int y) { return Native && DragEnter(hwndLock, x, y); }
        public static bool ImageList_DragLeave(IntPtr hwndLock) { return Native && DragLeave(hwndLock); }
        public static bool ImageList_DragMove(int x, int y) { return Native && DragMove(x, y); }
        public static bool ImageList_DragShowNolock(bool fShow) { return Native && DragShowNolock(fShow); }
    }
}
