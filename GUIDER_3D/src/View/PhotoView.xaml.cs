/*
 * Shows a captured image full-screen with its capture time, optional point number, name and X/Y/Z
 * labels, and a marker canvas over a beam or given point, then saves the rendered grid as a JPEG
 * in the project's Photo folder. StartPhoto overloads build the window through private
 * constructors, all chaining to the one that decodes the image and stamps _captureDate, and show
 * it modally on a dispatcher. When RegRecAndShot.IsShowResult is false the window is invisible and
 * saves and closes itself once loaded. The numbered-point overload also copies the JPEG to a
 * sequential IMG file and returns its name.
 */
using MessageDefine;
using ProjectSally.Properties;
using ProjectSally.Ssi;
using ProjectSally.View.Popup;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Melvovex.Shared.Extension;

namespace ProjectSally.View
{
	public partial class PhotoView : Window
	{
		#region Member variable
		/// <summary>
		/// Set once at construction; shown in the labels and used in the saved file's name, rather
		/// than the time of saving.
		/// </summary>
		private DateTime _captureDate;
		/// <summary>
		/// Optional subfolder under Photo; empty saves directly into Photo.
		/// </summary>
		private string _key = string.Empty;
		#endregion

		#region Public property
		/// <summary>
		/// When true, saving also copies the JPEG to a numbered IMG file.
		/// </summary>
		public bool NeedOriginalSave { get; set; } = false;
		public string FileName { get; private set; } = string.Empty;
		#endregion

		#region Constructor
		private PhotoView(ImageContainer container)
		{
			InitializeComponent();
			Width = App.WorkAreaWidth;
			Height = App.WorkAreaHeight;
			_captureDate = DateTime.Now;
			captureDayText.Text = _captureDate.ToString(@"yyyy/MM/dd");
			captureTimeText.Text = _captureDate.ToString(@"HH:mm:ss");
			// Re-encoded to BMP in memory for BitmapImage; OnLoad caching and Freeze let the
			// stream be disposed once EndInit returns.
			using (var ms = new MemoryStream())
			{
				using (var bmp = new Bitmap(container.CaptureImage.Stream))
				{
					bmp.Save(ms, ImageFormat.Bmp);
					ms.Position = 0;
                    
					var source = new BitmapImage();
					source.BeginInit();
					source.CacheOption = BitmapCacheOption.OnLoad;
					source.CreateOptions = BitmapCreateOptions.None;
					source.StreamSource = ms;
					source.EndInit();
					source.Freeze();
					capture.Source = source;
					viewbox1.Width = bmp.Width;
					viewbox2.Width = bmp.Width;
				}
			}
			centerCanvas.Visibility = Visibility.Visible;
            
			var beam = container.GetTelescopeBeam();
			double width = container.CaptureImage.Width;
			double height = container.CaptureImage.Height;
			// The width terms cancel to beam.X * 2592 - 250; e.g. beam.X = 0.5 gives 1296 - 250 =
			// 1046. Top works alike with 1944.
			Canvas.SetLeft(centerCanvas, beam.X * width * (2592 / width) - 250);
			Canvas.SetTop(centerCanvas, beam.Y * height * (1944 / height) - 250);

			// Transparent window that OnLoaded saves and closes, storing the photo without user
			// input.
			if (ProjectManager.GetContainer<RegRecAndShot>().IsShowResult == false)
			{
				this.Opacity = 0;
				Loaded += OnLoaded;
			}
		}

		private void OnLoaded(object sender, RoutedEventArgs e)
		{
			// Deferred to Loaded because captureGrid's ActualWidth and ActualHeight, used for
			// rendering, are zero before layout.
			OnStoreClick(null, null);
			Loaded -= OnLoaded;
			Close();
		}

		private PhotoView(ImageContainer container, System.Windows.Point center)
			: this(container)
		{
			double width = container.CaptureImage.Width;
			double height = container.CaptureImage.Height;
			// Replaces the beam-based position set by the chained constructor with the caller's
			// center.
			Canvas.SetLeft(centerCanvas, center.X * width * (2592 / width) - 250);
			Canvas.SetTop(centerCanvas, center.Y * height * (1944 / height) - 250);
		}

		private PhotoView(ImageContainer container, string key)
			: this(container)
		{
			_key = key;
		}

		private PhotoView(ImageContainer container, string key, int no, string name, double x, double y, double z)
			: this(container)
		{
			_key = key;
			capturePnoText.Text = no.ToString();
			capturePnmText.Text = name;
			if (no > 0)
			{
				capturePnoHeader.Visibility = Visibility.Visible;
				capturePnoText.Visibility = Visibility.Visible;
				capturePnmHeader.Visibility = Visibility.Visible;
				capturePnmText.Visibility = Visibility.Visible;
			}
			captureXText.Text = $"{x:F3} m";
			captureYText.Text = $"{y:F3} m";
			captureZText.Text = $"{z:F3} m";
			// Each coordinate label shows only when its value is not IsEmpty.
			if (!x.IsEmpty())
			{
				captureXHeader.Visibility = Visibility.Visible;
				captureXText.Visibility = Visibility.Visible;
			}
			if (!y.IsEmpty())
			{
				captureYHeader.Visibility = Visibility.Visible;
				captureYText.Visibility = Visibility.Visible;
			}
			if (!z.IsEmpty())
			{
				captureZHeader.Visibility = Visibility.Visible;
				captureZText.Visibility = Visibility.Visible;
			}
		}
		#endregion

