using System;
using System.Linq;
using System.Text;

namespace SelnoVel.Stars.Avetmiss
{
	/// <summary>
	/// Represents a NAT00010 File in Avetmiss format
	/// </summary>
	internal class Nat00010Line : INatFileLine
	{
		#region Data Elements

		/// <summary>
		/// Training organization identifier
		/// </summary>
		private AlphanumericDataElement TrainingOrganizationIdentifier { get; }

		/// <summary>
		/// Legal name of organization or individual
		/// </summary>
		private AlphanumericDataElement TrainingOrganizationName { get; }

		/// <summary>
		/// Identifies standardised category of organization type
		/// </summary>
		private NumericDataElement TrainingOrganizationTypeIdentifier { get; }

		/// <summary>
		/// Address’s first line
		/// </summary>
		private AlphanumericDataElement AddressFirstLine { get; }

		/// <summary>
		/// Address’s second line (optional)
		/// </summary>
		private AlphanumericDataElement AddressSecondLine { get; }

		/// <summary>
		/// Address Location Suburb, Locality or Town
		/// </summary>
		private AlphanumericDataElement AddressLocationSuburbLocalityOrTown { get; }

		/// <summary>
		/// Postcode
		/// </summary>
		private AlphanumericDataElement Postcode { get; }

		/// <summary>
		/// Code for organization's state, territory or country
		/// </summary>
		private NumericDataElement StateIdentifier { get; }

		/// <summary>
		/// Contact person name for training organization
		/// </summary>
		private AlphanumericDataElement ContactName { get; }

		/// <summary>
		/// Telephone number
		/// </summary>
		private AlphanumericDataElement TelephoneNumber { get; }

		/// <summary>
		/// Facsimile number
		/// </summary>
		private AlphanumericDataElement FacsimileNumber { get; }

		/// <summary>
		/// Email address
		/// </summary>
		private AlphanumericDataElement EmailAddress { get; }

		#endregion Data Elements

		/// <summary>
		/// Creates a new <see cref="Nat00010Line"/> instance
		/// </summary>
		private Nat00010Line()
		{
			// Field lengths and their order in SerializedLine define the record layout; changing
			// either shifts every later column.
			TrainingOrganizationIdentifier = new AlphanumericDataElement(10, new ValidationFunction<string>[] { ValidationFunctions.NotEmpty });
			TrainingOrganizationName = new AlphanumericDataElement(100, new ValidationFunction<string>[] { ValidationFunctions.NotEmpty }); 
			TrainingOrganizationTypeIdentifier = new NumericDataElement(2, new ValidationFunction<int?>[] { ValidateTrainingOrganizationTypeIdentifier }); 
			AddressFirstLine = new AlphanumericDataElement(50, new ValidationFunction<string>[] { ValidationFunctions.NotEmpty }); 
			AddressSecondLine = new AlphanumericDataElement(50);
			AddressLocationSuburbLocalityOrTown = new AlphanumericDataElement(50, new ValidationFunction<string>[] { ValidationFunctions.NotEmpty }); 
			// Postcode rejects the zero, overseas and marker codes for this record type, unlike
			// the delivery location record.
			Postcode = new AlphanumericDataElement(4, new ValidationFunction<string>[] { ValidationFunctions.NotEmpty, ValidationFunctions.NotValue("0000"), ValidationFunctions.NotValue("OSPC"), ValidationFunctions.NotValue("@@@@") }); 
			// An empty state fills with '@', giving "@@" when no state is set; the value 99 is
			// rejected.
			StateIdentifier = new NumericDataElement(2, new ValidationFunction<int?>[] { ValidationFunctions.NotValue<int?>(99) } , ifEmpty:'@');
			ContactName = new AlphanumericDataElement(60);
			TelephoneNumber = new AlphanumericDataElement(20);
			FacsimileNumber = new AlphanumericDataElement(20);
			EmailAddress = new AlphanumericDataElement(80, new ValidationFunction<string>[] { ValidationFunctions.ValidEmailOrEmpty });
		}


		/// <summary>
		/// Validates the Training Organization Type
		/// </summary>
		private void ValidateTrainingOrganizationTypeIdentifier(ValidationNeededEventArgs<int?> eventArgs)
		{
			// A missing type identifier is accepted only when the identifier is found in the
			// reference list with a matching name, compared case-insensitively.
			if(TrainingOrganizationTypeIdentifier.Value == null)
			{
				// not a known organization 
				TrainingOrganizationReferenceItem item;
				// This reads the identifier and name elements directly, so they must be populated
				// before validation runs.
				if(!TrainingOrganizationReferenceList.Instance.TryGetValue(TrainingOrganizationIdentifier.Value, out item) || 
					!string.Equals(item.Name,TrainingOrganizationName.Value, StringComparison.CurrentCultureIgnoreCase))
				{
					eventArgs.SetError("The training organisation type identifier must be specified for this organization");
				}
			}
		}

