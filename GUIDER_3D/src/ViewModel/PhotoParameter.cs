/*
 * Two plain data holders with public fields only: photo input (number, name, key, X/Y/Z,
 * IsPointSet) and photo output (image container, file, camera).
 */
namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 写真撮影のパラメータ
    /// </summary>
    public class PhotoParameter
    {
        public int No;
        public string Name;
        public string Key;
        public double X;
        public double Y;
        public double Z;
        public bool IsPointSet;
    }

    /// <summary>
    /// 写真撮影の結果
    /// </summary>
    public class PhotoResult
    {
        public ProjectSally.Ssi.ImageContainer Container;
        public string File;
        public string Camera;
    }
}
