// Stand-in for HelixToolkit.Wpf.SharpDX's rendering layer (render host, render context, buffer proxies,
// billboard vertices, hit testing) and for SharpDX's Effects11 variables, which GUIDER_3D's own scan
// model overrides. Nothing is drawn: no device is ever created, so these members hold values only.
using System;
using System.Collections.Generic;
using System.Windows.Media.Media3D;
using SharpDX;
using SharpDX.Direct3D11;

namespace HelixToolkit.Wpf.SharpDX
{
    public interface IBufferProxy : IDisposable
    {
        global::SharpDX.Direct3D11.Buffer Buffer { get; }
        int StructureSize { get; }
        int Count { get; }
    }

    /// <summary>A vertex buffer filled once from an array (no device here: only the count is kept).</summary>
    public class ImmutableBufferProxy<T> : IBufferProxy where T : struct
    {
        public ImmutableBufferProxy(int structureSize, BindFlags bindFlags)
        {
            StructureSize = structureSize;
            BindFlags = bindFlags;
        }

        public global::SharpDX.Direct3D11.Buffer Buffer { get; private set; }
        public int StructureSize { get; private set; }
        public BindFlags BindFlags { get; private set; }
        public int Count { get; private set; }

        public void CreateBufferFromDataArray(Device device, T[] data, int count)
        {
            Count = count;
        }

        public void Dispose()
        {
            Count = 0;
        }
    }

    public struct BillboardVertex
    {
        public const int SizeInBytes = 4 * (4 + 4 + 4);
        public Vector4 Position;
        public Color4 Color;
        public Vector4 TexCoord;
    }

    public enum BillboardType
    {
        SingleText,
        MultipleText,
        SingleImage,
    }

    /// <summary>Geometry shown facing the camera.</summary>
    public interface IBillboardText
    {
        BillboardType Type { get; }
        Vector3Collection Positions { get; }
        Vector2Collection TextureCoordinates { get; }
        Vector2Collection TextureOffsets { get; }
        IList<Color4> Colors { get; }
        void DrawTexture();
    }

    public class RenderTechnique
    {
        public RenderTechnique(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public interface IRenderTechniquesManager
    {
        IDictionary<string, RenderTechnique> RenderTechniques { get; }
    }

    /// <summary>The matrices a hit test runs with.</summary>
    public interface IRenderMatrices
    {
        Matrix ViewMatrix { get; }
        Matrix ProjectionMatrix { get; }
        double ActualWidth { get; }
        double ActualHeight { get; }
    }

    /// <summary>What one frame renders with.</summary>
    public class RenderContext : IRenderMatrices
    {
        public Matrix WorldMatrix { get; set; } = Matrix.Identity;
        public Matrix ViewMatrix { get; set; } = Matrix.Identity;
        public Matrix ProjectionMatrix { get; set; } = Matrix.Identity;
        public double ActualWidth { get; set; }
        public double ActualHeight { get; set; }
        public Camera Camera { get; set; }
        public DeviceContext DeviceContext { get; set; }
    }

    public class HitTestResult
    {
        public object ModelHit { get; set; }
        public Point3D PointHit { get; set; }
        public Vector3D NormalAtHit { get; set; }
        public double Distance { get; set; }
        public object Tag { get; set; }
        public bool IsValid { get; set; }
    }

    /// <summary>The effect variables every model sets per frame.</summary>
    public class EffectTransformVariables
    {
        public EffectMatrixVariable mWorld { get; set; }
    }

    public static class Disposer
    {
        /// <summary>Disposes the object and clears the reference.</summary>
        public static void RemoveAndDispose<T>(ref T objectToDispose) where T : class, IDisposable
        {
            if (objectToDispose != null)
            {
                objectToDispose.Dispose();
                objectToDispose = null;
            }
        }
    }
}

namespace SharpDX.Direct3D11
{
    // Stand-in for SharpDX.Direct3D11.Effects (Effects11), which is not served: the variables a model
    // sets; they keep the last value set.

    public class Effect : IDisposable
    {
        private readonly System.Collections.Generic.Dictionary<string, EffectVariable> _variables = new System.Collections.Generic.Dictionary<string, EffectVariable>();

        public EffectVariable GetVariableByName(string name)
        {
            EffectVariable variable;
            if (!_variables.TryGetValue(name, out variable))
            {
                variable = new EffectVariable(name);
                _variables[name] = variable;
            }
            return variable;
        }

        public void Dispose()
        {
        }
    }

    public class EffectVariable : IDisposable
    {
        public EffectVariable(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public EffectScalarVariable AsScalar() => new EffectScalarVariable(Name);
        public EffectVectorVariable AsVector() => new EffectVectorVariable(Name);
        public EffectMatrixVariable AsMatrix() => new EffectMatrixVariable(Name);
        public EffectShaderResourceVariable AsShaderResource() => new EffectShaderResourceVariable(Name);

        public void Dispose()
        {
        }
    }

    public class EffectScalarVariable : EffectVariable
    {
        public EffectScalarVariable(string name) : base(name) { }
        public object Value { get; private set; }
        public void Set(bool value) { Value = value; }
        public void Set(float value) { Value = value; }
        public void Set(int value) { Value = value; }
    }

    public class EffectVectorVariable : EffectVariable
    {
        public EffectVectorVariable(string name) : base(name) { }
        public Vector4 Value { get; private set; }
        public void Set(Vector4 value) { Value = value; }
    }

    public class EffectMatrixVariable : EffectVariable
    {
        public EffectMatrixVariable(string name) : base(name) { }
        public Matrix Value { get; private set; }
        public void SetMatrix(Matrix value) { Value = value; }
        public void SetMatrix(ref Matrix value) { Value = value; }
    }

    public class EffectShaderResourceVariable : EffectVariable
    {
        public EffectShaderResourceVariable(string name) : base(name) { }
        public ShaderResourceView Resource { get; private set; }
        public void SetResource(ShaderResourceView resource) { Resource = resource; }
    }

    public class EffectPass
    {
        public void Apply(DeviceContext context)
        {
        }
    }

    public class EffectTechnique : IDisposable
    {
        public EffectPass GetPassByIndex(int index) => new EffectPass();

        public void Dispose()
        {
        }
    }
}
