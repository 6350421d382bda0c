using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WelreTix.WPF.Segments;

namespace WelreTix.WPF
{
    /// <summary>
    /// 分段数码管组的基类：显示的值每变化一次就调用 OnPropertyChanged，由子类重建各个字符
    /// </summary>
    public class SegmentsStackBase : UserControl
    {
        /// <summary>
        /// <see cref="Value"/> 属性的依赖项
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register( "Value", typeof( string ), typeof( SegmentsStackBase ),
            new PropertyMetadata( string.Empty, ( sender, e ) => ((SegmentsStackBase)sender).OnPropertyChanged( sender, e ) ) );

        /// <summary>
        /// 显示的值
        /// </summary>
        public string Value
        {
            // Backed by ValueProperty, whose callback runs OnPropertyChanged only when the value
            // really changes. Subclasses rebuild their characters there.
            get { return (string)GetValue( ValueProperty ); }
            set { SetValue( ValueProperty, value ); }
        }

        /// <summary>
        /// 显示的值变化时调用
        /// </summary>
        public virtual void OnPropertyChanged( DependencyObject sender, DependencyPropertyChangedEventArgs e )
        {
        }

        /// <summary>
        /// 将显示的值拆分为每个字符一项
        /// </summary>
        protected ObservableCollection<CharItem> GetCharsArray( )
        {
            // A null value gives an empty collection. Each UTF-16 char, a dot included, becomes
            // its own item.
            return new ObservableCollection<CharItem>( (Value ?? string.Empty).Select( m => new CharItem { Char = m } ) );
        }
    }
}
