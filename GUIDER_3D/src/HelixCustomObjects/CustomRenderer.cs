using HelixToolkit.Wpf.SharpDX;
using System.Windows.Input;

namespace ProjectSally.HelixCustomObjects;

/// <summary>
/// The render techniques of the scan views: the default ones and "RenderBillboard", which the scan
/// model draws its image with.
/// </summary>
public class CustomRenderer : RenderTechniquesManager
{
    public CustomRenderer()
    {
        RenderTechniques["RenderBillboard"] = new RenderTechnique("RenderBillboard");
    }
}

/// <summary>The effects of the scan views, over the techniques of a CustomRenderer.</summary>
public class CustomEffectsManager : EffectsManager
{
    public CustomEffectsManager(IRenderTechniquesManager renderTechniquesManager)
        : base(renderTechniquesManager)
    {
    }
}

/// <summary>State of the input devices the scan model asks while rendering.</summary>
public static class InputHelper
{
    public static bool IsLeftMousePressed => Mouse.LeftButton == MouseButtonState.Pressed;
}
