/*
 * Converts a WPF double-precision Vector3D to a SharpDX float Vector3 and back, narrowing
 * components to float precision on the way out.
 */
using System;
using SharpDX;
using System.Windows.Media.Media3D;
using HelixToolkit.Wpf.SharpDX;

namespace ProjectSally.Converter
{
	public class Vector3DToVector3Converter : BaseConverter<Vector3D, Vector3>
	{
		protected override Vector3 Convert(Vector3D vec)
		{
			return vec.ToVector3();
		}

		protected override Vector3D ConvertBack(Vector3 vec)
		{
			return vec.ToVector3D();
		}
	}
}
