using System;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Windows.Controls;

namespace RedBoxControl
{
    /// <summary>
    /// Immutable bundle of three labels and a number; the number is stored but no property exposes
    /// it.
    /// </summary>
    public class NotificationMessage
    {
        private readonly string _label1;
        private readonly string _label2;
        private readonly string _label3;
        private readonly double _value;

        public NotificationMessage(string label1, string label2, string label3, double value)
        {
            _label1 = label1;
            _label2 = label2;
            _label3 = label3;
            _value = value;
        }

        public string Label1
        {
            get { return _label1; }
        }

        public string Label2
        {
            get { return _label2; }
        }

        public string Label3
        {
            get { return _label3; }
        }
    }

    class NotificationWindowManager
    {
        private double                       _Left;
        private double                       _Top;
        private NotificationWindow _Window;
        
        private readonly System.Threading.Timer _NotificationCloseTimer;
        private const int CloseDelay = 5000;

        public NotificationWindowManager(Double screenWidth, double screenHeight, double popupWidth, double popupHeight) {
            // Places the popup flush with the right screen edge; the top starts at the screen
            // height, below the visible area.
            _Left = screenWidth - popupWidth;
            _Top = screenHeight;
            // Created without a due time, so the timer stays idle until Show arms it.
            _NotificationCloseTimer = new System.Threading.Timer(CloseCallback);
        }

        public void Show(NotificationMessage msg) {
            // An open popup only takes the new labels; otherwise one opens below the screen's
            // bottom edge and slides up into view.
            if (_Window == null) {
                _Window = new NotificationWindow();
                _Window.DataContext = msg;
                _Window.Left = _Left;
                _Window.Top = _Top;
                _Window.Show();
                var slide = new DoubleAnimation(_Top, _Top - _Window.Height, TimeSpan.FromMilliseconds(500));
                _Window.BeginAnimation(Window.TopProperty, slide);
            } else {
                _Window.DataContext = msg;
            }
            // Each message restarts the countdown, so the popup hides a few seconds after the last.
            _NotificationCloseTimer.Change(CloseDelay, System.Threading.Timeout.Infinite);
        }

        public void Hide() {
            // Throws if no window is open, since _Window is null after a previous Hide.
            _Window.Close();
            _Window = null;
        }

        void CloseCallback(object state) {
            MethodInvoker action = Hide;
            // The timer callback runs on a pool thread; Invoke moves the close onto the UI thread
            // and waits for it.
            Application.Current.Dispatcher.Invoke(action);
        }
        private delegate void MethodInvoker();
    }
}
