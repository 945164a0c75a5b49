/*
 * Holds zoom level, sharpness, brightness and white balance as integers set once by the
 * constructor in z, s, b, w order and read-only to callers.
 */
namespace ProjectSally.Ssi
{
    public class VideoStatus
    {
        public int ZoomLevel { get; private set; }
        public int Sharpness { get; private set; }
        public int Brightness { get; private set; }
        public int WhiteBalance { get; private set; }
        public VideoStatus(int z, int s, int b, int w)
        {
            this.ZoomLevel = z;
            this.Sharpness = s;
            this.Brightness = b;
            this.WhiteBalance = w;
        }
    }
}
