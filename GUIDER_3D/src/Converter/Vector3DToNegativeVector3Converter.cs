/*
 * Converts between a WPF Vector3D and a SharpDX Vector3 and flips the sign each way, so a round
 * trip negates twice.
 */
using System;
using SharpDX;
using System.Windows.Media.Media3D;
using HelixToolkit.Wpf.SharpDX;

namespace ProjectSally.Converter
{
	public class Vector3DToNegativeVector3Converter : BaseConverter<Vector3D, Vector3>
	{
		protected override Vector3 Convert(Vector3D vec)
		{
			return -vec.ToVector3();
		}

		protected override Vector3D ConvertBack(Vector3 vec)
		{
			return -vec.ToVector3D();
		}
	}
}
