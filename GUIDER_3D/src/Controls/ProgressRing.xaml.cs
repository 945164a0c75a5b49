#region Using Directives

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

#endregion

namespace ProjectSally.Controls
{
	public partial class ProgressRing: UserControl
	{
        #region RingBrush

        /// <summary>  
        /// Brush that is used to draw the actual ring. 
        /// </summary>  
        public static readonly DependencyProperty RingBrushProperty = DependencyProperty.Register("RingBrush", typeof(Brush), typeof(ProgressRing), new PropertyMetadata( new SolidColorBrush(Color.FromRgb(13, 106, 168))));

        /// <summary>  
        /// Brush that is used to draw the actual ring. 
        /// </summary>  
        public Brush RingBrush
        {
            get
            {
                // A WPF wrapper property: XAML and bindings use RingBrushProperty directly, so
                // keep logic out of these accessors.
                return (Brush)GetValue(RingBrushProperty);
            }
            set
            {
                SetValue(RingBrushProperty, value);
            }
        }
        #endregion

        /// <summary>
		///     Constructs a new instance of a ProgressRing.
		/// </summary>
		public ProgressRing()
		{
			// InitializeComponent loads ProgressRing.xaml, which creates MainGrid. It must run
			// before MainGrid is used.
			InitializeComponent();
		}
    }
}
