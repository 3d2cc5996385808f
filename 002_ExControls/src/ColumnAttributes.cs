using System;

namespace ExControls
{
    /// <summary>
    /// Kolejność kolumny, którą ExDataGridView tworzy dla właściwości.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class DisplayIndexAttribute : Attribute
    {
        public DisplayIndexAttribute(int index) { Index = index; }
        public int Index { get; private set; }
    }

    /// <summary>
    /// Szerokość kolumny (w pikselach).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class ColumnWidthAttribute : Attribute
    {
        public ColumnWidthAttribute(int width) { Width = width; }
        public int Width { get; private set; }
    }

    /// <summary>
    /// Czy kolumna jest widoczna.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class VisibleAttribute : Attribute
    {
        public VisibleAttribute(bool visible) { Visible = visible; }
        public bool Visible { get; private set; }
    }

    /// <summary>
    /// Czy tekst w kolumnie jest zawijany.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class MultilineAttribute : Attribute
    {
        public MultilineAttribute(bool multiline = true) { Multiline = multiline; }
        public bool Multiline { get; private set; }
    }
}
