/*
 * Code-behind for a segment display control: on each property change it takes the character items
 * from GetCharsArray, keeps them in ValueChars and binds the SegmentsArray list to them.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using WelreTix.WPF.Segments;

namespace WelreTix.WPF
{
    /// <summary>
    /// SevenSegmentsStack.xaml 的交互逻辑
    /// </summary>
    public partial class SevenSegmentsStack : SegmentsStackBase
    {
        #region Constructor

        public SevenSegmentsStack( )
        {
            // InitializeComponent loads the markup and connects named elements such as
            // SegmentsArray, which the handler below uses.
            InitializeComponent ( );
        }

        #endregion

        #region Event Handler

        public override void OnPropertyChanged( DependencyObject sender, DependencyPropertyChangedEventArgs e )
        {
            ValueChars = GetCharsArray ( );
            SegmentsArray.ItemsSource = ValueChars;
            
        }

        #endregion

        #region Private Member

        private ObservableCollection<CharItem> ValueChars;

        #endregion
    }
}
