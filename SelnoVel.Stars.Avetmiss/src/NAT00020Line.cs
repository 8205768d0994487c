/*
 * Builds one fixed-width NAT00020 line from a DeliveryLocation: FromDeliveryLocation fills seven
 * data elements, SerializedLine joins their padded values in a fixed order, Validate checks each
 * element, and Errors gathers the messages. Beyond each element's own validation functions, three
 * event handlers cross-check postcode, state and country. Errors must only be read after Validate,
 * because each element's Errors is still null before it has been validated and Concat then throws
 * ArgumentNullException.
 */
using System.Linq;
using System.Text;

namespace SelnoVel.Stars.Avetmiss
{
    /// <summary>
    /// Represents a NAT00020 File in Avetmiss format
    /// </summary>
    internal class Nat00020Line : INatFileLine
    {
        #region Data Elements

        /// <summary>
        /// Training organization identifier
        /// </summary>
        private AlphanumericDataElement TrainingOrganizationIdentifier { get; }

        /// <summary>
        /// Training organization delivery location identifier
        /// </summary>
        private AlphanumericDataElement TrainingOrganizationDeliveryLocationIdentifier { get; }

        /// <summary>
        /// Training organization delivery location name
        /// </summary>
        private AlphanumericDataElement TrainingOrganizationDeliveryLocationName { get; }

        /// <summary>
        /// Training organization delivery location postcode
        /// </summary>
        private AlphanumericDataElement Postcode { get; }

        /// <summary>
        /// Code for organization's state, territory or country
        /// </summary>
        private NumericDataElement StateIdentifier { get; }

        /// <summary>
        /// Address Location Suburb, Locality or Town
        /// </summary>
        private AlphanumericDataElement AddressLocationSuburbLocalityOrTown { get; }

        /// <summary>
        /// Country identifier
        /// </summary>

        private AlphanumericDataElement CountryIdentifier { get; }
        #endregion

        /// <summary>
        /// Creates an instance of <see cref="Nat00020Line"/>
        /// </summary>
        private Nat00020Line()
        {
			// Widths are 10, 10, 100, 4, 2, 50 and 4, so a line where every value fits is 180
			// characters.
			TrainingOrganizationIdentifier = new AlphanumericDataElement(10, new ValidationFunction<string>[] { ValidationFunctions.NotEmpty }); 
			TrainingOrganizationDeliveryLocationIdentifier = new AlphanumericDataElement(10, new ValidationFunction<string>[] { ValidationFunctions.NotEmpty }); 
			TrainingOrganizationDeliveryLocationName = new AlphanumericDataElement(100, new ValidationFunction<string>[] { ValidationFunctions.NotEmpty }); 
			Postcode = new AlphanumericDataElement(4, new ValidationFunction<string>[] { ValidationFunctions.NotEmpty }); 
			// No validation functions are passed, so the postcode-related check on the state comes
			// only from the handler attached below.
			StateIdentifier = new NumericDataElement(2, null,'@');
			AddressLocationSuburbLocalityOrTown = new AlphanumericDataElement(50, new ValidationFunction<string>[] { ValidationFunctions.NotEmpty }); 
			CountryIdentifier = new AlphanumericDataElement(4, new ValidationFunction<string>[] { ValidationFunctions.NotEmpty, ValidationFunctions.NotValue("@@@@"), ValidationFunctions.NotValue("0000") }); 
			// These handlers run inside DataElement.Validate after the length check and the
			// validation functions, and write into the same event args, so their errors count
			// toward that element's result and Errors.
			CountryIdentifier.ValidationNeeded += CountryIdentifier_ValidationNeeded;
			Postcode.ValidationNeeded += Postcode_ValidationNeeded;
			StateIdentifier.ValidationNeeded += StateIdentifier_ValidationNeeded;

        }

		/// <summary>
		/// Errors raised here land on StateIdentifier's list.
		/// </summary>
		private void StateIdentifier_ValidationNeeded(object sender, ValidationNeededEventArgs<int?> e)
		{
			if (Postcode.Value != null)
				ValidateStateIdentifier(e);
		}

		/// <summary>
		/// The same postcode mismatch is also reported on Postcode, so one problem can appear twice
		/// in Errors: once here and once on CountryIdentifier or StateIdentifier.
		/// </summary>
		private void Postcode_ValidationNeeded(object sender, ValidationNeededEventArgs<string> e)
		{
			if (CountryIdentifier.Value != null)
				ValidateCountryIdentifier(e);

			// Validate the state identifier is valid
			if (StateIdentifier.Value != null)
				ValidateStateIdentifier(e);
		}