		#region Public API
		/// <summary>
		/// Shows modally via the owner's dispatcher, or the application's when owner is null; the
		/// task completes after the dialog closes.
		/// </summary>
		public static async Task StartPhoto(Window owner, ImageContainer container)
		{
			var v = new PhotoView(container);
			if (owner != null)
			{
				v.Owner = owner;
				await owner.Dispatcher.InvokeAsync(v.ShowDialog);
			}
			else
			{
				await Application.Current.Dispatcher.InvokeAsync(v.ShowDialog);
			}
		}

		public static async Task StartPhoto(Window owner, ImageContainer container, System.Windows.Point center)
		{
			var v = new PhotoView(container, center);
			if (owner != null)
			{
				v.Owner = owner;
				await owner.Dispatcher.InvokeAsync(v.ShowDialog);
			}
			else
			{
				await Application.Current.Dispatcher.InvokeAsync(v.ShowDialog);
			}
		}

		public static async Task StartPhoto(Window owner, ImageContainer container, string key)
		{
			var v = new PhotoView(container, key);
			if (owner != null)
			{
				v.Owner = owner;
				await owner.Dispatcher.InvokeAsync(v.ShowDialog);
			}
			else
			{
				await Application.Current.Dispatcher.InvokeAsync(v.ShowDialog);
			}
		}

		public static async Task<string> StartPhoto(
			Window owner, ImageContainer container, string key,
			int no, string name, double x, double y, double z)
		{
			// The only overload that sets NeedOriginalSave and returns FileName.
			var v = new PhotoView(container, key, no, name, x, y, z)
			{
				NeedOriginalSave = true,
			};
			if (owner != null)
			{
				v.Owner = owner;
				await owner.Dispatcher.InvokeAsync(v.ShowDialog);
			}
			else
			{
				await Application.Current.Dispatcher.InvokeAsync(v.ShowDialog);
			}
			return v.FileName;
		}
		#endregion

		#region Event handler
		private void OnEscapeClick(object sender, RoutedEventArgs e)
		{
			Close();
		}

		private void OnStoreClick(object sender, RoutedEventArgs e)
		{
			// Saves under RootDir/project/Photo, plus a _key subfolder if set, creating folders as
			// needed.
			var dir = Path.Combine(App.RootDir, ProjectManager.CurrentProject.Name, "Photo");
			if (!Directory.Exists(dir))
			{
				Directory.CreateDirectory(dir);
			}
			if (!string.IsNullOrEmpty(_key))
			{
				dir = Path.Combine(dir, _key);
				if (!Directory.Exists(dir))
				{
					Directory.CreateDirectory(dir);
				}
			}
			// Renders captureGrid at 96 DPI so the labels and marker appear in the JPEG.
			var target = new RenderTargetBitmap(
				(int)captureGrid.ActualWidth,
				(int)captureGrid.ActualHeight,
				96, 96, PixelFormats.Pbgra32);
			target.Render(captureGrid);
			var enc = new JpegBitmapEncoder();
			enc.Frames.Add(BitmapFrame.Create(target));
			var file = Path.Combine(dir, string.Format(@"Photo_{0:yyyyMMdd_HHmmss}.JPG", _captureDate));
			// On a name clash, tries _1, _2 and so on; e.g. if the base name and _1 exist, _2 is
			// used.
			if (File.Exists(file))
			{
				int count = 1;
				while (File.Exists(file.Replace(".JPG", string.Format(@"_{0}.JPG", count))))
				{
					count++;
				}
				file = Path.Combine(dir, string.Format(@"Photo_{0:yyyyMMdd_HHmmss}_{1}.JPG", _captureDate, count));
			}
			using (var fs = File.Create(file))
			{
				enc.Save(fs);
			}
			if (NeedOriginalSave)
			{
				// Picks the first unused IMG_nnnn.JPG from 0001 in the "<project> Files" folder;
				// e.g. with 0001 and 0002 existing it gives 0003.
				int count = 1;
				string file2 = Path.Combine(App.RootDir, ProjectManager.CurrentProject.Name, ProjectManager.CurrentProject.Name + " Files", string.Format(@"IMG_{0:0000}.JPG", count));
				if (File.Exists(file2))
				{
					count++;
					while (true)
					{
						file2 = Path.Combine(App.RootDir, ProjectManager.CurrentProject.Name, ProjectManager.CurrentProject.Name + " Files", string.Format(@"IMG_{0:0000}.JPG", count));
						if (!File.Exists(file2)) break;
						count++;
					}
				}
				if (File.Exists(file))
				{
					File.Copy(file, file2);
					this.FileName = new FileInfo(file2).Name;
				}
			}
			Close();
		}
		#endregion
	}

	/// <summary>
	/// Interaction logic for ProgramDataView.xaml
	/// </summary>
	public partial class ProgramDataView : BaseView
	{
		/// <summary>
		/// Loads the XAML only; holds no logic.
		/// </summary>
		public ProgramDataView()
		{
			InitializeComponent();
		}

	}
}
