// Stand-in for Silverlight's System.ComponentModel.DesignerProperties (Windows Phone SDK), which the
// desktop framework lacks: the phone view models ask it whether they run inside a design tool.
// Outside a designer the answer is always no.
namespace System.ComponentModel
{
    public static class DesignerProperties
    {
        public static bool IsInDesignTool
        {
            get { return false; }
        }
    }
}
