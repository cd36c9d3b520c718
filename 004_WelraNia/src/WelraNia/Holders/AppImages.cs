using System;
using System.Windows.Media.Imaging;

/// <summary>
/// Holder of the app's images (missing class): the splash image that the Logo control shows. The
/// first commit holds no images, so it is a blank placeholder (Resources/SplashImage.png).
/// </summary>
internal static class AppImages
{
    internal static BitmapImage SplashImage => new BitmapImage(new Uri("pack://application:,,,/Resources/SplashImage.png"));
}
