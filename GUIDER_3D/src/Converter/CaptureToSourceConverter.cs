/*
 * Builds a frozen WPF image from a capture's stream by loading it into a GDI+ bitmap, re-encoding
 * it as BMP in memory and decoding that into a BitmapImage. A null capture gives null.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Drawing;
using System.IO;
using System.Windows.Media.Imaging;
using GUIDER_3D;
using Brimeto.Ssi.Interfaces.Vision.Image;

namespace ProjectSally.Converter
{
	public class CaptureToSourceConverter : BaseConverter<IImageCapture, System.Windows.Media.ImageSource>
	{
		protected override System.Windows.Media.ImageSource Convert(IImageCapture value)
		{
			if (value != null)
			{
				using (MemoryStream memory = new MemoryStream())
				using (System.Drawing.Image buf=new Bitmap(value.Stream))
				{
					buf.Save(memory, System.Drawing.Imaging.ImageFormat.Bmp);
					memory.Position = 0;

					var bitmapimage = new BitmapImage();
					bitmapimage.BeginInit();
					// OnLoad decodes during EndInit, so the image outlives the memory stream that
					// the using block disposes.
					bitmapimage.CacheOption = BitmapCacheOption.OnLoad;
					bitmapimage.CreateOptions = BitmapCreateOptions.None;
					bitmapimage.StreamSource = memory;
					bitmapimage.EndInit();
					bitmapimage.Freeze();
					return bitmapimage;
				}
			}
			return null;
		}
    }
}
