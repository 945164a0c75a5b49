namespace ProjectSally.View
{
    using ProjectSally.Controls;
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Media.Animation;

    public class VisionView : BaseView, System.Windows.Markup.IComponentConnector
    {
        internal Viewer3DControl Viewer3D;
        internal RectangularPlot RectanglePlot;
        internal RingPlot RingPlot;
        internal DomePlot DomePlot;
        private bool _contentLoaded;
        public VisionView()
        {
            InitializeComponent();
            // The markup (src/View/VisionView.xaml) has no x:Class, as this class holds its generated
            // part, so no Connect call fills the named elements: they are looked up by name.
            Viewer3D = (Viewer3DControl)FindName("Viewer3D");
            RectanglePlot = (RectangularPlot)FindName("RectanglePlot");
            RingPlot = (RingPlot)FindName("RingPlot");
            DomePlot = (DomePlot)FindName("DomePlot");
            DomePlot.Viewport = Viewer3D.Viewport;
            RectanglePlot.Viewport = Viewer3D.Viewport;
            RingPlot.Viewport = Viewer3D.Viewport;
        }
        [DebuggerNonUserCode]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            Uri resourceLocater = new Uri("/GUIDER_3D;component/src/view/visionview.xaml", UriKind.Relative);
            System.Windows.Application.LoadComponent(this, resourceLocater);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        internal Delegate _CreateDelegate(Type delegateType, string handler)
        {
            return Delegate.CreateDelegate(delegateType, this, handler);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    this.Viewer3D = ((ProjectSally.Controls.Viewer3DControl)(target));
                    return;
                case 2:
                    this.RectanglePlot = ((ProjectSally.Controls.RectangularPlot)(target));
                    return;
                case 3:
                    this.RingPlot = ((ProjectSally.Controls.RingPlot)(target));
                    return;
                case 4:
                    this.DomePlot = ((ProjectSally.Controls.DomePlot)(target));
                    return;
            }
            this._contentLoaded = true;
        }
    }
}
