namespace DralaVan.Shared.Behaviors
{
    /// <summary>
    /// Holds one view and scales it with a pinch (from 1x up), moving it with a pan while zoomed.
    /// </summary>
    public class PinchToZoomContainer : ContentView
    {
        private double _startScale = 1;
        private double _currentScale = 1;

        public PinchToZoomContainer()
        {
            var pinch = new PinchGestureRecognizer();
            pinch.PinchUpdated += OnPinchUpdated;
            GestureRecognizers.Add(pinch);

            var pan = new PanGestureRecognizer();
            pan.PanUpdated += OnPanUpdated;
            GestureRecognizers.Add(pan);
        }

        private void OnPinchUpdated(object sender, PinchGestureUpdatedEventArgs e)
        {
            if (Content == null)
                return;
            switch (e.Status)
            {
                case GestureStatus.Started:
                    _startScale = Content.Scale;
                    Content.AnchorX = e.ScaleOrigin.X;
                    Content.AnchorY = e.ScaleOrigin.Y;
                    break;
                case GestureStatus.Running:
                    _currentScale = Math.Max(1, _currentScale + (e.Scale - 1) * _startScale);
                    Content.Scale = _currentScale;
                    break;
            }
        }

        private void OnPanUpdated(object sender, PanUpdatedEventArgs e)
        {
            if (Content == null || Content.Scale <= 1 || e.StatusType != GestureStatus.Running)
                return;
            Content.TranslationX = e.TotalX;
            Content.TranslationY = e.TotalY;
        }
    }
}
