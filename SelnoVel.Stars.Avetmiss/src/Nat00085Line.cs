/*
 * Turns a student into one fixed-layout address and contact line per address, with the same
 * serialize, validate and error members as the other line types. FromStudent creates a fresh line
 * for each entry in Addresses and fills it from the student and that address. SerializedLine
 * appends the elements in sequence, and Validate and Errors combine the per-element results. Only
 * the two email elements carry a validation function; every other element is created with a null
 * validator.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SelnoVel.Stars.Avetmiss
{
    /// <summary>
    /// Unlike Nat00080Line, the constructor and all elements are public, so a line can be built and
    /// filled without FromStudent.
    /// </summary>
    class Nat00085Line : INatFileLine
    {
        public AlphanumericDataElement ClientIdentifier { get; }
        public AlphanumericDataElement ClientTitle { get; }
        public AlphanumericDataElement ClientFirstGivenName { get; }
        public AlphanumericDataElement ClientLastName { get; }
        public AlphanumericDataElement AddressBuildingPropertyName { get; }
        public AlphanumericDataElement AddressFlatUnitDetails { get; }
        public AlphanumericDataElement AddressStreetNumber { get; }
        public AlphanumericDataElement AddressStreetName { get; }
        public AlphanumericDataElement AddressPostalSuburbLocalityOrTown { get; }
        public AlphanumericDataElement Postcode { get; }
        public NumericDataElement StateIdentifier { get; }
        public AlphanumericDataElement TelephoneNumberHome { get; }
        public AlphanumericDataElement TelephoneNumberWork { get; }
        public AlphanumericDataElement TelephoneNumberMobile { get; }
        public AlphanumericDataElement EmailAddress { get; }
        public AlphanumericDataElement EmailAddressAlternative { get; }
        public AlphanumericDataElement AddressPostalDeliveryBox { get; }

        /// <summary>
        /// The name elements get 40, the same length FromStudent truncates names to.
        /// StateIdentifier has a null validator, so the OSPC state rule that Nat00080Line checks is
        /// not applied to these lines.
        /// </summary>
        public Nat00085Line()
        {
            ClientIdentifier = new AlphanumericDataElement(10,
				null);

            ClientTitle = new AlphanumericDataElement(4,
                null);

            ClientFirstGivenName = new AlphanumericDataElement(40,
                null);

            ClientLastName = new AlphanumericDataElement(40,
                null);

            AddressBuildingPropertyName = new AlphanumericDataElement(50, null);

            AddressFlatUnitDetails = new AlphanumericDataElement(30, null);

            AddressStreetNumber = new AlphanumericDataElement(15,
                null);

            AddressStreetName = new AlphanumericDataElement(70,
                null);

            AddressPostalSuburbLocalityOrTown = new AlphanumericDataElement(50,
                null);

            Postcode = new AlphanumericDataElement(4,
                null);

            StateIdentifier = new NumericDataElement(2,
                null, '@');

            TelephoneNumberHome = new AlphanumericDataElement(20, null);

            TelephoneNumberWork = new AlphanumericDataElement(20, null);

            TelephoneNumberMobile = new AlphanumericDataElement(20, null);

            EmailAddress = new AlphanumericDataElement(80, new ValidationFunction<string>(ValidationFunctions.ValidEmailOrEmpty));

			AddressPostalDeliveryBox = new AlphanumericDataElement(22, null);

			EmailAddressAlternative = new AlphanumericDataElement(80, new ValidationFunction<string>(ValidationFunctions.ValidEmailOrEmpty));
		}

        /// <summary>
        /// Returns one line per address, in list order; a student with no addresses yields an empty
        /// list rather than the exception Nat00080Line throws. Student-level fields (Id, Title,
        /// names) are repeated on every line.
        /// </summary>
        public static List<Nat00085Line> FromStudent(Student student)
        {
            var retList = new List<Nat00085Line>();

            foreach (var address in student.Addresses)
            {
                var line = new Nat00085Line();
                line.ClientIdentifier.Value = student.Id;
                line.ClientTitle.Value = student.Title;

                line.ClientFirstGivenName.Value = student.FirstName.TruncateAt(40);
                line.ClientLastName.Value = student.LastName.TruncateAt(40);

                line.AddressBuildingPropertyName.Value = address.BuildingPropertyName;
                line.AddressFlatUnitDetails.Value = address.FlatUnitDetails;

                line.AddressStreetNumber.Value = address.StreetNumber;
                line.AddressStreetName.Value = address.StreetName;
                line.AddressPostalSuburbLocalityOrTown.Value = address.Suburb;
                // Overseas students get OSPC on every line; otherwise only a null postcode becomes
                // the "@@@@" placeholder, while an empty string is kept as it is.
                if (student.OverseasStudent)
                {
                    line.Postcode.Value = "OSPC";
                }
                else
                {
                    line.Postcode.Value = address.Postcode ?? "@@@@";
                }
                // Cast to short as in Nat00080Line, with no postcode cross-check on these lines.
                line.StateIdentifier.Value = (short)address.State;
                line.TelephoneNumberHome.Value = address.TelHome;
                line.TelephoneNumberWork.Value = address.TelWork;
                line.TelephoneNumberMobile.Value = address.TelMobile;
                line.EmailAddress.Value = address.Email;
                line.AddressPostalDeliveryBox.Value = address.PostalDeliveryBox;
                retList.Add(line);
            }

            return retList;
        }

        /// <summary>
        /// Appends without separators, so this sequence sets each field's position; the postal
        /// delivery box sits between street name and suburb, which differs from the property
        /// declarations.
        /// </summary>
        public string SerializedLine
        {
			get
            {
                var ret = new StringBuilder();

                ret.Append(ClientIdentifier);
                ret.Append(ClientTitle);
                ret.Append(ClientFirstGivenName);
                ret.Append(ClientLastName);
                ret.Append(AddressBuildingPropertyName);
                ret.Append(AddressFlatUnitDetails);
                ret.Append(AddressStreetNumber);
                ret.Append(AddressStreetName);
                ret.Append(AddressPostalDeliveryBox);
                ret.Append(AddressPostalSuburbLocalityOrTown);
                ret.Append(Postcode);
                ret.Append(StateIdentifier);
                ret.Append(TelephoneNumberHome);
                ret.Append(TelephoneNumberWork);
                ret.Append(TelephoneNumberMobile);
                ret.Append(EmailAddress);
                ret.Append(EmailAddressAlternative);

				return ret.ToString();
            }
        }

		/// <summary>
		/// Non-short-circuit &amp; runs every element's check so all errors are collected; the
		/// check order differs from SerializedLine, but each element is checked once.
		/// </summary>
		public bool Validate() => ClientIdentifier.Validate(nameof(ClientIdentifier)) & 
									ClientTitle.Validate(nameof(ClientTitle)) &
									ClientFirstGivenName.Validate(nameof(ClientFirstGivenName)) &
								    ClientLastName.Validate(nameof(ClientLastName)) &
									AddressStreetNumber.Validate(nameof(AddressStreetNumber)) &
								    AddressStreetName.Validate(nameof(AddressStreetName)) &
									AddressBuildingPropertyName.Validate(nameof(AddressBuildingPropertyName)) &
									AddressFlatUnitDetails.Validate(nameof(AddressFlatUnitDetails)) &
									AddressPostalDeliveryBox.Validate(nameof(AddressPostalDeliveryBox)) &
									AddressPostalSuburbLocalityOrTown.Validate(nameof(AddressPostalSuburbLocalityOrTown)) &
								    Postcode.Validate(nameof(Postcode)) &
									StateIdentifier.Validate(nameof(StateIdentifier)) &
									TelephoneNumberHome.Validate(nameof(TelephoneNumberHome)) &
									TelephoneNumberWork.Validate(nameof(TelephoneNumberWork)) &
									TelephoneNumberMobile.Validate(nameof(TelephoneNumberMobile)) &
									EmailAddress.Validate(nameof(EmailAddress)) &
									EmailAddressAlternative.Validate(nameof(EmailAddressAlternative));

        /// <summary>
        /// Gathers messages in the same order the fields are serialized, as one array for the whole
        /// line.
        /// </summary>
        public string[] Errors => ClientIdentifier.Errors
                                        .Concat(ClientTitle.Errors)
                                        .Concat(ClientFirstGivenName.Errors)
                                        .Concat(ClientLastName.Errors)
                                        .Concat(AddressBuildingPropertyName.Errors)
                                        .Concat(AddressFlatUnitDetails.Errors)
                                        .Concat(AddressStreetNumber.Errors)
                                        .Concat(AddressStreetName.Errors)
                                        .Concat(AddressPostalDeliveryBox.Errors)
                                        .Concat(AddressPostalSuburbLocalityOrTown.Errors)
                                        .Concat(Postcode.Errors)
                                        .Concat(StateIdentifier.Errors)
                                        .Concat(TelephoneNumberHome.Errors)
                                        .Concat(TelephoneNumberWork.Errors)
                                        .Concat(TelephoneNumberMobile.Errors)
                                        .Concat(EmailAddress.Errors)
                                        .Concat(EmailAddressAlternative.Errors)
                                        .ToArray();
    }
}
