/*
 * Turns a System.Drawing bitmap into a frozen WPF bitmap by encoding it to PNG in memory and
 * decoding that stream. A null input or any failure gives null, and converting back is not
 * supported.
 */
using System;
using System.Linq;
using System.Windows.Media.Imaging;
using System.Windows.Interop;
using System.IO;

namespace ProjectSally.Converter
{
	public class BitmapConverter : BaseConverter<System.Drawing.Bitmap ,System.Windows.Media.Imaging.BitmapSource>
	{
		private static System.Windows.Media.Imaging.BitmapSource CreateBitmapSourceFromBitmap(Stream stream)
		{
			// OnLoad reads every pixel now, so the result stays valid after the stream is
			// disposed. Single requires exactly one frame.
			var decoder = BitmapDecoder.Create(stream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
			var sourceBitmap = new WriteableBitmap(decoder.Frames.Single());
			sourceBitmap.Freeze();
			return sourceBitmap;

		}

		protected override BitmapSource Convert(System.Drawing.Bitmap value)
		{
			try
			{
				if (value == null)
					return null;

				using (MemoryStream memory = new MemoryStream())
				{
					value.Save(memory, System.Drawing.Imaging.ImageFormat.Png);
					// Rewinds after Save so that the decoder reads from the first byte.
					memory.Seek(0, SeekOrigin.Begin);
					return CreateBitmapSourceFromBitmap(memory);
				}

			}
			catch
			{
				return null;
			}
		}

		protected override System.Drawing.Bitmap ConvertBack(BitmapSource value)
		{
			throw new NotImplementedException();
		}
	}
}
