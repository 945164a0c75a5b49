/*
 * Shows survey JPG thumbnails from the view model's thumbnail folder in rows of five, plus an
 * overlay that shows one picture at a larger size. The view model calls UpdateThumbnail to build
 * the rows and GetRecaptureIndex to learn which picture the user last opened, through delegates
 * wired in the constructor. Clicking a thumbnail, or pressing the previous and next buttons, loads
 * the matching large picture and records its sorted position in _recaptureIndex. Hiding the view
 * clears that state and the rows, so the next UpdateThumbnail starts from an empty panel.
 * LogicalStringComparer sorts the file names in natural order, so 9.JPG comes before 10.JPG.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ProjectSally.ViewModel;

namespace ProjectSally.View
{
    /// <summary>
    /// 点検測量サムネイル一覧画面
    /// </summary>
    public partial class PointSurveyThumbnailView : BaseView
    {
        /// <summary>
        /// Number of .JPG thumbnails found by the last UpdateThumbnail; it sets the wraparound
        /// limit for overlay stepping and the total shown in the counter.
        /// </summary>
        int _fileCount = 0;
        /// <summary>
        /// Sorted position of the picture open in the overlay, or -1 before any is opened; the view
        /// model reads it through GetRecaptureIndex.
        /// </summary>
        int _recaptureIndex = -1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PointSurveyThumbnailView()
        {
            InitializeComponent();
            
            this.stacks.Children.Clear();
            // The callbacks are attached only if the DataContext is already this view model at
            // this point; a context assigned later gets no delegates from this constructor.
            if (this.DataContext is PointSurveyThumbnailViewModel vm)
            {
                vm.UpdateThumbnail = new Action(() => UpdateThumbnail());
                vm.GetRecaptureIndex = new Func<int>(() => GetRecaptureIndex());
            }
            this.IsVisibleChanged += (s, e) =>
            {
                // When the view is hidden, this drops the large picture and every thumbnail row
                // and returns the overlay to its closed state, because UpdateThumbnail appends
                // rows without clearing first.
                if (!this.IsVisible)
                {
                    this.largeImage.Source = null;
                    this._fileCount = 0;
                    this._recaptureIndex = -1;
                    this.stacks.Children.Clear();
                    this.overlayGrid.Visibility = Visibility.Hidden;
                    this.backRectangle.Visibility = Visibility.Hidden;
                    this.acceptButton.Visibility = Visibility.Visible;
                }
            };
        }
        
        private void UpdateThumbnail()
        {
            if (this.DataContext is PointSurveyThumbnailViewModel vm)
            {
                var index = 0;
                // GetFiles returns full paths, and the case-sensitive EndsWith keeps only names
                // ending in upper-case .JPG, so .jpg files are skipped.
                var fileNames = Directory.GetFiles(PointSurveyThumbnailViewModel.ThumbnailPath).Where(x => x.EndsWith(".JPG")).ToArray();
                this._fileCount = fileNames.Length;
                // A natural sort puts 2.JPG before 10.JPG; a plain ordinal sort would reverse
                // them, and the position numbers would no longer match.
                Array.Sort(fileNames, new LogicalStringComparer());
                foreach (var fileName in fileNames)
                {
                    Grid grid;
                    // Five pictures per row: every fifth picture starts a new five-column Grid,
                    // and the others join the last row added. For example, index 7 goes to the
                    // second row, column 2.
                    if (index % 5 == 0)
                    {
                        grid = new Grid();
                        grid.Margin = new Thickness(8);
                        grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
                        grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
                        grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
                        grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
                        grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
                        this.stacks.Children.Add(grid);
                    }
                    else
                    {
                        // This relies on the last child of stacks being the row started at the
                        // previous multiple of five, which holds as long as nothing else adds
                        // children between rows.
                        grid = this.stacks.Children[this.stacks.Children.Count - 1] as Grid;
                    }

                    Image image = new Image();
                    image.VerticalAlignment = VerticalAlignment.Center;
                    image.HorizontalAlignment = HorizontalAlignment.Center;
                    // The Tag stores the zero-based sorted position as text; the click handler
                    // parses it back to choose the large picture.
                    image.Tag = index.ToString();
                    image.MouseDown += (s, e) =>
                    {
                        // The large picture is looked up by this position, not by the thumbnail's
                        // file name, and the same position becomes _recaptureIndex; the accept
                        // button stays hidden while the overlay is open.
                        DecodeFrom(int.Parse((string)(s as Image).Tag));
                        this.overlayGrid.Visibility = Visibility.Visible;
                        this.backRectangle.Visibility = Visibility.Visible;
                        this.acceptButton.Visibility = Visibility.Hidden;
                        this._recaptureIndex = int.Parse((string)(s as Image).Tag);
                    };
                    // BitmapCacheOption.OnLoad decodes the whole image before the stream is
                    // disposed, so the Image keeps its pixels without holding the file open.
                    using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                    {
                        var bmp = System.Windows.Media.Imaging.BitmapDecoder.Create(stream, System.Windows.Media.Imaging.BitmapCreateOptions.None, System.Windows.Media.Imaging.BitmapCacheOption.OnLoad);
                        image.Source = bmp.Frames[0];
                    }

                    // The caption shows a 1-based count (index 0 gives 1枚目) and sits at the
                    // top-left of the same cell, on top of the image.
                    Label label = new Label()
                    {
                        VerticalAlignment = VerticalAlignment.Top,
                        HorizontalAlignment = HorizontalAlignment.Left,
                        Style = Application.Current.Resources[typeof(Label)] as Style,
                        Content = (index + 1).ToString() + "枚目",
                        Background = System.Windows.Media.Brushes.White,
                        Padding = new Thickness(5, 0, 5, 0),
                    };

                    Grid.SetColumn(image, index % 5);
                    Grid.SetColumn(label, index % 5);
                    grid.Children.Add(image);
                    grid.Children.Add(label);
                    index++;
                }
            }
        }

        /// <summary>
        /// Closing the overlay leaves _recaptureIndex as it is, so GetRecaptureIndex still reports
        /// the last picture viewed.
        /// </summary>
        private void OnCloseOverlay(object sender, RoutedEventArgs e)
        {
            this.overlayGrid.Visibility = Visibility.Hidden;
            this.backRectangle.Visibility = Visibility.Hidden;
            this.acceptButton.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// The view model calls this through its GetRecaptureIndex delegate; -1 means no picture
        /// has been opened since the view was last hidden.
        /// </summary>
        private int GetRecaptureIndex()
        {
            return this._recaptureIndex;
        }

        /// <summary>
        /// Steps back one picture and wraps from the first to the last. With 5 files, index 0
        /// becomes -1 and then 4.
        /// </summary>
        private void OnPrevIndex(object sender, RoutedEventArgs e)
        {
            this._recaptureIndex--;
            if (this._recaptureIndex < 0)
            {
                this._recaptureIndex = this._fileCount - 1;
            }

            DecodeFrom(this._recaptureIndex);
        }

        /// <summary>
        /// Steps forward and wraps from the last to the first. With 5 files, index 4 becomes 5,
        /// which exceeds 4, so it resets to 0.
        /// </summary>
        private void OnNextIndex(object sender, RoutedEventArgs e)
        {
            this._recaptureIndex++;
            if (this._recaptureIndex > this._fileCount - 1)
            {
                this._recaptureIndex = 0;
            }

            DecodeFrom(this._recaptureIndex);
        }

        /// <summary>
        /// Loads the large version at a sorted position. The path is ThumbnailPath followed by 'l',
        /// a backslash and the position, so position 3 ends in l\3.JPG. The counter is then
        /// updated.
        /// </summary>
        private void DecodeFrom(int index)
        {
            var imagename = string.Format("{0}l\\{1}.JPG", PointSurveyThumbnailViewModel.ThumbnailPath, index);
            using (FileStream stream = new FileStream(imagename, FileMode.Open, FileAccess.Read))
            {
                var bmp = System.Windows.Media.Imaging.BitmapDecoder.Create(stream, System.Windows.Media.Imaging.BitmapCreateOptions.None, System.Windows.Media.Imaging.BitmapCacheOption.OnLoad);
                this.largeImage.Source = bmp.Frames[0];
            }

            // The counter is 1-based: position 2 of 5 files shows 3 / 5.
            this.largeIndex.Text = string.Format("{0} / {1}", index + 1, this._fileCount);
        }
    }

    /// <summary>
    /// 自然順にソートするための比較インターフェイスです
    /// </summary>
    /// <remarks>
    /// 大文字、小文字区別、空白除去、数分解をした上で、前から順に比較します
    /// </remarks>
    public class LogicalStringComparer : IComparer, IComparer<string>
    {
        /// <summary>
        /// When true, characters are upper-cased before comparison; the parameterless constructor
        /// leaves it false, and that is the one UpdateThumbnail uses.
        /// </summary>
        private bool _ignoreCase = false;

        /// <summary>
        /// このクラスのコンストラクタです
        /// </summary>
        /// <param name="ignoreCase">文字列の比較で大文字小文字を区別するか否か</param>
        /// <example>
        /// fileList.Sort(new LogicalStringComparer(true));
        /// </example>
        public LogicalStringComparer(bool ignoreCase) : base()
        {
            _ignoreCase = ignoreCase;
        }

        /// <summary>
        /// このクラスのコンストラクタです
        /// </summary>
        /// <example>
        /// fileList.Sort(new LogicalStringComparer());
        /// </example>
        public LogicalStringComparer() : this(false)
        {
        }
                
        #region IComparer メンバ
        
        /// <summary>
        /// 二つの string オブジェクトを比較し、互いに対してその値が小さいか、大きいか、等しいかを示す整数を返します。
        /// </summary>
        /// <param name="a">比較する最初の文字列</param>
        /// <param name="b">比較する2 番目の文字列</param>
        /// <returns>比較の結果、 aはbより大きければプラスの整数、小さければマイナスの整数、同じであればゼロを返します</returns>
        public int Compare(string a, string b)
        {
            // Both Compare overloads end here and pass the case setting chosen at construction.
            return LogStrCmp0(a, b, _ignoreCase);
        }
        
        /// <summary>
        /// 二つの string オブジェクトを比較し、互いに対してその値が小さいか、大きいか、等しいかを示す整数を返します。
        /// </summary>
        /// <param name="a">比較する最初の文字列</param>
        /// <param name="b">比較する2 番目の文字列</param>
        /// <returns>比較の結果、aはbより大きければプラスの整数、小さければマイナスの整数、同じであればゼロを返します</returns>
        public int Compare(object a, object b)
        {
            // The non-generic overload compares the objects by their ToString text.
            string sa = a.ToString();
            string sb = b.ToString();

            return Compare(sa, sb);
        }
        
        #endregion
        
        #region static methods
      
        /// <summary>
        /// 指定された文字列のインデックスの文字を返します
        /// </summary>
        /// <param name="s">文字列</param>
        /// <param name="index">文字のインデックス</param>
        /// <returns>指定された文字列のインデックスの文字を返します。マイナスや文字数をオーバーしていた場合は0を返します。</returns>
        static private char GetChar(string s, int index)
        {

            // Out-of-range positions give '\0', which the loops treat as the end of the string;
            // '\0' is neither a digit nor whitespace, so the skipping and digit loops stop there.
            if (0 > index || s.Length <= index)
            {
                return '\0';
            }
            return s[index];
        }
        
        /// <summary>
        /// 文字が0-9のいずれかであるか調べます
        /// </summary>
        /// <param name="c">文字</param>
        /// <returns>0-9のいずれかであればtrue、それ以外であればfalse</returns>
        static private bool IsDigit(char c) => ('0' <= c && c <= '9');
        
        /// <summary>
        /// 文字がスペースであるか調べます
        /// </summary>
        /// <param name="c">文字</param>
        /// <returns>スペースであればtrue、それ以外であればfalse</returns>
        static private bool IsSpace(char c) =>char.IsWhiteSpace(c);
                
        static private char ToUpper(char c) => Char.ToUpper(c, CultureInfo.InvariantCulture);

        // 数の右側を比較するためのstrCmp関数
        static private int CompareRight(string a, string b, int ai, int bi)
        {
            int bias = 0;

            // Walks both digit runs in step; the run that ends first is the shorter number and
            // sorts first. For example, with 9 and 10, at the second position a has no digit and b
            // does, so the result is -1.
            for (; ; ai++, bi++)
            {
                char ca = GetChar(a, ai);
                char cb = GetChar(b, bi);
                if (!IsDigit(ca) && !IsDigit(cb))
                {
                    return bias;
                }
                else if (!IsDigit(ca))
                {
                    return -1;
                }
                else if (!IsDigit(cb))
                {
                    return 1;
                }
                else if (ca < cb)
                {
                    if (bias != 0) { bias = -1; }
                }
                else if (ca > cb)
                {
                    if (bias != 0) { bias = 1; }
                }
                else if (ca == 0 && cb == 0)
                {
                    return bias;
                }
            }
        }

        // 数の左側を比較するためのstrCmp関数
        static private int CompareLeft(string a, string b, int ai, int bi)
        {
            // Used when a digit run starts with '0': digits are compared left to right like text,
            // so 007 sorts before 05. If one run ends while the other continues, the shorter run
            // sorts first; equal runs return 0.
            for (; ; ai++, bi++)
            {
                char ca = GetChar(a, ai);
                char cb = GetChar(b, bi);
                if (!IsDigit(ca) && !IsDigit(cb))
                {
                    return 0;
                }
                else if (!IsDigit(ca))
                {
                    return -1;
                }
                else if (!IsDigit(cb))
                {
                    return 1;
                }
                else if (ca < cb)
                {
                    return -1;
                }
                else if (ca > cb)
                {
                    return 1;
                }
            }
        }
        
        static private int LogStrCmp0(string a, string b, bool foldCase)
        {
            // A null string sorts before any non-null string, and two nulls are equal.
            if (a == null)
            {
                if (b == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else if (b == null)
            {
                return 1;
            }

            int ai = 0, bi = 0;
            char ca, cb;

            while (true)
            {
                ca = GetChar(a, ai);
                cb = GetChar(b, bi);

                // Whitespace is skipped on each side independently, so "a b" and "ab" compare
                // equal.
                while (Char.IsWhiteSpace(ca))
                {
					ai++;
					ca = GetChar(a, ai);
                }
				while (Char.IsWhiteSpace(cb))
				{
					bi++;
					cb = GetChar(b, bi);
				}

                // 数字が続くなら数値上の多寡、ないし字数の比較をする
                if (IsDigit(ca) && IsDigit(cb))
                {
                    // If either run starts with '0', the runs are compared as text; otherwise
                    // CompareRight ranks them by length. A zero result leaves the decision to the
                    // character-by-character test below, so 12 and 13 are equal in length and
                    // differ first at '2' < '3'.
                    bool fractional = (ca == '0' || cb == '0');

                    if (fractional)
                    {
                        // コードポイントの比較でトライ
                        int result = CompareLeft(a, b, ai, bi);
                        if (result != 0)
                        {
                            return result;
                        }
                    }
                    else
                    {
                        int result = CompareRight(a, b, ai, bi);
                        if (result != 0)
                        {
                            return result;
                        }
                    }
                }

                // Both strings ended together with every compared character equal. If only one has
                // ended, its '\0' is smaller than any other character, so a prefix sorts first.
                if (ca == '\0' && cb == '\0')
                {
                    // The strings compare the same.
                    return 0;
                }

                if (foldCase)
                {
                    // Char.ToUpper without a culture argument uses the current culture.
                    ca = Char.ToUpper(ca);
                    cb = Char.ToUpper(cb);
                }

                if (ca < cb)
                {
                    return -1;
                }
                else if (ca > cb)
                {
                    return +1;
                }

                ++ai; ++bi;

            }
        }

        #endregion
        
        /// <summary>
        /// These public shortcuts ignore the instance's case setting: LogStrCmp always compares
        /// case-sensitively, and LogStrCmpCaseCmp always upper-cases first.
        /// </summary>
        public int LogStrCmp(string a, string b)
        {
            return LogStrCmp0(a, b, false);
        }
        
        public int LogStrCmpCaseCmp(string a, string b)
        {
            return LogStrCmp0(a, b, true);
        }
    }
}
