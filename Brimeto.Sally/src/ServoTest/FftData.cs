using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.ServoTest
{
	/// <summary>
	///  Container of FFT amplitude values. 
	///  An index into the this array represent the frequency 
	///  in the reply on channel 2
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter)), Data]
	public class FftData : DeviceValueType
	{
		/// <summary>
		/// Must stay equal to the literal returned by Type_Id. The two are kept as separate values,
		/// so change both together.
		/// </summary>
		public const ushort TypeId = 0x140B;

		private TArray<TD64> data;

		/// <summary> Initializes a new instance of the <see cref="FftData"/> class. </summary>
		public FftData() : this(new TArray<TD64>()) {}


		/// <summary> Initializes a new instance of the <see cref="FftData"/> class. </summary>
		/// <param name="data"> Value to assign to the Data property</param>
		public FftData(TArray<TD64> data)
		{
			this.data = data;
		}

		#region PROPERTY Data


		/// <summary>
		/// The FFT amplitude values
		/// </summary>
		[Description(null)]
		public TD64[] Data
		{
			get
			{
				return data;
			}
			set
			{
				this.data = value;
			}
		}
		#endregion

		/// <summary> The ID for the data.
		/// </summary>
		public override ushort Type_Id
		{
			get
			{
				// Keep equal to the TypeId constant above.
				return 0x140B;
			}
		}

		/// <summary> The hash function for the object
		/// </summary>
		/// <returns> The hash code. </returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2303:Do not hardcode the type names, instead use the actual type", Justification = "Generated code")]
		public override int GetHashCode()
		{
			return 0;
		}

		/// <summary> The equals function for the object
		/// </summary>
		/// <param name="obj"> An object to implicitly cast into FftData</param>
		/// <returns> True if the objects are equal. </returns>
		public override bool Equals(object obj)
		{
			if (obj != null)
			{
				// Only an exact FftData is compared by content. A subclass instance falls through
				// to base.Equals instead.
				if (obj.GetType() == typeof(FftData))
				{
					FftData val = (FftData)obj;
					// The result depends entirely on TArray's own Equals. Whether two arrays
					// holding the same amplitudes match is decided there, not here.
					if (!data.Equals(val.data))
					{
						return false;
					}


					return true;
				}
				return base.Equals(obj);
			}
			return false;
		}


		/// <summary> The equal operator for the object
		/// </summary>
		/// <param name="a"> An object to the left of the operator. </param>
		/// <param name="b"> An object to the right of the operator. </param>
		/// <returns> True if the objects are equal. </returns>
		public static bool operator ==(FftData a, FftData b)
		{
			// Two nulls compare equal, and a null on the left never equals a non-null right side.
			// A null on the right reaches Equals, which returns false for null.
			if ((object)a != null || (object)b != null)
			{
				if ((object)a == null)
				{
					return false;
				}
				return a.Equals(b);
			}
			return true;
		}

		/// <summary> Not equal operator for the object
		/// </summary>
		/// <param name="a"> An object to the left of the operator. </param>
		/// <param name="b"> An object to the right of the operator. </param>
		/// <returns> True if the objects are not equal. </returns>
		public static bool operator !=(FftData a, FftData b)
		{
			return !(a == b);
		}


		/// <summary>
		///  Serializes the object to binary format.
		/// </summary>
		/// <param name="writer"> An new instance of <see cref="BinaryWriter"/> </param>
		/// <exception cref="Exception"> If some other error occurs </exception>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The wire body is only the array, with nothing written before or after it.
				data.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}


		/// <summary>
		///  Deserializes the object from binary format.
		/// </summary>
		/// <param name="reader"> An new instance of <see cref="BinaryReader"/> </param>
		/// <param name="count"> The number of bytes that are parsed.
		///  If signed and negative, then the size of the object is not know.
		///  If signed and positive, you can check the count against the value count to check the integrity of the binding/serializer.
		///  If unsigned, then the size of the object is not known. </param>
		/// <exception cref="Exception"> If some other error occurs </exception>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// This must read exactly what ToBinaryStream wrote, which is the array alone.
				Globals.UnPack(reader, out data);
				// This is set only after the whole array was read. If UnPack throws, Parsed
				// becomes Failed before the exception is rethrown.
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}

	}

}