		/// <summary>
		/// Creates and populates a <see cref="Nat00010Line"/> from a <see cref="Company"/>
		/// </summary>
		/// <param name="company">The company for which to create the <see cref="Nat00010Line"/>.</param>
		/// <returns>A <see cref="Nat00010Line"/> populated with data from the <paramref name="company"/>.</returns>
		public static Nat00010Line FromCompany(Company company)
		{
			// Only the name is truncated; other fields longer than their length fail validation
			// and throw on serialization. Company.Name and Address must not be null or this throws
			// NullReferenceException.
			var line = new Nat00010Line
			{
				TrainingOrganizationIdentifier = { Value = company.Id },
				TrainingOrganizationName = { Value = company.Name.TruncateAt(100) },
				TrainingOrganizationTypeIdentifier = {Value = (int?) company.TrainingOrganisationType},
				AddressFirstLine = { Value = company.Address.Line1 },
				AddressSecondLine = { Value = company.Address.Line2 },
				AddressLocationSuburbLocalityOrTown = { Value = company.Address.Suburb },
				Postcode = { Value = company.Address.Postcode },
				StateIdentifier = { Value = (int?) company.Address.State },
				ContactName = { Value = company.Address.ContactName },
				TelephoneNumber = { Value = company.Address.Tel },
				FacsimileNumber = { Value = company.Address.Fax },
				EmailAddress = { Value = company.Address.Email }

			};
			return line;
		}

		/// <summary>
		/// Gets the data elements for this line serialized into one string.
		/// </summary>
		public string SerializedLine
			{
			get
				{
				var sb = new StringBuilder();
				// Append calls ToString on each element, which throws if any value exceeds its
				// field length.
				sb.Append(TrainingOrganizationIdentifier);
				sb.Append(TrainingOrganizationName);
				sb.Append(TrainingOrganizationTypeIdentifier);
				sb.Append(AddressFirstLine);
				sb.Append(AddressSecondLine);
				sb.Append(AddressLocationSuburbLocalityOrTown);
				sb.Append(Postcode);
				sb.Append(StateIdentifier);
				sb.Append(ContactName);
				sb.Append(TelephoneNumber);
				sb.Append(FacsimileNumber);
				sb.Append(EmailAddress);
				return sb.ToString();
				}
			}

		/// <summary>
		/// Inspects each data element to ensure they pass validation
		/// </summary>
		/// <returns>True if each data element on this line passes validation</returns>
		public bool Validate()
		{
			// The non-short-circuit & makes every element validate, so each element's Errors is
			// set even after an earlier failure.
			return TrainingOrganizationIdentifier.Validate("TrainingOrganizationIdentifier") &
				TrainingOrganizationName.Validate("TrainingOrganizationName") &
				TrainingOrganizationTypeIdentifier.Validate("TrainingOrganizationTypeIdentifier") &
				AddressFirstLine.Validate("AddressFirstLine") &
				AddressSecondLine.Validate("AddressSecondLine") &
				AddressLocationSuburbLocalityOrTown.Validate("AddressLocationSuburbLocalityOrTown") &
				Postcode.Validate("Postcode") &
				StateIdentifier.Validate("StateIdentifier") &
				ContactName.Validate("ContactName") &
				TelephoneNumber.Validate("TelephoneNumber") &
				FacsimileNumber.Validate("FacsimileNumber") &
				EmailAddress.Validate("EmailAddress");
		}

		/// <summary>
		/// Gets errors from any inidividual data elements on this line
		/// </summary>
		public string[] Errors
			{
			get
				{
				// Errors is null until Validate has run, so reading this first throws
				// ArgumentNullException from Concat.
				return 
				TrainingOrganizationIdentifier.Errors.Concat(
				TrainingOrganizationName.Errors).Concat(
				TrainingOrganizationTypeIdentifier.Errors).Concat(
				AddressFirstLine.Errors).Concat(
				AddressSecondLine.Errors).Concat(
				AddressLocationSuburbLocalityOrTown.Errors).Concat(
				Postcode.Errors).Concat(
				StateIdentifier.Errors).Concat(
				ContactName.Errors).Concat(
				TelephoneNumber.Errors).Concat(
				FacsimileNumber.Errors).Concat(
				EmailAddress.Errors).ToArray();
				}
			}
		}
}
