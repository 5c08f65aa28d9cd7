/*
 * Managed copies of the Win32 RECT, POINT and WINDOWPLACEMENT structures, used both for native
 * window-placement calls and as the XML form of a saved placement. Field order and int sizes must
 * match the native layout, and field names become the XML element names.
 */
using System;

namespace CyreVan
{
    [Serializable]
    public struct RECT
    {
        public int Left;
        public int Top;

        public int Right;
        public int Bottom;

        public RECT(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }
    }

    [Serializable]
    public struct POINT
    {
        public int X;
        public int Y;

        public POINT(int x, int y)
        {
            X = x;
            Y = y;
        }
    }

    [Serializable]
    public struct WINDOWPLACEMENT
    {
        public int length;
        public int flags;
        public int showCmd;
        public POINT minPosition;
        public POINT maxPosition;
        public RECT normalPosition;
    }
}
