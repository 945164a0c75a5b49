/*
 * Converts a SharpDX float Vector3 to a WPF double Vector3D, and narrows back to float when the
 * target writes to the source.
 */
using System;
using SharpDX;
using System.Windows.Media.Media3D;
using HelixToolkit.Wpf.SharpDX;

namespace ProjectSally.Converter
{
	public class Vector3ToVector3DConverter : BaseConverter<Vector3, Vector3D>
	{
		protected override Vector3D Convert(Vector3 vec)
		{
			return vec.ToVector3D();
		}

		protected override Vector3 ConvertBack(Vector3D vec)
		{
			return vec.ToVector3();
		}
	}
}
