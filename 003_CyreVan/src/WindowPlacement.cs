/*
 * Saves and restores a WPF window's position, size and show state as an XML string. GetPlacement
 * reads the native placement through the window handle and serializes it with the shared
 * XmlSerializer. SetPlacement deserializes such a string and applies it. WindowInteropHelper
 * returns a zero handle until the window's native window exists, so both calls need that to have
 * happened first.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using System.Linq;

namespace CyreVan
{
    public static class WindowPlacement
    {
        [DllImport("user32.dll")]
        static extern bool SetWindowPlacement(IntPtr hWnd,
            [In] ref WINDOWPLACEMENT lpwndpl);

        [DllImport("user32.dll")]
        private static extern bool GetWindowPlacement(IntPtr hWnd, out WINDOWPLACEMENT lpwndpl);

        private static Encoding enc = new UTF8Encoding();
        private static XmlSerializer serializer = new XmlSerializer(typeof(WINDOWPLACEMENT));

        public static void SetPlacement(Window window, string placementXml)
        {
            IntPtr handle = new WindowInteropHelper(window).Handle;
            WindowPlacement.SetPlacement(handle, placementXml);
        }

        public static string GetPlacement(Window window)
        {
            IntPtr handle = new WindowInteropHelper(window).Handle;
            return WindowPlacement.GetPlacement(handle);
        }

        private static void SetPlacement(IntPtr windowHandle, string placementXml)
        {
            // Empty or null input leaves the window where it is.
            if (string.IsNullOrEmpty(placementXml))
                return;

            WINDOWPLACEMENT placement;
            MemoryStream memoryStream = null;
            try
            {
                // XmlSerializer throws InvalidOperationException on malformed or mismatched XML,
                // and that case is swallowed so the window keeps its current placement.
                try
                {
                    memoryStream = new MemoryStream(WindowPlacement.enc.GetBytes(placementXml));
                    placement = (WINDOWPLACEMENT)WindowPlacement.serializer.Deserialize(memoryStream);
                    // SetWindowPlacement requires length to hold the structure's size, so it is
                    // set here rather than taken from the XML.
                    placement.length = Marshal.SizeOf(typeof(WINDOWPLACEMENT));
                    placement.flags = 0;
                    // A window saved minimized (2, SW_SHOWMINIMIZED) is restored in the normal
                    // state (1, SW_SHOWNORMAL) instead.
                    placement.showCmd = placement.showCmd == 2 ? 1 : placement.showCmd;
                    WindowPlacement.SetWindowPlacement(windowHandle, ref placement);
                }
                catch (InvalidOperationException)
                {
                }
            }
            finally
            {
                if (memoryStream != null)
                    memoryStream.Dispose();
            }
        }

        private static string GetPlacement(IntPtr windowHandle)
        {
            WINDOWPLACEMENT placement = new WINDOWPLACEMENT();
            WindowPlacement.GetWindowPlacement(windowHandle, out placement);
            using (MemoryStream memoryStream = new MemoryStream())
            {
                using (XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8))
                {
                    WindowPlacement.serializer.Serialize(xmlTextWriter, placement);
                    return WindowPlacement.enc.GetString(memoryStream.ToArray());
                }
            }
        }
    }
}
