using System;
using System.Linq;
using System.Collections.Generic;

namespace Brimeto.Licensing.Internal
{

	/// <summary>
	/// Represents a license, its product information and features.
	/// </summary>
	internal class AppLicense
	{
		public string ApplicationId					{ get { return _ProductLicense.ApplicationId; } }
		public string HostSerialNumber				{ get; private set; }

		private static string _gnssAdvancedId       	= "2096ca1c-d70d-41ec-8cf5-24135dbccb61";	// Advanced Features
		private static string _totalstationAdvancedId	= "8022ff31-d87a-4b57-ae18-e6544ede9b0c";	// for all Total Station advanced features (Laser-, Traverse- and Datalogging)
		private static string _developerId		        = "dd151e93-0b8c-4148-ba41-0406ae6383cd";	// for Developers (extended APIs)

		private readonly LicenseFile _LicenseFile;
		private readonly ProductLicense _ProductLicense;

		private readonly bool _gnssAdvanced;
		private readonly bool _totalstationAdvanced;
		private readonly bool _developer;

		/// <summary>
		/// Throws when the license file holds no product entry for applicationId or when its
		/// expiration is before the current UTC time.
		/// </summary>
		public AppLicense(LicenseFile licenseFile, string applicationId, string hostSerialNumber)
		{
			_LicenseFile = licenseFile;
			HostSerialNumber = hostSerialNumber;

			// ExtractProductLicense parses applicationId as a Guid, so an id that is not in Guid
			// form throws a FormatException here.
			_ProductLicense = _LicenseFile.ExtractProductLicense(applicationId);
			if (_ProductLicense == null)
			{
				throw new Exception("Invalid application id for given license file.");
			}
			if (_ProductLicense.Expiration < DateTime.UtcNow)
			{
				throw new Exception("The license is expired.");
			}

			// evaluate special features/states from license
			_developer = (applicationId == _developerId);

			// The advanced flags only need a product entry with that id; its type and expiration
			// are not checked.
			_gnssAdvanced = false;
			if (_LicenseFile.ExtractProductLicense(_gnssAdvancedId) != null)
			{
				_gnssAdvanced = true;
			}

			_totalstationAdvanced = false;
			if (_LicenseFile.ExtractProductLicense(_totalstationAdvancedId) != null)
			{
				_totalstationAdvanced = true;
			}
		}

		/// <summary>
		/// Check if the provided sensor model is tied to this license.
		/// For some sensors, this is omitted for performance reasons.
		/// </summary>
		public bool IsSensorDriverAllowed(string sensorModel)
		{
			// An empty string is rejected like null, both with ArgumentNullException.
			if (String.IsNullOrEmpty(sensorModel))
			{
				throw new ArgumentNullException("sensorModel", "The sensor model must not be null or empty.");
			}

			IList<string> knownSensors = _ProductLicense.GetSensorDrivers();

			// Developer licenses, models starting with "brimetomock" in any case, and the exact
			// name "AndroidInternalGPS" skip the list of sensor drivers.
			if (_developer || sensorModel.ToLower().StartsWith("brimetomock") || sensorModel == "AndroidInternalGPS")
			{
				return true;
			}


			// no other binding to SensorDriver
			return knownSensors.Contains(sensorModel, new OrdinalIgnoreCaseComparer());
		}

		/// <summary>
		/// Check if the provided sensor type is tied to this license.
		/// </summary>
		public bool IsSensorTypeAllowed(string sensorType)
		{
			// no binding to SensorType
			return true;
		}

		/// <summary>
		/// Check if the provided sensor feature is tied to this license.
		/// For some features, this is omitted for performance reasons.
		/// </summary>
		public bool IsSensorFeatureAllowed(string sensorFeature)
		{
			// no binding to SensorFeature
			return true;
		}

		// Advanced Features
		public bool IsGNSSAdvancedAllowed()
		{
			// A developer license turns on every advanced feature without a separate product
			// entry.
			return (_developer || _gnssAdvanced);
		}
		public bool IsTotalStationAdvancedAllowed()
		{
			return (_developer || _totalstationAdvanced);
		}

		/// <summary>
		/// Handy comparer for string license verification.
		/// PERFORMANCE warning!
		/// </summary>
		private class OrdinalIgnoreCaseComparer : IEqualityComparer<string>
		{
			/// <summary>
			/// Throws NullReferenceException when x is null.
			/// </summary>
			public bool Equals(string x, string y)
			{
				return x.Equals(y, StringComparison.OrdinalIgnoreCase);
			}

			/// <summary>
			/// The hash is case-sensitive while Equals ignores case, so it must not be used with
			/// hashed collections; Enumerable.Contains only calls Equals.
			/// </summary>
			public int GetHashCode(string obj)
			{
				return obj.GetHashCode();
			}
		}

	}	// class AppLicense

}	// namespace Brimeto.Licensing.Internal
