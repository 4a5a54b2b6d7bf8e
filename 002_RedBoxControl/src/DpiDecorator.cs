/*
 * Cancels device DPI scaling for its child: on Loaded it reads the screen's device transform and
 * applies the inverse scale as a frozen layout transform, so 1.25 gives 0.8.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace RedBoxControl
{
	public class DpiDecorator : Decorator
	{
		public DpiDecorator()
		{
			RoutedEventHandler loadedHandler = delegate(object sender, RoutedEventArgs e)
			{
				Matrix m = PresentationSource.FromVisual(this).CompositionTarget.TransformToDevice;
				ScaleTransform dpiTransform = new ScaleTransform(1.0 / m.M11, 1.0 / m.M22);
				if (dpiTransform.CanFreeze)
				{
					dpiTransform.Freeze();
				}
				LayoutTransform = dpiTransform;
			};
			this.Loaded += loadedHandler;
		}
	}
}
