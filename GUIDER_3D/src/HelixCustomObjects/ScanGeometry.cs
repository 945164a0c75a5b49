using HelixToolkit.Wpf.SharpDX;
using SharpDX;
using System.Collections.Generic;

namespace ProjectSally.HelixCustomObjects;

/// <summary>
/// The billboard the scan model draws the engine's image on: one quad of the view's size around
/// Center, textured with the whole image.
/// </summary>
public class ScanGeometry : Geometry3D, IBillboardText
{
    public ScanGeometry(int width, int height)
    {
        Width = width;
        Height = height;
    }

    public int Width { get; private set; }

    public int Height { get; private set; }

    public Vector3 Center { get; set; }

    public BillboardType Type => BillboardType.SingleImage;

    public Vector2Collection TextureCoordinates { get; private set; }

    public Vector2Collection TextureOffsets { get; private set; }

    public IList<Color4> Colors { get; private set; }

    /// <summary>
    /// Lays out the quad's four corners (triangle strip order): each at Center, offset by half the
    /// size, with the texture corner it shows.
    /// </summary>
    public void DrawTexture()
    {
        var w = Width / 2f;
        var h = Height / 2f;
        Positions = new Vector3Collection { Center, Center, Center, Center };
        TextureOffsets = new Vector2Collection { new Vector2(-w, h), new Vector2(w, h), new Vector2(-w, -h), new Vector2(w, -h) };
        TextureCoordinates = new Vector2Collection { new Vector2(0, 0), new Vector2(1, 0), new Vector2(0, 1), new Vector2(1, 1) };
        Colors = new List<Color4> { Color4.White, Color4.White, Color4.White, Color4.White };
    }
}
