using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace WelreTix
{
    /// <summary>
    /// 仪表盘上额外的一个标记值，画一条该颜色的刻度及数值
    /// </summary>
    public class MarkValue
    {
        /// <summary>
        /// 标记的数值
        /// </summary>
        public float Value { get; set; }

        /// <summary>
        /// 标记的颜色
        /// </summary>
        public Color Color { get; set; }

        /// <summary>
        /// 标记刻度线的宽度
        /// </summary>
        public float LineWidth { get; set; }
    }

    /// <summary>
    /// 仪表盘的标记值集合，增删时重绘所属的控件
    /// </summary>
    public class MarkValueCollection : Collection<MarkValue>
    {
        /// <summary>
        /// The owning control sets this. While it is null, changes are kept but nothing repaints.
        /// </summary>
        internal Control control;

        /// <inheritdoc/>
        protected override void InsertItem( int index, MarkValue item )
        {
            // Only adding, removing and clearing repaint. Editing a MarkValue's own properties
            // does not.
            base.InsertItem( index, item );
            // Invalidated after the change, so the next paint sees the new list.
            control?.Invalidate( );
        }

        /// <inheritdoc/>
        protected override void RemoveItem( int index )
        {
            base.RemoveItem( index );
            control?.Invalidate( );
        }

        /// <inheritdoc/>
        protected override void ClearItems( )
        {
            base.ClearItems( );
            control?.Invalidate( );
        }
    }
}