		/// <summary>
		/// Generic so it can write to both string and int? event args. Only "OSPC" constrains the
		/// state, which must then be 9 or 99. Example: "OSPC" with state 3, or with no state, gives
		/// an error, while "2000" accepts any state.
		/// </summary>
		private void ValidateStateIdentifier<T>(ValidationNeededEventArgs<T> e)
		{
			if(Postcode.Value == "OSPC")
			{
				if(StateIdentifier.Value != 9 && StateIdentifier.Value != 99)
				{
					e.SetError("State identifier invalid for postcode");
				}
			}
		}
	
		/// <summary>
		/// The four listed codes are allowed for every postcode except "OSPC" and are the only
		/// codes allowed for any other postcode. Example: "2000" with "1101" passes, "2000" with
		/// "1201" fails, and "OSPC" with "1101" fails.
		/// </summary>
		private void ValidateCountryIdentifier(ValidationNeededEventArgs<string> e)
		{
			if (Postcode.Value == "OSPC")
			{
				if (CountryIdentifier.Value == "1100" ||
					CountryIdentifier.Value == "1101" ||
					CountryIdentifier.Value == "1102" ||
					CountryIdentifier.Value == "1199")
				{
					e.SetError("Country identifier invalid for postcode");
				}
			}
			else
			{
				if (CountryIdentifier.Value != "1100" &&
					CountryIdentifier.Value != "1101" &&
					CountryIdentifier.Value != "1102" &&
					CountryIdentifier.Value != "1199")
				{
					e.SetError("Country identifier invalid for postcode");
				}
			}
		}

		private void CountryIdentifier_ValidationNeeded(object sender, ValidationNeededEventArgs<string> e)
		{
			if (Postcode.Value != null)
				ValidateCountryIdentifier(e);
		}

		/// <summary>
		/// Creates a <see cref="Nat00020Line"/> based on a <see cref="DeliveryLocation"/>
		/// </summary>
		/// <param name="location">The <see cref="DeliveryLocation"/> from which to populate this line</param>
		/// <returns></returns>
		public static Nat00020Line FromDeliveryLocation(DeliveryLocation location)
        {
            // location.Company must be set. Only the name is truncated to its width; other values
            // that are too long make SerializedLine throw.
            var line = new Nat00020Line()
            {
                TrainingOrganizationIdentifier = { Value = location.Company.Id },
                TrainingOrganizationDeliveryLocationIdentifier = { Value = location.Id },
                TrainingOrganizationDeliveryLocationName = { Value = location.Name.TruncateAt(100) },
                Postcode = { Value = location.Postcode },
                StateIdentifier = { Value = (int?) location.State  },
                AddressLocationSuburbLocalityOrTown = { Value = location.Suburb },
                CountryIdentifier = { Value = location.Country }
            };
            return line;
        }

        /// <summary>
        /// Gets the line of serialized data elements
        /// </summary>
        public string SerializedLine
            {
            get
                {
                // Append(object) calls ToString, which is SerializableValue, so an over-long value
                // throws InvalidOperationException here. Run Validate first to get those problems
                // as messages.
                var sb = new StringBuilder();
                sb.Append(TrainingOrganizationIdentifier);
                sb.Append(TrainingOrganizationDeliveryLocationIdentifier);
                sb.Append(TrainingOrganizationDeliveryLocationName);
                sb.Append(Postcode);
                sb.Append(StateIdentifier);
                sb.Append(AddressLocationSuburbLocalityOrTown);
                sb.Append(CountryIdentifier);
                return sb.ToString();
                }
            }

        /// <summary>
        /// Inspects each data element to ensure they pass validation
        /// </summary>
        /// <returns>True if each data element on this line passes validation</returns>
        public bool Validate()
            {
            // The non-short-circuit & makes every element validate and set its Errors even after
            // an earlier failure; with && a later Errors could stay null.
            return TrainingOrganizationIdentifier.Validate("TrainingOrganizationIdentifier") &
                TrainingOrganizationDeliveryLocationIdentifier.Validate("TrainingOrganizationDeliveryLocationIdentifier") &
                TrainingOrganizationDeliveryLocationName.Validate("TrainingOrganizationDeliveryLocationName") &
                Postcode.Validate("Postcode") &
                StateIdentifier.Validate("StateIdentifier") &
                AddressLocationSuburbLocalityOrTown.Validate("AddressLocationSuburbLocalityOrTown") &
                CountryIdentifier.Validate("CountryIdentifier");

            }

        /// <summary>
        /// Gets errors from any individual data elements on this line
        /// </summary>
        public string[] Errors
            {
            get
                {
                // Messages come out in the same element order as SerializedLine.
                return TrainingOrganizationIdentifier.Errors.Concat(
                TrainingOrganizationDeliveryLocationIdentifier.Errors).Concat(
                TrainingOrganizationDeliveryLocationName.Errors).Concat(
                Postcode.Errors).Concat(
                StateIdentifier.Errors).Concat(
                AddressLocationSuburbLocalityOrTown.Errors).Concat(
                CountryIdentifier.Errors).ToArray();
                }
            }
     }
}
